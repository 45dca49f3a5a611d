/*
 * Draws one on-screen keyboard key as a filled, outlined rounded rectangle with a centred label.
 * The label comes from Value, which picks one of four strings by the current KeyState and falls
 * back when the preferred string is empty. Setting State, any label string, a colour, the size or
 * the font requests a repaint, and OnPaint reads the current fields every time it runs. Mouse
 * enter and leave swap the fill colour between the hover and normal colours. A state change raises
 * StateChanged before the repaint is queued.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Windows.Forms;
using telmeren.Keyboard;

namespace telmeren.WinForms.Controls
{
    /// <summary>
    /// Virtual keyboard key, draws code and different nested font characters for different keyboard state
    /// </summary>
    public partial class Key : UserControl
    {
        /// <summary>
        /// Delegate to handle key state change
        /// </summary>
        /// <param name="sender">Key instance</param>
        /// <param name="e">Event arguments</param>
        public delegate void OnStateChanged(object sender, EventArgs e);

        /// <summary>
        /// Radius of circle in rounded corner
        /// </summary>
        private int m_Radius = 10;

        /// <summary>
        /// Button color - default for normal key state
        /// </summary>
        private Color m_ButtonColor = Color.Black;

        /// <summary>
        /// Current button color
        /// </summary>
        private Color m_ButtonColorCurrent;

        /// <summary>
        /// Mouse hover button color
        /// </summary>
        private Color m_ButtonColorHover = Color.DarkGray;

        /// <summary>
        /// Button outline color
        /// </summary>
        private Color m_OutlineColor = Color.WhiteSmoke;

        /// <summary>
        /// Button outline width
        /// </summary>
        private float m_OutlineWidth = 2;

        /// <summary>
        /// Key normal value - is used for keyboard state #Keyboard.Normal
        /// </summary>
        private string m_ValueNormal;

        /// <summary>
        /// Key shifted value - is used for keyboard #Keyboard.Shifted and #Keyboard.ShiftedCaps states
        /// </summary>
        private string m_ValueShift;

        /// <summary>
        /// Key caspslock value - is used for keyboard state #Keyboard.Caps
        /// </summary>
        private string m_ValueCaps;

        /// <summary>
        /// Key numlock value - is used for keyboard state #Keyboard.Num
        /// </summary>
        private string m_ValueNum;

        /// <summary>
        /// Current key state
        /// </summary>
        private KeyState m_State;

        private bool m_bSpecial;

        /// <summary>
        /// State change event handler
        /// </summary>
        private OnStateChanged onStateChanged;

        /// <summary>
        /// Designer container, released in Dispose if it has been created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the Key class
        /// </summary>
        public Key()
        {
            // Turns on double buffering, sets a 60 by 60 size and hooks the mouse enter and leave
            // handlers that drive the hover colour; the fill starts in the normal colour.
            InitializeComponent();
            m_ButtonColorCurrent = m_ButtonColor;
        }

        void Key_MouseEnter(object sender, EventArgs e)
        {
            // Only the fill changes on hover; Invalidate queues a repaint so OnPaint picks up the
            // new colour.
            m_ButtonColorCurrent = m_ButtonColorHover;
            this.Invalidate();
        }

        void Key_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal colour set through ButtonColor, undoing the hover highlight.
            m_ButtonColorCurrent = m_ButtonColor;
            this.Invalidate();
        }

        /// <summary>
        /// State change event 
        /// </summary>
        public event OnStateChanged StateChanged
        {
            add
            {
                // Adds without a lock: read the current delegate, combine it with the new handler,
                // and store the result only if the field still holds what was read. If another
                // thread changed the field in between, CompareExchange returns the newer value,
                // the loop condition fails, and the combine is retried from that value. Adding
                // null leaves the list as it was, because Delegate.Combine returns the other
                // operand.
                OnStateChanged current = onStateChanged;
                OnStateChanged expected;
                do
                {
                    expected = current;
                    OnStateChanged updated = (OnStateChanged)Delegate.Combine(expected, value);
                    current = Interlocked.CompareExchange(ref onStateChanged, updated, expected);
                }
                while (current != expected);
            }
            remove
            {
                // Same retry loop as add, using Delegate.Remove; removing a handler that is not in
                // the list yields the same delegate, so the first exchange succeeds and the loop
                // ends.
                OnStateChanged current = onStateChanged;
                OnStateChanged expected;
                do
                {
                    expected = current;
                    OnStateChanged updated = (OnStateChanged)Delegate.Remove(expected, value);
                    current = Interlocked.CompareExchange(ref onStateChanged, updated, expected);
                }
                while (current != expected);
            }
        }

        /// <summary>
        /// Gets or sets value for special keys (shiftm caps etc)
        /// </summary>
        public bool Special
        {
            get { return m_bSpecial; }
            set { m_bSpecial = value; }
        }

        /// <summary>
        /// Gets current key value
        /// </summary>
        public string Value
        {
            get
            {
                // Starting from the normal value means a KeyState not listed below also shows the
                // normal label.
                string value = m_ValueNormal;
                switch (m_State)
                {
                    case KeyState.normal:
                        value = m_ValueNormal;
                        break;
                    // Example: ValueNormal "a" and ValueShift "A" give "A" in shift state; with
                    // ValueShift null or empty the key shows "a".
                    case KeyState.shift:
                        if (!string.IsNullOrEmpty(m_ValueShift))
                        {
                            value = m_ValueShift;
                        }
                        else
                        {
                            value = m_ValueNormal;
                        }
                        break;
                    // Caps falls back to the shift value, and to the normal one when that is null
                    // or empty too.
                    case KeyState.caps:
                        if (!string.IsNullOrEmpty(m_ValueCaps))
                        {
                            value = m_ValueCaps;
                        }
                        else if (!string.IsNullOrEmpty(m_ValueShift))
                        {
                            value = m_ValueShift;
                        }
                        break;
                    // Num falls back to the normal value, so keys without a numlock label keep
                    // their normal label.
                    case KeyState.num:
                        if (!string.IsNullOrEmpty(m_ValueNum))
                        {
                            value = m_ValueNum;
                        }
                        else
                        {
                            value = m_ValueNormal;
                        }
                        break;
                }
                return value;
            }
        }

        /// <summary>
        /// Gets or sets current key state (dependent on cpaslock, shift, etc)
        /// </summary>
        public KeyState State
        {
            get
            {
                return m_State;
            }
            set
            {
                // Only a real change notifies and repaints, so assigning the same state again
                // raises no event. Handlers run synchronously on the caller's thread and receive
                // null for the EventArgs, before Invalidate queues the repaint.
                if (m_State != value)
                {
                    m_State = value;
                    if (onStateChanged != null)
                    {
                        onStateChanged(this, null);
                    }
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets normal key value - is used for keyboard state #Keyboard.Normal
        /// </summary>
        [Category("KeyValue"), Browsable(true)]
        public string ValueNormal
        {
            get { return m_ValueNormal; }
            set
            {
                // Value reads this field at paint time, so invalidating is enough to show the new
                // label.
                m_ValueNormal = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets numlock key value - is used for keyboard state #Keyboard.Num
        /// </summary>
        [Category("KeyValue"), Browsable(true)]
        public string ValueNum
        {
            get { return m_ValueNum; }
            set
            {
                m_ValueNum = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets caspslock key value - is used for keyboard state #Keyboard.Caps
        /// </summary>
        [Category("KeyValue"), Browsable(true)]
        public string ValueCaps
        {
            get { return m_ValueCaps; }
            set
            {
                m_ValueCaps = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets shifted key value - is used for keyboard #Keyboard.Shifted and #Keyboard.ShiftedCaps states
        /// </summary>
        [Category("KeyValue"), Browsable(true)]
        public string ValueShift
        {
            get { return m_ValueShift; }
            set
            {
                m_ValueShift = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets outline width
        /// </summary>
        [Category("Key"), Browsable(true)]
        public float OutlineWidth
        {
            get { return m_OutlineWidth; }
            set
            {
                // OnPaint uses this both as the pen width and for the arc offsets, so a change
                // moves the outline as well as thickening it.
                m_OutlineWidth = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets radius of circle in rounded corner
        /// </summary>
        [Category("Key"), Browsable(true)]
        public int Radius
        {
            get
            {
                return m_Radius;
            }

            set
            {
                // Clamped to at least 1, then to half the width and half the height. Example:
                // value 40 on a 60 by 50 key gives min(40, 30) = 30, then min(30, 25) = 25. The
                // lower bound comes first, so a key 1 pixel wide still ends with radius 0.
                m_Radius = Math.Max(value, 1);
                m_Radius = Math.Min(m_Radius, this.Width / 2);
                m_Radius = Math.Min(m_Radius, this.Height / 2);
                // Refresh repaints at once, where the other setters only queue a repaint.
                this.Refresh();
            }
        }

        /// <summary>
        /// Gets or sets total width, correct radius value for total width if needed
        /// </summary>
        public new int Width
        {
            get
            {
                return base.Width;
            }

            set
            {
                
                // The base size is set first so the Radius setter clamps against the new width;
                // that setter also clamps to the height. Because this hides Control.Width rather
                // than overriding it, the clamp runs only when Width is set through a Key-typed
                // reference, not through Size or layout.
                base.Width = value;
                this.Radius = Math.Min(this.Radius, this.Width / 2);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets total height, correct radius value for total height if needed
        /// </summary>
        public new int Height
        {
            get
            {
                return base.Height;
            }

            set
            {
                // Same order as Width: store the height, then let the Radius setter clamp to the
                // new half-height.
                base.Height = value;
                this.Radius = Math.Min(this.Radius, this.Height / 2);
                this.Invalidate();
            }
        }

        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // Hides the base Font so that setting it through a Key reference repaints the
                // label; Value is measured with this font in OnPaint.
                base.Font = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets button color
        /// </summary>
        [Category("Key"), Browsable(true)]
        public Color ButtonColor
        {
            get { return m_ButtonColor; }
            set
            {
                // The current fill is reset too, so a change made while the pointer is over the
                // key replaces the hover colour until the next mouse enter.
                m_ButtonColor = value;
                m_ButtonColorCurrent = m_ButtonColor;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets outline color
        /// </summary>
        [Category("Key"), Browsable(true)]
        public Color OutlineColor
        {
            get { return m_OutlineColor; }
            set
            {
                m_OutlineColor = value;
                this.Invalidate();
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;

            graphics.SmoothingMode = SmoothingMode.HighQuality;
            using GraphicsPath path = new GraphicsPath();

            // Four quarter arcs go clockwise from the top-left corner, starting at 180, -90, 0 and
            // 90 degrees, each of about diameter 2 times Radius; the first arc starts half the
            // outline width from the left and top edges so the stroke is not clipped there.
            path.AddArc(m_OutlineWidth / 2, m_OutlineWidth / 2, Radius * 2 - m_OutlineWidth / 2, Radius * 2 - m_OutlineWidth / 2, 180, 90);
            path.AddArc(Width - Radius * 2 - m_OutlineWidth / 20, m_OutlineWidth / 2, Radius * 2 - m_OutlineWidth / 2, Radius * 2 - m_OutlineWidth / 2, -90, 90);
            path.AddArc(Width - Radius * 2 - m_OutlineWidth / 20, Height - 2 * Radius, Radius * 2 - m_OutlineWidth / 2, Radius * 2 - m_OutlineWidth / 2 - m_OutlineWidth / 20, 0, 90);
            path.AddArc(m_OutlineWidth / 2, Height - 2 * Radius - m_OutlineWidth / 2 - m_OutlineWidth / 20, Radius * 2, Radius * 2, 90, 90);
            // CloseFigure joins the last arc back to the first, and GraphicsPath adds straight
            // lines between consecutive arcs, which form the key's straight sides.
            path.CloseFigure();

            // border
            using SolidBrush fill = new SolidBrush(m_ButtonColorCurrent);
            graphics.FillPath(fill, path);
            // The outline is drawn after the fill so it sits on top of it; the pen is centred on
            // the path, with half its width on each side.
            using Pen outline = new Pen(m_OutlineColor, m_OutlineWidth);
            graphics.DrawPath(outline, path);

            // text
            SizeF sizeval = e.Graphics.MeasureString(this.Value, this.Font);
            using SolidBrush textBrush = new SolidBrush(this.ForeColor);
            // Centred by subtracting the measured text size from the control size. Example: a 60
            // pixel key with text 20 wide draws at x = (60 - 20) / 2 = 20.
            e.Graphics.DrawString(this.Value,                   // text to draw
                                    this.Font,                     // font
                                    textBrush,                     // color/brush
                                    new PointF((Width - sizeval.Width) / 2, (Height - sizeval.Height) / 2));
        }

        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.DoubleBuffered = true;
            this.Name = c.aw(1288551266);
            this.Size = new System.Drawing.Size(60, 60);
            
            this.MouseEnter += new System.EventHandler(Key_MouseEnter);
            this.MouseLeave += new System.EventHandler(Key_MouseLeave);
            
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Releases unmanaged resources and optionally release managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer,
            // then lets the base class release the control itself.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
