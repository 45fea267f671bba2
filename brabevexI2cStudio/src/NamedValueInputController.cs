/*
 * Keeps a TextBox and a drop-down list in step for one integer value whose meaning and limits come
 * from a ValueSet. The text box shows the value divided by the set's Divider, and each list entry
 * stands for a preset value. Choosing an entry writes that preset into the text box. Validating
 * the text box parses, clamps and rounds the typed number, then selects a matching entry if there
 * is one. SetValues must run before either control is used, since both handlers read m_value_set,
 * and m_setup_in_progress stops the handlers re-entering each other when one control is changed
 * from code.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class NamedValueInputController
	{
		/// <summary>
		/// Passes the controller itself so a listener can read Value and IsValueValid.
		/// </summary>
		public delegate void DataChangedEvent (NamedValueInputController selector);
		public event DataChangedEvent DataChanged;

		/// <summary>
		/// False after text that could not be converted; a list selection or SetValues makes it
		/// true again.
		/// </summary>
		private bool m_is_valid;
		/// <summary>
		/// Held in raw units: the displayed number times Divider, rounded to a whole number.
		/// </summary>
		private long m_current_value;
		/// <summary>
		/// Set while code changes either control, so the event handlers this triggers return at
		/// once.
		/// </summary>
		private bool m_setup_in_progress;

		private ValueSet m_value_set = null;

		private ComboBox m_combo_box;
		private TextBox m_txt_dorlenex_value;

		public ComboBox ComboBoxControl
		{
			get { return m_combo_box; }
		}

		public bool IsValueValid
		{
			get
			{
				return m_is_valid;
			}
		}

		public long Value
		{
			get
			{
				return m_current_value; 
			}
		}

		public NamedValueInputController (TextBox text_box, ComboBox combo_box)
		{
			m_combo_box = combo_box;
			// DropDownList stops typing into the list, so the text box is the only place to enter
			// an arbitrary number.
			m_combo_box.DropDownStyle = ComboBoxStyle.DropDownList;
			m_combo_box.SelectedIndexChanged += new EventHandler (m_combo_box_SelectedIndexChanged);

			m_txt_dorlenex_value = text_box;
			m_txt_dorlenex_value.Validating += new System.ComponentModel.CancelEventHandler (m_txt_dorlenex_value_Validating);
		}

		private void m_combo_box_SelectedIndexChanged (object sender, EventArgs e)
		{
			if (m_setup_in_progress)
				return;
			try {
				m_setup_in_progress = true;

				// The entry's value comes from GetValueMaximum for its index, and it is turned
				// into display text and back through UpdateTextBox so the stored value matches
				// what is shown.
				long potential_value = m_value_set.GetValueMaximum (m_combo_box.SelectedIndex);

				// Choosing an entry equal to the stored value does nothing, unless the value is
				// invalid, in which case the choice restores validity.
				if (potential_value != m_current_value || false == m_is_valid) {
					m_current_value = UpdateTextBox ((potential_value / (double)m_value_set.Divider).ToString ());
					m_is_valid = true;
					OnDataChanged ();
				}
			} finally {
				m_setup_in_progress = false;
			}
		}

		private void m_txt_dorlenex_value_Validating (object sender, System.ComponentModel.CancelEventArgs e)
		{
			CheckForChanges ();
		}

		private void CheckForChanges ()
		{
			if (m_setup_in_progress)
				return;
			try {
				m_setup_in_progress = true;

				try {
					// ParseTextInput first rewrites the text as a clamped number; text that does
					// not parse becomes 0 before clamping.
					this.ParseTextInput ();
					long potential_value = UpdateTextBox (m_txt_dorlenex_value.Text);
					bool potential_is_valid = m_value_set.IsValueInRange (potential_value);

					// Setting SelectedIndex re-enters m_combo_box_SelectedIndexChanged, which
					// returns early because the guard flag is set.
					int? new_index = m_value_set.GetIndexByValue (potential_value);

					if (new_index.HasValue) {
						m_combo_box.SelectedIndex = new_index.Value;
					}

					if (m_current_value != potential_value
					    || m_is_valid != potential_is_valid)
					{
						m_current_value = potential_value;
						m_is_valid = potential_is_valid;
					}
					// Raised on every successful check, even when neither value nor validity
					// changed.
					OnDataChanged ();
				} catch {
					// Only the change from valid to invalid clears the selection and notifies, so
					// repeated bad input raises no further events.
					if (m_is_valid) {
						m_is_valid = false;
						m_combo_box.SelectedItem = null;
						OnDataChanged ();
					}
				}
			} finally {
				m_setup_in_progress = false;
			}
		}

		/// <summary>
		/// Turns a displayed number into raw units and then into clamped display text.
		/// </summary>
		private string StoreValueFromText (double value, double divider, int decimal_places)
		{
			// Do the math
			double real_value = (value * divider);
			return FormatValueToText (real_value, divider, decimal_places);
		}

		/// <summary>
		/// Expects a raw value and shows the limit itself at or above ValueMaximum, or at or below
		/// ValueMinimum; the minimum check runs second, so it wins when both limits are equal. With
		/// Divider 100 and maximum 1000, a raw 1200 is shown as 10.
		/// </summary>
		private string FormatValueToText (double value, double divider, int decimal_places)
		{
			string text_value = String.Empty;

			if (value >= m_value_set.ValueMaximum) {
				text_value = Math.Round (m_value_set.ValueMaximum / divider, m_value_set.NeededDecimalPlaces, MidpointRounding.AwayFromZero).ToString ();
			} 
			if (value <= m_value_set.ValueMinimum) {
				text_value = Math.Round (m_value_set.ValueMinimum / divider, m_value_set.NeededDecimalPlaces, MidpointRounding.AwayFromZero).ToString ();
			} 
			if (String.Empty == text_value) {
				text_value = Math.Round (value / divider, decimal_places, MidpointRounding.AwayFromZero).ToString ();
			}

			return text_value;
		}

		private void OnDataChanged ()
		{
			if (DataChanged != null)
				DataChanged (this);
		}

		private void ParseTextInput ()
		{
			double parsed_value;
			double.TryParse (m_txt_dorlenex_value.Text, out parsed_value);
			m_txt_dorlenex_value.Text = StoreValueFromText (parsed_value, m_value_set.Divider, m_value_set.NeededDecimalPlaces);
		}

		public void SetValues (ValueSet value_set, long current_value)
		{
			if (m_setup_in_progress)
				return;
			try {
				m_setup_in_progress = true;

				// The selection is cleared before the list is replaced, and the guard flag keeps
				// this from reaching the selection handler.
				m_combo_box.SelectedItem = null;
				m_combo_box.Items.Clear ();
				m_combo_box.Enabled = false;
				m_txt_dorlenex_value.Enabled = false;

				m_value_set = value_set;

				// Populate combo box values
				string[] available_value_names = value_set.GetNames ();

				for (int i = 0; i < available_value_names.Length; i++) {
					m_combo_box.Items.Add (available_value_names [i]);
				}

				// Text is written before any selection, so the list stays unselected when no entry
				// matches current_value.
				m_txt_dorlenex_value.Text = FormatValueToText (current_value, m_value_set.Divider, m_value_set.NeededDecimalPlaces);

				// Select the correct one
				int? index = m_value_set.GetIndexByValue (current_value);

				if (index.HasValue)
					m_combo_box.SelectedIndex = index.Value;

				m_current_value = current_value;
				m_is_valid = true;

				// With no named values the list is hidden and only the text box is offered.
				if (0 == available_value_names.Length) {
					m_combo_box.Visible = false;
					m_combo_box.Enabled = false;
				} else {
					m_combo_box.Visible = true;
					m_combo_box.Enabled = true;
				}

				m_txt_dorlenex_value.Enabled = true;
			} finally {
				m_setup_in_progress = false;
			}
		}

		public long UpdateTextBox (string number_text)
		{
			double enum_number = Convert.ToDouble (number_text) * m_value_set.Divider;
			long enum_number_long = (long)Math.Round (enum_number, 0, MidpointRounding.AwayFromZero);

			m_txt_dorlenex_value.Text = (Math.Round (enum_number_long / m_value_set.Divider, m_value_set.NeededDecimalPlaces, MidpointRounding.AwayFromZero)).ToString ();

			return enum_number_long;
		}
	}
}
