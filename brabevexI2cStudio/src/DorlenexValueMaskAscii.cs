/*
 * Edits a single-byte mask for a DORLENEX ASCII value. It uses a byte editor that accepts binary,
 * decimal or hexadecimal input, with DontCare set to 255, plus a hidden name combo box whose
 * tooltip follows the selection. Configuration saves and restores the min/max flag, the byte and
 * the combo index under fixed keys. The parent matches this control by its creator name when
 * restoring.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using brabevex.I2cApi;

namespace brabevex.I2cStudio
{
    public class DorlenexValueMaskAscii : UserControl
    {
        /// <summary>
        /// Created with the creator name "DorlenexValueMaskAscii", which the parent checks when
        /// restoring. It is replaced by the storage assigned to Configuration.
        /// </summary>
        private ConfigurationStorage m_configuration;
        /// <summary>
        /// Set by DorlenexDeviceType. Unlike the array mask, setting it changes no editor limits.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexDevice.TypeAscii m_device_type;

        public DorlenexValueMaskAscii ()
        {
            InitializeComponent();

            /// first time configuration
            m_configuration = new ConfigurationStorage ("DorlenexValueMaskAscii", new Version (1, 0));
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
                // These three keys must match the ones the setter reads, or saved storage will not
                // restore.
                m_configuration.Values["max_value"] = ActAsMax;
                m_configuration.Values["bic_value"] = m_bic_value.Value;
                m_configuration.Values["cbx_index"] = m_cbx_value_names.SelectedIndex;

                return m_configuration;
            }
            set
            {
                m_configuration = value;

                ActAsMax = m_configuration.GetValueWithDefault<bool> ("max_value", false);
                // A missing "bic_value" gives 0, the same value the designer gives the byte
                // editor.
                m_bic_value.Value = m_configuration.GetValueWithDefault<byte> ("bic_value", 0);
                // The combo index is restored last, so its change handler updates the tooltip
                // after the byte is already in place. -1 clears the selection, and any other index
                // must be below the item count.
                m_cbx_value_names.SelectedIndex = m_configuration.GetValueWithDefault<int> ("cbx_index", -1);
            }
        }

        /// <summary>
        /// Sets the DORLENEX device type in the value mask input control
        /// </summary>
        [System.ComponentModel.Browsable (false)]
        [System.ComponentModel.DesignerSerializationVisibility (System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public brabevex.I2cApi.DotNet.DorlenexDevice.TypeAscii DorlenexDeviceType
        {
            set
            {
                // Only stores the type. The byte editor keeps its designer settings whatever type
                // is passed.
                m_device_type = value;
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_cbx_value_names = new System.Windows.Forms.ComboBox();
            this.m_bic_value = new brabevex.I2cStudio.ByteInputControl();
            this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.ColumnCount = 1;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Controls.Add(this.m_cbx_value_names, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_bic_value, 0, 1);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 2;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.Size = new System.Drawing.Size(200, 54);
            this.m_tlp_main.TabIndex = 0;
            // 
            // m_cbx_value_names
            // 
            this.m_cbx_value_names.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cbx_value_names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_value_names.FormattingEnabled = true;
            this.m_cbx_value_names.Location = new System.Drawing.Point(3, 3);
            this.m_cbx_value_names.Name = "m_cbx_value_names";
            this.m_cbx_value_names.Size = new System.Drawing.Size(194, 21);
            this.m_cbx_value_names.TabIndex = 0;
            this.m_cbx_value_names.Visible = false;
            this.m_cbx_value_names.SelectedIndexChanged += new System.EventHandler(this.m_cbx_value_names_SelectedIndexChanged);
            // 
            // m_bic_value
            // 
            this.m_bic_value.AllowBinary = true;
            this.m_bic_value.AllowDecimal = true;
            this.m_bic_value.AllowHexadecimal = true;
            this.m_bic_value.AutoSize = true;
            this.m_bic_value.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_bic_value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bic_value.DontCare = ((byte)(255));
            this.m_bic_value.DontCareEnabled = true;
            this.m_bic_value.Format = brabevex.I2cStudio.DataFormat.Hexadecimal;
            this.m_bic_value.Location = new System.Drawing.Point(3, 30);
            this.m_bic_value.Name = "m_bic_value";
            this.m_bic_value.Size = new System.Drawing.Size(194, 23);
            this.m_bic_value.TabIndex = 1;
            this.m_bic_value.Value = ((byte)(0));
            // 
            // DorlenexValueMaskAscii
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "DorlenexValueMaskAscii";
            this.Size = new System.Drawing.Size(200, 54);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Holds the tooltip created in InitializeComponent, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.ComboBox m_cbx_value_names;
        private ByteInputControl m_bic_value;
        private System.Windows.Forms.ToolTip m_tool_tip;

    }
}
