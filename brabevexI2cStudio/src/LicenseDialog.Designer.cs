namespace brabevex.I2cStudio
{
    partial class LicenseDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseDialog));
            this.m_button_set = new System.Windows.Forms.Button();
            this.m_button_close = new System.Windows.Forms.Button();
            this.m_button_paste = new System.Windows.Forms.Button();
            this.m_groupbox_registration = new System.Windows.Forms.GroupBox();
            this.m_pnl_registration_code = new System.Windows.Forms.TableLayoutPanel();
            this.m_textbox_licenses = new System.Windows.Forms.TextBox();
            this.m_label_registration = new System.Windows.Forms.Label();
            this.m_groupbox_licenses = new System.Windows.Forms.GroupBox();
            this.m_listview_licenses = new System.Windows.Forms.ListView();
            this.m_column_header_onhand = new System.Windows.Forms.ColumnHeader();
            this.m_column_header_license = new System.Windows.Forms.ColumnHeader();
            this.m_column_header_service_contract = new System.Windows.Forms.ColumnHeader();
            this.m_imagelist_licenses = new System.Windows.Forms.ImageList(this.components);
            this.m_tooltip = new System.Windows.Forms.ToolTip(this.components);
            this.m_pnl_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_select_board = new brabevex.I2cStudio.BoardSelectionControl();
            this.m_grp_req_license = new System.Windows.Forms.GroupBox();
            this.m_lbl_req_license = new System.Windows.Forms.Label();
            this.m_groupbox_registration.SuspendLayout();
            this.m_pnl_registration_code.SuspendLayout();
            this.m_groupbox_licenses.SuspendLayout();
            this.m_pnl_main.SuspendLayout();
            this.m_grp_req_license.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_button_set
            // 
            resources.ApplyResources(this.m_button_set, "m_button_set");
            this.m_button_set.Name = "m_button_set";
            this.m_tooltip.SetToolTip(this.m_button_set, resources.GetString("m_button_set.ToolTip"));
            this.m_button_set.Click += new System.EventHandler(this.m_button_set_Click);
            // 
            // m_button_close
            // 
            resources.ApplyResources(this.m_button_close, "m_button_close");
            this.m_button_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_button_close.Name = "m_button_close";
            this.m_tooltip.SetToolTip(this.m_button_close, resources.GetString("m_button_close.ToolTip"));
            // 
            // m_button_paste
            // 
            resources.ApplyResources(this.m_button_paste, "m_button_paste");
            this.m_button_paste.Name = "m_button_paste";
            this.m_tooltip.SetToolTip(this.m_button_paste, resources.GetString("m_button_paste.ToolTip"));
            this.m_button_paste.Click += new System.EventHandler(this.m_button_paste_Click);
            // 
            // m_groupbox_registration
            // 
            resources.ApplyResources(this.m_groupbox_registration, "m_groupbox_registration");
            this.m_groupbox_registration.Controls.Add(this.m_pnl_registration_code);
            this.m_groupbox_registration.Name = "m_groupbox_registration";
            this.m_groupbox_registration.TabStop = false;
            this.m_tooltip.SetToolTip(this.m_groupbox_registration, resources.GetString("m_groupbox_registration.ToolTip"));
            // 
            // m_pnl_registration_code
            // 
            resources.ApplyResources(this.m_pnl_registration_code, "m_pnl_registration_code");
            this.m_pnl_registration_code.Controls.Add(this.m_textbox_licenses, 0, 1);
            this.m_pnl_registration_code.Controls.Add(this.m_button_paste, 1, 2);
            this.m_pnl_registration_code.Controls.Add(this.m_label_registration, 0, 0);
            this.m_pnl_registration_code.Controls.Add(this.m_button_set, 0, 2);
            this.m_pnl_registration_code.Name = "m_pnl_registration_code";
            this.m_tooltip.SetToolTip(this.m_pnl_registration_code, resources.GetString("m_pnl_registration_code.ToolTip"));
            // 
            // m_textbox_licenses
            // 
            this.m_textbox_licenses.AcceptsReturn = true;
            resources.ApplyResources(this.m_textbox_licenses, "m_textbox_licenses");
            this.m_textbox_licenses.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_pnl_registration_code.SetColumnSpan(this.m_textbox_licenses, 2);
            this.m_textbox_licenses.Name = "m_textbox_licenses";
            this.m_tooltip.SetToolTip(this.m_textbox_licenses, resources.GetString("m_textbox_licenses.ToolTip"));
            this.m_textbox_licenses.TextChanged += new System.EventHandler(this.m_textbox_licenses_TextChanged);
            this.m_textbox_licenses.Leave += new System.EventHandler(this.m_textbox_licenses_Leave);
            // 
            // m_label_registration
            // 
            resources.ApplyResources(this.m_label_registration, "m_label_registration");
            this.m_pnl_registration_code.SetColumnSpan(this.m_label_registration, 2);
            this.m_label_registration.Name = "m_label_registration";
            this.m_tooltip.SetToolTip(this.m_label_registration, resources.GetString("m_label_registration.ToolTip"));
            // 
            // m_groupbox_licenses
            // 
            resources.ApplyResources(this.m_groupbox_licenses, "m_groupbox_licenses");
            this.m_groupbox_licenses.Controls.Add(this.m_listview_licenses);
            this.m_groupbox_licenses.Name = "m_groupbox_licenses";
            this.m_groupbox_licenses.TabStop = false;
            this.m_tooltip.SetToolTip(this.m_groupbox_licenses, resources.GetString("m_groupbox_licenses.ToolTip"));
            // 
            // m_listview_licenses
            // 
            resources.ApplyResources(this.m_listview_licenses, "m_listview_licenses");
            this.m_listview_licenses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.m_column_header_onhand,
                this.m_column_header_license,
                this.m_column_header_service_contract});
            this.m_listview_licenses.GridLines = true;
            this.m_listview_licenses.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_listview_licenses.Name = "m_listview_licenses";
            this.m_listview_licenses.ShowItemToolTips = true;
            this.m_listview_licenses.SmallImageList = this.m_imagelist_licenses;
            this.m_tooltip.SetToolTip(this.m_listview_licenses, resources.GetString("m_listview_licenses.ToolTip"));
            this.m_listview_licenses.UseCompatibleStateImageBehavior = false;
            this.m_listview_licenses.View = System.Windows.Forms.View.Details;
            // 
            // m_column_header_onhand
            // 
            resources.ApplyResources(this.m_column_header_onhand, "m_column_header_onhand");
            // 
            // m_column_header_license
            // 
            resources.ApplyResources(this.m_column_header_license, "m_column_header_license");
            // 
            // m_column_header_service_contract
            // 
            resources.ApplyResources(this.m_column_header_service_contract, "m_column_header_service_contract");
            // 
            // m_imagelist_licenses
            // 
            this.m_imagelist_licenses.ImageStream = (System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imagelist_licenses.ImageStream"));
            this.m_imagelist_licenses.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imagelist_licenses.Images.SetKeyName(0, "available");
            this.m_imagelist_licenses.Images.SetKeyName(1, "not_available");
            // 
            // m_pnl_main
            // 
            resources.ApplyResources(this.m_pnl_main, "m_pnl_main");
            this.m_pnl_main.Controls.Add(this.m_select_board, 0, 0);
            this.m_pnl_main.Controls.Add(this.m_groupbox_licenses, 0, 1);
            this.m_pnl_main.Controls.Add(this.m_groupbox_registration, 0, 3);
            this.m_pnl_main.Controls.Add(this.m_button_close, 0, 4);
            this.m_pnl_main.Controls.Add(this.m_grp_req_license, 0, 2);
            this.m_pnl_main.Name = "m_pnl_main";
            this.m_tooltip.SetToolTip(this.m_pnl_main, resources.GetString("m_pnl_main.ToolTip"));
            // 
            // m_select_board
            // 
            resources.ApplyResources(this.m_select_board, "m_select_board");
            this.m_select_board.Name = "m_select_board";
            this.m_select_board.RequiresAdc = false;
            this.m_select_board.RequiresMaster = false;
            this.m_select_board.RequiresTracer = false;
            this.m_select_board.SupportsConnii = true;
            this.m_select_board.SupportsConniiMm = true;
            this.m_select_board.SupportsConniiMm2 = true;
            this.m_select_board.SupportsDummy = false;
            this.m_select_board.SupportsDummyBackupOnly = false;
            this.m_select_board.SupportsTraciiXl = true;
            this.m_select_board.SupportsTraciiXl2 = true;
            this.m_tooltip.SetToolTip(this.m_select_board, resources.GetString("m_select_board.ToolTip"));
            this.m_select_board.SelectionIndexChanged += new System.EventHandler(this.m_select_board_SelectedIndexChanged);
            // 
            // m_grp_req_license
            // 
            resources.ApplyResources(this.m_grp_req_license, "m_grp_req_license");
            this.m_grp_req_license.Controls.Add(this.m_lbl_req_license);
            this.m_grp_req_license.Name = "m_grp_req_license";
            this.m_grp_req_license.TabStop = false;
            this.m_tooltip.SetToolTip(this.m_grp_req_license, resources.GetString("m_grp_req_license.ToolTip"));
            // 
            // m_lbl_req_license
            // 
            resources.ApplyResources(this.m_lbl_req_license, "m_lbl_req_license");
            this.m_lbl_req_license.Name = "m_lbl_req_license";
            this.m_tooltip.SetToolTip(this.m_lbl_req_license, resources.GetString("m_lbl_req_license.ToolTip"));
            // 
            // LicenseDialog
            // 
            this.AcceptButton = this.m_button_close;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_button_close;
            this.Controls.Add(this.m_pnl_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicenseDialog";
            this.ShowInTaskbar = false;
            this.m_tooltip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.m_groupbox_registration.ResumeLayout(false);
            this.m_groupbox_registration.PerformLayout();
            this.m_pnl_registration_code.ResumeLayout(false);
            this.m_pnl_registration_code.PerformLayout();
            this.m_groupbox_licenses.ResumeLayout(false);
            this.m_pnl_main.ResumeLayout(false);
            this.m_pnl_main.PerformLayout();
            this.m_grp_req_license.ResumeLayout(false);
            this.m_grp_req_license.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button m_button_set;
        private System.Windows.Forms.Button m_button_close;
        private System.Windows.Forms.Button m_button_paste;
        private System.Windows.Forms.GroupBox m_groupbox_registration;
        private System.Windows.Forms.Label m_label_registration;
        private System.Windows.Forms.GroupBox m_groupbox_licenses;
        private BoardSelectionControl m_select_board;
        private System.Windows.Forms.ListView m_listview_licenses;
        private System.Windows.Forms.ColumnHeader m_column_header_onhand;
        private System.Windows.Forms.ColumnHeader m_column_header_license;
        private System.Windows.Forms.ImageList m_imagelist_licenses;
        private System.Windows.Forms.ColumnHeader m_column_header_service_contract;
        private System.Windows.Forms.ToolTip m_tooltip;
        private System.Windows.Forms.TextBox m_textbox_licenses;
        private System.Windows.Forms.TableLayoutPanel m_pnl_registration_code;
        private System.Windows.Forms.TableLayoutPanel m_pnl_main;
        private System.Windows.Forms.GroupBox m_grp_req_license;
        private System.Windows.Forms.Label m_lbl_req_license;
    }
}
