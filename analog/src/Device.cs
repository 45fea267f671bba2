/*
 * Turns traced SMBus byte messages for two families of temperature monitor chips into readable
 * register text. Each device class offers a static description with its bus address ranges and a
 * map from command code to message type and register name. Its InterpretData entry binds a
 * formatter to a RichTextBox and sends each message, by command code, to a per-register decoder.
 * The decoders share the m_formatter field, so InterpretData must set it before any of them run.
 * Each decoder writes the register name, then either a signed temperature, a table lookup or a
 * labelled breakdown of bit fields.
 */
namespace analog {
/// <summary>
/// Shared register decoders; Adm1021a inherits them and adds the description, the command map and
/// the dispatch.
/// </summary>
internal class Adm1021a_1023
{
	/// <summary>
	/// Set anew by the subclass on every InterpretData call; the decoders below write through it
	/// and would fail if called before it is assigned.
	/// </summary>
	protected brabevex.I2cApi.DotNet.PlugInFormatter m_formatter;
	/// <summary>
	/// Variant flag passed up by the subclass constructor; Adm1021a passes false.
	/// </summary>
	private bool m_adm1023;
	
	public Adm1021a_1023(bool adm1023)
	{
		m_adm1023 = adm1023;
	}
	
	/// <summary>
	/// Temperatures and limits are one byte in two's complement, so the byte is reinterpreted as
	/// signed: 0x19 prints "25°C" and 0xE7 prints "-25°C".
	/// </summary>
	protected void InterpretTempReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		sbyte regValue = (sbyte) msg.data_byte;
		m_formatter.OutputValue(regValue.ToString() + "°C", msg);
	}
	
	/// <summary>
	/// Decodes bits 7 down to 2 one flag at a time, then bits 0–1 together as one reserved field.
	/// </summary>
	protected void InterpretStatusReg(brabevex.I2cApi.DotNet.SmbTracerMessageReadByte msg)
	{
		// Label array ordered for bit value 0 then 1, so a set bit shows "true".
		string[] possibleValues = new string[] {"false", "true"};
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValueAsBits(msg, 7, 7, "ADC Busy", possibleValues);
		m_formatter.OutputValueAsBits(msg, 6, 6, "Local High Temperature Limit Tripped", possibleValues);
		m_formatter.OutputValueAsBits(msg, 5, 5, "Local Low Temperature Limit Tripped", possibleValues);
		m_formatter.OutputValueAsBits(msg, 4, 4, "Remote High Temperature Limit Tripped", possibleValues);
		m_formatter.OutputValueAsBits(msg, 3, 3, "Remote Low Temperature Limit Tripped", possibleValues);
		m_formatter.OutputValueAsBits(msg, 2, 2, "Remote Sensor Open-Circuit", possibleValues);
		// No label array here, so the two reserved bits are shown only as the formatter's own
		// rendering of the field.
		m_formatter.OutputValueAsBits(msg, 0, 1, "Reserved");
	}

	/// <summary>
	/// Takes the common byte message type so both the read (0x03) and the write (0x09) paths can
	/// share it.
	/// </summary>
	protected void InterpretConfigurationReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		// The field name is empty because the chosen label carries the meaning: bit 7 clear gives
		// "ALERT Enabled", set gives "ALERT Masked".
		m_formatter.OutputValueAsBits(msg, 7, 7, "", new string[] {"ALERT Enabled", "ALERT Masked"});
		m_formatter.OutputValueAsBits(msg, 6, 6, "", new string[] {"Run", "Standby"});
		m_formatter.OutputValueAsBits(msg, 0, 5, "Reserved");
	}

	/// <summary>
	/// Codes 0 to 7 map to rates that double each step from 0.0625 per second, so code 3 prints
	/// "0.5 Conversion/sec".
	/// </summary>
	protected void InterpretConversionRateReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		switch (msg.data_byte)
		{
		case 0x0: m_formatter.OutputValue("0.0625 Conversion/sec", msg); break;
		case 0x1: m_formatter.OutputValue("0.125 Conversion/sec", msg); break;
		case 0x2: m_formatter.OutputValue("0.25 Conversion/sec", msg); break;
		case 0x3: m_formatter.OutputValue("0.5 Conversion/sec", msg); break;
		case 0x4: m_formatter.OutputValue("1 Conversion/sec", msg); break;
		case 0x5: m_formatter.OutputValue("2 Conversion/sec", msg); break;
		case 0x6: m_formatter.OutputValue("4 Conversion/sec", msg); break;
		case 0x7: m_formatter.OutputValue("8 Conversion/sec", msg); break;
		// Any code above 7, such as 0x08 or 0xFF, is shown as "Reserved" rather than rejected.
		default: m_formatter.OutputValue("Reserved", msg); break;
		}
	}

	/// <summary>
	/// Only the write itself matters for this register, so the data byte is labelled as irrelevant
	/// instead of decoded.
	/// </summary>
	protected void InterpretOneShotReg(brabevex.I2cApi.DotNet.SmbTracerMessageWriteByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValue("Don't Care", msg);
	}
	
	/// <summary>
	/// Passes an empty value text, so no decoded meaning follows the register name.
	/// </summary>
	protected void InterpretDeviceIdReg(brabevex.I2cApi.DotNet.SmbTracerMessageReadByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValue("", msg);
	}
	
	protected void InterpretDieRevisionCodeReg(brabevex.I2cApi.DotNet.SmbTracerMessageReadByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValue("", msg);
	}
}

/// <summary>
/// Adds no state of its own; all decoding state lives in the base class field.
/// </summary>
internal sealed class Adm1021a : Adm1021a_1023
{
	public Adm1021a() : base(false) {}

	/// <summary>
	/// Builds a fresh description on every read, with three address ranges and the temperature
	/// monitor device type.
	/// </summary>
	static public brabevex.I2cApi.DotNet.PlugInInterface.Device DeviceDescription
	{
		get
		{
			System.Collections.ArrayList addressRanges = new System.Collections.ArrayList();
			brabevex.I2cApi.DotNet.I2cAddressRange addressRange;
			addressRange = new brabevex.I2cApi.DotNet.I2cAddressRange(
				new brabevex.I2cApi.DotNet.I2cAddress(0x18, false),
				new brabevex.I2cApi.DotNet.I2cAddress(0x1A, false));
			addressRanges.Add(addressRange);
			addressRange = new brabevex.I2cApi.DotNet.I2cAddressRange(
				new brabevex.I2cApi.DotNet.I2cAddress(0x29, false),
				new brabevex.I2cApi.DotNet.I2cAddress(0x2B, false));
			addressRanges.Add(addressRange);
			addressRange = new brabevex.I2cApi.DotNet.I2cAddressRange(
				new brabevex.I2cApi.DotNet.I2cAddress(0x4C, false),
				new brabevex.I2cApi.DotNet.I2cAddress(0x4E, false));
			addressRanges.Add(addressRange);

			return new brabevex.I2cApi.DotNet.PlugInInterface.Device(
				"Analog Devices", "ADM 1021 A", "Temperature Monitor",
				addressRanges, brabevex.I2cApi.DotNet.PlugInInterface.DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
		}
	}

	/// <summary>
	/// Each command maps to the BYTE message type and a display name. 0x09–0x0E reuse the names of
	/// 0x03–0x08 because they reach the same registers through the write-side codes.
	/// </summary>
	public brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap SmbCommands()
	{
		brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap cmd2Type = new brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap();
		cmd2Type.Add(0x00, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Local Temperature Value");
		cmd2Type.Add(0x01, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Remote Temperature Value");
		cmd2Type.Add(0x02, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Status");
		cmd2Type.Add(0x03, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Configuration");
		cmd2Type.Add(0x04, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Conversion Rate");
		cmd2Type.Add(0x05, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Local Temperature High Limit");
		cmd2Type.Add(0x06, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Local Temperature Low Limit");
		cmd2Type.Add(0x07, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Remote Temperature High Limit");
		cmd2Type.Add(0x08, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Remote Temperature Low Limit");
		cmd2Type.Add(0x09, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Configuration");
		cmd2Type.Add(0x0A, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Conversion Rate");
		cmd2Type.Add(0x0B, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Local Temperature High Limit");
		cmd2Type.Add(0x0C, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Local Temperature Low Limit");
		cmd2Type.Add(0x0D, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Remote Temperature High Limit");
		cmd2Type.Add(0x0E, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Remote Temperature Low Limit");
		cmd2Type.Add(0x0F, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "One-Shot");
		cmd2Type.Add(0xFE, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Manufacturer Device ID");
		cmd2Type.Add(0xFF, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Die Revision Code");
		return cmd2Type;
	}

	/// <summary>
	/// The dispatch below relies on 0x00–0x08 and 0xFE–0xFF arriving as read-byte messages and
	/// 0x09–0x0F as write-byte ones. A message of the other kind makes the cast throw
	/// InvalidCastException. Commands not listed produce no output at all.
	/// </summary>
	public void InterpretData(brabevex.I2cApi.DotNet.SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
	{
		// Every message passed here must be a command-carrying message, or this cast throws before
		// anything is written.
		brabevex.I2cApi.DotNet.SmbTracerMessageCmd msg = (brabevex.I2cApi.DotNet.SmbTracerMessageCmd) data;
		// A new formatter per message, so output always goes to the RichTextBox passed in this
		// call.
		m_formatter = new brabevex.I2cApi.DotNet.PlugInFormatter(result);

		switch (msg.command)
		{
		// Local and remote temperature readings share the signed decoder with the limit registers
		// below.
		case 0x00:
		case 0x01:
			InterpretTempReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x02:
			InterpretStatusReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x03:
			InterpretConfigurationReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x04:
			InterpretConversionRateReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x05:
		case 0x06:
		case 0x07:
		case 0x08:
			InterpretTempReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		// Write-side configuration and rate codes reuse the same decoders as their read-side codes
		// 0x03 and 0x04.
		case 0x09:
			InterpretConfigurationReg((brabevex.I2cApi.DotNet.SmbTracerMessageWriteByte) msg);
			break;
		case 0x0A:
			InterpretConversionRateReg((brabevex.I2cApi.DotNet.SmbTracerMessageWriteByte) msg);
			break;
		case 0x0B:
		case 0x0C:
		case 0x0D:
		case 0x0E:
			InterpretTempReg((brabevex.I2cApi.DotNet.SmbTracerMessageWriteByte) msg);
			break;
		case 0x0F:
			InterpretOneShotReg((brabevex.I2cApi.DotNet.SmbTracerMessageWriteByte) msg);
			break;
		case 0xFE:
			InterpretDeviceIdReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0xFF:
			InterpretDieRevisionCodeReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		}
	}
}

/// <summary>
/// Standalone decoder set for a second register layout. It uses the same InterpretData and
/// formatter pattern but no shared base.
/// </summary>
internal sealed class Adm1022
{
	/// <summary>
	/// Assigned at the start of each InterpretData call and used by every private decoder that
	/// follows.
	/// </summary>
	brabevex.I2cApi.DotNet.PlugInFormatter m_formatter;

	/// <summary>
	/// One address range and the miscellaneous device type, built anew on each read.
	/// </summary>
	static public brabevex.I2cApi.DotNet.PlugInInterface.Device DeviceDescription
	{
		get
		{
			System.Collections.ArrayList addressRanges = new System.Collections.ArrayList();
			brabevex.I2cApi.DotNet.I2cAddressRange addressRange;
			addressRange = new brabevex.I2cApi.DotNet.I2cAddressRange(
				new brabevex.I2cApi.DotNet.I2cAddress(0x2C, false),
				new brabevex.I2cApi.DotNet.I2cAddress(0x2E, false));
			addressRanges.Add(addressRange);

			return new brabevex.I2cApi.DotNet.PlugInInterface.Device(
				"Analog Devices", "ADM 1022", "Temperature Monitor and Fan Control",
				addressRanges, brabevex.I2cApi.DotNet.PlugInInterface.DeviceType.DEVICE_TYPE_MISC);
		}
	}

	/// <summary>
	/// Lists the registers by command code, each as a BYTE message with a display name.
	/// InterpretData can also act on codes absent here.
	/// </summary>
	public brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap SmbCommands()
	{
		brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap cmd2Type = new brabevex.I2cApi.DotNet.SmbMessageParser.Cmd2TypeMap();
		cmd2Type.Add(0x13, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Local Temperature Trip Point");
		cmd2Type.Add(0x14, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Remote Temperature Trip Point");
		cmd2Type.Add(0x17, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Default Local Temperature Trip Point");
		cmd2Type.Add(0x18, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Default Remote Temperature Trip Point");
		cmd2Type.Add(0x19, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Analog Output");
		cmd2Type.Add(0x20, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "External Temperature Value Diode 2");
		cmd2Type.Add(0x26, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "External Temperature Value Diode 1");
		cmd2Type.Add(0x27, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Internal Temperature");
		cmd2Type.Add(0x2B, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "External Temperature Diode 2 High Limit");
		cmd2Type.Add(0x2C, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "External Temperature Diode 2 Low Limit");
		cmd2Type.Add(0x37, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "External Temperature Diode 1 High Limit");
		cmd2Type.Add(0x38, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "External Temperature Diode 1 Low Limit");
		cmd2Type.Add(0x39, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Internal Temperature High Limit");
		cmd2Type.Add(0x3A, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Internal Temperature Low Limit");
		cmd2Type.Add(0x3E, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Company ID");
		cmd2Type.Add(0x3F, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Revision");
		cmd2Type.Add(0x40, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Configuration");
		cmd2Type.Add(0x41, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Interrupt Status");
		cmd2Type.Add(0x43, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Interrupt Mask");
		cmd2Type.Add(0x4C, brabevex.I2cApi.DotNet.SmbMessageParser.MessageType.BYTE, "Interrupt Status Mirror");
		return cmd2Type;
	}
	
	/// <summary>
	/// Same signed reading as the other decoder, but with a space before the unit: 0xF6 prints "-10
	/// °C".
	/// </summary>
	private void InterpretTempReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		sbyte regValue = (sbyte) msg.data_byte;
		m_formatter.OutputValue(regValue.ToString() + " °C", msg);
	}

	/// <summary>
	/// Unlike temperatures, the byte stays unsigned, so 0xFF prints "255".
	/// </summary>
	private void InterpretAnalogOutputReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValue(msg.data_byte.ToString(), msg);
	}
	
	private void InterpretCompanyIdReg(brabevex.I2cApi.DotNet.SmbTracerMessageReadByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValue(msg.data_byte.ToString(), msg);
	}
	
	/// <summary>
	/// Splits the byte into nibbles: 0x21 gives 2 in bits 4–7 as Version and 1 in bits 0–3 as
	/// Revision.
	/// </summary>
	private void InterpretRevisionReg(brabevex.I2cApi.DotNet.SmbTracerMessageReadByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValueAsBits(msg, 4, 7, "Version");
		m_formatter.OutputValueAsBits(msg, 0, 3, "Revision");
	}
	
	/// <summary>
	/// Decodes all eight bits singly; each two-label array reads bit value 0 first and 1 second.
	/// </summary>
	private void InterpretConfigurationReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValueAsBits(msg, 7, 7, "D2", new string[] {"no second temperature sensor", "second temperature sensor"});
		m_formatter.OutputValueAsBits(msg, 6, 6, "GPI Invert", new string[] {"not inverted", "inverted"});
		m_formatter.OutputValueAsBits(msg, 5, 5, "Fan Off", new string[] {"low", "floating"});
		m_formatter.OutputValueAsBits(msg, 4, 4, "Soft Reset", new string[] {"false", "true"});
		m_formatter.OutputValueAsBits(msg, 3, 3, "Automatic Trip Point Lock", new string[] {"disabled", "enabled"});
		m_formatter.OutputValueAsBits(msg, 2, 2, "INT Clear", new string[] {"false", "true"});
		m_formatter.OutputValueAsBits(msg, 1, 1, "INT Enable", new string[] {"disabled", "enabled"});
		m_formatter.OutputValueAsBits(msg, 0, 0, "Start", new string[] {"standby", "startup"});
	}

	/// <summary>
	/// Shared by the status register (0x41) and its mirror (0x4C), so both render identically.
	/// </summary>
	private void InterpretInterruptStatusReg(brabevex.I2cApi.DotNet.SmbTracerMessageReadByte msg)
	{
		string[] possibleValues = new string[] {"false", "true"};
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValueAsBits(msg, 7, 7, "Diode 1 Fault", possibleValues);
		m_formatter.OutputValueAsBits(msg, 6, 6, "THERM Input", possibleValues);
		m_formatter.OutputValueAsBits(msg, 5, 5, "Ext. Temp1 Error", possibleValues);
		m_formatter.OutputValueAsBits(msg, 4, 4, "GPI Input", possibleValues);
		// Bit 3 gets no labels, so only its raw state is shown.
		m_formatter.OutputValueAsBits(msg, 3, 3, "Reserved");
		m_formatter.OutputValueAsBits(msg, 2, 2, "Diode 2 Fault", possibleValues);
		m_formatter.OutputValueAsBits(msg, 1, 1, "Ext. Temp2 Error", possibleValues);
		m_formatter.OutputValueAsBits(msg, 0, 0, "Int. Temp Error", possibleValues);
	}
	
	private void InterpretInterruptMaskReg(brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte msg)
	{
		// Inverted sense: a clear mask bit shows the interrupt output enabled, a set bit shows it
		// disabled.
		string[] possibleValues = new string[] {"INT output: enabled", "INT output: disabled"};
		m_formatter.OutputRegisterName(msg);
		m_formatter.OutputValueAsBits(msg, 7, 7, "Diode 1 Fault", possibleValues);
		m_formatter.OutputValueAsBits(msg, 6, 6, "THERM Input", possibleValues);
		m_formatter.OutputValueAsBits(msg, 5, 5, "Ext. Temp1 Error", possibleValues);
		m_formatter.OutputValueAsBits(msg, 4, 4, "GPI Input", possibleValues);

		// Only write-byte messages get the lower four bits decoded singly. Any other kind shows
		// bits 0–3 as one reserved field.
		if (msg.Type == brabevex.I2cApi.DotNet.SmbTracerMessage.MessageType.WRITE_BYTE)
		{
			m_formatter.OutputValueAsBits(msg, 3, 3, "Reserved");
			m_formatter.OutputValueAsBits(msg, 2, 2, "Diode 2 Fault", possibleValues);
			m_formatter.OutputValueAsBits(msg, 1, 1, "Ext. Temp2 Error", possibleValues);
			m_formatter.OutputValueAsBits(msg, 0, 0, "Int. Temp Error", possibleValues);
		}
		else
		{
			m_formatter.OutputValueAsBits(msg, 0, 3, "Reserved");
		}
	}

	/// <summary>
	/// Same flow as the other InterpretData: cast to a command message, bind a new formatter to the
	/// result box, then switch on the command. Unmatched codes write nothing.
	/// </summary>
	public void InterpretData(brabevex.I2cApi.DotNet.SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
	{
		brabevex.I2cApi.DotNet.SmbTracerMessageCmd msg = (brabevex.I2cApi.DotNet.SmbTracerMessageCmd) data;
		m_formatter = new brabevex.I2cApi.DotNet.PlugInFormatter(result);

		switch (msg.command)
		{
		// These codes accept any single-byte command message, read or write, because they are cast
		// only to the common type.
		case 0x13:
		case 0x14:
		case 0x15:
			InterpretTempReg((brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte) msg);
			break;
		case 0x17:
		case 0x18:
			// Default trip points are cast as read-byte messages, so another message kind for 0x17
			// or 0x18 throws here.
			InterpretTempReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x19:
			InterpretAnalogOutputReg((brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte) msg);
			break;
		case 0x20:
		case 0x26:
		case 0x27:
		case 0x2B:
		case 0x2C:
		case 0x37:
		case 0x38:
		case 0x39:
		case 0x3A:
			InterpretTempReg((brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte) msg);
			break;
		case 0x3E:
			InterpretCompanyIdReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x3F:
			InterpretRevisionReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x40:
			InterpretConfigurationReg((brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte) msg);
			break;
		case 0x41:
			InterpretInterruptStatusReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		case 0x43:
			InterpretInterruptMaskReg((brabevex.I2cApi.DotNet.SmbTracerMessageCmdByte) msg);
			break;
		// The mirror register reuses the status decoder, so it needs a read-byte message as well.
		case 0x4C:
			InterpretInterruptStatusReg((brabevex.I2cApi.DotNet.SmbTracerMessageReadByte) msg);
			break;
		}
	}
}
}
