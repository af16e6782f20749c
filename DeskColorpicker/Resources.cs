using System.Drawing;

namespace DeskColorpicker
{
    /// <summary>
    /// Images embedded in this assembly.
    /// </summary>
    internal static class Resources
    {
        internal static Icon colorwheel
        {
            get { return new Icon(typeof(Resources).Assembly.GetManifestResourceStream("DeskColorpicker.colorwheel.ico")); }
        }
    }
}
