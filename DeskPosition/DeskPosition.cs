/*
 * Wraps a pan/tilt position picker so a soft desk can host it as a live operating control with a
 * position output. When the base control's Values change, ControlValueChanged fires, and
 * ControlValue reads the pan and tilt of the first entry in Values as a two-element array. The
 * desk reads and writes appearance and placement through name-keyed parameters, and a rename
 * raises PropertyChanged so the host can save its state. Explicit LiveForm and IAttributes members
 * pass visibility, geometry and name straight through to the inherited WinForms members.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SoftDesk;
using org.dmxc.lumos.Kernel;
using org.dmxc.lumos.Kernel.PropertyType;
using org.dmxc.lumos.Kernel.Input;
using HelperLib;

using LumosControls.FanningControls;

namespace DeskPosition
{
    public class DeskPosition : PositionControl, ISoftpultControl, LiveForm.ILiveFormControl, HelperLib.IAttributes
    {
        /// <summary>
        /// The control value changed event
        /// </summary>
        public event EventHandler ControlValueChanged;

        /// <summary>
        /// The control value changed event trigger
        /// </summary>
        void OnControlValueChanged()
        {
            // Fires only when a handler is attached; subscribers receive this control as sender
            // and empty event args.
            if (ControlValueChanged != null)
                ControlValueChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The controls property changed event
        /// </summary>
        public event PropertyChanged PropertyChanged;

        /// <summary>
        /// The property changed event trigger
        /// </summary>
        /// <param name="propertyName"></param>
        void OnPropertyChanged(string propertyName)
        {
            // Same guard as the value event; the string tells the host which property changed, for
            // example "VisibleName".
            if (PropertyChanged != null)
                PropertyChanged(this, propertyName);
        }

        /// <summary>
        /// Label shown to the user until VisibleName is assigned; it is separate from the WinForms
        /// Name.
        /// </summary>
        private string myName = "Position";
        /// <summary>
        /// Pan and tilt bounds default to a 0 to 255 range and are held as object, so the accessors
        /// store and return whatever value is assigned.
        /// </summary>
        private object myPanStart = 0;
        private object myPanEnd = 255;
        private object myTiltStart = 0;
        private object myTiltEnd = 255;

        public object PanStart
        {
            get
            {
                return myPanStart;
            }
            set
            {
                myPanStart = value;
            }
        }

        public object PanEnd
        {
            get
            {
                return myPanEnd;
            }
            set
            {
                myPanEnd = value;
            }
        }

        public object TiltStart
        {
            get
            {
                return myTiltStart;
            }
            set
            {
                myTiltStart = value;
            }
        }
        public object TiltEnd
        {
            get
            {
                return myTiltEnd;
            }
            set
            {
                myTiltEnd = value;
            }
        }
        /// <summary>
        /// Must implement a ControlValue property of type object
        /// </summary>
        public object ControlValue
        {
            get
            {
                // Values must be an object[] whose element 0 is a Position, otherwise the casts
                // throw. Each read builds a new array {Pan, Tilt}, so callers never share the
                // returned instance.
                return new object[] { ((Position)((object[])Values)[0]).Pan, ((Position)((object[])Values)[0]).Tilt };
            }
            // Assignments are discarded; the value changes only through the base control's Values.
            set
            {
            }
        }

        //for all other kind of things, implement the following things
        public EInputChannelType ValueType
        {
            //must return the type of signal thats expected to be sent to output if the state is changed
            get
            {
                // Declares a position channel to the desk, matching the pan/tilt pair returned by
                // ControlValue.
                return EInputChannelType.Position;
            }
        }

        #region Parameters

        //the following properties and events can be implemented
        //to make logic out of the control and its state

        public string VisibleName
        {
            get
            {
                return myName;
            }
            set
            {
                // Comparing first keeps PropertyChanged from firing when the same name is assigned
                // again, so the host is not told to resave an unchanged state.
                if (myName != value)
                {
                    myName = value;
                    //this code indicates that the name of the control was changed by user
                    //soft has to update its XML state to saved later
                    OnPropertyChanged("VisibleName");
                }
            }
        }

        public string GUID
        {
            get
            {
                // Constant text, so every instance reports the same GUID; it identifies the
                // control type rather than one placed control.
                return "{EAA2570F-991A-4C52-96DD-85C9FFC1DBC9}";
            }
        }

        public bool KeepAspectRatio
        {
            //control should keep its aspect ratio during resize
            get
            {
                return false;
            }
        }

        public bool DesignControl
        {
            //this control is not for designing only but will be used for live operating as well
            get
            {
                return false;
            }
        }

        public List<ControlParameter> Parameters
        {
            get
            {
                // A fresh list is built on each read. The five names here are the keys
                // getParameter and setParameter accept, matched without regard to case.
                List<ControlParameter> paramList = new List<ControlParameter>();
                paramList.Add(new ControlParameter("Name", typeof(string)));
                paramList.Add(new ControlParameter("BackColor", typeof(Color)));
                paramList.Add(new ControlParameter("ForeColor", typeof(Color)));
                paramList.Add(new ControlParameter("Location", typeof(Point)));
                paramList.Add(new ControlParameter("Size", typeof(Size)));
                return paramList;
            }
        }

        public object getParameter(string name)
        {
            // Lowercasing lets "BackColor" and "backcolor" both match; a null name throws. Any
            // other name falls through to null.
            switch (name.ToLower())
            {
                case "name":
                    return VisibleName;
                case "backcolor":
                    return BackColor;
                case "forecolor":
                    return ForeColor;
                case "location":
                    return Location;
                case "size":
                    return Size;
            }
            return null;
        }

        public void setParameter(string name, object value)
        {
            // Names not listed are ignored. The value is cast to the expected type, so passing,
            // say, an int for "size" throws InvalidCastException. Setting "name" goes through
            // VisibleName and may raise PropertyChanged.
            switch (name.ToLower())
            {
                case "name":
                    VisibleName = (string)value;
                    break;
                case "backcolor":
                    BackColor = (Color)value;
                    break;
                case "forecolor":
                    ForeColor = (Color)value;
                    break;
                case "location":
                    Location = (Point)value;
                    break;
                case "size":
                    Size = (Size)value;
                    break;
            }
        }

        #endregion

        public Image Icon
        {
            get
            {
                // Icon the desk shows for this control type, taken from the project's resources.
                return Resources.Position;
            }
        }

        public LiveForm.GUIDType GUIDType
        {
            get { return LiveForm.GUIDType.SoftpultController; }
        }

        #region ILiveFormControl Members
        /// <summary>
        /// Explicit interface members let the desk call Hide and Show through
        /// LiveForm.ILiveFormControl while forwarding to the inherited Control methods.
        /// </summary>
        void LiveForm.ILiveFormControl.Hide()
        {
            Hide();
        }

        void LiveForm.ILiveFormControl.Show()
        {
            Show();
        }
        
        /// <summary>
        /// Maps to the WinForms control name, not VisibleName, so renaming here raises no
        /// PropertyChanged.
        /// </summary>
        string LiveForm.ILiveFormControl.Name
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

        int LiveForm.ILiveFormControl.Top
        {
            get
            {
                return Top;
            }
            set
            {
                Top = value;
            }
        }

        /// <summary>
        /// Bottom and Right are read-only here because they follow from Top plus Height and Left
        /// plus Width.
        /// </summary>
        int LiveForm.ILiveFormControl.Bottom
        {
            get
            {
                return Bottom;
            }
        }

        int LiveForm.ILiveFormControl.Left
        {
            get
            {
                return Left;
            }
            set
            {
                Left = value;
            }
        }

        int LiveForm.ILiveFormControl.Right
        {
            get
            {
                return Right;
            }
        }

        Point LiveForm.ILiveFormControl.Location
        {
            get
            {
                return Location;
            }
            set
            {
                Location = value;
            }
        }

        int LiveForm.ILiveFormControl.Width
        {
            get
            {
                return Width;
            }
            set
            {
                Width = value;
            }
        }

        int LiveForm.ILiveFormControl.Height
        {
            get
            {
                return Height;
            }
            set
            {
                Height = value;
            }
        }

        /// <summary>
        /// Set-only through the interface; assigning Bounds moves and resizes the control in one
        /// step.
        /// </summary>
        Rectangle LiveForm.ILiveFormControl.Bounds
        {
            set
            {
                Bounds = value;
            }
        }

        Size LiveForm.ILiveFormControl.Size
        {
            get
            {
                return Size;
            }
            set
            {
                Size = value;
            }
        }
        #endregion

        #region IAttributes Members
        /// <summary>
        /// Reads and writes the same base.Name as the LiveForm interface, so both interfaces always
        /// see one value.
        /// </summary>
        string HelperLib.IAttributes.Name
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
        #endregion

        public DeskPosition()
        {
            // Layout is suspended while the default 190 by 190 size is applied;
            // ResumeLayout(false) skips an immediate layout pass.
            SuspendLayout();
            Size = new Size(190, 190);
            ResumeLayout(false);

            // This subscription is what links the base control's value changes to
            // ControlValueChanged; without it the desk would never hear of a new position.
            ValuesChanged += new EventHandler(DeskPosition_ValuesChanged);
        }

        void DeskPosition_ValuesChanged(object sender, EventArgs e)
        {
            // The base sender and args are not passed on; the desk receives this control and empty
            // args, then reads ControlValue.
            OnControlValueChanged();
        }
    }
}
