/*
 * Builds a one-button tool strip whose dropdown lists every SMBus message type descriptor and
 * reports which one the user picks. The constructor first creates the designer controls, then
 * fills the dropdown with one menu item per descriptor index. Each item carries its descriptor in
 * Tag, and every item click is passed on through SmbItemClicked with the item as sender. The
 * Enable and Text properties write straight to the dropdown button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Manages the display of the selected SMBus message type and allows to select another one.
    /// </summary>
    public class SmbTableHeader : UserControl
    {
        #region Designer Variables

        private System.ComponentModel.IContainer components;
        private ToolStrip m_tool_strip;
        /// <summary>
        /// Public, so code outside this control can reach the dropdown button directly, not only
        /// through Enable and Text.
        /// </summary>
        public ToolStripDropDownButton m_tsdd_smb_values;

        #endregion Designer Variables

        #region Public Events

        /// <summary>
        /// One toolstrip item of the dropdown button was clicked.
        /// </summary>
        public event EventHandler SmbItemClicked;

        #endregion Public Events

        #region Constructor

        public SmbTableHeader()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because m_tsdd_smb_values is only created there
            // and items are added to it.
            InitializeGuiElements();
        }

        #endregion Constructor

        #region Private Functions

        /// <summary>
        /// The sender is the clicked ToolStripMenuItem, passed on unchanged, so handlers read the
        /// chosen descriptor from its Tag.
        /// </summary>
        void m_toolstrip_item_Click(object sender, EventArgs e)
        {
            if (null != SmbItemClicked)
            {
                SmbItemClicked.Invoke(sender, e);
            }
        }

        private void InitializeGuiElements()
        {
            // Items are appended in index order, so position k in the dropdown holds descriptor k.
            for (int i = 0; i < SmbMessageTypeDescriptor.GetDescriptorCount(); i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                item.Text = SmbMessageTypeDescriptor.GetDescriptor(i).TypeName;
                item.Tag = SmbMessageTypeDescriptor.GetDescriptor(i);
                item.Click += new EventHandler(this.m_toolstrip_item_Click);
                m_tsdd_smb_values.DropDownItems.Add(item);
            }
        }

        #endregion Private Functions

        #region Public Properties

        /// <summary>
        /// Enables the toolstrip dropdown button.
        /// </summary>
        public bool Enable
        {
            get
            {
                return m_tsdd_smb_values.Enabled;
            }
            set
            {
                m_tsdd_smb_values.Enabled = value;
            }
        }

        /// <summary>
        /// Sets the text of the toolstrip dropdown button.
        /// </summary>
        public string Text
        {
            // Only the dropdown button's caption is set; the control's own Text, reached through
            // the base type, is left unchanged.
            set
            {
                m_tsdd_smb_values.Text = value;
            }
        }

        #endregion Public Properties

        #region Component Designer generated code

        /// <summary>
        /// Releases the used resources.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmbTableHeader));
            this.m_tool_strip = new System.Windows.Forms.ToolStrip();
            this.m_tsdd_smb_values = new System.Windows.Forms.ToolStripDropDownButton();
            this.m_tool_strip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tool_strip
            // 
            this.m_tool_strip.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
            this.m_tool_strip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tool_strip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tool_strip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_tool_strip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsdd_smb_values});
            this.m_tool_strip.Location = new System.Drawing.Point(0, 0);
            this.m_tool_strip.Name = "m_tool_strip";
            this.m_tool_strip.Size = new System.Drawing.Size(300, 28);
            this.m_tool_strip.TabIndex = 0;
            this.m_tool_strip.TabStop = true;
            this.m_tool_strip.Text = "tool_strip";
            // 
            // m_tsdd_smb_values
            // 
            this.m_tsdd_smb_values.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_tsdd_smb_values.Image = ((System.Drawing.Image)(resources.GetObject("m_tsdd_smb_values.Image")));
            this.m_tsdd_smb_values.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_tsdd_smb_values.Name = "m_tsdd_smb_values";
            this.m_tsdd_smb_values.Size = new System.Drawing.Size(164, 25);
            this.m_tsdd_smb_values.Text = "toolStripDropDownButton1";
            // 
            // SmbTableHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_tool_strip);
            this.Name = "SmbTableHeader";
            this.Size = new System.Drawing.Size(300, 28);
            this.m_tool_strip.ResumeLayout(false);
            this.m_tool_strip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
