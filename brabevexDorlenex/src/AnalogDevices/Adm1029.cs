/*
 * Exposes one I2C chip as typed properties, each tied to a named field inside a register group
 * described by a DORLENEX file loaded at construction. The constructor builds a map and a master
 * for the given address, and __Init creates a transmit message and a receive message for each of
 * 76 numbered slots, then fills every transmit buffer with the file's default data. A getter
 * transfers its slot's receive message from the device and extracts one field, so every read is a
 * bus access. A setter changes one field in its slot's transmit buffer and then either sends the
 * whole group at once or, with AutoFlush false, marks the slot pending until Flush. The slot
 * arrays, the pending flags and the auto flush switch are the state that all properties share.
 */
namespace brabevex.Dorlenex.AnalogDevices
{
  /// <summary>
  /// Nothing in the class locks around its per-slot buffers and flags. Two setters on one slot
  /// change the same transmit buffer, so callers that share one instance across threads have to
  /// serialize access themselves.
  /// </summary>
  public class Adm1029
  {
    /// <summary>
    /// The map binds the DORLENEX register description to the bus address. The master performs transfers
    /// using that description.
    /// </summary>
    brabevex.I2cApi.DotNet.DorlenexMap                m_dorlenex_map;
    /// <summary>
    /// Built from m_dorlenex_map after the file has been set for this address. It performs every
    /// read, write and flush transfer, and __Init also uses it to look up the value groups.
    /// </summary>
    brabevex.I2cApi.DotNet.DorlenexMaster             m_dorlenex_master;
    /// <summary>
    /// Every message is built with this address, and __Init passes it to GetValueGroups, so it has
    /// to be assigned before __Init runs.
    /// </summary>
    brabevex.I2cApi.DotNet.I2cAddress            m_i2c_addr;
    /// <summary>
    /// One transmit message per register group, indexed by the slot numbers the properties pass.
    /// </summary>
    brabevex.I2cApi.DotNet.DorlenexMasterMessageTx [] m_msgs_tx;
    /// <summary>
    /// Receive messages for the same slots. These are separate objects from m_msgs_tx because every
    /// slot is built with process_call false.
    /// </summary>
    brabevex.I2cApi.DotNet.DorlenexMasterMessage [] m_msgs_rx;
    /// <summary>
    /// Read by __TransferDataTx on every write. After construction, only the AutoFlush setter
    /// changes it.
    /// </summary>
    bool m_tx_auto_flush;
    /// <summary>
    /// A true entry marks a slot written while auto flush was off and not yet sent.
    /// </summary>
    bool [] m_tx_flush_needed;
    /// <summary>
    /// Loads "adm1029.dorlenex" from dorlenex_directory for the device at i2c_addr and prepares one message
    /// pair per register group. The directory has to be registered before SetDorlenexFile so the file
    /// can be found. __Init comes last because it needs the master, the address and the map.
    /// </summary>
    public Adm1029(
      brabevex.I2cApi.DotNet.Board board,
      brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
      string dorlenex_directory)
    {
      // Each instance creates its own map and master. Two Adm1029 objects therefore never share
      // transmit buffers or pending flags, even when they are on the same board.
      m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
      // dorlenex_directory is not checked in this class. A null or wrong directory only shows up
      // through whatever the map calls that follow do with it.
      m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      m_dorlenex_map.SetDorlenexFile(
        i2c_addr,
        "adm1029.dorlenex");
      // The master is created from the same map object that already has the file set for i2c_addr,
      // which is what lets __Init fetch the groups for that address.
      m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
      m_i2c_addr = i2c_addr;
      // Writes go straight to the chip unless AutoFlush is later turned off.
      m_tx_auto_flush = true;
      // If any group id is missing from the loaded file, __Init throws. The constructor then never
      // completes, so no partly initialized instance reaches the caller.
      this.__Init();
    }
    /// <summary>
    /// Used by the slot 0 status getters. A raw field value of 1 reads as True and 0 as False, and
    /// any other value becomes an unnamed member.
    /// </summary>
    public enum BoolType : byte {
      False = 0x00,
      True = 0x01
    };
    /// <summary>
    /// The status getters below all read slot 0, so each one costs a full transfer of that group.
    /// </summary>
    public BoolType StatusINT
    {
      get
      {
        // Casting to an enum does not check the value; a field value outside 0 and 1 comes back as
        // an unnamed BoolType.
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_int");
      }
    }
    /// <summary>
    /// No slot 0 property has a setter, so this class never writes the status group. Its transmit
    /// buffer holds the defaults from __Init and is never sent.
    /// </summary>
    public BoolType StatusCFAULTIn
    {
      get
      {
        // The slot number and the field id have to match: the id is looked up inside the group
        // that was just transferred for slot 0. Pairing this id with another slot number would ask
        // a different group for the field.
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_cfault_in");
      }
    }
    public BoolType StatusCFAULTOut
    {
      get
      {
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_cfault_out");
      }
    }
    public BoolType StatusInAlarmSpeed
    {
      get
      {
        // __GetValueUInt returns a uint, and the explicit conversion to this byte-based enum keeps
        // only the low 8 bits. For example, 0x101 would become 0x01 and read as True.
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_in_alarm_speed");
      }
    }
    public BoolType StatusInHotPlugSpeed
    {
      get
      {
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_in_hotplug_speed");
      }
    }
    public BoolType StatusGPIOAINEvent
    {
      get
      {
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_gpioain_event");
      }
    }
    public BoolType StatusHotPlugFanFault
    {
      get
      {
        // This string is the only link between the property and its field in the DORLENEX file.
        // Changing the spelling on one side alone separates them.
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_hot_plugfan_fault");
      }
    }
    public BoolType StatusThermalEvent
    {
      get
      {
        return (Adm1029.BoolType) __GetValueUInt(0, "value__status_thermal_event");
      }
    }
    /// <summary>
    /// The setter's (byte)value turns Register0x03Bit10 into 0 and Register0x03Bit11 into 1, and
    /// that value then widens to uint for set_DataAsUInt.
    /// </summary>
    public enum ConfigInstallType : byte {
      Register0x03Bit10 = 0x00,
      Register0x03Bit11 = 0x01
    };
    /// <summary>
    /// The config properties all share slot 1. Setting one of them sends the whole group with the
    /// transmit buffer's values for the others.
    /// </summary>
    public ConfigInstallType ConfigInstall
    {
      get
      {
        return (Adm1029.ConfigInstallType) __GetValueUInt(1, "value__config_install");
      }
      set
      {
        // Reading the config properties does not seed the transmit buffer. To change one config
        // bit while keeping the chip's present values for the others, each of the other config
        // properties has to be set explicitly to the wanted value before this write, or in the
        // same deferred batch.
        __SetValueUInt(1, "value__config_install", (byte)value);
      }
    }
    public enum ConfigIntType : byte {
      INTOutputEnabled = 0x00,
      INTOutputDisabled = 0x01
    };
    /// <summary>
    /// INTOutputEnabled is code 0, so a mask field of 0 reads as enabled and 1 reads as disabled.
    /// </summary>
    public ConfigIntType ConfigGlobalINTMask
    {
      get
      {
        return (Adm1029.ConfigIntType) __GetValueUInt(1, "value__config_global_int_mask");
      }
      set
      {
        // Goes through the same path as every other slot 1 setter. With auto flush on, that is one
        // transfer of the whole config group per assignment.
        __SetValueUInt(1, "value__config_global_int_mask", (byte)value);
      }
    }
    public enum ConfigAraType : byte {
      SMBusAlterResponseAddressEnabled = 0x00,
      SMBusAlertResponseAddressDisabled = 0x01
    };
    public ConfigAraType ConfigARADisable
    {
      get
      {
        return (Adm1029.ConfigAraType) __GetValueUInt(1, "value__config_ara_disable");
      }
      set
      {
        __SetValueUInt(1, "value__config_ara_disable", (byte)value);
      }
    }
    public enum ConfigFreeWheelType : byte {
      Completed = 0x00,
      Running = 0x01
    };
    public ConfigFreeWheelType ConfigPerformFreeWheelTest
    {
      get
      {
        return (Adm1029.ConfigFreeWheelType) __GetValueUInt(1, "value__config_perform_freewheel_test");
      }
      set
      {
        // The transmit buffer keeps the last written value. After Running has been set, every
        // later write to any slot 1 property sends this field as Running again, until this
        // property is set back to Completed.
        __SetValueUInt(1, "value__config_perform_freewheel_test", (byte)value);
      }
    }
    public enum ConfigStartMonitoringType : byte {
      AllFansRunAtAlarmSpeed = 0x00,
      RoundRobinMonitoring = 0x01
    };
    public ConfigStartMonitoringType ConfigStartMonitoring
    {
      get
      {
        return (Adm1029.ConfigStartMonitoringType) __GetValueUInt(1, "value__config_start_monitoring");
      }
      set
      {
        __SetValueUInt(1, "value__config_start_monitoring", (byte)value);
      }
    }
    public enum ConfigForceCfaultType : byte {
      CFAULTNotAsserted = 0x00,
      CFAULTAsserted = 0x01
    };
    public ConfigForceCfaultType ConfigForceCFAULT
    {
      get
      {
        return (Adm1029.ConfigForceCfaultType) __GetValueUInt(1, "value__config_force_cfault");
      }
      set
      {
        // With auto flush on, setting ConfigForceCFAULT and then ConfigForceINT sends slot 1
        // twice, and the second transfer carries both changes.
        __SetValueUInt(1, "value__config_force_cfault", (byte)value);
      }
    }
    public enum ConfigForceIntType : byte {
      INTNotAsserted = 0x00,
      INTAsserted = 0x01
    };
    public ConfigForceIntType ConfigForceINT
    {
      get
      {
        return (Adm1029.ConfigForceIntType) __GetValueUInt(1, "value__config_force_int");
      }
      set
      {
        // With auto flush off, this and any other slot 1 writes are held and go out as a single
        // transfer at Flush, with every config field in its latest buffered state.
        __SetValueUInt(1, "value__config_force_int", (byte)value);
      }
    }
    public enum ConfigIntPolarityType : byte {
      INTPolarityAssertedLow = 0x00,
      INTPolarityAssertedHigh = 0x01
    };
    public ConfigIntPolarityType ConfigINTPolarity
    {
      get
      {
        return (Adm1029.ConfigIntPolarityType) __GetValueUInt(1, "value__config_int_polarity");
      }
      set
      {
        __SetValueUInt(1, "value__config_int_polarity", (byte)value);
      }
    }
    /// <summary>
    /// Shared by the capability getters of slots 2 and 4. Code 1 is Supported and code 0 is
    /// NotSupported.
    /// </summary>
    public enum SupportedType : byte {
      NotSupported = 0x00,
      Supported = 0x01
    };
    /// <summary>
    /// Read-only fields with no setter. Slot 2 is never written by this class, so its transmit
    /// buffer only ever holds defaults.
    /// </summary>
    public SupportedType FanSupportedByControllerFan1
    {
      get
      {
        // Slot 2 holds both fan capability fields. Reading fan 1 and fan 2 means two transfers of
        // the same group.
        return (Adm1029.SupportedType) __GetValueUInt(2, "value__fan_supported_by_controller_fan_1");
      }
    }
    public SupportedType FanSupportedByControllerFan2
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(2, "value__fan_supported_by_controller_fan_2");
      }
    }
    public enum UsedType : byte {
      NotUsed = 0x00,
      Used = 0x01
    };
    public UsedType FanSupportedInSystemFan1
    {
      get
      {
        return (Adm1029.UsedType) __GetValueUInt(3, "value__fan_supported_in_system_fan_1");
      }
      set
      {
        // Slot 3 also carries fan 2's field. Setting only fan 1 writes fan 2's default or last set
        // value from the transmit buffer at the same time.
        __SetValueUInt(3, "value__fan_supported_in_system_fan_1", (byte)value);
      }
    }
    public UsedType FanSupportedInSystemFan2
    {
      get
      {
        return (Adm1029.UsedType) __GetValueUInt(3, "value__fan_supported_in_system_fan_2");
      }
      set
      {
        __SetValueUInt(3, "value__fan_supported_in_system_fan_2", (byte)value);
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO0
    {
      get
      {
        // All seven capability getters for GPIO0 to GPIO6 read slot 4. Checking every pin costs
        // seven transfers, one for each getter.
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_0");
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO1
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_1");
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO2
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_2");
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO3
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_3");
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO4
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_4");
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO5
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_5");
      }
    }
    public SupportedType GPIOSupportedByControllerGPIO6
    {
      get
      {
        return (Adm1029.SupportedType) __GetValueUInt(4, "value__gpio_supported_by_controller_gpio_6");
      }
    }
    /// <summary>
    /// Each pin has its own enum because the name of code 0 differs from pin to pin, while code 1
    /// always names the GPIO function.
    /// </summary>
    public enum GpioPresent0Type : byte {
      AIN0 = 0x00,
      GPIO0 = 0x01
    };
    public GpioPresent0Type GPIOPresentAINGPIO0
    {
      get
      {
        return (Adm1029.GpioPresent0Type) __GetValueUInt(5, "value__gpio_presentain_gpio_0");
      }
      set
      {
        // The seven pin function fields used with slot 5 travel together. Changing one pin's
        // function also writes the other six from the transmit buffer.
        __SetValueUInt(5, "value__gpio_presentain_gpio_0", (byte)value);
      }
    }
    public enum GpioPresent1Type : byte {
      AIN1 = 0x00,
      GPIO1 = 0x01
    };
    public GpioPresent1Type GPIOPresentAINGPIO1
    {
      get
      {
        return (Adm1029.GpioPresent1Type) __GetValueUInt(5, "value__gpio_presentain_gpio_1");
      }
      set
      {
        __SetValueUInt(5, "value__gpio_presentain_gpio_1", (byte)value);
      }
    }
    /// <summary>
    /// For this pin, code 0 is named NotUsed, unlike pins 0 and 1, where code 0 names an analog
    /// input.
    /// </summary>
    public enum GpioPresent2Type : byte {
      NotUsed = 0x00,
      GPIO2 = 0x01
    };
    public GpioPresent2Type GPIOPresentAINGPIO2
    {
      get
      {
        return (Adm1029.GpioPresent2Type) __GetValueUInt(5, "value__gpio_presentain_gpio_2");
      }
      set
      {
        __SetValueUInt(5, "value__gpio_presentain_gpio_2", (byte)value);
      }
    }
    /// <summary>
    /// GpioPresent3Type and GpioPresent4Type both name code 0 TDM1, and pins 5 and 6 both use TDM2.
    /// They stay separate types, so one pin's value cannot be assigned to another pin's property
    /// without a cast.
    /// </summary>
    public enum GpioPresent3Type : byte {
      TDM1 = 0x00,
      GPIO3 = 0x01
    };
    public GpioPresent3Type GPIOPresentAINGPIO3
    {
      get
      {
        return (Adm1029.GpioPresent3Type) __GetValueUInt(5, "value__gpio_presentain_gpio_3");
      }
      set
      {
        __SetValueUInt(5, "value__gpio_presentain_gpio_3", (byte)value);
      }
    }
    public enum GpioPresent4Type : byte {
      TDM1 = 0x00,
      GPIO4 = 0x01
    };
    public GpioPresent4Type GPIOPresentAINGPIO4
    {
      get
      {
        return (Adm1029.GpioPresent4Type) __GetValueUInt(5, "value__gpio_presentain_gpio_4");
      }
      set
      {
        __SetValueUInt(5, "value__gpio_presentain_gpio_4", (byte)value);
      }
    }
    public enum GpioPresent5Type : byte {
      TDM2 = 0x00,
      GPIO5 = 0x01
    };
    public GpioPresent5Type GPIOPresentAINGPIO5
    {
      get
      {
        return (Adm1029.GpioPresent5Type) __GetValueUInt(5, "value__gpio_presentain_gpio_5");
      }
      set
      {
        __SetValueUInt(5, "value__gpio_presentain_gpio_5", (byte)value);
      }
    }
    public enum GpioPresent6Type : byte {
      TDM2 = 0x00,
      GPIO6 = 0x01
    };
    public GpioPresent6Type GPIOPresentAINGPIO6
    {
      get
      {
        return (Adm1029.GpioPresent6Type) __GetValueUInt(5, "value__gpio_presentain_gpio_6");
      }
      set
      {
        __SetValueUInt(5, "value__gpio_presentain_gpio_6", (byte)value);
      }
    }
    public enum InstalledType : byte {
      NotInstalled = 0x00,
      Installed = 0x01
    };
    /// <summary>
    /// Slot 6 holds three read-only installation flags, for the local sensor and the two remote
    /// sensors. Each getter is its own transfer.
    /// </summary>
    public InstalledType TempDevicesInstalledLocalTemp
    {
      get
      {
        return (Adm1029.InstalledType) __GetValueUInt(6, "value__temp_devices_installed_local_temp");
      }
    }
    public InstalledType TempDevicesInstalledRemote1Temp
    {
      get
      {
        return (Adm1029.InstalledType) __GetValueUInt(6, "value__temp_devices_installed_remote_1_temp");
      }
    }
    public InstalledType TempDevicesInstalledRemote2Temp
    {
      get
      {
        return (Adm1029.InstalledType) __GetValueUInt(6, "value__temp_devices_installed_remote_2_temp");
      }
    }
    public enum SetAlarmSpeedType : byte {
      DefaultSpeed = 0x00,
      AlarmSpeed = 0x01
    };
    /// <summary>
    /// Slot 7 pairs the alarm speed command bits for fan 1 and fan 2. Slots 8 and 9 repeat the same
    /// pairing for hot plug speed and full speed.
    /// </summary>
    public SetAlarmSpeedType SetFanXAlarmSpeedFan1
    {
      get
      {
        return (Adm1029.SetAlarmSpeedType) __GetValueUInt(7, "value__set_fan_x_alarm_speed_fan_1");
      }
      set
      {
        // Writing fan 1's bit resends fan 2's alarm speed bit from the transmit buffer. If fan 2
        // was never set, that is the file default.
        __SetValueUInt(7, "value__set_fan_x_alarm_speed_fan_1", (byte)value);
      }
    }
    public SetAlarmSpeedType SetFanXAlarmSpeedFan2
    {
      get
      {
        return (Adm1029.SetAlarmSpeedType) __GetValueUInt(7, "value__set_fan_x_alarm_speed_fan_2");
      }
      set
      {
        __SetValueUInt(7, "value__set_fan_x_alarm_speed_fan_2", (byte)value);
      }
    }
    public enum SetHotPlugSpeedType : byte {
      DefaultSpeed = 0x00,
      HotPlugSpeed = 0x01
    };
    public SetHotPlugSpeedType SetFanXHotPlugSpeedFan1
    {
      get
      {
        return (Adm1029.SetHotPlugSpeedType) __GetValueUInt(8, "value__set_fan_x_hotplug_speed_fan_1");
      }
      set
      {
        __SetValueUInt(8, "value__set_fan_x_hotplug_speed_fan_1", (byte)value);
      }
    }
    public SetHotPlugSpeedType SetFanXHotPlugSpeedFan2
    {
      get
      {
        return (Adm1029.SetHotPlugSpeedType) __GetValueUInt(8, "value__set_fan_x_hotplug_speed_fan_2");
      }
      set
      {
        __SetValueUInt(8, "value__set_fan_x_hotplug_speed_fan_2", (byte)value);
      }
    }
    /// <summary>
    /// The three per-fan speed command enums all use DefaultSpeed for code 0 and differ only in the
    /// name of code 1.
    /// </summary>
    public enum SetFullSpeedType : byte {
      DefaultSpeed = 0x00,
      FullSpeed = 0x01
    };
    public SetFullSpeedType SetFanXFullSpeedFan1
    {
      get
      {
        return (Adm1029.SetFullSpeedType) __GetValueUInt(9, "value__set_fan_x_full_speed_fan_1");
      }
      set
      {
        __SetValueUInt(9, "value__set_fan_x_full_speed_fan_1", (byte)value);
      }
    }
    public SetFullSpeedType SetFanXFullSpeedFan2
    {
      get
      {
        return (Adm1029.SetFullSpeedType) __GetValueUInt(9, "value__set_fan_x_full_speed_fan_2");
      }
      set
      {
        __SetValueUInt(9, "value__set_fan_x_full_speed_fan_2", (byte)value);
      }
    }
    /// <summary>
    /// Reset is the only named value. A getter result of anything else is still returned, as an
    /// unnamed ResetType.
    /// </summary>
    public enum ResetType : byte {
      /// <summary>
      /// Any other byte can still be cast to ResetType, and the setter passes that value through
      /// unchanged.
      /// </summary>
      Reset = 0xA6
    };
    /// <summary>
    /// Setting Reset writes 0xA6 to the group of slot 10. With auto flush off, nothing happens on
    /// the chip until Flush.
    /// </summary>
    public ResetType SWReset
    {
      get
      {
        // Returns whatever the field reads back after the transfer. Nothing here waits for, or
        // reports, the effect of a reset.
        return (Adm1029.ResetType) __GetValueUInt(10, "value__sw_reset");
      }
      set
      {
        // Writing the reset code does not touch other slots. Their transmit buffers still hold
        // what this object last wrote or the file defaults, not the chip's state after the reset.
        __SetValueUInt(10, "value__sw_reset", (byte)value);
      }
    }
    /// <summary>
    /// FanSpinUpEnabled is code 0. It shares slot 11 with the spin-up time code.
    /// </summary>
    public enum FanSpinUpDisableType : byte {
      FanSpinUpEnabled = 0x00,
      FanSpinUpDisabled = 0x01
    };
    public FanSpinUpDisableType FanSpinUpDisable
    {
      get
      {
        return (Adm1029.FanSpinUpDisableType) __GetValueUInt(11, "value__fan_spinup_disable");
      }
      set
      {
        __SetValueUInt(11, "value__fan_spinup_disable", (byte)value);
      }
    }
    /// <summary>
    /// Each step from 0b000 to 0b100 halves the time, from 16 s down to 1 s. The remaining three
    /// codes keep getting shorter, as their names show.
    /// </summary>
    public enum FanSpinUpTimeType : byte {
      Value_16Seconds = 0b000,
      Value_8Seconds = 0b001,
      Value_4Seconds = 0b010,
      Value_2Seconds = 0b011,
      Value_1Seconds = 0b100,
      Value_025Seconds = 0b101,
      Value_116Seconds = 0b110,
      Value_164Seconds = 0b111
    };
    /// <summary>
    /// Shares slot 11 with FanSpinUpDisable, so setting either one sends both fields.
    /// </summary>
    public FanSpinUpTimeType FanSpinUpTime
    {
      get
      {
        return (Adm1029.FanSpinUpTimeType) __GetValueUInt(11, "value__fan_spinup_time");
      }
      set
      {
        // The enum value goes to byte and then to uint unchanged. For example, Value_2Seconds is
        // 0b011 and is stored as 3.
        __SetValueUInt(11, "value__fan_spinup_time", (byte)value);
      }
    }
    /// <summary>
    /// Read-only identification byte; slot 12 has no setter.
    /// </summary>
    public byte ManufacturerID
    {
      get
      {
        // The (byte) conversion keeps the low 8 bits of the uint field, so a value of 0x1A5 would
        // come back as 0xA5. A field of 8 bits or less is returned unchanged.
        return (byte) __GetValueUInt(12, "value__manufacturer_id");
      }
    }
    public byte MinorRevisionCode
    {
      get
      {
        // Reads slot 13 on every access. The revision number needs both this getter and
        // MajorRevisionCode, which means two separate transfers.
        return (byte) __GetValueUInt(13, "value__minor_revision_code");
      }
    }
    /// <summary>
    /// Shares slot 13 with MinorRevisionCode; reading both takes two transfers.
    /// </summary>
    public byte MajorRevisionCode
    {
      get
      {
        // The two revision fields can come from different transfers. Nothing here ties them to a
        // single snapshot.
        return (byte) __GetValueUInt(13, "value__major_revision_code");
      }
    }
    /// <summary>
    /// FanMissing is code 1 and FanInstalled is code 0.
    /// </summary>
    public enum FanStatusMissingType : byte {
      FanInstalled = 0b0,
      FanMissing = 0b1
    };
    /// <summary>
    /// Fan 1 status fields all share slot 14. Fan 2 uses slot 15 with the same layout.
    /// </summary>
    public FanStatusMissingType Fan1StatusMissing
    {
      get
      {
        // The device value of this bit is read here. The copy of it in the transmit buffer, which
        // goes out with every slot 14 write, is only ever the file default, because no setter
        // changes it.
        return (Adm1029.FanStatusMissingType) __GetValueUInt(14, "value__fan_1_status_missing");
      }
    }
    /// <summary>
    /// The _L fields are exposed as raw bytes rather than enums, so any value fits the property
    /// type. The range actually stored depends on the field width in the DORLENEX file.
    /// </summary>
    public byte Fan1StatusMissingL
    {
      get
      {
        return (byte) __GetValueUInt(14, "value__fan_1_status_missing_l");
      }
      set
      {
        // value is a byte and widens to uint implicitly, so 0 to 255 reach set_DataAsUInt
        // unchanged. What the field keeps then depends on its width in the file.
        __SetValueUInt(14, "value__fan_1_status_missing_l", value);
      }
    }
    public enum FanStatusFaultType : byte {
      /// <summary>
      /// Here code 0 means FanFault and 1 means FanOK, the reverse of the missing bit, where 1
      /// marks the abnormal state.
      /// </summary>
      FanFault = 0b0,
      FanOK = 0b1
    };
    public FanStatusFaultType Fan1StatusFault
    {
      get
      {
        return (Adm1029.FanStatusFaultType) __GetValueUInt(14, "value__fan_1_status_fault");
      }
    }
    public byte Fan1StatusFaultL
    {
      get
      {
        return (byte) __GetValueUInt(14, "value__fan_1_status_fault_l");
      }
      set
      {
        __SetValueUInt(14, "value__fan_1_status_fault_l", value);
      }
    }
    public enum FanStatusSleepType : byte {
      FanDefault = 0b0,
      FanStopped = 0b1
    };
    public FanStatusSleepType Fan1StatusSleep
    {
      get
      {
        return (Adm1029.FanStatusSleepType) __GetValueUInt(14, "value__fan_1_status_sleep");
      }
      set
      {
        // Setting sleep writes slot 14, which also sends Fan1StatusMissing and Fan1StatusFault
        // from the transmit buffer, even though neither of them has a setter.
        __SetValueUInt(14, "value__fan_1_status_sleep", (byte)value);
      }
    }
    public enum FanStatusHotPlugType : byte {
      FanAlarmSpeed = 0b0,
      FanHotPlugSpeed = 0b1
    };
    public FanStatusHotPlugType Fan1StatusHotPlugPriority
    {
      get
      {
        return (Adm1029.FanStatusHotPlugType) __GetValueUInt(14, "value__fan_1_status_hot_plug_priority");
      }
      set
      {
        __SetValueUInt(14, "value__fan_1_status_hot_plug_priority", (byte)value);
      }
    }
    public byte Fan1StatusTachFaultL
    {
      get
      {
        return (byte) __GetValueUInt(14, "value__fan_1_status_tach_fault_l");
      }
      set
      {
        __SetValueUInt(14, "value__fan_1_status_tach_fault_l", value);
      }
    }
    public byte Fan1StatusHotPlugL
    {
      get
      {
        return (byte) __GetValueUInt(14, "value__fan_1_status_hot_plug_l");
      }
      set
      {
        __SetValueUInt(14, "value__fan_1_status_hot_plug_l", value);
      }
    }
    public FanStatusMissingType Fan2StatusMissing
    {
      get
      {
        // Fan 2's status group mirrors fan 1's field by field but lives in slot 15, with its own
        // pair of messages.
        return (Adm1029.FanStatusMissingType) __GetValueUInt(15, "value__fan_2_status_missing");
      }
    }
    public byte Fan2StatusMissingL
    {
      get
      {
        return (byte) __GetValueUInt(15, "value__fan_2_status_missing_l");
      }
      set
      {
        __SetValueUInt(15, "value__fan_2_status_missing_l", value);
      }
    }
    public FanStatusFaultType Fan2StatusFault
    {
      get
      {
        return (Adm1029.FanStatusFaultType) __GetValueUInt(15, "value__fan_2_status_fault");
      }
    }
    public byte Fan2StatusFaultL
    {
      get
      {
        return (byte) __GetValueUInt(15, "value__fan_2_status_fault_l");
      }
      set
      {
        __SetValueUInt(15, "value__fan_2_status_fault_l", value);
      }
    }
    public FanStatusSleepType Fan2StatusSleep
    {
      get
      {
        return (Adm1029.FanStatusSleepType) __GetValueUInt(15, "value__fan_2_status_sleep");
      }
      set
      {
        // Writes slot 15 only. Fan 1's status group in slot 14 is neither read nor sent.
        __SetValueUInt(15, "value__fan_2_status_sleep", (byte)value);
      }
    }
    public FanStatusHotPlugType Fan2StatusHotPlugPriority
    {
      get
      {
        return (Adm1029.FanStatusHotPlugType) __GetValueUInt(15, "value__fan_2_status_hot_plug_priority");
      }
      set
      {
        __SetValueUInt(15, "value__fan_2_status_hot_plug_priority", (byte)value);
      }
    }
    public byte Fan2StatusTachFaultL
    {
      get
      {
        return (byte) __GetValueUInt(15, "value__fan_2_status_tach_fault_l");
      }
      set
      {
        __SetValueUInt(15, "value__fan_2_status_tach_fault_l", value);
      }
    }
    public byte Fan2StatusHotPlugL
    {
      get
      {
        return (byte) __GetValueUInt(15, "value__fan_2_status_hot_plug_l");
      }
      set
      {
        __SetValueUInt(15, "value__fan_2_status_hot_plug_l", value);
      }
    }
    /// <summary>
    /// Shared by the fan 1 and fan 2 properties of slots 16 and 17. Code 1 is the asserted state.
    /// </summary>
    public enum FaultAction0Type : byte {
      FaultCFAULTNotAsserted = 0b0,
      FaultCFAULTAsserted = 0b1
    };
    /// <summary>
    /// Fan 1 fault action bits share slot 16; the fan 2 copies further down use slot 17.
    /// </summary>
    public FaultAction0Type Fan1FaultActionAssertCFAULTOnFault
    {
      get
      {
        return (Adm1029.FaultAction0Type) __GetValueUInt(16, "value__fan_1_fault_action_assert_cfault_on_fault");
      }
      set
      {
        // Sends slot 16 with the other seven fan 1 fault action fields from the transmit buffer,
        // whether they were set earlier or still hold defaults.
        __SetValueUInt(16, "value__fan_1_fault_action_assert_cfault_on_fault", (byte)value);
      }
    }
    public enum FaultAction1Type : byte {
      FaultINTNotAsserted = 0b0,
      FaultINTAsserted = 0b1
    };
    public FaultAction1Type Fan1FaultActionAssertINTOnFault
    {
      get
      {
        return (Adm1029.FaultAction1Type) __GetValueUInt(16, "value__fan_1_fault_action_assert_int_on_fault");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_assert_int_on_fault", (byte)value);
      }
    }
    public enum FaultAction2Type : byte {
      HotUnplugCFAULTNotAsserted = 0b0,
      HotUnplugCFAULTAsserted = 0b1
    };
    public FaultAction2Type Fan1FaultActionAssertCFAULTOnHotUnplug
    {
      get
      {
        return (Adm1029.FaultAction2Type) __GetValueUInt(16, "value__fan_1_fault_action_assert_cfault_on_hot_unplug");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_assert_cfault_on_hot_unplug", (byte)value);
      }
    }
    public enum FaultAction3Type : byte {
      HotUnplugINTNotAsserted = 0b0,
      HotUnplugINTAsserted = 0b1
    };
    public FaultAction3Type Fan1FaultActionAssertINTOnHotUnplug
    {
      get
      {
        return (Adm1029.FaultAction3Type) __GetValueUInt(16, "value__fan_1_fault_action_assert_int_on_hot_unplug");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_assert_int_on_hot_unplug", (byte)value);
      }
    }
    public enum FaultAction4Type : byte {
      OvertemperatureNoOverride = 0b0,
      OvertemperatureOverride = 0b1
    };
    public FaultAction4Type Fan1FaultActionThermalOverrideInSleep
    {
      get
      {
        return (Adm1029.FaultAction4Type) __GetValueUInt(16, "value__fan_1_fault_action_thermal_override_in_sleep");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_thermal_override_in_sleep", (byte)value);
      }
    }
    public enum FaultAction5Type : byte {
      FaultPin223NotDrivenLow = 0b0,
      FaultPin223DrivenLow = 0b1
    };
    public FaultAction5Type Fan1FaultActionDriveFaultOnFaultL
    {
      get
      {
        return (Adm1029.FaultAction5Type) __GetValueUInt(16, "value__fan_1_fault_action_drive_fault_on_fault_l");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_drive_fault_on_fault_l", (byte)value);
      }
    }
    /// <summary>
    /// FaultAction6Type and FaultAction7Type both use the member name
    /// CFAULTPulledLowExternallyDefault for code 0. As separate types, that name has to be
    /// qualified by its own enum.
    /// </summary>
    public enum FaultAction6Type : byte {
      CFAULTPulledLowExternallyDefault = 0b0,
      CFAULTPulledLowExternallyHotPlugSpeed = 0b1
    };
    public FaultAction6Type Fan1FaultActionHotPlugSpeedOnCFAULTIn
    {
      get
      {
        return (Adm1029.FaultAction6Type) __GetValueUInt(16, "value__fan_1_fault_action_hotplug_speed_on_cfault_in");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_hotplug_speed_on_cfault_in", (byte)value);
      }
    }
    public enum FaultAction7Type : byte {
      CFAULTPulledLowExternallyDefault = 0b0,
      CFAULTPulledLowExternallyAlarmSpeed = 0b1
    };
    public FaultAction7Type Fan1FaultActionAlarmOnCFAULT
    {
      get
      {
        return (Adm1029.FaultAction7Type) __GetValueUInt(16, "value__fan_1_fault_action_alarm_on_cfault");
      }
      set
      {
        __SetValueUInt(16, "value__fan_1_fault_action_alarm_on_cfault", (byte)value);
      }
    }
    /// <summary>
    /// Same field layout and enum as the fan 1 property, but slot 17. Writing it leaves the fan 1
    /// fault actions untouched.
    /// </summary>
    public FaultAction0Type Fan2FaultActionAssertCFAULTOnFault
    {
      get
      {
        return (Adm1029.FaultAction0Type) __GetValueUInt(17, "value__fan_2_fault_action_assert_cfault_on_fault");
      }
      set
      {
        // With auto flush off, writes to slots 16 and 17 stay separate pending flags, and Flush
        // sends slot 16 before slot 17.
        __SetValueUInt(17, "value__fan_2_fault_action_assert_cfault_on_fault", (byte)value);
      }
    }
    public FaultAction1Type Fan2FaultActionAssertINTOnFault
    {
      get
      {
        return (Adm1029.FaultAction1Type) __GetValueUInt(17, "value__fan_2_fault_action_assert_int_on_fault");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_assert_int_on_fault", (byte)value);
      }
    }
    public FaultAction2Type Fan2FaultActionAssertCFAULTOnHotUnplug
    {
      get
      {
        return (Adm1029.FaultAction2Type) __GetValueUInt(17, "value__fan_2_fault_action_assert_cfault_on_hot_unplug");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_assert_cfault_on_hot_unplug", (byte)value);
      }
    }
    public FaultAction3Type Fan2FaultActionAssertINTOnHotUnplug
    {
      get
      {
        return (Adm1029.FaultAction3Type) __GetValueUInt(17, "value__fan_2_fault_action_assert_int_on_hot_unplug");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_assert_int_on_hot_unplug", (byte)value);
      }
    }
    public FaultAction4Type Fan2FaultActionThermalOverrideInSleep
    {
      get
      {
        return (Adm1029.FaultAction4Type) __GetValueUInt(17, "value__fan_2_fault_action_thermal_override_in_sleep");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_thermal_override_in_sleep", (byte)value);
      }
    }
    public FaultAction5Type Fan2FaultActionDriveFaultOnFaultL
    {
      get
      {
        return (Adm1029.FaultAction5Type) __GetValueUInt(17, "value__fan_2_fault_action_drive_fault_on_fault_l");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_drive_fault_on_fault_l", (byte)value);
      }
    }
    public FaultAction6Type Fan2FaultActionHotPlugSpeedOnCFAULTIn
    {
      get
      {
        return (Adm1029.FaultAction6Type) __GetValueUInt(17, "value__fan_2_fault_action_hotplug_speed_on_cfault_in");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_hotplug_speed_on_cfault_in", (byte)value);
      }
    }
    public FaultAction7Type Fan2FaultActionAlarmOnCFAULT
    {
      get
      {
        return (Adm1029.FaultAction7Type) __GetValueUInt(17, "value__fan_2_fault_action_alarm_on_cfault");
      }
      set
      {
        __SetValueUInt(17, "value__fan_2_fault_action_alarm_on_cfault", (byte)value);
      }
    }
    /// <summary>
    /// Used in both event mask slots. Code 1 selects the alarm speed response named for fan 1.
    /// </summary>
    public enum FanEventMask1Type : byte {
      FaultOnFanDefault = 0b0,
      FaultOnFanFan1AlarmSpeed = 0b1
    };
    public FanEventMask1Type Fan1EventMaskFan1
    {
      get
      {
        // Slot 18 holds the two mask bits named for fan 1. Fan2EventMaskFan1 and Fan2EventMaskFan2
        // use slot 19.
        return (Adm1029.FanEventMask1Type) __GetValueUInt(18, "value__fan_1_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(18, "value__fan_1_event_mask_fan_1", (byte)value);
      }
    }
    public enum FanEventMask2Type : byte {
      FaultOnFanDefault = 0b0,
      FaultOnFanFan2AlarmSpeed = 0b1
    };
    public FanEventMask2Type Fan1EventMaskFan2
    {
      get
      {
        return (Adm1029.FanEventMask2Type) __GetValueUInt(18, "value__fan_1_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(18, "value__fan_1_event_mask_fan_2", (byte)value);
      }
    }
    public FanEventMask1Type Fan2EventMaskFan1
    {
      get
      {
        return (Adm1029.FanEventMask1Type) __GetValueUInt(19, "value__fan_2_event_mask_fan_1");
      }
      set
      {
        // Sends slot 19 along with Fan2EventMaskFan2 from the transmit buffer.
        __SetValueUInt(19, "value__fan_2_event_mask_fan_1", (byte)value);
      }
    }
    public FanEventMask2Type Fan2EventMaskFan2
    {
      get
      {
        return (Adm1029.FanEventMask2Type) __GetValueUInt(19, "value__fan_2_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(19, "value__fan_2_event_mask_fan_2", (byte)value);
      }
    }
    /// <summary>
    /// Output is code 0 and Input is code 1. The same type serves all seven GPIO behaviour slots.
    /// </summary>
    public enum GpioBehaviourDirectionType : byte {
      Output = 0b0,
      Input = 0b1
    };
    /// <summary>
    /// Each GPIO behaviour group is its own slot, from 20 for GPIO0 to 26 for GPIO6. Its direction,
    /// polarity and bit fields all travel in one transfer.
    /// </summary>
    public GpioBehaviourDirectionType GPIO0BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(20, "value__gpio0_behaviour_direction");
      }
      set
      {
        // Setting the direction writes slot 20 with GPIO0's polarity and bits 2 to 7 from the
        // transmit buffer. Those other fields must already hold the wanted values, or they go out
        // as defaults.
        __SetValueUInt(20, "value__gpio0_behaviour_direction", (byte)value);
      }
    }
    public enum GpioBehaviourPolarityType : byte {
      ActiveLow = 0b0,
      ActiveHigh = 0b1
    };
    public GpioBehaviourPolarityType GPIO0BehaviourPolarity
    {
      get
      {
        // ActiveLow is code 0 and ActiveHigh is code 1. The value comes from a fresh transfer of
        // slot 20.
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(20, "value__gpio0_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(20, "value__gpio0_behaviour_polarity", (byte)value);
      }
    }
    /// <summary>
    /// Shared by bits 2 to 7 of every GPIO behaviour slot. Set is code 1.
    /// </summary>
    public enum GpioBehaviourSetType : byte {
      NotSet = 0b0,
      Set = 0b1
    };
    public GpioBehaviourSetType GPIO0BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(20, "value__gpio0_behaviour_bit_2");
      }
      set
      {
        // Each bit property is its own assignment. With auto flush on, setting bits 2 to 7 one by
        // one means six transfers of slot 20, each carrying the bits set so far.
        __SetValueUInt(20, "value__gpio0_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO0BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(20, "value__gpio0_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(20, "value__gpio0_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO0BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(20, "value__gpio0_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(20, "value__gpio0_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO0BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(20, "value__gpio0_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(20, "value__gpio0_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO0BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(20, "value__gpio0_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(20, "value__gpio0_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO0BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(20, "value__gpio0_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(20, "value__gpio0_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// GPIO1's eight behaviour fields are in slot 21. Writing any of them leaves GPIO0's slot 20
    /// alone.
    /// </summary>
    public GpioBehaviourDirectionType GPIO1BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(21, "value__gpio1_behaviour_direction");
      }
      set
      {
        // Sends slot 21 with GPIO1's polarity and bits 2 to 7 from the transmit buffer.
        __SetValueUInt(21, "value__gpio1_behaviour_direction", (byte)value);
      }
    }
    public GpioBehaviourPolarityType GPIO1BehaviourPolarity
    {
      get
      {
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(21, "value__gpio1_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_polarity", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO1BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(21, "value__gpio1_behaviour_bit_2");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO1BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(21, "value__gpio1_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO1BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(21, "value__gpio1_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO1BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(21, "value__gpio1_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO1BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(21, "value__gpio1_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO1BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(21, "value__gpio1_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(21, "value__gpio1_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// GPIO2's behaviour fields are in slot 22, with the same layout as GPIO0.
    /// </summary>
    public GpioBehaviourDirectionType GPIO2BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(22, "value__gpio2_behaviour_direction");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_direction", (byte)value);
      }
    }
    public GpioBehaviourPolarityType GPIO2BehaviourPolarity
    {
      get
      {
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(22, "value__gpio2_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_polarity", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO2BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(22, "value__gpio2_behaviour_bit_2");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO2BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(22, "value__gpio2_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO2BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(22, "value__gpio2_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO2BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(22, "value__gpio2_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO2BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(22, "value__gpio2_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO2BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(22, "value__gpio2_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(22, "value__gpio2_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// GPIO3 uses slot 23. Changing any of its eight fields sends all of them.
    /// </summary>
    public GpioBehaviourDirectionType GPIO3BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(23, "value__gpio3_behaviour_direction");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_direction", (byte)value);
      }
    }
    public GpioBehaviourPolarityType GPIO3BehaviourPolarity
    {
      get
      {
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(23, "value__gpio3_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_polarity", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO3BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(23, "value__gpio3_behaviour_bit_2");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO3BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(23, "value__gpio3_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO3BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(23, "value__gpio3_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO3BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(23, "value__gpio3_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO3BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(23, "value__gpio3_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO3BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(23, "value__gpio3_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(23, "value__gpio3_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// GPIO4 uses slot 24.
    /// </summary>
    public GpioBehaviourDirectionType GPIO4BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(24, "value__gpio4_behaviour_direction");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_direction", (byte)value);
      }
    }
    public GpioBehaviourPolarityType GPIO4BehaviourPolarity
    {
      get
      {
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(24, "value__gpio4_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_polarity", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO4BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(24, "value__gpio4_behaviour_bit_2");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO4BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(24, "value__gpio4_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO4BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(24, "value__gpio4_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO4BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(24, "value__gpio4_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO4BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(24, "value__gpio4_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO4BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(24, "value__gpio4_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(24, "value__gpio4_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// GPIO5 uses slot 25.
    /// </summary>
    public GpioBehaviourDirectionType GPIO5BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(25, "value__gpio5_behaviour_direction");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_direction", (byte)value);
      }
    }
    public GpioBehaviourPolarityType GPIO5BehaviourPolarity
    {
      get
      {
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(25, "value__gpio5_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_polarity", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO5BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(25, "value__gpio5_behaviour_bit_2");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO5BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(25, "value__gpio5_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO5BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(25, "value__gpio5_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO5BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(25, "value__gpio5_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO5BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(25, "value__gpio5_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO5BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(25, "value__gpio5_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(25, "value__gpio5_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// GPIO6 uses slot 26, the last of the GPIO behaviour slots.
    /// </summary>
    public GpioBehaviourDirectionType GPIO6BehaviourDirection
    {
      get
      {
        return (Adm1029.GpioBehaviourDirectionType) __GetValueUInt(26, "value__gpio6_behaviour_direction");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_direction", (byte)value);
      }
    }
    public GpioBehaviourPolarityType GPIO6BehaviourPolarity
    {
      get
      {
        return (Adm1029.GpioBehaviourPolarityType) __GetValueUInt(26, "value__gpio6_behaviour_polarity");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_polarity", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO6BehaviourBit2
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(26, "value__gpio6_behaviour_bit_2");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_bit_2", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO6BehaviourBit3
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(26, "value__gpio6_behaviour_bit_3");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_bit_3", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO6BehaviourBit4
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(26, "value__gpio6_behaviour_bit_4");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_bit_4", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO6BehaviourBit5
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(26, "value__gpio6_behaviour_bit_5");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_bit_5", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO6BehaviourBit6
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(26, "value__gpio6_behaviour_bit_6");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_bit_6", (byte)value);
      }
    }
    public GpioBehaviourSetType GPIO6BehaviourBit7
    {
      get
      {
        return (Adm1029.GpioBehaviourSetType) __GetValueUInt(26, "value__gpio6_behaviour_bit_7");
      }
      set
      {
        __SetValueUInt(26, "value__gpio6_behaviour_bit_7", (byte)value);
      }
    }
    /// <summary>
    /// Offsets are signed, in the range -128 to 127. They pass through __SetValueInt, so negative
    /// values keep their sign in the field.
    /// </summary>
    public sbyte LocalTemperatureOffset
    {
      get
      {
        // get_DataAsInt returns an int, and the sbyte conversion keeps its low 8 bits. An in-range
        // value such as -20 comes back as -20.
        return (sbyte) __GetValueInt(27, "value__local_temperature_offset");
      }
      set
      {
        // The sbyte parameter limits what can be passed to -128 to 127 before the value reaches
        // the field.
        __SetValueInt(27, "value__local_temperature_offset", value);
      }
    }
    public sbyte Remote1TemperatureOffset
    {
      get
      {
        return (sbyte) __GetValueInt(28, "value__remote_1_temperature_offset");
      }
      set
      {
        __SetValueInt(28, "value__remote_1_temperature_offset", value);
      }
    }
    public sbyte Remote2TemperatureOffset
    {
      get
      {
        return (sbyte) __GetValueInt(29, "value__remote_2_temperature_offset");
      }
      set
      {
        __SetValueInt(29, "value__remote_2_temperature_offset", value);
      }
    }
    /// <summary>
    /// Masked is code 0 and Enabled is code 1. The same type serves slots 30 to 36.
    /// </summary>
    public enum GpioEventMaskType : byte {
      Masked = 0b0,
      Enabled = 0b1
    };
    /// <summary>
    /// Each GPIO event mask slot, from 30 to 36, carries one bit for fan 1 and one for fan 2.
    /// </summary>
    public GpioEventMaskType GPIO0EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(30, "value__gpio0_event_mask_fan_1");
      }
      set
      {
        // Sends slot 30 with GPIO0's fan 2 mask bit from the transmit buffer.
        __SetValueUInt(30, "value__gpio0_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO0EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(30, "value__gpio0_event_mask_fan_2");
      }
      set
      {
        // With auto flush on, setting GPIO0's fan 1 and fan 2 masks costs two transfers of slot
        // 30, and the second one carries both values.
        __SetValueUInt(30, "value__gpio0_event_mask_fan_2", (byte)value);
      }
    }
    public GpioEventMaskType GPIO1EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(31, "value__gpio1_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(31, "value__gpio1_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO1EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(31, "value__gpio1_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(31, "value__gpio1_event_mask_fan_2", (byte)value);
      }
    }
    public GpioEventMaskType GPIO2EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(32, "value__gpio2_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(32, "value__gpio2_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO2EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(32, "value__gpio2_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(32, "value__gpio2_event_mask_fan_2", (byte)value);
      }
    }
    public GpioEventMaskType GPIO3EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(33, "value__gpio3_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(33, "value__gpio3_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO3EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(33, "value__gpio3_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(33, "value__gpio3_event_mask_fan_2", (byte)value);
      }
    }
    public GpioEventMaskType GPIO4EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(34, "value__gpio4_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(34, "value__gpio4_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO4EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(34, "value__gpio4_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(34, "value__gpio4_event_mask_fan_2", (byte)value);
      }
    }
    public GpioEventMaskType GPIO5EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(35, "value__gpio5_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(35, "value__gpio5_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO5EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(35, "value__gpio5_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(35, "value__gpio5_event_mask_fan_2", (byte)value);
      }
    }
    public GpioEventMaskType GPIO6EventMaskFan1
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(36, "value__gpio6_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(36, "value__gpio6_event_mask_fan_1", (byte)value);
      }
    }
    public GpioEventMaskType GPIO6EventMaskFan2
    {
      get
      {
        return (Adm1029.GpioEventMaskType) __GetValueUInt(36, "value__gpio6_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(36, "value__gpio6_event_mask_fan_2", (byte)value);
      }
    }
    /// <summary>
    /// Shared by the local, remote 1 and remote 2 fault action properties. Each bit position has
    /// its own enum type, so a value cannot be put into the wrong position without a cast.
    /// </summary>
    public enum TempFaultActionBit0Type : byte {
      TempTempHighLimitCFAULTNotAsserted = 0b0,
      TempTempHighLimitCFAULTAsserted = 0b1
    };
    /// <summary>
    /// Local temperature fault actions are in slot 37, remote 1 in 38 and remote 2 in 39. Their
    /// eight bits share one transfer.
    /// </summary>
    public TempFaultActionBit0Type LocalTempFaultActionAssertCFAULTOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit0Type) __GetValueUInt(37, "value__local_temp_fault_action_assert_cfault_on_ot");
      }
      set
      {
        // Writes slot 37 with the other seven local fault action fields from the transmit buffer.
        __SetValueUInt(37, "value__local_temp_fault_action_assert_cfault_on_ot", (byte)value);
      }
    }
    public enum TempFaultActionBit1Type : byte {
      TempTempHighLimitFanSDoNotRunAtAlarmSpeed = 0b0,
      TempTempHighLimitFanSRunAtAlarmSpeed = 0b1
    };
    public TempFaultActionBit1Type LocalTempFaultActionAlarmSpeedOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit1Type) __GetValueUInt(37, "value__local_temp_fault_action_alarm_speed_on_ot");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_alarm_speed_on_ot", (byte)value);
      }
    }
    public enum TempFaultActionBit2Type : byte {
      TempTempHighLimitINTNotAsserted = 0b0,
      TempTempHighLimitINTAsserted = 0b1
    };
    public TempFaultActionBit2Type LocalTempFaultActionINTOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit2Type) __GetValueUInt(37, "value__local_temp_fault_action_int_on_ot");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_int_on_ot", (byte)value);
      }
    }
    /// <summary>
    /// Code 0 is TempBelowLowLimitAlarm and code 1 is TempAboveLowLimitAlarm.
    /// </summary>
    public enum TempFaultActionBit3Type : byte {
      TempBelowLowLimitAlarm = 0b0,
      TempAboveLowLimitAlarm = 0b1
    };
    public TempFaultActionBit3Type LocalTempFaultActionAlarmSpeedLow
    {
      get
      {
        return (Adm1029.TempFaultActionBit3Type) __GetValueUInt(37, "value__local_temp_fault_action_alarm_speed_low");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_alarm_speed_low", (byte)value);
      }
    }
    public enum TempFaultActionBit4Type : byte {
      TempTempLowLimitCFAULTNotAsserted = 0b0,
      TempTempLowLimitCFAULTAsserted = 0b1
    };
    public TempFaultActionBit4Type LocalTempFaultActionAssertCFAULTOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit4Type) __GetValueUInt(37, "value__local_temp_fault_action_assert_cfault_on_ut");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_assert_cfault_on_ut", (byte)value);
      }
    }
    public enum TempFaultActionBit5Type : byte {
      TempTempLowLimitFanSDoNotRunAtAlarmSpeed = 0b0,
      TempTempLowLimitFanSRunAtAlarmSpeed = 0b1
    };
    public TempFaultActionBit5Type LocalTempFaultActionAlarmSpeedOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit5Type) __GetValueUInt(37, "value__local_temp_fault_action_alarm_speed_on_ut");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_alarm_speed_on_ut", (byte)value);
      }
    }
    public enum TempFaultActionBit6Type : byte {
      TempTempLowLimitINTNotAsserted = 0b0,
      TempTempLowLimitINTAsserted = 0b1
    };
    public TempFaultActionBit6Type LocalTempFaultActionINTOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit6Type) __GetValueUInt(37, "value__local_temp_fault_action_int_on_ut");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_int_on_ut", (byte)value);
      }
    }
    /// <summary>
    /// TempInLimit is code 0 and TempOutOfLimitEvent is code 1.
    /// </summary>
    public enum TempFaultActionBit7Type : byte {
      TempInLimit = 0b0,
      TempOutOfLimitEvent = 0b1
    };
    public TempFaultActionBit7Type LocalTempFaultActionLatchTempFault
    {
      get
      {
        return (Adm1029.TempFaultActionBit7Type) __GetValueUInt(37, "value__local_temp_fault_action_latch_temp_fault");
      }
      set
      {
        __SetValueUInt(37, "value__local_temp_fault_action_latch_temp_fault", (byte)value);
      }
    }
    /// <summary>
    /// Remote 1 uses the same eight enums as the local sensor, in slot 38.
    /// </summary>
    public TempFaultActionBit0Type Remote1TempFaultActionAssertCFAULTOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit0Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_assert_cfault_on_ot");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_assert_cfault_on_ot", (byte)value);
      }
    }
    public TempFaultActionBit1Type Remote1TempFaultActionAlarmSpeedOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit1Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_alarm_speed_on_ot");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_alarm_speed_on_ot", (byte)value);
      }
    }
    public TempFaultActionBit2Type Remote1TempFaultActionINTOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit2Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_int_on_ot");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_int_on_ot", (byte)value);
      }
    }
    public TempFaultActionBit3Type Remote1TempFaultActionAlarmSpeedLow
    {
      get
      {
        return (Adm1029.TempFaultActionBit3Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_alarm_speed_low");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_alarm_speed_low", (byte)value);
      }
    }
    public TempFaultActionBit4Type Remote1TempFaultActionAssertCFAULTOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit4Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_assert_cfault_on_ut");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_assert_cfault_on_ut", (byte)value);
      }
    }
    public TempFaultActionBit5Type Remote1TempFaultActionAlarmSpeedOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit5Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_alarm_speed_on_ut");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_alarm_speed_on_ut", (byte)value);
      }
    }
    public TempFaultActionBit6Type Remote1TempFaultActionINTOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit6Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_int_on_ut");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_int_on_ut", (byte)value);
      }
    }
    public TempFaultActionBit7Type Remote1TempFaultActionLatchTempFault
    {
      get
      {
        return (Adm1029.TempFaultActionBit7Type) __GetValueUInt(38, "value__remote_1_temp_fault_action_latch_temp_fault");
      }
      set
      {
        __SetValueUInt(38, "value__remote_1_temp_fault_action_latch_temp_fault", (byte)value);
      }
    }
    /// <summary>
    /// Remote 2's fault actions are in slot 39, so writing them leaves slots 37 and 38 untouched.
    /// </summary>
    public TempFaultActionBit0Type Remote2TempFaultActionAssertCFAULTOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit0Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_assert_cfault_on_ot");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_assert_cfault_on_ot", (byte)value);
      }
    }
    public TempFaultActionBit1Type Remote2TempFaultActionAlarmSpeedOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit1Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_alarm_speed_on_ot");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_alarm_speed_on_ot", (byte)value);
      }
    }
    public TempFaultActionBit2Type Remote2TempFaultActionINTOnOT
    {
      get
      {
        return (Adm1029.TempFaultActionBit2Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_int_on_ot");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_int_on_ot", (byte)value);
      }
    }
    public TempFaultActionBit3Type Remote2TempFaultActionAlarmSpeedLow
    {
      get
      {
        return (Adm1029.TempFaultActionBit3Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_alarm_speed_low");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_alarm_speed_low", (byte)value);
      }
    }
    public TempFaultActionBit4Type Remote2TempFaultActionAssertCFAULTOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit4Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_assert_cfault_on_ut");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_assert_cfault_on_ut", (byte)value);
      }
    }
    public TempFaultActionBit5Type Remote2TempFaultActionAlarmSpeedOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit5Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_alarm_speed_on_ut");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_alarm_speed_on_ut", (byte)value);
      }
    }
    public TempFaultActionBit6Type Remote2TempFaultActionINTOnUT
    {
      get
      {
        return (Adm1029.TempFaultActionBit6Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_int_on_ut");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_int_on_ut", (byte)value);
      }
    }
    public TempFaultActionBit7Type Remote2TempFaultActionLatchTempFault
    {
      get
      {
        return (Adm1029.TempFaultActionBit7Type) __GetValueUInt(39, "value__remote_2_temp_fault_action_latch_temp_fault");
      }
      set
      {
        __SetValueUInt(39, "value__remote_2_temp_fault_action_latch_temp_fault", (byte)value);
      }
    }
    /// <summary>
    /// NotSet is code 0 and Set is code 1. The same type serves slots 40 to 42.
    /// </summary>
    public enum TempCoolingActionType : byte {
      NotSet = 0b0,
      Set = 0b1
    };
    public TempCoolingActionType LocalTempCoolingActionFan1
    {
      get
      {
        return (Adm1029.TempCoolingActionType) __GetValueUInt(40, "value__local_temp_cooling_action_fan_1");
      }
      set
      {
        // Sends slot 40 with LocalTempCoolingActionFan2 from the transmit buffer.
        __SetValueUInt(40, "value__local_temp_cooling_action_fan_1", (byte)value);
      }
    }
    public TempCoolingActionType LocalTempCoolingActionFan2
    {
      get
      {
        return (Adm1029.TempCoolingActionType) __GetValueUInt(40, "value__local_temp_cooling_action_fan_2");
      }
      set
      {
        __SetValueUInt(40, "value__local_temp_cooling_action_fan_2", (byte)value);
      }
    }
    public TempCoolingActionType Remote1TempCoolingActionFan1
    {
      get
      {
        return (Adm1029.TempCoolingActionType) __GetValueUInt(41, "value__remote_1_temp_cooling_action_fan_1");
      }
      set
      {
        __SetValueUInt(41, "value__remote_1_temp_cooling_action_fan_1", (byte)value);
      }
    }
    public TempCoolingActionType Remote1TempCoolingActionFan2
    {
      get
      {
        return (Adm1029.TempCoolingActionType) __GetValueUInt(41, "value__remote_1_temp_cooling_action_fan_2");
      }
      set
      {
        __SetValueUInt(41, "value__remote_1_temp_cooling_action_fan_2", (byte)value);
      }
    }
    public TempCoolingActionType Remote2TempCoolingActionFan1
    {
      get
      {
        return (Adm1029.TempCoolingActionType) __GetValueUInt(42, "value__remote_2_temp_cooling_action_fan_1");
      }
      set
      {
        __SetValueUInt(42, "value__remote_2_temp_cooling_action_fan_1", (byte)value);
      }
    }
    public TempCoolingActionType Remote2TempCoolingActionFan2
    {
      get
      {
        return (Adm1029.TempCoolingActionType) __GetValueUInt(42, "value__remote_2_temp_cooling_action_fan_2");
      }
      set
      {
        __SetValueUInt(42, "value__remote_2_temp_cooling_action_fan_2", (byte)value);
      }
    }
    /// <summary>
    /// Shared by the AIN0 and AIN1 behaviour properties. Code 1 is the asserted state.
    /// </summary>
    public enum AinBehaviourBit0Type : byte {
      AINAINHighLimitCFAULTNotAsserted = 0b0,
      AINAINHighLimitCFAULTAsserted = 0b1
    };
    /// <summary>
    /// AIN0 behaviour bits are in slot 43 and AIN1 in slot 44.
    /// </summary>
    public AinBehaviourBit0Type AIN0BehaviourAssertCFAULTOnHILIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit0Type) __GetValueUInt(43, "value__ain0_behaviour_assert_cfault_on_hi_lim");
      }
      set
      {
        // Writes slot 43 with the other seven AIN0 behaviour fields from the transmit buffer.
        __SetValueUInt(43, "value__ain0_behaviour_assert_cfault_on_hi_lim", (byte)value);
      }
    }
    public enum AinBehaviourBit1Type : byte {
      AINAINHighLimitFanSDoNotRunAtAlarmSpeed = 0b0,
      AINAINHighLimitFanSRunAtAlarmSpeed = 0b1
    };
    public AinBehaviourBit1Type AIN0BehaviourAlarmSpeedOnHILIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit1Type) __GetValueUInt(43, "value__ain0_behaviour_alarm_speed_on_hi_lim");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_alarm_speed_on_hi_lim", (byte)value);
      }
    }
    public enum AinBehaviourBit2Type : byte {
      AINAINHighLimitINTNotAsserted = 0b0,
      AINAINHighLimitINTAsserted = 0b1
    };
    public AinBehaviourBit2Type AIN0BehaviourINTOnHILIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit2Type) __GetValueUInt(43, "value__ain0_behaviour_int_on_hi_lim");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_int_on_hi_lim", (byte)value);
      }
    }
    public enum AinBehaviourBit3Type : byte {
      AINBelowLowLimitAlarm = 0b0,
      AINAboveLowLimitAlarm = 0b1
    };
    public AinBehaviourBit3Type AIN0BehaviourAlarmBelowLow
    {
      get
      {
        return (Adm1029.AinBehaviourBit3Type) __GetValueUInt(43, "value__ain0_behaviour_alarm_below_low");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_alarm_below_low", (byte)value);
      }
    }
    /// <summary>
    /// The Bit4 to Bit6 types reuse the member names of the Bit0 to Bit2 types but are separate
    /// types, so each property accepts only its own type.
    /// </summary>
    public enum AinBehaviourBit4Type : byte {
      AINAINHighLimitCFAULTNotAsserted = 0b0,
      AINAINHighLimitCFAULTAsserted = 0b1
    };
    public AinBehaviourBit4Type AIN0BehaviourAssertCFAULTOnLOLIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit4Type) __GetValueUInt(43, "value__ain0_behaviour_assert_cfault_on_lo_lim");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_assert_cfault_on_lo_lim", (byte)value);
      }
    }
    public enum AinBehaviourBit5Type : byte {
      AINAINHighLimitFanSDoNotRunAtAlarmSpeed = 0b0,
      AINAINHighLimitFanSRunAtAlarmSpeed = 0b1
    };
    public AinBehaviourBit5Type AIN0BehaviourAlarmSpeedOnLOLIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit5Type) __GetValueUInt(43, "value__ain0_behaviour_alarm_speed_on_lo_lim");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_alarm_speed_on_lo_lim", (byte)value);
      }
    }
    public enum AinBehaviourBit6Type : byte {
      AINAINHighLimitINTNotAsserted = 0b0,
      AINAINHighLimitINTAsserted = 0b1
    };
    public AinBehaviourBit6Type AIN0BehaviourINTOnLOLIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit6Type) __GetValueUInt(43, "value__ain0_behaviour_int_on_lo_lim");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_int_on_lo_lim", (byte)value);
      }
    }
    public enum AinBehaviourBit7Type : byte {
      AINInLimit = 0b0,
      AINOutOfLimitEvent = 0b1
    };
    public AinBehaviourBit7Type AIN0BehaviourLatchAINFault
    {
      get
      {
        return (Adm1029.AinBehaviourBit7Type) __GetValueUInt(43, "value__ain0_behaviour_latch_ain_fault");
      }
      set
      {
        __SetValueUInt(43, "value__ain0_behaviour_latch_ain_fault", (byte)value);
      }
    }
    /// <summary>
    /// AIN1's behaviour fields are in slot 44, with the same eight enums as AIN0.
    /// </summary>
    public AinBehaviourBit0Type AIN1BehaviourAssertCFAULTOnHILIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit0Type) __GetValueUInt(44, "value__ain1_behaviour_assert_cfault_on_hi_lim");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_assert_cfault_on_hi_lim", (byte)value);
      }
    }
    public AinBehaviourBit1Type AIN1BehaviourAlarmSpeedOnHILIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit1Type) __GetValueUInt(44, "value__ain1_behaviour_alarm_speed_on_hi_lim");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_alarm_speed_on_hi_lim", (byte)value);
      }
    }
    public AinBehaviourBit2Type AIN1BehaviourINTOnHILIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit2Type) __GetValueUInt(44, "value__ain1_behaviour_int_on_hi_lim");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_int_on_hi_lim", (byte)value);
      }
    }
    public AinBehaviourBit3Type AIN1BehaviourAlarmBelowLow
    {
      get
      {
        return (Adm1029.AinBehaviourBit3Type) __GetValueUInt(44, "value__ain1_behaviour_alarm_below_low");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_alarm_below_low", (byte)value);
      }
    }
    public AinBehaviourBit4Type AIN1BehaviourAssertCFAULTOnLOLIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit4Type) __GetValueUInt(44, "value__ain1_behaviour_assert_cfault_on_lo_lim");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_assert_cfault_on_lo_lim", (byte)value);
      }
    }
    public AinBehaviourBit5Type AIN1BehaviourAlarmSpeedOnLOLIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit5Type) __GetValueUInt(44, "value__ain1_behaviour_alarm_speed_on_lo_lim");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_alarm_speed_on_lo_lim", (byte)value);
      }
    }
    public AinBehaviourBit6Type AIN1BehaviourINTOnLOLIM
    {
      get
      {
        return (Adm1029.AinBehaviourBit6Type) __GetValueUInt(44, "value__ain1_behaviour_int_on_lo_lim");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_int_on_lo_lim", (byte)value);
      }
    }
    public AinBehaviourBit7Type AIN1BehaviourLatchAINFault
    {
      get
      {
        return (Adm1029.AinBehaviourBit7Type) __GetValueUInt(44, "value__ain1_behaviour_latch_ain_fault");
      }
      set
      {
        __SetValueUInt(44, "value__ain1_behaviour_latch_ain_fault", (byte)value);
      }
    }
    /// <summary>
    /// Masked is code 0 and Enabled is code 1, used by slots 45 and 46.
    /// </summary>
    public enum AinEventMaskType : byte {
      Masked = 0b0,
      Enabled = 0b1
    };
    public AinEventMaskType AIN0EventMaskFan1
    {
      get
      {
        return (Adm1029.AinEventMaskType) __GetValueUInt(45, "value__ain0_event_mask_fan_1");
      }
      set
      {
        // Sends slot 45 with AIN0EventMaskFan2 from the transmit buffer.
        __SetValueUInt(45, "value__ain0_event_mask_fan_1", (byte)value);
      }
    }
    public AinEventMaskType AIN0EventMaskFan2
    {
      get
      {
        return (Adm1029.AinEventMaskType) __GetValueUInt(45, "value__ain0_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(45, "value__ain0_event_mask_fan_2", (byte)value);
      }
    }
    public AinEventMaskType AIN1EventMaskFan1
    {
      get
      {
        return (Adm1029.AinEventMaskType) __GetValueUInt(46, "value__ain1_event_mask_fan_1");
      }
      set
      {
        __SetValueUInt(46, "value__ain1_event_mask_fan_1", (byte)value);
      }
    }
    public AinEventMaskType AIN1EventMaskFan2
    {
      get
      {
        return (Adm1029.AinEventMaskType) __GetValueUInt(46, "value__ain1_event_mask_fan_2");
      }
      set
      {
        __SetValueUInt(46, "value__ain1_event_mask_fan_2", (byte)value);
      }
    }
    /// <summary>
    /// Sixteen codes, where each name is the code divided by 15 and rounded to a percentage. For
    /// example, 0b0101 gives 5/15, or about 33, so it is named Value_33, and 0b1111 gives 15/15,
    /// named Value_100.
    /// </summary>
    public enum FanSpeedType : byte {
      Value_0 = 0b0000,
      Value_7 = 0b0001,
      Value_14 = 0b0010,
      Value_20 = 0b0011,
      Value_27 = 0b0100,
      Value_33 = 0b0101,
      Value_40 = 0b0110,
      Value_47 = 0b0111,
      Value_53 = 0b1000,
      Value_60 = 0b1001,
      Value_67 = 0b1010,
      Value_73 = 0b1011,
      Value_80 = 0b1100,
      Value_87 = 0b1101,
      Value_93 = 0b1110,
      /// <summary>
      /// Value_100 is the largest 4-bit code, 15. A raw value above 15 read back from the field
      /// would come out as an unnamed FanSpeedType.
      /// </summary>
      Value_100 = 0b1111
    };
    /// <summary>
    /// Minimum and alarm speed share slot 47 for fan 1 and slot 48 for fan 2.
    /// </summary>
    public FanSpeedType Fan1MinimumSpeed
    {
      get
      {
        return (Adm1029.FanSpeedType) __GetValueUInt(47, "value__fan_1_minimum_speed");
      }
      set
      {
        // Setting only the minimum speed also writes Fan1AlarmSpeed from the transmit buffer,
        // because both fields go out in slot 47.
        __SetValueUInt(47, "value__fan_1_minimum_speed", (byte)value);
      }
    }
    public FanSpeedType Fan1AlarmSpeed
    {
      get
      {
        return (Adm1029.FanSpeedType) __GetValueUInt(47, "value__fan_1_alarm_speed");
      }
      set
      {
        // With auto flush off, setting both fan 1 speeds and then calling Flush sends slot 47 once
        // with both values.
        __SetValueUInt(47, "value__fan_1_alarm_speed", (byte)value);
      }
    }
    public FanSpeedType Fan2MinimumSpeed
    {
      get
      {
        return (Adm1029.FanSpeedType) __GetValueUInt(48, "value__fan_2_minimum_speed");
      }
      set
      {
        __SetValueUInt(48, "value__fan_2_minimum_speed", (byte)value);
      }
    }
    public FanSpeedType Fan2AlarmSpeed
    {
      get
      {
        return (Adm1029.FanSpeedType) __GetValueUInt(48, "value__fan_2_alarm_speed");
      }
      set
      {
        __SetValueUInt(48, "value__fan_2_alarm_speed", (byte)value);
      }
    }
    /// <summary>
    /// Hot plug speed, PWM frequency and oscillator frequency for fan 1 share slot 49; fan 2 uses
    /// slot 50.
    /// </summary>
    public FanSpeedType Fan1ConfigurationHotPlugSpeed
    {
      get
      {
        return (Adm1029.FanSpeedType) __GetValueUInt(49, "value__fan_1_configuration_hotplug_speed");
      }
      set
      {
        // Slot 49 also carries fan 1's PWM frequency and oscillator frequency, so both of those
        // are written from the transmit buffer together with this speed.
        __SetValueUInt(49, "value__fan_1_configuration_hotplug_speed", (byte)value);
      }
    }
    /// <summary>
    /// Each code step quadruples the frequency: 15.625 × 4 = 62.5, then 250, then 1000.
    /// </summary>
    public enum FanConfigPwmType : byte {
      Value_15_625 = 0b00,
      Value_62_5 = 0b01,
      Value_250 = 0b10,
      Value_1000 = 0b11
    };
    public FanConfigPwmType Fan1ConfigurationPWMFrequency
    {
      get
      {
        return (Adm1029.FanConfigPwmType) __GetValueUInt(49, "value__fan_1_configuration_pwm_frequency");
      }
      set
      {
        // The two-bit code goes out unchanged. For example, Value_250 is 0b10 and is stored as 2.
        __SetValueUInt(49, "value__fan_1_configuration_pwm_frequency", (byte)value);
      }
    }
    /// <summary>
    /// Code 0 turns measurement off. Codes 1 to 3 double the frequency each time: 470, 940, 1880.
    /// </summary>
    public enum FanConfigOscillatorType : byte {
      MeasurementDisabled = 0b00,
      Value_470Hz = 0b01,
      Value_940Hz = 0b10,
      Value_1880Hz = 0b11
    };
    public FanConfigOscillatorType Fan1ConfigurationOscillatorFrequency
    {
      get
      {
        return (Adm1029.FanConfigOscillatorType) __GetValueUInt(49, "value__fan_1_configuration_oscillator_frequency");
      }
      set
      {
        // Setting MeasurementDisabled writes code 0 for fan 1, while the hot plug speed and PWM
        // frequency go out from the transmit buffer in the same transfer.
        __SetValueUInt(49, "value__fan_1_configuration_oscillator_frequency", (byte)value);
      }
    }
    public FanSpeedType Fan2ConfigurationHotPlugSpeed
    {
      get
      {
        return (Adm1029.FanSpeedType) __GetValueUInt(50, "value__fan_2_configuration_hotplug_speed");
      }
      set
      {
        __SetValueUInt(50, "value__fan_2_configuration_hotplug_speed", (byte)value);
      }
    }
    public FanConfigPwmType Fan2ConfigurationPWMFrequency
    {
      get
      {
        return (Adm1029.FanConfigPwmType) __GetValueUInt(50, "value__fan_2_configuration_pwm_frequency");
      }
      set
      {
        __SetValueUInt(50, "value__fan_2_configuration_pwm_frequency", (byte)value);
      }
    }
    public FanConfigOscillatorType Fan2ConfigurationOscillatorFrequency
    {
      get
      {
        return (Adm1029.FanConfigOscillatorType) __GetValueUInt(50, "value__fan_2_configuration_oscillator_frequency");
      }
      set
      {
        __SetValueUInt(50, "value__fan_2_configuration_oscillator_frequency", (byte)value);
      }
    }
    /// <summary>
    /// Live reading. Each access is a fresh transfer, so two reads can differ.
    /// </summary>
    public byte Fan1TachValue
    {
      get
      {
        // The (byte) conversion keeps the low 8 bits of the uint field.
        return (byte) __GetValueUInt(51, "value__fan_1_tach_value");
      }
    }
    public byte Fan2TachValue
    {
      get
      {
        // Fan 2's reading comes from its own slot 52, separate from fan 1's slot 51.
        return (byte) __GetValueUInt(52, "value__fan_2_tach_value");
      }
    }
    public byte Fan1TachHighLimit
    {
      get
      {
        return (byte) __GetValueUInt(53, "value__fan_1_tach_high_limit");
      }
      set
      {
        // Slot 53 is used only by this property, so writing it sends no other field that any
        // property here changes.
        __SetValueUInt(53, "value__fan_1_tach_high_limit", value);
      }
    }
    public byte Fan2TachHighLimit
    {
      get
      {
        return (byte) __GetValueUInt(54, "value__fan_2_tach_high_limit");
      }
      set
      {
        __SetValueUInt(54, "value__fan_2_tach_high_limit", value);
      }
    }
    /// <summary>
    /// TMIN values are signed bytes, handled like the offsets.
    /// </summary>
    public sbyte LocalTempTMIN
    {
      // Uses the signed path, so a field value read as -10 comes back as -10, not as 246.
      get
      {
        return (sbyte) __GetValueInt(55, "value__local_temp_t_min");
      }
      set
      {
        // Goes through __SetValueInt. Negative sbyte values reach set_DataAsInt as negative ints.
        __SetValueInt(55, "value__local_temp_t_min", value);
      }
    }
    public sbyte Remote1TempTMIN
    {
      get
      {
        return (sbyte) __GetValueInt(56, "value__remote_1_temp_t_min");
      }
      set
      {
        __SetValueInt(56, "value__remote_1_temp_t_min", value);
      }
    }
    public sbyte Remote2TempTMIN
    {
      get
      {
        return (sbyte) __GetValueInt(57, "value__remote_2_temp_t_min");
      }
      set
      {
        __SetValueInt(57, "value__remote_2_temp_t_min", value);
      }
    }
    /// <summary>
    /// The names double from 5 to 80 across codes 0 to 4.
    /// </summary>
    public enum TempTRangeType : byte {
      Value_5 = 0b00,
      Value_10 = 0b01,
      Value_20 = 0b10,
      Value_40 = 0b11,
      /// <summary>
      /// Value_80 is code 0b100, which needs three bits, while codes 0 to 3 fit in two.
      /// </summary>
      Value_80 = 0b100
    };
    /// <summary>
    /// Range and hysteresis share slot 58 for local, 59 for remote 1 and 60 for remote 2.
    /// </summary>
    public TempTRangeType LocalTempTRANGE
    {
      get
      {
        return (Adm1029.TempTRangeType) __GetValueUInt(58, "value__local_temp_t_range");
      }
      set
      {
        // Sends slot 58 with LocalTempTHYST from the transmit buffer.
        __SetValueUInt(58, "value__local_temp_t_range", (byte)value);
      }
    }
    public byte LocalTempTHYST
    {
      get
      {
        return (byte) __GetValueUInt(58, "value__local_temp_t_hyst");
      }
      set
      {
        // The hysteresis is a raw byte passed unchanged, 0 to 255. What the field keeps depends on
        // its width in the file.
        __SetValueUInt(58, "value__local_temp_t_hyst", value);
      }
    }
    public TempTRangeType Remote1TempTRANGE
    {
      get
      {
        return (Adm1029.TempTRangeType) __GetValueUInt(59, "value__remote_1_temp_t_range");
      }
      set
      {
        __SetValueUInt(59, "value__remote_1_temp_t_range", (byte)value);
      }
    }
    public byte Remote1TempTHYST
    {
      get
      {
        return (byte) __GetValueUInt(59, "value__remote_1_temp_t_hyst");
      }
      set
      {
        __SetValueUInt(59, "value__remote_1_temp_t_hyst", value);
      }
    }
    public TempTRangeType Remote2TempTRANGE
    {
      get
      {
        return (Adm1029.TempTRangeType) __GetValueUInt(60, "value__remote_2_temp_t_range");
      }
      set
      {
        __SetValueUInt(60, "value__remote_2_temp_t_range", (byte)value);
      }
    }
    public byte Remote2TempTHYST
    {
      get
      {
        return (byte) __GetValueUInt(60, "value__remote_2_temp_t_hyst");
      }
      set
      {
        __SetValueUInt(60, "value__remote_2_temp_t_hyst", value);
      }
    }
    /// <summary>
    /// Signed limits. A value written with auto flush off does not show up in this getter until
    /// Flush, because the getter reads the device.
    /// </summary>
    public sbyte LocalTempHighLimit
    {
      // Reads slot 61 from the device. The signed conversion keeps values from -128 to 127.
      get
      {
        return (sbyte) __GetValueInt(61, "value__local_temp_high_limit");
      }
      set
      {
        // Each high and low limit has its own slot from 61 to 66, so writing one limit sends no
        // other limit.
        __SetValueInt(61, "value__local_temp_high_limit", value);
      }
    }
    public sbyte Remote1TempHighLimit
    {
      get
      {
        return (sbyte) __GetValueInt(62, "value__remote_1_temp_high_limit");
      }
      set
      {
        __SetValueInt(62, "value__remote_1_temp_high_limit", value);
      }
    }
    public sbyte Remote2TempHighLimit
    {
      get
      {
        return (sbyte) __GetValueInt(63, "value__remote_2_temp_high_limit");
      }
      set
      {
        __SetValueInt(63, "value__remote_2_temp_high_limit", value);
      }
    }
    public sbyte LocalTempLowLimit
    {
      get
      {
        // The low limits use slots 64 to 66 and the same signed path as the high limits.
        return (sbyte) __GetValueInt(64, "value__local_temp_low_limit");
      }
      set
      {
        __SetValueInt(64, "value__local_temp_low_limit", value);
      }
    }
    public sbyte Remote1TempLowLimit
    {
      get
      {
        return (sbyte) __GetValueInt(65, "value__remote_1_temp_low_limit");
      }
      set
      {
        __SetValueInt(65, "value__remote_1_temp_low_limit", value);
      }
    }
    public sbyte Remote2TempLowLimit
    {
      get
      {
        return (sbyte) __GetValueInt(66, "value__remote_2_temp_low_limit");
      }
      set
      {
        __SetValueInt(66, "value__remote_2_temp_low_limit", value);
      }
    }
    /// <summary>
    /// Live signed temperature reading; there is no setter.
    /// </summary>
    public sbyte LocalTempValue
    {
      get
      {
        // The int to sbyte conversion keeps the low 8 bits. An int of 200 would become -56, while
        // a field already in the range -128 to 127 comes back unchanged.
        return (sbyte) __GetValueInt(67, "value__local_temp_value");
      }
    }
    public sbyte Remote1TempValue
    {
      get
      {
        return (sbyte) __GetValueInt(68, "value__remote_1_temp_value");
      }
    }
    public sbyte Remote2TempValue
    {
      get
      {
        return (sbyte) __GetValueInt(69, "value__remote_2_temp_value");
      }
    }
    /// <summary>
    /// AIN limits are unsigned bytes, each in its own slot from 70 to 73.
    /// </summary>
    public byte AIN0HighLimit
    {
      get
      {
        // An unsigned byte with no sign handling. The field passes through __GetValueUInt and
        // keeps its low 8 bits.
        return (byte) __GetValueUInt(70, "value__ain0_high_limit");
      }
      set
      {
        __SetValueUInt(70, "value__ain0_high_limit", value);
      }
    }
    public byte AIN1HighLimit
    {
      get
      {
        return (byte) __GetValueUInt(71, "value__ain1_high_limit");
      }
      set
      {
        __SetValueUInt(71, "value__ain1_high_limit", value);
      }
    }
    public byte AIN0LowLimit
    {
      get
      {
        return (byte) __GetValueUInt(72, "value__ain0_low_limit");
      }
      set
      {
        // Sends slot 72, which no other property here writes.
        __SetValueUInt(72, "value__ain0_low_limit", value);
      }
    }
    public byte AIN1LowLimit
    {
      get
      {
        return (byte) __GetValueUInt(73, "value__ain1_low_limit");
      }
      set
      {
        __SetValueUInt(73, "value__ain1_low_limit", value);
      }
    }
    /// <summary>
    /// Live AIN readings from slots 74 and 75; read-only.
    /// </summary>
    public byte AIN0MeasuredValue
    {
      get
      {
        // The (byte) conversion keeps the low 8 bits of the reading.
        return (byte) __GetValueUInt(74, "value__ain0_measured_value");
      }
    }
    public byte AIN1MeasuredValue
    {
      get
      {
        return (byte) __GetValueUInt(75, "value__ain1_measured_value");
      }
    }
    /// <summary>
    /// Binds slot idx to the value group whose id is given. A property passes this slot number
    /// together with the id of one of the fields inside that group, so the slot and the field must
    /// belong to the same group. For example, slot 14 serves every Fan1Status field, not just
    /// "value__fan_1_status_missing".
    /// </summary>
    void __InitMsgs(
      brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
      int idx,
      string id,
      bool process_call)
    {
      // FindIndexById returns -1 when the loaded DORLENEX file has no group with this id. That is
      // turned into an exception here, so a mismatched description file fails in the constructor
      // rather than on the first property access.
      int index;
      // Only the first field id of each group is checked here. The other field ids that properties
      // use are first looked up when those properties run.
      index = value_groups.FindIndexById(id);
      // -1 is the only failure value tested. Any other index is used to pick the group for both
      // the transmit and the receive message.
      if(index == -1)
        throw new System.Exception(
          "This class has been created using an other version of the DORLENEX file.");
      // The transmit message holds the outgoing data for the whole group. Setting one field
      // changes only that field, so the other fields of the group go out with whatever the
      // transmit buffer already holds.
      m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(
        m_i2c_addr,
        value_groups[index]);
      // When process_call is true, one message object serves both directions, so a read overwrites
      // the buffer the next write will send. Every call here passes false, which gives separate
      // receive and transmit messages. A read therefore never changes what a later write sends.
      if(process_call)
        m_msgs_rx[idx] = m_msgs_tx[idx];
      else
        m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(
          m_i2c_addr,
          value_groups[index]);
    }
    /// <summary>
    /// Builds one transmit message, one receive message and one pending flag for each of the 76
    /// slots. The slot numbers used by the properties index these arrays directly, so adding a
    /// group means growing all three sizes and adding a matching __InitMsgs call. This must run
    /// after m_i2c_addr is set, because both the group lookup and the messages use it.
    /// </summary>
    void __Init()
    {
      // The groups come from the file set for m_i2c_addr in the constructor. Each __InitMsgs call
      // below looks one of them up by id.
      var value_groups = 
        m_dorlenex_master.GetValueGroups(
          m_i2c_addr);
      // The size 76 has to equal the number of __InitMsgs calls below; slots 0 to 75 are all used.
      m_msgs_tx =
        new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[76];
      // The array element type is the base message type, which lets a slot hold either a separate
      // receive message or, with process_call true, the transmit message itself.
      m_msgs_rx =
        new brabevex.I2cApi.DotNet.DorlenexMasterMessage[76];
      // All flags start false, so calling Flush right after construction performs no transfer.
      m_tx_flush_needed =
        new bool[76];
      // Each id named here is the first field of its group. Fields listed after it in the same
      // group, such as "value__status_cfault_in" for slot 0, are reached through this same
      // message.
      __InitMsgs(value_groups,  0, "value__status_int", false);
      __InitMsgs(value_groups,  1, "value__config_install", false);
      // Slot 2 gets a transmit message like every other slot, although no property writes it.
      __InitMsgs(value_groups,  2, "value__fan_supported_by_controller_fan_1", false);
      __InitMsgs(value_groups,  3, "value__fan_supported_in_system_fan_1", false);
      __InitMsgs(value_groups,  4, "value__gpio_supported_by_controller_gpio_0", false);
      __InitMsgs(value_groups,  5, "value__gpio_presentain_gpio_0", false);
      __InitMsgs(value_groups,  6, "value__temp_devices_installed_local_temp", false);
      __InitMsgs(value_groups,  7, "value__set_fan_x_alarm_speed_fan_1", false);
      __InitMsgs(value_groups,  8, "value__set_fan_x_hotplug_speed_fan_1", false);
      __InitMsgs(value_groups,  9, "value__set_fan_x_full_speed_fan_1", false);
      // The reset group gets default data like the others, but the chip only receives it when
      // SWReset is set.
      __InitMsgs(value_groups, 10, "value__sw_reset", false);
      __InitMsgs(value_groups, 11, "value__fan_spinup_disable", false);
      __InitMsgs(value_groups, 12, "value__manufacturer_id", false);
      // Slot 13 is found by the minor revision id but also serves MajorRevisionCode.
      __InitMsgs(value_groups, 13, "value__minor_revision_code", false);
      // Slot 14 is found by the missing-bit id but carries all eight fan 1 status properties.
      __InitMsgs(value_groups, 14, "value__fan_1_status_missing", false);
      __InitMsgs(value_groups, 15, "value__fan_2_status_missing", false);
      __InitMsgs(value_groups, 16, "value__fan_1_fault_action_assert_cfault_on_fault", false);
      __InitMsgs(value_groups, 17, "value__fan_2_fault_action_assert_cfault_on_fault", false);
      __InitMsgs(value_groups, 18, "value__fan_1_event_mask_fan_1", false);
      __InitMsgs(value_groups, 19, "value__fan_2_event_mask_fan_1", false);
      // Each GPIO behaviour group is found by its direction id, the first field of that group.
      __InitMsgs(value_groups, 20, "value__gpio0_behaviour_direction", false);
      __InitMsgs(value_groups, 21, "value__gpio1_behaviour_direction", false);
      __InitMsgs(value_groups, 22, "value__gpio2_behaviour_direction", false);
      __InitMsgs(value_groups, 23, "value__gpio3_behaviour_direction", false);
      __InitMsgs(value_groups, 24, "value__gpio4_behaviour_direction", false);
      __InitMsgs(value_groups, 25, "value__gpio5_behaviour_direction", false);
      __InitMsgs(value_groups, 26, "value__gpio6_behaviour_direction", false);
      // The offset groups from 27 to 29 are read and written through the signed helpers.
      __InitMsgs(value_groups, 27, "value__local_temperature_offset", false);
      __InitMsgs(value_groups, 28, "value__remote_1_temperature_offset", false);
      __InitMsgs(value_groups, 29, "value__remote_2_temperature_offset", false);
      __InitMsgs(value_groups, 30, "value__gpio0_event_mask_fan_1", false);
      __InitMsgs(value_groups, 31, "value__gpio1_event_mask_fan_1", false);
      __InitMsgs(value_groups, 32, "value__gpio2_event_mask_fan_1", false);
      __InitMsgs(value_groups, 33, "value__gpio3_event_mask_fan_1", false);
      __InitMsgs(value_groups, 34, "value__gpio4_event_mask_fan_1", false);
      __InitMsgs(value_groups, 35, "value__gpio5_event_mask_fan_1", false);
      __InitMsgs(value_groups, 36, "value__gpio6_event_mask_fan_1", false);
      __InitMsgs(value_groups, 37, "value__local_temp_fault_action_assert_cfault_on_ot", false);
      __InitMsgs(value_groups, 38, "value__remote_1_temp_fault_action_assert_cfault_on_ot", false);
      __InitMsgs(value_groups, 39, "value__remote_2_temp_fault_action_assert_cfault_on_ot", false);
      __InitMsgs(value_groups, 40, "value__local_temp_cooling_action_fan_1", false);
      __InitMsgs(value_groups, 41, "value__remote_1_temp_cooling_action_fan_1", false);
      __InitMsgs(value_groups, 42, "value__remote_2_temp_cooling_action_fan_1", false);
      // Slots 43 and 44 are found by the first bit of each AIN behaviour group.
      __InitMsgs(value_groups, 43, "value__ain0_behaviour_assert_cfault_on_hi_lim", false);
      __InitMsgs(value_groups, 44, "value__ain1_behaviour_assert_cfault_on_hi_lim", false);
      __InitMsgs(value_groups, 45, "value__ain0_event_mask_fan_1", false);
      __InitMsgs(value_groups, 46, "value__ain1_event_mask_fan_1", false);
      // Slots 47 and 48 are found by the minimum speed id and also carry the alarm speed.
      __InitMsgs(value_groups, 47, "value__fan_1_minimum_speed", false);
      __InitMsgs(value_groups, 48, "value__fan_2_minimum_speed", false);
      __InitMsgs(value_groups, 49, "value__fan_1_configuration_hotplug_speed", false);
      __InitMsgs(value_groups, 50, "value__fan_2_configuration_hotplug_speed", false);
      // Slots 51 and 52 have only getters. Their transmit messages are created and filled with
      // defaults but never sent.
      __InitMsgs(value_groups, 51, "value__fan_1_tach_value", false);
      __InitMsgs(value_groups, 52, "value__fan_2_tach_value", false);
      __InitMsgs(value_groups, 53, "value__fan_1_tach_high_limit", false);
      __InitMsgs(value_groups, 54, "value__fan_2_tach_high_limit", false);
      __InitMsgs(value_groups, 55, "value__local_temp_t_min", false);
      __InitMsgs(value_groups, 56, "value__remote_1_temp_t_min", false);
      __InitMsgs(value_groups, 57, "value__remote_2_temp_t_min", false);
      // Slot 58 is found by the range id and also carries LocalTempTHYST.
      __InitMsgs(value_groups, 58, "value__local_temp_t_range", false);
      __InitMsgs(value_groups, 59, "value__remote_1_temp_t_range", false);
      __InitMsgs(value_groups, 60, "value__remote_2_temp_t_range", false);
      __InitMsgs(value_groups, 61, "value__local_temp_high_limit", false);
      __InitMsgs(value_groups, 62, "value__remote_1_temp_high_limit", false);
      __InitMsgs(value_groups, 63, "value__remote_2_temp_high_limit", false);
      __InitMsgs(value_groups, 64, "value__local_temp_low_limit", false);
      __InitMsgs(value_groups, 65, "value__remote_1_temp_low_limit", false);
      __InitMsgs(value_groups, 66, "value__remote_2_temp_low_limit", false);
      // The live temperature slots 67 to 69 are read-only, like the tach readings.
      __InitMsgs(value_groups, 67, "value__local_temp_value", false);
      __InitMsgs(value_groups, 68, "value__remote_1_temp_value", false);
      __InitMsgs(value_groups, 69, "value__remote_2_temp_value", false);
      __InitMsgs(value_groups, 70, "value__ain0_high_limit", false);
      __InitMsgs(value_groups, 71, "value__ain1_high_limit", false);
      __InitMsgs(value_groups, 72, "value__ain0_low_limit", false);
      __InitMsgs(value_groups, 73, "value__ain1_low_limit", false);
      __InitMsgs(value_groups, 74, "value__ain0_measured_value", false);
      // Slot 75 is the last index, matching the array size of 76.
      __InitMsgs(value_groups, 75, "value__ain1_measured_value", false);

      // Loads the DORLENEX default data into every transmit buffer. Without this, the first write to
      // one field of a group would send undefined values for its sibling fields, since nothing is
      // read back into the transmit buffer. After it, a first write to ConfigForceINT sends the
      // defaults for the other config bits, not their current device values.
      foreach(var msg in m_msgs_tx)
        msg.SetDefaultData();
    }
    /// <summary>
    /// Sends slot idx now if auto flush is on; otherwise it only marks the slot pending for Flush.
    /// Several deferred writes to one slot collapse into a single transfer that carries the latest
    /// data of every field changed in it.
    /// </summary>
    void __TransferDataTx(
      int idx)
    {
      // The flag is left alone when auto flush is on. A flag set earlier in deferred mode stays
      // set even though this transfer already sent the slot's latest data, so the next Flush sends
      // that slot again.
      if (m_tx_auto_flush)
        m_dorlenex_master.TransferData(m_msgs_tx[idx]);
      else
        m_tx_flush_needed[idx] = true;
    }
    /// <summary>
    /// Every read performs a bus transfer of the whole group and then extracts one field. Reading
    /// three fields of one register costs three transfers, and the values may come from different
    /// moments. In deferred mode, this returns the device's value, not a pending unsent write.
    /// </summary>
    uint __GetValueUInt(
      int idx,
      string id)
    {
      // Reads use m_msgs_rx, so they leave the transmit buffer and any pending write untouched.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The id picks one field inside the group just received. An id that belongs to another
      // slot's group is not caught in this class.
      return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    /// <summary>
    /// Only the named field in the transmit buffer changes. The rest of the group keeps its default
    /// or last written value, never the value last read from the device.
    /// </summary>
    void __SetValueUInt(
      int idx,
      string id,
      uint value)
    {
      // The buffer changes before the send-or-defer choice. In deferred mode, a later write to the
      // same slot builds on this value instead of replacing it.
      m_msgs_tx[idx].set_DataAsUInt(id, value);
      // If the immediate transfer throws, the buffer already holds the new value and no flag has
      // been set. Flush will not retry it, and it goes out with the next write to that slot.
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Same as __GetValueUInt, but the field is extracted as a signed integer. The sbyte properties
    /// then cast the result, and an unchecked cast keeps only the low 8 bits.
    /// </summary>
    int __GetValueInt(
      int idx,
      string id)
    {
      // Uses the same receive message as __GetValueUInt. Only the extraction below differs.
      m_dorlenex_master.TransferData(m_msgs_rx[idx]);
      // The field is read as a signed int, so a negative field value keeps its sign before the
      // sbyte property converts it.
      return m_msgs_rx[idx].get_DataAsInt(id);
    }
    /// <summary>
    /// Signed counterpart of __SetValueUInt. An sbyte such as -5 widens to int -5 before being
    /// stored in the field.
    /// </summary>
    void __SetValueInt(
      int idx,
      string id,
      int value)
    {
      // Like the unsigned setter, this changes only the named field of slot idx's transmit buffer.
      m_msgs_tx[idx].set_DataAsInt(id, value);
      // The send-or-defer choice is shared with the unsigned path, so signed and unsigned writes
      // to one slot are batched together.
      __TransferDataTx(idx);
    }
    /// <summary>
    /// Sends every pending slot in ascending slot order, not in the order the properties were set.
    /// If writes must reach the chip in a specific sequence, keep auto flush on or call Flush
    /// between them. Each flag is cleared only after its transfer returns. If a transfer throws,
    /// that slot and every later one stay pending for the next Flush.
    /// </summary>
    public void Flush()
    {
      // Slots that only have getters are never flagged, since no setter names them, so the loop
      // skips them.
      for (int i = 0; i <  m_tx_flush_needed.Length; ++i)
      {
        if(m_tx_flush_needed[i])
        {
          // Sends the transmit buffer as it is now. A write made after the flag was set but before
          // this point is included.
          m_dorlenex_master.TransferData(m_msgs_tx[i]);
          m_tx_flush_needed[i] = false;
        }
      }
    }
    /// <summary>
    /// Writes are sent at once when this is true, which is the constructor default, and held until
    /// Flush when it is false.
    /// </summary>
    public bool AutoFlush
    {
      // Reports only the switch. It does not tell whether any writes are still pending.
      get { return m_tx_auto_flush; }
      set
      {
        // The switch is stored before Flush runs. If Flush throws, auto flush is already on while
        // the unsent slots keep their flags, and setting AutoFlush to true again retries them.
        m_tx_auto_flush = value;
        // Switching back to true sends everything held so far, so no deferred write is left
        // behind. Setting it to true while already true still calls Flush, which does nothing when
        // no flags are set.
        if (m_tx_auto_flush)
          Flush();
      }
    }
  }
}
