// Stand-in for the host program's base controls, which no registry serves: they hold the value that
// a user would pick in them and tell when it changes.
using System;
using System.Windows.Forms;
using org.dmxc.lumos.Kernel.PropertyType;

namespace LumosControls.Controls
{
    public class HSB_colorpicker : UserControl
    {
        private System.Drawing.Color myColor = System.Drawing.Color.Black;

        public event EventHandler SelectedColorChanged;

        public System.Drawing.Color CurrentColor
        {
            get { return myColor; }
            set
            {
                if (myColor != value)
                {
                    myColor = value;
                    if (SelectedColorChanged != null)
                        SelectedColorChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}

namespace LumosControls.FanningControls
{
    public class PositionControl : UserControl
    {
        private object[] myValues = new object[] { new Position(0, 0) };

        public event EventHandler ValuesChanged;

        public object[] Values
        {
            get { return myValues; }
            set
            {
                myValues = value;
                if (ValuesChanged != null)
                    ValuesChanged(this, EventArgs.Empty);
            }
        }
    }
}
