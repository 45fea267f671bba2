/*
 * Hosts a modal editor for one find rule, made of a shared rule header above twelve type-specific
 * input controls stacked in a twelve-row table, of which UpdateControls leaves at most one
 * visible. For a new rule the caller sets FindRuleType and FindRuleIndex. To edit a rule the
 * caller assigns FindRule instead, and the nested configuration's creator name then picks the
 * input control and fills it. Every input control raises a shared availability event that enables
 * or disables Add. Add copies the header into the chosen control and keeps that control's
 * configuration for the caller to read back through FindRule. HardwareInfo and DorlenexMap pass
 * shared context on to the input controls that take it.
 */
using System;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
    public partial class FindRuleInputDialog : Form {
        #region Private Member variables
        /// <summary>
        /// Rule handed back to the caller through FindRule. It is the storage given to the FindRule
        /// setter until Add succeeds, which replaces it with the chosen input control's
        /// Configuration. The FindRule getter writes into it, so it has to be set before that
        /// getter is read.
        /// </summary>
        private ConfigurationStorage m_find_rule;
        /// <summary>
        /// Number appended to generated rule names of the form "&lt;formatted type&gt; Rule
        /// &lt;index&gt;". It starts at 0 and changes only through the FindRuleIndex setter.
        /// </summary>
        private uint m_find_rule_index;
        /// <summary>
        /// Selected rule type, which decides the control the Add handler reads and the text
        /// FindRuleIndex puts in the name. It is set by the FindRuleType setter or by
        /// UpdateControlContent from a loaded rule; the constructor leaves it at the enum's zero
        /// value.
        /// </summary>
        private FindRuleBase.FindRuleType m_find_rule_type;
        private Version m_version;
        #endregion

        /// <summary>
        /// Payload of the FindRuleAvailableEvent raised by each input control. The dialog reads
        /// only FindRuleAvailable, to enable or disable the Add button.
        /// </summary>
        public class FindRuleAvailableEventArgs : EventArgs {
            public FindRuleAvailableEventArgs() {
                // Because the flag starts false, an event raised without setting it disables Add.
                this.FindRuleAvailable = false;
            }
            public bool FindRuleAvailable { get; set; }
        }//end of class FindRuleAvailableEventArgs

        #region Constructors
        public FindRuleInputDialog()
            : base() {
            // Must run first: the field setup and UpdateControls below use the controls it
            // creates, and it wires every input control's availability event and the Add click.
            this.InitializeComponent();

            m_version = new Version(1, 0);
            m_find_rule_index = 0;

            // Starts in the DEFAULT layout. The header gets the bare default name, every input
            // control is hidden and all twelve rows auto-size, so only the header and buttons show
            // until a type or rule is set.
            this.UpdateControls(FindRuleBase.FindRuleType.DEFAULT);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Shows the single input control for find_rule_type and sizes the table around it. The
        /// designer gives each control a fixed row: length 0, address 1, data 2, data any pos 3,
        /// status 4, message 5, submessage 6, event 7, time 8, testpin 9, register 10, value 11.
        /// Each case rebuilds all twelve row styles with the Percent 100 entry at its control's row
        /// index.
        /// </summary>
        private void UpdateControls(FindRuleBase.FindRuleType find_rule_type) {
            // Layout stays suspended while visibility and row styles change, so the table lays out
            // once, at the ResumeLayout and PerformLayout at the end.
            this.m_tlp_find_input_controls.SuspendLayout();
            // DEFAULT resets the header to the bare default name. Any other type replaces only a
            // name still equal to that default text, so a name loaded from a rule or typed by the
            // user survives a type change.
            if (find_rule_type == FindRuleBase.FindRuleType.DEFAULT) {
                m_find_rule_rule_header.Rulename = String.Format("{0} Rule", brabevex.I2cStudio.FindRuleManager.FormatString(FindRuleBase.FindRuleType.DEFAULT.ToString()));
            }
            else {
                if (this.m_find_rule_rule_header.Rulename == String.Format("{0} Rule", brabevex.I2cStudio.FindRuleManager.FormatString(FindRuleBase.FindRuleType.DEFAULT.ToString()))) {
                    // Example: with m_find_rule_index 3 and type ADDRESS, the name becomes the
                    // formatted ADDRESS text followed by " Rule 3". That name no longer matches
                    // the default text, so later calls with another type leave it as it is.
                    m_find_rule_rule_header.Rulename = String.Format("{0} Rule {1}", brabevex.I2cStudio.FindRuleManager.FormatString(find_rule_type.ToString()), m_find_rule_index);
                }
            }

            // Every input control is hidden first so that each case only has to show one. DEFAULT,
            // or a type with no case, leaves all of them hidden.
            this.m_find_rule_address.Visible = false;
            this.m_find_rule_data.Visible = false;
            this.m_find_rule_data_any_pos.Visible = false;
            this.m_find_rule_data_status.Visible = false;
            this.m_find_rule_event.Visible = false;
            this.m_find_rule_dorlenex_register.Visible = false;
            this.m_find_rule_dorlenex_value.Visible = false;
            this.m_find_rule_length.Visible = false;
            this.m_find_rule_message.Visible = false;
            this.m_find_rule_submessage.Visible = false;
            this.m_find_rule_testpin.Visible = false;
            this.m_find_rule_time.Visible = false;

            // Each case other than DEFAULT shows its control, hides the header's occurrence part
            // and replaces the row styles with twelve entries. Only the control's own row is
            // Percent 100; the rest are default auto-size rows. Hidden controls in auto-size rows
            // take no height, so the visible control's row absorbs the spare space. Adding or
            // moving a control in the designer means changing the count and the percent position
            // in every case.
            switch (find_rule_type) {
                case FindRuleBase.FindRuleType.DORLENEX_REGISTER: {
                        if (m_find_rule_dorlenex_register.Visible == false) {
                            this.m_find_rule_dorlenex_register.Visible = true;

                            // The header's occurrence part is hidden for this type, and nothing in
                            // these files sets it back to visible.
                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is the eleventh entry (index 10), matching the register
                            // control's designer row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DORLENEX_VALUE: {
                        if (m_find_rule_dorlenex_value.Visible == false) {
                            this.m_find_rule_dorlenex_value.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is the twelfth and last entry (index 11), matching the
                            // value control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.ADDRESS: {
                        if (m_find_rule_address.Visible == false) {
                            this.m_find_rule_address.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 1, the address control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DATA: {
                        if (m_find_rule_data.Visible == false) {
                            this.m_find_rule_data.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 2, the data control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DATA_ANY_POS: {
                        if (m_find_rule_data_any_pos.Visible == false) {
                            this.m_find_rule_data_any_pos.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 3, the data-any-position control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DATA_STATUS: {
                        if (m_find_rule_data_any_pos.Visible == false) {
                            this.m_find_rule_data_status.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 4. The status control was added to the table
                            // last in the designer but placed in row 4.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;

                // DEFAULT shows no control and has no percent row, so all twelve rows auto-size to
                // nothing between header and buttons. The header's occurrence visibility is left
                // as it was.
                case FindRuleBase.FindRuleType.DEFAULT: {
                        this.m_tlp_find_input_controls.RowStyles.Clear();
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                    }
                    break;
                case FindRuleBase.FindRuleType.EVENT: {
                        if (m_find_rule_event.Visible == false) {
                            this.m_find_rule_event.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 7, the event control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;

                case FindRuleBase.FindRuleType.LENGTH: {
                        if (m_find_rule_length.Visible == false) {
                            this.m_find_rule_length.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is the first entry (index 0), the length control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.MESSAGE: {
                        if (m_find_rule_message.Visible == false) {
                            this.m_find_rule_message.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 5, the message control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.SUBMESSAGE: {
                        if (m_find_rule_submessage.Visible == false) {
                            this.m_find_rule_submessage.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 6, the submessage control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.TESTPIN: {
                        if (m_find_rule_testpin.Visible == false) {
                            this.m_find_rule_testpin.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 9, the testpin control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.TIME: {
                        if (m_find_rule_time.Visible == false) {
                            this.m_find_rule_time.Visible = true;

                            this.m_find_rule_rule_header.OccurrenceVisible = false;

                            // Percent 100 is at index 8, the time control's row.
                            this.m_tlp_find_input_controls.RowStyles.Clear();
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                            this.m_tlp_find_input_controls.RowStyles.Add(new RowStyle());
                        }
                    }
                    break;
            }
            // One layout pass for all the changes made while suspended.
            m_tlp_find_input_controls.ResumeLayout();
            m_tlp_find_input_controls.PerformLayout();
        }

        /// <summary>
        /// Loads a stored rule into the dialog. The argument must be a ConfigurationStorage, and
        /// the rule itself sits under its "find_rule_configuration" entry. That entry's
        /// TypeOfCreator string picks the input control to fill and the rule type to set.
        /// </summary>
        private void UpdateControlContent(object find_rule) {

            if (find_rule == null) {
                // A null rule is rejected here, but the FindRule setter has already stored the
                // null in m_find_rule.
                throw new NullReferenceException("UpdateControlContent: Parameter 'find_rule' is null.");
            }

            // Any object that is not a ConfigurationStorage makes this cast throw
            // InvalidCastException.
            ConfigurationStorage find_rule_configuration = (ConfigurationStorage)find_rule;
            // A missing entry gives null through the default, and then the method does nothing: no
            // control is filled, and the type and layout stay as they were.
            find_rule_configuration = find_rule_configuration.GetValueWithDefault<ConfigurationStorage>("find_rule_configuration", null);
            if (find_rule_configuration != null) {
                // Each case gives the nested configuration to the matching control and then copies
                // that control's header configuration into the shared header. The header therefore
                // carries the loaded rule's name before UpdateControls checks it.
                switch (find_rule_configuration.TypeOfCreator) {
                    case "FindRuleInputAddress": {
                            m_find_rule_address.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_address.RuleHeader.Configuration;
                            // The type set here is the one Add later reads, so editing a rule
                            // keeps its original type unless FindRuleType is changed afterwards.
                            m_find_rule_type = FindRuleBase.FindRuleType.ADDRESS;
                        }
                        break;
                    case "FindRuleInputData": {
                            m_find_rule_data.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_data.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.DATA;
                        }
                        break;
                    case "FindRuleInputDataAnyPos": {
                            m_find_rule_data_any_pos.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_data_any_pos.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.DATA_ANY_POS;
                        }
                        break;
                    case "FindRuleInputStatus": {
                            m_find_rule_data_status.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_data_status.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.DATA_STATUS;
                        }
                        break;
                    case "FindRuleInputEvent": {
                            m_find_rule_event.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_event.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.EVENT;
                        }
                        break;
                    case "FindRuleInputLength": {
                            m_find_rule_length.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_length.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.LENGTH;
                        }
                        break;
                    case "FindRuleInputMessage": {
                            m_find_rule_message.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_message.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.MESSAGE;
                        }
                        break;
                    case "FindRuleInputSubmessage": {
                            m_find_rule_submessage.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_submessage.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.SUBMESSAGE;
                        }
                        break;
                    case "FindRuleInputTestpin": {
                            m_find_rule_testpin.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_testpin.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.TESTPIN;
                        }
                        break;
                    case "FindRuleInputTime": {
                            m_find_rule_time.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_time.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.TIME;
                        }
                        break;
                    case "FindRuleInputDorlenexRegister": {
                            m_find_rule_dorlenex_register.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_dorlenex_register.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.DORLENEX_REGISTER;
                        }
                        break;
                    case "FindRuleInputDorlenexValue": {
                            m_find_rule_dorlenex_value.Configuration = find_rule_configuration;
                            m_find_rule_rule_header.Configuration = m_find_rule_dorlenex_value.RuleHeader.Configuration;
                            m_find_rule_type = FindRuleBase.FindRuleType.DORLENEX_VALUE;
                        }
                        break;
                    // Unknown creator name: no control is filled and m_find_rule_type keeps its
                    // previous value, which UpdateControls below lays out again.
                    default: {
                        }
                        break;
                }
                // Only the two register-map types report a mapping conflict. For every other type
                // DorlenexMapConflict keeps the value it already had.
                if (m_find_rule_type == FindRuleBase.FindRuleType.DORLENEX_REGISTER) {
                    this.DorlenexMapConflict = m_find_rule_dorlenex_register.DorlenexMappingConflict;
                }
                else if (m_find_rule_type == FindRuleBase.FindRuleType.DORLENEX_VALUE) {
                    this.DorlenexMapConflict = m_find_rule_dorlenex_value.DorlenexMappingConflict;
                }
                // Runs after the header has its loaded configuration, so a loaded name other than
                // the default text is not replaced.
                UpdateControls(m_find_rule_type);
            }

        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Collects the chosen rule and closes the dialog. For the current m_find_rule_type, if the
        /// matching control has a Configuration, it copies the shared header into that control,
        /// stamps the rule type and keeps the control's Configuration as the result with OK.
        /// </summary>
        private void m_btn_add_Click(object sender, EventArgs e) {
            // The result stays Cancel for DEFAULT, for a type with no case, or when the control's
            // Configuration is null. The dialog still closes, and m_find_rule is left unchanged.
            DialogResult dialog_result = DialogResult.Cancel;

            switch (m_find_rule_type) {
                case FindRuleBase.FindRuleType.ADDRESS: {
                        if (m_find_rule_address.Configuration != null) {
                            // Edits made in the shared header reach the rule only through this
                            // copy, which is made before the control's Configuration is taken as
                            // the result.
                            this.m_find_rule_address.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_address.RuleType = m_find_rule_type;
                            // From here on FindRule returns the control's own configuration rather
                            // than the storage given to the setter.
                            m_find_rule = this.m_find_rule_address.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DATA: {
                        if (m_find_rule_data.Configuration != null) {
                            this.m_find_rule_data.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_data.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_data.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DATA_ANY_POS: {
                        if (m_find_rule_data_any_pos.Configuration != null) {
                            this.m_find_rule_data_any_pos.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_data_any_pos.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_data_any_pos.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DATA_STATUS: {
                        if (m_find_rule_data_status.Configuration != null) {
                            this.m_find_rule_data_status.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_data_status.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_data_status.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.EVENT: {
                        if (m_find_rule_event.Configuration != null) {
                            this.m_find_rule_event.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_event.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_event.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;

                case FindRuleBase.FindRuleType.LENGTH: {
                        if (m_find_rule_length.Configuration != null) {
                            this.m_find_rule_length.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_length.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_length.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.MESSAGE: {
                        if (m_find_rule_message.Configuration != null) {
                            this.m_find_rule_message.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_message.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_message.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.SUBMESSAGE: {
                        if (m_find_rule_submessage.Configuration != null) {
                            this.m_find_rule_submessage.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_submessage.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_submessage.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.TESTPIN: {
                        if (m_find_rule_testpin.Configuration != null) {
                            this.m_find_rule_testpin.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_testpin.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_testpin.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.TIME: {
                        if (m_find_rule_time.Configuration != null) {
                            this.m_find_rule_time.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_time.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_time.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                    }
                    break;
                case FindRuleBase.FindRuleType.DORLENEX_REGISTER : {
                        if (m_find_rule_dorlenex_register.Configuration != null) {
                            this.m_find_rule_dorlenex_register.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                            this.m_find_rule_dorlenex_register.RuleType = m_find_rule_type;
                            m_find_rule = this.m_find_rule_dorlenex_register.Configuration;
                            dialog_result = DialogResult.OK;
                        }
                        break; }
                case FindRuleBase.FindRuleType.DORLENEX_VALUE : {
                        if (m_find_rule_dorlenex_value.Configuration != null) {
                            // Value rules are the only ones checked here.
                            if (m_find_rule_dorlenex_value.CheckInput()) {
                                this.m_find_rule_dorlenex_value.RuleHeader.Configuration = this.m_find_rule_rule_header.Configuration;
                                this.m_find_rule_dorlenex_value.RuleType = m_find_rule_type;
                                m_find_rule = this.m_find_rule_dorlenex_value.Configuration;
                                dialog_result = DialogResult.OK;
                            }
                            else {
                                // A failed check returns before DialogResult is set or Close is
                                // called, so the dialog stays open for correction.
                                return;
                            }
                        }
                        break; }
                default: {
                    }
                    break;
            }
            // The Add button has no DialogResult of its own in the designer, so the result is set
            // here. Cancel comes from the Cancel button's DialogResult and the form's CancelButton
            // instead.
            this.DialogResult = dialog_result;
            this.Close();
        }

        /// <summary>
        /// The designer wires every input control's availability event here, hidden ones included,
        /// so the most recent event from any control decides whether Add is enabled.
        /// </summary>
        private void m_find_rule_FindRuleAvailableEvent(object sender, FindRuleAvailableEventArgs e) {
            if (e.FindRuleAvailable == true) {
                this.m_btn_add.Enabled = true;
            }
            else {
                this.m_btn_add.Enabled = false;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Reads or replaces the Add button's caption.
        /// </summary>
        public string AddButtonText { 
            get {
                return m_btn_add.Text;
            } 
            set {
                this.m_btn_add.Text = value;
            } 
        }

        /// <summary>
        /// Write-only; sets the form's caption.
        /// </summary>
        public string DialogTitle {
            set {
                this.Text = value;
            }
        }

        /// <summary>
        /// Each read writes the shared header's current configuration into m_find_rule under
        /// "rule_header" and returns that same object. It needs m_find_rule set, by the setter or
        /// by a successful Add; otherwise the Values access throws NullReferenceException.
        /// </summary>
        public ConfigurationStorage FindRule { get {
                m_find_rule.Values["rule_header"] = m_find_rule_rule_header.Configuration;
                return m_find_rule;
            } set {
                // Stored before loading, so m_find_rule holds the outer storage with its
                // "find_rule_configuration" entry until Add replaces it.
                m_find_rule = value;
                UpdateControlContent(value);
            }
        }

        /// <summary>
        /// The setter always rebuilds the header name from the type stored at that moment,
        /// overwriting any loaded or typed name. Set FindRuleType first. Setting the index first
        /// names the rule after the earlier type, and since that name no longer equals the default
        /// text, a later FindRuleType will not rename it.
        /// </summary>
        public uint FindRuleIndex { get {
                return m_find_rule_index;
            } set {
                m_find_rule_index = value;
                // Example: type MESSAGE and index 2 give the formatted MESSAGE text followed by "
                // Rule 2".
                m_find_rule_rule_header.Rulename = String.Format("{0} Rule {1}", brabevex.I2cStudio.FindRuleManager.FormatString(m_find_rule_type.ToString()), m_find_rule_index);
            } }

        /// <summary>
        /// The setter lays out the controls for the new type first, which may rename the header
        /// using the current m_find_rule_index. Only then does it store the type that Add and
        /// FindRuleIndex use.
        /// </summary>
        public FindRuleBase.FindRuleType FindRuleType { get {
                return m_find_rule_type;
            } set {
                this.UpdateControls(value);
                m_find_rule_type = value;
            } }

        /// <summary>
        /// Write-only. It passes the hardware details to the message, submessage and testpin
        /// controls, and only the timestamp time base to the time control. A null value throws on
        /// the TimestampTimebase read, after the first three controls have already received null.
        /// </summary>
        public HardwareInfo HardwareInfo { set {
                this.m_find_rule_message.HardwareInfo = value;
                this.m_find_rule_submessage.HardwareInfo = value;
                this.m_find_rule_testpin.HardwareInfo = value;
                this.m_find_rule_time.TimeBase = value.TimestampTimebase;
            } }

        /// <summary>
        /// Write-only. It gives the same map to the five controls that take one: address, both
        /// register-map controls, message and submessage.
        /// </summary>
        public DorlenexMap DorlenexMap { set {
                this.m_find_rule_address.DorlenexMap = value;
                this.m_find_rule_dorlenex_register.DorlenexMap = value;
                this.m_find_rule_dorlenex_value.DorlenexMap = value;
                this.m_find_rule_message.DorlenexMap = value;
                this.m_find_rule_submessage.DorlenexMap = value;
            }
        }

        /// <summary>
        /// Set only when UpdateControlContent loads a register-map rule; a dialog that never loads
        /// one reports false.
        /// </summary>
        public bool DorlenexMapConflict { get; private set; }
        #endregion
    }//end of class FindRuleInputDialog
}//end of namespace brabevex.I2cStudio
