/*
 * xUnit tests for the five desk controls. Each parameter set by name must read back under its
 * upper-cased name. The two live controls must report their values through ControlValueChanged,
 * and a rename must raise PropertyChanged once. The line separator must swap its size and paint an
 * engraved line when its orientation changes, and the embedded icons must load.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HelperLib;
using org.dmxc.lumos.Kernel.PropertyType;
using Xunit;

// Mono's WinForms sets up X keyboard input and draws text through libraries that are not safe to enter
// from two threads at once, so the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds its own controls, so no state is shared between them.
/// </summary>
public class DeskControlTests
{
    // Sets each name to its value and reads it back; an unknown name reads as null and is ignored.
    static void RoundTrip(IAttributes control, params object[] namesAndValues)
    {
        // All the values are set before any is read, so a later set that disturbed an earlier
        // parameter would fail the check.
        for (int i = 0; i < namesAndValues.Length; i += 2)
            control.setParameter((string)namesAndValues[i], namesAndValues[i + 1]);
        // The name is read back upper-cased, so getParameter must match names without regard to
        // case.
        for (int i = 0; i < namesAndValues.Length; i += 2)
            Assert.Equal(namesAndValues[i + 1], control.getParameter(((string)namesAndValues[i]).ToUpper()));
        // The pairs must cover every declared parameter: the colour picker gets four pairs, so it
        // must declare exactly four.
        Assert.Equal(control.Parameters.Count, namesAndValues.Length / 2);
        // Setting an unknown name must not throw, and reading it back must give null.
        control.setParameter("Unknown", 1);
        Assert.Null(control.getParameter("Unknown"));
    }

    [Fact]
    public void ParametersRoundTripThroughEachControl()
    {
        // The same Font instance serves both controls that take one, so reading it back compares
        // equal.
        Font font = new Font(FontFamily.GenericSansSerif, 12);
        RoundTrip(new DeskColorpicker.DeskColorpicker(), "Name", "Wash", "BackColor", Color.Red,
            "Location", new Point(3, 4), "Size", new Size(120, 130));
        RoundTrip(new DeskLabel.DeskLabel(), "BackColor", Color.Red, "Font", font, "ForeColor", Color.Blue,
            "Text", "Dimmer", "Location", new Point(3, 4), "Size", new Size(120, 30));
        RoundTrip(new DeskPosition.DeskPosition(), "Name", "Head", "BackColor", Color.Red, "ForeColor", Color.Blue,
            "Location", new Point(3, 4), "Size", new Size(120, 130));
        RoundTrip(new DeskLineseperator.DeskLineSeperator(), "Orientation", Orientation.Vertical,
            "Location", new Point(3, 4), "Size", new Size(4, 200));
        RoundTrip(new DeskGroupbox.DeskGroupBox(), "BackColor", Color.Red, "Font", font, "ForeColor", Color.Blue,
            "Text", "Fixtures", "Location", new Point(3, 4), "Size", new Size(120, 130), "RightToLeft", RightToLeft.Yes);
    }

    [Fact]
    public void ColorpickerSendsColorAsFractions()
    {
        DeskColorpicker.DeskColorpicker picker = new DeskColorpicker.DeskColorpicker();
        object value = null;
        picker.ControlValueChanged += (sender, e) => value = picker.ControlValue;
        // Each channel is divided by 255: 255 gives 1.0, 128 gives about 0.50196, which rounds to
        // 0.502, and 0 gives 0.0.
        picker.CurrentColor = Color.FromArgb(255, 128, 0);
        double[] rgb = Assert.IsType<double[]>(value);
        Assert.Equal(1.0, rgb[0]);
        // Compared to three decimal places, because 128/255 is not exact.
        Assert.Equal(0.502, rgb[1], 3);
        Assert.Equal(0.0, rgb[2]);
    }

    [Fact]
    public void PositionSendsPanAndTiltOfItsFirstPosition()
    {
        DeskPosition.DeskPosition position = new DeskPosition.DeskPosition();
        object value = null;
        position.ControlValueChanged += (sender, e) => value = position.ControlValue;
        // Only the first position is sent; the second, (1, 2), must not appear, and pan and tilt
        // arrive as boxed doubles.
        position.Values = new object[] { new Position(90, 45), new Position(1, 2) };
        Assert.Equal(new object[] { 90.0, 45.0 }, value);
    }

    [Fact]
    public void RenameRaisesPropertyChangedOnlyOnARealChange()
    {
        DeskPosition.DeskPosition position = new DeskPosition.DeskPosition();
        int raised = 0;
        // Any other property name adds 100, so a stray event breaks the expected count of 1.
        position.PropertyChanged += (sender, property) => raised += property == "VisibleName" ? 1 : 100;
        position.VisibleName = "Head";
        // The second assignment of the same name must raise nothing.
        position.VisibleName = "Head";
        Assert.Equal(1, raised);
    }

    [Fact]
    public void SeparatorOrientationSwapsLengthAndPaintsEngravedLine()
    {
        DeskLineseperator.DeskLineSeperator separator = new DeskLineseperator.DeskLineSeperator();
        // The default is 350×2; after a turn the thickness stays 4 and only the length moves,
        // 4×350 and then 350×4.
        Assert.Equal(new Size(350, 2), separator.Size);
        separator.Orientation = Orientation.Vertical;
        Assert.Equal(new Size(4, 350), separator.Size);
        separator.Orientation = Orientation.Horizontal;
        Assert.Equal(new Size(350, 4), separator.Size);

        using (Bitmap bitmap = new Bitmap(separator.Width, separator.Height))
        {
            separator.DrawToBitmap(bitmap, new Rectangle(Point.Empty, separator.Size));
            // Row 0 must be dark grey and row 1 white; ARGB values are compared because Color
            // equality also compares the named-colour state, which a pixel read from a bitmap
            // lacks.
            Assert.Equal(Color.DarkGray.ToArgb(), bitmap.GetPixel(10, 0).ToArgb());
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 1).ToArgb());
        }
    }

    [Fact]
    public void IconsLoadFromTheEmbeddedImages()
    {
        // Icon comes from the images embedded in each control's assembly.
        Assert.NotNull(new DeskColorpicker.DeskColorpicker().Icon);
        Assert.NotNull(new DeskPosition.DeskPosition().Icon);
    }
}
