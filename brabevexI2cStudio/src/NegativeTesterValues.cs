// System
using System;
using System.Text;
using brabevex.I2cApi.DotNet;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Stores all values required for a negative test 
    /// </summary>
    [Serializable()]
    public class NegativeTesterValues : ISerializable, ICloneable, IEquatable<NegativeTesterValues>
    {
        #region Public enums

        /// <summary>
        /// Configurable hardware parameters
        /// </summary>
        public enum TIME_CONFIG
        {
            /// <summary>
            /// The integer values run from 0 to 12. GetInfoText uses them directly as indexes into
            /// m_info_array, so the member order here must match the order of the text entries.
            /// Inserting a member in the middle would shift every later text by one. TimeSp has no
            /// member here, so it has no info text.
            /// </summary>
            TIME_LOW_BEFORE_HIGH = 0
            , TIME_HIGH_SPEED_BEFORE_HIGH
            , TIME_LOW_AFTER_HIGH
            , TIME_HIGH_SPEED_AFTER_HIGH
            , TIME_HIGH
            , TIME_HIGH_SPEED_HIGH
            , TIME_BUFF
            , TIME_SU_STA
            , TIME_HIGH_SPEED_SU_STA
            , TIME_HD_STA
            , TIME_HIGH_SPEED_HD_STA
            , TIME_SU_STO
            , TIME_HIGH_SPEED_SU_STO
        }

        #endregion
        #region Fields

        /// <summary>
        /// Holds thirteen help texts, one per TIME_CONFIG member and in the same order. Each entry
        /// begins with the matching field name followed by one space, and GetInfoText cuts that
        /// prefix off. The initializer runs before every constructor body, including the
        /// deserialization constructor, so deserialized objects have the texts even though
        /// GetObjectData never writes them. Equals, GetHashCode and Clone ignore this field.
        /// </summary>
        private String[] m_info_array = { "TimeLowBeforeHigh "+
                          "The 'LOW period of the SCL clock'(t_LOW) as described in the I2C specification"+
                          "(part of t_LOW before t_HIGH)."
                    , "TimeHighSpeedLowBeforeHigh "+
                          "The 'LOW period of the SCL clock'(t_LOW)"+
                          " for I2C high-speed mode as described in the I2C specification"+
                          "(part of t_LOW before t_HIGH)."
                    , "TimeLowAfterHigh "+
                          "The 'LOW period of the SCL clock'(t_LOW) as described in the I2C specification"+
                          "(part of t_LOW after t_HIGH)."
                    , "TimeHighSpeedLowAfterHigh "+
                          "The 'LOW period of the SCL clock'(t_LOW) for I2C high-speed mode as described in the I2C specification"+
                          "(part of t_LOW after t_HIGH)."
                    , "TimeHigh "+
                          "The 'HIGH period of the SCL clock'(t_HIGH) as described in the I2C specification."
                    , "TimeHighSpeedHigh "+
                          "The 'HIGH period of the SCL clock'(t_HIGH) for I2C high-speed mode as described in the I2C specification."
                    , "TimeBuf "+
                          "The 'bus free time between a STOP and START condition'(t_BUF) as"+
                          " described in the I2C specification. The graphic shows the time/2."
                    , "TimeSuSta "+
                          "The 'set - up time repeated START condition'(t_SU; STA) as"+
                          " described in the I2C specification."
                    , "TimeHighSpeedSuSta "+
                          "The 'set - up time repeated START condition'(t_SU; STA) for I2C high-speed mode as"+
                          " described in the I2C specification."
                    , "TimeHdSta "+
                          "The 'hold time START condition'(t_HD; STA) as described in the I2C specification."
                    , "TimeHighSpeedHdSta "+
                          "The 'hold time START condition'(t_HD; STA) for I2C high-speed mode as described in the I2C specification."
                    , "TimeSuSto "+
                          "The 'set - up time for STOP condition'(t_SU; STO) as"+
                          " described in the I2C specification."
                    , "TimeHighSpeedSuSto "+
                          "The 'set - up time for STOP condition'(t_SU; STO) for I2C high-speed mode as"+
                          " described in the I2C specification."
                          };

        /// <summary>
        /// Null by default, and also null after deserializing data that lacks the key.
        /// GetObjectData writes it, but WriteToFromConfigStorage does not, so it does not travel
        /// through a ConfigurationStorage.
        /// </summary>
        public String ReportDirectory;
        /// <summary>
        /// Null means no tracer is set. Only its BoardType and SerialNumber are serialized, and
        /// Equals compares only those two members. GetHashCode, by contrast, mixes in the whole
        /// object's own hash when it is not null.
        /// </summary>
        public HardwareInfo Tracer;
        /// <summary>
        /// Both constructors and ReadFromConfigStorage replace a missing Address with a new
        /// I2cAddress. GetHashCode and Clone call methods on it without a null check.
        /// </summary>
        public I2cAddress Address;
        /// <summary>
        /// Defaults to 100000 in the parameterless and deserialization constructors.
        /// ReadFromConfigStorage falls back to 0 when its key is missing.
        /// </summary>
        public uint Clock;
        /// <summary>
        /// Follows the same split as Clock: 1000000 from the two constructors, and 0 from
        /// ReadFromConfigStorage's fallback.
        /// </summary>
        public uint ClockHighSpeed;
        public bool HighSpeedEnabled;
        /// <summary>
        /// Defaults to 0x08. It is serialized, compared, hashed and cloned. It is neither written
        /// to nor read from a ConfigurationStorage, so ReadFromConfigStorage leaves it unchanged.
        /// </summary>
        public byte HighSpeedMasterCode;
        /// <summary>
        /// Defaults to false on all three loading paths.
        /// </summary>
        public bool IgnoreStretching;
        /// <summary>
        /// Defaults to true on all three loading paths: the parameterless constructor, the
        /// deserialization fallback and ReadFromConfigStorage's fallback.
        /// </summary>
        public bool EndArbLost;
        /// <summary>
        /// Held as uint with a fallback of 1 on all three loading paths. The deserialization
        /// constructor reads it with GetByte and widens it to uint on assignment.
        /// </summary>
        public uint NackBehaviour;
        /// <summary>
        /// Bytes for the master transmitter. The parameterless constructor and the deserialization
        /// fallback fill it with the 256 values 0 to 255 in order. ReadFromConfigStorage refills it
        /// the same way whenever the stored list is empty.
        /// </summary>
        public ArrayListByte MasterTransmitterData;
        public ArrayListByte MasterTransmitterAddressPointerData;
        /// <summary>
        /// Default is 10 from both constructors, but 0 from ReadFromConfigStorage's fallback.
        /// </summary>
        public uint MasterReceiverLength;
        public ArrayListByte ExpectedMasterReceiverData;
        public ArrayListByte MasterReceiverAddressPointerData;
        /// <summary>
        /// This flag and MasterReceiverEnabled fall back to true on all three loading paths.
        /// </summary>
        public bool MasterTransmitterEnabled;
        public bool MasterReceiverEnabled;
        /// <summary>
        /// Default is 1 from both constructors, but 0 from ReadFromConfigStorage's fallback.
        /// </summary>
        public uint SlaveReceiverLength;
        public ArrayListByte ExpectedSlaveReceiverData;
        /// <summary>
        /// The parameterless constructor fills it with 0 to 255, and ReadFromConfigStorage does the
        /// same when the stored list is empty. The deserialization constructor, however, falls back
        /// to an empty list when the key is missing.
        /// </summary>
        public ArrayListByte SlaveTransmitterData;
        /// <summary>
        /// True in the parameterless constructor and as ReadFromConfigStorage's fallback, yet false
        /// when the deserialization constructor does not find the key. SlaveTransmitterEnabled has
        /// the same split.
        /// </summary>
        public bool SlaveReceiverEnabled;
        public bool SlaveTransmitterEnabled;
        /// <summary>
        /// Serialized under the key "TestCasesConfig" rather than the field name, and the
        /// deserialization constructor reads that same key. It is not part of the
        /// ConfigurationStorage that WriteToFromConfigStorage produces.
        /// </summary>
        public ConfigurationStorage TestCasesConfigStorage;
        /// <summary>
        /// Serialized, compared, hashed and cloned, but not carried by the ConfigurationStorage
        /// methods. ReadFromConfigStorage therefore keeps the current object.
        /// </summary>
        public HardwareValues HardwareValues;
        /// <summary>
        /// The thirteen timing values from here on line up one to one with the TIME_CONFIG members
        /// and the m_info_array entries. TimeSp, after them, has neither. All fourteen fall back to
        /// 0 on every loading path.
        /// </summary>
        public uint TimeLowBeforeHigh;
        public uint TimeHighSpeedLowBeforeHigh;
        public uint TimeLowAfterHigh;
        public uint TimeHighSpeedLowAfterHigh;
        public uint TimeHigh;
        public uint TimeHighSpeedHigh;
        public uint TimeBuf;
        public uint TimeSuSta;
        public uint TimeHighSpeedSuSta;
        public uint TimeHdSta;
        public uint TimeHighSpeedHdSta;
        public uint TimeSuSto;
        public uint TimeHighSpeedSuSto;
        public uint TimeSp;
        /// <summary>
        /// These two flags fall back to false on every loading path, including the deserialization
        /// and configuration storage fallbacks.
        /// </summary>
        public bool EnableSpike;
        public bool EnableTimeConfiguration;
        #endregion

        #region Ctor
        /// <summary>
        /// Construct new object and sets the default configuration settings
        /// </summary>
        public NegativeTesterValues()
        {
            // Both start as null. Clone relies on Tracer starting out null, so that a source
            // without a Tracer yields a copy without one.
            ReportDirectory = null;
            Tracer = null;

            // Creates a fresh I2cAddress, the same value the other loading paths use when no
            // address is found.
            Address = new I2cAddress();
            Clock = 100000;
            ClockHighSpeed = 1000000;
            HighSpeedEnabled = false;
            HighSpeedMasterCode = 0x08;
            IgnoreStretching = false;
            EndArbLost = true;
            NackBehaviour = 1;

            // The loop below appends 256 bytes, one for each i from 0 to 255. The (byte) cast
            // never truncates in this range, so element n equals n.
            MasterTransmitterData = new ArrayListByte();

            for (int i = 0; i < 256; ++i)
            {
                MasterTransmitterData.Add((byte)i);
            }

            // The receive length starts at 10. The three lists that follow start empty, unlike the
            // two transmitter lists, which start with 256 bytes.
            MasterReceiverLength = 10;
            ExpectedMasterReceiverData = new ArrayListByte();
            MasterReceiverAddressPointerData = new ArrayListByte();
            MasterTransmitterAddressPointerData = new ArrayListByte();
            MasterTransmitterEnabled = true;
            MasterReceiverEnabled = true;
            // The storage receives this before the slave, hardware and timing fields below are
            // assigned. If it reads anything from its owner during construction, it sees those
            // fields still at their type defaults: false, 0 or null.
            TestCasesConfigStorage = new ConfigurationStorage(this, new Version(1, 0));

            // Both slave directions start enabled here. The deserialization constructor uses false
            // instead when their keys are missing.
            SlaveReceiverEnabled = true;
            SlaveTransmitterEnabled = true;
            SlaveReceiverLength = 1;
            ExpectedSlaveReceiverData = new ArrayListByte();
            SlaveTransmitterData = new ArrayListByte();

            // Same fill as for the master transmitter: 256 bytes, 0x00 through 0xFF in ascending
            // order.
            for (int i = 0; i < 256; ++i)
            {
                SlaveTransmitterData.Add((byte)i);
            }

            HardwareValues = new HardwareValues();
            // The timing values, the spike flag and EnableTimeConfiguration repeat their type
            // defaults. They match the fallbacks used by the deserialization constructor and
            // ReadFromConfigStorage.
            TimeLowBeforeHigh = 0;
            TimeHighSpeedLowBeforeHigh = 0;
            TimeLowAfterHigh = 0;
            TimeHighSpeedLowAfterHigh = 0;
            TimeHigh = 0;
            TimeHighSpeedHigh = 0;
            TimeBuf = 0;
            TimeSuSta = 0;
            TimeHighSpeedSuSta = 0;
            TimeHdSta = 0;
            TimeHighSpeedHdSta = 0;
            TimeSuSto = 0;
            TimeHighSpeedSuSto = 0;
            TimeSp = 0;
            EnableSpike = false;
            EnableTimeConfiguration = false;

        }

        /// <summary>
        /// Deserialize object with SerializationInfo and StreamingContext
        /// </summary>
        /// <param name="info">serialized information</param>
        /// <param name="context">context for serialize</param>
        protected NegativeTesterValues(SerializationInfo info,
            StreamingContext context)
        {
            // Each member is read in its own try block. A key absent from older data makes
            // SerializationInfo throw SerializationException, and this structure lets that member
            // fall back to a default without stopping the remaining reads. Only
            // SerializationException is caught, so any other exception leaves the constructor. For
            // ReportDirectory no fallback is assigned, so the field stays null.
            try
            {
                ReportDirectory = info.GetString("ReportDirectory");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
            }

            // Tracer is created first and discarded again if either key is missing. A stream
            // written while Tracer was null omits both keys, so it comes back with Tracer null. If
            // only the serial number is missing, the board type already assigned is dropped along
            // with the object.
            Tracer = new HardwareInfo();

            try
            {
                // GetObjectData writes BoardType as the enum value. Here it is read back as a
                // UInt32 and cast to BoardType.
                Tracer.BoardType = (BoardType)info.GetUInt32("TracerType");
                Tracer.SerialNumber = info.GetUInt16("TracerSerialNumber");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                Tracer = null;
            }

            try
            {
                // GetValue returns object, so the result is cast. A missing key gives a fresh
                // I2cAddress, like the parameterless constructor.
                Address = (I2cAddress)info.GetValue("Address", typeof(I2cAddress));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                Address = new I2cAddress();
            }

            try
            {
                // Missing clock values fall back to the parameterless constructor's 100000 and
                // 1000000, not to ReadFromConfigStorage's 0.
                Clock = info.GetUInt32("Clock");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                Clock = 100000;
            }

            try
            {
                ClockHighSpeed = info.GetUInt32("ClockHighSpeed");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                ClockHighSpeed = 1000000;
            }

            try
            {
                HighSpeedEnabled = info.GetBoolean("HighSpeedEnabled");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                HighSpeedEnabled = false;
            }

            try
            {
                // Written as a byte by GetObjectData and read back as a byte, with 0x08 as the
                // fallback.
                HighSpeedMasterCode = info.GetByte("HighSpeedMasterCode");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                HighSpeedMasterCode = 0x08;
            }

            try
            {
                IgnoreStretching = info.GetBoolean("IgnoreStretching");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                IgnoreStretching = false;
            }

            try
            {
                EndArbLost = info.GetBoolean("EndArbLost");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                EndArbLost = true;
            }

            try
            {
                // GetObjectData writes the uint field, but the value is read here with GetByte and
                // widened back to uint on assignment. The fallback is 1.
                NackBehaviour = info.GetByte("NackBehaviour");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                NackBehaviour = 1;
            }

            try
            {
                // If the key is missing, the catch block rebuilds the same 256-byte sequence, 0 to
                // 255, as the parameterless constructor.
                MasterTransmitterData =
                    (ArrayListByte)info.GetValue("MasterTransmitterData",
                    typeof(ArrayListByte));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                MasterTransmitterData = new ArrayListByte();

                for (int i = 0; i < 256; ++i)
                {
                    MasterTransmitterData.Add((byte)i);
                }
            }

            try
            {
                // A missing length falls back to 10, matching the parameterless constructor.
                MasterReceiverLength = info.GetUInt32("MasterReceiverLength");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                MasterReceiverLength = 10;
            }

            try
            {
                // Missing expected data and missing address pointer lists fall back to empty
                // lists.
                ExpectedMasterReceiverData =
                    (ArrayListByte)info.GetValue("ExpectedMasterReceiverData",
                    typeof(ArrayListByte));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                ExpectedMasterReceiverData = new ArrayListByte();
            }

            try
            {
                MasterReceiverAddressPointerData = (ArrayListByte)
                    info.GetValue("MasterReceiverAddressPointerData",typeof(ArrayListByte));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                MasterReceiverAddressPointerData = new ArrayListByte();
            }

            try
            {
                MasterTransmitterAddressPointerData = (ArrayListByte)
                    info.GetValue("MasterTransmitterAddressPointerData",typeof(ArrayListByte));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                MasterTransmitterAddressPointerData = new ArrayListByte();
            }

            try
            {
                // Both master directions fall back to true, matching the parameterless
                // constructor.
                MasterTransmitterEnabled =
                    info.GetBoolean("MasterTransmitterEnabled");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                MasterTransmitterEnabled = true;
            }

            try
            {
                MasterReceiverEnabled =
                   info.GetBoolean("MasterReceiverEnabled");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                MasterReceiverEnabled = true;
            }

            try
            {
                // A missing slave receive length falls back to 1.
                SlaveReceiverLength = info.GetUInt32("SlaveReceiverLength");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                SlaveReceiverLength = 1;
            }

            try
            {
                ExpectedSlaveReceiverData =
                    (ArrayListByte)info.GetValue("ExpectedSlaveReceiverData",
                    typeof(ArrayListByte));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                ExpectedSlaveReceiverData = new ArrayListByte();
            }

            try
            {
                // Unlike the master transmitter fallback, a missing SlaveTransmitterData key
                // leaves an empty list here rather than 0 to 255.
                SlaveTransmitterData =
                    (ArrayListByte)info.GetValue("SlaveTransmitterData",
                    typeof(ArrayListByte));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                SlaveTransmitterData = new ArrayListByte();
            }

            try
            {
                // Falls back to false, although the parameterless constructor and
                // ReadFromConfigStorage use true. SlaveTransmitterEnabled below does the same.
                SlaveReceiverEnabled =
                    info.GetBoolean("SlaveReceiverEnabled");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                SlaveReceiverEnabled = false;
            }

            try
            {
                SlaveTransmitterEnabled =
                    info.GetBoolean("SlaveTransmitterEnabled");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                SlaveTransmitterEnabled = false;
            }

            try
            {
                // The key is "TestCasesConfig", matching what GetObjectData writes for
                // TestCasesConfigStorage. A missing key creates a new storage owned by this object
                // with version 1.0.
                TestCasesConfigStorage =
                    (ConfigurationStorage)info.GetValue("TestCasesConfig",
                    typeof(ConfigurationStorage));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TestCasesConfigStorage = new ConfigurationStorage(this, new Version(1, 0));
            }

            try
            {
                // A missing key yields a new HardwareValues, as in the parameterless constructor.
                HardwareValues =
                    (HardwareValues)info.GetValue("HardwareValues",
                    typeof(HardwareValues));
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                HardwareValues = new HardwareValues();
            }

            try
            {
                // Each timing value, TimeSp and the two flags that follow fall back to 0 or false
                // when absent from older data.
                TimeLowBeforeHigh = info.GetUInt32("TimeLowBeforeHigh");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeLowBeforeHigh = 0;
            }

            try
            {
                TimeHighSpeedLowBeforeHigh = info.GetUInt32("TimeHighSpeedLowBeforeHigh");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHighSpeedLowBeforeHigh = 0;
            }

            try
            {
                TimeLowAfterHigh = info.GetUInt32("TimeLowAfterHigh");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeLowAfterHigh = 0;
            }

            try
            {
                TimeHighSpeedLowAfterHigh = info.GetUInt32("TimeHighSpeedLowAfterHigh");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHighSpeedLowAfterHigh = 0;
            }

            try
            {
                TimeHigh = info.GetUInt32("TimeHigh");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHigh = 0;
            }

            try
            {
                TimeHighSpeedHigh = info.GetUInt32("TimeHighSpeedHigh");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHighSpeedHigh = 0;
            }

            try
            {
                TimeBuf = info.GetUInt32("TimeBuf");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeBuf = 0;
            }

            try
            {
                TimeSuSta = info.GetUInt32("TimeSuSta");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeSuSta = 0;
            }

            try
            {
                TimeHighSpeedSuSta = info.GetUInt32("TimeHighSpeedSuSta");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHighSpeedSuSta = 0;
            }

            try
            {
                TimeHdSta = info.GetUInt32("TimeHdSta");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHdSta = 0;
            }

            try
            {
                TimeHighSpeedHdSta = info.GetUInt32("TimeHighSpeedHdSta");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHighSpeedHdSta = 0;
            }

            try
            {
                TimeSuSto = info.GetUInt32("TimeSuSto");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeSuSto = 0;
            }

            try
            {
                TimeHighSpeedSuSto = info.GetUInt32("TimeHighSpeedSuSto");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeHighSpeedSuSto = 0;
            }

            try
            {
                TimeSp = info.GetUInt32("TimeSp");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                TimeSp = 0;
            }

            try
            {
                EnableSpike = info.GetBoolean("EnableSpike");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                EnableSpike = false;
            }

            try
            {
                EnableTimeConfiguration = info.GetBoolean("EnableTimeConfiguration");
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // Ignore this exception to stay compatible to older serializations.
                EnableTimeConfiguration = false;
            }

        }
        #endregion

        /// <summary>
        /// Returns the help text for one timing parameter with its leading field name removed. The
        /// enum value serves as an array index after a range check. A value outside 0 to 12, such
        /// as (TIME_CONFIG)20, yields an empty string rather than an exception.
        /// </summary>
        public String GetInfoText(TIME_CONFIG config)
        {
            String info = "";

            int configInt = (int)config;
            // The upper bound comes from the array length, so the check stays correct if entries
            // and enum members are added together.
            int configMax = m_info_array.Length - 1;

            if ((configInt >= 0) && (configInt <= configMax))
            {
                info = m_info_array[configInt];

                // Finds the first space, which separates the field name from the text. Example:
                // TIME_HIGH is 4 and its entry is "TimeHigh The 'HIGH period ...". The space is at
                // index 8, the substring from index 8 keeps " The 'HIGH period ...", and Trim
                // removes the leading space.
                int posNewLine = info.IndexOf(" ");

                // If there is no space (-1) or the space is the first character (0), the entry is
                // returned unchanged apart from nothing being trimmed.
                if (posNewLine > 0)
                {
                    info = info.Substring(posNewLine, info.Length - posNewLine).Trim();
                }
            }
            return info;
        }

        /// <summary>
        /// Serialize object with SerializationInfo and StreamingContext
        /// </summary>
        /// <param name="info">serialized information</param>
        /// <param name="context">context for serialize</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Sets the assembly name recorded for this object's type. The formatter uses that name
            // to find the type again when the data is deserialized.
            info.AssemblyName = "I2cStudio";

            // Every key written here has a matching read in the deserialization constructor.
            // Renaming a key on one side only makes the reader quietly use its fallback.
            info.AddValue("ReportDirectory", ReportDirectory);
            // The two tracer keys are omitted when Tracer is null. The deserialization constructor
            // turns their absence back into a null Tracer.
            if (Tracer != null)
            {
                // BoardType is written as the enum value and read back as UInt32.
                info.AddValue("TracerType", Tracer.BoardType);
                info.AddValue("TracerSerialNumber", Tracer.SerialNumber);
            }

            info.AddValue("Address", Address);
            info.AddValue("Clock", Clock);
            info.AddValue("ClockHighSpeed", ClockHighSpeed);
            info.AddValue("HighSpeedEnabled", HighSpeedEnabled);
            // HighSpeedMasterCode is part of the serialized form only. WriteToFromConfigStorage
            // does not write it.
            info.AddValue("HighSpeedMasterCode", HighSpeedMasterCode);
            info.AddValue("IgnoreStretching", IgnoreStretching);
            info.AddValue("EndArbLost", EndArbLost);
            // Written as a uint, but the deserialization constructor reads it through GetByte.
            info.AddValue("NackBehaviour", NackBehaviour);

            // The lists are handed to AddValue as whole objects, so ArrayListByte must itself be
            // serializable for this call to succeed.
            info.AddValue("MasterTransmitterData", MasterTransmitterData);
            info.AddValue("MasterTransmitterAddressPointerData", MasterTransmitterAddressPointerData);
            info.AddValue("MasterReceiverLength", MasterReceiverLength);
            info.AddValue("ExpectedMasterReceiverData", ExpectedMasterReceiverData);
            info.AddValue("MasterReceiverAddressPointerData", MasterReceiverAddressPointerData);
            info.AddValue("MasterTransmitterEnabled", MasterTransmitterEnabled);
            info.AddValue("MasterReceiverEnabled", MasterReceiverEnabled);

            info.AddValue("SlaveReceiverLength", SlaveReceiverLength);
            info.AddValue("ExpectedSlaveReceiverData", ExpectedSlaveReceiverData);
            info.AddValue("SlaveTransmitterData", SlaveTransmitterData);
            info.AddValue("SlaveReceiverEnabled", SlaveReceiverEnabled);
            info.AddValue("SlaveTransmitterEnabled", SlaveTransmitterEnabled);

            // The key is "TestCasesConfig", not the field name. Keep it equal to the string in the
            // deserialization constructor.
            info.AddValue("TestCasesConfig", TestCasesConfigStorage);

            info.AddValue("HardwareValues", HardwareValues);
            // The thirteen timing values, then TimeSp and the two flags, use exactly their field
            // names as keys.
            info.AddValue("TimeLowBeforeHigh", TimeLowBeforeHigh);
            info.AddValue("TimeHighSpeedLowBeforeHigh", TimeHighSpeedLowBeforeHigh);
            info.AddValue("TimeLowAfterHigh", TimeLowAfterHigh);
            info.AddValue("TimeHighSpeedLowAfterHigh", TimeHighSpeedLowAfterHigh);
            info.AddValue("TimeHigh", TimeHigh);
            info.AddValue("TimeHighSpeedHigh", TimeHighSpeedHigh);
            info.AddValue("TimeBuf", TimeBuf);
            info.AddValue("TimeSuSta", TimeSuSta);
            info.AddValue("TimeHighSpeedSuSta", TimeHighSpeedSuSta);
            info.AddValue("TimeHdSta", TimeHdSta);
            info.AddValue("TimeHighSpeedHdSta", TimeHighSpeedHdSta);
            info.AddValue("TimeSuSto", TimeSuSto);
            info.AddValue("TimeHighSpeedSuSto", TimeHighSpeedSuSto);
            info.AddValue("TimeSp", TimeSp);
            info.AddValue("EnableSpike", EnableSpike);
            info.AddValue("EnableTimeConfiguration", EnableTimeConfiguration);
        }

        /// <summary>
        /// Reads all settings from the given configuration storage.
        /// </summary>
        /// <param name="value">ConfigurationStorage that will be read</param>
        public void ReadFromConfigStorage(ConfigurationStorage value)
        {
            // The catch below swallows every exception. A failure partway through leaves the
            // earlier fields updated and the later ones unchanged, and nothing is reported to the
            // caller.
            try
            {
                // A null storage leaves every field as it was. So do the fields this method never
                // reads: ReportDirectory, Tracer, HighSpeedMasterCode, TestCasesConfigStorage and
                // HardwareValues.
                if (value != null)
                {
                    // GetValue is called without a fallback, so a null result is replaced by a
                    // fresh I2cAddress just below.
                    Address = value.GetValue<I2cAddress>("Address");

                    if (Address == null)
                    {
                        Address = new I2cAddress();
                    }

                    // The second argument is the fallback. The clocks fall back to 0 here, not to
                    // the constructors' 100000 and 1000000.
                    Clock = value.GetValueWithDefault<uint>("Clock", 0);
                    ClockHighSpeed = value.GetValueWithDefault<uint>("ClockHighSpeed", 0);
                    HighSpeedEnabled = value.GetValueWithDefault<bool>("HighSpeedEnabled", false);
                    IgnoreStretching = value.GetValueWithDefault<bool>("IgnoreStretching", false);
                    // EndArbLost and NackBehaviour use the same fallbacks as the constructors:
                    // true and 1.
                    EndArbLost = value.GetValueWithDefault<bool>("EndArbLost", true);
                    NackBehaviour = value.GetValueWithDefault<uint>("NackBehaviour", 1);

                    // Each list falls back to a new empty list. The null check below still guards
                    // against a stored null.
                    MasterTransmitterData = value.GetValueWithDefault<ArrayListByte>("MasterTransmitterData", new ArrayListByte());
                    MasterTransmitterAddressPointerData = value.GetValueWithDefault<ArrayListByte>("MasterTransmitterAddressPointerData", new ArrayListByte());
                    MasterReceiverAddressPointerData = value.GetValueWithDefault<ArrayListByte>("MasterReceiverAddressPointerData", new ArrayListByte());
                    ExpectedMasterReceiverData = value.GetValueWithDefault<ArrayListByte>("ExpectedMasterReceiverData", new ArrayListByte());
                    if (MasterTransmitterData == null)
                    {
                        MasterTransmitterData = new ArrayListByte();
                    }
                    // An empty list, whether stored or produced by the fallback, is replaced by
                    // the 256 bytes 0x00 to 0xFF. An empty transmitter list therefore cannot be
                    // restored through this method: after a completed pass it holds at least one
                    // byte.
                    if (MasterTransmitterData.Count == 0)
                    {
                        for (int i = 0; i <= 0xFF; ++i)
                        {
                            MasterTransmitterData.Add((byte)i);
                        }
                    }
                    // Falls back to 0, whereas the constructors use 10.
                    MasterReceiverLength = value.GetValueWithDefault<uint>("MasterReceiverLength", 0);

                    // Both master directions fall back to true.
                    MasterTransmitterEnabled = value.GetValueWithDefault<bool>("MasterTransmitterEnabled", true);
                    MasterReceiverEnabled = value.GetValueWithDefault<bool>("MasterReceiverEnabled", true);

                    // The slave transmitter list gets the same null check and 0-to-255 refill as
                    // the master transmitter list.
                    SlaveTransmitterData = value.GetValueWithDefault<ArrayListByte>("SlaveTransmitterData", new ArrayListByte());
                    ExpectedSlaveReceiverData = value.GetValueWithDefault<ArrayListByte>("ExpectedSlaveReceiverData", new ArrayListByte());
                    if (SlaveTransmitterData == null)
                    {
                        SlaveTransmitterData = new ArrayListByte();
                    }
                    if (SlaveTransmitterData.Count == 0)
                    {
                        for (int i = 0; i <= 0xFF; ++i)
                        {
                            SlaveTransmitterData.Add((byte)i);
                        }
                    }
                    // Falls back to 0, whereas the constructors use 1.
                    SlaveReceiverLength = value.GetValueWithDefault<uint>("SlaveReceiverLength", 0);

                    // Both slave directions fall back to true here, unlike the deserialization
                    // constructor's false.
                    SlaveTransmitterEnabled = value.GetValueWithDefault<bool>("SlaveTransmitterEnabled", true);
                    SlaveReceiverEnabled = value.GetValueWithDefault<bool>("SlaveReceiverEnabled", true);

                    // The timing values, TimeSp and the two flags fall back to 0 or false,
                    // matching the other loading paths.
                    TimeLowBeforeHigh = value.GetValueWithDefault<uint>("TimeLowBeforeHigh", 0);
                    TimeHighSpeedLowBeforeHigh = value.GetValueWithDefault<uint>("TimeHighSpeedLowBeforeHigh", 0);
                    TimeLowAfterHigh = value.GetValueWithDefault<uint>("TimeLowAfterHigh", 0);
                    TimeHighSpeedLowAfterHigh = value.GetValueWithDefault<uint>("TimeHighSpeedLowAfterHigh", 0);
                    TimeHigh = value.GetValueWithDefault<uint>("TimeHigh", 0);
                    TimeHighSpeedHigh = value.GetValueWithDefault<uint>("TimeHighSpeedHigh", 0);
                    TimeBuf = value.GetValueWithDefault<uint>("TimeBuf", 0);
                    TimeSuSta = value.GetValueWithDefault<uint>("TimeSuSta", 0);
                    TimeHighSpeedSuSta = value.GetValueWithDefault<uint>("TimeHighSpeedSuSta", 0);
                    TimeHdSta = value.GetValueWithDefault<uint>("TimeHdSta", 0);
                    TimeHighSpeedHdSta = value.GetValueWithDefault<uint>("TimeHighSpeedHdSta", 0);
                    TimeSuSto = value.GetValueWithDefault<uint>("TimeSuSto", 0);
                    TimeHighSpeedSuSto = value.GetValueWithDefault<uint>("TimeHighSpeedSuSto", 0);
                    TimeSp = value.GetValueWithDefault<uint>("TimeSp", 0);
                    EnableSpike = value.GetValueWithDefault<bool>("EnableSpike", false);
                    EnableTimeConfiguration = value.GetValueWithDefault<bool>("EnableTimeConfiguration", false);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Returns a configuration storage containing all settings of this negative 
        /// tester values object for future use.
        /// </summary>
        /// <returns>configuration storage</returns>
        public ConfigurationStorage WriteToFromConfigStorage()
        {
            // Builds a new storage owned by this object with version 1.0 and fills it with the
            // settings under the keys that ReadFromConfigStorage reads. ReportDirectory, Tracer,
            // HighSpeedMasterCode, HardwareValues and TestCasesConfigStorage are not written, so a
            // round trip through the storage leaves those untouched.
            ConfigurationStorage returnValue = new ConfigurationStorage(this, new Version(1, 0));

            // Any exception during filling is swallowed. The storage is returned with only the
            // keys set before the failure.
            try
            {
                // The key strings must stay identical to those in ReadFromConfigStorage. A key
                // renamed here alone is read back as its fallback.
                returnValue.Values["Address"] = Address;
                returnValue.Values["Clock"] = Clock;
                returnValue.Values["ClockHighSpeed"] = ClockHighSpeed;
                returnValue.Values["HighSpeedEnabled"] = HighSpeedEnabled;
                returnValue.Values["IgnoreStretching"] = IgnoreStretching;
                returnValue.Values["EndArbLost"] = EndArbLost;
                returnValue.Values["NackBehaviour"] = NackBehaviour;

                // Lists are stored as objects of type ArrayListByte. ReadFromConfigStorage
                // requests them with that same type argument.
                returnValue.Values["MasterTransmitterData"] = MasterTransmitterData;
                returnValue.Values["MasterTransmitterAddressPointerData"] = MasterTransmitterAddressPointerData;
                returnValue.Values["MasterReceiverAddressPointerData"] = MasterReceiverAddressPointerData;
                returnValue.Values["ExpectedMasterReceiverData"] = ExpectedMasterReceiverData;
                returnValue.Values["MasterReceiverLength"] = MasterReceiverLength;
                returnValue.Values["MasterTransmitterEnabled"] = MasterTransmitterEnabled;
                returnValue.Values["MasterReceiverEnabled"] = MasterReceiverEnabled;

                returnValue.Values["SlaveTransmitterData"] = SlaveTransmitterData;
                returnValue.Values["ExpectedSlaveReceiverData"] = ExpectedSlaveReceiverData;
                returnValue.Values["SlaveReceiverLength"] = SlaveReceiverLength;
                returnValue.Values["SlaveTransmitterEnabled"] = SlaveTransmitterEnabled;
                returnValue.Values["SlaveReceiverEnabled"] = SlaveReceiverEnabled;

                // The timing values occupy the same keys, in the same order, as their reads in
                // ReadFromConfigStorage.
                returnValue.Values["TimeLowBeforeHigh"] = TimeLowBeforeHigh;
                returnValue.Values["TimeHighSpeedLowBeforeHigh"] =  TimeHighSpeedLowBeforeHigh;
                returnValue.Values["TimeLowAfterHigh"] =  TimeLowAfterHigh;
                returnValue.Values["TimeHighSpeedLowAfterHigh"] = TimeHighSpeedLowAfterHigh;
                returnValue.Values["TimeHigh"] = TimeHigh;
                returnValue.Values["TimeHighSpeedHigh"] = TimeHighSpeedHigh;
                returnValue.Values["TimeBuf"] = TimeBuf;
                returnValue.Values["TimeSuSta"] = TimeSuSta;
                returnValue.Values["TimeHighSpeedSuSta"] = TimeHighSpeedSuSta;
                returnValue.Values["TimeHdSta"] = TimeHdSta;
                returnValue.Values["TimeHighSpeedHdSta"] = TimeHighSpeedHdSta;
                returnValue.Values["TimeSuSto"] = TimeSuSto;
                returnValue.Values["TimeHighSpeedSuSto"] = TimeHighSpeedSuSto;
                returnValue.Values["TimeSp"] = TimeSp;
                returnValue.Values["EnableSpike"] = EnableSpike;
                returnValue.Values["EnableTimeConfiguration"] = EnableTimeConfiguration;
            }
            catch
            {

            }

            // Always returns a storage object, even if filling it failed partway.
            return returnValue;
        }

        #region IEquatable

        /// <summary>
        /// Compares member by member and returns false at the first difference, so the check order
        /// only affects speed. A null argument returns false. Every public field is compared;
        /// m_info_array is not.
        /// </summary>
        public bool Equals(NegativeTesterValues ntValueCompare)
        {
            if (ntValueCompare == null)    
            {
                return (false);
            }
            // C# compares strings by content with !=, and two null directories count as equal.
            if (ntValueCompare.ReportDirectory != this.ReportDirectory)
            {
                return (false);
            }
            // Two null Tracers are equal, and exactly one null Tracer makes the objects unequal.
            // When both are present, only BoardType and SerialNumber are compared, which are the
            // two members that serialization keeps.
            if (ntValueCompare.Tracer != null)
            {
                if (this.Tracer != null)
                {
                    if (ntValueCompare.Tracer.BoardType != this.Tracer.BoardType)
                    {
                        return (false);
                    }
                    if (ntValueCompare.Tracer.SerialNumber != this.Tracer.SerialNumber)
                    {
                        return (false);
                    }
                }
                else
                {
                    return (false);
                }
            }
            else if (this.Tracer != null)
            {
                return (false);
            }
            // Address is compared with the != operator, not by calling Equals.
            if (ntValueCompare.Address != this.Address)
            {
                return (false);
            }
            if (ntValueCompare.Clock != this.Clock)
            {
                return (false);
            }
            if (ntValueCompare.ClockHighSpeed != this.ClockHighSpeed)
            {
                return (false);
            }
            if (ntValueCompare.HighSpeedEnabled != this.HighSpeedEnabled)
            {
                return (false);
            }
            if (ntValueCompare.HighSpeedMasterCode != this.HighSpeedMasterCode)
            {
                return (false);
            }
            if (ntValueCompare.IgnoreStretching != this.IgnoreStretching)
            {
                return (false);
            }
            if (ntValueCompare.EndArbLost != this.EndArbLost)
            {
                return (false);
            }
            if (ntValueCompare.NackBehaviour != this.NackBehaviour)
            {
                return (false);
            }
            // Each list comparison calls Equals on the argument's list and passes this object's
            // list.
            if (!(ntValueCompare.MasterTransmitterData.Equals(this.MasterTransmitterData)))
            {
                return (false);
            }
            if (!(ntValueCompare.MasterTransmitterAddressPointerData.Equals(this.MasterTransmitterAddressPointerData)))
            {
                return (false);
            }
            // Value-type settings such as lengths, clocks, flags and times compare by value.
            if (ntValueCompare.MasterReceiverLength != this.MasterReceiverLength)
            {
                return (false);
            }
            if (!(ntValueCompare.ExpectedMasterReceiverData.Equals(this.ExpectedMasterReceiverData)))
            {
                return (false);
            }
            if (!(ntValueCompare.MasterReceiverAddressPointerData.Equals(this.MasterReceiverAddressPointerData)))
            {
                return (false);
            }
            if (ntValueCompare.MasterTransmitterEnabled != this.MasterTransmitterEnabled)
            {
                return (false);
            }
            if (ntValueCompare.MasterReceiverEnabled != this.MasterReceiverEnabled)
            {
                return (false);
            }
            if (ntValueCompare.SlaveReceiverLength != this.SlaveReceiverLength)
            {
                return (false);
            }
            if (!(ntValueCompare.ExpectedSlaveReceiverData.Equals(this.ExpectedSlaveReceiverData)))
            {
                return (false);
            }
            if (!(ntValueCompare.SlaveTransmitterData.Equals(this.SlaveTransmitterData)))
            {
                return (false);
            }
            if (ntValueCompare.SlaveReceiverEnabled != this.SlaveReceiverEnabled)
            {
                return (false);
            }
            if (ntValueCompare.SlaveTransmitterEnabled != this.SlaveTransmitterEnabled)
            {
                return (false);
            }
            // The storage and hardware members are compared through their own Equals, in the same
            // direction as the lists.
            if (!(ntValueCompare.TestCasesConfigStorage.Equals(this.TestCasesConfigStorage)))
            {
                return (false);
            }
            if (!(ntValueCompare.HardwareValues.Equals(this.HardwareValues)))
            {
                return (false);
            }
            if (ntValueCompare.TimeLowBeforeHigh != this.TimeLowBeforeHigh)
            {
                return (false);
            }
            if (ntValueCompare.TimeHighSpeedLowBeforeHigh != this.TimeHighSpeedLowBeforeHigh)
            {
                return (false);
            }
            if (ntValueCompare.TimeLowAfterHigh != this.TimeLowAfterHigh)
            {
                return (false);
            }
            if (ntValueCompare.TimeHighSpeedLowAfterHigh != this.TimeHighSpeedLowAfterHigh)
            {
                return (false);
            }
            if (ntValueCompare.TimeHigh != this.TimeHigh)
            {
                return (false);
            }
            if (ntValueCompare.TimeHighSpeedHigh != this.TimeHighSpeedHigh)
            {
                return (false);
            }
            if (ntValueCompare.TimeBuf != this.TimeBuf)
            {
                return (false);
            }
            if (ntValueCompare.TimeSuSta != this.TimeSuSta)
            {
                return (false);
            }
            if (ntValueCompare.TimeHighSpeedSuSta != this.TimeHighSpeedSuSta)
            {
                return (false);
            }
            if (ntValueCompare.TimeHdSta != this.TimeHdSta)
            {
                return (false);
            }
            if (ntValueCompare.TimeHighSpeedHdSta != this.TimeHighSpeedHdSta)
            {
                return (false);
            }
            if (ntValueCompare.TimeSuSto != this.TimeSuSto)
            {
                return (false);
            }
            if (ntValueCompare.TimeHighSpeedSuSto != this.TimeHighSpeedSuSto)
            {
                return (false);
            }
            if (ntValueCompare.TimeSp != this.TimeSp)
            {
                return (false);
            }
            if (ntValueCompare.EnableSpike != this.EnableSpike)
            {
                return (false);
            }
            if (ntValueCompare.EnableTimeConfiguration != this.EnableTimeConfiguration)
            {
                return (false);
            }

            // Reached only when every member matched.
            return (true);
        }

        /// <summary>
        /// as yields null for null or any other type, so both cases reach the typed overload and
        /// return false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as NegativeTesterValues);
        }

        /// <summary>
        /// Combines the member hashes with XOR, so order does not matter and equal terms cancel.
        /// Example: a bool hashes to 1 for true and 0 for false, so HighSpeedEnabled and
        /// IgnoreStretching both true contribute 1 ^ 1 = 0, the same as both false. A null
        /// ReportDirectory contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            int returnValue = (this.ReportDirectory != null ? this.ReportDirectory.GetHashCode() : 0)
                              ^ this.Address.GetHashCode()
                              ^ this.Clock.GetHashCode()
                              ^ this.ClockHighSpeed.GetHashCode()
                              ^ this.HighSpeedEnabled.GetHashCode()
                              ^ this.HighSpeedMasterCode.GetHashCode()
                              ^ this.IgnoreStretching.GetHashCode()
                              ^ this.EndArbLost.GetHashCode()
                              ^ this.NackBehaviour.GetHashCode()
                              ^ this.MasterTransmitterData.GetHashCode()
                              ^ this.MasterTransmitterAddressPointerData.GetHashCode()
                              ^ this.MasterReceiverLength.GetHashCode()
                              ^ this.ExpectedMasterReceiverData.GetHashCode()
                              ^ this.MasterReceiverAddressPointerData.GetHashCode()
                              ^ this.MasterTransmitterEnabled.GetHashCode()
                              ^ this.MasterReceiverEnabled.GetHashCode()
                              ^ this.SlaveReceiverLength.GetHashCode()
                              ^ this.ExpectedSlaveReceiverData.GetHashCode()
                              ^ this.SlaveTransmitterData.GetHashCode()
                              ^ this.SlaveReceiverEnabled.GetHashCode()
                              ^ this.SlaveTransmitterEnabled.GetHashCode()
                              ^ this.TestCasesConfigStorage.GetHashCode()
                              ^ this.HardwareValues.GetHashCode()
                              ^ this.TimeLowBeforeHigh.GetHashCode()
                              ^ this.TimeHighSpeedLowBeforeHigh.GetHashCode()
                              ^ this.TimeLowAfterHigh.GetHashCode()
                              ^ this.TimeHighSpeedLowAfterHigh.GetHashCode()
                              ^ this.TimeHigh.GetHashCode()
                              ^ this.TimeHighSpeedHigh.GetHashCode()
                              ^ this.TimeBuf.GetHashCode()
                              ^ this.TimeSuSta.GetHashCode()
                              ^ this.TimeHighSpeedSuSta.GetHashCode()
                              ^ this.TimeHdSta.GetHashCode()
                              ^ this.TimeHighSpeedHdSta.GetHashCode()
                              ^ this.TimeSuSto.GetHashCode()
                              ^ this.TimeHighSpeedSuSto.GetHashCode()
                              ^ this.TimeSp.GetHashCode()
                              ^ this.EnableSpike.GetHashCode()
                              ^ this.EnableTimeConfiguration.GetHashCode();

            // Tracer is mixed in only when it is present, which matches Equals treating two null
            // Tracers as equal.
            if (Tracer != null)
            {
                returnValue ^= Tracer.GetHashCode();
            }

            return returnValue;
        }

        #endregion

        #region ICloneable

        /// <summary>
        /// Starts from the parameterless constructor, then overwrites every public field. The
        /// 256-byte lists, the new storage and the new HardwareValues made by that constructor are
        /// replaced. m_info_array comes from its initializer.
        /// </summary>
        public object Clone()
        {
            NegativeTesterValues returnValue = new NegativeTesterValues();

            returnValue.ReportDirectory = this.ReportDirectory;
            // When the source has no Tracer, the copy keeps the null set by the constructor.
            if (this.Tracer != null)
            {
                returnValue.Tracer = (HardwareInfo)this.Tracer.Clone();
            }
            // Reference members receive the result of their own Clone calls, while value members
            // are copied directly.
            returnValue.Address = (I2cAddress)this.Address.Clone();
            returnValue.Clock = this.Clock;
            returnValue.ClockHighSpeed = this.ClockHighSpeed;
            returnValue.HighSpeedEnabled = this.HighSpeedEnabled;
            returnValue.HighSpeedMasterCode = this.HighSpeedMasterCode;
            returnValue.IgnoreStretching = this.IgnoreStretching;
            returnValue.EndArbLost = this.EndArbLost;
            returnValue.NackBehaviour = this.NackBehaviour;
            // Each list is replaced by its Clone result cast back to ArrayListByte, so the copy
            // does not hold the source's list objects.
            returnValue.MasterTransmitterData = (ArrayListByte)this.MasterTransmitterData.Clone();
            returnValue.MasterTransmitterAddressPointerData = (ArrayListByte)this.MasterTransmitterAddressPointerData.Clone();
            returnValue.MasterReceiverLength = this.MasterReceiverLength;
            returnValue.ExpectedMasterReceiverData = (ArrayListByte)this.ExpectedMasterReceiverData.Clone();
            returnValue.MasterReceiverAddressPointerData = (ArrayListByte)this.MasterReceiverAddressPointerData.Clone();
            returnValue.MasterTransmitterEnabled = this.MasterTransmitterEnabled;
            returnValue.MasterReceiverEnabled = this.MasterReceiverEnabled;
            returnValue.SlaveReceiverLength = this.SlaveReceiverLength;
            returnValue.ExpectedSlaveReceiverData = (ArrayListByte)this.ExpectedSlaveReceiverData.Clone();
            returnValue.SlaveTransmitterData = (ArrayListByte)this.SlaveTransmitterData.Clone();
            returnValue.SlaveReceiverEnabled = this.SlaveReceiverEnabled;
            returnValue.SlaveTransmitterEnabled = this.SlaveTransmitterEnabled;
            // The storage and hardware values are cloned the same way.
            returnValue.TestCasesConfigStorage = (ConfigurationStorage)this.TestCasesConfigStorage.Clone();
            returnValue.HardwareValues = (HardwareValues)this.HardwareValues.Clone();
            returnValue.TimeLowBeforeHigh = this.TimeLowBeforeHigh;
            returnValue.TimeHighSpeedLowBeforeHigh = this.TimeHighSpeedLowBeforeHigh;
            returnValue.TimeLowAfterHigh = this.TimeLowAfterHigh;
            returnValue.TimeHighSpeedLowAfterHigh = this.TimeHighSpeedLowAfterHigh;
            returnValue.TimeHigh = this.TimeHigh;
            returnValue.TimeHighSpeedHigh = this.TimeHighSpeedHigh;
            returnValue.TimeBuf = this.TimeBuf;
            returnValue.TimeSuSta = this.TimeSuSta;
            returnValue.TimeHighSpeedSuSta = this.TimeHighSpeedSuSta;
            returnValue.TimeHdSta = this.TimeHdSta;
            returnValue.TimeHighSpeedHdSta = this.TimeHighSpeedHdSta;
            returnValue.TimeSuSto = this.TimeSuSto;
            returnValue.TimeHighSpeedSuSto = this.TimeHighSpeedSuSto;
            returnValue.TimeSp = this.TimeSp;
            returnValue.EnableSpike = this.EnableSpike;
            returnValue.EnableTimeConfiguration = this.EnableTimeConfiguration;

            // Returned as object to satisfy ICloneable. Callers cast the result back to
            // NegativeTesterValues.
            return returnValue;
        }

        #endregion

    }
}
