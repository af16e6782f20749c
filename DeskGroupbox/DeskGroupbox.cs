/*
 * Wraps a Windows Forms GroupBox so that a LiveForm designer can list, read and write its
 * properties by name. Parameters advertises seven editable properties with their types.
 * getParameter and setParameter handle those same seven names, so the list and both switches must
 * be kept in step. Explicit interface members pass name, position, size, Hide and Show through to
 * the inherited Control members.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using HelperLib;
using LiveForm;

namespace DeskGroupbox
{
    public class DeskGroupBox : GroupBox, ILiveFormControl, IAttributes
    {
        public DeskGroupBox()
            : base()
        {
            // Default caption, shown until a "Text" parameter is set.
            Text = "GroupBox";
        }

        public string VisibleName
        {
            get { return "GroupBox"; }
            set { }
        }

        public string GUID
        {
            get { return "{2AB85FFF-F966-4007-82D5-44B19C4C2C3A}"; }
        }

        public bool KeepAspectRatio
        {
            get { return false; }
        }

        public bool DesignControl
        {
            get { return true; }
        }

        /// <summary>
        /// A new list is built on every read, so a caller can change it without affecting the
        /// control. Each name here, once lower-cased, must match a case label in getParameter and
        /// setParameter.
        /// </summary>
        public List<ControlParameter> Parameters
        {
            get
            {
                List<ControlParameter> result = new List<ControlParameter>();
                result.Add(new ControlParameter("BackColor", typeof(Color)));
                result.Add(new ControlParameter("Font", typeof(Font)));
                result.Add(new ControlParameter("ForeColor", typeof(Color)));
                result.Add(new ControlParameter("Text", typeof(string)));
                result.Add(new ControlParameter("Location", typeof(Point)));
                result.Add(new ControlParameter("Size", typeof(Size)));
                result.Add(new ControlParameter("RightToLeft", typeof(RightToLeft)));
                return result;
            }
        }

        /// <summary>
        /// The name is lower-cased before matching, so "BackColor" and "backcolor" both return the
        /// colour. An unknown name returns null rather than throwing.
        /// </summary>
        public object getParameter(string name)
        {
            switch (name.ToLower())
            {
                case "backcolor": return BackColor;
                case "font": return Font;
                case "forecolor": return ForeColor;
                case "text": return Text;
                case "location": return Location;
                case "size": return Size;
                case "righttoleft": return RightToLeft;
                default: return null;
            }
        }

        /// <summary>
        /// Each value is cast with no type check, so the wrong type throws InvalidCastException;
        /// for example, passing a string for "location" fails. An unknown name is ignored and
        /// changes nothing.
        /// </summary>
        public void setParameter(string name, object value)
        {
            switch (name.ToLower())
            {
                case "backcolor": BackColor = (System.Drawing.Color)value; break;
                case "font": Font = (Font)value; break;
                case "forecolor": ForeColor = (System.Drawing.Color)value; break;
                case "text": Text = (string)value; break;
                case "location": Location = (Point)value; break;
                case "size": Size = (Size)value; break;
                case "righttoleft": RightToLeft = (RightToLeft)value; break;
            }
        }

        public System.Drawing.Image Icon
        {
            get { return null; }
        }

        public LiveForm.GUIDType GUIDType
        {
            get { return GUIDType.ControlGUID; }
        }

        /// <summary>
        /// Explicit members can only be reached through the interface, so the inner Hide() call
        /// binds to Control.Hide rather than recursing back into this method.
        /// </summary>
        void LiveForm.ILiveFormControl.Hide()
        {
            Hide();
        }

        void LiveForm.ILiveFormControl.Show()
        {
            Show();
        }

        string LiveForm.ILiveFormControl.Name
        {
            get { return Name; }
            set { Name = value; }
        }

        int LiveForm.ILiveFormControl.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int LiveForm.ILiveFormControl.Bottom
        {
            get { return Bottom; }
        }

        int LiveForm.ILiveFormControl.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        int LiveForm.ILiveFormControl.Right
        {
            get { return Right; }
        }

        System.Drawing.Point LiveForm.ILiveFormControl.Location
        {
            get { return Location; }
            set { Location = value; }
        }

        int LiveForm.ILiveFormControl.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        int LiveForm.ILiveFormControl.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        /// <summary>
        /// This member is write-only through the interface. Setting Bounds moves and resizes the
        /// control in one assignment.
        /// </summary>
        System.Drawing.Rectangle LiveForm.ILiveFormControl.Bounds
        {
            set { Bounds = value; }
        }

        System.Drawing.Size LiveForm.ILiveFormControl.Size
        {
            get { return Size; }
            set { Size = value; }
        }

        /// <summary>
        /// Both IAttributes.Name and ILiveFormControl.Name map to the same Control.Name, so a
        /// rename through either interface is seen by the other.
        /// </summary>
        string IAttributes.Name
        {
            get { return Name; }
            set { Name = value; }
        }
    }
}
