/*
 * Edits one subfield through two linked controls: a text box holding the value at offset 0 and a
 * drop-down list of the subfield's available values. Leaving the text box stores the text with
 * SetCurrentValue, and picking a list entry stores the index with SetCurrentIndex. Both paths
 * redisplay the subfield and raise OnCurrentSubfieldChanged. m_prevent_update is raised while code
 * fills the controls, and both handlers return early while it is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public partial class JedecHexFieldComboBox : JedecBase
    {
        public JedecHexFieldComboBox()
        {
            InitializeComponent();
        }

        public override void InitiateValues(SubField subfield)
        {
            this.m_current_subfield = subfield;
            this.UpdateControl();
        }

        public override string DisplayCurrentSubfield()
        {
            if (this.m_current_subfield == null)
            {
                return "Subfield object is NULL";
            }

            if (!m_current_subfield.IsValueValid())
            {
                return "Subfield value is not valid";
            }

            // Setting SelectedIndex raises SelectedIndexChanged, and the flag keeps that handler
            // from storing the index again and re-entering this method.
            m_prevent_update = true;
            m_txt_data_0.Text = this.m_current_subfield.GetCurrentValue(0);
            m_cbx_manufactur_names.SelectedIndex = this.m_current_subfield.GetCurrentIndex();
            m_prevent_update = false;

            return string.Empty;
        }

        private void StoreFieldData(string text)
        {
            if (m_current_subfield == null)
            {
                return;
            }

            this.m_current_subfield.SetCurrentValue(0, text);
            this.DisplayCurrentSubfield();
            this.OnCurrentSubfieldChanged();
        }

        private void StoreFieldData(int index)
        {
            if (m_current_subfield == null)
            {
                return;
            }

            // The index is read back through GetCurrentIndex in DisplayCurrentSubfield, so the
            // list selection follows what the subfield holds after the store.
            this.m_current_subfield.SetCurrentIndex(index);
            this.DisplayCurrentSubfield();
            this.OnCurrentSubfieldChanged();
        }

        private void UpdateControl()
        {
            int last_index;
            List<string> data = new List<string>();

            if (m_current_subfield == null)
            {
                return;
            }

            this.m_prevent_update = true;

            // Items are loaded only while the list is empty, so a later InitiateValues call keeps
            // the entries already added.
            if (this.m_cbx_manufactur_names.Items.Count == 0)
            {
                m_current_subfield.GetAvailableValues(ref data);
                last_index = data.Count - 1;
                for (int i = 0; i <= last_index; i++)
                {
                    this.m_cbx_manufactur_names.Items.Add(data[i]);
                }
            }

            this.m_prevent_update = false;
        }

        private void m_txt_data_0_Leave(object sender, EventArgs e)
        {
            if (m_prevent_update)
            {
                return;
            }

            StoreFieldData(m_txt_data_0.Text);
        }

        private void m_cbx_manufactur_names_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_prevent_update)
            {
                return;
            }

            StoreFieldData(m_cbx_manufactur_names.SelectedIndex);
        }
    }
}
