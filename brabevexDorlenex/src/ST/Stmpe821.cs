/*
 * Exposes the register fields of one device at one I2C address as typed properties, reading and
 * writing them through message objects built from a register description file. The constructor
 * registers that file for the address in a new map, creates the master that performs all
 * transfers, and calls __Init. __Init looks up 84 value groups by id and creates one transmit and
 * one receive message per group index. Every getter transfers the receive message for its index
 * and decodes one field from it; every setter updates the cached transmit message for its index
 * and then, through __TransferDataTx, either sends the whole group at once or marks it for Flush.
 * The property indices, the __InitMsgs calls and the three arrays share one index space, so a
 * field's index decides which group it is read from and which neighbours are sent with it; when
 * AutoFlush is off, writes reach the chip only after Flush is called or AutoFlush is set back to
 * true.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.ST
{
    /// <summary>
    /// Each instance owns its own map, master and message arrays. No member takes a lock, so the
    /// cached transmit messages and flush marks are shared by every caller of one instance; a
    /// getter and a setter on the same index use different messages, so a read never changes what a
    /// later write sends.
    /// </summary>
    public class Stmpe821
    {
        /// <summary> ctor </summary>
        public Stmpe821(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A new map is created per instance and receives only the directory passed in here and
            // the one file name registered below; no other instance adds to it.
            m_dorlenex_map = new DorlenexMap();
            // The directory is added exactly as given, with no check in this class for null, empty
            // or missing paths; whatever happens with such a value is left to the map.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);

            // The description file name is fixed; the directory passed in only tells the map where
            // to look for it.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "stmpe821.dorlenex");

            // The master is created only after the file has been registered for this address, and
            // it receives the same map object, so the map it holds already contains that
            // registration when __Init asks it for the value groups. Every read and write made by
            // this class goes through this one master.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // The address must be stored before __Init runs: __Init passes m_i2c_addr to
            // GetValueGroups and __InitMsgs passes it to every message it builds, so assigning it
            // after the __Init call would give the lookup and all 84 messages the field's default
            // value instead.
            m_i2c_addr = i2c_addr;

            // This must be set before __Init only in the sense that setters used later depend on
            // it. __Init itself performs no writes, so construction sends nothing to the chip.
            m_tx_auto_flush = true;

            // __Init has to be the last step because it needs both the master and the address set
            // above. The auto flush flag is assigned to the field, not through the AutoFlush
            // property, whose setter calls Flush; Flush loops over m_tx_flush_needed, which is
            // created only inside __Init, so going through the property at that point would throw
            // a NullReferenceException. If __Init throws, for example on an id missing from the
            // description file, no instance is returned.
            __Init();
        }

        #region Enums

        /// <summary>
        /// Stored as 1 for enabled and 0 for disabled through a byte cast; it types the eight
        /// per-line interrupt enable fields of group 8.
        /// </summary>
        public enum Enable1Disable0 : byte
        {
            Enabled  = 1,
            Disabled = 0,
        }

        /// <summary>
        /// The modes are stored as their own numbers, 1 to 3; setting AFSMode2 stores 2 in the afs
        /// field of group 18, and a stored 0 matches no member.
        /// </summary>
        public enum FeatureSelAfs : byte
        {
            AFSMode1 = 1,
            AFSMode2 = 2,
            AFSMode3 = 3,
        }

        /// <summary>
        /// Types the eight direction fields of group 12: 0 is stored for input and 1 for output, so
        /// GPIODIRIO3 = Output writes 1 into that line's field and sends it with the cached
        /// directions of the other seven lines.
        /// </summary>
        public enum GpioDir : byte
        {
            Input  = 0,
            Output = 1,
        }

        /// <summary>
        /// Types the eight function fields of group 13. Here 1 selects GPIO and 0 selects Touchkey;
        /// the members are listed in that order, but only their explicit values matter, so
        /// GPIOFUNCTIO0 = Touchkey stores 0.
        /// </summary>
        public enum GpioFunct : byte
        {
            GPIO     = 1,
            Touchkey = 0,
        }

        /// <summary>
        /// Types INTCTRLINTEN; AllInterruptsEnabled is stored as 1 and AllInterruptsDisabled as 0.
        /// </summary>
        public enum IntCtrlIntEn : byte
        {
            AllInterruptsDisabled = 0,
            AllInterruptsEnabled  = 1,
        }

        /// <summary>
        /// Types INTCTRLPOLARITY; ActiveLow is stored as 0 and ActiveHigh as 1.
        /// </summary>
        public enum IntCtrlPolarity : byte
        {
            ActiveLow  = 0,
            ActiveHigh = 1,
        }

        /// <summary>
        /// Types INTCTRLTYPE; LevelTrigger is stored as 0 and EdgeTrigger as 1.
        /// </summary>
        public enum IntCtrlType : byte
        {
            LevelTrigger = 0,
            EdgeTrigger  = 1,
        }

        /// <summary>
        /// Types the frame order field of each PWM control group, indices 74, 77, 80 and 83; 0
        /// selects PERIOD0First and 1 selects PERIOD1First.
        /// </summary>
        public enum PwmCtrlFrameOrder : byte
        {
            PERIOD0First = 0,
            PERIOD1First = 1,
        }

        /// <summary>
        /// The stored value is one less than the number of time units named by the member:
        /// Value_1TimeUnit stores 0 and Value_4TimeUnit stores 3, so this enum has no member for a
        /// zero-length period.
        /// </summary>
        public enum PwmCtrlPeriod0 : byte
        {
            Value_1TimeUnit = 0,
            Value_2TimeUnit = 1,
            Value_3TimeUnit = 2,
            Value_4TimeUnit = 3,
        }

        /// <summary>
        /// Unlike PwmCtrlPeriod0, the stored value equals the number of time units, and 0 means no
        /// off period. The same length therefore maps to different bytes in the two fields: two
        /// units store 1 as period 0 but 2 as period 1.
        /// </summary>
        public enum PwmCtrlPeriod1 : byte
        {
            Value_0TimeUnitNoOFFPeriod = 0,
            Value_1TimeUnit            = 1,
            Value_2TimeUnit            = 2,
            Value_3TimeUnit            = 3,
        }

        /// <summary>
        /// 0 stands for Infinite and every other member stores its own pair count, 1 to 7; setting
        /// Value_5Pairs stores 5.
        /// </summary>
        public enum PwmCtrlRepetition : byte
        {
            Infinite     = 0,
            Value_1Pair  = 1,
            Value_2Pairs = 2,
            Value_3Pairs = 3,
            Value_4Pairs = 4,
            Value_5Pairs = 5,
            Value_6Pairs = 6,
            Value_7Pairs = 7,
        }

        /// <summary>
        /// Types the four off-output fields of group 70; Output1 stores 1 and Output0 stores 0,
        /// listed in that order but valued explicitly.
        /// </summary>
        public enum PwmOffOutput : byte
        {
            Output1 = 1,
            Output0 = 0,
        }

        /// <summary>
        /// Types the ramp-up and ramp-down fields of groups 73, 76, 79 and 82. The six members
        /// store 0 to 5 in declaration order; a stored value above 5 has no member.
        /// </summary>
        public enum PwmRampRate : byte
        {
            Value_14   = 0,
            Value_18   = 1,
            Value_116  = 2,
            Value_132  = 3,
            Value_164  = 4,
            Value_1128 = 5,
        }

        /// <summary>
        /// Types the brightness field of groups 72, 75, 78 and 81. The sixteen members store 0 to
        /// 15 in declaration order; Value_115 stores 0 and Value_115__1 stores 10, two separate
        /// members whose names share a prefix.
        /// </summary>
        public enum PwmSetupBrightness : byte
        {
            Value_115    = 0,
            Value_214    = 1,
            Value_313    = 2,
            Value_412    = 3,
            Value_511    = 4,
            Value_610    = 5,
            Value_79     = 6,
            Value_88     = 7,
            Value_97     = 8,
            Value_106    = 9,
            Value_115__1 = 10,
            Value_124    = 11,
            Value_133    = 12,
            Value_142    = 13,
            Value_151    = 14,
            Value_160    = 15,
        }

        /// <summary>
        /// Types the timing field of the same four setup groups. The eight members store 0 to 7 in
        /// declaration order, while the number in each name doubles from one member to the next:
        /// Value_20 stores 0, Value_40 stores 1 and Value_2560 stores 7.
        /// </summary>
        public enum PwmSetupTiming : byte
        {
            Value_20   = 0,
            Value_40   = 1,
            Value_80   = 2,
            Value_160  = 3,
            Value_320  = 4,
            Value_640  = 5,
            Value_1280 = 6,
            Value_2560 = 7,
        }

        /// <summary>
        /// The stored value is the base-2 logarithm of the divider in the member name: Divider1
        /// stores 0, Divider8 stores 3 and Divider16 stores 4. Dividers such as 3 or 32 have no
        /// member.
        /// </summary>
        public enum SysCfg2SensorClock : byte
        {
            Divider1  = 0,
            Divider2  = 1,
            Divider4  = 2,
            Divider8  = 3,
            Divider16 = 4,
        }

        #endregion Enums

        #region Properties

        /// <summary>
        /// Each getter below reads its group from the chip on every access. Properties without a
        /// setter are read-only here; properties with a setter write through the group index shown
        /// in their calls.
        /// </summary>
        public byte CHIPID0                  { get { return (byte)     __GetValueUInt( 0, "value__chip_id_0"                    ); } }
        /// <summary>
        /// CHIPID0 and CHIPID1 live in separate groups 0 and 1, so reading both makes two
        /// transfers, one per property, and the two values come from different reads.
        /// </summary>
        public byte CHIPID1                  { get { return (byte)     __GetValueUInt( 1, "value__chip_id_1"                    ); } }
        /// <summary>
        /// Group 2 holds only this field. Every byte getter casts the decoded UInt32 to byte, which
        /// in C#'s default unchecked context keeps the low eight bits: a decoded 0x1FF would come
        /// back as 0xFF.
        /// </summary>
        public byte IDVER                    { get { return (byte)     __GetValueUInt( 2, "value__id_ver"                       ); } }
        /// <summary>
        /// Sleep, warm reset, soft reset and hibernate share group 3. Setting any of them sends the
        /// cached values of the other three as well, which are defaults until one of them is set
        /// through this object.
        /// </summary>
        public byte SYSCFG1SLEEP             { get { return (byte)     __GetValueUInt( 3, "value__sys_cfg_1_sleep"              ); }         set {     __SetValueUInt( 3, "value__sys_cfg_1_sleep"              , value); __TransferDataTx( 3); } }
        public byte SYSCFG1WARMRESET         { get { return (byte)     __GetValueUInt( 3, "value__sys_cfg_1_warm_reset"         ); }         set {     __SetValueUInt( 3, "value__sys_cfg_1_warm_reset"         , value); __TransferDataTx( 3); } }
        public byte SYSCFG1SOFTRESET         { get { return (byte)     __GetValueUInt( 3, "value__sys_cfg_1_soft_reset"         ); }         set {     __SetValueUInt( 3, "value__sys_cfg_1_soft_reset"         , value); __TransferDataTx( 3); } }
        public byte SYSCFG1HIBERNATE         { get { return (byte)     __GetValueUInt( 3, "value__sys_cfg_1_hibernate"          ); }         set {     __SetValueUInt( 3, "value__sys_cfg_1_hibernate"          , value); __TransferDataTx( 3); } }
        /// <summary>
        /// The enum value is cast to byte before it is stored. Reading a field value that has no
        /// named enum member still yields an enum value; C# does not check it.
        /// </summary>
        public SysCfg2SensorClock SYSCFG2SENSORCLOCK { get { return (SysCfg2SensorClock)(byte)__GetValueUInt( 4, "value__sys_cfg_2_sensor_clock"); }         set {     __SetValueUInt( 4, "value__sys_cfg_2_sensor_clock"         , (byte)value); __TransferDataTx( 4); } }
        /// <summary>
        /// Group 4 holds five fields: the sensor clock and four clock-disable fields. Setting any
        /// one of them under auto flush sends all five, using defaults for those never set through
        /// this object.
        /// </summary>
        public byte SYSCFG2PWMCLOCKDISABLE   { get { return (byte)     __GetValueUInt( 4, "value__sys_cfg_2_pwm_clock_disable"  ); }         set {     __SetValueUInt( 4, "value__sys_cfg_2_pwm_clock_disable"  , value); __TransferDataTx( 4); } }
        public byte SYSCFG2GPIOCLOCKDISABLE  { get { return (byte)     __GetValueUInt( 4, "value__sys_cfg_2_gpio_clock_disable" ); }         set {     __SetValueUInt( 4, "value__sys_cfg_2_gpio_clock_disable" , value); __TransferDataTx( 4); } }
        public byte SYSCFG2FIFOCLOCKDISABLE  { get { return (byte)     __GetValueUInt( 4, "value__sys_cfg_2_fifo_clock_disable" ); }         set {     __SetValueUInt( 4, "value__sys_cfg_2_fifo_clock_disable" , value); __TransferDataTx( 4); } }
        public byte SYSCFG2TOUCHCLOCKDISABLE { get { return (byte)     __GetValueUInt( 4, "value__sys_cfg_2_touch_clock_disable"); }         set {     __SetValueUInt( 4, "value__sys_cfg_2_touch_clock_disable", value); __TransferDataTx( 4); } }
        /// <summary>
        /// Polarity, type and interrupt enable share group 5 and are sent together on any write.
        /// </summary>
        public IntCtrlPolarity INTCTRLPOLARITY { get { return (IntCtrlPolarity)     (byte)__GetValueUInt( 5, "value__int_ctrl_polarity"); }   set {     __SetValueUInt( 5, "value__int_ctrl_polarity"      , (byte)value); __TransferDataTx( 5); } }
        public IntCtrlType INTCTRLTYPE         { get { return (IntCtrlType)         (byte)__GetValueUInt( 5, "value__int_ctrl_type"    ); }   set {     __SetValueUInt( 5, "value__int_ctrl_type"          , (byte)value); __TransferDataTx( 5); } }
        public IntCtrlIntEn INTCTRLINTEN       { get { return (IntCtrlIntEn)        (byte)__GetValueUInt( 5, "value__int_ctrl_int_en"  ); }   set {     __SetValueUInt( 5, "value__int_ctrl_int_en"        , (byte)value); __TransferDataTx( 5); } }
        /// <summary>
        /// The eight interrupt enable fields share group 6, so each setter here sends the cached
        /// state of all eight; reading them back uses a separate receive message and does not
        /// refresh that cache.
        /// </summary>
        public byte INTENGPIO                { get { return (byte)     __GetValueUInt( 6, "value__int_en_gpio"        ); }         set {     __SetValueUInt( 6, "value__int_en_gpio"        , value); __TransferDataTx( 6); } }
        public byte INTENPWM3                { get { return (byte)     __GetValueUInt( 6, "value__int_en_pwm3"        ); }         set {     __SetValueUInt( 6, "value__int_en_pwm3"        , value); __TransferDataTx( 6); } }
        public byte INTENPWM2                { get { return (byte)     __GetValueUInt( 6, "value__int_en_pwm2"        ); }         set {     __SetValueUInt( 6, "value__int_en_pwm2"        , value); __TransferDataTx( 6); } }
        public byte INTENPWM1                { get { return (byte)     __GetValueUInt( 6, "value__int_en_pwm1"        ); }         set {     __SetValueUInt( 6, "value__int_en_pwm1"        , value); __TransferDataTx( 6); } }
        public byte INTENPWM0                { get { return (byte)     __GetValueUInt( 6, "value__int_en_pwm0"        ); }         set {     __SetValueUInt( 6, "value__int_en_pwm0"        , value); __TransferDataTx( 6); } }
        public byte INTENGEN                 { get { return (byte)     __GetValueUInt( 6, "value__int_en_gen"         ); }         set {     __SetValueUInt( 6, "value__int_en_gen"         , value); __TransferDataTx( 6); } }
        public byte INTENFIFO                { get { return (byte)     __GetValueUInt( 6, "value__int_en_fifo"        ); }         set {     __SetValueUInt( 6, "value__int_en_fifo"        , value); __TransferDataTx( 6); } }
        public byte INTENPOR                 { get { return (byte)     __GetValueUInt( 6, "value__int_en_por"         ); }         set {     __SetValueUInt( 6, "value__int_en_por"         , value); __TransferDataTx( 6); } }
        /// <summary>
        /// The status fields sit in group 7, apart from the enable fields of group 6, and have no
        /// setters, so nothing in this class ever sends group 7. Each property read is its own
        /// transfer, so reading all eight can see the chip change between reads.
        /// </summary>
        public byte INTSTAGPIO               { get { return (byte)     __GetValueUInt( 7, "value__int_sta_gpio"       ); } }
        public byte INTSTAPWM3               { get { return (byte)     __GetValueUInt( 7, "value__int_sta_pwm3"       ); } }
        public byte INTSTAPWM2               { get { return (byte)     __GetValueUInt( 7, "value__int_sta_pwm2"       ); } }
        public byte INTSTAPWM1               { get { return (byte)     __GetValueUInt( 7, "value__int_sta_pwm1"       ); } }
        public byte INTSTAPWM0               { get { return (byte)     __GetValueUInt( 7, "value__int_sta_pwm0"       ); } }
        public byte INTSTAGEN                { get { return (byte)     __GetValueUInt( 7, "value__int_sta_gen"        ); } }
        public byte INTSTAFIFO               { get { return (byte)     __GetValueUInt( 7, "value__int_sta_fifo"       ); } }
        public byte INTSTAPOR                { get { return (byte)     __GetValueUInt( 7, "value__int_sta_por"        ); } }
        /// <summary>
        /// All eight per-line interrupt enable fields share group 8. Writing one line sends the
        /// cached state of the other seven, not what the chip currently holds.
        /// </summary>
        public Enable1Disable0 GPIOINTENIO0  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io0"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io0"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO1  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io1"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io1"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO2  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io2"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io2"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO3  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io3"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io3"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO4  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io4"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io4"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO5  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io5"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io5"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO6  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io6"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io6"      , (byte)value); __TransferDataTx( 8); } }
        public Enable1Disable0 GPIOINTENIO7  { get { return (Enable1Disable0)(byte)__GetValueUInt( 8, "value__gpio_int_en_io7"); }         set {     __SetValueUInt( 8, "value__gpio_int_en_io7"      , (byte)value); __TransferDataTx( 8); } }
        /// <summary>
        /// Unlike the read-only status of group 7, these per-line status fields have setters.
        /// Writing one sends group 9 whole, with the other seven lines taken from the transmit
        /// cache, which holds defaults unless they were set through this object.
        /// </summary>
        public byte GPIOINTSTAIO0            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io0"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io0"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO1            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io1"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io1"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO2            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io2"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io2"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO3            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io3"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io3"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO4            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io4"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io4"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO5            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io5"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io5"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO6            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io6"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io6"     , value); __TransferDataTx( 9); } }
        public byte GPIOINTSTAIO7            { get { return (byte)     __GetValueUInt( 9, "value__gpio_int_sta_io7"   ); }         set {     __SetValueUInt( 9, "value__gpio_int_sta_io7"     , value); __TransferDataTx( 9); } }
        /// <summary>
        /// Group 10 holds the eight GPIOMR fields; writing one sends all eight cached values.
        /// </summary>
        public byte GPIOMRIO0                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io0"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io0"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO1                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io1"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io1"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO2                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io2"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io2"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO3                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io3"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io3"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO4                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io4"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io4"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO5                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io5"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io5"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO6                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io6"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io6"        , value); __TransferDataTx(10); } }
        public byte GPIOMRIO7                { get { return (byte)     __GetValueUInt(10, "value__gpio_mr_io7"        ); }         set {     __SetValueUInt(10, "value__gpio_mr_io7"        , value); __TransferDataTx(10); } }
        /// <summary>
        /// Group 11 holds the eight GPIOSET fields. Because getters read through the receive
        /// message, GPIOSETIO0 returns what the chip reports for that field, not necessarily the
        /// value last assigned, and never one still waiting for Flush.
        /// </summary>
        public byte GPIOSETIO0               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io0"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io0"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO1               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io1"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io1"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO2               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io2"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io2"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO3               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io3"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io3"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO4               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io4"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io4"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO5               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io5"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io5"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO6               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io6"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io6"       , value); __TransferDataTx(11); } }
        public byte GPIOSETIO7               { get { return (byte)     __GetValueUInt(11, "value__gpio_set_io7"       ); }         set {     __SetValueUInt(11, "value__gpio_set_io7"       , value); __TransferDataTx(11); } }
        /// <summary>
        /// Group 12 holds the eight direction fields, typed with GpioDir.
        /// </summary>
        public GpioDir GPIODIRIO0            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io0" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io0"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO1            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io1" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io1"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO2            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io2" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io2"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO3            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io3" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io3"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO4            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io4" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io4"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO5            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io5" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io5"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO6            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io6" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io6"      , (byte)value); __TransferDataTx(12); } }
        public GpioDir GPIODIRIO7            { get { return (GpioDir)(byte)__GetValueUInt(12, "value__gpio_dir_io7" ); }         set {     __SetValueUInt(12, "value__gpio_dir_io7"      , (byte)value); __TransferDataTx(12); } }
        /// <summary>
        /// Group 13 holds the eight function fields, typed with GpioFunct, where GPIO is 1 and
        /// Touchkey is 0.
        /// </summary>
        public GpioFunct GPIOFUNCTIO0        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io0"); }         set {     __SetValueUInt(13, "value__gpio_funct_io0"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO1        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io1"); }         set {     __SetValueUInt(13, "value__gpio_funct_io1"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO2        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io2"); }         set {     __SetValueUInt(13, "value__gpio_funct_io2"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO3        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io3"); }         set {     __SetValueUInt(13, "value__gpio_funct_io3"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO4        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io4"); }         set {     __SetValueUInt(13, "value__gpio_funct_io4"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO5        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io5"); }         set {     __SetValueUInt(13, "value__gpio_funct_io5"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO6        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io6"); }         set {     __SetValueUInt(13, "value__gpio_funct_io6"    , (byte)value); __TransferDataTx(13); } }
        public GpioFunct GPIOFUNCTIO7        { get { return (GpioFunct)(byte)__GetValueUInt(13, "value__gpio_funct_io7"); }         set {     __SetValueUInt(13, "value__gpio_funct_io7"    , (byte)value); __TransferDataTx(13); } }
        /// <summary>
        /// The FIFO values are read as UInt16, so their field width in the description file may
        /// exceed one byte; the cast keeps only the low 16 bits.
        /// </summary>
        public UInt16 FIFO0                  { get { return (UInt16)   __GetValueUInt(14, "value__fifo0"                 ); } }
        /// <summary>
        /// Each FIFO value has a group of its own, 14 to 17, and none has a setter, so a read of
        /// FIFO1 never involves the other three groups.
        /// </summary>
        public UInt16 FIFO1                  { get { return (UInt16)   __GetValueUInt(15, "value__fifo1"                 ); } }
        public UInt16 FIFO2                  { get { return (UInt16)   __GetValueUInt(16, "value__fifo2"                 ); } }
        public UInt16 FIFO3                  { get { return (UInt16)   __GetValueUInt(17, "value__fifo3"                 ); } }
        /// <summary>
        /// Group 18 holds the AFS mode and the filter enable, so setting either sends both.
        /// </summary>
        public FeatureSelAfs FEATURESELECTAFS { get { return (FeatureSelAfs)(byte)__GetValueUInt(18, "value__feature_select_afs"); }  set {     __SetValueUInt(18, "value__feature_select_afs"      , (byte)value); __TransferDataTx(18); } }
        public byte FEATURESELECTFilterEN    { get { return (byte)     __GetValueUInt(18, "value__feature_select_filter_en"     ); }  set {     __SetValueUInt(18, "value__feature_select_filter_en" , value); __TransferDataTx(18); } }
        /// <summary>
        /// ETCWAIT, CALINTERVAL and INTEGRATIONTIME each have a group of their own, 19 to 21, so a
        /// write sends only that one field and no cached neighbour.
        /// </summary>
        public byte ETCWAIT                  { get { return (byte)     __GetValueUInt(19, "value__etc_wait"              ); }        set {     __SetValueUInt(19, "value__etc_wait"              , value); __TransferDataTx(19); } }
        public byte CALINTERVAL              { get { return (byte)     __GetValueUInt(20, "value__cal_interval"          ); }        set {     __SetValueUInt(20, "value__cal_interval"          , value); __TransferDataTx(20); } }
        public byte INTEGRATIONTIME          { get { return (byte)     __GetValueUInt(21, "value__integration_time"      ); }        set {     __SetValueUInt(21, "value__integration_time"      , value); __TransferDataTx(21); } }
        /// <summary>
        /// Shares group 22 with the other CTRL fields, so a write to any of them sends all their cached values.
        /// </summary>
        public byte CTRLHDCU                 { get { return (byte)     __GetValueUInt(22, "value__ctrl_hdc_u"            ); }        set {     __SetValueUInt(22, "value__ctrl_hdc_u"            , value); __TransferDataTx(22); } }
        public byte CTRLF2A                  { get { return (byte)     __GetValueUInt(22, "value__ctrl_f2a"              ); }        set {     __SetValueUInt(22, "value__ctrl_f2a"              , value); __TransferDataTx(22); } }
        public byte CTRLHDCC                 { get { return (byte)     __GetValueUInt(22, "value__ctrl_hdc_c"            ); }        set {     __SetValueUInt(22, "value__ctrl_hdc_c"            , value); __TransferDataTx(22); } }
        public byte CTRLHOLD                 { get { return (byte)     __GetValueUInt(22, "value__ctrl_hold"             ); }        set {     __SetValueUInt(22, "value__ctrl_hold"             , value); __TransferDataTx(22); } }
        /// <summary>
        /// INTMASKEOC and INTCLREOC are in separate groups 23 and 24, so setting one never resends
        /// the other.
        /// </summary>
        public byte INTMASKEOC               { get { return (byte)     __GetValueUInt(23, "value__int_mask_eoc"          ); }        set {     __SetValueUInt(23, "value__int_mask_eoc"          , value); __TransferDataTx(23); } }
        public byte INTCLREOC                { get { return (byte)     __GetValueUInt(24, "value__int_clr_eoc"           ); }        set {     __SetValueUInt(24, "value__int_clr_eoc"           , value); __TransferDataTx(24); } }
        /// <summary>
        /// From here through EVR every property has its own group, 25 to 36, so each write affects
        /// one field only.
        /// </summary>
        public byte FILTERPERIOD             { get { return (byte)     __GetValueUInt(25, "value__filter_period"         ); }        set {     __SetValueUInt(25, "value__filter_period"         , value); __TransferDataTx(25); } }
        public byte FILTERTHRESHOLD          { get { return (byte)     __GetValueUInt(26, "value__filter_threshold"      ); }        set {     __SetValueUInt(26, "value__filter_threshold"      , value); __TransferDataTx(26); } }
        public byte REFERENCEDELAY           { get { return (byte)     __GetValueUInt(27, "value__reference_delay"       ); }        set {     __SetValueUInt(27, "value__reference_delay"       , value); __TransferDataTx(27); } }
        /// <summary>
        /// The eight TVR values use consecutive groups, TVR n at index 28 + n; TVR5 is therefore
        /// group 33.
        /// </summary>
        public byte TVR0                     { get { return (byte)     __GetValueUInt(28, "value__tvr_0"                 ); }        set {     __SetValueUInt(28, "value__tvr_0"                 , value); __TransferDataTx(28); } }
        public byte TVR1                     { get { return (byte)     __GetValueUInt(29, "value__tvr_1"                 ); }        set {     __SetValueUInt(29, "value__tvr_1"                 , value); __TransferDataTx(29); } }
        public byte TVR2                     { get { return (byte)     __GetValueUInt(30, "value__tvr_2"                 ); }        set {     __SetValueUInt(30, "value__tvr_2"                 , value); __TransferDataTx(30); } }
        public byte TVR3                     { get { return (byte)     __GetValueUInt(31, "value__tvr_3"                 ); }        set {     __SetValueUInt(31, "value__tvr_3"                 , value); __TransferDataTx(31); } }
        public byte TVR4                     { get { return (byte)     __GetValueUInt(32, "value__tvr_4"                 ); }        set {     __SetValueUInt(32, "value__tvr_4"                 , value); __TransferDataTx(32); } }
        public byte TVR5                     { get { return (byte)     __GetValueUInt(33, "value__tvr_5"                 ); }        set {     __SetValueUInt(33, "value__tvr_5"                 , value); __TransferDataTx(33); } }
        public byte TVR6                     { get { return (byte)     __GetValueUInt(34, "value__tvr_6"                 ); }        set {     __SetValueUInt(34, "value__tvr_6"                 , value); __TransferDataTx(34); } }
        public byte TVR7                     { get { return (byte)     __GetValueUInt(35, "value__tvr_7"                 ); }        set {     __SetValueUInt(35, "value__tvr_7"                 , value); __TransferDataTx(35); } }
        public byte EVR                      { get { return (byte)     __GetValueUInt(36, "value__evr"                   ); }        set {     __SetValueUInt(36, "value__evr"                   , value); __TransferDataTx(36); } }
        /// <summary>
        /// The thresholds follow the same scheme: threshold n uses index 37 + n, so
        /// STRENGTHTHRESHOLD7 is group 44.
        /// </summary>
        public byte STRENGTHTHRESHOLD0       { get { return (byte)     __GetValueUInt(37, "value__strength_threshold_0"  ); }        set {     __SetValueUInt(37, "value__strength_threshold_0"  , value); __TransferDataTx(37); } }
        public byte STRENGTHTHRESHOLD1       { get { return (byte)     __GetValueUInt(38, "value__strength_threshold_1"  ); }        set {     __SetValueUInt(38, "value__strength_threshold_1"  , value); __TransferDataTx(38); } }
        public byte STRENGTHTHRESHOLD2       { get { return (byte)     __GetValueUInt(39, "value__strength_threshold_2"  ); }        set {     __SetValueUInt(39, "value__strength_threshold_2"  , value); __TransferDataTx(39); } }
        public byte STRENGTHTHRESHOLD3       { get { return (byte)     __GetValueUInt(40, "value__strength_threshold_3"  ); }        set {     __SetValueUInt(40, "value__strength_threshold_3"  , value); __TransferDataTx(40); } }
        public byte STRENGTHTHRESHOLD4       { get { return (byte)     __GetValueUInt(41, "value__strength_threshold_4"  ); }        set {     __SetValueUInt(41, "value__strength_threshold_4"  , value); __TransferDataTx(41); } }
        public byte STRENGTHTHRESHOLD5       { get { return (byte)     __GetValueUInt(42, "value__strength_threshold_5"  ); }        set {     __SetValueUInt(42, "value__strength_threshold_5"  , value); __TransferDataTx(42); } }
        public byte STRENGTHTHRESHOLD6       { get { return (byte)     __GetValueUInt(43, "value__strength_threshold_6"  ); }        set {     __SetValueUInt(43, "value__strength_threshold_6"  , value); __TransferDataTx(43); } }
        public byte STRENGTHTHRESHOLD7       { get { return (byte)     __GetValueUInt(44, "value__strength_threshold_7"  ); }        set {     __SetValueUInt(44, "value__strength_threshold_7"  , value); __TransferDataTx(44); } }
        /// <summary>
        /// The strength values are read-only and use groups 45 + n; each read is a separate
        /// transfer.
        /// </summary>
        public byte STRENGTH0                { get { return (byte)     __GetValueUInt(45, "value__strength_0"            ); } }
        public byte STRENGTH1                { get { return (byte)     __GetValueUInt(46, "value__strength_1"            ); } }
        public byte STRENGTH2                { get { return (byte)     __GetValueUInt(47, "value__strength_2"            ); } }
        public byte STRENGTH3                { get { return (byte)     __GetValueUInt(48, "value__strength_3"            ); } }
        public byte STRENGTH4                { get { return (byte)     __GetValueUInt(49, "value__strength_4"            ); } }
        public byte STRENGTH5                { get { return (byte)     __GetValueUInt(50, "value__strength_5"            ); } }
        public byte STRENGTH6                { get { return (byte)     __GetValueUInt(51, "value__strength_6"            ); } }
        public byte STRENGTH7                { get { return (byte)     __GetValueUInt(52, "value__strength_7"            ); } }
        /// <summary>
        /// Read-only, one group per channel at index 53 + n.
        /// </summary>
        public byte CALIBRATEDIMPEDANCE0     { get { return (byte)     __GetValueUInt(53, "value__calibrated_impedance_0"); } }
        public byte CALIBRATEDIMPEDANCE1     { get { return (byte)     __GetValueUInt(54, "value__calibrated_impedance_1"); } }
        public byte CALIBRATEDIMPEDANCE2     { get { return (byte)     __GetValueUInt(55, "value__calibrated_impedance_2"); } }
        public byte CALIBRATEDIMPEDANCE3     { get { return (byte)     __GetValueUInt(56, "value__calibrated_impedance_3"); } }
        public byte CALIBRATEDIMPEDANCE4     { get { return (byte)     __GetValueUInt(57, "value__calibrated_impedance_4"); } }
        public byte CALIBRATEDIMPEDANCE5     { get { return (byte)     __GetValueUInt(58, "value__calibrated_impedance_5"); } }
        public byte CALIBRATEDIMPEDANCE6     { get { return (byte)     __GetValueUInt(59, "value__calibrated_impedance_6"); } }
        public byte CALIBRATEDIMPEDANCE7     { get { return (byte)     __GetValueUInt(60, "value__calibrated_impedance_7"); } }
        /// <summary>
        /// Read-only, one group per channel at index 61 + n; IMPEDANCE7 is group 68.
        /// </summary>
        public byte IMPEDANCE0               { get { return (byte)     __GetValueUInt(61, "value__impedance_0"           ); } }
        public byte IMPEDANCE1               { get { return (byte)     __GetValueUInt(62, "value__impedance_1"           ); } }
        public byte IMPEDANCE2               { get { return (byte)     __GetValueUInt(63, "value__impedance_2"           ); } }
        public byte IMPEDANCE3               { get { return (byte)     __GetValueUInt(64, "value__impedance_3"           ); } }
        public byte IMPEDANCE4               { get { return (byte)     __GetValueUInt(65, "value__impedance_4"           ); } }
        public byte IMPEDANCE5               { get { return (byte)     __GetValueUInt(66, "value__impedance_5"           ); } }
        public byte IMPEDANCE6               { get { return (byte)     __GetValueUInt(67, "value__impedance_6"           ); } }
        public byte IMPEDANCE7               { get { return (byte)     __GetValueUInt(68, "value__impedance_7"           ); } }
        /// <summary>
        /// Group 69 is read-only and holds only this field.
        /// </summary>
        public byte TINTPENDINGEOC           { get { return (byte)     __GetValueUInt(69, "value__tint_pending_eoc"      ); } }
        /// <summary>
        /// The four off-output fields share group 70 and are sent together on any write.
        /// </summary>
        public PwmOffOutput PWMOFFOUTPUTOUT0 { get { return (PwmOffOutput)(byte)__GetValueUInt(70, "value__pwm_off_output_out0"); }   set {     __SetValueUInt(70, "value__pwm_off_output_out0" , (byte)value); __TransferDataTx(70); } }
        public PwmOffOutput PWMOFFOUTPUTOUT1 { get { return (PwmOffOutput)(byte)__GetValueUInt(70, "value__pwm_off_output_out1"); }   set {     __SetValueUInt(70, "value__pwm_off_output_out1" , (byte)value); __TransferDataTx(70); } }
        public PwmOffOutput PWMOFFOUTPUTOUT2 { get { return (PwmOffOutput)(byte)__GetValueUInt(70, "value__pwm_off_output_out2"); }   set {     __SetValueUInt(70, "value__pwm_off_output_out2" , (byte)value); __TransferDataTx(70); } }
        public PwmOffOutput PWMOFFOUTPUTOUT3 { get { return (PwmOffOutput)(byte)__GetValueUInt(70, "value__pwm_off_output_out3"); }   set {     __SetValueUInt(70, "value__pwm_off_output_out3" , (byte)value); __TransferDataTx(70); } }
        /// <summary>
        /// The four enable fields share group 71, so enabling one channel also resends the cached
        /// enables of the other three; with only defaults cached, setting MASTERENEN2 = 1 sends
        /// that 1 together with the default values of en0, en1 and en3.
        /// </summary>
        public byte MASTERENEN0              { get { return (byte)     __GetValueUInt(71, "value__master_en_en0"         ); }  set {     __SetValueUInt(71, "value__master_en_en0" , value); __TransferDataTx(71); } }
        public byte MASTERENEN1              { get { return (byte)     __GetValueUInt(71, "value__master_en_en1"         ); }  set {     __SetValueUInt(71, "value__master_en_en1" , value); __TransferDataTx(71); } }
        public byte MASTERENEN2              { get { return (byte)     __GetValueUInt(71, "value__master_en_en2"         ); }  set {     __SetValueUInt(71, "value__master_en_en2" , value); __TransferDataTx(71); } }
        public byte MASTERENEN3              { get { return (byte)     __GetValueUInt(71, "value__master_en_en3"         ); }  set {     __SetValueUInt(71, "value__master_en_en3" , value); __TransferDataTx(71); } }
        /// <summary>
        /// Brightness and timing for this channel share one group, so writing either also sends the
        /// other's cached value; the same holds for each following pair.
        /// </summary>
        public PwmSetupBrightness PWM0SETUPBRIGHTNESS { get { return (PwmSetupBrightness)(byte)__GetValueUInt(72, "value__pwm_0_setup_brightness"); } set { __SetValueUInt(72, "value__pwm_0_setup_brightness", (byte)value); __TransferDataTx(72); } }
        public PwmSetupTiming PWM0SETUPTIMING         { get { return (PwmSetupTiming)(byte)__GetValueUInt(72, "value__pwm_0_setup_timing"); }         set {     __SetValueUInt(72, "value__pwm_0_setup_timing"    , (byte)value); __TransferDataTx(72); } }
        /// <summary>
        /// Ramp mode and both ramp rates share one group per channel and are sent together.
        /// </summary>
        public byte PWM0SETUPRAMPMODE        { get { return (byte)     __GetValueUInt(73, "value__pwm_0_setup_ramp_mode"       ); }  set {     __SetValueUInt(73, "value__pwm_0_setup_ramp_mode" , value); __TransferDataTx(73); } }
        /// <summary>
        /// Ramp-down and ramp-up both use PwmRampRate but are separate fields of group 73, so each
        /// can hold a different rate.
        /// </summary>
        public PwmRampRate PWM0RAMPRATERAMPDOWN       { get { return (PwmRampRate)(byte)__GetValueUInt(73, "value__pwm_0_ramp_rate_ramp_down"); }      set {     __SetValueUInt(73, "value__pwm_0_ramp_rate_ramp_down", (byte)value); __TransferDataTx(73); } }
        public PwmRampRate PWM0RAMPRATERAMPUP         { get { return (PwmRampRate)(byte)__GetValueUInt(73, "value__pwm_0_ramp_rate_ramp_up"); }        set {     __SetValueUInt(73, "value__pwm_0_ramp_rate_ramp_up"  , (byte)value); __TransferDataTx(73); } }
        /// <summary>
        /// Both periods, repetition and frame order share one control group per channel; setting
        /// them with auto flush off and then calling Flush sends the group once with all four
        /// values.
        /// </summary>
        public PwmCtrlPeriod0 PWMCTRL0PERIOD0         { get { return (PwmCtrlPeriod0)(byte)__GetValueUInt(74, "value__pwm_ctrl_0_period_0"); }          set {     __SetValueUInt(74, "value__pwm_ctrl_0_period_0"   , (byte)value); __TransferDataTx(74); } }
        /// <summary>
        /// PERIOD1 uses PwmCtrlPeriod1, where the stored byte equals the unit count, while PERIOD0
        /// uses PwmCtrlPeriod0, offset by one; assigning the same length to both stores different
        /// bytes.
        /// </summary>
        public PwmCtrlPeriod1 PWMCTRL0PERIOD1         { get { return (PwmCtrlPeriod1)(byte)__GetValueUInt(74, "value__pwm_ctrl_0_period_1"); }          set {     __SetValueUInt(74, "value__pwm_ctrl_0_period_1"   , (byte)value); __TransferDataTx(74); } }
        public PwmCtrlRepetition PWMCTRL0REPETITION   { get { return (PwmCtrlRepetition)(byte)__GetValueUInt(74, "value__pwm_ctrl_0_repetition"); }       set {     __SetValueUInt(74, "value__pwm_ctrl_0_repetition" , (byte)value); __TransferDataTx(74); } }
        public PwmCtrlFrameOrder PWMCTRL0FRAMEORDER   { get { return (PwmCtrlFrameOrder)(byte)__GetValueUInt(74, "value__pwm_ctrl_0_frame_order"); }        set {     __SetValueUInt(74, "value__pwm_ctrl_0_frame_order" , (byte)value); __TransferDataTx(74); } }
        /// <summary>
        /// Each channel n uses three consecutive indices starting at 72 + 3n: setup at the first,
        /// ramp at the second and control at the third. For channel 1 that is 75, 76 and 77; for
        /// channel 3 it is 81, 82 and 83, the highest index in the arrays.
        /// </summary>
        public PwmSetupBrightness PWM1SETUPBRIGHTNESS { get { return (PwmSetupBrightness)(byte)__GetValueUInt(75, "value__pwm_1_setup_brightness"); } set { __SetValueUInt(75, "value__pwm_1_setup_brightness", (byte)value); __TransferDataTx(75); } }
        public PwmSetupTiming PWM1SETUPTIMING         { get { return (PwmSetupTiming)(byte)__GetValueUInt(75, "value__pwm_1_setup_timing"); }         set {     __SetValueUInt(75, "value__pwm_1_setup_timing"    , (byte)value); __TransferDataTx(75); } }
        public byte PWM1SETUPRAMPMODE        { get { return (byte)     __GetValueUInt(76, "value__pwm_1_setup_ramp_mode"       ); }  set {     __SetValueUInt(76, "value__pwm_1_setup_ramp_mode" , value); __TransferDataTx(76); } }
        public PwmRampRate PWM1RAMPRATERAMPDOWN       { get { return (PwmRampRate)(byte)__GetValueUInt(76, "value__pwm_1_ramp_rate_ramp_down"); }      set {     __SetValueUInt(76, "value__pwm_1_ramp_rate_ramp_down", (byte)value); __TransferDataTx(76); } }
        public PwmRampRate PWM1RAMPRATERAMPUP         { get { return (PwmRampRate)(byte)__GetValueUInt(76, "value__pwm_1_ramp_rate_ramp_up"); }        set {     __SetValueUInt(76, "value__pwm_1_ramp_rate_ramp_up"  , (byte)value); __TransferDataTx(76); } }
        /// <summary>
        /// Channel 1 control group 77 holds periods, repetition and frame order, as group 74 does
        /// for channel 0.
        /// </summary>
        public PwmCtrlPeriod0 PWMCTRL1PERIOD0         { get { return (PwmCtrlPeriod0)(byte)__GetValueUInt(77, "value__pwm_ctrl_1_period_0"); }          set {     __SetValueUInt(77, "value__pwm_ctrl_1_period_0"   , (byte)value); __TransferDataTx(77); } }
        public PwmCtrlPeriod1 PWMCTRL1PERIOD1         { get { return (PwmCtrlPeriod1)(byte)__GetValueUInt(77, "value__pwm_ctrl_1_period_1"); }          set {     __SetValueUInt(77, "value__pwm_ctrl_1_period_1"   , (byte)value); __TransferDataTx(77); } }
        public PwmCtrlRepetition PWMCTRL1REPETITION   { get { return (PwmCtrlRepetition)(byte)__GetValueUInt(77, "value__pwm_ctrl_1_repetition"); }       set {     __SetValueUInt(77, "value__pwm_ctrl_1_repetition" , (byte)value); __TransferDataTx(77); } }
        public PwmCtrlFrameOrder PWMCTRL1FRAMEORDER   { get { return (PwmCtrlFrameOrder)(byte)__GetValueUInt(77, "value__pwm_ctrl_1_frame_order"); }        set {     __SetValueUInt(77, "value__pwm_ctrl_1_frame_order" , (byte)value); __TransferDataTx(77); } }
        /// <summary>
        /// Channel 2 uses indices 78, 79 and 80.
        /// </summary>
        public PwmSetupBrightness PWM2SETUPBRIGHTNESS { get { return (PwmSetupBrightness)(byte)__GetValueUInt(78, "value__pwm_2_setup_brightness"); } set { __SetValueUInt(78, "value__pwm_2_setup_brightness", (byte)value); __TransferDataTx(78); } }
        public PwmSetupTiming PWM2SETUPTIMING         { get { return (PwmSetupTiming)(byte)__GetValueUInt(78, "value__pwm_2_setup_timing"); }         set {     __SetValueUInt(78, "value__pwm_2_setup_timing"    , (byte)value); __TransferDataTx(78); } }
        public byte PWM2SETUPRAMPMODE        { get { return (byte)     __GetValueUInt(79, "value__pwm_2_setup_ramp_mode"       ); }  set {     __SetValueUInt(79, "value__pwm_2_setup_ramp_mode" , value); __TransferDataTx(79); } }
        public PwmRampRate PWM2RAMPRATERAMPDOWN       { get { return (PwmRampRate)(byte)__GetValueUInt(79, "value__pwm_2_ramp_rate_ramp_down"); }      set {     __SetValueUInt(79, "value__pwm_2_ramp_rate_ramp_down", (byte)value); __TransferDataTx(79); } }
        public PwmRampRate PWM2RAMPRATERAMPUP         { get { return (PwmRampRate)(byte)__GetValueUInt(79, "value__pwm_2_ramp_rate_ramp_up"); }        set {     __SetValueUInt(79, "value__pwm_2_ramp_rate_ramp_up"  , (byte)value); __TransferDataTx(79); } }
        public PwmCtrlPeriod0 PWMCTRL2PERIOD0         { get { return (PwmCtrlPeriod0)(byte)__GetValueUInt(80, "value__pwm_ctrl_2_period_0"); }          set {     __SetValueUInt(80, "value__pwm_ctrl_2_period_0"   , (byte)value); __TransferDataTx(80); } }
        public PwmCtrlPeriod1 PWMCTRL2PERIOD1         { get { return (PwmCtrlPeriod1)(byte)__GetValueUInt(80, "value__pwm_ctrl_2_period_1"); }          set {     __SetValueUInt(80, "value__pwm_ctrl_2_period_1"   , (byte)value); __TransferDataTx(80); } }
        public PwmCtrlRepetition PWMCTRL2REPETITION   { get { return (PwmCtrlRepetition)(byte)__GetValueUInt(80, "value__pwm_ctrl_2_repetition"); }       set {     __SetValueUInt(80, "value__pwm_ctrl_2_repetition" , (byte)value); __TransferDataTx(80); } }
        public PwmCtrlFrameOrder PWMCTRL2FRAMEORDER   { get { return (PwmCtrlFrameOrder)(byte)__GetValueUInt(80, "value__pwm_ctrl_2_frame_order"); }        set {     __SetValueUInt(80, "value__pwm_ctrl_2_frame_order" , (byte)value); __TransferDataTx(80); } }
        /// <summary>
        /// Channel 3 uses indices 81, 82 and 83.
        /// </summary>
        public PwmSetupBrightness PWM3SETUPBRIGHTNESS { get { return (PwmSetupBrightness)(byte)__GetValueUInt(81, "value__pwm_3_setup_brightness"); } set { __SetValueUInt(81, "value__pwm_3_setup_brightness", (byte)value); __TransferDataTx(81); } }
        public PwmSetupTiming PWM3SETUPTIMING         { get { return (PwmSetupTiming)(byte)__GetValueUInt(81, "value__pwm_3_setup_timing"); }         set {     __SetValueUInt(81, "value__pwm_3_setup_timing"    , (byte)value); __TransferDataTx(81); } }
        public byte PWM3SETUPRAMPMODE        { get { return (byte)     __GetValueUInt(82, "value__pwm_3_setup_ramp_mode"       ); }  set {     __SetValueUInt(82, "value__pwm_3_setup_ramp_mode" , value); __TransferDataTx(82); } }
        public PwmRampRate PWM3RAMPRATERAMPDOWN       { get { return (PwmRampRate)(byte)__GetValueUInt(82, "value__pwm_3_ramp_rate_ramp_down"); }      set {     __SetValueUInt(82, "value__pwm_3_ramp_rate_ramp_down", (byte)value); __TransferDataTx(82); } }
        public PwmRampRate PWM3RAMPRATERAMPUP         { get { return (PwmRampRate)(byte)__GetValueUInt(82, "value__pwm_3_ramp_rate_ramp_up"); }        set {     __SetValueUInt(82, "value__pwm_3_ramp_rate_ramp_up"  , (byte)value); __TransferDataTx(82); } }
        public PwmCtrlPeriod0 PWMCTRL3PERIOD0         { get { return (PwmCtrlPeriod0)(byte)__GetValueUInt(83, "value__pwm_ctrl_3_period_0"); }          set {     __SetValueUInt(83, "value__pwm_ctrl_3_period_0"   , (byte)value); __TransferDataTx(83); } }
        public PwmCtrlPeriod1 PWMCTRL3PERIOD1         { get { return (PwmCtrlPeriod1)(byte)__GetValueUInt(83, "value__pwm_ctrl_3_period_1"); }          set {     __SetValueUInt(83, "value__pwm_ctrl_3_period_1"   , (byte)value); __TransferDataTx(83); } }
        public PwmCtrlRepetition PWMCTRL3REPETITION   { get { return (PwmCtrlRepetition)(byte)__GetValueUInt(83, "value__pwm_ctrl_3_repetition"); }       set {     __SetValueUInt(83, "value__pwm_ctrl_3_repetition" , (byte)value); __TransferDataTx(83); } }
        public PwmCtrlFrameOrder PWMCTRL3FRAMEORDER   { get { return (PwmCtrlFrameOrder)(byte)__GetValueUInt(83, "value__pwm_ctrl_3_frame_order"); }        set {     __SetValueUInt(83, "value__pwm_ctrl_3_frame_order" , (byte)value); __TransferDataTx(83); } }

        #endregion Properties

        #region Privates

        /// <summary>
        /// Builds the transmit and receive message for one group index from the value group that
        /// contains the given id. It relies on m_msgs_tx, m_msgs_rx and m_i2c_addr being set
        /// already, so it can only be called from __Init after the arrays are allocated; an idx of
        /// 84 or more would throw IndexOutOfRangeException, and a repeated idx would replace the
        /// earlier messages.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById yields -1 when no group has this id, which the next check turns into
            // an exception; any other value is used to index value_groups directly.
            int value_group_idx = value_groups.FindIndexById(id);
            // A missing id means the loaded register description does not match the ids hard-coded
            // in this class. Construction stops here rather than leaving a null slot that would
            // fail later on first access.
            if (value_group_idx == -1)
            { throw new Exception("This class has been created using an other version of the DORLENEX file."); }

            // Each property index owns one transmit message built from the value group whose id is
            // looked up here; several properties share an index because their fields live in the
            // same group, so writing one field and sending it also sends the current cached values
            // of its neighbours.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);

            // When process_call is true the receive slot reuses the transmit message, so a read
            // would overwrite any pending unsent field values for that index. Every call in __Init
            // passes false, so reads and writes always use separate messages there.
            if (process_call)
            { m_msgs_rx[idx] = m_msgs_tx[idx]; }
            else
            { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]); }
        }

        private void __Init()
        {
            // The value groups for this address are fetched once, and every __InitMsgs call below
            // searches this same collection.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays must all be sized to one more than the highest index used by the
            // properties and by the __InitMsgs calls below (83). A new register group needs a new
            // index here, in __Init and in its properties.
            m_msgs_tx        = new DorlenexMasterMessageTx[84];
            // The receive array is typed as the shared base class so a slot can hold either a
            // receive message or, with process_call set, the transmit message of the same index.
            m_msgs_rx        = new DorlenexMasterMessage[84];
            // A new bool array starts all false, so no group is marked for Flush right after
            // construction.
            m_tx_flush_needed  = new bool[84];

            // Values
            __InitMsgs(value_groups,  0, "value__chip_id_0"                  , false);
            // Indices 0 to 2 each map to a one-field group, matching the read-only chip id
            // properties.
            __InitMsgs(value_groups,  1, "value__chip_id_1"                  , false);
            __InitMsgs(value_groups,  2, "value__id_ver"                     , false);
            // Each call names one field id of the group; for group 3 that is the sleep field, and
            // the resulting message also carries the warm reset, soft reset and hibernate fields
            // used by the other properties on index 3.
            __InitMsgs(value_groups,  3, "value__sys_cfg_1_sleep"            , false);
            __InitMsgs(value_groups,  4, "value__sys_cfg_2_sensor_clock"     , false);
            __InitMsgs(value_groups,  5, "value__int_ctrl_polarity"          , false);
            __InitMsgs(value_groups,  6, "value__int_en_gpio"                , false);
            __InitMsgs(value_groups,  7, "value__int_sta_gpio"               , false);
            __InitMsgs(value_groups,  8, "value__gpio_int_en_io0"            , false);
            __InitMsgs(value_groups,  9, "value__gpio_int_sta_io0"           , false);
            __InitMsgs(value_groups, 10, "value__gpio_mr_io0"                , false);
            __InitMsgs(value_groups, 11, "value__gpio_set_io0"               , false);
            __InitMsgs(value_groups, 12, "value__gpio_dir_io0"               , false);
            __InitMsgs(value_groups, 13, "value__gpio_funct_io0"             , false);
            // The four FIFO values get four separate indices, so each is read with its own
            // message.
            __InitMsgs(value_groups, 14, "value__fifo0"                      , false);
            __InitMsgs(value_groups, 15, "value__fifo1"                      , false);
            __InitMsgs(value_groups, 16, "value__fifo2"                      , false);
            __InitMsgs(value_groups, 17, "value__fifo3"                      , false);
            __InitMsgs(value_groups, 18, "value__feature_select_afs"         , false);
            __InitMsgs(value_groups, 19, "value__etc_wait"                   , false);
            __InitMsgs(value_groups, 20, "value__cal_interval"               , false);
            __InitMsgs(value_groups, 21, "value__integration_time"           , false);
            // Index 22 is located through the f2a field, yet the properties on this index also
            // name hdc_u, hdc_c and hold; all four are read and written through this one pair of
            // messages.
            __InitMsgs(value_groups, 22, "value__ctrl_f2a"                   , false);
            __InitMsgs(value_groups, 23, "value__int_mask_eoc"               , false);
            __InitMsgs(value_groups, 24, "value__int_clr_eoc"                , false);
            __InitMsgs(value_groups, 25, "value__filter_period"              , false);
            __InitMsgs(value_groups, 26, "value__filter_threshold"           , false);
            __InitMsgs(value_groups, 27, "value__reference_delay"            , false);
            __InitMsgs(value_groups, 28, "value__tvr_0"                      , false);
            __InitMsgs(value_groups, 29, "value__tvr_1"                      , false);
            __InitMsgs(value_groups, 30, "value__tvr_2"                      , false);
            __InitMsgs(value_groups, 31, "value__tvr_3"                      , false);
            __InitMsgs(value_groups, 32, "value__tvr_4"                      , false);
            __InitMsgs(value_groups, 33, "value__tvr_5"                      , false);
            __InitMsgs(value_groups, 34, "value__tvr_6"                      , false);
            __InitMsgs(value_groups, 35, "value__tvr_7"                      , false);
            __InitMsgs(value_groups, 36, "value__evr"                        , false);
            __InitMsgs(value_groups, 37, "value__strength_threshold_0"       , false);
            __InitMsgs(value_groups, 38, "value__strength_threshold_1"       , false);
            __InitMsgs(value_groups, 39, "value__strength_threshold_2"       , false);
            __InitMsgs(value_groups, 40, "value__strength_threshold_3"       , false);
            __InitMsgs(value_groups, 41, "value__strength_threshold_4"       , false);
            __InitMsgs(value_groups, 42, "value__strength_threshold_5"       , false);
            __InitMsgs(value_groups, 43, "value__strength_threshold_6"       , false);
            __InitMsgs(value_groups, 44, "value__strength_threshold_7"       , false);
            __InitMsgs(value_groups, 45, "value__strength_0"                 , false);
            __InitMsgs(value_groups, 46, "value__strength_1"                 , false);
            __InitMsgs(value_groups, 47, "value__strength_2"                 , false);
            __InitMsgs(value_groups, 48, "value__strength_3"                 , false);
            __InitMsgs(value_groups, 49, "value__strength_4"                 , false);
            __InitMsgs(value_groups, 50, "value__strength_5"                 , false);
            __InitMsgs(value_groups, 51, "value__strength_6"                 , false);
            __InitMsgs(value_groups, 52, "value__strength_7"                 , false);
            __InitMsgs(value_groups, 53, "value__calibrated_impedance_0"     , false);
            __InitMsgs(value_groups, 54, "value__calibrated_impedance_1"     , false);
            __InitMsgs(value_groups, 55, "value__calibrated_impedance_2"     , false);
            __InitMsgs(value_groups, 56, "value__calibrated_impedance_3"     , false);
            __InitMsgs(value_groups, 57, "value__calibrated_impedance_4"     , false);
            __InitMsgs(value_groups, 58, "value__calibrated_impedance_5"     , false);
            __InitMsgs(value_groups, 59, "value__calibrated_impedance_6"     , false);
            __InitMsgs(value_groups, 60, "value__calibrated_impedance_7"     , false);
            __InitMsgs(value_groups, 61, "value__impedance_0"                , false);
            __InitMsgs(value_groups, 62, "value__impedance_1"                , false);
            __InitMsgs(value_groups, 63, "value__impedance_2"                , false);
            __InitMsgs(value_groups, 64, "value__impedance_3"                , false);
            __InitMsgs(value_groups, 65, "value__impedance_4"                , false);
            __InitMsgs(value_groups, 66, "value__impedance_5"                , false);
            __InitMsgs(value_groups, 67, "value__impedance_6"                , false);
            __InitMsgs(value_groups, 68, "value__impedance_7"                , false);
            // Index 69 is the last single-field read-only group before the PWM section.
            __InitMsgs(value_groups, 69, "value__tint_pending_eoc"           , false);
            // Indices 70 and 71 are the shared off-output and enable groups; 72 to 83 follow as
            // four channels of three groups each.
            __InitMsgs(value_groups, 70, "value__pwm_off_output_out0"        , false);
            __InitMsgs(value_groups, 71, "value__master_en_en0"              , false);
            __InitMsgs(value_groups, 72, "value__pwm_0_setup_brightness"     , false);
            __InitMsgs(value_groups, 73, "value__pwm_0_setup_ramp_mode"      , false);
            __InitMsgs(value_groups, 74, "value__pwm_ctrl_0_period_0"        , false);
            __InitMsgs(value_groups, 75, "value__pwm_1_setup_brightness"     , false);
            __InitMsgs(value_groups, 76, "value__pwm_1_setup_ramp_mode"      , false);
            __InitMsgs(value_groups, 77, "value__pwm_ctrl_1_period_0"        , false);
            __InitMsgs(value_groups, 78, "value__pwm_2_setup_brightness"     , false);
            __InitMsgs(value_groups, 79, "value__pwm_2_setup_ramp_mode"      , false);
            __InitMsgs(value_groups, 80, "value__pwm_ctrl_2_period_0"        , false);
            __InitMsgs(value_groups, 81, "value__pwm_3_setup_brightness"     , false);
            __InitMsgs(value_groups, 82, "value__pwm_3_setup_ramp_mode"      , false);
            // Index 83, the control group of channel 3, is the last slot filled; after this call
            // each of the 84 slots in both arrays holds a message, which the loop below relies on.
            __InitMsgs(value_groups, 83, "value__pwm_ctrl_3_period_0"        , false);

            // Every transmit message starts from its default data, so a field that was never set
            // is sent with its default value when a neighbouring field in the same group is
            // written. The loop assumes all 84 slots were filled above; a null slot would throw
            // here.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            { msg.SetDefaultData(); }
        }

        /// <summary>
        /// With auto flush on, the whole group for this index is sent at once. With it off, the
        /// index is only marked, so repeated writes to fields of one group turn into a single
        /// transfer at the next Flush.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            // The mode is checked on every write, so switching AutoFlush affects only writes made
            // afterwards. The message is sent as it stands after __SetValueUInt, so if the
            // transfer throws under auto flush the cache has still changed, and the next write to
            // the same group sends that value again.
            if (m_tx_auto_flush)
            { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
            else
            { m_tx_flush_needed[idx] = true; }
        }

        /// <summary>
        /// Every getter does a fresh bus transfer and then decodes the named field from the
        /// received group. Reading several fields of one group therefore costs one transfer per
        /// field, and reads never see values that were set but not yet flushed.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        { m_dorlenex_master.TransferData(m_msgs_rx[idx]); return m_msgs_rx[idx].get_DataAsUInt(id); }

        /// <summary>
        /// This only updates the cached transmit message; nothing reaches the chip until
        /// __TransferDataTx or Flush sends it. The value is taken as UInt32, and the typed setters
        /// cast enums to byte before passing them.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        { m_msgs_tx[idx].set_DataAsUInt(id, value); }

        #endregion Privates

        #region Public

        /// <summary>
        /// Sends every marked group once, in ascending index order rather than the order the writes
        /// were made, and clears each mark only after its transfer returns. If a transfer throws,
        /// that index and all later marked ones stay marked, so a later Flush sends them again.
        /// </summary>
        public void Flush()
        {
            // The loop scans all 84 marks on every call, even when none are set; only marked
            // indices cause a transfer, so a Flush with nothing pending sends nothing.
            for (int idx = 0; idx < m_tx_flush_needed.Length; ++idx)
            {
                // Order follows the index, not the write order: writing PWMCTRL0PERIOD0 (index 74)
                // and then PWM0SETUPTIMING (index 72) with auto flush off sends group 72 first and
                // group 74 second.
                if (m_tx_flush_needed[idx])
                {
                    // The group is sent as it stands now, so several sets to one field before
                    // Flush collapse into its last value: setting GPIOSETIO0 to 1 and then 0 sends
                    // only 0, in one transfer of group 11.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        /// <summary>
        /// Switching from off to on flushes pending writes immediately, so no marked group is left
        /// behind. Switching to off, or setting on while already on, changes nothing on the bus
        /// except for that same flush.
        /// </summary>
        public bool AutoFlush
        {
            // Returns the stored mode only; it does not report whether any marks are still
            // pending.
            get
            { return m_tx_auto_flush; }

            // Setting true runs Flush even when the mode was already true, so the call also sends
            // marks left over from an earlier Flush that threw.
            set
            {
                // The mode is stored before Flush runs; if Flush throws, auto flush is already on,
                // later writes go straight to the bus, and the remaining marks wait for another
                // Flush.
                m_tx_auto_flush = value;
                // Setting false skips Flush and leaves existing marks in place.
                if (m_tx_auto_flush)
                { Flush(); }
            }
        }

        #endregion Public

        #region Internals

        /// <summary>
        /// The map, master and address are set once in the constructor and never replaced.
        /// </summary>
        private DorlenexMap         m_dorlenex_map;
        /// <summary>
        /// Every transfer in this class, for reads, writes and Flush, goes through this master.
        /// </summary>
        private DorlenexMaster      m_dorlenex_master;
        /// <summary>
        /// Passed to the value-group lookup and to every message created in __InitMsgs.
        /// </summary>
        private I2cAddress     m_i2c_addr;

        /// <summary>
        /// Slot i is the write image for group i: it holds the last value set for each field, or
        /// the default from SetDefaultData, and is never refreshed from the chip because reads use
        /// m_msgs_rx. Writing one field after reading others from the chip therefore sends the
        /// cached values of those others, not the ones just read.
        /// </summary>
        private DorlenexMasterMessageTx[]   m_msgs_tx;
        /// <summary>
        /// Slot i is transferred by every getter on index i; each slot holds a separate receive
        /// message, as all __InitMsgs calls pass false for process_call.
        /// </summary>
        private DorlenexMasterMessage[]     m_msgs_rx;

        /// <summary>
        /// When false, setters only mark entries in m_tx_flush_needed; the marks persist until
        /// Flush runs, either directly or by turning auto flush back on.
        /// </summary>
        private bool             m_tx_auto_flush;
        /// <summary>
        /// Parallel to m_msgs_tx, one mark per group index: __TransferDataTx sets it when auto
        /// flush is off and Flush clears it after sending. Its length, 84, also bounds the Flush
        /// loop.
        /// </summary>
        private bool[]           m_tx_flush_needed;

        #endregion Internals
    }
}
