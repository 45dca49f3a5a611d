/*
 * Tests for Tumbler and its Data list: index clamping and notification, swapping the data source,
 * selecting by item, wheel, drag and click input, sizing to rows and to the widest item, and
 * painting. Each tumbler built here holds the numbers 1 to 10, so index i holds item i + 1.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using telmeren.WinForms.Controls;
using Xunit;

namespace Tests;

public class TumblerTests
{
    static Tumbler.Data Numbers(int count) => new(Enumerable.Range(1, count).ToList());

    static Tumbler Tumbler(int selected)
    {
        var tumbler = new Tumbler { Values = Numbers(10) };
        tumbler.Values.SelectedIndex = selected;
        return tumbler;
    }

    [Fact]
    public void DataClampsTheIndexAndRaisesOnlyOnAChange()
    {
        var data = Numbers(10);
        var raised = 0;
        data.SelectedIndexChanged += (s, e) => raised++;

        // 12 is clamped to 9 and raises once. 10 clamps to 9 again and raises nothing. -3 clamps
        // to 0 and raises the second time. An empty list reports -1, and its tumbler's Value is
        // null.
        data.SelectedIndex = 12;
        Assert.Equal(9, data.SelectedIndex);
        data.SelectedIndex = 10;
        Assert.Equal(1, raised);
        data.SelectedIndex = -3;
        Assert.Equal(0, data.SelectedIndex);
        Assert.Equal(2, raised);
        var empty = new Tumbler.Data(new List<int>());
        Assert.Equal(-1, empty.SelectedIndex);
        Assert.Null(new Tumbler { Values = empty }.Value);
    }

    [Fact]
    public void ValuesHooksTheNewDataAndUnhooksTheOld()
    {
        var tumbler = new Tumbler();
        var old = Numbers(10);
        var raised = 0;
        tumbler.ValueChanged += (s, e) => raised++;
        // Once replaced, the old data no longer feeds ValueChanged; only the current data does.
        tumbler.Values = old;
        tumbler.Values = Numbers(10);

        old.SelectedIndex = 3;
        Assert.Equal(0, raised);
        tumbler.Values.SelectedIndex = 3;
        Assert.Equal(1, raised);
    }

    [Fact]
    public void ValueSelectsByItem()
    {
        var tumbler = Tumbler(0);
        // Item 5 sits at index 4. The string "7" matches no int item, so the selection stays at 5.
        tumbler.Value = 5;
        Assert.Equal(4, tumbler.Values.SelectedIndex);
        tumbler.Value = "7";
        Assert.Equal(5, tumbler.Value);
    }

    [Fact]
    public void AWheelNotchStepsOneItem()
    {
        var tumbler = Tumbler(5);
        // A delta of -360 is three notches but moves only one item, from 5 to 6, and 120 moves one
        // back. Each wheel event steps by one, and a negative delta moves forward.
        Events.Mouse(tumbler, "OnMouseWheel", 0, -360);
        Assert.Equal(6, tumbler.Values.SelectedIndex);
        Events.Mouse(tumbler, "OnMouseWheel", 0, 120);
        Assert.Equal(5, tumbler.Values.SelectedIndex);
    }

    [Fact]
    public void WithoutValuesTheWheelADragAndAClickChangeNothing()
    {
        // With Values null, the wheel, a drag, and a click all leave Value null.
        var tumbler = new Tumbler { Values = null };
        Events.Mouse(tumbler, "OnMouseWheel", 0, -120);
        Events.Mouse(tumbler, "OnMouseDown", 30);
        Events.Mouse(tumbler, "OnMouseMove", 60);
        Events.Mouse(tumbler, "OnMouseUp", 60);
        Events.Mouse(tumbler, "OnMouseDown", 1);
        Events.Mouse(tumbler, "OnMouseUp", 1);
        Assert.Null(tumbler.Value);
    }

    [Theory]
    [InlineData(5, 4)]    // a row and a quarter down: one item back
    [InlineData(-7, 7)]   // almost two rows up: two items on
    [InlineData(1, 5)]    // a quarter row: back to where it was
    public void ADragMovesByWholeRowsOnRelease(int quarters, int expected)
    {
        var tumbler = Tumbler(5);
        // The drag is measured in quarters of a row, one row being Font.Height. 5 quarters is 1.25
        // rows down, which moves one item back. -7 quarters is 1.75 rows up, which moves two items
        // on. The shift is rounded to the nearest whole row.
        var drag = tumbler.Font.Height * quarters / 4;
        Events.Mouse(tumbler, "OnMouseDown", 30);
        Events.Mouse(tumbler, "OnMouseMove", 30 + drag);
        // The index moves only on release, not during the drag.
        Assert.Equal(5, tumbler.Values.SelectedIndex);
        Events.Mouse(tumbler, "OnMouseUp", 30 + drag);
        Assert.Equal(expected, tumbler.Values.SelectedIndex);
    }

    [Theory]
    [InlineData(0, 3)]
    [InlineData(2, 5)]
    [InlineData(4, 7)]
    public void AClickOnAnOuterRowJumpsByItsDistanceFromTheMiddle(int row, int expected)
    {
        var tumbler = Tumbler(5);
        // Each y is one pixel into its row. Five rows show, and the middle is row 2, so a click on
        // row 0 gives 5 - 2 = 3, and a click on row 4 gives 5 + 2 = 7.
        var y = tumbler.Font.Height * row + 1;
        Events.Mouse(tumbler, "OnMouseDown", y);
        Events.Mouse(tumbler, "OnMouseUp", y);
        Assert.Equal(expected, tumbler.Values.SelectedIndex);
    }

    [Fact]
    public void HeightIsHeldToTheRowsAndWidthFittedToTheWidestItem()
    {
        // The default height is five rows, and the width is the text width of the widest item
        // "1000" plus one pixel.
        var tumbler = new Tumbler { Values = new Tumbler.Data(new List<int> { 1, 1000, 20 }) };
        Assert.Equal(tumbler.Font.Height * 5, tumbler.Height);
        Assert.Equal(TextRenderer.MeasureText("1000", tumbler.Font).Width + 1, tumbler.Width);

        // Assigning Height directly is overridden. Changing NVisibleItems or Font sets the height
        // again from the rows.
        tumbler.Height = 500;
        Assert.Equal(tumbler.Font.Height * 5, tumbler.Height);
        tumbler.NVisibleItems = 3;
        Assert.Equal(tumbler.Font.Height * 3, tumbler.Height);
        tumbler.Font = new Font(tumbler.Font.FontFamily, 20);
        Assert.Equal(tumbler.Font.Height * 3, tumbler.Height);
    }

    [Fact]
    public void PaintDrawsTheBackgroundUnderAndTheCentreBandOver()
    {
        // The wide item widens the control, so x = 2 on the middle row falls inside the centre
        // band.
        var tumbler = new Tumbler { Values = new Tumbler.Data(new List<int> { 1, 1000000 }) };
        var middle = tumbler.Height / 2;

        // With radius 0 the corner pixel is the light grey background, with equal red and blue. A
        // radius of 16 changes that pixel, and the middle row is painted green over the items.
        tumbler.Radius = 0;
        var corner = Render(tumbler).GetPixel(0, 0);
        Assert.InRange(corner.R, Color.LightGray.R - 3, Color.LightGray.R + 3);
        Assert.Equal(corner.R, corner.B);

        tumbler.Radius = 16;
        var rounded = Render(tumbler);
        Assert.NotEqual(corner.ToArgb(), rounded.GetPixel(0, 0).ToArgb());
        var band = rounded.GetPixel(2, middle);
        Assert.True(band.G > band.R + 50 && band.G > band.B + 50, band.ToString());
    }

    /// <summary>
    /// This draws the whole control into a new bitmap of its size. KeyTests uses it too.
    /// </summary>
    internal static Bitmap Render(Control control)
    {
        var bitmap = new Bitmap(control.Width, control.Height);
        control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
        return bitmap;
    }
}
