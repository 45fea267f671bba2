/*
 * Exposes the fields of an I2C device at one address as typed properties, using value groups
 * described by a DORLENEX file with a fixed name. The constructor loads that map and calls __Init,
 * which builds a tx message and an rx message for each of seven indexed group slots. Each getter
 * runs a transfer through its slot's rx message and then reads the named field. Each setter writes
 * the field into the slot's tx message and either sends it at once or, when AutoFlush is off,
 * marks the slot so that Flush sends it later. Properties that pass the same index share one group
 * and one pair of messages.
 */
using System;

namespace brabevex.Dorlenex.AnalogDevices
{
    public class Adp1655
    {
        /// <summary>
        /// The underlying byte of each enum member is the raw field code: setters cast it to byte
        /// unchanged, and getters cast the raw field straight back.
        /// </summary>
        public enum TypeVrefTimerRef : byte
        {
            Value_4_3 = 0,
            Value_4_6 = 1,
            Value_4_0 = 2,
            Value_4_9 = 3,
        };

        public enum TypeVrefTimerTimer : byte
        {
            Value_100 = 0,
            Value_150 = 1,
            Value_200 = 2,
            Value_250 = 3,
            Value_300 = 4,
            Value_350 = 5,
            Value_400 = 6,
            Value_450 = 7,
            Value_500 = 8,
            Value_550 = 9,
            Value_600 = 10,
            Value_650 = 11,
            Value_700 = 12,
            Value_750 = 13,
            Value_800 = 14,
            Value_850 = 15,
        };

        public enum TypeCurrentSetFlash : byte
        {
            Value_200 = 0,
            Value_220 = 1,
            Value_240 = 2,
            Value_260 = 3,
            Value_280 = 4,
            Value_300 = 5,
            Value_320 = 6,
            Value_340 = 7,
            Value_360 = 8,
            Value_380 = 9,
            Value_400 = 10,
            Value_420 = 11,
            Value_440 = 12,
            Value_460 = 13,
            Value_480 = 14,
            Value_500 = 15,
        };

        public enum TypeCurrentSetTorchAssist : byte
        {
            Value_20 = 0,
            Value_40 = 1,
            Value_60 = 2,
            Value_80 = 3,
            Value_100 = 4,
            Value_120 = 5,
            Value_140 = 6,
            Value_160 = 7,
        };

        public enum TypeOutputModeInductorPeakCurrentLimit : byte
        {
            Value_1_25 = 0,
            Value_1_5 = 1,
            Value_1_75 = 2,
            Value_2_0 = 3,
        };

        public enum TypeOutputModeEdgeLevelSensitive : byte
        {
            EdgeSensitive = 0,
            LevelSensitive = 1,
        };

        public enum TypeOutputModeTorch : byte
        {
            TORCHNotAllowed = 0,
            TORCHAllowed = 1,
        };

        public enum TypeOutputModeLedOut : byte
        {
            LEDOUTOff = 0,
            LEDOUTOn = 1,
        };

        public enum TypeOutputModeStrobe : byte
        {
            STROBEDisabled = 0,
            STROBEEnabled = 1,
        };

        /// <summary>
        /// Code 1 has no mode name here and is listed as Reserved. Nothing stops a caller from
        /// writing it through OutputModeLEDOutputMode.
        /// </summary>
        public enum TypeOutputModeLedOutputMode : byte
        {
            StandbyMode = 0,
            Reserved = 1,
            AssistLightMode = 2,
            FlashMode = 3,
        };

        /// <summary>
        /// Used by the read-only fault getters of group 5. A raw field of 1 maps to Fault.
        /// </summary>
        public enum TypeFaultInformationFault : byte
        {
            NoFault = 0,
            Fault = 1,
        };

        public enum TypeFaultInformationLed : byte
        {
            OneLED = 0,
            TwoLEDs = 1,
        };

        public enum TypeInputControlStrobe : byte
        {
            Strobe0TriggersFlashInLevelSensitiveModeStrobe10TriggersFlashInEdgeSensitiveMode = 0,
            Strobe1TriggersFlashInLevelSensitiveModeStrobe01TriggersFlashInEdgeSensitiveMode = 1,
        };

        public enum TypeInputControlTxMask : byte
        {
            TXMASKDisabled = 0,
            TXMASKAllowed = 1,
        };

        /// <summary>
        /// Per-instance copies of the map and master. Each instance loads its own DORLENEX map for
        /// its own address.
        /// </summary>
        brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
        brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
        brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
        /// <summary>
        /// The seven slots hold one message per value group. The index passed by every property
        /// selects the slot.
        /// </summary>
        brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message so that a slot can hold either a separate rx message or, for
        /// process calls, the tx message itself.
        /// </summary>
        brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        bool m_tx_auto_flush;
        /// <summary>
        /// Runs parallel to m_msgs_tx. It is true only for slots whose tx message holds writes not
        /// yet sent because AutoFlush was off.
        /// </summary>
        bool[] m_tx_flush_needed;

        /// <summary>
        /// The DORLENEX file name is fixed. __Init throws if that file lacks any of the value group ids
        /// this class expects.
        /// </summary>
        public Adp1655(
            brabevex.I2cApi.DotNet.Board board,
            brabevex.I2cApi.DotNet.I2cAddress i2c_addr,
            string dorlenex_directory)
        {
            m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            // The file named below is looked up in this directory.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp1655.dorlenex");

            m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so every setter transfers immediately until a caller turns it
            // off.
            m_tx_auto_flush = true;
            __Init();
        }

        /// <summary>
        /// Group 0 is read-only here. Each read runs a bus transfer before the field is taken.
        /// </summary>
        public byte DesignInformation
        {
            get { return (byte)this.__GetValueUInt(0, "value__design_information"); }
        }

        public byte Version
        {
            get { return (byte)this.__GetValueUInt(1, "value__version"); }
        }

        /// <summary>
        /// Index 2 is shared with VREFAndTimerFlashTimer. Setting either one sends the whole group
        /// 2 tx message, so the other field goes out as it is held in that message.
        /// </summary>
        public TypeVrefTimerRef VREFAndTimerReferenceLevel
        {
            // A raw field that matches no named member is still returned, as an unnamed enum
            // value.
            get { return (TypeVrefTimerRef)(byte)this.__GetValueUInt(2, "value__vref_and_timer_reference_level"); }
            set { this.__SetValueUInt(2, "value__vref_and_timer_reference_level", (byte)value); }
        }

        public TypeVrefTimerTimer VREFAndTimerFlashTimer
        {
            get { return (TypeVrefTimerTimer)(byte)this.__GetValueUInt(2, "value__vref_and_timer_flash_timer"); }
            set { this.__SetValueUInt(2, "value__vref_and_timer_flash_timer", (byte)value); }
        }

        public TypeCurrentSetFlash CurrentSetFlashCurrentValue
        {
            get { return (TypeCurrentSetFlash)(byte)this.__GetValueUInt(3, "value__current_set_flash_current_value"); }
            set { this.__SetValueUInt(3, "value__current_set_flash_current_value", (byte)value); }
        }

        public TypeCurrentSetTorchAssist CurrentSetTorchAssistLightCurrentValue
        {
            get { return (TypeCurrentSetTorchAssist)(byte)this.__GetValueUInt(3, "value__current_set_torch__assist_light_current_value"); }
            set { this.__SetValueUInt(3, "value__current_set_torch__assist_light_current_value", (byte)value); }
        }

        /// <summary>
        /// Slot 4 holds six fields. Reads refresh only the rx message and never change the tx
        /// message. Writing any one field therefore sends the other five as last set through these
        /// properties, or as the defaults from __Init.
        /// </summary>
        public TypeOutputModeInductorPeakCurrentLimit OutputModeInductorPeakCurrent
        {
            get { return (TypeOutputModeInductorPeakCurrentLimit)(byte)this.__GetValueUInt(4, "value__output_mode_inductor_peak_current"); }
            set { this.__SetValueUInt(4, "value__output_mode_inductor_peak_current", (byte)value); }
        }

        public TypeOutputModeEdgeLevelSensitive OutputModeEdgeLevelSensitive
        {
            get { return (TypeOutputModeEdgeLevelSensitive)(byte)this.__GetValueUInt(4, "value__output_mode_edgelevel_sensitive"); }
            set { this.__SetValueUInt(4, "value__output_mode_edgelevel_sensitive", (byte)value); }
        }

        public TypeOutputModeTorch OutputModeTorch
        {
            get { return (TypeOutputModeTorch)(byte)this.__GetValueUInt(4, "value__output_mode_torch"); }
            set { this.__SetValueUInt(4, "value__output_mode_torch", (byte)value); }
        }

        public TypeOutputModeLedOut OutputModeLEDOUT
        {
            get { return (TypeOutputModeLedOut)(byte)this.__GetValueUInt(4, "value__output_mode_led_out"); }
            set { this.__SetValueUInt(4, "value__output_mode_led_out", (byte)value); }
        }

        public TypeOutputModeStrobe OutputModeSTROBE
        {
            get { return (TypeOutputModeStrobe)(byte)this.__GetValueUInt(4, "value__output_mode_strobe"); }
            set { this.__SetValueUInt(4, "value__output_mode_strobe", (byte)value); }
        }

        public TypeOutputModeLedOutputMode OutputModeLEDOutputMode
        {
            get { return (TypeOutputModeLedOutputMode)(byte)this.__GetValueUInt(4, "value__output_mode_led_output_mode"); }
            set { this.__SetValueUInt(4, "value__output_mode_led_output_mode", (byte)value); }
        }

        /// <summary>
        /// Reading any group 5 property runs its own transfer. Reading several fault flags in a row
        /// takes one transfer each, not one shared snapshot.
        /// </summary>
        public TypeFaultInformationFault FaultInformationOvervoltageCOUT
        {
            get { return (TypeFaultInformationFault)(byte)this.__GetValueUInt(5, "value__fault_information_overvoltage__c_out"); }
        }

        public TypeFaultInformationFault FaultInformationShortCircuit
        {
            get { return (TypeFaultInformationFault)(byte)this.__GetValueUInt(5, "value__fault_information_shortcircuit"); }
        }

        public TypeFaultInformationFault FaultInformationOvertemperature
        {
            get { return (TypeFaultInformationFault)(byte)this.__GetValueUInt(5, "value__fault_information_overtemperature"); }
        }

        public TypeFaultInformationFault FaultInformationTimeout850Ms
        {
            get { return (TypeFaultInformationFault)(byte)this.__GetValueUInt(5, "value__fault_information_timeout_850_ms"); }
        }

        /// <summary>
        /// This is the only field in group 5 with a setter. Writing it sends the group 5 tx
        /// message.
        /// </summary>
        public TypeFaultInformationLed FaultInformationLEDs
        {
            get { return (TypeFaultInformationLed)(byte)this.__GetValueUInt(5, "value__fault_information_leds"); }
            set { this.__SetValueUInt(5, "value__fault_information_leds", (byte)value); }
        }

        public TypeFaultInformationFault FaultInformationCurrentLimit
        {
            get { return (TypeFaultInformationFault)(byte)this.__GetValueUInt(5, "value__fault_information_current_limit"); }
        }

        public TypeInputControlStrobe InputControlStrobe
        {
            get { return (TypeInputControlStrobe)(byte)this.__GetValueUInt(6, "value__input_control_strobe"); }
            set { this.__SetValueUInt(6, "value__input_control_strobe", (byte)value); }
        }

        public TypeInputControlTxMask InputControlTXMASK
        {
            get { return (TypeInputControlTxMask)(byte)this.__GetValueUInt(6, "value__input_control_tx_mask"); }
            set { this.__SetValueUInt(6, "value__input_control_tx_mask", (byte)value); }
        }

        /// <summary>
        /// Binds slot idx to the value group found by id. The id passed is the first field name
        /// used by that slot's properties.
        /// </summary>
        void __InitMsgs(
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups,
            int idx,
            string id,
            bool process_call)
        {
            int value_groups_idx = value_groups.FindIndexById(id);

            // A missing id means the loaded DORLENEX file does not match the field names used here.
            // Construction fails instead of leaving a null message that would fail later.
            if (value_groups_idx == -1)
            {
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }

            // The tx message is always created, even for groups that have only getters, such as
            // slots 0 and 1.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_groups_idx]);

            if (process_call == false)
            {
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_groups_idx]);
            }
            else
            {
                // With process_call set, one message serves both directions, so a read transfer
                // goes through the tx message. Every call in __Init passes false.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }

        /// <summary>
        /// Must run before any property is used, because every property indexes into arrays created
        /// here.
        /// </summary>
        void __Init()
        {
            // The value groups come from the map registered for m_i2c_addr in the constructor.
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // The three arrays each have seven entries, matching the indices 0 to 6 used by the
            // properties and by the calls below.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] {
                null,
                null,
                null,
                null,
                null,
                null,
                null,
            };

            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[] {
                null,
                null,
                null,
                null,
                null,
                null,
                null,
            };

            m_tx_flush_needed = new bool[] {
                false,
                false,
                false,
                false,
                false,
                false,
                false,
            };

            // Each slot is filled once here. If any id is missing, __InitMsgs throws and leaves
            // the later slots null.
            this.__InitMsgs(value_groups, 0, "value__design_information", false);
            this.__InitMsgs(value_groups, 1, "value__version", false);
            this.__InitMsgs(value_groups, 2, "value__vref_and_timer_reference_level", false);
            this.__InitMsgs(value_groups, 3, "value__current_set_flash_current_value", false);
            this.__InitMsgs(value_groups, 4, "value__output_mode_inductor_peak_current", false);
            this.__InitMsgs(value_groups, 5, "value__fault_information_overvoltage__c_out", false);
            this.__InitMsgs(value_groups, 6, "value__input_control_strobe", false);

            // Reaching this line means all seven slots were filled, so no msg is null. The
            // defaults form the starting contents of each tx message, before any setter changes a
            // field.
            foreach (var msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        /// <summary>
        /// Either sends the slot's tx message now or defers it. Several deferred sets to one slot
        /// cost only one transfer at Flush.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // Only the flag is set. The data waits in m_msgs_tx[idx], and later sets to the
                // same slot overwrite it there.
                m_tx_flush_needed[idx] = true;
            }
        }

        /// <summary>
        /// Always goes to the bus and ignores pending writes. Example: with AutoFlush off, set
        /// OutputModeTorch to TORCHAllowed, then read OutputModeTorch. The read returns the
        /// device's current field, not TORCHAllowed, until Flush runs.
        /// </summary>
        UInt32 __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);

            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // The field is written into the tx buffer before the transfer. If the immediate
            // transfer throws, the buffer keeps the new value but the slot is not marked pending.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        /// <summary>
        /// Sends the pending slots in index order 0 to 6. Each slot is sent at most once, whatever
        /// number of sets it collected.
        /// </summary>
        public void Flush()
        {
            for (int idx = 0; idx < m_tx_flush_needed.Length; ++idx)
            {
                if (m_tx_flush_needed[idx] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // The flag is cleared only after TransferData returns. If a transfer throws,
                    // that slot and the later slots stay pending for the next Flush.
                    m_tx_flush_needed[idx] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                // Turning auto flush off only defers later sets. Nothing is sent at that point.
                m_tx_auto_flush = value;

                if (m_tx_auto_flush == true)
                {
                    // Turning it on first sends everything still pending, so no deferred write is
                    // left behind once sets go out directly again.
                    this.Flush();
                }
            }
        }
    }
}
