/*
 * Exposes the three Analog Devices monitors to the plug-in host and forwards each request to
 * whichever one is selected. UsedDevice is an index into the SupportedDevices list (0 ADM 1021A, 1
 * ADM 1023, 2 ADM 1022) and creates only that device's object, leaving the other two fields null.
 * SmbCommands and InterpretData then switch on the same stored index.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.PlugInInterface;
using static brabevex.I2cApi.DotNet.SmbMessageParser;

namespace analog {
   public sealed class PlugIn : PlugInInterface {
      public PlugIn() {
         // Selects index 0 so an Adm1021a exists before the host makes any other call.
         UsedDevice = 0;
      }
      public override VersionNumber Version {
         get {
            VersionNumber v = new VersionNumber();

            v.major = 1;
            v.minor = 1;
            v.build = 0;

            return v;
         }
      }

      public override ArrayList SupportedDevices {
         get {
            // Built once on first read and the same list is returned afterwards; its order must
            // match the indices used in UsedDevice.
            if( null == m_devices ) {
               m_devices = new ArrayList();
               m_devices.Add( analog.Adm1021a.DeviceDescription );
               m_devices.Add( analog.Adm1023.DeviceDescription );
               m_devices.Add( analog.Adm1022.DeviceDescription );
            }

            return m_devices;
         }
      }

      public override int UsedDevice {
         set {
            m_used_device = value;
            m_adm1021a = null;
            m_adm1023 = null;
            m_adm1022 = null;

            // An index outside 0–2 leaves all three fields null, after which SmbCommands returns
            // null and InterpretData writes nothing. Setting even the current index replaces the
            // instance.
            switch( value ) {
            case 0: m_adm1021a = new analog.Adm1021a();
               break;
            case 1: m_adm1023 = new analog.Adm1023();
               break;
            case 2: m_adm1022 = new analog.Adm1022();
               break;
            default:
               break;
            }
         }
      }

      public override Cmd2TypeMap SmbCommands {
         get {
            switch( m_used_device ) {
            case 0: return m_adm1021a.SmbCommands();
            case 1: return m_adm1023.SmbCommands();
            case 2: return m_adm1022.SmbCommands();
            default:
               break;
            }

            return null;
         }
      }

      public override void InterpretData( ArrayList data, RichTextBox result ) {
      }

      public override void InterpretData( SmbTracerMessage data, RichTextBox result ) {
         switch( m_used_device ) {
         case 0: m_adm1021a.InterpretData( data, result );
            break;
         case 1: m_adm1023.InterpretData( data, result );
            break;
         case 2: m_adm1022.InterpretData( data, result );
            break;
         default:
            break;
         }
      }

      private ArrayList m_devices;
      private int m_used_device;
      private Adm1021a m_adm1021a;
      private Adm1023 m_adm1023;
      private Adm1022 m_adm1022;
   }
}
