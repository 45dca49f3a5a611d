/*
 * Composite control made of a title label, a file-name text box and a browse button backed by an
 * open-file dialog. The layout code keeps the text box stretched between the label's right edge
 * and the button, with 3-pixel gaps. Browsing copies the chosen path into the text box and then
 * raises OnSelectedFileChanged; Filter and FilterIndex pass straight through to the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace telmeren.WinForms
{
    public partial class FileSelection : UserControl
    {
        #region Events and delegates

        /// <summary>
        /// Represents the method that will handle choice event notification
        /// </summary>
        public delegate void SelectedFileChanged_EventHandler(object sender, SelectedFileChanged_EventArgs e);

        /// <summary>
        /// Occurs when the user selects file.
        /// </summary>
        public event SelectedFileChanged_EventHandler OnSelectedFileChanged;


        /// <summary>
        /// Carries the path as read from the text box right after the dialog has filled it.
        /// </summary>
        public class SelectedFileChanged_EventArgs : EventArgs
        {
            #region Fields

            private string selectedpath = string.Empty;

            #endregion

            #region Interface

            public SelectedFileChanged_EventArgs(string selectedPath)
            {
                this.selectedpath = selectedPath;
            }

            #endregion

            #region Properties

            public string SelectedPath
            {
                get { return selectedpath; }
            }

            #endregion
        }

        #endregion

        #region Interface

        public FileSelection()
            : base()
        {
            InitializeComponent();
        }

        #endregion
        #region Properties

        /// <summary>
        /// The label auto-sizes, so a new title changes its width and the text box is refitted at
        /// once. For example, a label at 3 with width 27 and the button at 430 give a text box of
        /// width 394 at left 33.
        /// </summary>
        public string Title
        {
            get
            {
                return this.lblTitle.Text;
            }
            set
            {
                this.lblTitle.Text = value;
                this.txtFileName.Width = btnBrowse.Left - (lblTitle.Left + lblTitle.Width) - 6;
                this.txtFileName.Left = lblTitle.Left + lblTitle.Width + 3;
            }
        }

        /// <summary>
        /// The getter returns whatever is in the text box, typed text included. The setter always
        /// fills the text box, but passes the value to the dialog only when it names an existing
        /// directory, and it raises no event.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.txtFileName.Text;
            }
            set
            {
                if (Directory.Exists(value))
                    this.openFileDlg.FileName = value;
                this.txtFileName.Text = value;
            }
        }

        public string Filter
        {
            get
            {
                return openFileDlg.Filter;
            }
            set
            {
                openFileDlg.Filter = value;
            }
        }

        /// <summary>
        /// OpenFileDialog counts filter entries from 1.
        /// </summary>
        public int FilterIndex
        {
            get
            {
                return openFileDlg.FilterIndex;
            }
            set
            {
                openFileDlg.FilterIndex = value;
            }
        }

        #endregion
    	#region Events

        /// <summary>
        /// Besides refitting the text box width, this matches the button's height and top to the
        /// text box, whose height follows its font.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.txtFileName.Width = btnBrowse.Left - (lblTitle.Left + lblTitle.Width) - 6;
            this.txtFileName.Left = lblTitle.Left + lblTitle.Width + 3;
            this.btnBrowse.Height = txtFileName.Height;
            this.btnBrowse.Top = txtFileName.Top;
        }

        /// <summary>
        /// The button is anchored to the right edge and moves on resize, so the text box is
        /// stretched again to fill the gap.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.txtFileName.Width = btnBrowse.Left - (lblTitle.Left + lblTitle.Width) - 6;
            this.txtFileName.Left = lblTitle.Left + lblTitle.Width + 3;
        }

        #region Controls

	    private void btnBrowse_Click(object sender, EventArgs e)
	    {
            // Cancelling leaves the text and the dialog as they were and raises no event.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                // The event fires only for a path chosen in the dialog, not for typed text or the
                // FileName setter.
                txtFileName.Text = openFileDlg.FileName;
                if (OnSelectedFileChanged != null)
                    OnSelectedFileChanged(this, new SelectedFileChanged_EventArgs(txtFileName.Text));
            }
	    }
	    #endregion
	    #endregion
    }

}
