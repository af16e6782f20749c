using System.Drawing;

namespace DeskPosition
{
    /// <summary>
    /// Images embedded in this assembly.
    /// </summary>
    internal static class Resources
    {
        internal static Image Position
        {
            get { return Image.FromStream(typeof(Resources).Assembly.GetManifestResourceStream("DeskPosition.Position.png")); }
        }
    }
}
