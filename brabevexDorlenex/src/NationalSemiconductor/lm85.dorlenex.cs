/*
 * Exposes the fields of one I2C address as typed properties backed by a DORLENEX file. The
 * constructor binds the file to the address, and __Init looks up 63 value groups in it, building
 * one transmit message and one receive message per slot. Each property names a slot and a field
 * id. A getter transfers the slot's receive message through the master and extracts that field. A
 * setter edits the slot's transmit buffer and either sends it at once or, while AutoFlush is off,
 * leaves it for Flush. Reads and writes use separate message objects, so values read never reach
 * the transmit buffers, and nested enums name the raw codes.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.NationalSemiconductor
{
    /// <summary>
    /// Each instance builds its own map and its own DorlenexMaster, so two instances never share
    /// slot messages or pending flags. The slot number a property passes must equal the index
    /// __Init gave to that property's group. If they differ, the property looks its field id up in
    /// another group's message.
    /// </summary>
    public class Lm85
    {
        #region Private

        /// <summary>
        /// Built in the constructor with one search directory and one address-to-file binding, then
        /// handed to the DorlenexMaster that does all the work.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every transfer goes through this master, both property reads and setter or Flush writes.
        /// Its GetValueGroups also supplies the groups from which all 63 slot messages are built.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Passed to GetValueGroups and to every message built in __InitMsgs, so all slots target
        /// the same address. It is only assigned in the constructor, so it cannot change after the
        /// slots are built.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per slot, indexed 0 to 62. It keeps the last value written to each
        /// field of the slot, starting from the DORLENEX defaults. It is what the setters edit and
        /// what __TransferDataTx and Flush send.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// One message per slot, used by the getters. It is typed as the base DorlenexMasterMessage
        /// so a slot could reuse its transmit message when __InitMsgs gets process_call true. Every
        /// call here passes false, so each slot has its own receive object.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// Starts true in the constructor. While true, each setter transfers its slot immediately.
        /// While false, a setter only marks the slot in m_tx_flush_needed.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, indexed like m_msgs_tx. A write made while auto flush is off sets the
        /// flag, and only Flush clears it, after that slot's transfer. Any number of writes to one
        /// slot while deferred therefore become a single transfer.
        /// </summary>
        private bool[] m_tx_flush_needed;
        
        #endregion

        /// <summary>
        /// The DORLENEX map must be set up with the directory and the file for this address before the
        /// DorlenexMaster is created from it. The address must be stored before __Init, because
        /// __InitMsgs builds messages with it.
        /// </summary>
        public Lm85(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A new map per instance keeps this address's file binding separate from any other
            // Lm85 object on the same board.
            m_dorlenex_map = new DorlenexMap();
            // The directory is added to the map's search list. "lm85.dorlenex" is then attached to this
            // one address only.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm85.dorlenex");
            // The board is only passed through to the master and is not stored here. The master
            // takes the map after the directory and file are registered, which is the order the
            // summary above requires.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Stored before __Init runs, because __Init passes it to GetValueGroups and to every
            // message it builds.
            m_i2c_addr = i2c_addr;
            // Writes start in immediate mode. To batch several setters into fewer transfers, set
            // AutoFlush to false, make the writes, then call Flush or set AutoFlush back to true.
            m_tx_auto_flush = true;
            // Runs last because it needs the master and the address set above. If any field id is
            // missing from the file, it throws, and the exception leaves the constructor, so no
            // partly built object is returned.
            __Init();
        }

        /// <summary>
        /// Read-only. It transfers slot 0, takes value__2_5_V as a uint and keeps the low byte
        /// before casting to TYPID25V0. For example, raw 192 reads as Value_2_500 and raw 255 as
        /// Value_3_320.
        /// </summary>
        public TYPID25V0 Property_25V
        {
            get { return (TYPID25V0)(byte)__GetValueUInt(0, "value__2_5_V"); }
        }

        /// <summary>
        /// This reading uses the id value__VCPP, while its limit properties use value__VCCP_ ids.
        /// Each spelling must match the DORLENEX file as written. The low byte is cast to
        /// TYPIDVCCP0, so raw 192 reads as Value_1000VCPP.
        /// </summary>
        public TYPIDVCCP0 VCPP
        {
            get { return (TYPIDVCCP0)(byte)__GetValueUInt(1, "value__VCPP"); }
        }

        /// <summary>
        /// Slot 2, field value__3_3_V, cast through byte to TYPID33V0. Raw 192 reads as
        /// Value_3_300, and raw 1 as Value_0_017.
        /// </summary>
        public TYPID33V0 Property_33V
        {
            get { return (TYPID33V0)(byte)__GetValueUInt(2, "value__3_3_V"); }
        }

        /// <summary>
        /// Slot 3 with TYPID5V0. Raw 96 reads as Value_2_500, and raw 192 as Value_5_000.
        /// </summary>
        public TYPID5V0 Property_5V
        {
            get { return (TYPID5V0)(byte)__GetValueUInt(3, "value__5_V"); }
        }

        /// <summary>
        /// Slot 4 with TYPID12V0, whose member names step 0.0625 per code. Raw 200 reads as
        /// Value_12_500.
        /// </summary>
        public TYPID12V0 Property_12V
        {
            get { return (TYPID12V0)(byte)__GetValueUInt(4, "value__12_V"); }
        }

        /// <summary>
        /// Read through __GetValueInt and narrowed to sbyte, so negative field values keep their
        /// sign. A value of -128 matches SensorError. Any other value, such as 45, comes back as an
        /// unnamed enum value, and casting the result to sbyte gives the number.
        /// </summary>
        public TYPIDPROCESSORZONE1TEMP0 ProcessorZone1Temp
        {
            get { return (TYPIDPROCESSORZONE1TEMP0)(sbyte)__GetValueInt(5, "value__Processor__Zone1__Temp"); }
        }

        /// <summary>
        /// Uses the same enum type as ProcessorZone1Temp. Only the slot (6) and the field id
        /// differ.
        /// </summary>
        public TYPIDPROCESSORZONE1TEMP0 ProcessorZone2Temp
        {
            get { return (TYPIDPROCESSORZONE1TEMP0)(sbyte)__GetValueInt(6, "value__Processor__Zone2__Temp"); }
        }

        /// <summary>
        /// Slot 7, same enum and same -128 check as the other zone readings.
        /// </summary>
        public TYPIDPROCESSORZONE1TEMP0 ProcessorZone3Temp
        {
            get { return (TYPIDPROCESSORZONE1TEMP0)(sbyte)__GetValueInt(7, "value__Processor__Zone3__Temp"); }
        }

        /// <summary>
        /// Slot 8 holds both this level field and value__Tach1. Each property transfers the slot
        /// again, so reading both costs two transfers, and the two values can come from different
        /// transfers. Only codes 1 and 3 are named. Codes 0 and 2 come back unnamed.
        /// </summary>
        public TYPIDTACH1LSB0 Tach1AccurateLevel
        {
            get { return (TYPIDTACH1LSB0)(byte)__GetValueUInt(8, "value__Tach1__Accurate_Level"); }
        }

        /// <summary>
        /// Divides the whole uint field by 90000.9000090001 in double arithmetic, with no byte cast
        /// first. For example, raw 45000 gives about 0.499995, and raw 0 gives 0.
        /// </summary>
        public double Tach1
        {
            get { return __GetValueUInt(8, "value__Tach1") / 90000.9000090001; }
        }

        /// <summary>
        /// Slot 9, same two-field layout as slot 8, so it is read with its own transfer.
        /// </summary>
        public TYPIDTACH1LSB0 Tach2AccurateLevel
        {
            get { return (TYPIDTACH1LSB0)(byte)__GetValueUInt(9, "value__Tach2__Accurate_Level"); }
        }

        /// <summary>
        /// Same scale as Tach1, on slot 9. Raw 9000 gives about 0.099999.
        /// </summary>
        public double Tach2
        {
            get { return __GetValueUInt(9, "value__Tach2") / 90000.9000090001; }
        }

        /// <summary>
        /// Slot 10 level field, with only codes 1 and 3 named.
        /// </summary>
        public TYPIDTACH1LSB0 Tach3AccurateLevel
        {
            get { return (TYPIDTACH1LSB0)(byte)__GetValueUInt(10, "value__Tach3__Accurate_Level"); }
        }

        /// <summary>
        /// Same division as the other tach readings, on slot 10.
        /// </summary>
        public double Tach3
        {
            get { return __GetValueUInt(10, "value__Tach3") / 90000.9000090001; }
        }

        /// <summary>
        /// Slot 11 level field, read with its own transfer.
        /// </summary>
        public TYPIDTACH1LSB0 Tach4AccurateLevel
        {
            get { return (TYPIDTACH1LSB0)(byte)__GetValueUInt(11, "value__Tach4__Accurate_Level"); }
        }

        /// <summary>
        /// Same division as the other tach readings, on slot 11.
        /// </summary>
        public double Tach4
        {
            get { return __GetValueUInt(11, "value__Tach4") / 90000.9000090001; }
        }

        /// <summary>
        /// Read and write on slot 12. The getter always transfers the receive message and never
        /// looks at the transmit buffer. After a write made with AutoFlush off, it does not show
        /// the pending value until Flush has sent it. Code 128 is named Value_50_20, and 255
        /// Value_100_00.
        /// </summary>
        public TYPIDFAN1CURRENTPWMDUTY0 Fan1CurrentPWMDuty
        {
            get { return (TYPIDFAN1CURRENTPWMDUTY0)(byte)__GetValueUInt(12, "value__Fan1_Current_PWM_Duty"); }
            // The enum is cast to byte and widened to uint, then stored in slot 12's transmit
            // buffer. __TransferDataTx then sends the slot or marks it pending.
            set { __SetValueUInt(12, "value__Fan1_Current_PWM_Duty", (byte)value); }
        }

        /// <summary>
        /// Slot 13 counterpart of Fan1CurrentPWMDuty, with the same enum and the same
        /// read-after-deferred-write behaviour.
        /// </summary>
        public TYPIDFAN1CURRENTPWMDUTY0 Fan2CurrentPWMDuty
        {
            get { return (TYPIDFAN1CURRENTPWMDUTY0)(byte)__GetValueUInt(13, "value__Fan2_Current_PWM_Duty"); }
            set { __SetValueUInt(13, "value__Fan2_Current_PWM_Duty", (byte)value); }
        }

        /// <summary>
        /// Slot 14 counterpart for the third fan output.
        /// </summary>
        public TYPIDFAN1CURRENTPWMDUTY0 Fan3CurrentPWMDuty
        {
            get { return (TYPIDFAN1CURRENTPWMDUTY0)(byte)__GetValueUInt(14, "value__Fan3_Current_PWM_Duty"); }
            set { __SetValueUInt(14, "value__Fan3_Current_PWM_Duty", (byte)value); }
        }

        /// <summary>
        /// A bare byte with no enum: slot 15's field reduced to its low byte.
        /// </summary>
        public byte CompanyID
        {
            get { return (byte)__GetValueUInt(15, "value__Company_ID"); }
        }

        /// <summary>
        /// Slot 16 was registered under value__Stepping_ID and also serves Version. Each of the two
        /// properties transfers the slot separately.
        /// </summary>
        public byte SteppingID
        {
            get { return (byte)__GetValueUInt(16, "value__Stepping_ID"); }
        }

        /// <summary>
        /// Read from the same slot 16 message as SteppingID, by its own field id, with its own
        /// transfer.
        /// </summary>
        public byte Version
        {
            get { return (byte)__GetValueUInt(16, "value__Version"); }
        }

        /// <summary>
        /// Slot 17 holds Start, LOCK, READY and OVRID, and the writable three share one transmit
        /// buffer. Setting Start also sends LOCK and OVRID as they stand in that buffer. That value
        /// is either the default or the last one set through this object, never a value read back.
        /// </summary>
        public TYPIDREADYLOCKSTARTOVERRIDE0 Start
        {
            get { return (TYPIDREADYLOCKSTARTOVERRIDE0)(byte)__GetValueUInt(17, "value__Start"); }
            set { __SetValueUInt(17, "value__Start", (byte)value); }
        }

        /// <summary>
        /// With AutoFlush off, setting LOCK and then a slot 21 limit sends slot 17 first when Flush
        /// runs. Flush walks slots in index order, not in the order the setters were called.
        /// </summary>
        public TYPIDREADYLOCKSTARTOVERRIDE1 LOCK
        {
            get { return (TYPIDREADYLOCKSTARTOVERRIDE1)(byte)__GetValueUInt(17, "value__LOCK"); }
            set { __SetValueUInt(17, "value__LOCK", (byte)value); }
        }

        /// <summary>
        /// Getter only. The field shares slot 17 with the writable bits but has no setter here.
        /// </summary>
        public TYPIDREADYLOCKSTARTOVERRIDE2 READY
        {
            get { return (TYPIDREADYLOCKSTARTOVERRIDE2)(byte)__GetValueUInt(17, "value__READY"); }
        }

        /// <summary>
        /// With AutoFlush on, each of Start, LOCK and OVRID triggers its own transfer of the whole
        /// of slot 17.
        /// </summary>
        public TYPIDREADYLOCKSTARTOVERRIDE3 OVRID
        {
            get { return (TYPIDREADYLOCKSTARTOVERRIDE3)(byte)__GetValueUInt(17, "value__OVRID"); }
            set { __SetValueUInt(17, "value__OVRID", (byte)value); }
        }

        /// <summary>
        /// Slot 18 is registered under value__2_5V_Error and also carries the other voltage error
        /// fields, the three zone limit fields and value__Error_in_Status_Register_2. Every
        /// property on it is read-only, and each read transfers the slot again.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER10 Property_25VError
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER10)(byte)__GetValueUInt(18, "value__2_5V_Error"); }
        }

        /// <summary>
        /// Shares TYPIDINTERRUPTSTATUSREGISTER10 with the other voltage error properties on slot
        /// 18. Only codes 0 and 1 are named.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER10 VCCPError
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER10)(byte)__GetValueUInt(18, "value__VCCP_Error"); }
        }

        /// <summary>
        /// Same enum and slot as the other slot 18 voltage error properties.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER10 Property_33VError
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER10)(byte)__GetValueUInt(18, "value__3_3V_Error"); }
        }

        /// <summary>
        /// Same enum and slot as the other slot 18 voltage error properties.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER10 Property_5VError
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER10)(byte)__GetValueUInt(18, "value__5V_Error"); }
        }

        /// <summary>
        /// Each zone limit property has its own two-value enum. A code above 1 would come back
        /// unnamed.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER14 Zone1LimitExceeded
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER14)(byte)__GetValueUInt(18, "value__Zone_1_Limit_Exceeded"); }
        }

        /// <summary>
        /// Slot 18, internal-sensor counterpart with its own two-value enum.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER15 Zone2LimitExceeded
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER15)(byte)__GetValueUInt(18, "value__Zone_2_Limit_Exceeded"); }
        }

        /// <summary>
        /// Slot 18, third zone counterpart with its own two-value enum.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER16 Zone3LimitExceeded
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER16)(byte)__GetValueUInt(18, "value__Zone_3_Limit_Exceeded"); }
        }

        /// <summary>
        /// Last of the slot 18 fields. Reading the slot 19 properties below needs separate
        /// transfers of slot 19.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER17 ErrorInStatusRegister2
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER17)(byte)__GetValueUInt(18, "value__Error_in_Status_Register_2"); }
        }

        /// <summary>
        /// Every property from here through RemoteDiode2Fault reads slot 19, which __Init
        /// registered under the id used in this getter.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER20 Property_12VError
        {
            // This field id has three underscores after "value", unlike the other ids. It must
            // match the DORLENEX file exactly, or __Init throws.
            get { return (TYPIDINTERRUPTSTATUSREGISTER20)(byte)__GetValueUInt(19, "value___12V_Error"); }
        }

        /// <summary>
        /// Each fan stall property has its own enum naming only codes 0 and 1. All four read slot
        /// 19.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER21 Fan1Stalled
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER21)(byte)__GetValueUInt(19, "value__Fan1_Stalled"); }
        }

        /// <summary>
        /// Slot 19, second fan, own two-value enum.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER22 Fan2Stalled
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER22)(byte)__GetValueUInt(19, "value__Fan2_Stalled"); }
        }

        /// <summary>
        /// Slot 19, third fan, own two-value enum.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER23 Fan3Stalled
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER23)(byte)__GetValueUInt(19, "value__Fan3_Stalled"); }
        }

        /// <summary>
        /// Slot 19, fourth fan. There is a fourth tach and stall field, but only three PWM fan
        /// outputs are exposed.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER24 Fan4Stalled
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER24)(byte)__GetValueUInt(19, "value__Fan4_Stalled"); }
        }

        /// <summary>
        /// Slot 19, read-only, two named codes.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER25 RemoteDiode1Fault
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER25)(byte)__GetValueUInt(19, "value__Remote_Diode_1_Fault"); }
        }

        /// <summary>
        /// Slot 19, read-only, with its own enum type.
        /// </summary>
        public TYPIDINTERRUPTSTATUSREGISTER26 RemoteDiode2Fault
        {
            get { return (TYPIDINTERRUPTSTATUSREGISTER26)(byte)__GetValueUInt(19, "value__Remote_Diode_2_Fault"); }
        }

        /// <summary>
        /// VID0 to VID4 all read slot 20 by their own ids and return bare bytes. Reading all five
        /// makes five transfers, so the bits can come from different transfers.
        /// </summary>
        public byte VID0
        {
            get { return (byte)__GetValueUInt(20, "value__VID0"); }
        }

        /// <summary>
        /// Slot 20, one more transfer per read.
        /// </summary>
        public byte VID1
        {
            get { return (byte)__GetValueUInt(20, "value__VID1"); }
        }

        /// <summary>
        /// Slot 20, one more transfer per read.
        /// </summary>
        public byte VID2
        {
            get { return (byte)__GetValueUInt(20, "value__VID2"); }
        }

        /// <summary>
        /// Slot 20, one more transfer per read.
        /// </summary>
        public byte VID3
        {
            get { return (byte)__GetValueUInt(20, "value__VID3"); }
        }

        /// <summary>
        /// Slot 20, one more transfer per read.
        /// </summary>
        public byte VID4
        {
            get { return (byte)__GetValueUInt(20, "value__VID4"); }
        }

        /// <summary>
        /// The low and high limits sit in separate slots, 21 and 22, so each write sends only its
        /// own slot. They use the same TYPID25V0 codes as the reading, so Value_2_500 is code 192
        /// on both sides.
        /// </summary>
        public TYPID25V0 Property_25VLowLimit
        {
            get { return (TYPID25V0)(byte)__GetValueUInt(21, "value__2_5_V_Low_Limit"); }
            set { __SetValueUInt(21, "value__2_5_V_Low_Limit", (byte)value); }
        }

        /// <summary>
        /// Slot 22, written and read like the low limit.
        /// </summary>
        public TYPID25V0 Property_25VHighLimit
        {
            get { return (TYPID25V0)(byte)__GetValueUInt(22, "value__2_5_V_High_Limit"); }
            set { __SetValueUInt(22, "value__2_5_V_High_Limit", (byte)value); }
        }

        /// <summary>
        /// Typed TYPIDVCCP0, the same enum as the VCPP reading, although the field ids are spelled
        /// differently.
        /// </summary>
        public TYPIDVCCP0 VCCPLowLimit
        {
            get { return (TYPIDVCCP0)(byte)__GetValueUInt(23, "value__VCCP_Low_Limit"); }
            set { __SetValueUInt(23, "value__VCCP_Low_Limit", (byte)value); }
        }

        /// <summary>
        /// Slot 24, same enum as the low limit.
        /// </summary>
        public TYPIDVCCP0 VCCPHighLimit
        {
            get { return (TYPIDVCCP0)(byte)__GetValueUInt(24, "value__VCCP_High_Limit"); }
            set { __SetValueUInt(24, "value__VCCP_High_Limit", (byte)value); }
        }

        /// <summary>
        /// Slots 25 and 26 hold the low and high limits for the TYPID33V0 reading.
        /// </summary>
        public TYPID33V0 Property_33VLowLimit
        {
            get { return (TYPID33V0)(byte)__GetValueUInt(25, "value__3_3_V_Low_Limit"); }
            set { __SetValueUInt(25, "value__3_3_V_Low_Limit", (byte)value); }
        }

        /// <summary>
        /// Slot 26, same codes as Property_33V, so a limit and a reading can be compared by their
        /// byte values.
        /// </summary>
        public TYPID33V0 Property_33VHighLimit
        {
            get { return (TYPID33V0)(byte)__GetValueUInt(26, "value__3_3_V_High_Limit"); }
            set { __SetValueUInt(26, "value__3_3_V_High_Limit", (byte)value); }
        }

        /// <summary>
        /// Slot 27 low limit with TYPID5V0 codes. Value_4_500 is code 173 here and in the reading.
        /// </summary>
        public TYPID5V0 Property_5VLowLimit
        {
            get { return (TYPID5V0)(byte)__GetValueUInt(27, "value__5_V_Low_Limit"); }
            set { __SetValueUInt(27, "value__5_V_Low_Limit", (byte)value); }
        }

        /// <summary>
        /// Slot 28 high limit with the same codes.
        /// </summary>
        public TYPID5V0 Property_5VHighLimit
        {
            get { return (TYPID5V0)(byte)__GetValueUInt(28, "value__5_V_High_Limit"); }
            set { __SetValueUInt(28, "value__5_V_High_Limit", (byte)value); }
        }

        /// <summary>
        /// Uses TYPID12VLOWLIMIT0, while Property_12V uses TYPID12V0. Both enums give each code the
        /// same name, so comparing a limit with the reading needs a cast through byte, for example
        /// (byte)limit &lt;= (byte)reading.
        /// </summary>
        public TYPID12VLOWLIMIT0 Property_12VLowLimit
        {
            get { return (TYPID12VLOWLIMIT0)(byte)__GetValueUInt(29, "value__12_V_Low_Limit"); }
            set { __SetValueUInt(29, "value__12_V_Low_Limit", (byte)value); }
        }

        /// <summary>
        /// Slot 30, also TYPID12VLOWLIMIT0 despite being the high limit.
        /// </summary>
        public TYPID12VLOWLIMIT0 Property_12VHighLimit
        {
            get { return (TYPID12VLOWLIMIT0)(byte)__GetValueUInt(30, "value__12_V_High_Limit"); }
            set { __SetValueUInt(30, "value__12_V_High_Limit", (byte)value); }
        }

        /// <summary>
        /// A bare sbyte with no enum. The getter narrows the int field to sbyte, and the setter's
        /// sbyte widens to int for set_DataAsInt, so setting -10 stores -10 in slot 31's buffer.
        /// </summary>
        public sbyte ProcessorZone1LowTemp
        {
            get { return (sbyte)__GetValueInt(31, "value__Processor__Zone1__Low_Temp"); }
            set { __SetValueInt(31, "value__Processor__Zone1__Low_Temp", value); }
        }

        /// <summary>
        /// Slot 32, signed like the low limit.
        /// </summary>
        public sbyte ProcessorZone1HighTemp
        {
            get { return (sbyte)__GetValueInt(32, "value__Processor__Zone1__High_Temp"); }
            set { __SetValueInt(32, "value__Processor__Zone1__High_Temp", value); }
        }

        /// <summary>
        /// Slots 33 and 34 hold the internal zone limits, signed bytes.
        /// </summary>
        public sbyte InternalZone2LowTemp
        {
            get { return (sbyte)__GetValueInt(33, "value__Internal__Zone2__Low_Temp"); }
            set { __SetValueInt(33, "value__Internal__Zone2__Low_Temp", value); }
        }

        /// <summary>
        /// Slot 34, signed byte.
        /// </summary>
        public sbyte InternalZone2HighTemp
        {
            get { return (sbyte)__GetValueInt(34, "value__Internal__Zone2__High_Temp"); }
            set { __SetValueInt(34, "value__Internal__Zone2__High_Temp", value); }
        }

        /// <summary>
        /// Slots 35 and 36 hold the remote zone 3 limits, signed bytes.
        /// </summary>
        public sbyte RemoteZone3LowTemp
        {
            get { return (sbyte)__GetValueInt(35, "value__Remote__Zone3__Low_Temp"); }
            set { __SetValueInt(35, "value__Remote__Zone3__Low_Temp", value); }
        }

        /// <summary>
        /// Slot 36, signed byte.
        /// </summary>
        public sbyte RemoteZone3HighTemp
        {
            get { return (sbyte)__GetValueInt(36, "value__Remote__Zone3__High_Temp"); }
            set { __SetValueInt(36, "value__Remote__Zone3__High_Temp", value); }
        }

        /// <summary>
        /// Slot 37 holds both the value__Tach1_Fan code and value__Tach1_Minimum. A write to either
        /// sends the slot with the other field as it stands in the transmit buffer.
        /// </summary>
        public TYPIDTACH1MINIMUMLSB0 Tach1Fan
        {
            get { return (TYPIDTACH1MINIMUMLSB0)(byte)__GetValueUInt(37, "value__Tach1_Fan"); }
            set { __SetValueUInt(37, "value__Tach1_Fan", (byte)value); }
        }

        /// <summary>
        /// The getter divides by 90000.9000090001. The setter multiplies by it and casts to uint,
        /// dropping the fraction. For example, writing 0.5 stores 45000 (from 45000.45), and
        /// reading that back gives about 0.499995, so a round trip does not return the exact
        /// double.
        /// </summary>
        public double Tach1Minimum
        {
            get { return __GetValueUInt(37, "value__Tach1_Minimum") / 90000.9000090001; }
            set { __SetValueUInt(37, "value__Tach1_Minimum", (uint)(value * 90000.9000090001)); }
        }

        /// <summary>
        /// Slot 38, with the same two-field layout as slot 37.
        /// </summary>
        public TYPIDTACH1MINIMUMLSB0 Tach2Fan
        {
            get { return (TYPIDTACH1MINIMUMLSB0)(byte)__GetValueUInt(38, "value__Tach2_Fan"); }
            set { __SetValueUInt(38, "value__Tach2_Fan", (byte)value); }
        }

        /// <summary>
        /// Same scale and truncation as Tach1Minimum, on slot 38.
        /// </summary>
        public double Tach2Minimum
        {
            get { return __GetValueUInt(38, "value__Tach2_Minimum") / 90000.9000090001; }
            set { __SetValueUInt(38, "value__Tach2_Minimum", (uint)(value * 90000.9000090001)); }
        }

        /// <summary>
        /// Slot 39, with the same two-field layout as slot 37.
        /// </summary>
        public TYPIDTACH1MINIMUMLSB0 Tach3Fan
        {
            get { return (TYPIDTACH1MINIMUMLSB0)(byte)__GetValueUInt(39, "value__Tach3_Fan"); }
            set { __SetValueUInt(39, "value__Tach3_Fan", (byte)value); }
        }

        /// <summary>
        /// Same scale and truncation as Tach1Minimum, on slot 39.
        /// </summary>
        public double Tach3Minimum
        {
            get { return __GetValueUInt(39, "value__Tach3_Minimum") / 90000.9000090001; }
            set { __SetValueUInt(39, "value__Tach3_Minimum", (uint)(value * 90000.9000090001)); }
        }

        /// <summary>
        /// Slot 40, with the same two-field layout as slot 37.
        /// </summary>
        public TYPIDTACH1MINIMUMLSB0 Tach4Fan
        {
            get { return (TYPIDTACH1MINIMUMLSB0)(byte)__GetValueUInt(40, "value__Tach4_Fan"); }
            set { __SetValueUInt(40, "value__Tach4_Fan", (byte)value); }
        }

        /// <summary>
        /// Same scale and truncation as Tach1Minimum, on slot 40.
        /// </summary>
        public double Tach4Minimum
        {
            get { return __GetValueUInt(40, "value__Tach4_Minimum") / 90000.9000090001; }
            set { __SetValueUInt(40, "value__Tach4_Minimum", (uint)(value * 90000.9000090001)); }
        }

        /// <summary>
        /// Slot 41 groups spin-up, PWM invert and zone for the first fan, and slots 42 and 43
        /// repeat that layout. The enum names eight codes, from Value_0 at 0 to Value_4000 at 7.
        /// </summary>
        public TYPIDFAN1CONFIGURATION0 Fan1SpinUp
        {
            get { return (TYPIDFAN1CONFIGURATION0)(byte)__GetValueUInt(41, "value__Fan1__Spin_Up"); }
            set { __SetValueUInt(41, "value__Fan1__Spin_Up", (byte)value); }
        }

        /// <summary>
        /// Two codes. Writing this resends the spin-up and zone codes held in the slot 41 buffer.
        /// </summary>
        public TYPIDFAN1CONFIGURATION1 Fan1PWMInvert
        {
            get { return (TYPIDFAN1CONFIGURATION1)(byte)__GetValueUInt(41, "value__Fan1__PWM_Invert"); }
            set { __SetValueUInt(41, "value__Fan1__PWM_Invert", (byte)value); }
        }

        /// <summary>
        /// All eight codes of TYPIDFAN1CONFIGURATION2 are named. For example, 3 is FanAlwaysOnFull
        /// and 7 is FanManuallyControlledTestMode.
        /// </summary>
        public TYPIDFAN1CONFIGURATION2 Fan1Zone
        {
            get { return (TYPIDFAN1CONFIGURATION2)(byte)__GetValueUInt(41, "value__Fan1__Zone_"); }
            // The field id ends in an underscore, and it must match the DORLENEX file exactly.
            set { __SetValueUInt(41, "value__Fan1__Zone_", (byte)value); }
        }

        /// <summary>
        /// Slot 42, same enum as Fan1SpinUp.
        /// </summary>
        public TYPIDFAN1CONFIGURATION0 Fan2SpinUp
        {
            get { return (TYPIDFAN1CONFIGURATION0)(byte)__GetValueUInt(42, "value__Fan2__Spin_Up"); }
            set { __SetValueUInt(42, "value__Fan2__Spin_Up", (byte)value); }
        }

        /// <summary>
        /// Slot 42, two codes.
        /// </summary>
        public TYPIDFAN1CONFIGURATION1 Fan2PWMInvert
        {
            get { return (TYPIDFAN1CONFIGURATION1)(byte)__GetValueUInt(42, "value__Fan2__PWM_Invert"); }
            set { __SetValueUInt(42, "value__Fan2__PWM_Invert", (byte)value); }
        }

        /// <summary>
        /// Slot 42, same zone enum as Fan1Zone. Its id also ends in an underscore.
        /// </summary>
        public TYPIDFAN1CONFIGURATION2 Fan2Zone
        {
            get { return (TYPIDFAN1CONFIGURATION2)(byte)__GetValueUInt(42, "value__Fan2__Zone_"); }
            set { __SetValueUInt(42, "value__Fan2__Zone_", (byte)value); }
        }

        /// <summary>
        /// Slot 43, same enum as Fan1SpinUp.
        /// </summary>
        public TYPIDFAN1CONFIGURATION0 Fan3SpinUp
        {
            get { return (TYPIDFAN1CONFIGURATION0)(byte)__GetValueUInt(43, "value__Fan3__Spin_Up"); }
            set { __SetValueUInt(43, "value__Fan3__Spin_Up", (byte)value); }
        }

        /// <summary>
        /// Slot 43, two codes.
        /// </summary>
        public TYPIDFAN1CONFIGURATION1 Fan3PWMInvert
        {
            get { return (TYPIDFAN1CONFIGURATION1)(byte)__GetValueUInt(43, "value__Fan3__PWM_Invert"); }
            set { __SetValueUInt(43, "value__Fan3__PWM_Invert", (byte)value); }
        }

        /// <summary>
        /// Slot 43, zone field whose id also ends in an underscore.
        /// </summary>
        public TYPIDFAN1CONFIGURATION2 Fan3Zone
        {
            get { return (TYPIDFAN1CONFIGURATION2)(byte)__GetValueUInt(43, "value__Fan3__Zone_"); }
            set { __SetValueUInt(43, "value__Fan3__Zone_", (byte)value); }
        }

        /// <summary>
        /// Slot 44 pairs this with Fan1RangeSelection. Codes 0 to 7 are named Value_10 to Value_94,
        /// which are not evenly spaced.
        /// </summary>
        public TYPIDFAN1RANGEFREQUENCY0 Fan1PWMFrequency
        {
            get { return (TYPIDFAN1RANGEFREQUENCY0)(byte)__GetValueUInt(44, "value__Fan1__PWM_Frequency"); }
            set { __SetValueUInt(44, "value__Fan1__PWM_Frequency", (byte)value); }
        }

        /// <summary>
        /// Sixteen codes whose names rise unevenly from Value_2 at 0 to Value_80 at 15. An
        /// underscore marks the decimal point, as in Value_13_33 at code 8.
        /// </summary>
        public TYPIDFAN1RANGEFREQUENCY1 Fan1RangeSelection
        {
            get { return (TYPIDFAN1RANGEFREQUENCY1)(byte)__GetValueUInt(44, "value__Fan1__Range_Selection"); }
            set { __SetValueUInt(44, "value__Fan1__Range_Selection", (byte)value); }
        }

        /// <summary>
        /// Slot 45, same layout as slot 44.
        /// </summary>
        public TYPIDFAN1RANGEFREQUENCY0 Fan2PWMFrequency
        {
            get { return (TYPIDFAN1RANGEFREQUENCY0)(byte)__GetValueUInt(45, "value__Fan2__PWM_Frequency"); }
            set { __SetValueUInt(45, "value__Fan2__PWM_Frequency", (byte)value); }
        }

        /// <summary>
        /// Slot 45 range field. Writing it resends the frequency code from the same buffer.
        /// </summary>
        public TYPIDFAN1RANGEFREQUENCY1 Fan2RangeSelection
        {
            get { return (TYPIDFAN1RANGEFREQUENCY1)(byte)__GetValueUInt(45, "value__Fan2__Range_Selection"); }
            set { __SetValueUInt(45, "value__Fan2__Range_Selection", (byte)value); }
        }

        /// <summary>
        /// Slot 46, same layout as slot 44.
        /// </summary>
        public TYPIDFAN1RANGEFREQUENCY0 Fan3PWMFrequency
        {
            get { return (TYPIDFAN1RANGEFREQUENCY0)(byte)__GetValueUInt(46, "value__Fan3__PWM_Frequency"); }
            set { __SetValueUInt(46, "value__Fan3__PWM_Frequency", (byte)value); }
        }

        /// <summary>
        /// Slot 46 range field.
        /// </summary>
        public TYPIDFAN1RANGEFREQUENCY1 Fan3RangeSelection
        {
            get { return (TYPIDFAN1RANGEFREQUENCY1)(byte)__GetValueUInt(46, "value__Fan3__Range_Selection"); }
            set { __SetValueUInt(46, "value__Fan3__Range_Selection", (byte)value); }
        }

        /// <summary>
        /// Slot 47 is registered under value__Spike_Smoothing_1 and also carries the zone 1 enable
        /// and the three _off fields. Writing any of these five sends all of them from the slot 47
        /// buffer. The names fall as codes rise, from Value_35 at 0 to Value_0_8 at 7.
        /// </summary>
        public TYPIDMINOFFZONE1SPSPIKESMOOTHING0 SpikeSmoothing1
        {
            get { return (TYPIDMINOFFZONE1SPSPIKESMOOTHING0)(byte)__GetValueUInt(47, "value__Spike_Smoothing_1"); }
            set { __SetValueUInt(47, "value__Spike_Smoothing_1", (byte)value); }
        }

        /// <summary>
        /// IDEnableDisable codes 0 and 1 in slot 47.
        /// </summary>
        public IDEnableDisable EnableTemperatureSmoothing1
        {
            get { return (IDEnableDisable)(byte)__GetValueUInt(47, "value__Enable_temperature_smoothing_1"); }
            set { __SetValueUInt(47, "value__Enable_temperature_smoothing_1", (byte)value); }
        }

        /// <summary>
        /// Slot 47, two named codes.
        /// </summary>
        public TYPIDMINOFFZONE1SPSPIKESMOOTHING2 SpikeSmoothing1Off
        {
            get { return (TYPIDMINOFFZONE1SPSPIKESMOOTHING2)(byte)__GetValueUInt(47, "value__Spike_Smoothing_1_off"); }
            set { __SetValueUInt(47, "value__Spike_Smoothing_1_off", (byte)value); }
        }

        /// <summary>
        /// Sits in slot 47 with the zone 1 fields, not in slot 48 with SpikeSmoothing2.
        /// </summary>
        public TYPIDMINOFFZONE1SPSPIKESMOOTHING2 SpikeSmoothing2Off
        {
            get { return (TYPIDMINOFFZONE1SPSPIKESMOOTHING2)(byte)__GetValueUInt(47, "value__Spike_Smoothing_2_off"); }
            set { __SetValueUInt(47, "value__Spike_Smoothing_2_off", (byte)value); }
        }

        /// <summary>
        /// Also in slot 47, while SpikeSmoothing3 itself is in slot 48.
        /// </summary>
        public TYPIDMINOFFZONE1SPSPIKESMOOTHING2 SpikeSmoothing3Off
        {
            get { return (TYPIDMINOFFZONE1SPSPIKESMOOTHING2)(byte)__GetValueUInt(47, "value__Spike_Smoothing_3_off"); }
            set { __SetValueUInt(47, "value__Spike_Smoothing_3_off", (byte)value); }
        }

        /// <summary>
        /// Slot 48 is registered under value__Spike_Smoothing_3 and holds the zone 2 and zone 3
        /// smoothing and enable fields.
        /// </summary>
        public TYPIDMINOFFZONE1SPSPIKESMOOTHING0 SpikeSmoothing3
        {
            get { return (TYPIDMINOFFZONE1SPSPIKESMOOTHING0)(byte)__GetValueUInt(48, "value__Spike_Smoothing_3"); }
            set { __SetValueUInt(48, "value__Spike_Smoothing_3", (byte)value); }
        }

        /// <summary>
        /// Slot 48, IDEnableDisable.
        /// </summary>
        public IDEnableDisable EnableTemperatureSmoothing3
        {
            get { return (IDEnableDisable)(byte)__GetValueUInt(48, "value__Enable_temperature_smoothing_3"); }
            set { __SetValueUInt(48, "value__Enable_temperature_smoothing_3", (byte)value); }
        }

        /// <summary>
        /// Slot 48, same eight-code enum as SpikeSmoothing1.
        /// </summary>
        public TYPIDMINOFFZONE1SPSPIKESMOOTHING0 SpikeSmoothing2
        {
            get { return (TYPIDMINOFFZONE1SPSPIKESMOOTHING0)(byte)__GetValueUInt(48, "value__Spike_Smoothing_2"); }
            set { __SetValueUInt(48, "value__Spike_Smoothing_2", (byte)value); }
        }

        /// <summary>
        /// Slot 48, IDEnableDisable.
        /// </summary>
        public IDEnableDisable EnableTemperatureSmoothing2
        {
            get { return (IDEnableDisable)(byte)__GetValueUInt(48, "value__Enable_temperature_smoothing_2"); }
            set { __SetValueUInt(48, "value__Enable_temperature_smoothing_2", (byte)value); }
        }

        /// <summary>
        /// Uses the same duty enum as the current-duty properties, so code 64 is named Value_25_10
        /// in both.
        /// </summary>
        public TYPIDFAN1CURRENTPWMDUTY0 Fan1PWMMinimum
        {
            get { return (TYPIDFAN1CURRENTPWMDUTY0)(byte)__GetValueUInt(49, "value__Fan1_PWM_Minimum"); }
            set { __SetValueUInt(49, "value__Fan1_PWM_Minimum", (byte)value); }
        }

        /// <summary>
        /// Slot 50, same duty enum.
        /// </summary>
        public TYPIDFAN1CURRENTPWMDUTY0 Fan2PWMMinimum
        {
            get { return (TYPIDFAN1CURRENTPWMDUTY0)(byte)__GetValueUInt(50, "value__Fan2_PWM_Minimum"); }
            set { __SetValueUInt(50, "value__Fan2_PWM_Minimum", (byte)value); }
        }

        /// <summary>
        /// Slot 51, same duty enum.
        /// </summary>
        public TYPIDFAN1CURRENTPWMDUTY0 Fan3PWMMinimum
        {
            get { return (TYPIDFAN1CURRENTPWMDUTY0)(byte)__GetValueUInt(51, "value__Fan3_PWM_Minimum"); }
            set { __SetValueUInt(51, "value__Fan3_PWM_Minimum", (byte)value); }
        }

        /// <summary>
        /// Signed byte in slot 52, read and written through the int helpers.
        /// </summary>
        public sbyte Zone1FanTempLimit
        {
            get { return (sbyte)__GetValueInt(52, "value__Zone1_Fan_Temp_Limit"); }
            set { __SetValueInt(52, "value__Zone1_Fan_Temp_Limit", value); }
        }

        /// <summary>
        /// Slot 53, signed byte.
        /// </summary>
        public sbyte Zone2FanTempLimit
        {
            get { return (sbyte)__GetValueInt(53, "value__Zone2_Fan_Temp_Limit"); }
            set { __SetValueInt(53, "value__Zone2_Fan_Temp_Limit", value); }
        }

        /// <summary>
        /// Slot 54, signed byte.
        /// </summary>
        public sbyte Zone3FanTempLimit
        {
            get { return (sbyte)__GetValueInt(54, "value__Zone3_Fan_Temp_Limit"); }
            set { __SetValueInt(54, "value__Zone3_Fan_Temp_Limit", value); }
        }

        /// <summary>
        /// Slots 55 to 57 hold the three absolute limits as signed bytes.
        /// </summary>
        public sbyte Zone1TempAbsoluteLimit
        {
            get { return (sbyte)__GetValueInt(55, "value__Zone1_Temp_Absolute_Limit"); }
            set { __SetValueInt(55, "value__Zone1_Temp_Absolute_Limit", value); }
        }

        /// <summary>
        /// Slot 56, signed byte.
        /// </summary>
        public sbyte Zone2TempAbsoluteLimit
        {
            get { return (sbyte)__GetValueInt(56, "value__Zone2_Temp_Absolute_Limit"); }
            set { __SetValueInt(56, "value__Zone2_Temp_Absolute_Limit", value); }
        }

        /// <summary>
        /// Slot 57, signed byte.
        /// </summary>
        public sbyte Zone3TempAbsoluteLimit
        {
            get { return (sbyte)__GetValueInt(57, "value__Zone3_Temp_Absolute_Limit"); }
            set { __SetValueInt(57, "value__Zone3_Temp_Absolute_Limit", value); }
        }

        /// <summary>
        /// Zone2 and Zone1 both live in slot 58, which __Init registered under value__Zone_2.
        /// Writing one resends the other from the buffer. The byte value widens to uint without a
        /// cast.
        /// </summary>
        public byte Zone2
        {
            get { return (byte)__GetValueUInt(58, "value__Zone_2"); }
            set { __SetValueUInt(58, "value__Zone_2", value); }
        }

        /// <summary>
        /// Shares slot 58 with Zone2.
        /// </summary>
        public byte Zone1
        {
            get { return (byte)__GetValueUInt(58, "value__Zone_1"); }
            set { __SetValueUInt(58, "value__Zone_1", value); }
        }

        /// <summary>
        /// Slot 59 serves only this field.
        /// </summary>
        public byte Zone3
        {
            get { return (byte)__GetValueUInt(59, "value__Zone_3"); }
            set { __SetValueUInt(59, "value__Zone_3", value); }
        }

        /// <summary>
        /// Slot 60, two named codes.
        /// </summary>
        public TYPIDXORTESTTREEENABLE0 XEN
        {
            get { return (TYPIDXORTESTTREEENABLE0)(byte)__GetValueUInt(60, "value__XEN"); }
            set { __SetValueUInt(60, "value__XEN", (byte)value); }
        }

        /// <summary>
        /// Slot 61 holds the modes for Tach1, Tach2 and the shared Tach3_4 field. A write to any of
        /// them sends all three from the buffer.
        /// </summary>
        public TYPIDTACHMONITORMODE0 MonitorModeTach1
        {
            get { return (TYPIDTACHMONITORMODE0)(byte)__GetValueUInt(61, "value__Monitor_Mode__Tach1"); }
            set { __SetValueUInt(61, "value__Monitor_Mode__Tach1", (byte)value); }
        }

        /// <summary>
        /// Slot 61, same four-code enum.
        /// </summary>
        public TYPIDTACHMONITORMODE0 MonitorModeTach2
        {
            get { return (TYPIDTACHMONITORMODE0)(byte)__GetValueUInt(61, "value__Monitor_Mode__Tach2"); }
            set { __SetValueUInt(61, "value__Monitor_Mode__Tach2", (byte)value); }
        }

        /// <summary>
        /// One field covers both the third and fourth tach inputs.
        /// </summary>
        public TYPIDTACHMONITORMODE0 MonitorModeTach34
        {
            get { return (TYPIDTACHMONITORMODE0)(byte)__GetValueUInt(61, "value__Monitor_Mode__Tach3_4"); }
            set { __SetValueUInt(61, "value__Monitor_Mode__Tach3_4", (byte)value); }
        }

        /// <summary>
        /// Slot 62 holds the spin-up modes of all three PWM outputs in one group.
        /// </summary>
        public TYPIDFANSPINUPMODE0 PWM1SpinUpMode
        {
            get { return (TYPIDFANSPINUPMODE0)(byte)__GetValueUInt(62, "value__PWM1_spin_up_mode"); }
            set { __SetValueUInt(62, "value__PWM1_spin_up_mode", (byte)value); }
        }

        /// <summary>
        /// Slot 62, two named codes.
        /// </summary>
        public TYPIDFANSPINUPMODE0 PWM2SpinUpMode
        {
            get { return (TYPIDFANSPINUPMODE0)(byte)__GetValueUInt(62, "value__PWM2_spin_up_mode"); }
            set { __SetValueUInt(62, "value__PWM2_spin_up_mode", (byte)value); }
        }

        /// <summary>
        /// Slot 62, two named codes.
        /// </summary>
        public TYPIDFANSPINUPMODE0 PWM3SpinUpMode
        {
            get { return (TYPIDFANSPINUPMODE0)(byte)__GetValueUInt(62, "value__PWM3_spin_up_mode"); }
            set { __SetValueUInt(62, "value__PWM3_spin_up_mode", (byte)value); }
        }

        /// <summary>
        /// Fills slot idx of both message arrays from the value group named by id. It must run for
        /// every index before any property is used, because properties index the arrays directly
        /// and an unfilled slot stays null.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById yields -1 when the id is absent. Any other result is used directly as
            // an index into value_groups.
            int group_idx = value_groups.FindIndexById(id);
            // A missing group id means the loaded DORLENEX file does not match the field list this
            // class was built for, so construction stops here rather than leaving a null slot that
            // would fail later on first access.
            if (group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Both messages take the same address and the same group object, so a slot's transmit
            // and receive sides describe the same set of fields.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[group_idx]);
            // process_call chooses between a separate receive message and reading through the
            // transmit message itself. Every call in __Init passes false.
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[group_idx]);
            }
            else
            {
                // In this branch m_msgs_rx[idx] and m_msgs_tx[idx] are one object.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Builds all slots in one pass. It fetches the groups for this address, sizes the three
        /// arrays, registers each slot by one field id, and then loads defaults into every transmit
        /// buffer. Adding a slot means raising 63 in all three allocations, adding an __InitMsgs
        /// call with the next index, and pointing the new property at that index.
        /// </summary>
        private void __Init()
        {
            // Value groups come from the DORLENEX file set in the constructor, so that file must
            // already be registered for this address before this runs.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays must have the same length, because Flush loops over
            // m_tx_flush_needed.Length and uses the same index into m_msgs_tx.
            m_msgs_tx = new DorlenexMasterMessageTx[63];
            m_msgs_rx = new DorlenexMasterMessage[63];
            m_tx_flush_needed = new bool[63];
            // Each slot is registered by one of its field ids, and the other fields of that slot
            // are reached through the same message by their own ids. For example, slot 17 is
            // registered as value__Start and also serves LOCK, READY and OVRID.
            __InitMsgs(value_groups, 0, "value__2_5_V", false);
            __InitMsgs(value_groups, 1, "value__VCPP", false);
            __InitMsgs(value_groups, 2, "value__3_3_V", false);
            __InitMsgs(value_groups, 3, "value__5_V", false);
            __InitMsgs(value_groups, 4, "value__12_V", false);
            __InitMsgs(value_groups, 5, "value__Processor__Zone1__Temp", false);
            __InitMsgs(value_groups, 6, "value__Processor__Zone2__Temp", false);
            __InitMsgs(value_groups, 7, "value__Processor__Zone3__Temp", false);
            __InitMsgs(value_groups, 8, "value__Tach1__Accurate_Level", false);
            __InitMsgs(value_groups, 9, "value__Tach2__Accurate_Level", false);
            __InitMsgs(value_groups, 10, "value__Tach3__Accurate_Level", false);
            __InitMsgs(value_groups, 11, "value__Tach4__Accurate_Level", false);
            __InitMsgs(value_groups, 12, "value__Fan1_Current_PWM_Duty", false);
            __InitMsgs(value_groups, 13, "value__Fan2_Current_PWM_Duty", false);
            __InitMsgs(value_groups, 14, "value__Fan3_Current_PWM_Duty", false);
            __InitMsgs(value_groups, 15, "value__Company_ID", false);
            __InitMsgs(value_groups, 16, "value__Stepping_ID", false);
            __InitMsgs(value_groups, 17, "value__Start", false);
            __InitMsgs(value_groups, 18, "value__2_5V_Error", false);
            __InitMsgs(value_groups, 19, "value___12V_Error", false);
            __InitMsgs(value_groups, 20, "value__VID0", false);
            __InitMsgs(value_groups, 21, "value__2_5_V_Low_Limit", false);
            __InitMsgs(value_groups, 22, "value__2_5_V_High_Limit", false);
            __InitMsgs(value_groups, 23, "value__VCCP_Low_Limit", false);
            __InitMsgs(value_groups, 24, "value__VCCP_High_Limit", false);
            __InitMsgs(value_groups, 25, "value__3_3_V_Low_Limit", false);
            __InitMsgs(value_groups, 26, "value__3_3_V_High_Limit", false);
            __InitMsgs(value_groups, 27, "value__5_V_Low_Limit", false);
            __InitMsgs(value_groups, 28, "value__5_V_High_Limit", false);
            __InitMsgs(value_groups, 29, "value__12_V_Low_Limit", false);
            __InitMsgs(value_groups, 30, "value__12_V_High_Limit", false);
            __InitMsgs(value_groups, 31, "value__Processor__Zone1__Low_Temp", false);
            __InitMsgs(value_groups, 32, "value__Processor__Zone1__High_Temp", false);
            __InitMsgs(value_groups, 33, "value__Internal__Zone2__Low_Temp", false);
            __InitMsgs(value_groups, 34, "value__Internal__Zone2__High_Temp", false);
            __InitMsgs(value_groups, 35, "value__Remote__Zone3__Low_Temp", false);
            __InitMsgs(value_groups, 36, "value__Remote__Zone3__High_Temp", false);
            __InitMsgs(value_groups, 37, "value__Tach1_Fan", false);
            __InitMsgs(value_groups, 38, "value__Tach2_Fan", false);
            __InitMsgs(value_groups, 39, "value__Tach3_Fan", false);
            __InitMsgs(value_groups, 40, "value__Tach4_Fan", false);
            __InitMsgs(value_groups, 41, "value__Fan1__Spin_Up", false);
            __InitMsgs(value_groups, 42, "value__Fan2__Spin_Up", false);
            __InitMsgs(value_groups, 43, "value__Fan3__Spin_Up", false);
            __InitMsgs(value_groups, 44, "value__Fan1__PWM_Frequency", false);
            __InitMsgs(value_groups, 45, "value__Fan2__PWM_Frequency", false);
            __InitMsgs(value_groups, 46, "value__Fan3__PWM_Frequency", false);
            __InitMsgs(value_groups, 47, "value__Spike_Smoothing_1", false);
            // Slot 48 is registered under the zone 3 field, although its properties also include
            // the zone 2 smoothing fields.
            __InitMsgs(value_groups, 48, "value__Spike_Smoothing_3", false);
            __InitMsgs(value_groups, 49, "value__Fan1_PWM_Minimum", false);
            __InitMsgs(value_groups, 50, "value__Fan2_PWM_Minimum", false);
            __InitMsgs(value_groups, 51, "value__Fan3_PWM_Minimum", false);
            __InitMsgs(value_groups, 52, "value__Zone1_Fan_Temp_Limit", false);
            __InitMsgs(value_groups, 53, "value__Zone2_Fan_Temp_Limit", false);
            __InitMsgs(value_groups, 54, "value__Zone3_Fan_Temp_Limit", false);
            __InitMsgs(value_groups, 55, "value__Zone1_Temp_Absolute_Limit", false);
            __InitMsgs(value_groups, 56, "value__Zone2_Temp_Absolute_Limit", false);
            __InitMsgs(value_groups, 57, "value__Zone3_Temp_Absolute_Limit", false);
            // Slot 58 serves both Zone_2 and Zone_1, while slot 59 serves only Zone_3.
            __InitMsgs(value_groups, 58, "value__Zone_2", false);
            __InitMsgs(value_groups, 59, "value__Zone_3", false);
            __InitMsgs(value_groups, 60, "value__XEN", false);
            __InitMsgs(value_groups, 61, "value__Monitor_Mode__Tach1", false);
            // Indices 0 to 62 are each assigned once above, so the default loop below never meets
            // a null slot.
            __InitMsgs(value_groups, 62, "value__PWM1_spin_up_mode", false);
            // Transmit buffers start from the DORLENEX defaults. Fields that are never set through a
            // property still go out with these defaults whenever another field in the same slot is
            // written.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }

        /// <summary>
        /// Chooses, per write, between sending the slot now and deferring it. A deferred slot goes
        /// out later through Flush, called directly or through the AutoFlush setter.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // Sends the whole slot message, so the slot's other fields go along with the one
                // just set.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Setting an already-true flag changes nothing. Three writes to slot 41 while
                // deferred leave one flag and one later transfer, which carries the last value of
                // each of the three fields.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Transfers the receive message first so the field comes from a fresh transfer, then
        /// extracts the named field as uint. If the transfer throws, the exception leaves the
        /// getter and no value is returned.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id selects one field within the slot's group, so several properties can share
            // one index.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Updates only the transmit buffer, then hands off to __TransferDataTx. A getter called
        /// next reads the receive message, not this buffer.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Signed counterpart of __GetValueUInt. The temperature and temperature-limit properties
        /// use it and narrow the result to sbyte.
        /// </summary>
        private int __GetValueInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }

        /// <summary>
        /// Signed counterpart of __SetValueUInt. Callers pass sbyte values widened to int.
        /// </summary>
        private void __SetValueInt(int idx, string id, int value)
        {
            m_msgs_tx[idx].set_DataAsInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Walks every slot in index order and transfers only the marked ones. With nothing marked,
        /// it makes no transfers. If a transfer throws, that slot and every later marked slot keep
        /// their flags, while earlier slots are already cleared, so a second Flush sends only what
        /// is left.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Cleared after the transfer rather than before, so a transfer that throws
                    // leaves its slot pending.
                    m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Setting false only stops immediate sends, and existing buffers stay as they are. Setting
        /// true stores the flag and then flushes, so pending slots go out and every later setter
        /// sends at once.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Only a switch to true flushes. Setting true while already true still calls
                // Flush, which does nothing when no slot is marked.
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }

        /// <summary>
        /// Two codes, used by the temperature smoothing enable fields in slots 47 and 48.
        /// </summary>
        public enum IDEnableDisable : byte
        {
            Disabled = 0,
            Enabled = 1,
        }

        /// <summary>
        /// Names all 256 byte codes. Each name is the code times 0.0625, rounded to three places,
        /// with underscores for the decimal point. For example, code 3 is Value_0_188 (0.1875) and
        /// 192 is Value_12_000.
        /// </summary>
        public enum TYPID12V0 : byte
        {
            Value_0_000 = 0,
            Value_0_063 = 1,
            Value_0_125 = 2,
            Value_0_188 = 3,
            Value_0_250 = 4,
            Value_0_313 = 5,
            Value_0_375 = 6,
            Value_0_438 = 7,
            Value_0_500 = 8,
            Value_0_563 = 9,
            Value_0_625 = 10,
            Value_0_688 = 11,
            Value_0_750 = 12,
            Value_0_813 = 13,
            Value_0_875 = 14,
            Value_0_938 = 15,
            Value_1_000 = 16,
            Value_1_063 = 17,
            Value_1_125 = 18,
            Value_1_188 = 19,
            Value_1_250 = 20,
            Value_1_313 = 21,
            Value_1_375 = 22,
            Value_1_438 = 23,
            Value_1_500 = 24,
            Value_1_563 = 25,
            Value_1_625 = 26,
            Value_1_688 = 27,
            Value_1_750 = 28,
            Value_1_813 = 29,
            Value_1_875 = 30,
            Value_1_938 = 31,
            Value_2_000 = 32,
            Value_2_063 = 33,
            Value_2_125 = 34,
            Value_2_188 = 35,
            Value_2_250 = 36,
            Value_2_313 = 37,
            Value_2_375 = 38,
            Value_2_438 = 39,
            Value_2_500 = 40,
            Value_2_563 = 41,
            Value_2_625 = 42,
            Value_2_688 = 43,
            Value_2_750 = 44,
            Value_2_813 = 45,
            Value_2_875 = 46,
            Value_2_938 = 47,
            Value_3_000 = 48,
            Value_3_063 = 49,
            Value_3_125 = 50,
            Value_3_188 = 51,
            Value_3_250 = 52,
            Value_3_313 = 53,
            Value_3_375 = 54,
            Value_3_438 = 55,
            Value_3_500 = 56,
            Value_3_563 = 57,
            Value_3_625 = 58,
            Value_3_688 = 59,
            Value_3_750 = 60,
            Value_3_813 = 61,
            Value_3_875 = 62,
            Value_3_938 = 63,
            Value_4_000 = 64,
            Value_4_063 = 65,
            Value_4_125 = 66,
            Value_4_188 = 67,
            Value_4_250 = 68,
            Value_4_313 = 69,
            Value_4_375 = 70,
            Value_4_438 = 71,
            Value_4_500 = 72,
            Value_4_563 = 73,
            Value_4_625 = 74,
            Value_4_688 = 75,
            Value_4_750 = 76,
            Value_4_813 = 77,
            Value_4_875 = 78,
            Value_4_938 = 79,
            Value_5_000 = 80,
            Value_5_063 = 81,
            Value_5_125 = 82,
            Value_5_188 = 83,
            Value_5_250 = 84,
            Value_5_313 = 85,
            Value_5_375 = 86,
            Value_5_438 = 87,
            Value_5_500 = 88,
            Value_5_563 = 89,
            Value_5_625 = 90,
            Value_5_688 = 91,
            Value_5_750 = 92,
            Value_5_813 = 93,
            Value_5_875 = 94,
            Value_5_938 = 95,
            Value_6_000 = 96,
            Value_6_063 = 97,
            Value_6_125 = 98,
            Value_6_188 = 99,
            Value_6_250 = 100,
            Value_6_313 = 101,
            Value_6_375 = 102,
            Value_6_438 = 103,
            Value_6_500 = 104,
            Value_6_563 = 105,
            Value_6_625 = 106,
            Value_6_688 = 107,
            Value_6_750 = 108,
            Value_6_813 = 109,
            Value_6_875 = 110,
            Value_6_938 = 111,
            Value_7_000 = 112,
            Value_7_063 = 113,
            Value_7_125 = 114,
            Value_7_188 = 115,
            Value_7_250 = 116,
            Value_7_313 = 117,
            Value_7_375 = 118,
            Value_7_438 = 119,
            Value_7_500 = 120,
            Value_7_563 = 121,
            Value_7_625 = 122,
            Value_7_688 = 123,
            Value_7_750 = 124,
            Value_7_813 = 125,
            Value_7_875 = 126,
            Value_7_938 = 127,
            Value_8_000 = 128,
            Value_8_063 = 129,
            Value_8_125 = 130,
            Value_8_188 = 131,
            Value_8_250 = 132,
            Value_8_313 = 133,
            Value_8_375 = 134,
            Value_8_438 = 135,
            Value_8_500 = 136,
            Value_8_563 = 137,
            Value_8_625 = 138,
            Value_8_688 = 139,
            Value_8_750 = 140,
            Value_8_813 = 141,
            Value_8_875 = 142,
            Value_8_938 = 143,
            Value_9_000 = 144,
            Value_9_063 = 145,
            Value_9_125 = 146,
            Value_9_188 = 147,
            Value_9_250 = 148,
            Value_9_313 = 149,
            Value_9_375 = 150,
            Value_9_438 = 151,
            Value_9_500 = 152,
            Value_9_563 = 153,
            Value_9_625 = 154,
            Value_9_688 = 155,
            Value_9_750 = 156,
            Value_9_813 = 157,
            Value_9_875 = 158,
            Value_9_938 = 159,
            Value_10_000 = 160,
            Value_10_063 = 161,
            Value_10_125 = 162,
            Value_10_188 = 163,
            Value_10_250 = 164,
            Value_10_313 = 165,
            Value_10_375 = 166,
            Value_10_438 = 167,
            Value_10_500 = 168,
            Value_10_563 = 169,
            Value_10_625 = 170,
            Value_10_688 = 171,
            Value_10_750 = 172,
            Value_10_813 = 173,
            Value_10_875 = 174,
            Value_10_938 = 175,
            Value_11_000 = 176,
            Value_11_063 = 177,
            Value_11_125 = 178,
            Value_11_188 = 179,
            Value_11_250 = 180,
            Value_11_313 = 181,
            Value_11_375 = 182,
            Value_11_438 = 183,
            Value_11_500 = 184,
            Value_11_563 = 185,
            Value_11_625 = 186,
            Value_11_688 = 187,
            Value_11_750 = 188,
            Value_11_813 = 189,
            Value_11_875 = 190,
            Value_11_938 = 191,
            Value_12_000 = 192,
            Value_12_063 = 193,
            Value_12_125 = 194,
            Value_12_188 = 195,
            Value_12_250 = 196,
            Value_12_313 = 197,
            Value_12_375 = 198,
            Value_12_438 = 199,
            Value_12_500 = 200,
            Value_12_563 = 201,
            Value_12_625 = 202,
            Value_12_688 = 203,
            Value_12_750 = 204,
            Value_12_813 = 205,
            Value_12_875 = 206,
            Value_12_938 = 207,
            Value_13_000 = 208,
            Value_13_063 = 209,
            Value_13_125 = 210,
            Value_13_188 = 211,
            Value_13_250 = 212,
            Value_13_313 = 213,
            Value_13_375 = 214,
            Value_13_438 = 215,
            Value_13_500 = 216,
            Value_13_563 = 217,
            Value_13_625 = 218,
            Value_13_688 = 219,
            Value_13_750 = 220,
            Value_13_813 = 221,
            Value_13_875 = 222,
            Value_13_938 = 223,
            Value_14_000 = 224,
            Value_14_063 = 225,
            Value_14_125 = 226,
            Value_14_188 = 227,
            Value_14_250 = 228,
            Value_14_313 = 229,
            Value_14_375 = 230,
            Value_14_438 = 231,
            Value_14_500 = 232,
            Value_14_563 = 233,
            Value_14_625 = 234,
            Value_14_688 = 235,
            Value_14_750 = 236,
            Value_14_813 = 237,
            Value_14_875 = 238,
            Value_14_938 = 239,
            Value_15_000 = 240,
            Value_15_063 = 241,
            Value_15_125 = 242,
            Value_15_188 = 243,
            Value_15_250 = 244,
            Value_15_313 = 245,
            Value_15_375 = 246,
            Value_15_438 = 247,
            Value_15_500 = 248,
            Value_15_563 = 249,
            Value_15_625 = 250,
            Value_15_688 = 251,
            Value_15_750 = 252,
            Value_15_813 = 253,
            Value_15_875 = 254,
            Value_15_938 = 255,
        }

        /// <summary>
        /// Same codes and names as TYPID12V0, member for member. Only the two 12 V limit properties
        /// use it.
        /// </summary>
        public enum TYPID12VLOWLIMIT0 : byte
        {
            Value_0_000 = 0,
            Value_0_063 = 1,
            Value_0_125 = 2,
            Value_0_188 = 3,
            Value_0_250 = 4,
            Value_0_313 = 5,
            Value_0_375 = 6,
            Value_0_438 = 7,
            Value_0_500 = 8,
            Value_0_563 = 9,
            Value_0_625 = 10,
            Value_0_688 = 11,
            Value_0_750 = 12,
            Value_0_813 = 13,
            Value_0_875 = 14,
            Value_0_938 = 15,
            Value_1_000 = 16,
            Value_1_063 = 17,
            Value_1_125 = 18,
            Value_1_188 = 19,
            Value_1_250 = 20,
            Value_1_313 = 21,
            Value_1_375 = 22,
            Value_1_438 = 23,
            Value_1_500 = 24,
            Value_1_563 = 25,
            Value_1_625 = 26,
            Value_1_688 = 27,
            Value_1_750 = 28,
            Value_1_813 = 29,
            Value_1_875 = 30,
            Value_1_938 = 31,
            Value_2_000 = 32,
            Value_2_063 = 33,
            Value_2_125 = 34,
            Value_2_188 = 35,
            Value_2_250 = 36,
            Value_2_313 = 37,
            Value_2_375 = 38,
            Value_2_438 = 39,
            Value_2_500 = 40,
            Value_2_563 = 41,
            Value_2_625 = 42,
            Value_2_688 = 43,
            Value_2_750 = 44,
            Value_2_813 = 45,
            Value_2_875 = 46,
            Value_2_938 = 47,
            Value_3_000 = 48,
            Value_3_063 = 49,
            Value_3_125 = 50,
            Value_3_188 = 51,
            Value_3_250 = 52,
            Value_3_313 = 53,
            Value_3_375 = 54,
            Value_3_438 = 55,
            Value_3_500 = 56,
            Value_3_563 = 57,
            Value_3_625 = 58,
            Value_3_688 = 59,
            Value_3_750 = 60,
            Value_3_813 = 61,
            Value_3_875 = 62,
            Value_3_938 = 63,
            Value_4_000 = 64,
            Value_4_063 = 65,
            Value_4_125 = 66,
            Value_4_188 = 67,
            Value_4_250 = 68,
            Value_4_313 = 69,
            Value_4_375 = 70,
            Value_4_438 = 71,
            Value_4_500 = 72,
            Value_4_563 = 73,
            Value_4_625 = 74,
            Value_4_688 = 75,
            Value_4_750 = 76,
            Value_4_813 = 77,
            Value_4_875 = 78,
            Value_4_938 = 79,
            Value_5_000 = 80,
            Value_5_063 = 81,
            Value_5_125 = 82,
            Value_5_188 = 83,
            Value_5_250 = 84,
            Value_5_313 = 85,
            Value_5_375 = 86,
            Value_5_438 = 87,
            Value_5_500 = 88,
            Value_5_563 = 89,
            Value_5_625 = 90,
            Value_5_688 = 91,
            Value_5_750 = 92,
            Value_5_813 = 93,
            Value_5_875 = 94,
            Value_5_938 = 95,
            Value_6_000 = 96,
            Value_6_063 = 97,
            Value_6_125 = 98,
            Value_6_188 = 99,
            Value_6_250 = 100,
            Value_6_313 = 101,
            Value_6_375 = 102,
            Value_6_438 = 103,
            Value_6_500 = 104,
            Value_6_563 = 105,
            Value_6_625 = 106,
            Value_6_688 = 107,
            Value_6_750 = 108,
            Value_6_813 = 109,
            Value_6_875 = 110,
            Value_6_938 = 111,
            Value_7_000 = 112,
            Value_7_063 = 113,
            Value_7_125 = 114,
            Value_7_188 = 115,
            Value_7_250 = 116,
            Value_7_313 = 117,
            Value_7_375 = 118,
            Value_7_438 = 119,
            Value_7_500 = 120,
            Value_7_563 = 121,
            Value_7_625 = 122,
            Value_7_688 = 123,
            Value_7_750 = 124,
            Value_7_813 = 125,
            Value_7_875 = 126,
            Value_7_938 = 127,
            Value_8_000 = 128,
            Value_8_063 = 129,
            Value_8_125 = 130,
            Value_8_188 = 131,
            Value_8_250 = 132,
            Value_8_313 = 133,
            Value_8_375 = 134,
            Value_8_438 = 135,
            Value_8_500 = 136,
            Value_8_563 = 137,
            Value_8_625 = 138,
            Value_8_688 = 139,
            Value_8_750 = 140,
            Value_8_813 = 141,
            Value_8_875 = 142,
            Value_8_938 = 143,
            Value_9_000 = 144,
            Value_9_063 = 145,
            Value_9_125 = 146,
            Value_9_188 = 147,
            Value_9_250 = 148,
            Value_9_313 = 149,
            Value_9_375 = 150,
            Value_9_438 = 151,
            Value_9_500 = 152,
            Value_9_563 = 153,
            Value_9_625 = 154,
            Value_9_688 = 155,
            Value_9_750 = 156,
            Value_9_813 = 157,
            Value_9_875 = 158,
            Value_9_938 = 159,
            Value_10_000 = 160,
            Value_10_063 = 161,
            Value_10_125 = 162,
            Value_10_188 = 163,
            Value_10_250 = 164,
            Value_10_313 = 165,
            Value_10_375 = 166,
            Value_10_438 = 167,
            Value_10_500 = 168,
            Value_10_563 = 169,
            Value_10_625 = 170,
            Value_10_688 = 171,
            Value_10_750 = 172,
            Value_10_813 = 173,
            Value_10_875 = 174,
            Value_10_938 = 175,
            Value_11_000 = 176,
            Value_11_063 = 177,
            Value_11_125 = 178,
            Value_11_188 = 179,
            Value_11_250 = 180,
            Value_11_313 = 181,
            Value_11_375 = 182,
            Value_11_438 = 183,
            Value_11_500 = 184,
            Value_11_563 = 185,
            Value_11_625 = 186,
            Value_11_688 = 187,
            Value_11_750 = 188,
            Value_11_813 = 189,
            Value_11_875 = 190,
            Value_11_938 = 191,
            Value_12_000 = 192,
            Value_12_063 = 193,
            Value_12_125 = 194,
            Value_12_188 = 195,
            Value_12_250 = 196,
            Value_12_313 = 197,
            Value_12_375 = 198,
            Value_12_438 = 199,
            Value_12_500 = 200,
            Value_12_563 = 201,
            Value_12_625 = 202,
            Value_12_688 = 203,
            Value_12_750 = 204,
            Value_12_813 = 205,
            Value_12_875 = 206,
            Value_12_938 = 207,
            Value_13_000 = 208,
            Value_13_063 = 209,
            Value_13_125 = 210,
            Value_13_188 = 211,
            Value_13_250 = 212,
            Value_13_313 = 213,
            Value_13_375 = 214,
            Value_13_438 = 215,
            Value_13_500 = 216,
            Value_13_563 = 217,
            Value_13_625 = 218,
            Value_13_688 = 219,
            Value_13_750 = 220,
            Value_13_813 = 221,
            Value_13_875 = 222,
            Value_13_938 = 223,
            Value_14_000 = 224,
            Value_14_063 = 225,
            Value_14_125 = 226,
            Value_14_188 = 227,
            Value_14_250 = 228,
            Value_14_313 = 229,
            Value_14_375 = 230,
            Value_14_438 = 231,
            Value_14_500 = 232,
            Value_14_563 = 233,
            Value_14_625 = 234,
            Value_14_688 = 235,
            Value_14_750 = 236,
            Value_14_813 = 237,
            Value_14_875 = 238,
            Value_14_938 = 239,
            Value_15_000 = 240,
            Value_15_063 = 241,
            Value_15_125 = 242,
            Value_15_188 = 243,
            Value_15_250 = 244,
            Value_15_313 = 245,
            Value_15_375 = 246,
            Value_15_438 = 247,
            Value_15_500 = 248,
            Value_15_563 = 249,
            Value_15_625 = 250,
            Value_15_688 = 251,
            Value_15_750 = 252,
            Value_15_813 = 253,
            Value_15_875 = 254,
            Value_15_938 = 255,
        }

        /// <summary>
        /// The names step by 2.5/192, about 0.0130208 per code, rounded to three places. For
        /// example, code 24 is Value_0_313 (0.3125), 192 is Value_2_500 and 255 is Value_3_320.
        /// </summary>
        public enum TYPID25V0 : byte
        {
            Value_0_000 = 0,
            Value_0_013 = 1,
            Value_0_026 = 2,
            Value_0_039 = 3,
            Value_0_052 = 4,
            Value_0_065 = 5,
            Value_0_078 = 6,
            Value_0_091 = 7,
            Value_0_104 = 8,
            Value_0_117 = 9,
            Value_0_130 = 10,
            Value_0_143 = 11,
            Value_0_156 = 12,
            Value_0_169 = 13,
            Value_0_182 = 14,
            Value_0_195 = 15,
            Value_0_208 = 16,
            Value_0_221 = 17,
            Value_0_234 = 18,
            Value_0_247 = 19,
            Value_0_260 = 20,
            Value_0_273 = 21,
            Value_0_286 = 22,
            Value_0_299 = 23,
            Value_0_313 = 24,
            Value_0_326 = 25,
            Value_0_339 = 26,
            Value_0_352 = 27,
            Value_0_365 = 28,
            Value_0_378 = 29,
            Value_0_391 = 30,
            Value_0_404 = 31,
            Value_0_417 = 32,
            Value_0_430 = 33,
            Value_0_443 = 34,
            Value_0_456 = 35,
            Value_0_469 = 36,
            Value_0_482 = 37,
            Value_0_495 = 38,
            Value_0_508 = 39,
            Value_0_521 = 40,
            Value_0_534 = 41,
            Value_0_547 = 42,
            Value_0_560 = 43,
            Value_0_573 = 44,
            Value_0_586 = 45,
            Value_0_599 = 46,
            Value_0_612 = 47,
            Value_0_625 = 48,
            Value_0_638 = 49,
            Value_0_651 = 50,
            Value_0_664 = 51,
            Value_0_677 = 52,
            Value_0_690 = 53,
            Value_0_703 = 54,
            Value_0_716 = 55,
            Value_0_729 = 56,
            Value_0_742 = 57,
            Value_0_755 = 58,
            Value_0_768 = 59,
            Value_0_781 = 60,
            Value_0_794 = 61,
            Value_0_807 = 62,
            Value_0_820 = 63,
            Value_0_833 = 64,
            Value_0_846 = 65,
            Value_0_859 = 66,
            Value_0_872 = 67,
            Value_0_885 = 68,
            Value_0_898 = 69,
            Value_0_911 = 70,
            Value_0_924 = 71,
            Value_0_938 = 72,
            Value_0_951 = 73,
            Value_0_964 = 74,
            Value_0_977 = 75,
            Value_0_990 = 76,
            Value_1_003 = 77,
            Value_1_016 = 78,
            Value_1_029 = 79,
            Value_1_042 = 80,
            Value_1_055 = 81,
            Value_1_068 = 82,
            Value_1_081 = 83,
            Value_1_094 = 84,
            Value_1_107 = 85,
            Value_1_120 = 86,
            Value_1_133 = 87,
            Value_1_146 = 88,
            Value_1_159 = 89,
            Value_1_172 = 90,
            Value_1_185 = 91,
            Value_1_198 = 92,
            Value_1_211 = 93,
            Value_1_224 = 94,
            Value_1_237 = 95,
            Value_1_250 = 96,
            Value_1_263 = 97,
            Value_1_276 = 98,
            Value_1_289 = 99,
            Value_1_302 = 100,
            Value_1_315 = 101,
            Value_1_328 = 102,
            Value_1_341 = 103,
            Value_1_354 = 104,
            Value_1_367 = 105,
            Value_1_380 = 106,
            Value_1_393 = 107,
            Value_1_406 = 108,
            Value_1_419 = 109,
            Value_1_432 = 110,
            Value_1_445 = 111,
            Value_1_458 = 112,
            Value_1_471 = 113,
            Value_1_484 = 114,
            Value_1_497 = 115,
            Value_1_510 = 116,
            Value_1_523 = 117,
            Value_1_536 = 118,
            Value_1_549 = 119,
            Value_1_563 = 120,
            Value_1_576 = 121,
            Value_1_589 = 122,
            Value_1_602 = 123,
            Value_1_615 = 124,
            Value_1_628 = 125,
            Value_1_641 = 126,
            Value_1_654 = 127,
            Value_1_667 = 128,
            Value_1_680 = 129,
            Value_1_693 = 130,
            Value_1_706 = 131,
            Value_1_719 = 132,
            Value_1_732 = 133,
            Value_1_745 = 134,
            Value_1_758 = 135,
            Value_1_771 = 136,
            Value_1_784 = 137,
            Value_1_797 = 138,
            Value_1_810 = 139,
            Value_1_823 = 140,
            Value_1_836 = 141,
            Value_1_849 = 142,
            Value_1_862 = 143,
            Value_1_875 = 144,
            Value_1_888 = 145,
            Value_1_901 = 146,
            Value_1_914 = 147,
            Value_1_927 = 148,
            Value_1_940 = 149,
            Value_1_953 = 150,
            Value_1_966 = 151,
            Value_1_979 = 152,
            Value_1_992 = 153,
            Value_2_005 = 154,
            Value_2_018 = 155,
            Value_2_031 = 156,
            Value_2_044 = 157,
            Value_2_057 = 158,
            Value_2_070 = 159,
            Value_2_083 = 160,
            Value_2_096 = 161,
            Value_2_109 = 162,
            Value_2_122 = 163,
            Value_2_135 = 164,
            Value_2_148 = 165,
            Value_2_161 = 166,
            Value_2_174 = 167,
            Value_2_188 = 168,
            Value_2_201 = 169,
            Value_2_214 = 170,
            Value_2_227 = 171,
            Value_2_240 = 172,
            Value_2_253 = 173,
            Value_2_266 = 174,
            Value_2_279 = 175,
            Value_2_292 = 176,
            Value_2_305 = 177,
            Value_2_318 = 178,
            Value_2_331 = 179,
            Value_2_344 = 180,
            Value_2_357 = 181,
            Value_2_370 = 182,
            Value_2_383 = 183,
            Value_2_396 = 184,
            Value_2_409 = 185,
            Value_2_422 = 186,
            Value_2_435 = 187,
            Value_2_448 = 188,
            Value_2_461 = 189,
            Value_2_474 = 190,
            Value_2_487 = 191,
            Value_2_500 = 192,
            Value_2_513 = 193,
            Value_2_526 = 194,
            Value_2_539 = 195,
            Value_2_552 = 196,
            Value_2_565 = 197,
            Value_2_578 = 198,
            Value_2_591 = 199,
            Value_2_604 = 200,
            Value_2_617 = 201,
            Value_2_630 = 202,
            Value_2_643 = 203,
            Value_2_656 = 204,
            Value_2_669 = 205,
            Value_2_682 = 206,
            Value_2_695 = 207,
            Value_2_708 = 208,
            Value_2_721 = 209,
            Value_2_734 = 210,
            Value_2_747 = 211,
            Value_2_760 = 212,
            Value_2_773 = 213,
            Value_2_786 = 214,
            Value_2_799 = 215,
            Value_2_813 = 216,
            Value_2_826 = 217,
            Value_2_839 = 218,
            Value_2_852 = 219,
            Value_2_865 = 220,
            Value_2_878 = 221,
            Value_2_891 = 222,
            Value_2_904 = 223,
            Value_2_917 = 224,
            Value_2_930 = 225,
            Value_2_943 = 226,
            Value_2_956 = 227,
            Value_2_969 = 228,
            Value_2_982 = 229,
            Value_2_995 = 230,
            Value_3_008 = 231,
            Value_3_021 = 232,
            Value_3_034 = 233,
            Value_3_047 = 234,
            Value_3_060 = 235,
            Value_3_073 = 236,
            Value_3_086 = 237,
            Value_3_099 = 238,
            Value_3_112 = 239,
            Value_3_125 = 240,
            Value_3_138 = 241,
            Value_3_151 = 242,
            Value_3_164 = 243,
            Value_3_177 = 244,
            Value_3_190 = 245,
            Value_3_203 = 246,
            Value_3_216 = 247,
            Value_3_229 = 248,
            Value_3_242 = 249,
            Value_3_255 = 250,
            Value_3_268 = 251,
            Value_3_281 = 252,
            Value_3_294 = 253,
            Value_3_307 = 254,
            Value_3_320 = 255,
        }

        /// <summary>
        /// The names step by 3.3/192, that is 0.0171875 per code. For example, code 3 is
        /// Value_0_052, 192 is Value_3_300 and 255 is Value_4_383 (4.3828).
        /// </summary>
        public enum TYPID33V0 : byte
        {
            Value_0_000 = 0,
            Value_0_017 = 1,
            Value_0_034 = 2,
            Value_0_052 = 3,
            Value_0_069 = 4,
            Value_0_086 = 5,
            Value_0_103 = 6,
            Value_0_120 = 7,
            Value_0_137 = 8,
            Value_0_155 = 9,
            Value_0_172 = 10,
            Value_0_189 = 11,
            Value_0_206 = 12,
            Value_0_223 = 13,
            Value_0_241 = 14,
            Value_0_258 = 15,
            Value_0_275 = 16,
            Value_0_292 = 17,
            Value_0_309 = 18,
            Value_0_327 = 19,
            Value_0_344 = 20,
            Value_0_361 = 21,
            Value_0_378 = 22,
            Value_0_395 = 23,
            Value_0_413 = 24,
            Value_0_430 = 25,
            Value_0_447 = 26,
            Value_0_464 = 27,
            Value_0_481 = 28,
            Value_0_498 = 29,
            Value_0_516 = 30,
            Value_0_533 = 31,
            Value_0_550 = 32,
            Value_0_567 = 33,
            Value_0_584 = 34,
            Value_0_602 = 35,
            Value_0_619 = 36,
            Value_0_636 = 37,
            Value_0_653 = 38,
            Value_0_670 = 39,
            Value_0_687 = 40,
            Value_0_705 = 41,
            Value_0_722 = 42,
            Value_0_739 = 43,
            Value_0_756 = 44,
            Value_0_773 = 45,
            Value_0_791 = 46,
            Value_0_808 = 47,
            Value_0_825 = 48,
            Value_0_842 = 49,
            Value_0_859 = 50,
            Value_0_877 = 51,
            Value_0_894 = 52,
            Value_0_911 = 53,
            Value_0_928 = 54,
            Value_0_945 = 55,
            Value_0_962 = 56,
            Value_0_980 = 57,
            Value_0_997 = 58,
            Value_1_014 = 59,
            Value_1_031 = 60,
            Value_1_048 = 61,
            Value_1_066 = 62,
            Value_1_083 = 63,
            Value_1_100 = 64,
            Value_1_117 = 65,
            Value_1_134 = 66,
            Value_1_152 = 67,
            Value_1_169 = 68,
            Value_1_186 = 69,
            Value_1_203 = 70,
            Value_1_220 = 71,
            Value_1_237 = 72,
            Value_1_255 = 73,
            Value_1_272 = 74,
            Value_1_289 = 75,
            Value_1_306 = 76,
            Value_1_323 = 77,
            Value_1_341 = 78,
            Value_1_358 = 79,
            Value_1_375 = 80,
            Value_1_392 = 81,
            Value_1_409 = 82,
            Value_1_427 = 83,
            Value_1_444 = 84,
            Value_1_461 = 85,
            Value_1_478 = 86,
            Value_1_495 = 87,
            Value_1_512 = 88,
            Value_1_530 = 89,
            Value_1_547 = 90,
            Value_1_564 = 91,
            Value_1_581 = 92,
            Value_1_598 = 93,
            Value_1_616 = 94,
            Value_1_633 = 95,
            Value_1_650 = 96,
            Value_1_667 = 97,
            Value_1_684 = 98,
            Value_1_702 = 99,
            Value_1_719 = 100,
            Value_1_736 = 101,
            Value_1_753 = 102,
            Value_1_770 = 103,
            Value_1_787 = 104,
            Value_1_805 = 105,
            Value_1_822 = 106,
            Value_1_839 = 107,
            Value_1_856 = 108,
            Value_1_873 = 109,
            Value_1_891 = 110,
            Value_1_908 = 111,
            Value_1_925 = 112,
            Value_1_942 = 113,
            Value_1_959 = 114,
            Value_1_977 = 115,
            Value_1_994 = 116,
            Value_2_011 = 117,
            Value_2_028 = 118,
            Value_2_045 = 119,
            Value_2_062 = 120,
            Value_2_080 = 121,
            Value_2_097 = 122,
            Value_2_114 = 123,
            Value_2_131 = 124,
            Value_2_148 = 125,
            Value_2_166 = 126,
            Value_2_183 = 127,
            Value_2_200 = 128,
            Value_2_217 = 129,
            Value_2_234 = 130,
            Value_2_252 = 131,
            Value_2_269 = 132,
            Value_2_286 = 133,
            Value_2_303 = 134,
            Value_2_320 = 135,
            Value_2_338 = 136,
            Value_2_355 = 137,
            Value_2_372 = 138,
            Value_2_389 = 139,
            Value_2_406 = 140,
            Value_2_423 = 141,
            Value_2_441 = 142,
            Value_2_458 = 143,
            Value_2_475 = 144,
            Value_2_492 = 145,
            Value_2_509 = 146,
            Value_2_527 = 147,
            Value_2_544 = 148,
            Value_2_561 = 149,
            Value_2_578 = 150,
            Value_2_595 = 151,
            Value_2_613 = 152,
            Value_2_630 = 153,
            Value_2_647 = 154,
            Value_2_664 = 155,
            Value_2_681 = 156,
            Value_2_698 = 157,
            Value_2_716 = 158,
            Value_2_733 = 159,
            Value_2_750 = 160,
            Value_2_767 = 161,
            Value_2_784 = 162,
            Value_2_802 = 163,
            Value_2_819 = 164,
            Value_2_836 = 165,
            Value_2_853 = 166,
            Value_2_870 = 167,
            Value_2_887 = 168,
            Value_2_905 = 169,
            Value_2_922 = 170,
            Value_2_939 = 171,
            Value_2_956 = 172,
            Value_2_973 = 173,
            Value_2_991 = 174,
            Value_3_008 = 175,
            Value_3_025 = 176,
            Value_3_042 = 177,
            Value_3_059 = 178,
            Value_3_077 = 179,
            Value_3_094 = 180,
            Value_3_111 = 181,
            Value_3_128 = 182,
            Value_3_145 = 183,
            Value_3_162 = 184,
            Value_3_180 = 185,
            Value_3_197 = 186,
            Value_3_214 = 187,
            Value_3_231 = 188,
            Value_3_248 = 189,
            Value_3_266 = 190,
            Value_3_283 = 191,
            Value_3_300 = 192,
            Value_3_317 = 193,
            Value_3_334 = 194,
            Value_3_352 = 195,
            Value_3_369 = 196,
            Value_3_386 = 197,
            Value_3_403 = 198,
            Value_3_420 = 199,
            Value_3_437 = 200,
            Value_3_455 = 201,
            Value_3_472 = 202,
            Value_3_489 = 203,
            Value_3_506 = 204,
            Value_3_523 = 205,
            Value_3_541 = 206,
            Value_3_558 = 207,
            Value_3_575 = 208,
            Value_3_592 = 209,
            Value_3_609 = 210,
            Value_3_627 = 211,
            Value_3_644 = 212,
            Value_3_661 = 213,
            Value_3_678 = 214,
            Value_3_695 = 215,
            Value_3_712 = 216,
            Value_3_730 = 217,
            Value_3_747 = 218,
            Value_3_764 = 219,
            Value_3_781 = 220,
            Value_3_798 = 221,
            Value_3_816 = 222,
            Value_3_833 = 223,
            Value_3_850 = 224,
            Value_3_867 = 225,
            Value_3_884 = 226,
            Value_3_902 = 227,
            Value_3_919 = 228,
            Value_3_936 = 229,
            Value_3_953 = 230,
            Value_3_970 = 231,
            Value_3_987 = 232,
            Value_4_005 = 233,
            Value_4_022 = 234,
            Value_4_039 = 235,
            Value_4_056 = 236,
            Value_4_073 = 237,
            Value_4_091 = 238,
            Value_4_108 = 239,
            Value_4_125 = 240,
            Value_4_142 = 241,
            Value_4_159 = 242,
            Value_4_177 = 243,
            Value_4_194 = 244,
            Value_4_211 = 245,
            Value_4_228 = 246,
            Value_4_245 = 247,
            Value_4_262 = 248,
            Value_4_280 = 249,
            Value_4_297 = 250,
            Value_4_314 = 251,
            Value_4_331 = 252,
            Value_4_348 = 253,
            Value_4_366 = 254,
            Value_4_383 = 255,
        }

        /// <summary>
        /// The names step by 5/192, about 0.0260417 per code. For example, code 12 is Value_0_313,
        /// 192 is Value_5_000 and 255 is Value_6_641.
        /// </summary>
        public enum TYPID5V0 : byte
        {
            Value_0_000 = 0,
            Value_0_026 = 1,
            Value_0_052 = 2,
            Value_0_078 = 3,
            Value_0_104 = 4,
            Value_0_130 = 5,
            Value_0_156 = 6,
            Value_0_182 = 7,
            Value_0_208 = 8,
            Value_0_234 = 9,
            Value_0_260 = 10,
            Value_0_286 = 11,
            Value_0_313 = 12,
            Value_0_339 = 13,
            Value_0_365 = 14,
            Value_0_391 = 15,
            Value_0_417 = 16,
            Value_0_443 = 17,
            Value_0_469 = 18,
            Value_0_495 = 19,
            Value_0_521 = 20,
            Value_0_547 = 21,
            Value_0_573 = 22,
            Value_0_599 = 23,
            Value_0_625 = 24,
            Value_0_651 = 25,
            Value_0_677 = 26,
            Value_0_703 = 27,
            Value_0_729 = 28,
            Value_0_755 = 29,
            Value_0_781 = 30,
            Value_0_807 = 31,
            Value_0_833 = 32,
            Value_0_859 = 33,
            Value_0_885 = 34,
            Value_0_911 = 35,
            Value_0_938 = 36,
            Value_0_964 = 37,
            Value_0_990 = 38,
            Value_1_016 = 39,
            Value_1_042 = 40,
            Value_1_068 = 41,
            Value_1_094 = 42,
            Value_1_120 = 43,
            Value_1_146 = 44,
            Value_1_172 = 45,
            Value_1_198 = 46,
            Value_1_224 = 47,
            Value_1_250 = 48,
            Value_1_276 = 49,
            Value_1_302 = 50,
            Value_1_328 = 51,
            Value_1_354 = 52,
            Value_1_380 = 53,
            Value_1_406 = 54,
            Value_1_432 = 55,
            Value_1_458 = 56,
            Value_1_484 = 57,
            Value_1_510 = 58,
            Value_1_536 = 59,
            Value_1_563 = 60,
            Value_1_589 = 61,
            Value_1_615 = 62,
            Value_1_641 = 63,
            Value_1_667 = 64,
            Value_1_693 = 65,
            Value_1_719 = 66,
            Value_1_745 = 67,
            Value_1_771 = 68,
            Value_1_797 = 69,
            Value_1_823 = 70,
            Value_1_849 = 71,
            Value_1_875 = 72,
            Value_1_901 = 73,
            Value_1_927 = 74,
            Value_1_953 = 75,
            Value_1_979 = 76,
            Value_2_005 = 77,
            Value_2_031 = 78,
            Value_2_057 = 79,
            Value_2_083 = 80,
            Value_2_109 = 81,
            Value_2_135 = 82,
            Value_2_161 = 83,
            Value_2_188 = 84,
            Value_2_214 = 85,
            Value_2_240 = 86,
            Value_2_266 = 87,
            Value_2_292 = 88,
            Value_2_318 = 89,
            Value_2_344 = 90,
            Value_2_370 = 91,
            Value_2_396 = 92,
            Value_2_422 = 93,
            Value_2_448 = 94,
            Value_2_474 = 95,
            Value_2_500 = 96,
            Value_2_526 = 97,
            Value_2_552 = 98,
            Value_2_578 = 99,
            Value_2_604 = 100,
            Value_2_630 = 101,
            Value_2_656 = 102,
            Value_2_682 = 103,
            Value_2_708 = 104,
            Value_2_734 = 105,
            Value_2_760 = 106,
            Value_2_786 = 107,
            Value_2_813 = 108,
            Value_2_839 = 109,
            Value_2_865 = 110,
            Value_2_891 = 111,
            Value_2_917 = 112,
            Value_2_943 = 113,
            Value_2_969 = 114,
            Value_2_995 = 115,
            Value_3_021 = 116,
            Value_3_047 = 117,
            Value_3_073 = 118,
            Value_3_099 = 119,
            Value_3_125 = 120,
            Value_3_151 = 121,
            Value_3_177 = 122,
            Value_3_203 = 123,
            Value_3_229 = 124,
            Value_3_255 = 125,
            Value_3_281 = 126,
            Value_3_307 = 127,
            Value_3_333 = 128,
            Value_3_359 = 129,
            Value_3_385 = 130,
            Value_3_411 = 131,
            Value_3_438 = 132,
            Value_3_464 = 133,
            Value_3_490 = 134,
            Value_3_516 = 135,
            Value_3_542 = 136,
            Value_3_568 = 137,
            Value_3_594 = 138,
            Value_3_620 = 139,
            Value_3_646 = 140,
            Value_3_672 = 141,
            Value_3_698 = 142,
            Value_3_724 = 143,
            Value_3_750 = 144,
            Value_3_776 = 145,
            Value_3_802 = 146,
            Value_3_828 = 147,
            Value_3_854 = 148,
            Value_3_880 = 149,
            Value_3_906 = 150,
            Value_3_932 = 151,
            Value_3_958 = 152,
            Value_3_984 = 153,
            Value_4_010 = 154,
            Value_4_036 = 155,
            Value_4_063 = 156,
            Value_4_089 = 157,
            Value_4_115 = 158,
            Value_4_141 = 159,
            Value_4_167 = 160,
            Value_4_193 = 161,
            Value_4_219 = 162,
            Value_4_245 = 163,
            Value_4_271 = 164,
            Value_4_297 = 165,
            Value_4_323 = 166,
            Value_4_349 = 167,
            Value_4_375 = 168,
            Value_4_401 = 169,
            Value_4_427 = 170,
            Value_4_453 = 171,
            Value_4_479 = 172,
            Value_4_505 = 173,
            Value_4_531 = 174,
            Value_4_557 = 175,
            Value_4_583 = 176,
            Value_4_609 = 177,
            Value_4_635 = 178,
            Value_4_661 = 179,
            Value_4_688 = 180,
            Value_4_714 = 181,
            Value_4_740 = 182,
            Value_4_766 = 183,
            Value_4_792 = 184,
            Value_4_818 = 185,
            Value_4_844 = 186,
            Value_4_870 = 187,
            Value_4_896 = 188,
            Value_4_922 = 189,
            Value_4_948 = 190,
            Value_4_974 = 191,
            Value_5_000 = 192,
            Value_5_026 = 193,
            Value_5_052 = 194,
            Value_5_078 = 195,
            Value_5_104 = 196,
            Value_5_130 = 197,
            Value_5_156 = 198,
            Value_5_182 = 199,
            Value_5_208 = 200,
            Value_5_234 = 201,
            Value_5_260 = 202,
            Value_5_286 = 203,
            Value_5_313 = 204,
            Value_5_339 = 205,
            Value_5_365 = 206,
            Value_5_391 = 207,
            Value_5_417 = 208,
            Value_5_443 = 209,
            Value_5_469 = 210,
            Value_5_495 = 211,
            Value_5_521 = 212,
            Value_5_547 = 213,
            Value_5_573 = 214,
            Value_5_599 = 215,
            Value_5_625 = 216,
            Value_5_651 = 217,
            Value_5_677 = 218,
            Value_5_703 = 219,
            Value_5_729 = 220,
            Value_5_755 = 221,
            Value_5_781 = 222,
            Value_5_807 = 223,
            Value_5_833 = 224,
            Value_5_859 = 225,
            Value_5_885 = 226,
            Value_5_911 = 227,
            Value_5_938 = 228,
            Value_5_964 = 229,
            Value_5_990 = 230,
            Value_6_016 = 231,
            Value_6_042 = 232,
            Value_6_068 = 233,
            Value_6_094 = 234,
            Value_6_120 = 235,
            Value_6_146 = 236,
            Value_6_172 = 237,
            Value_6_198 = 238,
            Value_6_224 = 239,
            Value_6_250 = 240,
            Value_6_276 = 241,
            Value_6_302 = 242,
            Value_6_328 = 243,
            Value_6_354 = 244,
            Value_6_380 = 245,
            Value_6_406 = 246,
            Value_6_432 = 247,
            Value_6_458 = 248,
            Value_6_484 = 249,
            Value_6_510 = 250,
            Value_6_536 = 251,
            Value_6_563 = 252,
            Value_6_589 = 253,
            Value_6_615 = 254,
            Value_6_641 = 255,
        }

        /// <summary>
        /// Eight codes, 0 to 7, whose names grow unevenly from Value_0 to Value_4000. The three
        /// spin-up properties use it.
        /// </summary>
        public enum TYPIDFAN1CONFIGURATION0 : byte
        {
            Value_0 = 0,
            Value_100 = 1,
            Value_250 = 2,
            Value_400 = 3,
            Value_700 = 4,
            Value_1000 = 5,
            Value_2000 = 6,
            Value_4000 = 7,
        }

        /// <summary>
        /// Two codes for the three PWM invert properties.
        /// </summary>
        public enum TYPIDFAN1CONFIGURATION1 : byte
        {
            Value_100DutyCycleWillYieldAnOutputThatIsAlwaysHigh = 0,
            Value_100DutyCycleWillYieldAnOutputThatIsAlwaysLow = 1,
        }

        /// <summary>
        /// All eight zone codes are named, so any 0 to 7 value read from the zone fields maps to a
        /// member.
        /// </summary>
        public enum TYPIDFAN1CONFIGURATION2 : byte
        {
            FanOnZone1Auto = 0,
            FanOnZone2Auto = 1,
            FanOnZone3Auto = 2,
            FanAlwaysOnFull = 3,
            FanDisabled = 4,
            FanControlledByHottestOfZones23 = 5,
            FanControlledByHottestOfZones123 = 6,
            FanManuallyControlledTestMode = 7,
        }

        /// <summary>
        /// The names step by 100/255 per code, rounded to two places. For example, code 64 is
        /// Value_25_10, 128 is Value_50_20 and 255 is Value_100_00.
        /// </summary>
        public enum TYPIDFAN1CURRENTPWMDUTY0 : byte
        {
            Value_0_00 = 0,
            Value_0_39 = 1,
            Value_0_78 = 2,
            Value_1_18 = 3,
            Value_1_57 = 4,
            Value_1_96 = 5,
            Value_2_35 = 6,
            Value_2_75 = 7,
            Value_3_14 = 8,
            Value_3_53 = 9,
            Value_3_92 = 10,
            Value_4_31 = 11,
            Value_4_71 = 12,
            Value_5_10 = 13,
            Value_5_49 = 14,
            Value_5_88 = 15,
            Value_6_27 = 16,
            Value_6_67 = 17,
            Value_7_06 = 18,
            Value_7_45 = 19,
            Value_7_84 = 20,
            Value_8_24 = 21,
            Value_8_63 = 22,
            Value_9_02 = 23,
            Value_9_41 = 24,
            Value_9_80 = 25,
            Value_10_20 = 26,
            Value_10_59 = 27,
            Value_10_98 = 28,
            Value_11_37 = 29,
            Value_11_76 = 30,
            Value_12_16 = 31,
            Value_12_55 = 32,
            Value_12_94 = 33,
            Value_13_33 = 34,
            Value_13_73 = 35,
            Value_14_12 = 36,
            Value_14_51 = 37,
            Value_14_90 = 38,
            Value_15_29 = 39,
            Value_15_69 = 40,
            Value_16_08 = 41,
            Value_16_47 = 42,
            Value_16_86 = 43,
            Value_17_25 = 44,
            Value_17_65 = 45,
            Value_18_04 = 46,
            Value_18_43 = 47,
            Value_18_82 = 48,
            Value_19_22 = 49,
            Value_19_61 = 50,
            Value_20_00 = 51,
            Value_20_39 = 52,
            Value_20_78 = 53,
            Value_21_18 = 54,
            Value_21_57 = 55,
            Value_21_96 = 56,
            Value_22_35 = 57,
            Value_22_75 = 58,
            Value_23_14 = 59,
            Value_23_53 = 60,
            Value_23_92 = 61,
            Value_24_31 = 62,
            Value_24_71 = 63,
            Value_25_10 = 64,
            Value_25_49 = 65,
            Value_25_88 = 66,
            Value_26_27 = 67,
            Value_26_67 = 68,
            Value_27_06 = 69,
            Value_27_45 = 70,
            Value_27_84 = 71,
            Value_28_24 = 72,
            Value_28_63 = 73,
            Value_29_02 = 74,
            Value_29_41 = 75,
            Value_29_80 = 76,
            Value_30_20 = 77,
            Value_30_59 = 78,
            Value_30_98 = 79,
            Value_31_37 = 80,
            Value_31_76 = 81,
            Value_32_16 = 82,
            Value_32_55 = 83,
            Value_32_94 = 84,
            Value_33_33 = 85,
            Value_33_73 = 86,
            Value_34_12 = 87,
            Value_34_51 = 88,
            Value_34_90 = 89,
            Value_35_29 = 90,
            Value_35_69 = 91,
            Value_36_08 = 92,
            Value_36_47 = 93,
            Value_36_86 = 94,
            Value_37_25 = 95,
            Value_37_65 = 96,
            Value_38_04 = 97,
            Value_38_43 = 98,
            Value_38_82 = 99,
            Value_39_22 = 100,
            Value_39_61 = 101,
            Value_40_00 = 102,
            Value_40_39 = 103,
            Value_40_78 = 104,
            Value_41_18 = 105,
            Value_41_57 = 106,
            Value_41_96 = 107,
            Value_42_35 = 108,
            Value_42_75 = 109,
            Value_43_14 = 110,
            Value_43_53 = 111,
            Value_43_92 = 112,
            Value_44_31 = 113,
            Value_44_71 = 114,
            Value_45_10 = 115,
            Value_45_49 = 116,
            Value_45_88 = 117,
            Value_46_27 = 118,
            Value_46_67 = 119,
            Value_47_06 = 120,
            Value_47_45 = 121,
            Value_47_84 = 122,
            Value_48_24 = 123,
            Value_48_63 = 124,
            Value_49_02 = 125,
            Value_49_41 = 126,
            Value_49_80 = 127,
            Value_50_20 = 128,
            Value_50_59 = 129,
            Value_50_98 = 130,
            Value_51_37 = 131,
            Value_51_76 = 132,
            Value_52_16 = 133,
            Value_52_55 = 134,
            Value_52_94 = 135,
            Value_53_33 = 136,
            Value_53_73 = 137,
            Value_54_12 = 138,
            Value_54_51 = 139,
            Value_54_90 = 140,
            Value_55_29 = 141,
            Value_55_69 = 142,
            Value_56_08 = 143,
            Value_56_47 = 144,
            Value_56_86 = 145,
            Value_57_25 = 146,
            Value_57_65 = 147,
            Value_58_04 = 148,
            Value_58_43 = 149,
            Value_58_82 = 150,
            Value_59_22 = 151,
            Value_59_61 = 152,
            Value_60_00 = 153,
            Value_60_39 = 154,
            Value_60_78 = 155,
            Value_61_18 = 156,
            Value_61_57 = 157,
            Value_61_96 = 158,
            Value_62_35 = 159,
            Value_62_75 = 160,
            Value_63_14 = 161,
            Value_63_53 = 162,
            Value_63_92 = 163,
            Value_64_31 = 164,
            Value_64_71 = 165,
            Value_65_10 = 166,
            Value_65_49 = 167,
            Value_65_88 = 168,
            Value_66_27 = 169,
            Value_66_67 = 170,
            Value_67_06 = 171,
            Value_67_45 = 172,
            Value_67_84 = 173,
            Value_68_24 = 174,
            Value_68_63 = 175,
            Value_69_02 = 176,
            Value_69_41 = 177,
            Value_69_80 = 178,
            Value_70_20 = 179,
            Value_70_59 = 180,
            Value_70_98 = 181,
            Value_71_37 = 182,
            Value_71_76 = 183,
            Value_72_16 = 184,
            Value_72_55 = 185,
            Value_72_94 = 186,
            Value_73_33 = 187,
            Value_73_73 = 188,
            Value_74_12 = 189,
            Value_74_51 = 190,
            Value_74_90 = 191,
            Value_75_29 = 192,
            Value_75_69 = 193,
            Value_76_08 = 194,
            Value_76_47 = 195,
            Value_76_86 = 196,
            Value_77_25 = 197,
            Value_77_65 = 198,
            Value_78_04 = 199,
            Value_78_43 = 200,
            Value_78_82 = 201,
            Value_79_22 = 202,
            Value_79_61 = 203,
            Value_80_00 = 204,
            Value_80_39 = 205,
            Value_80_78 = 206,
            Value_81_18 = 207,
            Value_81_57 = 208,
            Value_81_96 = 209,
            Value_82_35 = 210,
            Value_82_75 = 211,
            Value_83_14 = 212,
            Value_83_53 = 213,
            Value_83_92 = 214,
            Value_84_31 = 215,
            Value_84_71 = 216,
            Value_85_10 = 217,
            Value_85_49 = 218,
            Value_85_88 = 219,
            Value_86_27 = 220,
            Value_86_67 = 221,
            Value_87_06 = 222,
            Value_87_45 = 223,
            Value_87_84 = 224,
            Value_88_24 = 225,
            Value_88_63 = 226,
            Value_89_02 = 227,
            Value_89_41 = 228,
            Value_89_80 = 229,
            Value_90_20 = 230,
            Value_90_59 = 231,
            Value_90_98 = 232,
            Value_91_37 = 233,
            Value_91_76 = 234,
            Value_92_16 = 235,
            Value_92_55 = 236,
            Value_92_94 = 237,
            Value_93_33 = 238,
            Value_93_73 = 239,
            Value_94_12 = 240,
            Value_94_51 = 241,
            Value_94_90 = 242,
            Value_95_29 = 243,
            Value_95_69 = 244,
            Value_96_08 = 245,
            Value_96_47 = 246,
            Value_96_86 = 247,
            Value_97_25 = 248,
            Value_97_65 = 249,
            Value_98_04 = 250,
            Value_98_43 = 251,
            Value_98_82 = 252,
            Value_99_22 = 253,
            Value_99_61 = 254,
            Value_100_00 = 255,
        }

        /// <summary>
        /// Eight frequency codes with unevenly spaced names, shared by the three PWM frequency
        /// properties.
        /// </summary>
        public enum TYPIDFAN1RANGEFREQUENCY0 : byte
        {
            Value_10 = 0,
            Value_15 = 1,
            Value_23 = 2,
            Value_30 = 3,
            Value_38 = 4,
            Value_47 = 5,
            Value_62 = 6,
            Value_94 = 7,
        }

        /// <summary>
        /// Sixteen range codes. An underscore marks the decimal point, as in Value_6_67 at code 5.
        /// </summary>
        public enum TYPIDFAN1RANGEFREQUENCY1 : byte
        {
            Value_2 = 0,
            Value_2_5 = 1,
            Value_3_33 = 2,
            Value_4 = 3,
            Value_5 = 4,
            Value_6_67 = 5,
            Value_8 = 6,
            Value_10 = 7,
            Value_13_33 = 8,
            Value_16 = 9,
            Value_20 = 10,
            Value_26_67 = 11,
            Value_32 = 12,
            Value_40 = 13,
            Value_53_33 = 14,
            Value_80 = 15,
        }

        /// <summary>
        /// Two codes for the three spin-up mode fields in slot 62.
        /// </summary>
        public enum TYPIDFANSPINUPMODE0 : byte
        {
            SpinUpTimeWillTerminateAfterTimeProgrammed = 0,
            SpinUpTimeWillTerminateEarlyIfTheTACHReadingExceedsTheTachMinimumValue = 1,
        }

        /// <summary>
        /// Shared by the four voltage error properties on slot 18.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER10 : byte
        {
            VoltageIsInTheRangeOfTheLimits = 0,
            VoltageIsOutOfTheRangeOfOneLimit = 1,
        }

        /// <summary>
        /// Codes 0 and 1 are named. Zone1LimitExceeded is the only user.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER14 : byte
        {
            MeasuredByTheRemote1AndRemote1InputsIsHigherThanTheLimit = 0,
            MeasuredByTheRemote1AndRemote1InputsIsLessThanOrEqualToTheLimit = 1,
        }

        /// <summary>
        /// Used only by Zone2LimitExceeded.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER15 : byte
        {
            MeasuredByTheInternalTemperatureSensorIsHigherThanTheLimit = 0,
            MeasuredByTheInternalTemperatureSensorIsLessThanOrEqualToTheLimit = 1,
        }

        /// <summary>
        /// Used only by Zone3LimitExceeded.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER16 : byte
        {
            MeasuredByTheRemote2AndRemote2InputsIsHigherThanTheLimit = 0,
            MeasuredByTheRemote2AndRemote2InputsIsLessThanOrEqualToTheLimit = 1,
        }

        /// <summary>
        /// Used only by ErrorInStatusRegister2.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER17 : byte
        {
            NoBitsInStatusRegister2WereSet = 0,
            OneOrMoreSetBitsInStatusRegister2WereSet = 1,
        }

        /// <summary>
        /// Used only by Property_12VError on slot 19.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER20 : byte
        {
            VoltageInRange = 0,
            VoltageFallsBelowTheLowLimitExceedsTheHighLimitRegister = 1,
        }

        /// <summary>
        /// Each stall enum from here to the fourth fan names the same two codes for one fan.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER21 : byte
        {
            LowerOrEqualTheValueSetInTheTach1Minimum = 0,
            AboveTheValueSetInTheTach1Minimum = 1,
        }

        public enum TYPIDINTERRUPTSTATUSREGISTER22 : byte
        {
            LowerOrEqualTheValueSetInTheTach2Minimum = 0,
            AboveTheValueSetInTheTach2Minimum = 1,
        }

        public enum TYPIDINTERRUPTSTATUSREGISTER23 : byte
        {
            LowerOrEqualTheValueSetInTheTach3Minimum = 0,
            AboveTheValueSetInTheTach3Minimum = 1,
        }

        public enum TYPIDINTERRUPTSTATUSREGISTER24 : byte
        {
            LowerOrEqualTheValueSetInTheTach4Minimum = 0,
            AboveTheValueSetInTheTach4Minimum = 1,
        }

        /// <summary>
        /// Used by RemoteDiode1Fault. The next enum has the same member names and is used by
        /// RemoteDiode2Fault.
        /// </summary>
        public enum TYPIDINTERRUPTSTATUSREGISTER25 : byte
        {
            NoShortOpenCircuitFaultOnTheRemote1OrRemote1InputPins = 0,
            ShortOpenCircuitFaultOnTheRemote1OrRemote1InputPins = 1,
        }

        public enum TYPIDINTERRUPTSTATUSREGISTER26 : byte
        {
            NoShortOpenCircuitFaultOnTheRemote1OrRemote1InputPins = 0,
            ShortOpenCircuitFaultOnTheRemote1OrRemote1InputPins = 1,
        }

        /// <summary>
        /// Eight codes whose names fall as the code rises, from Value_35 at 0 to Value_0_8 at 7.
        /// </summary>
        public enum TYPIDMINOFFZONE1SPSPIKESMOOTHING0 : byte
        {
            Value_35 = 0,
            Value_17_6 = 1,
            Value_11_8 = 2,
            Value_7_0 = 3,
            Value_4_4 = 4,
            Value_3_0 = 5,
            Value_1_6 = 6,
            Value_0_8 = 7,
        }

        /// <summary>
        /// Two codes for the three _off fields in slot 47.
        /// </summary>
        public enum TYPIDMINOFFZONE1SPSPIKESMOOTHING2 : byte
        {
            At0DutyBelowLIMIT = 0,
            AtMinPWMDutyBelowLIMIT = 1,
        }

        /// <summary>
        /// Backed by sbyte, so the getters' cast keeps negative readings. Only -128 is named, and a
        /// reading of -20 becomes an unnamed value that casts back to -20.
        /// </summary>
        public enum TYPIDPROCESSORZONE1TEMP0 : sbyte
        {
            SensorError = -128,
        }

        /// <summary>
        /// Codes for the writable Start field in slot 17.
        /// </summary>
        public enum TYPIDREADYLOCKSTARTOVERRIDE0 : byte
        {
            LM85FanMonitoringPWMOutputUseTheDefaultValueLimit = 0,
            LM85FanMonitoringPWMOutputUseTheValuesSetInTheFanControlLimit = 1,
        }

        /// <summary>
        /// Codes for the writable LOCK field in slot 17.
        /// </summary>
        public enum TYPIDREADYLOCKSTARTOVERRIDE1 : byte
        {
            SpecifiedLimitAndParameterRegistersNotLocked = 0,
            SpecifiedLimitAndParameterRegistersLocked = 1,
        }

        /// <summary>
        /// Codes for READY, which this class only reads.
        /// </summary>
        public enum TYPIDREADYLOCKSTARTOVERRIDE2 : byte
        {
            LM85NotFullyPoweredUp = 0,
            LM85FullyPoweredUp = 1,
        }

        /// <summary>
        /// Codes for the writable OVRID field in slot 17.
        /// </summary>
        public enum TYPIDREADYLOCKSTARTOVERRIDE3 : byte
        {
            PWMOutputsWillNotGoTo100 = 0,
            PWMOutputsWillGoTo100RegardlessLOCK = 1,
        }

        /// <summary>
        /// Only codes 1 and 3 are named, so raw 0 or 2 from the level fields come back unnamed.
        /// </summary>
        public enum TYPIDTACH1LSB0 : byte
        {
            Value_1LeastAccurate = 1,
            Value_3MostAccurate = 3,
        }

        /// <summary>
        /// Four codes for the Tach1_Fan to Tach4_Fan fields.
        /// </summary>
        public enum TYPIDTACH1MINIMUMLSB0 : byte
        {
            CPU = 0,
            Memory = 1,
            ChassisFront = 2,
            ChassisRear = 3,
        }

        /// <summary>
        /// Four codes for the monitor mode fields in slot 61.
        /// </summary>
        public enum TYPIDTACHMONITORMODE0 : byte
        {
            TraditionalTachInputMonitorFalseReadingsWhenUnderMinimumDetctableRPM = 0,
            TraditionalTachInputMonitorFFFFhReadingWhenUnderMinimumDetectableRPM = 1,
            MostAccurateReadingsFFFFhReadingWhenUnderMinimumDetectableRPM = 2,
            LeastEffectOnProgrammedPWMOfFanFFFFhReadingWhenUnderMinimumDetectableRPM = 3,
        }

        /// <summary>
        /// The names use four digits with no decimal point and step by 1000/192, about 5.208 per
        /// code. For example, code 3 is Value_0016 (15.625), 192 is Value_1000VCPP and 255 is
        /// Value_1328VCPP.
        /// </summary>
        public enum TYPIDVCCP0 : byte
        {
            Value_0000VCPP = 0,
            Value_0005VCPP = 1,
            Value_0010VCPP = 2,
            Value_0016VCPP = 3,
            Value_0021VCPP = 4,
            Value_0026VCPP = 5,
            Value_0031VCPP = 6,
            Value_0036VCPP = 7,
            Value_0042VCPP = 8,
            Value_0047VCPP = 9,
            Value_0052VCPP = 10,
            Value_0057VCPP = 11,
            Value_0063VCPP = 12,
            Value_0068VCPP = 13,
            Value_0073VCPP = 14,
            Value_0078VCPP = 15,
            Value_0083VCPP = 16,
            Value_0089VCPP = 17,
            Value_0094VCPP = 18,
            Value_0099VCPP = 19,
            Value_0104VCPP = 20,
            Value_0109VCPP = 21,
            Value_0115VCPP = 22,
            Value_0120VCPP = 23,
            Value_0125VCPP = 24,
            Value_0130VCPP = 25,
            Value_0135VCPP = 26,
            Value_0141VCPP = 27,
            Value_0146VCPP = 28,
            Value_0151VCPP = 29,
            Value_0156VCPP = 30,
            Value_0161VCPP = 31,
            Value_0167VCPP = 32,
            Value_0172VCPP = 33,
            Value_0177VCPP = 34,
            Value_0182VCPP = 35,
            Value_0188VCPP = 36,
            Value_0193VCPP = 37,
            Value_0198VCPP = 38,
            Value_0203VCPP = 39,
            Value_0208VCPP = 40,
            Value_0214VCPP = 41,
            Value_0219VCPP = 42,
            Value_0224VCPP = 43,
            Value_0229VCPP = 44,
            Value_0234VCPP = 45,
            Value_0240VCPP = 46,
            Value_0245VCPP = 47,
            Value_0250VCPP = 48,
            Value_0255VCPP = 49,
            Value_0260VCPP = 50,
            Value_0266VCPP = 51,
            Value_0271VCPP = 52,
            Value_0276VCPP = 53,
            Value_0281VCPP = 54,
            Value_0286VCPP = 55,
            Value_0292VCPP = 56,
            Value_0297VCPP = 57,
            Value_0302VCPP = 58,
            Value_0307VCPP = 59,
            Value_0313VCPP = 60,
            Value_0318VCPP = 61,
            Value_0323VCPP = 62,
            Value_0328VCPP = 63,
            Value_0333VCPP = 64,
            Value_0339VCPP = 65,
            Value_0344VCPP = 66,
            Value_0349VCPP = 67,
            Value_0354VCPP = 68,
            Value_0359VCPP = 69,
            Value_0365VCPP = 70,
            Value_0370VCPP = 71,
            Value_0375VCPP = 72,
            Value_0380VCPP = 73,
            Value_0385VCPP = 74,
            Value_0391VCPP = 75,
            Value_0396VCPP = 76,
            Value_0401VCPP = 77,
            Value_0406VCPP = 78,
            Value_0411VCPP = 79,
            Value_0417VCPP = 80,
            Value_0422VCPP = 81,
            Value_0427VCPP = 82,
            Value_0432VCPP = 83,
            Value_0438VCPP = 84,
            Value_0443VCPP = 85,
            Value_0448VCPP = 86,
            Value_0453VCPP = 87,
            Value_0458VCPP = 88,
            Value_0464VCPP = 89,
            Value_0469VCPP = 90,
            Value_0474VCPP = 91,
            Value_0479VCPP = 92,
            Value_0484VCPP = 93,
            Value_0490VCPP = 94,
            Value_0495VCPP = 95,
            Value_0500VCPP = 96,
            Value_0505VCPP = 97,
            Value_0510VCPP = 98,
            Value_0516VCPP = 99,
            Value_0521VCPP = 100,
            Value_0526VCPP = 101,
            Value_0531VCPP = 102,
            Value_0536VCPP = 103,
            Value_0542VCPP = 104,
            Value_0547VCPP = 105,
            Value_0552VCPP = 106,
            Value_0557VCPP = 107,
            Value_0563VCPP = 108,
            Value_0568VCPP = 109,
            Value_0573VCPP = 110,
            Value_0578VCPP = 111,
            Value_0583VCPP = 112,
            Value_0589VCPP = 113,
            Value_0594VCPP = 114,
            Value_0599VCPP = 115,
            Value_0604VCPP = 116,
            Value_0609VCPP = 117,
            Value_0615VCPP = 118,
            Value_0620VCPP = 119,
            Value_0625VCPP = 120,
            Value_0630VCPP = 121,
            Value_0635VCPP = 122,
            Value_0641VCPP = 123,
            Value_0646VCPP = 124,
            Value_0651VCPP = 125,
            Value_0656VCPP = 126,
            Value_0661VCPP = 127,
            Value_0667VCPP = 128,
            Value_0672VCPP = 129,
            Value_0677VCPP = 130,
            Value_0682VCPP = 131,
            Value_0688VCPP = 132,
            Value_0693VCPP = 133,
            Value_0698VCPP = 134,
            Value_0703VCPP = 135,
            Value_0708VCPP = 136,
            Value_0714VCPP = 137,
            Value_0719VCPP = 138,
            Value_0724VCPP = 139,
            Value_0729VCPP = 140,
            Value_0734VCPP = 141,
            Value_0740VCPP = 142,
            Value_0745VCPP = 143,
            Value_0750VCPP = 144,
            Value_0755VCPP = 145,
            Value_0760VCPP = 146,
            Value_0766VCPP = 147,
            Value_0771VCPP = 148,
            Value_0776VCPP = 149,
            Value_0781VCPP = 150,
            Value_0786VCPP = 151,
            Value_0792VCPP = 152,
            Value_0797VCPP = 153,
            Value_0802VCPP = 154,
            Value_0807VCPP = 155,
            Value_0813VCPP = 156,
            Value_0818VCPP = 157,
            Value_0823VCPP = 158,
            Value_0828VCPP = 159,
            Value_0833VCPP = 160,
            Value_0839VCPP = 161,
            Value_0844VCPP = 162,
            Value_0849VCPP = 163,
            Value_0854VCPP = 164,
            Value_0859VCPP = 165,
            Value_0865VCPP = 166,
            Value_0870VCPP = 167,
            Value_0875VCPP = 168,
            Value_0880VCPP = 169,
            Value_0885VCPP = 170,
            Value_0891VCPP = 171,
            Value_0896VCPP = 172,
            Value_0901VCPP = 173,
            Value_0906VCPP = 174,
            Value_0911VCPP = 175,
            Value_0917VCPP = 176,
            Value_0922VCPP = 177,
            Value_0927VCPP = 178,
            Value_0932VCPP = 179,
            Value_0938VCPP = 180,
            Value_0943VCPP = 181,
            Value_0948VCPP = 182,
            Value_0953VCPP = 183,
            Value_0958VCPP = 184,
            Value_0964VCPP = 185,
            Value_0969VCPP = 186,
            Value_0974VCPP = 187,
            Value_0979VCPP = 188,
            Value_0984VCPP = 189,
            Value_0990VCPP = 190,
            Value_0995VCPP = 191,
            Value_1000VCPP = 192,
            Value_1005VCPP = 193,
            Value_1010VCPP = 194,
            Value_1016VCPP = 195,
            Value_1021VCPP = 196,
            Value_1026VCPP = 197,
            Value_1031VCPP = 198,
            Value_1036VCPP = 199,
            Value_1042VCPP = 200,
            Value_1047VCPP = 201,
            Value_1052VCPP = 202,
            Value_1057VCPP = 203,
            Value_1063VCPP = 204,
            Value_1068VCPP = 205,
            Value_1073VCPP = 206,
            Value_1078VCPP = 207,
            Value_1083VCPP = 208,
            Value_1089VCPP = 209,
            Value_1094VCPP = 210,
            Value_1099VCPP = 211,
            Value_1104VCPP = 212,
            Value_1109VCPP = 213,
            Value_1115VCPP = 214,
            Value_1120VCPP = 215,
            Value_1125VCPP = 216,
            Value_1130VCPP = 217,
            Value_1135VCPP = 218,
            Value_1141VCPP = 219,
            Value_1146VCPP = 220,
            Value_1151VCPP = 221,
            Value_1156VCPP = 222,
            Value_1161VCPP = 223,
            Value_1167VCPP = 224,
            Value_1172VCPP = 225,
            Value_1177VCPP = 226,
            Value_1182VCPP = 227,
            Value_1188VCPP = 228,
            Value_1193VCPP = 229,
            Value_1198VCPP = 230,
            Value_1203VCPP = 231,
            Value_1208VCPP = 232,
            Value_1214VCPP = 233,
            Value_1219VCPP = 234,
            Value_1224VCPP = 235,
            Value_1229VCPP = 236,
            Value_1234VCPP = 237,
            Value_1240VCPP = 238,
            Value_1245VCPP = 239,
            Value_1250VCPP = 240,
            Value_1255VCPP = 241,
            Value_1260VCPP = 242,
            Value_1266VCPP = 243,
            Value_1271VCPP = 244,
            Value_1276VCPP = 245,
            Value_1281VCPP = 246,
            Value_1286VCPP = 247,
            Value_1292VCPP = 248,
            Value_1297VCPP = 249,
            Value_1302VCPP = 250,
            Value_1307VCPP = 251,
            Value_1313VCPP = 252,
            Value_1318VCPP = 253,
            Value_1323VCPP = 254,
            Value_1328VCPP = 255,
        }

        /// <summary>
        /// Two codes for the XEN field in slot 60.
        /// </summary>
        public enum TYPIDXORTESTTREEENABLE0 : byte
        {
            BringsThePartOutOfXORTreeTestMode = 0,
            PartWillBePlacedIntoXORTreeTestMode = 1,
        }
    }
}
