/*
 * Connects a MasterDataCommandI2c to an AdvancedListerControl placed in the given panel, and
 * serves as that lister's parser, so the lister calls back here to create and fill its rows. Each
 * row is a SubmessageElement, and an edit in any row is passed on as SubmessageChanged with the
 * edited submessage. Setting Command resets the lister's element count, so its rows are rebuilt
 * from the new command.
 */
using System;
using System.Windows.Forms;

using brabevex.I2cStudio.InputControls.MasterController;
namespace brabevex.I2cStudio
{
	public class I2cSubmessageFormController2 : ISubmessageFormController, AdvancedListerParser
	{
		private MasterDataCommandI2c m_command;
		private AdvancedListerControl m_advanced_lister;

		public I2cSubmessageFormController2(Panel panel) 
		{		
			// The lister is given this controller as its parser, so it calls CreateElement and
			// FillElement below.
			this.m_advanced_lister = new AdvancedListerControl(this);
			this.m_advanced_lister.Dock = DockStyle.Fill;
			this.m_advanced_lister.Buffering = false;
			this.m_advanced_lister.KeyboardSupport = false;
			panel.Controls.Add(this.m_advanced_lister);
		}

		#region ISubmessageFormController Members

		public event SubmessageChangedEvent SubmessageChanged;

		public event SubmessageSelectionChangedEvent SubmessageSelectionChanged;

		public void InsertSubmessageAt(int index)
		{

		}

		public void RemoveSubmessageAt(int index)
		{

		}

		public void MoveSubmessageUp(int index)
		{

		}

		public string SubmessageError
		{
			get 
			{
				// Without a command there is nothing to report, so an empty message is returned
				// instead of reading ErrorMessage.
				if (m_command == null) return "";
				else 
				{
					if (this.m_command.ErrorMessage.Length > 0)
						return m_command.ErrorMessage;
					else return "";
				}
			}
		}

		public int SelectedIndex
		{
			get {return -1;}
			set {}
		}

		public MasterDataCommandI2c Command
		{
			get {return this.m_command;}    
			set 
			{
				// This branch handles a switch to a different non-null command. Assigning the same
				// instance again matches no branch, so the rows are left as they are.
				if ((this.m_command != null && value != null)&& !object.ReferenceEquals(this.m_command, value))
				{
					this.m_command = value;
					// The count drops to zero before the new count is set. This way the count
					// changes even when both commands hold the same number of submessages, for
					// example 3 and 3.
					this.m_advanced_lister.ElementCount = 0;
					this.m_advanced_lister.ElementCount = this.m_command.Count;
				}
				else if (this.m_command == null && value != null)
				{
					this.m_command = value;
					this.m_advanced_lister.ElementCount = 0;
					this.m_advanced_lister.ElementCount = this.m_command.Count;
				}
				else if (this.m_command != null && value == null)
				{
					// Clearing the command leaves the lister with no rows.
					this.m_command = value;
					this.m_advanced_lister.ElementCount = 0;
				}
			}
		}

		#endregion

		#region AdvancedListerParser Members

		public ListerElement CreateElement() 
		{
			SubmessageElement element = new SubmessageElement();
			// Every new row hooks its form's RowContentChanged to the forwarding handler, so an
			// edit in any row reaches SubmessageChanged.
			element.SubmessageControl.RowContentChanged += new SubmessageForm.RowContentChangedEvent(this.SubmessageControl_RowContentChanged);
			return element;
		}

		public void FillElement(int msg_index,ListerElement element) 
		{
			// Every row gets the fixed height of 100, and VirtualHeight is written only when it
			// differs from that.
			int height = this.GetNeededElementHeight(msg_index, this.m_advanced_lister.Width);
			if(element.VirtualHeight != height)
				element.VirtualHeight = height;
			element.Index = msg_index;
			SubmessageElement submessage_element = (SubmessageElement)element;
			// The cast relies on the element having come from CreateElement.
			submessage_element.SubmessageControl.SetSubmessage(m_command[msg_index],msg_index);			
		}


		public int GetNeededElementHeight(int msg_index,int width) 
		{
			return 100;
		}

		private void RowContentChanged(SubmessageForm sender)
		{

		}
		private void SubmessageControl_RowContentChanged(SubmessageForm sender)
		{
			// The event is raised only when it has at least one subscriber.
			if (SubmessageChanged != null) 
			{
				this.SubmessageChanged(sender.Submessage);
			}
		}
		#endregion
	}
}
