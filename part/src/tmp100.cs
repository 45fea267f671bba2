using System;
using System.Collections;
using brabevex.I2cApi.DotNet;

// Implementing a device-specific plug-in, which interprets the command bytes
// and the data bytes of the traced messages.

// This is a device-specific instance.
internal sealed class Tmp100
{
    // So we can create the device list entries for the app core so it can pick the
    // right plug-in(s).
    public static PlugInInterface.Device DeviceDescription_100
    {
        get
        {
            // Address range 100 1000 .. 100 1111
            I2cAddressRange addr_100 = new I2cAddressRange(
                    new I2cAddress(0x48, false),       // 100 1000
                    new I2cAddress(0x4f, false));      // 100 1111

            ArrayList addresses = new ArrayList();
            addresses.Add(addr_100);

            // The TMP100 can sit on any of the eight addresses 0x48..0x4f.
            return new PlugInInterface.Device("CalteZa",  // Vendor
                                          "TMP 100",                // Device name
                                          "Digital Temperature Sensor",
                                          addresses,                // Addresses
                                          PlugInInterface.DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
        }
    }
    public static PlugInInterface.Device DeviceDescription_101
    {
        get
        {
            // Address range 100 1000 .. 100 1010
            I2cAddressRange addr_101 = new I2cAddressRange(
                    new I2cAddress(0x48, false),       // 100 1000
                    new I2cAddress(0x4a, false));      // 100 1010

            ArrayList addresses = new ArrayList();
            addresses.Add(addr_101);

            // The TMP101 range is narrower, only 0x48..0x4a.
            return new PlugInInterface.Device("CalteZa",  // Vendor
                                          "TMP 101",                // Device name
                                          "Digital Temperature Sensor",
                                          addresses,                // Addresses
                                          PlugInInterface.DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);
        }
    }

    /// <summary>
    /// Command numbers are register pointers. InterpretData switches on these same numbers, so the
    /// two must be kept in step.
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
    /// The ushort is widened to int before shifting, and the cast drops the bits above 16. For
    /// example, 0x1234 becomes 0x3412.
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
        // Masking clears the four unused low bits. The Int16 cast reads bit 15 as the sign. For
        // example, bytes 0x19 0x00 swap to 0x1900, which is 6400, and 0xE700 gives -6400.
        Int16 reg_val = (Int16)(((SwapWord(msg.data_word) & ~reg_mask)));
        // Now do the actual TMP100 transform.
        double val = (reg_val * 0.0625 / 16);

        m_formatter.OutputValue(val.ToString("F4") + " °C", msg);
    }

    private void InterpretConfigurationReg(SmbTracerMessageCmdByte msg, System.Windows.Forms.RichTextBox result)
    {
        m_formatter.OutputRegisterName(msg);

        // Bit 7 means One-Shot when it is written and Alert when it is read. The wording of the
        // Alert states depends on the Polarity bit, bit 2.
        if (msg.Type == SmbTracerMessage.MessageType.WRITE_BYTE)
              m_formatter.OutputValueAsBits(msg, 7, 7,     "One-Shot", "false", "true");
        else if ((msg.data_byte & 4) != 0)
              m_formatter.OutputValueAsBits(msg, 7, 7,     "Alert",   "T < T_Low", "T >= T_High");
        else
              m_formatter.OutputValueAsBits(msg, 7, 7,     "Alert",   "T >= T_High", "T < T_Low");

        // Each pair of bits picks one of the four labels, in the order of the array.
        m_formatter.OutputValueAsBits(msg,  5,  6, "Converter Resolution",     new string[] {"9 bits",  "10 bits",  "11 bits",  "12 bits"});
        m_formatter.OutputValueAsBits(msg,  3,  4, "Fault Queue",              new string[] {"1",       "2",        "4",        "6"});
        m_formatter.OutputValueAsBits(msg,  2,  2, "Polarity",                 "active low", "active high");
        m_formatter.OutputValueAsBits(msg,  1,  1, "Thermostat Mode",          "comparator", "interrupt");
        m_formatter.OutputValueAsBits(msg,  0,  0, "Shutdown Mode",            "disabled", "enabled");
    }

    // The public interface, which is called once per transfer.
    public void InterpretData(SmbTracerMessage data, System.Windows.Forms.RichTextBox result)
    {
        // The cast throws if the traced message is not a command message.
        SmbTracerMessageCmd msg = (SmbTracerMessageCmd)data;
        // A new formatter is made on every call so output goes to the result box passed in this
        // time.
        m_formatter = new PlugInFormatter(result);
        switch (msg.command)
        {
        // Reading the temperature register
        case 0:
            // Register 0 is cast to the read-word type. Registers 2 and 3 below accept any command
            // word, so writes to the limits also decode as temperatures.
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
        // Other register pointers produce no output.
        default:
            break;
        }
    }
}
