using System;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Windows Form component that is able to display a rtf string and a predefined icon.
    /// </summary>
    public partial class RtfMessageBox : Form
    {
        /// <summary>
        /// Raised when a link has been clicked within a rich text box.
        /// </summary>
        public EventHandler<LinkClickedEventArgs> LinkClicked;

        /// <summary>
        /// Creates a Message Box which uses a rich text format.
        /// </summary>
        public RtfMessageBox()
        {
            InitializeComponent();
            // Set here so the box always shows an image even if the caller never sets an icon.
            MessageBoxIcon = MessageBoxIcon.Asterisk;
        }

        /// <summary>
        /// Sets the MessageBoxIcon.
        /// </summary>
        public MessageBoxIcon MessageBoxIcon
        {
            set
            {
                Image image;
                // Error and Stop share Hand's value, Information shares Asterisk's, and Warning
                // shares Exclamation's, so they map here too. Question and None throw.
                switch (value)
                {
                    case MessageBoxIcon.Hand:
                        image = SystemIcons.Error.ToBitmap();
                        break;
                    case MessageBoxIcon.Asterisk:
                        image = SystemIcons.Information.ToBitmap();
                        break;
                    case MessageBoxIcon.Exclamation:
                        image = SystemIcons.Warning.ToBitmap();
                        break;
                    default:
                        throw new ArgumentException( Language.IsGerman ? "Dieses Icon wird nicht unterstützt" : "This icon is not supported." );
                }
                m_picture_box.Image = image;
                m_picture_box.Size = image.Size;
            }
        }

        /// <summary>
        /// Gets or sets the message to display.
        /// </summary>
        public string Message
        {
            get { return m_rtf_box.Text; }
            // Plain text replaces any RTF formatting already shown.
            set { m_rtf_box.Text = value; }
        }

        /// <summary>
        /// Gets or sets the message in rtf format to display.
        /// </summary>
        public string RtfMessage
        {
            get { return m_rtf_box.Rtf; }
            // The string must be valid RTF, otherwise RichTextBox throws ArgumentException.
            set { m_rtf_box.Rtf = value; }
        }

        private void m_rtf_box_LinkClicked( object sender, LinkClickedEventArgs e )
        {
            if( LinkClicked != null )
            {
                LinkClicked( this, e );
            }
            // Clicking a link also dismisses the box. When shown modally, DialogResult becomes
            // Cancel rather than OK.
            Close();
        }
    }
}
