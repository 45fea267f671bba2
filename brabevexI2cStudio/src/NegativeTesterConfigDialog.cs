/*
 * A dialog that edits a NegativeTesterValues object. The Values setter loads its fields into the
 * controls, the OK handler writes the controls back into that same object, and Reset reloads the
 * controls from it, discarding unsaved edits.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class NegativeTesterConfigDialog : Form
    {
        private NegativeTesterValues m_values;

        public NegativeTesterConfigDialog()
        {
            InitializeComponent();

            m_values = new NegativeTesterValues();
        }

        public brabevex.I2cApi.DotNet.BoardRemote.Schedulers SchedulerList
        {
            set { m_tracer_selection.SchedulerList = value; }
        }

        public NegativeTesterValues Values
        {
            get { return m_values; }
            set
            {
                m_report_dir_input.Text = value.ReportDirectory;
                // If SelectBoard throws ArgumentException, the board choice stays as it was and
                // the other fields still load.
                try { if (value.Tracer != null) m_tracer_selection.SelectBoard(value.Tracer); }
                catch (ArgumentException) { }
                // Maps master codes 8, 10, 12 and 14 to the four combo items; for example, code 12
                // gives index 2.
                m_master_code_combobox.SelectedIndex = (value.HighSpeedMasterCode - 8) / 2;
                
                m_values = value;
            }
        }

        #region UI Event Handlers
        private void m_report_dir_button_Click(object sender, EventArgs e)
        {
            m_folder_browse_dialog.SelectedPath = m_report_dir_input.Text;
            m_folder_browse_dialog.ShowDialog();
            m_report_dir_input.Text = m_folder_browse_dialog.SelectedPath;
        }

        private void m_ok_button_Click(object sender, EventArgs e)
        {
            m_values.ReportDirectory = m_report_dir_input.Text;
            m_values.Tracer = m_tracer_selection.GetHardwareInfo();
            // Inverse of the setter's mapping: index 3 gives code 14.
            m_values.HighSpeedMasterCode = (byte)(m_master_code_combobox.SelectedIndex * 2 + 8);
        }

        private void m_reset_button_Click(object sender, EventArgs e)
        {
            Values = m_values;
        }
        #endregion
    }
}
