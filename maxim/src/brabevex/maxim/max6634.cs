/*
 * Describes a MAX 6634 temperature sensor to the plug-in host and turns its traced SMBus register
 * messages into text. The static DeviceDescription gives the address range. SmbCommands tells the
 * parser which command codes carry a word or a byte. InterpretData routes each message by command
 * code to one decoder. It must bind the shared m_formatter to the target RichTextBox before any
 * decoder runs, because every decoder writes only through that formatter.
 */
namespace brabevex.maxim
{
    using System.Collections;
    using System.Windows.Forms;
    using brabevex.I2cApi.DotNet;
    using static brabevex.I2cApi.DotNet.PlugInInterface;
    using static brabevex.I2cApi.DotNet.SmbMessageParser;

    sealed class Max6634
    {
        private PlugInFormatter m_formatter;

        public static Device DeviceDescription
        {
            get
            {
                I2cAddressRange known_addresses;
                ArrayList ranges= new ArrayList();
                // A single range from 0x48 to 0x4F, eight addresses, built anew on each get.
                known_addresses= new I2cAddressRange( new I2cAddress(0x48, false), new I2cAddress (0x4F, false) );

                ranges.Add( known_addresses );

                return new Device("Maxim", "MAX 6634", "12-Bit Plus Sign Temperature Sensor", ranges, DeviceType.DEVICE_TYPE_MONITOR_TEMPERATURE);        
            }
        }

        public Cmd2TypeMap SmbCommands()
        {
            Cmd2TypeMap commands= new Cmd2TypeMap();

            // Command 0x03 is absent here and has no case in InterpretData either.
            commands.Add( 0x00, MessageType.WORD, "Temperature" );
            commands.Add( 0x01, MessageType.BYTE, "Configuration" );
            commands.Add( 0x02, MessageType.WORD, "T_HYST" );
            commands.Add( 0x04, MessageType.WORD, "T_LOW" );
            commands.Add( 0x05, MessageType.WORD, "T_HIGH" );

            return commands;
        }

        private void InterpretTemperatureReg( SmbTracerMessageReadWord msg, RichTextBox result )
        {
            string[] status= { "false", "true" };

            m_formatter.OutputRegisterName(msg);

            // Clearing bits 2..0 drops the flag bits, and the cast to short keeps bit 15 as the
            // sign. Dividing by 128 then gives 0.0625 °C per step of bit 3: 0x1900 is 6400, which
            // gives 50.0000 °C, and 0xFF80 is -128, which gives -1.0000 °C.
            short temp= (short)(msg.data_word & 0xFFF8);

            m_formatter.OutputValue( ((temp*0.0625)/8.00).ToString("F4") + " °C", msg );

            // The flags are read from the unmasked word, and the bit value 0 or 1 indexes the
            // status labels.
            m_formatter.OutputValueAsBits( msg, 1, 1, "T_HIGH", status );
            m_formatter.OutputValueAsBits( msg, 0, 0, "T_LOW", status );
        }

        private void InterpretConfigurationReg( SmbTracerMessageCmdByte msg, RichTextBox result )
        {
            m_formatter.OutputRegisterName(msg);

            // Null labels print the reserved fields with no value names; each other bit takes its
            // first label when 0 and its second label when 1.
            m_formatter.OutputValueAsBits( msg, 6, 7, "Reserved", null );
            m_formatter.OutputValueAsBits( msg, 5, 5, "SMB Timeout Disable", new string[]{"SMBus operation", "I2C compatibility"});
            m_formatter.OutputValueAsBits( msg, 4, 4, "Fault Queue Enable", new string[]{"no. of faults: 1", "no. of faults: 4"} );
            m_formatter.OutputValueAsBits( msg, 3, 3, "ALERT Polarity", new string[]{"active low", "active high"} );
            m_formatter.OutputValueAsBits( msg, 2, 2, "Reserved", null );
            m_formatter.OutputValueAsBits( msg, 1, 1, "Comparator or Interrupt", new string[]{"comparator mode", "interrupt mode"} );
            m_formatter.OutputValueAsBits( msg, 0, 0, "Shutdown", new string[]{"normal operation", "shutdown"} );
        }

        private void InterpretTemperatureLimitReg( SmbTracerMessageCmdWord msg, RichTextBox result )
        {
            m_formatter.OutputRegisterName(msg);
            // Keeping only bits 15..7 makes a limit step 1 °C, so 0x3200 is 12800, which gives
            // 100.0000 °C.
            short temp= (short)((msg.data_word & 0xFF80));
            m_formatter.OutputValue( ( (temp*0.0625) / 8.00 ).ToString("F4") + " °C", msg );
        }

        public void InterpretData(SmbTracerMessage data, RichTextBox result)
        {
            SmbTracerMessageCmd cmd= (SmbTracerMessageCmd)data;

            m_formatter= new PlugInFormatter(result);

            // A code with no case writes nothing, and a message whose runtime type differs from
            // the cast type throws InvalidCastException.
            switch(cmd.command)
            {
                case 0x0:
                    InterpretTemperatureReg ( (SmbTracerMessageReadWord)cmd, result );
                    break;

                case 0x1:
                    InterpretConfigurationReg ( (SmbTracerMessageCmdByte)cmd, result );
                    break;

                case 0x2: // falls true
                case 0x4: // falls true
                case 0x5:
                    InterpretTemperatureLimitReg ( (SmbTracerMessageCmdWord)cmd, result );
                    break;
            }
        }
    }
}
