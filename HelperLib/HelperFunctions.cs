using System;

namespace HelperLib
{
    /// <summary>
    /// Static helpers with no state; every input is read through ToString, so any value whose text
    /// parses as a double can be passed.
    /// </summary>
    public static class HelperFunctions
    {

        /// <summary>
        /// Maps the specified value of a specific range to an other range.
        /// </summary>
        /// <param name="InputValue">value to map</param>
        /// <param name="inMin">inValues current minimum</param>
        /// <param name="inMax">inValues current maximum</param>
        /// <param name="outMin">inValues supposed minimum</param>
        /// <param name="outMax">inValues supposed maximum</param>
        /// <param name="OutputType">type the result is converted to</param>
        /// <returns>inValue with the value of the supposed range</returns>
        public static object MapValue(object InputValue, object inMin, object inMax, object outMin, object outMax, Type OutputType)
        {
            double inRange, inValue, inMinDouble, inMaxDouble, outMinDouble, outMaxDouble,
           outRange;
            double outValue = 0;
            double offsetCorrect = 0;
            try
            {
                // TryParse results are ignored, so text that does not parse counts as 0 and the
                // mapping carries on.
                double.TryParse(InputValue.ToString(), out inValue);
                double.TryParse(inMin.ToString(), out inMinDouble);
                double.TryParse(inMax.ToString(), out inMaxDouble);
                double.TryParse(outMin.ToString(), out outMinDouble);
                double.TryParse(outMax.ToString(), out outMaxDouble);

                if (inMinDouble < 0 || inMaxDouble < 0)
                {
                    double offsetHelper = 0;
                    // Shifts both input ends up in steps of 1 until neither is negative, and moves
                    // the value by the same amount. Example: inMin -2.5, inMax 10 gives an offset
                    // of 3.
                    for ( ; (inMinDouble < 0 || inMaxDouble < 0); inMinDouble += 1, inMaxDouble += 1  )
                    {
                        offsetHelper = offsetHelper + 1;
                    }
                    inValue += offsetHelper;
                }

                if (outMinDouble < 0 || outMaxDouble < 0)
                {

                    // The count of steps here is subtracted again after scaling, so the output is
                    // shifted back into its negative range.
                    for (; (outMinDouble < 0) || (outMaxDouble < 0); outMinDouble += 1, outMaxDouble += 1)
                        offsetCorrect++;
                }

                inRange = inMaxDouble - inMinDouble;
                outRange = outMaxDouble - outMinDouble;
                // The value is scaled by its distance from inMin, so inMin gives outMin and inMax
                // gives outMax, whichever way round the input range runs. Equal input ends give a
                // zero divisor, which yields Infinity or NaN in double arithmetic rather than an
                // exception.
                outValue = ((inValue - inMinDouble) * outRange) / inRange;

                outValue = outValue + outMinDouble - offsetCorrect;
            }
            catch (Exception)
            {

            }

            // A string result uses the double's own text; other types go through
            // Convert.ChangeType, which can throw outside the try block.
            if (OutputType == typeof(string))
                return outValue.ToString();
             return Convert.ChangeType(outValue, OutputType);

        }

    }
}
