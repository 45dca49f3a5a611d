/*
 * The library's one short example: a form with each control, and the touch keyboard typing into
 * its text box. Each result goes to standard output, one line each.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using telmeren.Keyboard;
using telmeren.WinForms;
using telmeren.WinForms.Controls;

namespace Example;

static class Program
{
    [STAThread]
    static void Main()
    {
        var form = new Form { Text = "telmeren", ClientSize = new Size(500, 260) };
        var panel = new DoubleBufferPanel { Dock = DockStyle.Fill };
        form.Controls.Add(panel);

        var name = new WatermarkTextBox { Location = new Point(10, 10), Width = 200, WatermarkText = "Name" };
        // Each change is printed, so every key the touch keyboard sends shows up as a new line
        // holding the text so far.
        name.TextChanged += (s, e) => Console.WriteLine("text: " + name.Text);

        var button = new telmeren.WinForms.Controls.Button { Location = new Point(10, 40), Size = new Size(80, 40), Text = "Button" };
        button.Click += (s, e) => Console.WriteLine("button: click");

        var check = new CheckButton { Location = new Point(100, 40), Size = new Size(80, 40), Text = "Check" };
        // SelectedChanged passes only the sender, so the handler reads the state from the captured
        // control.
        check.SelectedChanged += sender => Console.WriteLine("check: " + check.Selected);

        // The tumbler lists whole numbers from the minimum rounded up to the maximum cut down.
        // With a minimum of 136.1 and a maximum of 216.1, first is 137 and the count is 216 - 137
        // + 1 = 80, which gives 137 to 216.
        var length = DataRanges.MaleEurope.Length;
        var first = (int)Math.Ceiling(length.Min);
        var tumbler = new Tumbler { Location = new Point(250, 10), Font = new Font(FontFamily.GenericSansSerif, 20) };
        tumbler.Values = new Tumbler.Data(Enumerable.Range(first, (int)length.Max - first + 1).ToList());
        // Value is matched against the items, not used as an index, so 176 becomes the selected
        // item.
        tumbler.Value = 176;
        tumbler.ValueChanged += (s, e) => Console.WriteLine("tumbler: " + tumbler.Value);

        var file = new FileSelection { Location = new Point(10, 200), Title = "File", Filter = "All files|*.*" };
        file.OnSelectedFileChanged += (s, e) => Console.WriteLine("file: " + e.SelectedPath);

        panel.Controls.AddRange(new Control[] { name, button, check, tumbler, file });

        var keyboard = new Keyboard();
        // FocusedControl is set before the keyboard opens with the form as owner, so keys type
        // into the name box with shift already armed.
        form.Shown += (s, e) =>
        {
            keyboard.FocusedControl = name;
            keyboard.Show(form);
        };
        Application.Run(form);
    }
}
