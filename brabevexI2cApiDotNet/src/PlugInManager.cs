using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
  /// <summary>
  /// Manages all device specific plug-ins, attached to registered I2C addresses.
  /// </summary>
  public sealed partial class PlugInManager
  {
    /// <summary>
    /// Defines a registered device for which a plug-in is available.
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
      public PlugInInterface.DeviceType m_device_type;

      /// <summary>
      /// Filename of the device plugin.
      /// </summary>
      public String m_filename;

      /// <summary>
      /// The index of the device number inside the plug-in.
      /// </summary>
      public int m_device_index;

      /// <summary>
      /// Initializes a new instance of the <see cref="Device"/> class.
      /// </summary>
      /// <param name="plugin_infos">The plugin informations.</param>
      /// <param name="filename">The filename of the plugin.</param>
      /// <param name="device_index">The device index inside the plugin.</param>
      public Device(PlugInInterface.Device plugin_infos, String filename, int device_index)
      {
        this.m_manufacturer = plugin_infos.m_manufacturer;
        this.m_device_name = plugin_infos.m_device_name;
        this.m_device_description = plugin_infos.m_device_description;
        // The address list is shared with plugin_infos, not copied; Clone copies it through the
        // PlugInInterface.Device constructor.
        this.m_i2c_addresses = plugin_infos.m_i2c_addresses;
        this.m_device_type = plugin_infos.m_device_type;
        this.m_filename = filename;
        this.m_device_index = device_index;
      }

      /// <summary>
      /// Clones the specified plugin device.
      /// </summary>
      /// <returns>The plugin device.</returns>
      public object Clone()
      {
        return new Device(new PlugInInterface.Device(this.m_manufacturer, this.m_device_name, this.m_device_description, this.m_i2c_addresses, this.m_device_type), this.m_filename, this.m_device_index);
      }

      /// <summary>
      /// Gets the hash code.
      /// </summary>
      /// <returns>The hash code of the object.</returns>
      public override int GetHashCode()
      {
        // Identity rests on manufacturer plus name only, and this hash is what gets saved and
        // matched at registration. Two devices whose concatenated strings are equal, or whose
        // hashes collide, cannot be told apart. Equals is not overridden to match.
        return (this.m_manufacturer + this.m_device_name).GetHashCode();
      }
    }

    /// <summary>
    /// Represents one known I2C plug-in.
    /// </summary>
    public sealed class PlugIn
    {
      /// <summary>
      /// The instance of the plugin.
      /// </summary>
      public PlugInInterface m_plugin;

      /// <summary>
      /// Reference to an unregistered device.
      /// </summary>
      public Device m_device;

      /// <summary>
      /// The SMBus Layer III protocol parser of the plugin.
      /// </summary>
      public SmbMessageParser m_smb_parser;
    }
    
    /// <summary>
    /// Used for serialization of the plug-in manager. This class ensures, that the serialization isn't linked to this specific version of the plug-in manager.
    /// </summary>
    [Serializable]
    public sealed class SerializationData : SerializationBinder, ISerializable
    {
      /// <summary>
      /// List of registered I2C addresses.
      /// </summary>
      public ArrayList m_i2c_addresses;

      /// <summary>
      /// List of identifications of devices the respective I2C address is referring to.
      /// </summary>
      public ArrayList m_hash_values;

      /// <summary>
      /// Special constructor for the serializer.
      /// </summary>
      /// <param name="info">Serialization informations.</param>
      /// <param name="context">Context of the streaming.</param>
      public SerializationData(SerializationInfo info, StreamingContext context)
      {
        this.m_i2c_addresses = info.GetValue("i2c_addresses", typeof(ArrayList)) as ArrayList;
        this.m_hash_values = info.GetValue("hash_values", typeof(ArrayList)) as ArrayList;
      }

      /// <summary>
      /// Intializes a new instance of the <see cref="SerializationData"/> class.
      /// </summary>
      public SerializationData()
      {
        this.m_i2c_addresses = new ArrayList();
        this.m_hash_values = new ArrayList();
      }

      /// <summary>
      /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
      /// </summary>
      /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
      /// <param name="context">The destination for this serialization.</param>
      public void GetObjectData(SerializationInfo info, StreamingContext context)
      {
        // A fixed assembly name keeps the saved data free of the current assembly version.
        info.AssemblyName = "i2capi_dotnet";
        info.AddValue("i2c_addresses", this.m_i2c_addresses);
        info.AddValue("hash_values", this.m_hash_values);
      }

      /// <summary>
      /// Controls the binding of a serialized object to a type.
      /// </summary>
      /// <param name="assembly_name">Specifies the <see cref="T:System.Reflection.Assembly"/> name of the serialized object.</param>
      /// <param name="type_name">Specifies the <see cref="T:System.Type"/> name of the serialized object.</param>
      /// <returns>The type of a <see cref="PlugInManager.SerializationData"/> object, or null to use the default binding.</returns>
      public override Type BindToType(string assembly_name, string type_name)
      {
        // The serialized type name of this class is bound to this class, so the stream reloads as
        // SerializationData no matter which assembly or version wrote it. Other types use the default binding.
        if (type_name == this.GetType().FullName) { return this.GetType(); }
        return null;
      }
    }

    /// <summary>
    /// Directory the plugins are located.
    /// </summary>
    private String m_plugin_directory;

    /// <summary>
    /// Reference to all raw messages.
    /// </summary>
    private ParsedTracerMessageList m_parsed_msgs;

    /// <summary>
    /// Informations about the hardware.
    /// </summary>
    private HardwareInfo m_hwinfo;

    /// <summary>
    /// All devices for which there is a plugin.
    /// </summary>
    private ArrayList m_devices;

    /// <summary>
    /// Maps the prepared plugins to the I2C-addresses.
    /// </summary>
    private Hashtable m_mapping;

    /// <summary>
    /// The rtf box used for converting the HTML interpretations to RTF.
    /// </summary>
    private RichTextBox m_rtf_box;

    /// <summary>
    /// The font used for converting the HTML interpretations to RTF.
    /// </summary>
    private Font m_font;

    /// <summary>
    /// Initializes a new instance of the <see cref="PlugInManager"/> class and loads every plug-in
    /// found in the given directories; the first one is the plug-in directory.
    /// </summary>
    /// <param name="parsed_msgs">The parsed messages the plug-ins interpret.</param>
    /// <param name="hwinfo">Informations about the hardware, handed to every plug-in.</param>
    /// <param name="plugin_directories">Directories with the plug-in DLLs.</param>
    public PlugInManager(ParsedTracerMessageList parsed_msgs, HardwareInfo hwinfo, params String[] plugin_directories)
    {
      this.m_parsed_msgs = parsed_msgs;
      this.m_hwinfo = hwinfo;
      this.m_devices = new ArrayList();
      this.m_mapping = new Hashtable();
      this.m_plugin_directory = (plugin_directories.Length > 0) ? plugin_directories[0] : "";
      foreach (String directory in plugin_directories)
      {
        if (!System.IO.Directory.Exists(directory)) { continue; }
        foreach (String filename in System.IO.Directory.GetFiles(directory, "*.dll"))
        {
          PlugInInterface plugin;
          try
          {
            plugin = LoadAssembly(filename);
          }
          catch (System.Exception)
          {
            // not a plug-in
            continue;
          }
          for (int i = 0; i < plugin.SupportedDevices.Count; ++i)
          {
            this.m_devices.Add(new Device((PlugInInterface.Device) plugin.SupportedDevices[i], filename, i));
          }
        }
      }
    }

    /// <summary>
    /// Creates a new instance of the plug-in class (a PlugInInterface with a default constructor) of a DLL.
    /// </summary>
    /// <param name="filename">Filename of the plug-in.</param>
    /// <returns>The plug-in.</returns>
    private static PlugInInterface LoadAssembly(String filename)
    {
      System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(filename);
      foreach (Type type in assembly.GetExportedTypes())
      {
        if (type.IsSubclassOf(typeof(PlugInInterface)) && !type.IsAbstract)
        {
          return (PlugInInterface) Activator.CreateInstance(type);
        }
      }
      throw new ExceptionPlugInManagerRegister();
    }

    /// <summary>
    /// Gets the plugin directory.
    /// </summary>
    /// <value>Plugin directory path.</value>
    public String PluginDirectory
    {
      get
      {
        return this.m_plugin_directory.Clone() as String;
      }
    }

    /// <summary>
    /// List of supported devices.
    /// </summary>
    public ArrayList SupportedDevices
    {
      get
      {
        return this.m_devices;
      }
    }

    /// <summary>
    /// Registers the specified device.
    /// </summary>
    /// <param name="addr">Address of the I2C device.</param>
    /// <param name="device">Information about the device.</param>
    public void RegisterDevice(I2cAddress addr, Device device)
    {
      // Registration is matched by hash code, as with saved data, so any device with equal
      // manufacturer and name is accepted.
      this.RegisterDevice(addr, device.GetHashCode());
    }

    /// <summary>
    /// Registers a device by using its hash code.
    /// </summary>
    /// <param name="addr">Address of the I2C device.</param>
    /// <param name="hash_code">The hash code of the device.</param>
    public void RegisterDevice(I2cAddress addr, int hash_code)
    {
      const bool True = true;

      int i = 0;
      Device tmp;
      Device device = null;
      if (i < this.m_devices.Count)
      {
        do
        {
          tmp = (Device) this.m_devices[i];
          if (tmp.GetHashCode() == hash_code)
          {
            device = tmp;
            break;
          }
          ++i;
        } while (i < this.m_devices.Count);
      }
      // No supported device has this hash, for example after a saved registration outlives its
      // plug-in.
      if (device == null) { throw new ExceptionPlugInManagerRegister(); }

      PlugIn plugin = new PlugIn();

        // Each registration loads its own plug-in instance, so each address keeps its own
        // UsedDevice and HardwareInfo.
        plugin.m_plugin = LoadAssembly(device.m_filename);
        plugin.m_plugin.UsedDevice = device.m_device_index;
        plugin.m_plugin.HardwareInfo = (HardwareInfo) this.m_hwinfo.Clone();
        plugin.m_device = (Device) device.Clone();
        if (plugin.m_plugin.SmbCommands == null)
        {
          plugin.m_smb_parser = null;
        }
        else
        {
          plugin.m_smb_parser = new SmbMessageParser(plugin.m_plugin.SmbCommands);
        }

        // An existing mapping for the address is replaced, not duplicated; Hashtable.Add would
        // throw on the duplicate key otherwise.
        if (this.IsRegisteredAddress(addr) == True)
        {
          this.DeregisterDevice(addr);
        }
        // The key is cloned so that later changes to the caller's address object cannot move the
        // entry within the hashtable.
        this.m_mapping.Add(addr.Clone(), plugin);
    }

    /// <summary>
    /// Deregisters a device.
    /// </summary>
    /// <param name="addr">Address of the I2C device.</param>
    public void DeregisterDevice(I2cAddress addr)
    {
        this.m_mapping.Remove(addr);
    }

    /// <summary>
    /// Indicates if the given address is already registered.
    /// </summary>
    /// <param name="addr">Address of the I2C device.</param>
    /// <returns>TRUE if address is registered, FALSE otherwise.</returns>
    public bool IsRegisteredAddress(I2cAddress addr)
    {
      return this.m_mapping.ContainsKey(addr);
    }

    /// <summary>
    /// List of registered devices.
    /// </summary>
    public ArrayList RegisteredAddresses
    {
      get
      {
        const bool True = true;

        IDictionaryEnumerator it;
        ArrayList list = new ArrayList();
        it = this.m_mapping.GetEnumerator();
        it.Reset();
        if (it.MoveNext() == True)
        {
          do
          {
            // Clones are returned so callers cannot change the keys of the live table.
            list.Add(((I2cAddress) it.Key).Clone());
          } while (it.MoveNext() == True);
        }

        return list;
      }
    }

    /// <summary>
    /// Returns information about a specific device.
    /// </summary>
    [IndexerName("DeviceInfo")]
    public Device this[I2cAddress addr]
    {
      get
      {
        if (this.IsRegisteredAddress(addr) == false) { return null; }

        return ((PlugIn) (this.m_mapping[addr])).m_device;
      }
    }

    /// <summary>
    /// Saves and loads the informations about the registered devices.
    /// </summary>
    public SerializationData Serialization
    {
      get
      {
        const bool True = true;

        IDictionaryEnumerator it;
        SerializationData data = new SerializationData();
        it = this.m_mapping.GetEnumerator();
        it.Reset();
        if (it.MoveNext() == True)
        {
          do
          {
            PlugIn my_plugin = (PlugIn) it.Value;
            // The key object itself is stored here, not a clone. Each address is paired with its
            // device hash at the same index, and RegisterDevice(addr, hash) can restore it later.
            data.m_i2c_addresses.Add(it.Key);
            int hash_value = my_plugin.m_device.GetHashCode();
            data.m_hash_values.Add(hash_value);
          } while (it.MoveNext() == True);
        }

        return data;
      }
    }

    // ***************************************
    // "API" for the HTML message interpreter.
    // ***************************************

    /// <summary>
    /// Interprets a complete SMBus transfer or a combined transfer, for which a plugin is registered.
    /// </summary>
    /// <returns>The interpreted Layer III message, or null if it could not be interpreted.</returns>
    public SmbTracerMessage InterpretSmbData(int index)
    {
	    const bool repeated_start_condition = true; 

      ParsedTraceData trace_data;
      I2cAddress i2c_addr;
      PlugIn plugin;
      int first_message_index, i;
      ArrayList raw_msgs;

      trace_data = this.m_parsed_msgs[index] as ParsedTraceData;
      if (trace_data == null) { return null; }

      // Messages with an invalid address, or a 10-bit address that was not acknowledged, have no
      // usable address for a plug-in lookup.
      if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID &&
          trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK_10BIT)
      {
        i2c_addr = trace_data.i2c_address;
        plugin = (PlugIn) this.m_mapping[i2c_addr];
        if (plugin == null) { return null; }

        if (plugin.m_smb_parser == null) { return null; }

        // Collection starts at the first message of the transfer, so a click on the read part of a
        // combined transfer still gives the whole command.
        first_message_index = this.m_parsed_msgs.GetCompleteMessageIndex(index);

        raw_msgs = new ArrayList();

        i = first_message_index;
        while (true)
        {
          trace_data = this.m_parsed_msgs[i] as ParsedTraceData;
          if (trace_data == null) { break; }

		      // Parts with an invalid address are skipped, not rejected, so they never reach the
		      // parser.
		      if (trace_data.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID)
		      {
			      // A repeated start to a different device ends interpretation, because one
			      // plug-in can only decode its own address.
			      if ((trace_data.i2c_address == i2c_addr) == false) { return null; }
			      raw_msgs.Add(trace_data);
		      }

          ++i;
          if (i >= this.m_parsed_msgs.Count) { break; }
          // The stop condition ends the transfer; the bounds check above also ends it when the
          // trace runs out without a stop.
          if (trace_data.stop_cond == true) { break; }
        }

        return plugin.m_smb_parser.Interpret(raw_msgs);
      }

      return null;
    }

    /// <summary>
    /// Interprets a message with the plug-in registered for its address: the SMBus command if
    /// the plug-in knows one, else the complete or combined transfer.
    /// </summary>
    /// <returns>The interpretation as RTF text, or null if no plug-in is registered for the address
    /// or the plug-in cannot interpret the message.</returns>
    public String InterpretData(int index)
    {
      ParsedTraceData trace_data = this.m_parsed_msgs[index] as ParsedTraceData;
      if (trace_data == null) { return null; }
      if (trace_data.i2c_address_status == ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID ||
          trace_data.i2c_address_status == ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_NACK_10BIT) { return null; }

      PlugIn plugin = (PlugIn) this.m_mapping[trace_data.i2c_address];
      if (plugin == null) { return null; }

      if (this.m_rtf_box == null)
      {
        this.m_font = new Font("Lucida Console", 9);
        this.m_rtf_box = new RichTextBox();
        this.m_rtf_box.Font = this.m_font;
      }
      this.m_rtf_box.Clear();

      try
      {
        SmbTracerMessage smb_msg = this.InterpretSmbData(index);
        if (smb_msg != null)
        {
          plugin.m_plugin.InterpretData(smb_msg, this.m_rtf_box);
        }
        else
        {
          TracerMessageList msgs = this.m_parsed_msgs.GetTracerMessageList();
          int combined_index = msgs.CombinedStartReferences.GetLowerBound(msgs.StartReferences[index]);
          plugin.m_plugin.InterpretData(this.m_parsed_msgs.GetCompleteMessage(combined_index), this.m_rtf_box);
        }
      }
      catch (System.InvalidCastException)
      {
        // The plug-ins cast a message to the type their device gives its command; off-spec traffic
        // (a quick command, a write to a read-only register) has no interpretation.
        return null;
      }
      return this.m_rtf_box.Rtf;
    }
  }
}
