using brabevex.I2cApi.DotNet;
using System;
using System.Linq;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    public class Pcal9535a
    {
        // Enum typer
        public enum TypeConfiguration : byte
        {
            /// <summary>
            /// The values are the raw field contents written to and read from the register, so they
            /// must not be renumbered.
            /// </summary>
            Output = 0,
            Input = 1,
        }
        public enum TypeInputLatch : byte
        {
            NotLatched = 0,
            Latched = 1,
        }
        public enum TypeInterruptMask : byte
        {
            Enabled = 0,
            Disabled = 1,
        }
        public enum TypeInterruptStatus : byte
        {
            NotSource = 0,
            Source = 1,
        }
        public enum TypeOutputDriveStrength : byte
        {
            /// <summary>
            /// These are two-bit field values and must stay in the range 0 to 3.
            /// </summary>
            Value_025x = 0,
            Value_05x = 1,
            Value_075x = 2,
            Value_10x = 3,
        }
        public enum TypeOutputPortConfiguration : byte
        {
            PushPull = 0,
            OpenDrain = 1,
        }
        public enum TypePolarityInversion : byte
        {
            NotInverted = 0,
            Inverted = 1,
        }
        public enum TypePullUpPullDownEnable : byte
        {
            Disabled = 0,
            Enabled = 1,
        }
        public enum TypePullUpPullDownSelection : byte
        {
            Value_100KΩPullDown = 0,
            Value_100KΩPullUp = 1,
        }
        

        // Variables
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;

        /// <summary>
        /// Indexed by register byte, 0 to 22, matching the "Byte n" position in the property
        /// comments.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Each slot holds either a separate RX message or the TX message itself, depending on
        /// process_call in __InitMsgs.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;

        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, set only while AutoFlush is off and cleared by Flush after that byte
        /// has been sent.
        /// </summary>
        private bool[] m_tx_flush_needed;


        // Methods
        /// <summary>
        /// <para>This class has been generated from the "pcal9535a.dorlenex" file.</para>
        /// </summary>
        /// <param name="board"></param>
        /// <param name="i2c_addr"></param>
        /// <param name="dorlenex_directory"></param>
        public Pcal9535a(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // DORLENEX map
            m_dorlenex_map = new DorlenexMap();
            // Appends the directory to the map's search list. The file name below is fixed and
            // bound to this one I2C address.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcal9535a.dorlenex");

            // DORLENEX master
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);

            // I2C address
            m_i2c_addr = i2c_addr;

            // Variables
            m_tx_auto_flush = true;
            
            // Init
            __Init();
        }

        // Properties
        /// <summary>
        /// <para>Position : Byte 0, bit 7</para>
        /// <para>Input port I.07.</para>
        /// </summary>
        public byte InputPortI07
        {
            // Read-only: every input port getter reads byte 0 or 1 from the device on each call.
            // Bit 7 is I.07 and bit 0 is I.00.
            get { return (byte)__GetValueUInt(0, "value__input_port_i07"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 6</para>
        /// <para>Input port I.06.</para>
        /// </summary>
        public byte InputPortI06
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i06"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 5</para>
        /// <para>Input port I.05.</para>
        /// </summary>
        public byte InputPortI05
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i05"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 4</para>
        /// <para>Input port I.04.</para>
        /// </summary>
        public byte InputPortI04
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i04"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 3</para>
        /// <para>Input port I.03.</para>
        /// </summary>
        public byte InputPortI03
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i03"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 2</para>
        /// <para>Input port I.02.</para>
        /// </summary>
        public byte InputPortI02
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i02"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 1</para>
        /// <para>Input port I.01.</para>
        /// </summary>
        public byte InputPortI01
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i01"); }
        }
        /// <summary>
        /// <para>Position : Byte 0, bit 0</para>
        /// <para>Input port I.00.</para>
        /// </summary>
        public byte InputPortI00
        {
            get { return (byte)__GetValueUInt(0, "value__input_port_i00"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 7</para>
        /// <para>Input port I.17.</para>
        /// </summary>
        public byte InputPortI17
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i17"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 6</para>
        /// <para>Input port I.16.</para>
        /// </summary>
        public byte InputPortI16
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i16"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 5</para>
        /// <para>Input port I.15.</para>
        /// </summary>
        public byte InputPortI15
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i15"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 4</para>
        /// <para>Input port I.14.</para>
        /// </summary>
        public byte InputPortI14
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i14"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 3</para>
        /// <para>Input port I.13.</para>
        /// </summary>
        public byte InputPortI13
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i13"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 2</para>
        /// <para>Input port I.12.</para>
        /// </summary>
        public byte InputPortI12
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i12"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 1</para>
        /// <para>Input port I.11.</para>
        /// </summary>
        public byte InputPortI11
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i11"); }
        }
        /// <summary>
        /// <para>Position : Byte 1, bit 0</para>
        /// <para>Input port I.10.</para>
        /// </summary>
        public byte InputPortI10
        {
            get { return (byte)__GetValueUInt(1, "value__input_port_i10"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 7</para>
        /// <para>Output port O.07.</para>
        /// </summary>
        public byte OutputPortO07
        {
            // The setter only changes bit 7 of byte 2 in the TX buffer, but the transfer sends all
            // 8 output bits from that buffer.
            set { __SetValueUInt(2, "value__output_port_o07", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o07"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 6</para>
        /// <para>Output port O.06.</para>
        /// </summary>
        public byte OutputPortO06
        {
            set { __SetValueUInt(2, "value__output_port_o06", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o06"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 5</para>
        /// <para>Output port O.05.</para>
        /// </summary>
        public byte OutputPortO05
        {
            set { __SetValueUInt(2, "value__output_port_o05", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o05"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 4</para>
        /// <para>Output port O.04.</para>
        /// </summary>
        public byte OutputPortO04
        {
            set { __SetValueUInt(2, "value__output_port_o04", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o04"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 3</para>
        /// <para>Output port O.03.</para>
        /// </summary>
        public byte OutputPortO03
        {
            set { __SetValueUInt(2, "value__output_port_o03", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o03"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 2</para>
        /// <para>Output port O.02.</para>
        /// </summary>
        public byte OutputPortO02
        {
            set { __SetValueUInt(2, "value__output_port_o02", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o02"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 1</para>
        /// <para>Output port O.01.</para>
        /// </summary>
        public byte OutputPortO01
        {
            set { __SetValueUInt(2, "value__output_port_o01", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o01"); }
        }
        /// <summary>
        /// <para>Position : Byte 2, bit 0</para>
        /// <para>Output port O.00.</para>
        /// </summary>
        public byte OutputPortO00
        {
            set { __SetValueUInt(2, "value__output_port_o00", value); }
            get { return (byte)__GetValueUInt(2, "value__output_port_o00"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 7</para>
        /// <para>Output port O.17.</para>
        /// </summary>
        public byte OutputPortO17
        {
            set { __SetValueUInt(3, "value__output_port_o17", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o17"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 6</para>
        /// <para>Output port O.16.</para>
        /// </summary>
        public byte OutputPortO16
        {
            set { __SetValueUInt(3, "value__output_port_o16", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o16"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 5</para>
        /// <para>Output port O.15.</para>
        /// </summary>
        public byte OutputPortO15
        {
            set { __SetValueUInt(3, "value__output_port_o15", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o15"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 4</para>
        /// <para>Output port O.14.</para>
        /// </summary>
        public byte OutputPortO14
        {
            set { __SetValueUInt(3, "value__output_port_o14", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o14"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 3</para>
        /// <para>Output port O.13.</para>
        /// </summary>
        public byte OutputPortO13
        {
            set { __SetValueUInt(3, "value__output_port_o13", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o13"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 2</para>
        /// <para>Output port O.12.</para>
        /// </summary>
        public byte OutputPortO12
        {
            set { __SetValueUInt(3, "value__output_port_o12", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o12"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 1</para>
        /// <para>Output port O.11.</para>
        /// </summary>
        public byte OutputPortO11
        {
            set { __SetValueUInt(3, "value__output_port_o11", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o11"); }
        }
        /// <summary>
        /// <para>Position : Byte 3, bit 0</para>
        /// <para>Output port O.10.</para>
        /// </summary>
        public byte OutputPortO10
        {
            set { __SetValueUInt(3, "value__output_port_o10", value); }
            get { return (byte)__GetValueUInt(3, "value__output_port_o10"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 7</para>
        /// <para>Polarity inversion N.07.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN07
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n07", (byte)value); }
            // A raw 0 or 1 maps to NotInverted or Inverted, so the cast always yields a defined
            // value for a one-bit field.
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n07"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 6</para>
        /// <para>Polarity inversion N.06.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN06
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n06", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n06"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 5</para>
        /// <para>Polarity inversion N.05.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN05
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n05", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n05"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 4</para>
        /// <para>Polarity inversion N.04.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN04
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n04", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n04"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 3</para>
        /// <para>Polarity inversion N.03.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN03
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n03", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n03"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 2</para>
        /// <para>Polarity inversion N.02.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN02
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n02", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n02"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 1</para>
        /// <para>Polarity inversion N.01.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN01
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n01", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n01"); }
        }
        /// <summary>
        /// <para>Position : Byte 4, bit 0</para>
        /// <para>Polarity inversion N.00.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN00
        {
            set { __SetValueUInt(4, "value__polarity_inversion_n00", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(4, "value__polarity_inversion_n00"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 7</para>
        /// <para>Polarity inversion N.17.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN17
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n17", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n17"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 6</para>
        /// <para>Polarity inversion N.16.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN16
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n16", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n16"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 5</para>
        /// <para>Polarity inversion N.15.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN15
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n15", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n15"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 4</para>
        /// <para>Polarity inversion N.14.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN14
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n14", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n14"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 3</para>
        /// <para>Polarity inversion N.13.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN13
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n13", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n13"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 2</para>
        /// <para>Polarity inversion N.12.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN12
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n12", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n12"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 1</para>
        /// <para>Polarity inversion N.11.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN11
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n11", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n11"); }
        }
        /// <summary>
        /// <para>Position : Byte 5, bit 0</para>
        /// <para>Polarity inversion N.10.</para>
        /// </summary>
        public TypePolarityInversion PolarityInversionN10
        {
            set { __SetValueUInt(5, "value__polarity_inversion_n10", (byte)value); }
            get { return (TypePolarityInversion)(byte)__GetValueUInt(5, "value__polarity_inversion_n10"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 7</para>
        /// <para>Configuration C.07.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC07
        {
            // 0 is Output and 1 is Input in TypeConfiguration.
            set { __SetValueUInt(6, "value__configuration_c07", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c07"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 6</para>
        /// <para>Configuration C.06.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC06
        {
            set { __SetValueUInt(6, "value__configuration_c06", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c06"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 5</para>
        /// <para>Configuration C.05.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC05
        {
            set { __SetValueUInt(6, "value__configuration_c05", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c05"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 4</para>
        /// <para>Configuration C.04.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC04
        {
            set { __SetValueUInt(6, "value__configuration_c04", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c04"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 3</para>
        /// <para>Configuration C.03.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC03
        {
            set { __SetValueUInt(6, "value__configuration_c03", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c03"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 2</para>
        /// <para>Configuration C.02.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC02
        {
            set { __SetValueUInt(6, "value__configuration_c02", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c02"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 1</para>
        /// <para>Configuration C.01.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC01
        {
            set { __SetValueUInt(6, "value__configuration_c01", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c01"); }
        }
        /// <summary>
        /// <para>Position : Byte 6, bit 0</para>
        /// <para>Configuration C.00.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC00
        {
            set { __SetValueUInt(6, "value__configuration_c00", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(6, "value__configuration_c00"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 7</para>
        /// <para>Configuration C.17.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC17
        {
            set { __SetValueUInt(7, "value__configuration_c17", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c17"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 6</para>
        /// <para>Configuration C.16.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC16
        {
            set { __SetValueUInt(7, "value__configuration_c16", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c16"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 5</para>
        /// <para>Configuration C.15.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC15
        {
            set { __SetValueUInt(7, "value__configuration_c15", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c15"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 4</para>
        /// <para>Configuration C.14.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC14
        {
            set { __SetValueUInt(7, "value__configuration_c14", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c14"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 3</para>
        /// <para>Configuration C.13.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC13
        {
            set { __SetValueUInt(7, "value__configuration_c13", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c13"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 2</para>
        /// <para>Configuration C.12.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC12
        {
            set { __SetValueUInt(7, "value__configuration_c12", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c12"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 1</para>
        /// <para>Configuration C.11.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC11
        {
            set { __SetValueUInt(7, "value__configuration_c11", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c11"); }
        }
        /// <summary>
        /// <para>Position : Byte 7, bit 0</para>
        /// <para>Configuration C.10.</para>
        /// </summary>
        public TypeConfiguration ConfigurationC10
        {
            set { __SetValueUInt(7, "value__configuration_c10", (byte)value); }
            get { return (TypeConfiguration)(byte)__GetValueUInt(7, "value__configuration_c10"); }
        }
        /// <summary>
        /// <para>Position : Byte 8, bit 7-6</para>
        /// <para>Output drive strength CC.03.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC03
        {
            // Drive strength uses two bits per pin, four pins per byte, with the highest-numbered
            // pin in the top bits. Byte 8 holds CC.03 to CC.00 and byte 9 holds CC.07 to CC.04.
            // For example, CC.02 is bits 5-4 of byte 8, and Value_075x writes 2, which is binary
            // 10 in those bits.
            set { __SetValueUInt(8, "value__output_drive_strength_cc03", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(8, "value__output_drive_strength_cc03"); }
        }
        /// <summary>
        /// <para>Position : Byte 8, bit 5-4</para>
        /// <para>Output drive strength CC.02.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC02
        {
            set { __SetValueUInt(8, "value__output_drive_strength_cc02", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(8, "value__output_drive_strength_cc02"); }
        }
        /// <summary>
        /// <para>Position : Byte 8, bit 3-2</para>
        /// <para>Output drive strength CC.01.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC01
        {
            set { __SetValueUInt(8, "value__output_drive_strength_cc01", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(8, "value__output_drive_strength_cc01"); }
        }
        /// <summary>
        /// <para>Position : Byte 8, bit 1-0</para>
        /// <para>Output drive strength CC.00.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC00
        {
            set { __SetValueUInt(8, "value__output_drive_strength_cc00", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(8, "value__output_drive_strength_cc00"); }
        }
        /// <summary>
        /// <para>Position : Byte 9, bit 7-6</para>
        /// <para>Output drive strength CC.07.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC07
        {
            set { __SetValueUInt(9, "value__output_drive_strength_cc07", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(9, "value__output_drive_strength_cc07"); }
        }
        /// <summary>
        /// <para>Position : Byte 9, bit 5-4</para>
        /// <para>Output drive strength CC.06.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC06
        {
            set { __SetValueUInt(9, "value__output_drive_strength_cc06", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(9, "value__output_drive_strength_cc06"); }
        }
        /// <summary>
        /// <para>Position : Byte 9, bit 3-2</para>
        /// <para>Output drive strength CC.05.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC05
        {
            set { __SetValueUInt(9, "value__output_drive_strength_cc05", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(9, "value__output_drive_strength_cc05"); }
        }
        /// <summary>
        /// <para>Position : Byte 9, bit 1-0</para>
        /// <para>Output drive strength CC.04.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC04
        {
            set { __SetValueUInt(9, "value__output_drive_strength_cc04", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(9, "value__output_drive_strength_cc04"); }
        }
        /// <summary>
        /// <para>Position : Byte 10, bit 7-6</para>
        /// <para>Output drive strength CC.13.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC13
        {
            // Bytes 10 and 11 repeat the byte 8 and 9 layout for pins 1x: CC.13 to CC.10, then
            // CC.17 to CC.14.
            set { __SetValueUInt(10, "value__output_drive_strength_cc13", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(10, "value__output_drive_strength_cc13"); }
        }
        /// <summary>
        /// <para>Position : Byte 10, bit 5-4</para>
        /// <para>Output drive strength CC.12.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC12
        {
            set { __SetValueUInt(10, "value__output_drive_strength_cc12", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(10, "value__output_drive_strength_cc12"); }
        }
        /// <summary>
        /// <para>Position : Byte 10, bit 3-2</para>
        /// <para>Output drive strength CC.11.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC11
        {
            set { __SetValueUInt(10, "value__output_drive_strength_cc11", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(10, "value__output_drive_strength_cc11"); }
        }
        /// <summary>
        /// <para>Position : Byte 10, bit 1-0</para>
        /// <para>Output drive strength CC.10.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC10
        {
            set { __SetValueUInt(10, "value__output_drive_strength_cc10", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(10, "value__output_drive_strength_cc10"); }
        }
        /// <summary>
        /// <para>Position : Byte 11, bit 7-6</para>
        /// <para>Output drive strength CC.17.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC17
        {
            set { __SetValueUInt(11, "value__output_drive_strength_cc17", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(11, "value__output_drive_strength_cc17"); }
        }
        /// <summary>
        /// <para>Position : Byte 11, bit 5-4</para>
        /// <para>Output drive strength CC.16.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC16
        {
            set { __SetValueUInt(11, "value__output_drive_strength_cc16", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(11, "value__output_drive_strength_cc16"); }
        }
        /// <summary>
        /// <para>Position : Byte 11, bit 3-2</para>
        /// <para>Output drive strength CC.15.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC15
        {
            set { __SetValueUInt(11, "value__output_drive_strength_cc15", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(11, "value__output_drive_strength_cc15"); }
        }
        /// <summary>
        /// <para>Position : Byte 11, bit 1-0</para>
        /// <para>Output drive strength CC.14.</para>
        /// </summary>
        public TypeOutputDriveStrength OutputDriveStrengthCC14
        {
            set { __SetValueUInt(11, "value__output_drive_strength_cc14", (byte)value); }
            get { return (TypeOutputDriveStrength)(byte)__GetValueUInt(11, "value__output_drive_strength_cc14"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 7</para>
        /// <para>Input latch L.07.</para>
        /// </summary>
        public TypeInputLatch InputLatchL07
        {
            set { __SetValueUInt(12, "value__input_latch_l07", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l07"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 6</para>
        /// <para>Input latch L.06.</para>
        /// </summary>
        public TypeInputLatch InputLatchL06
        {
            set { __SetValueUInt(12, "value__input_latch_l06", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l06"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 5</para>
        /// <para>Input latch L.05.</para>
        /// </summary>
        public TypeInputLatch InputLatchL05
        {
            set { __SetValueUInt(12, "value__input_latch_l05", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l05"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 4</para>
        /// <para>Input latch L.04.</para>
        /// </summary>
        public TypeInputLatch InputLatchL04
        {
            set { __SetValueUInt(12, "value__input_latch_l04", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l04"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 3</para>
        /// <para>Input latch L.03.</para>
        /// </summary>
        public TypeInputLatch InputLatchL03
        {
            set { __SetValueUInt(12, "value__input_latch_l03", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l03"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 2</para>
        /// <para>Input latch L.02.</para>
        /// </summary>
        public TypeInputLatch InputLatchL02
        {
            set { __SetValueUInt(12, "value__input_latch_l02", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l02"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 1</para>
        /// <para>Input latch L.01.</para>
        /// </summary>
        public TypeInputLatch InputLatchL01
        {
            set { __SetValueUInt(12, "value__input_latch_l01", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l01"); }
        }
        /// <summary>
        /// <para>Position : Byte 12, bit 0</para>
        /// <para>Input latch L.00.</para>
        /// </summary>
        public TypeInputLatch InputLatchL00
        {
            set { __SetValueUInt(12, "value__input_latch_l00", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(12, "value__input_latch_l00"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 7</para>
        /// <para>Input latch L.17.</para>
        /// </summary>
        public TypeInputLatch InputLatchL17
        {
            set { __SetValueUInt(13, "value__input_latch_l17", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l17"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 6</para>
        /// <para>Input latch L.16.</para>
        /// </summary>
        public TypeInputLatch InputLatchL16
        {
            set { __SetValueUInt(13, "value__input_latch_l16", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l16"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 5</para>
        /// <para>Input latch L.15.</para>
        /// </summary>
        public TypeInputLatch InputLatchL15
        {
            set { __SetValueUInt(13, "value__input_latch_l15", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l15"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 4</para>
        /// <para>Input latch L.14.</para>
        /// </summary>
        public TypeInputLatch InputLatchL14
        {
            set { __SetValueUInt(13, "value__input_latch_l14", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l14"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 3</para>
        /// <para>Input latch L.13.</para>
        /// </summary>
        public TypeInputLatch InputLatchL13
        {
            set { __SetValueUInt(13, "value__input_latch_l13", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l13"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 2</para>
        /// <para>Input latch L.12.</para>
        /// </summary>
        public TypeInputLatch InputLatchL12
        {
            set { __SetValueUInt(13, "value__input_latch_l12", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l12"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 1</para>
        /// <para>Input latch L.11.</para>
        /// </summary>
        public TypeInputLatch InputLatchL11
        {
            set { __SetValueUInt(13, "value__input_latch_l11", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l11"); }
        }
        /// <summary>
        /// <para>Position : Byte 13, bit 0</para>
        /// <para>Input latch L.10.</para>
        /// </summary>
        public TypeInputLatch InputLatchL10
        {
            set { __SetValueUInt(13, "value__input_latch_l10", (byte)value); }
            get { return (TypeInputLatch)(byte)__GetValueUInt(13, "value__input_latch_l10"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 7</para>
        /// <para>Pull-up/pull-down enable PE.07.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE07
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe07", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe07"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 6</para>
        /// <para>Pull-up/pull-down enable PE.06.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE06
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe06", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe06"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 5</para>
        /// <para>Pull-up/pull-down enable PE.05.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE05
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe05", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe05"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 4</para>
        /// <para>Pull-up/pull-down enable PE.04.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE04
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe04", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe04"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 3</para>
        /// <para>Pull-up/pull-down enable PE.03.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE03
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe03", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe03"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 2</para>
        /// <para>Pull-up/pull-down enable PE.02.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE02
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe02", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe02"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 1</para>
        /// <para>Pull-up/pull-down enable PE.01.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE01
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe01", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe01"); }
        }
        /// <summary>
        /// <para>Position : Byte 14, bit 0</para>
        /// <para>Pull-up/pull-down enable PE.00.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE00
        {
            set { __SetValueUInt(14, "value__pulluppulldown_enable_pe00", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(14, "value__pulluppulldown_enable_pe00"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 7</para>
        /// <para>Pull-up/pull-down enable PE.17.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE17
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe17", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe17"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 6</para>
        /// <para>Pull-up/pull-down enable PE.16.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE16
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe16", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe16"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 5</para>
        /// <para>Pull-up/pull-down enable PE.15.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE15
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe15", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe15"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 4</para>
        /// <para>Pull-up/pull-down enable PE.14.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE14
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe14", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe14"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 3</para>
        /// <para>Pull-up/pull-down enable PE.13.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE13
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe13", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe13"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 2</para>
        /// <para>Pull-up/pull-down enable PE.12.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE12
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe12", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe12"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 1</para>
        /// <para>Pull-up/pull-down enable PE.11.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE11
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe11", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe11"); }
        }
        /// <summary>
        /// <para>Position : Byte 15, bit 0</para>
        /// <para>Pull-up/pull-down enable PE.10.</para>
        /// </summary>
        public TypePullUpPullDownEnable PullUpPullDownEnablePE10
        {
            set { __SetValueUInt(15, "value__pulluppulldown_enable_pe10", (byte)value); }
            get { return (TypePullUpPullDownEnable)(byte)__GetValueUInt(15, "value__pulluppulldown_enable_pe10"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 7</para>
        /// <para>Pull-up/pull-down selection PUD.07.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD07
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud07", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud07"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 6</para>
        /// <para>Pull-up/pull-down selection PUD.06.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD06
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud06", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud06"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 5</para>
        /// <para>Pull-up/pull-down selection PUD.05.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD05
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud05", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud05"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 4</para>
        /// <para>Pull-up/pull-down selection PUD.04.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD04
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud04", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud04"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 3</para>
        /// <para>Pull-up/pull-down selection PUD.03.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD03
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud03", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud03"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 2</para>
        /// <para>Pull-up/pull-down selection PUD.02.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD02
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud02", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud02"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 1</para>
        /// <para>Pull-up/pull-down selection PUD.01.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD01
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud01", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud01"); }
        }
        /// <summary>
        /// <para>Position : Byte 16, bit 0</para>
        /// <para>Pull-up/pull-down selection PUD.00.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD00
        {
            set { __SetValueUInt(16, "value__pulluppulldown_selection_pud00", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(16, "value__pulluppulldown_selection_pud00"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 7</para>
        /// <para>Pull-up/pull-down selection PUD.17.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD17
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud17", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud17"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 6</para>
        /// <para>Pull-up/pull-down selection PUD.16.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD16
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud16", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud16"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 5</para>
        /// <para>Pull-up/pull-down selection PUD.15.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD15
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud15", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud15"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 4</para>
        /// <para>Pull-up/pull-down selection PUD.14.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD14
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud14", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud14"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 3</para>
        /// <para>Pull-up/pull-down selection PUD.13.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD13
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud13", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud13"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 2</para>
        /// <para>Pull-up/pull-down selection PUD.12.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD12
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud12", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud12"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 1</para>
        /// <para>Pull-up/pull-down selection PUD.11.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD11
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud11", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud11"); }
        }
        /// <summary>
        /// <para>Position : Byte 17, bit 0</para>
        /// <para>Pull-up/pull-down selection PUD.10.</para>
        /// </summary>
        public TypePullUpPullDownSelection PullUpPullDownSelectionPUD10
        {
            set { __SetValueUInt(17, "value__pulluppulldown_selection_pud10", (byte)value); }
            get { return (TypePullUpPullDownSelection)(byte)__GetValueUInt(17, "value__pulluppulldown_selection_pud10"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 7</para>
        /// <para>Interrupt mask M.07.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM07
        {
            // 0 is Enabled and 1 is Disabled in TypeInterruptMask, the reverse of
            // TypePullUpPullDownEnable.
            set { __SetValueUInt(18, "value__interrupt_mask_m07", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m07"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 6</para>
        /// <para>Interrupt mask M.06.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM06
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m06", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m06"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 5</para>
        /// <para>Interrupt mask M.05.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM05
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m05", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m05"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 4</para>
        /// <para>Interrupt mask M.04.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM04
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m04", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m04"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 3</para>
        /// <para>Interrupt mask M.03.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM03
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m03", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m03"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 2</para>
        /// <para>Interrupt mask M.02.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM02
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m02", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m02"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 1</para>
        /// <para>Interrupt mask M.01.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM01
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m01", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m01"); }
        }
        /// <summary>
        /// <para>Position : Byte 18, bit 0</para>
        /// <para>Interrupt mask M.00.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM00
        {
            set { __SetValueUInt(18, "value__interrupt_mask_m00", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(18, "value__interrupt_mask_m00"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 7</para>
        /// <para>Interrupt mask M.17.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM17
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m17", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m17"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 6</para>
        /// <para>Interrupt mask M.16.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM16
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m16", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m16"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 5</para>
        /// <para>Interrupt mask M.15.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM15
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m15", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m15"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 4</para>
        /// <para>Interrupt mask M.14.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM14
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m14", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m14"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 3</para>
        /// <para>Interrupt mask M.13.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM13
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m13", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m13"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 2</para>
        /// <para>Interrupt mask M.12.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM12
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m12", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m12"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 1</para>
        /// <para>Interrupt mask M.11.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM11
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m11", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m11"); }
        }
        /// <summary>
        /// <para>Position : Byte 19, bit 0</para>
        /// <para>Interrupt mask M.10.</para>
        /// </summary>
        public TypeInterruptMask InterruptMaskM10
        {
            set { __SetValueUInt(19, "value__interrupt_mask_m10", (byte)value); }
            get { return (TypeInterruptMask)(byte)__GetValueUInt(19, "value__interrupt_mask_m10"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 7</para>
        /// <para>Interrupt status S.07.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS07
        {
            // Read-only: there is no setter, so slots 20 and 21 never get a flush flag.
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s07"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 6</para>
        /// <para>Interrupt status S.06.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS06
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s06"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 5</para>
        /// <para>Interrupt status S.05.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS05
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s05"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 4</para>
        /// <para>Interrupt status S.04.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS04
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s04"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 3</para>
        /// <para>Interrupt status S.03.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS03
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s03"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 2</para>
        /// <para>Interrupt status S.02.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS02
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s02"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 1</para>
        /// <para>Interrupt status S.01.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS01
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s01"); }
        }
        /// <summary>
        /// <para>Position : Byte 20, bit 0</para>
        /// <para>Interrupt status S.00.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS00
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(20, "value__interrupt_status_s00"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 7</para>
        /// <para>Interrupt status S.17.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS17
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s17"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 6</para>
        /// <para>Interrupt status S.16.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS16
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s16"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 5</para>
        /// <para>Interrupt status S.15.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS15
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s15"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 4</para>
        /// <para>Interrupt status S.14.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS14
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s14"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 3</para>
        /// <para>Interrupt status S.13.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS13
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s13"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 2</para>
        /// <para>Interrupt status S.12.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS12
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s12"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 1</para>
        /// <para>Interrupt status S.11.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS11
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s11"); }
        }
        /// <summary>
        /// <para>Position : Byte 21, bit 0</para>
        /// <para>Interrupt status S.10.</para>
        /// </summary>
        public TypeInterruptStatus InterruptStatusS10
        {
            get { return (TypeInterruptStatus)(byte)__GetValueUInt(21, "value__interrupt_status_s10"); }
        }
        /// <summary>
        /// <para>Position : Byte 22, bit 1</para>
        /// <para>Output port configuration ODEN.1.</para>
        /// </summary>
        public TypeOutputPortConfiguration OutputPortConfigurationODEN1
        {
            // Byte 22 holds only bits 1 and 0 in this class. Writing either property sends the
            // whole byte from the TX buffer, including the other bit.
            set { __SetValueUInt(22, "value__output_port_configuration_oden1", (byte)value); }
            get { return (TypeOutputPortConfiguration)(byte)__GetValueUInt(22, "value__output_port_configuration_oden1"); }
        }
        /// <summary>
        /// <para>Position : Byte 22, bit 0</para>
        /// <para>Output port configuration ODEN.0.</para>
        /// </summary>
        public TypeOutputPortConfiguration OutputPortConfigurationODEN0
        {
            set { __SetValueUInt(22, "value__output_port_configuration_oden0", (byte)value); }
            get { return (TypeOutputPortConfiguration)(byte)__GetValueUInt(22, "value__output_port_configuration_oden0"); }
        }




        /// <summary>
        /// Builds the TX and RX messages for one register byte. The idx given here is the slot that
        /// every getter and setter for that byte passes to __GetValueUInt and __SetValueUInt, so
        /// the two must stay in step. For example, every "value__output_port_o0x" property uses
        /// slot 2.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // The id can be any field of the group. Its only use is to find the value group (the
            // whole byte) that contains it.
            var msg_idx = value_groups.FindIndexById(id);
            // A missing id means the .dorlenex file does not describe this register. Construction fails
            // here rather than on the first property access.
            if (msg_idx == -1)
            {
                throw(new System.Exception("This class has been created using an other version of the DORLENEX file."));
            }

            // The TX message always holds the complete byte. Every write sends all fields of that
            // byte, not just the one that changed.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[msg_idx]);

            // With process_call set, reads and writes share one message object, so a read also
            // refreshes the buffer that later writes send. Every call in __Init passes false, so
            // each byte has a separate RX message. Reading a field never updates what its TX
            // message will send.
            if (process_call)
                m_msgs_rx[idx] = m_msgs_tx[idx];
            else
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[msg_idx]);
        }

        /// <summary>
        /// Creates one TX/RX message pair per register byte and loads the TX buffers with their
        /// defaults. Nothing is written to the device here.
        /// </summary>
        private void __Init()
        {
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // This must equal the number of __InitMsgs calls below. An unfilled slot stays null,
            // and the SetDefaultData loop or any property on that slot would then throw.
            const int MSGS_SIZE = 23;
            m_msgs_tx = new DorlenexMasterMessageTx[MSGS_SIZE];
            m_msgs_rx = new DorlenexMasterMessage[MSGS_SIZE];
            m_tx_flush_needed = new bool[MSGS_SIZE];

            // Slot order follows the "Position : Byte n" numbers in the property comments. The id
            // for each slot is the field named first in that byte, so slot 8 is found through
            // cc03, which sits in bits 7-6 of byte 8.
            __InitMsgs(value_groups, 0, "value__input_port_i07", false);
            __InitMsgs(value_groups, 1, "value__input_port_i17", false);
            __InitMsgs(value_groups, 2, "value__output_port_o07", false);
            __InitMsgs(value_groups, 3, "value__output_port_o17", false);
            __InitMsgs(value_groups, 4, "value__polarity_inversion_n07", false);
            __InitMsgs(value_groups, 5, "value__polarity_inversion_n17", false);
            __InitMsgs(value_groups, 6, "value__configuration_c07", false);
            __InitMsgs(value_groups, 7, "value__configuration_c17", false);
            __InitMsgs(value_groups, 8, "value__output_drive_strength_cc03", false);
            __InitMsgs(value_groups, 9, "value__output_drive_strength_cc07", false);
            __InitMsgs(value_groups, 10, "value__output_drive_strength_cc13", false);
            __InitMsgs(value_groups, 11, "value__output_drive_strength_cc17", false);
            __InitMsgs(value_groups, 12, "value__input_latch_l07", false);
            __InitMsgs(value_groups, 13, "value__input_latch_l17", false);
            __InitMsgs(value_groups, 14, "value__pulluppulldown_enable_pe07", false);
            __InitMsgs(value_groups, 15, "value__pulluppulldown_enable_pe17", false);
            __InitMsgs(value_groups, 16, "value__pulluppulldown_selection_pud07", false);
            __InitMsgs(value_groups, 17, "value__pulluppulldown_selection_pud17", false);
            __InitMsgs(value_groups, 18, "value__interrupt_mask_m07", false);
            __InitMsgs(value_groups, 19, "value__interrupt_mask_m17", false);
            __InitMsgs(value_groups, 20, "value__interrupt_status_s07", false);
            __InitMsgs(value_groups, 21, "value__interrupt_status_s17", false);
            // Slot 22 is found through oden1. OutputPortConfigurationODEN0 uses the same slot
            // because both fields share byte 22.
            __InitMsgs(value_groups, 22, "value__output_port_configuration_oden1", false);

            // Default data
            foreach (var msg_tx in m_msgs_tx)
            {
                // After this, each TX buffer holds the defaults rather than the chip's current
                // contents. The first write to any field of a byte sends the defaults for the
                // other fields of that byte. For example, setting OutputPortO03 alone also sends
                // the default value for O.00 to O.07 as held in slot 2.
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Either writes the byte now or marks it for the next Flush. While writes are held back,
        /// several setter calls on the same byte merge into one transfer that carries the last
        /// value of each field.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only a flag is stored, and the TX buffer already holds the new value. A getter
                // called before Flush reads the device, so it returns the old value, not the
                // pending one.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Every property getter does a full bus read of its byte, whatever the AutoFlush setting.
        /// Reading all 8 input bits one property at a time makes 8 transfers.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // For a one-bit field the result is 0 or 1. For a drive strength field it is 0 to 3,
            // so the cast to byte loses nothing.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The value goes into the TX buffer first, so the buffer is updated even when the transfer
        /// is deferred.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// <para>Flush data.</para>
        /// </summary>
        public void Flush()
        {
            // Pending bytes go out in slot order, lowest first, so a configuration byte (slots
            // 6-7) is written after the output bytes (slots 2-3) when both are pending.
            for (var idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx])
                {
                    // If this transfer throws, its flag and every later flag stay set and those
                    // bytes are not sent. A later Flush retries them. The earlier bytes were
                    // already sent and cleared.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// <para>Automatically flushes the TX messages.</para>
        /// </summary>
        public bool AutoFlush
        {
            // True from construction, so every setter writes at once unless this is turned off.
            get { return m_tx_auto_flush; }
            set
            {
                // The flag is set before Flush runs. Setter calls made afterwards write
                // immediately instead of adding to the pending set.
                m_tx_auto_flush = value;
                // Turning AutoFlush on sends everything still pending, so no held-back write is
                // lost. Turning it off sends nothing. Setting true while it is already true calls
                // Flush, which finds no flags set.
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }
    }
}
