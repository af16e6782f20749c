/*
 * Places five desk controls on a 640×420 form and sets one parameter on each by name through
 * IAttributes. It then prints each control's visible name, GUID, GUID type, icon size and every
 * parameter value. Finally it subscribes to the change events of the two live controls, the colour
 * picker and the position control, and changes their values so that the handlers print the results
 * before the form is closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using HelperLib;
using LiveForm;
using SoftDesk;
using org.dmxc.lumos.Kernel.PropertyType;

namespace DesignerHost
{
    /// <summary>
    /// Places one of each desk control on a screen as the host's designer does, edits their
    /// parameters, and drives the two live controls as a user would.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            DeskColorpicker.DeskColorpicker colorpicker = new DeskColorpicker.DeskColorpicker();
            DeskPosition.DeskPosition position = new DeskPosition.DeskPosition();
            ILiveFormControl[] controls = new ILiveFormControl[] {
                colorpicker, new DeskLabel.DeskLabel(), position,
                new DeskLineseperator.DeskLineSeperator(), new DeskGroupbox.DeskGroupBox() };

            Form screen = new Form();
            screen.ClientSize = new Size(640, 420);
            for (int i = 0; i < controls.Length; i++)
            {
                screen.Controls.Add((Control)controls[i]);
                // Three columns 210 pixels apart, then a new row: i = 4 gives column 1, row 1, so
                // the control goes to (220, 220).
                controls[i].Location = new Point(10 + 210 * (i % 3), 10 + 210 * (i / 3));
            }
            screen.Show();

            // Parameters go through the designer's name-based setParameter rather than the control
            // properties; the controls not held in typed variables are reached by casting to
            // IAttributes.
            colorpicker.setParameter("BackColor", Color.LightGray);
            ((IAttributes)controls[1]).setParameter("Text", "Dimmer");
            position.setParameter("size", new Size(180, 180));
            ((IAttributes)controls[3]).setParameter("Orientation", Orientation.Vertical);
            ((IAttributes)controls[4]).setParameter("RightToLeft", RightToLeft.Yes);

            // Every control must implement IAttributes, or the cast below throws
            // InvalidCastException.
            foreach (ILiveFormControl control in controls)
            {
                IAttributes attributes = (IAttributes)control;
                Console.WriteLine("{0} {1} ({2}), icon {3}", attributes.VisibleName, control.GUID, control.GUIDType,
                    control.Icon == null ? "none" : control.Icon.Size.ToString());
                foreach (ControlParameter parameter in attributes.Parameters)
                    Console.WriteLine("  {0} = {1}", parameter.Name, attributes.getParameter(parameter.Name));
            }

            foreach (ISoftpultControl live in new ISoftpultControl[] { colorpicker, position })
            {
                // ControlValue is cast to IEnumerable so that its elements are joined; the tests
                // expect a double[] from the colour picker and an object[] of pan and tilt from
                // the position control, and a value that is not enumerable would throw here.
                live.ControlValueChanged += delegate(object sender, EventArgs e)
                {
                    ISoftpultControl changed = (ISoftpultControl)sender;
                    Console.WriteLine("{0} ControlValue ({1}): {2}", ((IAttributes)sender).VisibleName,
                        changed.ValueType, string.Join(", ", ((System.Collections.IEnumerable)changed.ControlValue).Cast<object>()));
                };
                live.PropertyChanged += delegate(object sender, string propertyName)
                {
                    Console.WriteLine("PropertyChanged {0}: {1}", propertyName, ((IAttributes)sender).VisibleName);
                };
            }
            // The handlers are attached first, so these changes are printed; (255, 128, 0) reaches
            // the colour picker's ControlValue as about 1, 0.502, 0.
            colorpicker.CurrentColor = Color.FromArgb(255, 128, 0);
            position.Values = new object[] { new Position(90, 45) };
            // The tests expect a rename to raise PropertyChanged with "VisibleName" only when the
            // name really changes.
            position.VisibleName = "Moving head";

            // Handles the pending window messages once so that the form gets its layout and paint
            // before it is closed.
            Application.DoEvents();
            screen.Close();
        }
    }
}
