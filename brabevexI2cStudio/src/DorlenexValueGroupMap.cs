/*
 * Groups value paths so that any member path looks up the whole array it was added with; each path
 * keeps the first group that held it.
 */
using System;
using System.Collections;

namespace brabevex.I2cStudio
{
	public class DorlenexValueGroupMap
	{	
		Hashtable m_groups;

		public void AddGroup(DorlenexValuePath[] group)
		{
			for(int i=0;i<group.Length;i++)
			{
				// An already mapped path keeps its earlier group; later groups never overwrite it.
				if( ! m_groups.Contains( group[i] ) ){
					m_groups.Add( group[i] , group );
				}				
			}
		}
		public void AddGroup(System.Collections.ArrayList list)
		{
			DorlenexValuePath[] arr = new DorlenexValuePath[list.Count];
			for(int i=0;i<arr.Length;i++){
				arr[i] = (DorlenexValuePath)list[i];
			}
			AddGroup(arr);
		}

		public DorlenexValuePath[] this [ DorlenexValuePath member ]
		{
			get
			{
				// Returns null for a path never added.
				return (DorlenexValuePath[])m_groups[member];
			}
		}

		public DorlenexValueGroupMap()
		{
			m_groups = new Hashtable();
		}
	}
}
