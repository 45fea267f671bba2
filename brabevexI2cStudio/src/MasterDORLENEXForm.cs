/*
 * A WinForms control that edits a MasterDataCommandDorlenex, a read or write of one value group on
 * an I2C device described by the command's CurrentDorlenexInfo. Setting DataCommand clears the
 * controls, fills in defaults on a command that has no group yet, and then refills the device
 * list, the value list, the get/set buttons and a scrolling panel with one DorlenexValueForm row
 * per value in the selected group. Each user edit is written back into m_command and reported
 * through OnDataChanged. InitializeComponent must run before InitializeForm, because
 * InitializeForm takes its selectors, radio buttons and panel from masterDORLENEXFormDefinitions1.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class MasterDORLENEXForm : MasterGenericCommandForm
	{
		/// <summary>
		/// Pairs the text shown in a combo box with the object it stands for; the combo box
		/// displays ToString, and the handlers read the address or value path back from Tag.
		/// </summary>
		private class ComboBoxItem
		{
			string m_name;
			object m_tag;
			
			public ComboBoxItem(string name, object tag)
			{
				m_name	= name;
				m_tag	= tag;
			}
			
			public object Tag
			{
				get { return m_tag; }
			}

			public override string ToString ()
			{
				return m_name;
			}
		}
			
		/// <summary>
		/// These two selectors, the two radio buttons and m_name point at controls that live inside
		/// masterDORLENEXFormDefinitions1 and textBox1, and InitializeForm assigns them.
		/// </summary>
		System.Windows.Forms.ComboBox m_device_selector;
		System.Windows.Forms.ComboBox m_value_selector;
		
		System.Windows.Forms.RadioButton m_direction_get;
		System.Windows.Forms.RadioButton m_direction_set;
		System.Windows.Forms.TextBox m_name;

		/// <summary>
		/// Holds the rows now shown in the submessage panel; FillValueFormPanel removes every row
		/// and adds back one per value in the group.
		/// </summary>
		ScrollFormController m_controller;
		/// <summary>
		/// Pool of DorlenexValueForm rows: new rows are added only when a group has more values
		/// than the pool holds, and the same rows are reused on later refills.
		/// </summary>
		ArrayList m_value_forms;
		MasterDataCommandDorlenex m_command;
	
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox m_field_name;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TreeView treeView1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox m_grp_values;
		private brabevex.I2cStudio.MasterDORLENEXFormDeviceSelector masterDORLENEXFormDeviceSelector1;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// Supplies the device and value selectors, the direction buttons and the submessage panel
		/// that InitializeForm picks out.
		/// </summary>
		private brabevex.I2cStudio.MasterDORLENEXFormDefinitions masterDORLENEXFormDefinitions1;

		public MasterDORLENEXForm ()
		{
			InitializeComponent();
			InitializeForm();
		}
		
		public override bool IsCommandTypeAccepted (MasterDataGenericCommand cmd)
		{
			return cmd is MasterDataCommandDorlenex;
		}

		protected override MasterDataGenericCommand DataCommand
		{
			get
			{
				return m_command;
			}
			set
			{
				// m_command stays null while the controls are refilled, so every event handler
				// fired by the refill returns at its null check instead of writing into the
				// command; it is assigned only at the end.
				m_command	= null;

				FillFormContent (null);
				
				if (value == null) return;

				// set default values for the given command
				InitializeCommand (value as MasterDataCommandDorlenex);
				
				// With an error message the command is kept but never shown: the form stays
				// cleared and disabled from FillFormContent(null), and the description box and
				// definitions are disabled too.
				if (value.ErrorMessage.Length == 0)
				{
					groupBox1.Enabled			= true;
					masterDORLENEXFormDefinitions1.Enabled	= true;
					
					FillFormContent (value as MasterDataCommandDorlenex);
					m_command	= value as MasterDataCommandDorlenex;
				}
				else
				{
					groupBox1.Enabled			= false;
					masterDORLENEXFormDefinitions1.Enabled	= false;
					
					m_command	= value as MasterDataCommandDorlenex;
				}
			}
		}
			
		
		

		/// <summary>
		/// Only acts on set commands; get commands keep their stored values. Each value in the
		/// selected group is reset: text-like types to an empty string, and INT and UINT to minimum
		/// divided by divider, so a minimum of 10 with a divider of 2 is stored as "5".
		/// NOT_SUPPORTED values are left unchanged.
		/// </summary>
		private void SetDefaultValues (MasterDataCommandDorlenex command)
		{
			if (command.IsSetCommand)
			{
			
				for (int i=0; i<command.SelectedGroup.Length; i++)
				{
					MasterDorlenexInfo.VALUE_TYPE type = command.CurrentDorlenexInfo.GetValueType (command.SelectedGroup[i]);
					
					switch (type)
					{
						case MasterDorlenexInfo.VALUE_TYPE.ARRAY:
							command[command.SelectedGroup[i]] = "";
							break;
						case MasterDorlenexInfo.VALUE_TYPE.INT:
							decimal div = command.CurrentDorlenexInfo.GetDivider(command.SelectedGroup[i]);
							decimal min = command.CurrentDorlenexInfo.GetMinimum(command.SelectedGroup[i]);
						
							decimal count = min/div;
						
							command[command.SelectedGroup[i]] = count.ToString();	
							break;
						case MasterDorlenexInfo.VALUE_TYPE.STRING:
							command[command.SelectedGroup[i]] = "";
							break;
						case MasterDorlenexInfo.VALUE_TYPE.ASCII:
							command[command.SelectedGroup[i]] = "";
							break;
						case MasterDorlenexInfo.VALUE_TYPE.TRIGGER:
							command[command.SelectedGroup[i]] = "";
							break;
						case MasterDorlenexInfo.VALUE_TYPE.UINT:
							decimal div2 = command.CurrentDorlenexInfo.GetDivider(command.SelectedGroup[i]);
							decimal min2 = command.CurrentDorlenexInfo.GetMinimum(command.SelectedGroup[i]);
						
							decimal count2 = min2/div2;
						
							command[command.SelectedGroup[i]] = count2.ToString();	
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Runs only for a command with no selected group while the info lists at least one device.
		/// It selects the group of the first device's first value, with index 0, and sets the
		/// direction from that value's access: GET and GET_SET give a get command, SET gives a set
		/// command, and NONE leaves the direction unchanged.
		/// </summary>
		private void InitializeCommand (MasterDataCommandDorlenex command)
		{
			if (command.SelectedGroup.Length == 0 && command.CurrentDorlenexInfo.Count > 0)
			{
				I2cAddress adr = (I2cAddress) command.CurrentDorlenexInfo[0];
				
				DorlenexValuePath[] values = command.CurrentDorlenexInfo.GetValues (adr, MasterDorlenexInfo.VALUE_ACCESS.NONE);
				
				if (values.Length > 0)
				{
					DorlenexValuePath[] group  = command.CurrentDorlenexInfo.GetGroup (values[0]);
					command.Address				= (I2cAddress) adr.Clone();
					command.SelectedGroup		= group;
					command.SelectedValue		= 0;
				
					MasterDorlenexInfo.VALUE_ACCESS access = command.CurrentDorlenexInfo.AllowedValueAccess (values[0]);
					// initialize get/set to a possible state
					switch (access)
					{
						case MasterDorlenexInfo.VALUE_ACCESS.GET:
							command.IsGetCommand = true;
							break;
						case MasterDorlenexInfo.VALUE_ACCESS.SET:
							command.IsSetCommand = true;
							break;
						case MasterDorlenexInfo.VALUE_ACCESS.GET_SET:
							command.IsGetCommand = true;
							break;
					}
				
					SetDefaultValues (command);
				}
			}
		}
		
		void InitializeForm ()
		{
			// extract controls to directly access them without pointing over the controls - directly!
			m_device_selector	= masterDORLENEXFormDefinitions1.DeviceSelector;
			m_value_selector	= masterDORLENEXFormDefinitions1.ValueSelector;
			
			m_name				= textBox1;
			
			// DropDownList stops the user from typing free text, so SelectedItem is either null or
			// one of the ComboBoxItem entries that the handlers cast.
			m_device_selector.DropDownStyle = ComboBoxStyle.DropDownList;
			m_value_selector.DropDownStyle	= ComboBoxStyle.DropDownList;
			
			// add listeners
			m_device_selector.SelectedIndexChanged	+= new EventHandler(m_device_selector_SelectedIndexChanged);
			m_value_selector.SelectedIndexChanged	+= new EventHandler(m_value_selector_SelectedIndexChanged);
			
			m_name.TextChanged += new EventHandler(m_name_TextChanged);
			
			m_direction_get	= masterDORLENEXFormDefinitions1.DirectionGet;
			m_direction_set	= masterDORLENEXFormDefinitions1.DirectionSet;
			m_direction_set.CheckedChanged += new EventHandler(m_direction_set_CheckedChanged);
			m_direction_get.CheckedChanged += new EventHandler(m_direction_get_CheckedChanged);
			
			// This fires m_direction_set_CheckedChanged, which returns at once because no command
			// is assigned yet.
			m_direction_set.Checked = true;
			
			m_controller = new ScrollFormController(masterDORLENEXFormDefinitions1.SubmessagePanel);
		
			m_value_forms = new ArrayList();
		
			// One three-column layout, with relative widths 80, 30 and 30, is shared by every
			// value row; it has to exist before FillValueFormPanel builds the first row.
			m_table_layout					= new TableColumnLayout (3, masterDORLENEXFormDefinitions1.SubmessagePanel);
			m_table_layout.SetColumnProperties (new SingleColumnLayoutProperties (SingleColumnLayoutProperties.ELayoutValueType.RELATIVE, 80),	0);
			m_table_layout.SetColumnProperties (new SingleColumnLayoutProperties (SingleColumnLayoutProperties.ELayoutValueType.RELATIVE, 30),	1);
			m_table_layout.SetColumnProperties (new SingleColumnLayoutProperties (SingleColumnLayoutProperties.ELayoutValueType.RELATIVE, 30),	2);
		}
		
		/// <summary>
		/// Enables only the directions the selected value allows. NONE is treated as get-only and
		/// SET as set-only, and either forces the matching button on; GET_SET enables both and
		/// keeps the current choice. Setting Checked here fires m_direction_set_CheckedChanged,
		/// which rebuilds the rows whenever a command is assigned.
		/// </summary>
		private void SetupDirectionSelector (MasterDataCommandDorlenex command, DorlenexValuePath path)
		{
			if (path == null)
			{
				m_direction_get.Enabled = false;
				m_direction_set.Enabled = false;
				
				return;
			}
			
			if (command.CurrentDorlenexInfo.AllowedValueAccess(path) == MasterDorlenexInfo.VALUE_ACCESS.NONE)
			{
				m_direction_get.Enabled = true;
				m_direction_set.Enabled = false;
				
				m_direction_get.Checked = true;
				
				return;
			}
			else if (command.CurrentDorlenexInfo.AllowedValueAccess(path) == MasterDorlenexInfo.VALUE_ACCESS.SET)
			{
				m_direction_set.Enabled = true;
				m_direction_get.Enabled = false;
				
				m_direction_set.Checked = true;
				
				return;
			}
			else if (command.CurrentDorlenexInfo.AllowedValueAccess(path) == MasterDorlenexInfo.VALUE_ACCESS.GET_SET)
			{
				m_direction_get.Enabled = true;
				m_direction_set.Enabled = true;

				return;
			}
		}
		
		// initiliazes every form control (master/value selection, ...)
		private void FillFormContent (MasterDataCommandDorlenex command)
		{
			// clear device and value selector
			m_device_selector.Items.Clear();
			// Clearing the lists and the text also raises change events; they do nothing while
			// m_command is null.
			m_value_selector.Items.Clear();
			
			// clear controller
			this.FillValueFormPanel (null, command);
			
			// set default values
			m_name.Text = "";
			
			if (command == null)
			{
				Enabled = false;
				
				return;
			}
			
			// The control is enabled only when the command carries no error message.
			if (command.ErrorMessage.Length > 0)
			{
				this.Enabled = false;
			}
			else
			{
				this.Enabled = true;
			}
			
			m_name.Text = command.CommandDescription;
			
			FillDeviceSelector (command);
			
			
			// The device is picked by address equality, and FillValueSelector must come after this
			// loop because it lists the values of whichever device is selected.
			for (int i=0; i<m_device_selector.Items.Count; i++)
			{
				ComboBoxItem item = (ComboBoxItem) m_device_selector.Items[i];
				
				brabevex.I2cApi.DotNet.I2cAddress adr = (brabevex.I2cApi.DotNet.I2cAddress) item.Tag;
				
				if (adr.Equals (command.Address))
				{
					m_device_selector.SelectedItem = item;
				}
			}
			
			FillValueSelector (command);
			
			if (command.SelectedGroup.Length > 0)
			{
				if (command.IsGetCommand)
				{
					m_direction_get.Checked = true;
					m_direction_set.Checked = false;
				}
				else
				{
					m_direction_get.Checked = false;
					m_direction_set.Checked = true;
				}
				
				// Selects the list entry equal to SelectedGroup[SelectedValue]. If nothing
				// matches, no value is selected and both direction buttons end up disabled.
				for (int i=0; i<m_value_selector.Items.Count; i++)
				{
					ComboBoxItem item = (ComboBoxItem) m_value_selector.Items[i];
					
					DorlenexValuePath path = (DorlenexValuePath) item.Tag;
					
					if (path.Equals (command.SelectedGroup[command.SelectedValue]))
					{
						m_value_selector.SelectedItem	= item;
					}
				}
				
			}
			
			if (m_value_selector.SelectedItem != null)
			{
				SetupDirectionSelector (command, (DorlenexValuePath) ((ComboBoxItem) m_value_selector.SelectedItem).Tag);
			}
			else
			{
				SetupDirectionSelector (command, null);
			}
			
			FillValueFormPanel (command.SelectedGroup, command);
		}
		
		
		// initializes the device selector
		private void FillDeviceSelector (MasterDataCommandDorlenex command)
		{
			m_device_selector.Items.Clear();

			// A null command leaves the list empty. Each entry is shown as "alias: device
			// (manufacturer)[address]", or without the "alias: " part when GetAlias returns null,
			// and carries a clone of the address as its tag.
			if (command != null)
			{
				for (int i=0; i<command.CurrentDorlenexInfo.Count; i++)
				{
					I2cAddress adr = (I2cAddress) command.CurrentDorlenexInfo[i].Clone();
					
					string manufact_name	= command.CurrentDorlenexInfo.GetManufacturerName (adr);
					string device_name		= command.CurrentDorlenexInfo.GetDeviceName (adr);
					string address			= MasterDataHexString.addressString (adr);
					string human_name		= command.CurrentDorlenexInfo.GetAlias (adr);
					string display_name		= "";
					
					if (human_name != null)
					{
						display_name = human_name + ": " + device_name + " (" + manufact_name + ")[" + address + "]";
					}
					else
					{
						display_name = "" + device_name + " (" + manufact_name + ")[" + address + "]";
					}
					
					ComboBoxItem item = new ComboBoxItem (display_name, adr);
						
					m_device_selector.Items.Add (item);
				}
			}
			
		}
		
		// initializes the value selector
		private void FillValueSelector (MasterDataCommandDorlenex command)
		{
			m_value_selector.Items.Clear();

			// Leaves the list empty when there is no command, no info or no selected device;
			// otherwise it lists every value path that GetValues returns for the selected address,
			// shown by its value name.
			if (command == null) return;
						
			if (command.CurrentDorlenexInfo == null) return;
			
			if (m_device_selector.SelectedItem == null) return;
			
			MasterDorlenexInfo info		= command.CurrentDorlenexInfo;
			ComboBoxItem master_box	= (ComboBoxItem) m_device_selector.SelectedItem;
			I2cAddress adr			= (I2cAddress) master_box.Tag;

			DorlenexValuePath[] values = new DorlenexValuePath[0];
				
			// extract all values of the slave
			values = info.GetValues (adr, MasterDorlenexInfo.VALUE_ACCESS.NONE);

			for (int i=0; i<values.Length; i++)
			{
				string name = command.CurrentDorlenexInfo.GetValueName (values[i]);
					
				ComboBoxItem item = new ComboBoxItem (name, values[i]);

				m_value_selector.Items.Add (item);
			}
		}
		
		private TableColumnLayout m_table_layout;




		// create the form depending on the selected value of the value selector (and on elements of the path of course)
		private void FillValueFormPanel (DorlenexValuePath[] group, MasterDataCommandDorlenex command)
		{
			// clear controller
			while (m_controller.Count > 0)
				m_controller.Remove(0);
			
			if (group != null)
			{
				// Grows the pool to the group size; each new row is 35 pixels high and reports
				// edits through form_DataChanged.
				while (m_value_forms.Count < group.Length)
				{
					DorlenexValueForm form	= new DorlenexValueForm (m_table_layout);
					form.Height			= 35;					
					form.DataChanged	+= new DorlenexValueForm.DataChangedEvent(form_DataChanged);
					
					m_value_forms.Add (form);
				}
				
				for (int i=0; i<group.Length; i++)
				{
					DorlenexValueForm form = (DorlenexValueForm) m_value_forms[i];

					// Only the final row of the group is flagged IsLastRow, so a group of three
					// marks just its third row.
					if (i < group.Length - 1)
					{
						form.IsLastRow = false;
					}
					else
					{
						form.IsLastRow = true;
					}
					
					m_controller.Add (form);
						
					string val_name = command.CurrentDorlenexInfo.GetValueName (group[i]);
					string unit		= command.CurrentDorlenexInfo.GetValueUnit(group[i]);
					
					// A unit of "V" turns the label "Voltage" into "Voltage (V)"; a null or empty
					// unit adds nothing.
					if (unit == null) // prevent overwriting of value name if NULL is returned because no unit is specified
					{
						unit = "";
					}
					else if (unit.Length > 0)
					{
						unit = " (" + unit + ")";
					}
					
					form.ValueName = val_name + unit;
					
					// Reused rows may still show the panel from an earlier group, so every panel
					// is hidden before one is picked.
					form.HideAllPanels ();
					
					form.Reference = group[i];
					
					// A get on a NONE or GET_SET value, a set on a NONE value and a get on a SET
					// value each show only an info text. Every other combination shows an editor
					// chosen by the value type.
					if (command.IsGetCommand && command.CurrentDorlenexInfo.AllowedValueAccess (group[i]) == MasterDorlenexInfo.VALUE_ACCESS.NONE)
					{
						form.ShowInfoPanel ();
						form.InfoText = "READ OPERATION";
					}
					else if (command.IsGetCommand && command.CurrentDorlenexInfo.AllowedValueAccess (group[i]) == MasterDorlenexInfo.VALUE_ACCESS.GET_SET)
					{
						form.ShowInfoPanel ();
						form.InfoText = "READ OPERATION";
					}
					else if ( command.IsSetCommand && command.CurrentDorlenexInfo.AllowedValueAccess (group[i]) == MasterDorlenexInfo.VALUE_ACCESS.NONE)
					{
						form.ShowInfoPanel ();
						form.InfoText = "READ ONLY VALUE. TRANSMITTED DATA WILL NOT BE CONSIDERED BY THE DEVICE.";
					}
					else if (command.IsGetCommand && command.CurrentDorlenexInfo.AllowedValueAccess (group[i]) == MasterDorlenexInfo.VALUE_ACCESS.SET)
					{
						form.ShowInfoPanel ();
						form.InfoText = "WRITE ONLY VALUE. READ RESULTS WILL BE UNDEFINED!";
					}
					else
					{
						switch (command.CurrentDorlenexInfo.GetValueType (group[i]))
						{
							case MasterDorlenexInfo.VALUE_TYPE.NOT_SUPPORTED:
								// continue skips the rest of this row, which stays in the
								// controller with all its panels hidden.
								continue;

							case MasterDorlenexInfo.VALUE_TYPE.ARRAY:
								form.ShowStringPanel ();
								form.StringControlText = command[group[i]];
								
								break;
								
							case MasterDorlenexInfo.VALUE_TYPE.INT:
								FillNumericForm (command, group[i], form);

								break;
								
							case MasterDorlenexInfo.VALUE_TYPE.STRING:
								form.ShowStringPanel ();
								form.StringControlText = command[group[i]];
								
								break;
								
							case MasterDorlenexInfo.VALUE_TYPE.ASCII:
								form.ShowCharacterPanel ();
								form.CharacterControlText = command[group[i]] ;
								
								break;
								
							case MasterDorlenexInfo.VALUE_TYPE.TRIGGER:
								form.ShowInfoPanel ();
								form.InfoText = "TRIGGER";
								
								break;
								
							case MasterDorlenexInfo.VALUE_TYPE.UINT:
								FillNumericForm (command, group[i], form);
							
								break;
						}
					}
				}
			}			
		}
		
		// sets value control parameters for an assigned value set - depending on assigned state
		private void FillNumericForm (MasterDataCommandDorlenex command, DorlenexValuePath val, DorlenexValueForm form)
		{
			// The stored string is parsed as a decimal, so "5" calls SetValues with 5. A missing
			// or unparseable value throws, the exception is swallowed, and SetValues is not
			// called.
			form.ShowNumericPanel ();

			ValueSet set		= command.CurrentDorlenexInfo.GetValueSet (val);
			
			try
			{
				string val_name_str = command[val];
		
				decimal val_name = decimal.Parse (val_name_str);

				form.NumericValueControl.SetValues (set, val_name);
			}
			catch {}
		}

		//
		// event handlers
		//

		private void m_device_selector_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_command == null) return;
				
				// Setting SelectedIndex to 0 raises m_value_selector_SelectedIndexChanged, which
				// stores the new group and rebuilds the rows before the command's address is
				// updated below.
				FillValueSelector (m_command);
					
				if (m_value_selector.Items.Count > 0)
					m_value_selector.SelectedIndex = 0;
				
				ComboBoxItem master_item = (ComboBoxItem) m_device_selector.SelectedItem;
				I2cAddress master_adr	=	(I2cAddress) master_item.Tag;
			
				m_command.Address = (I2cAddress) master_adr.Clone();
				
				OnDataChanged ();
			}
			catch (Exception ex)
			{
				Framework.ExceptionHandler ( ex, "Data update failed.", GetType().FullName, "private void m_device_selector_SelectedIndexChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}

		private void m_value_selector_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_command == null) return;

				ComboBoxItem item = (ComboBoxItem) m_value_selector.SelectedItem;
					
				DorlenexValuePath val_path		=	(DorlenexValuePath) item.Tag;
				DorlenexValuePath[] group	=	m_command.CurrentDorlenexInfo.GetGroup (val_path);
					
				// Finds the chosen value's position within its group: picking b from the group [a,
				// b, c] stores SelectedValue 1.
				int group_selected = 0;
				for (int i=0; i<group.Length; i++)
				{
					if (group[i].Equals(val_path))
					{
						group_selected = i;
					}
				}

				m_command.SelectedGroup	= group;
				m_command.SelectedValue	= group_selected;
				
				// Defaults are reset before the rows are rebuilt, so a set command shows the fresh
				// defaults and not the values of the previous group.
				SetDefaultValues (m_command);

				SetupDirectionSelector (m_command, val_path);

				FillValueFormPanel (group, m_command);
				
				OnDataChanged ();
			}
			catch (Exception ex)
			{
				Framework.ExceptionHandler ( ex, "Data update failed.", GetType().FullName, "private void m_value_selector_SelectedIndexChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}
		
		
		private void m_name_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_command == null) return;
				
				m_command.CommandDescription	= m_name.Text;

				OnDataChanged ();
			}
			catch (Exception ex)
			{
				Framework.ExceptionHandler ( ex, "Data update failed.", GetType().FullName, "private void m_name_TextChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}


		private void form_DataChanged(DorlenexValueForm sender)
		{
			try
			{
				if (m_command == null) return;
				
				// Copies the edited row back by value type; numeric rows are stored as the
				// decimal's string, and TRIGGER and NOT_SUPPORTED store nothing but still raise
				// OnDataChanged.
				switch (m_command.CurrentDorlenexInfo.GetValueType (sender.Reference))
				{
					case MasterDorlenexInfo.VALUE_TYPE.ARRAY:
						m_command[sender.Reference] = sender.StringControlText;
						break;
								
					case MasterDorlenexInfo.VALUE_TYPE.INT:
						m_command[sender.Reference] = sender.NumericValueControl.Value.ToString();
						break;
								
					case MasterDorlenexInfo.VALUE_TYPE.STRING:
						m_command[sender.Reference] = sender.StringControlText;
						break;
								
					case MasterDorlenexInfo.VALUE_TYPE.ASCII:
						m_command[sender.Reference] = sender.CharacterControlText;
						break;
								
					case MasterDorlenexInfo.VALUE_TYPE.UINT:
						m_command[sender.Reference] = sender.NumericValueControl.Value.ToString();
						break;

					case MasterDorlenexInfo.VALUE_TYPE.TRIGGER:
						break;
								
					case MasterDorlenexInfo.VALUE_TYPE.NOT_SUPPORTED:
						break;
				}
				
				OnDataChanged ();
			}
			catch (Exception ex)
			{
				Framework.ExceptionHandler ( ex, "Data update failed.", GetType().FullName, "private void form_DataChanged(DorlenexValueForm sender)", Framework.EExceptionPriority.HIGH);
			}
		}
		

		private void m_direction_set_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (m_command == null) return;

				// An unchecked set button turns the command into a get. The rows are rebuilt
				// because their info texts and editors depend on the direction.
				m_command.IsSetCommand	= m_direction_set.Checked;

				this.SetDefaultValues (m_command);
				this.FillValueFormPanel (m_command.SelectedGroup, m_command);

				OnDataChanged ();
			}
			catch (Exception ex)
			{
				Framework.ExceptionHandler ( ex, "Data update failed.", GetType().FullName, "private void m_direction_set_CheckedChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}
		

		private void m_direction_get_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Reports only the command's own error message and reads m_command without a null check.
		/// </summary>
		public override string FormError 
		{
			get
			{
				return m_command.ErrorMessage;
			}		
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
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.m_field_name = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.m_grp_values = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.masterDORLENEXFormDeviceSelector1 = new brabevex.I2cStudio.MasterDORLENEXFormDeviceSelector();
			this.masterDORLENEXFormDefinitions1 = new brabevex.I2cStudio.MasterDORLENEXFormDefinitions();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.textBox1);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 40);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Description";
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBox1.Location = new System.Drawing.Point(3, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(498, 20);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "textBox1";
			// 
			// m_field_name
			// 
			this.m_field_name.Location = new System.Drawing.Point(0, 0);
			this.m_field_name.Name = "m_field_name";
			this.m_field_name.TabIndex = 0;
			this.m_field_name.Text = "";
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.TabIndex = 0;
			this.splitter1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Location = new System.Drawing.Point(0, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// treeView1
			// 
			this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeView1.ImageIndex = -1;
			this.treeView1.Location = new System.Drawing.Point(3, 16);
			this.treeView1.Name = "treeView1";
			this.treeView1.SelectedImageIndex = -1;
			this.treeView1.Size = new System.Drawing.Size(194, 389);
			this.treeView1.TabIndex = 0;
			// 
			// m_grp_values
			// 
			this.m_grp_values.Location = new System.Drawing.Point(0, 0);
			this.m_grp_values.Name = "m_grp_values";
			this.m_grp_values.TabIndex = 0;
			this.m_grp_values.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Location = new System.Drawing.Point(0, 0);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			// 
			// masterDORLENEXFormDeviceSelector1
			// 
			this.masterDORLENEXFormDeviceSelector1.Location = new System.Drawing.Point(0, 0);
			this.masterDORLENEXFormDeviceSelector1.Name = "masterDORLENEXFormDeviceSelector1";
			this.masterDORLENEXFormDeviceSelector1.Size = new System.Drawing.Size(488, 88);
			this.masterDORLENEXFormDeviceSelector1.TabIndex = 0;
			// 
			// masterDORLENEXFormDefinitions1
			// 
			this.masterDORLENEXFormDefinitions1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.masterDORLENEXFormDefinitions1.Location = new System.Drawing.Point(0, 40);
			this.masterDORLENEXFormDefinitions1.Name = "masterDORLENEXFormDefinitions1";
			this.masterDORLENEXFormDefinitions1.Size = new System.Drawing.Size(504, 408);
			this.masterDORLENEXFormDefinitions1.TabIndex = 1;
			// 
			// MasterDORLENEXForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.masterDORLENEXFormDefinitions1);
			this.Controls.Add(this.groupBox1);
			this.Name = "MasterDORLENEXForm";
			this.Size = new System.Drawing.Size(504, 448);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
