namespace brabevex.I2cStudio
{
	partial class DORLENEXMappingDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private global::brabevex.I2cStudio.I2cAddressInputControl m_usercontrol_i2c_address_input;
		private System.Windows.Forms.GroupBox m_groupbox_devices;
		private System.Windows.Forms.GroupBox m_groupbox_alias;
		private System.Windows.Forms.TextBox m_textbox_alias;
		private System.Windows.Forms.GroupBox m_groupBox_I2cAddressInput;
		private System.Windows.Forms.TableLayoutPanel m_tlp_dialog;
		private System.Windows.Forms.TableLayoutPanel m_tlp_devicelist;
		private System.Windows.Forms.ListView m_listview_devices;
		private System.Windows.Forms.ColumnHeader m_column_manufacturer;
		private System.Windows.Forms.ColumnHeader m_column_device_name;
		private System.Windows.Forms.ColumnHeader m_column_type;
		private System.Windows.Forms.ColumnHeader m_column_description;
		private System.Windows.Forms.ColumnHeader m_column_i2c_address_range;
		private System.Windows.Forms.TableLayoutPanel m_tlp_bottem_devicelist;
		private System.Windows.Forms.CheckBox m_checkBox_EnableDorlenexDevices;
		private System.Windows.Forms.TableLayoutPanel m_tlp_top;
		private System.Windows.Forms.Panel m_panel_license_warning;
		private System.Windows.Forms.Label m_label_DorlenexLicense;
		private System.Windows.Forms.GroupBox m_groupbox_bottom;
		private System.Windows.Forms.TableLayoutPanel m_tlp_bottom;
		private System.Windows.Forms.Button m_button_rescan;
		private System.Windows.Forms.Panel m_panel_Buttons;
		private System.Windows.Forms.Button m_button_Ok;
		private System.Windows.Forms.Button m_button_Cancel;
		
		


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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DORLENEXMappingDialog));
			this.m_textbox_alias = new System.Windows.Forms.TextBox();
			this.m_groupbox_alias = new System.Windows.Forms.GroupBox();
			this.m_groupBox_I2cAddressInput = new System.Windows.Forms.GroupBox();
			this.m_usercontrol_i2c_address_input = new brabevex.I2cStudio.I2cAddressInputControl();
			this.m_groupbox_devices = new System.Windows.Forms.GroupBox();
			this.m_tlp_devicelist = new System.Windows.Forms.TableLayoutPanel();
			this.m_listview_devices = new System.Windows.Forms.ListView();
			this.m_column_manufacturer = new System.Windows.Forms.ColumnHeader();
			this.m_column_device_name = new System.Windows.Forms.ColumnHeader();
			this.m_column_type = new System.Windows.Forms.ColumnHeader();
			this.m_column_description = new System.Windows.Forms.ColumnHeader();
			this.m_column_i2c_address_range = new System.Windows.Forms.ColumnHeader();
			this.m_tlp_bottem_devicelist = new System.Windows.Forms.TableLayoutPanel();
			this.m_checkBox_EnableDorlenexDevices = new System.Windows.Forms.CheckBox();
			this.m_panel_license_warning = new System.Windows.Forms.Panel();
			this.m_label_DorlenexLicense = new System.Windows.Forms.Label();
			this.m_tlp_dialog = new System.Windows.Forms.TableLayoutPanel();
			this.m_tlp_top = new System.Windows.Forms.TableLayoutPanel();
			this.m_groupbox_bottom = new System.Windows.Forms.GroupBox();
			this.m_tlp_bottom = new System.Windows.Forms.TableLayoutPanel();
			this.m_button_rescan = new System.Windows.Forms.Button();
			this.m_panel_Buttons = new System.Windows.Forms.Panel();
			this.m_button_Ok = new System.Windows.Forms.Button();
			this.m_button_Cancel = new System.Windows.Forms.Button();
			this.m_groupbox_alias.SuspendLayout();
			this.m_groupBox_I2cAddressInput.SuspendLayout();
			this.m_groupbox_devices.SuspendLayout();
			this.m_tlp_devicelist.SuspendLayout();
			this.m_tlp_bottem_devicelist.SuspendLayout();
			this.m_panel_license_warning.SuspendLayout();
			this.m_tlp_dialog.SuspendLayout();
			this.m_tlp_top.SuspendLayout();
			this.m_groupbox_bottom.SuspendLayout();
			this.m_tlp_bottom.SuspendLayout();
			this.m_panel_Buttons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_textbox_alias
			// 
			this.m_textbox_alias.AcceptsReturn = true;
			this.m_textbox_alias.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_textbox_alias.Location = new System.Drawing.Point(3, 16);
			this.m_textbox_alias.MaxLength = 20;
			this.m_textbox_alias.Name = "m_textbox_alias";
			this.m_textbox_alias.Size = new System.Drawing.Size(415, 20);
			this.m_textbox_alias.TabIndex = 7;
			this.m_textbox_alias.MouseLeave += new System.EventHandler(this.m_check_changes);
			this.m_textbox_alias.Leave += new System.EventHandler(this.m_check_changes);
			this.m_textbox_alias.TextChanged += new System.EventHandler(this.m_check_changes);
			// 
			// m_groupbox_alias
			// 
			this.m_groupbox_alias.Controls.Add(this.m_textbox_alias);
			this.m_groupbox_alias.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_groupbox_alias.Location = new System.Drawing.Point(128, 3);
			this.m_groupbox_alias.Name = "m_groupbox_alias";
			this.m_groupbox_alias.Size = new System.Drawing.Size(421, 44);
			this.m_groupbox_alias.TabIndex = 6;
			this.m_groupbox_alias.TabStop = false;
			this.m_groupbox_alias.Text = "Alias";
			// 
			// m_groupBox_I2cAddressInput
			// 
			this.m_groupBox_I2cAddressInput.Controls.Add(this.m_usercontrol_i2c_address_input);
			this.m_groupBox_I2cAddressInput.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_groupBox_I2cAddressInput.Location = new System.Drawing.Point(3, 3);
			this.m_groupBox_I2cAddressInput.Name = "m_groupBox_I2cAddressInput";
			this.m_groupBox_I2cAddressInput.Size = new System.Drawing.Size(119, 44);
			this.m_groupBox_I2cAddressInput.TabIndex = 4;
			this.m_groupBox_I2cAddressInput.TabStop = false;
			this.m_groupBox_I2cAddressInput.Text = "I2C Address";
			// 
			// m_usercontrol_i2c_address_input
			// 
			this.m_usercontrol_i2c_address_input.BackColor = System.Drawing.SystemColors.Control;
			this.m_usercontrol_i2c_address_input.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_usercontrol_i2c_address_input.Format = brabevex.AddressFormat.Hexadecimal;
			this.m_usercontrol_i2c_address_input.Location = new System.Drawing.Point(3, 16);
			this.m_usercontrol_i2c_address_input.MaximumSize = new System.Drawing.Size(112, 21);
			this.m_usercontrol_i2c_address_input.MinimumSize = new System.Drawing.Size(112, 21);
			this.m_usercontrol_i2c_address_input.Name = "m_usercontrol_i2c_address_input";
			this.m_usercontrol_i2c_address_input.ReadOnly = false;
			this.m_usercontrol_i2c_address_input.Size = new System.Drawing.Size(112, 21);
			this.m_usercontrol_i2c_address_input.TabIndex = 5;
			this.m_usercontrol_i2c_address_input.TenBitEnable = true;
			this.m_usercontrol_i2c_address_input.I2cAddressInputChanged += new brabevex.I2cAddressInputEventHandler(this.m_userControl_i2cAddressInputControl_I2cAddressInputChanged);
			// 
			// m_groupbox_devices
			// 
			this.m_groupbox_devices.Controls.Add(this.m_tlp_devicelist);
			this.m_groupbox_devices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_groupbox_devices.Location = new System.Drawing.Point(3, 53);
			this.m_groupbox_devices.Name = "m_groupbox_devices";
			this.m_groupbox_devices.Size = new System.Drawing.Size(546, 285);
			this.m_groupbox_devices.TabIndex = 8;
			this.m_groupbox_devices.TabStop = false;
			this.m_groupbox_devices.Text = "Available DORLENEX && Plug-In Devices";
			// 
			// m_tlp_devicelist
			// 
			this.m_tlp_devicelist.ColumnCount = 1;
			this.m_tlp_devicelist.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_devicelist.Controls.Add(this.m_listview_devices, 0, 0);
			this.m_tlp_devicelist.Controls.Add(this.m_tlp_bottem_devicelist, 0, 1);
			this.m_tlp_devicelist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_devicelist.Location = new System.Drawing.Point(3, 16);
			this.m_tlp_devicelist.Name = "m_tlp_devicelist";
			this.m_tlp_devicelist.RowCount = 2;
			this.m_tlp_devicelist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_devicelist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.m_tlp_devicelist.Size = new System.Drawing.Size(540, 266);
			this.m_tlp_devicelist.TabIndex = 2;
			// 
			// m_listview_devices
			// 
			this.m_listview_devices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_column_manufacturer,
            this.m_column_device_name,
            this.m_column_type,
            this.m_column_description,
            this.m_column_i2c_address_range});
			this.m_listview_devices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_listview_devices.FullRowSelect = true;
			this.m_listview_devices.GridLines = true;
			this.m_listview_devices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.m_listview_devices.HideSelection = false;
			this.m_listview_devices.Location = new System.Drawing.Point(3, 3);
			this.m_listview_devices.MultiSelect = false;
			this.m_listview_devices.Name = "m_listview_devices";
			this.m_listview_devices.ShowItemToolTips = true;
			this.m_listview_devices.Size = new System.Drawing.Size(534, 236);
			this.m_listview_devices.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.m_listview_devices.TabIndex = 9;
			this.m_listview_devices.UseCompatibleStateImageBehavior = false;
			this.m_listview_devices.View = System.Windows.Forms.View.Details;
			this.m_listview_devices.SelectedIndexChanged += new System.EventHandler(this.m_listview_dorlenex_devices_selected_indexChanged);
			this.m_listview_devices.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_listview_devices_MouseMove);
			// 
			// m_column_manufacturer
			// 
			this.m_column_manufacturer.Text = "Manufacturer";
			this.m_column_manufacturer.Width = 100;
			// 
			// m_column_device_name
			// 
			this.m_column_device_name.Text = "Device";
			this.m_column_device_name.Width = 120;
			// 
			// m_column_type
			// 
			this.m_column_type.Text = "Type";
			// 
			// m_column_description
			// 
			this.m_column_description.Text = "Description";
			this.m_column_description.Width = 250;
			// 
			// m_column_i2c_address_range
			// 
			this.m_column_i2c_address_range.Text = "I2C Range";
			this.m_column_i2c_address_range.Width = 0;
			// 
			// m_tlp_bottem_devicelist
			// 
			this.m_tlp_bottem_devicelist.ColumnCount = 2;
			this.m_tlp_bottem_devicelist.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.92593F));
			this.m_tlp_bottem_devicelist.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.07407F));
			this.m_tlp_bottem_devicelist.Controls.Add(this.m_checkBox_EnableDorlenexDevices, 0, 0);
			this.m_tlp_bottem_devicelist.Controls.Add(this.m_panel_license_warning, 1, 0);
			this.m_tlp_bottem_devicelist.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_bottem_devicelist.Location = new System.Drawing.Point(0, 242);
			this.m_tlp_bottem_devicelist.Margin = new System.Windows.Forms.Padding(0);
			this.m_tlp_bottem_devicelist.Name = "m_tlp_bottem_devicelist";
			this.m_tlp_bottem_devicelist.RowCount = 1;
			this.m_tlp_bottem_devicelist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_bottem_devicelist.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.m_tlp_bottem_devicelist.Size = new System.Drawing.Size(540, 24);
			this.m_tlp_bottem_devicelist.TabIndex = 10;
			// 
			// m_checkBox_EnableDorlenexDevices
			// 
			this.m_checkBox_EnableDorlenexDevices.Checked = true;
			this.m_checkBox_EnableDorlenexDevices.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBox_EnableDorlenexDevices.Dock = System.Windows.Forms.DockStyle.Left;
			this.m_checkBox_EnableDorlenexDevices.Location = new System.Drawing.Point(3, 3);
			this.m_checkBox_EnableDorlenexDevices.Name = "m_checkBox_EnableDorlenexDevices";
			this.m_checkBox_EnableDorlenexDevices.Size = new System.Drawing.Size(213, 18);
			this.m_checkBox_EnableDorlenexDevices.TabIndex = 10;
			this.m_checkBox_EnableDorlenexDevices.Text = "Show all DORLENEX devices";
			this.m_checkBox_EnableDorlenexDevices.CheckedChanged += new System.EventHandler(this.m_checkBox_EnableDorlenexDevices_CheckedChanged);
			// 
			// m_panel_license_warning
			// 
			this.m_panel_license_warning.Controls.Add(this.m_label_DorlenexLicense);
			this.m_panel_license_warning.Location = new System.Drawing.Point(359, 3);
			this.m_panel_license_warning.Name = "m_panel_license_warning";
			this.m_panel_license_warning.Size = new System.Drawing.Size(178, 18);
			this.m_panel_license_warning.TabIndex = 11;
			// 
			// m_label_DorlenexLicense
			// 
			this.m_label_DorlenexLicense.BackColor = System.Drawing.Color.Yellow;
			this.m_label_DorlenexLicense.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_label_DorlenexLicense.Location = new System.Drawing.Point(0, 0);
			this.m_label_DorlenexLicense.Name = "m_label_DorlenexLicense";
			this.m_label_DorlenexLicense.Size = new System.Drawing.Size(176, 16);
			this.m_label_DorlenexLicense.TabIndex = 12;
			this.m_label_DorlenexLicense.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label_DorlenexLicense.Visible = false;
			// 
			// m_tlp_dialog
			// 
			this.m_tlp_dialog.ColumnCount = 1;
			this.m_tlp_dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_dialog.Controls.Add(this.m_groupbox_devices, 0, 1);
			this.m_tlp_dialog.Controls.Add(this.m_tlp_top, 0, 0);
			this.m_tlp_dialog.Controls.Add(this.m_groupbox_bottom, 0, 2);
			this.m_tlp_dialog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_dialog.Location = new System.Drawing.Point(0, 0);
			this.m_tlp_dialog.Name = "m_tlp_dialog";
			this.m_tlp_dialog.RowCount = 3;
			this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
			this.m_tlp_dialog.Size = new System.Drawing.Size(552, 393);
			this.m_tlp_dialog.TabIndex = 1;
			// 
			// m_tlp_top
			// 
			this.m_tlp_top.ColumnCount = 2;
			this.m_tlp_top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.64493F));
			this.m_tlp_top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.35507F));
			this.m_tlp_top.Controls.Add(this.m_groupbox_alias, 1, 0);
			this.m_tlp_top.Controls.Add(this.m_groupBox_I2cAddressInput, 0, 0);
			this.m_tlp_top.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_top.Location = new System.Drawing.Point(0, 0);
			this.m_tlp_top.Margin = new System.Windows.Forms.Padding(0);
			this.m_tlp_top.Name = "m_tlp_top";
			this.m_tlp_top.RowCount = 1;
			this.m_tlp_top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.m_tlp_top.Size = new System.Drawing.Size(552, 50);
			this.m_tlp_top.TabIndex = 2;
			// 
			// m_groupbox_bottom
			// 
			this.m_groupbox_bottom.Controls.Add(this.m_tlp_bottom);
			this.m_groupbox_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_groupbox_bottom.Location = new System.Drawing.Point(3, 344);
			this.m_groupbox_bottom.Name = "m_groupbox_bottom";
			this.m_groupbox_bottom.Padding = new System.Windows.Forms.Padding(5, 0, 7, 3);
			this.m_groupbox_bottom.Size = new System.Drawing.Size(546, 46);
			this.m_groupbox_bottom.TabIndex = 9;
			this.m_groupbox_bottom.TabStop = false;
			// 
			// m_tlp_bottom
			// 
			this.m_tlp_bottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.m_tlp_bottom.ColumnCount = 3;
			this.m_tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.9204F));
			this.m_tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 84.07961F));
			this.m_tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
			this.m_tlp_bottom.Controls.Add(this.m_button_rescan, 0, 0);
			this.m_tlp_bottom.Controls.Add(this.m_panel_Buttons, 2, 0);
			this.m_tlp_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tlp_bottom.Location = new System.Drawing.Point(5, 13);
			this.m_tlp_bottom.Margin = new System.Windows.Forms.Padding(0);
			this.m_tlp_bottom.Name = "m_tlp_bottom";
			this.m_tlp_bottom.RowCount = 1;
			this.m_tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.m_tlp_bottom.Size = new System.Drawing.Size(534, 30);
			this.m_tlp_bottom.TabIndex = 2;
			// 
			// m_button_rescan
			// 
 			this.m_button_rescan.Location = new System.Drawing.Point(0, 0);
			this.m_button_rescan.Margin = new System.Windows.Forms.Padding(0);
			this.m_button_rescan.Name = "m_button_rescan";
			this.m_button_rescan.Size = new System.Drawing.Size(63, 24);
			this.m_button_rescan.TabIndex = 11;
			this.m_button_rescan.Text = "Rescan";
			this.m_button_rescan.Click += new System.EventHandler(this.m_button_Rescan_Click);
			// 
			// m_panel_Buttons
			// 
			this.m_panel_Buttons.Controls.Add(this.m_button_Ok);
			this.m_panel_Buttons.Controls.Add(this.m_button_Cancel);
			this.m_panel_Buttons.Location = new System.Drawing.Point(395, 0);
			this.m_panel_Buttons.Margin = new System.Windows.Forms.Padding(0);
			this.m_panel_Buttons.Name = "m_panel_Buttons";
			this.m_panel_Buttons.Size = new System.Drawing.Size(136, 24);
			this.m_panel_Buttons.TabIndex = 1;
			// 
			// m_button_Ok
			// 
			this.m_button_Ok.Location = new System.Drawing.Point(0, 0);
			this.m_button_Ok.Name = "m_button_Ok";
			this.m_button_Ok.Size = new System.Drawing.Size(64, 24);
			this.m_button_Ok.TabIndex = 2;
			this.m_button_Ok.Text = "&Ok";
			this.m_button_Ok.Click += new System.EventHandler(this.m_button_Ok_Click);
			// 
			// m_button_Cancel
			// 
			this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_button_Cancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_button_Cancel.Location = new System.Drawing.Point(72, 0);
			this.m_button_Cancel.Name = "m_button_Cancel";
			this.m_button_Cancel.Size = new System.Drawing.Size(64, 24);
			this.m_button_Cancel.TabIndex = 3;
			this.m_button_Cancel.Text = "&Cancel";
			this.m_button_Cancel.Click += new System.EventHandler(this.m_button_Cancel_Click);
			// 
			// DORLENEXMappingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(552, 393);
			this.Controls.Add(this.m_tlp_dialog);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(558, 418);
			this.Name = "DORLENEXMappingDialog";
			this.ShowInTaskbar = false;
			this.Text = "DORLENEX & Plug-In Mapping";
			this.MouseLeave += new System.EventHandler(this.m_check_changes);
			this.TextChanged += new System.EventHandler(this.m_check_changes);
			this.Leave += new System.EventHandler(this.m_check_changes);
			this.Load += new System.EventHandler(this.DORLENEXMappingDialog_Load);
			this.m_groupbox_alias.ResumeLayout(false);
			this.m_groupbox_alias.PerformLayout();
			this.m_groupBox_I2cAddressInput.ResumeLayout(false);
			this.m_groupbox_devices.ResumeLayout(false);
			this.m_tlp_devicelist.ResumeLayout(false);
			this.m_tlp_bottem_devicelist.ResumeLayout(false);
			this.m_panel_license_warning.ResumeLayout(false);
			this.m_tlp_dialog.ResumeLayout(false);
			this.m_tlp_top.ResumeLayout(false);
			this.m_groupbox_bottom.ResumeLayout(false);
			this.m_tlp_bottom.ResumeLayout(false);
			this.m_panel_Buttons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
