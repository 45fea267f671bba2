/*
 * Connects the host's plug-in interface to four device interpreters: battery, charger, selector
 * and manager. UsedDevice picks one by index 0 to 3 and creates a fresh instance of that one
 * alone. SmbCommands and the message form of InterpretData forward to whichever interpreter is
 * active. SupportedDevices lists the four device descriptions in the same index order. Message
 * interpretation first reads the hardware info set through HardwareInfo and stops early when its
 * adc flag is false.
 */
using System.Collections;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using Brabevex;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using static brabevex.I2cApi.DotNet.SmbMessageParser;


namespace SmartBattery
{
    /// <summary>
    /// This class is the Plug-In class, which is used to interact with
    /// the I2C API and receive I2C data
    /// </summary>
    public sealed class PlugIn : PlugInInterface
    {
        /// <summary>
        /// Store the device array here.
        /// </summary>
        private System.Collections.ArrayList m_devices;
        /// <summary>
        /// Store the device type which is actually used here.
        /// </summary>
        private int m_used_device;
        /// <summary>
        /// Only the interpreter matching m_used_device is non-null; the UsedDevice setter clears
        /// the others.
        /// </summary>
        private Battery m_battery;
        private Charger m_charger;
        private Selector m_selector;
        private Manager m_manager;

        /// <summary>
        /// Set by the host through HardwareInfo; its adc flag gates all message interpretation, so
        /// it must be set before any message arrives.
        /// </summary>
        private HardwareInfo m_hwinfo;

        /// <summary>
        /// Starting with index 0 means a battery interpreter exists before the host picks a device.
        /// </summary>
        public PlugIn()
        {
            // Select the Battery as default
            UsedDevice = 0;
        }

        // Version
        public override VersionNumber Version
        {
            get
            {
                VersionNumber version = new VersionNumber();

                version.major = 1;
                version.minor = 2;
                version.build = 0;
                return version;
            }
        } //VersionNumber

        // SupportedDevices
        public override System.Collections.ArrayList SupportedDevices
        {
            get
            {
                // The list is built once on first read and then reused. Its order (Battery,
                // Charger, Selector, Manager) matches the indices used by UsedDevice and the
                // forwarding switches.
                if (null == m_devices)
                {
                    m_devices = new System.Collections.ArrayList();
                    m_devices.Add(Battery.DeviceDescription());
                    m_devices.Add(Charger.DeviceDescription());
                    m_devices.Add(Selector.DeviceDescription());
                    m_devices.Add(Manager.DeviceDescription());
                }
                return m_devices;
            }
        } //SupportedDevices

        // UsedDevice
        public override int UsedDevice
        {
            set
            {
                // Every interpreter is dropped before one is created, so switching devices
                // discards any state the old one held; a value outside 0 to 3 leaves all four
                // null.
                m_used_device    = value;
                m_battery  = null;
                m_charger  = null;
                m_selector = null;
                m_manager  = null;

                switch (value)
                {
                    case 0: // Battery
                       m_battery = new Battery();
                       break;
                    case 1: // Charger
                       m_charger = new Charger();
                       break;
                    case 2: // Selector
                       m_selector = new Selector();
                       break;
                    case 3: // Manager
                       m_manager = new Manager();
                       break;
                }
            }
        } //UsedDevice

        // SmbCommands
        public override brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap SmbCommands
        {
            get
            {
                // An index outside 0 to 3 matches no case and falls through to return null.
                switch (m_used_device)
                {
                   case 0: // Battery
                      return m_battery.SmbCommands ();
                   case 1: // Charger
                      return m_charger.SmbCommands ();
                   case 2: // Selector
                      return m_selector.SmbCommands ();
                   case 3: // Manager
                      return m_manager.SmbCommands ();
                }
                return null;
            }
        }//SmbCommands

        // HardwareInfo
        public override brabevex.I2cApi.DotNet.HardwareInfo HardwareInfo
        {
            set
            {
                m_hwinfo = value;
            }
        }//HardwareInfo

        /// <summary>
        /// Plug-in interpretation of I2C-data.
        /// </summary>
        /// <param name="data">I2C data to be interpreted</param>
        /// <param name="result">resulting interpretation string</param>
        public override void InterpretData(
            System.Collections.ArrayList data, System.Windows.Forms.RichTextBox result)
        {
        }

        /// <summary>
        /// Plug-in interpretation of I2C-data.
        /// </summary>
        /// <param name="data">I2C data to be interpreted</param>
        /// <param name="result">resulting interpretation string</param>
        public override void InterpretData(
            brabevex.I2cApi.DotNet.SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
        {
           // Without the adc flag, a license notice is written in place of any interpretation and
           // the method returns.
           if (!m_hwinfo.adc)
           {
              result.SelectedText =
                 "No license. You need a \"Tracii XL\" with the \"Analog Tracing\" option to be able to use this plug-in.\n\n" +
                 "For more informations get in contact with the sales department:\n\n" +
                 "  Example Systems GmbH\n" +
                 "  Example Street 1\n" +
                 "  00000 Example City\n" +
                 "  Germany\n" +
                 "  fon: +49 (0)00 000000 00\n" +
                 "  fax: +49 (0)00 000000 01\n" +
                 "  sales@vendor.example\n"
                 ;
              return;
           }

            // Forwards to the active interpreter; the UsedDevice setter keeps the index and the
            // non-null field in step.
            switch (m_used_device)
            {
                case 0: // Battery
                   m_battery.InterpretData (data, result);
                   break;
                case 1: // Charger
                   m_charger.InterpretData (data, result);
                   break;
                case 2: // Selector
                   m_selector.InterpretData (data, result);
                   break;
                case 3: // Manager
                   m_manager.InterpretData (data, result);
                   break;
            }
        }
    }
}
