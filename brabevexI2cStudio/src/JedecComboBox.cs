/*
 * Drop-down editor for one SubField. InitiateValues stores the subfield and fills the list with
 * its available values, each followed by the unit. Choosing an item passes its index to
 * SetCurrentIndex, redisplays the value and raises CurrentSubfieldChanged. DisplayCurrentSubfield
 * writes "value unit" into the box under m_prevent_update so the selection event it causes does
 * not write back. It returns an error text when the subfield is null or its value is invalid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class JedecComboBox : JedecBase
    {
        private IContainer components = null;
        private TableLayoutPanel m_tlp_combobox;
        private ComboBox m_combobox;

        public JedecComboBox()
        {
            InitializeComponent();
        }

        public override void InitiateValues(SubField subfield)
        {
            m_prevent_update = true;
            m_current_subfield = subfield;
            m_prevent_update = false;
            // Item indices must line up with the order returned by GetAvailableValues, because the
            // selection handler passes the index and not the text.
            UpdateControl(subfield);
        }

        public override string DisplayCurrentSubfield()
        {
            string results = string.Empty;
            // If the Subfield is null, return.
            if (m_current_subfield == null)
            {
                if (Language.IsGerman)
                {
                    results = "Objekt im Unterfeld ist NULL.";
                }
                else
                {
                    results = "Subfield object is NULL.";
                }
                return results;
            }
            // If the Subfield isn't null, the end value is checked for validity.
            if (m_current_subfield.IsValueValid())
            {
                // If the value is valid, then get the current value.
                string value = m_current_subfield.GetCurrentValue();
                // An empty value is shown without the unit, leaving the box blank.
                if (value != string.Empty)
                {
                    value = value + " " + m_current_subfield.Unit;
                }
                // In a DropDownList box, setting Text can select the matching item and raise
                // SelectedIndexChanged; the flag makes that handler return early.
                m_prevent_update = true;
                m_combobox.Text = value;
                m_prevent_update = false;
            }
            else
            {
                if (Language.IsGerman)
                {
                    results = "Ungültiger Wert: ";
                }
                else
                {
                    results = "Invalid value: ";
                }
                // The raw FieldValue is formatted with {0:X} after the prefix and is not written
                // into the box.
                results = results + string.Format("{0:X}", m_current_subfield.FieldValue);
            }
            return results;
        }

        private void UpdateControl(SubField value)
        {
            if (m_current_subfield == null)
            {
                return;
            }

            List<string> available_list = new List<string>();

            m_current_subfield.GetAvailableValues(ref available_list);
            m_combobox.Items.Clear();
            foreach (string str in available_list)
            {
                // Items are built as value, space, unit, which is the same text
                // DisplayCurrentSubfield writes, so the displayed value can match an item.
                m_combobox.Items.Add(str + " " + m_current_subfield.Unit);
            }
        }

        private void m_combobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the Subfield is null, return.
            if (m_current_subfield == null)
            {
                return;
            }

            // Set while the box is being changed from code, so only user selections reach the
            // subfield.
            if (m_prevent_update)
            {
                return;
            }

            // Otherwise, if not null, set the Current Index.
            m_current_subfield.SetCurrentIndex(m_combobox.SelectedIndex);

            // Update the field, regardless of any errors.
            DisplayCurrentSubfield();

            // Trigger, after everything has been decided.
            OnCurrentSubfieldChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_tlp_combobox = new TableLayoutPanel();
            m_combobox = new ComboBox();
            m_tlp_combobox.SuspendLayout();
            SuspendLayout();
            //
            // m_tlp_combobox
            //
            m_tlp_combobox.AutoSize = true;
            m_tlp_combobox.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_tlp_combobox.ColumnCount = 1;
            m_tlp_combobox.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            m_tlp_combobox.Controls.Add(m_combobox, 0, 0);
            m_tlp_combobox.Dock = DockStyle.Fill;
            m_tlp_combobox.Location = new Point(0, 0);
            m_tlp_combobox.Margin = new Padding(0);
            m_tlp_combobox.Name = "m_tlp_combobox";
            m_tlp_combobox.RowCount = 1;
            m_tlp_combobox.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            m_tlp_combobox.Size = new Size(308, 21);
            m_tlp_combobox.TabIndex = 0;
            //
            // m_combobox
            //
            m_combobox.Dock = DockStyle.Fill;
            m_combobox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_combobox.FormattingEnabled = true;
            m_combobox.Location = new Point(0, 0);
            m_combobox.Margin = new Padding(0);
            m_combobox.Name = "m_combobox";
            m_combobox.Size = new Size(308, 21);
            m_combobox.TabIndex = 0;
            m_combobox.SelectedIndexChanged += new EventHandler(m_combobox_SelectedIndexChanged);
            //
            // JedecComboBox
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_tlp_combobox);
            Name = "JedecComboBox";
            Size = new Size(308, 21);
            m_tlp_combobox.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
