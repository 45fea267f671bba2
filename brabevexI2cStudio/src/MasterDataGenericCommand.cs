/*
 * Gives message commands a shared edit cycle. The description setter and changes to subclass data
 * mark the command as modified, Commit stores the current state as the new restore point, and
 * RollBack returns to it. Subclasses supply the data half through CommitData, RollBackData and
 * IsDataModified, and also provide copying and serialization. The context fields are set from
 * outside, and SetDorlenexInfo also moves the subscription to mapping-change events onto the new
 * info.
 */
#region Namespaces
using System;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet.Board ;
using brabevex.I2cApi.DotNet;
using System.Windows.Forms;
using brabevex.I2cStudio ;
#endregion
namespace brabevex.I2cStudio { 
  /// <summary>
  /// Base class for message commands. It tracks edits to the description and to subclass data, and
  /// commits or rolls both back together. Hardware, bus type and DORLENEX info are marked NonSerialized
  /// and are supplied through the Set methods.
  /// </summary>
  public abstract class MasterDataGenericCommand : IDataChangeTracker , ISerializable
  {
      [NonSerialized]
      private HardwareInfo m_hardware_info;
      [NonSerialized]
      private BusTypes m_bus_type;

      public abstract string MessageTypeName { get;}

	  private bool m_is_modified;
	  private string m_command_description;

	  protected abstract void CommitData();
		
	  protected abstract void RollBackData();

	  protected abstract bool IsDataModified
      { 
		  get;
	   }

      private string m_backup_command_description;

      [NonSerialized]
      private MasterDorlenexInfo m_dorlenex_info;

      public HardwareInfo CurrentHardwareInfo 
      {
          get 
          {
              return m_hardware_info;
          }
      }

      public BusTypes CurrentBusType
      {
          get
          {
              return m_bus_type;
          }
      }

      public MasterDorlenexInfo CurrentDorlenexInfo 
      {
          get 
          {
              return m_dorlenex_info;
          }
      
      }

      public abstract MasterDataGenericCommand CreateCopy();

      public virtual void SetHardwareInfo(HardwareInfo hw)
      {
          m_hardware_info = hw;
      }

      public virtual void SetBusType(BusTypes bt)
      {
          m_bus_type = bt;
      }

      protected abstract void DorlenexMappingChangedHandler(brabevex.I2cApi.DotNet.DorlenexMap.Entry old_entry, brabevex.I2cApi.DotNet.DorlenexMap.Entry new_entry);
 
	public virtual void SetDorlenexInfo(MasterDorlenexInfo info) 
	{
	    // Detaching from the old info first keeps the handler from firing for a map this command
	    // no longer uses; passing null only detaches.
	    if (m_dorlenex_info != null) 
		{
		    m_dorlenex_info.DorlenexMappingChanged -= new MasterDorlenexInfo.DorlenexMappingChangedEvent(DorlenexMappingChangedHandler);
		}
		m_dorlenex_info = info;
		if (m_dorlenex_info != null) 
		{
		    m_dorlenex_info.DorlenexMappingChanged += new MasterDorlenexInfo.DorlenexMappingChangedEvent(DorlenexMappingChangedHandler);
		}
	}
 
      public MasterDataGenericCommand()
      {
      }

	  public virtual bool IsValid
	  {
		  get
		  {
		      return true;
		  }
	  }

	  public string CommandDescription
	  {
		  get
		  {
		      return m_command_description;
		  }
		  set
		  {
		      // Assigning the same string leaves the modified flag untouched, so only real changes
		      // count as edits.
		      if (m_command_description != value)
		      {
		          m_is_modified = true;
		          m_command_description = value;
		      }
		  }
	  }

	  public void Commit()
	  {
	      m_backup_command_description = this.CommandDescription;
		  CommitData();
		  m_is_modified = false;
	  }

	  public void RollBack()
	  {
          // Going through the setter may set m_is_modified, which is why the flag is cleared last.
          // Before any Commit the backup is null, so the description becomes null.
          this.CommandDescription = m_backup_command_description;
		  RollBackData();
		  m_is_modified = false;
	  }


	  public bool IsModified
	  {
		  get
		  {
		      // True if either the description or the subclass data changed since the last Commit
		      // or RollBack.
		      return m_is_modified || IsDataModified;
		  }
	  }
      
      public abstract void GetObjectData(SerializationInfo info, StreamingContext context);

  } // class MasterDataGenericCommand 
}
