using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Dialog to display the progress of any process.
    /// </summary>
    public partial class ProgressDialog : Form
    {
        /// <summary>
        /// Event that occurs when cancel button was clicked.
        /// </summary>
        public event EventHandler Cancel;

        /// <summary>
        /// Creates a <see cref="ProgressDialog"/> object.
        /// </summary>
        public ProgressDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the current progress of the process.
        /// </summary>
        public int ProgressInPercent
        {
            // The value must lie within the bar's Minimum..Maximum, otherwise ProgressBar throws
            // ArgumentOutOfRangeException.
            get { return m_pb_bar.Value; }
            set { m_pb_bar.Value = value; }
        }

        /// <summary>
        /// Gets or sets the progress text.
        /// </summary>
        public string ProgressText
        {
            get { return m_lbl_text.Text; }
            set { m_lbl_text.Text = value; }
        }

        /// <summary>
        /// Gets or sets a value if the cancel button is visible.
        /// </summary>
        public bool CancelButtonVisible
        {
            get { return m_btn_cancel.Visible; }
            set { m_btn_cancel.Visible = value; }
        }

        /// <summary>
        /// Wired to the cancel button's Click event, so Escape (via CancelButton) raises it too.
        /// The button's DialogResult also closes a modal dialog.
        /// </summary>
        protected void OnCancel(object sender, EventArgs args)
        {
            if (Cancel != null)
            {
                // Passes the dialog as sender, not the button.
                Cancel(this, EventArgs.Empty);
            }
        }
    }
}
