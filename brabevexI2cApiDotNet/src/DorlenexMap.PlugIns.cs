using System;
using System.Collections;
using System.IO;

namespace brabevex.I2cApi.DotNet
{
	// The map also assigns device plug-ins (PlugInManager) to I2C addresses. A plug-in file names
	// one device of a plug-in DLL as "<DLL path>|<device name>", because a DLL may hold several
	// devices; GetPlugInFiles lists them in this form.
	public sealed partial class DorlenexMap
	{
		ArrayList m_plugin_dirs = new ArrayList();

		//---------------------------------------------------------------------------
		//! Get the list of directories where to look for plug-in DLLs.
		//---------------------------------------------------------------------------
		public ArrayList PlugInDirectories
		{
			get
			{
				return m_plugin_dirs;
			}
		}

		//---------------------------------------------------------------------------
		//! Get a list of the devices of the plug-ins in the plug-in directories.
		//!
		//! \param errors Unused: files that are no plug-ins are skipped.
		//!
		//! \return A list of DorlenexMap.Device objects; dorlenex_file holds the plug-in file.
		//---------------------------------------------------------------------------
		public ArrayList GetPlugInFiles(ArrayList errors)
		{
			ArrayList files = new ArrayList();
			PlugInManager manager = new PlugInManager(null, new HardwareInfo(), (string[]) m_plugin_dirs.ToArray(typeof(string)));

			foreach (PlugInManager.Device plugin in manager.SupportedDevices)
			{
				Device device = new Device();
				device.dorlenex_file = plugin.m_filename + "|" + plugin.m_device_name;
				device.i2c_addresses = plugin.m_i2c_addresses;
				device.manufacturer = plugin.m_manufacturer;
				device.name = plugin.m_device_name;
				device.description = plugin.m_device_description;
				device.device_type = plugin.m_device_type.ToString();
				files.Add(device);
			}
			return files;
		}

		//---------------------------------------------------------------------------
		//! Gets the plug-in file of an I2C address ("" if none) or throws an exception
		//! if the address is not in the map.
		//---------------------------------------------------------------------------
		public string GetPlugInFile(I2cAddress addr)
		{
			lock(this)
			{
				Entry entry = (Entry) m_map[addr];
				if(entry == null)
					throw new ExceptionDorlenexMap("There is no plug-in file for the specified I2C address.");

				return entry.plugin_filename;
			}
		}

		//---------------------------------------------------------------------------
		//! Sets the plug-in file for an I2C address ("" removes the plug-in).
		//---------------------------------------------------------------------------
		public void SetPlugInFile(I2cAddress addr, string filename)
		{
			Entry event_entry, entry, old_entry = null;

			lock(this)
			{
				m_i2c_addr = null;
				entry = (Entry) m_map[addr];
				if(entry == null)
				{
					entry = new Entry();
					entry.i2c_address = (I2cAddress) addr.Clone();
					m_map.Add(addr.Clone(), entry);
				}
				else
				{
					old_entry = (Entry) entry.Clone();
				}
				entry.plugin_filename = filename;
				event_entry = (Entry) entry.Clone();
			}

			if(m_send_event)
			{
				raise_OnMappingChanged();
				raise_OnEntryChanged(old_entry, event_entry);
			}
		}

		//---------------------------------------------------------------------------
		// registers the device of each mapped plug-in file with the manager; the DLL is
		// found by its file name, so a map stored elsewhere still finds it. A file with
		// no device name stands for the first device of the DLL; a file that names no
		// loaded device is skipped.
		//---------------------------------------------------------------------------
		internal void RegisterPlugIns(PlugInManager manager)
		{
			lock(this)
			{
				foreach(Entry entry in m_map.Values)
				{
					string[] parts = entry.plugin_filename.Split('|');
					if(parts[0] == "")
						continue;

					foreach(PlugInManager.Device device in manager.SupportedDevices)
					{
						if(string.Compare(Path.GetFileName(device.m_filename), RemovePath(parts[0]), true) == 0
							&& (parts.Length == 1 || device.m_device_name == parts[1]))
						{
							manager.RegisterDevice(entry.i2c_address, device);
							break;
						}
					}
				}
			}
		}
	}
}
