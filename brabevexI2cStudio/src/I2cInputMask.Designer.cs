namespace brabevex.I2cStudio
{
    partial class I2cInputMask
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(I2cInputMask));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_uc_i2c_submsg_header = new brabevex.I2cStudio.I2cSubmessageHeader();
            this.m_uc_i2c_address = new brabevex.I2cStudio.AddressInputControl();
            this.m_uc_data_input = new brabevex.I2cStudio.HexInputControl();
            this.m_nud_req_bytes = new System.Windows.Forms.NumericUpDown();
            this.m_cbx_file_type = new System.Windows.Forms.ComboBox();
            this.m_uc_file_select = new brabevex.I2cStudio.FileSelectControl();
            this.m_pnl_data_input = new System.Windows.Forms.Panel();
            this.m_lbl_data_input = new System.Windows.Forms.Label();
            this.m_pnl_i2c_address = new System.Windows.Forms.Panel();
            this.m_lbl_i2c_address = new System.Windows.Forms.Label();
            this.m_pnl_req_bytes = new System.Windows.Forms.Panel();
            this.m_lbl_req_bytes = new System.Windows.Forms.Label();
            this.m_pnl_file_type = new System.Windows.Forms.Panel();
            this.m_lbl_file_type = new System.Windows.Forms.Label();
            this.m_pnl_file_select = new System.Windows.Forms.Panel();
            this.m_lbl_file_select = new System.Windows.Forms.Label();
            this.m_tlp_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_req_bytes)).BeginInit();
            this.m_pnl_data_input.SuspendLayout();
            this.m_pnl_i2c_address.SuspendLayout();
            this.m_pnl_req_bytes.SuspendLayout();
            this.m_pnl_file_type.SuspendLayout();
            this.m_pnl_file_select.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_pnl_data_input, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_uc_i2c_submsg_header, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_pnl_i2c_address, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_uc_i2c_address, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_pnl_req_bytes, 0, 3);
            this.m_tlp_main.Controls.Add(this.m_uc_data_input, 1, 2);
            this.m_tlp_main.Controls.Add(this.m_nud_req_bytes, 1, 3);
            this.m_tlp_main.Controls.Add(this.m_pnl_file_type, 0, 4);
            this.m_tlp_main.Controls.Add(this.m_cbx_file_type, 1, 4);
            this.m_tlp_main.Controls.Add(this.m_pnl_file_select, 0, 5);
            this.m_tlp_main.Controls.Add(this.m_uc_file_select, 1, 5);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_uc_i2c_submsg_header
            // 
            resources.ApplyResources(this.m_uc_i2c_submsg_header, "m_uc_i2c_submsg_header");
            this.m_tlp_main.SetColumnSpan(this.m_uc_i2c_submsg_header, 2);
            this.m_uc_i2c_submsg_header.DeleteEnabled = true;
            this.m_uc_i2c_submsg_header.Name = "m_uc_i2c_submsg_header";
            this.m_uc_i2c_submsg_header.SubmessageIndex = 0;
            this.m_uc_i2c_submsg_header.SubmessageNumberVisible = false;
            this.m_uc_i2c_submsg_header.SubmessageDelete += new System.EventHandler(this.m_uc_i2c_submsg_header_SubmessageDelete);
            this.m_uc_i2c_submsg_header.SubmessageRxAdded += new System.EventHandler(this.m_uc_i2c_submsg_header_SubmessageRxAdded);
            this.m_uc_i2c_submsg_header.SubmessageTxAdded += new System.EventHandler(this.m_uc_i2c_submsg_header_SubmessageTxAdded);
            // 
            // m_uc_i2c_address
            // 
            resources.ApplyResources(this.m_uc_i2c_address, "m_uc_i2c_address");
            this.m_uc_i2c_address.AddressType = brabevex.I2cStudio.AddressType.I2C_SMB;
            this.m_uc_i2c_address.Name = "m_uc_i2c_address";
            this.m_uc_i2c_address.TenBitAddressEnabled = true;
            this.m_uc_i2c_address.AddressInputChanged += new System.EventHandler<brabevex.I2cStudio.AddressInputControl.EventArgsAddressInput>(this.m_uc_i2c_address_AddressInputChanged);
            // 
            // m_uc_data_input
            // 
            resources.ApplyResources(this.m_uc_data_input, "m_uc_data_input");
            this.m_uc_data_input.MaximumBytes = 715827882;
            this.m_uc_data_input.MinimumBytes = 0;
            this.m_uc_data_input.Name = "m_uc_data_input";
            this.m_uc_data_input.ValueAsArray = new byte[0];
            this.m_uc_data_input.ValueChanged += new System.EventHandler<brabevex.I2cStudio.HexInputControl.EventArgsHexListInput>(this.m_uc_data_input_ValueChanged);
            this.m_uc_data_input.Leave += new System.EventHandler(this.m_uc_data_input_Changed);
            // 
            // m_nud_req_bytes
            // 
            resources.ApplyResources(this.m_nud_req_bytes, "m_nud_req_bytes");
            this.m_nud_req_bytes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nud_req_bytes.Name = "m_nud_req_bytes";
            this.m_nud_req_bytes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_nud_req_bytes.ValueChanged += new System.EventHandler(this.m_nud_req_bytes_ValueChanged);
            this.m_nud_req_bytes.Leave += new System.EventHandler(this.m_nud_req_bytes_ValueChanged);
            this.m_nud_req_bytes.Validated += new System.EventHandler(this.m_nud_req_bytes_ValueChanged);
            // 
            // m_cbx_file_type
            // 
            resources.ApplyResources(this.m_cbx_file_type, "m_cbx_file_type");
            this.m_cbx_file_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_file_type.FormattingEnabled = true;
            this.m_cbx_file_type.Name = "m_cbx_file_type";
            this.m_cbx_file_type.SelectedIndexChanged += new System.EventHandler(this.m_cbx_file_type_SelectedIndexChanged);
            // 
            // m_uc_file_select
            // 
            resources.ApplyResources(this.m_uc_file_select, "m_uc_file_select");
            this.m_uc_file_select.FilePath = "";
            this.m_uc_file_select.Name = "m_uc_file_select";
            this.m_uc_file_select.FileSelectionChanged += new System.EventHandler(this.m_uc_file_select_FileSelectionChanged);
            // 
            // m_pnl_data_input
            // 
            resources.ApplyResources(this.m_pnl_data_input, "m_pnl_data_input");
            this.m_pnl_data_input.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_data_input.Controls.Add(this.m_lbl_data_input);
            this.m_pnl_data_input.Name = "m_pnl_data_input";
            // 
            // m_lbl_data_input
            // 
            resources.ApplyResources(this.m_lbl_data_input, "m_lbl_data_input");
            this.m_lbl_data_input.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_data_input.Name = "m_lbl_data_input";
            // 
            // m_pnl_i2c_address
            // 
            resources.ApplyResources(this.m_pnl_i2c_address, "m_pnl_i2c_address");
            this.m_pnl_i2c_address.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_i2c_address.Controls.Add(this.m_lbl_i2c_address);
            this.m_pnl_i2c_address.Name = "m_pnl_i2c_address";
            // 
            // m_lbl_i2c_address
            // 
            resources.ApplyResources(this.m_lbl_i2c_address, "m_lbl_i2c_address");
            this.m_lbl_i2c_address.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_i2c_address.Name = "m_lbl_i2c_address";
            // 
            // m_pnl_req_bytes
            // 
            resources.ApplyResources(this.m_pnl_req_bytes, "m_pnl_req_bytes");
            this.m_pnl_req_bytes.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_req_bytes.Controls.Add(this.m_lbl_req_bytes);
            this.m_pnl_req_bytes.Name = "m_pnl_req_bytes";
            // 
            // m_lbl_req_bytes
            // 
            resources.ApplyResources(this.m_lbl_req_bytes, "m_lbl_req_bytes");
            this.m_lbl_req_bytes.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_req_bytes.Name = "m_lbl_req_bytes";
            // 
            // m_pnl_file_type
            // 
            resources.ApplyResources(this.m_pnl_file_type, "m_pnl_file_type");
            this.m_pnl_file_type.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_file_type.Controls.Add(this.m_lbl_file_type);
            this.m_pnl_file_type.Name = "m_pnl_file_type";
            // 
            // m_lbl_file_type
            // 
            resources.ApplyResources(this.m_lbl_file_type, "m_lbl_file_type");
            this.m_lbl_file_type.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_file_type.Name = "m_lbl_file_type";
            // 
            // m_pnl_file_select
            // 
            resources.ApplyResources(this.m_pnl_file_select, "m_pnl_file_select");
            this.m_pnl_file_select.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_file_select.Controls.Add(this.m_lbl_file_select);
            this.m_pnl_file_select.Name = "m_pnl_file_select";
            // 
            // m_lbl_file_select
            // 
            resources.ApplyResources(this.m_lbl_file_select, "m_lbl_file_select");
            this.m_lbl_file_select.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_file_select.Name = "m_lbl_file_select";
            // 
            // I2cInputMask
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "I2cInputMask";
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nud_req_bytes)).EndInit();
            this.m_pnl_data_input.ResumeLayout(false);
            this.m_pnl_data_input.PerformLayout();
            this.m_pnl_i2c_address.ResumeLayout(false);
            this.m_pnl_i2c_address.PerformLayout();
            this.m_pnl_req_bytes.ResumeLayout(false);
            this.m_pnl_req_bytes.PerformLayout();
            this.m_pnl_file_type.ResumeLayout(false);
            this.m_pnl_file_type.PerformLayout();
            this.m_pnl_file_select.ResumeLayout(false);
            this.m_pnl_file_select.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private I2cSubmessageHeader m_uc_i2c_submsg_header;
        private System.Windows.Forms.Panel m_pnl_data_input;
        private System.Windows.Forms.Panel m_pnl_i2c_address;
        private System.Windows.Forms.Label m_lbl_i2c_address;
        private AddressInputControl m_uc_i2c_address;
        private System.Windows.Forms.Panel m_pnl_req_bytes;
        private HexInputControl m_uc_data_input;
        private System.Windows.Forms.Label m_lbl_data_input;
        private System.Windows.Forms.Label m_lbl_req_bytes;
        private System.Windows.Forms.NumericUpDown m_nud_req_bytes;
        private System.Windows.Forms.Panel m_pnl_file_type;
        private System.Windows.Forms.Label m_lbl_file_type;
        private System.Windows.Forms.ComboBox m_cbx_file_type;
        private System.Windows.Forms.Panel m_pnl_file_select;
        private System.Windows.Forms.Label m_lbl_file_select;
        private FileSelectControl m_uc_file_select;
    }
}
