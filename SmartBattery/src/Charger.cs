/*
 * Turns captured SMBus traffic for a smart battery charger into annotated text inside a
 * RichTextBox. DeviceDescription reports the device identity and the address ranges it answers on.
 * SmbCommands maps command codes 0x11 to 0x16 to word-sized messages. InterpretData reads the
 * command code of a captured message and hands the message to one per-command decoder. Each
 * decoder writes bold headers and field labels followed by plain-font values, reading both font
 * fields that InterpretData sets at the start of every call.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using static brabevex.I2cApi.DotNet.SmbMessageParser;

internal sealed class Charger {
	/// <summary>
	/// Plain and bold fonts used by every decoder. They stay null until InterpretData assigns them,
	/// which is why the private decoders are only called from there.
	/// </summary>
	private Font m_std_font;
	private Font m_bold_font;

	/// <summary>
	/// Describes the device with three inclusive address ranges, each I2cAddress built with the
	/// flag false: 0x00–0x03, 0x08–0x77 and 0x7C–0x7F. The gaps 0x04–0x07 and 0x78–0x7B are not
	/// claimed.
	/// </summary>
	public static Device DeviceDescription() {
		ArrayList addresses = new System.Collections.ArrayList();
		addresses.Add(new I2cAddressRange(new I2cAddress(0x00, false), new I2cAddress(0x03, false)));
		addresses.Add(new I2cAddressRange(new I2cAddress(0x08, false), new I2cAddress(0x77, false)));
		addresses.Add(new I2cAddressRange(new I2cAddress(0x7c, false), new I2cAddress(0x7f, false)));
		return new Device("SBS Forum", "Smart Battery Charger", "Smart Battery Charger - Revision 1.1", addresses, DeviceType.DEVICE_TYPE_SMART_BATTERY);
	}

	/// <summary>
	/// Builds a new map on each call, registering every supported command as a WORD message. These
	/// are the same six codes InterpretData switches on. A code missing here has no decoder there
	/// either.
	/// </summary>
	public Cmd2TypeMap SmbCommands() {
		Cmd2TypeMap cmd_map = new Cmd2TypeMap();
		cmd_map.Add(0x11, MessageType.WORD);		// ChargerSpecInfo
		cmd_map.Add(0x12, MessageType.WORD);		// ChargerMode
		cmd_map.Add(0x13, MessageType.WORD);		// ChargerStatus
		cmd_map.Add(0x14, MessageType.WORD);		// ChargingCurrent
		cmd_map.Add(0x15, MessageType.WORD);		// ChargingVoltage
		cmd_map.Add(0x16, MessageType.WORD);		// AlarmWarning
		return cmd_map;
	}

	/// <summary>
	/// Renders the inclusive bit range stop_bit down to start_bit as '0'/'1' characters, most
	/// significant bit first. The loop bound i &gt; start_bit - 1 is what makes start_bit
	/// inclusive. For example, data 0x0013 with range 0..3 gives "0011". If start_bit is greater
	/// than stop_bit, the result is an empty string.
	/// </summary>
	private string Word2BitString(UInt16 data, int start_bit, int stop_bit) {
		string result = "";
		for (int i = stop_bit; i > start_bit - 1; --i) {
			if ((data & (1 << i)) == 0)
				result += "0";
			else
				result += "1";
		}
		return result;
	}

	/// <summary>
	/// Decodes a read of command 0x11. Each field sets SelectionFont before assigning SelectedText,
	/// so the inserted text takes that font at the current selection. The order of these two steps
	/// matters for the formatting. Bits 15–5 are shown only as raw digits.
	/// </summary>
	private void Interpret_ChargerSpecInfo(SmbTracerMessageReadWord msg, RichTextBox result) {
		result.SelectionFont = m_bold_font;
		result.SelectedText = "Reading \"Charger Spec Info\" (0x11)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  15-5: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "Reserved (" + Word2BitString(msg.data_word, 5, 15) + ")\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   4:   Selector Support: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "selector command: ";
		// Bit 4 (mask 0x0010) tells whether the selector command is supported.
		if ((msg.data_word & 0x0010) == 0)					// Does selector command apply?
			result.SelectedText = "not supported (0)\n";
		else
			result.SelectedText = "supported (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   3-0: Charger Spec: ";
		result.SelectionFont = m_std_font;
		// The low nibble holds the spec revision. For example, 0x0013 gives 3, printed as "1.1
		// with optional PEC (0011)", and bit 4 is also set, so the selector shows as supported.
		// The values 0 and 4–15 print as "Reserved".
		switch (msg.data_word & 0x000f) {
		case 0x0001:										// version 1.0?
			result.SelectedText = "1.0";
			break;
		case 0x0002:										// version 1.1
			result.SelectedText = "1.1";
			break;
		case 0x0003:										// version 1.1 with PEC?
			result.SelectedText = "1.1 with optional PEC";
			break;
		default:											// unknown version?
			result.SelectedText = "Reserved";
			break;
		}
		result.SelectedText = " (" + Word2BitString(msg.data_word, 0, 3) + ")\n\n";
	}

	/// <summary>
	/// Decodes a write of command 0x12. Bits 15–4 are shown raw, and bits 3 down to 0 are decoded
	/// one by one with single-bit masks. This decoder ends with a single newline, where most others
	/// end with a blank line.
	/// </summary>
	private void Interpret_ChargerMode(SmbTracerMessageWriteWord msg, RichTextBox result) {
		result.SelectionFont = m_bold_font;
		result.SelectedText = "Writing \"Charger Mode\" (0x12)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  15-4: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "Reserved (" + Word2BitString(msg.data_word, 4, 15) + ")\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   3:   Reset To Zero: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x0008) == 0)					// Reset the charging values to zero?
			result.SelectedText = "charging values unchanged (0)\n";
		else
			result.SelectedText = "set charging values to zero (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   2:   POR Reset: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x0004) == 0)					// POR reset mode to default?
			result.SelectedText = "mode unchanged (0)\n";
		else
			result.SelectedText = "set charger to power-on defaults (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   1:   Enable Polling: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x0002) == 0)					// Disable POLLING bit?
			result.SelectedText = "disable polling (0)\n";
		else
			result.SelectedText = "enable polling (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   0:   Inhibit Charge: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x0001) == 0)					// Set INHIBIT_CHARGE bit to 0?
			result.SelectedText = "enable charging (0)\n";
		else
			result.SelectedText = "inhibit charging (1)\n";
	}

	/// <summary>
	/// Decodes a read of command 0x13. Bits 15–6 and 3–0 are independent flags, each tested with
	/// its own mask and printed as a meaning followed by the bit value. Bits 5–4 together form a
	/// two-bit level field.
	/// </summary>
	private void Interpret_ChargerStatus(SmbTracerMessageReadWord msg, RichTextBox result) {
		result.SelectionFont = m_bold_font;
		result.SelectedText = "Reading \"Charger Status\" (0x13)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  15:   AC Present: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "charge power: ";
		if ((msg.data_word & 0x8000) == 0)					// Is ac_present bit not set?
			result.SelectedText = "not available (0)\n";
		else
			result.SelectedText = "available (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  14:   Battery Present: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "battery: ";
		if ((msg.data_word & 0x4000) == 0)					// Is battery_present bit not set?
			result.SelectedText = "not present (0)\n";
		else
			result.SelectedText = "present (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  13:   Power Fail: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "input voltage: ";
		if ((msg.data_word & 0x2000) == 0)					// Is power_fail bit not set?
			result.SelectedText = "not low (0)\n";
		else
			result.SelectedText = "low (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  12:   Alarm Inhibited: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x1000) == 0)					// Is alarm_inhibited bit not set?
			result.SelectedText = "charger not alarm inhibited (0)\n";
		else
			result.SelectedText = "charger alarm inhibited (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  11:   RES UR: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "safety signal: ";
		if ((msg.data_word & 0x0800) == 0)					// Is res_ur bit not set?
			result.SelectedText = "not under-range (0)\n";
		else
			result.SelectedText = "under-range (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  10:   RES Hot: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "safety signal: ";
		if ((msg.data_word & 0x0400) == 0)					// Is res_hot bit not set?
			result.SelectedText = "not hot (0)\n";
		else
			result.SelectedText = "hot (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   9:   RES Cold: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "safety signal: ";
		if ((msg.data_word & 0x0200) == 0)					// Is res_cold bit not set?
			result.SelectedText = "not cold (0)\n";
		else
			result.SelectedText = "cold (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   8:   RES OR: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "safety signal: ";
		if ((msg.data_word & 0x0100) == 0)					// Is res_or bit not set?
			result.SelectedText = "not over-range (0)\n";
		else
			result.SelectedText = "over-range (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   7:   Voltage OR: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "\"Charging Voltage\" value: ";
		if ((msg.data_word & 0x0080) == 0)					// Is result_voltage_or bit not set?
			result.SelectedText = "valid (0)\n";
		else
			result.SelectedText = "invalid (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   6:   Current OR: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "\"Charging Current\" value: ";
		if ((msg.data_word & 0x0040) == 0)					// Is result_current_or bit not set?
			result.SelectedText = "valid (0)\n";
		else
			result.SelectedText = "invalid (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   5-4: Level: ";
		result.SelectionFont = m_std_font;
		// Shifts bits 5–4 down and keeps two bits, so the switch sees 0 to 3. It covers all four
		// values, so some text is always written. For example, 0x0030 gives 3, "level 3"; 0x0010
		// gives 1, "level 2"; 0 and 2 print "reserved".
		switch ((msg.data_word >> 4) & 0x0003) {
		case 0x0000:
		case 0x0002:
			result.SelectedText = "reserved";
			break;
		case 0x0001:
			result.SelectedText = "level 2";
			break;
		case 0x0003:
			result.SelectedText = "level 3";
			break;
		}
		// Appends the raw two bits, for example " (11)" for level 3.
		result.SelectedText = " (" + Word2BitString(msg.data_word, 4, 5) + ")\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   3:   Current NOTREG: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "requested \"Charging Current\": ";
		if ((msg.data_word & 0x08) == 0)					// Is result_current_notreg bit not set? 
			result.SelectedText = "met (0)\n";
		else
			result.SelectedText = "not met (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   2:   Voltage NOTREG: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "requested \"Charging Voltage\": ";
		if ((msg.data_word & 0x04) == 0)					// Is result_voltage_notreg bit not set?
			result.SelectedText = "met (0)\n";
		else
			result.SelectedText = "not met (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   1:   Polling Enabled: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "polling: ";
		if ((msg.data_word & 0x02) == 0)					// Is polling_enabled bit not set?
			result.SelectedText = "disabled, charger: slave-mode (0)\n";
		else
			result.SelectedText = "enabled, charger: master-mode (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "   0:   Charge Inhibited: ";
		result.SelectionFont = m_std_font;
		result.SelectedText = "charger: ";
		if ((msg.data_word & 0x01) == 0)					// Is charge_inhibited bit not set?
			result.SelectedText = "enabled (0)\n";
		else
			result.SelectedText = "inhibited (1)\n";
	}

	/// <summary>
	/// Decodes a write of command 0x14. Any value other than 0xFFFF is printed in decimal as
	/// milliamps, and 0xFFFF is printed as a request for constant voltage. For example, 0x07D0
	/// becomes "2000 mA (0x07D0)".
	/// </summary>
	private void Interpret_ChargingCurrent(SmbTracerMessageWriteWord msg, RichTextBox result) {
		result.SelectionFont = m_bold_font;
		result.SelectedText = "Writing \"Charging Current\" (0x14)\n";

		result.SelectionFont = m_std_font;
		if (msg.data_word != 0xffff)						// Constant voltage needed?
			result.SelectedText = "  " + msg.data_word + " mA";
		else
			result.SelectedText = "  constant voltage needed";
		// The hex form is always appended, as four uppercase digits via the "X4" format, so the
		// raw word stays visible even for the 0xFFFF case.
		result.SelectedText = " (0x" + msg.data_word.ToString("X4") + ")\n\n";
	}

	/// <summary>
	/// Decodes a write of command 0x15, following the same pattern as the charging current decoder
	/// but in millivolts. 0xFFFF means constant current is needed. For example, 0x3138 becomes
	/// "12600 mV (0x3138)".
	/// </summary>
	private void Interpret_ChargingVoltage(SmbTracerMessageWriteWord msg, RichTextBox result) {
		result.SelectionFont = m_bold_font;
		result.SelectedText = "Writing \"Charging Voltage\" (0x15)\n";

		result.SelectionFont = m_std_font;
		if (msg.data_word != 0xffff)						// Constant current needed?
			result.SelectedText = "  " + msg.data_word + " mV";
		else
			result.SelectedText = "  constant current needed";
		result.SelectedText = " (0x" + msg.data_word.ToString("X4") + ")\n\n";
	}

	/// <summary>
	/// Decodes a write of command 0x16. Bits 15, 14, 12 and 11 are decoded as alarm flags, and bit
	/// 13 and bits 10–0 are shown only as raw digits.
	/// </summary>
	private void Interpret_AlarmWarning(SmbTracerMessageWriteWord msg, RichTextBox result) {
		result.SelectionFont = m_bold_font;
		result.SelectedText = "Writing \"Alarm Warning\" (0x16)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  15:   Over Charged Alarm: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x8000) == 0)					// Is over_charged_alarm bit not set?
			result.SelectedText = "charging is no longer detected (0)\n";
		else
			result.SelectedText = "battery is fully charged and charging is complete (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  14:   Terminate Charge Alarm: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x4000) == 0)					// Is terminate_charge_alarm bit not set?
			result.SelectedText = "charging is no longer detected (0)\n";
		else
			result.SelectedText = "charging should suspend temporarily (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  13:   ";
		result.SelectionFont = m_std_font;
		// A range with equal start and stop bits yields exactly one digit.
		result.SelectedText = "Reserved (" + Word2BitString(msg.data_word, 13, 13) + ")\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  12:   Over Temp Alarm: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x1000) == 0)					// Is over_temp_alarm bit not set?
			result.SelectedText = "temperature drops into acceptable range (0)\n";
		else
			result.SelectedText = "temperature is above pre-set limit (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  11:   Terminate Discharge Alarm: ";
		result.SelectionFont = m_std_font;
		if ((msg.data_word & 0x0800) == 0)					// Is terminate_discharge_alarm bit not set?
			result.SelectedText = "discharge is no longer detected (0)\n";
		else
			result.SelectedText = "battery capacity depleted (1)\n";

		result.SelectionFont = m_bold_font;
		result.SelectedText = "  10-0: ";
		result.SelectionFont = m_std_font;
		// Eleven digits, bits 10 down to 0.
		result.SelectedText = "Reserved (" + Word2BitString(msg.data_word, 0, 10) + ")\n";
	}

	/// <summary>
	/// Entry point for one captured message. It first casts to SmbTracerMessageCmd to read the
	/// command code. Each case then casts again to the read-word or write-word type that its
	/// decoder expects; a message of another type makes that cast throw InvalidCastException. A
	/// command code outside 0x11–0x16 falls through the switch, and nothing is written.
	/// </summary>
	public void InterpretData(SmbTracerMessage data, RichTextBox result) {
		SmbTracerMessageCmd cmd_msg = (SmbTracerMessageCmd) data;
		// Fonts are taken from the box on each call, so the output follows the box's current font.
		// The bold font is derived from it. This must happen before any decoder runs, because the
		// decoders read both fields.
		m_std_font = result.Font;
		m_bold_font = new Font(m_std_font, FontStyle.Bold);

		// Commands 0x11 and 0x13 are decoded as reads, and commands 0x12, 0x14, 0x15 and 0x16 as
		// writes. This matches the "Reading"/"Writing" headers each decoder prints.
		switch (cmd_msg.command) {
		case 0x11:											// ChargerSpecInfo()?
			Interpret_ChargerSpecInfo((SmbTracerMessageReadWord) data, result);
			break;
		case 0x12:											// ChargerMode()?
			Interpret_ChargerMode((SmbTracerMessageWriteWord) data, result);
			break;
		case 0x13:											// ChargerStatus()?
			Interpret_ChargerStatus((SmbTracerMessageReadWord) data, result);
			break;
		case 0x14:											// ChargingCurrent()?
			Interpret_ChargingCurrent((SmbTracerMessageWriteWord) data, result);
			break;
		case 0x15:											// ChargingVoltage()?
			Interpret_ChargingVoltage((SmbTracerMessageWriteWord) data, result);
			break;
		case 0x16:											// AlarmWarning()?
			Interpret_AlarmWarning((SmbTracerMessageWriteWord) data, result);
			break;
		}
	}
}
