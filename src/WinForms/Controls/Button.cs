/*
 * Draws a Windows Forms button whose face is either an ellipse or a rounded rectangle. Mouse,
 * focus, enabled and resize handlers only update the pressed, mouseOver and centerRect state and
 * call Invalidate. OnPaint then redraws everything from that state in a fixed layer order. Every
 * layer is a virtual Draw* method built on the PaintShape overloads, so a subclass can drop or
 * replace single layers. The static GetRoundRect and GetAlignPlacement helpers supply the rounded
 * outline and the text position.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace telmeren.WinForms.Controls;

public class Button : System.Windows.Forms.Button
{
	public enum Shape
    {
		Round,
		Rectangle
	}

	public delegate void SelectedChangedEventHandler(object sender);

	/// <summary>
	/// Bounds shared by every Draw* method: the client area with width and height reduced by one,
	/// so the right and bottom outline strokes land on the last pixel column and row. For the
	/// default 40x40 size this gives (0,0,39,39). It is recomputed only in the constructor and in
	/// OnResize.
	/// </summary>
	protected System.Drawing.RectangleF centerRect;
	/// <summary>
	/// The mouse handlers set mouseOver and pressed, and Selected sets selected; each change is
	/// followed by Invalidate so that OnPaint picks it up.
	/// </summary>
	protected bool mouseOver;
	protected bool pressed;
	protected bool selected;

	private System.ComponentModel.IContainer components;

	public Button()
    {
		// UserPaint with AllPaintingInWmPaint leaves all painting to OnPaint,
		// OptimizedDoubleBuffer avoids flicker from the stacked layers, and ResizeRedraw repaints
		// the whole face on every size change.
		this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		this.InitializeComponent();
		this.SuspendLayout();
		this.ButtonColor = System.Drawing.Color.Silver;
		this.FocusColor = System.Drawing.Color.Orange;
		this.SelectedColor = System.Drawing.Color.Green;
		// The clamp in the CornerRadius setter uses the width at this moment, before Size is set
		// below. It is not reapplied on later resizes.
		this.CornerRadius = 1;
		this.ShapeType = Shape.Rectangle;
		base.Image = null;
		this.ImageAlpha = 95;
		this.ImageScale = 95;
		base.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		base.Size = new System.Drawing.Size(40, 40);
		this.Opacity = 255;
		this.ResumeLayout(performLayout: true);
		this.centerRect = new System.Drawing.RectangleF(base.ClientRectangle.Location, new System.Drawing.SizeF(base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 1));
	}

	private SelectedChangedEventHandler SelectedChangedHandler;

	/// <summary>
	/// Handlers are combined or removed in a retry loop. CompareExchange stores the new delegate
	/// only if the field still holds the value that was read; otherwise the loop retries with the
	/// fresh value, so concurrent add and remove calls keep each other's handlers.
	/// </summary>
	public event SelectedChangedEventHandler SelectedChanged
    {
		add
		{
			SelectedChangedEventHandler current = this.SelectedChangedHandler;
			SelectedChangedEventHandler expected;
			do
			{
				expected = current;
				SelectedChangedEventHandler updated = (SelectedChangedEventHandler)System.Delegate.Combine(expected, value);
				current = System.Threading.Interlocked.CompareExchange(ref this.SelectedChangedHandler, updated, expected);
			}
			while ((object)current != expected);
		}
		remove
		{
			SelectedChangedEventHandler current = this.SelectedChangedHandler;
			SelectedChangedEventHandler expected;
			do
			{
				expected = current;
				SelectedChangedEventHandler updated = (SelectedChangedEventHandler)System.Delegate.Remove(expected, value);
				current = System.Threading.Interlocked.CompareExchange(ref this.SelectedChangedHandler, updated, expected);
			}
			while ((object)current != expected);
		}
	}

	protected void OnSelectedChanged()
    {
		if (this.SelectedChangedHandler != null) {
			this.SelectedChangedHandler(this);
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Silver")]
	[System.ComponentModel.Category("Appearance")]
	public System.Drawing.Color ButtonColor { get; set; }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Orange")]
	[System.ComponentModel.Category("Appearance")]
	public System.Drawing.Color FocusColor { get; set; }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
	[System.ComponentModel.Category("Appearance")]
	public System.Drawing.Color HighlightColor { get; set; }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Green")]
	[System.ComponentModel.Category("Appearance")]
	public System.Drawing.Color SelectedColor { get; set; }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(Shape), "Rectangle")]
	[System.ComponentModel.Category("Appearance")]
	public Shape ShapeType { get; set; }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(false)]
	[System.ComponentModel.Category("Appearance")]
	public bool Selected {
		get {
			return this.selected;
		}
		// Stores the flag and repaints, which adds or removes the frame that DrawSelected draws,
		// then raises SelectedChanged.
		set {
			this.selected = value;
			this.Invalidate();
			this.OnSelectedChanged();
		}
	}

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
	[System.ComponentModel.Category("Appearance")]
	public new System.Drawing.Color ForeColor {
        get => base.ForeColor;
        set => base.ForeColor = value;
    }

	private int _CornerRadius = 1;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(1)]
	[System.ComponentModel.Category("Appearance")]
	public int CornerRadius {
		get {
			return this._CornerRadius;
		}
		set {
			// Clamps the value between 1 and a third of the current width. With Width 40, Width/3
			// is 13, so 20 becomes 13, and 0 or negative values become 1. A diameter of at most
			// two thirds of the width keeps the left and right corner arcs in GetRoundRect from
			// overlapping horizontally.
			this._CornerRadius = System.Math.Max(1, System.Math.Min(value, base.Width / 3));
		}
	}

	/// <summary>
	/// DrawImage reads this as a percentage alpha multiplier; 95 scales every pixel's alpha by
	/// 0.95.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(95)]
	[System.ComponentModel.Category("Appearance")]
	public int ImageAlpha {
		get {
            return this.imageAlpha;
        }
        set {
            this.imageAlpha = value;
        }
    }

	int imageAlpha;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(95)]
	[System.ComponentModel.Category("Appearance")]
	public int ImageScale {
		get {
            return this.imageScale;
        }
        set {
            this.imageScale = value;
        }
    }

	int imageScale;

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(typeof(System.Windows.Forms.PictureBoxSizeMode), "PictureBoxSizeMode.Zoom")]
	[System.ComponentModel.Category("Appearance")]
	public System.Windows.Forms.PictureBoxSizeMode ImageSizeMode { get; set; }

	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue(255)]
	[System.ComponentModel.Category("Appearance")]
	public int Opacity { get; set; }

	protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseUp(e);
		// Only the left button changes pressed; every button still reaches the base handler first.
		if (e.Button != System.Windows.Forms.MouseButtons.Left) {
			return;
		}
		this.pressed = false;
		this.Invalidate();
	}

	protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
	{
		base.OnMouseDown(e);
		if (e.Button != System.Windows.Forms.MouseButtons.Left) {
			return;
		}
		this.pressed = true;
		this.Invalidate();
	}

	protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs mevent)
	{
		base.OnMouseMove(mevent);
		// Hover is tested against centerRect, so the last pixel column and row do not count. The
		// control repaints on every move, even when the flag stays the same.
		this.mouseOver = this.centerRect.Contains(mevent.Location);
		this.Invalidate();
	}

	protected override void OnMouseLeave(System.EventArgs e)
	{
		base.OnMouseLeave(e);
		this.mouseOver = false;
		// Leaving also clears pressed, so the gloss comes back even if the button is released
		// outside the control.
		this.pressed = false;
		this.Invalidate();
	}

	protected override void OnResize(System.EventArgs e)
	{
		base.OnResize(e);
		this.centerRect = new System.Drawing.RectangleF(base.ClientRectangle.Location, new System.Drawing.SizeF(base.ClientRectangle.Width - 1, base.ClientRectangle.Height - 1));
		this.Invalidate();
	}

	protected override void OnEnabledChanged(System.EventArgs e)
	{
		base.OnEnabledChanged(e);
		this.Invalidate();
	}

    protected override void OnGotFocus(EventArgs e)
    {
        // Focus matters only to DrawBorder, which uses FocusColor while Focused is true.
        this.Invalidate();
        base.OnGotFocus(e);
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        this.Invalidate();
    }

    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
        // Layers go back to front: background, fill, outline, image, selection frame, hover ring,
        // gloss, then text, so text always stays on top. Skipping the gloss while pressed is what
        // makes the face look pushed in.
        base.OnPaintBackground(e);
        System.Drawing.Graphics graphics = e.Graphics;
		graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
		graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
		this.DrawCenter(graphics);
		this.DrawBorder(graphics);
		if (base.Image != null) {
			this.DrawImage(graphics);
		}
		if (this.Selected) {
			this.DrawSelected(graphics);
		}
		if (this.mouseOver) {
			this.DrawHighLight(graphics);
		}
		if (!this.pressed) {
			this.DrawReflex(graphics);
		}
		this.DrawText(graphics);
	}

	protected virtual void DrawBorder(System.Drawing.Graphics g)
	{
		// The outline is FocusColor when focused and translucent white otherwise. It is then
		// stroked again in 60-alpha black, which darkens whichever color was used.
		using (var pen = new System.Drawing.Pen(this.Focused ? this.FocusColor : System.Drawing.Color.FromArgb(150, System.Drawing.Color.White), 2f))
        {
            this.PaintShape(g, pen, this.centerRect);
        }

        using (System.Drawing.Pen pen2 = new System.Drawing.Pen(System.Drawing.Color.FromArgb(60, System.Drawing.Color.Black), 2f))
		{
			this.PaintShape(g, pen2, this.centerRect);
		}
	}

	protected virtual void DrawCenter(System.Drawing.Graphics g)
	{
		// A disabled face is plain gray, whatever ButtonColor is.
		if (this.Enabled) {
			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(this.ButtonColor)) {
				this.PaintShape(g, b, this.centerRect);
			}
		} else {
			using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(System.Drawing.Color.Gray)) {
				this.PaintShape(g, b, this.centerRect);
			}
		}
	}

	protected virtual void DrawImage(System.Drawing.Graphics g)
	{
		System.Drawing.Image image = base.Image;
		System.Drawing.Imaging.ColorMatrix newColorMatrix;
		// When disabled, each output channel gets 0.299 R + 0.587 G + 0.114 B (the standard luma
		// weights), which gives grayscale. In both branches the fourth row scales alpha by
		// ImageAlpha/100.
		if (!this.Enabled) {
			newColorMatrix = new System.Drawing.Imaging.ColorMatrix(new float[5][] {
				new float[5] { 0.299f, 0.299f, 0.299f, 0f, 0f },
				new float[5] { 0.587f, 0.587f, 0.587f, 0f, 0f },
				new float[5] { 0.114f, 0.114f, 0.114f, 0f, 0f },
				new float[5] { 0f, 0f, 0f, ImageAlpha / 100f, 0f },
				new float[5] { 0f, 0f, 0f, 0f, 1f }
			});
		} else {
			newColorMatrix = new System.Drawing.Imaging.ColorMatrix(new float[5][] {
				new float[5] { 1f, 0f, 0f, 0f, 0f },
				new float[5] { 0f, 1f, 0f, 0f, 0f },
				new float[5] { 0f, 0f, 1f, 0f, 0f },
				new float[5] { 0f, 0f, 0f, ImageAlpha / 100f, 0f },
				new float[5] { 0f, 0f, 0f, 0f, 1f }
			});
		}
		using System.Drawing.Imaging.ImageAttributes imageAttr = new System.Drawing.Imaging.ImageAttributes();
		imageAttr.SetColorMatrix(newColorMatrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
		// Starts from ImageScale percent of centerRect, then shrinks whichever side would break
		// the image's aspect ratio. Example: with centerRect 39x39, ImageScale 95 and a 200x100
		// image (ratio 2), the box starts at 37.05x37.05. The width stays min(37.05, 74.1) = 37.05
		// and the height becomes min(37.05, 18.525) = 18.525.
		float width = this.centerRect.Width * ImageScale / 100f;
		float height = this.centerRect.Height * ImageScale / 100f;
		float aspectRatio = (float)base.Image.Width / base.Image.Height;
		width = System.Math.Min(width, height * aspectRatio);
		height = System.Math.Min(height, width / aspectRatio);
		float x;
		float y;
		// Positions the fitted box inside centerRect by ImageAlign; any value not listed is
		// centered.
		switch (base.ImageAlign) {
		case System.Drawing.ContentAlignment.BottomCenter:
			x = this.centerRect.X + (this.centerRect.Width - width) / 2f;
			y = this.centerRect.Y + this.centerRect.Height - height;
			break;
		case System.Drawing.ContentAlignment.BottomLeft:
			x = this.centerRect.X;
			y = this.centerRect.Y + this.centerRect.Height - height;
			break;
		case System.Drawing.ContentAlignment.BottomRight:
			x = this.centerRect.X + this.centerRect.Width - width;
			y = this.centerRect.Y + this.centerRect.Height - height;
			break;
		case System.Drawing.ContentAlignment.MiddleCenter:
			x = this.centerRect.X + (this.centerRect.Width - width) / 2f;
			y = this.centerRect.Y + (this.centerRect.Height - height) / 2f;
			break;
		case System.Drawing.ContentAlignment.MiddleLeft:
			x = this.centerRect.X;
			y = this.centerRect.Y + (this.centerRect.Height - height) / 2f;
			break;
		case System.Drawing.ContentAlignment.MiddleRight:
			x = this.centerRect.X + this.centerRect.Width - width;
			y = this.centerRect.Y + (this.centerRect.Height - height) / 2f;
			break;
		case System.Drawing.ContentAlignment.TopCenter:
			y = this.centerRect.Y;
			x = this.centerRect.X + (this.centerRect.Width - width) / 2f;
			break;
		case System.Drawing.ContentAlignment.TopLeft:
			x = this.centerRect.X;
			y = this.centerRect.Y;
			break;
		case System.Drawing.ContentAlignment.TopRight:
			x = this.centerRect.X + this.centerRect.Width - width;
			y = this.centerRect.Y;
			break;
		default:
			x = this.centerRect.X + (this.centerRect.Width - width) / 2f;
			y = this.centerRect.Y + (this.centerRect.Height - height) / 2f;
			break;
		}
		System.Drawing.RectangleF destination = new System.Drawing.RectangleF(x, y, width, height);
		// The whole source image is scaled into a destination rounded to whole pixels, passing
		// through the color matrix.
		g.DrawImage(image, System.Drawing.Rectangle.Round(destination), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, imageAttr);
	}

	protected virtual void DrawText(System.Drawing.Graphics g)
	{
		// Long text is cut with an ellipsis. HotkeyPrefix.Show draws an ampersand in Text as an
		// underline under the next character.
		using System.Drawing.StringFormat format = new System.Drawing.StringFormat(System.Drawing.StringFormat.GenericDefault)
		{
			Trimming = System.Drawing.StringTrimming.EllipsisCharacter
		};
		format.FormatFlags |= System.Drawing.StringFormatFlags.MeasureTrailingSpaces;
		// XOR toggles LineLimit relative to the GenericDefault flags rather than forcing it on.
		format.FormatFlags ^= System.Drawing.StringFormatFlags.LineLimit;
		format.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
		// Measures the text within centerRect, then GetAlignPlacement positions that measured box
		// by TextAlign.
		System.Drawing.SizeF sizeF = g.MeasureString(base.Text, base.Font, new System.Drawing.SizeF(this.centerRect.Width, this.centerRect.Height), format);
		System.Drawing.RectangleF alignPlacement = Button.GetAlignPlacement(base.TextAlign, this.centerRect, sizeF);
		using (System.Drawing.Brush brush = new System.Drawing.SolidBrush(this.ForeColor)) {
			g.DrawString(base.Text, base.Font, brush, alignPlacement, format);
		}
	}

	protected virtual void DrawReflex(System.Drawing.Graphics g)
	{
		using (System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath())
		{
			// The gloss covers about the upper half of centerRect. For Round, the path is the top
			// half of the ellipse, closed by a flat half-ellipse just below the middle. For 39x39,
			// rect is 19.5 high and rect2 sits at y 19.5 with a height of 3.25, so the cap dips
			// slightly past the center.
			System.Drawing.RectangleF rect = this.centerRect;
			rect.Height /= 2f;
			if (this.ShapeType == Shape.Round) {
				graphicsPath.AddArc(this.centerRect, -180f, 180f);
				System.Drawing.RectangleF rect2 = rect;
				rect2.Offset(0f, rect.Height);
				rect2.Height /= 6f;
				graphicsPath.AddArc(rect2, 0f, 180f);
				graphicsPath.CloseFigure();
			} else {
				// For Rectangle, the band grows by a sixth (19.5 becomes 22.75 for a 39-high face)
				// and ignores CornerRadius.
				rect.Height += rect.Height / 6f;
				graphicsPath.AddRectangle(rect);
			}
			// A gradient between 30-alpha and 60-alpha white over the path bounds lets the face
			// color show through.
			using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(graphicsPath.GetBounds(), System.Drawing.Color.FromArgb(30, System.Drawing.Color.White), System.Drawing.Color.FromArgb(60, System.Drawing.Color.White), -90f)) {
				g.FillPath(b, graphicsPath);
			}
		}
	}

	protected virtual void DrawHighLight(System.Drawing.Graphics g)
	{
		// The hover ring is inset 2 pixels and drawn 4 pixels wide in 60-alpha HighlightColor, in
		// the same shape as the face.
		System.Drawing.RectangleF rectangle = this.centerRect;
		rectangle.Inflate(-2f, -2f);
		using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(60, this.HighlightColor), 4f)) {
			if (this.ShapeType == Shape.Round) {
				g.DrawEllipse(pen, rectangle);
			} else {
				using (GraphicsPath path = Button.GetRoundRect(g, rectangle, this.CornerRadius)) {
					g.DrawPath(pen, path);
				}
			}
		}
	}

	protected virtual void DrawSelected(System.Drawing.Graphics g)
	{
		System.Drawing.RectangleF rectangle = this.centerRect;
		// Inset and pen width scale with Width/30, truncated. Width 40 gives a 1-pixel inset and a
		// 2-pixel pen; widths under 30 give no inset and a 1-pixel pen. The frame is always a
		// plain rectangle, even on a round button.
		int inset = base.Width / 30;
		rectangle.Inflate(-inset, -inset);
		using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(150, this.SelectedColor), inset + 1)) {
			g.DrawRectangle(pen, System.Drawing.Rectangle.Round(rectangle));
		}
	}

	/// <summary>
	/// For Round, the outline is an ellipse inside the rectangle; otherwise it is the GetRoundRect
	/// path, which is disposed after stroking.
	/// </summary>
	protected virtual void PaintShape(System.Drawing.Graphics g, System.Drawing.Pen p, System.Drawing.RectangleF rectangle)
	{
		if ( ShapeType == Shape.Round )
			g.DrawEllipse( p, rectangle );
		else
            using( GraphicsPath path = GetRoundRect( g, rectangle, CornerRadius ) )
                g.DrawPath( p, path );
	}

	protected virtual void PaintShape(System.Drawing.Graphics g, System.Drawing.Brush b, System.Drawing.RectangleF rectangle)
	{
		// Fill solid brush as background for button
		if ( ShapeType == Shape.Round )
			g.FillEllipse( b, rectangle );
		else
        {
            using( GraphicsPath path = GetRoundRect( g, rectangle, CornerRadius ) )
                g.FillPath( b, path );
        }
	}

	public static System.Drawing.Drawing2D.GraphicsPath GetRoundRect(System.Drawing.Graphics g, System.Drawing.RectangleF rect, float radius)
	{
		System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
		// Four quarter arcs of diameter 2*radius run clockwise: top-right, bottom-right,
		// bottom-left, top-left. Consecutive arcs are joined by straight edges, and CloseFigure
		// adds the top edge. The caller owns the returned path and must dispose it.
		float diameter = radius * 2f;
		graphicsPath.AddArc(rect.X + rect.Width - diameter, rect.Y, diameter, diameter, 270f, 90f);
		graphicsPath.AddArc(rect.X + rect.Width - diameter, rect.Y + rect.Height - diameter, diameter, diameter, 0f, 90f);
		graphicsPath.AddArc(rect.X, rect.Y + rect.Height - diameter, diameter, diameter, 90f, 90f);
		graphicsPath.AddArc(rect.X, rect.Y, diameter, diameter, 180f, 90f);
		graphicsPath.CloseFigure();
		return graphicsPath;
	}

	public static System.Drawing.RectangleF GetAlignPlacement(System.Drawing.ContentAlignment align, System.Drawing.RectangleF rect, System.Drawing.SizeF element)
	{
		// Starts at the top-left corner and moves only for right or center, and bottom or middle,
		// flags. Example: rect (0,0,39,39), a 20x10 element and MiddleCenter give x = 19.5 - 10 =
		// 9.5 and y = 19.5 - 5 = 14.5. An element wider than rect gets a negative offset instead
		// of being clipped.
		float x = rect.Left;
		float y = rect.Y;
		if ((align & (System.Drawing.ContentAlignment.TopRight | System.Drawing.ContentAlignment.MiddleRight | System.Drawing.ContentAlignment.BottomRight)) != 0) {
			x = rect.Right - element.Width;
		} else if ((align & (System.Drawing.ContentAlignment.TopCenter | System.Drawing.ContentAlignment.MiddleCenter | System.Drawing.ContentAlignment.BottomCenter)) != 0) {
			x = rect.Width / 2f - element.Width / 2f + rect.Left;
		}
		if ((align & (System.Drawing.ContentAlignment.BottomLeft | System.Drawing.ContentAlignment.BottomCenter | System.Drawing.ContentAlignment.BottomRight)) != 0) {
			y = rect.Bottom - element.Height;
		} else if ((align & (System.Drawing.ContentAlignment.MiddleLeft | System.Drawing.ContentAlignment.MiddleCenter | System.Drawing.ContentAlignment.MiddleRight)) != 0) {
			y = rect.Height / 2f - element.Height / 2f + rect.Y;
		}
		return new System.Drawing.RectangleF(x, y, element.Width, element.Height);
	}

	public new void Hide()
	{
		base.Hide();
	}

	protected override void Dispose(bool disposing)
	{
		// Disposes the components container when one exists, then lets the base control release
		// its own resources.
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.ResumeLayout(false);
	}
}
