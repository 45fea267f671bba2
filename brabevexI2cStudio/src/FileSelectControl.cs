/*
 * Shows a path text box docked beside a narrow browse button that opens an OpenFileDialog seeded
 * with the current text. Typing in the box or picking a file raises FileSelectionChanged through
 * the text box's TextChanged event. When code assigns FilePath, the m_updating flag keeps that
 * event from being raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// A file path with a button that picks the file in an open file dialog. Every change of the
    /// path raises FileSelectionChanged.
    /// </summary>
    public class FileSelectControl : UserControl
    {
        public event EventHandler FileSelectionChanged;

        private readonly TextBox m_txt_path;
        private readonly Button m_btn_browse;
        /// <summary>
        /// True only while the FilePath setter writes the text, so that this write raises no
        /// FileSelectionChanged.
        /// </summary>
        private bool m_updating;

        public FileSelectControl()
        {
            m_txt_path = new TextBox();
            m_btn_browse = new Button();
            m_btn_browse.Text = "...";
            m_btn_browse.Dock = DockStyle.Right;
            m_btn_browse.Width = 30;
            m_txt_path.Dock = DockStyle.Fill;
            m_txt_path.TextChanged += new EventHandler(m_txt_path_TextChanged);
            m_btn_browse.Click += new EventHandler(m_btn_browse_Click);
            Controls.Add(m_txt_path);
            Controls.Add(m_btn_browse);
            // The control is one text box high, and the right-docked button stretches to that same
            // height.
            Size = new Size(200, m_txt_path.Height);
        }

        /// <summary>
        /// The selected file; setting it raises no event.
        /// </summary>
        public string FilePath
        {
            get { return m_txt_path.Text; }
            set
            {
                m_updating = true;
                try
                {
                    // A null path is shown as an empty text box. The finally block clears the flag
                    // even if the write throws.
                    m_txt_path.Text = value ?? string.Empty;
                }
                finally
                {
                    m_updating = false;
                }
            }
        }

        private void m_txt_path_TextChanged(object sender, EventArgs e)
        {
            if (!m_updating && FileSelectionChanged != null)
            {
                FileSelectionChanged(this, EventArgs.Empty);
            }
        }

        private void m_btn_browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.FileName = m_txt_path.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Written straight to the text box rather than through FilePath, so a picked
                    // file does raise FileSelectionChanged. A cancelled dialog leaves the path
                    // unchanged.
                    m_txt_path.Text = dialog.FileName;
                }
            }
        }
    }
}
