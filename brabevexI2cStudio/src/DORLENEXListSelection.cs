/*
 * Pairs a list index with a device entry, both freely settable.
 */
using System;

namespace brabevex.I2cStudio
{
    public class DORLENEXListSelection
    {
        private int m_index;
        public int Index
        {
            get { return m_index; }
            set { m_index = value; }
        }

        private DORLENEXDeviceEntry m_device;
        public DORLENEXDeviceEntry Device
        {
            get { return m_device; }
            set { m_device = value; }
        }

        public DORLENEXListSelection()
        {
            // Device starts as a new entry, not null, though its setter accepts null.
            m_device = new DORLENEXDeviceEntry();
        }
    }
}
