using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms share one message loop under Mono, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>
/// Raises a control's protected On* handler, as the message loop would for a click or the mouse.
/// </summary>
static class Events
{
    public static void Raise(Control control, string handler, EventArgs e)
    {
        typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
            .Invoke(control, new object[] { e });
    }

    public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

    public static void Mouse(Control control, string handler, int y, int delta = 0) =>
        Raise(control, handler, new MouseEventArgs(MouseButtons.Left, 1, 5, y, delta));
}
