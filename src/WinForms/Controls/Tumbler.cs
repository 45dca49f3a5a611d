/*
 * Implements a vertical drum picker. A nested Data object holds a list and a clamped selected
 * index, and the control shows that index in the middle row with neighbouring items above and
 * below it. Data raises SelectedIndexChanged whenever the index really changes; the control
 * listens, re-raises it as ValueChanged and repaints. Height is held at Font.Height times the
 * visible-row count and width is fitted to the widest item, so both are recomputed when the font,
 * row count or data change. A wheel step moves the index by one, a drag shifts every row by the
 * pointer offset and becomes whole-row steps on release, and a click on an outer row jumps by that
 * row's distance from the middle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace telmeren.WinForms.Controls
{
    public class Tumbler : System.Windows.Forms.UserControl
    {
        #region Variables

        #region Members

        /// <summary>
        /// Row count shown at once. With Font.Height it fixes the control height and the middle
        /// row, floor(n/2), which is row 2 for 5 rows.
        /// </summary>
        private int n_nVisibleItems = 5;
        /// <summary>
        /// Corner radius in pixels used by DrawBackGround; 0 selects the square two-gradient fill.
        /// </summary>
        private float n_fRadius;

        #endregion

        #region Style
        /// <summary>
        /// Gradient end colour at the top and bottom edges in DrawBackGround.
        /// </summary>
        private System.Drawing.Color n_colBackColor = System.Drawing.Color.LightGray;
        /// <summary>
        /// Gradient colour at the vertical middle, so the background is lightest at the centre row.
        /// </summary>
        private System.Drawing.Color n_colBackColor2 = System.Drawing.Color.White;
        /// <summary>
        /// Drawn at alpha 125 by DrawCenter, so rows behind the band stay visible.
        /// </summary>
        private System.Drawing.Color n_colCenterColor = System.Drawing.Color.Green;
        /// <summary>
        /// Assigned directly rather than through the Values setter; the constructor attaches its
        /// handler, so ValueChanged is raised for this default list too.
        /// </summary>
        private Data n_dValues = new(new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, });
        /// <summary>
        /// Passed to GetAlignPlacement to place each row's text inside its row rectangle.
        /// </summary>
        private ContentAlignment _textAlignment = ContentAlignment.MiddleCenter;

        #endregion

        #region Animation
        /// <summary>
        /// True from mouse down to mouse up. It gates both the offset updates in OnMouseMove and
        /// the release logic in OnMouseUp.
        /// </summary>
        private bool n_bAnimation;
        /// <summary>
        /// Pixels dragged since the press, added to every row's Y in DrawValues. It is reset to 0
        /// once the release has turned it into index steps.
        /// </summary>
        private float n_fAnimationOffset;
        /// <summary>
        /// Press position; the drag offset is always measured from its Y, not from the previous
        /// move.
        /// </summary>
        private System.Drawing.Point n_pAnimationMouseDown;
        #endregion

        private System.Drawing.RectangleF n_rOutputRectangle;

        /// <summary>
        /// Height the control forces on itself in OnSizeChanged, for example 15 * 5 = 75 pixels.
        /// </summary>
        private int n_nHeight = 0;

        #endregion

        public delegate void ValueChangedEventHandler(object sender, System.EventArgs e);
        private System.ComponentModel.IContainer components = null;

        #region Free
        /// <summary>
        /// InitializeComponent turns on double buffering before the height is taken from the
        /// current font; width is fitted only when Values is assigned.
        /// </summary>
        public Tumbler()
        {
            InitializeComponent();
            n_nVisibleItems = 5;
            n_nHeight = Font.Height * n_nVisibleItems;
            Radius = 16;
            n_dValues.SelectedIndexChanged += new Data.SelectedIndexChangedEventHandler(_dValues_SelectedIndexChanged);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Setting this recomputes the target height and sets Height to it, refits the width and
        /// repaints, so the middle row follows the new count.
        /// </summary>
        public int NVisibleItems
        {
            get { return n_nVisibleItems; }
            set
            {
                n_nVisibleItems = value;
                n_nHeight = Font.Height * n_nVisibleItems;

                if (Values != null)
                {
                    Width = (int)Values.FitWidth(Font);
                }
                Height = n_nHeight;
                Invalidate();
            }
        }
        /// <summary>
        /// Raised after the attached Data's index actually changes, whether by wheel, drag, click
        /// or the Value setter; moving against a clamp raises nothing.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        protected virtual void OnValueChanged(System.EventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Read only while drawing the background; setting it does not repaint.
        /// </summary>
        public float Radius
        {
            get { return n_fRadius; }
            set { n_fRadius = value; }
        }

        /// <summary>
        /// The setter unhooks the handler from the old Data before hooking the new one. Assigning
        /// the same object therefore never leaves it subscribed twice, and an abandoned Data no
        /// longer drives this control. Null is allowed: Value then returns null and DrawValues
        /// draws nothing.
        /// </summary>
        public Data Values
        {
            get { return n_dValues; }
            set
            {
                if (n_dValues != null)
                {
                    n_dValues.SelectedIndexChanged -= new Data.SelectedIndexChangedEventHandler(_dValues_SelectedIndexChanged);
                }

                n_dValues = value;
                if (n_dValues != null)
                {
                    n_dValues.SelectedIndexChanged += new Data.SelectedIndexChangedEventHandler(_dValues_SelectedIndexChanged);
                    Width = (int)Values.FitWidth(Font);
                    Invalidate();
                }
            }
        }

        [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue(typeof(ContentAlignment), "System.Drawing.ContentAlignment.MiddleCenter"), System.ComponentModel.Category("Appearance")]
        public ContentAlignment TextAlignment
        {

            get { return this._textAlignment; }
            set
            {
                _textAlignment = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The getter returns null when there is no Data. The setter ignores null and any value
        /// that the list's IndexOf cannot find; for example, a string "3" against a list of ints
        /// gives -1 and changes nothing.
        /// </summary>
        public object Value
        {
            get
            {
                if (Values == null)
                {
                    return null;
                }
                return Values.SelectedValue;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                if (n_dValues == null)
                {
                    return;
                }
                // Equality is the list's own, so a boxed int 3 matches the element 3 in a
                // List<int>.
                int selectedIndex = Values.IndexOf(value);

                if (selectedIndex != -1)
                {
                    Values.SelectedIndex = selectedIndex;
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// On container options selection changed.
        /// </summary>
        /// <param name="sender">Object that fire event.</param>
        /// <param name="e">The event that describes arguments.</param>
        private void _dValues_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Runs whenever the attached Data changes index. It forwards the change as
            // ValueChanged first, then schedules a repaint.
            OnValueChanged(System.EventArgs.Empty);
            Invalidate();
        }

        /// <summary>
        /// On font changed event.
        /// Applies number of visible options and recalculate height of container.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnFontChanged(System.EventArgs e)
        {
            // Row height follows the font, so the target height and fitted width must both follow
            // it.
            n_nHeight = Font.Height * n_nVisibleItems;
            if (Values != null)
            {
                Width = (int)Values.FitWidth(Font);
            }
            base.OnFontChanged(e);
        }

        /// <summary>
        /// On Size Changed event.
        /// Calculates output rectangle after size changes.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Locks the height: any resize to another height is replaced by n_nHeight with the
            // width kept. Setting Size re-enters this method, but the heights then match, so it
            // goes no deeper.
            if (Size.Height != n_nHeight)
            {
                Size = new System.Drawing.Size(Width, n_nHeight);
            }

            // Client area shrunk by one pixel on each side, recomputed on every size change.
            n_rOutputRectangle = ClientRectangle;
            n_rOutputRectangle.Inflate(new SizeF(-1, -1));

            base.OnSizeChanged(e);

        }

        /// <summary>
        /// On mouse enter.
        /// Calls control focus.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);

            // Taking focus on hover lets wheel messages reach the control without a prior click.
            Focus();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Values == null)
            {
                return;
            }
            // A positive delta (wheel turned away from the user) moves to the previous item. Each
            // notification moves exactly one item whatever the delta size, and the clamp in
            // SelectedIndex stops at both ends.
            if (e.Delta > 0)
            {
                Values.SelectedIndex--;
            }
            else
            {
                Values.SelectedIndex++;
            }

            // Repaints at once rather than waiting for the next paint message.
            Refresh();
        }

        /// <summary>
        /// On mouse down.
        /// Uses internal values for animation.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Starts a drag; every later move until release is measured from this point. Without
            // Data there is nothing to drag or click.
            n_bAnimation = Values != null;
            n_pAnimationMouseDown = new System.Drawing.Point(e.X, e.Y);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// On mouse move.
        /// Uses internal values for animation.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            // Rows follow the pointer only while the button is down. Without a drag the offset
            // stays 0, so the repaint changes nothing.
            if (n_bAnimation)
            {
                n_fAnimationOffset = (e.Y - n_pAnimationMouseDown.Y);
            }
            Invalidate();
            base.OnMouseMove(e);
        }

        /// <summary>
        /// On mouse up.
        /// Calculates animation and determine selected item.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            if (n_bAnimation)
            {
                // Release after a drag. Half a row is added in the drag's direction so that
                // truncating to int rounds to the nearest row. With Font.Height 15: a drag of +20
                // gives 27.5, 27.5 / 15 truncates to 1, and the index drops by 1. A drag of +5
                // gives 0 and snaps back. A drag of -23 gives -30.5, that is -2, and the index
                // rises by 2.
                if (n_fAnimationOffset != 0)
                {
                    //Animation
                    float shift = n_fAnimationOffset + ((n_fAnimationOffset / Math.Abs(n_fAnimationOffset) * Font.Height) / 2);

                    // Dragging down lowers the index because earlier items sit above the middle
                    // row; the setter clamps the result.
                    Values.SelectedIndex -= (int)(shift / Font.Height);
                    n_fAnimationOffset = 0;
                }
                else
                {
                    //Select
                    int top = (int)Math.Floor(n_nVisibleItems / 2d);
                    int bottom = (int)Math.Ceiling(n_nVisibleItems / 2d);

                    // Click with no movement. Only rows above or below the middle band move the
                    // selection, by their row number minus floor(n/2). With 5 rows of 15 pixels: y
                    // 0..29 gives -2 or -1, y 46..74 gives +1 or +2, and clicks from y 30 to 45
                    // change nothing. Even a one-pixel move takes the drag branch instead.
                    if (e.Y < Font.Height * top)
                    {
                        Values.SelectedIndex += (int)(e.Y / (float)Font.Height) - (int)Math.Floor(n_nVisibleItems / 2d);
                    }

                    if (e.Y > Font.Height * bottom)
                    {
                        Values.SelectedIndex += (int)(e.Y / (float)Font.Height) - (int)Math.Floor(n_nVisibleItems / 2d);
                    }
                }

                // Ends the drag and repaints so the rows drop any leftover offset.
                n_bAnimation = false;
                Invalidate();
            }
            base.OnMouseUp(e);
        }

        /// <summary>
        /// On Paint event.
        /// Renders container an its items.
        /// </summary>
        /// <param name="e">The event that describes arguments.</param>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // The background goes under everything, the lines under the row text, and the
            // centre band last, over the rows.
            DrawBackGround(e.Graphics);
            DrawCenterLines(e.Graphics);
            DrawValues(e.Graphics);
            DrawCenter(e.Graphics);
        }
        #endregion

        protected virtual void DrawBackGround(Graphics g)
        {
            System.Drawing.Drawing2D.LinearGradientBrush b;

            // Square variant: the top half runs from the edge colour to the middle colour and the
            // bottom half reverses it. Angle 90 makes each gradient run top to bottom, and the
            // halves overlap by one pixel at the middle.
            if (Radius == 0)
            {
                b = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(0, 0, Width - 1, Height / 2f), n_colBackColor, n_colBackColor2, 90);
                g.FillRectangle(b, new RectangleF(0, 0, Width, (Height / 2f)));

                b = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(0, Height / 2f - 1, Width - 1, Height / 2f), n_colBackColor2, n_colBackColor, 90);
                g.FillRectangle(b, new RectangleF(0, (Height / 2f) - 1, Width, (Height / 2f)));
            }
            else
            {
                // Top half outline: from the middle of the left edge up, round the top-left
                // corner, across, round the top-right corner and down to the middle. Pens stay one
                // pixel inside the right edge so the 1.5-pixel border is not cut off.
                var p = new GraphicsPath();
                p.AddLine(new PointF(0, Height / 2f), new PointF(0, Radius));
                p.AddArc(new RectangleF(0, 0, Radius * 2, Radius * 2), 180, 90);
                p.AddLine(new PointF(Radius, 0), new PointF(Width - Radius - 1, 0));
                p.AddArc(new RectangleF(Width - Radius * 2 - 1, 0, Radius * 2, Radius * 2), -90, 90);
                p.AddLine(new PointF(Width - 1, Radius), new PointF(Width - 1, Height / 2f));

                b = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(0, 0, Width, (Height / 2f)), n_colBackColor, n_colBackColor2, 90);
                g.FillPath(b, p);
                g.DrawPath(new System.Drawing.Pen(System.Drawing.Color.DarkGray, 1.5f), p);

                // Bottom half outline is the mirror path; its lower-right arc is placed from
                // n_nHeight, which OnSizeChanged keeps equal to Height.
                p = new GraphicsPath();
                p.AddLine(new PointF(Width - 1, Height / 2f - 1), new PointF(Width - 1, n_nHeight - 1 - Radius));
                p.AddArc(new RectangleF(Width - Radius * 2 - 1, n_nHeight - Radius * 2 - 1, Radius * 2, Radius * 2), 0, 90);
                p.AddLine(new PointF(Width - 1 - Radius, Height - 1), new PointF(Radius, Height - 1));
                p.AddArc(new RectangleF(0, Height - 1 - Radius * 2, Radius * 2, Radius * 2), 90, 90);
                p.AddLine(new PointF(0, Height - 1 - Radius), new PointF(0, Height / 2f - 1));

                b = new System.Drawing.Drawing2D.LinearGradientBrush(new RectangleF(0, Height / 2f - 1, Width, (Height / 2f)), n_colBackColor2, n_colBackColor, 90);
                g.FillPath(b, p);
                g.DrawPath(new System.Drawing.Pen(System.Drawing.Color.DarkGray, 1.5f), p);
            }

        }

        /// <summary>
        /// Each item's row top is (i - selected) * rowHeight + rowHeight * floor(n/2) + dragOffset.
        /// With rows of 15, 5 rows and index 4 selected, item 4 lands at 30 (the middle row), item
        /// 2 at 0 and item 6 at 60. A drag of 10 moves them all down by 10.
        /// </summary>
        protected virtual void DrawValues(Graphics g)
        {
            if (Values == null)
            {
                return;
            }

            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < Values.Count; i++)
            {
                float y = (i - Values.SelectedIndex) * Font.Height + Font.Height * (int)Math.Floor(n_nVisibleItems / 2d) + n_fAnimationOffset;
                // Rows wholly above the control are skipped; rows past the bottom are still drawn
                // and clipped by the control.
                if (y > 0 - Font.Height)
                {
                    // Long text is cut with an ellipsis, and trailing spaces count in the measured
                    // width used for alignment.
                    using var format = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericDefault);
                    format.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
                    format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
                    format.FormatFlags ^= System.Drawing.StringFormatFlags.LineLimit;

                    // +1 is to fix alignment weird issue
                    RectangleF layoutRect = new(new PointF(0, y + 1), new SizeF(Width, Font.Height));

                    // Text is measured within the row's bounds, and the width is padded by one
                    // pixel so the aligned box does not clip the last glyph.
                    var size = g.MeasureString(Values[i].ToString(), Font, new SizeF(layoutRect.Width, layoutRect.Height), format);
                    var outputRectangle = GetAlignPlacement(TextAlignment, layoutRect, new(size.Width + 1, size.Height));
                    // A new brush is made for each row and disposed at the end of that iteration.
                    using var brush = new System.Drawing.SolidBrush(ForeColor);
                    g.DrawString(Values[i].ToString(), Font, brush, outputRectangle, format);
                }
            }
        }

        /// <summary>
        /// ContentAlignment values are single bits, so masking tests the column and then the row,
        /// with left and top as defaults. For example, MiddleCenter with rect (0, 30, 60, 15) and
        /// element (20, 13) gives x = 30 - 10 = 20 and y = 7.5 - 6.5 + 30 = 31.
        /// </summary>
        public static System.Drawing.RectangleF GetAlignPlacement(System.Drawing.ContentAlignment align, System.Drawing.RectangleF rect, System.Drawing.SizeF element)
        {
            float x = rect.Left;
            float y = rect.Y;

            if ((align & (System.Drawing.ContentAlignment.TopRight | System.Drawing.ContentAlignment.MiddleRight | System.Drawing.ContentAlignment.BottomRight)) != 0)
            {
                x = rect.Right - element.Width;
            }
            else if ((align & (System.Drawing.ContentAlignment.TopCenter | System.Drawing.ContentAlignment.MiddleCenter | System.Drawing.ContentAlignment.BottomCenter)) != 0)
            {
                x = ((rect.Width / 2) - (element.Width / 2)) + rect.Left;
            }

            if ((align & (System.Drawing.ContentAlignment.BottomLeft | System.Drawing.ContentAlignment.BottomCenter | System.Drawing.ContentAlignment.BottomRight)) != 0)
            {
                y = rect.Bottom - element.Height;
            }
            else if ((align & (System.Drawing.ContentAlignment.MiddleLeft | System.Drawing.ContentAlignment.MiddleCenter | System.Drawing.ContentAlignment.MiddleRight)) != 0)
            {
                y = ((rect.Height / 2) - (element.Height / 2)) + rect.Y;
            }

            return new(x, y, element.Width, element.Height);
        }

        /// <summary>
        /// Same band as DrawCenterLines: both halves are rounded down, so 75 / 2 = 37 and 15 / 2 =
        /// 7 put the band top at 30.
        /// </summary>
        protected virtual void DrawCenter(Graphics g)
        {
            var rect = new RectangleF(0, n_nHeight / 2 - Font.Height / 2, Width, Font.Height);
            using var brush = new SolidBrush(Color.FromArgb(125, n_colCenterColor));
            g.FillRectangle(brush, rect);
        }

        /// <summary>
        /// Marks the middle row. With height 75 and rows of 15 the lines fall at 37 - 7 = 30 and 37
        /// + 7 = 44; the integer halving makes the lower line one pixel short of the row bottom for
        /// odd row heights.
        /// </summary>
        protected virtual void DrawCenterLines(Graphics g)
        {
            using var pen = new Pen(this.ForeColor);
            g.DrawLine(pen, new PointF(0, n_nHeight / 2 - Font.Height / 2), new PointF(Width, n_nHeight / 2 - Font.Height / 2));
            g.DrawLine(pen, new PointF(0, n_nHeight / 2 + Font.Height / 2), new PointF(Width, n_nHeight / 2 + Font.Height / 2));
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
        /// Double buffering keeps the repeated invalidations during a drag from flickering.
        /// AutoScaleMode None leaves sizing to the font-derived height and the fitted width.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // Tumbler
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.DoubleBuffered = true;
            this.Name = "Tumbler";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Wraps any IList with a selected index held in range; SelectedIndexChanged is raised only
        /// when the stored index actually changes.
        /// </summary>
        public class Data
        {
            #region Events

            public delegate void SelectedIndexChangedEventHandler(object sender, System.EventArgs e);

            public event SelectedIndexChangedEventHandler SelectedIndexChanged;

            protected virtual void OnSelectedIndexChanged(System.EventArgs e)
            {
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, e);
                }
            }

            #endregion

            #region Free
            public Data(System.Collections.IList values)
            {
                Values = values;
                // The index already starts at 0, so this raises nothing for a non-empty list. With
                // an empty list the clamp yields -1.
                SelectedIndex = 0;
            }
            #endregion

            #region Properties

            public int Count
            {
                get { return Values.Count; }
            }

            private System.Collections.IList n_lValues;

            /// <summary>
            /// Replacing the list keeps the current SelectedIndex as it is; it is not clamped to
            /// the new Count.
            /// </summary>
            public System.Collections.IList Values
            {
                get { return n_lValues; }
                set { n_lValues = value; }
            }

            public object SelectedValue
            {
                // An empty list has index -1 and no selected value.
                get { return SelectedIndex < 0 ? null : Values[SelectedIndex]; }
            }

            private int n_nSelected;
            /// <summary>
            /// Clamped with Max first, then Min, so with Count 10 a value of 12 becomes 9 and -3
            /// becomes 0; an empty list gives -1. A value that clamps to the current index raises
            /// no event, so scrolling past an end stays silent.
            /// </summary>
            public int SelectedIndex
            {
                get { return n_nSelected; }
                set
                {
                    int index = value;

                    index = Math.Max(index, 0);
                    index = Math.Min(index, Count - 1);

                    if (n_nSelected != index)
                    {
                        n_nSelected = index;
                        OnSelectedIndexChanged(System.EventArgs.Empty);
                    }
                }
            }

            #endregion

            #region Interface

            /// <summary>
            /// Raw list access by position, with no clamping, used while drawing every row.
            /// </summary>
            public object this[int i]
            {
                get
                {
                    return Values[i];
                }
            }

            public int IndexOf(object o)
            {
                return Values.IndexOf(o);
            }

            /// <summary>
            /// Returns the widest item's TextRenderer width plus one pixel. For example, if "10"
            /// measures 20 the result is 21; an empty list gives 1. Callers truncate it to int for
            /// the control's Width.
            /// </summary>
            public float FitWidth(Font font)
            {
                int value = 0;
                foreach (var item in Values)
                {
                    value = Math.Max(value, System.Windows.Forms.TextRenderer.MeasureText(item.ToString(), font).Width);
                }
                return value + 1;
            }
            #endregion
        }
    }

}
