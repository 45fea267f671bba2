namespace brabevex.I2cStudio
{
    partial class FindCaseStore
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox m_grp_find_cases;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.ComboBox m_cbx_find_cases;
        private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
        private System.Windows.Forms.Button m_btn_delete;
        private System.Windows.Forms.Button m_btn_new;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindCaseStore));
            this.m_grp_find_cases = new System.Windows.Forms.GroupBox();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_cbx_find_cases = new System.Windows.Forms.ComboBox();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_new = new System.Windows.Forms.Button();
            this.m_btn_delete = new System.Windows.Forms.Button();
            this.m_grp_find_cases.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_grp_find_cases
            // 
            resources.ApplyResources(this.m_grp_find_cases, "m_grp_find_cases");
            this.m_grp_find_cases.Controls.Add(this.m_tlp_main);
            this.m_grp_find_cases.Name = "m_grp_find_cases";
            this.m_grp_find_cases.TabStop = false;
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_cbx_find_cases, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 1);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_cbx_find_cases
            // 
            resources.ApplyResources(this.m_cbx_find_cases, "m_cbx_find_cases");
            this.m_cbx_find_cases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbx_find_cases.FormattingEnabled = true;
            this.m_cbx_find_cases.Name = "m_cbx_find_cases";
            this.m_cbx_find_cases.SelectedIndexChanged += new System.EventHandler(this.m_cbx_find_cases_SelectedIndexChanged);
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_new, 0, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_delete, 1, 0);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            // 
            // m_btn_new
            // 
            resources.ApplyResources(this.m_btn_new, "m_btn_new");
            this.m_btn_new.Name = "m_btn_new";
            this.m_btn_new.UseVisualStyleBackColor = true;
            this.m_btn_new.Click += new System.EventHandler(this.m_btn_new_Click);
            // 
            // m_btn_delete
            // 
            resources.ApplyResources(this.m_btn_delete, "m_btn_delete");
            this.m_btn_delete.Name = "m_btn_delete";
            this.m_btn_delete.UseVisualStyleBackColor = true;
            this.m_btn_delete.Click += new System.EventHandler(this.m_btn_delete_Click);
            // 
            // FindCaseStore
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_grp_find_cases);
            this.Name = "FindCaseStore";
            this.m_grp_find_cases.ResumeLayout(false);
            this.m_grp_find_cases.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_tlp_buttons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
