/*
 * Hosts an embedded MasterI2cForm4 as an editor for I2c commands, taking over its description box,
 * its four buttons and its submessage panel. A submessage controller wraps that panel and holds
 * the current command. Button clicks, shortcut keys and controller events edit the command through
 * the controller, then recompute button states and raise OnDataChanged. Assigning DataCommand
 * loads a command and validates it. A non-empty submessage error disables all buttons and the
 * description box.
 */
namespace brabevex.I2cStudio
{
	# region import statements
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	# endregion

	/// <summary>
	/// Summary description for MasterI2cForm4Bottom.
	/// </summary>
	public class MasterI2cForm4Bottom : MasterGenericCommandForm
	{
		# region member variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private TextBox m_txt_description;
		private ISubmessageFormController m_submessage_controller;
		private Button m_btn_add;
		private Button m_btn_remove;
		private Button m_btn_move_up;
		private Button m_btn_move_down;
		private System.Windows.Forms.GroupBox m_pnl_buttons;
		private brabevex.I2cStudio.MasterI2cForm4 masterI2cForm41;
		# endregion

		# region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		# endregion

		# region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.masterI2cForm41 = new MasterI2cForm4();
			this.SuspendLayout();
			// 
			// masterI2cForm41
			// 
			this.masterI2cForm41.Dock = System.Windows.Forms.DockStyle.Fill;
			this.masterI2cForm41.Location = new System.Drawing.Point(0, 0);
			this.masterI2cForm41.Name = "masterI2cForm41";
			this.masterI2cForm41.Size = new System.Drawing.Size(328, 336);
			this.masterI2cForm41.TabIndex = 0;
			// 
			// MasterI2cForm4Bottom
			// 
			this.Controls.Add(this.masterI2cForm41);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "MasterI2cForm4Bottom";
			this.Size = new System.Drawing.Size(328, 336);
			this.ResumeLayout(false);

		}
		# endregion

		# region constructors and initialization

		public MasterI2cForm4Bottom()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// These fields are aliases for controls owned by the child form, so they can only be
			// read after InitializeComponent has created masterI2cForm41.
			m_txt_description = this.masterI2cForm41.m_name;
			m_btn_add = this.masterI2cForm41.m_btn_add;
			m_btn_remove = this.masterI2cForm41.m_btn_remove;
			m_btn_move_up = this.masterI2cForm41.m_btn_move_up;
			m_btn_move_down = this.masterI2cForm41.m_btn_move_down;
			m_pnl_buttons = this.masterI2cForm41.m_button_group;
			
			// The controller is created before any handler is attached, so every handler below can
			// rely on m_submessage_controller being set.
			m_submessage_controller = new I2cSubmessageFormController(this.masterI2cForm41.m_submessage_panel);

			# region register events
			m_submessage_controller.SubmessageChanged += new SubmessageChangedEvent(m_submessage_controller_SubmessageChanged);
			m_txt_description.TextChanged += new EventHandler(m_txt_command_TextChanged);
			m_btn_add.Click += new EventHandler(m_btn_add_Click);
			m_btn_remove.Click += new EventHandler(m_btn_remove_Click);
			m_btn_move_up.Click += new EventHandler(m_btn_moveup_Click);
			m_btn_move_down.Click += new EventHandler(m_btn_move_down_Click);
			m_submessage_controller.SubmessageSelectionChanged += new SubmessageSelectionChangedEvent(m_submessage_controller_SubmessageSelectionChanged);
			# endregion
		}
		# endregion

		# region helpers
		/// <summary>
		/// Returns true only when a command is loaded and its ErrorMessage is empty. As a side
		/// effect it sets AllowEdit on each submessage: if the command has an error, only
		/// submessages with their own error stay editable. For example, with three submessages
		/// where only the second has an error, AllowEdit becomes false, true, false. Without an
		/// error, all of them become editable.
		/// </summary>
		private bool IsCommandValid()
		{
			if (m_submessage_controller.Command == null)
				return false;

			string error_message = m_submessage_controller.Command.ErrorMessage;

			if (error_message.Length > 0) // does AllowEdit on the submessages, too
			{
				for (int i = 0; i < m_submessage_controller.Command.Count; i++)
				{
					bool allow_edit = false;
					if (m_submessage_controller.Command[i].ErrorMessage.Length > 0)
						allow_edit = true;
					// perform update, if necessary, after submessage command has been validated
					if (m_submessage_controller.Command[i].AllowEdit != allow_edit)
						m_submessage_controller.Command[i].AllowEdit = allow_edit;
				}
			}
			else
			{
				for (int i = 0; i < m_submessage_controller.Command.Count; i++)
				{
					if (!m_submessage_controller.Command[i].AllowEdit)
						m_submessage_controller.Command[i].AllowEdit = true;
				}
			}

			if (error_message.Length > 0)
			{
				m_txt_description.Enabled = false;
			}
			else
			{
				m_txt_description.Enabled = true;
			}

			return error_message.Length == 0;
		}

		/// <summary>
		/// Runs IsCommandValid first, so its AllowEdit updates happen on every refresh. The final
		/// assignment to the description box then overrides the state that IsCommandValid set, so
		/// that box follows only the submessage error.
		/// </summary>
		private void SetButtonEnabledStates()
		{
			if (m_submessage_controller.Command == null)
			{
				m_btn_add.Enabled = false;
				m_btn_move_up.Enabled = false;
				m_btn_move_down.Enabled = false;
				m_btn_remove.Enabled = false;
				return;
			}

			bool command_is_valid = this.IsCommandValid();
			int row = m_submessage_controller.SelectedIndex;
			int num_submessages = m_submessage_controller.Command.Count;

			bool message_position_is_error_free = m_submessage_controller.SubmessageError.Length == 0;
			// Move up needs a selected row that is not the first; move down needs one that is not
			// the last. For three rows with row 0 selected, up is off and down is on; with row 2
			// selected it is the reverse.
			bool move_up_active = row > 0 && row < num_submessages;
			bool move_down_active = row >= 0 && row < num_submessages - 1;
			// Despite its name, this value drives the remove button. It needs a valid selection
			// and more than one submessage, so the last remaining submessage cannot be removed
			// with the button.
			bool add_is_active = row >= 0 && row < num_submessages && num_submessages > 1;
		
			this.m_btn_add.Enabled =				message_position_is_error_free && command_is_valid;
			this.m_btn_move_up.Enabled =			message_position_is_error_free && move_up_active;
			this.m_btn_move_down.Enabled =			message_position_is_error_free && move_down_active;
			this.m_btn_remove.Enabled =				message_position_is_error_free && add_is_active;
			this.m_txt_description.Enabled=			message_position_is_error_free;
		}
		# endregion

		# region eventHandlers
		private void m_txt_command_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The comparison skips the write when the text already matches. Because of this,
				// loading a command through DataCommand, which assigns the same text, does not
				// mark the data as changed.
				if (m_submessage_controller.Command != null && !m_submessage_controller.Command.CommandDescription.Equals(m_txt_description.Text))
				{
					m_submessage_controller.Command.CommandDescription = m_txt_description.Text;
					SetButtonEnabledStates();
					OnDataChanged();
				}
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Data update failed.", GetType().FullName, "private void m_txt_command_TextChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}

		private void m_btn_add_Click(object sender, EventArgs e)
		{
			try
			{
				// Inserts after the selected row, or appends when nothing is selected (index below
				// zero). For example, with row 2 selected the new row goes to 3; with no selection
				// and four rows it goes to 4. The new row is then selected.
				int insert_location = 0;
				if (m_submessage_controller.SelectedIndex >= 0)
				{
					insert_location = m_submessage_controller.SelectedIndex + 1;
				}
				else
				{
					insert_location = m_submessage_controller.Command.Count;
				}
				m_submessage_controller.InsertSubmessageAt(insert_location);
		
				m_submessage_controller.SelectedIndex = insert_location;
				SetButtonEnabledStates();
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Failed to add a new item.", GetType().FullName, "private void m_btn_add_Click(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}		
		}

		private void m_btn_remove_Click(object sender, EventArgs e)
		{     
			try
			{
				// Passes whatever index is selected. The remove button is only enabled when that
				// index lies inside the list and more than one row exists.
				m_submessage_controller.RemoveSubmessageAt(m_submessage_controller.SelectedIndex);
				SetButtonEnabledStates();
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Removing failed.", GetType().FullName, "private void m_btn_remove_Click(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}

		private void m_btn_move_down_Click(object sender, EventArgs e)
		{
			try
			{
				int pos = m_submessage_controller.SelectedIndex;
				// A negative index means no row is selected, so there is nothing to move.
				if (pos < 0)
					return;
				if (pos < m_submessage_controller.Command.Count - 1)
				{
					// Moving down is expressed as MoveSubmessageUp on the row below, followed by
					// selecting pos + 1. For example, with pos 1 the call is MoveSubmessageUp(2)
					// and the selection becomes 2.
					m_submessage_controller.MoveSubmessageUp(pos + 1);
					m_submessage_controller.SelectedIndex = pos + 1;
					SetButtonEnabledStates();
					OnDataChanged();
				}
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Move operation failed.", GetType().FullName, "private void m_btn_move_down_Click(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}

		private void m_btn_moveup_Click(object sender, EventArgs e)
		{
			try
			{
				int pos = m_submessage_controller.SelectedIndex;
				// Row 0 is never passed to MoveSubmessageUp. For pos 3 the selection becomes 2.
				if (pos > 0)
				{
					m_submessage_controller.MoveSubmessageUp(pos);
					m_submessage_controller.SelectedIndex = pos - 1;
					SetButtonEnabledStates();
					OnDataChanged();
				}
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Move operation failed.", GetType().FullName, "private void m_btn_moveup_Click(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}
		# endregion

		# region accessibility functions

		public override bool IsCommandTypeAccepted(MasterDataGenericCommand cmd)
		{
			// Only MasterDataCommandI2c is accepted, which matches the cast in the DataCommand
			// setter. Any other non-null type would throw InvalidCastException there.
			return cmd is MasterDataCommandI2c;
		}

		public override void CommandLabelIsModified()
		{
			// Assigning the text raises TextChanged, but the handler finds equal strings and does
			// not write back.
			m_txt_description.Text = m_submessage_controller.Command.CommandDescription;
		}

		protected override MasterDataGenericCommand DataCommand
		{
			get
			{
				return m_submessage_controller.Command;
			}
			set
			{
				// A null value is allowed. The description text is then left as it was, and
				// SetButtonEnabledStates disables all four buttons.
				m_submessage_controller.Command = (MasterDataCommandI2c)value;
				if (value != null)
					m_txt_description.Text = value.CommandDescription;
				this.IsCommandValid();
				SetButtonEnabledStates();
			}
		}
		# endregion

		# region overrides

		/// <summary>
		/// Ctrl+A, Ctrl+R and Ctrl+M are consumed by returning true even when their button is
		/// disabled, so child controls never receive them. Move down has no shortcut. Other keys,
		/// and any key whose handling threw, fall through to the base class.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// CTRL + A : add row
				if (((Keys.A | Keys.Control) == keyData))
				{
					if (this.m_btn_add.Enabled)
						m_btn_add_Click(m_btn_add, null);
					return true;
				}

				// CTRL + R : remove row
				if (((Keys.R | Keys.Control) == keyData))
				{
					if (this.m_btn_remove.Enabled)
					{
						// Focus moves to the remove button before the row is removed.
						m_btn_remove.Focus();
						m_btn_remove_Click(m_btn_remove, null);
					}
					return true;
				}

				// CTRL + M : move up
				if (((Keys.M | Keys.Control) == keyData))
				{
					if (this.m_btn_move_up.Enabled)
						m_btn_moveup_Click(m_btn_move_up, null);
					return true;
				}
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Keyboard operation failed.", GetType().FullName, "protected override bool ProcessCmdKey(ref Message msg, Keys keyData)", Framework.EExceptionPriority.HIGH);				
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}
		# endregion

		#region SubmessageChangedEvents
		/// <summary>
		/// Any submessage edit refreshes the button states and marks the data as changed, whereas a
		/// selection change below only refreshes the states.
		/// </summary>
		private void m_submessage_controller_SubmessageChanged(MasterDataCommandSubmessage message)
		{
			try
			{
				SetButtonEnabledStates();
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Data update failed.", GetType().FullName, "private void m_submessage_controller_SubmessageChanged(MasterDataCommandSubmessage message)", Framework.EExceptionPriority.HIGH);
			}
		}

		private void m_submessage_controller_SubmessageSelectionChanged()
		{
			try
			{
				SetButtonEnabledStates();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Row selection failed.", GetType().FullName, "private void m_submessage_controller_SubmessageSelectionChanged()", Framework.EExceptionPriority.HIGH);
			}
		}
		#endregion

		// first iteration of form error mechanism -------------------------
		public override string FormError
		{
			// This is the same string that SetButtonEnabledStates checks; when it is non-empty,
			// the buttons and the description box are disabled.
			get { return m_submessage_controller.SubmessageError; }
		}
		// ------------------------------------------------------------------
	}
}
