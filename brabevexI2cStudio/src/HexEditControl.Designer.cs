namespace brabevex.I2cStudio
{
    partial class HexEditControl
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_scrollbar = new System.Windows.Forms.VScrollBar();
            this.m_panel = new System.Windows.Forms.Panel();
            this.m_hex_view = new brabevex.I2cStudio.CustomHexEditControl();
            this.m_context_menu_strip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tt_cut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tt_paste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tt_select_all = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.m_tt_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_panel.SuspendLayout();
            this.m_context_menu_strip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_scrollbar
            // 
            this.m_scrollbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_scrollbar.Location = new System.Drawing.Point(324, 0);
            this.m_scrollbar.Name = "m_scrollbar";
            this.m_scrollbar.Size = new System.Drawing.Size(16, 184);
            this.m_scrollbar.TabIndex = 0;
            this.m_scrollbar.ValueChanged += new System.EventHandler(this.m_scrollbar_ValueChanged);
            // 
            // m_panel
            // 
            this.m_panel.Controls.Add(this.m_hex_view);
            this.m_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel.Location = new System.Drawing.Point(0, 0);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(324, 184);
            this.m_panel.TabIndex = 1;
            this.m_panel.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_panel_Layout);
            // 
            // m_hex_view
            // 
            this.m_hex_view.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.m_hex_view.ByteCursorLocation = 0;
            this.m_hex_view.BytesPerLine = 16;
            this.m_hex_view.ContextMenuStrip = this.m_context_menu_strip;
            this.m_hex_view.CursorVisualization = brabevex.I2cStudio.CustomHexEditControl.CursorType.OVERWRITE_CURSOR;
            this.m_hex_view.DigitCursorLocation = 0;
            this.m_hex_view.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_hex_view.ForeColor = System.Drawing.Color.Black;
            this.m_hex_view.InputFocus = brabevex.I2cStudio.CustomHexEditControl.EInputFocus.HEX;
            this.m_hex_view.Location = new System.Drawing.Point(3, 3);
            this.m_hex_view.Name = "m_hex_view";
            this.m_hex_view.Size = new System.Drawing.Size(318, 144);
            this.m_hex_view.TabIndex = 0;
            this.m_hex_view.Text = "customHexEditControl1";
            this.m_hex_view.VirtualStartLocation = 0;
            this.m_hex_view.NeededWidthChanged += new System.EventHandler(this.customHexEditControl1_NeededWidthChanged);
            this.m_hex_view.MouseDown += new System.Windows.Forms.MouseEventHandler(this.customHexEditControl1_MouseDown);
            this.m_hex_view.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_hex_view_MouseMove);
            // 
            // m_context_menu_strip
            // 
            this.m_context_menu_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tt_copy,
            this.m_tt_cut,
            this.m_tt_paste,
            this.m_tt_select_all});
            this.m_context_menu_strip.Name = "contextMenuStrip1";
            this.m_context_menu_strip.Size = new System.Drawing.Size(153, 114);
            this.m_context_menu_strip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // m_tt_cut
            // 
            this.m_tt_cut.Name = "m_tt_cut";
            this.m_tt_cut.Size = new System.Drawing.Size(152, 22);
            this.m_tt_cut.Text = "Cut";
            this.m_tt_cut.Click += new System.EventHandler(this.m_tt_cut_Click);
            // 
            // m_tt_paste
            // 
            this.m_tt_paste.Name = "m_tt_paste";
            this.m_tt_paste.Size = new System.Drawing.Size(152, 22);
            this.m_tt_paste.Text = "Paste";
            this.m_tt_paste.Click += new System.EventHandler(this.m_tt_paste_Click);
            // 
            // m_tt_select_all
            // 
            this.m_tt_select_all.Name = "m_tt_select_all";
            this.m_tt_select_all.Size = new System.Drawing.Size(152, 22);
            this.m_tt_select_all.Text = "Select All";
            this.m_tt_select_all.Click += new System.EventHandler(this.m_tt_select_all_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // m_tt_copy
            // 
            this.m_tt_copy.Name = "m_tt_copy";
            this.m_tt_copy.Size = new System.Drawing.Size(152, 22);
            this.m_tt_copy.Text = "Copy";
            this.m_tt_copy.Click += new System.EventHandler(this.m_tt_copy_Click);
            // 
            // HexEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.m_scrollbar);
            this.Name = "HexEditControl";
            this.Size = new System.Drawing.Size(340, 184);
            this.m_panel.ResumeLayout(false);
            this.m_context_menu_strip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar m_scrollbar;
        private System.Windows.Forms.Panel m_panel;
        private CustomHexEditControl m_hex_view;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ContextMenuStrip m_context_menu_strip;
        private System.Windows.Forms.ToolStripMenuItem m_tt_cut;
        private System.Windows.Forms.ToolStripMenuItem m_tt_paste;
        private System.Windows.Forms.ToolStripMenuItem m_tt_select_all;
        private System.Windows.Forms.ToolStripMenuItem m_tt_copy;
        int m_blink_timer;
    }
}
