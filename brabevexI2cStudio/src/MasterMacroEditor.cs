/*
 * Edits a MasterDataMacro in a split view: a name box and a command list on the left, and a
 * MasterFormContainer on the right that shows the selected command. The list rows and the macro's
 * commands are kept parallel, so row i carries m_Macro[i] in its Tag, and every insert, remove and
 * swap changes both at the same index. Edits from the name box, the form container and the list
 * operations end in OnContentChanged, which refreshes the rows, the context menu and the enabled
 * controls, then raises ContentChanged. EnableControls locks most actions while the macro is not
 * executable, using the selected command's validity at the moment it was selected. Buttons,
 * context menu items and keyboard shortcuts all lead to the same handlers, and copy and paste go
 * through MasterCommandClipboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Editor for a master macro: its name, its command list and the form of the
	/// selected command.
	/// </summary>
	public class MasterMacroEditor : UserControl
	{
		#region === Cleanup: ==========
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
		
		#region === Windows Form Designer generated code: ==========
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.listOperationButtons1 = new ListOperationButtons();
			this.m_btnDorlenex = new System.Windows.Forms.Button();
			this.m_btnSmb = new System.Windows.Forms.Button();
			this.m_btnI2c = new System.Windows.Forms.Button();
			this.masterFormContainer1 = new MasterFormContainer();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(300, 536);
			this.panel1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listView1);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(0, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(300, 448);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Command List";
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listView1.HideSelection = false;
			this.listView1.Location = new System.Drawing.Point(3, 16);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(294, 429);
			this.listView1.TabIndex = 1;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Description";
			this.columnHeader1.Width = 239;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Type";
			this.columnHeader2.Width = 50;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(300, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Name";
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(3, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(294, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.listOperationButtons1);
			this.groupBox3.Controls.Add(this.m_btnDorlenex);
			this.groupBox3.Controls.Add(this.m_btnSmb);
			this.groupBox3.Controls.Add(this.m_btnI2c);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.groupBox3.Location = new System.Drawing.Point(0, 488);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(300, 48);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			// 
			// listOperationButtons1
			// 
			this.listOperationButtons1.Location = new System.Drawing.Point(152, 16);
			this.listOperationButtons1.Name = "listOperationButtons1";
			this.listOperationButtons1.Size = new System.Drawing.Size(88, 24);
			this.listOperationButtons1.TabIndex = 8;
			// 
			// m_btnDorlenex
			// 
			this.m_btnDorlenex.Location = new System.Drawing.Point(104, 16);
			this.m_btnDorlenex.Name = "m_btnDorlenex";
			this.m_btnDorlenex.Size = new System.Drawing.Size(40, 23);
			this.m_btnDorlenex.TabIndex = 3;
			this.m_btnDorlenex.Text = "DORLENEX";
			this.m_btnDorlenex.Click += new System.EventHandler(this.m_btnDorlenex_Click);
			// 
			// m_btnSmb
			// 
			this.m_btnSmb.Location = new System.Drawing.Point(56, 16);
			this.m_btnSmb.Name = "m_btnSmb";
			this.m_btnSmb.Size = new System.Drawing.Size(40, 23);
			this.m_btnSmb.TabIndex = 4;
			this.m_btnSmb.Text = "SMB";
			this.m_btnSmb.Click += new System.EventHandler(this.m_btnSmb_Click);
			// 
			// m_btnI2c
			// 
			this.m_btnI2c.Location = new System.Drawing.Point(8, 16);
			this.m_btnI2c.Name = "m_btnI2c";
			this.m_btnI2c.Size = new System.Drawing.Size(40, 23);
			this.m_btnI2c.TabIndex = 2;
			this.m_btnI2c.Text = "I2C";
			this.m_btnI2c.Click += new System.EventHandler(this.m_btnI2c_Click);
			// 
			// masterFormContainer1
			// 
			this.masterFormContainer1.BackColor = System.Drawing.SystemColors.Control;
			this.masterFormContainer1.Command = null;
			this.masterFormContainer1.Location = new System.Drawing.Point(300, 0);
			this.masterFormContainer1.Name = "masterFormContainer1";
			this.masterFormContainer1.Size = new System.Drawing.Size(404, 536);
			this.masterFormContainer1.TabIndex = 7;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(300, 0);
			this.splitter1.MinSize = 300;
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 536);
			this.splitter1.TabIndex = 2;
			this.splitter1.TabStop = false;
			this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
			// 
			// MasterMacroEditor
			// 
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.masterFormContainer1);
			this.Controls.Add(this.panel1);
			this.Name = "MasterMacroEditor";
			this.Size = new System.Drawing.Size(704, 536);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MasterMacroEditor_Layout);
			this.panel1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

		}
		#endregion
		#region Member Data
		/// <summary>
		/// Designer container that Dispose releases together with the control.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		/// <summary>
		/// Shows the form of the selected command on the right; m_LayoutMasterFormContainer places
		/// and sizes it by hand, since it is not docked.
		/// </summary>
		private MasterFormContainer masterFormContainer1;
		private ListOperationButtons listOperationButtons1;
		private System.Windows.Forms.Button m_btnI2c;
		private System.Windows.Forms.Button m_btnSmb;
		private System.Windows.Forms.Button m_btnDorlenex;
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent, so it is not part of
		/// components.
		/// </summary>
		private System.Windows.Forms.ToolTip m_tool_tip;

		// This contains the DIFFERENCE of the width of the first column of the list and
		// the splitter position. The difference needs to be retained when the splitter is
		// moved.
		private int m_DiffColSizeSplitPos = 0;

		// This contains the attached Macro.
		private MasterDataMacro m_Macro;

		// Fonts are needed for special display requirements.
		private System.Drawing.Font m_NormalListFont;
		/// <summary>
		/// Sits between the left panel and the form container; its MinSize of 300 keeps the left
		/// panel at least that wide, and each move lays out the container and the first list column
		/// again.
		/// </summary>
		private System.Windows.Forms.Splitter splitter1;
		/// <summary>
		/// Italic version of the list font, used for rows whose command is not valid.
		/// </summary>
		private System.Drawing.Font m_ErrorListFont;
		#endregion
		#region Constructors
		/// <summary>
		/// Builds the designer controls, then the context menu, fonts, splitter offset, event
		/// hookups and tool tips; the macro is attached later through the Macro property.
		/// </summary>
		public MasterMacroEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			#region Context Menu
			// The context menu repeats the three create buttons and the remove button, and adds
			// copy and paste.
			m_menu_new_i2c = new MenuItem("New I2C Command");
			m_menu_new_dorlenex = new MenuItem("New DORLENEX Command");
			m_menu_new_smb = new MenuItem("New SMB Command");
			m_menu_remove = new MenuItem("Remove Command");
			m_menu_copy = new MenuItem("Copy");
			m_menu_paste = new MenuItem("Paste");

			m_context_menu = new ContextMenu();
			m_context_menu.MenuItems.Add(m_menu_new_i2c);
			m_context_menu.MenuItems.Add(m_menu_new_dorlenex);
			m_context_menu.MenuItems.Add(m_menu_new_smb);
			m_context_menu.MenuItems.Add(m_menu_remove);
			m_context_menu.MenuItems.Add(m_menu_copy);
			m_context_menu.MenuItems.Add(m_menu_paste);
			
			// These start enabled but are recalculated by SetContextMenuEnabledStates whenever the
			// menu pops up or the selection changes.
			m_menu_copy.Enabled = true;
			m_menu_paste.Enabled = true;

			m_menu_new_i2c.Click += new EventHandler(m_menu_new_i2c_Click);
			m_menu_new_dorlenex.Click += new EventHandler(m_menu_new_dorlenex_Click);
			m_menu_new_smb.Click += new EventHandler(m_menu_new_smb_Click);
			m_menu_remove.Click += new EventHandler(m_menu_remove_Click);
			m_menu_copy.Click += new EventHandler(m_menu_copy_Click);
			m_menu_paste.Click += new EventHandler(m_menu_paste_Click);
			// Recomputing the enabled states on Popup makes the menu match the buttons at the
			// moment it opens.
			m_context_menu.Popup += new EventHandler(m_context_menu_Popup);
			listView1.ContextMenu = m_context_menu;
			#endregion

			// Retrieve the normal font.
			m_NormalListFont = listView1.Font;
			// Same family and size as the list font, so invalid rows differ only in style and
			// colour.
			m_ErrorListFont = new Font(
				m_NormalListFont.FontFamily, 
				m_NormalListFont.Size, 
				FontStyle.Italic);

			// Initialize the first list column width and the splitter position.
			// Remember the difference.
			int col_width = listView1.Columns[0].Width;
			// With the designer values, the splitter X is 300 and the column width 239, so the
			// stored difference is 61.
			int xpos = splitter1.Location.X;
			masterFormContainer1.ContentChanged += new MasterFormContainer.ContentChangedEventHandler
				(masterFormContainer1_ContentChanged);

			// m_LayoutMasterFormContainer subtracts this offset from the splitter position to get
			// the column width.
			m_DiffColSizeSplitPos = xpos - col_width;

			// Register to hear form requests to display.			
			this.VisibleChanged += new EventHandler(this.MasterMacroEditor_VisibleChanged);

			// Set up the up, down, remove delegates.
			listOperationButtons1.RemoveButton.Click += new EventHandler(m_btnRemove_Click);
			// Remove, up and down come from the ListOperationButtons control and share the
			// handlers below with the keyboard and the menu.
			listOperationButtons1.MoveUpButton.Click += new EventHandler(m_btnMoveUp_Click);
			listOperationButtons1.MoveDownButton.Click += new EventHandler(m_btnMoveDown_Click);

			// Add tool tips.
			m_tool_tip = new ToolTip();
			m_tool_tip.SetToolTip(m_btnI2c, "Create a new I2C command.");
			m_tool_tip.SetToolTip(m_btnDorlenex, "Create a new DORLENEX command.");
			m_tool_tip.SetToolTip(m_btnSmb, "Create a new SMB command.");
			m_tool_tip.SetToolTip(listOperationButtons1.RemoveButton, "Remove the command.");
			m_tool_tip.SetToolTip(listOperationButtons1.MoveUpButton, "Move the command up.");
			m_tool_tip.SetToolTip(listOperationButtons1.MoveDownButton, "Move the command down.");
			
			// DORLENEX starts disabled. EnableControls decides later from the macro's DORLENEX mapping and
			// support.
			m_btnDorlenex.Enabled = false;
		}
		#endregion
		#region Button Event Handlers
		/// <summary>
		/// Each create handler passes a fresh command to addNewCommand, and any exception is
		/// reported through Framework.ExceptionHandler instead of leaving the event.
		/// </summary>
		private void m_btnDorlenex_Click(object sender, System.EventArgs e) 
		{
			try { addNewCommand(new MasterDataCommandDorlenex()); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Failed to add a new item.",
                   GetType().FullName, "private void m_btnDorlenex_Click(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		/// <summary>
		/// Creates an I2C command; addNewCommand inserts it after the selection or at the end.
		/// </summary>
		private void m_btnI2c_Click(object sender, System.EventArgs e) 
		{
			try { addNewCommand(new MasterDataCommandI2c()); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Failed to add a new item.",
                   GetType().FullName, "private void m_btnI2c_Click(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		/// <summary>
		/// Creates an SMB command; EnableControls enables this button only when the macro's bus
		/// type is SMB.
		/// </summary>
		private void m_btnSmb_Click(object sender, System.EventArgs e) 
		{
			try { addNewCommand(new MasterDataCommandSmb()); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Failed to add a new item.",
                   GetType().FullName, "private void m_btnSmb_Click(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		/// <summary>
		/// Removes the selected row and its command; with no selection removeItem does nothing.
		/// </summary>
		private void m_btnRemove_Click(object sender, System.EventArgs e) 
		{
			try { removeItem(); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Removing failed.",
                   GetType().FullName, "private void m_btnRemove_Click(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		/// <summary>
		/// Swaps the selected command with the one above it.
		/// </summary>
		private void m_btnMoveUp_Click(object sender, System.EventArgs e) 
		{
			try { moveItemUp(); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Move operation failed.",
                   GetType().FullName, "private void m_btnMoveUp_Click(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		/// <summary>
		/// Swaps the selected command with the one below it.
		/// </summary>
		private void m_btnMoveDown_Click(object sender, System.EventArgs e) 
		{
			try { moveItemDown(); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Move operation failed.",
                   GetType().FullName, "private void m_btnMoveUp_Click(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}

		#endregion
		#region Text Box Event Handlers
		private void textBox1_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Writes the name to the macro on every keystroke, so the macro always holds the
				// current text.
				m_Macro.MacroDescription = textBox1.Text;
				OnContentChanged();
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Data update failed.",
                   GetType().FullName, "private void textBox1_TextChanged(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		#endregion
		#region List View Event Handlers
		/// <summary>
		/// Shows the newly selected command and updates the button states, then mirrors them into
		/// the context menu, so the menu sees the new button states.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				itemListSelectionChanged();
				SetContextMenuEnabledStates();
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Row selection failed.",
                   GetType().FullName, "private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		#endregion
		#region List and Item Management Routines
		/// <summary>
		/// Copy needs a selection and an executable macro; paste needs an executable macro and a
		/// command on the clipboard; the create and remove items copy the state of their buttons.
		/// </summary>
		private void SetContextMenuEnabledStates()
		{
			// Do not enable copy if nothing is selected or the macro is invalid.
			if((listView1.SelectedIndices.Count > 0) && (IsMacroValid == true))
			{
				m_menu_copy.Enabled = true;
			}
			else
			{
				m_menu_copy.Enabled = false;
			}

			if((IsMacroValid == true) && (MasterCommandClipboard.IsMasterDataCommandAvailable() == true))
			{
				m_menu_paste.Enabled = true;
			}
			else
			{
				m_menu_paste.Enabled = false;
			}
			
			m_menu_new_i2c.Enabled = m_btnI2c.Enabled;
			m_menu_new_dorlenex.Enabled = m_btnDorlenex.Enabled;
			m_menu_new_smb.Enabled = m_btnSmb.Enabled;

			m_menu_remove.Enabled = listOperationButtons1.RemoveButton.Enabled;
		}
		/// <summary>
		/// Compares descriptions with string.Equals, which is case sensitive, against every row's
		/// command.
		/// </summary>
		private bool itemNameExists(string name)
		{
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				MasterDataGenericCommand cmd = 
					(MasterDataGenericCommand)listView1.Items[i].Tag;
				string desc = cmd.CommandDescription;
				if(desc.Equals(name))
					return true;
			}
			return false;
		}
		/// <summary>
		/// Counts up from 1 and returns the first free name: with "Command [1]" and "Command [2]"
		/// present it returns "Command [3]".
		/// </summary>
		private string getNewItemName()
		{
			int index = 0;
			while((++index) < Int32.MaxValue)
			{
				string name = "Command [" + index + "]";
				if(!itemNameExists(name))
				{
					return name;
				}
			}

			// Reached only if every index up to Int32.MaxValue is taken.
			return "";
		}
		/// <summary>
		/// Matches rows by reference to the command object and refreshes every row that carries it.
		/// </summary>
		private void UpdateCommandListItem(MasterDataGenericCommand cmd)
		{
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				if(listView1.Items[i].Tag == cmd)
				{
					UpdateCommandListItem(listView1.Items[i]);
				}
			}
		}
		/// <summary>
		/// Rebuilds the row from its command: description in the first column, message type name in
		/// the second.
		/// </summary>
		private void UpdateCommandListItem(ListViewItem item)
		{
			MasterDataGenericCommand cmd = 
				(MasterDataGenericCommand)item.Tag;

			// Clearing first keeps the row at exactly two columns however often it is refreshed.
			item.SubItems.Clear();
			item.Text = cmd.CommandDescription;
			item.SubItems.Add(cmd.MessageTypeName);

			// Invalid commands are shown in red italics so they stand out in the list.
			if(!cmd.IsValid)
			{
				item.Font = m_ErrorListFont;
				item.ForeColor = Color.Red;
			}
			else
			{
				item.Font = m_NormalListFont;
				item.ForeColor = Color.Black;
			}
		}
		/// <summary>
		/// Refreshes every row, since a change may come from any command and OnContentChanged does
		/// not say which one changed.
		/// </summary>
		private void UpdateAllCommandListItems()
		{
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				if(listView1.Items[i] != null)
				{	
					UpdateCommandListItem(listView1.Items[i]);
				}
			}
		}
		/// <summary>
		/// The Tag must be set before UpdateCommandListItem, which reads the command from it.
		/// </summary>
		private ListViewItem createListViewItem(MasterDataGenericCommand cmd)
		{
			ListViewItem item = new ListViewItem();
			item.Tag = cmd;
			this.UpdateCommandListItem(item);
			return item;
		}
		/// <summary>
		/// Inserts after the selected row, or appends when nothing is selected: with row 2 selected
		/// the new command goes to index 3; with no selection and 4 rows it goes to index 4.
		/// </summary>
		private void addNewCommand(MasterDataGenericCommand cmd)
		{
			// If an element is selected, the new one gets inserted beside it.
			// Otherwise append it a the end.
			int index = -1;
			if(listView1.SelectedIndices.Count < 1)
			{
				index = listView1.Items.Count;
			}
			else
			{
				index = listView1.SelectedIndices[0] + 1;
			}

			// No name? Generate one.
			if(cmd.CommandDescription == null)
				cmd.CommandDescription = getNewItemName();
			else if(cmd.CommandDescription.Length == 0)
				cmd.CommandDescription = getNewItemName();

			// The command is inserted into the macro before its row is added and selected, because
			// selecting the row leads to DisplayCommand, which reads the command from m_Macro at
			// that index.
			ListViewItem item = this.createListViewItem(cmd);
			m_Macro.InsertCommand(cmd, index);
			listView1.Items.Insert(index, item);
			item.Selected = true;
			item.EnsureVisible();
			
			OnContentChanged();
		}
		/// <summary>
		/// With no selection the form container is emptied; either way the controls are re-enabled
		/// for the new state.
		/// </summary>
		private void itemListSelectionChanged()
		{
			if(listView1.SelectedIndices.Count > 0)	
			{
				DisplayCommand(listView1.SelectedIndices[0]);
			}
			else
			{
				masterFormContainer1.Command = null;
			}
			EnableControls();
		}
		/// <summary>
		/// Moving up is a swap of the pair that starts one row above: with row 2 selected,
		/// SwapCommands(1) moves the command to index 1, which is then shown.
		/// </summary>
		private void moveItemUp()
		{
			int index = 0;
			if(listView1.SelectedIndices.Count > 0)
				index = listView1.SelectedIndices[0];

			// With no selection the index stays 0, so SwapCommands(-1) returns false and nothing
			// moves.
			if(this.SwapCommands(index - 1) == true)
			{
				listView1.Items[index - 1].EnsureVisible();
				OnContentChanged();
				listView1.Focus();
				this.DisplayCommand(index - 1);
			}
		}
		/// <summary>
		/// Moving down swaps the pair that starts at the selected row: with row 2 selected,
		/// SwapCommands(2) moves row 3 up to index 2, so the selected command ends at index 3 and
		/// is shown there.
		/// </summary>
		private void moveItemDown()
		{
			int index = 0;
			if(listView1.SelectedIndices.Count > 0)
				index = listView1.SelectedIndices[0];

			if(this.SwapCommands(index) == true)
			{
				listView1.Items[index].EnsureVisible();
				OnContentChanged();
				listView1.Focus();
				this.DisplayCommand(index + 1);
			}
		}
		/// <summary>
		/// Moves the entry at first_index + 1 in front of the entry at first_index, both in the
		/// list and in the macro. For first_index 1 in a macro of 4, entry 2 is taken out and put
		/// back at 1. It returns false for a negative index or when there is no entry after
		/// first_index.
		/// </summary>
		private bool SwapCommands(int first_index)
		{
			if(first_index < 0)
				return false;

			if((first_index + 1) >= m_Macro.Count)
				return false;

			// The row and the command are taken before removal so the same objects can be put back
			// at the lower index.
			ListViewItem listitem = listView1.Items[first_index + 1]; 
			MasterDataGenericCommand command = m_Macro[first_index + 1];
			listView1.Items.RemoveAt(first_index + 1);
			m_Macro.RemoveAt(first_index + 1);
			listView1.Items.Insert(first_index, listitem);
			m_Macro.InsertCommand(command, first_index);

			return true;
		}
		/// <summary>
		/// Removes the selected row and its command at the same index, empties the form container,
		/// then selects the row that took its place, or the new last row if the removed one was
		/// last.
		/// </summary>
		private void removeItem()
		{
			int index = 0;

			if(listView1.SelectedIndices.Count > 0)
			{
				index = listView1.SelectedIndices[0];
			}
			else
			{
				return;
			}
		
			listView1.Items.RemoveAt(index);
			m_Macro.RemoveAt(index);
			masterFormContainer1.Command = null;

			OnContentChanged();

			// After removing index 2 of 4 rows, index 2 still exists and is selected; after
			// removing the last row, the row before it is selected.
			if(index < listView1.Items.Count)
			{
				listView1.Focus();
				listView1.Items[index].Selected = true;
			}
			else
			{
				if(listView1.Items.Count > 0)
				{
					listView1.Focus();
					listView1.Items[listView1.Items.Count - 1].Selected = true;
				}
			}	
		}
		/// <summary>
		/// False while no macro is attached or the macro is not executable; copy, paste and the
		/// context menu all depend on it.
		/// </summary>
		private bool IsMacroValid
		{
			get{ return ((m_Macro != null) && (m_Macro.IsMacroExecuteable == true)); }
		}
		/// <summary>
		/// Returns true at the first SMB command found; an empty macro gives false.
		/// </summary>
		private bool MacroContainsSmbCommand()
		{
			for(int i = 0; i < m_Macro.Count; i++)
			{
				if(m_Macro[i] is MasterDataCommandSmb)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Shows the macro's command at index in the form container, and ignores indexes outside
		/// the macro.
		/// </summary>
		private void DisplayCommand(int index)
		{
			if(index < 0)
				return;
			if(index >= m_Macro.Count)
				return;

			MasterDataGenericCommand comm = m_Macro[index];
			// The cast to object forces a reference comparison, so showing the same command again
			// does nothing and m_command_was_initially_valid keeps its first value.
			if((object)comm == (object)masterFormContainer1.Command)
			{	// No action. There is no new command to display.
				return;
			}

			// Remember the command's initial validity state.
			m_command_was_initially_valid = comm.IsValid;

			masterFormContainer1.Command = comm;

			EnableControls();
		}
		/// <summary>
		/// Decides which controls the user may use, from whether a macro is attached, whether it is
		/// executable, and the type and validity of the selected command.
		/// </summary>
		private void EnableControls()
		{
			if(m_Macro == null)
			{	// Disable everything.
				masterFormContainer1.Enabled = false;
				m_btnI2c.Enabled = false;
				m_btnDorlenex.Enabled = false;
				m_btnSmb.Enabled = false;
				listOperationButtons1.RemoveButton.Enabled = false;
				listOperationButtons1.MoveUpButton.Enabled = false;
				listOperationButtons1.MoveDownButton.Enabled = false;
				textBox1.Enabled = false;
			}
			else
			{
				if(listView1.SelectedIndices.Count > 0)
				{
					int count = listView1.Items.Count;
					int index = -1;
					bool selected_cmd_is_SMB = false;
					bool selected_cmd_is_valid = false;

					index = listView1.SelectedIndices[0];
					selected_cmd_is_SMB = listView1.SelectedItems[0].Tag is MasterDataCommandSmb;
					selected_cmd_is_valid = ((MasterDataGenericCommand)listView1.SelectedItems[0].Tag).IsValid;

					// Case 1
					// Macro is fully valid.
					// Enable all controls.
					if(m_Macro.IsMacroExecuteable == true)
					{
						masterFormContainer1.Enabled = true;
						// With an executable macro the I2C button is always offered.
						m_btnI2c.Enabled = true;
						// DORLENEX needs both a mapped device and DORLENEX support. SMB is offered only when
						// the macro's bus is SMB.
						m_btnDorlenex.Enabled = ((m_Macro.DorlenexInfo.IsAnyDeviceMapped == true)
							&& (m_Macro.IsDorlenexSupported == true));
						m_btnSmb.Enabled = m_Macro.BusType == Board.BusTypes.SMB;
						listOperationButtons1.RemoveButton.Enabled = index >= 0;
						listOperationButtons1.MoveUpButton.Enabled = index > 0;
						// Down needs a command after the selected one: with 4 commands, index 2
						// allows it (3 < 4) and index 3 does not.
						listOperationButtons1.MoveDownButton.Enabled = ((index >= 0) && ((index + 1) < m_Macro.Count));
						listView1.Enabled = true;
						textBox1.Enabled = true;
					}
					// Case 2:
					// The macro is invalid due to an invalid selected SMB command.
					// Last action: the user wants to remove/replace this (SMB)command. 
					// Enable only remove button.
					else if((selected_cmd_is_SMB == true) && 
						(m_Macro.BusType != Board.BusTypes.SMB))
					{
						// An SMB command selected on a bus other than SMB cannot be edited here,
						// so only removal stays possible.
						masterFormContainer1.Enabled = false;
						m_btnI2c.Enabled = false;
						m_btnDorlenex.Enabled = false;
						m_btnSmb.Enabled = false;
						listOperationButtons1.RemoveButton.Enabled = true;
						listOperationButtons1.MoveUpButton.Enabled = false;
						listOperationButtons1.MoveDownButton.Enabled = false;
						listView1.Enabled = true;
						textBox1.Enabled = false;
					}
					// Case 3:
					// The macro is invalid due to an invalid selected command (different from SMB).
					// Last action: the user wants to remove/modify this command. 
					// Enable master form container.
					// Enable remove button.
					// Disable other buttons.
					else if(selected_cmd_is_valid == false)
					{
						masterFormContainer1.Enabled = true;
						m_btnI2c.Enabled = false;
						m_btnDorlenex.Enabled = false;
						m_btnSmb.Enabled = false;
						listOperationButtons1.RemoveButton.Enabled = true;
						listOperationButtons1.MoveUpButton.Enabled = false;
						listOperationButtons1.MoveDownButton.Enabled = false;
						// The list stays usable only if the command was already invalid when
						// selected; a command the user has made invalid locks the list until it is
						// fixed or removed.
						listView1.Enabled = !m_command_was_initially_valid;
						textBox1.Enabled = false;
					}
					// Case 4:
					// The macro is invalid although the selected command is valid.
					// Enable the master form container only if the command was initially invalid.
					// Disable all buttons.
					else
					{
						// Editing stays open only for a command that was invalid from the start;
						// for one that was valid when selected, the form is locked.
						masterFormContainer1.Enabled = !m_command_was_initially_valid;
						m_btnI2c.Enabled = false;
						m_btnDorlenex.Enabled = false;
						m_btnSmb.Enabled = false;
						listOperationButtons1.RemoveButton.Enabled = false;
						listOperationButtons1.MoveUpButton.Enabled = false;
						listOperationButtons1.MoveDownButton.Enabled = false;
						listView1.Enabled = true;
						textBox1.Enabled = false;
					}
				}
				else
				{
					// With nothing selected, the same rules as an executable macro apply to the
					// create buttons, but remove and move have no target.
					masterFormContainer1.Enabled = true;
					m_btnI2c.Enabled = true;
					m_btnDorlenex.Enabled = ((m_Macro.DorlenexInfo.IsAnyDeviceMapped == true)
						&& (m_Macro.IsDorlenexSupported == true));
					m_btnSmb.Enabled = m_Macro.BusType == Board.BusTypes.SMB;
					listOperationButtons1.RemoveButton.Enabled = false;
					listOperationButtons1.MoveUpButton.Enabled = false;
					listOperationButtons1.MoveDownButton.Enabled = false;
					listView1.Enabled = true;
					textBox1.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Any edit in the command form is treated as a change to the macro.
		/// </summary>
		private void masterFormContainer1_ContentChanged(MasterDataGenericCommand changedObject)
		{
			try
			{
				OnContentChanged();
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Data update failed.",
                   GetType().FullName, "private void masterFormContainer1_ContentChanged(MasterDataGenericCommand changedObject)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		#endregion
		#region Event: Content Changed
		// Defines a method that is called when the content has changed.
		public delegate void ContentChangedEventHandler();
		/// <summary>
		/// Raised by OnContentChanged after the editor has refreshed its own state.
		/// </summary>
		public event ContentChangedEventHandler ContentChanged;
		/// <summary>
		/// Returns the first error found, or an empty string when there is none.
		/// </summary>
		public string ErrorMessage
		{
			get
			{
				// Messages are checked in this order: form error first, then missing SMB support,
				// then missing DORLENEX licence. An empty string means no error.
				if(masterFormContainer1.FormError.Length > 0)
				{
					return masterFormContainer1.FormError;
				}

				if(m_Macro.IsSmbSupportMissing == true)
				{
					return "Some commands require SMB support. Enable SMB support or remove these commands.";
				}

				if(m_Macro.IsDorlenexSupportMissing == true)
				{
					return "Some commands require an DORLENEX license.";
				}

				return "";
			}
		}
		/// <summary>
		/// Does nothing while no macro is attached, so ContentChanged is never raised without one.
		/// </summary>
		private void OnContentChanged()
		{
			if(m_Macro != null)
			{
				SetContextMenuEnabledStates();
				UpdateAllCommandListItems();
				EnableControls();

				if(ContentChanged != null)
				{
					ContentChanged();
				}
			}
		}
		/// <summary>
		/// Passes through the form container's error without the macro-level checks of
		/// ErrorMessage.
		/// </summary>
		public string FormError{ get{ return masterFormContainer1.FormError;	} }
		#endregion
		#region Resize and Move Event Handlers
		/// <summary>
		/// Puts the form container just right of the splitter and lets it fill the rest of the
		/// control: with the splitter at X 300, width 3 and a client size of 704 by 536, the
		/// container sits at X 303 and is 401 wide, and the first column gets 300 - 61 = 239.
		/// </summary>
		private void m_LayoutMasterFormContainer()
		{
			masterFormContainer1.Location = new System.Drawing.Point(
				splitter1.Location.X + splitter1.Width, masterFormContainer1.Location.Y);
			masterFormContainer1.Size = new System.Drawing.Size(
				this.ClientSize.Width - masterFormContainer1.Location.X, 
				this.ClientSize.Height - masterFormContainer1.Location.Y);

			// Keep size difference between the column width and the splitter position.
			listView1.Columns[0].Width = splitter1.Location.X - m_DiffColSizeSplitPos;
		}
		/// <summary>
		/// Runs the same layout as the Layout event so the container and column follow the
		/// splitter.
		/// </summary>
		private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			try
			{
				m_LayoutMasterFormContainer();
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "List handling failed.",
                   GetType().FullName, "private void splitter1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		/// <summary>
		/// Runs on every layout of the editor, such as a resize, to keep the container filling the
		/// right side.
		/// </summary>
		private void MasterMacroEditor_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			try
			{
				m_LayoutMasterFormContainer();
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "List handling failed.",
                   GetType().FullName, "private void MasterMacroEditor_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		#endregion
		#region Methods
		// Tries to select the specified commmand. If it is not contained the current selection
		// is left unchanged.
		public void SelectCommand(MasterDataGenericCommand cmd)
		{
			// Does nothing for a null command, when no macro is attached or while the macro is not
			// executable.
			if(cmd == null)
				return;
			if(m_Macro == null)
				return;

			if(m_Macro.IsMacroExecuteable == false)
				return;
			
			for(int i = 0; (i < listView1.Items.Count); i++)
			{
				// Rows are matched by reference; selecting the row leads to SelectedIndexChanged,
				// which shows the command.
				if(listView1.Items[i].Tag == cmd)
				{
					listView1.Items[i].Selected = true;
					listView1.Items[i].EnsureVisible();
					return;
				}
			}
		}
		/// <summary>
		/// Set and get the displayed macro. May be empty.
		/// </summary>
		public MasterDataMacro Macro
		{
			get{ return m_Macro; }
			set
			{
				// Setting the same macro again keeps the current selection and form.
				if((object)m_Macro == (object)value)
					return;

				// The field is set before the text box and the list are filled, because their
				// event handlers read m_Macro.
				m_Macro = value;
				masterFormContainer1.Command = null;
				listView1.Items.Clear();
				
				if(m_Macro != null)
				{
					// Setting the text raises TextChanged, which writes the same name back to the
					// macro and raises ContentChanged.
					textBox1.Text = (String)value.MacroDescription;
					textBox1.SelectAll();

					for(int i = 0; i < m_Macro.Count; i++)
					{	
						listView1.Items.Add(createListViewItem(m_Macro[i]));
					}

					if(listView1.Items.Count > 0)
					{
						// The first row is selected by default, and the loop below moves the
						// selection to the first invalid command if there is one.
						listView1.Items[0].Selected = true;
					}

					// Directly show the first invalid command.
					for(int i = 0; i < m_Macro.Count; i++)
					{	
						if(m_Macro[i].IsValid == false)
						{
							listView1.Items[i].EnsureVisible();
							listView1.Items[i].Selected = true;
							break;
						}
					}
				}
				// Runs for a null macro too, which disables every control.
				EnableControls();
			}
		}
		/// <summary>
		/// Called when this control becomes visible. Shows the selected command
		/// and sets the focus to the name box.
		/// </summary>
		private void MasterMacroEditor_VisibleChanged(object sender, EventArgs e)
		{
			// On becoming visible, scrolls to the selected row and moves the focus to the name
			// box.
			try
			{
				if(this.Visible == true)
				{
					if(listView1.SelectedItems.Count > 0)
					{
						listView1.SelectedItems[0].EnsureVisible();
					}
            
					textBox1.Focus();
					textBox1.Select();
				}
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "List handling failed.",
                   GetType().FullName, "private void MasterMacroEditor_VisibleChanged(object sender, EventArgs e)", 
                   Framework.EExceptionPriority.NORMAL); }
		}
		#endregion
		#region Keyboard Operations
		/// <summary>
		/// Handles shortcuts before the child controls see them; returning true consumes the key.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				if((listView1.Focused == true) && (listView1.SelectedItems.Count > 0))
				{
					// The index is read before removal so the same position can be selected again
					// afterwards.
					int selected_index = listView1.SelectedIndices[0];

					switch(keyData)
					{
						case Keys.Delete:
							// Null sender and arguments are passed because the remove handler does
							// not read them.
							m_btnRemove_Click(null, null);
							// Selects the row that took the removed one's place, or the last row
							// when the removed one was last.
							if(listView1.Items.Count > selected_index)
							{
								listView1.Items[selected_index].Selected = true;
							} 
							else if(listView1.Items.Count > 0)
							{
								listView1.Items[listView1.Items.Count - 1].Selected = true;						
							} 
							return true;

						// Control+Insert pastes, like Control+V.
						case Keys.Control|Keys.Insert:
							tryPasteCommand();
							return true;

						case Keys.Control|Keys.C:
							tryCopyCommand();
							return true;

						case Keys.Control|Keys.V:
							tryPasteCommand();
							return true;

						// Cut is a copy followed by a remove of the selected command.
						case Keys.Control|Keys.X:
							tryCopyCommand();
							m_btnRemove_Click(null, null);
							if(listView1.Items.Count > selected_index)
							{
								listView1.Items[selected_index].Selected = true;
							} 
							else if(listView1.Items.Count > 0)
							{
								listView1.Items[listView1.Items.Count - 1].Selected = true;						
							} 
							return true;
					}
				}
				else
				{
					// Return in the name box moves the focus to the I2C button instead of being
					// passed on.
					if(Keys.Return == keyData)
					{
						if(textBox1.Focused == true)
						{
							m_btnI2c.Focus();
							return true;
						}
					}
					else if((Keys.Control|Keys.S) == keyData)
					{
						// Save.
						Macro.Commit();
						// Control+S commits the macro and is consumed; it is handled only when the
						// list does not have the focus with a selection.
						return true;
					}
				}

				return base.ProcessCmdKey (ref msg, keyData);
			}
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Keyboard operation failed.",
                   GetType().FullName, "protected override bool ProcessCmdKey(ref Message msg, Keys keyData)", 
                   Framework.EExceptionPriority.HIGH);
				// After reporting the failure, the key still goes to the base handler.
				return base.ProcessCmdKey (ref msg, keyData);
			}
		}
		#endregion
		#region Operations: Copy, Paste
		/// <summary>
		/// This method tries to copy the currently selected item. It does not copy anything
		/// if there was nothing selected. The copied item is stored in the copy/paste buffer (an object in 
		/// the memory of the running instance).
		/// </summary>
		private void tryCopyCommand()
		{
			// Copies only when the list has the focus, a row is selected and the macro is
			// executable, then refreshes the menu so paste can become available.
			if((listView1.Focused == true) && (listView1.SelectedIndices.Count > 0) && (IsMacroValid == true))
			{
				MasterCommandClipboard.CopyMasterDataCommand(m_Macro[listView1.SelectedIndices[0]]);
				SetContextMenuEnabledStates();
			}
		}
		/// <summary>
		/// This method tries to paste the command from the copy/paste buffer (an object in the memory of the running 
		/// instance) and fails silently if there is no statement in the buffer.
		/// </summary>
		private void tryPasteCommand()
		{
			if(IsMacroValid == true)
			{
				// Returns null when the clipboard holds no command, and then nothing is added.
				MasterDataGenericCommand cmd = MasterCommandClipboard.PasteCommand();
				if(cmd != null)
				{
					// Change the description to be different from the original command.
					cmd.CommandDescription = cmd.CommandDescription + " (Copy)";

					// Because the description now ends in " (Copy)", for example "Read (Copy)", it
					// is not empty, so addNewCommand keeps it.
					addNewCommand(cmd);
				}
			}
		}
		private void m_menu_copy_Click(object sender, System.EventArgs e)
		{
			try { tryCopyCommand(); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Copy operation failed.",
                   GetType().FullName, "private void m_menu_copy_Click(object sender, EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}
		private void m_menu_paste_Click(object sender, System.EventArgs e)
		{
			try { tryPasteCommand(); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Paste operation failed.",
                   GetType().FullName, "private void m_menu_paste_Click(object sender, EventArgs e)", 
                   Framework.EExceptionPriority.HIGH); }
		}

		/// <summary>
		/// Recomputes the enabled items right before the menu opens.
		/// </summary>
		private void m_context_menu_Popup(object sender, System.EventArgs e)
		{
			try { SetContextMenuEnabledStates(); }
			catch(Exception x)
			{ Framework.ExceptionHandler(x, "Context menu cannot be displayed",
                   GetType().FullName, "private void m_context_menu_Popup(object sender, EventArgs e)", 
                   Framework.EExceptionPriority.NORMAL); }
		}

		/// <summary>
		/// The create and remove menu items forward to the button handlers, so they share the
		/// button's error handling.
		/// </summary>
		private void m_menu_new_i2c_Click(object sender, System.EventArgs e)
		{ m_btnI2c_Click(sender, e); }
		private void m_menu_new_dorlenex_Click(object sender, System.EventArgs e)
		{ m_btnDorlenex_Click(sender, e); }
		private void m_menu_new_smb_Click(object sender, System.EventArgs e)
		{ m_btnSmb_Click(sender, e); }
		private void m_menu_remove_Click(object sender, System.EventArgs e)
		{ m_btnRemove_Click(sender, e); }
        #endregion

        #region Context Menu
        /// <summary>
        /// Built in the constructor and attached to listView1 as its context menu.
        /// </summary>
        private System.Windows.Forms.MenuItem m_menu_copy;
		private System.Windows.Forms.MenuItem m_menu_paste;
		private System.Windows.Forms.MenuItem m_menu_new_i2c;
		private System.Windows.Forms.MenuItem m_menu_new_dorlenex;
		private System.Windows.Forms.MenuItem m_menu_new_smb;
		private System.Windows.Forms.MenuItem m_menu_remove;
		private System.Windows.Forms.ContextMenu m_context_menu;

		#endregion
		// Remembers whether the displayed command was valid when it was selected.
		private bool m_command_was_initially_valid;
	}
}
