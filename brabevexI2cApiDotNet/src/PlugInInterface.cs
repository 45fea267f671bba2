using System;
using System.Windows.Forms;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
  /// <summary>
  /// Interface the plug-in has to implement for being accepted by the I2C-API.<br/>
  /// The default constructor has to be available.
  /// </summary>
	public abstract class PlugInInterface
	{
    /// <summary>
    /// Available device types for plug-ins.
    /// </summary>
    public enum DeviceType
    {
      /// <summary>
      /// Miscallaneous.
      /// </summary>
      DEVICE_TYPE_MISC = 0,

      /// <summary>
      /// Memory - Miscellaneous.
      /// </summary>
      DEVICE_TYPE_MEMORY_MISC = 1,

      /// <summary>
      /// Memory - RAM.
      /// </summary>
      DEVICE_TYPE_MEMORY_RAM = 2,

      /// <summary>
      /// Memory - EEPROM.
      /// </summary>
      DEVICE_TYPE_MEMORY_EEPROM = 3,

      /// <summary>
      /// Memory - Flash.
      /// </summary>
      DEVICE_TYPE_MEMORY_FLASH = 4,

      /// <summary>
      /// Monitor - Miscellaneous.
      /// </summary>
      DEVICE_TYPE_MONITOR_MISC = 5,

      /// <summary>
      /// Monitor - Temperature.
      /// </summary>
      DEVICE_TYPE_MONITOR_TEMPERATURE = 6,

      /// <summary>
      /// Monitor - Voltage.
      /// </summary>
      DEVICE_TYPE_MONITOR_VOLTAGE = 7,

      /// <summary>
      /// Monitor - Fan.
      /// </summary>
      DEVICE_TYPE_MONITOR_FAN = 8,

      /// <summary>
      /// Smart-Battery.
      /// </summary>
      DEVICE_TYPE_SMART_BATTERY = 9,

      /// <summary>
      /// Input/Output.
      /// </summary>
      DEVICE_TYPE_IO = 10,

      /// <summary>
      /// Real time clocks and ID chips.
      /// </summary>
      DEVICE_TYPE_CLOCK = 11
    }

    /// <summary>
    /// Defines one registered device.
    /// </summary>
    public sealed class Device : ICloneable
    {
      /// <summary>
      /// The manufacturer of the device.
      /// </summary>
      public String m_manufacturer;

      /// <summary>
      /// The name of the device.
      /// </summary>
      public String m_device_name;

      /// <summary>
      /// The description of the device.
      /// </summary>
      public String m_device_description;

      /// <summary>
      /// List of valid I2C addresses for this device.
      /// </summary>
      public ArrayList m_i2c_addresses;

      /// <summary>
      /// The type of the device.
      /// </summary>
      public DeviceType m_device_type;

      /// <summary>
      /// Initializes a new instance of the <see cref="Device"/> class.
      /// </summary>
      /// <param name="manufacturer">The manufacturer.</param>
      /// <param name="device_name">The name of the device.</param>
      /// <param name="device_description">The description of the device.</param>
      /// <param name="i2c_addresses">List of valid I2C addresses for this device.</param>
      /// <param name="device_type">The type of the device.</param>
      public Device(String manufacturer, String device_name, String device_description, ArrayList i2c_addresses, DeviceType device_type)
      {
        // Every argument must be non-null, because Clone is called on each one. The address list
        // is copied shallowly, so its elements are shared.
        this.m_manufacturer = manufacturer.Clone() as String;
        this.m_device_name = device_name.Clone() as String;
        this.m_device_description = device_description.Clone() as String;
        this.m_i2c_addresses = i2c_addresses.Clone() as ArrayList;
        this.m_device_type = device_type;
      }
      
      /// <summary>
      /// Clones the specified plugin device.
      /// </summary>
      /// <returns>The plugin device.</returns>
      public object Clone()
      {
        // Going through the constructor copies the strings and the address list again.
        return new Device(this.m_manufacturer, this.m_device_name, this.m_device_description, this.m_i2c_addresses, this.m_device_type);
      }
    }

    /// <summary>
    /// Version of the plug-in interface.
    /// </summary>
    public VersionNumber InterfaceVersion
    {
      get
      {
        // A new instance is built on every get, so callers can change the result without affecting
        // the plug-in.
        VersionNumber version = new VersionNumber();
        version.major = 1;
        version.minor = 0;
        version.build = 0;
        return version;
      }
    }

    /// <summary>
    /// Version number of the plug-in.<br/>
    /// The version is traced to the event logger of the I2C-API when the plug-in is loaded.
    /// </summary>
    public abstract VersionNumber Version
    {
      get;
    }

    /// <summary>
    /// List of devices supported by the plug-in.
    /// </summary>
    public abstract ArrayList SupportedDevices
    {
      get;
    }

    /// <summary>
    /// Index of the device the plug-in shall interpret data.
    /// </summary>
    public abstract int UsedDevice
    {
      // The value is an index into SupportedDevices; the manager passes the index stored for the
      // registered device.
      set;
    }

    /// <summary>
    /// Interprets the SMBus data of a single message.<br/>
    /// The results shall be added as RTF text to the RichTextBox.
    /// </summary>
    /// <param name="data">The raw SMBus message.</param>
    /// <param name="result">The RichTextBox the results shall be added to as RTF text.</param>
    public abstract void InterpretData(SmbTracerMessage data, RichTextBox result);

    /// <summary>
    /// Interprets the SMBus data of a complete transfer or a combined transfer.<br/>
    /// The results shall be added as RTF text to the RichTextBox.
    /// </summary>
    /// <param name="data">The raw SMBus messages.</param>
    /// <param name="result">The RichTextBox the results shall be added to as RTF text.</param>
    public abstract void InterpretData(ArrayList data, RichTextBox result);

    /// <summary>
    /// Layer III commands a device is supporting.
    /// </summary>
    public virtual SmbMessageParser.Cmd2TypeMap SmbCommands
    {
      get
      {
        // Null means the plug-in does not interpret SMBus Layer III commands; the manager then
        // creates no parser and InterpretSmbData returns null for its addresses.
        return null;
      }
    }
    
    /// <summary>
    /// Information about the hardware.
    /// </summary>
    public virtual HardwareInfo HardwareInfo
    {
      set
      {}
    }
	}
}
