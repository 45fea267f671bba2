/*
 * Configures an image export of the time view: which channels, cursors and time scale to draw, the
 * file format, the image width and a sample-rate entry that sets a zoom factor. The event handlers
 * write each control change straight into m_current_config, and changes that can alter the output
 * call UpdateStatus, which asks the TimeViewerStorage for the resulting image count and height.
 * The constructor builds the config before filling the combo boxes, because filling them fires
 * handlers that write into it. OnLoad then pushes the config back into the controls, and Finish
 * either commits m_current_config to Configuration or rolls it back to the last committed
 * snapshot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cStudio.TimeViewer;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public partial class TimeViewerConfigExportControl : TracerExportConfigControl
    {
        /// <summary>
        /// Write-only; when true, ChangeDisplay disables the format and sample-rate boxes and hides
        /// the image count.
        /// </summary>
        public bool CopyToClipboard
        {
            set
            {
                m_copy_to_clipboard = value;
                ChangeDisplay();
            }
        }
        /// <summary>
        /// Setting either timestamp recomputes the status, because UpdateStatus copies both into
        /// the storage manager before sizing the images.
        /// </summary>
        public ulong StartTimestamp
        {
            get
            {
                return m_start_ts;
            }
            set
            {
                m_start_ts = value;
                UpdateStatus();
            }
        }


        public ulong EndTimestamp
        {
            get
            {
                return m_end_ts;
            }
            set
            {
                m_end_ts = value;
                UpdateStatus();
            }
        }
        /// <summary>
        /// Sets both the active and the saved zoom, so choosing "No Optimization" later falls back
        /// to this value. The config may still be null here when called before construction
        /// finishes.
        /// </summary>
        public int Zoomfactor
        {
            get
            {
                return m_zoomfactor;
            }
            set
            {
                m_zoomfactor = value;
                m_old_zoomfactor = value;
                if (m_current_config != null)
                    m_current_config.Values["zoomfactor"] = m_zoomfactor;
                UpdateStatus();
            }
        }
        /// <summary>
        /// Reading this also renames Path to the selected extension, through FormatChanged.
        /// </summary>
        public String Format_Extension
        {
            get
            {
                return FormatChanged();
            }
        }

        /// <summary>
        /// A multi-image export offers only the catch-all filter. For one PNG image it returns
        /// "Portable Network Graphics (*.png)|*.png|All files (*.*)|*.*". The "images" count comes
        /// from UpdateStatus.
        /// </summary>
        public override string SaveDialogFilter
        {
            get
            {
                if (m_current_config.GetValue<int>("images") > 1)
                {
                    return "All files (*.*)|*.*";
                }
                return FormatChanged() + "|All files (*.*)|*.*";
            }
        }


        /// <summary>
        /// These strings are the combo box items and also the switch labels in FormatChanged and
        /// UpdateCorrectPath, so all three must match exactly.
        /// </summary>
        public const string BMP_FORMAT = "Bitmap (*.bmp)";
        public const string JPG_FORMAT = "Joint Photographic Experts Group (*.jpg)";
        public const string PNG_FORMAT = "Portable Network Graphics (*.png)";
        public const string TIF_FORMAT = "Tagged Image File Format (*.tif)";
        /// <summary>
        /// Timestamp timebase against which InitSolutionBox counts doubling or halving steps to
        /// place the zoom scale.
        /// </summary>
        private const uint REFERENCE_TIMEBASE = 12000000u;

        private HardwareInfo m_hwinfo = null;
        private ConfigurationStorage m_current_config = null;
        /// <summary>
        /// Snapshot of the last accepted config; Finish restores m_current_config from it on
        /// discard.
        /// </summary>
        private ConfigurationStorage m_last_current_config = null;
        /// <summary>
        /// Indexed so that entry i matches config key "tst_i" in InitControls.
        /// </summary>
        private List<CheckBox> m_testpin_chk_box_list = null;
        private TimeViewerStorage m_storage_manager = null;
        /// <summary>
        /// m_zoomfactor is the zoom in use; m_old_zoomfactor is the one restored when sample-rate
        /// entry 0 is chosen.
        /// </summary>
        private int m_zoomfactor;
        private int m_old_zoomfactor;
        private ulong m_start_ts;
        private ulong m_end_ts;
        /// <summary>
        /// Item index in m_cmb_solution that corresponds to the reference timebase, used to turn an
        /// index into a zoom factor.
        /// </summary>
        private int m_reference_factor;
        private bool m_copy_to_clipboard;

        public TimeViewerConfigExportControl(HardwareInfo hw_info, TimeViewerStorage storage_manager, ConfigurationStorage config_storage)
            : base()
        {
            InitializeComponent();
            if(Language.IsGerman)
                this.Name = "Signal-Ansicht";
            else
                this.Name = "Time View";
            m_hwinfo = hw_info;
            m_storage_manager = storage_manager;
            Configuration = new ConfigurationStorage(this, new System.Version(1, 0));

            if (Path == "")
            {
                Path = System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "time_view.bmp");
            }

            // Must run before the Init*Box calls: selecting their items fires handlers that write
            // into m_current_config and call UpdateStatus. At this point the combo boxes are still
            // empty, so the values they stored here are overwritten by those handlers.
            m_current_config = SetupConfigFromTemplate(config_storage);
            InitSolutionBox();
            m_testpin_chk_box_list = new List<CheckBox>();
            m_testpin_chk_box_list.Add(m_chk_tst_0);
            m_testpin_chk_box_list.Add(m_chk_tst_1);
            m_testpin_chk_box_list.Add(m_chk_tst_2);
            InitFormatBox();
            InitResolutionBox();
            UpdateStatus();
            // Taken after all boxes are filled, so a first discard returns to these defaults.
            m_last_current_config = (ConfigurationStorage)m_current_config.Clone();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after the constructor's defaults, so values from the template config override
            // the box selections.
            InitControls(m_current_config);
        }

        private void InitFormatBox()
        {
            m_cmb_format.Items.Clear();
            m_cmb_format.Items.Add(BMP_FORMAT);
            m_cmb_format.Items.Add(JPG_FORMAT);
            m_cmb_format.Items.Add(PNG_FORMAT);
            m_cmb_format.Items.Add(TIF_FORMAT);
            // Fires m_cmb_format_SelectedIndexChanged, which stores the BMP format and sets Path's
            // extension to ".bmp".
            m_cmb_format.SelectedIndex = 0;
        }
        private void InitResolutionBox()
        {
            m_cmb_resolution.Items.Clear();
            m_cmb_resolution.Items.Add("640");
            m_cmb_resolution.Items.Add("800");
            m_cmb_resolution.Items.Add("1024");
            m_cmb_resolution.Items.Add("1152");
            m_cmb_resolution.Items.Add("1280");
            m_cmb_resolution.Items.Add("1600");
            m_cmb_resolution.Items.Add("1920");
            m_cmb_resolution.Items.Add("2048");
            m_cmb_resolution.Items.Add("3032");
            m_cmb_resolution.Items.Add("3264");
            // Index 2 is "1024"; the change handler stores it as "resolution".
            m_cmb_resolution.SelectedIndex = 2;
        }

        /// <summary>
        /// Entry 0 means no zoom. Entries 1 to 17 are 1 Hz up to 65536 Hz by doubling, and entries
        /// 18 to 27 are 100 kHz up to 51.2 MHz.
        /// </summary>
        private void InitSolutionBox()
        {
            float Inhalt = 1f;
            if (Language.IsGerman)
            {
                m_cmb_solution.Items.Add("Keine Optimierung");
            }
            else
            {
                m_cmb_solution.Items.Add("No Optimization");
            }
            // Doubling from 1 while below 100000 gives 2^0 to 2^16, so Count is 18 after this
            // loop.
            while (Inhalt < 100000f)
            {
                m_cmb_solution.Items.Add(GetStringFromFloat(Inhalt));
                Inhalt *= 2f;
            }
            Inhalt = 100000f;
            int i;
            int refFactor = 0;
            // Counts how many halvings or doublings bring the hardware timebase to 12000000. For
            // 48000000 there are two halvings (24000000, then 12000000), so m_reference_factor =
            // 18 + 2 = 20; for 6000000 there is one doubling, giving 17.
            UInt32 tmp_timebase = m_hwinfo.TimestampTimebase;
            if(m_hwinfo.TimestampTimebase > REFERENCE_TIMEBASE)
            {
                do
                {
                    tmp_timebase >>= 1;
                    refFactor++;
                } while(tmp_timebase > REFERENCE_TIMEBASE);
                m_reference_factor = m_cmb_solution.Items.Count + refFactor;
            }
            else if (m_hwinfo.TimestampTimebase < REFERENCE_TIMEBASE)
            {
                do
                {
                    tmp_timebase <<= 1;
                    refFactor++;
                } while (tmp_timebase < REFERENCE_TIMEBASE);
                m_reference_factor = m_cmb_solution.Items.Count - refFactor;
            }
            else
            {
                m_reference_factor = m_cmb_solution.Items.Count;
            }
            // Index 20 is the 400 kHz entry, the third of the upper range.
            i = m_cmb_solution.Items.Count + 2;
            while (Inhalt < 60000000f)
            {
                m_cmb_solution.Items.Add(GetStringFromFloat(Inhalt));
                Inhalt *= 2f;
            }
            // Selecting entry i first runs the change handler with that entry's zoom. Switching
            // back to 0 then stores the zoom set from outside under "zoomfactor" again, with
            // "zoom_enabled" false.
            m_cmb_solution.SelectedIndex = i;
            m_cmb_solution.SelectedIndex = 0;
        }

        /// <summary>
        /// Clones the template and adds the default display keys, so the caller's storage is not
        /// changed.
        /// </summary>
        private ConfigurationStorage SetupConfigFromTemplate(ConfigurationStorage config)
        {
            ConfigurationStorage model = (ConfigurationStorage)config.Clone();
            model.Values.Add("messages", true);
            model.Values.Add("cur_0", true);
            model.Values.Add("cur_1", true);
            model.Values.Add("timescale", true);
            model.Values.Add("zoomfactor", m_zoomfactor);
            m_old_zoomfactor = m_zoomfactor;

            // The solution box is still empty here (SelectedIndex -1), so this takes the else
            // branch until InitSolutionBox resets the values through its handler.
            if (m_cmb_solution.SelectedIndex == 0)
                model.Values["zoom_enabled"] = false;
            else
                model.Values["zoom_enabled"] = true;

            model.Values.Add("solution", m_cmb_solution.SelectedIndex);
            model.Values.Add("resolution", m_cmb_resolution.Text ?? m_cmb_resolution.Items[m_cmb_resolution.SelectedIndex]);
            model.Values["images"] = 1;
            model.Values["format"] = m_cmb_format.Text;

            return model;
        }

        /// <summary>
        /// Setting Checked or SelectedIndex on a control fires its change handler, which writes the
        /// same value back into m_current_config and recomputes the status.
        /// </summary>
        private void InitControls(ConfigurationStorage config)
        {
            // Optional channels are shown only when the template config defines their key, so
            // hardware without ADC or test pins hides those boxes.
            m_chk_msgs.Visible = config.Values.ContainsKey("messages");
            if (config.Values.ContainsKey("adc_sda"))
            {
                m_chk_adc_sda.Visible = true;
                m_chk_adc_sda.Checked = config.GetValue<bool>("adc_sda");
            }
            else m_chk_adc_sda.Visible = false;

            if (config.Values.ContainsKey("adc_scl"))
            {
                m_chk_adc_scl.Visible = true;
                m_chk_adc_scl.Checked = config.GetValue<bool>("adc_scl");
            }
            else m_chk_adc_scl.Visible = false;

            for (int i = 0; i < m_testpin_chk_box_list.Count; i++)
            {
                if (config.Values.ContainsKey(String.Format("tst_{0}", i)))
                {
                    m_testpin_chk_box_list[i].Visible = true;
                    m_testpin_chk_box_list[i].Checked = config.GetValue<bool>(String.Format("tst_{0}", i));
                }
                else m_testpin_chk_box_list[i].Visible = false;
            }
            if (config.Values.ContainsKey("messages")) m_chk_msgs.Checked = config.GetValue<bool>("messages");
            if (config.Values.ContainsKey("cur_0")) m_chk_crs_0.Checked = config.GetValue<bool>("cur_0");
            if (config.Values.ContainsKey("cur_1")) m_chk_crs_1.Checked = config.GetValue<bool>("cur_1");
            if (config.Values.ContainsKey("timescale")) m_chk_timescale.Checked = config.GetValue<bool>("timescale");
            // The zoom must be loaded before the solution index is set, because selecting entry 0
            // makes the handler restore m_old_zoomfactor.
            if (config.Values.ContainsKey("zoomfactor"))
            {
                m_zoomfactor = config.GetValue<int>("zoomfactor");
                m_old_zoomfactor = config.GetValue<int>("zoomfactor");
            }
            if (config.Values.ContainsKey("zoom_enabled"))
                if (!config.GetValue<bool>("zoom_enabled"))
                    m_cmb_solution.SelectedIndex = 0;
            // An explicit stored index overrides the entry-0 choice just above.
            if (config.Values.ContainsKey("solution")) m_cmb_solution.SelectedIndex = config.GetValue<int>("solution");
            UpdateStatus();
            if (config.Values.ContainsKey("resolution")) m_cmb_resolution.SelectedItem = config.GetValue<String>("resolution");

            // Reads from m_current_config rather than the parameter, falling back to BMP when no
            // format is stored.
            String tmp_format = m_current_config.GetValueWithDefault<String>("format", BMP_FORMAT);
            m_cmb_format.SelectedItem = tmp_format;
        }
        /// <summary>
        /// CalculateSizeOfImages returns the image count in Width and the image height in Height.
        /// The count is stored as "images", which SaveDialogFilter reads.
        /// </summary>
        private void UpdateStatus()
        {
            // Ermitteln, wie gross der Export sein wird
            m_storage_manager.StartTimestamp = StartTimestamp;
            m_storage_manager.EndTimestamp = EndTimestamp;
            Size image_size = m_storage_manager.CalculateSizeOfImages(m_current_config);
            // Ausgabestring konstruieren
            String[] m_array = { "image to export.", "images to export." };
            String[] g_array = { "Bild zu exportieren.", "Bilder zu  exportieren." };
            String[] array = new String[g_array.Length];
            if (Language.IsGerman)
                Array.Copy(g_array, array, g_array.Length);
            else
                Array.Copy(m_array, array, m_array.Length);
            // A width of 3 shows "3 images to export."
            if (image_size.Width == 1)
                m_lbl_status.Text = "1 " + array[0];
            else
                m_lbl_status.Text = String.Format("{0} " + array[1], image_size.Width);
            m_txt_y_resolution.Text = image_size.Height.ToString();
            m_current_config.Values["images"] = image_size.Width;
        }

        /// <summary>
        /// Picks the largest unit that gives a value of at least 1: 65536 gives "65.536 kHz",
        /// 1600000 gives "1.6 MHz" and 512 gives "512 Hz". The number is formatted with the current
        /// culture, so the decimal separator may be a comma.
        /// </summary>
        private String GetStringFromFloat(float sample)
        {
            String str;
            if ( (sample / 1000000f) >= 1f )
                str = String.Format("{0} MHz", (sample / 1000000f));
            else if ((sample / 1000f) >= 1f)
                str = String.Format("{0} kHz", (sample / 1000f));
            else
                str = String.Format("{0} Hz", sample);
            return str;
        }

        /// <summary>
        /// Left-pads so that the first ':' or '.' lands at index 3, then right-pads to 10
        /// characters. "1.25" becomes "  1.25" plus four trailing spaces. A separator after index
        /// 3, or none, only gets the right padding.
        /// </summary>
        private String CalcTimeStrings(String time)
        {
            int firstpos;
            char[] tokens = {':', '.'};
            firstpos = time.IndexOfAny(tokens);
            if ((firstpos != -1) && (firstpos <= 3))
                time = new String(' ', 3 - firstpos) + time;
            time = time.PadRight(10, ' ');
            return time;
        }

        /// <summary>
        /// Returns the Windows dialog filter for the selected format and, as a side effect,
        /// rewrites Path. An unmatched item yields an empty filter.
        /// </summary>
        private String FormatChanged()
        {
            String filter = "";

            switch( m_cmb_format.SelectedItem.ToString() )
            {
                case BMP_FORMAT:
                    filter = "Bitmap (*.bmp)|*.bmp";
                    break;
                case JPG_FORMAT:
                    filter = "Joint Photographic Experts Group (*.jpg)|*.jpg";
                    break;
                case PNG_FORMAT:
                     filter = "Portable Network Graphics (*.png)|*.png";
                    break;
                case TIF_FORMAT:
                    filter = "Tagged Image File Format (*.tif)|*.tif";
                    break;
            }
            UpdateCorrectPath();
            return filter;
        }

        /// <summary>
        /// Strips up to two extensions and appends the one for the selected format:
        /// "C:\x\trace.tar.bmp" becomes "C:\x\trace.png" for PNG. An empty or null Path is left
        /// unchanged.
        /// </summary>
        private void UpdateCorrectPath()
        {
            String name;
            String ext = "";
            if (String.IsNullOrEmpty(Path))
                return;
            name = System.IO.Path.GetFileNameWithoutExtension(Path);
            name = System.IO.Path.GetFileNameWithoutExtension(name);
            switch (m_cmb_format.SelectedItem.ToString())
            {
                case BMP_FORMAT:
                    ext = ".bmp";
                    break;
                case JPG_FORMAT:
                    ext = ".jpg";
                    break;
                case PNG_FORMAT:
                    ext = ".png";
                    break;
                case TIF_FORMAT:
                    ext = ".tif";
                    break;
            }
            Path = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Path), name + ext);
        }

        private void ChangeDisplay()
        {
            m_cmb_solution.Enabled = !m_copy_to_clipboard;
            m_cmb_format.Enabled = !m_copy_to_clipboard;
            m_lbl_status.Visible = !m_copy_to_clipboard;
        }

        /// <summary>
        /// The base call runs first. On accept, "path" is carried over from the old Configuration,
        /// because m_current_config does not track it. On discard, only the stored values roll
        /// back.
        /// </summary>
        public override void Finish(AcceptDiscard config_changes)
        {
            base.Finish(config_changes);
            if (config_changes == AcceptDiscard.ACCEPT_CONFIG_CHANGES)
            {
                String path = (string)Configuration.Values["path"];
                Configuration = (ConfigurationStorage)m_current_config.Clone();
                Configuration.Values["path"] = path;
                m_last_current_config = (ConfigurationStorage)m_current_config.Clone();
            }
            else
            {
                m_current_config = (ConfigurationStorage)m_last_current_config.Clone();
            }
        }

        #region GUI-Events
        /// <summary>
        /// Entry 0 restores the externally set zoom. Other entries map linearly: with
        /// m_reference_factor 18, index 20 gives 20 - 18 - 4 = -2 and index 27 gives 5.
        /// </summary>
        private void m_cmb_solution_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_cmb_solution.SelectedIndex == 0)
            {
                m_current_config.Values["zoom_enabled"] = false;
                m_current_config.Values["zoomfactor"] = m_old_zoomfactor;
                m_zoomfactor = m_old_zoomfactor;
            }
            else
            {
                m_zoomfactor = m_cmb_solution.SelectedIndex - m_reference_factor - 4;
                m_current_config.Values["zoom_enabled"] = true;
                m_current_config.Values["zoomfactor"] = m_zoomfactor;
            }
            m_current_config.Values["solution"] = m_cmb_solution.SelectedIndex;
            UpdateStatus();
        }

        private void m_cmb_format_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Called for its side effect of renaming Path; the returned filter is ignored here.
            FormatChanged();
            m_current_config.Values["format"] = m_cmb_format.Text;
        }

        /// <summary>
        /// Each check box's Tag is the config key it writes, so the same handler serves every
        /// channel and option box.
        /// </summary>
        private void m_chk_box_CheckedChanged(object sender, EventArgs e)
        {
            String keyname = (String)((CheckBox)sender).Tag;
            m_current_config.Values[keyname] = ((CheckBox)sender).Checked;
            UpdateStatus();
        }

        private void m_cmb_resolution_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_current_config.Values["resolution"] = m_cmb_resolution.Text;
            UpdateStatus();
        }

        #endregion
    }
}
