/*
 * Lets the user choose the SCL and SDA termination of the I2C hardware, either as resistor values
 * or as pull-up current steps. Assigning HardwareInfo fills both combo boxes and the parallel
 * availableTerminations array, assigning HardwareValues selects the entries matching the stored
 * values, and HardwareValuesFromGui writes the selections back. TerminationType must be set before
 * HardwareInfo, because InitTermination reads it to choose the list and caption. HardwareInfo must
 * be set before HardwareValues, because ToTermination matches against the list. The sync checkbox
 * makes one combo follow the other, and each selection or checkbox change raises UpdateButton.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.Dialogs.HardwareConfigDialog {
    public partial class TerminationControl : UserControl {

        /// <summary>
        /// Parallel to the combo items: entry i is the raw value behind item i in both boxes. This
        /// one-element array is replaced by InitTermination.
        /// </summary>
        private uint[] availableTerminations = new uint[1];
        private HardwareInfo m_hwinfo;
        private TERMINATION_TYPE m_termination_type;
        private HardwareValues m_hw_values;

        public event EventHandler UpdateButton;

        public enum TERMINATION_TYPE {
            RESISTOR,
            CURRENT,
        }

        /// <summary>
        /// Setting this does not rebuild the lists; it takes effect on the next HardwareInfo
        /// assignment.
        /// </summary>
        public TERMINATION_TYPE TerminationType {
            get {
                return m_termination_type;
            }
            set {
                m_termination_type = value;
            }
        }

        public HardwareInfo HardwareInfo {
            get {
                return m_hwinfo;
            }
            set {
                m_hwinfo = value;
                // Rebuilds both lists and, when there is more than one entry, resets both
                // selections to the first item.
                InitTermination();
            }
        }

        public HardwareValues HardwareValues {
            get {
                return m_hw_values;
            }
            set {
                m_hw_values = value;
                // A null value is stored but leaves the GUI untouched.
                HardwareValuesToGui(m_hw_values);
            }
        }

        public TerminationControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Writes only the fields of the current TerminationType; a combo with no selection (-1)
        /// leaves its field at its previous value.
        /// </summary>
        public void HardwareValuesFromGui(HardwareValues hw_values) {
            FromTermination(hw_values);
        }

        public void HardwareValuesToGui(HardwareValues hw_values) {
            if (hw_values != null) {
                ToTermination(hw_values);
            }
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
        }

        /// <summary>
        /// When synced, setting the SCL index raises the SCL handler, which copies the same index
        /// back to SDA. That index is already SDA's, so the chain stops there, but UpdateButton
        /// fires twice.
        /// </summary>
        private void m_cmb_termination_sda_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_chk_termination_sync.Checked) {
                m_cmb_termination_scl.SelectedIndex = m_cmb_termination_sda.SelectedIndex;
            }
            OnUpdateButton();
        }

        private void m_cmb_termination_scl_SelectedIndexChanged(object sender, EventArgs e) {
            if (m_chk_termination_sync.Checked) {
                m_cmb_termination_sda.SelectedIndex = m_cmb_termination_scl.SelectedIndex;
            }
            OnUpdateButton();
        }

        /// <summary>
        /// Turning sync on makes SDA take SCL's selection, so SCL leads.
        /// </summary>
        private void m_chk_termination_sync_CheckStateChanged(object sender, EventArgs e) {
            if (m_chk_termination_sync.Checked) {
                m_cmb_termination_sda.SelectedIndex = m_cmb_termination_scl.SelectedIndex;
            }
            OnUpdateButton();
        }

        #region HardwareValuesToGui
        private void InitTermination() {
            // The existing caption decides the language: a caption starting with "Termination"
            // gets the English texts, any other caption gets the German ones.
            if (m_grp_termination.Text.StartsWith("Termination")) {
                m_grp_termination.Text = ((this.TerminationType == TERMINATION_TYPE.RESISTOR) ? "Termination (Resistor)" : "Termination (Current Source)");
            } else { 
                m_grp_termination.Text = ((this.TerminationType == TERMINATION_TYPE.RESISTOR) ? "Terminierung (Widerstand)" : "Terminierung (Stromquelle)");
            }
            if (m_hwinfo != null) {
                m_cmb_termination_scl.BeginUpdate();
                m_cmb_termination_sda.BeginUpdate();
                m_cmb_termination_scl.Items.Clear();
                m_cmb_termination_sda.Items.Clear();

                switch (this.TerminationType) {
                    case TERMINATION_TYPE.RESISTOR: {
                        // The array gets exactly one slot per reported value; an empty Termination
                        // list gives length 0, which locks the controls below.
                        int i = m_hwinfo.Termination.Length - 1;
                        availableTerminations = new uint[i + 1];
                        uint index = 0;
                        foreach (uint termination in m_hwinfo.Termination) {
                            string str;
                            // 0xFFFFFFFF marks a switched-off termination. Otherwise 470 shows as
                            // "470 Ohm" and 4700 as "4.70 kOhm", with the decimal separator taken
                            // from the current culture.
                            if (termination == 0xFFFFFFFF) {
                                str = "OFF";
                            } else if (termination < 1000) {
                                str = String.Format("{0} Ohm", termination);
                            } else {
                                str = String.Format("{0:F2} kOhm", (double)termination / 1000.0);
                            }
                            m_cmb_termination_scl.Items.Add(str);
                            m_cmb_termination_sda.Items.Add(str);
                            availableTerminations[index++] = termination;
                        }
                    } break;
                    case TERMINATION_TYPE.CURRENT: {
                        uint max = m_hwinfo.PullUpCurrentMax;
                        // Steps run from 0 to PullUpCurrentMax in tenths of a mA, and the stored
                        // value is the step itself. For example, max 30 gives 31 entries, and step
                        // 15 shows "1.5 mA" and stores 15.
                        availableTerminations = new uint[max + 1];
                        for (uint i = 0; i <= max; i++) {
                            double v = (double)i;
                            v /= 10;
                            string str = String.Format("{0:F1} mA", v);
                            if (i == 0) {
                                str = "OFF";
                            }
                            m_cmb_termination_scl.Items.Add(str);
                            m_cmb_termination_sda.Items.Add(str);
                            availableTerminations[i] = i;
                        }
                    } break;
                }

                m_cmb_termination_scl.EndUpdate();
                m_cmb_termination_sda.EndUpdate();

                // The list of the mode decides this. With one entry or none, all three controls
                // are locked.
                if (availableTerminations.Length > 1) {
                    // Setting these indices raises the SelectedIndexChanged handlers and so
                    // UpdateButton.
                    m_cmb_termination_scl.SelectedIndex = 0;
                    m_cmb_termination_scl.Enabled = true;
                    m_chk_termination_sync.Enabled = true;
                    m_cmb_termination_sda.SelectedIndex = 0;
                    m_cmb_termination_sda.Enabled = true;
                } else {
                    m_cmb_termination_scl.Enabled = false;
                    m_cmb_termination_sda.Enabled = false;
                    m_chk_termination_sync.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Reads the resistor fields, or the current fields in CURRENT mode. The first entry equal
        /// to the stored value is selected; a value not in the list leaves that combo's selection
        /// unchanged.
        /// </summary>
        private void ToTermination(HardwareValues hw_values) {
            uint scl = hw_values.TerminationScl;
            uint sda = hw_values.TerminationSda;
            bool sync = hw_values.TerminationSynchronized;
            if (TerminationType == TERMINATION_TYPE.CURRENT) {
                scl = hw_values.TerminationSclCurrent;
                sda = hw_values.TerminationSdaCurrent;
                sync = hw_values.TerminationSynchronizedCurrent;
            }
            for (int i = 0; i < availableTerminations.Length; i++) {
                if (availableTerminations[i] == scl) {
                    m_cmb_termination_scl.SelectedIndex = i;
                    break;
                }
            }
            for (int i = 0; i < availableTerminations.Length; i++) {
                if (availableTerminations[i] == sda) {
                    m_cmb_termination_sda.SelectedIndex = i;
                    break;
                }
            }
            // This is set after the combos. If it switches sync on, the CheckStateChanged handler
            // copies SCL's index into SDA, overriding the SDA value just selected.
            m_chk_termination_sync.Checked = sync;
        }
        #endregion

        #region HardwareValuesFromGui
        private void FromTermination(HardwareValues hw_values) {
            switch (this.TerminationType) {
                case TERMINATION_TYPE.RESISTOR: {
                    // The selected index maps straight into availableTerminations, since both were
                    // filled in the same order.
                    if (m_cmb_termination_scl.SelectedIndex != -1) {
                        hw_values.TerminationScl = availableTerminations[m_cmb_termination_scl.SelectedIndex];
                    }
                    if (m_cmb_termination_sda.SelectedIndex != -1) {
                        hw_values.TerminationSda = availableTerminations[m_cmb_termination_sda.SelectedIndex];
                    }
                    hw_values.TerminationSynchronized = m_chk_termination_sync.Checked;
                } break;
                case TERMINATION_TYPE.CURRENT: {
                    if (m_cmb_termination_scl.SelectedIndex != -1) {
                        hw_values.TerminationSclCurrent = availableTerminations[m_cmb_termination_scl.SelectedIndex];
                    }
                    if (m_cmb_termination_sda.SelectedIndex != -1) {
                        hw_values.TerminationSdaCurrent = availableTerminations[m_cmb_termination_sda.SelectedIndex];
                    }
                    hw_values.TerminationSynchronizedCurrent = m_chk_termination_sync.Checked;
                } break;
            }
        }
        #endregion

        /// <summary>
        /// Raised after every selection or sync change.
        /// </summary>
        private void OnUpdateButton() {
            if (UpdateButton != null) {
                UpdateButton(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Hooked to the layout panel's Paint event; it draws nothing.
        /// </summary>
        private void m_tlp_termination_Paint(object sender, PaintEventArgs e) {

        }
    }
}
