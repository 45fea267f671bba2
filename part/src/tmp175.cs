using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

// Implementing a device-specific plug-in, which interprets the command bytes
// and the data bytes of the traced messages.

// This is a device-specific instance.
internal sealed class Tmp175
{
    // So we can create the device list entries for the app core so it can pick the
    // right plug-in(s).
    public static PlugInInterface.Device DeviceDescription_75
    {
        get
        {
            // Address range 100 1000 .. 100 1111
            I2cAddressRange addr_75 = new I2cAddressRange(
                    new I2cAddress(0x48, false),       // 100 1000
                    new I2cAddress(0x4f, false));      // 100 1111

            ArrayList addresses = new ArrayList();
            addresses.Add(addr_75);

            // The TMP75 uses the same eight addresses as the TMP100, 0x48..0x4f.
            return new PlugInInterface.Device("CalteZa",  // Vendor
                                          "TMP 75",                 // Device name
                                          "Digital Temperature Sensor",
                                          addresses,                // Addresses
                                          PlugInInterface.DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
        }
    }
    // Combined device entry with different addresses
    public static PlugInInterface.Device DeviceDescription_175
    {
        // A device may list several disjoint ranges. Each range is added on its own, so the ranges
        // never need to be contiguous.
        get
        {
            // Our devices have multiple I²C address entries:
            ArrayList addresses = new ArrayList();

            I2cAddressRange addr_25    = new I2cAddressRange(
                    new I2cAddress(0x28, false),       // 010 1000
                    new I2cAddress(0x2f, false));      // 010 1111
            addresses.Add(addr_25);

            // This range holds three addresses, 0x35..0x37, not eight.
            I2cAddressRange addr_175_1 = new I2cAddressRange(
                    new I2cAddress(0x35, false),       // 011 0101
                    new I2cAddress(0x37, false));      // 011 0111
            addresses.Add(addr_175_1);

            // Third set of possible addresses
            I2cAddressRange addr_175_2 = new I2cAddressRange(
                    new I2cAddress(0x48, false),       // 100 1000
                    new I2cAddress(0x4f, false));      // 100 1111
            addresses.Add(addr_175_2);
            I2cAddressRange addr_175_3 = new I2cAddressRange(
                    new I2cAddress(0x70, false),       // 111 0000
                    new I2cAddress(0x77, false));      // 111 0111
            addresses.Add(addr_175_3);

            return new PlugInInterface.Device("CalteZa",  // Vendor
                                          "TMP 175",                // Device name
                                          "Digital Temperature Sensor",
                                          addresses,                // Addresses
                                          PlugInInterface.DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
        }
    }

    /// <summary>
    /// The same register map as Tmp100. InterpretData relies on these command numbers.
    /// </summary>
    public SmbMessageParser.Cmd2TypeMap SmbCommands()
    {
        SmbMessageParser.Cmd2TypeMap supported_cmds
            = new SmbMessageParser.Cmd2TypeMap();

        supported_cmds.Add(0, SmbMessageParser.MessageType.WORD,  "Temperature");
        supported_cmds.Add(1, SmbMessageParser.MessageType.BYTE, "Configuration");
        supported_cmds.Add(2, SmbMessageParser.MessageType.WORD,  "Low Limit");
        supported_cmds.Add(3, SmbMessageParser.MessageType.WORD,  "High Limit");

        return supported_cmds;
    }

    /// <summary>
    /// The shift widens to int, and the cast keeps the low 16 bits. For example, 0xABCD becomes
    /// 0xCDAB.
    /// </summary>
    private ushort SwapWord(ushort val)
    {
        return (ushort)((val << 8) | (val >> 8));
    }

    // We need the formatter to do the on-hardware formatting, so use this pointer
    // whenever what we do is data-agnostic
    PlugInFormatter m_formatter;

    // Simple helper functions for each command
    private void InterpretTemperatureReg(SmbTracerMessageCmdWord msg, System.Windows.Forms.RichTextBox result)
    {
        m_formatter.OutputRegisterName(msg);

        // The word is sent high byte first, so swap it
        const UInt16 reg_mask = 0x000F; // We care about the highest 12 bits.
        // The low four bits are cleared, and the Int16 cast turns bit 15 into the sign. For
        // example, a raw 0x0080 swaps to 0x8000, which is -32768.
        Int16 reg_val = (Int16)(((SwapWord(msg.data_word) & ~reg_mask)));
        // Now do the actual TMP175 transform.
        double val = (reg_val * 0.0625 / 16);

        m_formatter.OutputValue(val.ToString("F4") + " °C", msg);
    }

    private void InterpretConfigurationReg(SmbTracerMessageCmdByte msg, System.Windows.Forms.RichTextBox result)
    {
        m_formatter.OutputRegisterName(msg);

        // Bit 7 is One-Shot on a write and Alert on a read. The Alert wording flips with the
        // Polarity bit, bit 2.
        if (msg.Type == SmbTracerMessage.MessageType.WRITE_BYTE)
              m_formatter.OutputValueAsBits(msg, 7, 7,     "One-Shot", "false", "true");
        else if ((msg.data_byte & 4) != 0)
              m_formatter.OutputValueAsBits(msg, 7, 7,     "Alert",   "T < T_Low", "T >= T_High");
        else
              m_formatter.OutputValueAsBits(msg, 7, 7,     "Alert",   "T >= T_High", "T < T_Low");

        // The bit pair selects the label by index, so 00 means 9 bits and 11 means 12 bits.
        m_formatter.OutputValueAsBits(msg,  5,  6, "Converter Resolution",     new string[] {"9 bits",  "10 bits",  "11 bits",  "12 bits"});
        m_formatter.OutputValueAsBits(msg,  3,  4, "Fault Queue",              new string[] {"1",       "2",        "4",        "6"});
        m_formatter.OutputValueAsBits(msg,  2,  2, "Polarity",                 "active low", "active high");
        m_formatter.OutputValueAsBits(msg,  1,  1, "Thermostat Mode",          "comparator", "interrupt");
        m_formatter.OutputValueAsBits(msg,  0,  0, "Shutdown Mode",            "disabled", "enabled");
    }

    // The public interface, which is called once per transfer.
    public void InterpretData(SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
    {
        // The cast throws for any message that is not a command message.
        SmbTracerMessageCmd msg = (SmbTracerMessageCmd)data;
        // The formatter is rebuilt each call so it always writes to the current result box.
        m_formatter = new PlugInFormatter(result);
        switch (msg.command)
        {
        // Reading the temperature register
        case 0:
            // Only register 0 requires the read-word type. The limit registers accept any command
            // word.
            InterpretTemperatureReg((SmbTracerMessageReadWord)msg, result);
            break;
        // Reading/Writing the configuration register
        case 1:
            InterpretConfigurationReg((SmbTracerMessageCmdByte)msg, result);
            break;
        // Reading/Writing the low/high limits
        case 2:
        case 3:
            InterpretTemperatureReg((SmbTracerMessageCmdWord)msg, result);
            break;
        // Unknown register pointers produce no output.
        default:
            break;
        }
    }
}
