/*
 * Exposes five sensor decoders to the host through one PlugInInterface. SupportedDevices lists
 * their descriptions in a fixed order. The host picks one by setting UsedDevice to its index in
 * that list, and SmbCommands and InterpretData then forward to the single decoder instance created
 * for that index.
 */
namespace brabevex.maxim
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using brabevex.I2cApi.DotNet;
    using static brabevex.I2cApi.DotNet.PlugInInterface;
    using static brabevex.I2cApi.DotNet.SmbMessageParser;

    public sealed class PlugIn : PlugInInterface
    {
        private ArrayList m_devices;
        /// <summary>
        /// An index into SupportedDevices; the same order is repeated in every switch below.
        /// </summary>
        private int m_used_device;

        private Max6633 m_max6633;
        private Max6634 m_max6634;
        private Max6635 m_max6635;
        private Max1617a m_max1617a;
        private Max1619 m_max1619;

        public PlugIn()
        {
            // Selecting index 0 here means a Max6633 instance exists before the host chooses a
            // device.
            UsedDevice= 0;
        }

        public override VersionNumber Version
        {
            get
            {
                VersionNumber version= new VersionNumber();

                version.major= 1;
                version.minor= 0;
                version.build= 0;

                return version;
            }
        }

        public override ArrayList SupportedDevices
        {
            get
            {
                // Built on first read and then reused, so the order stays fixed for later index
                // lookups.
                if ( m_devices == null )
                {
                    m_devices= new ArrayList();

                    m_devices.Add( Max6633.DeviceDescription );
                    m_devices.Add( Max6634.DeviceDescription );
                    m_devices.Add( Max6635.DeviceDescription );
                    m_devices.Add( Max1617a.DeviceDescription );
                    m_devices.Add( Max1619.DeviceDescription );
                }

                return m_devices;
            }
        }

        public override int UsedDevice
        {
            set
            {
                // All five fields are cleared first, so only the chosen decoder exists afterwards.
                // An index outside 0..4 leaves every field null, which makes SmbCommands return
                // null and InterpretData do nothing.
                m_max6633= null;
                m_max6634= null;
                m_max6635= null;
                m_max1617a= null;
                m_max1619= null;

                m_used_device= value;

                switch ( value )
                {
                    case 0:
                        m_max6633= new Max6633();
                        break;

                    case 1:
                        m_max6634= new Max6634();
                        break;

                    case 2:
                        m_max6635= new Max6635();
                        break;
                    case 3:
                        m_max1617a= new Max1617a();
                        break;
                    case 4:
                        m_max1619= new Max1619();
                        break;
                }
            }
        }

        public override Cmd2TypeMap SmbCommands
        {
            get
            {
                // Only one field is non-null at a time, and it matches m_used_device.
                switch ( m_used_device )
                {
                    case 0:
                        return m_max6633.SmbCommands();

                    case 1:
                        return m_max6634.SmbCommands();

                    case 2:
                        return m_max6635.SmbCommands();

                    case 3:
                        return m_max1617a.SmbCommands();

                    case 4:
                        return m_max1619.SmbCommands();

                    default:
                        return null;
                }
            }
        }

        public override void InterpretData(ArrayList data, RichTextBox result)
        {
        }

        public override void InterpretData(SmbTracerMessage data, RichTextBox result)
        {
            switch ( m_used_device )
            {
                case 0:
                    m_max6633.InterpretData( data, result );
                    break;

                case 1:
                    m_max6634.InterpretData( data, result );
                    break;

                case 2:
                    m_max6635.InterpretData( data, result );
                    break;

                case 3:
                    m_max1617a.InterpretData( data, result );
                    break;

                case 4:
                    m_max1619.InterpretData( data, result );
                    break;
            }
        }

    }
}
