/*
 * Describes a MAX 6635 temperature sensor to the plug-in host and decodes its traced SMBus
 * register messages into text. SmbCommands lists six register codes with their word or byte size
 * for the parser. InterpretData creates a formatter on the given RichTextBox and then sends the
 * message to the temperature, configuration or limit decoder chosen by command code. The decoders
 * share that formatter field, so none of them can be called before InterpretData has set it.
 */
namespace brabevex.maxim
{
    using System.Collections;
    using System.Windows.Forms;
    using brabevex.I2cApi.DotNet;
    using static brabevex.I2cApi.DotNet.PlugInInterface;
    using static brabevex.I2cApi.DotNet.SmbMessageParser;

    sealed class Max6635
    {
        private PlugInFormatter m_formatter;

        public static Device DeviceDescription
        {
            get
            {
                I2cAddressRange known_addresses;
                ArrayList ranges= new ArrayList();
                // Four addresses, 0x48 through 0x4B, built anew on each get.
                known_addresses= new I2cAddressRange( new I2cAddress(0x48, false), new I2cAddress (0x4B, false) );

                ranges.Add( known_addresses );

                return new Device("Maxim", "MAX 6635", "12-Bit Plus Sign Temperature Sensor", ranges, DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);        
            }
        }

        public Cmd2TypeMap SmbCommands()
        {
            Cmd2TypeMap commands= new Cmd2TypeMap();

            commands.Add( 0x00, MessageType.WORD, "Temperature" );
            commands.Add( 0x01, MessageType.BYTE, "Configuration" );
            commands.Add( 0x02, MessageType.WORD, "T_HYST" );
            // T_MAX uses code 0x03 and is decoded the same way as the other limit registers.
            commands.Add( 0x03, MessageType.WORD, "T_MAX" );
            commands.Add( 0x04, MessageType.WORD, "T_LOW" );
            commands.Add( 0x05, MessageType.WORD, "T_HIGH" );

            return commands;
        }

        private void InterpretTemperatureReg( SmbTracerMessageReadWord msg, RichTextBox result )
        {
            string[] status= { "false", "true" };

            m_formatter.OutputRegisterName(msg);

            // Bits 2..0 hold flags and are masked off. The signed 16-bit value divided by 128
            // gives degrees: 0x0C80 is 3200, which gives 25.0000 °C.
            short temp= (short)(msg.data_word & 0xFFF8);

            m_formatter.OutputValue( ((temp*0.0625)/8.00).ToString("F4") + " °C", msg );

            // These three flag bits come from the raw word, so masking the temperature does not
            // affect them.
            m_formatter.OutputValueAsBits( msg, 2, 2, "T_MAX", status );
            m_formatter.OutputValueAsBits( msg, 1, 1, "T_HIGH", status );
            m_formatter.OutputValueAsBits( msg, 0, 0, "T_LOW", status );
        }

        private void InterpretConfigurationReg( SmbTracerMessageCmdByte msg, RichTextBox result )
        {
            m_formatter.OutputRegisterName(msg);

            m_formatter.OutputValueAsBits( msg, 6, 7, "Reserved", null );
            m_formatter.OutputValueAsBits( msg, 5, 5, "SMB Timeout Disable", new string[]{"SMBus operation", "I2C compatibility"});
            m_formatter.OutputValueAsBits( msg, 4, 4, "Fault Queue Enable", new string[]{"no. of faults: 1", "no. of faults: 4"} );
            m_formatter.OutputValueAsBits( msg, 3, 3, "ALERT Polarity", new string[]{"active low", "active high"} );
            // Bit 2 is decoded as OVERT polarity here, where the MAX 6634 decoder prints it as
            // reserved.
            m_formatter.OutputValueAsBits( msg, 2, 2, "OVERT Polarity", new string[]{"active low", "active high"} );
            m_formatter.OutputValueAsBits( msg, 1, 1, "Comparator or Interrupt", new string[]{"comparator mode", "interrupt mode"} );
            m_formatter.OutputValueAsBits( msg, 0, 0, "Shutdown", new string[]{"normal operation", "shutdown"} );
        }

        private void InterpretTemperatureLimitReg( SmbTracerMessageCmdWord msg, RichTextBox result )
        {
            m_formatter.OutputRegisterName(msg);
            // Only bits 15..7 count, so limits move in whole degrees. 0xE700 is -6400 as a short,
            // which gives -50.0000 °C.
            short temp= (short)((msg.data_word & 0xFF80));
            m_formatter.OutputValue( ( (temp*0.0625) / 8.00 ).ToString("F4") + " °C", msg );
        }

        public void InterpretData(SmbTracerMessage data, RichTextBox result)
        {
            SmbTracerMessageCmd cmd= (SmbTracerMessageCmd)data;

            m_formatter= new PlugInFormatter(result);

            // Codes 0x00 to 0x05 all have a decoder; any other code produces no output.
            switch(cmd.command)
            {
                case 0x0:
                    InterpretTemperatureReg ( (SmbTracerMessageReadWord)cmd, result );
                    break;

                case 0x1:
                    InterpretConfigurationReg ( (SmbTracerMessageCmdByte)cmd, result );
                    break;

                case 0x2: // falls true
                case 0x3: // falls true
                case 0x4: // falls true
                case 0x5:
                    InterpretTemperatureLimitReg ( (SmbTracerMessageCmdWord)cmd, result );
                    break;
            }
        }
    }
}
