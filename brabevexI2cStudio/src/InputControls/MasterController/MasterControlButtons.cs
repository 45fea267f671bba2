/*
 * Provides a button bar with New and Edit buttons, both disabled when created, placed to the left
 * of a ListOperationButtons group, and gives each button a macro-related tooltip. The remove and
 * move buttons live inside the child control, so the read-only properties hand them out for the
 * owner to wire up and enable.
 */
namespace brabevex.I2cStudio.InputControls.MasterController
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	 
	public class MasterControlButtons : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Button m_btn_new;
		public System.Windows.Forms.Button m_btn_edit;
		private ListOperationButtons listOperationButtons1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ToolTip m_tool_tip;

		public MasterControlButtons()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Add the images to the list.
			new MasterDataTreeViewImages();

			// Add the tooltips.
			m_tool_tip = new ToolTip();
			// Tooltips are attached only after InitializeComponent, because the buttons and the
			// child group are created there and would still be null before it.
			m_tool_tip.SetToolTip(m_btn_new, "Create a new macro.");
			m_tool_tip.SetToolTip(m_btn_edit, "Edit the selected macro.");
			m_tool_tip.SetToolTip(this.listOperationButtons1.RemoveButton, "Remove the macro.");
			m_tool_tip.SetToolTip(this.listOperationButtons1.MoveDownButton, "Move macro down.");
			m_tool_tip.SetToolTip(this.listOperationButtons1.MoveUpButton, "Move macro up.");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_btn_new = new System.Windows.Forms.Button();
			this.m_btn_edit = new System.Windows.Forms.Button();
			this.listOperationButtons1 = new brabevex.I2cStudio.InputControls.MasterController.ListOperationButtons();
			this.SuspendLayout();
			// 
			// m_btn_new
			// 
			this.m_btn_new.Enabled = false;
			this.m_btn_new.Location = new System.Drawing.Point(0, 0);
			this.m_btn_new.Name = "m_btn_new";
			this.m_btn_new.Size = new System.Drawing.Size(40, 23);
			this.m_btn_new.TabIndex = 0;
			this.m_btn_new.Text = "New";
			// 
			// m_btn_edit
			// 
			this.m_btn_edit.Enabled = false;
			this.m_btn_edit.Location = new System.Drawing.Point(48, 0);
			this.m_btn_edit.Name = "m_btn_edit";
			this.m_btn_edit.Size = new System.Drawing.Size(40, 23);
			this.m_btn_edit.TabIndex = 1;
			this.m_btn_edit.Text = "Edit";
			// 
			// listOperationButtons1
			// 
			this.listOperationButtons1.Location = new System.Drawing.Point(96, 0);
			this.listOperationButtons1.Name = "listOperationButtons1";
			this.listOperationButtons1.Size = new System.Drawing.Size(88, 24);
			this.listOperationButtons1.TabIndex = 5;
			// 
			// MasterControlButtons
			// 
			this.Controls.Add(this.listOperationButtons1);
			this.Controls.Add(this.m_btn_edit);
			this.Controls.Add(this.m_btn_new);
			this.Name = "MasterControlButtons";
			this.Size = new System.Drawing.Size(184, 24);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Forwards to the child group's button, so callers never touch the private
		/// listOperationButtons1 field directly.
		/// </summary>
		public System.Windows.Forms.Button ButtonMoveUp
		{
			get
			{
				return this.listOperationButtons1.MoveUpButton;
			}
		}

		public System.Windows.Forms.Button ButtonMoveDown
		{
			get
			{
				return this.listOperationButtons1.MoveDownButton;
			}
		}

		public System.Windows.Forms.Button ButtonRemove
		{
			get
			{
				return this.listOperationButtons1.RemoveButton;
			}
		}
	}
}
