/*
 * Holds a macro: a description, an enabled flag and an ordered list of commands. Every setter that
 * changes a value and every list change set a modified flag that nothing shown resets.
 * Serialization is done by hand: GetObjectData writes the description, flag and command list under
 * fixed names, and the protected constructor reads them back. Clone copies the description and
 * flag and clones each command.
 */
using System;
using System.Collections;

namespace brabevex.I2cStudio
{
	[Serializable]
	public class MasterDataMacro : System.Runtime.Serialization.ISerializable, System.ICloneable
	{
		/// <summary>
		/// Marked NonSerialized because GetObjectData and the protected constructor write and read
		/// these fields by name instead.
		/// </summary>
		[NonSerialized()]
		private string m_macro_description;

		[NonSerialized()]
		private bool m_enabled_flag;
		
		[NonSerialized()]
		private bool m_is_modified;
		
		[NonSerialized()]
		private ArrayList m_commands = new System.Collections.ArrayList();
		
		public MasterDataMacro()
		{
		}
		
		public bool Enabled
		{
			get
			{
				return m_enabled_flag;
			}
			set
			{
				if(m_enabled_flag != value)
				{
					m_enabled_flag = value;
					m_is_modified = true;
				}
			}
		}
		public bool IsCommandListModified
		{
			get
			{
				return m_is_modified;
			}
		}
		public string MacroDescription
		{
			get
			{
				return m_macro_description;
			}
			set
			{
				if(value.Equals(m_macro_description) == false)
				{
					m_macro_description = value;
					m_is_modified = true;
				}
			}
		}
		
		public void AddCommand(IMasterDocumentElement cmd)
		{
			m_commands.Add(cmd);
			m_is_modified = true;
		}
		public void InsertCommand(IMasterDocumentElement cmd, int i)
		{
			m_commands.Insert(i, cmd);
			m_is_modified = true;
		}
		public void RemoveAt(int i)
		{
			m_commands.RemoveAt(i);
			m_is_modified = true;
		}
		/// <summary>
		/// Compares references, so a clone of a command in the list is not found.
		/// </summary>
		public bool Contains(IMasterDataCommand cmd)
		{
			for(int i=0; i < Count; i++)
				if(cmd == this[i])
					return true;
			return false;
		}
		public int IndexOf(IMasterDataCommand cmd)
		{
			for(int i=0; i < Count; i++)
				if(cmd == this[i])
					return i;
			return -1;
		}
		
		public IMasterDataCommand this[int i]
		{
			get
			{
				return (IMasterDataCommand) m_commands[i];
			}
		}
		public int Count
		{
			get
			{
				return m_commands.Count;
			}
		}
		
		#region ISerializable Member
		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			try
			{
				info.AddValue("MacroDescription", this.m_macro_description);
				info.AddValue("Enabled", this.m_enabled_flag);
				info.AddValue("Commands", this.m_commands);
			}
			catch(Exception ex)
			{
				// Any error while writing the values is logged and shown instead of being thrown
				// to the serializer.
				ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
			}
		}
		
		protected MasterDataMacro(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			m_macro_description = info.GetString("MacroDescription");
			m_enabled_flag = info.GetBoolean("Enabled");
			m_commands = (ArrayList)info.GetValue("Commands", typeof(ArrayList));
		}
		#endregion
		
		#region ICloneable Member
		public System.Object Clone()
		{
			MasterDataMacro macro = new MasterDataMacro();
			macro.m_macro_description = this.m_macro_description;
			macro.m_enabled_flag = this.m_enabled_flag;
			macro.m_commands = new System.Collections.ArrayList();
			// Each command is cloned and added through AddCommand, so the clone's modified flag
			// ends up true whenever the macro has at least one command.
			for (int i = 0; i < this.Count; ++i)
			{
				macro.AddCommand((IMasterDocumentElement)this[i].Clone());
			}
			return macro;
		}
		#endregion
		
		/// <summary>
		/// Adds the address of each dorlenex command not yet in the list, keeping the first one
		/// met; unlike the folder version there is no nesting to walk.
		/// </summary>
		public void GetDorlenexDeviceMappings(System.Collections.Generic.List<brabevex.I2cApi.DotNet.I2cAddress> list)
		{
			for (int i = 0; i < m_commands.Count; ++i)
			{
				if (m_commands[i] is MasterDataCommandDorlenex &&
					list.Contains((m_commands[i] as MasterDataCommandDorlenex).Address) == false)
				{
					list.Add((m_commands[i] as MasterDataCommandDorlenex).Address);
				}
			}
		}
		public string ElementType
		{
			get
			{
				return "Macro";
			}
		}
		public string ElementName
		{
			get
			{
				return MacroDescription;
			}
			set
			{
				MacroDescription = value;
			}
		}
	}
}
