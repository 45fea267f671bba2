namespace brabevex.I2cStudio
{
    partial class LiveViewerControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer m_update_xp_table_timer;
        private XPTable.Models.TableModel m_xp_table_table_model;
        private XPTable.Models.ImageColumn m_xp_table_image_col_1;
        private XPTable.Models.ImageColumn m_xp_table_image_col_3;
        private XPTable.Models.TextColumn m_xp_table_text_col_5;
        private XPTable.Models.TextColumn m_xp_table_text_col_6;
        private XPTable.Models.ColumnModel m_xp_table_column_model;
        private System.Windows.Forms.ContextMenuStrip m_cntx_menu_strip;
        private System.Windows.Forms.ToolStripMenuItem m_men_add_to_qv;
        private System.Windows.Forms.ToolStripMenuItem m_men_remove_from_qv;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.Timer m_parser_trigger_timer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox m_cmb_dorlenex_device;
        private XPTable.Models.Table m_xp_table;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton m_rd_complete_mode;
        private System.Windows.Forms.RadioButton m_rd_raw_mode;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LiveViewerControl));
            XPTable.Models.DataSourceColumnBinder dataSourceColumnBinder1 = new XPTable.Models.DataSourceColumnBinder();
            XPTable.Renderers.DragDropRenderer dragDropRenderer1 = new XPTable.Renderers.DragDropRenderer();
            this.m_update_xp_table_timer = new System.Windows.Forms.Timer(this.components);
            this.m_xp_table_table_model = new XPTable.Models.TableModel();
            this.m_cntx_menu_strip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_men_add_to_qv = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_remove_from_qv = new System.Windows.Forms.ToolStripMenuItem();
            this.m_xp_table_image_col_1 = new XPTable.Models.ImageColumn();
            this.m_xp_table_image_col_3 = new XPTable.Models.ImageColumn();
            this.m_xp_table_text_col_5 = new XPTable.Models.TextColumn();
            this.m_xp_table_text_col_6 = new XPTable.Models.TextColumn();
            this.m_xp_table_column_model = new XPTable.Models.ColumnModel();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.m_parser_trigger_timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_dorlenex_device = new System.Windows.Forms.ComboBox();
            this.m_xp_table = new XPTable.Models.Table();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_rd_complete_mode = new System.Windows.Forms.RadioButton();
            this.m_rd_raw_mode = new System.Windows.Forms.RadioButton();
            this.m_cntx_menu_strip.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_xp_table)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_update_xp_table_timer
            // 
            this.m_update_xp_table_timer.Interval = 1000;
            this.m_update_xp_table_timer.Tick += new System.EventHandler(this.m_update_timer_Tick);
            // 
            // m_cntx_menu_strip
            // 
            resources.ApplyResources(this.m_cntx_menu_strip, "m_cntx_menu_strip");
            this.m_cntx_menu_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_men_add_to_qv,
            this.m_men_remove_from_qv});
            this.m_cntx_menu_strip.Name = "m_cntx_menu_strip";
            // 
            // m_men_add_to_qv
            // 
            resources.ApplyResources(this.m_men_add_to_qv, "m_men_add_to_qv");
            this.m_men_add_to_qv.Name = "m_men_add_to_qv";
            this.m_men_add_to_qv.Click += new System.EventHandler(this.addToQuickWatchToolStripMenuItem_Click);
            // 
            // m_men_remove_from_qv
            // 
            resources.ApplyResources(this.m_men_remove_from_qv, "m_men_remove_from_qv");
            this.m_men_remove_from_qv.Name = "m_men_remove_from_qv";
            this.m_men_remove_from_qv.Click += new System.EventHandler(this.removeFromQuickWatchToolStripMenuItem_Click);
            // 
            // m_xp_table_image_col_1
            // 
            resources.ApplyResources(this.m_xp_table_image_col_1, "m_xp_table_image_col_1");
            this.m_xp_table_image_col_1.IsTextTrimmed = false;
            // 
            // m_xp_table_image_col_3
            // 
            resources.ApplyResources(this.m_xp_table_image_col_3, "m_xp_table_image_col_3");
            this.m_xp_table_image_col_3.IsTextTrimmed = false;
            // 
            // m_xp_table_text_col_5
            // 
            resources.ApplyResources(this.m_xp_table_text_col_5, "m_xp_table_text_col_5");
            this.m_xp_table_text_col_5.IsTextTrimmed = false;
            // 
            // m_xp_table_text_col_6
            // 
            resources.ApplyResources(this.m_xp_table_text_col_6, "m_xp_table_text_col_6");
            this.m_xp_table_text_col_6.IsTextTrimmed = false;
            // 
            // m_xp_table_column_model
            // 
            this.m_xp_table_column_model.Columns.AddRange(new XPTable.Models.Column[] {
            this.m_xp_table_image_col_1,
            this.m_xp_table_text_col_5,
            this.m_xp_table_image_col_3,
            this.m_xp_table_text_col_6});
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.BackColor = System.Drawing.SystemColors.Control;
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.BackColor = System.Drawing.SystemColors.Control;
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // m_parser_trigger_timer
            // 
            this.m_parser_trigger_timer.Interval = 250;
            this.m_parser_trigger_timer.Tick += new System.EventHandler(this.m_parser_trigger_timer_Tick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.m_cmb_dorlenex_device, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_xp_table, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // m_cmb_dorlenex_device
            // 
            resources.ApplyResources(this.m_cmb_dorlenex_device, "m_cmb_dorlenex_device");
            this.m_cmb_dorlenex_device.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_dorlenex_device.FormattingEnabled = true;
            this.m_cmb_dorlenex_device.Name = "m_cmb_dorlenex_device";
            this.m_cmb_dorlenex_device.SelectedIndexChanged += new System.EventHandler(this.m_cmb_dorlenex_device_SelectedIndexChanged);
            // 
            // m_xp_table
            // 
            resources.ApplyResources(this.m_xp_table, "m_xp_table");
            this.m_xp_table.AlternatingRowColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.m_xp_table.BackColor = System.Drawing.SystemColors.Window;
            this.m_xp_table.BorderColor = System.Drawing.Color.Black;
            this.m_xp_table.ContextMenuStrip = this.m_cntx_menu_strip;
            this.m_xp_table.DataMember = null;
            this.m_xp_table.DataSourceColumnBinder = dataSourceColumnBinder1;
            dragDropRenderer1.ForeColor = System.Drawing.Color.Red;
            this.m_xp_table.DragDropRenderer = dragDropRenderer1;
            this.m_xp_table.FullRowSelect = true;
            this.m_xp_table.GridLines = XPTable.Models.GridLines.Both;
            this.m_xp_table.GridLinesContrainedToData = false;
            this.m_xp_table.HeaderFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_xp_table.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_xp_table.Name = "m_xp_table";
            this.m_xp_table.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.m_xp_table.TableModel = this.m_xp_table_table_model;
            this.m_xp_table.ToolTipShowAlways = true;
            this.m_xp_table.UnfocusedBorderColor = System.Drawing.Color.Black;
            this.m_xp_table.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.m_xp_table_SelectionChanged);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.m_rd_complete_mode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_rd_raw_mode, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // m_rd_complete_mode
            // 
            resources.ApplyResources(this.m_rd_complete_mode, "m_rd_complete_mode");
            this.m_rd_complete_mode.Checked = true;
            this.m_rd_complete_mode.Name = "m_rd_complete_mode";
            this.m_rd_complete_mode.TabStop = true;
            this.m_rd_complete_mode.UseVisualStyleBackColor = true;
            this.m_rd_complete_mode.Click += new System.EventHandler(this.m_rd_mode_CheckedChanged);
            // 
            // m_rd_raw_mode
            // 
            resources.ApplyResources(this.m_rd_raw_mode, "m_rd_raw_mode");
            this.m_rd_raw_mode.Name = "m_rd_raw_mode";
            this.m_rd_raw_mode.UseVisualStyleBackColor = true;
            this.m_rd_raw_mode.Click += new System.EventHandler(this.m_rd_mode_CheckedChanged);
            // 
            // LiveViewerControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(50, 150);
            this.Name = "LiveViewerControl";
            this.SizeChanged += new System.EventHandler(this.LiveViewerControl_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.LiveViewerControl_VisibleChanged);
            this.m_cntx_menu_strip.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_xp_table)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
