using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using brabevex.I2cStudio.Properties;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Implementation of the form for edition of TESTPIN_CONDITION commands.
    ///
    /// This command will notify the RS2150x stepping interface of the
    /// current settings of the TestpinConditionInputMask elements
    /// located on the form.
    ///
    /// </summary>
    public class MasterCommandFormTestpinCondition : UserControl,
                                                     IMasterCommandForm
    {
        #region Public Variables

        private const string CBX_ITEM_ENABLED = "Enabled";
        private const string CBX_ITEM_DISABLED = "Disabled";

        #endregion Public Variables

        #region Private Variables

        private MasterDataCommandTestpinCondition m_command_testpin_wait;
        private bool m_restore_settings;

        #endregion Private Variables

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_tlp_main;

        #endregion Designer Variables

        #region Constructor

        public MasterCommandFormTestpinCondition()
        {
            InitializeComponent();

            // Cleared so that edits made in the input masks are written back to the command.
            m_restore_settings = false;
        }

        #endregion Constructor

        #region IMasterCommandForm Members
        #region Public Properties
        #region Get-Set

        /// <summary>
        /// Gets or sets the Information of the given TestpinCondition command to this
        /// command form.
        /// </summary>
        /// <value>Reference to the command data structure</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.
                                         DesignerSerializationVisibility.
                                         Hidden)]
        public IMasterDocumentElement Command
        {
            get
            {
                return m_command_testpin_wait;
            }
            set
            {
                try
                {
                    // Set while the masks are filled from the command, so the ConfigurationChanged
                    // events this raises do not write the partly filled masks back. The finally
                    // block clears it even if filling throws.
                    m_restore_settings = true;
                    // A value of another type, or null, leaves the field null and the existing
                    // controls unchanged.
                    m_command_testpin_wait = value as MasterDataCommandTestpinCondition;
                    // Do not clear and re-create controls in Visual Studio designer mode.
                    if (null != m_command_testpin_wait)
                    {
                        // The number of masks comes from the hardware of the command's parent
                        // folder. Because it is a byte, it is at most 255.
                        byte testpins_in =
                            m_command_testpin_wait.ParentFolder.HardwareInfo.TestpinsIn;

                        // Masks must exist before they are filled. Mask i sits at index i of the
                        // table's controls, matching testpin i of the command.
                        InitializeGuiControls(testpins_in);

                        for (int i = 0; i < testpins_in; i++)
                        {
                            // A command with no testpins leaves every mask at its defaults.
                            // Otherwise the command's lists must hold at least as many entries as
                            // there are masks.
                            if (0 < m_command_testpin_wait.TestpinCount)
                            {
                                ((TestpinConditionInputMask)m_tlp_main.Controls[i]).Status =
                                    m_command_testpin_wait.GetTestpinIn(i);

                                ((TestpinConditionInputMask)m_tlp_main.Controls[i]).TimeoutEnabled =
                                    m_command_testpin_wait.TimeoutEnabled[i];

                                ((TestpinConditionInputMask)m_tlp_main.Controls[i]).TimeoutValue =
                                    m_command_testpin_wait.TimeoutAsDecimal[i];
                            }
                        }
                    }
                }
                finally
                {
                    m_restore_settings = false;
                }
            }
        }

        /// <summary>
        /// Sets this form to read-only mode, so no changes to the command
        /// are possible.
        /// </summary>
        /// <value>Flag to set the ReadOnly status</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.
                                         DesignerSerializationVisibility.
                                         Hidden)]
        public bool ReadOnly
        {
            get
            {
                return !m_tlp_main.Enabled;
            }
            set
            {
                m_tlp_main.Enabled = !value;
            }
        }

        #endregion Get-Set
        #region Get

        /// <summary>
        /// Gets the .NET type of the command data structure which is handles/edited
        /// by this form.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(System.ComponentModel.
                                         DesignerSerializationVisibility.
                                         Hidden)]
        public Type SupportedType
        {
            get
            {
                return typeof(MasterDataCommandTestpinCondition);
            }
        }

        #endregion Get
        #endregion Public Properties
        #region Public Functions

        /// <summary>
        /// Tests if this form is able to handle the given command data structure.
        /// </summary>
        /// <param name="tested_element">Reference to the tested data structure</param>
        /// <returns>True if this form can handle the given data structure</returns>
        public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        {
            return tested_element is MasterDataCommandTestpinCondition;
        }

        #endregion Public Functions
        #endregion IMasterCommandForm Members

        #region Private Functions

        private void input_mask_ConfigurationChanged(object sender, EventArgs e)
        {
            if (true == m_restore_settings)
            {
                return;
            }

            if (null == this.m_command_testpin_wait)
            {
                return;
            }

            // A command with fewer testpins than masks, e.g. none, is grown first, so every mask
            // has an entry in the lists copied below.
            for (int i = m_command_testpin_wait.TestpinCount; i < m_tlp_main.Controls.Count; i++)
            {
                m_command_testpin_wait.SetTestpinIn(i, ((TestpinConditionInputMask)m_tlp_main.Controls[i]).Status);
            }

            // Copies are edited and then assigned back through the setters at the end. The command
            // receives new lists rather than having its own lists changed in place.
            BooleanList testpin_timout_enabled_old = (BooleanList)m_command_testpin_wait.TimeoutEnabled.Clone();
            DecimalList testpin_timout_interval_old = (DecimalList)m_command_testpin_wait.TimeoutAsDecimal.Clone();

            // Every mask is copied, not just the one that raised the event. Index i must be valid
            // in both lists.
            for (int i = 0; i < m_tlp_main.Controls.Count; i++)
            {
                TestpinConditionInputMask uc_testpin = (TestpinConditionInputMask)m_tlp_main.Controls[i];

                if (uc_testpin.TimeoutValue != testpin_timout_interval_old[i])
                {
                    testpin_timout_interval_old[i] = uc_testpin.TimeoutValue;
                }

                if (uc_testpin.TimeoutEnabled != testpin_timout_enabled_old[i])
                {
                    testpin_timout_enabled_old[i] = uc_testpin.TimeoutEnabled;
                }
                // Pin levels are written straight into the command on each pass.
                m_command_testpin_wait.SetTestpinIn(i, uc_testpin.Status);
            }

            m_command_testpin_wait.TimeoutEnabled = testpin_timout_enabled_old;
            m_command_testpin_wait.TimeoutAsDecimal = testpin_timout_interval_old;
        }

        /// <summary>
        /// Creates the GUI controls according to the given number of supported TESTPINs.
        /// </summary>
        /// <param name="supported_testpins">Number of visible TESTPINs.</param>
        private void InitializeGuiControls(byte supported_testpins)
        {
            // Removes the masks of the previously shown command before creating new ones.
            m_tlp_main.Controls.Clear();

            for (int i = 0; i < supported_testpins; i++)
            {
                // The designer already provides the first row, so a row is added only from the
                // second testpin on. For 4 testpins, RowCount ends at 4. With zero testpins, no
                // mask is created.
                if (i > 0)
                {
                    m_tlp_main.RowCount = i + 1;
                    m_tlp_main.RowStyles.Add(new RowStyle());
                }

                TestpinConditionInputMask uc = new TestpinConditionInputMask();
                uc.AutoSize = true;
                uc.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                uc.Dock = DockStyle.Fill;
                uc.Margin = new Padding(0);
                uc.Padding = new Padding(0);
                uc.Name = string.Format("m_uc_input_tp_{0}", i);
                uc.Visible = true;
                // Appends the zero-based index i to the mask's caption. It must be set only once
                // per mask.
                uc.TestpinConditionNumber = i;
                uc.ConfigurationChanged += new EventHandler(this.input_mask_ConfigurationChanged);

                // Column 0, row i, which keeps control order equal to testpin order.
                m_tlp_main.Controls.Add(uc, 0, i);
            }
        }
        #endregion Private Functions

        #region Component Designer generated code

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.BackColor = System.Drawing.Color.Transparent;
            this.m_tlp_main.ColumnCount = 1;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 1;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.Size = new System.Drawing.Size(100, 100);
            this.m_tlp_main.TabIndex = 1;
            // 
            // MasterCommandFormTestpinCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "MasterCommandFormTestpinCondition";
            this.Size = new System.Drawing.Size(100, 100);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
