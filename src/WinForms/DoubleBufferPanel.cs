/*
 * Panel that paints through an off-screen buffer. The constructor turns on double buffering and
 * styles that make the control itself do all painting, background included, during WM_PAINT.
 */
using System.Windows.Forms;

namespace telmeren.WinForms 
{
    public class DoubleBufferPanel : Panel 
    {
        #region Fields

		private bool flickerFree = true;

		#endregion

		#region Interface

		public DoubleBufferPanel() : base() 
		{
			this.DoubleBuffered = true;

            SetStyle(ControlStyles.UserPaint |
                      ControlStyles.AllPaintingInWmPaint |
                      ControlStyles.OptimizedDoubleBuffer, true);
            // Applies the new styles to a window handle that already exists.
            UpdateStyles();
        }
		#endregion

        #region Properties

		protected override CreateParams CreateParams 
		{
			get 
			{	
                return base.CreateParams;
			}
		}
    
		#endregion

		#region Events

		protected override void OnPaintBackground(PaintEventArgs e) 
		{
			if (flickerFree)
				base.OnPaintBackground(e);
        }
		#endregion
    }
}
