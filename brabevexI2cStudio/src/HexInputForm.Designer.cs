using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
namespace brabevex.I2cStudio
{
    public partial class HexInputForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer m_timer_update;
        private System.Windows.Forms.VScrollBar m_v_scrollbar;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private NavigatableTextBox m_txt_hex;
        private NavigatableTextBox m_txt_ascii;
        private NavigatableTextBox m_txt_count;
        /// <summary>
        /// Disposes of any used resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Contains initialization routines.
        /// </summary>
        private void InitializeComponent()
        {
            this.components=new System.ComponentModel.Container();
            this.m_timer_update=new System.Windows.Forms.Timer(this.components);
            this.m_v_scrollbar=new System.Windows.Forms.VScrollBar();
            this.m_tlp_main=new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_count=new NavigatableTextBox();
            this.m_txt_hex=new NavigatableTextBox();
            this.m_txt_ascii=new NavigatableTextBox();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_timer_update
            // 
            this.m_timer_update.Tick+=new System.EventHandler(this.m_timer_update_Tick);
            // 
            // m_v_scrollbar
            // 
            this.m_v_scrollbar.Dock=System.Windows.Forms.DockStyle.Fill;
            this.m_v_scrollbar.Location=new System.Drawing.Point(440, 0);
            this.m_v_scrollbar.Name="m_v_scrollbar";
            this.m_v_scrollbar.Size=new System.Drawing.Size(18, 266);
            this.m_v_scrollbar.TabIndex=3;
            this.m_v_scrollbar.Scroll+=new System.Windows.Forms.ScrollEventHandler(this.m_v_scrollbar_Scroll);
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize=true;
            this.m_tlp_main.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.ColumnCount=4;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.m_tlp_main.Controls.Add(this.m_txt_count, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_v_scrollbar, 3, 0);
            this.m_tlp_main.Controls.Add(this.m_txt_hex, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_txt_ascii, 2, 0);
            this.m_tlp_main.Dock=System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location=new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name="m_tlp_main";
            this.m_tlp_main.RowCount=1;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlp_main.Size=new System.Drawing.Size(458, 266);
            this.m_tlp_main.TabIndex=0;
            // 
            // m_txt_count
            // 
            this.m_txt_count.BackColor=System.Drawing.SystemColors.Window;
            this.m_txt_count.BorderStyle=System.Windows.Forms.BorderStyle.None;
            this.m_txt_count.CursorLocation=new System.Drawing.Point(0, 0);
            this.m_txt_count.DetectUrls=false;
            this.m_txt_count.Dock=System.Windows.Forms.DockStyle.Fill;
            this.m_txt_count.FirstLine=0;
            this.m_txt_count.Font=new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txt_count.Location=new System.Drawing.Point(3, 3);
            this.m_txt_count.Name="m_txt_count";
            this.m_txt_count.ReadOnly=true;
            this.m_txt_count.ScrollBars=System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txt_count.Size=new System.Drawing.Size(34, 260);
            this.m_txt_count.TabIndex=9;
            this.m_txt_count.Text="";
            // 
            // m_txt_hex
            // 
            this.m_txt_hex.BorderStyle=System.Windows.Forms.BorderStyle.None;
            this.m_txt_hex.CursorLocation=new System.Drawing.Point(0, 0);
            this.m_txt_hex.DetectUrls=false;
            this.m_txt_hex.Dock=System.Windows.Forms.DockStyle.Fill;
            this.m_txt_hex.FirstLine=0;
            this.m_txt_hex.Font=new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txt_hex.HideSelection=false;
            this.m_txt_hex.Location=new System.Drawing.Point(43, 3);
            this.m_txt_hex.Name="m_txt_hex";
            this.m_txt_hex.ScrollBars=System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txt_hex.Size=new System.Drawing.Size(294, 260);
            this.m_txt_hex.TabIndex=7;
            this.m_txt_hex.Text="";
            this.m_txt_hex.Leave+=new System.EventHandler(this.m_txt_hex_Leave);
            this.m_txt_hex.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.m_txt_hex_KeyDown);
            this.m_txt_hex.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.m_txt_hex_KeyPress);
            this.m_txt_hex.SelectionChanged+=new System.EventHandler(this.m_txt_SelectionChanged);
            // 
            // m_txt_ascii
            // 
            this.m_txt_ascii.BorderStyle=System.Windows.Forms.BorderStyle.None;
            this.m_txt_ascii.CursorLocation=new System.Drawing.Point(0, 0);
            this.m_txt_ascii.DetectUrls=false;
            this.m_txt_ascii.Dock=System.Windows.Forms.DockStyle.Fill;
            this.m_txt_ascii.FirstLine=0;
            this.m_txt_ascii.Font=new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_txt_ascii.HideSelection=false;
            this.m_txt_ascii.Location=new System.Drawing.Point(343, 3);
            this.m_txt_ascii.Name="m_txt_ascii";
            this.m_txt_ascii.ScrollBars=System.Windows.Forms.RichTextBoxScrollBars.None;
            this.m_txt_ascii.Size=new System.Drawing.Size(94, 260);
            this.m_txt_ascii.TabIndex=8;
            this.m_txt_ascii.Text="";
            this.m_txt_ascii.Leave+=new System.EventHandler(this.m_txt_ascii_Leave);
            this.m_txt_ascii.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.m_txt_ascii_KeyDown);
            this.m_txt_ascii.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.m_txt_ascii_KeyPress);
            this.m_txt_ascii.SelectionChanged+=new System.EventHandler(this.m_txt_SelectionChanged);
            // 
            // HexInputForm
            // 
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize=true;
            this.AutoSizeMode=System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.AutoValidate=System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize=new System.Drawing.Size(458, 266);
            this.ControlBox=false;
            this.Controls.Add(this.m_tlp_main);
            this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox=false;
            this.MinimizeBox=false;
            this.Name="HexInputForm";
            this.ShowIcon=false;
            this.ShowInTaskbar=false;
            this.StartPosition=System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate+=new System.EventHandler(this.HexInputForm_Deactivate);
            this.m_tlp_main.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
