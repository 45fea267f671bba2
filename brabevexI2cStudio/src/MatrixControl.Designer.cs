namespace brabevex.I2cStudio
{
    partial class MatrixControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panel_graph_pic = new System.Windows.Forms.TableLayoutPanel();
            this.m_pic_matrix = new System.Windows.Forms.PictureBox();
            this.m_hsb_matrix_time = new System.Windows.Forms.HScrollBar();
            this.m_btn_zoom_in = new System.Windows.Forms.Button();
            this.m_btn_zoom_out = new System.Windows.Forms.Button();
            this.m_vsb_matrix_message = new System.Windows.Forms.VScrollBar();
            this.m_btn_move_first = new System.Windows.Forms.Button();
            this.m_btn_move_last = new System.Windows.Forms.Button();
            this.m_btn_zoom_reset = new System.Windows.Forms.Button();
            this.m_btn_zoom_selected = new System.Windows.Forms.Button();
            this.m_update_timer = new System.Windows.Forms.Timer(this.components);
            this.m_panel_graph_pic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_matrix)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panel_graph_pic
            // 
            this.m_panel_graph_pic.ColumnCount = 6;
            this.m_panel_graph_pic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_panel_graph_pic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_panel_graph_pic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_panel_graph_pic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_panel_graph_pic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_panel_graph_pic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.m_panel_graph_pic.Controls.Add(this.m_pic_matrix, 0, 1);
            this.m_panel_graph_pic.Controls.Add(this.m_hsb_matrix_time, 0, 4);
            this.m_panel_graph_pic.Controls.Add(this.m_btn_zoom_in, 0, 0);
            this.m_panel_graph_pic.Controls.Add(this.m_btn_zoom_out, 1, 0);
            this.m_panel_graph_pic.Controls.Add(this.m_vsb_matrix_message, 5, 2);
            this.m_panel_graph_pic.Controls.Add(this.m_btn_move_first, 5, 1);
            this.m_panel_graph_pic.Controls.Add(this.m_btn_move_last, 5, 3);
            this.m_panel_graph_pic.Controls.Add(this.m_btn_zoom_reset, 2, 0);
            this.m_panel_graph_pic.Controls.Add(this.m_btn_zoom_selected, 3, 0);
            this.m_panel_graph_pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panel_graph_pic.Location = new System.Drawing.Point(0, 0);
            this.m_panel_graph_pic.Name = "m_panel_graph_pic";
            this.m_panel_graph_pic.RowCount = 5;
            this.m_panel_graph_pic.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_panel_graph_pic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_panel_graph_pic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_panel_graph_pic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_panel_graph_pic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_panel_graph_pic.Size = new System.Drawing.Size(569, 424);
            this.m_panel_graph_pic.TabIndex = 0;
            // 
            // m_pic_matrix
            // 
            this.m_pic_matrix.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_panel_graph_pic.SetColumnSpan(this.m_pic_matrix, 5);
            this.m_pic_matrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pic_matrix.Location = new System.Drawing.Point(3, 33);
            this.m_pic_matrix.Name = "m_pic_matrix";
            this.m_panel_graph_pic.SetRowSpan(this.m_pic_matrix, 3);
            this.m_pic_matrix.Size = new System.Drawing.Size(542, 368);
            this.m_pic_matrix.TabIndex = 21;
            this.m_pic_matrix.TabStop = false;
            this.m_pic_matrix.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_pic_matrix_MouseClick);
            this.m_pic_matrix.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_pic_matrix_MouseDoubleClick);
            // 
            // m_hsb_matrix_time
            // 
            this.m_panel_graph_pic.SetColumnSpan(this.m_hsb_matrix_time, 5);
            this.m_hsb_matrix_time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_hsb_matrix_time.Location = new System.Drawing.Point(0, 404);
            this.m_hsb_matrix_time.Name = "m_hsb_matrix_time";
            this.m_hsb_matrix_time.Size = new System.Drawing.Size(548, 20);
            this.m_hsb_matrix_time.TabIndex = 8;
            this.m_hsb_matrix_time.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_hsb_matrix_time_Scroll);
            // 
            // m_btn_zoom_in
            // 
            this.m_btn_zoom_in.Image = global::brabevex.I2cStudio.Properties.Resources.zoom__zoom_in;
            this.m_btn_zoom_in.Location = new System.Drawing.Point(3, 3);
            this.m_btn_zoom_in.Name = "m_btn_zoom_in";
            this.m_btn_zoom_in.Size = new System.Drawing.Size(41, 24);
            this.m_btn_zoom_in.TabIndex = 1;
            this.m_btn_zoom_in.UseVisualStyleBackColor = true;
            this.m_btn_zoom_in.Click += new System.EventHandler(this.m_btn_zoom_in_Click);
            // 
            // m_btn_zoom_out
            // 
            this.m_btn_zoom_out.Image = global::brabevex.I2cStudio.Properties.Resources.zoom__zoom_out;
            this.m_btn_zoom_out.Location = new System.Drawing.Point(53, 3);
            this.m_btn_zoom_out.Name = "m_btn_zoom_out";
            this.m_btn_zoom_out.Size = new System.Drawing.Size(41, 24);
            this.m_btn_zoom_out.TabIndex = 2;
            this.m_btn_zoom_out.UseVisualStyleBackColor = true;
            this.m_btn_zoom_out.Click += new System.EventHandler(this.m_btn_zoom_out_Click);
            // 
            // m_vsb_matrix_message
            // 
            this.m_vsb_matrix_message.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_vsb_matrix_message.Location = new System.Drawing.Point(551, 50);
            this.m_vsb_matrix_message.Name = "m_vsb_matrix_message";
            this.m_vsb_matrix_message.Size = new System.Drawing.Size(18, 334);
            this.m_vsb_matrix_message.TabIndex = 6;
            this.m_vsb_matrix_message.ValueChanged += new System.EventHandler(this.m_vsb_matrix_message_ValueChanged);
            // 
            // m_btn_move_first
            // 
            this.m_btn_move_first.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btn_move_first.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__adv_lister_begin;
            this.m_btn_move_first.Location = new System.Drawing.Point(551, 33);
            this.m_btn_move_first.Name = "m_btn_move_first";
            this.m_btn_move_first.Size = new System.Drawing.Size(15, 14);
            this.m_btn_move_first.TabIndex = 5;
            this.m_btn_move_first.UseVisualStyleBackColor = true;
            this.m_btn_move_first.Click += new System.EventHandler(this.m_btn_move_first_Click);
            this.m_btn_move_first.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btn_move_first_KeyDown);
            // 
            // m_btn_move_last
            // 
            this.m_btn_move_last.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btn_move_last.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__adv_lister_end;
            this.m_btn_move_last.Location = new System.Drawing.Point(551, 387);
            this.m_btn_move_last.Name = "m_btn_move_last";
            this.m_btn_move_last.Size = new System.Drawing.Size(15, 14);
            this.m_btn_move_last.TabIndex = 7;
            this.m_btn_move_last.UseVisualStyleBackColor = true;
            this.m_btn_move_last.Click += new System.EventHandler(this.m_btn_move_last_Click);
            this.m_btn_move_last.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_btn_move_last_KeyDown);
            // 
            // m_btn_zoom_reset
            // 
            this.m_btn_zoom_reset.Image = global::brabevex.I2cStudio.Properties.Resources.zoom__zoom_max_out;
            this.m_btn_zoom_reset.Location = new System.Drawing.Point(103, 3);
            this.m_btn_zoom_reset.Name = "m_btn_zoom_reset";
            this.m_btn_zoom_reset.Size = new System.Drawing.Size(41, 24);
            this.m_btn_zoom_reset.TabIndex = 3;
            this.m_btn_zoom_reset.UseVisualStyleBackColor = true;
            this.m_btn_zoom_reset.Click += new System.EventHandler(this.m_btn_zoom_reset_Click);
            // 
            // m_btn_zoom_selected
            // 
            this.m_btn_zoom_selected.Image = global::brabevex.I2cStudio.Properties.Resources.zoom__zoom_in;
            this.m_btn_zoom_selected.Location = new System.Drawing.Point(153, 3);
            this.m_btn_zoom_selected.Name = "m_btn_zoom_selected";
            this.m_btn_zoom_selected.Size = new System.Drawing.Size(41, 24);
            this.m_btn_zoom_selected.TabIndex = 4;
            this.m_btn_zoom_selected.UseVisualStyleBackColor = true;
            this.m_btn_zoom_selected.Visible = false;
            this.m_btn_zoom_selected.Click += new System.EventHandler(this.m_btn_zoom_selected_Click);
            // 
            // m_update_timer
            // 
            this.m_update_timer.Enabled = true;
            this.m_update_timer.Tick += new System.EventHandler(this.m_update_timer_Tick);
            // 
            // MatrixControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_panel_graph_pic);
            this.Name = "MatrixControl";
            this.Size = new System.Drawing.Size(569, 424);
            this.m_panel_graph_pic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_matrix)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_panel_graph_pic;
        private System.Windows.Forms.Button m_btn_zoom_in;
        private System.Windows.Forms.Button m_btn_zoom_out;
        private System.Windows.Forms.Button m_btn_zoom_selected;
        private System.Windows.Forms.Button m_btn_zoom_reset;
        private System.Windows.Forms.HScrollBar m_hsb_matrix_time;
        private System.Windows.Forms.VScrollBar m_vsb_matrix_message;
        private System.Windows.Forms.Button m_btn_move_first;
        private System.Windows.Forms.Button m_btn_move_last;
        private System.Windows.Forms.PictureBox m_pic_matrix;
        private System.Windows.Forms.Timer m_update_timer;
    }
}
