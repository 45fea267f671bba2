/*
 * Holds an ordered list of macros with a modified flag that Add, Insert and RemoveAt set.
 * Serialization writes and reads the whole list under the name "Macros". Clone clones each macro
 * into a new list, and GetDorlenexDeviceMappings collects addresses from all macros into one
 * caller's list without duplicates.
 */
using System;
using System.Collections;

namespace brabevex.I2cStudio
{
	[Serializable()]
	public class MasterDataMacroList:	System.ICloneable , System.Runtime.Serialization.ISerializable
	{
		[NonSerialized()]
		private System.Collections.ArrayList m_macros;
		[NonSerialized()]
		private bool m_is_modified;
		
		public MasterDataMacroList()
		{
			m_macros = new System.Collections.ArrayList();
			m_is_modified = false;
		}
		
		#region ISerializable & implementation
		/// <summary>
		/// Restores only the macro list; the modified flag keeps its default of false.
		/// </summary>
		protected MasterDataMacroList(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			m_macros = (System.Collections.ArrayList)info.GetValue("Macros", typeof(ArrayList));
		}
		#endregion
		
		public bool IsMacroListModified
		{
			get
			{
				return m_is_modified;
			}
		}

		public void Add(MasterDataMacro macro)
		{
			m_macros.Add(macro);
			m_is_modified = true;
		}

		public void GetDorlenexDeviceMappings(System.Collections.Generic.List<brabevex.I2cApi.DotNet.I2cAddress> list)
		{
			for (int i = 0; i < m_macros.Count; ++i)
			{
				(m_macros[i] as MasterDataMacro).GetDorlenexDeviceMappings(list);
			}
		}

		public void Insert(int i, MasterDataMacro macro)
		{
			m_macros.Insert(i, macro);
			m_is_modified = true;
		}

		public void RemoveAt(int i)
		{
			m_macros.RemoveAt(i);
			m_is_modified = true;
		}

		public MasterDataMacro this[int i]
		{
			get
			{
				return (MasterDataMacro) m_macros[i];
			}
		}
		public int Count
		{
			get
			{
				return m_macros.Count;
			}
		}
		
		#region ICloneable Member
		/// <summary>
		/// Adding the clones through Add marks the new list as modified whenever it holds at least
		/// one macro.
		/// </summary>
		public object Clone()
		{
			MasterDataMacroList condList = new MasterDataMacroList();
			for(int i=0; i < this.m_macros.Count; i++)
				condList.Add((MasterDataMacro) this[i].Clone());
			return condList;
		}
		#endregion
		
		#region public overridables
		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			info.AddValue("Macros", this.m_macros);
		}
		#endregion
	}
}
