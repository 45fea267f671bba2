/*
 * Provides the time viewer's print settings panel. It shows channel checkboxes only for keys that
 * exist in the configuration it receives. It also offers on/off options for messages, cursors,
 * info box and legend, plus a resolution combo. Each change is written into a private preview
 * configuration, keyed by the checkbox Tag or by "zoomfactor", and the base class is then asked to
 * refresh the preview. Print preview events go to the TimeViewerControl, which renders from
 * PreviewConfig, and the page count is shown in the status label. Finish copies the preview into
 * Configuration only when the changes are accepted.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using brabevex.I2cApi.DotNet;
using System.Drawing.Printing;

#endregion

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Configuration control for the print function of the time viewer.
    /// </summary>
    public class TimeViewerConfigPrintControl : PrintConfigControl
    {
        #region Own members

        /// <summary>
        /// A list of all test pin checkboxes.
        /// </summary>
        private List<CheckBox> m_testpin_chk_box_list;

        /// <summary>
        /// Reference to the constructing TimeViewerControl.
        /// </summary>
        private TimeViewerControl m_tv_control;

        /// <summary>
        /// The factor by which the currently selected time interval is bigger/smaller than the reference time interval
        /// </summary>
        private int m_zoomfactor;

        /// <summary>
        /// Combo index that matches the hardware timestamp timebase. InitSolutionBox sets it to 17,
        /// plus or minus the number of halvings or doublings that bring the timebase to
        /// REFERENCE_TIMEBASE. The zoom factor is measured from this index.
        /// </summary>
        private int m_reference_factor;

        /// <summary>
        /// Reference time base for comboBox
        /// </summary>
        private const uint REFERENCE_TIMEBASE = 12000000;

        /// <summary>
        /// Reference to the parent's hardware info.
        /// </summary>
        private I2cApi.DotNet.HardwareInfo m_hwinfo;

        private I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        private I2cApi.DotNet.DorlenexTraceFormatter m_dorlenex_trace_formatter;
        private I2cApi.DotNet.DorlenexTraceValueList m_msgs;

        /// <summary>
        /// A copy of the configuration storage at the time the user opened the print configuration dialog for the time viewer.
        /// </summary>
        private ConfigurationStorage m_current_config;

        #endregion

        #region Construction

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public TimeViewerConfigPrintControl(
            I2cApi.DotNet.DorlenexTraceValueList msgs,
            I2cApi.DotNet.DorlenexMap dorlenex_map,
            I2cApi.DotNet.HardwareInfo hw_info,
            I2cApi.DotNet.DorlenexTraceFormatter dorlenex_trace_formatter,
            ConfigurationStorage config_storage,
            TimeViewerControl tv_control)
            : base()
        {
            // The step order matters. InitSolutionBox and InitControls set the combo and
            // checkboxes, which can raise handlers that write into m_current_config, so that field
            // must already be set when they run.
            m_dorlenex_trace_formatter = dorlenex_trace_formatter;
            m_msgs = msgs;
            m_dorlenex_map = dorlenex_map;
            m_hwinfo = hw_info;
            m_tv_control = tv_control;

            // A new storage owned by this control. It receives the user's choices only when Finish
            // is called with ACCEPT_CONFIG_CHANGES.
            Configuration = new ConfigurationStorage(this, new Version(1, 0));


            if (m_current_config == null)
            {
                // m_current_config is always null at this point, so a clone is always made. It
                // gives the handlers a target during setup, and InitControls replaces it later.
                m_current_config = (ConfigurationStorage)config_storage.Clone();
            }

            InitializeComponent();

            InitSolutionBox();

            // The index in this list maps to the key "tst_i" in InitControls, so the order of the
            // boxes must stay tst_0, tst_1, tst_2. The list must be filled before InitControls
            // iterates over it.
            m_testpin_chk_box_list = new List<CheckBox>();
            m_testpin_chk_box_list.Add(m_chk_tst_0);
            m_testpin_chk_box_list.Add(m_chk_tst_1);
            m_testpin_chk_box_list.Add(m_chk_tst_2);

            // Runs after InitSolutionBox, so any zoom factor computed when the default combo entry
            // was selected is ready when InitControls stores "zoomfactor".
            InitControls(config_storage);

            if (Language.IsGerman)
            {
                Name = "Signal-Ansicht";
            }
            else
            {
                Name = "Time View";
            }
        }

        /// <summary>
        /// Overrides the base to change the configuration to the preview one, if requested.
        /// </summary>
        /// <param name="config_changes">Whether the changes were accepted or not.</param>
        public override void Finish(AcceptDiscard config_changes)
        {
            base.Finish(config_changes);

            // On discard, Configuration stays as it was. On accept, it gets a separate clone, so
            // later edits to the preview do not reach it.
            if (config_changes == AcceptDiscard.ACCEPT_CONFIG_CHANGES)
            {
                Configuration = (ConfigurationStorage)m_current_config.Clone();
            }
        }

        /// <summary>
        /// Gets the preview configuration. May be changed by the user.
        /// </summary>
        public ConfigurationStorage PreviewConfig
        {
            // Returns the live preview object rather than a copy, so changes made through it alter
            // the preview directly.
            get { return m_current_config; }
        }

        public ulong StartTimestamp { get; set; }

        public ulong EndTimestamp { get; set; }

        #endregion

        #region Auxillary

        /// <summary>
        /// Initializes configuration control values from the config storage.
        /// </summary>
        /// <param name="config">The configuration to use for initialization.</param>
        private void InitControls(ConfigurationStorage config)
        {
            // Whether the key exists decides whether the box is shown. A channel that is missing
            // from the configuration gets a hidden, unchanged box.
            if (config.Values.ContainsKey("adc_sda"))
            {
                m_chk_adc_sda.Visible = true;
                m_chk_adc_sda.Checked = config.GetValue<bool>("adc_sda");
            }
            else
            {
                m_chk_adc_sda.Visible = false;
            }

            if (config.Values.ContainsKey("adc_scl"))
            {
                m_chk_adc_scl.Visible = true;
                m_chk_adc_scl.Checked = config.GetValue<bool>("adc_scl");
            }
            else
            {
                m_chk_adc_scl.Visible = false;
            }

            // Box i is shown and checked according to the key "tst_i", for example index 2 and
            // "tst_2".
            for (int i = 0; i < m_testpin_chk_box_list.Count; i++)
            {
                if (config.Values.ContainsKey(String.Format("tst_{0}", i)))
                {
                    m_testpin_chk_box_list[i].Visible = true;
                    m_testpin_chk_box_list[i].Checked = config.GetValue<bool>(String.Format("tst_{0}", i));
                }
                else
                {
                    m_testpin_chk_box_list[i].Visible = false;
                }
            }

            // Replaces the constructor's clone with a new one from the same configuration. Any
            // values the handlers wrote into the old clone while the boxes were being set are
            // dropped.
            m_current_config = (ConfigurationStorage)config.Clone();

            // The four print options always start enabled, whatever the configuration held.
            // Setting Checked afterwards can raise the handler, which stores the same true value
            // again.
            m_current_config.Values.Add("messages", true);
            m_chk_msgs.Checked = true;
            m_current_config.Values.Add("cursors", true);
            m_chk_cursors.Checked = true;
            m_current_config.Values.Add("info_box", true);
            m_chk_info.Checked = true;
            m_current_config.Values.Add("legend", true);
            m_chk_legend.Checked = true;
            m_current_config.Values.Add("zoomfactor", m_zoomfactor);
        }

        private void InitSolutionBox()
        {
            // Doubles from 1 Hz up to 65536 and stops, because 131072 is not below 100000. That
            // gives 17 entries, from "1 Hz" to "65.536 kHz", at indices 0 to 16.
            for (float sample = 1; sample < 100000; sample *= 2)
            {
                m_cmb_solution.Items.Add(GetStringFromFloat(sample));
            }

            // Diese Umschwenken bewirkt, dass auch der Wert 100'000 in das ComboBox kommt.
            // Ohne diese Umschwenkung würde der Wert 100'000 bei einem vorhandenen ComboBox-Wert von 6.4MHz weggelassen werden.
            // Sonst würde der Wert 100'000 aus irgendeinem Grund (wegen Umschwenkung im 2er-Potenzen-Ablauf) fehlen.
            float sample_temp = 100000;
            int ref_pos;
            int powerOfTwo = 0;
            // counter starts at the timebase and is shifted until it reaches or crosses
            // REFERENCE_TIMEBASE, with powerOfTwo counting the shifts.
            uint counter = m_hwinfo.TimestampTimebase;

            // Example: a 48 MHz timebase halves to 24 MHz and then 12 MHz, so powerOfTwo is 2 and
            // m_reference_factor is 17 + 2 = 19.
            if (m_hwinfo.TimestampTimebase > REFERENCE_TIMEBASE)
            {
                do
                {
                    counter = counter >> 1;
                    powerOfTwo++;
                } while (counter > REFERENCE_TIMEBASE);

                m_reference_factor = m_cmb_solution.Items.Count + powerOfTwo;
            }
            else
            {
                // Example: a 3 MHz timebase doubles to 6 MHz and then 12 MHz, so powerOfTwo is 2
                // and m_reference_factor is 17 - 2 = 15. An equal timebase gives 17.
                if (m_hwinfo.TimestampTimebase < REFERENCE_TIMEBASE)
                {
                    do
                    {
                        counter = counter << 1;
                        powerOfTwo++;
                    } while (counter < REFERENCE_TIMEBASE);

                    m_reference_factor = m_cmb_solution.Items.Count - powerOfTwo;
                }
                else
                {
                    m_reference_factor = m_cmb_solution.Items.Count;
                }
            }

            // Always 17 + 2 = 19, whatever the timebase. After the second loop, index 19 is the
            // "400 kHz" entry.
            ref_pos = m_cmb_solution.Items.Count + 2;

            // Adds 100 kHz, 200 kHz, 400 kHz and so on up to 51.2 MHz, stopping before 102.4 MHz.
            // That gives 10 entries at indices 17 to 26.
            for (float sample = sample_temp; sample < 60000000; sample *= 2)
            {
                m_cmb_solution.Items.Add(GetStringFromFloat(sample));
            }

            //SelectedIndex auf Referenzwert setzen
            m_cmb_solution.SelectedIndex = ref_pos;
        }

        private string GetStringFromFloat(float sample)
        {
            string temp;

            // Chooses the largest unit in which the value is at least 1. Example: 6400000 gives
            // "6.4 MHz" and 1024 gives "1.024 kHz". The number is formatted with the current
            // culture, so the decimal separator can differ.
            if ((sample / 1000000) >= 1)
            {
                temp = String.Format("{0} MHz", sample / 1000000);
            }
            else if ((sample / 1000) >= 1)
            {
                temp = String.Format("{0} kHz", sample / 1000);
            }
            else
            {
                temp = String.Format("{0} Hz", sample);
            }

            return temp;
        }

        /// <summary>
        /// Updates the config with checkbox mode.
        /// </summary>
        /// <param name="chk_box">The checkbox to configure.</param>
        /// <param name="mode">The data mode to configure.</param>
        private void UpdateConfiguration(CheckBox chk_box, TraceDataExportBase.DataMode mode)
        {
            // A null checkbox changes nothing. Otherwise only a preview refresh is requested.
            if (chk_box == null)
            {
                return;
            }

            OnPreviewUpdateNecessary();
        }


        #endregion

        #region Printing

        /// <summary>
        /// Called from base for changes to page settings.
        /// </summary>
        /// <param name="e"></param>
        public override void PreviewQueryPageSettings(System.Drawing.Printing.QueryPageSettingsEventArgs e)
        {
            // Page settings, the start and end of printing, and each page are all handled by the
            // TimeViewerControl.
            m_tv_control.QueryPageSettings(e);
        }

        public override void PreviewBeginPrint(PrintEventArgs e)
        {
            m_tv_control.BeginPrint(e);
        }

        public override void PreviewEndPrint(PrintEventArgs e)
        {
            m_tv_control.EndPrint(e);
        }

        public override void PreviewPrintPage(PrintPageEventArgs e)
        {
            // Recomputed on every page event from the current PreviewConfig and the margins, so
            // the status label follows the latest settings.
            int pages = m_tv_control.CalculateNumberOfPages(PreviewConfig, e.MarginBounds);

            string[] englishPage = new string[] { "page", "pages" };
            string[] deutschPage = new string[] { "Seite", "Seiten" };
            string[] usePage = new string[deutschPage.Length];

            if (Language.IsGerman)
            {
                Array.Copy(deutschPage, usePage, deutschPage.Length);
            }
            else
            {
                Array.Copy(englishPage, usePage, englishPage.Length);
            }

            // Chooses the singular or plural word. Example: 1 gives "1 page" and 3 gives "3
            // pages", or "Seite" and "Seiten" in German.
            if (pages == 1)
            {
                m_lbl_status.Text = "1 " + usePage[0];
            }
            else
            {
                m_lbl_status.Text = String.Format("{0} " + usePage[1], pages);
            }

            // The page is drawn only after the status label has been updated.
            m_tv_control.PrintPage(e);
        }

        #endregion

        /// <summary>
        /// Handles the CheckedChanged event of all checkboxes.
        /// </summary>
        private void m_chk_box_CheckedChanged(object sender, EventArgs e)
        {
            // The Tag set in InitializeComponent is the configuration key: "messages", "tst_0" to
            // "tst_2", "adc_sda", "adc_scl", "cursors", "info_box" or "legend". The new checked
            // state is stored under that key.
            string pin = (string)((CheckBox)sender).Tag;
            m_current_config.Values[pin] = ((CheckBox)sender).Checked;

            OnPreviewUpdateNecessary();
        }

        private void m_cmb_solution_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: with a 12 MHz timebase, m_reference_factor is 17, so the default index 19
            // gives 19 - 17 - 4 = -2. Each step down the list lowers the factor by one.
            m_zoomfactor = m_cmb_solution.SelectedIndex - m_reference_factor - 4;

            m_current_config.Values["zoomfactor"] = m_zoomfactor;
            OnPreviewUpdateNecessary();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources. It is disposed only on an explicit
            // dispose, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-created controls. Each checkbox's Tag holds the configuration key that
        /// m_chk_box_CheckedChanged writes.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox m_grp_channels;
        private CheckBox m_chk_adc_sda;
        private CheckBox m_chk_msgs;
        private GroupBox m_grp_print_solution;
        private TableLayoutPanel m_tlp_channels;
        private TableLayoutPanel m_tlp_main;
        private TableLayoutPanel m_tlp_solution;
        private Label m_lbl_start_msg;
        private ComboBox m_cmb_solution;
        private CheckBox m_chk_adc_scl;
        private CheckBox m_chk_tst_0;
        private CheckBox m_chk_tst_1;
        private GroupBox m_grp_misc;
        private CheckBox m_chk_tst_2;
        private TableLayoutPanel m_tlp_misc;
        private GroupBox m_grp_status;
        private Label m_lbl_status;
        private CheckBox m_chk_cursors;
        private CheckBox m_chk_info;
        private CheckBox m_chk_legend;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeViewerConfigPrintControl));
            this.m_grp_channels = new GroupBox();
            this.m_tlp_channels = new TableLayoutPanel();
            this.m_chk_msgs = new CheckBox();
            this.m_chk_tst_0 = new CheckBox();
            this.m_chk_tst_1 = new CheckBox();
            this.m_chk_tst_2 = new CheckBox();
            this.m_chk_adc_sda = new CheckBox();
            this.m_chk_adc_scl = new CheckBox();
            this.m_grp_print_solution = new GroupBox();
            this.m_tlp_solution = new TableLayoutPanel();
            this.m_lbl_start_msg = new Label();
            this.m_cmb_solution = new ComboBox();
            this.m_tlp_main = new TableLayoutPanel();
            this.m_grp_misc = new GroupBox();
            this.m_tlp_misc = new TableLayoutPanel();
            this.m_chk_cursors = new CheckBox();
            this.m_chk_info = new CheckBox();
            this.m_chk_legend = new CheckBox();
            this.m_grp_status = new GroupBox();
            this.m_lbl_status = new Label();
            this.m_grp_channels.SuspendLayout();
            this.m_tlp_channels.SuspendLayout();
            this.m_grp_print_solution.SuspendLayout();
            this.m_tlp_solution.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_misc.SuspendLayout();
            this.m_tlp_misc.SuspendLayout();
            this.m_grp_status.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grp_channels
            // 
            resources.ApplyResources(this.m_grp_channels, "m_grp_channels");
            this.m_grp_channels.Controls.Add(this.m_tlp_channels);
            this.m_grp_channels.Name = "m_grp_channels";
            this.m_grp_channels.TabStop = false;
            // 
            // m_tlp_channels
            // 
            resources.ApplyResources(this.m_tlp_channels, "m_tlp_channels");
            this.m_tlp_channels.Controls.Add(this.m_chk_msgs, 0, 0);
            this.m_tlp_channels.Controls.Add(this.m_chk_tst_0, 1, 0);
            this.m_tlp_channels.Controls.Add(this.m_chk_tst_1, 1, 1);
            this.m_tlp_channels.Controls.Add(this.m_chk_tst_2, 1, 2);
            this.m_tlp_channels.Controls.Add(this.m_chk_adc_sda, 0, 1);
            this.m_tlp_channels.Controls.Add(this.m_chk_adc_scl, 0, 2);
            this.m_tlp_channels.Name = "m_tlp_channels";
            // 
            // m_chk_msgs
            // 
            resources.ApplyResources(this.m_chk_msgs, "m_chk_msgs");
            this.m_chk_msgs.Name = "m_chk_msgs";
            this.m_chk_msgs.Tag = "messages";
            this.m_chk_msgs.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_tst_0
            // 
            resources.ApplyResources(this.m_chk_tst_0, "m_chk_tst_0");
            this.m_chk_tst_0.Name = "m_chk_tst_0";
            this.m_chk_tst_0.Tag = "tst_0";
            this.m_chk_tst_0.UseVisualStyleBackColor = true;
            this.m_chk_tst_0.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_tst_1
            // 
            resources.ApplyResources(this.m_chk_tst_1, "m_chk_tst_1");
            this.m_chk_tst_1.Name = "m_chk_tst_1";
            this.m_chk_tst_1.Tag = "tst_1";
            this.m_chk_tst_1.UseVisualStyleBackColor = true;
            this.m_chk_tst_1.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_tst_2
            // 
            resources.ApplyResources(this.m_chk_tst_2, "m_chk_tst_2");
            this.m_chk_tst_2.Name = "m_chk_tst_2";
            this.m_chk_tst_2.Tag = "tst_2";
            this.m_chk_tst_2.UseVisualStyleBackColor = true;
            this.m_chk_tst_2.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_adc_sda
            // 
            resources.ApplyResources(this.m_chk_adc_sda, "m_chk_adc_sda");
            this.m_chk_adc_sda.Name = "m_chk_adc_sda";
            this.m_chk_adc_sda.Tag = "adc_sda";
            this.m_chk_adc_sda.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_adc_scl
            // 
            resources.ApplyResources(this.m_chk_adc_scl, "m_chk_adc_scl");
            this.m_chk_adc_scl.Name = "m_chk_adc_scl";
            this.m_chk_adc_scl.Tag = "adc_scl";
            this.m_chk_adc_scl.UseVisualStyleBackColor = true;
            this.m_chk_adc_scl.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_grp_print_solution
            // 
            resources.ApplyResources(this.m_grp_print_solution, "m_grp_print_solution");
            this.m_tlp_main.SetColumnSpan(this.m_grp_print_solution, 2);
            this.m_grp_print_solution.Controls.Add(this.m_tlp_solution);
            this.m_grp_print_solution.Name = "m_grp_print_solution";
            this.m_grp_print_solution.TabStop = false;
            // 
            // m_tlp_solution
            // 
            resources.ApplyResources(this.m_tlp_solution, "m_tlp_solution");
            this.m_tlp_solution.Controls.Add(this.m_lbl_start_msg, 0, 0);
            this.m_tlp_solution.Controls.Add(this.m_cmb_solution, 1, 0);
            this.m_tlp_solution.Name = "m_tlp_solution";
            // 
            // m_lbl_start_msg
            // 
            resources.ApplyResources(this.m_lbl_start_msg, "m_lbl_start_msg");
            this.m_lbl_start_msg.Name = "m_lbl_start_msg";
            // 
            // m_cmb_solution
            // 
            resources.ApplyResources(this.m_cmb_solution, "m_cmb_solution");
            this.m_cmb_solution.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmb_solution.FormattingEnabled = true;
            this.m_cmb_solution.Name = "m_cmb_solution";
            this.m_cmb_solution.SelectedIndexChanged += new EventHandler(this.m_cmb_solution_SelectedIndexChanged);
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_print_solution, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_channels, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_misc, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_grp_status, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_misc
            // 
            resources.ApplyResources(this.m_grp_misc, "m_grp_misc");
            this.m_grp_misc.Controls.Add(this.m_tlp_misc);
            this.m_grp_misc.Name = "m_grp_misc";
            this.m_grp_misc.TabStop = false;
            // 
            // m_tlp_misc
            // 
            resources.ApplyResources(this.m_tlp_misc, "m_tlp_misc");
            this.m_tlp_misc.Controls.Add(this.m_chk_cursors, 0, 2);
            this.m_tlp_misc.Controls.Add(this.m_chk_info, 0, 0);
            this.m_tlp_misc.Controls.Add(this.m_chk_legend, 0, 1);
            this.m_tlp_misc.Name = "m_tlp_misc";
            // 
            // m_chk_cursors
            // 
            resources.ApplyResources(this.m_chk_cursors, "m_chk_cursors");
            this.m_chk_cursors.Name = "m_chk_cursors";
            this.m_chk_cursors.Tag = "cursors";
            this.m_chk_cursors.UseVisualStyleBackColor = true;
            this.m_chk_cursors.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_info
            // 
            resources.ApplyResources(this.m_chk_info, "m_chk_info");
            this.m_chk_info.Name = "m_chk_info";
            this.m_chk_info.Tag = "info_box";
            this.m_chk_info.UseVisualStyleBackColor = true;
            this.m_chk_info.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_chk_legend
            // 
            resources.ApplyResources(this.m_chk_legend, "m_chk_legend");
            this.m_chk_legend.Name = "m_chk_legend";
            this.m_chk_legend.Tag = "legend";
            this.m_chk_legend.UseVisualStyleBackColor = true;
            this.m_chk_legend.CheckedChanged += new EventHandler(this.m_chk_box_CheckedChanged);
            // 
            // m_grp_status
            // 
            resources.ApplyResources(this.m_grp_status, "m_grp_status");
            this.m_tlp_main.SetColumnSpan(this.m_grp_status, 2);
            this.m_grp_status.Controls.Add(this.m_lbl_status);
            this.m_grp_status.Name = "m_grp_status";
            this.m_grp_status.TabStop = false;
            // 
            // m_lbl_status
            // 
            resources.ApplyResources(this.m_lbl_status, "m_lbl_status");
            this.m_lbl_status.Name = "m_lbl_status";
            // 
            // TimeViewerConfigPrintControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "TimeViewerConfigPrintControl";
            this.Tag = "Message Viewer";
            this.m_grp_channels.ResumeLayout(false);
            this.m_grp_channels.PerformLayout();
            this.m_tlp_channels.ResumeLayout(false);
            this.m_tlp_channels.PerformLayout();
            this.m_grp_print_solution.ResumeLayout(false);
            this.m_grp_print_solution.PerformLayout();
            this.m_tlp_solution.ResumeLayout(false);
            this.m_tlp_solution.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_misc.ResumeLayout(false);
            this.m_grp_misc.PerformLayout();
            this.m_tlp_misc.ResumeLayout(false);
            this.m_tlp_misc.PerformLayout();
            this.m_grp_status.ResumeLayout(false);
            this.m_grp_status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
