/*
 * Keeps an editable, address-ordered copy of the registrations in a DorlenexMap as four
 * index-aligned lists: address, device entry, alias, and a tag string that callers use as a
 * handle. InitList reloads the copy from the map, Set and Remove edit it, and ApplyChanges writes
 * the differences back, removing map entries whose device or alias changed and registering
 * addresses the map lacks. Device entries come from a cache of the DORLENEX and plug-in files the
 * map reports; UpdateDeviceList rebuilds that cache, and entries are matched to it by file name.
 * The static AddDefaultFiles registers a fixed set of standard addresses in a map when their files
 * are present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	public class DORLENEXList
	{
		public int Count
		{
			get
			{
				// The tag count equals the entry count because Set and Remove always change all
				// four lists together.
				return m_tags.Count;
			}
		}
        /// <summary>
        /// Stored in each entry's Type. Wherever a file is written to the map, any value other than
        /// DORLENEX, UNDEFINED included, is written as a plug-in file.
        /// </summary>
        public enum DEVICE_TYPE
        {
            DORLENEX = 0,
            PLUGIN = 1,
            UNDEFINED = 2
        }

        private List<DORLENEXDeviceEntry> m_global_device_list = new List<DORLENEXDeviceEntry>();
        /// <summary>
        /// Index-aligned with the other lists: InitList clears it and refills it one entry per address.
        /// UpdateDeviceList fills the separate cache m_global_device_list with all known files.
        /// </summary>
        private List<DORLENEXDeviceEntry> m_device_list = new List<DORLENEXDeviceEntry>();
        /// <summary>
        /// Kept in ascending order by Set. Index i of this list, m_device_list, m_aliases and
        /// m_tags all describe one entry.
        /// </summary>
        private List<I2cAddress> m_i2c_addresses = new List<I2cAddress>();
		private List<string> m_aliases = new List<string>();
		private List<string> m_tags = new List<string>();
		
		/// <summary>
		/// Next tag to hand out. It only grows, also across InitList, so tags stay unique within an
		/// instance. Example: three Set calls give tags "0", "1" and "2"; setting the second
		/// address again removes its entry and gives it "3".
		/// </summary>
		private uint m_current_tag;
		private DorlenexMap m_dorlenex_map;
		/// <summary>
		/// Guards calls into m_dorlenex_map; the static default helpers do not use it.
		/// </summary>
		private object m_lock_dorlenex_map = new object();
        
        public DORLENEXList()
		{
	       	// No file scan happens here, so the device cache stays empty until InitList is called
	       	// with reset_list set.
	       	m_dorlenex_map = new DorlenexMap();
		}
		
		public DORLENEXList(DorlenexMap dorlenex_map)
		{
			m_dorlenex_map = dorlenex_map;
            // UpdateDeviceList can throw DORLENEXException after filling the cache, and the
            // exception then escapes this constructor.
            UpdateDeviceList();
		}
		
		public DORLENEXList(DorlenexMap dorlenex_map, List<DORLENEXDeviceEntry> device_list)
		{
			m_dorlenex_map = dorlenex_map;
			// Without a given device list the files are scanned instead.
			if (device_list != null)
			{
			   m_global_device_list = CloneList(device_list);
			}
			else
			{
			    UpdateDeviceList();
			}
		}
		
		public bool Contains(I2cAddress i2c_address)
		{
			for (int i = 0; i < m_tags.Count; i++)
			{
				// Matches on both Address and IsTenBitAddress, so entries with the same number but
				// a different IsTenBitAddress are different entries.
				if(m_i2c_addresses[i].Address == i2c_address.Address && m_i2c_addresses[i].IsTenBitAddress == i2c_address.IsTenBitAddress)
				{
					return true;
				}
			}
			return false;
		}
		
		public bool Contains(string tag)
		{
			for (int i = 0; i < m_tags.Count; i++)
			{
				if(m_tags[i].Equals(tag)) 
				{
					return true;
				}
			}
			return false;
		}

		public void Remove(string tag)
		{
			for (int i = 0; i < m_tags.Count; i++)
			{
				if(m_tags[i].Equals(tag)) 
				{
					Remove(i);
					return;
				}
			}
		}
		
		public void Remove(I2cAddress i2c_address)
		{
			for (int i = 0; i < m_tags.Count; i++)
		    {
				if(m_i2c_addresses[i].Address == i2c_address.Address && m_i2c_addresses[i].IsTenBitAddress == i2c_address.IsTenBitAddress)
				{
		    		Remove(i);
		    		return;
		    	}
		    }
		}

		/// <summary>
		/// All four lists must lose the same index to stay aligned.
		/// </summary>
		private void Remove(int index)
		{
    		m_tags.RemoveAt(index);
    		m_i2c_addresses.RemoveAt(index);
    		m_device_list.RemoveAt(index);
    		m_aliases.RemoveAt(index);
		}
		
		public void Set(I2cAddress i2c_address, DORLENEXDeviceEntry device, string alias)
		{
			// Removing any existing entry first keeps one entry per address; the re-set entry gets
			// a fresh tag.
			Remove(i2c_address);
			int last = m_tags.Count-1;
			// Scans from the end for the last entry that compares below the new address and
			// inserts after it, keeping the lists sorted. On an empty list, last stays -1 and the
			// entry goes to index 0. Example: with entries A < B < D and a new C between B and D,
			// the scan stops at B (index 1) and C is inserted at index 2.
			for (; last >= 0; last--)
			{
				if (m_i2c_addresses[last] < i2c_address)
				{
					break;
				}
			}
			m_i2c_addresses.Insert(last+1, (I2cAddress)i2c_address.Clone());
			if (device == null)
			{
				// A null device becomes a new empty entry, so every slot holds an entry object for
				// ApplyChanges and UpdateDevice to read.
				m_device_list.Insert(last+1, new DORLENEXDeviceEntry());
			}
			else 
			{
				m_device_list.Insert(last+1, device);
			}
			m_aliases.Insert(last+1, alias);
			m_tags.Insert(last+1, m_current_tag.ToString());
			
			m_current_tag++;
		}
		
		/// <summary>
		/// Index-based, unlike the tag-based getters; i must lie in 0..Count-1.
		/// </summary>
		public string GetTagAt(int i)
		{
			return (string)m_tags[i];
		}
		
		public I2cAddress GetAddressAt(string tag)
		{
			// Linear search by tag. An unknown tag returns null, and the device and alias getters
			// below behave the same way.
			for (int i = 0; i < m_tags.Count; i++)
			{
				if(m_tags[i].Equals(tag)) 
				{
					return (I2cAddress)m_i2c_addresses[i];
				}
			}
			return null;
		}
		
		public DORLENEXDeviceEntry GetDeviceAt(string tag)
		{
			for (int i = 0; i < m_tags.Count; i++)
			{
				if(m_tags[i].Equals(tag)) 
				{
					return (DORLENEXDeviceEntry)m_device_list[i];
				}
			}
			return null;
		}
		
		public string GetAliasAt(string tag)
		{
			for (int i = 0; i < m_tags.Count; i++)
			{
				if(m_tags[i].Equals(tag)) 
				{
					return (string)m_aliases[i];
				}
			}
			return null;
		}

        /// <summary>
        /// Rebuilds the lists from the map. The device list is refreshed only for the first address
        /// when reset_list is set, so the file scan runs only while that address is read.
        /// </summary>
        public void InitList(bool reset_list)
        {
			List<I2cAddress> i2c_addresses = new List<I2cAddress>();
			m_aliases.Clear();
			m_device_list.Clear();
			m_i2c_addresses.Clear();
			m_tags.Clear();
			try
			{
				// A map error is treated as an empty map, leaving the lists cleared.
				i2c_addresses = m_dorlenex_map.I2cAddresses;
			}
			catch (brabevex.I2cApi.DotNet.Exception)
			{
				i2c_addresses = null;
			}
			if (i2c_addresses != null)
			{
				for (int i = 0; i < i2c_addresses.Count; i++)
				{
					I2cAddress i2c_address = i2c_addresses[i];
					// If the cache rebuild on the first address throws, InitList stops with the
					// lists still empty.
					DORLENEXDeviceEntry device = GetDeviceInfo(i2c_address, reset_list);
					string alias = GetAddressAlias(i2c_address);
					// Set keeps the lists sorted even if the map returns addresses in another
					// order.
					Set(i2c_address, device, alias);
					if (reset_list) reset_list = false;
				}
			}
        }
		
		public void ApplyChanges()
		{
			// Runs in two passes. The first walks the map's addresses and removes entries that no
			// longer match the local copy. The second walks the local list and registers every
			// address the map now lacks, so an entry removed in the first pass for a changed
			// device is registered afresh, with its new file and alias, in the second.
			List<I2cAddress> i2c_addresses = null;
			lock(m_lock_dorlenex_map)
			{
				i2c_addresses = m_dorlenex_map.I2cAddresses;
			}
			// Map errors are not caught in ApplyChanges; they propagate to the caller.
			for(int i=0; i < i2c_addresses.Count; i++)
			{
				I2cAddress i2c_address = i2c_addresses[i];
				// Looked up from the map's file name, so this reflects what the map holds, not the
				// local edit.
				DORLENEXDeviceEntry device = GetDeviceInfo(i2c_address, false);
				string alias = GetAddressAlias(i2c_address);
				
				if(DeregistrationRequired(i2c_address, device, alias))
				{
					lock(m_lock_dorlenex_map)
					{
						m_dorlenex_map.Remove(i2c_address);
					}
				}
				else if (alias == "" && device != null)
				{
					UpdateAlias(i2c_address, alias);
				}
				else if (alias != "" && device == null)
				{
                    UpdateDevice(i2c_address, device);
				}
			}
			
			for(int i=0; i < m_i2c_addresses.Count; i++)
			{
				if (RegistrationRequired(m_i2c_addresses[i]))
				{
					// A local entry without a file gets only its alias registered.
					if(m_device_list[i].Device.file != null)
					{
						lock(m_lock_dorlenex_map)
						{
                            if ((DEVICE_TYPE)m_device_list[i].Type == DEVICE_TYPE.DORLENEX)
                            {
                                m_dorlenex_map.SetDorlenexFile(m_i2c_addresses[i], m_device_list[i].Device.file);
                            }
                            else
                            {
                                m_dorlenex_map.SetPlugInFile(m_i2c_addresses[i], m_device_list[i].Device.file);
                            }
						}
					}
					lock (m_lock_dorlenex_map)
					{
						m_dorlenex_map.SetAlias(m_i2c_addresses[i], m_aliases[i]);
					}
				}
				// Also carries alias edits for addresses that stayed registered through the first
				// pass.
				if (m_aliases[i] != GetAddressAlias(m_i2c_addresses[i]))
				{
					lock(m_lock_dorlenex_map)
					{
						m_dorlenex_map.SetAlias(m_i2c_addresses[i], m_aliases[i]);
					}
				}
			}
		}
		
		/// <summary>
		/// Index-aligned with the file and alias arrays: entry i pairs an address, the file name to
		/// look for and the alias to register; the plug-in arrays work the same way. Addresses 0xB
		/// and 0xC appear in both sets, so both passes may register them.
		/// </summary>
		private static ushort[] m_dorlenex_i2c_standard = {0xB, 0xC, 0x29, 0x68};
		private static string[] m_dorlenex_standard_file = {"battery.dorlenex", "charger.dorlenex", "adm1021a.dorlenex", "ds1307.dorlenex"};
		private static string[] m_dorlenex_standard_alias = {"Battery", "Charger", "ADM 1021 A", "DS 1307"};
		private static ushort[] m_plugin_i2c_standard = {0xB, 0xC, 0x50};
		private static string[] m_plugin_standard_file = {"battery.dll", "charger.dll", "pcf8570.dll"};
		private static string[] m_plugin_standard_alias = {"Smart Battery Data", "Smart Battery Charger", "PCF 8570"};
		/// <summary>
		/// Shared by all instances; UpdateDeviceList clears it once the collected errors have been
		/// reported.
		/// </summary>
		private static List<string> m_errors = new List<string>();
		
		/// <summary>
		/// Registers standard addresses in the given map, DORLENEX files first and then plug-ins,
		/// and only where a matching file was found. Scan errors go to the shared m_errors list and
		/// are reported by the next UpdateDeviceList of any instance.
		/// </summary>
		public static void AddDefaultFiles(DorlenexMap dorlenex_map)
		{
		    AddDorlenexDefaults(dorlenex_map);
		    AddPluginDefaults(dorlenex_map);
		}
		
		private static void AddDorlenexDefaults(DorlenexMap dorlenex_map)
		{
			object dorlenex_file_lock = new object();
			List<DorlenexMap.Device> dorlenex_files;
			try
			{
				// A failing scan skips the DORLENEX defaults without any report.
				dorlenex_files = dorlenex_map.GetDorlenexFiles(m_errors);
			}
			catch (System.Exception)
			{
				return;
			}
			if (dorlenex_files != null)
			{
				if (dorlenex_files.Count > 0)
				{
    				for (int i = 0; i < m_dorlenex_i2c_standard.Length; i++)
    				{
    					I2cAddress i2c_standard = new I2cAddress(m_dorlenex_i2c_standard[i], false);
    					lock (dorlenex_file_lock)
    					{
    					    foreach(DorlenexMap.Device file in dorlenex_files)
    					    {
    							// Matches the standard name anywhere in the scanned file name, and
    							// the first match ends the search for this address. The map is
    							// given the standard name, not the scanned one.
    							if (file.file.Contains(m_dorlenex_standard_file[i]))
    							{
									try
									{
										dorlenex_map.SetDorlenexFile(i2c_standard, m_dorlenex_standard_file[i]);
										dorlenex_map.SetAlias(i2c_standard, m_dorlenex_standard_alias[i]);
									}
									catch (ExceptionDorlenexReader)
									{
										// A file the reader rejects removes the address from the
										// map, including any earlier registration there.
										dorlenex_map.Remove(i2c_standard);
									}
    								break;
    							}
    					    }
    					}
    				}
				}
			}
		}

		private static void AddPluginDefaults(DorlenexMap dorlenex_map)
		{
			object plugin_file_lock = new object();
			List<DorlenexMap.Device> plugin_files;
			try
			{
				plugin_files  = dorlenex_map.GetPlugInFiles(m_errors);
			}
			catch (System.Exception)
			{
				return;
			}
			if (plugin_files != null)
			{
				if (plugin_files.Count > 0)
				{
    				for (int i = 0; i < m_plugin_i2c_standard.Length; i++)
    				{
    					I2cAddress i2c_standard = new I2cAddress(m_plugin_i2c_standard[i], false);
    					lock (plugin_file_lock)
    					{
    					    foreach(DorlenexMap.Device file in plugin_files)
    					    {
    							// Unlike the DORLENEX defaults there is no break, so every matching
    							// file is set again in turn and the last match wins.
    							if (file.file.Contains(m_plugin_standard_file[i]))
    							{
									try 
									{
										dorlenex_map.SetPlugInFile(i2c_standard, m_plugin_standard_file[i]);
	    								dorlenex_map.SetAlias(i2c_standard, m_plugin_standard_alias[i]);
									}
									catch (ExceptionDorlenexReader)
									{
										dorlenex_map.Remove(i2c_standard);
									}
    							}
    					    }
    					}
    				}
				}
			}
		}

		private List<DORLENEXDeviceEntry> CloneList(List<DORLENEXDeviceEntry> device_list)
		{
			// Copies each entry field by field, Type included, into a new entry, so the cache
			// holds its own entry objects rather than the caller's.
			List<DORLENEXDeviceEntry> list = new List<DORLENEXDeviceEntry>();
			foreach(DORLENEXDeviceEntry item in device_list)
			{
				DORLENEXDeviceEntry clone_item = new DORLENEXDeviceEntry();
				clone_item.Device.description = item.Device.description;
				clone_item.Device.device_type = item.Device.device_type;
				clone_item.Device.i2c_addresses = item.Device.i2c_addresses;
				clone_item.Device.file = item.Device.file;
				clone_item.Device.manufacturer = item.Device.manufacturer;
				clone_item.Device.name = item.Device.name;
                clone_item.Type = item.Type;
				list.Add(clone_item);
			}
			return list;
		}
		
		/// <summary>
		/// Returns true to drop the map entry when the device and alias are both null, when
		/// manufacturer or name differ from the local entry, or when the alias differs. A null
		/// device is compared by its alias; an exception keeps the entry (false).
		/// </summary>
		private bool DeregistrationRequired(I2cAddress i2c_address, DORLENEXDeviceEntry device, string device_alias)
		{
			try 
			{
				if((device == null || device.Device == null) && device_alias == null)
				{
					return true;
				}
				if (device != null && device.Device != null)
				{
					for(int j=0; j < m_i2c_addresses.Count; j++)
					{
						I2cAddress l_i2c_address = m_i2c_addresses[j];
						if (l_i2c_address == i2c_address) 
						{
							DORLENEXDeviceEntry l_device = m_device_list[j];
							if (device.Device.manufacturer != l_device.Device.manufacturer)
							{
								return true;
							}
							if (device.Device.name != l_device.Device.name)
							{
								return true;
							}
							return false;
						}
					}
				}
				else if (device_alias != "" && device_alias != null)
				{
					for(int j=0; j < m_i2c_addresses.Count; j++)
					{
						I2cAddress l_i2c_address = m_i2c_addresses[j];
						if (l_i2c_address == i2c_address) 
						{
							string l_device_alias = m_aliases[j];
							if (device_alias != l_device_alias)
							{
								return true;
							}
							return false;
						}
					}
				}
			}
			catch (System.Exception)
			{
				return false;
			}
			// Also reached when the device is missing and the alias is empty, or when no local
			// entry has the address, so such map entries are removed too.
			return true;
		}

		private bool RegistrationRequired(I2cAddress i2c_address)
		{
			// Returns true only when the map does not list the address; a map error returns false,
			// so nothing is registered for it.
			List<I2cAddress> i2c_addresses = new List<I2cAddress>();
			try
			{
				lock (m_lock_dorlenex_map)
				{
					i2c_addresses = m_dorlenex_map.I2cAddresses;
				}
			}
			catch (brabevex.I2cApi.DotNet.Exception)
			{
				return false;
			}
			if (i2c_addresses != null)
			{
				for (int i = 0; i < i2c_addresses.Count; i++)
				{
					I2cAddress item = i2c_addresses[i];
					if (item == i2c_address)
					{
						return false;
					}
				}
			}
			return true;
		}

        private DORLENEXDeviceEntry GetDeviceInfo(I2cAddress i2c_address, bool reset_list)
        {
			// DORLENEX files take precedence, and the plug-in lookup runs only when none matched.
			// With reset_list set and no DORLENEX match, the plug-in lookup rebuilds the cache a
			// second time.
			DORLENEXDeviceEntry device = GetDorlenexDeviceInfo(i2c_address, reset_list);
			if (device == null)
			{
				device = GetPluginDeviceInfo(i2c_address, reset_list);
			}
			return device;
        }
        
        private DORLENEXDeviceEntry GetDorlenexDeviceInfo(I2cAddress i2c_address, bool reset_list)
        {
			if (reset_list == true)
			{
				UpdateDeviceList();
			}
			string dorlenex_file;
			try 
			{
                lock (m_lock_dorlenex_map)
                {
                    dorlenex_file = m_dorlenex_map.GetDorlenexFile(i2c_address);
                }
			}
			catch (brabevex.I2cApi.DotNet.Exception)
			{
				dorlenex_file = "";
			}
			// Returns the cache entry itself rather than a copy, so m_device_list and
			// m_global_device_list then share that object.
			for(int j=0; j < m_global_device_list.Count; j++)
			{
				DORLENEXDeviceEntry device = m_global_device_list[j];
				if(device != null && dorlenex_file == m_global_device_list[j].Device.file)
				{
					return m_global_device_list[j];
				}
			}
			return null;      	
        }
        
        private DORLENEXDeviceEntry GetPluginDeviceInfo(I2cAddress i2c_address, bool reset_list)
        {
			if (reset_list == true)
			{
				UpdateDeviceList();
			}
			string plugin_file;
			try 
			{
                lock (m_lock_dorlenex_map)
                {
                    plugin_file = m_dorlenex_map.GetPlugInFile(i2c_address);
                }
			}
			catch (brabevex.I2cApi.DotNet.Exception e1)
			{
				// Unlike the DORLENEX lookup, a map error here is passed on to the caller.
				throw e1;
			}
			for(int j=0; j < m_global_device_list.Count; j++)
			{
				DORLENEXDeviceEntry device = m_global_device_list[j];
				if(device != null && plugin_file == m_global_device_list[j].Device.file)
				{
					return m_global_device_list[j];
				}
			}
			return null;      	
        }

		private string GetAddressAlias(I2cAddress i2c_address)
		{
			try 
			{
				// A map error yields an empty string, the same value ApplyChanges tests for as an
				// empty alias.
				return m_dorlenex_map.GetAlias(i2c_address);
			}
			catch (brabevex.I2cApi.DotNet.Exception)
			{
				return "";
			}
		}

		/// <summary>
		/// Rebuilds the device cache with DORLENEX files first, then plug-ins, each tagged with its
		/// type. It throws DORLENEXException when any errors were collected, after the cache has been
		/// rebuilt.
		/// </summary>
		private void UpdateDeviceList()
		{
		    List<DorlenexMap.Device> dorlenex_list, plugin_list;
		    lock (m_lock_dorlenex_map)
		    {
    			try
    			{
    				dorlenex_list = m_dorlenex_map.GetDorlenexFiles(m_errors);
    				plugin_list = m_dorlenex_map.GetPlugInFiles(m_errors);
    			}
    			catch (brabevex.I2cApi.DotNet.Exception)
    			{
    				// A failed scan returns before clearing, so the old cache stays in place.
    				return;
    			}
    			m_global_device_list.Clear();
                DORLENEXList.DEVICE_TYPE device_type = DORLENEXList.DEVICE_TYPE.DORLENEX;
    			foreach(DorlenexMap.Device device in dorlenex_list)
    			{
                    m_global_device_list.Add(new DORLENEXDeviceEntry(device, device_type));
    			}
                device_type = DORLENEXList.DEVICE_TYPE.PLUGIN;
                foreach (DorlenexMap.Device device in plugin_list)
                {
                    m_global_device_list.Add(new DORLENEXDeviceEntry(device, device_type));
                }
		    }

			// Errors from both scans, plus any left by AddDefaultFiles, are joined one per line
			// and cleared before the throw, so each is reported once.
			if(m_errors.Count != 0)
			{
				System.Text.StringBuilder ErrorMessage = new System.Text.StringBuilder();
				foreach(string s in m_errors)
				{
					ErrorMessage.Append(s+"\n");
				}
				m_errors.Clear();
				throw new DORLENEXException(ErrorMessage.ToString());
			}
		}
		
		/// <summary>
		/// Writes the local alias for the address to the map when it differs from device_alias;
		/// ApplyChanges passes the map's current alias there.
		/// </summary>
		private void UpdateAlias(I2cAddress i2c_address, string device_alias)
		{
			for(int i=0; i < m_i2c_addresses.Count; i++)
			{
				if (m_i2c_addresses[i] == i2c_address)
				{
					string l_device_alias = m_aliases[i];
					if (l_device_alias != device_alias)
					{
						lock (m_lock_dorlenex_map)
						{
							m_dorlenex_map.SetAlias(i2c_address, l_device_alias);
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the local entry's file for the address to the map, as a DORLENEX or plug-in file
		/// according to its Type, but only when that entry has a file.
		/// </summary>
		private void UpdateDevice(I2cAddress i2c_address, DORLENEXDeviceEntry device)
		{
			for(int i=0; i < m_i2c_addresses.Count; i++)
			{
				if (m_i2c_addresses[i] == i2c_address)
				{
					DORLENEXDeviceEntry l_device = m_device_list[i];
					if (l_device != null && l_device.Device.file != null)
					{
						lock(m_lock_dorlenex_map)
						{
                            if ((DEVICE_TYPE)m_device_list[i].Type == DEVICE_TYPE.DORLENEX)
                            {
                                m_dorlenex_map.SetDorlenexFile(i2c_address, m_device_list[i].Device.file);
                            }
                            else
                            {
                                m_dorlenex_map.SetPlugInFile(i2c_address, m_device_list[i].Device.file);
                            }
						}
					}
				}
			}
		}
	}
}
