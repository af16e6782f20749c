using System;
using System.Collections.Generic;
using System.Drawing;

using HelperLib;

using LiveForm;

using LumosLIB.Tools;

using org.dmxc.lumos.Kernel.Input;

using SoftDesk;

namespace DeskColorpicker
{
    // Designer controlled Windows Forms colorpicker control that
    // produces color values as computer user adjusts its UI. You
    // can take ControlValue output and send it to lighting fixture(s)
    // as you wish.
    public class DeskColorpicker : LumosControls.Controls.HSB_colorpicker,
        ISoftpultControl, ILiveFormControl, IAttributes
    {

        // ControlValueChanged event generator.
        public event EventHandler ControlValueChanged;

        // PropertyChanged event generator.
        public event PropertyChanged PropertyChanged;

        // Name of this control that will be visible under Object Browser.
        private string myName = "Colorpicker";

        // Set while a color change notification is being sent.
        private bool mySettingValue = false;

        public DeskColorpicker()
            : base()
        {
            // Layout is paused while the default size is applied, and resumed without forcing an
            // immediate layout pass.
            this.SuspendLayout();

            // Control intializations that come from designer.
            this.Size = new Size(190, 190);

            this.ResumeLayout(false);

            // Catch moments when computer user changes any of color parameters
            // on UI, and trigger changes in ControlValue.
            this.SelectedColorChanged += new System.EventHandler(
                this.DeskColorpicker_SelectedColorChanged);
        }

        private void DeskColorpicker_SelectedColorChanged(object sender, EventArgs e)
        {
            // Send nofitification events about internal state change.
            this.mySettingValue = true;
            // The flag stays true only while ControlValueChanged handlers run, so they can tell a
            // user-driven change from other updates.
            this.OnControlValueChanged();
            this.mySettingValue = false;
        }

        // Output value from colorpicker control.
        public object ControlValue
        {
            get
            {
                // Each channel is scaled from the byte range 0..255 down to 0..1, so 255 gives 1.0
                // and 128 gives about 0.502.
                double r = LumosTools.RuleOfThree(ColorTools.getColorComponent(CurrentColor, EColorComponent.RED),
                    255, 0, 1, 0);
                double g = LumosTools.RuleOfThree(ColorTools.getColorComponent(CurrentColor, EColorComponent.GREEN),
                    255, 0, 1, 0);
                double b = LumosTools.RuleOfThree(ColorTools.getColorComponent(CurrentColor, EColorComponent.BLUE),
                    255, 0, 1, 0);

                // Output order is always red, green, blue; receivers index the array by that
                // position.
                return new double[] { r, g, b };
            }
            // Writes are accepted and dropped, so assigning a value never changes the selected
            // colour.
            set
            {
                // Setting the value from outside is not supported.
            }
        }

        // Notification event generator.
        private void OnControlValueChanged()
        {
            // Raising with no subscribers would throw, so the event is raised only when a handler
            // is attached.
            if (ControlValueChanged != null)
                ControlValueChanged(this, EventArgs.Empty);
        }

        // Notification event generator.
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, propertyName);
        }

        // Output value for given input device / input channel, this
        // control (colorpicker) always has Color value.
        public EInputChannelType ValueType
        {
            get { return EInputChannelType.Color; }
        }

        // Name of the control that will be visible under Object Browser
        // and that is visible in Property Grid when selecting control in
        // designer mode.
        public string VisibleName
        {
            get { return myName; }
            set
            {
                // Assigning the same name again raises no PropertyChanged notification.
                if (myName != value)
                {
                    myName = value;
                    OnPropertyChanged("VisibleName");
                }
            }
        }

        // GUID that identifies the type of this control.
        public string GUID
        {
            // This fixed value identifies the control type, so it must stay the same for saved
            // layouts to find it.
            get { return "{555D05C8-6521-49B4-8DB5-0C5B4B8B9333}"; }
        }

        // Is resizing of the control proportional or not.
        public bool KeepAspectRatio
        {
            get { return false; }
        }

        // This control never reports itself as working in designer mode.
        public bool DesignControl
        {
            get { return false; }
        }

        // Designer controlled parameters, those are visible in Property
        // Grid when control is open in designer mode.
        public List<ControlParameter> Parameters
        {
            get
            {
                // A fresh list is built on every read, so callers may change it without affecting
                // the control.
                List<ControlParameter> retVal = new List<ControlParameter>();

                // Each control has Name, BackColor, Location and Size..

                retVal.Add(new ControlParameter("Name", typeof(string)));
                retVal.Add(new ControlParameter("BackColor", typeof(Color)));
                retVal.Add(new ControlParameter("Location", typeof(Point)));
                retVal.Add(new ControlParameter("Size", typeof(Size)));

                return retVal;
            }
        }

        // For Property Grid of designer, gets parameter based on given name.
        public object getParameter(string name)
        {
            // Parameter names match without regard to case, so "Size" and "size" are treated
            // alike; a null name throws.
            switch (name.ToLower())
            {
                case "name":
                    return VisibleName;
                case "backcolor":
                    return BackColor;
                case "location":
                    return Location;
                case "size":
                    return Size;
                // Unknown names give null rather than an error.
                default:
                    return null;
            }
        }

        // For Property Grid of designer, stores parameter based on given name.
        public void setParameter(string name, object value)
        {
            switch (name.ToLower())
            {
                case "name":
                    // The cast throws if the value does not have the type declared for that
                    // parameter in Parameters.
                    VisibleName = (string)value;
                    break;
                case "backcolor":
                    this.BackColor = (Color)value;
                    break;
                case "location":
                    this.Location = (Point)value;
                    break;
                case "size":
                    this.Size = (Size)value;
                    // Unknown names are ignored and nothing is changed.
                    break;
            }
        }

        // Icon that will be visible inside designer's toolbox.
        public Image Icon
        {
            get
            {
                return Resources.colorwheel.ToBitmap();
            }
        }

        public GUIDType GUIDType
        {
            get { return GUIDType.Component; }
        }
    }
}
