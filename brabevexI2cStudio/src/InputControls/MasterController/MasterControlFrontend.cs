/*
 * Builds a macro screen from docked panels: a macro ListView with checkboxes, detail rows and
 * single selection above a MasterControlButtons bar, then a splitter, a result lister filling the
 * rest, and a hidden message panel at the bottom. Controls are added in reverse docking order, so
 * panel1 docks at the top first, the splitter sits under it and panel3 fills what remains. The
 * parts are public fields that the owning code fills and reads.
 */
namespace brabevex.I2cStudio.InputControls.MasterController
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	 

	public class MasterControlFrontend : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		public System.Windows.Forms.ListView m_lst_macros;
		public AdvancedListerControl m_alc_result;
		public MasterControlButtons m_buttons;
		public MasterControlButtons m_btns_macro_controls;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// This control and its parent panel2 both start hidden, so showing a message needs both
		/// made visible.
		/// </summary>
		public InfoMessageControl infoMessageControl1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MasterControlFrontend()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_lst_macros = new System.Windows.Forms.ListView();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_btns_macro_controls = new brabevex.I2cStudio.InputControls.MasterController.MasterControlButtons();
			this.m_buttons = new brabevex.I2cStudio.InputControls.MasterController.MasterControlButtons();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_alc_result = new AdvancedListerControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.infoMessageControl1 = new InfoMessageControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(552, 192);
			this.panel1.TabIndex = 1;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_lst_macros);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(552, 144);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Macros";
			// 
			// m_lst_macros
			// 
			this.m_lst_macros.CheckBoxes = true;
			this.m_lst_macros.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_lst_macros.FullRowSelect = true;
			this.m_lst_macros.GridLines = true;
			this.m_lst_macros.HideSelection = false;
			this.m_lst_macros.Location = new System.Drawing.Point(3, 16);
			this.m_lst_macros.MultiSelect = false;
			this.m_lst_macros.Name = "m_lst_macros";
			this.m_lst_macros.Size = new System.Drawing.Size(546, 125);
			this.m_lst_macros.TabIndex = 0;
			this.m_lst_macros.View = System.Windows.Forms.View.Details;
			this.m_lst_macros.Layout += new System.Windows.Forms.LayoutEventHandler(this.m_lst_macros_Layout);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_btns_macro_controls);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox1.Location = new System.Drawing.Point(0, 144);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(552, 48);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// m_btns_macro_controls
			// 
			this.m_btns_macro_controls.Location = new System.Drawing.Point(8, 16);
			this.m_btns_macro_controls.Name = "m_btns_macro_controls";
			this.m_btns_macro_controls.Size = new System.Drawing.Size(400, 24);
			this.m_btns_macro_controls.TabIndex = 0;
			// 
			// m_buttons
			// 
			this.m_buttons.Location = new System.Drawing.Point(0, 0);
			this.m_buttons.Name = "m_buttons";
			this.m_buttons.Size = new System.Drawing.Size(320, 24);
			this.m_buttons.TabIndex = 0;
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(0, 0);
			this.button4.Name = "button4";
			this.button4.TabIndex = 0;
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(0, 0);
			this.button3.Name = "button3";
			this.button3.TabIndex = 0;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(0, 0);
			this.button2.Name = "button2";
			this.button2.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 192);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(552, 8);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.m_alc_result);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(552, 144);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Execution Result";
			// 
			// m_alc_result
			// 
			this.m_alc_result.BackColor = System.Drawing.SystemColors.Window;
			this.m_alc_result.Buffering = false;
			this.m_alc_result.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_alc_result.ElementCount = 0;
			this.m_alc_result.KeyboardSupport = true;
			this.m_alc_result.Location = new System.Drawing.Point(3, 16);
			this.m_alc_result.Name = "m_alc_result";
			this.m_alc_result.Parser = null;
			this.m_alc_result.Size = new System.Drawing.Size(546, 125);
			this.m_alc_result.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.infoMessageControl1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 344);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(552, 56);
			this.panel2.TabIndex = 3;
			this.panel2.Visible = false;
			// 
			// infoMessageControl1
			// 
			this.infoMessageControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.infoMessageControl1.ErrorMessage = null;
			this.infoMessageControl1.Location = new System.Drawing.Point(0, 0);
			this.infoMessageControl1.Name = "infoMessageControl1";
			this.infoMessageControl1.Size = new System.Drawing.Size(552, 56);
			this.infoMessageControl1.TabIndex = 0;
			this.infoMessageControl1.Visible = false;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBox3);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 200);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(552, 144);
			this.panel3.TabIndex = 4;
			// 
			// MasterControlFrontend
			// 
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "MasterControlFrontend";
			this.Size = new System.Drawing.Size(552, 400);
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// On each layout the first column is stretched to the client width minus 2, so 546 becomes
		/// 544. A list with no columns is left alone, and any failure goes to the framework handler
		/// instead of escaping the layout pass.
		/// </summary>
		private void m_lst_macros_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			try
			{
				if(this.m_lst_macros.Columns.Count > 0)
				{
					m_lst_macros.Columns[0].Width = m_lst_macros.ClientSize.Width - 2;
				}
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex, "List handling failed.", this.GetType().FullName, "private void m_lst_macros_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}
	}
}
