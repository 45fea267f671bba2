/*
 * Presents one device at a fixed I2C address as typed properties, using the value groups that
 * "ad7415.dorlenex" in the given directory defines. The constructor builds a map and a master, and
 * __Init then creates a transmit and a receive message for each slot: slot 0 holds the temperature
 * and slot 1 the configuration fields. Getters transfer a slot's receive message and read one
 * field from it. Setters write one field into the slot's transmit message, then either transfer it
 * at once or, with AutoFlush off, flag the slot for Flush.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
public class Ad7415
{
    public enum TypeConfigurationPd : byte
    {
        PowerOn      = 0x0, /// Power On
        FullPowerDown = 0x1, /// Full Power-Down
    }

    public enum TypeConfigurationFltr : byte
    {
        SDASCLFilteringBypassed = 0x0, /// SDA And SCL Filtering Bypassed
        SDASCLFilteringNormal  = 0x1, /// SDA And SCL Filtering Normal
    }

    public enum TypeConfigurationOneShot : byte
    {
        Unmodified      = 0x0, /// Unmodified
        TriggerConversion = 0x1, /// Trigger Conversion
    }

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Number of message slots. The arrays below are sized by it, and every slot index the
    /// properties use must be below it.
    /// </summary>
    private const int NUM_MSGS = 2;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// Holds one pending flag per slot. __TransferDataTx sets a flag while AutoFlush is off, and
    /// Flush clears it.
    /// </summary>
    private bool[] m_tx_flush_needed;

    public Ad7415(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
    	m_dorlenex_map = new DorlenexMap();
    	m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
    	m_dorlenex_map.SetDorlenexFile(i2c_addr, "ad7415.dorlenex");
    	m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
    	// The address must be stored before __Init runs, because __InitMsgs builds every message
    	// with it.
    	m_i2c_addr = i2c_addr;
    	m_tx_auto_flush = true;

    	__Init();
    }



    /// DEC
    /// (REG_VALUE_TEMPERATURE & 1024) ? (-32768 | REG_VALUE_TEMPERATURE)/4 : (REG_VALUE_TEMPERATURE & 1023)/4
    /// INT
    /// SIGNED
    public double Temperature
    {
    	get
    	{
			// The signed raw count is divided by 4.0, so a raw -10 reads as -2.5 and a raw 100 as
			// 25.0.
			var value = __GetValueInt(0, "value__temperature");
			return value / 4.0;
    	}

    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_PD
    /// UINT
    public TypeConfigurationPd ConfigurationPD
    {
    	get
    	{
			// The raw field is cast to the enum unchecked, so a value outside the listed members
			// comes back as an unnamed enum value.
			var value = __GetValueUInt(1, "value__configuration_pd");
			return (TypeConfigurationPd)value;
    	}
    	set
    	{
    		// All three configuration properties share slot 1, so this transfers the whole slot 1
    		// message with the other fields at their default or last-set values, not their
    		// last-read values.
    		__SetValueUInt(1, "value__configuration_pd", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_FLTR
    /// UINT
    public TypeConfigurationFltr ConfigurationFLTR
    {
    	get
    	{
			var value = __GetValueUInt(1, "value__configuration_fltr");
			return (TypeConfigurationFltr)value;
    	}
    	set
    	{
    		__SetValueUInt(1, "value__configuration_fltr", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_ONE_SHOT
    /// UINT
    public TypeConfigurationOneShot ConfigurationONESHOT
    {
    	// This property is write-only and goes through the same slot 1 message as the two
    	// properties above.
    	set
    	{
    		__SetValueUInt(1, "value__configuration_one_shot", (uint)value);
    	}
    }

    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
	{
		// If an id is not among the value groups, the lookup returns -1 and construction fails
		// with an exception.
		var value_idx = value_groups.FindIndexById(id);
		if (value_idx == -1)
			throw new Exception("This class has been created using an other version of the DORLENEX file.");
		m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_idx]);
		// With process_call false, the receive side gets its own message, so reads never change
		// the transmit buffer.
		if (!process_call)
			m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_idx]);
		else
			m_msgs_rx[idx] = m_msgs_tx[idx];
	}

	private void __Init()
	{
		var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

		m_msgs_tx = new DorlenexMasterMessageTx[NUM_MSGS];
		m_msgs_rx = new DorlenexMasterMessage[NUM_MSGS];
		m_tx_flush_needed = new bool[NUM_MSGS];

		__InitMsgs(value_groups, 0, "value__temperature", false);
		__InitMsgs(value_groups, 1, "value__configuration_pd", false);
		// Every slot must be filled before this loop runs, or SetDefaultData would be called on
		// null.
		foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			msg.SetDefaultData();
	}

	private void __TransferDataTx(int idx)
	{
		if (m_tx_auto_flush)
			m_dorlenex_master.TransferData(m_msgs_tx[idx]);
		else
			m_tx_flush_needed[idx] = true;
	}

	private uint __GetValueUInt(int idx, string id)
	{
		m_dorlenex_master.TransferData(m_msgs_rx[idx]);
		return m_msgs_rx[idx].get_DataAsUInt(id);
	}

	private void __SetValueUInt(int idx, string id, uint value)
	{
		m_msgs_tx[idx].set_DataAsUInt(id, value);
		__TransferDataTx(idx);
	}

	private int __GetValueInt(int idx, string id)
	{
		m_dorlenex_master.TransferData(m_msgs_rx[idx]);
		return m_msgs_rx[idx].get_DataAsInt(id);
	}

    public void Flush()
    {
    	for (int i = 0; i < 2; i++)
    	{
    		// The flag is cleared only after the transfer returns, so a throwing transfer leaves
    		// this slot flagged and later slots unsent.
    		if (m_tx_flush_needed[i])
    		{
    			m_dorlenex_master.TransferData(m_msgs_tx[i]);
    			m_tx_flush_needed[i] = false;
    		}
    	}
    }

    public bool AutoFlush
	{
		get
		{
			return m_tx_auto_flush;
		}
		set
		{
			m_tx_auto_flush = value;
			// Turning AutoFlush on sends anything queued while it was off. Turning it off only
			// defers later sets.
			if (m_tx_auto_flush)
				Flush();
		}
	}
}

}
