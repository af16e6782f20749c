// Stand-in for the host program's screen designer types, which no registry serves: only what the
// desk controls implement.
using System.Drawing;

namespace LiveForm
{
    /// <summary>
    /// What the designer asks of every control it places on a screen.
    /// </summary>
    public interface ILiveFormControl
    {
        string Name { get; set; }
        void Hide();
        void Show();
        int Top { get; set; }
        int Bottom { get; }
        int Left { get; set; }
        int Right { get; }
        Point Location { get; set; }
        int Width { get; set; }
        int Height { get; set; }
        Rectangle Bounds { set; }
        Size Size { get; set; }

        string GUID { get; }
        bool KeepAspectRatio { get; }
        bool DesignControl { get; }
        Image Icon { get; }
        GUIDType GUIDType { get; }
    }

    /// <summary>
    /// How a control's GUID is to be read.
    /// </summary>
    public enum GUIDType
    {
        Component,
        CLSID,
        ControlGUID,
        DesignControl,
        SoftpultController
    }
}
