/*
 * Compares two objects by serializing each with BinaryFormatter into its own memory stream and
 * checking the resulting byte arrays element by element. Two nulls count as equal, while exactly
 * one null counts as unequal.
 */
using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace HelperLib
{
    public static class EqualContent
    {

        /// <summary>
        /// Deeptests two Objects for equal content
        /// </summary>
        public static bool Equals(object a, object b)
        {
            //should do it for any kind of objects
            if (a == null && b == null) return true;
            if (a == null || b == null) return false;

            MemoryStream aMemoryStream = new MemoryStream();
            MemoryStream bMemoryStream = new MemoryStream();

            BinaryFormatter binaryFormatter = new BinaryFormatter();
            // Serialize throws if an object's type, or anything it references, is not marked
            // serializable.
            binaryFormatter.Serialize(aMemoryStream, a);
            binaryFormatter.Serialize(bMemoryStream, b);

            byte[] aBytes = aMemoryStream.ToArray();
            byte[] bBytes = bMemoryStream.ToArray();
            // Byte arrays of different length cannot match, so the loop runs only when the lengths
            // are equal.
            if (aBytes.Length == bBytes.Length)
                for (int i = 0; i < aBytes.Length; i++)
                {
                    if (!aBytes[i].Equals(bBytes[i]))
                        return false;
                }
            else
                return false;
            return true;
        }

    }
}
