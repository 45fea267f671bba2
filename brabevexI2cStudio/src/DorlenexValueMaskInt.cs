/*
 * Edits one integer device value as a scaled decimal by pairing a NumericUpDown with a combo box
 * of named values. Choosing a name sets the number, and typing a number selects the matching name.
 * Setting DorlenexDeviceType builds an ascending copy of the type's value names and fills the
 * combo, adding a trailing NOT_DEFINED item when the names don't cover the whole range. It then
 * sets the number's bounds and decimal places from the range and Divider. ActAsMax picks whether
 * the control starts at the top or bottom of the range, and two in-progress flags stop each change
 * handler from re-entering through the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public partial class DorlenexValueMaskInt : UserControl
	{
		private ConfigurationStorage m_configuration;
		private DorlenexDevice.TypeInt m_dorlenex_device_type;
		/// <summary>
		/// Value names sorted by ascending Start; FillComboBox adds them in this order, so combo
		/// item i names entry i for every i below Count.
		/// </summary>
		private List<DorlenexDevice.TypeInt.ValueName> m_value_names;
		/// <summary>
		/// Set while a handler or a setup routine writes to the other control, so the change event
		/// that write raises returns at once instead of looping back.
		/// </summary>
		private bool m_update_cbx_in_progress;
		private bool m_update_nud_in_progress;

		/// <summary>
		/// Added after all named items, so when present its combo index equals m_value_names.Count.
		/// </summary>
		private const string NOT_DEFINED = "== Not defined ==";


		public DorlenexValueMaskInt()
		{
			InitializeComponent();
			m_configuration = new ConfigurationStorage("DorlenexValueMaskInt", new Version(1, 0));

			m_value_names = new List<DorlenexDevice.TypeInt.ValueName>();
			m_update_cbx_in_progress = false;
			m_update_nud_in_progress = false;
		}

		private void m_cbx_value_names_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_update_cbx_in_progress || m_update_nud_in_progress)
			{
				return;
			}

			m_update_cbx_in_progress = true;

			if (m_cbx_value_names.SelectedIndex >= 0)
			{
				int i = m_cbx_value_names.SelectedIndex;

				// An index past the named entries can only belong to the NOT_DEFINED item.
				if (i > m_value_names.Count - 1)
				{
					if (NOT_DEFINED == (string)m_cbx_value_names.SelectedItem)
					{
						decimal nud_max_value;
						nud_max_value = 0.0M;

						// ActAsMax jumps to the highest uncovered value, otherwise to the lowest.
						if (ActAsMax)
						{
							nud_max_value = DetermineNotDefinedMax();
						}
						else
						{
							nud_max_value = DetermineNotDefinedMin();
						}

						m_nud_value.Value = nud_max_value;
					}
				}
				else
				{
					DorlenexDevice.TypeInt.ValueName value_name_obj = m_value_names[i];

					if (value_name_obj is DorlenexDevice.TypeInt.ValueNameInt32)
					{
						DorlenexDevice.TypeInt.ValueNameInt32 value_name;
						value_name = (DorlenexDevice.TypeInt.ValueNameInt32)value_name_obj;

						// A single-value entry sets the number straight from Start, divided by
						// Divider.
						if (value_name.Start == value_name.Stop)
						{
							SetNudValueInt(value_name.Start, m_dorlenex_device_type);
						}
						else
						{
							// For a range entry, counts the consecutive entries ending at i that
							// share its name, i itself included, and offsets Start by that count;
							// the loop stops before index 0. Example: entries 0, 1 and 2 named
							// alike with i = 2 give count 2 and Start + 2, while i = 0 gives
							// Start.
							int count = 0;
							for (int j = i; j > 0; j--)
							{
								if (false == m_value_names[j] is DorlenexDevice.TypeInt.ValueNameInt32 ||
									((DorlenexDevice.TypeInt.ValueNameInt32)m_value_names[j]).Name != value_name.Name)
								{
									break;
								}
								else
								{
									count++;
								}
							}

							SetNudValueInt(value_name.Start + count, m_dorlenex_device_type);
						}
					}
					else if (value_name_obj is DorlenexDevice.TypeInt.ValueNameUInt32)
					{
						DorlenexDevice.TypeInt.ValueNameUInt32 value_name;
						value_name = (DorlenexDevice.TypeInt.ValueNameUInt32)value_name_obj;

						// Unsigned range entries leave the number unchanged.
						if (value_name.Start == value_name.Stop)
						{
							SetNudValueUInt(value_name.Start, m_dorlenex_device_type);
						}
					}
				}
			}
			else
			{
				// No selection resets the number to its lower bound.
				m_nud_value.Value = m_nud_value.Minimum;
			}

			m_tool_tip.SetToolTip(m_cbx_value_names, (string)m_cbx_value_names.SelectedItem);
			m_update_cbx_in_progress = false;
		}

		private void m_nud_value_ValueChanged(object sender, EventArgs e)
		{
			if (m_update_nud_in_progress || m_update_cbx_in_progress)
			{
				return;
			}

			m_update_nud_in_progress = true;

			// Rounds the typed value to a whole number of 1/Divider steps before matching.
			m_nud_value.Value = NudValueSaturation(m_nud_value.Value);

			if (m_dorlenex_device_type.SignedValue)
			{
				// The number is compared with the raw StartRangeS and StopRangeS and with each
				// entry's Start and Stop, without applying Divider.
				if (m_nud_value.Value <= m_dorlenex_device_type.StopRangeS &&
					m_nud_value.Value >= m_dorlenex_device_type.StartRangeS)
				{
					// Scans entries in the device type's own order. The first entry containing the
					// value selects the first combo item with its name. Each non-matching entry
					// seen before that selects the last item, so when nothing matches, the last
					// item stays selected. The combo's handler returns under the flag, so the tool
					// tip isn't refreshed here.
					foreach (DorlenexDevice.TypeInt.ValueNameInt32 value_name_obj in m_dorlenex_device_type.ValueNames)
					{
						if (m_nud_value.Value >= value_name_obj.Start &&
							m_nud_value.Value <= value_name_obj.Stop)
						{
							for (int i = 0; i < m_cbx_value_names.Items.Count; i++)
							{
								if (value_name_obj.Name == (string)m_cbx_value_names.Items[i])
								{
									m_cbx_value_names.SelectedIndex = i;
									break;
								}
							}
							break;
						}
						else
						{
							m_cbx_value_names.SelectedIndex = m_cbx_value_names.Items.Count - 1;
						}
					}
				}
				else
				{
					// Outside the range the last item is selected.
					m_cbx_value_names.SelectedIndex = m_cbx_value_names.Items.Count - 1;
				}
			}
			else
			{
				if (m_nud_value.Value <= m_dorlenex_device_type.StopRangeU &&
					m_nud_value.Value >= m_dorlenex_device_type.StartRangeU)
				{
					// Same matching as the signed branch, using the unsigned range and entries.
					foreach (DorlenexDevice.TypeInt.ValueNameUInt32 value_name_obj in m_dorlenex_device_type.ValueNames)
					{
						if (m_nud_value.Value >= value_name_obj.Start &&
							m_nud_value.Value <= value_name_obj.Stop)
						{
							for (int i = 0; i < m_cbx_value_names.Items.Count; i++)
							{
								if (value_name_obj.Name == (string)m_cbx_value_names.Items[i])
								{
									m_cbx_value_names.SelectedIndex = i;
									break;
								}
							}
							break;
						}
						else
						{
							m_cbx_value_names.SelectedIndex = m_cbx_value_names.Items.Count - 1;
						}
					}
				}
				else
				{
					m_cbx_value_names.SelectedIndex = m_cbx_value_names.Items.Count - 1;
				}
			}

			m_update_nud_in_progress = false;
		}

		/// <summary>
		/// Counts the values the names cover: a single-value entry adds 1 and a range entry adds
		/// Stop − Start. The result is true when that count is below the range size. Example: range
		/// 0..15 with entries 0..0 and 1..3 gives 1 + 2 = 3, which is below 16, so true.
		/// </summary>
		bool IsNotDefinedNeeded(DorlenexDevice.TypeInt value)
		{
			bool retval = false;

			long value_count = 0;

			if (value.SignedValue)
			{
				foreach (DorlenexDevice.TypeInt.ValueNameInt32 item in value.ValueNames)
				{
					if (item.Start == item.Stop)
					{
						value_count++;
					}
					else
					{
						value_count += (item.Stop - item.Start);
					}
				}

				long range = (long)value.StopRangeS - (long)value.StartRangeS + 1;

				if (value_count < range)
				{
					retval = true;
				}
			}
			else
			{
				foreach (DorlenexDevice.TypeInt.ValueNameUInt32 item in value.ValueNames)
				{
					if (item.Stop == item.Start)
					{
						value_count++;
					}
					else
					{
						value_count += (item.Stop - item.Start);
					}
				}

				long range = (long)value.StopRangeU - (long)value.StartRangeU + 1;

				if (value_count < range)
				{
					retval = true;
				}
			}

			return retval;
		}

		/// <summary>
		/// Appends in forward order. In reverse order, each entry after the first is inserted at
		/// the front, so the list ends with ascending Start. It tests m_value_names.Count, which is
		/// the same list the caller passes by ref.
		/// </summary>
		void FillValueNameList(DorlenexDevice.TypeInt.ValueName value_name_obj, bool reverse_order, ref List<DorlenexDevice.TypeInt.ValueName> value_names)
		{
			if (false == reverse_order)
			{
				value_names.Add(value_name_obj);
			}
			else
			{
				if (m_value_names.Count == 0)
				{
					value_names.Add(value_name_obj);
				}
				else
				{
					value_names.Insert(0, value_name_obj);
				}
			}
		}

		/// <summary>
		/// Picks decimal places from the size of Divider, using its reciprocal when below 1.
		/// Divider 10 gives (int)(1 + 1.5) = 2, Divider 0.5 gives (int)(log10 2 + 1.5) = 1, and
		/// Divider 1 gives 0.
		/// </summary>
		int GetDecimalPlaces(DorlenexDevice.TypeInt dorlenex_device_type)
		{
			double divider;
			divider = dorlenex_device_type.Divider;

			if (divider == 1.0)
			{
				return 0;
			}

			if (divider < 0.0)
			{
				divider = Math.Abs(divider);
			}

			if (divider < 1.0)
			{
				divider = 1.0 / divider;
			}

			return (int)(Math.Log10(divider) + 1.5);
		}

		void FillComboBox(List<DorlenexDevice.TypeInt.ValueName> value_names, bool signed_value)
		{
			// sorted value_names - min value to max value

			foreach (DorlenexDevice.TypeInt.ValueName value_name_obj in value_names)
			{
				if (signed_value)
				{
					m_cbx_value_names.Items.Add(((DorlenexDevice.TypeInt.ValueNameInt32)value_name_obj).Name);
				}
				else
				{
					m_cbx_value_names.Items.Add(((DorlenexDevice.TypeInt.ValueNameUInt32)value_name_obj).Name);
				}
			}
		}

		/// <summary>
		/// Compares the Start of the first and last entries; true means the list descends.
		/// SetUpValueNameCbx returns earlier for an empty list, so index 0 exists here.
		/// </summary>
		static bool DetectValueOrder(DorlenexDevice.TypeInt value)
		{
			bool is_in_reverted_order = false;

			long first = 0;
			long second = 0;

			// list is not empty 
			if (value.SignedValue)
			{
				first = ((DorlenexDevice.TypeInt.ValueNameInt32)value.ValueNames[0]).Start;
				second = ((DorlenexDevice.TypeInt.ValueNameInt32)value.ValueNames[value.ValueNames.Count - 1]).Start;
			}
			else
			{
				first = ((DorlenexDevice.TypeInt.ValueNameUInt32)value.ValueNames[0]).Start;
				second = ((DorlenexDevice.TypeInt.ValueNameUInt32)value.ValueNames[value.ValueNames.Count - 1]).Start;
			}

			if (first > second)
			{
				is_in_reverted_order = true;
			}

			return is_in_reverted_order;
		}

		/// <summary>
		/// Highest Stop among the entries; it starts from 0, so the result is never below 0.
		/// </summary>
		long DetermineMaxValue(bool signed_value,
			List<DorlenexDevice.TypeInt.ValueName> value_names)
		{
			long max_value = 0;

			if (signed_value)
			{
				foreach (DorlenexDevice.TypeInt.ValueNameInt32 value_name_obj in value_names)
				{
					if (max_value < value_name_obj.Stop)
					{
						max_value = value_name_obj.Stop;
					}
				}
			}
			else
			{
				foreach (DorlenexDevice.TypeInt.ValueNameUInt32 value_name_obj in value_names)
				{
					if (max_value < value_name_obj.Stop)
					{
						max_value = value_name_obj.Stop;
					}
				}
			}

			return max_value;
		}

		/// <summary>
		/// Lowest Start among the entries; an empty list returns Int64.MaxValue.
		/// </summary>
		long DetermineMinValue(bool signed_value,
			List<DorlenexDevice.TypeInt.ValueName> value_names)
		{
			long min_value = Int64.MaxValue;

			if (signed_value)
			{
				foreach (DorlenexDevice.TypeInt.ValueNameInt32 value_name_obj in value_names)
				{
					if (min_value > value_name_obj.Start)
					{
						min_value = value_name_obj.Start;
					}
				}
			}
			else
			{
				foreach (DorlenexDevice.TypeInt.ValueNameUInt32 value_name_obj in value_names)
				{
					if (min_value > value_name_obj.Start)
					{
						min_value = value_name_obj.Start;
					}
				}
			}

			return min_value;
		}

		/// <summary>
		/// Finds the highest value no entry covers. It starts at the highest Stop and steps down by
		/// 1 while above the range start, stopping at the first value outside every entry. Example:
		/// entries 5..7 and 8..8 with range start 0 try 8, 7, 6, 5 and return 4. If every value
		/// down to the start is covered, the start is returned. The result is then divided by
		/// Divider and rounded to its step.
		/// </summary>
		decimal DetermineNotDefinedMax()
		{
			decimal not_defined_max_value = DetermineMaxValue(m_dorlenex_device_type.SignedValue, m_value_names);
			long value_max = 0;

			if (m_dorlenex_device_type.SignedValue)
			{
				value_max = m_dorlenex_device_type.StartRangeS;
			}
			else
			{
				value_max = m_dorlenex_device_type.StartRangeU;
			}

			while (not_defined_max_value > value_max)
			{
				bool not_defined = false;

				if (m_dorlenex_device_type.SignedValue)
				{
					// Landing inside any entry clears the flag and ends the scan; only a value
					// outside all entries leaves it set.
					foreach (DorlenexDevice.TypeInt.ValueNameInt32 value_name_obj in m_value_names)
					{
						if (not_defined_max_value < value_name_obj.Start ||
							not_defined_max_value > value_name_obj.Stop)
						{
							not_defined = true;
						}
						else
						{
							not_defined = false;
							break;
						}
					}
				}
				else
				{
					foreach (DorlenexDevice.TypeInt.ValueNameUInt32 value_name_obj in m_value_names)
					{
						if (not_defined_max_value < value_name_obj.Start ||
							not_defined_max_value > value_name_obj.Stop)
						{
							not_defined = true;
						}
						else
						{
							not_defined = false;
							break;
						}
					}
				}

				if (not_defined)
				{
					break;
				}

				not_defined_max_value--;
			}

			if (1.0 != m_dorlenex_device_type.Divider)
			{
				not_defined_max_value = NudValueSaturation((decimal)((double)not_defined_max_value / m_dorlenex_device_type.Divider));
			}

			return not_defined_max_value;
		}

		/// <summary>
		/// Mirror of DetermineNotDefinedMax: starts at the lowest Start and steps up by 1 toward
		/// the range end until a value outside every entry is found.
		/// </summary>
		decimal DetermineNotDefinedMin()
		{
			decimal not_defined_min_value = DetermineMinValue(m_dorlenex_device_type.SignedValue, m_value_names);
			long value_min = 0;

			if (m_dorlenex_device_type.SignedValue)
			{
				value_min = m_dorlenex_device_type.StopRangeS;
			}
			else
			{
				value_min = m_dorlenex_device_type.StopRangeU;
			}

			while (not_defined_min_value < value_min)
			{
				bool not_defined = false;

				if (m_dorlenex_device_type.SignedValue)
				{
					foreach (DorlenexDevice.TypeInt.ValueNameInt32 value_name_obj in m_value_names)
					{
						if (not_defined_min_value < value_name_obj.Start ||
							not_defined_min_value > value_name_obj.Stop)
						{
							not_defined = true;
						}
						else
						{
							not_defined = false;
							break;
						}
					}
				}
				else
				{
					foreach (DorlenexDevice.TypeInt.ValueNameUInt32 value_name_obj in m_value_names)
					{
						if (not_defined_min_value < value_name_obj.Start ||
							not_defined_min_value > value_name_obj.Stop)
						{
							not_defined = true;
						}
						else
						{
							not_defined = false;
							break;
						}
					}
				}

				if (not_defined)
				{
					break;
				}

				not_defined_min_value++;
			}

			if (1.0 != m_dorlenex_device_type.Divider)
			{
				not_defined_min_value = NudValueSaturation((decimal)((double)not_defined_min_value / m_dorlenex_device_type.Divider));
			}

			return not_defined_min_value;
		}

		/// <summary>
		/// Rounds to the nearest multiple of 1/Divider. Example: Divider 10 and 1.23 give
		/// Math.Round(12.3) = 12, so 1.2. Decimal Math.Round sends midpoints to the even integer,
		/// so 12.5 becomes 12.
		/// </summary>
		decimal NudValueSaturation(decimal nud_value)
		{
			if (1.0 == m_dorlenex_device_type.Divider)
			{
				return nud_value;
			}

			return Math.Round(nud_value * (decimal)m_dorlenex_device_type.Divider) / (decimal)m_dorlenex_device_type.Divider;
		}

		/// <summary>
		/// Converts a raw device value into the scaled number. Assigning Value throws
		/// ArgumentOutOfRangeException if the result lies outside Minimum..Maximum.
		/// </summary>
		void SetNudValueInt(int value_s, DorlenexDevice.TypeInt type)
		{
			m_nud_value.Value = (decimal)((double)value_s / type.Divider);
		}

		void SetNudValueUInt(uint value_u, DorlenexDevice.TypeInt type)
		{
			m_nud_value.Value = (decimal)((double)value_u / type.Divider);
		}

		/// <summary>
		/// Rebuilds the combo and m_value_names for a new type and selects the starting entry; a
		/// type without names hides the combo.
		/// </summary>
		void SetUpValueNameCbx(DorlenexDevice.TypeInt value)
		{
			// clear UI items
			m_cbx_value_names.Items.Clear();
			m_value_names.Clear();

			if (value.ValueNames.Count <= 0)
			{
				m_cbx_value_names.Visible = false;
				return;
			}

			bool is_in_reverted_order = false;

			m_cbx_value_names.Visible = true;

			// determine whether ValueNames are not in reverted order
			is_in_reverted_order = DetectValueOrder(value);

			foreach (DorlenexDevice.TypeInt.ValueName value_name_obj in value.ValueNames)
			{
				FillValueNameList(value_name_obj, is_in_reverted_order, ref m_value_names);
			}

			// UI combo box
			FillComboBox(m_value_names, value.SignedValue);

			// fill "== Not defined ==" if it is needed
			if (IsNotDefinedNeeded(value))
			{
				m_cbx_value_names.Items.Add(NOT_DEFINED);
			}

			if (m_cbx_value_names.Items.Count > 0)
			{
				string value_name = String.Empty;

				// Keeps the initial selection from rewriting the number, which SetUpValueNud sets
				// next.
				m_update_cbx_in_progress = true;

				// For ActAsMax, if the range end has no name (GetValueName returns an empty
				// string), index m_value_names.Count selects NOT_DEFINED; otherwise the last,
				// highest entry is chosen. The minimum case uses the range start and the first
				// entry.
				if (ActAsMax)
				{
					if (value.SignedValue)
					{
						value_name = value.GetValueName(value.StopRangeS);
					}
					else
					{
						value_name = value.GetValueName(value.StopRangeU);
					}

					if (String.Empty == value_name)
					{
						m_cbx_value_names.SelectedIndex = m_value_names.Count;
					}
					else
					{
						m_cbx_value_names.SelectedIndex = m_value_names.Count - 1;
					}
				}
				else
				{
					if (value.SignedValue)
					{
						value_name = value.GetValueName(value.StartRangeS);
					}
					else
					{
						value_name = value.GetValueName(value.StartRangeU);
					}

					if (String.Empty == value_name)
					{
						m_cbx_value_names.SelectedIndex = m_value_names.Count;
					}
					else
					{
						m_cbx_value_names.SelectedIndex = 0;
					}
				}

				m_update_cbx_in_progress = false;
			}
		}

		/// <summary>
		/// Sets decimal places and bounds from the range divided by Divider, then puts the number
		/// at the top or bottom bound according to ActAsMax. The flag keeps that change from
		/// selecting a combo entry.
		/// </summary>
		void SetUpValueNud(DorlenexDevice.TypeInt dorlenex_device_type)
		{
			// register max floating point value size
			m_update_nud_in_progress = true;

			m_nud_value.DecimalPlaces = GetDecimalPlaces(dorlenex_device_type);

			if (dorlenex_device_type.SignedValue)
			{
				m_nud_value.Minimum = (decimal)(dorlenex_device_type.StartRangeS / dorlenex_device_type.Divider);
				m_nud_value.Maximum = (decimal)(dorlenex_device_type.StopRangeS / dorlenex_device_type.Divider);
			}
			else
			{
				m_nud_value.Minimum = (decimal)(dorlenex_device_type.StartRangeU / dorlenex_device_type.Divider);
				m_nud_value.Maximum = (decimal)(dorlenex_device_type.StopRangeU / dorlenex_device_type.Divider);
			}

			if (ActAsMax)
			{
				m_nud_value.Value = m_nud_value.Maximum;
			}
			else
			{
				m_nud_value.Value = m_nud_value.Minimum;
			}

			m_update_nud_in_progress = false;
		}

		#region Properties

		/// <summary>
		/// Read only during type setup and when NOT_DEFINED is chosen, so it must be set before
		/// DorlenexDeviceType to affect the starting position.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool ActAsMax
		{
			get;
			set;
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ConfigurationStorage Configuration
		{
			get
			{
				// Current control state is copied into the storage on every read. This reads
				// m_dorlenex_device_type, so DorlenexDeviceType must be set first.
				m_configuration.Values["max_value"] = ActAsMax;
				m_configuration.Values["signed_value"] = m_dorlenex_device_type.SignedValue;
				m_configuration.Values["nud_max_value"] = m_nud_value.Maximum;
				m_configuration.Values["nud_min_value"] = m_nud_value.Minimum;
				m_configuration.Values["nud_value"] = m_nud_value.Value;
				m_configuration.Values["cbx_index"] = m_cbx_value_names.SelectedIndex;

				return m_configuration;
			}
			set
			{
				m_configuration = value;

				ActAsMax = m_configuration.GetValueWithDefault<bool>("max_value", false);
				// Bounds are restored before Value so the saved value falls inside them. Restoring
				// Value and the index raises the change handlers, which read m_dorlenex_device_type.
				m_nud_value.Maximum = m_configuration.GetValueWithDefault<decimal>("nud_max_value", Int32.MaxValue);
				m_nud_value.Minimum = m_configuration.GetValueWithDefault<decimal>("nud_min_value", 0);
				m_nud_value.Value = m_configuration.GetValueWithDefault<decimal>("nud_value", 0);
				// When the index changes, SelectedIndexChanged runs and may overwrite the value
				// restored just above with the one the selected entry maps to.
				m_cbx_value_names.SelectedIndex = m_configuration.GetValueWithDefault<int>("cbx_index", -1);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DorlenexDevice.TypeInt DorlenexDeviceType
		{
			get
			{
				return m_dorlenex_device_type;
			}
			// Combo setup runs before number setup, each under its own flag, so neither rewrites
			// the other.
			set
			{
				m_dorlenex_device_type = value;

				// value names
				SetUpValueNameCbx(value);
				//value
				SetUpValueNud(value);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public decimal Value
		{
			// The scaled value, that is, the raw device value divided by Divider.
			get
			{
				return m_nud_value.Value;
			}
		}

		public void SelectControl()
		{
			m_nud_value.Select();
		}

		#endregion // ~Properties

	} // ~DorlenexValueMaskInt
} // ~brabevex.I2cStudio
