/*
 * Shows a dialog whose text box is filled once, when the form loads, from a CustomerSetupInfo
 * built from the SchedulerList the caller sets. SchedulerList must be set before the form is
 * shown, because OnLoad reads it only at that point. The copy button puts the current text on the
 * clipboard.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Help > About: the logo with version and expiry, and the setup information of this computer,
    /// the studio and the I2C interfaces of the schedulers (as sent to technical support), which
    /// can be copied to the clipboard.
    /// </summary>
    public class AboutBox : Form
    {
        private I2cStudioLogo m_logo;
        private TextBox m_txt_setup_info;
        private Button m_btn_copy;
        private Button m_btn_ok;

        public AboutBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The schedulers whose I2C interfaces the setup information lists
        /// </summary>
        public BoardRemote.Schedulers SchedulerList { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The wait cursor covers building the setup text, and the finally block restores it
            // even when that throws. Such an error is only logged, and the box stays empty.
            Cursor = Cursors.WaitCursor;
            try
            {
                CustomerSetupInfo setup_info = new CustomerSetupInfo();
                setup_info.SchedulerList = SchedulerList;
                m_txt_setup_info.Text = setup_info.ToString();
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void m_btn_copy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(m_txt_setup_info.Text);
            }
            catch (Exception ex)
            {
                // Unlike a load error, a clipboard failure is also shown to the user.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
        }

        private void InitializeComponent()
        {
            m_logo = new I2cStudioLogo();
            m_txt_setup_info = new TextBox();
            m_btn_copy = new Button();
            m_btn_ok = new Button();
            TableLayoutPanel tlp_main = new TableLayoutPanel();
            SuspendLayout();

            m_logo.Anchor = AnchorStyles.Top;
            m_txt_setup_info.Multiline = true;
            m_txt_setup_info.ReadOnly = true;
            m_txt_setup_info.ScrollBars = ScrollBars.Both;
            m_txt_setup_info.WordWrap = false;
            m_txt_setup_info.Dock = DockStyle.Fill;
            m_txt_setup_info.Name = "m_txt_setup_info";
            m_btn_copy.Text = Language.IsGerman ? "&Kopieren" : "&Copy";
            m_btn_copy.Name = "m_btn_copy";
            m_btn_copy.AutoSize = true;
            m_btn_copy.Click += new EventHandler(m_btn_copy_Click);
            m_btn_ok.Text = "OK";
            m_btn_ok.Name = "m_btn_ok";
            m_btn_ok.DialogResult = DialogResult.OK;
            m_btn_ok.Anchor = AnchorStyles.Right;

            tlp_main.Dock = DockStyle.Fill;
            tlp_main.ColumnCount = 2;
            tlp_main.RowCount = 3;
            tlp_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tlp_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tlp_main.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp_main.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            tlp_main.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlp_main.Controls.Add(m_logo, 0, 0);
            tlp_main.SetColumnSpan(m_logo, 2);
            tlp_main.Controls.Add(m_txt_setup_info, 0, 1);
            tlp_main.SetColumnSpan(m_txt_setup_info, 2);
            tlp_main.Controls.Add(m_btn_copy, 0, 2);
            tlp_main.Controls.Add(m_btn_ok, 1, 2);

            AcceptButton = m_btn_ok;
            CancelButton = m_btn_ok;
            ClientSize = new System.Drawing.Size(540, 620);
            Controls.Add(tlp_main);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AboutBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = (Language.IsGerman ? "Über " : "About ") + Application.ProductName;
            ResumeLayout(false);
        }
    }
}
