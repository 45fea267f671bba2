using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
    //---------------------------------------------------------------------------
    //! A map between I2C addresses and device descriptions.
    //!
    //! With this map you can assign an I2C address to its device description or
    //! to an alias name. A device description is the contents of an DORLENEX file.
    //! An alias name is a user defined string that is associated with an I2C
    //! address.
    //!
    //! You can obtain this map from the methods I2cDll.I2cGetDorlenexMap() or
    //! I2cDevice.Map. Never instantiate this class manually.
    //---------------------------------------------------------------------------
    public sealed partial class DorlenexMap
    {
        //! A description of an I2C device.
        //!
        //! An DORLENEX file is an ASCII file with an entry for each I2C address that a
        //! device connected to the I2C bus responds to. For each I2C address that a
        //! specific device can respond to a name, a manufacturer and, if available,
        //! a description are assigned.
        sealed public class Device
        {
            public string                   dorlenex_file = null;            //!< File name of the DORLENEX file.
            public ArrayList                i2c_addresses = null;       //!< List of I2C addresses that a device can respond to.
            public string                   manufacturer = null;        //!< Manufacturer.
            public string                   name = null;                //!< Device name.
            public string                   description = null;         //!< Short description
            public string                   device_type = null;         //!< Device type.
        }

        //! An item in the DorlenexMap
        //!
        //! An item in the DorlenexMap contains an I2C address, a device description
        //! and an alias name for an I2C address.
        sealed public class Entry : ICloneable
        {
            public Entry()
            {
                i2c_address = new I2cAddress();
                dorlenex_filename = "";
                dorlenex = null;
                alias = "";
            }

            public object Clone()
            {
                Entry e = new Entry();

                e.i2c_address = (I2cAddress) i2c_address.Clone();
                e.dorlenex_filename = (string) dorlenex_filename.Clone();
                if (dorlenex != null)
                    e.dorlenex = (DorlenexDevice) dorlenex.Clone();
                else
                    e.dorlenex = null;
                e.alias = (string) alias.Clone();
                e.plugin_filename = plugin_filename;

                return e;
            }

            public I2cAddress             i2c_address = null;
            public string                 dorlenex_filename = null;
            public DorlenexDevice              dorlenex = null;
            public string                 alias = null;
            public string                 plugin_filename = "";  //!< Plug-in file (see DorlenexMap.SetPlugInFile), "" if none.
        }

        /// <summary>
        /// This delegate is called if the mapping between an I2C address and the
        /// device ID or device info has changed.
        /// </summary>
        public delegate void EventHandler();

        /// <summary>
        /// This delegate is called if there are changes of an entry.
        /// </summary>
        /// <param name="old_entry">Entry object with old data or null if the entry is new.</param>
        /// <param name="new_entry">Entry object with new data or null if the entry was removed.</param>
        public delegate void EventHandlerEntry(Entry old_entry, Entry new_entry);

        //! Class for serialization of this class
        [Serializable()]
        sealed public partial class SerializationData : System.Runtime.Serialization.SerializationBinder, System.Runtime.Serialization.ISerializable
        {
            public ArrayList        m_i2c_addresses = null;
            public ArrayList        m_alias_names = null;
            public ArrayList        m_dorlenex_files = null;
            public ArrayList        m_plugin_files = null;

            public SerializationData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                m_i2c_addresses = info.GetValue("i2c_addresses", typeof(ArrayList)) as ArrayList;
                m_alias_names = info.GetValue("alias_names", typeof(ArrayList)) as ArrayList;
                m_dorlenex_files = info.GetValue("dorlenex_files", typeof(ArrayList)) as ArrayList;
                // Data stored before plug-in files were mapped has no such list.
                m_plugin_files = new ArrayList();
                foreach (System.Runtime.Serialization.SerializationEntry entry in info)
                    if (entry.Name == "plugin_files")
                        m_plugin_files = entry.Value as ArrayList;
            }

            public SerializationData()
            {
                m_i2c_addresses = new ArrayList();
                m_alias_names = new ArrayList();
                m_dorlenex_files = new ArrayList();
                m_plugin_files = new ArrayList();
            }

            public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            {
                // The fixed assembly name is written into the stream, so reading it back does not
                // depend on the name of the assembly doing the reading.
                info.AssemblyName = "i2capi_dotnet";
                info.AddValue("i2c_addresses", m_i2c_addresses);
                info.AddValue("alias_names", m_alias_names);
                info.AddValue("dorlenex_files", m_dorlenex_files);
                info.AddValue("plugin_files", m_plugin_files);
            }

            /// <summary>
            /// The stored type name of SerializationData is resolved to this class, so data written
            /// under another assembly name still loads into it. Other types use the default binding.
            /// </summary>
            public override System.Type BindToType(String assembly_name, String type_name)
            {
                if (type_name == this.GetType().FullName)
                    return this.GetType();
                return null;
            }
        }

		/// <summary>
		/// m_ck is passed to every DorlenexReader.Read call. It holds no key (the key is hidden
		/// material), so only plain DORLENEX files load; an encrypted file fails with the reader's
		/// own error. Event raising starts enabled.
		/// </summary>
		public DorlenexMap()
		{
			m_dirs = new ArrayList();
			m_map = new Hashtable();
			m_ck = null;
			m_i2c_addr = null;
			m_send_event = true;
		}

		//---------------------------------------------------------------------------
		//! Get or set the list of directories where to look for DORLENEX files.
		//!
		//! This method gets or sets the list of directories where to look for DORLENEX
		//! files. The DorlenexMap remembers this list, but does not load the DORLENEX files
		//! automatically. If you want to load the DORLENEX files you have to call the
		//! DorlenexMap.GetDorlenexFiles() method.
		//---------------------------------------------------------------------------
		public ArrayList DorlenexDirectories
		{
			get
			{
				return m_dirs;
			}
			set
			{
				int i;

				// Every element is checked before the lock is taken, so a list with a non-string
				// entry throws and leaves the old directory list unchanged.
				for(i=0; i<value.Count; i++)
				{
					if(!(value[i] is string))
						throw new ExceptionDorlenexMap("The directory list has to contain only String objects.");
				}

				lock(this)
				{
					// A copy is stored, so later changes to the caller's list do not affect the
					// map. The getter, however, returns the stored list itself.
					m_dirs = value.Clone() as ArrayList;
				}
			}
		}

		//---------------------------------------------------------------------------
		//! Get a list of DORLENEX files in directories specified by the list of directories.
		//!
		//! Read all DORLENEX files that are in the directories specified by the
		//! DorlenexMap.DorlenexDirectories() method.
		//!
		//! \param errors An ArrayList object in which all error messages will be
		//! stored or null if the error messages shouldn't be stored.
		//!
		//! \return A list of DorlenexMap.Device objects.
		//---------------------------------------------------------------------------
		public ArrayList GetDorlenexFiles(ArrayList errors)
		{
			int i, j;
			ArrayList files=null, new_files;

			// Results keep the order of m_dirs, so FindDorlenexFile returns a match from the earliest
			// directory in the list. Errors from every directory go into the same errors list.
			lock(this)
			{
				files = new ArrayList();

				for(j=0; j<m_dirs.Count; j++)
				{
					new_files = GetDorlenexFilesBackend(m_dirs[j] as string, errors);
					for(i=0; i<new_files.Count; i++)
						files.Add(new_files[i]);
				}
			}

			return files;
		}

		//---------------------------------------------------------------------------
		//! Gets the alias name from an I2C address.
		//!
		//! Gets the alias name from an I2C address or throws an exception if there is
		//! no alias name.
		//!
		//! \param addr I2C address.
		//!
		//! \return The alias name.
		//---------------------------------------------------------------------------
		public string GetAlias(I2cAddress addr)
		{
			Entry entry;
			string alias;

			lock(this)
			{
				entry = (Entry) m_map[addr];
				if(entry == null)
					throw new ExceptionDorlenexMap("There is no alias name for the specified I2C address.");

				alias = entry.alias;
			}

			return alias;
		}

		//---------------------------------------------------------------------------
		//! Set an alias name for an I2C address.
		//!
		//! Set an alias name for an I2C address.
		//!
		//! \param addr I2C address.
		//!
		//! \param str The alias name.
		//---------------------------------------------------------------------------
		public void SetAlias(I2cAddress addr, string str)
		{
			bool send_event = true;
			Entry event_entry=null, new_entry=null, old_entry=null;

			lock(this)
			{
				// Any change to the map clears the cached address list, so the next I2cAddresses
				// call rebuilds it.
				m_i2c_addr = null;
				if(!m_map.Contains(addr))
				{
					new_entry = new Entry();
					new_entry.i2c_address = (I2cAddress) addr.Clone();
					// The key is a clone, so changing the caller's address object later cannot
					// break the hashtable lookup.
					m_map.Add(addr.Clone(), new_entry);
				}
				else
				{
					new_entry = (Entry) m_map[addr];
					old_entry = (Entry) new_entry.Clone();
				}
				// Callers that insert a new address and callers that rename an existing one both
				// reach this line. old_entry stays null for a new address, which listeners read as
				// "entry is new".
				new_entry.alias = string.Copy(str);
				event_entry = (Entry) new_entry.Clone();
			}
			// Events are raised outside the lock, and only while m_send_event is true. The
			// Serialization setter turns it off so that it can call this method for each entry
			// without sending events.
			if(m_send_event == send_event)
			{
			    raise_OnMappingChanged();
			    if(event_entry != null)
			    	raise_OnEntryChanged(old_entry, event_entry);
			}
		}

		//---------------------------------------------------------------------------
		//! Gets the DORLENEX filename from an I2C address.
		//!
		//! Gets the DORLENEX filename from an I2C address or throws an exception if there is
		//! no filename.
		//!
		//! \param addr I2C address.
		//!
		//! \return The DORLENEX filename.
		//---------------------------------------------------------------------------
		public string GetDorlenexFile(I2cAddress addr)
		{
			Entry entry;
			string filename;

			lock(this)
			{
				entry = (Entry) m_map[addr];
				if(entry == null)
					throw new ExceptionDorlenexMap("There is no DORLENEX file for the specified I2C address.");

				filename = entry.dorlenex_filename;
			}

			return filename;
		}

		//---------------------------------------------------------------------------
		//! Sets the DORLENEX filename for an I2C address.
		//!
		//! Sets the DORLENEX filename for an I2C address.
		//!
		//! \param addr I2C address.
		//!
		//! \param filename DORLENEX filename.
		//---------------------------------------------------------------------------
		public void SetDorlenexFile(I2cAddress addr, string filename)
		{
			bool     send_event = true;
			Entry    event_entry, entry=null, old_entry=null;

			event_entry = null;
			lock(this)
			{
				try
				{
					m_i2c_addr = null;
					if(!m_map.Contains(addr))
					{
						entry = new Entry();
						entry.i2c_address = (I2cAddress) addr.Clone();
						m_map.Add(addr.Clone(), entry);
					}
					else
					{
						entry = (Entry) m_map[addr];
						old_entry = (Entry) entry.Clone();
					}

					// The previous description is dropped before reading, so a failed read never
					// leaves the old DORLENEX data attached to the new file name.
					entry.dorlenex_filename = (string) filename.Clone();
					entry.dorlenex = null;
					if(string.Compare(entry.dorlenex_filename, "") != 0)
					{
						DorlenexReader reader = new DorlenexReader();
						try
						{
							// When the file cannot be read at its stored path, its bare name is
							// looked up in the configured directories and read again from there.
							// If that second read throws, the exception leaves this method and no
							// event is raised. The Monitor lock is reentrant, so the GetDorlenexFiles
							// call inside FindDorlenexFile can take it again.
							entry.dorlenex = reader.Read(entry.dorlenex_filename, m_ck);
					    } catch(ExceptionDorlenexReader)
					    {
					    	entry.dorlenex_filename = FindDorlenexFile(entry.dorlenex_filename);
							entry.dorlenex = reader.Read(entry.dorlenex_filename, m_ck);
					    }
					}
				}
				finally
				{
					// This runs whether or not the read succeeded. An entry without a loaded
					// description always ends up with an empty file name. An empty file name is
					// never read and gives the same result.
					if(entry != null && entry.dorlenex == null)
						entry.dorlenex_filename = "";

				    if(entry != null)
				    {
						event_entry = (Entry) entry.Clone();
					}
			    }
			}

			if(m_send_event == send_event)
			{
				raise_OnMappingChanged();
				if(event_entry != null)
			    	raise_OnEntryChanged(old_entry, event_entry);
			}
		}

		//---------------------------------------------------------------------------
		//! Gets the DorlenexMap.Device object from an I2C address.
		//!
		//! Gets the DorlenexMap.Device object from an I2C address or throws an
		//! exception if no DORLENEX file for the specified I2C address was set.
		//!
		//! \param addr I2C address.
		//!
		//! \return A DorlenexMap.Device object.
		//---------------------------------------------------------------------------
		public Device GetDorlenexFileDescription(I2cAddress addr)
		{
			Device device;

			lock(this)
			{
				Entry entry = (Entry) m_map[addr];

				if(entry == null)
					throw new ExceptionDorlenexMap("There is no DORLENEX file for the specified I2C address.");

			    // A known address with no loaded DORLENEX returns null. An unknown address throws.
			    if(entry.dorlenex == null)
			    	return null;

				device = new Device();

				// The returned Device shares its address list with the loaded DorlenexDevice.
				ConvertDorlenexDevice2Device(entry.dorlenex, device);
			}

			return device;
		}

		//---------------------------------------------------------------------------
		//! Set a new address for an existing map entry
		//!
		//! Set a new I2C address for an existing DorlenexMap entry. The device
		//! description and the alias name will be copied from the old to the new
		//! entry and the old entry will be removed from the map.
		//!
		//! \param old_addr The old I2C address.
		//!
		//! \param new_addr The new I2C address.
		//---------------------------------------------------------------------------
		public void ChangeAddress(I2cAddress old_addr, I2cAddress new_addr)
		{
			Entry old_entry=null, entry=null, old_entry_cp=null;

			lock(this)
			{
				// Only an existing address can be moved. The entry keeps its alias and DORLENEX data,
				// and listeners receive the clone taken before the move together with the entry
				// under its new address.
				old_entry = (Entry) m_map[old_addr];
				if(old_entry == null)
					throw new ExceptionDorlenexMap("There is not entry for the specified I2C address.");
				if(m_map.Contains(new_addr) && !new_addr.Equals(old_addr))
					throw new ExceptionDorlenexMap("There is already an entry for the new I2C address.");

				m_map.Remove(old_addr);
				m_i2c_addr = null;

				entry = (Entry) old_entry.Clone();
				entry.i2c_address = (I2cAddress) new_addr.Clone();

				m_map.Add(new_addr, entry);

				old_entry_cp = (Entry) entry.Clone();
			}

			raise_OnMappingChanged();
			if(old_entry_cp != null)
				raise_OnEntryChanged(old_entry, old_entry_cp);
		}

		//---------------------------------------------------------------------------
		//! Gets a list of I2cAddress objects of all I2C addresses in the map.
		//!
		//! Gets a list of I2cAddress objects of all I2C addresses in the map.
		//!
		//! \return A list of I2cAddress objects.
		//---------------------------------------------------------------------------
		public ArrayList I2cAddresses
		{
			get
			{
				IDictionaryEnumerator enu;
				ArrayList retval;

				lock(this)
				{
					// The list is built once and handed out to every caller until the next change.
					// Callers share it and should not modify it.
					if(m_i2c_addr == null)
					{
						m_i2c_addr = new ArrayList();

						enu = m_map.GetEnumerator();
						enu.Reset();
						while(enu.MoveNext())
							m_i2c_addr.Add(enu.Key);
					}

					retval = m_i2c_addr;
				}

				return retval;
			}
		}

		//---------------------------------------------------------------------------
		//! Check for map entry
		//!
		//! Returns true if there is an entry for the specified I2C address,
		//! otherwise false.
		//!
		//! \param addr The I2C address.
		//!
		//! \return True or false.
		//---------------------------------------------------------------------------
		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
 		public bool Contains(I2cAddress addr)
		{
			bool result;

			lock(this)
			{
				result = m_map.Contains(addr);
			}

			return result;
		}

		//---------------------------------------------------------------------------
		//! Remove a map entry
		//!
		//! Remove an DorlenexMap map entry or throws an exception if there is no node for
		//! the specified I2C address.
		//!
		//! \param addr The I2C address of a map entry.
		//---------------------------------------------------------------------------
		public void Remove(I2cAddress addr)
		{
			bool send_event=true;
			Entry old_entry=null;

			lock(this)
			{
				old_entry = (Entry) m_map[addr];
				// An address that is not in the map is not an error here: Hashtable.Remove ignores
				// it, and only OnMappingChanged is raised.
				m_map.Remove(addr);
				m_i2c_addr = null;
			}

			if(m_send_event == send_event)
			{
				raise_OnMappingChanged();
				if(old_entry != null)
					raise_OnEntryChanged(old_entry, null);
			}
		}

		//---------------------------------------------------------------------------
		//! Removes all map entries.
		//!
		//! Removes all map entries.
		//---------------------------------------------------------------------------
		public void Clear()
		{
			bool send_event=true;
			ArrayList entries = new ArrayList();
			IDictionaryEnumerator enu;
			int i;

			lock(this)
			{
				// Clearing an empty map raises no events.
				if(m_map.Count == 0)
					return;

				enu = m_map.GetEnumerator();
				enu.Reset();
				while(enu.MoveNext())
					entries.Add(enu.Value);
				m_map.Clear();
				m_i2c_addr = null;
			}
			if(m_send_event == send_event)
			    raise_OnMappingChanged();

			// One OnEntryChanged call is made per removed entry, with null as the new entry. Each
			// call happens after the map is already empty.
			for(i=0; i<entries.Count; i++)
				raise_OnEntryChanged((DorlenexMap.Entry) entries[i], null);
		}

		//---------------------------------------------------------------------------
		//! Sets or gets the contents of the map in a serializable format.
		//!
		//! This property sets or gets all I2C addresses, alias names and DORLENEX file
		//! names in an DorlenexMap object.
		//!
		//! \return A SerializationData object with the contents of the map.
		//---------------------------------------------------------------------------
		public SerializationData Serialization
		{
			get
			{
				bool send_event = true;
				IDictionaryEnumerator enu;
				SerializationData serialization = new SerializationData();

				lock(this)
				{
					enu = m_map.GetEnumerator();
					enu.Reset();
					// The three lists are filled in step, so index i of each refers to the same
					// entry. The address objects are the map's own keys, not copies.
					while(enu.MoveNext() == send_event)
					{
						Entry entry = (Entry) enu.Value;

						serialization.m_i2c_addresses.Add(enu.Key);
						serialization.m_alias_names.Add(entry.alias);
						serialization.m_dorlenex_files.Add(entry.dorlenex_filename);
						serialization.m_plugin_files.Add(entry.plugin_filename);
					}
				}

				return serialization;
			}
			set
			{
			bool do_it = true;
			int cnt;
			lock( this )
			{
				try
				{
				cnt = m_map.Count;
			    // The existing contents are discarded first. If the three lists have different
			    // lengths, the map is left empty and no event is raised.
			    m_map.Clear();
			    m_i2c_addr = null;

				if((value.m_i2c_addresses.Count != value.m_alias_names.Count)
				|| (value.m_i2c_addresses.Count != value.m_dorlenex_files.Count))
    		        return;

				// Individual entry events are suppressed during the import. At the end a single
				// OnMappingChanged is raised, but only if the map was non-empty before or after
				// the import.
				m_send_event = false;
				for(int i=0; i<value.m_i2c_addresses.Count; i++)
				{
					I2cAddress addr = value.m_i2c_addresses[i] as I2cAddress;
					// Entries whose address or alias is not of the expected type are skipped. An
					// entry whose file is missing keeps its alias.
					if(addr == null)
						continue;

					string alias = value.m_alias_names[i] as string;
					if(alias == null)
						continue;
					SetAlias(addr, alias);
					if(i < value.m_plugin_files.Count && value.m_plugin_files[i] is string)
						SetPlugInFile(addr, (string) value.m_plugin_files[i]);

					string dorlenex = value.m_dorlenex_files[i] as string;
					if(dorlenex == null)
						continue;

					try
					{
						// A file that cannot be found or parsed leaves the entry with its alias
						// and an empty DORLENEX file name.
						SetDorlenexFile(addr, dorlenex);
			        }catch(ExceptionDorlenexReader)
						{} // do nothing
		        }
		        }
	            finally{
					// Event sending is re-enabled even if an import step throws.
					m_send_event = true;
					}
			}
			if(m_send_event == do_it)
			{
				if((cnt != 0) || (m_map.Count != 0))
					raise_OnMappingChanged();
            }
			}
		}

		/// <summary>
		/// Returns the loaded DorlenexDevice itself rather than a copy. The result is null when no file
		/// was loaded.
		/// </summary>
		internal DorlenexDevice GetDorlenexDevice(I2cAddress addr)
		{
			DorlenexDevice dorlenex;

			lock(this)
			{
				Entry entry = (Entry) m_map[addr];

				if(entry == null)
					throw new ExceptionDorlenexMap("There is no DORLENEX file for the specified I2C address.");

				dorlenex = entry.dorlenex;
			}

			return dorlenex;
		}

		/*+**************************************************************************
		 * Local method section
		 **************************************************************************/

		//---------------------------------------------------------------------------
		// copy the data of an DorlenexDevice object into a Device object
		//---------------------------------------------------------------------------
		private void ConvertDorlenexDevice2Device(DorlenexDevice dorlenex_device, Device device)
		{
			device.i2c_addresses = dorlenex_device.i2c_addresses;
			device.manufacturer = dorlenex_device.manufacturer;
			device.name = dorlenex_device.name;
			device.description = dorlenex_device.description;
			device.device_type = dorlenex_device.device_type;
		}

		//---------------------------------------------------------------------------
		// remove path from a filename
		//---------------------------------------------------------------------------
		private string RemovePath(string filename)
		{
			int    i;

			// A backslash or the platform's own separator ends the path. For example,
			// "C:\\dev\\pcf.dorlenex" gives "pcf.dorlenex".
			i = filename.LastIndexOfAny(new char[] { '\\', System.IO.Path.DirectorySeparatorChar });

			if(i == -1)
				return filename;
			return filename.Substring(i+1);
		}

		//---------------------------------------------------------------------------
		// try to find DORLENEX file in old locations (program might be installed in
		// a different directory) ... if not found, give the old file name
		//---------------------------------------------------------------------------
		private string FindDorlenexFile(string filename)
		{
			int        i;
			string    file_wo_path;
			System.Collections.ArrayList irddevicelist;
			Device     device;

			// Every configured directory is re-read on each call. The first file whose bare name
			// matches wins, and the name is compared case-sensitively.
			irddevicelist = GetDorlenexFiles(null);
			file_wo_path = RemovePath(filename);
			for(i=0; i<irddevicelist.Count; i++)
			{
				device = irddevicelist[i] as Device;
				if(device != null && string.Compare(RemovePath(device.dorlenex_file), file_wo_path) == 0)
					return device.dorlenex_file;
			}

			// nothing found, give back the old file name
			return filename;
		}

		/*+**************************************************************************
		 * Store section
		 **************************************************************************/
		EventHandler m_on_mapping_changed = null;
		//---------------------------------------------------------------------------
		// add a destination to an OnMappingChanged event
		//---------------------------------------------------------------------------
		public event EventHandler OnMappingChanged
		{
			// Subscription and raising both lock on this object, so handlers cannot be added or
			// removed while the event is firing.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_on_mapping_changed = (EventHandler) System.Delegate.Combine(m_on_mapping_changed, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_on_mapping_changed = (EventHandler) System.Delegate.Remove(m_on_mapping_changed, value);
			}
		}

		//---------------------------------------------------------------------------
		// raise an OnMappingChanged event
		//---------------------------------------------------------------------------
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected void raise_OnMappingChanged()
		{
			if (m_on_mapping_changed != null)
				m_on_mapping_changed();
		}

		EventHandlerEntry m_on_entry_changed = null;
		//---------------------------------------------------------------------------
		// add a destination to an OnEntryChanged event
		//---------------------------------------------------------------------------
		public event EventHandlerEntry OnEntryChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				m_on_entry_changed = (EventHandlerEntry)	System.Delegate.Combine(m_on_entry_changed, value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				m_on_entry_changed = (EventHandlerEntry)	System.Delegate.Remove(m_on_entry_changed, value);
			}
		}

		//---------------------------------------------------------------------------
		// raise an OnEntryChanged event
		//---------------------------------------------------------------------------
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		protected void raise_OnEntryChanged(Entry old_entry, Entry new_entry)
		{
			if (m_on_entry_changed != null)
				m_on_entry_changed(old_entry, new_entry);
		}


		ArrayList    m_dirs = null;
		Hashtable    m_map = null;
		ArrayList    m_i2c_addr = null;
		byte[]       m_ck = null;
		bool         m_send_event = true;
    };
} // Namespace
