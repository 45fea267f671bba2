/*
 * Builds the editing panel for a message with sub-messages: a description text box at the top, an
 * empty panel filling the middle for sub-message content, and a bottom bar with an Add button
 * beside a ListOperationButtons group. The widgets are public fields or properties so the owning
 * code can fill them and attach handlers.
 */
#region Namespaces
using System.Drawing;
using System.Windows.Forms;
#endregion
namespace brabevex.I2cStudio  {
	/// <summary>
	/// Zusammenfassung für MasterI2cForm.
	/// </summary>
	public class MasterI2cForm4 : System.Windows.Forms.UserControl
	{
		#region Win Forms
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox m_name;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.Button m_btn_add;
        public System.Windows.Forms.GroupBox m_button_group;
        public System.Windows.Forms.Panel m_submessage_panel;
        private System.Windows.Forms.ToolTip m_tool_tip;
        private ListOperationButtons listOperationButtons1;



		#endregion
		#region Construction
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public MasterI2cForm4()
		{
			InitializeComponent();
            
			// Tooltips are set after InitializeComponent because listOperationButtons1, whose
			// buttons they attach to, is null until that method creates it.
			m_tool_tip=new System.Windows.Forms.ToolTip();
            
			m_tool_tip.SetToolTip	(m_btn_add					,"Create a submessage");
			m_tool_tip.SetToolTip	(this.listOperationButtons1.RemoveButton       ,"Remove the submessage.");
			m_tool_tip.SetToolTip	(this.listOperationButtons1.MoveUpButton    ,"Move the submessage up.");
			m_tool_tip.SetToolTip	(this.listOperationButtons1.MoveDownButton   ,"Move the submessage down.");

		}
		#endregion

		#region Form Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_name = new System.Windows.Forms.TextBox();
			this.m_button_group = new System.Windows.Forms.GroupBox();
            this.listOperationButtons1 = new brabevex.I2cStudio.ListOperationButtons();
            this.m_btn_add = new System.Windows.Forms.Button();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_submessage_panel = new System.Windows.Forms.Panel();
			this.groupBox1.SuspendLayout();
			this.m_button_group.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_name});
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(520, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Description";
			// 
			// m_name
			// 
            this.m_name.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_name.Location = new System.Drawing.Point(3, 16);
            this.m_name.Name = "m_name";
			this.m_name.Size = new System.Drawing.Size(514, 20);
			this.m_name.TabIndex = 0;
			this.m_name.Text = "textBox1";
			// 
			// m_button_group
			// 
            this.m_button_group.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.listOperationButtons1,
            this.m_btn_add});
            this.m_button_group.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_button_group.Location = new System.Drawing.Point(0, 400);
            this.m_button_group.Name = "m_button_group";
			this.m_button_group.Size = new System.Drawing.Size(520, 48);
			this.m_button_group.TabIndex = 2;
			this.m_button_group.TabStop = false;
			// 
			// m_btn_add
			// 
            this.m_btn_add.Location = new System.Drawing.Point(8, 16);
            this.m_btn_add.Name = "m_btn_add";
			this.m_btn_add.Size = new System.Drawing.Size(40, 23);
			this.m_btn_add.TabIndex = 3;
			this.m_btn_add.Text = "Add";
			// 
			// groupBox4
			// 
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.m_submessage_panel});
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 40);
            this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(520, 360);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			// 
			// m_submessage_panel
			// 
            this.m_submessage_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_submessage_panel.Location = new System.Drawing.Point(3, 16);
            this.m_submessage_panel.Name = "m_submessage_panel";
			this.m_submessage_panel.Size = new System.Drawing.Size(514, 341);
			this.m_submessage_panel.TabIndex = 0;
			// 
			// listOperationButtons1
			// 
			this.listOperationButtons1.Location = new System.Drawing.Point(56, 16);
            this.listOperationButtons1.Name = "listOperationButtons1";
			this.listOperationButtons1.Size = new System.Drawing.Size(88, 24);
			this.listOperationButtons1.TabIndex = 7;

			// 
			// MasterI2cForm
			// 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox4,
            this.m_button_group,
            this.groupBox1});
          this.Name = "MasterI2cForm4";
          this.Size = new System.Drawing.Size(520, 448);
          this.groupBox1.ResumeLayout(false);
          this.m_button_group.ResumeLayout(false);
          this.groupBox4.ResumeLayout(false);
          this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// These three properties expose the buttons held inside listOperationButtons1 under
        /// field-style names, so callers can use them the same way as m_btn_add.
        /// </summary>
        public Button m_btn_remove
        {
            get
            {
                return this.listOperationButtons1.RemoveButton;
            }
        }

        public Button m_btn_move_up
        {
            get
            {
                return this.listOperationButtons1.MoveUpButton;
            }
        }

        public Button m_btn_move_down
        {
            get
            {
                return this.listOperationButtons1.MoveDownButton;
            }
        }
	}
}
