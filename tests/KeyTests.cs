/*
 * Tests for Key on its own: the value shown for each state and its fallbacks, painting, the
 * StateChanged notification, and the radius clamp.
 */
using System.Drawing;
using telmeren.Keyboard;
using telmeren.WinForms.Controls;
using Xunit;

namespace Tests;

public class KeyTests
{
    [Fact]
    public void ValueFollowsStateWithItsFallbacks()
    {
        var key = new Key { ValueNormal = "a", ValueShift = "A", ValueCaps = "C", ValueNum = "1" };
        Assert.Equal("a", key.Value);
        key.State = KeyState.shift;
        Assert.Equal("A", key.Value);
        key.State = KeyState.caps;
        Assert.Equal("C", key.Value);
        key.State = KeyState.num;
        Assert.Equal("1", key.Value);

        // An empty string and null both count as missing. Num then falls back to the normal value,
        // and so does shift.
        key.ValueShift = string.Empty;
        key.ValueNum = null;
        Assert.Equal("a", key.Value);
        key.State = KeyState.shift;
        Assert.Equal("a", key.Value);
        // With caps missing, caps shows the shift value; with shift missing as well, it drops to
        // the normal value.
        key.ValueShift = "A";
        key.ValueCaps = null;
        key.State = KeyState.caps;
        Assert.Equal("A", key.Value);
        key.ValueShift = null;
        Assert.Equal("a", key.Value);
    }

    [Fact]
    public void ANewKeyIsFilledWithItsButtonColour()
    {
        var key = new Key();
        // The pixel is taken from TumblerTests.Render, inside the key rather than at its corner.
        Assert.Equal(key.ButtonColor.ToArgb(), TumblerTests.Render(key).GetPixel(30, 15).ToArgb());
    }

    [Fact]
    public void StateChangedIsRaisedOnlyOnARealChange()
    {
        var key = new Key();
        var raised = 0;
        key.StateChanged += (s, e) => raised++;

        // Normal is the starting state, so setting it raises nothing, and the second caps is no
        // change either.
        key.State = KeyState.normal;
        Assert.Equal(0, raised);
        key.State = KeyState.caps;
        key.State = KeyState.caps;
        Assert.Equal(1, raised);
    }

    [Fact]
    public void RadiusIsClampedToHalfTheWidthAndHeight()
    {
        var key = new Key { Size = new Size(60, 50) };
        // Half the smaller side of 60 by 50 is 25, so 40 drops to 25 and 0 rises to 1.
        key.Radius = 40;
        Assert.Equal(25, key.Radius);
        key.Radius = 0;
        Assert.Equal(1, key.Radius);

        // Narrowing to 30 reapplies the clamp to the stored 20, giving 15.
        key.Radius = 20;
        key.Width = 30;
        Assert.Equal(15, key.Radius);
    }
}
