/*
 * Draws a two-pixel etched line, dark gray beside white, as a horizontal or vertical control, and
 * wraps it for a form-designer host. LineSeparator paints the line on each Paint event. When
 * Orientation changes, it swaps width and height, first loosening MaximumSize and then tightening
 * it again. DeskLineSeperator exposes the control's bounds through explicit interface members and
 * a name-keyed parameter list. A host can therefore read and write Location, Size and Orientation
 * by string, and an Orientation write goes back through the base class's resizing setter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;
using HelperLib;
using LiveForm;

namespace DeskLineseperator
{
    public class LineSeparator : UserControl
    {
        /// <summary>
        /// Starts at the enum default, Horizontal, which matches the two-pixel height limit set in
        /// the constructor.
        /// </summary>
        private Orientation mOrientation;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }
        private IContainer components = null;
        public LineSeparator()
        {
            InitializeComponent();

            Paint += new PaintEventHandler(LineSeparator_Paint);
            // Caps the height at 2 pixels, one for each painted line at y 0 and y 1, and caps the
            // width at 2000.
            MaximumSize = new Size(2000, 2);
            MinimumSize = new Size(0, 2);
            Width = 350;
        }

        private void LineSeparator_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            if (mOrientation == Orientation.Horizontal)
            {
                // Row 0 is dark and row 1 is white, which gives a sunken groove. The vertical
                // branch uses columns 0 and 1 the same way.
                g.DrawLine(Pens.DarkGray, new Point(0, 0), new Point(Width, 0));
                g.DrawLine(Pens.White, new Point(0, 1), new Point(Width, 1));
            }
            else
            {
                g.DrawLine(Pens.DarkGray, new Point(0, 0), new Point(0, Height));
                g.DrawLine(Pens.White, new Point(1, 0), new Point(1, Height));
            }
        }
        public Orientation Orientation
        {
            get
            {
                return mOrientation;
            }
            set
            {
                // Assigning the current value returns early, so the size is left untouched.
                if (value != mOrientation)
                {                    
                    if (value == Orientation.Horizontal)
                    {
                        // MaximumSize is widened first so the swap is not clamped by the old
                        // limit. For example, a 4x350 vertical separator becomes 350x4; under the
                        // old 4-pixel width cap, Width would have stayed 4. Note that the cap here
                        // is 4 pixels thick, not the constructor's 2.
                        MaximumSize = new Size(20000, 20000);
                        Width = Height;
                        Height = 4;
                        MaximumSize = new Size(20000, 4);
                    }
                    else
                    {
                        MaximumSize = new Size(20000, 20000);
                        Height = Width;
                        Width = 4;
                        MaximumSize = new Size(4, 20000);
                    }
                    mOrientation = value;
                }
            }
        }
    }





    public class DeskLineSeperator : LineSeparator, ILiveFormControl, IAttributes
    {
        public string VisibleName
        {
            get
            {
                return "Separator";
            }
            set
            {
            }
        }

        #region "LiveForm Implementation"
        public string GUID
        {
            // Each instance returns the same fixed identifier, so it identifies the control type
            // rather than a single control.
            get { return "{1c8706de-d2ff-4e88-9c7a-23f1841a00a6}"; }
        }

        /// <summary>
        /// These explicit members forward straight to the inherited Control members, so the
        /// interfaces and the control share one set of bounds and one name.
        /// </summary>
        void ILiveFormControl.Hide()
        {
            base.Hide();
        }

        void ILiveFormControl.Show()
        {
            base.Show();
        }

        string ILiveFormControl.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        string IAttributes.Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
        int ILiveFormControl.Top
        {
            get { return base.Top; }
            set { base.Top = value; }
        }

        int ILiveFormControl.Bottom
        {
            get { return base.Bottom; }
        }

        int ILiveFormControl.Left
        {
            get { return base.Left; }
            set { base.Left = value; }
        }
        int ILiveFormControl.Right
        {
            get { return base.Right; }
        }


        Point ILiveFormControl.Location
        {
            get { return base.Location; }
            set { base.Location = value; }
        }

        int ILiveFormControl.Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        int ILiveFormControl.Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        /// <summary>
        /// Write-only: through this interface, bounds are read via Location and Size.
        /// </summary>
        Rectangle ILiveFormControl.Bounds
        {
            set { base.Bounds = value; }
        }
        Size ILiveFormControl.Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }
        #endregion

        public bool KeepAspectRatio
        {
            get { return false; }
        }
        public bool DesignControl
        {
            get { return true; }
        }

        /// <summary>
        /// A new list is built on every read. Its names match the cases in getParameter and
        /// setParameter.
        /// </summary>
        public List<ControlParameter> Parameters
        {
            get
            {
                List<ControlParameter> result = new List<ControlParameter>();

                result.Add(new ControlParameter("Location", typeof(Point)));
                result.Add(new ControlParameter("Size", typeof(Size)));
                result.Add(new ControlParameter("Orientation", typeof(Orientation)));

                return result;
            }
        }

        public object getParameter(string name)
        {
            // The name is lowercased before matching, so "Size" and "SIZE" both match. Unknown
            // names return null.
            switch (name.ToLower())
            {
                case "location":
                    return this.Location;
                case "size":
                    return this.Size;
                case "orientation":
                    return Orientation;
            }
            return null;

        }

        /// <summary>
        /// Casts unbox the value, so a value of the wrong type throws InvalidCastException. Unknown
        /// names are ignored.
        /// </summary>
        public void setParameter(string name, object value)
        {
            switch (name.ToLower())
            {
                case "location":
                    this.Location = (Point)value;
                    break;
                case "size":
                    this.Size = (Size)value;
                    break;
                case "orientation":
                    // Goes through the Orientation setter, so the control is also resized to fit
                    // the new direction.
                    this.Orientation = (Orientation)value;
                    break;
            }
        }

        public Image Icon
        {
            get { return null; }
        }


        public GUIDType GUIDType
        {
            get
            {
                return GUIDType.DesignControl;
            }
        }
    }
}
