namespace brabevex.I2cStudio {
    partial class NegativeTesterConfigAllMessageBits {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.m_tpl_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_lst_message = new System.Windows.Forms.ListBox();
            this.m_pnl_message = new System.Windows.Forms.Panel();
            this.m_lbl_data = new System.Windows.Forms.Label();
            this.m_btn_reset_default = new System.Windows.Forms.Button();
            this.m_toolstrip_message = new System.Windows.Forms.ToolStrip();
            this.m_btn_message_add = new System.Windows.Forms.ToolStripButton();
            this.m_btn_message_up = new System.Windows.Forms.ToolStripButton();
            this.m_btn_message_down = new System.Windows.Forms.ToolStripButton();
            this.m_btn_message_delete = new System.Windows.Forms.ToolStripButton();
            this.m_uc_ByteBits = new brabevex.I2cStudio.ByteBitsControl();
            this.m_tpl_main.SuspendLayout();
            this.m_pnl_message.SuspendLayout();
            this.m_toolstrip_message.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tpl_main
            // 
            this.m_tpl_main.ColumnCount = 10;
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_main.Controls.Add(this.m_lst_message, 1, 0);
            this.m_tpl_main.Controls.Add(this.m_pnl_message, 0, 0);
            this.m_tpl_main.Controls.Add(this.m_btn_reset_default, 0, 4);
            this.m_tpl_main.Controls.Add(this.m_toolstrip_message, 1, 4);
            this.m_tpl_main.Controls.Add(this.m_uc_ByteBits, 8, 0);
            this.m_tpl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tpl_main.Location = new System.Drawing.Point(0, 0);
            this.m_tpl_main.Margin = new System.Windows.Forms.Padding(2);
            this.m_tpl_main.Name = "m_tpl_main";
            this.m_tpl_main.RowCount = 7;
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tpl_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tpl_main.Size = new System.Drawing.Size(775, 300);
            this.m_tpl_main.TabIndex = 18;
            // 
            // m_lst_message
            // 
            this.m_tpl_main.SetColumnSpan(this.m_lst_message, 4);
            this.m_lst_message.FormattingEnabled = true;
            this.m_lst_message.Location = new System.Drawing.Point(97, 3);
            this.m_lst_message.Name = "m_lst_message";
            this.m_tpl_main.SetRowSpan(this.m_lst_message, 4);
            this.m_lst_message.Size = new System.Drawing.Size(133, 173);
            this.m_lst_message.TabIndex = 35;
            this.m_lst_message.SelectedIndexChanged += new System.EventHandler(this.m_lst_message_SelectedIndexChanged);
            // 
            // m_pnl_message
            // 
            this.m_pnl_message.AutoSize = true;
            this.m_pnl_message.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_pnl_message.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_pnl_message.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_pnl_message.Controls.Add(this.m_lbl_data);
            this.m_pnl_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_message.Location = new System.Drawing.Point(0, 1);
            this.m_pnl_message.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
            this.m_pnl_message.Name = "m_pnl_message";
            this.m_tpl_main.SetRowSpan(this.m_pnl_message, 2);
            this.m_pnl_message.Size = new System.Drawing.Size(93, 28);
            this.m_pnl_message.TabIndex = 5;
            // 
            // m_lbl_data
            // 
            this.m_lbl_data.AutoSize = true;
            this.m_lbl_data.BackColor = System.Drawing.Color.Transparent;
            this.m_lbl_data.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_lbl_data.Location = new System.Drawing.Point(3, 3);
            this.m_lbl_data.Name = "m_lbl_data";
            this.m_lbl_data.Size = new System.Drawing.Size(30, 13);
            this.m_lbl_data.TabIndex = 1;
            this.m_lbl_data.Text = "Data";
            // 
            // m_btn_reset_default
            // 
            this.m_btn_reset_default.Location = new System.Drawing.Point(2, 181);
            this.m_btn_reset_default.Margin = new System.Windows.Forms.Padding(2);
            this.m_btn_reset_default.Name = "m_btn_reset_default";
            this.m_btn_reset_default.Size = new System.Drawing.Size(90, 21);
            this.m_btn_reset_default.TabIndex = 28;
            this.m_btn_reset_default.Text = "Reset Default";
            this.m_btn_reset_default.UseVisualStyleBackColor = true;
            this.m_btn_reset_default.Click += new System.EventHandler(this.m_btn_reset_default_Click);
            // 
            // m_toolstrip_message
            // 
            this.m_tpl_main.SetColumnSpan(this.m_toolstrip_message, 4);
            this.m_toolstrip_message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_toolstrip_message.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolstrip_message.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolstrip_message.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_btn_message_add,
            this.m_btn_message_up,
            this.m_btn_message_down,
            this.m_btn_message_delete});
            this.m_toolstrip_message.Location = new System.Drawing.Point(94, 179);
            this.m_toolstrip_message.Name = "m_toolstrip_message";
            this.m_toolstrip_message.Size = new System.Drawing.Size(139, 39);
            this.m_toolstrip_message.Stretch = true;
            this.m_toolstrip_message.TabIndex = 68;
            // 
            // m_btn_message_add
            // 
            this.m_btn_message_add.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_add.Image = global::brabevex.I2cStudio.Properties.Resources.document__document_open16;
            this.m_btn_message_add.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_btn_message_add.Name = "m_btn_message_add";
            this.m_btn_message_add.Size = new System.Drawing.Size(28, 36);
            this.m_btn_message_add.Text = "Add";
            this.m_btn_message_add.Click += new System.EventHandler(this.m_btn_message_add_Click);
            // 
            // m_btn_message_up
            // 
            this.m_btn_message_up.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_up.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_up24;
            this.m_btn_message_up.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_message_up.Name = "m_btn_message_up";
            this.m_btn_message_up.Size = new System.Drawing.Size(28, 36);
            this.m_btn_message_up.Text = "Up";
            this.m_btn_message_up.ToolTipText = "Move Upwards";
            this.m_btn_message_up.Click += new System.EventHandler(this.m_btn_message_up_Click);
            // 
            // m_btn_message_down
            // 
            this.m_btn_message_down.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_down.Image = global::brabevex.I2cStudio.Properties.Resources.master__arrow_down24;
            this.m_btn_message_down.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_message_down.Name = "m_btn_message_down";
            this.m_btn_message_down.Size = new System.Drawing.Size(28, 36);
            this.m_btn_message_down.Text = "Down";
            this.m_btn_message_down.ToolTipText = "Move Downwards";
            this.m_btn_message_down.Click += new System.EventHandler(this.m_btn_message_down_Click);
            // 
            // m_btn_message_delete
            // 
            this.m_btn_message_delete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_btn_message_delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_btn_message_delete.Image = global::brabevex.I2cStudio.Properties.Resources.master__delete24;
            this.m_btn_message_delete.ImageTransparentColor = System.Drawing.Color.White;
            this.m_btn_message_delete.Name = "m_btn_message_delete";
            this.m_btn_message_delete.Size = new System.Drawing.Size(28, 36);
            this.m_btn_message_delete.Text = "Delete";
            this.m_btn_message_delete.ToolTipText = "Delete";
            this.m_btn_message_delete.Click += new System.EventHandler(this.m_btn_message_delete_Click);
            // 
            // m_uc_ByteBits
            // 
            this.m_uc_ByteBits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tpl_main.SetColumnSpan(this.m_uc_ByteBits, 2);
            this.m_uc_ByteBits.CurrentValue = null;
            this.m_uc_ByteBits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_uc_ByteBits.Location = new System.Drawing.Point(233, 0);
            this.m_uc_ByteBits.Margin = new System.Windows.Forms.Padding(0);
            this.m_uc_ByteBits.Name = "m_uc_ByteBits";
            this.m_tpl_main.SetRowSpan(this.m_uc_ByteBits, 5);
            this.m_uc_ByteBits.Size = new System.Drawing.Size(542, 218);
            this.m_uc_ByteBits.TabIndex = 70;
            // 
            // NegativeTesterConfigAllMessageBits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = false;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.m_tpl_main);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "NegativeTesterConfigAllMessageBits";
            this.Size = new System.Drawing.Size(775, 300);
            this.m_tpl_main.ResumeLayout(false);
            this.m_tpl_main.PerformLayout();
            this.m_pnl_message.ResumeLayout(false);
            this.m_pnl_message.PerformLayout();
            this.m_toolstrip_message.ResumeLayout(false);
            this.m_toolstrip_message.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button m_btn_reset_default;
        private System.Windows.Forms.TableLayoutPanel m_tpl_main;
        private System.Windows.Forms.ListBox m_lst_message;
        private System.Windows.Forms.Panel m_pnl_message;
        private System.Windows.Forms.Label m_lbl_data;
        private System.Windows.Forms.ToolStrip m_toolstrip_message;
        private System.Windows.Forms.ToolStripButton m_btn_message_add;
        private System.Windows.Forms.ToolStripButton m_btn_message_up;
        private System.Windows.Forms.ToolStripButton m_btn_message_down;
        private System.Windows.Forms.ToolStripButton m_btn_message_delete;
        private ByteBitsControl m_uc_ByteBits;
    }
}
