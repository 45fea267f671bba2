namespace brabevex.I2cStudio
{
    partial class BoardSelectionControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);


            if (this.m_board_r != null)
            {
                this.m_board_r.Dispose();
                this.m_board_r = null;
            }
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoardSelectionControl));
            this.m_gui_groupbox = new System.Windows.Forms.GroupBox();
            this.m_gui_list = new System.Windows.Forms.ComboBox();
            this.m_gui_groupbox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gui_groupbox
            // 
            resources.ApplyResources(this.m_gui_groupbox, "m_gui_groupbox");
            this.m_gui_groupbox.Controls.Add(this.m_gui_list);
            this.m_gui_groupbox.Name = "m_gui_groupbox";
            this.m_gui_groupbox.TabStop = false;
            // 
            // m_gui_list
            // 
            resources.ApplyResources(this.m_gui_list, "m_gui_list");
            this.m_gui_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_gui_list.Name = "m_gui_list";
            this.m_gui_list.SelectedIndexChanged += new System.EventHandler(this.m_gui_list_SelectedIndexChanged);
            // 
            // BoardSelectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_gui_groupbox);
            this.Name = "BoardSelectionControl";
            this.m_gui_groupbox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox m_gui_groupbox;
        private System.Windows.Forms.ComboBox m_gui_list;
    }
}
