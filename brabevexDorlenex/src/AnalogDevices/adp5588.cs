/*
 * Adp5588 exposes sixty fixed groups of device fields as typed properties. Each group is backed by
 * one transmit and one receive DorlenexMaster message, built from a map file named
 * adp5588.dorlenex in the given directory. The constructor loads that map for one I2cAddress, and
 * __Init binds slot indexes 0 to 59 to value groups by the id of one field in each group, then
 * loads default data into every transmit message. Every getter runs a receive transfer for its
 * slot and extracts one field as an unsigned integer, which it casts to a byte, UInt16, enum or
 * scaled double. Every setter writes one field into the slot's transmit message and either
 * transfers it at once or, while AutoFlush is false, marks the slot so that Flush sends it later.
 * The members share only the two message arrays, the pending-flag array and the auto-flush switch.
 */
using System;
using brabevex.I2cApi.DotNet;
namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// Adp5588
    /// </summary>
    public class Adp5588
    {
        /// <summary>
        /// Each enum here names raw values of one field. Getters cast the extracted number to byte
        /// and then to the enum, so a raw value with no named member, such as 2 for this type,
        /// comes back as an unnamed enum value rather than raising an error. Setters pass the
        /// member's number on unchanged.
        /// </summary>
        public enum TypeCfgAutoInc : byte
        {
            /// <summary>
            /// ConfigurationAUTOINC uses this type on slot 1; 1 is the on member and 0 the off
            /// member.
            /// </summary>
            I2CAutoIncrementOn = 1,
            I2CAutoIncrementOff = 0
        }

        /// <summary>
        /// Here 0 is the tracked setting and 1 the untracked one, the reverse of the enable-style
        /// enums around it, so a nonzero raw value means events are not tracked.
        /// </summary>
        public enum TypeCfgGpiemCfg : byte
        {
            GPIEventsTracked = 0,
            GPIEventsNotTracked = 1
        }

        /// <summary>
        /// Selects between the two interrupt behaviours named by the members; ConfigurationINTCFG
        /// reads and writes it through slot 1, alongside the other Configuration fields.
        /// </summary>
        public enum TypeCfgIntCfg : byte
        {
            ProcessorInterruptRemainsAsserted = 0,
            ProcessorInterruptDeassertedFor275us = 1
        }

        /// <summary>
        /// Overflow mode, keypad lock and the three interrupt-enable enums below all map 1 to the
        /// on state and 0 to the off state, and all are fields of slot 1.
        /// </summary>
        public enum TypeCfgOvrFlowM : byte
        {
            OverflowModeOn = 1,
            OverflowModeOff = 0
        }

        public enum TypeCfgKLckM : byte
        {
            KeypadLockEnabled = 1,
            KeypadLockDisabled = 0
        }

        public enum TypeCfgOvrFlowIen : byte
        {
            OverflowInterruptEnabled = 1,
            OverflowInterruptDisabled = 0
        }

        /// <summary>
        /// Typed value for ConfigurationGPIIEN on slot 1; 1 is enabled.
        /// </summary>
        public enum TypeCfgGpiIen : byte
        {
            GPIInterruptEnabled = 1,
            GPIInterruptDisabled = 0
        }

        /// <summary>
        /// Typed value for ConfigurationKEIEN on slot 1; 1 is enabled.
        /// </summary>
        public enum TypeCfgKeIen : byte
        {
            KeyEventsInterruptEnabled = 1,
            KeyEventsInterruptDisabled = 0
        }

        /// <summary>
        /// All six interrupt-status enums are read from and written to slot 2, and each maps 1 to
        /// its detected member and 0 to its not-detected member.
        /// </summary>
        public enum TypeIntStatCmp2Int : byte
        {
            Comparator2InterruptDetected = 1,
            Comparator2InterruptNotDetected = 0
        }

        public enum TypeIntStatCmp1Int : byte
        {
            Comparator1InterruptDetected = 1,
            Comparator1InterruptNotDetected = 0
        }

        public enum TypeIntStatOvrFlowInt : byte
        {
            OverflowInterruptDetected = 1,
            OverflowInterruptNotDetected = 0
        }

        public enum TypeIntStatKLckInt : byte
        {
            KeylockInterruptDetected = 1,
            KeylockInterruptNotDetected = 0
        }

        public enum TypeIntStatGpiInt : byte
        {
            GPIInterruptDetected = 1,
            GPIInterruptNotDetected = 0
        }

        public enum TypeIntStatKeInt : byte
        {
            KeyEventsInterruptDetected = 1,
            KeyEventsInterruptNotDetected = 0
        }

        /// <summary>
        /// KeylockEventCounterKLCKEN uses this type on slot 3; 0 is disabled and 1 enabled.
        /// </summary>
        public enum TypeKeyLckEcStatKLckEn : byte
        {
            LockFeatureDisabled = 0,
            LockFeatureEnabled = 1
        }

        /// <summary>
        /// The locked member is 3, not 1, so only a raw field value of exactly 3 compares equal to
        /// KeypadLockStatusLocked; raw values 1 or 2 read back as unnamed members.
        /// KeylockEventCounterLCK2LCK1 has no setter, so this type is only ever produced by a read.
        /// </summary>
        public enum TypeKeyLckEcStatLck2Lck1 : byte
        {
            KeypadLockStatusUnlocked = 0,
            KeypadLockStatusLocked = 3
        }

        /// <summary>
        /// Shared by the ten key-event status properties A to J, each on its own slot from 4 to 13;
        /// 1 is pressed and 0 released.
        /// </summary>
        public enum TypeKeyEventStatus : byte
        {
            Released = 0,
            Pressed = 1
        }

        /// <summary>
        /// Only Disabled = 0 is named. Any nonzero raw value from the getter comes back as an
        /// unnamed member, and a nonzero setting can only be written by casting a number to this
        /// type.
        /// </summary>
        public enum TypeKpLckTmrKimt : byte
        {
            Disabled = 0
        }

        /// <summary>
        /// Same single-member layout as TypeKpLckTmrKimt, and both types' properties live on slot
        /// 14, so the same casting rule applies to nonzero settings.
        /// </summary>
        public enum TypeKpLckTmrKllt : byte
        {
            Disabled = 0
        }

        /// <summary>
        /// Here 0 is Enabled and 1 Disabled; the type is used by UnlockKey1 on slot 15 and
        /// UnlockKey2 on slot 16.
        /// </summary>
        public enum TypeUnlock : byte
        {
            Enabled = 0,
            Disabled = 1
        }

        /// <summary>
        /// Typed value for the keypad-or-GPIO selection properties on slots 29 to 31; 0 selects the
        /// GPIO member and 1 the KPMatrix member.
        /// </summary>
        public enum TypeKpGpio : byte
        {
            GPIO = 0,
            KPMatrix = 1
        }

        /// <summary>
        /// Typed value for the GPI event-mode properties on slots 32 to 34; 1 is the member that
        /// places the pin in the event FIFO.
        /// </summary>
        public enum TypeGpiEmReg : byte
        {
            GPINotPartOfEventFIFO = 0,
            GPIPartOfEventFIFO = 1
        }

        /// <summary>
        /// Typed value for the data-direction properties on slots 35 to 37; 0 is input and 1
        /// output.
        /// </summary>
        public enum TypeGpioDir : byte
        {
            Input = 0,
            Output = 1
        }

        /// <summary>
        /// Typed value for the level-detect properties on slots 38 to 40; 0 is Low and 1 High.
        /// </summary>
        public enum TypeGpioIntLvl : byte
        {
            Low = 0,
            High = 1
        }

        /// <summary>
        /// Here 0 is PullEnabled and 1 PullDisabled, so setting a GPIOPullDisable property to
        /// PullDisabled writes 1. The type is used on slots 44 to 46.
        /// </summary>
        public enum TypeGpioPull : byte
        {
            PullEnabled = 0,
            PullDisabled = 1
        }

        /// <summary>
        /// The four comparator-output enums share slot 47 with the comparator enable and
        /// interrupt-enable fields; each maps 0 and 1 to its two members as given.
        /// </summary>
        public enum TypeCmpCfgStatCmp2L3Out : byte
        {
            Sensor2GreatedThanL3 = 0,
            Sensor2ChangeFromL2ToL3 = 1
        }

        public enum TypeCmpCfgStatCmp2L2Out : byte
        {
            Sensor2GreatedThanL2 = 0,
            Sensor2ChangeFromL1ToL2 = 1
        }

        public enum TypeCmpCfgStatCmp1L3Out : byte
        {
            Sensor1GreatedThanL3 = 0,
            Sensor1ChangeFromL2ToL3 = 1
        }

        public enum TypeCmpCfgStatCmp1L2Out : byte
        {
            Sensor1GreatedThanL2 = 0,
            Sensor1ChangeFromL1ToL2 = 1
        }

        /// <summary>
        /// Shared by ComparatorConfigurationStatusCMP1IEN and CMP2IEN on slot 47; 1 is enabled.
        /// </summary>
        public enum TypeCmpCfgStatCmpIen : byte
        {
            InterruptDisabled = 0,
            InterruptEnabled = 1
        }

        /// <summary>
        /// Shared by ComparatorConfigurationStatusCMP1EN and CMP2EN on slot 47; 1 is enabled.
        /// </summary>
        public enum TypeCmpCfgStatCmpEn : byte
        {
            InputDisabled = 0,
            InputEnabled = 1
        }

        /// <summary>
        /// Used by the FORCERD properties of both sensor configuration slots, 48 and 49; Default is
        /// 0 and ReadLightSensor is 1.
        /// </summary>
        public enum TypeCmpConfgSensForceRd : byte
        {
            ReadLightSensor = 1,
            Default = 0
        }

        /// <summary>
        /// L3EN and L2EN of slots 48 and 49 use these two enums; 1 enables the comparator level in
        /// each.
        /// </summary>
        public enum TypeCmpConfgSensL3En : byte
        {
            L3ComparatorEnabled = 1,
            L3ComparatorDisabled = 0
        }

        public enum TypeCmpConfgSensL2En : byte
        {
            L2ComparatorEnabled = 1,
            L2ComparatorDisabled = 0
        }


        /// <summary>
        /// The directory is added to the map's directory list, and adp5588.dorlenex is bound to
        /// i2c_addr before the master is built from the map, so the master can resolve value groups
        /// for that address. __Init must run last because it reads m_i2c_addr and m_dorlenex_master
        /// and fills the message arrays that every property indexes into.
        /// </summary>
        public Adp5588(brabevex.I2cApi.DotNet.Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5588.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // m_i2c_addr must be set before __Init, which uses it both for the value-group lookup
            // and for every message it creates.
            m_i2c_addr = i2c_addr;
            // Writes start in immediate mode: each setter transfers at once until AutoFlush is set
            // to false.
            m_tx_auto_flush = true;
            // If any of the sixty group ids is missing from the loaded map, __Init throws and so
            // does the constructor, so no instance with a partly built message table is returned.
            __Init();
        }
        /// <summary>
        /// Slot 0. Every read of either device-id field runs a fresh receive transfer for slot 0
        /// and picks out one field, so reading DeviceIDDeviceID and then DeviceIDMFGID costs two
        /// transfers, and the two values can come from different reads.
        /// </summary>
        public byte DeviceIDDeviceID
        {
            get { return (byte)__GetValueUInt(0, "value__device_id_device_id"); }
            // The byte is widened to UInt32 for __SetValueUInt, and the write goes through slot
            // 0's transmit message like any other setter.
            set { __SetValueUInt(0, "value__device_id_device_id", value); }
        }
        public byte DeviceIDMFGID
        {
            get { return (byte)__GetValueUInt(0, "value__device_id_mfg_id"); }
            set { __SetValueUInt(0, "value__device_id_mfg_id", value); }
        }
        /// <summary>
        /// All eight Configuration properties share slot 1 and so one transmit message. With
        /// AutoFlush false, setting several of them before Flush yields a single transfer carrying
        /// all the new values; with AutoFlush true, each set is its own transfer.
        /// </summary>
        public TypeCfgAutoInc ConfigurationAUTOINC
        {
            // The inner cast keeps only the low byte of the UInt32 in an unchecked context, and
            // the outer cast reinterprets that byte as the enum; for example, a raw 257 becomes 1,
            // I2CAutoIncrementOn.
            get { return (TypeCfgAutoInc)(byte)__GetValueUInt(1, "value__configuration_auto_inc"); }
            // (byte)value yields the member's number, 1 or 0, which is widened to UInt32 and
            // written into the auto_inc field of slot 1's transmit message.
            set { __SetValueUInt(1, "value__configuration_auto_inc", (byte)value); }
        }
        public TypeCfgGpiemCfg ConfigurationGPIEMCFG
        {
            get { return (TypeCfgGpiemCfg)(byte)__GetValueUInt(1, "value__configuration_gpiem_cfg"); }
            set { __SetValueUInt(1, "value__configuration_gpiem_cfg", (byte)value); }
        }
        public TypeCfgOvrFlowM ConfigurationOVRFLOWM
        {
            get { return (TypeCfgOvrFlowM)(byte)__GetValueUInt(1, "value__configuration_ovr_flow_m"); }
            set { __SetValueUInt(1, "value__configuration_ovr_flow_m", (byte)value); }
        }
        /// <summary>
        /// INTCFG is declared after OVRFLOWM here, but order among properties has no effect: each
        /// one names its field by id within slot 1.
        /// </summary>
        public TypeCfgIntCfg ConfigurationINTCFG
        {
            get { return (TypeCfgIntCfg)(byte)__GetValueUInt(1, "value__configuration_int_cfg"); }
            set { __SetValueUInt(1, "value__configuration_int_cfg", (byte)value); }
        }
        public TypeCfgOvrFlowIen ConfigurationOVRFLOWIEN
        {
            get { return (TypeCfgOvrFlowIen)(byte)__GetValueUInt(1, "value__configuration_ovr_flow_ien"); }
            set { __SetValueUInt(1, "value__configuration_ovr_flow_ien", (byte)value); }
        }
        public TypeCfgKLckM ConfigurationKLCKIM
        {
            get { return (TypeCfgKLckM)(byte)__GetValueUInt(1, "value__configuration_k_lck_im"); }
            set { __SetValueUInt(1, "value__configuration_k_lck_im", (byte)value); }
        }
        public TypeCfgGpiIen ConfigurationGPIIEN
        {
            get { return (TypeCfgGpiIen)(byte)__GetValueUInt(1, "value__configuration_gpi_ien"); }
            set { __SetValueUInt(1, "value__configuration_gpi_ien", (byte)value); }
        }
        public TypeCfgKeIen ConfigurationKEIEN
        {
            get { return (TypeCfgKeIen)(byte)__GetValueUInt(1, "value__configuration_ke_ien"); }
            set { __SetValueUInt(1, "value__configuration_ke_ien", (byte)value); }
        }
        /// <summary>
        /// Slot 2 holds the six interrupt-status fields. Each getter does its own receive transfer,
        /// so reading all six gives six separate snapshots that may differ if the device changes
        /// between them.
        /// </summary>
        public TypeIntStatCmp2Int InterruptStatusCMP2INT
        {
            get { return (TypeIntStatCmp2Int)(byte)__GetValueUInt(2, "value__interrupt_status_cmp2_int"); }
            // A set writes the chosen status into slot 2's transmit message. The other five status
            // fields in that message keep the values from SetDefaultData or from earlier setters,
            // because getters only fill the receive message.
            set { __SetValueUInt(2, "value__interrupt_status_cmp2_int", (byte)value); }
        }
        public TypeIntStatCmp1Int InterruptStatusCMP1INT
        {
            get { return (TypeIntStatCmp1Int)(byte)__GetValueUInt(2, "value__interrupt_status_cmp1_int"); }
            set { __SetValueUInt(2, "value__interrupt_status_cmp1_int", (byte)value); }
        }
        public TypeIntStatOvrFlowInt InterruptStatusOVRFLOWINT
        {
            get { return (TypeIntStatOvrFlowInt)(byte)__GetValueUInt(2, "value__interrupt_status_ovr_flow_int"); }
            set { __SetValueUInt(2, "value__interrupt_status_ovr_flow_int", (byte)value); }
        }
        public TypeIntStatKLckInt InterruptStatusKLCKINT
        {
            get { return (TypeIntStatKLckInt)(byte)__GetValueUInt(2, "value__interrupt_status_k_lck_int"); }
            set { __SetValueUInt(2, "value__interrupt_status_k_lck_int", (byte)value); }
        }
        public TypeIntStatGpiInt InterruptStatusGPIINT
        {
            get { return (TypeIntStatGpiInt)(byte)__GetValueUInt(2, "value__interrupt_status_gpi_int"); }
            set { __SetValueUInt(2, "value__interrupt_status_gpi_int", (byte)value); }
        }
        public TypeIntStatKeInt InterruptStatusKEINT
        {
            get { return (TypeIntStatKeInt)(byte)__GetValueUInt(2, "value__interrupt_status_ke_int"); }
            set { __SetValueUInt(2, "value__interrupt_status_ke_int", (byte)value); }
        }
        /// <summary>
        /// Slot 3 holds three fields: the lock-enable flag, the read-only lock status and the KEC
        /// byte.
        /// </summary>
        public TypeKeyLckEcStatKLckEn KeylockEventCounterKLCKEN
        {
            get { return (TypeKeyLckEcStatKLckEn)(byte)__GetValueUInt(3, "value__keylock__event_counter_k_lck_en"); }
            set { __SetValueUInt(3, "value__keylock__event_counter_k_lck_en", (byte)value); }
        }
        /// <summary>
        /// Read-only: without a setter, this field in slot 3's transmit message only ever holds
        /// what SetDefaultData put there.
        /// </summary>
        public TypeKeyLckEcStatLck2Lck1 KeylockEventCounterLCK2LCK1
        {
            get { return (TypeKeyLckEcStatLck2Lck1)(byte)__GetValueUInt(3, "value__keylock__event_counter_lck2_lck1"); }
        }
        /// <summary>
        /// Plain byte with no range check; any byte given to the setter is passed on as is to
        /// set_DataAsUInt for slot 3.
        /// </summary>
        public byte KeylockEventCounterKEC
        {
            get { return (byte)__GetValueUInt(3, "value__keylock__event_counter_kec"); }
            set { __SetValueUInt(3, "value__keylock__event_counter_kec", value); }
        }
        /// <summary>
        /// Key events A to J occupy slots 4 to 13, one slot per event, each with a key-number byte
        /// and a TypeKeyEventStatus. Reading the number and the status of one event takes two
        /// receive transfers, so the pair can come from two different reads.
        /// </summary>
        public byte KeyEventAKeyNumber
        {
            get { return (byte)__GetValueUInt(4, "value__key_event_a_key_number"); }
            set { __SetValueUInt(4, "value__key_event_a_key_number", value); }
        }
        /// <summary>
        /// Status of event A on slot 4, the same slot as KeyEventAKeyNumber; setting both while
        /// AutoFlush is false produces one transfer at Flush.
        /// </summary>
        public TypeKeyEventStatus KeyEventAStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(4, "value__key_event_a_status"); }
            set { __SetValueUInt(4, "value__key_event_a_status", (byte)value); }
        }
        /// <summary>
        /// Event B follows the same pattern on slot 5; each later letter moves one slot up, ending
        /// with J on slot 13.
        /// </summary>
        public byte KeyEventBKeyNumber
        {
            get { return (byte)__GetValueUInt(5, "value__key_event_b_key_number"); }
            set { __SetValueUInt(5, "value__key_event_b_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventBStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(5, "value__key_event_b_status"); }
            set { __SetValueUInt(5, "value__key_event_b_status", (byte)value); }
        }
        public byte KeyEventCKeyNumber
        {
            get { return (byte)__GetValueUInt(6, "value__key_event_c_key_number"); }
            set { __SetValueUInt(6, "value__key_event_c_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventCStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(6, "value__key_event_c_status"); }
            set { __SetValueUInt(6, "value__key_event_c_status", (byte)value); }
        }
        public byte KeyEventDKeyNumber
        {
            get { return (byte)__GetValueUInt(7, "value__key_event_d_key_number"); }
            set { __SetValueUInt(7, "value__key_event_d_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventDStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(7, "value__key_event_d_status"); }
            set { __SetValueUInt(7, "value__key_event_d_status", (byte)value); }
        }
        public byte KeyEventEKeyNumber
        {
            get { return (byte)__GetValueUInt(8, "value__key_event_e_key_number"); }
            set { __SetValueUInt(8, "value__key_event_e_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventEStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(8, "value__key_event_e_status"); }
            set { __SetValueUInt(8, "value__key_event_e_status", (byte)value); }
        }
        public byte KeyEventFKeyNumber
        {
            get { return (byte)__GetValueUInt(9, "value__key_event_f_key_number"); }
            set { __SetValueUInt(9, "value__key_event_f_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventFStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(9, "value__key_event_f_status"); }
            set { __SetValueUInt(9, "value__key_event_f_status", (byte)value); }
        }
        public byte KeyEventGKeyNumber
        {
            get { return (byte)__GetValueUInt(10, "value__key_event_g_key_number"); }
            set { __SetValueUInt(10, "value__key_event_g_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventGStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(10, "value__key_event_g_status"); }
            set { __SetValueUInt(10, "value__key_event_g_status", (byte)value); }
        }
        public byte KeyEventHKeyNumber
        {
            get { return (byte)__GetValueUInt(11, "value__key_event_h_key_number"); }
            set { __SetValueUInt(11, "value__key_event_h_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventHStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(11, "value__key_event_h_status"); }
            set { __SetValueUInt(11, "value__key_event_h_status", (byte)value); }
        }
        public byte KeyEventIKeyNumber
        {
            get { return (byte)__GetValueUInt(12, "value__key_event_i_key_number"); }
            set { __SetValueUInt(12, "value__key_event_i_key_number", value); }
        }
        public TypeKeyEventStatus KeyEventIStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(12, "value__key_event_i_status"); }
            set { __SetValueUInt(12, "value__key_event_i_status", (byte)value); }
        }
        public byte KeyEventJKeyNumber
        {
            get { return (byte)__GetValueUInt(13, "value__key_event_j_key_number"); }
            set { __SetValueUInt(13, "value__key_event_j_key_number", value); }
        }
        /// <summary>
        /// Status of event J, the last key-event slot, 13; slot 14 that follows holds the two timer
        /// fields.
        /// </summary>
        public TypeKeyEventStatus KeyEventJStatus
        {
            get { return (TypeKeyEventStatus)(byte)__GetValueUInt(13, "value__key_event_j_status"); }
            set { __SetValueUInt(13, "value__key_event_j_status", (byte)value); }
        }
        /// <summary>
        /// Both timer properties sit in slot 14, so with AutoFlush false, setting both before Flush
        /// sends one transfer. Their enums name only 0, so other settings must be cast from
        /// numbers.
        /// </summary>
        public TypeKpLckTmrKimt KeypadUnlock1TimerToKeypadUnlock2Timer
        {
            // A raw timer value that is not 0 is returned as an unnamed TypeKpLckTmrKimt member
            // after being cut to its low byte.
            get { return (TypeKpLckTmrKimt)(byte)__GetValueUInt(14, "value__keypad_unlock_1_timer_to_keypad_unlock_2_timer"); }
            set { __SetValueUInt(14, "value__keypad_unlock_1_timer_to_keypad_unlock_2_timer", (byte)value); }
        }
        public TypeKpLckTmrKllt KeypadLockInterruptMaskTimer
        {
            get { return (TypeKpLckTmrKllt)(byte)__GetValueUInt(14, "value__keypad_lock_interrupt_mask_timer"); }
            set { __SetValueUInt(14, "value__keypad_lock_interrupt_mask_timer", (byte)value); }
        }
        /// <summary>
        /// UnlockKey1 and UnlockKey2 are separate slots, 15 and 16, so each set is its own transfer
        /// even with AutoFlush off, and Flush sends 15 before 16.
        /// </summary>
        public TypeUnlock UnlockKey1
        {
            get { return (TypeUnlock)(byte)__GetValueUInt(15, "value__unlock_key_1"); }
            set { __SetValueUInt(15, "value__unlock_key_1", (byte)value); }
        }
        public TypeUnlock UnlockKey2
        {
            get { return (TypeUnlock)(byte)__GetValueUInt(16, "value__unlock_key_2"); }
            set { __SetValueUInt(16, "value__unlock_key_2", (byte)value); }
        }
        /// <summary>
        /// GPIO interrupt status is spread over three slots: 17 holds R7 to R0, 18 holds C7 to C0,
        /// and 19 holds C9 and C8. Each property is a plain byte with no enum or range check, so
        /// any byte given to a setter is passed on as is to set_DataAsUInt.
        /// </summary>
        public byte GPIOInterruptStatus1R7
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r7"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r7", value); }
        }
        public byte GPIOInterruptStatus1R6
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r6"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r6", value); }
        }
        public byte GPIOInterruptStatus1R5
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r5"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r5", value); }
        }
        public byte GPIOInterruptStatus1R4
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r4"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r4", value); }
        }
        public byte GPIOInterruptStatus1R3
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r3"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r3", value); }
        }
        public byte GPIOInterruptStatus1R2
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r2"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r2", value); }
        }
        public byte GPIOInterruptStatus1R1
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r1"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r1", value); }
        }
        /// <summary>
        /// R0 is the last field of slot 17; the next property moves to slot 18.
        /// </summary>
        public byte GPIOInterruptStatus1R0
        {
            get { return (byte)__GetValueUInt(17, "value__gpio_interrupt_status_1_r0"); }
            set { __SetValueUInt(17, "value__gpio_interrupt_status_1_r0", value); }
        }
        /// <summary>
        /// Slot 18 carries the eight C fields; reading all eight costs eight receive transfers
        /// because nothing is cached between reads.
        /// </summary>
        public byte GPIOInterruptStatus2C7
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c7"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c7", value); }
        }
        public byte GPIOInterruptStatus2C6
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c6"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c6", value); }
        }
        public byte GPIOInterruptStatus2C5
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c5"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c5", value); }
        }
        public byte GPIOInterruptStatus2C4
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c4"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c4", value); }
        }
        public byte GPIOInterruptStatus2C3
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c3"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c3", value); }
        }
        public byte GPIOInterruptStatus2C2
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c2"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c2", value); }
        }
        public byte GPIOInterruptStatus2C1
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c1"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c1", value); }
        }
        public byte GPIOInterruptStatus2C0
        {
            get { return (byte)__GetValueUInt(18, "value__gpio_interrupt_status_2_c0"); }
            set { __SetValueUInt(18, "value__gpio_interrupt_status_2_c0", value); }
        }
        /// <summary>
        /// Slot 19 has only two properties, C9 and C8, unlike the eight-field slots 17 and 18.
        /// </summary>
        public byte GPIOInterruptStatus3C9
        {
            get { return (byte)__GetValueUInt(19, "value__gpio_interrupt_status_3_c9"); }
            set { __SetValueUInt(19, "value__gpio_interrupt_status_3_c9", value); }
        }
        public byte GPIOInterruptStatus3C8
        {
            get { return (byte)__GetValueUInt(19, "value__gpio_interrupt_status_3_c8"); }
            set { __SetValueUInt(19, "value__gpio_interrupt_status_3_c8", value); }
        }
        /// <summary>
        /// GPIO data status uses the same three-slot layout on slots 20, 21 and 22: R7 to R0, then
        /// C7 to C0, then C9 and C8.
        /// </summary>
        public byte GPIODataStatus1R7
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r7"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r7", value); }
        }
        public byte GPIODataStatus1R6
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r6"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r6", value); }
        }
        public byte GPIODataStatus1R5
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r5"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r5", value); }
        }
        public byte GPIODataStatus1R4
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r4"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r4", value); }
        }
        public byte GPIODataStatus1R3
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r3"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r3", value); }
        }
        public byte GPIODataStatus1R2
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r2"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r2", value); }
        }
        public byte GPIODataStatus1R1
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r1"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r1", value); }
        }
        public byte GPIODataStatus1R0
        {
            get { return (byte)__GetValueUInt(20, "value__gpio_data_status_1_r0"); }
            set { __SetValueUInt(20, "value__gpio_data_status_1_r0", value); }
        }
        /// <summary>
        /// Slot 21, the C column fields of the data status.
        /// </summary>
        public byte GPIODataStatus2C7
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c7"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c7", value); }
        }
        public byte GPIODataStatus2C6
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c6"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c6", value); }
        }
        public byte GPIODataStatus2C5
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c5"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c5", value); }
        }
        public byte GPIODataStatus2C4
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c4"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c4", value); }
        }
        public byte GPIODataStatus2C3
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c3"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c3", value); }
        }
        public byte GPIODataStatus2C2
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c2"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c2", value); }
        }
        public byte GPIODataStatus2C1
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c1"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c1", value); }
        }
        public byte GPIODataStatus2C0
        {
            get { return (byte)__GetValueUInt(21, "value__gpio_data_status_2_c0"); }
            set { __SetValueUInt(21, "value__gpio_data_status_2_c0", value); }
        }
        /// <summary>
        /// Slot 22, the last data-status slot, with C9 and C8.
        /// </summary>
        public byte GPIODataStatus3C9
        {
            get { return (byte)__GetValueUInt(22, "value__gpio_data_status_3_c9"); }
            set { __SetValueUInt(22, "value__gpio_data_status_3_c9", value); }
        }
        public byte GPIODataStatus3C8
        {
            get { return (byte)__GetValueUInt(22, "value__gpio_data_status_3_c8"); }
            set { __SetValueUInt(22, "value__gpio_data_status_3_c8", value); }
        }
        /// <summary>
        /// Data-out slots 23 to 25 use the same layout. With AutoFlush false, changing several
        /// outputs in one slot, for example R0 and R1 on slot 23, needs only one transfer at Flush;
        /// outputs in slots 23 and 24 need two, sent in that order.
        /// </summary>
        public byte GPIODataOut1R7
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r7"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r7", value); }
        }
        public byte GPIODataOut1R6
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r6"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r6", value); }
        }
        public byte GPIODataOut1R5
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r5"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r5", value); }
        }
        public byte GPIODataOut1R4
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r4"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r4", value); }
        }
        public byte GPIODataOut1R3
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r3"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r3", value); }
        }
        public byte GPIODataOut1R2
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r2"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r2", value); }
        }
        public byte GPIODataOut1R1
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r1"); }
            set { __SetValueUInt(23, "value__gpio_data_out_1_r1", value); }
        }
        public byte GPIODataOut1R0
        {
            get { return (byte)__GetValueUInt(23, "value__gpio_data_out_1_r0"); }
            // Writing R0 leaves R7 to R1 in slot 23's transmit message at their default or
            // previously set values; nothing read from the device is copied into that message.
            set { __SetValueUInt(23, "value__gpio_data_out_1_r0", value); }
        }
        /// <summary>
        /// Slot 24, the C7 to C0 output fields.
        /// </summary>
        public byte GPIODataOut2C7
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c7"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c7", value); }
        }
        public byte GPIODataOut2C6
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c6"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c6", value); }
        }
        public byte GPIODataOut2C5
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c5"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c5", value); }
        }
        public byte GPIODataOut2C4
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c4"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c4", value); }
        }
        public byte GPIODataOut2C3
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c3"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c3", value); }
        }
        public byte GPIODataOut2C2
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c2"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c2", value); }
        }
        public byte GPIODataOut2C1
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c1"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c1", value); }
        }
        public byte GPIODataOut2C0
        {
            get { return (byte)__GetValueUInt(24, "value__gpio_data_out_2_c0"); }
            set { __SetValueUInt(24, "value__gpio_data_out_2_c0", value); }
        }
        /// <summary>
        /// Slot 25, the C9 and C8 output fields.
        /// </summary>
        public byte GPIODataOut3C9
        {
            get { return (byte)__GetValueUInt(25, "value__gpio_data_out_3_c9"); }
            set { __SetValueUInt(25, "value__gpio_data_out_3_c9", value); }
        }
        public byte GPIODataOut3C8
        {
            get { return (byte)__GetValueUInt(25, "value__gpio_data_out_3_c8"); }
            set { __SetValueUInt(25, "value__gpio_data_out_3_c8", value); }
        }
        /// <summary>
        /// GPIO interrupt-enable fields use slots 26, 27 and 28 in the same R, C and C9/C8 layout,
        /// as plain bytes without an enum.
        /// </summary>
        public byte GPIOInterruptEnable1R7
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r7"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r7", value); }
        }
        public byte GPIOInterruptEnable1R6
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r6"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r6", value); }
        }
        public byte GPIOInterruptEnable1R5
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r5"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r5", value); }
        }
        public byte GPIOInterruptEnable1R4
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r4"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r4", value); }
        }
        public byte GPIOInterruptEnable1R3
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r3"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r3", value); }
        }
        public byte GPIOInterruptEnable1R2
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r2"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r2", value); }
        }
        public byte GPIOInterruptEnable1R1
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r1"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r1", value); }
        }
        public byte GPIOInterruptEnable1R0
        {
            get { return (byte)__GetValueUInt(26, "value__gpio_interrupt_enable_1_r0"); }
            set { __SetValueUInt(26, "value__gpio_interrupt_enable_1_r0", value); }
        }
        /// <summary>
        /// Slot 27, the C7 to C0 interrupt-enable fields.
        /// </summary>
        public byte GPIOInterruptEnable2C7
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c7"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c7", value); }
        }
        public byte GPIOInterruptEnable2C6
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c6"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c6", value); }
        }
        public byte GPIOInterruptEnable2C5
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c5"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c5", value); }
        }
        public byte GPIOInterruptEnable2C4
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c4"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c4", value); }
        }
        public byte GPIOInterruptEnable2C3
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c3"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c3", value); }
        }
        public byte GPIOInterruptEnable2C2
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c2"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c2", value); }
        }
        public byte GPIOInterruptEnable2C1
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c1"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c1", value); }
        }
        public byte GPIOInterruptEnable2C0
        {
            get { return (byte)__GetValueUInt(27, "value__gpio_interrupt_enable_2_c0"); }
            set { __SetValueUInt(27, "value__gpio_interrupt_enable_2_c0", value); }
        }
        /// <summary>
        /// Slot 28, the C9 and C8 interrupt-enable fields.
        /// </summary>
        public byte GPIOInterruptEnable3C9
        {
            get { return (byte)__GetValueUInt(28, "value__gpio_interrupt_enable_3_c9"); }
            set { __SetValueUInt(28, "value__gpio_interrupt_enable_3_c9", value); }
        }
        public byte GPIOInterruptEnable3C8
        {
            get { return (byte)__GetValueUInt(28, "value__gpio_interrupt_enable_3_c8"); }
            set { __SetValueUInt(28, "value__gpio_interrupt_enable_3_c8", value); }
        }
        /// <summary>
        /// Keypad-or-GPIO selection uses slots 29 to 31 and the TypeKpGpio enum, whose 1 member is
        /// KPMatrix; setting a pin's property to KPMatrix writes 1 into that pin's field.
        /// </summary>
        public TypeKpGpio KeypadOrGPIOSelection1R7
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r7"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r7", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R6
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r6"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r6", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R5
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r5"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r5", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R4
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r4"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r4", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R3
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r3"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r3", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R2
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r2"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r2", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R1
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r1"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r1", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection1R0
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(29, "value__keypad_or_gpio_selection_1_r0"); }
            set { __SetValueUInt(29, "value__keypad_or_gpio_selection_1_r0", (byte)value); }
        }
        /// <summary>
        /// Slot 30, the C7 to C0 selection fields.
        /// </summary>
        public TypeKpGpio KeypadOrGPIOSelection2C7
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c7"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c7", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C6
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c6"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c6", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C5
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c5"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c5", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C4
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c4"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c4", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C3
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c3"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c3", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C2
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c2"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c2", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C1
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c1"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c1", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection2C0
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(30, "value__keypad_or_gpio_selection_2_c0"); }
            set { __SetValueUInt(30, "value__keypad_or_gpio_selection_2_c0", (byte)value); }
        }
        /// <summary>
        /// Slot 31, the C9 and C8 selection fields.
        /// </summary>
        public TypeKpGpio KeypadOrGPIOSelection3C9
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(31, "value__keypad_or_gpio_selection_3_c9"); }
            set { __SetValueUInt(31, "value__keypad_or_gpio_selection_3_c9", (byte)value); }
        }
        public TypeKpGpio KeypadOrGPIOSelection3C8
        {
            get { return (TypeKpGpio)(byte)__GetValueUInt(31, "value__keypad_or_gpio_selection_3_c8"); }
            set { __SetValueUInt(31, "value__keypad_or_gpio_selection_3_c8", (byte)value); }
        }
        /// <summary>
        /// GPI event-mode fields use slots 32 to 34 with TypeGpiEmReg; 0 is GPINotPartOfEventFIFO.
        /// </summary>
        public TypeGpiEmReg GPIEventMode1R7
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r7"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r7", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R6
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r6"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r6", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R5
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r5"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r5", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R4
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r4"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r4", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R3
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r3"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r3", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R2
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r2"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r2", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R1
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r1"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r1", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode1R0
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(32, "value__gpi_event_mode_1_r0"); }
            set { __SetValueUInt(32, "value__gpi_event_mode_1_r0", (byte)value); }
        }
        /// <summary>
        /// Slot 33, the C7 to C0 event-mode fields.
        /// </summary>
        public TypeGpiEmReg GPIEventMode2C7
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c7"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c7", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C6
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c6"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c6", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C5
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c5"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c5", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C4
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c4"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c4", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C3
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c3"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c3", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C2
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c2"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c2", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C1
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c1"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c1", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode2C0
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(33, "value__gpi_event_mode_2_c0"); }
            set { __SetValueUInt(33, "value__gpi_event_mode_2_c0", (byte)value); }
        }
        /// <summary>
        /// Slot 34, the C9 and C8 event-mode fields.
        /// </summary>
        public TypeGpiEmReg GPIEventMode3C9
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(34, "value__gpi_event_mode_3_c9"); }
            set { __SetValueUInt(34, "value__gpi_event_mode_3_c9", (byte)value); }
        }
        public TypeGpiEmReg GPIEventMode3C8
        {
            get { return (TypeGpiEmReg)(byte)__GetValueUInt(34, "value__gpi_event_mode_3_c8"); }
            set { __SetValueUInt(34, "value__gpi_event_mode_3_c8", (byte)value); }
        }
        /// <summary>
        /// Data direction uses slots 35 to 37. Because Flush sends lower indexes first, a deferred
        /// data-out change on slot 23 goes out before a deferred direction change on slot 35,
        /// whatever order the setters ran in.
        /// </summary>
        public TypeGpioDir GPIODataDirection1R7
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r7"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r7", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R6
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r6"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r6", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R5
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r5"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r5", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R4
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r4"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r4", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R3
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r3"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r3", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R2
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r2"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r2", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R1
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r1"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r1", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection1R0
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(35, "value__gpio_data_direction_1_r0"); }
            set { __SetValueUInt(35, "value__gpio_data_direction_1_r0", (byte)value); }
        }
        /// <summary>
        /// Slot 36, the C7 to C0 direction fields.
        /// </summary>
        public TypeGpioDir GPIODataDirection2C7
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c7"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c7", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C6
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c6"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c6", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C5
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c5"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c5", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C4
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c4"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c4", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C3
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c3"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c3", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C2
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c2"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c2", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C1
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c1"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c1", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection2C0
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(36, "value__gpio_data_direction_2_c0"); }
            set { __SetValueUInt(36, "value__gpio_data_direction_2_c0", (byte)value); }
        }
        /// <summary>
        /// Slot 37, the C9 and C8 direction fields.
        /// </summary>
        public TypeGpioDir GPIODataDirection3C9
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(37, "value__gpio_data_direction_3_c9"); }
            set { __SetValueUInt(37, "value__gpio_data_direction_3_c9", (byte)value); }
        }
        public TypeGpioDir GPIODataDirection3C8
        {
            get { return (TypeGpioDir)(byte)__GetValueUInt(37, "value__gpio_data_direction_3_c8"); }
            set { __SetValueUInt(37, "value__gpio_data_direction_3_c8", (byte)value); }
        }
        /// <summary>
        /// Level-detect fields use slots 38 to 40 with TypeGpioIntLvl, where 0 is Low and 1 High.
        /// </summary>
        public TypeGpioIntLvl GPIOLevelDetect1R7
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r7"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r7", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R6
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r6"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r6", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R5
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r5"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r5", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R4
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r4"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r4", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R3
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r3"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r3", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R2
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r2"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r2", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R1
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r1"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r1", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect1R0
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(38, "value__gpio_level_detect_1_r0"); }
            set { __SetValueUInt(38, "value__gpio_level_detect_1_r0", (byte)value); }
        }
        /// <summary>
        /// Slot 39, the C7 to C0 level-detect fields.
        /// </summary>
        public TypeGpioIntLvl GPIOLevelDetect2C7
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c7"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c7", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C6
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c6"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c6", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C5
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c5"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c5", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C4
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c4"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c4", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C3
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c3"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c3", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C2
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c2"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c2", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C1
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c1"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c1", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect2C0
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(39, "value__gpio_level_detect_2_c0"); }
            set { __SetValueUInt(39, "value__gpio_level_detect_2_c0", (byte)value); }
        }
        /// <summary>
        /// Slot 40, the C9 and C8 level-detect fields.
        /// </summary>
        public TypeGpioIntLvl GPIOLevelDetect3C9
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(40, "value__gpio_level_detect_3_c9"); }
            set { __SetValueUInt(40, "value__gpio_level_detect_3_c9", (byte)value); }
        }
        public TypeGpioIntLvl GPIOLevelDetect3C8
        {
            get { return (TypeGpioIntLvl)(byte)__GetValueUInt(40, "value__gpio_level_detect_3_c8"); }
            set { __SetValueUInt(40, "value__gpio_level_detect_3_c8", (byte)value); }
        }
        /// <summary>
        /// Debounce-disable fields use slots 41 to 43 as plain bytes; the setter does not limit the
        /// value to 0 or 1 before handing it to set_DataAsUInt.
        /// </summary>
        public byte DebounceDisable1R7
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r7"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r7", value); }
        }
        public byte DebounceDisable1R6
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r6"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r6", value); }
        }
        public byte DebounceDisable1R5
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r5"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r5", value); }
        }
        public byte DebounceDisable1R4
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r4"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r4", value); }
        }
        public byte DebounceDisable1R3
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r3"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r3", value); }
        }
        public byte DebounceDisable1R2
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r2"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r2", value); }
        }
        public byte DebounceDisable1R1
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r1"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r1", value); }
        }
        public byte DebounceDisable1R0
        {
            get { return (byte)__GetValueUInt(41, "value__debounce_disable_1_r0"); }
            set { __SetValueUInt(41, "value__debounce_disable_1_r0", value); }
        }
        /// <summary>
        /// Slot 42, the C7 to C0 debounce fields.
        /// </summary>
        public byte DebounceDisable2C7
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c7"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c7", value); }
        }
        public byte DebounceDisable2C6
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c6"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c6", value); }
        }
        public byte DebounceDisable2C5
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c5"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c5", value); }
        }
        public byte DebounceDisable2C4
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c4"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c4", value); }
        }
        public byte DebounceDisable2C3
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c3"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c3", value); }
        }
        public byte DebounceDisable2C2
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c2"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c2", value); }
        }
        public byte DebounceDisable2C1
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c1"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c1", value); }
        }
        public byte DebounceDisable2C0
        {
            get { return (byte)__GetValueUInt(42, "value__debounce_disable_2_c0"); }
            set { __SetValueUInt(42, "value__debounce_disable_2_c0", value); }
        }
        /// <summary>
        /// Slot 43, the C9 and C8 debounce fields.
        /// </summary>
        public byte DebounceDisable3C9
        {
            get { return (byte)__GetValueUInt(43, "value__debounce_disable_3_c9"); }
            set { __SetValueUInt(43, "value__debounce_disable_3_c9", value); }
        }
        public byte DebounceDisable3C8
        {
            get { return (byte)__GetValueUInt(43, "value__debounce_disable_3_c8"); }
            set { __SetValueUInt(43, "value__debounce_disable_3_c8", value); }
        }
        /// <summary>
        /// Pull-disable fields use slots 44 to 46 with TypeGpioPull, whose 0 member is PullEnabled,
        /// so the default member of this enum means the pull is on.
        /// </summary>
        public TypeGpioPull GPIOPullDisable1R7
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r7"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r7", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R6
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r6"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r6", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R5
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r5"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r5", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R4
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r4"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r4", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R3
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r3"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r3", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R2
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r2"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r2", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R1
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r1"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r1", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable1R0
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(44, "value__gpio_pull_disable_1_r0"); }
            set { __SetValueUInt(44, "value__gpio_pull_disable_1_r0", (byte)value); }
        }
        /// <summary>
        /// Slot 45, the C7 to C0 pull fields.
        /// </summary>
        public TypeGpioPull GPIOPullDisable2C7
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c7"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c7", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C6
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c6"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c6", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C5
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c5"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c5", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C4
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c4"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c4", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C3
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c3"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c3", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C2
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c2"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c2", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C1
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c1"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c1", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable2C0
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(45, "value__gpio_pull_disable_2_c0"); }
            set { __SetValueUInt(45, "value__gpio_pull_disable_2_c0", (byte)value); }
        }
        /// <summary>
        /// Slot 46, the C9 and C8 pull fields.
        /// </summary>
        public TypeGpioPull GPIOPullDisable3C9
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(46, "value__gpio_pull_disable_3_c9"); }
            set { __SetValueUInt(46, "value__gpio_pull_disable_3_c9", (byte)value); }
        }
        public TypeGpioPull GPIOPullDisable3C8
        {
            get { return (TypeGpioPull)(byte)__GetValueUInt(46, "value__gpio_pull_disable_3_c8"); }
            set { __SetValueUInt(46, "value__gpio_pull_disable_3_c8", (byte)value); }
        }
        /// <summary>
        /// Slot 47 packs the four comparator outputs, two interrupt enables and two comparator
        /// enables. All eight share one transmit message, so a deferred change to CMP1EN and CMP2EN
        /// leaves in one transfer at Flush.
        /// </summary>
        public TypeCmpCfgStatCmp2L3Out ComparatorConfigurationStatusCMP2L3OUT
        {
            get { return (TypeCmpCfgStatCmp2L3Out)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp2_l3_out"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp2_l3_out", (byte)value); }
        }
        public TypeCmpCfgStatCmp2L2Out ComparatorConfigurationStatusCMP2L2OUT
        {
            get { return (TypeCmpCfgStatCmp2L2Out)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp2_l2_out"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp2_l2_out", (byte)value); }
        }
        public TypeCmpCfgStatCmp1L3Out ComparatorConfigurationStatusCMP1L3OUT
        {
            get { return (TypeCmpCfgStatCmp1L3Out)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp1_l3_out"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp1_l3_out", (byte)value); }
        }
        public TypeCmpCfgStatCmp1L2Out ComparatorConfigurationStatusCMP1L2OUT
        {
            get { return (TypeCmpCfgStatCmp1L2Out)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp1_l2_out"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp1_l2_out", (byte)value); }
        }
        /// <summary>
        /// CMP2IEN and CMP1IEN share the TypeCmpCfgStatCmpIen enum; they differ only in field id
        /// within slot 47.
        /// </summary>
        public TypeCmpCfgStatCmpIen ComparatorConfigurationStatusCMP2IEN
        {
            get { return (TypeCmpCfgStatCmpIen)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp2_ien"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp2_ien", (byte)value); }
        }
        public TypeCmpCfgStatCmpIen ComparatorConfigurationStatusCMP1IEN
        {
            get { return (TypeCmpCfgStatCmpIen)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp1_ien"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp1_ien", (byte)value); }
        }
        /// <summary>
        /// CMP2EN and CMP1EN share TypeCmpCfgStatCmpEn and, like the rest of slot 47, are read with
        /// a fresh transfer per property.
        /// </summary>
        public TypeCmpCfgStatCmpEn ComparatorConfigurationStatusCMP2EN
        {
            get { return (TypeCmpCfgStatCmpEn)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp2_en"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp2_en", (byte)value); }
        }
        public TypeCmpCfgStatCmpEn ComparatorConfigurationStatusCMP1EN
        {
            get { return (TypeCmpCfgStatCmpEn)(byte)__GetValueUInt(47, "value__comparator_configuration__status_cmp1_en"); }
            set { __SetValueUInt(47, "value__comparator_configuration__status_cmp1_en", (byte)value); }
        }
        /// <summary>
        /// Sensor 1's comparator configuration is slot 48 and sensor 2's is slot 49; each has a
        /// FILT byte plus FORCERD, L3EN and L2EN enum fields.
        /// </summary>
        public byte Sensor1ComparatorConfigurationFILT
        {
            get { return (byte)__GetValueUInt(48, "value__sensor_1_comparator_configuration_filt"); }
            set { __SetValueUInt(48, "value__sensor_1_comparator_configuration_filt", value); }
        }
        /// <summary>
        /// FORCERD is written like any other field; with AutoFlush true, setting ReadLightSensor
        /// sends slot 48 immediately.
        /// </summary>
        public TypeCmpConfgSensForceRd Sensor1ComparatorConfigurationFORCERD
        {
            get { return (TypeCmpConfgSensForceRd)(byte)__GetValueUInt(48, "value__sensor_1_comparator_configuration_force_rd"); }
            set { __SetValueUInt(48, "value__sensor_1_comparator_configuration_force_rd", (byte)value); }
        }
        public TypeCmpConfgSensL3En Sensor1ComparatorConfigurationL3EN
        {
            get { return (TypeCmpConfgSensL3En)(byte)__GetValueUInt(48, "value__sensor_1_comparator_configuration_l3_en"); }
            set { __SetValueUInt(48, "value__sensor_1_comparator_configuration_l3_en", (byte)value); }
        }
        public TypeCmpConfgSensL2En Sensor1ComparatorConfigurationL2EN
        {
            get { return (TypeCmpConfgSensL2En)(byte)__GetValueUInt(48, "value__sensor_1_comparator_configuration_l2_en"); }
            set { __SetValueUInt(48, "value__sensor_1_comparator_configuration_l2_en", (byte)value); }
        }
        /// <summary>
        /// Slot 49 mirrors slot 48 for sensor 2, with the same four field kinds and types.
        /// </summary>
        public byte Sensor2ComparatorConfigurationFILT
        {
            get { return (byte)__GetValueUInt(49, "value__sensor_2_comparator_configuration_filt"); }
            set { __SetValueUInt(49, "value__sensor_2_comparator_configuration_filt", value); }
        }
        public TypeCmpConfgSensForceRd Sensor2ComparatorConfigurationFORCERD
        {
            get { return (TypeCmpConfgSensForceRd)(byte)__GetValueUInt(49, "value__sensor_2_comparator_configuration_force_rd"); }
            set { __SetValueUInt(49, "value__sensor_2_comparator_configuration_force_rd", (byte)value); }
        }
        public TypeCmpConfgSensL3En Sensor2ComparatorConfigurationL3EN
        {
            get { return (TypeCmpConfgSensL3En)(byte)__GetValueUInt(49, "value__sensor_2_comparator_configuration_l3_en"); }
            set { __SetValueUInt(49, "value__sensor_2_comparator_configuration_l3_en", (byte)value); }
        }
        public TypeCmpConfgSensL2En Sensor2ComparatorConfigurationL2EN
        {
            get { return (TypeCmpConfgSensL2En)(byte)__GetValueUInt(49, "value__sensor_2_comparator_configuration_l2_en"); }
            set { __SetValueUInt(49, "value__sensor_2_comparator_configuration_l2_en", (byte)value); }
        }
        /// <summary>
        /// For this scaled field, the getter divides the raw value by 0.25, which multiplies it by
        /// 4, and the setter multiplies by 0.25 and truncates toward zero through the uint cast.
        /// For example, setting 10 stores (uint)2.5 = 2, and reading back gives 2 / 0.25 = 8, so
        /// only multiples of 4 round-trip exactly.
        /// </summary>
        public double Sensor1ComparatorLevel2Reference
        {
            get { return (double)__GetValueUInt(50, "value__sensor_1_comparator_level_2_reference")/0.25; }
            // Because of the truncating cast, any value below 4 is stored as 0.
            set { __SetValueUInt(50, "value__sensor_1_comparator_level_2_reference",(uint)(value*0.25)); }
        }
        /// <summary>
        /// Same factor as the level 2 reference, on its own slot 51; setting 6 stores 1 and reads
        /// back as 4.
        /// </summary>
        public double Sensor1ComparatorLevel2Hysteresis
        {
            get { return (double)__GetValueUInt(51, "value__sensor_1_comparator_level_2_hysteresis")/0.25; }
            set { __SetValueUInt(51, "value__sensor_1_comparator_level_2_hysteresis", (uint)(value * 0.25)); }
        }
        /// <summary>
        /// Level 3 fields use factor 2: the setter stores value * 2 truncated, and the getter
        /// returns raw / 2. For example, setting 7.3 stores (uint)14.6 = 14 and reads back as 7,
        /// while 7.5 stores 15 and reads back as exactly 7.5.
        /// </summary>
        public double Sensor1ComparatorLevel3Reference
        {
            get { return (double)__GetValueUInt(52, "value__sensor_1_comparator_level_3_reference")/2; }
            set { __SetValueUInt(52, "value__sensor_1_comparator_level_3_reference", (uint)(value*2)); }
        }
        /// <summary>
        /// Hysteresis for level 3 uses the same factor 2 on slot 53, so its resolution is 0.5.
        /// </summary>
        public double Sensor1ComparatorLevel3Hysteresis
        {
            get { return (double)__GetValueUInt(53, "value__sensor_1_comparator_level_3_hysteresis")/2; }
            set { __SetValueUInt(53, "value__sensor_1_comparator_level_3_hysteresis", (uint)(value * 2)); }
        }
        /// <summary>
        /// Sensor 2 repeats sensor 1's scaling on slots 54 to 57: factor 0.25 for the level 2
        /// reference and hysteresis, and factor 2 for level 3.
        /// </summary>
        public double Sensor2ComparatorLevel2Reference
        {
            get { return (double)__GetValueUInt(54, "value__sensor_2_comparator_level_2_reference")/0.25; }
            set { __SetValueUInt(54, "value__sensor_2_comparator_level_2_reference", (uint)(value * 0.25)); }
        }
        public double Sensor2ComparatorLevel2Hysteresis
        {
            get { return (double)__GetValueUInt(55, "value__sensor_2_comparator_level_2_hysteresis")/0.25; }
            set { __SetValueUInt(55, "value__sensor_2_comparator_level_2_hysteresis", (uint)(value * 0.25)); }
        }
        /// <summary>
        /// Level 3 reference for sensor 2 on slot 56; setting 1.2 stores 2 and reads back as 1.
        /// </summary>
        public double Sensor2ComparatorLevel3Reference
        {
            get { return (double)__GetValueUInt(56, "value__sensor_2_comparator_level_3_reference")/2; }
            set { __SetValueUInt(56, "value__sensor_2_comparator_level_3_reference", (uint)(value * 2)); }
        }
        public double Sensor2ComparatorLevel3Hysteresis
        {
            get { return (double)__GetValueUInt(57, "value__sensor_2_comparator_level_3_hysteresis")/2; }
            set { __SetValueUInt(57, "value__sensor_2_comparator_level_3_hysteresis", (uint)(value * 2)); }
        }
        /// <summary>
        /// Read-only, on slot 58. The UInt32 from __GetValueUInt is narrowed to UInt16, keeping its
        /// low 16 bits in an unchecked context.
        /// </summary>
        public UInt16 Comparator1ADCData
        {
            get { return (UInt16)__GetValueUInt(58, "value__comparator_1_adc_data"); }
        }
        /// <summary>
        /// Read-only, on slot 59; like all getters, each read is its own receive transfer, so
        /// reading both ADC values takes two transfers.
        /// </summary>
        public UInt16 Comparator2ADCData
        {
            get { return (UInt16)__GetValueUInt(59, "value__comparator_2_adc_data"); }
        }
        /// <summary>
        /// Binds slot idx of both message arrays to the value group found by id. The id only has to
        /// identify the group: the properties that use this slot later read and write other field
        /// ids through the same message. With process_call false, the slot gets separate transmit
        /// and receive messages; with true, the receive slot holds the transmit object itself.
        /// Every call in __Init passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // FindIndexById returns -1 for an unknown id, which is the only failure this method
            // checks.
            int value_group_idx = value_groups.FindIndexById(id);
            if (value_group_idx == -1)
            {
                // A plain Exception stops __Init with earlier slots filled and later ones null;
                // the constructor passes it on, so the half-built object is never returned.
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message is created first because the process_call branch below reuses
            // it for the receive slot.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            if (!process_call)
            {
                // A separate receive message means reads never touch the transmit data, so values
                // set while AutoFlush is false stay pending, and a getter reports what the receive
                // transfer returns rather than the pending value.
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
                return;
            }
            // The assignment compiles because m_msgs_rx is typed as the base
            // DorlenexMasterMessage, to which the transmit type is assignable.
            m_msgs_rx[idx] = m_msgs_tx[idx];
        }
        /// <summary>
        /// Builds the sixty message slots in index order. Each index must match the number the
        /// properties use: for example, ConfigurationAUTOINC passes 1 with the id
        /// value__configuration_auto_inc, and slot 1 is bound below by that same id. Changing one
        /// side without the other makes properties read or write the wrong group.
        /// </summary>
        private void __Init()
        {
            // Value groups are fetched for m_i2c_addr, the address the constructor bound
            // adp5588.dorlenex to.
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // All three arrays are sized 60 to match indexes 0 to 59. Flush loops to
            // m_tx_flush_needed.Length, so it follows this size without further change.
            m_msgs_tx = new DorlenexMasterMessageTx[60];
            m_msgs_rx = new DorlenexMasterMessage[60];
            // A new bool array starts all false, so nothing is pending until a setter runs with
            // AutoFlush off.
            m_tx_flush_needed = new bool[60];
            // In each call, the id is the field listed first among that index's properties, such
            // as R7 or C9 for the GPIO slots.
            __InitMsgs(value_groups, 0, "value__device_id_device_id", false);
            __InitMsgs(value_groups, 1, "value__configuration_auto_inc", false);
            __InitMsgs(value_groups, 2, "value__interrupt_status_cmp2_int", false);
            __InitMsgs(value_groups, 3, "value__keylock__event_counter_k_lck_en", false);
            __InitMsgs(value_groups, 4, "value__key_event_a_key_number", false);
            __InitMsgs(value_groups, 5, "value__key_event_b_key_number", false);
            __InitMsgs(value_groups, 6, "value__key_event_c_key_number", false);
            __InitMsgs(value_groups, 7, "value__key_event_d_key_number", false);
            __InitMsgs(value_groups, 8, "value__key_event_e_key_number", false);
            __InitMsgs(value_groups, 9, "value__key_event_f_key_number", false);
            __InitMsgs(value_groups, 10, "value__key_event_g_key_number", false);
            __InitMsgs(value_groups, 11, "value__key_event_h_key_number", false);
            __InitMsgs(value_groups, 12, "value__key_event_i_key_number", false);
            __InitMsgs(value_groups, 13, "value__key_event_j_key_number", false);
            __InitMsgs(value_groups, 14, "value__keypad_unlock_1_timer_to_keypad_unlock_2_timer", false);
            __InitMsgs(value_groups, 15, "value__unlock_key_1", false);
            __InitMsgs(value_groups, 16, "value__unlock_key_2", false);
            __InitMsgs(value_groups, 17, "value__gpio_interrupt_status_1_r7", false);
            __InitMsgs(value_groups, 18, "value__gpio_interrupt_status_2_c7", false);
            __InitMsgs(value_groups, 19, "value__gpio_interrupt_status_3_c9", false);
            __InitMsgs(value_groups, 20, "value__gpio_data_status_1_r7", false);
            __InitMsgs(value_groups, 21, "value__gpio_data_status_2_c7", false);
            __InitMsgs(value_groups, 22, "value__gpio_data_status_3_c9", false);
            __InitMsgs(value_groups, 23, "value__gpio_data_out_1_r7", false);
            __InitMsgs(value_groups, 24, "value__gpio_data_out_2_c7", false);
            __InitMsgs(value_groups, 25, "value__gpio_data_out_3_c9", false);
            __InitMsgs(value_groups, 26, "value__gpio_interrupt_enable_1_r7", false);
            __InitMsgs(value_groups, 27, "value__gpio_interrupt_enable_2_c7", false);
            __InitMsgs(value_groups, 28, "value__gpio_interrupt_enable_3_c9", false);
            __InitMsgs(value_groups, 29, "value__keypad_or_gpio_selection_1_r7", false);
            __InitMsgs(value_groups, 30, "value__keypad_or_gpio_selection_2_c7", false);
            __InitMsgs(value_groups, 31, "value__keypad_or_gpio_selection_3_c9", false);
            __InitMsgs(value_groups, 32, "value__gpi_event_mode_1_r7", false);
            __InitMsgs(value_groups, 33, "value__gpi_event_mode_2_c7", false);
            __InitMsgs(value_groups, 34, "value__gpi_event_mode_3_c9", false);
            __InitMsgs(value_groups, 35, "value__gpio_data_direction_1_r7", false);
            __InitMsgs(value_groups, 36, "value__gpio_data_direction_2_c7", false);
            __InitMsgs(value_groups, 37, "value__gpio_data_direction_3_c9", false);
            __InitMsgs(value_groups, 38, "value__gpio_level_detect_1_r7", false);
            __InitMsgs(value_groups, 39, "value__gpio_level_detect_2_c7", false);
            __InitMsgs(value_groups, 40, "value__gpio_level_detect_3_c9", false);
            __InitMsgs(value_groups, 41, "value__debounce_disable_1_r7", false);
            __InitMsgs(value_groups, 42, "value__debounce_disable_2_c7", false);
            __InitMsgs(value_groups, 43, "value__debounce_disable_3_c9", false);
            __InitMsgs(value_groups, 44, "value__gpio_pull_disable_1_r7", false);
            __InitMsgs(value_groups, 45, "value__gpio_pull_disable_2_c7", false);
            __InitMsgs(value_groups, 46, "value__gpio_pull_disable_3_c9", false);
            // Slot 47 is found through its first output field, although the slot also carries the
            // comparator enable and interrupt-enable fields.
            __InitMsgs(value_groups, 47, "value__comparator_configuration__status_cmp2_l3_out", false);
            __InitMsgs(value_groups, 48, "value__sensor_1_comparator_configuration_filt", false);
            __InitMsgs(value_groups, 49, "value__sensor_2_comparator_configuration_filt", false);
            __InitMsgs(value_groups, 50, "value__sensor_1_comparator_level_2_reference", false);
            __InitMsgs(value_groups, 51, "value__sensor_1_comparator_level_2_hysteresis", false);
            __InitMsgs(value_groups, 52, "value__sensor_1_comparator_level_3_reference", false);
            __InitMsgs(value_groups, 53, "value__sensor_1_comparator_level_3_hysteresis", false);
            __InitMsgs(value_groups, 54, "value__sensor_2_comparator_level_2_reference", false);
            __InitMsgs(value_groups, 55, "value__sensor_2_comparator_level_2_hysteresis", false);
            __InitMsgs(value_groups, 56, "value__sensor_2_comparator_level_3_reference", false);
            __InitMsgs(value_groups, 57, "value__sensor_2_comparator_level_3_hysteresis", false);
            // Slots 58 and 59 have only getters, yet they still get transmit messages, and
            // SetDefaultData runs on them like on the rest.
            __InitMsgs(value_groups, 58, "value__comparator_1_adc_data", false);
            __InitMsgs(value_groups, 59, "value__comparator_2_adc_data", false);
            // A null slot would throw here, but every slot is filled by this point because
            // __InitMsgs throws on a missing id. SetDefaultData seeds the transmit data, so each
            // group's fields in the transmit message start from defaults rather than from device
            // reads.
            foreach (DorlenexMasterMessageTx m in m_msgs_tx)
            {
                m.SetDefaultData();
            }
        }
        /// <summary>
        /// Chooses between immediate and deferred writing for one slot. With AutoFlush true, the
        /// transmit message goes out at once and the pending flag is left untouched; otherwise only
        /// the flag is set, so repeated sets of the same group before Flush collapse into one
        /// transfer carrying the latest values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                // Any exception from TransferData reaches the setter's caller after the field has
                // already changed in the transmit message.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                return;
            }
            // Setting the flag twice is harmless, because it is a bool and not a counter.
            m_tx_flush_needed[idx] = true;
        }
        /// <summary>
        /// Every getter comes here: it runs a receive transfer for the slot and then extracts the
        /// named field as an unsigned value. Nothing is cached, so each property read costs one
        /// transfer; reading three fields of slot 1 costs three.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The id must belong to the group bound to idx; callers narrow the UInt32 to their own
            // type.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Updates one field in the slot's transmit message and then hands the slot to
        /// __TransferDataTx. The order matters: transferring before set_DataAsUInt would send the
        /// old value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends every pending transmit message in ascending index order, clearing each flag only
        /// after its transfer returns. If a transfer throws, that slot and any later pending slots
        /// stay marked, so the next Flush retries them. Calling Flush with nothing pending does no
        /// transfers.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
            {
                // Only marked slots are sent, so a slot changed five times while deferred costs
                // one transfer here.
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // Clearing after the transfer, not before, keeps the slot marked when
                    // TransferData throws.
                    m_tx_flush_needed[i] = false;
                }
            }
        }
        /// <summary>
        /// Switching to false starts deferring writes. Switching to true stores the flag and then
        /// calls Flush, so writes deferred earlier go out immediately. Setting true while already
        /// true also calls Flush, which finds nothing pending, because flags are set only while
        /// auto-flush is off.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // The field is stored before Flush runs, so if Flush throws, auto-flush is already
                // on, and any slots still marked wait for an explicit Flush.
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
        /// <summary>
        /// Map holding the directory list and the adp5588.dorlenex binding for m_i2c_addr; the
        /// master is built from it.
        /// </summary>
        DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Performs every transfer for getters, setters and Flush, and supplies the value groups in
        /// __Init.
        /// </summary>
        DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Address used for the value-group lookup and for every message created in __InitMsgs.
        /// </summary>
        I2cAddress m_i2c_addr;
        /// <summary>
        /// One transmit message per slot from 0 to 59. Each holds its defaults plus every value set
        /// since construction, whether already sent or still pending.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Receive side per slot, typed as the base DorlenexMasterMessage so that a slot may hold
        /// either a DorlenexMasterMessageRx or the same object as its transmit slot.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// When true, each set is sent at once; when false, sets wait for Flush. Starts true in the
        /// constructor.
        /// </summary>
        bool m_tx_auto_flush;
        /// <summary>
        /// Pending marks indexed like m_msgs_tx; a true entry means that transmit message has
        /// changes not yet transferred.
        /// </summary>
        bool[] m_tx_flush_needed;
    }
}
