// Stand-in for the host program's tool and log library, which no registry serves: only what the
// plug-in and the desk controls call.
using System;
using System.Drawing;

namespace LumosLIB.Tools
{
    public enum EColorComponent
    {
        RED,
        GREEN,
        BLUE
    }

    public static class ColorTools
    {
        public static byte getColorComponent(Color color, EColorComponent component)
        {
            switch (component)
            {
                case EColorComponent.RED:
                    return color.R;
                case EColorComponent.GREEN:
                    return color.G;
                default:
                    return color.B;
            }
        }
    }

    public static class LumosTools
    {
        /// <summary>
        /// Scales value linearly so that inMax gives outMax and inMin gives outMin.
        /// </summary>
        public static double RuleOfThree(double value, double inMax, double inMin, double outMax, double outMin)
        {
            return outMin + (value - inMin) * (outMax - outMin) / (inMax - inMin);
        }
    }
}

namespace LumosLIB.Kernel.Log
{
    public interface ILumosLog
    {
    }

    public class LumosLogger : ILumosLog
    {
        public static ILumosLog getInstance(Type type)
        {
            return new LumosLogger();
        }
    }
}
