/*
 * Exposes one I2C device's fields as typed properties, each backed by one of 80 numbered slots
 * built from the DORLENEX file bound to the device address. The constructor binds the file, asks
 * the master for that address's value groups, and creates one transmit message and one receive
 * message per slot. It then loads every transmit message with the file defaults. Getters always
 * run a fresh transfer into the slot's receive message and decode one field id from it. Setters
 * store the field in the slot's transmit message, then either send the whole message at once or,
 * while AutoFlush is off, mark the slot so that Flush sends it later in slot order.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Each instance is bound to one address and one DORLENEX file. Slot n owns element n of the
    /// transmit, receive and pending arrays. Most slots carry one field, but slots 2 and 5 each
    /// carry two fields that are exposed by separate properties and travel in one message.
    /// </summary>
    public class Ds1841
    {
        #region Type Definitions
        /// <summary>
        /// Byte-backed choice for the field in slot 1. The setter casts it to byte, which then
        /// widens to UInt32. The getter casts the decoded number back with no range check, so a
        /// device value other than 0 or 1 shows up as an unnamed enum value instead of throwing.
        /// </summary>
        public enum TypeControl0See : byte
        {
            DataAtAddr0x00AreStoredToSRAMWRAndEEPROMIVR	= 0x0,
            DataAtAddr0x00IsStoredToSRAMWR				= 0x1,
        }
        /// <summary>
        /// This enum and TypeControl1Update are fields of the one slot-2 message, so setting either
        /// of them transfers both.
        /// </summary>
        public enum TypeControl1Adder : byte
        {
            LUTVALOrIVRLoadedDirectlyToWR				= 0x0,
            LUTVALIsSummedWithIVRAndLoadedToWR			= 0x1,
        }
        public enum TypeControl1Update : byte
        {
            IVRValueIsLoadedIntoWRDuringPowerUp			= 0x0,
            WRControlledByI2COrTemperatureCompensation	= 0x1,
        }
        /// <summary>
        /// The two control-2 enums likewise share slot 5, so a write of either sends both fields.
        /// </summary>
        public enum TypeControl2Lutar : byte
        {
            LUTARValueIsCalculated						= 0x0,
            AutomaticUpdateOfLUTARDisabled				= 0x1,
        }
        public enum TypeControl2Wipe : byte
        {
            WRIsLoadedWithValueFromIVR					= 0x0,
            WRProgrammedUsingI2CCommandsManualMode		= 0x1,
        }
        #endregion

        #region Members
        /// <summary>
        /// Holds the directory list and the address-to-file binding that the master reads value
        /// groups through.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every bus transfer: getters, immediate setter writes and Flush all go through
        /// it.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Picks the DORLENEX file and is built into every message. It has to be set before __Init
        /// runs.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per slot. Each holds the last value stored for each of its fields,
        /// or the file default, and is what a write or a flush sends.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so a slot may hold its own transmit message instead of a
        /// separate receive message. Reads transfer into these and decode from them.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True: every setter transfers at once. False: setters only mark their slot. Starts true
        /// in the constructor.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Pending marks per slot. They are set only while AutoFlush is false and cleared by Flush
        /// as each slot is sent. Setting one slot many times leaves a single mark, so it costs one
        /// transfer.
        /// </summary>
        private bool[] m_tx_flush_needed;
        #endregion

        #region Properties
        /// <summary>
        /// Slot 0. Every read performs a bus transfer. The UInt32 result is cast to Byte, which
        /// keeps only the low 8 bits, so a decoded 0x1FF would come back as 0xFF.
        /// </summary>
        public Byte InitialValue
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__initial_value");
            }
            set
            {
                // The Byte value is widened to UInt32 for the field setter. The DORLENEX field
                // definition decides how many bits are actually sent.
                __SetValueUInt(0, "value__initial_value", value);
            }
        }
        /// <summary>
        /// Slot 1 holds this field alone, so writing it sends no other field.
        /// </summary>
        public TypeControl0See Control0SEE
        {
            get
            {
                return (TypeControl0See)__GetValueUInt(1, "value__control_0_see");
            }
            set
            {
                // The enum goes through byte before widening, so DataAtAddr0x00IsStoredToSRAMWR is
                // stored as 1u.
                __SetValueUInt(1, "value__control_0_see", (byte)value);
            }
        }
        /// <summary>
        /// Shares slot 2 with Control1UpdateMode. Slot 2's message was built from this property's
        /// id in __Init, so the update-mode field is expected in that same value group.
        /// </summary>
        public TypeControl1Adder Control1AdderMode
        {
            get
            {
                return (TypeControl1Adder)__GetValueUInt(2, "value__control_1_adder_mode");
            }
            set
            {
                // Only this field changes in the transmit buffer, but the whole slot-2 message is
                // sent. The update-mode field therefore goes out with the value this object last
                // stored for it, or the file default, not the value a read returned, because reads
                // decode a separate receive message.
                __SetValueUInt(2, "value__control_1_adder_mode", (byte)value);
            }
        }
        /// <summary>
        /// Has no value group of its own. Its id is never passed to __InitMsgs, and both its read
        /// and its write go through slot 2.
        /// </summary>
        public TypeControl1Update Control1UpdateMode
        {
            get
            {
                // Each getter runs its own transfer, so reading both control-1 properties one
                // after the other costs two bus reads of the same message.
                return (TypeControl1Update)__GetValueUInt(2, "value__control_1_update_mode");
            }
            set
            {
                __SetValueUInt(2, "value__control_1_update_mode", (byte)value);
            }
        }
        /// <summary>
        /// Slot 3. With AutoFlush off, setting LUTAddress and LUTValue in either order still sends
        /// address (slot 3) before value (slot 4) at Flush, because Flush walks slots in ascending
        /// index.
        /// </summary>
        public Byte LUTAddress
        {
            get
            {
                return (Byte)__GetValueUInt(3, "value__lut_address");
            }
            set
            {
                __SetValueUInt(3, "value__lut_address", value);
            }
        }
        /// <summary>
        /// Slot 4. With AutoFlush on, transfers happen in the order the setters are called, so
        /// writing this before LUTAddress sends the value first.
        /// </summary>
        public Byte LUTValue
        {
            get
            {
                return (Byte)__GetValueUInt(4, "value__lut_value");
            }
            set
            {
                __SetValueUInt(4, "value__lut_value", value);
            }
        }
        /// <summary>
        /// Shares slot 5 with Control2LUTARMode, and its id is the one slot 5 was built from. As
        /// with slot 2, a write sends both fields from the transmit buffer.
        /// </summary>
        public TypeControl2Wipe Control2WipeAccessControl
        {
            get
            {
                return (TypeControl2Wipe)__GetValueUInt(5, "value__control_2_wipe_access_control");
            }
            set
            {
                __SetValueUInt(5, "value__control_2_wipe_access_control", (byte)value);
            }
        }
        /// <summary>
        /// Has no value group of its own and goes through slot 5. Setting it also resends whatever
        /// wipe value this object last stored, or the default.
        /// </summary>
        public TypeControl2Lutar Control2LUTARMode
        {
            get
            {
                return (TypeControl2Lutar)__GetValueUInt(5, "value__control_2_lutar_mode");
            }
            set
            {
                __SetValueUInt(5, "value__control_2_lutar_mode", (byte)value);
            }
        }
        /// <summary>
        /// Read-only. Slot 6 still gets a transmit message and default data in __Init, but nothing
        /// here ever sets or sends it, so Flush never touches it.
        /// </summary>
        public SByte Temperature
        {
            get
            {
                // The field is decoded as a signed Int32 and narrowed to SByte. In C#'s default
                // unchecked context this keeps the low 8 bits, so -5 stays -5 while a decoded 200
                // would become -56.
                return (SByte)__GetValueInt(6, "value__temperature");
            }
        }
        /// <summary>
        /// Slot 7. Like the other byte slots, each get is a bus read and each set is a transfer or
        /// a pending mark.
        /// </summary>
        public Byte SupplyVoltage
        {
            get
            {
                return (Byte)__GetValueUInt(7, "value__supply_voltage");
            }
            set
            {
                __SetValueUInt(7, "value__supply_voltage", value);
            }
        }
        /// <summary>
        /// The lookup table starts here. Entry nn lives in slot nn + 8, so entry 00 is slot 8. Each
        /// entry has its own message, so writing one entry never resends another.
        /// </summary>
        public Byte TemperatureLookup00
        {
            get
            {
                return (Byte)__GetValueUInt(8, "value__temperature_lookup_00");
            }
            set
            {
                __SetValueUInt(8, "value__temperature_lookup_00", value);
            }
        }
        public Byte TemperatureLookup01
        {
            get
            {
                return (Byte)__GetValueUInt(9, "value__temperature_lookup_01");
            }
            set
            {
                __SetValueUInt(9, "value__temperature_lookup_01", value);
            }
        }
        public Byte TemperatureLookup02
        {
            get
            {
                return (Byte)__GetValueUInt(10, "value__temperature_lookup_02");
            }
            set
            {
                __SetValueUInt(10, "value__temperature_lookup_02", value);
            }
        }
        public Byte TemperatureLookup03
        {
            get
            {
                return (Byte)__GetValueUInt(11, "value__temperature_lookup_03");
            }
            set
            {
                __SetValueUInt(11, "value__temperature_lookup_03", value);
            }
        }
        public Byte TemperatureLookup04
        {
            get
            {
                return (Byte)__GetValueUInt(12, "value__temperature_lookup_04");
            }
            set
            {
                __SetValueUInt(12, "value__temperature_lookup_04", value);
            }
        }
        public Byte TemperatureLookup05
        {
            get
            {
                return (Byte)__GetValueUInt(13, "value__temperature_lookup_05");
            }
            set
            {
                __SetValueUInt(13, "value__temperature_lookup_05", value);
            }
        }
        public Byte TemperatureLookup06
        {
            get
            {
                return (Byte)__GetValueUInt(14, "value__temperature_lookup_06");
            }
            set
            {
                __SetValueUInt(14, "value__temperature_lookup_06", value);
            }
        }
        public Byte TemperatureLookup07
        {
            get
            {
                return (Byte)__GetValueUInt(15, "value__temperature_lookup_07");
            }
            set
            {
                __SetValueUInt(15, "value__temperature_lookup_07", value);
            }
        }
        public Byte TemperatureLookup08
        {
            get
            {
                return (Byte)__GetValueUInt(16, "value__temperature_lookup_08");
            }
            set
            {
                __SetValueUInt(16, "value__temperature_lookup_08", value);
            }
        }
        public Byte TemperatureLookup09
        {
            get
            {
                return (Byte)__GetValueUInt(17, "value__temperature_lookup_09");
            }
            set
            {
                __SetValueUInt(17, "value__temperature_lookup_09", value);
            }
        }
        public Byte TemperatureLookup10
        {
            get
            {
                return (Byte)__GetValueUInt(18, "value__temperature_lookup_10");
            }
            set
            {
                __SetValueUInt(18, "value__temperature_lookup_10", value);
            }
        }
        public Byte TemperatureLookup11
        {
            get
            {
                return (Byte)__GetValueUInt(19, "value__temperature_lookup_11");
            }
            set
            {
                __SetValueUInt(19, "value__temperature_lookup_11", value);
            }
        }
        public Byte TemperatureLookup12
        {
            get
            {
                return (Byte)__GetValueUInt(20, "value__temperature_lookup_12");
            }
            set
            {
                __SetValueUInt(20, "value__temperature_lookup_12", value);
            }
        }
        public Byte TemperatureLookup13
        {
            get
            {
                return (Byte)__GetValueUInt(21, "value__temperature_lookup_13");
            }
            set
            {
                __SetValueUInt(21, "value__temperature_lookup_13", value);
            }
        }
        public Byte TemperatureLookup14
        {
            get
            {
                return (Byte)__GetValueUInt(22, "value__temperature_lookup_14");
            }
            set
            {
                __SetValueUInt(22, "value__temperature_lookup_14", value);
            }
        }
        /// <summary>
        /// Entry 15 is slot 23 (15 + 8). The slot index and the id must change together: the index
        /// picks the message and the id picks the field inside it.
        /// </summary>
        public Byte TemperatureLookup15
        {
            get
            {
                return (Byte)__GetValueUInt(23, "value__temperature_lookup_15");
            }
            set
            {
                __SetValueUInt(23, "value__temperature_lookup_15", value);
            }
        }
        public Byte TemperatureLookup16
        {
            get
            {
                return (Byte)__GetValueUInt(24, "value__temperature_lookup_16");
            }
            set
            {
                __SetValueUInt(24, "value__temperature_lookup_16", value);
            }
        }
        public Byte TemperatureLookup17
        {
            get
            {
                return (Byte)__GetValueUInt(25, "value__temperature_lookup_17");
            }
            set
            {
                __SetValueUInt(25, "value__temperature_lookup_17", value);
            }
        }
        public Byte TemperatureLookup18
        {
            get
            {
                return (Byte)__GetValueUInt(26, "value__temperature_lookup_18");
            }
            set
            {
                __SetValueUInt(26, "value__temperature_lookup_18", value);
            }
        }
        public Byte TemperatureLookup19
        {
            get
            {
                return (Byte)__GetValueUInt(27, "value__temperature_lookup_19");
            }
            set
            {
                __SetValueUInt(27, "value__temperature_lookup_19", value);
            }
        }
        public Byte TemperatureLookup20
        {
            get
            {
                return (Byte)__GetValueUInt(28, "value__temperature_lookup_20");
            }
            set
            {
                __SetValueUInt(28, "value__temperature_lookup_20", value);
            }
        }
        public Byte TemperatureLookup21
        {
            get
            {
                return (Byte)__GetValueUInt(29, "value__temperature_lookup_21");
            }
            set
            {
                __SetValueUInt(29, "value__temperature_lookup_21", value);
            }
        }
        public Byte TemperatureLookup22
        {
            get
            {
                return (Byte)__GetValueUInt(30, "value__temperature_lookup_22");
            }
            set
            {
                __SetValueUInt(30, "value__temperature_lookup_22", value);
            }
        }
        public Byte TemperatureLookup23
        {
            get
            {
                return (Byte)__GetValueUInt(31, "value__temperature_lookup_23");
            }
            set
            {
                __SetValueUInt(31, "value__temperature_lookup_23", value);
            }
        }
        public Byte TemperatureLookup24
        {
            get
            {
                return (Byte)__GetValueUInt(32, "value__temperature_lookup_24");
            }
            set
            {
                __SetValueUInt(32, "value__temperature_lookup_24", value);
            }
        }
        public Byte TemperatureLookup25
        {
            get
            {
                return (Byte)__GetValueUInt(33, "value__temperature_lookup_25");
            }
            set
            {
                __SetValueUInt(33, "value__temperature_lookup_25", value);
            }
        }
        public Byte TemperatureLookup26
        {
            get
            {
                return (Byte)__GetValueUInt(34, "value__temperature_lookup_26");
            }
            set
            {
                __SetValueUInt(34, "value__temperature_lookup_26", value);
            }
        }
        public Byte TemperatureLookup27
        {
            get
            {
                return (Byte)__GetValueUInt(35, "value__temperature_lookup_27");
            }
            set
            {
                __SetValueUInt(35, "value__temperature_lookup_27", value);
            }
        }
        public Byte TemperatureLookup28
        {
            get
            {
                return (Byte)__GetValueUInt(36, "value__temperature_lookup_28");
            }
            set
            {
                __SetValueUInt(36, "value__temperature_lookup_28", value);
            }
        }
        public Byte TemperatureLookup29
        {
            get
            {
                return (Byte)__GetValueUInt(37, "value__temperature_lookup_29");
            }
            set
            {
                __SetValueUInt(37, "value__temperature_lookup_29", value);
            }
        }
        public Byte TemperatureLookup30
        {
            get
            {
                return (Byte)__GetValueUInt(38, "value__temperature_lookup_30");
            }
            set
            {
                __SetValueUInt(38, "value__temperature_lookup_30", value);
            }
        }
        /// <summary>
        /// Entry 31 is slot 39. With AutoFlush off, reading this right after setting it returns the
        /// device's value, not the pending one. The pending data sits in the transmit message,
        /// while the read decodes the receive message.
        /// </summary>
        public Byte TemperatureLookup31
        {
            get
            {
                return (Byte)__GetValueUInt(39, "value__temperature_lookup_31");
            }
            set
            {
                __SetValueUInt(39, "value__temperature_lookup_31", value);
            }
        }
        public Byte TemperatureLookup32
        {
            get
            {
                return (Byte)__GetValueUInt(40, "value__temperature_lookup_32");
            }
            set
            {
                __SetValueUInt(40, "value__temperature_lookup_32", value);
            }
        }
        public Byte TemperatureLookup33
        {
            get
            {
                return (Byte)__GetValueUInt(41, "value__temperature_lookup_33");
            }
            set
            {
                __SetValueUInt(41, "value__temperature_lookup_33", value);
            }
        }
        public Byte TemperatureLookup34
        {
            get
            {
                return (Byte)__GetValueUInt(42, "value__temperature_lookup_34");
            }
            set
            {
                __SetValueUInt(42, "value__temperature_lookup_34", value);
            }
        }
        public Byte TemperatureLookup35
        {
            get
            {
                return (Byte)__GetValueUInt(43, "value__temperature_lookup_35");
            }
            set
            {
                __SetValueUInt(43, "value__temperature_lookup_35", value);
            }
        }
        public Byte TemperatureLookup36
        {
            get
            {
                return (Byte)__GetValueUInt(44, "value__temperature_lookup_36");
            }
            set
            {
                __SetValueUInt(44, "value__temperature_lookup_36", value);
            }
        }
        public Byte TemperatureLookup37
        {
            get
            {
                return (Byte)__GetValueUInt(45, "value__temperature_lookup_37");
            }
            set
            {
                __SetValueUInt(45, "value__temperature_lookup_37", value);
            }
        }
        public Byte TemperatureLookup38
        {
            get
            {
                return (Byte)__GetValueUInt(46, "value__temperature_lookup_38");
            }
            set
            {
                __SetValueUInt(46, "value__temperature_lookup_38", value);
            }
        }
        public Byte TemperatureLookup39
        {
            get
            {
                return (Byte)__GetValueUInt(47, "value__temperature_lookup_39");
            }
            set
            {
                __SetValueUInt(47, "value__temperature_lookup_39", value);
            }
        }
        public Byte TemperatureLookup40
        {
            get
            {
                return (Byte)__GetValueUInt(48, "value__temperature_lookup_40");
            }
            set
            {
                __SetValueUInt(48, "value__temperature_lookup_40", value);
            }
        }
        public Byte TemperatureLookup41
        {
            get
            {
                return (Byte)__GetValueUInt(49, "value__temperature_lookup_41");
            }
            set
            {
                __SetValueUInt(49, "value__temperature_lookup_41", value);
            }
        }
        public Byte TemperatureLookup42
        {
            get
            {
                return (Byte)__GetValueUInt(50, "value__temperature_lookup_42");
            }
            set
            {
                __SetValueUInt(50, "value__temperature_lookup_42", value);
            }
        }
        public Byte TemperatureLookup43
        {
            get
            {
                return (Byte)__GetValueUInt(51, "value__temperature_lookup_43");
            }
            set
            {
                __SetValueUInt(51, "value__temperature_lookup_43", value);
            }
        }
        public Byte TemperatureLookup44
        {
            get
            {
                return (Byte)__GetValueUInt(52, "value__temperature_lookup_44");
            }
            set
            {
                __SetValueUInt(52, "value__temperature_lookup_44", value);
            }
        }
        public Byte TemperatureLookup45
        {
            get
            {
                return (Byte)__GetValueUInt(53, "value__temperature_lookup_45");
            }
            set
            {
                __SetValueUInt(53, "value__temperature_lookup_45", value);
            }
        }
        public Byte TemperatureLookup46
        {
            get
            {
                return (Byte)__GetValueUInt(54, "value__temperature_lookup_46");
            }
            set
            {
                __SetValueUInt(54, "value__temperature_lookup_46", value);
            }
        }
        public Byte TemperatureLookup47
        {
            get
            {
                return (Byte)__GetValueUInt(55, "value__temperature_lookup_47");
            }
            set
            {
                __SetValueUInt(55, "value__temperature_lookup_47", value);
            }
        }
        /// <summary>
        /// Entry 48 is slot 56. If many entries are set with AutoFlush off, Flush sends them in
        /// ascending slot order, one transfer per marked entry however many times each was set.
        /// </summary>
        public Byte TemperatureLookup48
        {
            get
            {
                return (Byte)__GetValueUInt(56, "value__temperature_lookup_48");
            }
            set
            {
                __SetValueUInt(56, "value__temperature_lookup_48", value);
            }
        }
        public Byte TemperatureLookup49
        {
            get
            {
                return (Byte)__GetValueUInt(57, "value__temperature_lookup_49");
            }
            set
            {
                __SetValueUInt(57, "value__temperature_lookup_49", value);
            }
        }
        public Byte TemperatureLookup50
        {
            get
            {
                return (Byte)__GetValueUInt(58, "value__temperature_lookup_50");
            }
            set
            {
                __SetValueUInt(58, "value__temperature_lookup_50", value);
            }
        }
        public Byte TemperatureLookup51
        {
            get
            {
                return (Byte)__GetValueUInt(59, "value__temperature_lookup_51");
            }
            set
            {
                __SetValueUInt(59, "value__temperature_lookup_51", value);
            }
        }
        public Byte TemperatureLookup52
        {
            get
            {
                return (Byte)__GetValueUInt(60, "value__temperature_lookup_52");
            }
            set
            {
                __SetValueUInt(60, "value__temperature_lookup_52", value);
            }
        }
        public Byte TemperatureLookup53
        {
            get
            {
                return (Byte)__GetValueUInt(61, "value__temperature_lookup_53");
            }
            set
            {
                __SetValueUInt(61, "value__temperature_lookup_53", value);
            }
        }
        public Byte TemperatureLookup54
        {
            get
            {
                return (Byte)__GetValueUInt(62, "value__temperature_lookup_54");
            }
            set
            {
                __SetValueUInt(62, "value__temperature_lookup_54", value);
            }
        }
        public Byte TemperatureLookup55
        {
            get
            {
                return (Byte)__GetValueUInt(63, "value__temperature_lookup_55");
            }
            set
            {
                __SetValueUInt(63, "value__temperature_lookup_55", value);
            }
        }
        public Byte TemperatureLookup56
        {
            get
            {
                return (Byte)__GetValueUInt(64, "value__temperature_lookup_56");
            }
            set
            {
                __SetValueUInt(64, "value__temperature_lookup_56", value);
            }
        }
        public Byte TemperatureLookup57
        {
            get
            {
                return (Byte)__GetValueUInt(65, "value__temperature_lookup_57");
            }
            set
            {
                __SetValueUInt(65, "value__temperature_lookup_57", value);
            }
        }
        public Byte TemperatureLookup58
        {
            get
            {
                return (Byte)__GetValueUInt(66, "value__temperature_lookup_58");
            }
            set
            {
                __SetValueUInt(66, "value__temperature_lookup_58", value);
            }
        }
        public Byte TemperatureLookup59
        {
            get
            {
                return (Byte)__GetValueUInt(67, "value__temperature_lookup_59");
            }
            set
            {
                __SetValueUInt(67, "value__temperature_lookup_59", value);
            }
        }
        public Byte TemperatureLookup60
        {
            get
            {
                return (Byte)__GetValueUInt(68, "value__temperature_lookup_60");
            }
            set
            {
                __SetValueUInt(68, "value__temperature_lookup_60", value);
            }
        }
        public Byte TemperatureLookup61
        {
            get
            {
                return (Byte)__GetValueUInt(69, "value__temperature_lookup_61");
            }
            set
            {
                __SetValueUInt(69, "value__temperature_lookup_61", value);
            }
        }
        public Byte TemperatureLookup62
        {
            get
            {
                return (Byte)__GetValueUInt(70, "value__temperature_lookup_62");
            }
            set
            {
                __SetValueUInt(70, "value__temperature_lookup_62", value);
            }
        }
        public Byte TemperatureLookup63
        {
            get
            {
                return (Byte)__GetValueUInt(71, "value__temperature_lookup_63");
            }
            set
            {
                __SetValueUInt(71, "value__temperature_lookup_63", value);
            }
        }
        public Byte TemperatureLookup64
        {
            get
            {
                return (Byte)__GetValueUInt(72, "value__temperature_lookup_64");
            }
            set
            {
                __SetValueUInt(72, "value__temperature_lookup_64", value);
            }
        }
        public Byte TemperatureLookup65
        {
            get
            {
                return (Byte)__GetValueUInt(73, "value__temperature_lookup_65");
            }
            set
            {
                __SetValueUInt(73, "value__temperature_lookup_65", value);
            }
        }
        public Byte TemperatureLookup66
        {
            get
            {
                return (Byte)__GetValueUInt(74, "value__temperature_lookup_66");
            }
            set
            {
                __SetValueUInt(74, "value__temperature_lookup_66", value);
            }
        }
        public Byte TemperatureLookup67
        {
            get
            {
                return (Byte)__GetValueUInt(75, "value__temperature_lookup_67");
            }
            set
            {
                __SetValueUInt(75, "value__temperature_lookup_67", value);
            }
        }
        public Byte TemperatureLookup68
        {
            get
            {
                return (Byte)__GetValueUInt(76, "value__temperature_lookup_68");
            }
            set
            {
                __SetValueUInt(76, "value__temperature_lookup_68", value);
            }
        }
        public Byte TemperatureLookup69
        {
            get
            {
                return (Byte)__GetValueUInt(77, "value__temperature_lookup_69");
            }
            set
            {
                __SetValueUInt(77, "value__temperature_lookup_69", value);
            }
        }
        public Byte TemperatureLookup70
        {
            get
            {
                return (Byte)__GetValueUInt(78, "value__temperature_lookup_70");
            }
            set
            {
                __SetValueUInt(78, "value__temperature_lookup_70", value);
            }
        }
        /// <summary>
        /// Entry 71 is slot 79, the last index of the 80-element arrays built in __Init. One more
        /// entry would need a larger array size there and another __InitMsgs call.
        /// </summary>
        public Byte TemperatureLookup71
        {
            get
            {
                return (Byte)__GetValueUInt(79, "value__temperature_lookup_71");
            }
            set
            {
                __SetValueUInt(79, "value__temperature_lookup_71", value);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Loads ds1841.dorlenex from the given directory for this address and builds all 80 slot
        /// messages. The constructor throws if the file lacks any expected value group. AutoFlush
        /// starts on, so setters write to the bus immediately until it is turned off.
        /// </summary>
        public Ds1841(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file is bound to this device address. Both GetValueGroups and the messages
            // in __Init look it up by the same address.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1841.dorlenex");
            // The master is built over the map only after the file is bound, because __Init asks
            // it for this address's value groups.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Assigned before __Init, which passes it to every message and to GetValueGroups.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Runs last because it needs the map, master and address in place. If it throws, the
            // constructor fails and no instance is returned.
            this.__Init();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Fills slot idx with one transmit message for the group named by id. When process_call is
        /// true, the receive side is that same object. When it is false, the receive side is a
        /// separate receive message for the same group. Every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, Int32 idx, String id, bool process_call)
        {
            Int32 value_group_idx = value_groups.FindIndexById(id);
            // FindIndexById returns -1 when the loaded DORLENEX file has no group with this id.
            // Construction then fails at once instead of producing a slot that would fail on first
            // use.
            if (value_group_idx == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Both messages take the same group object, so they describe the same fields. The -1
            // case has already thrown, so the indexer gets only a found index.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            if (process_call)
            {
                // Reads and writes then share one object, so a read's transfer goes through the
                // transmit message itself.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
            else
            {
                // A separate object means a read never changes the transmit buffer, and a set
                // never changes what the last read decoded.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
        }
        /// <summary>
        /// Builds the slots in index order. A missing id throws at its slot, leaving later slots
        /// empty and the constructor failed.
        /// </summary>
        private void __Init()
        {
            // Looked up by address, so the file bound to this address in the constructor decides
            // which ids exist.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Slots 0 through 79: eight control and sensor slots, then 72 lookup entries.
            m_msgs_tx = new DorlenexMasterMessageTx[80];
            m_msgs_rx = new DorlenexMasterMessage[80];
            // A new bool array is all false, so nothing is pending after construction.
            m_tx_flush_needed = new Boolean[80];
            __InitMsgs(value_groups,  0, "value__initial_value", false);
            __InitMsgs(value_groups,  1, "value__control_0_see", false);
            // Slot 2 is built from the adder-mode id only. The update-mode property reuses this
            // message.
            __InitMsgs(value_groups,  2, "value__control_1_adder_mode", false);
            __InitMsgs(value_groups,  3, "value__lut_address", false);
            __InitMsgs(value_groups,  4, "value__lut_value", false);
            // Slot 5 is built from the wipe id only. The LUTAR-mode property reuses this message.
            __InitMsgs(value_groups,  5, "value__control_2_wipe_access_control", false);
            __InitMsgs(value_groups,  6, "value__temperature", false);
            __InitMsgs(value_groups,  7, "value__supply_voltage", false);
            // Lookup entries begin at slot 8, matching the nn + 8 rule the lookup properties use.
            __InitMsgs(value_groups,  8, "value__temperature_lookup_00", false);
            __InitMsgs(value_groups,  9, "value__temperature_lookup_01", false);
            __InitMsgs(value_groups, 10, "value__temperature_lookup_02", false);
            __InitMsgs(value_groups, 11, "value__temperature_lookup_03", false);
            __InitMsgs(value_groups, 12, "value__temperature_lookup_04", false);
            __InitMsgs(value_groups, 13, "value__temperature_lookup_05", false);
            __InitMsgs(value_groups, 14, "value__temperature_lookup_06", false);
            __InitMsgs(value_groups, 15, "value__temperature_lookup_07", false);
            __InitMsgs(value_groups, 16, "value__temperature_lookup_08", false);
            __InitMsgs(value_groups, 17, "value__temperature_lookup_09", false);
            __InitMsgs(value_groups, 18, "value__temperature_lookup_10", false);
            __InitMsgs(value_groups, 19, "value__temperature_lookup_11", false);
            __InitMsgs(value_groups, 20, "value__temperature_lookup_12", false);
            __InitMsgs(value_groups, 21, "value__temperature_lookup_13", false);
            __InitMsgs(value_groups, 22, "value__temperature_lookup_14", false);
            __InitMsgs(value_groups, 23, "value__temperature_lookup_15", false);
            __InitMsgs(value_groups, 24, "value__temperature_lookup_16", false);
            __InitMsgs(value_groups, 25, "value__temperature_lookup_17", false);
            __InitMsgs(value_groups, 26, "value__temperature_lookup_18", false);
            __InitMsgs(value_groups, 27, "value__temperature_lookup_19", false);
            __InitMsgs(value_groups, 28, "value__temperature_lookup_20", false);
            __InitMsgs(value_groups, 29, "value__temperature_lookup_21", false);
            __InitMsgs(value_groups, 30, "value__temperature_lookup_22", false);
            __InitMsgs(value_groups, 31, "value__temperature_lookup_23", false);
            __InitMsgs(value_groups, 32, "value__temperature_lookup_24", false);
            __InitMsgs(value_groups, 33, "value__temperature_lookup_25", false);
            __InitMsgs(value_groups, 34, "value__temperature_lookup_26", false);
            __InitMsgs(value_groups, 35, "value__temperature_lookup_27", false);
            __InitMsgs(value_groups, 36, "value__temperature_lookup_28", false);
            __InitMsgs(value_groups, 37, "value__temperature_lookup_29", false);
            __InitMsgs(value_groups, 38, "value__temperature_lookup_30", false);
            __InitMsgs(value_groups, 39, "value__temperature_lookup_31", false);
            __InitMsgs(value_groups, 40, "value__temperature_lookup_32", false);
            __InitMsgs(value_groups, 41, "value__temperature_lookup_33", false);
            __InitMsgs(value_groups, 42, "value__temperature_lookup_34", false);
            __InitMsgs(value_groups, 43, "value__temperature_lookup_35", false);
            __InitMsgs(value_groups, 44, "value__temperature_lookup_36", false);
            __InitMsgs(value_groups, 45, "value__temperature_lookup_37", false);
            __InitMsgs(value_groups, 46, "value__temperature_lookup_38", false);
            __InitMsgs(value_groups, 47, "value__temperature_lookup_39", false);
            __InitMsgs(value_groups, 48, "value__temperature_lookup_40", false);
            __InitMsgs(value_groups, 49, "value__temperature_lookup_41", false);
            __InitMsgs(value_groups, 50, "value__temperature_lookup_42", false);
            __InitMsgs(value_groups, 51, "value__temperature_lookup_43", false);
            __InitMsgs(value_groups, 52, "value__temperature_lookup_44", false);
            __InitMsgs(value_groups, 53, "value__temperature_lookup_45", false);
            __InitMsgs(value_groups, 54, "value__temperature_lookup_46", false);
            __InitMsgs(value_groups, 55, "value__temperature_lookup_47", false);
            __InitMsgs(value_groups, 56, "value__temperature_lookup_48", false);
            __InitMsgs(value_groups, 57, "value__temperature_lookup_49", false);
            __InitMsgs(value_groups, 58, "value__temperature_lookup_50", false);
            __InitMsgs(value_groups, 59, "value__temperature_lookup_51", false);
            __InitMsgs(value_groups, 60, "value__temperature_lookup_52", false);
            __InitMsgs(value_groups, 61, "value__temperature_lookup_53", false);
            __InitMsgs(value_groups, 62, "value__temperature_lookup_54", false);
            __InitMsgs(value_groups, 63, "value__temperature_lookup_55", false);
            __InitMsgs(value_groups, 64, "value__temperature_lookup_56", false);
            __InitMsgs(value_groups, 65, "value__temperature_lookup_57", false);
            __InitMsgs(value_groups, 66, "value__temperature_lookup_58", false);
            __InitMsgs(value_groups, 67, "value__temperature_lookup_59", false);
            __InitMsgs(value_groups, 68, "value__temperature_lookup_60", false);
            __InitMsgs(value_groups, 69, "value__temperature_lookup_61", false);
            __InitMsgs(value_groups, 70, "value__temperature_lookup_62", false);
            __InitMsgs(value_groups, 71, "value__temperature_lookup_63", false);
            __InitMsgs(value_groups, 72, "value__temperature_lookup_64", false);
            __InitMsgs(value_groups, 73, "value__temperature_lookup_65", false);
            __InitMsgs(value_groups, 74, "value__temperature_lookup_66", false);
            __InitMsgs(value_groups, 75, "value__temperature_lookup_67", false);
            __InitMsgs(value_groups, 76, "value__temperature_lookup_68", false);
            __InitMsgs(value_groups, 77, "value__temperature_lookup_69", false);
            __InitMsgs(value_groups, 78, "value__temperature_lookup_70", false);
            __InitMsgs(value_groups, 79, "value__temperature_lookup_71", false);
            // Every transmit message starts from the defaults defined by the DORLENEX file. This gives
            // the unset fields of a shared message (slots 2 and 5) a defined value before the
            // first write. The loop relies on all 80 slots having been filled above; an empty slot
            // would throw a NullReferenceException here.
            foreach (DorlenexMasterMessageTx msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }
        /// <summary>
        /// The only way setters reach the bus. When AutoFlush is on, it sends the slot's whole
        /// transmit message at once. When it is off, it marks the slot, and marking an already
        /// marked slot changes nothing.
        /// </summary>
        private void __TransferDataTx(Int32 idx)
        {
            if (m_tx_auto_flush)
            {
                // If this transfer throws, the new value stays in the transmit message with no
                // pending mark. A later Flush will not resend it; only another set of that slot
                // will.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Shared by all unsigned getters. It does a transfer into the receive message, then
        /// decodes one field. Nothing is cached, so every call is a bus read.
        /// </summary>
        private UInt32 __GetValueUInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id picks a field within the slot's group. For slots 2 and 5, the two properties
            // decode different fields from their own separate transfers.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Stores into the transmit message first and then sends or marks. The transfer sends
        /// whatever the transmit message holds at that moment.
        /// </summary>
        private void __SetValueUInt(Int32 idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }
        /// <summary>
        /// Signed counterpart of __GetValueUInt. Only Temperature uses it.
        /// </summary>
        private Int32 __GetValueInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsInt(id);
        }
        #endregion

        #region Methods: Transmit Handling
        /// <summary>
        /// Sends each marked slot in ascending index and clears its mark only after its transfer
        /// returns. If one throws, that slot and all later marked slots stay pending, while earlier
        /// ones are already cleared. With nothing marked, it does no transfers.
        /// </summary>
        public void Flush()
        {
            for (Int32 i = 0; i < m_tx_flush_needed.Length; i++)
            {
                if (m_tx_flush_needed[i])
                {
                    // For example, if slots 4 and 3 were marked in that order, slot 3 goes out
                    // first, then slot 4.
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        #endregion

        #region Properties: Transmit Handling
        /// <summary>
        /// Turning it off affects only later setters. Setting it to true sends everything pending,
        /// even if it was already true.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                // The flag is stored before Flush. If Flush throws, AutoFlush is already true and
                // later setters transfer at once, while the failed slots stay marked until Flush
                // is called again.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    this.Flush();
                }
            }
        }
        #endregion
    }
}
