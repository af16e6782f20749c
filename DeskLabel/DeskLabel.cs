/*
 * Windows Forms label that a LiveForm host can place, size and edit through name-keyed parameters.
 * The ILiveFormControl and IAttributes members forward to the base Label. Parameters lists six
 * editable properties with their types, and getParameter and setParameter read and write those
 * same six through a case-insensitive switch. Identity and display metadata are fixed values.
 */
using System;
using LiveForm;
using System.Windows.Forms;
using HelperLib;
using System.Collections.Generic;
using System.Drawing;

namespace DeskLabel
{
    public class DeskLabel : Label, ILiveFormControl, IAttributes
    {
        public DeskLabel()
        {
            // Gives a new label default text, so it is not empty and invisible when first placed.
            this.Text = "Label";
        }

        /// <summary>
        /// These explicit implementations only forward to base, so reading or writing through
        /// either interface changes the same control state as Label's own members.
        /// </summary>
        string ILiveFormControl.Name { get { return base.Name; } set { base.Name = value; } }
        void ILiveFormControl.Hide() { base.Hide(); }
        void ILiveFormControl.Show() { base.Show(); }
        int ILiveFormControl.Top { get { return base.Top; } set { base.Top = value; } }
        int ILiveFormControl.Bottom { get { return base.Bottom; } }
        int ILiveFormControl.Left { get { return base.Left; } set { base.Left = value; } }
        int ILiveFormControl.Right { get { return base.Right; } }
        System.Drawing.Point ILiveFormControl.Location { get { return base.Location; } set { base.Location = value; } }
        int ILiveFormControl.Width { get { return base.Width; } set { base.Width = value; } }
        int ILiveFormControl.Height { get { return base.Height; } set { base.Height = value; } }
        /// <summary>
        /// Bounds can only be set through the interface, not read.
        /// </summary>
        System.Drawing.Rectangle ILiveFormControl.Bounds { set { base.Bounds = value; } }
        System.Drawing.Size ILiveFormControl.Size { get { return base.Size; } set { base.Size = value; } }
        string IAttributes.Name { get { return base.Name; } set { base.Name = value; } }
        /// <summary>
        /// The setter discards its value, so VisibleName always reads "Label".
        /// </summary>
        public string VisibleName { get { return "Label"; } set { } }
        public string GUID { get { return "{42B18E05-36BA-488b-B30B-0B8F4C550513}"; } }

        public bool KeepAspectRatio { get { return false; } }

        public bool DesignControl { get { return true; } }

        public List<ControlParameter> Parameters
        {
            get
            {
                // A fresh list is built on each get, so a caller changing it does not affect later
                // reads.
                List<ControlParameter> l = new List<ControlParameter>();
                l.Add(new ControlParameter("BackColor", typeof(Color)));
                l.Add(new ControlParameter("Font", typeof(Font)));
                l.Add(new ControlParameter("ForeColor", typeof(Color)));
                l.Add(new ControlParameter("Text", typeof(string)));
                l.Add(new ControlParameter("Location", typeof(Point)));
                l.Add(new ControlParameter("Size", typeof(Size)));
                return l;
            }
        }
        public object getParameter(string name)
        {
            // Names are lowercased before matching, so "BackColor" and "backcolor" select the same
            // case.
            switch (name.ToLower())
            {
                case "backcolor":
                    return BackColor;
                case "font":
                    return Font;
                case "forecolor":
                    return ForeColor;
                case "text":
                    return Text;
                case "location":
                    return Location;
                case "size":
                    return Size;
                default:
                    // Names outside the six listed in Parameters give null rather than an error.
                    return null;
            }
        }
        public void setParameter(string name, object value)
        {
            switch (name.ToLower())
            {
                case "backcolor":
                    // Each case casts value directly, so a value of the wrong type throws
                    // InvalidCastException.
                    BackColor = (Color)value;
                    break;
                case "font":
                    Font = (Font)value;
                    break;
                case "forecolor":
                    ForeColor = (Color)value;
                    break;
                case "text":
                    Text = (string)value;
                    break;
                case "location":
                    Location = (Point)value;
                    break;
                case "size":
                    Size = (Size)value;
                    break;
                // Unknown names are ignored without any error.
                default:
                    break;
            }
        }


        /// <summary>
        /// No icon is supplied, so the host gets null here.
        /// </summary>
        public System.Drawing.Image Icon { get { return null; } }

        public GUIDType GUIDType { get { return GUIDType.CLSID; } }
    }
}
