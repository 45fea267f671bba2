using System;
using brabevex.I2cApi.DotNet;

//! @brief This namespace collects all existing generated Maxim DORLENEX adapters. This is the starting point to find your IC if you are looking for a generated DORLENEX adapter.
namespace brabevex.Dorlenex.Maxim
{
  //! Smart Triple 60mA White LED Driver with 12-Bit ADC
  public class Max16806
  {
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private bool m_tx_auto_flush;
    private bool[] m_tx_flush_needed;
    //! Constructor
    //! This adapter class loads the necessary DORLENEX file during construction. The DORLENEX file has to be available in the directory given here. The required DORLENEX file must have the following name: "max16806.dorlenex".
    public Max16806(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
      this.m_dorlenex_map = new DorlenexMap();
      this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
      this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "max16806.dorlenex");
      this.m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
      this.m_i2c_addr = i2c_addr;
      this.m_tx_auto_flush = true;
      this.__Init();

    }
    //! LED Current Ramp Binning Adjustment (LEDBIN[3:0])
    public TypeBinningAdjustment BinningAdjustment {
      get
      {
        // The uint from the chip is cast without a range check. An unlisted raw value gives an
        // unnamed enum value, not an exception.
        return (TypeBinningAdjustment)this.__GetValueUInt(0, "value__binning_adjustment");
      }
      set
      {
        this.__SetValueUInt(0, "value__binning_adjustment",(uint)value);
      }
    }

    //! LED Current-Ramp Peak (RPEAK[2:0])
    public TypeRampPeak RampPeak {
      get
      {
        return (TypeRampPeak)this.__GetValueUInt(1, "value__ramp_peak");
      }
      set
      {
        this.__SetValueUInt(1, "value__ramp_peak",(uint)value);
      }
    }

    //! LED Current Foldback Threshold (LEDCFT[2:0])
    public TypeLedCurrentFoldbackThreshold LEDCurrentFoldbackThresholdLEDCFT {
      get
      {
        return (TypeLedCurrentFoldbackThreshold)this.__GetValueUInt(2, "value__led_current_foldback_threshold_led_cft");
      }
      set
      {
        this.__SetValueUInt(2, "value__led_current_foldback_threshold_led_cft",(uint)value);
      }
    }

    //! Thermal-Foldback Knee-Point Temperature (THFKP[3:0])
    public TypeThermalFoldbackKneePoint ThermalFoldbackKneePoint {
      get
      {
        return (TypeThermalFoldbackKneePoint)this.__GetValueUInt(3, "value__thermal_foldback_knee_point");
      }
      set
      {
        this.__SetValueUInt(3, "value__thermal_foldback_knee_point",(uint)value);
      }
    }

    //! Thermal-Foldback Slope Gain (THFG[1:0])
    public TypeThermalFoldbackSlopeGain ThermalFoldbackSlopeGain {
      get
      {
        return (TypeThermalFoldbackSlopeGain)this.__GetValueUInt(4, "value__thermal_foldback_slope_gain");
      }
      set
      {
        this.__SetValueUInt(4, "value__thermal_foldback_slope_gain",(uint)value);
      }
    }

    //! Thermal FoldBack Clamp Threshold Level (THFCL[2:0])
    public TypeThermalFoldbackClampLevel ThermalFoldbackClampLevel {
      get
      {
        return (TypeThermalFoldbackClampLevel)this.__GetValueUInt(5, "value__thermal_foldback_clamp_level");
      }
      set
      {
        this.__SetValueUInt(5, "value__thermal_foldback_clamp_level",(uint)value);
      }
    }

    //! Content Transfer
    public byte EEPROMContentTransfer {
      set
      {
        this.__SetValueUInt(6, "value__eeprom_content_transfer",value);
      }
    }

    //! EEPROM Programming Enable
    public byte EEPROMProgramEnable {
      set
      {
        this.__SetValueUInt(7, "value__eeprom_program_enable",value);
      }
    }

    //! Password
    public TypePassword Password {
      set
      {
        this.__SetValueUInt(8, "value__password",(uint)value);
      }
    }

    //! Generated enumeration for setting "Value_103_0"
    public enum TypeBinningAdjustment : byte
    {
        Value_103_0 = 0,
        Value_109_0 = 1,
        Value_115_4 = 2,
        Value_121_8 = 3,
        Value_128_2 = 4,
        Value_134_6 = 5,
        Value_141_0 = 6,
        Value_147_4 = 7,
        Value_153_7 = 8,
        Value_160_1 = 9,
        Value_166_5 = 10,
        Value_173_0 = 11,
        Value_179_3 = 12,
        Value_185_7 = 13,
        Value_192_1 = 14,
        Value_198_0 = 15,
    }


    //! Generated enumeration for setting "Value_16_4"
    public enum TypeLedCurrentFoldbackThreshold : byte
    {
        Value_16_4 = 0,
        Value_15_7 = 1,
        Value_15_0 = 2,
        Value_14_3 = 3,
        Value_13_5 = 4,
        Value_12_8 = 5,
        Value_12_1 = 6,
        Value_11_4 = 7,
    }


    //! Generated enumeration for setting "EEPROMProgrammingDisabled"
    public enum TypePassword : byte
    {
        EEPROMProgrammingDisabled = 0,
        EEPROMProgrammingEnabled = 202,
        EEPROMProgrammingDisabled__1 = 203,
    }


    //! Generated enumeration for setting "Value_1_55"
    public enum TypeRampPeak : byte
    {
        Value_1_55 = 0,
        Value_1_74 = 1,
        Value_1_93 = 2,
        Value_2_12 = 3,
        Value_2_32 = 4,
        Value_2_51 = 5,
        Value_2_70 = 6,
        Value_2_88 = 7,
    }


    //! Generated enumeration for setting "Value_100"
    public enum TypeThermalFoldbackClampLevel : byte
    {
        Value_100 = 0,
        Value_91 = 1,
        Value_83 = 2,
        Value_74 = 3,
        Value_66 = 4,
        Value_57 = 5,
        Value_49 = 6,
        Value_40 = 7,
    }


    //! Generated enumeration for setting "Value_1174"
    public enum TypeThermalFoldbackKneePoint : byte
    {
        Value_1174 = 0,
        Value_1118 = 1,
        Value_1062 = 2,
        Value_1006 = 3,
        Value_950 = 4,
        Value_894 = 5,
        Value_838 = 6,
        Value_782 = 7,
        Value_726 = 8,
        Value_670 = 9,
        Value_615 = 10,
        Value_559 = 11,
        Value_503 = 12,
        Value_447 = 13,
        Value_391 = 14,
        Value_335 = 15,
    }


    //! Generated enumeration for setting "Value_16"
    public enum TypeThermalFoldbackSlopeGain : byte
    {
        Value_16 = 0,
        Value_12 = 1,
        Value_8 = 2,
        Value_4 = 3,
    }


    /// <summary>
    /// Builds the transmit and receive message for slot idx from the group named id. Throws when
    /// the loaded DORLENEX file has no group with that id, so a mismatched file fails at construction
    /// rather than on first access.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
    {
      var id_idx = value_groups.FindIndexById(id);
      if(id_idx == -1)
      {
          throw new Exception("This class has been created using an other version of the DORLENEX file.");
      }
      this.m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[id_idx]);
      // Only when process_call is set do reads and writes share one message object. Otherwise a
      // setter fills the transmit message and a getter reads a separate receive message, so a read
      // never returns a value that is set but not yet flushed.
      if(process_call)
      {
          this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
      }
      else
      {
          this.m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[id_idx]);
      }
    }

    /// <summary>
    /// The array size 9 must equal the number of __InitMsgs calls, and every slot 0..8 must be
    /// filled. An empty slot would make the SetDefaultData loop throw on null. Each slot index here
    /// must match the idx the matching property passes.
    /// </summary>
    private void __Init()
    {
      var value_groups = this.m_dorlenex_master.GetValueGroups(m_i2c_addr);
      this.m_msgs_tx = new DorlenexMasterMessageTx[9];
      this.m_msgs_rx = new DorlenexMasterMessage[9];
      this.m_tx_flush_needed = new bool[9];
      this.__InitMsgs(value_groups, 0, "value__binning_adjustment", false);
      this.__InitMsgs(value_groups, 1, "value__ramp_peak", false);
      this.__InitMsgs(value_groups, 2, "value__led_current_foldback_threshold_led_cft", false);
      this.__InitMsgs(value_groups, 3, "value__thermal_foldback_knee_point", false);
      this.__InitMsgs(value_groups, 4, "value__thermal_foldback_slope_gain", false);
      this.__InitMsgs(value_groups, 5, "value__thermal_foldback_clamp_level", false);
      this.__InitMsgs(value_groups, 6, "value__eeprom_content_transfer", false);
      this.__InitMsgs(value_groups, 7, "value__eeprom_program_enable", false);
      this.__InitMsgs(value_groups, 8, "value__password", false);
      // This runs after every slot exists and before any setter can run. Fields in a group that no
      // property writes then go out with their defaults instead of leftover data.
      foreach(var msg in m_msgs_tx)
      {
          // this sets the all members that have set_DataAsDef attributes
          msg.SetDefaultData();
      }

    }
    // this function either transfers the tx message directly or sets the flag for deferred transmission
    private void __TransferDataTx(int idx)
    {
      // AutoFlush is true from construction, so writes go out at once unless a caller turns it
      // off.
      if(this.m_tx_auto_flush)
      {
        this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
      }
      else
      {
        // Only a flag is stored. Several sets of the same slot before Flush send one message
        // carrying the last value.
        this.m_tx_flush_needed[idx] = true;
      }

    }
    private UInt32 __GetValueUInt(int idx, String id)
    {
      // Every getter does a fresh bus read. Reading two properties means two separate reads.
      this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
      return this.m_msgs_rx[idx].get_DataAsUInt(id);
    }
    private void __SetValueUInt(int idx, String id, UInt32 value)
    {
      this.m_msgs_tx[idx].set_DataAsUInt(id, value);
      this.__TransferDataTx(idx);
    }

    //! This function transmits all messages that have been left deferred using "AutoFlush=false".
    public void Flush()
    {
      // Slots are sent in index order, not in the order they were set. The flag is cleared only
      // after TransferData returns, so a slot whose transfer throws stays pending for the next
      // Flush.
      for(int i = 0; i < m_tx_flush_needed.Length; i++)
      {
        if(m_tx_flush_needed[i])
        {
          this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
          this.m_tx_flush_needed[i] = false;
        }
      }
    }

    //! Sets whether the setters should transmit the messages immediately after storing them. When set to false, the messages have to be triggered by using the function "Flush".
    public bool AutoFlush {
      get { return this.m_tx_auto_flush; } 
      // Switching to true sends anything still pending. Switching to false sends nothing and only
      // starts deferring.
      set
      {
        this.m_tx_auto_flush = value;
        if(this.m_tx_auto_flush)
        {
          this.Flush();
        }
      }
    }


  }
}
