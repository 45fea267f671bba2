namespace brabevex.I2cStudio
{
    partial class JedecHexFieldComboBox
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel m_tlp_manufactures;
        private System.Windows.Forms.TextBox m_txt_data_0;
        private System.Windows.Forms.Label m_lbl_manufacturer_bytes;
        private System.Windows.Forms.ComboBox m_cbx_manufactur_names;
        private System.Windows.Forms.Label m_lbl_manufacturer_name;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JedecHexFieldComboBox));
            this.m_tlp_manufactures = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_data_0 = new System.Windows.Forms.TextBox();
            this.m_lbl_manufacturer_bytes = new System.Windows.Forms.Label();
            this.m_cbx_manufactur_names = new System.Windows.Forms.ComboBox();
            this.m_lbl_manufacturer_name = new System.Windows.Forms.Label();
            this.m_tlp_manufactures.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_manufactures
            // 
            resources.ApplyResources(this.m_tlp_manufactures, "m_tlp_manufactures");
            this.m_tlp_manufactures.Controls.Add(this.m_txt_data_0, 1, 0);
            this.m_tlp_manufactures.Controls.Add(this.m_lbl_manufacturer_bytes, 0, 0);
            this.m_tlp_manufactures.Controls.Add(this.m_cbx_manufactur_names, 1, 1);
            this.m_tlp_manufactures.Controls.Add(this.m_lbl_manufacturer_name, 0, 1);
            this.m_tlp_manufactures.Name = "m_tlp_manufactures";
            // 
            // txt_data_0
            // 
            resources.ApplyResources(this.m_txt_data_0, "m_txt_data_0");
            this.m_txt_data_0.Name = "m_txt_data_0";
            this.m_txt_data_0.Leave += new System.EventHandler(this.m_txt_data_0_Leave);
            // 
            // lbl_manufacturer_bytes
            // 
            resources.ApplyResources(this.m_lbl_manufacturer_bytes, "m_lbl_manufacturer_bytes");
            this.m_lbl_manufacturer_bytes.Name = "m_lbl_manufacturer_bytes";
            // 
            // cbx_manufactur_names
            // 
            resources.ApplyResources(this.m_cbx_manufactur_names, "m_cbx_manufactur_names");
            this.m_cbx_manufactur_names.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_manufactur_names.FormattingEnabled = true;
            this.m_cbx_manufactur_names.Name = "m_cbx_manufactur_names";
            this.m_cbx_manufactur_names.SelectedIndexChanged += new System.EventHandler(this.m_cbx_manufactur_names_SelectedIndexChanged);
            // 
            // lbl_manufacturer_name
            // 
            resources.ApplyResources(this.m_lbl_manufacturer_name, "m_lbl_manufacturer_name");
            this.m_lbl_manufacturer_name.Name = "m_lbl_manufacturer_name";
            // 
            // JedecHexFieldComboBox
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_manufactures);
            this.Name = "JedecHexFieldComboBox";
            this.m_tlp_manufactures.ResumeLayout(false);
            this.m_tlp_manufactures.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
