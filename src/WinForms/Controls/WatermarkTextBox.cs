/*
 * Wraps a TextBox so that setting WatermarkText sends the string to the native edit control
 * through a user32 SendMessage call, with 0 as wParam and the text as a wide-string lParam. The
 * getter returns only the stored copy; it does not read anything back from the native control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace telmeren.WinForms.Controls
{
    public class WatermarkTextBox : TextBox
    {
        private string _watermarkText;

        #region internal

        // Internal use only
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        /// <summary>
        /// Reading Handle creates the native window if it does not exist yet, so the message has a
        /// target even before the control is shown.
        /// </summary>
        private void SetWatermark(string watermark)
        {
            SendMessage(this.Handle, 0x1501, 0, watermark);
        }
        #endregion

        public WatermarkTextBox() : base()
        {
        }

        #region Properties

        /// <summary>
        /// Watermark text property
        /// Rerender control.
        /// </summary>
        public string WatermarkText
        {
            get { return _watermarkText; }
            set
            {
                _watermarkText = value;
                this.SetWatermark(_watermarkText);
            }
        }
        #endregion
    }
}
