// Stand-in for the host program's kernel types, which no registry serves: only what the plug-in and
// the desk controls use.
namespace org.dmxc.lumos.Kernel.Input
{
    public enum EInputChannelType
    {
        STANDARD,
        BUTTON,
        Color,
        Position
    }
}

namespace org.dmxc.lumos.Kernel.PropertyType
{
    /// <summary>
    /// A pan/tilt position.
    /// </summary>
    public class Position
    {
        public double Pan;
        public double Tilt;

        public Position(double pan, double tilt)
        {
            Pan = pan;
            Tilt = tilt;
        }
    }
}
