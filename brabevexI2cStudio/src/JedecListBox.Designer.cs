using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    partial class JedecListBox
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.NumericUpDown m_numeric_up_down;
        private System.Windows.Forms.TextBox m_txt_field;
        private System.Windows.Forms.TableLayoutPanel m_tlp_field;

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
            this.m_numeric_up_down = new System.Windows.Forms.NumericUpDown();
            this.m_txt_field = new System.Windows.Forms.TextBox();
            this.m_tlp_field = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.m_numeric_up_down)).BeginInit();
            this.m_tlp_field.SuspendLayout();
            this.SuspendLayout();
            // 
            // numeric_up_down
            // 
            this.m_numeric_up_down.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_numeric_up_down.Location = new System.Drawing.Point(290, 0);
            this.m_numeric_up_down.Margin = new System.Windows.Forms.Padding(0);
            this.m_numeric_up_down.Name = "m_numeric_up_down";
            this.m_numeric_up_down.Size = new System.Drawing.Size(18, 20);
            this.m_numeric_up_down.TabIndex = 0;
            this.m_numeric_up_down.ValueChanged += new System.EventHandler(this.m_numeric_up_down_ValueChanged);
            // 
            // txt_field
            // 
            this.m_txt_field.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txt_field.Location = new System.Drawing.Point(0, 0);
            this.m_txt_field.Margin = new System.Windows.Forms.Padding(0);
            this.m_txt_field.Name = "m_txt_field";
            this.m_txt_field.Size = new System.Drawing.Size(290, 20);
            this.m_txt_field.TabIndex = 1;
            this.m_txt_field.Leave += new System.EventHandler(this.m_txt_field_Leave);
            // 
            // tlp_field
            // 
            this.m_tlp_field.AutoSize = true;
            this.m_tlp_field.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_field.ColumnCount = 2;
            this.m_tlp_field.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_field.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_tlp_field.Controls.Add(this.m_numeric_up_down, 1, 0);
            this.m_tlp_field.Controls.Add(this.m_txt_field, 0, 0);
            this.m_tlp_field.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_field.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_field.Margin = new System.Windows.Forms.Padding(0);
            this.m_tlp_field.Name = "m_tlp_field";
            this.m_tlp_field.RowCount = 1;
            this.m_tlp_field.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_field.Size = new System.Drawing.Size(308, 20);
            this.m_tlp_field.TabIndex = 2;
            // 
            // JedecListBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tlp_field);
            this.Name = "JedecListBox";
            this.Size = new System.Drawing.Size(308, 20);
            ((System.ComponentModel.ISupportInitialize)(this.m_numeric_up_down)).EndInit();
            this.m_tlp_field.ResumeLayout(false);
            this.m_tlp_field.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
