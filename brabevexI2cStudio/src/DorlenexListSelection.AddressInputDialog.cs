/*
 * Pairs an integer index with a DORLENEXDeviceEntry. Index starts at zero and Device starts as a
 * fresh empty entry, so Device can be read without a null check until a caller assigns null.
 */
#region Namespaces

using System;
using brabevex.I2cApi.DotNet;

#endregion

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Holds the index and the device entry of a selected list item.
    /// </summary>
    public class DorlenexListSelection
    {
        private int m_index;
        private DORLENEXDeviceEntry m_device;

        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public DORLENEXDeviceEntry Device
        {
            get
            {
                return m_device;
            }
            set
            {
                m_device = value;
            }
        }

        public DorlenexListSelection()
        {
            m_device = new DORLENEXDeviceEntry();
        }
    }
}
