/*
 * Tests for the whole Keyboard form, reaching its keys by control name and pressing them by
 * raising OnClick. They cover typing through SendKeys, the shift and num cycles, re-arming shift
 * when the focus changes, dragging and closing by the close key, and placement on load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using telmeren.Keyboard;
using telmeren.WinForms.Controls;
using Xunit;

namespace Tests;

public class KeyboardTests
{
    static Key Key(Keyboard keyboard, string name) => (Key)keyboard.Controls[name];

    static void Press(Keyboard keyboard, string name) => Events.Click(Key(keyboard, name));

    [Fact]
    public void KeysTypeTheirValueIntoTheFocusedControl()
    {
        using var host = new Form();
        var box = new TextBox();
        host.Controls.Add(box);
        host.Show();
        // Mono's SendKeys types only into the active form, which the window manager may not have made it yet.
        for (int i = 0; i < 100 && Form.ActiveForm != host; i++)
        {
            // This makes at most 100 rounds of 50 ms, about five seconds, and then goes on even if
            // the host is still inactive.
            host.Activate();
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
        }
        // Setting FocusedControl arms shift, so the first key types its shifted value.
        using var keyboard = new Keyboard { FocusedControl = box };

        // The expected text shows top 1 typed shifted, top 2 plain, and top 3 shifted again after
        // the space.
        Press(keyboard, "key_top_1");
        Press(keyboard, "key_top_2");
        Press(keyboard, "key_space");
        Press(keyboard, "key_top_3");
        // Pumping messages lets the keystrokes reach the box before it is read.
        Application.DoEvents();

        // Mono's SendKeys turns some symbols into others, so only letters and digits are compared.
        Assert.Equal("top1shifttop2top3shift", new string(box.Text.Where(char.IsLetterOrDigit).ToArray()));
    }

    [Fact]
    public void ShiftKeyCyclesNormalShiftCapsAndOnlyCapsOutlastsTyping()
    {
        using var keyboard = new Keyboard();
        // A new keyboard starts with shift armed.
        var shift = Key(keyboard, "key_shift");
        var top = Key(keyboard, "key_top_1");
        Assert.Equal(KeyState.shift, shift.State);

        // Shift cycles through shift, caps, and normal. In caps the top keys show their shift
        // values, while the num key's label and key_top_11's state stay as they were.
        Press(keyboard, "key_shift");
        Assert.Equal(KeyState.caps, shift.State);
        Assert.Equal("<top 1 shift>", top.Value);
        Assert.Equal("<num>", Key(keyboard, "key_num").Value);
        Assert.Equal(KeyState.normal, Key(keyboard, "key_top_11").State);

        // A typed key leaves caps in place.
        Press(keyboard, "key_top_1");
        Assert.Equal(KeyState.caps, shift.State);

        Press(keyboard, "key_shift");
        Assert.Equal(KeyState.normal, shift.State);
        Assert.Equal("<top 1>", top.Value);

        Press(keyboard, "key_shift");
        Assert.Equal(KeyState.shift, top.State);
        // A typed key turns a one-time shift back to normal.
        Press(keyboard, "key_top_1");
        Assert.Equal(KeyState.normal, shift.State);
        Assert.Equal("<top 1>", top.Value);
    }

    [Fact]
    public void NumKeyTogglesNumLabelsAndLeavesShiftAsItIs()
    {
        using var keyboard = new Keyboard();
        var num = Key(keyboard, "key_num");

        // Num switches the keys to their num values and relabels the num key, while key_top_11
        // keeps its plain value.
        Press(keyboard, "key_num");
        Assert.Equal("<num on>", num.Value);
        Assert.Equal("<mid 4 num>", Key(keyboard, "key_mid_4").Value);
        Assert.Equal("<top 11>", Key(keyboard, "key_top_11").Value);

        // Typing in num mode does not use up the armed shift.
        Press(keyboard, "key_mid_4");
        Assert.Equal(KeyState.shift, Key(keyboard, "key_shift").State);

        // With num off, the keys show their shift values again because shift is still armed.
        Press(keyboard, "key_num");
        Assert.Equal("<mid 4 shift>", Key(keyboard, "key_mid_4").Value);
    }

    [Fact]
    public void NewFocusedControlArmsShift()
    {
        using var keyboard = new Keyboard();
        // Typing drops shift first, so the later re-arming comes from the new FocusedControl
        // alone.
        Press(keyboard, "key_top_1");
        Assert.Equal("<top 1>", Key(keyboard, "key_top_1").Value);

        keyboard.FocusedControl = new TextBox();
        Assert.Equal(KeyState.shift, Key(keyboard, "key_shift").State);
        Assert.Equal("<top 1 shift>", Key(keyboard, "key_top_1").Value);
    }

    [Fact]
    public void CloseKeyDragsTheKeyboardOnlyWhileTheButtonIsDown()
    {
        using var keyboard = new Keyboard();
        var close = Key(keyboard, "key_close");
        // The same event location of (20, -30) is used for down, move, and up.
        var move = new MouseEventArgs(MouseButtons.Left, 0, 20, -30, 0);
        int left = keyboard.Left, top = keyboard.Top;

        // A move with no button down leaves the keyboard in place.
        Events.Raise(close, "OnMouseMove", move);
        Assert.Equal((left, top), (keyboard.Left, keyboard.Top));

        // After a down, this move shifts the keyboard by exactly (20, -30).
        Events.Raise(close, "OnMouseDown", move);
        Events.Raise(close, "OnMouseMove", move);
        Assert.Equal((left + 20, top - 30), (keyboard.Left, keyboard.Top));

        // After the up, further moves are ignored.
        Events.Raise(close, "OnMouseUp", move);
        Events.Raise(close, "OnMouseMove", move);
        Assert.Equal((left + 20, top - 30), (keyboard.Left, keyboard.Top));
    }

    [Fact]
    public void DoubleClickOnTheCloseKeyClosesTheForms()
    {
        using var host = new Form();
        host.Show();
        using var keyboard = new Keyboard();
        keyboard.Show(host);
        Application.DoEvents();

        // A double-click hides both the keyboard and its owner.
        Events.Raise(Key(keyboard, "key_close"), "OnDoubleClick", EventArgs.Empty);
        Application.DoEvents();

        Assert.False(host.Visible);
        Assert.False(keyboard.Visible);
    }

    [Fact]
    public void LoadPlacesTheKeyboardAtTheBottomCentreOfThePrimaryScreen()
    {
        using var host = new Form();
        host.Show();
        using var keyboard = new Keyboard();
        keyboard.Show(host);
        Application.DoEvents();

        // The bottom edge sits flush with the primary screen, and the left edge is centred using
        // integer division.
        var screen = SystemInformation.PrimaryMonitorSize;
        Assert.Equal(screen.Height - keyboard.Height, keyboard.Top);
        Assert.Equal((screen.Width - keyboard.Width) / 2, keyboard.Left);
    }
}
