/*
 * A status strip control whose labels are driven entirely by a StatusbarStatus object. Assigning
 * Configuration reruns UpdateStatusbar, which applies visibility first, then separators, then
 * spring layout, then texts and images. The border and layout steps read the Visible flags set in
 * the first step, so that order matters. Raw readings are turned into display strings here:
 * millivolts into a Vcc label, and SCL and SDA resistances in ohms into one termination label. A
 * Cancel button is created in code and placed after the bus load label. Clicks on it go to the
 * configuration, clicks on the voltage label go to BusVoltageClicked subscribers, and clicks on
 * the link label go to Process.Start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;

namespace brabevex.I2cStudio
{
	//-----------------------------------------------------------------------------------------------------------------------
	// Statusbar
	//-----------------------------------------------------------------------------------------------------------------------
	public partial class Statusbar : UserControl
	{
		#region Fields (4)

		/// <summary>
		/// Prefix and units used by FormatI2cVcc; the ~0V text it builds is also matched literally
		/// in SetStatusStripLabelContent.
		/// </summary>
		private const string I2C_VCC = "I2C Vcc: ";
		private const string I2C_VCC_NOT_AVAILABLE = "N/A";
		private const string I2C_VCC_UNIT_V = "V";
		private const string I2C_VCC_UNIT_MV = "mV";

        /// <summary>
        /// Used by FormatTermination, where a reading of UInt32.MaxValue prints OFF.
        /// </summary>
        private const string TERMINATION_OFF = "OFF";
        private const string TERMINATION_UNIT_OHM = "Ohm";
        private const string TERMINATION_UNIT_KOHM = "kOhm";

		/// <summary>
		/// Created by InsertCancelButton rather than InitializeComponent, so it is null until the
		/// constructor has run that step.
		/// </summary>
		private ToolStripButton m_tsb_cancel;
		/// <summary>
		/// Not null after any UpdateStatusbar call, which replaces null with a default
		/// StatusbarStatus.
		/// </summary>
		private StatusbarStatus m_configuration; // Status bar configuration
        #endregion

		//*******************************************************************************************************************
		// Constructors
		//*******************************************************************************************************************
		public Statusbar()
		{
			InitializeComponent();

			// Must come before UpdateStatusbar, which sets this button's text and visibility and
			// would otherwise dereference a null m_tsb_cancel.
			InsertCancelButton();
			// With no configuration assigned yet, this applies the values of a new default
			// StatusbarStatus to the labels.
			UpdateStatusbar();
		}

		#region Properties (1)

		/// <summary>
		/// Hidden from the property grid and not serialized by the designer; every assignment, even
		/// of the same instance, reruns UpdateStatusbar, and null is swapped for a default object
		/// there.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StatusbarStatus Configuration
        {
            get { return m_configuration; }
            set { m_configuration = value; UpdateStatusbar(); } 
        }
		#endregion

		#region Methods (7)

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private string FormatBusType(brabevex.I2cApi.DotNet.Board.BusTypes bus_type)
		{
			// Removes every occurrence of BUS_TYPE_ from the enum member name; a name without that
			// text is shown unchanged.
			return bus_type.ToString().Replace( "BUS_TYPE_", string.Empty);
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private string FormatI2cVcc(UInt16 i2c_vcc)
		{
			string ret_val = I2C_VCC;

			// UInt16.MaxValue means no reading and yields I2C Vcc: N/A.
			if (i2c_vcc == UInt16.MaxValue)
			{
				ret_val += I2C_VCC_NOT_AVAILABLE;
			} 
			else
			{
				// Below 1000 the value stays in millivolts, and 200 is the threshold: 150 gives
				// I2C Vcc: ~0V, while 500 gives I2C Vcc: 500mV.
				if (i2c_vcc < 1000)
				{
					if (i2c_vcc < 200)
					{
						ret_val += "~0V";
					}
					else
					{
						ret_val += string.Format("{0:d}{1}", i2c_vcc, I2C_VCC_UNIT_MV);
					}
				}
				else
				{
					// From 1000 up, the text is rebuilt in volts with two decimals using the
					// current culture's separator; 3300 gives I2C Vcc: 3.30V and 65534 gives I2C
					// Vcc: 65.53V.
					ret_val = String.Format("{0}{1:F2}{2}", I2C_VCC, ((double)i2c_vcc / 1000), I2C_VCC_UNIT_V);
				}
			}

			return ret_val;
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private string FormatTermination(UInt32 term_scl, UInt32 term_sda)
		{
			string ret_val_scl;
			string ret_val_sda;

            // Both parts are shown in kOhm only when both values are at least 1000, otherwise both
            // in Ohm, so the two halves share a unit style; UInt32.MaxValue prints OFF in either
            // branch.
            if (term_scl >= 1000 && term_sda >= 1000)
            {
                if (term_scl == 0)
                {
                    ret_val_scl = "";
                }
                else if (term_scl == UInt32.MaxValue)
                {
                    ret_val_scl = TERMINATION_OFF;
                }
                else
                {
                    // Two decimals after dividing by 1000: 4700 gives 4.70 kOhm and 2200 gives
                    // 2.20 kOhm.
                    ret_val_scl = String.Format("{0:F2} {1}", (double)term_scl / 1000, TERMINATION_UNIT_KOHM);
                }

                if (term_sda == 0)
                {
                    ret_val_sda = "";
                }
                else if (term_sda == UInt32.MaxValue)
                {
                    ret_val_sda = TERMINATION_OFF;
                }
                else
                {
                    ret_val_sda = String.Format("{0:F2} {1}", (double)term_sda / 1000, TERMINATION_UNIT_KOHM);
                }
            }
            else
            {
                // Zero yields an empty part, so SCL and SDA both 0 give an empty label text.
                if (term_scl == 0)
                {
                    ret_val_scl = "";
                }
                else if (term_scl == UInt32.MaxValue)
                {
                    ret_val_scl = TERMINATION_OFF;
                }
                else
                {
                    // Whole ohms: with 4700 and 470 the result is 4700 Ohm / 470 Ohm, because the
                    // smaller value forces this branch for both.
                    ret_val_scl = string.Format("{0:d} {1}", term_scl, TERMINATION_UNIT_OHM);
                }

                if (term_sda == 0)
                {
                    ret_val_sda = "";
                }
                else if (term_sda == UInt32.MaxValue)
                {
                    ret_val_sda = TERMINATION_OFF;
                }
                else
                {
                    ret_val_sda = string.Format("{0:d} {1}", term_sda, TERMINATION_UNIT_OHM);
                }
            }

            // Equal values, such as both MaxValue (OFF) or both 0 (empty), collapse into a single
            // part; otherwise SCL comes first, so 4700 and 2200 give 4.70 kOhm / 2.20 kOhm.
            if (term_scl == term_sda)
            {
                return ret_val_scl;
            }

            return string.Format("{0} / {1}", ret_val_scl, ret_val_sda);
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void InsertCancelButton()
		{
			// The button starts hidden; SetStatusStripLabelVisibility shows it when
			// CancelButtonVisible is set.
			this.m_tsb_cancel = new System.Windows.Forms.ToolStripButton("Cancel");
			this.m_tsb_cancel.Visible = false;
			this.m_tsb_cancel.Click += new System.EventHandler(this.m_tsb_cancel_Click);

			// Looks up the bus load label by reference and inserts the button right after it,
			// between the load text and the icons; if that label were not in the strip, the button
			// would not be added.
			for (int i = 0; i < m_statusstrip.Items.Count; ++i)
			{
				if (m_statusstrip.Items[i].Equals(m_tssl_bus_load))
				{
					m_statusstrip.Items.Insert(i + 1, m_tsb_cancel);
					break;
				}
			}
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void SetStatusStripLabelBorderStyle()
		{
			// With the link hidden, each label gets a right-hand separator only if at least one
			// label to its right is visible, so no separator trails the last shown item; the
			// icons' borders are not touched in this branch.
			if (m_configuration.UrlVisible == false)
			{
				if (m_tssl_bus_type.Visible    ||
					m_tssl_bus_voltage.Visible ||
					m_tssl_bus_termination.Visible ||
                    m_tssl_misc_info.Visible   || 
					m_tssl_bus_load.Visible    ||
					m_tssl_icon_1.Visible      || 
					m_tssl_icon_2.Visible)

				{
					this.m_tssl_device_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
				}
				else
				{
					this.m_tssl_device_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				}

				if (m_tssl_bus_voltage.Visible    ||
                    m_tssl_bus_termination.Visible ||
					m_tssl_misc_info.Visible      ||
					m_tssl_bus_load.Visible       ||
					m_tssl_icon_1.Visible         ||
					m_tssl_icon_2.Visible)
				{
					this.m_tssl_bus_type.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
				}
				else
				{
					this.m_tssl_bus_type.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				}

                if (m_tssl_bus_termination.Visible ||
					m_tssl_misc_info.Visible      || 
					m_tssl_bus_load.Visible       ||
					m_tssl_icon_1.Visible         ||
					m_tssl_icon_2.Visible)
				{
					this.m_tssl_bus_voltage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
				}
				else
				{
					this.m_tssl_bus_voltage.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				}

                if (m_tssl_misc_info.Visible  ||
                    m_tssl_bus_load.Visible   || 
                    m_tssl_icon_1.Visible     || 
                    m_tssl_icon_2.Visible)
                {
                    this.m_tssl_bus_termination.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                }
                else
                {
                    this.m_tssl_bus_termination.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
                }

                // Example: with misc info and bus load shown and both icons hidden, misc info gets
                // a right border and bus load gets none.
                if (m_tssl_bus_load.Visible || m_tssl_icon_1.Visible || m_tssl_icon_2.Visible)
                {
                    this.m_tssl_misc_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                }
                else
                {
                    this.m_tssl_misc_info.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
                }

                if (m_tssl_icon_1.Visible || m_tssl_icon_2.Visible)
                {
                    this.m_tssl_bus_load.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
                }
                else
                {
                    this.m_tssl_bus_load.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
                }
			}
			else
			{
				// When the link is shown, every separator is removed, including those of the two
				// icons.
				this.m_tssl_device_info.BorderSides  = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_bus_type.BorderSides     = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_bus_voltage.BorderSides  = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_bus_termination.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_misc_info.BorderSides    = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_bus_load.BorderSides     = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_icon_1.BorderSides       = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
				this.m_tssl_icon_2.BorderSides       = System.Windows.Forms.ToolStripStatusLabelBorderSides.None;
			}
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void SetStatusStripLabelLayout()
		{
            if (m_configuration.UrlVisible == false)
            {
                // Acts only when icon 1 is shown; otherwise the Spring flags keep whatever they
                // had, including the designer's Spring on misc info.
                if (m_tssl_icon_1.Visible)
                {
                    bool first = true;
                    int icon_1_index = m_statusstrip.Items.IndexOf(m_tssl_icon_1);

                    // Walks left from icon 1 over status labels only, skipping the Cancel
                    // ToolStripButton. The nearest visible label other than bus load gets Spring,
                    // so it absorbs spare width and pushes the icons right, and all other labels
                    // lose Spring. For example, with misc info and bus load visible, misc info
                    // springs.
                    for (int i = icon_1_index - 1; i >= 0; i--)
                    {
                        if (m_statusstrip.Items[i] is ToolStripStatusLabel)
                        {
                            if (first && m_statusstrip.Items[i].Visible && m_statusstrip.Items[i] != m_tssl_bus_load)
                            {
                                ((ToolStripStatusLabel)(m_statusstrip.Items[i])).Spring = true;
                                first = false;
                            }
                            else
                            {
                                ((ToolStripStatusLabel)(m_statusstrip.Items[i])).Spring = false;
                            }
                        }
                    }

                    // If no visible label precedes it, icon 1 springs itself and right-aligns its
                    // image, so the icons still end up at the right edge.
                    if (first) // no visible status label found
                    {
                        ((ToolStripStatusLabel)(m_statusstrip.Items[icon_1_index])).ImageAlign = ContentAlignment.MiddleRight;
                        ((ToolStripStatusLabel)(m_statusstrip.Items[icon_1_index])).Spring = true;
                    }
                    else
                    {
                        ((ToolStripStatusLabel)(m_statusstrip.Items[icon_1_index])).ImageAlign = ContentAlignment.MiddleCenter;
                        ((ToolStripStatusLabel)(m_statusstrip.Items[icon_1_index])).Spring = false;
                    }
				}
			}
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void SetStatusStripLabelContent()
		{
			// Each text is compared before assignment, so an unchanged value does not touch the
			// label.
			string new_text = FormatBusType(m_configuration.BusType);
			if(m_tssl_bus_type.Text != new_text)
			{
				m_tssl_bus_type.Text = new_text;
			}

			new_text = FormatI2cVcc(m_configuration.BusVoltage);
			if(m_tssl_bus_voltage.Text != new_text)
			{
				m_tssl_bus_voltage.Text = new_text;

                // Matches the exact text FormatI2cVcc builds below 200 mV, so a change to that
                // string must also be made here; the colour and font only change when the text
                // changes.
                if (new_text.Equals("I2C Vcc: ~0V"))
                {
                    m_tssl_bus_voltage.ForeColor = Color.Red;
                    // Both branches set a 9 point Courier font, differing only in weight.
                    m_tssl_bus_voltage.Font = new Font("Courier", 9, FontStyle.Bold);
                }
                else
                {
                    m_tssl_bus_voltage.ForeColor = Color.Black;
                    m_tssl_bus_voltage.Font = new Font("Courier", 9, FontStyle.Regular);
                }
			}

			new_text = FormatTermination(m_configuration.BusTerminationScl, m_configuration.BusTerminationSda);
			if (m_tssl_bus_termination.Text != new_text)
			{
                m_tssl_bus_termination.Text = new_text;
			}

			if (m_tssl_device_info.Text != m_configuration.DeviceInfo)
			{
				m_tssl_device_info.Text = m_configuration.DeviceInfo;
			}

			if (m_tssl_misc_info.Text != m_configuration.MiscInfo)
			{
				m_tssl_misc_info.Text = m_configuration.MiscInfo;
			}

			// An image is replaced only while its icon is visible and the configured image is
			// non-null; otherwise the label keeps its previous image, at first the designer's
			// status image.
			if (m_configuration.Image1Visible)
			{
				if (m_configuration.Image_1 != null)
				{
					m_tssl_icon_1.Image = m_configuration.Image_1;
				}
			}

			if (m_configuration.Image2Visible)
			{
				if (m_configuration.Image_2 != null)
				{
					m_tssl_icon_2.Image = m_configuration.Image_2;
				}
			}

			// Written on every update without comparison: a BusLoad of 50 gives I2C Load: 50%.
			m_tssl_bus_load.Text = string.Format("I2C Load: {0}%", m_configuration.BusLoad);
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void SetStatusStripLabelVisibility()
		{
			this.m_tssl_bus_type.Visible     = m_configuration.BusTypeVisible;
			this.m_tssl_bus_voltage.Visible  = m_configuration.BusVoltageVisible;
			this.m_tssl_bus_termination.Visible = m_configuration.BusTerminationVisible;
			this.m_tssl_device_info.Visible  = m_configuration.DeviceInfoVisible;
			this.m_tssl_icon_1.Visible       = m_configuration.Image1Visible;
			this.m_tssl_icon_2.Visible       = m_configuration.Image2Visible;
			this.m_tssl_misc_info.Visible    = m_configuration.MiscInfoVisible;
			this.m_tssl_bus_load.Visible     = m_configuration.BusLoadVisible;
			this.m_tsb_cancel.Visible        = m_configuration.CancelButtonVisible;
			this.m_tssl_url_link.Visible     = m_configuration.UrlVisible;
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void UpdateStatusbar()
		{
			// A null configuration, at construction or after assigning null, is replaced with a
			// default one so the later steps can read it.
			if (m_configuration == null)
			{
				m_configuration = new StatusbarStatus();
			}

			// An empty CancelButtonText leaves the current caption, which is Cancel at first.
			if (m_configuration.CancelButtonText != string.Empty)
			{
				m_tsb_cancel.Text = m_configuration.CancelButtonText;
			}

			// Visibility must come first because the border style and layout steps decide from the
			// labels' Visible flags.
			SetStatusStripLabelVisibility();
			SetStatusStripLabelBorderStyle();
			SetStatusStripLabelLayout();
			SetStatusStripLabelContent();
		}

		//*******************************************************************************************************************
		// Private events
		//*******************************************************************************************************************
		private void m_tssl_misc_info_Click(object sender, EventArgs e)
		{
			try
			{
				// Attached to the click of m_tssl_url_link; the label's Tag string is handed to
				// Process.Start as the file name to open.
				ToolStripLabel link_object = sender as ToolStripLabel;

				if (link_object == null)
				{
					return;
				}

				// Marks the link visited before starting; any failure, such as a Tag that is not a
				// string, is logged and shown instead of propagating.
				link_object.LinkVisited = true;
				Process.Start(new ProcessStartInfo((string)link_object.Tag));
			}
			catch (Exception ex)
			{
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
		}

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void m_tsb_cancel_Click(object sender, EventArgs e)
		{
			// Forwards the click, with the button as sender, to the current configuration object.
			if (m_configuration != null)
			{
				m_configuration.OnCancelButtonClick(sender, e);
			}
		}

		//*******************************************************************************************************************
		// Public events
		//*******************************************************************************************************************
		public event System.EventHandler BusVoltageClicked;

		//*******************************************************************************************************************
		// Private methods
		//*******************************************************************************************************************
		private void m_tssl_bus_voltage_Click(object sender, EventArgs e)
		{
			// Raised only when there are subscribers, with the status bar as sender rather than
			// the label.
			if (BusVoltageClicked != null)
			{
				BusVoltageClicked(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
