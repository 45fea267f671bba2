/*
 * Abstract user control that tracks whether its document is dirty and relays change and selection
 * notifications to subscribers. Setting IsDocumentDirty to true raises MasterDataFormChangedEvent.
 * Subclasses supply the bus type setter and both selection handlers, and call the protected On
 * methods to raise the selection events.
 */
using System;
using System.Windows.Forms ;
using brabevex.I2cApi.DotNet.Board;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for MasterDataInputControl.
	/// </summary>
	public abstract class MasterDataInputControl : System.Windows.Forms.UserControl, IMasterDataInputControl
	{
		protected bool	m_documentDirty = false	;

		abstract public BusTypes BusType {set; }
		
		public virtual bool	IsDocumentDirty 
		{
			get { return m_documentDirty;	}
			set 
			{ 
				m_documentDirty = value ;
				// Every assignment of true raises the event, even when the flag was already true;
				// assigning false raises nothing.
				if ( m_documentDirty )
				{
					// document just changed, raise event
					OnMasterDataFormChangedEvent( EventArgs.Empty ) ;
				}
			}
		}

		#region MasterDataFormChanged

		// raise a changed event
		public virtual void	MasterDataFormChanged(object sender, System.EventArgs e)
		{
			// Writes the field rather than IsDocumentDirty, so no MasterDataFormChangedEvent is
			// raised here.
			m_documentDirty = true ;
		}

		public event EventHandler MasterDataFormChangedEvent;
		protected void OnMasterDataFormChangedEvent(EventArgs e) 
		{
			// With no subscribers the event is null, so nothing is raised.
			if (MasterDataFormChangedEvent != null) 
			{
				MasterDataFormChangedEvent(this, e);
			}
		}			
		#endregion MasterDataFormChanged
		
		public event MasterDataSetSelectionEventHandler MasterDataSetSelectionEvent;
		protected void OnMasterDataSetSelection(MasterDataSelectionEventArgs e) 
		{
			if (MasterDataSetSelectionEvent != null) 
			{
				MasterDataSetSelectionEvent(this, e);
			}
		}			
		public abstract void MasterDataSetSelection(object sender, MasterDataSelectionEventArgs e);
		
		public event MasterDataGetSelectionEventHandler MasterDataGetSelectionEvent;
		protected void OnMasterDataGetSelection(MasterDataSelectionEventArgs e) 
		{
			if (MasterDataGetSelectionEvent != null) 
			{
				MasterDataGetSelectionEvent(this, e);
			}
		}			
		public abstract void MasterDataGetSelection (object sender, MasterDataSelectionEventArgs e);
	}
}
