/*
 * Drives one I2C LED driver through five slots bound from its register description. Two slots can
 * be read and written, and three can only be written. Setters put a byte field into the slot's
 * transmit message and either send it or leave it waiting until Flush, depending on AutoFlush.
 * Getters refresh the slot's receive message by a transfer and return one field from it.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex
{
namespace Dorlenex
{
namespace Maxim
{
/// <summary>
/// Driver for one LED driver built from "max16805.dorlenex", with five slots bound in __Init. Three of
/// them are write-only.
/// </summary>
public class Max16805
{
    #region Constructors / Destructor.
    /// <summary>
    /// The directory and file must be set on the map before DorlenexMaster is built. The address
    /// must be stored before __Init, because every message is built with it.
    /// </summary>
    public Max16805(Board board, I2cAddress i2c_addr, String dorlenex_directory)
    {
        m_dorlenex_map = new DorlenexMap();
        m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
        m_dorlenex_map.SetDorlenexFile(i2c_addr, "max16805.dorlenex");
        m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
        m_i2c_addr = i2c_addr;
        m_tx_auto_flush = true;
        __Init();
    }
    #endregion

    #region Properties.
    public TypeBinningAdjustment BinningAdjustment
    {
        // The enum byte widens to UInt32 for the write. On reads, the unchecked cast turns any raw
        // value outside 0 to 15 into an unnamed enum member.
        get { return (TypeBinningAdjustment)(Byte)__GetValueUInt(0, "value__binning_adjustment"); }
        set { __SetValueUInt(0, "value__binning_adjustment", (Byte)value); }
    }

    public TypeLedCurrentFoldbackThreshold LEDCurrentFoldbackThresholdLEDCFT
    {
        get { return (TypeLedCurrentFoldbackThreshold)(Byte)__GetValueUInt(1, "value__led_current_foldback_threshold_led_cft"); }
        set { __SetValueUInt(1, "value__led_current_foldback_threshold_led_cft", (Byte)value); }
    }

    public Byte EEPROMContentTransfer
    {
        // Write-only raw byte. With AutoFlush off it is held in slot 2 until Flush.
        set { __SetValueUInt(2, "value__eeprom_content_transfer", value); }
    }

    public Byte EEPROMProgramEnable
    {
        set { __SetValueUInt(3, "value__eeprom_program_enable", value); }
    }

    public TypePassword Password
    {
        // Write-only. Any byte can be cast to TypePassword, so values outside the three named
        // members are also sent unchanged.
        set { __SetValueUInt(4, "value__password", (Byte)value); }
    }

    #endregion

    #region Private.
    /// <summary>
    /// Throws when the id is absent from the loaded description, so all five ids must exist for
    /// construction to succeed. process_call is false at every call site here.
    /// </summary>
    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, Boolean process_call)
    {
        Int32 value_group_idx = value_groups.FindIndexById(id);
        if (value_group_idx == -1)
        {
            throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
        }
        m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
        if (!process_call)
        {
             m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
        }
        else
        {
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }
    }

    private void __Init()
    {
        DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
        // Five entries each, one per bound slot. Every index must be filled below, or the foreach
        // would meet a null entry.
        m_msgs_tx = new DorlenexMasterMessageTx[5];
        m_msgs_rx = new DorlenexMasterMessage[5];
        m_tx_flush_needed = new Boolean[5];
        __InitMsgs(value_groups, 0, "value__binning_adjustment", false);
        __InitMsgs(value_groups, 1, "value__led_current_foldback_threshold_led_cft", false);
        __InitMsgs(value_groups, 2, "value__eeprom_content_transfer", false);
        __InitMsgs(value_groups, 3, "value__eeprom_program_enable", false);
        __InitMsgs(value_groups, 4, "value__password", false);
        foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
        {
            msg.SetDefaultData();
        }
    }
    
    /// <summary>
    /// With AutoFlush off, only the slot's flag is set. Two writes to slot 0 before Flush cause one
    /// transfer carrying the later value.
    /// </summary>
    private void __TransferDataTx(Int32 idx)
    {
        if (m_tx_auto_flush)
        {
            m_dorlenex_master.TransferData(m_msgs_tx[idx]);
        }
        else
        {
            m_tx_flush_needed[idx] = true;
        }
    }
    
    /// <summary>
    /// A transfer happens on every call, so a value read never comes from a waiting write.
    /// </summary>
    private UInt32 __GetValueUInt(Int32 idx, String id)
    {
        m_dorlenex_master.TransferData(m_msgs_rx[idx]);
        return m_msgs_rx[idx].get_DataAsUInt(id);
    }
    
    private void __SetValueUInt(Int32 idx, String id, UInt32 value)
    {
        m_msgs_tx[idx].set_DataAsUInt(id, value);
        __TransferDataTx(idx);
    }
    #endregion
    
    #region Flush handling.
    /// <summary>
    /// Sends waiting slots in index order, not in the order they were set. If Password was set
    /// before EEPROMProgramEnable, Flush still sends slot 3 before slot 4. Use AutoFlush on, or
    /// Flush between writes, when the order must hold. A throwing transfer leaves that slot and
    /// later ones flagged.
    /// </summary>
    public void Flush()
    {
        for (int i = 0; i < m_tx_flush_needed.Length; ++i)
        {
            if (m_tx_flush_needed[i])
            {
                m_dorlenex_master.TransferData(m_msgs_tx[i]);
                m_tx_flush_needed[i]= false;
            }
        }
    }
    
    /// <summary>
    /// Enabling sends all waiting writes at once. Disabling only starts queuing.
    /// </summary>
    public Boolean AutoFlush
    {
        get { return m_tx_auto_flush; }
        set
        {
            m_tx_auto_flush = value;
            if (m_tx_auto_flush)
            {
                Flush();
            }
        }
    }
    #endregion

    #region Enums.
    /// <summary>
    /// Sixteen members with codes 0 to 15.
    /// </summary>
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
    /// <summary>
    /// The codes are not contiguous. The setter passes the chosen member's byte straight to the
    /// field.
    /// </summary>
    public enum TypePassword : byte
    {
        EEPROMProgrammingDisabled = 0,
        EEPROMProgrammingEnabled = 202,
        EEPROMProgrammingDisabled__1 = 203,
    }
    #endregion

    #region Member variables.
    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;
    private Boolean m_tx_auto_flush;
    private Boolean[] m_tx_flush_needed;
    #endregion
}
}
}
}
