/*
 * Edits a byte-array mask for a DORLENEX array value, using a hex byte editor and a hidden name
 * combo box whose tooltip follows the selected item. Configuration flattens the state into storage
 * keys: the min/max flag, the combo index, a byte count, and one "hic_value_{i}" entry per byte.
 * Restore reads the count first and rebuilds the byte list in order. DorlenexDeviceType sets the
 * byte editor's allowed range from zero up to the device length. The parent sets the type and
 * configuration and reads back the storage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using brabevex.I2cApi;

namespace brabevex.I2cStudio
{
    public class DorlenexValueMaskArray : UserControl
    {
        /// <summary>
        /// Created with the creator name "DorlenexValueMaskArray", which the parent compares
        /// against to pick this child on restore. It is replaced by whatever storage is assigned to
        /// Configuration.
        /// </summary>
        private ConfigurationStorage m_configuration;
        /// <summary>
        /// Stored by DorlenexDeviceType. Only its Length is used, and only at the moment of
        /// assignment, to set the editor's limit.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexDevice.TypeArray m_device_type;

        public DorlenexValueMaskArray()
        {
            InitializeComponent();

            /// first time configuration
            m_configuration = new ConfigurationStorage ("DorlenexValueMaskArray", new Version (1, 0));
        }

        /// <summary>
        /// Event handler is triggered when the user changes the selected combo box index.  In this situation we update the
        /// tool tip to show the newly selected item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cbx_value_names_SelectedIndexChanged (object sender, EventArgs e)
        {
            // With no selection (index -1), SelectedItem is null, so the cast passes null as the
            // tooltip caption.
            m_tool_tip.SetToolTip (m_cbx_value_names, (string)m_cbx_value_names.SelectedItem);
        }


        #region User Definable Properties

        /// <summary>
        /// Flag indicates whether to act as a max value or a min value.
        /// </summary>
        [System.ComponentModel.Browsable (false)]
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public bool ActAsMax
        {
            // A plain stored flag. This control only saves it under "max_value" and restores it
            // from there.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value mask input controls from a configuration storage entity.
        /// </summary>
        [System.ComponentModel.Browsable (false)]
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public ConfigurationStorage Configuration
        {
            get
            {
                // These key names must match the ones the setter reads. Renaming one stops
                // previously saved storage from loading that value.
                m_configuration.Values["max_value"] = ActAsMax;
                m_configuration.Values["cbx_index"] = m_cbx_value_names.SelectedIndex;
                // The count tells the setter how many indexed entries to read. Example: bytes
                // {0x12, 0x34} store hic_value_num = 2, hic_value_0 = 0x12 and hic_value_1 = 0x34.
                m_configuration.Values["hic_value_num"] = m_hic_array.ValueAsContainer.Count;

                // Entries from an earlier, longer array stay in the storage. After saving 3 bytes
                // and then 1, hic_value_1 and hic_value_2 remain, but the stored count of 1 makes
                // the setter ignore them.
                for (int i = 0; i < m_hic_array.ValueAsContainer.Count; ++i)
                {
                    m_configuration.Values [String.Format ("hic_value_{0}", i)] = m_hic_array.ValueAsContainer[i];
                }

                return m_configuration;
            }
            set
            {
                // The field is replaced before any read, so the next get writes back into the
                // assigned storage.
                m_configuration = value;

                // Missing keys fall back to defaults: false for the flag, and -1 (no selection)
                // for the combo.
                ActAsMax = m_configuration.GetValueWithDefault<bool> ("max_value", false);
                // -1 clears the selection. Any other stored index must be below the number of
                // items in the combo box. Assigning it also raises SelectedIndexChanged, which
                // refreshes the tooltip.
                m_cbx_value_names.SelectedIndex = m_configuration.GetValueWithDefault<int> ("cbx_index", -1);

                // A missing count gives 0, which restores an empty array. A missing individual
                // byte entry reads as 0.
                int length = m_configuration.GetValueWithDefault<int> ("hic_value_num", 0);
                List<byte> bytes = new List<byte> ();

                for (int i = 0; i < length; ++i)
                {
                    bytes.Add (m_configuration.GetValueWithDefault<byte> (String.Format ("hic_value_{0}", i), 0));
                }

                // The list is assigned once, after every byte has been read, so the editor
                // receives the complete value in one step.
                m_hic_array.ValueAsContainer = bytes;
            }
        }

        /// <summary>
        /// Sets the DORLENEX device type in the value mask input control
        /// </summary>
        [System.ComponentModel.Browsable (false)]
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public brabevex.I2cApi.DotNet.DorlenexDevice.TypeArray DorlenexDeviceType
        {
            set
            {
                m_device_type = value;

                // The range runs from zero, so an empty mask is allowed, up to the device's
                // Length. For example, a Length of 8 allows at most 8 bytes.
                m_hic_array.MinimumBytes = 0;
                m_hic_array.MaximumBytes = (int)value.Length;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            this.components = new System.ComponentModel.Container ();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel ();
            this.m_cbx_value_names = new System.Windows.Forms.ComboBox ();
            this.m_hic_array = new brabevex.I2cStudio.HexInputControl ();
            // The tooltip is added to components, so Dispose releases it along with the container.
            this.m_tool_tip = new System.Windows.Forms.ToolTip (this.components);
            this.m_tlp_main.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.ColumnCount = 1;
            this.m_tlp_main.ColumnStyles.Add (new System.Windows.Forms.ColumnStyle (System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Controls.Add (this.m_cbx_value_names, 0, 0);
            this.m_tlp_main.Controls.Add (this.m_hic_array, 0, 1);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point (0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 2;
            this.m_tlp_main.RowStyles.Add (new System.Windows.Forms.RowStyle ());
            this.m_tlp_main.RowStyles.Add (new System.Windows.Forms.RowStyle ());
            this.m_tlp_main.Size = new System.Drawing.Size (200, 55);
            this.m_tlp_main.TabIndex = 0;
            // 
            // m_cbx_value_names
            // 
            this.m_cbx_value_names.Dock = System.Windows.Forms.DockStyle.Fill;
            // DropDownList allows only existing items to be chosen, with no free text, so
            // SelectedItem is always one of the items or null.
            this.m_cbx_value_names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_value_names.FormattingEnabled = true;
            this.m_cbx_value_names.Location = new System.Drawing.Point (3, 3);
            this.m_cbx_value_names.Name = "m_cbx_value_names";
            this.m_cbx_value_names.Size = new System.Drawing.Size (194, 21);
            this.m_cbx_value_names.TabIndex = 0;
            this.m_cbx_value_names.Visible = false;
            // This handler runs on every index change, including changes made by the Configuration
            // setter, not only on user clicks.
            this.m_cbx_value_names.SelectedIndexChanged += new System.EventHandler (this.m_cbx_value_names_SelectedIndexChanged);
            // 
            // m_hic_array
            // 
            this.m_hic_array.AutoSize = true;
            this.m_hic_array.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_hic_array.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_hic_array.Location = new System.Drawing.Point (3, 30);
            // Designer limit, replaced by the device length when DorlenexDeviceType is set.
            this.m_hic_array.MaximumBytes = 715827882;
            this.m_hic_array.MinimumBytes = 0;
            this.m_hic_array.Name = "m_hic_array";
            this.m_hic_array.Size = new System.Drawing.Size (194, 20);
            this.m_hic_array.TabIndex = 1;
            // Starts with an empty array, so a fresh control's getter stores a count of 0 and no
            // byte entries.
            this.m_hic_array.ValueAsArray = new byte[0];
            // 
            // DorlenexValueMaskArray
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add (this.m_tlp_main);
            this.Name = "DorlenexValueMaskArray";
            this.Size = new System.Drawing.Size (200, 55);
            this.m_tlp_main.ResumeLayout (false);
            this.m_tlp_main.PerformLayout ();
            this.ResumeLayout (false);
            this.PerformLayout ();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.ComboBox m_cbx_value_names;
        private HexInputControl m_hic_array;
        private System.Windows.Forms.ToolTip m_tool_tip;

    }
}
