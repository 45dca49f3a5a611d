/*
 * Turns Button into a toggle: each click flips Selected after the normal click handling. Fill and
 * border are suppressed, so only the image, selection frame, hover ring, gloss and text are drawn.
 */
using System.ComponentModel;

namespace telmeren.WinForms.Controls;

public class CheckButton : Button
{
	private System.ComponentModel.IContainer components;

	public CheckButton()
	{
	}

	protected override void OnClick(System.EventArgs e)
	{
		base.OnClick(e);
		base.Selected = !base.Selected;
	}

	protected override void DrawCenter(System.Drawing.Graphics g)
	{
	}

	protected override void DrawBorder(System.Drawing.Graphics g)
	{
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
}
