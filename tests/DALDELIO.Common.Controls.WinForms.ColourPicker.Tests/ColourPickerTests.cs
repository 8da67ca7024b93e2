using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DALDELIO.Common.Controls.WinForms.ColourPicker;
using Xunit;

/// <summary>
/// Drives a ColourPicker hosted in a shown form through its real palette window. The button opens a
/// PickerForm, and a simulated click on a cell of its 9 by 7 grid chooses a colour; the
/// BeforePicker and BeforeChange events can veto either step. The last test checks how the integer
/// Color maps to Colour.
/// </summary>
public class ColourPickerTests
{
    /// <summary>
    /// Control's On* methods are protected, so they are called by name through reflection on the
    /// Control type.
    /// </summary>
    private static void Raise(Control control, string onEvent, System.EventArgs e) =>
        typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

    /// <summary>Clicks the picker's button (non-modal) and returns the palette it opened.</summary>
    private static PickerForm OpenPalette(ColourPicker picker)
    {
        ((Button)picker.Controls[0]).PerformClick();
        // Lets the click's window messages run so the palette form shows up in OpenForms; null
        // comes back when no palette opened.
        Application.DoEvents();
        return Application.OpenForms.OfType<PickerForm>().SingleOrDefault();
    }

    /// <summary>Clicks the palette cell at column x, row y of the 9 x 7 grid.</summary>
    private static void ClickCell(PickerForm pf, int x, int y)
    {
        var grid = pf.colourGrid;
        // A paint pass runs before the click, as it would on screen.
        Raise(grid, "OnPaint", new PaintEventArgs(grid.CreateGraphics(), grid.ClientRectangle));
        // Aims at the cell's centre; for column 3 that is 3.5 ninths of the grid width.
        Raise(grid, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1,
            (int)(grid.Width / 9f * (x + 0.5f)), (int)(grid.Height / 7f * (y + 0.5f)), 0));
    }

    [Fact]
    public void PickingAPaletteCellSetsTheColourUnlessBeforeChangeCancels()
    {
        using (var host = new Form())
        {
            var picker = new ColourPicker { Colour = Color.FromArgb(1, 2, 3) };
            host.Controls.Add(picker);
            host.Show();
            var cancel = true;
            int? before = null, changed = null;
            picker.BeforeChange += (int c, ref bool cancelIt) => { before = c; cancelIt = cancel; };
            picker.Change += c => changed = c;

            var pf = OpenPalette(picker);
            ClickCell(pf, 3, 3);
            // Cell (3, 3) holds 0x00FF00. With the veto set, Change never fires, the palette stays
            // open and the colour is untouched.
            Assert.Equal(0x00FF00, before);
            Assert.Null(changed);
            Assert.False(pf.IsDisposed);
            Assert.Equal(Color.FromArgb(1, 2, 3), picker.Colour);

            cancel = false;
            ClickCell(pf, 3, 3);
            Assert.Equal(0x00FF00, changed);
            Assert.Equal(Color.FromArgb(0, 255, 0), picker.Colour);
            // Once the pick is allowed, it sets the colour and closes the palette.
            Assert.True(pf.IsDisposed);
        }
    }

    [Fact]
    public void NoFillSelectsEnhancedAndKeepsTheColour()
    {
        using (var host = new Form())
        {
            var picker = new ColourPicker { Colour = Color.FromArgb(1, 2, 3) };
            host.Controls.Add(picker);
            host.Show();
            int? changed = null;
            picker.Change += c => changed = c;

            var pf = OpenPalette(picker);
            Raise(pf.Controls.Find("buttonTransparent", false)[0], "OnClick", System.EventArgs.Empty);

            Assert.True(picker.EnhancedIsSelected);
            // No fill keeps the colour 1, 2, 3 and reports it with red in the low byte, as
            // 0x030201.
            Assert.Equal(0x030201, changed);
            Assert.True(pf.IsDisposed);
        }
    }

    [Fact]
    public void BeforePickerCanCancelThePalette()
    {
        using (var host = new Form())
        {
            var picker = new ColourPicker();
            host.Controls.Add(picker);
            host.Show();
            picker.BeforePicker += (CPPickerStyles style, ref bool cancel) => cancel = true;

            Assert.Null(OpenPalette(picker));
        }
    }

    [Fact]
    public void ColorIsOleBgrOrArgbByVbColorFormat()
    {
        var picker = new ColourPicker { Color = 0x563412 };
        // By default Color is read with red in the low byte: 0x12 is red, 0x34 green and 0x56
        // blue.
        Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56), picker.Colour);

        picker.VbColorFormat = false;
        // With VbColorFormat off, Color gives the ARGB integer instead.
        Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), picker.Color);
    }
}
