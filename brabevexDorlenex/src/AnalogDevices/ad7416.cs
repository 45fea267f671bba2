/*
 * Presents one device at a fixed I2C address as typed properties, using the value groups that
 * "ad7416.dorlenex" in the given directory defines. __Init builds four message slots: 0 for
 * temperature, 1 for the shared configuration fields, 2 for the hysteresis limit and 3 for the
 * over-temperature limit. Reads transfer a slot's receive message and extract one field from it.
 * Writes change one field in the slot's transmit message, then either transfer it at once or, with
 * AutoFlush off, flag the slot for a later Flush.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
public class Ad7416
{
    public enum TypeConfigurationFaultQueue : byte
    {
        Value_1      = 0x0, /// 1
        Value_2      = 0x1, /// 2
        Value_4      = 0x2, /// 4
        Value_6      = 0x3, /// 6
    }

    public enum TypeConfigurationOtiPolarity : byte
    {
        ActiveLow    = 0x0, /// Active Low
        ActiveHigh   = 0x1, /// Active High
    }

    public enum TypeConfigurationCmpInt : byte
    {
        Comparator   = 0x0, /// Comparator
        Interrupt    = 0x1, /// Interrupt
    }

    public enum TypeConfigurationShutdown : byte
    {
        Normal       = 0x0, /// Normal
        Shutdown     = 0x1, /// Shutdown
    }

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Sizes the message and flag arrays. The loop bound in Flush must stay equal to this value.
    /// </summary>
    private const int NUM_MSGS = 4;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// Holds one pending flag per slot, set only while AutoFlush is off.
    /// </summary>
    private bool[] m_tx_flush_needed;

    public Ad7416(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
    	m_dorlenex_map = new DorlenexMap();
    	m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
    	m_dorlenex_map.SetDorlenexFile(i2c_addr, "ad7416.dorlenex");
    	m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
    	// This assignment must come before __Init, which builds every message from this address.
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
    /// REG_VALUE_CONFIGURATION_FAULT_QUEUE
    /// UINT
    public TypeConfigurationFaultQueue ConfigurationFaultQueue
    {
    	get
    	{
			// The cast is unchecked, so a raw code outside 0 to 3 comes back as an unnamed enum
			// value.
			var value = __GetValueUInt(1, "value__configuration_fault_queue");
			return (TypeConfigurationFaultQueue)value;
    	}
    	set
    	{
    		// Slot 1 is shared by four properties, so this transfers the whole message with the
    		// other fields at their default or last-set values.
    		__SetValueUInt(1, "value__configuration_fault_queue", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_OTI_POLARITY
    /// UINT
    public TypeConfigurationOtiPolarity ConfigurationOTIPolarity
    {
    	get
    	{
			var value = __GetValueUInt(1, "value__configuration_oti_polarity");
			return (TypeConfigurationOtiPolarity)value;
    	}
    	set
    	{
    		__SetValueUInt(1, "value__configuration_oti_polarity", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_CMPINT
    /// UINT
    public TypeConfigurationCmpInt ConfigurationCmpInt
    {
    	get
    	{
			var value = __GetValueUInt(1, "value__configuration_cmpint");
			return (TypeConfigurationCmpInt)value;
    	}
    	set
    	{
    		__SetValueUInt(1, "value__configuration_cmpint", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_SHUTDOWN
    /// UINT
    public TypeConfigurationShutdown ConfigurationShutdown
    {
    	get
    	{
			var value = __GetValueUInt(1, "value__configuration_shutdown");
			return (TypeConfigurationShutdown)value;
    	}
    	set
    	{
    		__SetValueUInt(1, "value__configuration_shutdown", (uint)value);
    	}
    }

    /// DEC
    /// (REG_VALUE_T_HYST & 256) ? (-32768 | REG_VALUE_T_HYST)/2 : (REG_VALUE_T_HYST & 255)/2
    /// INT
    /// SIGNED
    public double THYST
    {
    	get
    	{
			// The raw value is divided by 2.0, so a raw 51 reads as 25.5.
			var value = __GetValueInt(2, "value__t_hyst");
			return value / 2.0;
    	}
    	set
    	{
    		// The value is scaled by 2 and truncated toward zero, so 25.3 is stored as 50 and
    		// reads back as 25.0, and -1.3 is stored as -2 and reads back as -1.0.
    		__SetValueInt(2, "value__t_hyst", (int)(value * 2.0f));
    	}
    }

    /// DEC
    /// (REG_VALUE_T_OTI & 256) ? (-32768 | REG_VALUE_T_OTI)/2 : (REG_VALUE_T_OTI & 255)/2
    /// INT
    /// SIGNED
    public double TOTI
    {
    	get
    	{
			var value = __GetValueInt(3, "value__t_oti");
			return value / 2.0;
    	}
    	set
    	{
    		// This uses the same half-step scaling and truncation as THYST, but on slot 3.
    		__SetValueInt(3, "value__t_oti", (int)(value * 2.0f));
    	}
    }

    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
	{
		// An id that is not found yields -1 and aborts construction with an exception.
		var value_idx = value_groups.FindIndexById(id);
		if (value_idx == -1)
			throw new Exception("This class has been created using an other version of the DORLENEX file.");
		m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_idx]);
		// Every call passes false, so each receive message is separate from its transmit message,
		// and reads leave the transmit buffer unchanged.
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
		// Slot 1 is created from the fault-queue id. The other configuration properties reach the
		// same message through their own field ids.
		__InitMsgs(value_groups, 1, "value__configuration_fault_queue", false);
		__InitMsgs(value_groups, 2, "value__t_hyst", false);
		__InitMsgs(value_groups, 3, "value__t_oti", false);
		// This sets defaults only on the transmit messages, and nothing is transferred during
		// initialisation.
		foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			msg.SetDefaultData();
	}

	private void __TransferDataTx(int idx)
	{
		// While deferred, repeated sets to one slot leave a single flag, so Flush sends only that
		// slot's latest contents.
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

	private void __SetValueInt(int idx, string id, int value)
	{
		m_msgs_tx[idx].set_DataAsInt(id, value);
		__TransferDataTx(idx);
	}

    public void Flush()
    {
    	for (int i = 0; i < 4; i++)
    	{
    		if (m_tx_flush_needed[i])
    		{
    			// The flag is cleared after the transfer returns, so a throwing transfer leaves it
    			// set and skips the remaining slots.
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
			// Setting this to true flushes any pending slots. If none are pending, Flush does
			// nothing.
			if (m_tx_auto_flush)
				Flush();
		}
	}
}

}
