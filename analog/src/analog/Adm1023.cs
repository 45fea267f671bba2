/*
 * Describes the ADM 1023 temperature monitor to the plug-in host and turns traced SMBus messages
 * for it into text. DeviceDescription gives its name and three address ranges, SmbCommands tells
 * the parser which command bytes are single-byte registers, and InterpretData then routes each
 * parsed message by command byte to a formatting helper. Most helpers come from the Adm1021a_1023
 * base; this class adds only the formatter for the 3-bit fractional low bytes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using static brabevex.I2cApi.DotNet.SmbMessageParser;

namespace analog {
   sealed internal class Adm1023 : Adm1021a_1023 {

      public Adm1023()
         :base(true)
      {
      }

      public static Device DeviceDescription {
         get {
            I2cAddressRange range;
            // A new list and Device are built on every read; PlugIn keeps the first result.
            ArrayList addresses = new ArrayList();

            range = new I2cAddressRange( new I2cAddress( 0x18, false ),
                                         new I2cAddress( 0x1A, false ) );
            addresses.Add( range );

            range = new I2cAddressRange( new I2cAddress( 0x29, false ),
                                         new I2cAddress( 0x2B, false ) );
            addresses.Add( range );

            range = new I2cAddressRange( new I2cAddress( 0x4C, false ),
                                         new I2cAddress( 0x4E, false ) );
            addresses.Add( range );

            return new Device( "Analog Devices",
                               "ADM 1023",
                               "High Accuracy Temperature Monitor",
                               addresses, DeviceType.DEVICE_TYPE_MONITOR_MISC );
         }
      }

      public Cmd2TypeMap SmbCommands() {
         Cmd2TypeMap map = new Cmd2TypeMap();

         // Command bytes 0x09–0x0E repeat the register names of 0x03–0x08; InterpretData treats
         // the first group as reads and the second as writes, so the same register appears under
         // two command bytes.
         map.Add( 0x00, MessageType.BYTE, "Local Temperature Value" );
         map.Add( 0x01, MessageType.BYTE, "Remote Temperature Value High Byte" );
         map.Add( 0x02, MessageType.BYTE, "Status" );
         map.Add( 0x03, MessageType.BYTE, "Configuration" );
         map.Add( 0x04, MessageType.BYTE, "Conversion Rate" );
         map.Add( 0x05, MessageType.BYTE, "Local Temperature High Limit" );
         map.Add( 0x06, MessageType.BYTE, "Local Temperature Low Limit" );
         map.Add( 0x07, MessageType.BYTE, "Remote Temperature High Limit High Byte" );
         map.Add( 0x08, MessageType.BYTE, "Remote Temperature Low Limit High Byte" );
         map.Add( 0x09, MessageType.BYTE, "Configuration" );
         map.Add( 0x0a, MessageType.BYTE, "Conversion Rate" );
         map.Add( 0x0b, MessageType.BYTE, "Local Temperature High Limit" );
         map.Add( 0x0c, MessageType.BYTE, "Local Temperature Low Limit" );
         map.Add( 0x0d, MessageType.BYTE, "Remote Temperature High Limit High Byte" );
         map.Add( 0x0e, MessageType.BYTE, "Remote Temperature Low Limit Higb Byte" );
         map.Add( 0x0F, MessageType.BYTE, "One-Shot" );
         map.Add( 0x10, MessageType.BYTE, "Remote Temperature Value Low Byte" );
         map.Add( 0x11, MessageType.BYTE, "Remote Temperature Offset High Byte" );
         map.Add( 0x12, MessageType.BYTE, "Remote Temperature Offset Low Byte" );
         map.Add( 0x13, MessageType.BYTE, "Remote Temperature High Limit Low Byte" );
         map.Add( 0x14, MessageType.BYTE, "Remote Temperature Low Limit Low Byte" );
         map.Add( 0xFE, MessageType.BYTE, "Manufacturer Device ID" );
         map.Add( 0xFF, MessageType.BYTE, "Die Revision Code" );

         return map;
      }

      /// <summary>
      /// Shows the top three bits as a fraction in 0.125 °C steps, dropping the lower five: 0xA0
      /// shifts to 5, times 125 gives 625, printed ".625°C"; 0x00 gives ".000" and 0xE0 gives
      /// ".875".
      /// </summary>
      private void InterpretRemoteTempLowByteReg( SmbTracerMessageCmdByte msg ) {
        m_formatter.OutputRegisterName( msg );
        m_formatter.OutputValue( "." + ((msg.data_byte >> 5) * 125).ToString( "000" ) + "°C", msg );
      } // InterpretRemoteTempLowByteReg

      public void InterpretData( SmbTracerMessage data, RichTextBox result ) {
         SmbTracerMessageCmd msg = (SmbTracerMessageCmd)data;

         // Stored in the shared field on every call because all helpers write through it, so it
         // must be set before the switch.
         m_formatter = new PlugInFormatter( result );

         // Each case casts to the read or write message class its command byte implies; a message
         // of another class throws InvalidCastException before anything is written.
         switch( msg.command ) {
         case 0x00:
         case 0x01:
         case 0x05:
         case 0x06:
         case 0x07:
         case 0x08:  InterpretTempReg( (SmbTracerMessageReadByte)msg ); break;

         case 0x02:  InterpretStatusReg( (SmbTracerMessageReadByte)msg ); break;

         case 0x03:  InterpretConfigurationReg( (SmbTracerMessageReadByte)msg ); break;

         case 0x04:  InterpretConversionRateReg( (SmbTracerMessageReadByte)msg ); break;

         case 0x09:  InterpretConfigurationReg( (SmbTracerMessageWriteByte)msg ); break;

         case 0x0a:  InterpretConversionRateReg( (SmbTracerMessageWriteByte)msg ); break;

         case 0x0b:
         case 0x0c:
         case 0x0d:
         case 0x0e:  InterpretTempReg( (SmbTracerMessageWriteByte)msg ); break;

         case 0x0F: InterpretOneShotReg( (SmbTracerMessageWriteByte)msg ); break;

         case 0x10: InterpretRemoteTempLowByteReg( (SmbTracerMessageReadByte)msg ); break;

         // Unlike 0x10, which accepts only a read, these cast to the common CmdByte class, so
         // either direction is formatted with the fractional layout.
         case 0x12:
         case 0x13:
         case 0x14: InterpretRemoteTempLowByteReg( (SmbTracerMessageCmdByte)msg ); break;

         case 0xFE: InterpretDeviceIdReg( (SmbTracerMessageReadByte)msg ); break;

         case 0xFF: InterpretDieRevisionCodeReg( (SmbTracerMessageReadByte)msg ); break;

         // Commands without a case, such as 0x11 from SmbCommands, produce no output.
         default: break;
         }
      }
   }
}
