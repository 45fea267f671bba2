/*
 * Edits the condition for one testpin: the expected pin state, whether a timeout applies, and the
 * timeout interval. The constructor picks German or English labels for the timeout combo box,
 * fills it and limits the interval field. User edits raise ConfigurationChanged. The public
 * setters set m_update_in_progress around their writes, so values loaded by the owner raise no
 * event. The timeout controls stay disabled while the pin state is DONTCARE. The interval field is
 * enabled only while the combo box shows the Enabled text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Represents an input mask for a single TestpinCondition command. It contains a textual
    /// description of the TestPIN number, the state representation of the specified TESTIN
    /// and the timeout configuration.
    /// </summary>
    public class TestpinConditionInputMask : UserControl
    {
        #region Public Variables

        /// <summary>
        /// Represents the option "Enabled" for the "Interval" selection
        /// </summary>
        private string CBX_ITEM_ENABLED;

        /// <summary>
        /// Represents the option "Disabled" for the "Interval" selection
        /// </summary>
        private string CBX_ITEM_DISABLED;

        /// <summary>
        /// Represents the English option "Enabled" for the "Interval" selection
        /// </summary>
        private const string m_cbx_item_enabled_e = "Enabled";

        /// <summary>
        /// Represents the English option "Disabled" for the "Interval" selection
        /// </summary>
        private const string m_cbx_item_disabled_e = "Disabled";

        /// <summary>
        /// Represents the German option "Enabled" for the "Interval" selection
        /// </summary>
        private const string m_cbx_item_enabled_g = "Aktiviert";

        /// <summary>
        /// Represents the German option "Disabled" for the "Interval" selection
        /// </summary>
        private const string m_cbx_item_disabled_g = "Deaktiviert";

        #endregion Public Variables

        #region Private Variables

        /// <summary>
        /// Set only by the property setters; handlers check it to skip ConfigurationChanged but
        /// still update which controls are enabled.
        /// </summary>
        private bool m_update_in_progress;

        #endregion Private Variables

        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private TableLayoutPanel m_tlp_main;
        private Panel m_pnl_interval;
        private Panel m_pnl_condition;
        private Label m_lbl_condition;
        private Panel m_pnl_timeout;
        private BitControl m_uc_bit_control;
        private Label m_lbl_timeout;
        private Label m_lbl_interval;
        private ComboBox m_cbx_timeout;
        private NumericUpDown m_nud_interval;

        #endregion Designer Variables

        #region Constructor

        /// <summary>
        /// Initializes the instance of this class.
        /// </summary>
        public TestpinConditionInputMask()
        {
            InitializeComponent();

            // Both strings are set before the items are added. TimeoutEnabled and the handlers
            // compare SelectedItem against these same fields, so items and comparisons always use
            // the same language.
            if (Language.IsGerman)
            {
                CBX_ITEM_ENABLED = m_cbx_item_enabled_g;
                CBX_ITEM_DISABLED = m_cbx_item_disabled_g;
            }
            else
            {
                CBX_ITEM_ENABLED = m_cbx_item_enabled_e;
                CBX_ITEM_DISABLED = m_cbx_item_disabled_e;
            }

            m_update_in_progress = false;

            m_cbx_timeout.Items.Add(CBX_ITEM_ENABLED);
            m_cbx_timeout.Items.Add(CBX_ITEM_DISABLED);
            // This selection fires SelectedIndexChanged, which disables the interval field. No
            // outside handler can be attached yet during construction.
            m_cbx_timeout.SelectedItem = CBX_ITEM_DISABLED;

            // Integer division gives 18446744073709551, so the maximum times 1000
            // (18446744073709551000) still fits in a UInt64.
            m_nud_interval.Maximum = (decimal)(UInt64.MaxValue / 1000);
            // With Increment 0.001 and three decimal places, the smallest value is one thousandth;
            // zero cannot be entered.
            m_nud_interval.Minimum = (decimal)0.001;
            m_nud_interval.Increment = (decimal)0.001;
        }

        #endregion Constructor

        #region Public Events

        /// <summary>
        /// Any configuration stettings have been changed
        /// </summary>
        public event EventHandler ConfigurationChanged;

        #endregion Public Events

        #region Form Events

        private void m_nud_interval_Leave(object sender, EventArgs e)
        {
        }

        private void m_nud_interval_ValueChanged(object sender, EventArgs e)
        {
            if (m_update_in_progress)
            {
                return;
            }

            OnConfigurationChanged();
        }

        /// <summary>
        /// The notification comes first, then the interval field's enabled state follows the new
        /// selection. This also happens when the TimeoutEnabled setter changes the selection.
        /// </summary>
        private void m_cbx_timeout_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (false == m_update_in_progress)
            {
                OnConfigurationChanged();
            }

            // String == compares by value, so the language-specific items match the fields.
            if (CBX_ITEM_ENABLED == (string)m_cbx_timeout.SelectedItem)
            {
                m_nud_interval.Enabled = true;
            }
            else
            {
                m_nud_interval.Enabled = false;
            }
        }

        /// <summary>
        /// Delegates "Testpin state changed" event.
        /// </summary>
        private void m_uc_bit_control_BitStateChanged(object sender, BitControl.BitStateChangedEventArgs e)
        {
            if (false == m_update_in_progress)
            {
                OnConfigurationChanged();
            }

            // Runs even during a Status set, so the timeout controls follow every state change,
            // whether from the user or the owner.
            SetupTimeoutControls();
        }

        #endregion Form Events

        #region Private Functions
        #region Notifications

        /// <summary>
        /// Notifies all event receivers that any configuration has been changed.
        /// </summary>
        private void OnConfigurationChanged()
        {
            if (null != this.ConfigurationChanged)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }
        #endregion Notifications

        /// <summary>
        /// Setups the controlls related to the TESTPIN timout
        /// </summary>
        private void SetupTimeoutControls()
        {
            // DONTCARE disables both controls but keeps the combo selection and interval value, so
            // they return when another state is chosen.
            if (BitState.DONTCARE == m_uc_bit_control.Status)
            {
                m_cbx_timeout.Enabled = false;
                m_nud_interval.Enabled = false;
            }
            else
            {
                m_cbx_timeout.Enabled = true;
                if (CBX_ITEM_ENABLED == (string)m_cbx_timeout.SelectedItem)
                {
                    m_nud_interval.Enabled = true;
                }
                else
                {
                    m_nud_interval.Enabled = false;
                }
            }
        }
        #endregion Private Functions

        #region Public Properties
        #region Get-Set

        /// <summary>
        /// Gets or sets the state of the TESTPIN configured by this mask.
        /// </summary>
        public BitState Status
        {
            get
            {
                return m_uc_bit_control.Status;
            }
            set
            {
                // Suppresses the ConfigurationChanged that the resulting BitStateChanged would
                // otherwise raise.
                m_update_in_progress = true;
                m_uc_bit_control.Status = value;
                SetupTimeoutControls();
                m_update_in_progress = false;
            }
        }

        /// <summary>
        /// Sets the number of the Testpin represented by this mask.
        /// </summary>
        public int TestpinConditionNumber
        {
            set
            {
                // Appends to the label text from the resources, e.g. value 2 adds " 2"; each
                // further set appends another number.
                m_lbl_condition.Text += string.Format(" {0}", value);
            }
        }

        /// <summary>
        /// State of the timeout check functionality
        /// </summary>
        public bool TimeoutEnabled
        {
            get
            {
                // Anything other than the Disabled text, including no selection (null), reads as
                // enabled.
                return (CBX_ITEM_DISABLED == (string)m_cbx_timeout.SelectedItem) ? false : true;
            }
            set
            {
                m_update_in_progress = true;
                m_cbx_timeout.SelectedItem = value ? CBX_ITEM_ENABLED : CBX_ITEM_DISABLED;
                m_update_in_progress = false;
            }
        }

        /// <summary>
        /// TESTPIN timeout interval
        /// </summary>
        public decimal TimeoutValue
        {
            get
            {
                return this.m_nud_interval.Value;
            }
            set
            {
                m_update_in_progress = true;
                // NumericUpDown throws ArgumentOutOfRangeException outside Minimum and Maximum,
                // e.g. a value of 0, since Minimum is 0.001.
                this.m_nud_interval.Value = value;
                m_update_in_progress = false;
            }
        }

        #endregion Get-Set

        #endregion Public Properties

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

        /// <summary>
        /// The bit control starts at HIGH with DONTCARE selectable. The event handlers are attached
        /// here, before the constructor fills the combo box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestpinConditionInputMask));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_pnl_interval = new System.Windows.Forms.Panel();
            this.m_lbl_interval = new System.Windows.Forms.Label();
            this.m_pnl_condition = new System.Windows.Forms.Panel();
            this.m_lbl_condition = new System.Windows.Forms.Label();
            this.m_pnl_timeout = new System.Windows.Forms.Panel();
            this.m_lbl_timeout = new System.Windows.Forms.Label();
            this.m_uc_bit_control = new BitControl();
            this.m_cbx_timeout = new System.Windows.Forms.ComboBox();
            this.m_nud_interval = new System.Windows.Forms.NumericUpDown();
            this.m_tlp_main.SuspendLayout();
            this.m_pnl_interval.SuspendLayout();
            this.m_pnl_condition.SuspendLayout();
            this.m_pnl_timeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_interval)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_pnl_interval, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_pnl_condition, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_pnl_timeout, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_uc_bit_control, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_cbx_timeout, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_nud_interval, 1, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_pnl_interval
            // 
            resources.ApplyResources(this.m_pnl_interval, "m_pnl_interval");
            this.m_pnl_interval.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_interval.Controls.Add(this.m_lbl_interval);
            this.m_pnl_interval.Name = "m_pnl_interval";
            // 
            // m_lbl_interval
            // 
            resources.ApplyResources(this.m_lbl_interval, "m_lbl_interval");
            this.m_lbl_interval.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_interval.Name = "m_lbl_interval";
            // 
            // m_pnl_condition
            // 
            resources.ApplyResources(this.m_pnl_condition, "m_pnl_condition");
            this.m_pnl_condition.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_condition.Controls.Add(this.m_lbl_condition);
            this.m_pnl_condition.Name = "m_pnl_condition";
            // 
            // m_lbl_condition
            // 
            resources.ApplyResources(this.m_lbl_condition, "m_lbl_condition");
            this.m_lbl_condition.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_condition.Name = "m_lbl_condition";
            // 
            // m_pnl_timeout
            // 
            resources.ApplyResources(this.m_pnl_timeout, "m_pnl_timeout");
            this.m_pnl_timeout.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_timeout.Controls.Add(this.m_lbl_timeout);
            this.m_pnl_timeout.Name = "m_pnl_timeout";
            // 
            // m_lbl_timeout
            // 
            resources.ApplyResources(this.m_lbl_timeout, "m_lbl_timeout");
            this.m_lbl_timeout.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_timeout.Name = "m_lbl_timeout";
            // 
            // m_uc_bit_control
            // 
            resources.ApplyResources(this.m_uc_bit_control, "m_uc_bit_control");
            this.m_uc_bit_control.BitStyle = BitControl.BitVisualizationStyle.LEVEL;
            this.m_uc_bit_control.DontCareEnabled = true;
            this.m_uc_bit_control.Name = "m_uc_bit_control";
            this.m_uc_bit_control.Status = BitState.HIGH;
            this.m_uc_bit_control.BitStateChanged += new System.EventHandler<BitControl.BitStateChangedEventArgs>(this.m_uc_bit_control_BitStateChanged);
            // 
            // m_cbx_timeout
            // 
            resources.ApplyResources(this.m_cbx_timeout, "m_cbx_timeout");
            this.m_cbx_timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_timeout.FormattingEnabled = true;
            this.m_cbx_timeout.Name = "m_cbx_timeout";
            this.m_cbx_timeout.SelectedIndexChanged += new System.EventHandler(this.m_cbx_timeout_SelectedIndexChanged);
            // 
            // m_nud_interval
            // 
            resources.ApplyResources(this.m_nud_interval, "m_nud_interval");
            this.m_nud_interval.DecimalPlaces = 3;
            this.m_nud_interval.Name = "m_nud_interval";
            this.m_nud_interval.ValueChanged += new System.EventHandler(this.m_nud_interval_ValueChanged);
            this.m_nud_interval.Leave += new System.EventHandler(this.m_nud_interval_Leave);
            // 
            // TestpinConditionInputMask
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "TestpinConditionInputMask";
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_pnl_interval.ResumeLayout(false);
            this.m_pnl_interval.PerformLayout();
            this.m_pnl_condition.ResumeLayout(false);
            this.m_pnl_condition.PerformLayout();
            this.m_pnl_timeout.ResumeLayout(false);
            this.m_pnl_timeout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_interval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
