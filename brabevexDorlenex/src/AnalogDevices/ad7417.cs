/*
 * Presents one device at a fixed I2C address as typed properties, using the value groups that
 * "ad7417.dorlenex" in the given directory defines. __Init builds six message slots: temperature
 * in 0, the channel and configuration fields in 1, the hysteresis limit in 2, the over-temperature
 * limit in 3, the ADC result in 4, and the conversion-mode and test fields in 5. Every getter
 * first transfers its slot's receive message and then reads one field from it. Every setter edits
 * one field of the transmit message and then either transfers it or, with AutoFlush off, leaves it
 * flagged for Flush.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
public class Ad7417
{
    /// <summary>
    /// The raw codes run from 0 to 4. Any other code read from the device is cast through as an
    /// unnamed value.
    /// </summary>
    public enum TypeConfigurationChannelSelection : byte
    {
        TemperatureSensor = 0x0, /// Temperature sensor
        AIN1          = 0x1, /// AIN1
        AIN2          = 0x2, /// AIN2
        AIN3          = 0x3, /// AIN3
        AIN4          = 0x4, /// AIN4
    }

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

    public enum TypeConfigurationConversionMode : byte
    {
        DefaultMode  = 0x0, /// Default Mode
        CONVSTPinMode = 0x1, ///  CONVST Pin Mode
    }

    public enum TypeConfigurationTest1 : byte
    {
        I2CFiltersEnabled = 0x0, /// I2C Filters Enabled
        I2CFiltersDisabled = 0x1, /// I2C Filters Disabled
    }

    private DorlenexMap m_dorlenex_map;
    private DorlenexMaster m_dorlenex_master;
    private I2cAddress m_i2c_addr;

    /// <summary>
    /// Six slots are used. Flush loops over the same count through a literal, so both must change
    /// together.
    /// </summary>
    private const int NUM_MSGS = 6;
    private DorlenexMasterMessageTx[] m_msgs_tx;
    private DorlenexMasterMessage[] m_msgs_rx;

    private bool m_tx_auto_flush;
    /// <summary>
    /// One flag per slot marks a transmit message that was changed while AutoFlush was off.
    /// </summary>
    private bool[] m_tx_flush_needed;

    public Ad7417(Board board, I2cAddress i2c_addr, string dorlenex_directory)
    {
    	m_dorlenex_map = new DorlenexMap();
    	m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
    	m_dorlenex_map.SetDorlenexFile(i2c_addr, "ad7417.dorlenex");
    	m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
    	// The address is set before __Init because __InitMsgs passes it to every message it
    	// creates.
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
			// The signed raw count is divided by 4.0, so a raw -10 gives -2.5 and a raw 100 gives
			// 25.0.
			var value = __GetValueInt(0, "value__temperature");
			return value / 4.0;
    	}

    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_CHANNEL_SELECTION
    /// UINT
    public TypeConfigurationChannelSelection ConfigurationChannelSelection
    {
    	get
    	{
			// The channel field lives in slot 1 together with the fault-queue, polarity,
			// comparator and shutdown fields.
			var value = __GetValueUInt(1, "value__configuration_channel_selection");
			return (TypeConfigurationChannelSelection)value;
    	}
    	set
    	{
    		// This transfers the whole slot 1 message, so the other four fields go out at their
    		// default or last-set values, not at what was last read.
    		__SetValueUInt(1, "value__configuration_channel_selection", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_FAULT_QUEUE
    /// UINT
    public TypeConfigurationFaultQueue ConfigurationFaultQueue
    {
    	get
    	{
			var value = __GetValueUInt(1, "value__configuration_fault_queue");
			return (TypeConfigurationFaultQueue)value;
    	}
    	set
    	{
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
			var value = __GetValueInt(2, "value__t_hyst");
			return value / 2.0;
    	}
    	set
    	{
    		// The value is doubled and truncated toward zero, so 25.3 is stored as 50 and reads
    		// back as 25.0.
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
			// A raw 51 reads as 25.5.
			var value = __GetValueInt(3, "value__t_oti");
			return value / 2.0;
    	}
    	set
    	{
    		__SetValueInt(3, "value__t_oti", (int)(value * 2.0f));
    	}
    }

    /// DEC
    /// (REG_VALUE_ADC & 1024) ? (-32768 | REG_VALUE_ADC) : (REG_VALUE_ADC & 1023)
    /// INT
    /// SIGNED
    public ushort ADC
    {
    	get
    	{
			// The field is read as unsigned and narrowed to ushort without any scaling.
			var value = __GetValueUInt(4, "value__adc");
			return (ushort)value;
    	}

    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_CONVERSION_MODE
    /// UINT
    public TypeConfigurationConversionMode ConfigurationConversionMode
    {
    	get
    	{
			// Slot 5 is shared by the conversion-mode and test fields, so setting either one
			// transfers both.
			var value = __GetValueUInt(5, "value__configuration_conversion_mode");
			return (TypeConfigurationConversionMode)value;
    	}
    	set
    	{
    		__SetValueUInt(5, "value__configuration_conversion_mode", (uint)value);
    	}
    }

    /// HEX
    /// REG_VALUE_CONFIGURATION_TEST_1
    /// UINT
    public TypeConfigurationTest1 ConfigurationTest1
    {
    	get
    	{
			var value = __GetValueUInt(5, "value__configuration_test_1");
			return (TypeConfigurationTest1)value;
    	}
    	set
    	{
    		__SetValueUInt(5, "value__configuration_test_1", (uint)value);
    	}
    }

    private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
	{
		// An id that is not found gives -1 and makes construction throw.
		var value_idx = value_groups.FindIndexById(id);
		if (value_idx == -1)
			throw new Exception("This class has been created using an other version of the DORLENEX file.");
		m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_idx]);
		// Every call here passes false, so each slot has a receive message separate from its
		// transmit message.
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
		// Slot 1 is built from the channel-selection id, and the other configuration properties
		// use the same message through their own ids.
		__InitMsgs(value_groups, 1, "value__configuration_channel_selection", false);
		__InitMsgs(value_groups, 2, "value__t_hyst", false);
		__InitMsgs(value_groups, 3, "value__t_oti", false);
		__InitMsgs(value_groups, 4, "value__adc", false);
		// Slot 5 is built from the conversion-mode id, and the test property shares it.
		__InitMsgs(value_groups, 5, "value__configuration_conversion_mode", false);
		// Each of the six slots must already hold a message, or this call would hit null.
		foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
			msg.SetDefaultData();
	}

	private void __TransferDataTx(int idx)
	{
		// While deferred, several sets to one slot leave a single flag, so Flush sends only the
		// latest contents.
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
    	for (int i = 0; i < 6; i++)
    	{
    		if (m_tx_flush_needed[i])
    		{
    			m_dorlenex_master.TransferData(m_msgs_tx[i]);
    			// The flag is cleared only after a successful transfer. A throwing transfer leaves
    			// it set, and later slots stay unsent.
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
			// Enabling AutoFlush sends everything queued while it was off.
			if (m_tx_auto_flush)
				Flush();
		}
	}
}

}
