/*
 * An always-on-top, borderless on-screen keyboard form that types into another control through
 * SendKeys. Every character key routes its click to button_Click, which adjusts the key's current
 * value, refocuses FocusedControl and sends the keystrokes. It then updates the shift key's state.
 * The shift and num keys cycle their own states, and their StateChanged events feed
 * Key_StateChanged, which copies that state to every non-special key. The mouse handlers share
 * _isMouseDown so the window can be dragged.
 */
namespace telmeren.Keyboard
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using telmeren.WinForms.Controls;

    public class Keyboard : Form
    {
        private const int GWL_EXSTYLE = -20;
        /// <summary>
        /// OR-ed into the extended window style in Keyboard_Load so that clicking a key does not
        /// activate this form.
        /// </summary>
        private const int WS_EX_NOACTIVATE = 0x08000000;

        private const string KeyFontFamily = "<key font>";

        // The window can be dragged by click-and-drag.
        private bool _isMouseDown;

        private IContainer components;
        private Key key_top_1;
        private Key key_top_2;
        private Key key_top_3;
        private Key key_top_4;
        private Key key_top_5;
        private Key key_top_6;
        private Key key_top_7;
        private Key key_top_8;
        private Key key_top_9;
        private Key key_top_10;
        private Key key_top_11;
        private Key key_mid_1;
        private Key key_mid_2;
        private Key key_mid_3;
        private Key key_mid_4;
        private Key key_mid_5;
        private Key key_mid_6;
        private Key key_mid_7;
        private Key key_mid_8;
        private Key key_mid_9;
        private Key key_mid_10;
        private Key key_num;
        private Key key_bottom_1;
        private Key key_bottom_2;
        private Key key_bottom_3;
        private Key key_bottom_4;
        private Key key_bottom_5;
        private Key key_bottom_6;
        private Key key_space;
        private Key key_lbracket;
        private Key key_shift;
        private Key key_close;

        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        public Keyboard()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates key_shift and wires its StateChanged
            // handler, so the first typed key starts shifted.
            key_shift.State = KeyState.shift;
        }

        private Control _focusedControl;

        public Control FocusedControl
        {
            get => _focusedControl;
            // Switching to a new target control re-arms shift, so typing there starts with a
            // shifted key again.
            set
            {
                _focusedControl = value;
                key_shift.State = KeyState.shift;
            }
        }

        public bool ShiftAfterSpace { get; set; } = true;

        private void button_Click(object sender, EventArgs e)
        {
            var value = string.Empty;

            try
            {
                value = ((Key)sender).Value.ToString();

                switch (value)
                {
                    case Tools.InputKeys.LBracket:
                        value = Tools.SendKeys.OpenBracket;
                        break;

                    case Tools.InputKeys.RBracket:
                        value = Tools.SendKeys.CloseBracket;
                        break;
                }

                if (!string.IsNullOrEmpty(value))
                {
                    // SendKeys treats parentheses as a group, so a multi-character value such as
                    // "ab" is sent as "(ab)".
                    if (value.Length > 1)
                    {
                        value = $"({value})";
                    }

                    if (FocusedControl != null)
                    {
                        // SendWait types into whichever window has the focus, so the target
                        // control is refocused first.
                        FocusedControl.Focus();
                    }

                    System.Windows.Forms.SendKeys.SendWait(value);
                }
            }
            catch (Exception)
            {
                // After an error the finally block still runs, so the shift state stays consistent
                // even when sending fails.
                Console.WriteLine("ERROR WITH {0}", value);
            }
            finally
            {
                // Shift lasts for one key only: after any key press, shift drops back to normal.
                // It stays on while num mode is active, and caps is never cleared here.
                if (key_shift.State == KeyState.shift &&
                    (key_num.State != KeyState.num))
                {
                    key_shift.State = KeyState.normal;
                }

                // This check runs after the one-shot reset, so a space turns shift back on even
                // though it was just cleared.
                if (ShiftAfterSpace && (value == Tools.InputKeys.Space))
                {
                    key_shift.State = KeyState.shift;
                }
            }
        }

        private void Keyboard_Load(object sender, EventArgs e)
        {
            // keeps the keyboard from taking the focus away from the control being typed into
            var handle = Handle;
            // Reads the current extended style and ORs in the flag, so the styles already set are
            // kept.
            _ = SetWindowLong(handle, GWL_EXSTYLE, GetWindowLong(handle, GWL_EXSTYLE) | WS_EX_NOACTIVATE);

            // Set form's start position and location
            StartPosition = FormStartPosition.Manual;
            // Puts the form on the bottom edge of the primary monitor, centred horizontally. For
            // example, with a 1920 px wide monitor and an 807 px wide form, Left = (1920 - 807) /
            // 2 = 556.
            Top = SystemInformation.PrimaryMonitorSize.Height - Height;
            Left = (SystemInformation.PrimaryMonitorSize.Width - Width) / 2;
        }

        private void ShiftKey_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            // Cycles the shift key normal → shift → caps → normal. Any other state, such as num,
            // resets it to normal.
            switch (((Key)sender).State)
            {
                case KeyState.normal:
                    ((Key)sender).State = KeyState.shift;
                    break;

                case KeyState.shift:
                    ((Key)sender).State = KeyState.caps;
                    break;

                case KeyState.caps:
                    ((Key)sender).State = KeyState.normal;
                    break;

                default:
                    ((Key)sender).State = KeyState.normal;
                    break;
            }

            ResumeLayout();
        }

        private void Key_close_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Exits the whole application, not just this form.
                Application.Exit();
            }
            catch
            {
                // just can't close
            }
        }

        private void Keyboard_MouseDown(object sender, MouseEventArgs e)
        {
            this._isMouseDown = true;
        }

        private void Keyboard_MouseUp(object sender, MouseEventArgs e)
        {
            this._isMouseDown = false;
        }

        private void Keyboard_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._isMouseDown)
            {
                // Moves the window by the pointer's position inside the control that raised the
                // event.
                this.Top += e.Y;
                this.Left += e.X;
            }
        }

        private void Key_num_Click(object sender, EventArgs e)
        {
            SuspendLayout();

            if (key_num.State == KeyState.normal)
            {
                key_num.State = KeyState.num;
            }
            else
            {
                // Turning num off hands the shift key's state to Key_StateChanged, so letter keys
                // return to shift or caps if those were set.
                key_num.State = KeyState.normal;
                // Leaving num mode gives the keys back the shift key's state, not plain normal.
                Key_StateChanged(key_shift, EventArgs.Empty);
            }

            ResumeLayout();
        }

        private void Key_StateChanged(object sender, EventArgs e)
        {
            foreach (var control in Controls)
            {
                // Special keys (shift, num, lbracket, top_11) keep their own labels. Every child
                // control is cast to Key, so adding a non-Key control here would throw.
                if (!((Key)control).Special)
                {
                    ((Key)control).State = ((Key)sender).State;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Keys are laid out in three rows at y = 4, 70 and 136, with a 66 px pitch (60 px key plus
        /// a 6 px gap). The form's BackColor matches its TransparencyKey, so only the keys are
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.key_num = new Key();
            this.key_top_11 = new Key();
            this.key_lbracket = new Key();
            this.key_space = new Key();
            this.key_bottom_4 = new Key();
            this.key_bottom_2 = new Key();
            this.key_shift = new Key();
            this.key_bottom_6 = new Key();
            this.key_bottom_5 = new Key();
            this.key_bottom_3 = new Key();
            this.key_bottom_1 = new Key();
            this.key_close = new Key();
            this.key_mid_10 = new Key();
            this.key_mid_9 = new Key();
            this.key_mid_8 = new Key();
            this.key_mid_7 = new Key();
            this.key_top_10 = new Key();
            this.key_top_9 = new Key();
            this.key_top_8 = new Key();
            this.key_top_7 = new Key();
            this.key_mid_6 = new Key();
            this.key_top_6 = new Key();
            this.key_mid_5 = new Key();
            this.key_top_5 = new Key();
            this.key_mid_4 = new Key();
            this.key_top_4 = new Key();
            this.key_mid_3 = new Key();
            this.key_top_3 = new Key();
            this.key_mid_2 = new Key();
            this.key_top_2 = new Key();
            this.key_mid_1 = new Key();
            this.key_top_1 = new Key();
            this.SuspendLayout();
            //
            // key_num
            //
            this.key_num.BackColor = Color.Transparent;
            this.key_num.ButtonColor = Color.Black;
            this.key_num.Font = new Font(KeyFontFamily, 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.key_num.ForeColor = Color.WhiteSmoke;
            this.key_num.Location = new Point(684, 70);
            this.key_num.Name = "key_num";
            this.key_num.OutlineColor = Color.WhiteSmoke;
            this.key_num.OutlineWidth = 3F;
            this.key_num.Radius = 6;
            this.key_num.Size = new Size(120, 60);
            this.key_num.Special = true;
            this.key_num.State = KeyState.normal;
            this.key_num.TabIndex = 41;
            this.key_num.ValueCaps = string.Empty;
            this.key_num.ValueNormal = "<num>";
            this.key_num.ValueNum = "<num on>";
            this.key_num.ValueShift = string.Empty;
            this.key_num.StateChanged += new Key.OnStateChanged(this.Key_StateChanged);
            this.key_num.Click += new EventHandler(this.Key_num_Click);
            //
            // key_top_11
            //
            this.key_top_11.BackColor = Color.Transparent;
            this.key_top_11.ButtonColor = Color.Black;
            this.key_top_11.Font = new Font(KeyFontFamily, 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.key_top_11.ForeColor = Color.WhiteSmoke;
            this.key_top_11.Location = new Point(684, 4);
            this.key_top_11.Name = "key_top_11";
            this.key_top_11.OutlineColor = Color.WhiteSmoke;
            this.key_top_11.OutlineWidth = 3F;
            this.key_top_11.Radius = 6;
            this.key_top_11.Size = new Size(120, 60);
            this.key_top_11.Special = true;
            this.key_top_11.State = KeyState.normal;
            this.key_top_11.TabIndex = 25;
            this.key_top_11.ValueCaps = null;
            this.key_top_11.ValueNormal = "<top 11>";
            this.key_top_11.ValueNum = null;
            this.key_top_11.ValueShift = "<top 11>";
            this.key_top_11.Click += new EventHandler(this.button_Click);
            //
            // key_lbracket
            //
            this.key_lbracket.BackColor = Color.Transparent;
            this.key_lbracket.ButtonColor = Color.Black;
            this.key_lbracket.Font = new Font(KeyFontFamily, 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.key_lbracket.ForeColor = Color.WhiteSmoke;
            this.key_lbracket.Location = new Point(531, 136);
            this.key_lbracket.Name = "key_lbracket";
            this.key_lbracket.OutlineColor = Color.WhiteSmoke;
            this.key_lbracket.OutlineWidth = 3F;
            this.key_lbracket.Radius = 6;
            this.key_lbracket.Size = new Size(126, 60);
            this.key_lbracket.Special = true;
            this.key_lbracket.State = KeyState.normal;
            this.key_lbracket.TabIndex = 25;
            this.key_lbracket.ValueCaps = null;
            this.key_lbracket.ValueNormal = Tools.InputKeys.LBracket;
            this.key_lbracket.ValueNum = null;
            this.key_lbracket.ValueShift = Tools.InputKeys.LBracket;
            this.key_lbracket.Click += new EventHandler(this.button_Click);
            //
            // key_space
            //
            this.key_space.BackColor = Color.Transparent;
            this.key_space.ButtonColor = Color.Black;
            this.key_space.Font = new Font(KeyFontFamily, 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.key_space.ForeColor = Color.WhiteSmoke;
            this.key_space.Location = new Point(399, 136);
            this.key_space.Name = "key_space";
            this.key_space.OutlineColor = Color.WhiteSmoke;
            this.key_space.OutlineWidth = 3F;
            this.key_space.Radius = 6;
            this.key_space.Size = new Size(126, 60);
            this.key_space.Special = false;
            this.key_space.State = KeyState.normal;
            this.key_space.TabIndex = 22;
            this.key_space.ValueCaps = null;
            this.key_space.ValueNormal = Tools.InputKeys.Space;
            this.key_space.ValueNum = null;
            this.key_space.ValueShift = Tools.InputKeys.Space;
            this.key_space.Click += new EventHandler(this.button_Click);
            //
            // key_bottom_4
            //
            this.key_bottom_4.BackColor = Color.Transparent;
            this.key_bottom_4.ButtonColor = Color.Black;
            this.key_bottom_4.Font = new Font(KeyFontFamily, 20F);
            this.key_bottom_4.ForeColor = Color.WhiteSmoke;
            this.key_bottom_4.Location = new Point(201, 136);
            this.key_bottom_4.Name = "key_bottom_4";
            this.key_bottom_4.OutlineColor = Color.WhiteSmoke;
            this.key_bottom_4.OutlineWidth = 3F;
            this.key_bottom_4.Radius = 6;
            this.key_bottom_4.Size = new Size(60, 60);
            this.key_bottom_4.Special = false;
            this.key_bottom_4.State = KeyState.normal;
            this.key_bottom_4.TabIndex = 20;
            this.key_bottom_4.ValueCaps = null;
            this.key_bottom_4.ValueNormal = "<bottom 4>";
            this.key_bottom_4.ValueNum = "<bottom 4 num>";
            this.key_bottom_4.ValueShift = "<bottom 4 shift>";
            this.key_bottom_4.Click += new EventHandler(this.button_Click);
            //
            // key_bottom_2
            //
            this.key_bottom_2.BackColor = Color.Transparent;
            this.key_bottom_2.ButtonColor = Color.Black;
            this.key_bottom_2.Font = new Font(KeyFontFamily, 20F);
            this.key_bottom_2.ForeColor = Color.WhiteSmoke;
            this.key_bottom_2.Location = new Point(69, 136);
            this.key_bottom_2.Name = "key_bottom_2";
            this.key_bottom_2.OutlineColor = Color.WhiteSmoke;
            this.key_bottom_2.OutlineWidth = 3F;
            this.key_bottom_2.Radius = 6;
            this.key_bottom_2.Size = new Size(60, 60);
            this.key_bottom_2.Special = false;
            this.key_bottom_2.State = KeyState.normal;
            this.key_bottom_2.TabIndex = 19;
            this.key_bottom_2.ValueCaps = null;
            this.key_bottom_2.ValueNormal = "<bottom 2>";
            this.key_bottom_2.ValueNum = "<bottom 2 num>";
            this.key_bottom_2.ValueShift = "<bottom 2 shift>";
            this.key_bottom_2.Click += new EventHandler(this.button_Click);
            //
            // key_shift
            //
            this.key_shift.BackColor = Color.Transparent;
            this.key_shift.ButtonColor = Color.Black;
            this.key_shift.Font = new Font(KeyFontFamily, 20.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.key_shift.ForeColor = Color.WhiteSmoke;
            this.key_shift.Location = new Point(684, 136);
            this.key_shift.Name = "key_shift";
            this.key_shift.OutlineColor = Color.WhiteSmoke;
            this.key_shift.OutlineWidth = 3F;
            this.key_shift.Radius = 6;
            this.key_shift.Size = new Size(120, 60);
            this.key_shift.Special = true;
            this.key_shift.State = KeyState.normal;
            this.key_shift.TabIndex = 16;
            this.key_shift.ValueCaps = "<shift caps>";
            this.key_shift.ValueNormal = "<shift>";
            this.key_shift.ValueNum = null;
            this.key_shift.ValueShift = "<shift on>";
            this.key_shift.StateChanged += new Key.OnStateChanged(this.Key_StateChanged);
            this.key_shift.Click += new EventHandler(this.ShiftKey_Click);
            //
            // key_bottom_6
            //
            this.key_bottom_6.BackColor = Color.Transparent;
            this.key_bottom_6.ButtonColor = Color.Black;
            this.key_bottom_6.Font = new Font(KeyFontFamily, 20F);
            this.key_bottom_6.ForeColor = Color.WhiteSmoke;
            this.key_bottom_6.Location = new Point(333, 136);
            this.key_bottom_6.Name = "key_bottom_6";
            this.key_bottom_6.OutlineColor = Color.WhiteSmoke;
            this.key_bottom_6.OutlineWidth = 3F;
            this.key_bottom_6.Radius = 6;
            this.key_bottom_6.Size = new Size(60, 60);
            this.key_bottom_6.Special = false;
            this.key_bottom_6.State = KeyState.normal;
            this.key_bottom_6.TabIndex = 14;
            this.key_bottom_6.ValueCaps = null;
            this.key_bottom_6.ValueNormal = "<bottom 6>";
            this.key_bottom_6.ValueNum = "<bottom 6 num>";
            this.key_bottom_6.ValueShift = "<bottom 6 shift>";
            this.key_bottom_6.Click += new EventHandler(this.button_Click);
            //
            // key_bottom_5
            //
            this.key_bottom_5.BackColor = Color.Transparent;
            this.key_bottom_5.ButtonColor = Color.Black;
            this.key_bottom_5.Font = new Font(KeyFontFamily, 20F);
            this.key_bottom_5.ForeColor = Color.WhiteSmoke;
            this.key_bottom_5.Location = new Point(267, 136);
            this.key_bottom_5.Name = "key_bottom_5";
            this.key_bottom_5.OutlineColor = Color.WhiteSmoke;
            this.key_bottom_5.OutlineWidth = 3F;
            this.key_bottom_5.Radius = 6;
            this.key_bottom_5.Size = new Size(60, 60);
            this.key_bottom_5.Special = false;
            this.key_bottom_5.State = KeyState.normal;
            this.key_bottom_5.TabIndex = 10;
            this.key_bottom_5.ValueCaps = null;
            this.key_bottom_5.ValueNormal = "<bottom 5>";
            this.key_bottom_5.ValueNum = "<bottom 5 num>";
            this.key_bottom_5.ValueShift = "<bottom 5 shift>";
            this.key_bottom_5.Click += new EventHandler(this.button_Click);
            //
            // key_bottom_3
            //
            this.key_bottom_3.BackColor = Color.Transparent;
            this.key_bottom_3.ButtonColor = Color.Black;
            this.key_bottom_3.Font = new Font(KeyFontFamily, 20F);
            this.key_bottom_3.ForeColor = Color.WhiteSmoke;
            this.key_bottom_3.Location = new Point(135, 136);
            this.key_bottom_3.Name = "key_bottom_3";
            this.key_bottom_3.OutlineColor = Color.WhiteSmoke;
            this.key_bottom_3.OutlineWidth = 3F;
            this.key_bottom_3.Radius = 6;
            this.key_bottom_3.Size = new Size(60, 60);
            this.key_bottom_3.Special = false;
            this.key_bottom_3.State = KeyState.normal;
            this.key_bottom_3.TabIndex = 12;
            this.key_bottom_3.ValueCaps = null;
            this.key_bottom_3.ValueNormal = "<bottom 3>";
            this.key_bottom_3.ValueNum = "<bottom 3 num>";
            this.key_bottom_3.ValueShift = "<bottom 3 shift>";
            this.key_bottom_3.Click += new EventHandler(this.button_Click);
            //
            // key_bottom_1
            //
            this.key_bottom_1.BackColor = Color.Transparent;
            this.key_bottom_1.ButtonColor = Color.Black;
            this.key_bottom_1.Font = new Font(KeyFontFamily, 20F);
            this.key_bottom_1.ForeColor = Color.WhiteSmoke;
            this.key_bottom_1.Location = new Point(3, 136);
            this.key_bottom_1.Name = "key_bottom_1";
            this.key_bottom_1.OutlineColor = Color.WhiteSmoke;
            this.key_bottom_1.OutlineWidth = 3F;
            this.key_bottom_1.Radius = 6;
            this.key_bottom_1.Size = new Size(60, 60);
            this.key_bottom_1.Special = false;
            this.key_bottom_1.State = KeyState.normal;
            this.key_bottom_1.TabIndex = 13;
            this.key_bottom_1.ValueCaps = null;
            this.key_bottom_1.ValueNormal = "<bottom 1>";
            this.key_bottom_1.ValueNum = "<bottom 1 num>";
            this.key_bottom_1.ValueShift = "<bottom 1 shift>";
            this.key_bottom_1.Click += new EventHandler(this.button_Click);
            //
            // key_close
            //
            this.key_close.BackColor = Color.DarkRed;
            this.key_close.ButtonColor = Color.White;
            this.key_close.Font = new Font(KeyFontFamily, 20F);
            this.key_close.ForeColor = Color.WhiteSmoke;
            this.key_close.Location = new Point(659, 11);
            this.key_close.Name = "key_close";
            this.key_close.OutlineColor = Color.DarkRed;
            this.key_close.OutlineWidth = 3F;
            this.key_close.Radius = 11;
            this.key_close.Size = new Size(23, 23);
            this.key_close.Special = false;
            this.key_close.State = KeyState.normal;
            this.key_close.TabIndex = 7;
            this.key_close.ValueCaps = null;
            this.key_close.ValueNormal = string.Empty;
            this.key_close.ValueNum = null;
            this.key_close.ValueShift = string.Empty;
            this.key_close.DoubleClick += new EventHandler(this.Key_close_DoubleClick);
            this.key_close.MouseDown += new MouseEventHandler(this.Keyboard_MouseDown);
            this.key_close.MouseMove += new MouseEventHandler(this.Keyboard_MouseMove);
            this.key_close.MouseUp += new MouseEventHandler(this.Keyboard_MouseUp);
            //
            // key_mid_10
            //
            this.key_mid_10.BackColor = Color.Transparent;
            this.key_mid_10.ButtonColor = Color.Black;
            this.key_mid_10.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_10.ForeColor = Color.WhiteSmoke;
            this.key_mid_10.Location = new Point(597, 70);
            this.key_mid_10.Name = "key_mid_10";
            this.key_mid_10.OutlineColor = Color.WhiteSmoke;
            this.key_mid_10.OutlineWidth = 3F;
            this.key_mid_10.Radius = 6;
            this.key_mid_10.Size = new Size(60, 60);
            this.key_mid_10.Special = false;
            this.key_mid_10.State = KeyState.normal;
            this.key_mid_10.TabIndex = 7;
            this.key_mid_10.ValueCaps = null;
            this.key_mid_10.ValueNormal = "<mid 10>";
            this.key_mid_10.ValueNum = "<mid 10 num>";
            this.key_mid_10.ValueShift = "<mid 10 shift>";
            this.key_mid_10.Click += new EventHandler(this.button_Click);
            //
            // key_mid_9
            //
            this.key_mid_9.BackColor = Color.Transparent;
            this.key_mid_9.ButtonColor = Color.Black;
            this.key_mid_9.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_9.ForeColor = Color.WhiteSmoke;
            this.key_mid_9.Location = new Point(531, 70);
            this.key_mid_9.Name = "key_mid_9";
            this.key_mid_9.OutlineColor = Color.WhiteSmoke;
            this.key_mid_9.OutlineWidth = 3F;
            this.key_mid_9.Radius = 6;
            this.key_mid_9.Size = new Size(60, 60);
            this.key_mid_9.Special = false;
            this.key_mid_9.State = KeyState.normal;
            this.key_mid_9.TabIndex = 8;
            this.key_mid_9.ValueCaps = null;
            this.key_mid_9.ValueNormal = "<mid 9>";
            this.key_mid_9.ValueNum = "<mid 9 num>";
            this.key_mid_9.ValueShift = "<mid 9 shift>";
            this.key_mid_9.Click += new EventHandler(this.button_Click);
            //
            // key_mid_8
            //
            this.key_mid_8.BackColor = Color.Transparent;
            this.key_mid_8.ButtonColor = Color.Black;
            this.key_mid_8.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_8.ForeColor = Color.WhiteSmoke;
            this.key_mid_8.Location = new Point(465, 70);
            this.key_mid_8.Name = "key_mid_8";
            this.key_mid_8.OutlineColor = Color.WhiteSmoke;
            this.key_mid_8.OutlineWidth = 3F;
            this.key_mid_8.Radius = 6;
            this.key_mid_8.Size = new Size(60, 60);
            this.key_mid_8.Special = false;
            this.key_mid_8.State = KeyState.normal;
            this.key_mid_8.TabIndex = 5;
            this.key_mid_8.ValueCaps = null;
            this.key_mid_8.ValueNormal = "<mid 8>";
            this.key_mid_8.ValueNum = "<mid 8 num>";
            this.key_mid_8.ValueShift = "<mid 8 shift>";
            this.key_mid_8.Click += new EventHandler(this.button_Click);
            //
            // key_mid_7
            //
            this.key_mid_7.BackColor = Color.Transparent;
            this.key_mid_7.ButtonColor = Color.Black;
            this.key_mid_7.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_7.ForeColor = Color.WhiteSmoke;
            this.key_mid_7.Location = new Point(399, 70);
            this.key_mid_7.Name = "key_mid_7";
            this.key_mid_7.OutlineColor = Color.WhiteSmoke;
            this.key_mid_7.OutlineWidth = 3F;
            this.key_mid_7.Radius = 6;
            this.key_mid_7.Size = new Size(60, 60);
            this.key_mid_7.Special = false;
            this.key_mid_7.State = KeyState.normal;
            this.key_mid_7.TabIndex = 6;
            this.key_mid_7.ValueCaps = null;
            this.key_mid_7.ValueNormal = "<mid 7>";
            this.key_mid_7.ValueNum = "<mid 7 num>";
            this.key_mid_7.ValueShift = "<mid 7 shift>";
            this.key_mid_7.Click += new EventHandler(this.button_Click);
            //
            // key_top_10
            //
            this.key_top_10.BackColor = Color.Transparent;
            this.key_top_10.ButtonColor = Color.Black;
            this.key_top_10.Font = new Font(KeyFontFamily, 20F);
            this.key_top_10.ForeColor = Color.WhiteSmoke;
            this.key_top_10.Location = new Point(597, 4);
            this.key_top_10.Name = "key_top_10";
            this.key_top_10.OutlineColor = Color.WhiteSmoke;
            this.key_top_10.OutlineWidth = 3F;
            this.key_top_10.Radius = 6;
            this.key_top_10.Size = new Size(60, 60);
            this.key_top_10.Special = false;
            this.key_top_10.State = KeyState.normal;
            this.key_top_10.TabIndex = 3;
            this.key_top_10.ValueCaps = null;
            this.key_top_10.ValueNormal = "<top 10>";
            this.key_top_10.ValueNum = "<top 10 num>";
            this.key_top_10.ValueShift = "<top 10 shift>";
            this.key_top_10.Click += new EventHandler(this.button_Click);
            //
            // key_top_9
            //
            this.key_top_9.BackColor = Color.Transparent;
            this.key_top_9.ButtonColor = Color.Black;
            this.key_top_9.Font = new Font(KeyFontFamily, 20F);
            this.key_top_9.ForeColor = Color.WhiteSmoke;
            this.key_top_9.Location = new Point(531, 4);
            this.key_top_9.Name = "key_top_9";
            this.key_top_9.OutlineColor = Color.WhiteSmoke;
            this.key_top_9.OutlineWidth = 3F;
            this.key_top_9.Radius = 6;
            this.key_top_9.Size = new Size(60, 60);
            this.key_top_9.Special = false;
            this.key_top_9.State = KeyState.normal;
            this.key_top_9.TabIndex = 4;
            this.key_top_9.ValueCaps = null;
            this.key_top_9.ValueNormal = "<top 9>";
            this.key_top_9.ValueNum = "<top 9 num>";
            this.key_top_9.ValueShift = "<top 9 shift>";
            this.key_top_9.Click += new EventHandler(this.button_Click);
            //
            // key_top_8
            //
            this.key_top_8.BackColor = Color.Transparent;
            this.key_top_8.ButtonColor = Color.Black;
            this.key_top_8.Font = new Font(KeyFontFamily, 20F);
            this.key_top_8.ForeColor = Color.WhiteSmoke;
            this.key_top_8.Location = new Point(465, 4);
            this.key_top_8.Name = "key_top_8";
            this.key_top_8.OutlineColor = Color.WhiteSmoke;
            this.key_top_8.OutlineWidth = 3F;
            this.key_top_8.Radius = 6;
            this.key_top_8.Size = new Size(60, 60);
            this.key_top_8.Special = false;
            this.key_top_8.State = KeyState.normal;
            this.key_top_8.TabIndex = 1;
            this.key_top_8.ValueCaps = null;
            this.key_top_8.ValueNormal = "<top 8>";
            this.key_top_8.ValueNum = "<top 8 num>";
            this.key_top_8.ValueShift = "<top 8 shift>";
            this.key_top_8.Click += new EventHandler(this.button_Click);
            //
            // key_top_7
            //
            this.key_top_7.BackColor = Color.Transparent;
            this.key_top_7.ButtonColor = Color.Black;
            this.key_top_7.Font = new Font(KeyFontFamily, 20F);
            this.key_top_7.ForeColor = Color.WhiteSmoke;
            this.key_top_7.Location = new Point(399, 4);
            this.key_top_7.Name = "key_top_7";
            this.key_top_7.OutlineColor = Color.WhiteSmoke;
            this.key_top_7.OutlineWidth = 3F;
            this.key_top_7.Radius = 6;
            this.key_top_7.Size = new Size(60, 60);
            this.key_top_7.Special = false;
            this.key_top_7.State = KeyState.normal;
            this.key_top_7.TabIndex = 2;
            this.key_top_7.ValueCaps = null;
            this.key_top_7.ValueNormal = "<top 7>";
            this.key_top_7.ValueNum = "<top 7 num>";
            this.key_top_7.ValueShift = "<top 7 shift>";
            this.key_top_7.Click += new EventHandler(this.button_Click);
            //
            // key_mid_6
            //
            this.key_mid_6.BackColor = Color.Transparent;
            this.key_mid_6.ButtonColor = Color.Black;
            this.key_mid_6.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_6.ForeColor = Color.WhiteSmoke;
            this.key_mid_6.Location = new Point(333, 70);
            this.key_mid_6.Name = "key_mid_6";
            this.key_mid_6.OutlineColor = Color.WhiteSmoke;
            this.key_mid_6.OutlineWidth = 3F;
            this.key_mid_6.Radius = 6;
            this.key_mid_6.Size = new Size(60, 60);
            this.key_mid_6.Special = false;
            this.key_mid_6.State = KeyState.normal;
            this.key_mid_6.TabIndex = 0;
            this.key_mid_6.ValueCaps = null;
            this.key_mid_6.ValueNormal = "<mid 6>";
            this.key_mid_6.ValueNum = "<mid 6 num>";
            this.key_mid_6.ValueShift = "<mid 6 shift>";
            this.key_mid_6.Click += new EventHandler(this.button_Click);
            //
            // key_top_6
            //
            this.key_top_6.BackColor = Color.Transparent;
            this.key_top_6.ButtonColor = Color.Black;
            this.key_top_6.Font = new Font(KeyFontFamily, 20F);
            this.key_top_6.ForeColor = Color.WhiteSmoke;
            this.key_top_6.Location = new Point(333, 4);
            this.key_top_6.Name = "key_top_6";
            this.key_top_6.OutlineColor = Color.WhiteSmoke;
            this.key_top_6.OutlineWidth = 3F;
            this.key_top_6.Radius = 6;
            this.key_top_6.Size = new Size(60, 60);
            this.key_top_6.Special = false;
            this.key_top_6.State = KeyState.normal;
            this.key_top_6.TabIndex = 0;
            this.key_top_6.ValueCaps = null;
            this.key_top_6.ValueNormal = "<top 6>";
            this.key_top_6.ValueNum = "<top 6 num>";
            this.key_top_6.ValueShift = "<top 6 shift>";
            this.key_top_6.Click += new EventHandler(this.button_Click);
            //
            // key_mid_5
            //
            this.key_mid_5.BackColor = Color.Transparent;
            this.key_mid_5.ButtonColor = Color.Black;
            this.key_mid_5.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_5.ForeColor = Color.WhiteSmoke;
            this.key_mid_5.Location = new Point(267, 70);
            this.key_mid_5.Name = "key_mid_5";
            this.key_mid_5.OutlineColor = Color.WhiteSmoke;
            this.key_mid_5.OutlineWidth = 3F;
            this.key_mid_5.Radius = 6;
            this.key_mid_5.Size = new Size(60, 60);
            this.key_mid_5.Special = false;
            this.key_mid_5.State = KeyState.normal;
            this.key_mid_5.TabIndex = 0;
            this.key_mid_5.ValueCaps = null;
            this.key_mid_5.ValueNormal = "<mid 5>";
            this.key_mid_5.ValueNum = "<mid 5 num>";
            this.key_mid_5.ValueShift = "<mid 5 shift>";
            this.key_mid_5.Click += new EventHandler(this.button_Click);
            //
            // key_top_5
            //
            this.key_top_5.BackColor = Color.Transparent;
            this.key_top_5.ButtonColor = Color.Black;
            this.key_top_5.Font = new Font(KeyFontFamily, 20F);
            this.key_top_5.ForeColor = Color.WhiteSmoke;
            this.key_top_5.Location = new Point(267, 4);
            this.key_top_5.Name = "key_top_5";
            this.key_top_5.OutlineColor = Color.WhiteSmoke;
            this.key_top_5.OutlineWidth = 3F;
            this.key_top_5.Radius = 6;
            this.key_top_5.Size = new Size(60, 60);
            this.key_top_5.Special = false;
            this.key_top_5.State = KeyState.normal;
            this.key_top_5.TabIndex = 0;
            this.key_top_5.ValueCaps = null;
            this.key_top_5.ValueNormal = "<top 5>";
            this.key_top_5.ValueNum = "<top 5 num>";
            this.key_top_5.ValueShift = "<top 5 shift>";
            this.key_top_5.Click += new EventHandler(this.button_Click);
            //
            // key_mid_4
            //
            this.key_mid_4.BackColor = Color.Transparent;
            this.key_mid_4.ButtonColor = Color.Black;
            this.key_mid_4.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_4.ForeColor = Color.WhiteSmoke;
            this.key_mid_4.Location = new Point(201, 70);
            this.key_mid_4.Name = "key_mid_4";
            this.key_mid_4.OutlineColor = Color.WhiteSmoke;
            this.key_mid_4.OutlineWidth = 3F;
            this.key_mid_4.Radius = 6;
            this.key_mid_4.Size = new Size(60, 60);
            this.key_mid_4.Special = false;
            this.key_mid_4.State = KeyState.normal;
            this.key_mid_4.TabIndex = 0;
            this.key_mid_4.ValueCaps = null;
            this.key_mid_4.ValueNormal = "<mid 4>";
            this.key_mid_4.ValueNum = "<mid 4 num>";
            this.key_mid_4.ValueShift = "<mid 4 shift>";
            this.key_mid_4.Click += new EventHandler(this.button_Click);
            //
            // key_top_4
            //
            this.key_top_4.BackColor = Color.Transparent;
            this.key_top_4.ButtonColor = Color.Black;
            this.key_top_4.Font = new Font(KeyFontFamily, 20F);
            this.key_top_4.ForeColor = Color.WhiteSmoke;
            this.key_top_4.Location = new Point(201, 4);
            this.key_top_4.Name = "key_top_4";
            this.key_top_4.OutlineColor = Color.WhiteSmoke;
            this.key_top_4.OutlineWidth = 3F;
            this.key_top_4.Radius = 6;
            this.key_top_4.Size = new Size(60, 60);
            this.key_top_4.Special = false;
            this.key_top_4.State = KeyState.normal;
            this.key_top_4.TabIndex = 0;
            this.key_top_4.ValueCaps = null;
            this.key_top_4.ValueNormal = "<top 4>";
            this.key_top_4.ValueNum = "<top 4 num>";
            this.key_top_4.ValueShift = "<top 4 shift>";
            this.key_top_4.Click += new EventHandler(this.button_Click);
            //
            // key_mid_3
            //
            this.key_mid_3.BackColor = Color.Transparent;
            this.key_mid_3.ButtonColor = Color.Black;
            this.key_mid_3.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_3.ForeColor = Color.WhiteSmoke;
            this.key_mid_3.Location = new Point(135, 70);
            this.key_mid_3.Name = "key_mid_3";
            this.key_mid_3.OutlineColor = Color.WhiteSmoke;
            this.key_mid_3.OutlineWidth = 3F;
            this.key_mid_3.Radius = 6;
            this.key_mid_3.Size = new Size(60, 60);
            this.key_mid_3.Special = false;
            this.key_mid_3.State = KeyState.normal;
            this.key_mid_3.TabIndex = 0;
            this.key_mid_3.ValueCaps = null;
            this.key_mid_3.ValueNormal = "<mid 3>";
            this.key_mid_3.ValueNum = "<mid 3 num>";
            this.key_mid_3.ValueShift = "<mid 3 shift>";
            this.key_mid_3.Click += new EventHandler(this.button_Click);
            //
            // key_top_3
            //
            this.key_top_3.BackColor = Color.Transparent;
            this.key_top_3.ButtonColor = Color.Black;
            this.key_top_3.Font = new Font(KeyFontFamily, 20F);
            this.key_top_3.ForeColor = Color.WhiteSmoke;
            this.key_top_3.Location = new Point(135, 4);
            this.key_top_3.Name = "key_top_3";
            this.key_top_3.OutlineColor = Color.WhiteSmoke;
            this.key_top_3.OutlineWidth = 3F;
            this.key_top_3.Radius = 6;
            this.key_top_3.Size = new Size(60, 60);
            this.key_top_3.Special = false;
            this.key_top_3.State = KeyState.normal;
            this.key_top_3.TabIndex = 0;
            this.key_top_3.ValueCaps = null;
            this.key_top_3.ValueNormal = "<top 3>";
            this.key_top_3.ValueNum = "<top 3 num>";
            this.key_top_3.ValueShift = "<top 3 shift>";
            this.key_top_3.Click += new EventHandler(this.button_Click);
            //
            // key_mid_2
            //
            this.key_mid_2.BackColor = Color.Transparent;
            this.key_mid_2.ButtonColor = Color.Black;
            this.key_mid_2.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_2.ForeColor = Color.WhiteSmoke;
            this.key_mid_2.Location = new Point(69, 70);
            this.key_mid_2.Name = "key_mid_2";
            this.key_mid_2.OutlineColor = Color.WhiteSmoke;
            this.key_mid_2.OutlineWidth = 3F;
            this.key_mid_2.Radius = 6;
            this.key_mid_2.Size = new Size(60, 60);
            this.key_mid_2.Special = false;
            this.key_mid_2.State = KeyState.normal;
            this.key_mid_2.TabIndex = 0;
            this.key_mid_2.ValueCaps = null;
            this.key_mid_2.ValueNormal = "<mid 2>";
            this.key_mid_2.ValueNum = "<mid 2 num>";
            this.key_mid_2.ValueShift = "<mid 2 shift>";
            this.key_mid_2.Click += new EventHandler(this.button_Click);
            //
            // key_top_2
            //
            this.key_top_2.BackColor = Color.Transparent;
            this.key_top_2.ButtonColor = Color.Black;
            this.key_top_2.Font = new Font(KeyFontFamily, 20F);
            this.key_top_2.ForeColor = Color.WhiteSmoke;
            this.key_top_2.Location = new Point(69, 4);
            this.key_top_2.Name = "key_top_2";
            this.key_top_2.OutlineColor = Color.WhiteSmoke;
            this.key_top_2.OutlineWidth = 3F;
            this.key_top_2.Radius = 6;
            this.key_top_2.Size = new Size(60, 60);
            this.key_top_2.Special = false;
            this.key_top_2.State = KeyState.normal;
            this.key_top_2.TabIndex = 0;
            this.key_top_2.ValueCaps = null;
            this.key_top_2.ValueNormal = "<top 2>";
            this.key_top_2.ValueNum = "<top 2 num>";
            this.key_top_2.ValueShift = "<top 2 shift>";
            this.key_top_2.Click += new EventHandler(this.button_Click);
            //
            // key_mid_1
            //
            this.key_mid_1.BackColor = Color.Transparent;
            this.key_mid_1.ButtonColor = Color.Black;
            this.key_mid_1.Font = new Font(KeyFontFamily, 20F);
            this.key_mid_1.ForeColor = Color.WhiteSmoke;
            this.key_mid_1.Location = new Point(3, 70);
            this.key_mid_1.Name = "key_mid_1";
            this.key_mid_1.OutlineColor = Color.WhiteSmoke;
            this.key_mid_1.OutlineWidth = 3F;
            this.key_mid_1.Radius = 6;
            this.key_mid_1.Size = new Size(60, 60);
            this.key_mid_1.Special = false;
            this.key_mid_1.State = KeyState.normal;
            this.key_mid_1.TabIndex = 0;
            this.key_mid_1.ValueCaps = null;
            this.key_mid_1.ValueNormal = "<mid 1>";
            this.key_mid_1.ValueNum = "<mid 1 num>";
            this.key_mid_1.ValueShift = "<mid 1 shift>";
            this.key_mid_1.Click += new EventHandler(this.button_Click);
            //
            // key_top_1
            //
            this.key_top_1.BackColor = Color.Transparent;
            this.key_top_1.ButtonColor = Color.Black;
            this.key_top_1.Font = new Font(KeyFontFamily, 20F);
            this.key_top_1.ForeColor = Color.WhiteSmoke;
            this.key_top_1.Location = new Point(3, 4);
            this.key_top_1.Name = "key_top_1";
            this.key_top_1.OutlineColor = Color.WhiteSmoke;
            this.key_top_1.OutlineWidth = 3F;
            this.key_top_1.Radius = 6;
            this.key_top_1.Size = new Size(60, 60);
            this.key_top_1.Special = false;
            this.key_top_1.State = KeyState.normal;
            this.key_top_1.TabIndex = 0;
            this.key_top_1.ValueCaps = null;
            this.key_top_1.ValueNormal = "<top 1>";
            this.key_top_1.ValueNum = "<top 1 num>";
            this.key_top_1.ValueShift = "<top 1 shift>";
            this.key_top_1.Click += new EventHandler(this.button_Click);
            //
            // Keyboard
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(807, 201);
            this.Controls.Add(this.key_num);
            this.Controls.Add(this.key_top_11);
            this.Controls.Add(this.key_lbracket);
            this.Controls.Add(this.key_space);
            this.Controls.Add(this.key_bottom_4);
            this.Controls.Add(this.key_bottom_2);
            this.Controls.Add(this.key_shift);
            this.Controls.Add(this.key_bottom_6);
            this.Controls.Add(this.key_bottom_5);
            this.Controls.Add(this.key_bottom_3);
            this.Controls.Add(this.key_bottom_1);
            this.Controls.Add(this.key_close);
            this.Controls.Add(this.key_mid_10);
            this.Controls.Add(this.key_mid_9);
            this.Controls.Add(this.key_mid_8);
            this.Controls.Add(this.key_mid_7);
            this.Controls.Add(this.key_top_10);
            this.Controls.Add(this.key_top_9);
            this.Controls.Add(this.key_top_8);
            this.Controls.Add(this.key_top_7);
            this.Controls.Add(this.key_mid_6);
            this.Controls.Add(this.key_top_6);
            this.Controls.Add(this.key_mid_5);
            this.Controls.Add(this.key_top_5);
            this.Controls.Add(this.key_mid_4);
            this.Controls.Add(this.key_top_4);
            this.Controls.Add(this.key_mid_3);
            this.Controls.Add(this.key_top_3);
            this.Controls.Add(this.key_mid_2);
            this.Controls.Add(this.key_top_2);
            this.Controls.Add(this.key_mid_1);
            this.Controls.Add(this.key_top_1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Keyboard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Keyboard";
            this.TopMost = true;
            this.TransparencyKey = Color.White;
            this.Load += new EventHandler(this.Keyboard_Load);
            this.MouseDown += new MouseEventHandler(this.Keyboard_MouseDown);
            this.MouseMove += new MouseEventHandler(this.Keyboard_MouseMove);
            this.MouseUp += new MouseEventHandler(this.Keyboard_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
