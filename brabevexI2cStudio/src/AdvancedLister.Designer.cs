namespace brabevex.I2cStudio
{
    partial class AdvancedLister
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

        private void InitializeComponent()
        {
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_first_msg = new System.Windows.Forms.Button();
            this.m_btn_prev_msg = new System.Windows.Forms.Button();
            this.m_thumb_wheel = new ThumbWheel();
            this.m_btn_next_msg = new System.Windows.Forms.Button();
            this.m_btn_last_msg = new System.Windows.Forms.Button();
            this.m_adv_renderer = new AdvListerRenderer();
            this.m_pic_column = new System.Windows.Forms.PictureBox();
            this.m_eagle_eye = new EagleEye();
            this.m_tlp_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_column)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.ColumnCount = 3;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_main.Controls.Add(this.m_btn_first_msg, 2, 1);
            this.m_tlp_main.Controls.Add(this.m_btn_prev_msg, 2, 2);
            this.m_tlp_main.Controls.Add(this.m_thumb_wheel, 2, 3);
            this.m_tlp_main.Controls.Add(this.m_btn_next_msg, 2, 4);
            this.m_tlp_main.Controls.Add(this.m_btn_last_msg, 2, 5);
            this.m_tlp_main.Controls.Add(this.m_adv_renderer, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_pic_column, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_eagle_eye, 1, 1);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 6;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.Size = new System.Drawing.Size(348, 476);
            this.m_tlp_main.TabIndex = 0;
            // 
            // m_btn_first_msg
            // 
            this.m_btn_first_msg.AutoSize = true;
            this.m_btn_first_msg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_btn_first_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btn_first_msg.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__adv_lister_begin;
            this.m_btn_first_msg.Location = new System.Drawing.Point(325, 20);
            this.m_btn_first_msg.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_btn_first_msg.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_btn_first_msg.Name = "m_btn_first_msg";
            this.m_btn_first_msg.Size = new System.Drawing.Size(20, 20);
            this.m_btn_first_msg.TabIndex = 2;
            this.m_btn_first_msg.UseVisualStyleBackColor = true;
            this.m_btn_first_msg.Click += new System.EventHandler(this.m_btn_first_msg_Click);
            // 
            // m_btn_prev_msg
            // 
            this.m_btn_prev_msg.AutoSize = true;
            this.m_btn_prev_msg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_btn_prev_msg.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_btn_prev_msg.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__adv_lister_previous;
            this.m_btn_prev_msg.Location = new System.Drawing.Point(325, 43);
            this.m_btn_prev_msg.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.m_btn_prev_msg.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_btn_prev_msg.Name = "m_btn_prev_msg";
            this.m_btn_prev_msg.Size = new System.Drawing.Size(20, 20);
            this.m_btn_prev_msg.TabIndex = 5;
            this.m_btn_prev_msg.UseVisualStyleBackColor = true;
            this.m_btn_prev_msg.Click += new System.EventHandler(this.m_btn_prev_msg_Click);
            // 
            // m_thumb_wheel
            // 
            this.m_thumb_wheel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_thumb_wheel.EventTimer = 100;
            this.m_thumb_wheel.Location = new System.Drawing.Point(325, 175);
            this.m_thumb_wheel.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.m_thumb_wheel.MaximumSize = new System.Drawing.Size(20, 158);
            this.m_thumb_wheel.MinimumSize = new System.Drawing.Size(20, 40);
            this.m_thumb_wheel.MoveableAngels = 180;
            this.m_thumb_wheel.Name = "m_thumb_wheel";
            this.m_thumb_wheel.Size = new System.Drawing.Size(20, 142);
            this.m_thumb_wheel.TabIndex = 1;
            this.m_thumb_wheel.Text = "thumbWheel1";
            this.m_thumb_wheel.ValueRange = 1;
            this.m_thumb_wheel.ValueChanged += new System.EventHandler<ThumbWheel.EventArgsThumbwheel>(this.m_thumb_wheel_ValueChanged);
            // 
            // m_btn_next_msg
            // 
            this.m_btn_next_msg.AutoSize = true;
            this.m_btn_next_msg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_btn_next_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btn_next_msg.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__adv_lister_next;
            this.m_btn_next_msg.Location = new System.Drawing.Point(325, 430);
            this.m_btn_next_msg.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.m_btn_next_msg.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_btn_next_msg.Name = "m_btn_next_msg";
            this.m_btn_next_msg.Size = new System.Drawing.Size(20, 20);
            this.m_btn_next_msg.TabIndex = 4;
            this.m_btn_next_msg.UseVisualStyleBackColor = true;
            this.m_btn_next_msg.Click += new System.EventHandler(this.m_btn_next_msg_Click);
            // 
            // m_btn_last_msg
            // 
            this.m_btn_last_msg.AutoSize = true;
            this.m_btn_last_msg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_btn_last_msg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_btn_last_msg.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__adv_lister_end;
            this.m_btn_last_msg.Location = new System.Drawing.Point(325, 453);
            this.m_btn_last_msg.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_btn_last_msg.Name = "m_btn_last_msg";
            this.m_btn_last_msg.Size = new System.Drawing.Size(20, 20);
            this.m_btn_last_msg.TabIndex = 3;
            this.m_btn_last_msg.UseVisualStyleBackColor = true;
            this.m_btn_last_msg.Click += new System.EventHandler(this.m_btn_last_msg_Click);
            // 
            // m_adv_renderer
            // 
            this.m_adv_renderer.AlternatingColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.m_adv_renderer.Background = System.Drawing.Color.White;
            this.m_adv_renderer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_adv_renderer.EnableRowSeparator = true;
            this.m_adv_renderer.Location = new System.Drawing.Point(3, 20);
            this.m_adv_renderer.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.m_adv_renderer.Name = "m_adv_renderer";
            this.m_adv_renderer.PrintMode = false;
            this.m_adv_renderer.RowCount = 0;
            this.m_tlp_main.SetRowSpan(this.m_adv_renderer, 5);
            this.m_adv_renderer.SelectRow = -1;
            this.m_adv_renderer.SeparatorColor = System.Drawing.SystemColors.Control;
            this.m_adv_renderer.Size = new System.Drawing.Size(296, 453);
            this.m_adv_renderer.TabIndex = 0;
            this.m_adv_renderer.Text = "advListerRenderer1";
            this.m_adv_renderer.TopRowIndex = 0;
            this.m_adv_renderer.TopRowPosition = 0;
            this.m_adv_renderer.RowSynchronize += new System.EventHandler<AdvListerRenderer.RowSynchronizeEventArgs>(this.m_adv_renderer_RowSynchronize);
            this.m_adv_renderer.RendererChanged += new System.EventHandler(this.m_adv_renderer_RendererChanged);
            this.m_adv_renderer.RowNeeded += new System.EventHandler<AdvListerRenderer.RowNeededEventArgs>(this.m_adv_renderer_RowNeeded);
            this.m_adv_renderer.LockNeeded += new System.EventHandler<AdvListerRenderer.LockNeededEventArgs>(this.m_adv_renderer_LockNeeded);
            this.m_adv_renderer.ManualScroll += new System.EventHandler<AdvListerRenderer.ManualScrollEventArgs>(this.m_adv_renderer_ManualScroll);
            this.m_adv_renderer.ColumnSettingsChanged += new System.EventHandler<AdvListerRenderer.ColumnSettingsChangedEventArgs>(this.m_adv_renderer_ColumnSettingsChanged);
            this.m_adv_renderer.RowSelected += new System.EventHandler<AdvListerRenderer.RowSelectedEventArgs>(this.m_adv_renderer_RowSelected);
            // 
            // m_pic_column
            // 
            this.m_pic_column.BackColor = System.Drawing.SystemColors.Window;
            this.m_pic_column.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pic_column.Location = new System.Drawing.Point(3, 3);
            this.m_pic_column.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.m_pic_column.Name = "m_pic_column";
            this.m_pic_column.Size = new System.Drawing.Size(296, 17);
            this.m_pic_column.TabIndex = 6;
            this.m_pic_column.TabStop = false;
            // 
            // m_eagle_eye
            // 
            this.m_eagle_eye.AlternatingColor = System.Drawing.Color.FromArgb(216, 228, 248);
            this.m_eagle_eye.BackgroundColor = System.Drawing.Color.White;
            this.m_eagle_eye.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_eagle_eye.LastVisibleIndex = 0;
            this.m_eagle_eye.Location = new System.Drawing.Point(302, 20);
            this.m_eagle_eye.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.m_eagle_eye.Name = "m_eagle_eye";
            this.m_eagle_eye.RowCount = 0;
            this.m_tlp_main.SetRowSpan(this.m_eagle_eye, 5);
            this.m_eagle_eye.ShowAlternatingColor = true;
            this.m_eagle_eye.ShowToolTip = true;
            this.m_eagle_eye.Size = new System.Drawing.Size(20, 453);
            this.m_eagle_eye.TabIndex = 7;
            this.m_eagle_eye.Text = "eagleEye1";
            this.m_eagle_eye.VisibleAreaColor = System.Drawing.SystemColors.GrayText;
            this.m_eagle_eye.VisibleTopIndex = 0;
            this.m_eagle_eye.EagleEyeClick += new System.EventHandler<EagleEye.EagleEyeClickEventArgs>(this.m_eagle_eye_EagleEyeClick);
            // 
            // AdvancedLister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_main);
            this.MinimumSize = new System.Drawing.Size(0, 156);
            this.Name = "AdvancedLister";
            this.Size = new System.Drawing.Size(348, 476);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_column)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private AdvListerRenderer m_adv_renderer;
        private System.Windows.Forms.Button m_btn_prev_msg;
        private System.Windows.Forms.Button m_btn_next_msg;
        private System.Windows.Forms.Button m_btn_last_msg;
        private ThumbWheel m_thumb_wheel;
        private System.Windows.Forms.Button m_btn_first_msg;
        private System.Windows.Forms.PictureBox m_pic_column;
        private EagleEye m_eagle_eye;
    }
}
