namespace brabevex.I2cStudio
{
    partial class JedecListView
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
            this.m_listview = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // m_listview
            // 
            this.m_listview.CheckBoxes = true;
            this.m_listview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_listview.FullRowSelect = true;
            this.m_listview.GridLines = true;
            this.m_listview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_listview.Location = new System.Drawing.Point(0, 0);
            this.m_listview.Margin = new System.Windows.Forms.Padding(0);
            this.m_listview.MinimumSize = new System.Drawing.Size(308, 84);
            this.m_listview.Name = "m_listview";
            this.m_listview.Size = new System.Drawing.Size(308, 84);
            this.m_listview.TabIndex = 0;
            this.m_listview.UseCompatibleStateImageBehavior = false;
            this.m_listview.View = System.Windows.Forms.View.Details;
            this.m_listview.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_listview_ItemCheck);
            // 
            // JedecListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_listview);
            this.MinimumSize = new System.Drawing.Size(308, 84);
            this.Name = "JedecListView";
            this.Size = new System.Drawing.Size(308, 84);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView m_listview;
    }
}
