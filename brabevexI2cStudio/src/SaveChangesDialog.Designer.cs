namespace brabevex.I2cStudio {
    partial class SaveChangesDialog {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveChangesDialog));
            m_label_save = new System.Windows.Forms.Label();
            m_button_yes = new System.Windows.Forms.Button();
            m_button_no = new System.Windows.Forms.Button();
            m_button_cancel = new System.Windows.Forms.Button();
            m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            m_listview_files = new System.Windows.Forms.ListView();
            m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_label_save
            // 
            resources.ApplyResources(this.m_label_save, "m_label_save");
            this.m_tlp_main.SetColumnSpan(this.m_label_save, 3);
            this.m_label_save.Name = "m_label_save";
            // 
            // m_button_yes
            // 
            resources.ApplyResources(this.m_button_yes, "m_button_yes");
            this.m_button_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.m_button_yes.Name = "m_button_yes";
            // 
            // m_button_no
            // 
            resources.ApplyResources(this.m_button_no, "m_button_no");
            this.m_button_no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.m_button_no.Name = "m_button_no";
            // 
            // m_button_cancel
            // 
            resources.ApplyResources(this.m_button_cancel, "m_button_cancel");
            this.m_button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_button_cancel.Name = "m_button_cancel";
            // 
            // m_tlp_main
            // 
            resources.ApplyResources( m_tlp_main, "m_tlp_main" );
            m_tlp_main.Controls.Add( m_label_save, 0, 0 );
            m_tlp_main.Controls.Add( m_button_cancel, 2, 2 );
            m_tlp_main.Controls.Add( m_button_no, 1, 2 );
            m_tlp_main.Controls.Add( m_button_yes, 0, 2 );
            m_tlp_main.Controls.Add( m_listview_files, 0, 1 );
            m_tlp_main.Name = "m_tlp_main";
            // 
            // m_listview_files
            // 
            resources.ApplyResources( m_listview_files, "m_listview_files" );
            m_tlp_main.SetColumnSpan( m_listview_files, 3 );
            m_listview_files.Name = "m_listview_files";
            m_listview_files.UseCompatibleStateImageBehavior = false;
            m_listview_files.View = System.Windows.Forms.View.List;
            m_listview_files.ItemCheck += m_listview_files_ItemCheck;
            // 
            // SaveChangesDialog
            // 
            AcceptButton = m_button_yes;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = m_button_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveChangesDialog";
            this.ShowInTaskbar = false;
            m_tlp_main.ResumeLayout(false);
            m_tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_label_save;
        private System.Windows.Forms.Button m_button_yes;
        private System.Windows.Forms.Button m_button_no;
        private System.Windows.Forms.Button m_button_cancel;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.ListView m_listview_files;
    }
}
