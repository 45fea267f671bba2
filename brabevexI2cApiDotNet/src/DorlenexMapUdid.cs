using System;
using System.Collections;
using System.IO;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class DorlenexMap
	{
		//---------------------------------------------------------------------------
		//! Gets the DorlenexMap.Device object of the first DORLENEX file (in the order
		//! of the directories) whose SMBus UDID has the vendor and device id of udid,
		//! or null if there is none. Files that can't be read are skipped.
		//---------------------------------------------------------------------------
		public Device GetDorlenexFileByUdid(DorlenexDevice.Udid udid)
		{
			DorlenexReader reader = new DorlenexReader();

			lock(this)
			{
				foreach(string dir in m_dirs)
				{
					string[] names;
					try
					{
						names = Directory.GetFiles(dir, "*.dorlenex");
					}
					catch(System.Exception)
					{
						continue;
					}
					Array.Sort(names);
					foreach(string name in names)
					{
						DorlenexDevice dorlenex_device;
						try
						{
							dorlenex_device = reader.ReadHeader(name, m_ck);
						}
						catch(ExceptionDorlenexReader)
						{
							continue;
						}
						if(dorlenex_device.smbus_udid != null &&
							dorlenex_device.smbus_udid.VendorId == udid.VendorId &&
							dorlenex_device.smbus_udid.DeviceId == udid.DeviceId)
						{
							Device device = new Device();
							device.dorlenex_file = name;
							ConvertDorlenexDevice2Device(dorlenex_device, device);
							return device;
						}
					}
				}
			}
			return null;
		}
	}
}
