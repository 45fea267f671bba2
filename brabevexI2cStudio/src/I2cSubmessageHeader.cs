using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Headline of one I2C sub message in the I2C command form: names the sub message and offers
    /// buttons to add a transmit or receive sub message after it and to delete it. In ADD state
    /// it stands for no sub message and offers only the add buttons.
    /// </summary>
    public class I2cSubmessageHeader : UserControl
    {
        public event EventHandler SubmessageDelete;
        public event EventHandler SubmessageRxAdded;
        public event EventHandler SubmessageTxAdded;

        private readonly Label m_lbl_title;
        private readonly Button m_btn_add_tx;
        private readonly Button m_btn_add_rx;
        private readonly Button m_btn_delete;
        private I2cInputType m_header_state;
        private int m_submessage_index;
        private bool m_number_visible;

        public I2cSubmessageHeader()
        {
            m_lbl_title = new Label();
            m_btn_add_tx = new Button();
            m_btn_add_rx = new Button();
            m_btn_delete = new Button();

            m_lbl_title.AutoSize = true;
            m_lbl_title.Location = new Point(0, 5);
            m_btn_add_tx.Text = "+ TX";
            m_btn_add_rx.Text = "+ RX";
            m_btn_delete.Text = Language.IsGerman ? "Löschen" : "Delete";
            int x = 150;
            foreach (Button button in new Button[] { m_btn_add_tx, m_btn_add_rx, m_btn_delete })
            {
                button.Location = new Point(x, 0);
                button.Size = new Size(56, 23);
                x += 60;
                Controls.Add(button);
            }
            m_btn_add_tx.Click += delegate { if (SubmessageTxAdded != null) SubmessageTxAdded(this, EventArgs.Empty); };
            m_btn_add_rx.Click += delegate { if (SubmessageRxAdded != null) SubmessageRxAdded(this, EventArgs.Empty); };
            m_btn_delete.Click += delegate { if (SubmessageDelete != null) SubmessageDelete(this, EventArgs.Empty); };
            Controls.Add(m_lbl_title);
            Size = new Size(x, 25);

            m_number_visible = true;
            HeaderState = I2cInputType.ADD;
        }

        public I2cInputType HeaderState
        {
            get { return m_header_state; }
            set
            {
                m_header_state = value;
                m_btn_delete.Visible = (value != I2cInputType.ADD);
                UpdateTitle();
            }
        }

        public int SubmessageIndex
        {
            get { return m_submessage_index; }
            set
            {
                m_submessage_index = value;
                UpdateTitle();
            }
        }

        public bool SubmessageNumberVisible
        {
            get { return m_number_visible; }
            set
            {
                m_number_visible = value;
                UpdateTitle();
            }
        }

        public bool DeleteEnabled
        {
            get { return m_btn_delete.Enabled; }
            set { m_btn_delete.Enabled = value; }
        }

        private void UpdateTitle()
        {
            string title;
            switch (m_header_state)
            {
                case I2cInputType.TX:
                    title = Language.IsGerman ? "Senden (TX)" : "Transmit (TX)";
                    break;
                case I2cInputType.RX:
                    title = Language.IsGerman ? "Empfangen (RX)" : "Receive (RX)";
                    break;
                default:
                    title = Language.IsGerman ? "Neue Teilnachricht" : "New sub message";
                    break;
            }
            m_lbl_title.Text = m_number_visible ? string.Format("{0}: {1}", m_submessage_index + 1, title) : title;
        }
    }
}
