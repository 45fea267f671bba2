/*
 * Indexes the devices from a DorlenexMap by their file name, upper-cased both when stored and when
 * looked up, so lookups ignore letter case.
 */
using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class DorlenexDeviceList
    {
        private Hashtable m_dorlenex_devices;
        public DorlenexMap.Device GetDeviceByFileName(String filename)
        {
            // An unknown name is not an error: the Hashtable returns null, so the caller gets
            // null.
            filename = filename.ToUpper();
            return (DorlenexMap.Device)this.m_dorlenex_devices[filename];
        }
        public DorlenexDeviceList(DorlenexMap map)
        {
            m_dorlenex_devices = new Hashtable();
            ArrayList
                dorlenex_files = map.GetDorlenexFiles(null);
            for (int i = 0; i < dorlenex_files.Count; i++)
            {
                DorlenexMap.Device dev = (DorlenexMap.Device)dorlenex_files[i];
                String dorlenex_file_name = dev.dorlenex_file.ToUpper();
                // Hashtable.Add throws if two devices have the same file name once upper-cased.
                m_dorlenex_devices.Add(dorlenex_file_name, dev);
            }
        }
    }
}
