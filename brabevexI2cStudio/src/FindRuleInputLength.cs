using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Contains the user interface for finding a specific length of data.
	/// </summary>
	public partial class FindRuleInputLength : UserControl
	{
		private bool m_configuration_changed;
		private ConfigurationStorage m_configuration;
		private Range m_length_range;

		/// <summary>
		/// Event for informing the user interface about nonsense in the user inputs.
		/// </summary>
		public event EventHandler<FindRuleInputDialog.FindRuleAvailableEventArgs> FindRuleAvailableEvent;

		/// <summary>
		/// Event for informing the user interface about a change in the configuration.
		/// </summary>
		public event EventHandler FindRuleChanged;

		/// <summary>
		/// Constructor.
		/// </summary>
		public FindRuleInputLength()
		{
			InitializeComponent();
			m_configuration = new ConfigurationStorage("FindRuleInputLength", new Version("1.0"));
			// Forces the first Configuration get to build the storage from the UI.
			m_configuration_changed = true;
			RuleHeader = new FindRuleHeader();
			RuleType = FindRuleBase.FindRuleType.LENGTH;
			m_length_range = new Range();
			// Setting Text raises TextChanged, which cleans and checks the value and marks the
			// configuration as changed.
			m_txt_length_min.Text = "0";
			m_txt_length_max.Text = "0";
			m_txt_length_max.Select();
		}

		/// <summary>
		/// Gets/sets the configuration.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConfigurationStorage Configuration
		{
			get
			{
				// Rebuilds the storage only after an input changed since the last read or set.
				if (m_configuration_changed == true)
				{
					GetConfiguration();
				}

				return m_configuration;
			}
			set
			{
				SetConfiguration(value);
			}
		}

		/// <summary>
		/// Gets/sets the find rule header.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FindRuleHeader RuleHeader { get; set; }

		/// <summary>
		/// Gets/sets the type of rule this UserControl is used for.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public FindRuleBase.FindRuleType RuleType { get; set; }

		#region Private Functions
		/// <summary>
		/// Function for checking the length inputs of the user.
		/// </summary>
		private void CheckLengthInput()
		{
			bool find_rule_available = false;

			// check if min. and max. value are both entered
			if ((m_txt_length_min.Text != string.Empty || m_txt_length_min.Text != "") && (m_txt_length_max.Text != string.Empty || m_txt_length_max.Text != ""))
			{
				// Both boxes hold only clamped digits, so this conversion cannot meet letters or
				// overflow.
				Int32 min_all_bytes = Convert.ToInt32(m_txt_length_min.Text);
				Int32 max_all_bytes = Convert.ToInt32(m_txt_length_max.Text);

				// check if the min. value is bigger than max. value
				if (min_all_bytes > max_all_bytes)
				{
					find_rule_available = false;
				}
				else if(min_all_bytes <= max_all_bytes)
				{
					find_rule_available = true;
				}
			}
			else
			{
				find_rule_available = false;
			}

			// inform dialogs about configuration changes
			OnFindRuleAvailable(find_rule_available);
		}

		/// <summary>
		/// Informs the parent dialog about a configuration change.
		/// </summary>
		private void ConfigurationChanged()
		{
			// configuration changed -> inform configuration dialogs
			m_configuration_changed = true;
			if (FindRuleChanged != null)
			{
				FindRuleChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Gets the configuration (intern -> extern).
		/// </summary>
		/// <returns>The configuration.</returns>
		private ConfigurationStorage GetConfiguration()
		{
			// read the configuration (intern -> extern) and return it
			GetFindRule();
			// These keys must match the ones read back in SetConfiguration.
			m_configuration.Values["rule_header"] = RuleHeader.Configuration;
			m_configuration.Values["rule_type"] = RuleType;
			m_configuration.Values["length_range"] = m_length_range.Configuration;

			m_configuration_changed = false;
			return m_configuration;
		}

		/// <summary>
		/// Gets the find rule entered in the UI.
		/// </summary>
		private void GetFindRule()
		{
			// read the Max. Bytes input
			if (m_txt_length_max.Text != string.Empty || m_txt_length_max.Text != "")
			{
				m_length_range.RangeMax = Convert.ToInt32(m_txt_length_max.Text);
			}

			// read the Min. Bytes input
			if (m_txt_length_min.Text != string.Empty || m_txt_length_min.Text != "")
			{
				m_length_range.RangeMin = Convert.ToInt32(m_txt_length_min.Text);
			}
		}

		/// <summary>
		/// Sets the configuration (extern -> intern).
		/// </summary>
		/// <param name="configuration">The configuration.</param>
		private void SetConfiguration(ConfigurationStorage configuration)
		{
			// write the configuration (extern -> intern)
			if (configuration == null)
			{
				// A null configuration keeps the current settings and storage.
				return;
			}
			RuleHeader.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("rule_header", new ConfigurationStorage("FindRuleHeader", new Version("1.0")));
			// Falls back to LENGTH when the key is missing.
			RuleType = configuration.GetValueWithDefault<FindRuleBase.FindRuleType>("rule_type", FindRuleBase.FindRuleType.LENGTH);
			m_length_range.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>("length_range", new ConfigurationStorage("Range", new Version("1.0")));
			SetFindRule(m_length_range);

			m_configuration = configuration;
			// This must follow SetFindRule, because writing the boxes raises TextChanged, which
			// sets the flag to true again.
			m_configuration_changed = false;
		}

		/// <summary>
		/// Sets the find rule.
		/// </summary>
		/// <param name="length_range">The length range.</param>
		private void SetFindRule(Range length_range)
		{
			m_txt_length_max.Text = length_range.RangeMax.ToString();
			m_txt_length_min.Text = length_range.RangeMin.ToString();
		}

		/// <summary>
		/// Function for checking the input for a valid input.
		/// </summary>
		/// <param name="input">Input.</param>
		/// <returns>The input without non numeric values.</returns>
		private String Check4NumericInput(String input)
		{
			// check for numeric value
			String numeric = "0123456789";

			for (Int32 run = 0; run < input.Length; run++)
			{
				if (numeric.IndexOf(input[run]) == -1)
				{
					// delete not valid character
					input = input.Remove(run--, 1);
				}
			}

			// check if the input is too big
			Int64 parsed;
			if (input != string.Empty && (!Int64.TryParse(input, out parsed) || parsed > int.MaxValue))
			{
				input = int.MaxValue.ToString();
			}

			return input;
		}

		/// <summary>
		/// Informs the dialog about not sensefull user inputs.
		/// </summary>
		/// <param name="find_rule_available">True - all information needed for evaluation.</param>
		protected void OnFindRuleAvailable(bool find_rule_available)
		{
			// trigger event
			if (FindRuleAvailableEvent != null)
			{
				FindRuleInputDialog.FindRuleAvailableEventArgs e = new FindRuleInputDialog.FindRuleAvailableEventArgs();
				e.FindRuleAvailable = find_rule_available;
				FindRuleAvailableEvent(this, e);
			}
		}
		#endregion

		#region Private Events
		/// <summary>
		/// Function called when the UserControl had been loaded.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void FindRuleInputLength_Load(object sender, EventArgs e)
		{
			// The constructor's text changes fire before any handler can be attached, so
			// availability is reported here once the control loads.
			CheckLengthInput();
		}

		/// <summary>
		/// Eventhandler for max. bytes input.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void m_txt_length_max_TextChanged(object sender, EventArgs e)
		{
			// check max. bytes input
			m_txt_length_max.Text = Check4NumericInput(m_txt_length_max.Text);
			if (m_txt_length_max.Text.Length > 0)
			{
				// Assigning Text moves the caret to the start, so it is put back at the end to let
				// typing continue.
				m_txt_length_max.SelectionStart = m_txt_length_max.Text.Length;
			}

			CheckLengthInput();
			ConfigurationChanged();
		}

		/// <summary>
		/// Eventhandler for min. bytes input.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Event arguments.</param>
		private void m_txt_length_min_TextChanged(object sender, EventArgs e)
		{
			// check min. bytes input
			m_txt_length_min.Text = Check4NumericInput(m_txt_length_min.Text);
			if (m_txt_length_min.Text.Length > 0)
			{
				m_txt_length_min.SelectionStart = m_txt_length_min.Text.Length;
			}

			CheckLengthInput();
			ConfigurationChanged();
		}
		#endregion
	}
}
