/*
 * Tests for the WinForms controls that drive them through properties and the Events helper, with
 * no message loop running. They check DataRanges bounds, the alignment arithmetic that Button and
 * Tumbler share, Button's corner radius clamp, CheckButton toggling, and FileSelection's row
 * layout and file name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using telmeren.WinForms;
using telmeren.WinForms.Controls;
using Xunit;

namespace Tests;

public class ControlsTests
{
    [Fact]
    public void DataRangeSpansFourDeviationsEachSideOfTheMean()
    {
        // The third argument of each float comparison is the number of decimal places compared.
        // Min and Max lie 40 from the mean of 176.1, and Length is Max - Min = 80.
        var length = DataRanges.MaleEurope.Length;
        Assert.Equal(176.1f, length.Mean, 3);
        Assert.Equal(136.1f, length.Min, 3);
        Assert.Equal(216.1f, length.Max, 3);
        Assert.Equal(80f, length.Length, 3);

        // Writing Weight through the local leaves the property's own Mean at 70, so what FeMaleUSA
        // hands out does not write back.
        var ranges = DataRanges.FeMaleUSA;
        ranges.Weight = new DataRange(0, 0);
        Assert.Equal(70f, DataRanges.FeMaleUSA.Weight.Mean);
    }

    [Fact]
    public void GetAlignPlacementPlacesEachColumnAndRow()
    {
        // The rectangle spans x 10 to 50 and y 20 to 50. MiddleCenter gives x = 10 + (40 - 20) / 2
        // = 20 and y = 20 + (30 - 10) / 2 = 30. BottomRight gives x = 50 - 20 = 30 and y = 50 - 10
        // = 40. The element size is always kept.
        var rect = new RectangleF(10, 20, 40, 30);
        var element = new SizeF(20, 10);
        foreach (var place in new Func<ContentAlignment, RectangleF, SizeF, RectangleF>[] { telmeren.WinForms.Controls.Button.GetAlignPlacement, Tumbler.GetAlignPlacement })
        {
            Assert.Equal(new RectangleF(10, 20, 20, 10), place(ContentAlignment.TopLeft, rect, element));
            Assert.Equal(new RectangleF(20, 30, 20, 10), place(ContentAlignment.MiddleCenter, rect, element));
            Assert.Equal(new RectangleF(30, 40, 20, 10), place(ContentAlignment.BottomRight, rect, element));
        }
    }

    [Fact]
    public void CornerRadiusIsClampedBetweenOneAndAThirdOfTheWidth()
    {
        var button = new telmeren.WinForms.Controls.Button { Width = 40 };
        // A third of width 40 is 13 in integer arithmetic, so 20 drops to 13, 0 rises to 1, and 5
        // stays.
        button.CornerRadius = 20;
        Assert.Equal(13, button.CornerRadius);
        button.CornerRadius = 0;
        Assert.Equal(1, button.CornerRadius);
        button.CornerRadius = 5;
        Assert.Equal(5, button.CornerRadius);
    }

    [Fact]
    public void CheckButtonClickTogglesSelectedAndTellsSelectedChanged()
    {
        var check = new CheckButton();
        var seen = new System.Collections.Generic.List<bool>();
        check.SelectedChanged += sender => seen.Add(((CheckButton)sender).Selected);

        Events.Click(check);
        Assert.True(check.Selected);
        // The list is checked after one click, so exactly one notification carrying the new state
        // is expected.
        Assert.Equal(new[] { true }, seen);
        Events.Click(check);
        Assert.False(check.Selected);
    }

    [Fact]
    public void FileSelectionTitleRefitsTheBoxAndFileNameFillsIt()
    {
        using var selection = new FileSelection();
        var label = selection.Controls["lblTitle"];
        var box = selection.Controls["txtFileName"];
        var browse = selection.Controls["btnBrowse"];
        var width = box.Width;

        // A longer title widens the label, so the box shrinks to keep a 3-pixel gap on each side
        // between label and browse button.
        selection.Title = "A much longer title";
        Assert.True(box.Width < width);
        Assert.Equal(label.Right + 3, box.Left);
        Assert.Equal(browse.Left - 3, box.Right);

        // FileName and the box's text stay in step in both directions.
        selection.FileName = "/tmp/chosen.txt";
        Assert.Equal("/tmp/chosen.txt", box.Text);
        box.Text = "typed";
        Assert.Equal("typed", selection.FileName);
    }
}
