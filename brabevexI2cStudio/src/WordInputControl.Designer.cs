namespace brabevex.I2cStudio
{
    partial class WordInputControl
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
            this.m_txt_word = new System.Windows.Forms.TextBox();
            this.m_btn_help = new System.Windows.Forms.Button();
            this.m_tlp_input_control = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_radix = new System.Windows.Forms.Button();
            this.m_tlp_input_control.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txt_word
            // 
            this.m_txt_word.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txt_word.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txt_word.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txt_word.Location = new System.Drawing.Point(0, 2);
            this.m_txt_word.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_word.MaxLength = 4;
            this.m_txt_word.Name = "m_txt_word";
            this.m_txt_word.Size = new System.Drawing.Size(461, 20);
            this.m_txt_word.TabIndex = 0;
            this.m_txt_word.Text = "FFFF";
            this.m_txt_word.Leave += new System.EventHandler(this.m_txt_word_Leave);
            this.m_txt_word.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_txt_word_KeyPress);
            this.m_txt_word.TextChanged += new System.EventHandler(this.m_txt_word_TextChanged);
            // 
            // m_btn_help
            // 
            this.m_btn_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_help.FlatAppearance.BorderSize = 0;
            this.m_btn_help.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.m_btn_help.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.m_btn_help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btn_help.Image = global::brabevex.I2cStudio.Properties.Resources.common_control__drop_down;
            this.m_btn_help.Location = new System.Drawing.Point(497, 1);
            this.m_btn_help.Margin = new System.Windows.Forms.Padding(0);
            this.m_btn_help.Name = "m_btn_help";
            this.m_btn_help.Size = new System.Drawing.Size(23, 23);
            this.m_btn_help.TabIndex = 2;
            this.m_btn_help.UseVisualStyleBackColor = true;
            this.m_btn_help.Click += new System.EventHandler(this.m_btn_help_Click);
            this.m_btn_help.MouseEnter += new System.EventHandler(this.WordInputControl_Enter);
            // 
            // m_tlp_input_control
            // 
            this.m_tlp_input_control.AutoSize = true;
            this.m_tlp_input_control.ColumnCount = 3;
            this.m_tlp_input_control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_input_control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_input_control.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_input_control.Controls.Add(this.m_txt_word, 0, 0);
            this.m_tlp_input_control.Controls.Add(this.m_btn_help, 2, 0);
            this.m_tlp_input_control.Controls.Add(this.m_btn_radix, 1, 0);
            this.m_tlp_input_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_input_control.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_input_control.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_input_control.Name = "m_tlp_input_control";
            this.m_tlp_input_control.RowCount = 1;
            this.m_tlp_input_control.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_input_control.Size = new System.Drawing.Size(520, 25);
            this.m_tlp_input_control.TabIndex = 2;
            // 
            // m_btn_radix
            // 
            this.m_btn_radix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btn_radix.AutoSize = true;
            this.m_btn_radix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_btn_radix.Location = new System.Drawing.Point(461, 1);
            this.m_btn_radix.Margin = new System.Windows.Forms.Padding(0);
            this.m_btn_radix.Name = "m_btn_radix";
            this.m_btn_radix.Size = new System.Drawing.Size(36, 23);
            this.m_btn_radix.TabIndex = 1;
            this.m_btn_radix.Text = "Hex";
            this.m_btn_radix.UseVisualStyleBackColor = true;
            this.m_btn_radix.Click += new System.EventHandler(this.m_btn_radix_Click);
            // 
            // WordInputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_input_control);
            this.Name = "WordInputControl";
            this.Size = new System.Drawing.Size(520, 25);
            this.Enter += new System.EventHandler(this.WordInputControl_Enter);
            this.m_tlp_input_control.ResumeLayout(false);
            this.m_tlp_input_control.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox m_txt_word;
        private System.Windows.Forms.Button m_btn_help;
        private System.Windows.Forms.TableLayoutPanel m_tlp_input_control;
        private System.Windows.Forms.Button m_btn_radix;
    }
}
