namespace brabevex.I2cStudio
{
    public partial class DORLENEXManagerDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ColumnHeader m_column_address;
        private System.Windows.Forms.ColumnHeader m_column_file;
        private System.Windows.Forms.GroupBox m_groupBox;
        private System.Windows.Forms.Button m_button_remove;
        private System.Windows.Forms.Button m_button_add;
        private System.Windows.Forms.ColumnHeader m_column_alias;
        private System.Windows.Forms.ListView m_listview_mapped_i2c_addresses;
        private System.Windows.Forms.GroupBox m_groupbox_bottom;
        private System.Windows.Forms.ToolTip m_tooltip_dorlenex_manager;
        private System.Windows.Forms.ColumnHeader m_column_type;
        private System.Windows.Forms.Button m_button_change;
        private System.Windows.Forms.TableLayoutPanel m_tlp_dialog;
        private System.Windows.Forms.GroupBox m_grp_plugin_path;
        private System.Windows.Forms.Label m_label_plugin_path;
        private System.Windows.Forms.GroupBox m_grp_dorlenex_path;
        private System.Windows.Forms.Label m_label_dorlenex_path;
        private System.Windows.Forms.TableLayoutPanel m_tlp_mappings;
        private System.Windows.Forms.Panel m_panel_mapping_buttons;
        private System.Windows.Forms.Panel m_panel_error_button;
        private System.Windows.Forms.Button m_button_file_errors;
        private System.Windows.Forms.TableLayoutPanel m_tlp_bottom;
        private System.Windows.Forms.Panel m_panel_ok_button;
        private System.Windows.Forms.Button m_button_cancel;
        private System.Windows.Forms.Button m_button_ok;

        /// <summary>
        ///   Clean up any resources being used.
        /// </summary>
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
        ///   Required method for Designer support - do not modify
        ///   the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DORLENEXManagerDialog));
            this.m_tooltip_dorlenex_manager = new System.Windows.Forms.ToolTip(this.components);
            this.m_button_file_errors = new System.Windows.Forms.Button();
            this.m_column_address = new System.Windows.Forms.ColumnHeader();
            this.m_listview_mapped_i2c_addresses = new System.Windows.Forms.ListView();
            this.m_column_file = new System.Windows.Forms.ColumnHeader();
            this.m_column_type = new System.Windows.Forms.ColumnHeader();
            this.m_column_alias = new System.Windows.Forms.ColumnHeader();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_tlp_mappings = new System.Windows.Forms.TableLayoutPanel();
            this.m_panel_mapping_buttons = new System.Windows.Forms.Panel();
            this.m_button_add = new System.Windows.Forms.Button();
            this.m_button_remove = new System.Windows.Forms.Button();
            this.m_button_change = new System.Windows.Forms.Button();
            this.m_groupbox_bottom = new System.Windows.Forms.GroupBox();
            this.m_tlp_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.m_panel_ok_button = new System.Windows.Forms.Panel();
            this.m_button_cancel = new System.Windows.Forms.Button();
            this.m_button_ok = new System.Windows.Forms.Button();
            this.m_panel_error_button = new System.Windows.Forms.Panel();
            this.m_tlp_dialog = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_plugin_path = new System.Windows.Forms.GroupBox();
            this.m_label_plugin_path = new System.Windows.Forms.Label();
            this.m_grp_dorlenex_path = new System.Windows.Forms.GroupBox();
            this.m_label_dorlenex_path = new System.Windows.Forms.Label();
            this.m_groupBox.SuspendLayout();
            this.m_tlp_mappings.SuspendLayout();
            this.m_panel_mapping_buttons.SuspendLayout();
            this.m_groupbox_bottom.SuspendLayout();
            this.m_tlp_bottom.SuspendLayout();
            this.m_panel_ok_button.SuspendLayout();
            this.m_panel_error_button.SuspendLayout();
            this.m_tlp_dialog.SuspendLayout();
            this.m_grp_plugin_path.SuspendLayout();
            this.m_grp_dorlenex_path.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tooltip_dorlenex_manager
            // 
            this.m_tooltip_dorlenex_manager.AutoPopDelay = 5000;
            this.m_tooltip_dorlenex_manager.InitialDelay = 5;
            this.m_tooltip_dorlenex_manager.ReshowDelay = 10;
            this.m_tooltip_dorlenex_manager.UseAnimation = false;
            this.m_tooltip_dorlenex_manager.UseFading = false;
            // 
            // m_button_file_errors
            // 
            this.m_button_file_errors.Location = new System.Drawing.Point(3, 0);
            this.m_button_file_errors.Margin = new System.Windows.Forms.Padding(0);
            this.m_button_file_errors.Name = "m_button_file_errors";
            this.m_button_file_errors.Size = new System.Drawing.Size(84, 23);
            this.m_button_file_errors.TabIndex = 10;
            this.m_button_file_errors.Text = "Parse Errors";
            this.m_tooltip_dorlenex_manager.SetToolTip(this.m_button_file_errors, "Show list of errors that occurred while loading the DORLENEX and plugin files");
            this.m_button_file_errors.Click += new System.EventHandler(this.m_button_dorlenex_errors_Click);
            // 
            // m_column_address
            // 
            this.m_column_address.Text = "I2C Address";
            this.m_column_address.Width = 70;
            // 
            // m_listview_mapped_i2c_addresses
            // 
            this.m_listview_mapped_i2c_addresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_column_address,
            this.m_column_file,
            this.m_column_type,
            this.m_column_alias});
            this.m_listview_mapped_i2c_addresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listview_mapped_i2c_addresses.FullRowSelect = true;
            this.m_listview_mapped_i2c_addresses.GridLines = true;
            this.m_listview_mapped_i2c_addresses.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listview_mapped_i2c_addresses.HideSelection = false;
            this.m_listview_mapped_i2c_addresses.Location = new System.Drawing.Point(3, 3);
            this.m_listview_mapped_i2c_addresses.Name = "m_listview_mapped_i2c_addresses";
            this.m_listview_mapped_i2c_addresses.Size = new System.Drawing.Size(514, 187);
            this.m_listview_mapped_i2c_addresses.TabIndex = 5;
            this.m_listview_mapped_i2c_addresses.UseCompatibleStateImageBehavior = false;
            this.m_listview_mapped_i2c_addresses.View = System.Windows.Forms.View.Details;
            this.m_listview_mapped_i2c_addresses.SelectedIndexChanged += new System.EventHandler(this.m_listAddressesAttached_SelectedIndexChanged);
            this.m_listview_mapped_i2c_addresses.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_listview_mapped_i2c_addresses_MouseMove);
            // 
            // m_column_file
            // 
            this.m_column_file.Text = "File";
            this.m_column_file.Width = 170;
            // 
            // m_column_type
            // 
            this.m_column_type.Text = "Type";
            // 
            // m_column_alias
            // 
            this.m_column_alias.Text = "Alias";
            this.m_column_alias.Width = 136;
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_tlp_mappings);
            this.m_groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupBox.Location = new System.Drawing.Point(3, 79);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(526, 247);
            this.m_groupBox.TabIndex = 4;
            this.m_groupBox.TabStop = false;
            this.m_groupBox.Text = "Registered Mappings";
            // 
            // m_tlp_mappings
            // 
            this.m_tlp_mappings.ColumnCount = 1;
            this.m_tlp_mappings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_mappings.Controls.Add(this.m_panel_mapping_buttons, 0, 1);
            this.m_tlp_mappings.Controls.Add(this.m_listview_mapped_i2c_addresses, 0, 0);
            this.m_tlp_mappings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_mappings.Location = new System.Drawing.Point(3, 16);
            this.m_tlp_mappings.Name = "m_tlp_mappings";
            this.m_tlp_mappings.RowCount = 2;
            this.m_tlp_mappings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_mappings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.m_tlp_mappings.Size = new System.Drawing.Size(520, 228);
            this.m_tlp_mappings.TabIndex = 9;
            // 
            // m_panel_mapping_buttons
            // 
            this.m_panel_mapping_buttons.Controls.Add(this.m_button_add);
            this.m_panel_mapping_buttons.Controls.Add(this.m_button_remove);
            this.m_panel_mapping_buttons.Controls.Add(this.m_button_change);
            this.m_panel_mapping_buttons.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_panel_mapping_buttons.Location = new System.Drawing.Point(244, 196);
            this.m_panel_mapping_buttons.Name = "m_panel_mapping_buttons";
            this.m_panel_mapping_buttons.Size = new System.Drawing.Size(273, 29);
            this.m_panel_mapping_buttons.TabIndex = 10;
            // 
            // m_button_add
            // 
            this.m_button_add.Location = new System.Drawing.Point(42, 3);
            this.m_button_add.Name = "m_button_add";
            this.m_button_add.Size = new System.Drawing.Size(72, 23);
            this.m_button_add.TabIndex = 6;
            this.m_button_add.Text = "&Add...";
            this.m_button_add.Click += new System.EventHandler(this.m_button_add_Click);
            // 
            // m_button_remove
            // 
            this.m_button_remove.Location = new System.Drawing.Point(198, 3);
            this.m_button_remove.Name = "m_button_remove";
            this.m_button_remove.Size = new System.Drawing.Size(72, 23);
            this.m_button_remove.TabIndex = 7;
            this.m_button_remove.Text = "Re&move";
            this.m_button_remove.Click += new System.EventHandler(this.m_button_remove_Click);
            // 
            // m_button_change
            // 
            this.m_button_change.Enabled = false;
            this.m_button_change.Location = new System.Drawing.Point(120, 3);
            this.m_button_change.Name = "m_button_change";
            this.m_button_change.Size = new System.Drawing.Size(72, 23);
            this.m_button_change.TabIndex = 8;
            this.m_button_change.Text = "Chan&ge";
            this.m_button_change.UseVisualStyleBackColor = true;
            this.m_button_change.Click += new System.EventHandler(this.m_button_change_Click);
            // 
            // m_groupbox_bottom
            // 
            this.m_groupbox_bottom.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupbox_bottom.Controls.Add(this.m_tlp_bottom);
            this.m_groupbox_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_groupbox_bottom.Location = new System.Drawing.Point(3, 332);
            this.m_groupbox_bottom.Name = "m_groupbox_bottom";
            this.m_groupbox_bottom.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_groupbox_bottom.Size = new System.Drawing.Size(526, 43);
            this.m_groupbox_bottom.TabIndex = 10;
            this.m_groupbox_bottom.TabStop = false;
            // 
            // m_tlp_bottom
            // 
            this.m_tlp_bottom.ColumnCount = 3;
            this.m_tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.m_tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_bottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.m_tlp_bottom.Controls.Add(this.m_panel_ok_button, 2, 0);
            this.m_tlp_bottom.Controls.Add(this.m_panel_error_button, 0, 0);
            this.m_tlp_bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_bottom.Location = new System.Drawing.Point(3, 13);
            this.m_tlp_bottom.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_bottom.Name = "m_tlp_bottom";
            this.m_tlp_bottom.RowCount = 1;
            this.m_tlp_bottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_bottom.Size = new System.Drawing.Size(520, 27);
            this.m_tlp_bottom.TabIndex = 11;
            // 
            // m_panel_ok_button
            // 
            this.m_panel_ok_button.Controls.Add(this.m_button_cancel);
            this.m_panel_ok_button.Controls.Add(this.m_button_ok);
            this.m_panel_ok_button.Location = new System.Drawing.Point(362, 0);
            this.m_panel_ok_button.Margin = new System.Windows.Forms.Padding(0);
            this.m_panel_ok_button.Name = "m_panel_ok_button";
            this.m_panel_ok_button.Size = new System.Drawing.Size(152, 27);
            this.m_panel_ok_button.TabIndex = 12;
            this.m_panel_ok_button.Click += new System.EventHandler(this.m_button_ok_Click);
            // 
            // m_button_cancel
            // 
            this.m_button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_cancel.Location = new System.Drawing.Point(80, 0);
            this.m_button_cancel.Margin = new System.Windows.Forms.Padding(0);
            this.m_button_cancel.Name = "m_button_cancel";
            this.m_button_cancel.Size = new System.Drawing.Size(72, 22);
            this.m_button_cancel.TabIndex = 6;
            this.m_button_cancel.Text = "&Cancel";
            // 
            // m_button_ok
            // 
            this.m_button_ok.Location = new System.Drawing.Point(2, 0);
            this.m_button_ok.Margin = new System.Windows.Forms.Padding(0);
            this.m_button_ok.Name = "m_button_ok";
            this.m_button_ok.Size = new System.Drawing.Size(72, 22);
            this.m_button_ok.TabIndex = 5;
            this.m_button_ok.Text = "&Ok";
            this.m_button_ok.Click += new System.EventHandler(this.m_button_ok_Click);
            // 
            // m_panel_error_button
            // 
            this.m_panel_error_button.Controls.Add(this.m_button_file_errors);
            this.m_panel_error_button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_error_button.Location = new System.Drawing.Point(0, 0);
            this.m_panel_error_button.Margin = new System.Windows.Forms.Padding(0);
            this.m_panel_error_button.Name = "m_panel_error_button";
            this.m_panel_error_button.Size = new System.Drawing.Size(88, 27);
            this.m_panel_error_button.TabIndex = 10;
            // 
            // m_tlp_dialog
            // 
            this.m_tlp_dialog.AutoSize = true;
            this.m_tlp_dialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_dialog.ColumnCount = 1;
            this.m_tlp_dialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_dialog.Controls.Add(this.m_grp_plugin_path, 0, 0);
            this.m_tlp_dialog.Controls.Add(this.m_groupbox_bottom, 0, 3);
            this.m_tlp_dialog.Controls.Add(this.m_groupBox, 0, 2);
            this.m_tlp_dialog.Controls.Add(this.m_grp_dorlenex_path, 0, 1);
            this.m_tlp_dialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_dialog.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.m_tlp_dialog.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_dialog.Name = "m_tlp_dialog";
            this.m_tlp_dialog.RowCount = 4;
            this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_dialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.m_tlp_dialog.Size = new System.Drawing.Size(532, 378);
            this.m_tlp_dialog.TabIndex = 12;
            // 
            // m_grp_plugin_path
            // 
            this.m_grp_plugin_path.AutoSize = true;
            this.m_grp_plugin_path.Controls.Add(this.m_label_plugin_path);
            this.m_grp_plugin_path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_plugin_path.Location = new System.Drawing.Point(3, 3);
            this.m_grp_plugin_path.Name = "m_grp_plugin_path";
            this.m_grp_plugin_path.Size = new System.Drawing.Size(526, 32);
            this.m_grp_plugin_path.TabIndex = 12;
            this.m_grp_plugin_path.TabStop = false;
            this.m_grp_plugin_path.Text = "Plug-In Path";
            // 
            // m_label_plugin_path
            // 
            this.m_label_plugin_path.AutoSize = true;
            this.m_label_plugin_path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label_plugin_path.Location = new System.Drawing.Point(3, 16);
            this.m_label_plugin_path.Name = "m_label_plugin_path";
            this.m_label_plugin_path.Size = new System.Drawing.Size(65, 13);
            this.m_label_plugin_path.TabIndex = 5;
            this.m_label_plugin_path.Text = "Plug-In Path";
            // 
            // m_grp_dorlenex_path
            // 
            this.m_grp_dorlenex_path.AutoSize = true;
            this.m_grp_dorlenex_path.Controls.Add(this.m_label_dorlenex_path);
            this.m_grp_dorlenex_path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grp_dorlenex_path.Location = new System.Drawing.Point(3, 41);
            this.m_grp_dorlenex_path.Name = "m_grp_dorlenex_path";
            this.m_grp_dorlenex_path.Size = new System.Drawing.Size(526, 32);
            this.m_grp_dorlenex_path.TabIndex = 3;
            this.m_grp_dorlenex_path.TabStop = false;
            this.m_grp_dorlenex_path.Text = "DORLENEX Path";
            // 
            // m_label_dorlenex_path
            // 
            this.m_label_dorlenex_path.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.m_label_dorlenex_path.AutoSize = true;
            this.m_label_dorlenex_path.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_label_dorlenex_path.Location = new System.Drawing.Point(3, 16);
            this.m_label_dorlenex_path.Name = "m_label_dorlenex_path";
            this.m_label_dorlenex_path.Size = new System.Drawing.Size(51, 13);
            this.m_label_dorlenex_path.TabIndex = 3;
            this.m_label_dorlenex_path.Text = "DORLENEX Path";
            // 
            // DORLENEXManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 378);
            this.Controls.Add(this.m_tlp_dialog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 405);
            this.Name = "DORLENEXManagerDialog";
            this.ShowInTaskbar = false;
            this.Text = "DORLENEX & Plug-In Manager";
            this.Load += new System.EventHandler(this.DORLENEXManagerDialog_Load);
            this.m_groupBox.ResumeLayout(false);
            this.m_tlp_mappings.ResumeLayout(false);
            this.m_panel_mapping_buttons.ResumeLayout(false);
            this.m_groupbox_bottom.ResumeLayout(false);
            this.m_tlp_bottom.ResumeLayout(false);
            this.m_panel_ok_button.ResumeLayout(false);
            this.m_panel_error_button.ResumeLayout(false);
            this.m_tlp_dialog.ResumeLayout(false);
            this.m_tlp_dialog.PerformLayout();
            this.m_grp_plugin_path.ResumeLayout(false);
            this.m_grp_plugin_path.PerformLayout();
            this.m_grp_dorlenex_path.ResumeLayout(false);
            this.m_grp_dorlenex_path.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
