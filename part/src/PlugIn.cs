using System;
using brabevex.I2cApi.DotNet;

public sealed class PlugIn : PlugInInterface
{
    // We handle the TMP100/TMP101 and the TMP75/TMP175. Each pair shares one
    // register layout, so one sub plug-in serves each pair. All four devices
    // are separate listings in the device list.

    // The two sub plug-ins needed.
    Tmp100 m_tmp100;
    Tmp175 m_tmp175;

    // A list of all the devices
    System.Collections.ArrayList m_devices;

    // The device the user picked
    int m_used_device;

    /// <summary>
    /// Starting at index 0 means m_tmp100 exists before the application picks a device, so the
    /// getters below work without a prior pick.
    /// </summary>
    public PlugIn()
    {
        UsedDevice = 0;
    }

    // Version data for the plug-in
    // .major, .minor: Defines API version this plug-in is for.
    // .build: For the plug-in writer to indicate which build this is
    public override VersionNumber Version
    {
        get
        {
            VersionNumber ver = new VersionNumber();
            ver.major = 1;
            ver.minor = 0;
            ver.build = 0;
            return ver;
        }
    }

    // A list of the devices the plug-in supports. This is used to pick any
    // suitable plug-ins after a scan to find devices. Also the UI use it to pick
    // plug-in, should the user do manually this.
    public override System.Collections.ArrayList SupportedDevices
    {
        get
        {
            // This is set up on first use
            if (m_devices == null)
            {
                // Built once and then reused; later calls return the same list instance.
                m_devices = new System.Collections.ArrayList();

                // Set-up the list of our supported devices
                m_devices.Add(Tmp100.DeviceDescription_100);
                m_devices.Add(Tmp100.DeviceDescription_101);
                m_devices.Add(Tmp175.DeviceDescription_75);
                m_devices.Add(Tmp175.DeviceDescription_175);
            }

            return m_devices;
        }
    }

    // The application calls this to tell us which device the user picked, so we can
    // perform our tasks in a device-specific manner.
    public override int UsedDevice
    {
        set
        {
            // To be safe, allow for negative values and values we don't handle.
            m_used_device = value;
            // Only the sub plug-in for the picked pair is created, so the other field may stay
            // null. Every switch on m_used_device must use the same case groups as this one.
            switch (value)
            {
                case 0:
                case 1:
                    m_tmp100 = new Tmp100();
                    break;
                case 2:
                case 3:
                    m_tmp175 = new Tmp175();
                    break;
                default:
                    break;
            }
        }
    }

    // A specialized version of sorted list, which contains command components
    // for all the supported commands of the picked device.
    public override SmbMessageParser.Cmd2TypeMap SmbCommands
    {
        get
        {
            // An index outside 0..3 gives null here, so the caller gets no command map.
            switch (m_used_device)
            {
                case 0:
                case 1:
                    return m_tmp100.SmbCommands();
                case 2:
                case 3:
                    return m_tmp175.SmbCommands();
                default:
                    return null;
            }
        }
    }

    // The list-based interpret is not used by this plug-in.
    public override void InterpretData(System.Collections.ArrayList data,
                                       System.Windows.Forms.RichTextBox result)
    {
    }

    // It takes a single message as input and hands it to the sub plug-in
    // of the picked device.
    public override void InterpretData(SmbTracerMessage data,
                                       System.Windows.Forms.RichTextBox result)
    {
        // Messages for an index outside 0..3 are dropped without any output.
        switch (m_used_device)
        {
            case 0:
            case 1:
                m_tmp100.InterpretData(data, result);
                break;
            case 2:
            case 3:
                m_tmp175.InterpretData(data, result);
                break;
            default:
                break;
        }
    }
}
