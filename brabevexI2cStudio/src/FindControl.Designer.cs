namespace brabevex.I2cStudio
{
    partial class FindControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private FindCaseStore m_find_case_store;
        private FindRuleManager m_find_rule_manager;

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
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_find_case_store = new brabevex.I2cStudio.FindCaseStore();
            this.m_find_rule_manager = new brabevex.I2cStudio.FindRuleManager();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            this.m_tlp_main.AutoSize = true;
            this.m_tlp_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_tlp_main.ColumnCount = 1;
            this.m_tlp_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.Controls.Add(this.m_find_case_store, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_find_rule_manager, 0, 1);
            this.m_tlp_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlp_main.Location = new System.Drawing.Point(0, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tlp_main.RowCount = 3;
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlp_main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_tlp_main.Size = new System.Drawing.Size(254, 616);
            this.m_tlp_main.TabIndex = 2;
            // 
            // m_find_case_store
            // 
            this.m_find_case_store.AutoSize = true;
            this.m_find_case_store.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_find_case_store.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_find_case_store.Location = new System.Drawing.Point(3, 3);
            this.m_find_case_store.Name = "m_find_case_store";
            this.m_find_case_store.Size = new System.Drawing.Size(248, 69);
            this.m_find_case_store.TabIndex = 2;
            this.m_find_case_store.FindCaseChanged += new System.EventHandler<FindControl.FindEventArgs>(this.m_find_case_store_FindCaseChanged);
            // 
            // m_find_rule_manager
            // 
            this.m_find_rule_manager.AutoSize = true;
            this.m_find_rule_manager.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_find_rule_manager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_find_rule_manager.Location = new System.Drawing.Point(3, 78);
            this.m_find_rule_manager.Name = "m_find_rule_manager";
            this.m_find_rule_manager.Size = new System.Drawing.Size(248, 510);
            this.m_find_rule_manager.TabIndex = 3;
            this.m_find_rule_manager.SelectionChanged += new System.EventHandler<TracerOutputControl.SelectionEventArgs>(this.m_find_rule_manager_SelectionChanged);
            this.m_find_rule_manager.SaveConfiguration += new System.EventHandler<FindControl.FindEventArgs>(this.m_find_rule_manager_SaveConfiguration);
            // 
            // FindControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "FindControl";
            this.Size = new System.Drawing.Size(254, 616);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
    }
}
