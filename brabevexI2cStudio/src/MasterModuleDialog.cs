/*
 * Edits an I2C master's settings (the standard bitrate, an optional high-speed bitrate, and the
 * stop-on-arbitration-lost, stop-on-error and send-loop flags) held in a BoardValues object, and
 * applies them to a Board. ReadStoredValues copies the stored MasterValues into private working
 * fields. DisplayGetValues pushes those fields into the controls. The event handlers write edits
 * back into the fields and call CheckForChanges to toggle Reset, and SetValues writes the fields
 * to MasterValues and the board. GetValues, SetControlAccess and CloseDialog run their UI work on
 * the form's thread through delegates built in InitDialog, so InitDialog must have succeeded
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.Properties;

namespace brabevex.I2cStudio
{
    public class MasterModuleDialog : HardwareOptionsDialog
    {
        #region Constants
        // Bitrate in Hz
        // I2C constants
        private const uint I2C_BITRATE_HIGH = 400000;
        /// <summary>
        /// Upper SMB limit; UpdateBitrate uses it as the maximum whenever the bus type is not I2C.
        /// </summary>
        private const uint SMB_BITRATE_HIGH = 100000;
        /// <summary>
        /// Lower SMB limit. Only the SMB branch sets the minimum; the I2C branch leaves it as it
        /// was, which is zero after InitDialog, and no uint is below zero.
        /// </summary>
        private const uint SMB_BITRATE_LOW = 10000;

        /// <summary>
        /// Text given to the out-of-spec warning label by CheckBustype; it is also the fallback
        /// when reading the bus type throws.
        /// </summary>
        private const string OUT_OF_I2C_SPEC = "Out of I2C specification";
        private const string OUT_OF_SMB_SPEC = "Out of SMB specification";
        #endregion

        public delegate void DelegateCloseDialog();
        /// <summary>
        /// Signature shared by DisplayGetValues and EnableControls, so both can be passed to
        /// BeginInvoke with a single bool argument.
        /// </summary>
        private delegate bool DelegateMasterSetting(bool full_access);

        #region Form Variables
        private DelegateMasterSetting m_display_get_values;
        private DelegateMasterSetting m_enable_controls;
        /// <summary>
        /// Wraps Close; CloseDialog invokes it on the form's own thread.
        /// </summary>
        public DelegateCloseDialog m_close_dialog;
        #endregion

        #region Private Member
        /// <summary>
        /// Working copy of the standard bitrate in Hz. ReadStoredValues fills it, combo selection
        /// changes it, and CheckForChanges compares it against MasterValues.
        /// </summary>
        private uint m_bit_rate = 0;
        /// <summary>
        /// High-speed bitrate in Hz; zero means high speed is off.
        /// </summary>
        private uint m_bit_rate_hs = 0;
        /// <summary>
        /// High-speed rate remembered when the high-speed box is unchecked, so re-checking restores
        /// it instead of the first listed rate.
        /// </summary>
        private uint m_old_bit_rate_hs = 0;
        private bool m_stop_on_arbitration_lost = true;
        private bool m_stop_on_error = true;
        private bool m_send_loop = false;
        /// <summary>
        /// Index of the last bitrate list entry above the bus maximum, or -1 when there is none;
        /// entries at or before it are drawn red.
        /// </summary>
        private int m_txt_bitrate_high_out_of_specIndex = 0;
        /// <summary>
        /// Index of the first bitrate list entry below the bus minimum, or -1 when there is none;
        /// entries from it onward are drawn red.
        /// </summary>
        private int m_txt_bitrate_low_out_of_specIndex = 0;
        private uint m_max_sampling_rate = 0;
        private uint m_min_sampling_rate = 0;

        /// <summary>
        /// Set by Dispose and exposed through Destroyed, which lets a caller see that the
        /// constructor already disposed the form after getting null board values.
        /// </summary>
        private bool m_destroyed = false;

        private bool m_is_dialog_dirty = false;

        /// <summary>
        /// SetControlAccess always marshals its first call; after that it only marshals when the
        /// requested access differs from m_old_access_state.
        /// </summary>
        private bool m_first_access = true;
        private bool m_old_access_state = false;
        #endregion

        #region Public Member
        private BoardRemote m_board_remote;
        private BoardValues m_board_values;
        /// <summary>
        /// Lock object for IsDialogDirty, so that reads and writes of the flag from different
        /// threads don't interleave.
        /// </summary>
        private object m_lock_dirty_flag = new object();
        #endregion

        #region Properties
        public uint BitRate
        {
            get { return m_bit_rate; }
            set { m_bit_rate = value; }
        }

        public uint BitRateHS
        {
            get { return m_bit_rate_hs; }
            set { m_bit_rate_hs = value; }
        }

        public bool Destroyed
        {
            get { return m_destroyed; }
        }

        public bool IsDialogDirty
        {
            get 
            {
                lock (m_lock_dirty_flag)
                {
                    return m_is_dialog_dirty;
                }
            }
            set 
            {
                lock (m_lock_dirty_flag)
                {
                    m_is_dialog_dirty = value;
                }
            }
        }

        /// <summary>
        /// Write-only. Creates the BoardRemote on first use, so the constructor can assign it
        /// before the designer controls exist and CheckBoardStatus later finds a non-null remote.
        /// </summary>
        public BoardRemote.Schedulers SchedulerList
        {
            set 
            {
                if (m_board_remote == null)
                {
                    m_board_remote = new BoardRemote();
                }
                m_board_remote.SchedulerList = value;
            }
        }
        #endregion

        #region Public Methods
        public MasterModuleDialog(BoardValues board_values, BoardRemote.Schedulers scheduler_list)
        {
            // Runs before InitializeComponent; it only sets up the remote and touches no controls.
            SchedulerList = scheduler_list;

            // Designer controls
            InitializeComponent();

            // A null board_values skips the title here and then makes InitDialog below fail.
            if (board_values != null) SetDialogLabel(board_values.BoardHardwareInfo);

            if (!InitDialog(board_values))
            {
                // The instance is disposed but still returned to the caller; Destroyed reports
                // true in that case.
                this.Dispose();
                // Exit from this operation
                return;
            }
        }

        #region Private Methods
        /// <summary>
        /// Enables Reset when any edited field differs from the stored MasterValues. It disables
        /// Reset again once every field matches, for example after a selection is changed back.
        /// </summary>
        private void CheckForChanges()
        {
            if ((this.BitRate != m_board_values.MasterValues.BitRate) ||
                (this.BitRateHS != m_board_values.MasterValues.BitRateHs) ||
                (m_stop_on_arbitration_lost != m_board_values.MasterValues.StopOnArbitrationLost) ||
                (m_stop_on_error != m_board_values.MasterValues.StopOnError) ||
                (m_send_loop != m_board_values.MasterValues.LoopForever))
            {
                m_btn_reset.Enabled = true;
            }
            else
            {
                m_btn_reset.Enabled = false;
            }
        }

        /// <summary>
        /// Returns true only when the board's type, serial number and IP address match an entry of
        /// the remote's board list, and then sets the busy text. Every false path leaves a label
        /// text explaining why.
        /// </summary>
        private bool CheckBoardStatus(HardwareInfo hardware_info)
        {
            if (hardware_info == null)
            {
                m_lbl_board_busy.Text = BOARD_NOT_AVAILABLE;
                return false;
            }
            if (m_board_remote == null)
            {
                m_lbl_board_busy.Text = SCHEDULER_NOT_AVAILABLE;
                return false;
            }
            // Each list entry is passed to CompareHardwareInfo, which dereferences it, so entries
            // must be non-null.
            List<HardwareInfo> list_of_boards = m_board_remote.ListOfBoards;
            for (int i = 0; i < list_of_boards.Count; i++)
            {
                if (CompareHardwareInfo(list_of_boards[i], hardware_info))
                {
                    m_lbl_board_busy.Text = BOARD_BUSY;
                    return true;
                }
            }
            m_lbl_board_busy.Text = BOARD_NOT_CONNECTED;
            return false;
        }

        /// <summary>
        /// Chooses the out-of-spec label text. Any exception while reading the bus type, such as
        /// missing hardware values, falls back to the I2C text.
        /// </summary>
        private void CheckBustype()
        {
            try
            {
                if (m_board_values.HardwareValues.BusTypeSMB == Board.BusTypes.I2C)
                {
                    m_lbl_bitrate_out_of_spec.Text = OUT_OF_I2C_SPEC;
                }
                else
                {
                    m_lbl_bitrate_out_of_spec.Text = OUT_OF_SMB_SPEC;
                }
            }
            catch (System.Exception)
            {
                m_lbl_bitrate_out_of_spec.Text = OUT_OF_I2C_SPEC;
            }
        }

        /// <summary>
        /// Runs on the UI thread through m_display_get_values, or directly from Load. It fills the
        /// combos and check boxes from the working fields, and returns false if anything throws,
        /// for example when BoardHardwareInfo is null.
        /// </summary>
        private bool DisplayGetValues(bool full_access)
        {
            try
            {
                // Layout is suspended while the controls are refilled, so the form is laid out
                // once at ResumeLayout.
                this.SuspendLayout();

                // Must come before the Update calls. EnableControls enables the bitrate combo, and
                // UpdateBitrate may then disable it again when only one rate, or none, exists.
                EnableControls(full_access);
                UpdateBitrate(m_board_values.BoardHardwareInfo, m_board_values.HardwareValues.BusTypeSMB);
                UpdateBitrateHS(m_board_values.BoardHardwareInfo);
                // With neither combo selectable, the whole bitrate group is greyed out, including
                // the high-speed check box inside it.
                if ((m_cmb_bitrate.Enabled == false) &&
                    (m_cmb_high_speed_bitrate.Enabled == false))
                {
                    m_grp_bitrate.SuspendLayout();
                    m_grp_bitrate.Enabled = false;
                    m_grp_bitrate.ResumeLayout(false);
                }
                // Setting these fires the CheckedChanged handlers, which copy the same values back
                // and call CheckForChanges.
                m_chk_stop_on_arbitration_lost.Checked = m_stop_on_arbitration_lost;
                m_chk_stop_on_error.Checked = m_stop_on_error;
                m_chk_send_loop.Checked = m_send_loop;
                // Reset is cleared after the check boxes are set, so freshly loaded values start
                // out unmodified.
                m_btn_reset.Enabled = false;

                this.ResumeLayout(false);

                // FindStringExact gives -1 when the stored rate is not among the listed rates,
                // which leaves the combo without a selection. A new index fires
                // m_cmb_Bitrate_SelectedIndexChanged.
                if (m_board_values.BoardHardwareInfo.master_sampling_rate.Count > 0)
                {
                    m_cmb_bitrate.SelectedIndex = m_cmb_bitrate.FindStringExact(ToolMethods.SamplingRateUintToString(this.BitRate));
                }
                if (m_board_values.BoardHardwareInfo.master_sampling_rate_hs.Count > 0)
                {
                    m_cmb_high_speed_bitrate.SelectedIndex = m_cmb_high_speed_bitrate.FindStringExact(ToolMethods.SamplingRateUintToString(this.BitRateHS));
                }

                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Always returns true so it fits DelegateMasterSetting. Only the standard-rate combo
        /// follows full_access; the high-speed combo keeps whatever state UpdateBitrateHS gave it,
        /// and Cancel stays enabled either way.
        /// </summary>
        private bool EnableControls(bool full_access)
        {
            m_grp_settings.Enabled = full_access;

            if (full_access)
            {
                m_lbl_board_busy.Visible = false;
            }
            else
            {
                m_lbl_board_busy.Visible = true;
            }

            m_cmb_bitrate.Enabled = full_access;
            m_grp_bitrate.Enabled = full_access;

            m_btn_cancel.Enabled = true;
            m_btn_set.Enabled = full_access;

            return true;
        }

        /// <summary>
        /// Returns false for null board_values, which makes the constructor dispose the form.
        /// Otherwise it stores the values, builds the three delegates used by the marshalling
        /// overrides, and starts with all editing disabled.
        /// </summary>
        private bool InitDialog(BoardValues board_values)
        {
            // Definition of the type of view
            DialogType = ETypeOfDialog.TYPE_WINDOW;
            this.Cursor = Cursors.Default;
            
            m_lbl_board_busy.Visible = false;

            if (board_values != null)
            {
                this.SuspendLayout();
                
                m_board_values = board_values;

                // Preset to Cancel, so any close that doesn't go through the OK button reports
                // Cancel through ShowDialog.
                m_board_values.ResultOfDialog = DialogResult.Cancel;
                m_board_values.TestDialog();

                m_display_get_values = new DelegateMasterSetting(DisplayGetValues);
                m_enable_controls = new DelegateMasterSetting(EnableControls);
                m_close_dialog = new DelegateCloseDialog(this.Close);

                // Controls stay disabled until SetControlAccess or DisplayGetValues enables them.
                EnableControls(false);

                // The high-speed warning appears only once the high-speed box is checked.
                m_lbl_high_speed.Visible = false;
                m_chk_send_loop.Checked = m_board_values.MasterValues.LoopForever;
                m_max_sampling_rate = 0;
                m_min_sampling_rate = 0;

                return true;
            }
            return false;
        }

        /// <summary>
        /// Works on the given instance rather than on this one, so GetValues can load another
        /// dialog's fields. It returns false only for null, for example when the dialog passed to
        /// GetValues is not a MasterModuleDialog, and it seeds m_old_bit_rate_hs with the stored
        /// high-speed rate.
        /// </summary>
        private bool ReadStoredValues(MasterModuleDialog master_module_dialog)
        {
            if (master_module_dialog != null)
            {
                master_module_dialog.BitRate = master_module_dialog.m_board_values.MasterValues.BitRate;
                master_module_dialog.BitRateHS = master_module_dialog.m_board_values.MasterValues.BitRateHs;
                master_module_dialog.m_old_bit_rate_hs = master_module_dialog.BitRateHS;
                master_module_dialog.m_stop_on_arbitration_lost = master_module_dialog.m_board_values.MasterValues.StopOnArbitrationLost;
                master_module_dialog.m_stop_on_error = master_module_dialog.m_board_values.MasterValues.StopOnError;
                master_module_dialog.m_send_loop = master_module_dialog.m_board_values.MasterValues.LoopForever;

                return true;
            }
            return false;
        }

        private void SetDialogLabel(HardwareInfo hardware_info)
        {
            if (hardware_info == null) return;
            // The title is "Master " followed by whatever BuildHardwareInfo makes from the board
            // type and serial number.
            this.Text = "Master " + ToolMethods.BuildHardwareInfo(hardware_info.board_type, hardware_info.serial_number);
        }

        /// <summary>
        /// Refills the standard-rate combo from the board's rate list and records which indexes lie
        /// outside the bus limits. Example for an SMB bus with rates 1000000, 400000, 100000 and
        /// 5000: the two rates above 100000 leave the high index at 1, and 5000 is below 10000, so
        /// the low index is 3. Only the 100000 entry is then drawn white.
        /// </summary>
        private void UpdateBitrate(HardwareInfo hardware_info, Board.BusTypes bus_type)
        {
            // BeginUpdate and EndUpdate keep the combo from repainting for every added item.
            m_cmb_bitrate.BeginUpdate();
            m_cmb_bitrate.Items.Clear();

            if (hardware_info.master_sampling_rate.Count > 0)
            {
                // -1 means no entry is out of spec on that side. When the list is empty, both
                // indexes keep their previous values.
                m_txt_bitrate_high_out_of_specIndex = -1;
                m_txt_bitrate_low_out_of_specIndex = -1;
                if (bus_type == Board.BusTypes.I2C)
                {
                    m_max_sampling_rate = I2C_BITRATE_HIGH;
                }
                else
                {
                    m_max_sampling_rate = SMB_BITRATE_HIGH;
                    m_min_sampling_rate = SMB_BITRATE_LOW;
                }

                for (int i = 0; i < hardware_info.master_sampling_rate.Count; i++)
                {
                    m_cmb_bitrate.Items.Add(ToolMethods.SamplingRateUintToString((uint)hardware_info.master_sampling_rate[i]));
                    // Overwritten on every hit, so it ends as the last index above the maximum.
                    if ((uint)hardware_info.master_sampling_rate[i] > m_max_sampling_rate)
                    {
                        m_txt_bitrate_high_out_of_specIndex = i;
                    }
                    else if (((uint)hardware_info.master_sampling_rate[i] < m_min_sampling_rate) && (m_txt_bitrate_low_out_of_specIndex == -1))
                    {
                        // Only the first hit is kept, because of the -1 test.
                        m_txt_bitrate_low_out_of_specIndex = i;
                    }
                }
                // A single rate leaves nothing to choose.
                if (hardware_info.master_sampling_rate.Count == 1)
                {
                    m_cmb_bitrate.Enabled = false;
                }
            }
            else
            {
                m_cmb_bitrate.Enabled = false;
            }

            m_cmb_bitrate.EndUpdate();
        }

        /// <summary>
        /// Fills the high-speed combo and sets the high-speed check box from BitRateHS. Setting
        /// Checked fires its CheckedChanged handler, which selects the rate or clears the
        /// selection.
        /// </summary>
        private void UpdateBitrateHS(HardwareInfo hardware_info)
        {
            m_cmb_high_speed_bitrate.BeginUpdate();
            m_cmb_high_speed_bitrate.Items.Clear();

            if (hardware_info.master_sampling_rate_hs.Count > 0)
            {
                for (int i = 0; i < hardware_info.master_sampling_rate_hs.Count; i++)
                {
                    string text = ToolMethods.SamplingRateUintToString((uint)hardware_info.master_sampling_rate_hs[i]);
                    m_cmb_high_speed_bitrate.Items.Add(text);
                }
                if (hardware_info.master_sampling_rate_hs.Count == 1)
                {
                    m_cmb_high_speed_bitrate.Enabled = false;
                }
                // A stored rate of zero means high speed is off, so the combo is locked until the
                // box is checked.
                if (BitRateHS == 0)
                {
                    m_cmb_high_speed_bitrate.Enabled = false;
                    m_chk_high_speed_enabled.Checked = false;
                }
                else
                {
                    m_chk_high_speed_enabled.Checked = true;
                }
            }
            else
            {
                // Without any high-speed rates, the check box itself is locked unchecked.
                m_cmb_high_speed_bitrate.Enabled = false;
                m_chk_high_speed_enabled.Checked = false;
                m_chk_high_speed_enabled.Enabled = false;
            }

            m_cmb_high_speed_bitrate.EndUpdate();
        }
        #endregion
        #endregion

        #region Override
        /// <summary>
        /// Equal only when board type, serial number and IP address all match; both arguments must
        /// be non-null.
        /// </summary>
        public override bool CompareHardwareInfo(HardwareInfo source_hardware_info, HardwareInfo target_hardware_info)
        {
            bool result = true;
            if (source_hardware_info.board_type != target_hardware_info.board_type) result = false;
            if (source_hardware_info.serial_number != target_hardware_info.serial_number) result = false;
            if (source_hardware_info.ip_address != target_hardware_info.ip_address) result = false;

            return result;
        }

        /// <summary>
        /// Applies the access granted to this dialog through EnableControls on the form's thread.
        /// Each wait polls the handle for 250 ms, gives up when the framework is closing, and
        /// otherwise sleeps 100 ms before retrying, so one round takes about 350 ms.
        /// </summary>
        public override void SetControlAccess(bool access)
        {
            try
            {
                if (m_first_access == true)
                {
                    m_first_access = false;
                    // No invoke is queued while the framework is closing.
                    if (Framework.IsClosing == false)
                    {
                        IAsyncResult result = this.BeginInvoke(this.m_enable_controls, access);
                        do
                        {
                            if (result.AsyncWaitHandle.WaitOne(250, true)) break;
                            if (Framework.IsClosing) break;
                            System.Threading.Thread.Sleep(100);
                        } while (true);
                    }
                }
                else
                {
                    // Later calls skip the marshal when the access has not changed.
                    if (m_old_access_state != access)
                    {
                        if (Framework.IsClosing == false)
                        {
                            IAsyncResult result = this.BeginInvoke(this.m_enable_controls, access);
                            do
                            {
                                if (result.AsyncWaitHandle.WaitOne(250, true)) break;
                                if (Framework.IsClosing) break;
                                System.Threading.Thread.Sleep(100);
                            } while (true);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Recorded even when the invoke failed or was skipped, so a later request with the
                // same access is not retried.
                m_old_access_state = access;
            }
        }

        /// <summary>
        /// Reloads the target dialog's fields from its BoardValues, then runs DisplayGetValues on
        /// its UI thread and returns that result. It returns false when the target is not a
        /// MasterModuleDialog or the invoke throws, and true without waiting when the framework is
        /// closing.
        /// </summary>
        public override bool GetValues(HardwareOptionsDialog hardwareOptionsDialog, bool fullAccess)
        {
            MasterModuleDialog master = hardwareOptionsDialog as MasterModuleDialog;
            
            if (!ReadStoredValues(master)) return false;

            if (Framework.IsClosing == false)
            {
                try
                {
                    // Uses the target dialog's own delegate and thread, not this instance's.
                    IAsyncResult result = master.BeginInvoke(master.m_display_get_values, fullAccess);
                    do
                    {
                        if (result.AsyncWaitHandle.WaitOne(250, true))
                        {
                            // EndInvoke yields the bool returned by DisplayGetValues.
                            return (bool)master.EndInvoke(result);
                        }
                        if (Framework.IsClosing) return true;
                        System.Threading.Thread.Sleep(100);
                    } while (true);
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the working fields into MasterValues and sends both bitrates to the board. Each
        /// rate is stored first; if the board API throws, it is replaced by the rate the board
        /// reports, and the exception is rethrown. A failing BitRate therefore leaves BitRateHs and
        /// the flags unwritten. The flags go only to MasterValues, not to the board. Returns false
        /// for a null dialog or board, otherwise true.
        /// </summary>
        public override bool SetValues(HardwareOptionsDialog hardware_options_dialog, Board board)
        {
            MasterModuleDialog master = hardware_options_dialog as MasterModuleDialog;
            if ((master == null) || (board == null)) return false;

            bool result = true;

            master.m_board_values.MasterValues.BitRate = master.BitRate;
            try
            {
                board.Master.Bitrate = master.BitRate;
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                master.m_board_values.MasterValues.BitRate = board.Master.Bitrate;
                throw e;
			}

            master.m_board_values.MasterValues.BitRateHs = master.BitRateHS;
            try
            {
                board.Master.BitrateHs = master.BitRateHS;
            }
            catch (brabevex.I2cApi.DotNet.Exception e)
            {
                master.m_board_values.MasterValues.BitRateHs = board.Master.BitrateHs;
                throw e;
            }

            // Reached only after the board accepted both bitrates.
            master.m_board_values.MasterValues.StopOnArbitrationLost = master.m_stop_on_arbitration_lost;
            master.m_board_values.MasterValues.StopOnError = master.m_stop_on_error;
            master.m_board_values.MasterValues.LoopForever = master.m_send_loop;

            return result;
        }

        /// <summary>
        /// Closes the form on its own thread with the same 250 ms poll and 100 ms sleep as
        /// SetControlAccess; errors are swallowed.
        /// </summary>
        public override void CloseDialog()
        {
            try
            {
                IAsyncResult result = this.BeginInvoke(this.m_close_dialog);
                do
                {
                    if (result.AsyncWaitHandle.WaitOne(250, true)) break;
                    if (Framework.IsClosing) break;
                    System.Threading.Thread.Sleep(100);
                } while (true);
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Event handler
        /// <summary>
        /// Marks the result as OK before running the closing logic, which then skips StopDialog
        /// and, while the form is enabled, goes to the disable step.
        /// </summary>
        private void m_btn_set_click(object sender, System.EventArgs e)
        {
            m_board_values.ResultOfDialog = DialogResult.OK;
            EnableControls(false);
            MasterModuleDialog_Closing(this, null);
        }

        /// <summary>
        /// Disables Reset and editing and sets DialogDataAccess to 2; the edited fields are not
        /// touched here.
        /// </summary>
        private void m_btn_reset_click(object sender, System.EventArgs e)
        {
            m_btn_reset.Enabled = false;
            EnableControls(false);
            m_board_values.DialogDataAccess = 2u;
        }

        /// <summary>
        /// Both the Cancel button and Escape come here; ResultOfDialog stays as it was, which is
        /// Cancel from InitDialog unless OK was pressed.
        /// </summary>
        private void m_button_cancel_click(object sender, System.EventArgs e)
        {
            EnableControls(false);
            MasterModuleDialog_Closing(this, null);
        }

        /// <summary>
        /// Owner-draws each list entry: red with white text when it is at or before the high index,
        /// or at or after the low index; otherwise white with black text. Each drawn entry also
        /// sets the warning label's visibility, so the label follows the entry painted last.
        /// Drawing errors are swallowed. With a high index of 1 and a low index of 3, entries 0, 1
        /// and 3 are red and entry 2 is white.
        /// </summary>
        private void m_cmb_bitrate_draw_item(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            try
            {
                // With a high index of -1, every real index passes this test.
                if (e.Index > m_txt_bitrate_high_out_of_specIndex)
                {
                    if ((m_txt_bitrate_low_out_of_specIndex > -1) &&
		                (e.Index >= m_txt_bitrate_low_out_of_specIndex))
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.Red, e.Bounds);
                        e.Graphics.DrawString(m_cmb_bitrate.Items[e.Index].ToString(), 
                            m_cmb_bitrate.Font,
                            System.Drawing.Brushes.White, 
                            new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
                        m_lbl_bitrate_out_of_spec.Visible = true;
                    }
                    else
                    {
                        e.Graphics.FillRectangle(System.Drawing.Brushes.White, e.Bounds);
                        e.Graphics.DrawString(m_cmb_bitrate.Items[e.Index].ToString(), 
                            m_cmb_bitrate.Font,
                            System.Drawing.Brushes.Black, 
                            new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
                        m_lbl_bitrate_out_of_spec.Visible = false;
                    }
                }
                else
                {
                    e.Graphics.FillRectangle(System.Drawing.Brushes.Red, e.Bounds);
                    e.Graphics.DrawString(m_cmb_bitrate.Items[e.Index].ToString(), 
                        m_cmb_bitrate.Font, 
                        System.Drawing.Brushes.White, 
                        new System.Drawing.Point(e.Bounds.X, e.Bounds.Y));
                    m_lbl_bitrate_out_of_spec.Visible = true;
                } 
            }
            catch (System.Exception){}
        }

        /// <summary>
        /// Takes the rate by index from the hardware list, so the combo must list
        /// master_sampling_rate_hs in the same order. A cleared selection leaves BitRateHS as it
        /// is.
        /// </summary>
        private void m_cmb_high_speed_bitrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_cmb_high_speed_bitrate.SelectedIndex != -1)
            {
                BitRateHS = (uint)m_board_values.BoardHardwareInfo.master_sampling_rate_hs[m_cmb_high_speed_bitrate.SelectedIndex];
            }
            CheckForChanges();
        }

        /// <summary>
        /// The closed combo is coloured from the high index alone: indexes after it show white, and
        /// the rest show red with the warning label.
        /// </summary>
        private void m_cmb_Bitrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_cmb_bitrate.SelectedIndex != -1)
            {
                BitRate = (uint)m_board_values.BoardHardwareInfo.master_sampling_rate[m_cmb_bitrate.SelectedIndex];
                if (m_cmb_bitrate.SelectedIndex > m_txt_bitrate_high_out_of_specIndex)
                {
                    m_cmb_bitrate.BackColor = System.Drawing.Color.White;
                    m_cmb_bitrate.ForeColor = System.Drawing.Color.Black;
                    m_lbl_bitrate_out_of_spec.Visible = false;
                }
                else
                {
                    m_cmb_bitrate.BackColor = System.Drawing.Color.Red;
                    m_cmb_bitrate.ForeColor = System.Drawing.Color.White;
                    m_lbl_bitrate_out_of_spec.Visible = true;
                }
            }
            CheckForChanges();
        }

        /// <summary>
        /// Checking the box restores the remembered high-speed rate, or the first listed one when
        /// none is remembered, and unlocks the combo. Unchecking saves the rate, zeroes BitRateHS
        /// and clears the selection. Checking without any high-speed rates unchecks the box again,
        /// which re-enters this handler through the unchecked path.
        /// </summary>
        private void m_chk_high_speed_enabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_chk_high_speed_enabled.Checked)
            {
                if (m_board_values.BoardHardwareInfo.master_sampling_rate_hs.Count > 0)
                {
                    if (BitRateHS == 0)
                    {
                        if (m_old_bit_rate_hs == 0)
                        {
                            BitRateHS = (uint)m_board_values.BoardHardwareInfo.master_sampling_rate_hs[0];
                        }
                        else
                        {
                            BitRateHS = m_old_bit_rate_hs;
                        }
                    }
                    m_cmb_high_speed_bitrate.SelectedIndex = m_cmb_high_speed_bitrate.FindStringExact(ToolMethods.SamplingRateUintToString(this.BitRateHS));
                    m_cmb_high_speed_bitrate.Enabled = true;
                }
                else
                {
                    m_chk_high_speed_enabled.Checked = false;
                }
            }
            else
            {
                m_old_bit_rate_hs = BitRateHS;
                BitRateHS = 0;
                // Setting the index to -1 fires the combo handler, which skips the rate and only
                // calls CheckForChanges.
                m_cmb_high_speed_bitrate.SelectedIndex = -1;
                m_cmb_high_speed_bitrate.Enabled = false;
            }
            // The warning label mirrors the final check state, after any re-entry above.
            m_lbl_high_speed.Visible = m_chk_high_speed_enabled.Checked;
            CheckForChanges();
        }

        /// <summary>
        /// Each flag handler only mirrors its box into the working field and re-evaluates Reset.
        /// </summary>
        private void m_chk_stop_on_arbitration_lost_CheckedChanged(object sender, System.EventArgs e)
        {
            m_stop_on_arbitration_lost = m_chk_stop_on_arbitration_lost.Checked;
            CheckForChanges();
        }

        private void m_chk_stop_on_error_CheckedChanged(object sender, System.EventArgs e)
        {
            m_stop_on_error = m_chk_stop_on_error.Checked;
            CheckForChanges();
        }

        private void m_chk_send_loop_CheckedChanged(object sender, System.EventArgs e)
        {
            m_send_loop = m_chk_send_loop.Checked;
            CheckForChanges();
        }

        /// <summary>
        /// Load reads the stored values and shows them with editing disabled until SetControlAccess
        /// grants access. It then picks the out-of-spec text, registers this form as the values'
        /// window, sets DialogDataAccess to 3, and reports the board status.
        /// </summary>
        private void MasterModuleDialog_Load(object sender, EventArgs e)
        {
            ReadStoredValues(this);
            DisplayGetValues(false);
            CheckBustype();

            m_board_values.WindowDialog = this;
            m_board_values.DialogDataAccess = 3u;

            // A false result shows the reason label. On true, the label text reads as busy, but
            // its visibility stays with EnableControls.
            if (!CheckBoardStatus(m_board_values.BoardHardwareInfo))
            {
                m_lbl_board_busy.Visible = true;
            }

            ToolMethods.CenterToScreen(this);
        }

        /// <summary>
        /// Closing runs in two phases. Without an OK result, a true StopDialog ends the dialog at
        /// once. Otherwise the first pass, while the form is enabled, disables it, cancels the
        /// close, keeps the dialog open with DialogResult None and sets DialogDataAccess to 4. A
        /// later pass on the disabled form, such as the Close from CloseDialog, sets the final
        /// result: Cancel when ResultOfDialog is None, otherwise ResultOfDialog.
        /// </summary>
        private void MasterModuleDialog_Closing(object sender, CancelEventArgs e)
        {
            if(m_board_values.ResultOfDialog != DialogResult.OK)
            {
                if (m_board_values.StopDialog())
                {
                    DialogResult = m_board_values.ResultOfDialog;
                    return;
                }
            }
            if (this.Enabled)
            {
                this.Enabled = false;
                // Button clicks call this with null arguments, so there is nothing to cancel then.
                if(e != null)
                    e.Cancel = true;

                DialogResult = DialogResult.None;
                m_board_values.DialogDataAccess = 4u;
                return;
            }
            if(m_board_values.ResultOfDialog == DialogResult.None)
                DialogResult = DialogResult.Cancel;
            else
                DialogResult = m_board_values.ResultOfDialog;
        }
        #endregion

        /// <summary>
        /// Hides Form.ShowDialog and returns ResultOfDialog instead of the form's DialogResult, or
        /// Abort after reporting an exception. The owner must be a Form, because its cursor is
        /// switched to the wait cursor while the dialog is shown and restored afterwards.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            Cursor original_cusor = Cursors.Default;
            try
            {
                original_cusor = (owner as Form).Cursor;
                (owner as Form).Cursor = Cursors.WaitCursor;
                base.ShowDialog(owner);
                return m_board_values.ResultOfDialog;
            }
            catch (System.Exception e)
            {
                Framework.ExceptionHandler(e, null, this.GetType().Name, "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
                return DialogResult.Abort;
            }
            finally
            {
                // Restores the owner's cursor and returns focus to the owner when it can take it.
                if (owner != null)
                {
                    (owner as Form).Cursor = original_cusor;
                    if ((owner as Form).CanSelect)
                    {
                        (owner as Form).Select();
                    }
                }
            }
        }

        /// <summary>
        /// Escape runs the cancel logic on key down but is still passed on to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (msg.Msg == 256 || msg.Msg == 260) //WM_KEYDOWN || WM_SYSKEYDOWN
            {
                Keys l_key = keyData;

                if (l_key == Keys.Escape)
                {
                    m_button_cancel_click(this, null);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Flags the instance as destroyed and releases the BoardRemote before the designer
        /// components. WindowDialog is cleared last, after base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_destroyed = true;
            if (m_board_remote != null)
            {
                m_board_remote.Dispose();
                m_board_remote = null;
            }
            
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            if (m_board_values != null) m_board_values.WindowDialog = null;
        }

        #region Designer
        private IContainer components;

        private GroupBox m_grp_bitrate;
        private Label m_lbl_high_speed;
        private CheckBox m_chk_high_speed_enabled;
        private Label m_lbl_high_speed_bitrate;
        private ComboBox m_cmb_high_speed_bitrate;
        private Label m_lbl_bitrate;
        private ComboBox m_cmb_bitrate;
        private GroupBox m_grp_settings;
        private CheckBox m_chk_send_loop;
        private CheckBox m_chk_stop_on_arbitration_lost;
        private CheckBox m_chk_stop_on_error;
        private Button m_btn_cancel;
        private Button m_btn_set;
        private Label m_lbl_board_busy;
        private Button m_btn_reset;
        private GroupBox m_groupbox_mastermodule;
        private Label m_lbl_bitrate_out_of_spec;
        private TableLayoutPanel m_panel_settings;

        /// <summary>
        /// Builds the control tree and wires the event handlers. The standard-rate combo uses
        /// OwnerDrawVariable, so m_cmb_bitrate_draw_item paints each entry. The TYPE_HARDWARE
        /// dialog type set here is overwritten with TYPE_WINDOW when InitDialog runs afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MasterModuleDialog));
            this.m_groupbox_mastermodule = new System.Windows.Forms.GroupBox();
            this.m_grp_settings = new System.Windows.Forms.GroupBox();
            this.m_panel_settings = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_send_loop = new System.Windows.Forms.CheckBox();
            this.m_chk_stop_on_error = new System.Windows.Forms.CheckBox();
            this.m_chk_stop_on_arbitration_lost = new System.Windows.Forms.CheckBox();
            this.m_grp_bitrate = new System.Windows.Forms.GroupBox();
            this.m_lbl_bitrate_out_of_spec = new System.Windows.Forms.Label();
            this.m_lbl_high_speed = new System.Windows.Forms.Label();
            this.m_chk_high_speed_enabled = new System.Windows.Forms.CheckBox();
            this.m_lbl_high_speed_bitrate = new System.Windows.Forms.Label();
            this.m_cmb_high_speed_bitrate = new System.Windows.Forms.ComboBox();
            this.m_lbl_bitrate = new System.Windows.Forms.Label();
            this.m_cmb_bitrate = new System.Windows.Forms.ComboBox();
            this.m_btn_reset = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            this.m_btn_set = new System.Windows.Forms.Button();
            this.m_lbl_board_busy = new System.Windows.Forms.Label();
            this.m_groupbox_mastermodule.SuspendLayout();
            this.m_grp_settings.SuspendLayout();
            this.m_panel_settings.SuspendLayout();
            this.m_grp_bitrate.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupbox_mastermodule
            // 
            this.m_groupbox_mastermodule.Controls.Add(this.m_grp_settings);
            this.m_groupbox_mastermodule.Controls.Add(this.m_grp_bitrate);
            this.m_groupbox_mastermodule.Location = new System.Drawing.Point(8, 0);
            this.m_groupbox_mastermodule.Name = "m_groupbox_mastermodule";
            this.m_groupbox_mastermodule.Size = new System.Drawing.Size(456, 296);
            this.m_groupbox_mastermodule.TabIndex = 0;
            this.m_groupbox_mastermodule.TabStop = false;
            // 
            // m_grp_settings
            // 
            this.m_grp_settings.Controls.Add(this.m_panel_settings);
            this.m_grp_settings.Location = new System.Drawing.Point(8, 152);
            this.m_grp_settings.Name = "m_grp_settings";
            this.m_grp_settings.Size = new System.Drawing.Size(440, 136);
            this.m_grp_settings.TabIndex = 5;
            this.m_grp_settings.TabStop = false;
            this.m_grp_settings.Text = "&Settings";
            // 
            // m_panel_settings
            // 
            this.m_panel_settings.ColumnCount = 1;
            this.m_panel_settings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_panel_settings.Controls.Add(this.m_chk_send_loop, 0, 0);
            this.m_panel_settings.Controls.Add(this.m_chk_stop_on_error, 0, 2);
            this.m_panel_settings.Controls.Add(this.m_chk_stop_on_arbitration_lost, 0, 1);
            this.m_panel_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_settings.Location = new System.Drawing.Point(3, 16);
            this.m_panel_settings.Name = "m_panel_settings";
            this.m_panel_settings.Padding = new System.Windows.Forms.Padding(5, 5, 0, 0);
            this.m_panel_settings.RowCount = 3;
            this.m_panel_settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_settings.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_settings.Size = new System.Drawing.Size(434, 117);
            this.m_panel_settings.TabIndex = 3;
            // 
            // m_chk_send_loop
            // 
            this.m_chk_send_loop.AutoSize = true;
            this.m_chk_send_loop.Location = new System.Drawing.Point(8, 8);
            this.m_chk_send_loop.Name = "m_chk_send_loop";
            this.m_chk_send_loop.Size = new System.Drawing.Size(74, 17);
            this.m_chk_send_loop.TabIndex = 2;
            this.m_chk_send_loop.Text = "Send &loop";
            this.m_chk_send_loop.CheckedChanged += new System.EventHandler(this.m_chk_send_loop_CheckedChanged);
            // 
            // m_chk_stop_on_error
            // 
            this.m_chk_stop_on_error.AutoSize = true;
            this.m_chk_stop_on_error.Location = new System.Drawing.Point(8, 54);
            this.m_chk_stop_on_error.Name = "m_chk_stop_on_error";
            this.m_chk_stop_on_error.Size = new System.Drawing.Size(147, 17);
            this.m_chk_stop_on_error.TabIndex = 0;
            this.m_chk_stop_on_error.Text = "Stop &transmission on error";
            this.m_chk_stop_on_error.CheckedChanged += new System.EventHandler(this.m_chk_stop_on_error_CheckedChanged);
            // 
            // m_chk_stop_on_arbitration_lost
            // 
            this.m_chk_stop_on_arbitration_lost.AutoSize = true;
            this.m_chk_stop_on_arbitration_lost.Location = new System.Drawing.Point(8, 31);
            this.m_chk_stop_on_arbitration_lost.Name = "m_chk_stop_on_arbitration_lost";
            this.m_chk_stop_on_arbitration_lost.Size = new System.Drawing.Size(191, 17);
            this.m_chk_stop_on_arbitration_lost.TabIndex = 1;
            this.m_chk_stop_on_arbitration_lost.Text = "Stop transmission on &arbitration lost";
            this.m_chk_stop_on_arbitration_lost.CheckedChanged += new System.EventHandler(this.m_chk_stop_on_arbitration_lost_CheckedChanged);
            // 
            // m_grp_bitrate
            // 
            this.m_grp_bitrate.Controls.Add(this.m_lbl_bitrate_out_of_spec);
            this.m_grp_bitrate.Controls.Add(this.m_lbl_high_speed);
            this.m_grp_bitrate.Controls.Add(this.m_chk_high_speed_enabled);
            this.m_grp_bitrate.Controls.Add(this.m_lbl_high_speed_bitrate);
            this.m_grp_bitrate.Controls.Add(this.m_cmb_high_speed_bitrate);
            this.m_grp_bitrate.Controls.Add(this.m_lbl_bitrate);
            this.m_grp_bitrate.Controls.Add(this.m_cmb_bitrate);
            this.m_grp_bitrate.Location = new System.Drawing.Point(8, 8);
            this.m_grp_bitrate.Name = "m_grp_bitrate";
            this.m_grp_bitrate.Size = new System.Drawing.Size(440, 144);
            this.m_grp_bitrate.TabIndex = 4;
            this.m_grp_bitrate.TabStop = false;
            this.m_grp_bitrate.Text = "&Bitrate";
            // 
            // m_lbl_bitrate_out_of_spec
            // 
            this.m_lbl_bitrate_out_of_spec.BackColor = System.Drawing.Color.Yellow;
            this.m_lbl_bitrate_out_of_spec.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lbl_bitrate_out_of_spec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbl_bitrate_out_of_spec.ForeColor = System.Drawing.Color.Black;
            this.m_lbl_bitrate_out_of_spec.Location = new System.Drawing.Point(248, 24);
            this.m_lbl_bitrate_out_of_spec.Name = "m_lbl_bitrate_out_of_spec";
            this.m_lbl_bitrate_out_of_spec.Size = new System.Drawing.Size(144, 16);
            this.m_lbl_bitrate_out_of_spec.TabIndex = 7;
            this.m_lbl_bitrate_out_of_spec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbl_bitrate_out_of_spec.Visible = false;
            // 
            // m_lbl_high_speed
            // 
            this.m_lbl_high_speed.BackColor = System.Drawing.Color.Yellow;
            this.m_lbl_high_speed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lbl_high_speed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.m_lbl_high_speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbl_high_speed.ForeColor = System.Drawing.Color.Black;
            this.m_lbl_high_speed.Location = new System.Drawing.Point(248, 88);
            this.m_lbl_high_speed.Name = "m_lbl_high_speed";
            this.m_lbl_high_speed.Size = new System.Drawing.Size(144, 16);
            this.m_lbl_high_speed.TabIndex = 6;
            this.m_lbl_high_speed.Text = "Attention, check termination";
            this.m_lbl_high_speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_chk_high_speed_enabled
            // 
            this.m_chk_high_speed_enabled.AutoSize = true;
            this.m_chk_high_speed_enabled.Location = new System.Drawing.Point(8, 61);
            this.m_chk_high_speed_enabled.Name = "m_chk_high_speed_enabled";
            this.m_chk_high_speed_enabled.Size = new System.Drawing.Size(121, 17);
            this.m_chk_high_speed_enabled.TabIndex = 5;
            this.m_chk_high_speed_enabled.Text = "High speed &enabled";
            this.m_chk_high_speed_enabled.CheckedChanged += new System.EventHandler(this.m_chk_high_speed_enabled_CheckedChanged);
            // 
            // m_lbl_high_speed_bitrate
            // 
            this.m_lbl_high_speed_bitrate.AutoSize = true;
            this.m_lbl_high_speed_bitrate.Location = new System.Drawing.Point(136, 88);
            this.m_lbl_high_speed_bitrate.Name = "m_lbl_high_speed_bitrate";
            this.m_lbl_high_speed_bitrate.Size = new System.Drawing.Size(63, 13);
            this.m_lbl_high_speed_bitrate.TabIndex = 4;
            this.m_lbl_high_speed_bitrate.Text = "High Speed";
            this.m_lbl_high_speed_bitrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmb_high_speed_bitrate
            // 
            this.m_cmb_high_speed_bitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_high_speed_bitrate.Location = new System.Drawing.Point(8, 88);
            this.m_cmb_high_speed_bitrate.Name = "m_cmb_high_speed_bitrate";
            this.m_cmb_high_speed_bitrate.Size = new System.Drawing.Size(120, 21);
            this.m_cmb_high_speed_bitrate.TabIndex = 3;
            this.m_cmb_high_speed_bitrate.SelectedIndexChanged += new System.EventHandler(this.m_cmb_high_speed_bitrate_SelectedIndexChanged);
            // 
            // m_lbl_bitrate
            // 
            this.m_lbl_bitrate.AutoSize = true;
            this.m_lbl_bitrate.Location = new System.Drawing.Point(136, 26);
            this.m_lbl_bitrate.Name = "m_lbl_bitrate";
            this.m_lbl_bitrate.Size = new System.Drawing.Size(82, 13);
            this.m_lbl_bitrate.TabIndex = 2;
            this.m_lbl_bitrate.Text = "Low/Full Speed";
            this.m_lbl_bitrate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_cmb_bitrate
            // 
            this.m_cmb_bitrate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cmb_bitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_bitrate.Location = new System.Drawing.Point(8, 24);
            this.m_cmb_bitrate.Name = "m_cmb_bitrate";
            this.m_cmb_bitrate.Size = new System.Drawing.Size(120, 21);
            this.m_cmb_bitrate.TabIndex = 1;
            this.m_cmb_bitrate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.m_cmb_bitrate_draw_item);
            this.m_cmb_bitrate.SelectedIndexChanged += new System.EventHandler(this.m_cmb_Bitrate_SelectedIndexChanged);
            // 
            // m_btn_reset
            // 
            this.m_btn_reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_reset.Location = new System.Drawing.Point(232, 304);
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.Size = new System.Drawing.Size(72, 23);
            this.m_btn_reset.TabIndex = 39;
            this.m_btn_reset.Text = "Reset";
            this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_click);
            // 
            // m_btn_cancel
            // 
            this.m_btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Location = new System.Drawing.Point(392, 304);
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.Size = new System.Drawing.Size(72, 23);
            this.m_btn_cancel.TabIndex = 38;
            this.m_btn_cancel.Text = "Cancel";
            this.m_btn_cancel.Click += new System.EventHandler(this.m_button_cancel_click);
            // 
            // m_btn_set
            // 
            this.m_btn_set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_set.Location = new System.Drawing.Point(312, 304);
            this.m_btn_set.Name = "m_btn_set";
            this.m_btn_set.Size = new System.Drawing.Size(72, 23);
            this.m_btn_set.TabIndex = 37;
            this.m_btn_set.Text = "OK";
            this.m_btn_set.Click += new System.EventHandler(this.m_btn_set_click);
            // 
            // m_lbl_board_busy
            // 
            this.m_lbl_board_busy.AutoSize = true;
            this.m_lbl_board_busy.BackColor = System.Drawing.Color.Yellow;
            this.m_lbl_board_busy.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_lbl_board_busy.ForeColor = System.Drawing.Color.Black;
            this.m_lbl_board_busy.Location = new System.Drawing.Point(8, 304);
            this.m_lbl_board_busy.Name = "m_lbl_board_busy";
            this.m_lbl_board_busy.Size = new System.Drawing.Size(2, 15);
            this.m_lbl_board_busy.TabIndex = 40;
            this.m_lbl_board_busy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbl_board_busy.Visible = false;
            // 
            // MasterModuleDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 333);
            this.Controls.Add(this.m_lbl_board_busy);
            this.Controls.Add(this.m_btn_reset);
            this.Controls.Add(this.m_btn_cancel);
            this.Controls.Add(this.m_btn_set);
            this.Controls.Add(this.m_groupbox_mastermodule);
            this.DialogType = brabevex.I2cStudio.HardwareOptionsDialog.ETypeOfDialog.TYPE_HARDWARE;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MasterModuleDialog";
            this.ShowInTaskbar = false;
            this.Text = "Master";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.MasterModuleDialog_Closing);
            this.Load += new System.EventHandler(this.MasterModuleDialog_Load);
            this.m_groupbox_mastermodule.ResumeLayout(false);
            this.m_grp_settings.ResumeLayout(false);
            this.m_panel_settings.ResumeLayout(false);
            this.m_panel_settings.PerformLayout();
            this.m_grp_bitrate.ResumeLayout(false);
            this.m_grp_bitrate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
