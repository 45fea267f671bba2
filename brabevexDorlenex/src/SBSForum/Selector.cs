/*
 * Exposes a selector device at one I2C address as typed properties over three DORLENEX value
 * groups. The constructor binds the address to "selector.dorlenex", builds a DorlenexMaster, and
 * __Init resolves a transmit and a receive message for each group. Each getter transfers its
 * group's receive message and reads one named field, cast to an enum. Each setter writes one field
 * into the group's transmit buffer, then either sends the whole group at once or, with AutoFlush
 * off, marks it pending until Flush runs or AutoFlush is set back to true. Reads and writes use
 * separate message objects, so a read never changes what the next write sends.
 */
using System;
using brabevex.I2cApi.DotNet;


namespace brabevex.Dorlenex.SBSForum
{
    /// <summary>
    /// Every property passes a group index. Group 0 holds the SMB, power-by, charge and
    /// battery-present fields. Group 1 holds use-next and the OK-to-use flags. Group 2 holds the
    /// supported-battery flags, the revision and the charging indicator. A new property must pass
    /// the index of the group that contains its field.
    /// </summary>
    public class Selector
    {

        //////////////////////////////////////////////////
        // member variables

        DorlenexMap m_dorlenex_map;

        DorlenexMaster m_dorlenex_master;

        I2cAddress m_i2c_addr;

        /// <summary>
        /// One transmit message per group, indexed 0 to 2. It holds every field that the next write
        /// of that group sends.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;

        /// <summary>
        /// Typed as the base message so that a slot can hold either a separate receive message or,
        /// for a process call, the same object as the transmit slot.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;
        
        /// <summary>
        /// Starts true in the constructor; while it is true, each setter transfers at once.
        /// </summary>
        bool m_tx_auto_flush;

        /// <summary>
        /// Pending-write flags, one per group. They are set only while AutoFlush is off and cleared
        /// by Flush after each transfer.
        /// </summary>
        bool[] m_tx_flush_needed;


        //////////////////////////////////////////////////
        // construction

        public Selector(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The address is bound to its DORLENEX file before the DorlenexMaster is built. __Init then asks
            // the master for this address's value groups.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "selector.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // __Init uses m_i2c_addr for the group lookup and for every message, so it has to be
            // stored before that call.
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;

            // If a group id is missing, __Init throws, and construction fails with no object
            // returned.
            __Init();
        }


        //////////////////////////////////////////////////
        // enums

        public enum OkToUseType : byte
        {
            DisallowTheUse = 0x00,
            AllowTheUse = 0x01,
        };

        public enum PresentType : byte
        {
            NotPresent = 0x00,
            Present = 0x01,
        };

        public enum SelectorRevisionType : byte
        {
            Version10 = 0x01,
            Version11 = 0x02,
            Version11WithPEC = 0x03,
        };

        /// <summary>
        /// The same byte can mean different things in a read type and a write type: 0x0f reads as
        /// BatteryConnectedToChargerUnknownNoneACPresent, but written it is NotChanged. Read-only
        /// codes such as 0x07 and 0x0e have no write member.
        /// </summary>
        public enum SelectorStateChargeReadType : byte
        {
            BatteryConnectedToChargerUnknownNone = 0x00,
            BatteryConnectedToChargerBatteryAACNotPresent = 0x01,
            BatteryConnectedToChargerBatteryBACNotPresent = 0x02,
            Reserved = 0x03,
            BatteryConnectedToChargerBatteryCACNotPresent = 0x04,
            Reserved__1 = 0x05,
            BatteryConnectedToChargerBatteryDACPresent = 0x07,
            BatteryConnectedToChargerBatteryDACNotPresent = 0x08,
            Reserved__2 = 0x09,
            BatteryConnectedToChargerBatteryCACPresent = 0x0b,
            Reserved__3 = 0x0c,
            BatteryConnectedToChargerBatteryBACPresent = 0x0d,
            BatteryConnectedToChargerBatteryAACPresent = 0x0e,
            BatteryConnectedToChargerUnknownNoneACPresent = 0x0f,
        };

        public enum SelectorStateChargeWriteType : byte
        {
            BatteryConnectedToChargerUnknownNone = 0x00,
            BatteryConnectedToChargerBatteryAACNotPresent = 0x01,
            BatteryConnectedToChargerBatteryBACNotPresent = 0x02,
            Reserved = 0x03,
            BatteryConnectedToChargerBatteryCACNotPresent = 0x04,
            Reserved__1 = 0x05,
            BatteryConnectedToChargerBatteryDACNotPresent = 0x08,
            Reserved__2 = 0x09,
            NotChanged = 0x0f,
        };

        public enum SelectorStatePowerByReadType : byte
        {
            SystemIsPoweredByACPower = 0x00,
            SystemCommunicatesWithAndIsPoweredByBatteryAChargerDisabledUnknown = 0x01,
            SystemCommunicatesWithAndIsPoweredByBatteryBChargerDisabledUnknown = 0x02,
            Reserved = 0x03,
            SystemCommunicatesWithAndIsPoweredByBatteryCChargerDisabledUnknown = 0x04,
            Reserved__1 = 0x05,
            SystemCommunicatesWithAndIsPoweredByBatteryDChargerEnabled = 0x07,
            SystemCommunicatesWithAndIsPoweredByBatteryDChargerDisabledUnknown = 0x08,
            Reserved__2 = 0x09,
            SystemCommunicatesWithAndIsPoweredByBatteryCChargerEnabled = 0x0b,
            Reserved__3 = 0x0c,
            SystemCommunicatesWithAndIsPoweredByBatteryBChargerEnabled = 0x0d,
            SystemCommunicatesWithAndIsPoweredByBatteryAChargerEnabled = 0x0e,
            SystemIsPoweredByACPowerChargerEnabled = 0x0f,
        };

        public enum SelectorStatePowerByWriteType : byte
        {
            SystemIsPoweredByACPower = 0x00,
            SystemCommunicatesWithAndIsPoweredByBatteryAChargerDisabledUnknown = 0x01,
            SystemCommunicatesWithAndIsPoweredByBatteryBChargerDisabledUnknown = 0x02,
            Reserved = 0x03,
            SystemCommunicatesWithAndIsPoweredByBatteryCChargerDisabledUnknown = 0x04,
            Reserved__1 = 0x05,
            SystemCommunicatesWithAndIsPoweredByBatteryDChargerDisabledUnknown = 0x08,
            Reserved__2 = 0x09,
            NotChanged = 0x0f,
        };

        public enum SelectorStateSmbReadType : byte
        {
            SMBusHostIsConnectedToNoUnknownBattery = 0x00,
            SMBusHostIsConnectedToBatteryA = 0x01,
            SMBusHostIsConnectedToBatteryB = 0x02,
            Reserved = 0x03,
            SMBusHostIsConnectedToBatteryC = 0x04,
            Reserved__1 = 0x05,
            SMBusHostIsConnectedToBatteryD = 0x08,
            Reserved__2 = 0x09,
        };

        public enum SelectorStateSmbWriteType : byte
        {
            SMBusHostIsConnectedToNoUnknownBattery = 0x00,
            SMBusHostIsConnectedToBatteryA = 0x01,
            SMBusHostIsConnectedToBatteryB = 0x02,
            Reserved = 0x03,
            SMBusHostIsConnectedToBatteryC = 0x04,
            Reserved__1 = 0x05,
            SMBusHostIsConnectedToBatteryD = 0x08,
            Reserved__2 = 0x09,
            NotChanged = 0x0f,
        };

        public enum SupportedType : byte
        {
            NotSupported = 0x00,
            Supported = 0x01,
        };

        public enum UseNextType : byte
        {
            NextToBeDischargedChoosenBySelector = 0x00,
            NextToBeDischargedBatteryA = 0x01,
            NextToBeDischargedBatteryB = 0x02,
            Reserved = 0x03,
            NextToBeDischargedBatteryC = 0x04,
            Reserved__1 = 0x05,
            NextToBeDischargedBatteryD = 0x08,
            Reserved__2 = 0x09,
        };


        //////////////////////////////////////////////////
        // value access


        public SelectorStateSmbReadType SMB
        {
            // A device byte with no named member, such as 0x06, still casts without error and
            // yields an unnamed enum value.
            get { return (SelectorStateSmbReadType)__GetValueUInt(0, "value__smb_r"); }
        }

        /// <summary>
        /// Write-only: the value is narrowed to byte, then widened to uint for the buffer. Reading
        /// SMB afterwards does a fresh transfer rather than returning the value just set.
        /// </summary>
        public SelectorStateSmbWriteType SMB__1
        {
            set { __SetValueUInt(0, "value__smb_w", (byte)value); }
        }

        public SelectorStatePowerByReadType PowerBy
        {
            get { return (SelectorStatePowerByReadType)__GetValueUInt(0, "value__power_by_r"); }
        }

        public SelectorStatePowerByWriteType PowerBy__1
        {
            set { __SetValueUInt(0, "value__power_by_w", (byte)value); }
        }

        public SelectorStateChargeReadType Charge
        {
            get { return (SelectorStateChargeReadType)__GetValueUInt(0, "value__charge_r"); }
        }

        public SelectorStateChargeWriteType Charge__1
        {
            set { __SetValueUInt(0, "value__charge_w", (byte)value); }
        }

        public PresentType PresentBatteryD
        {
            get { return (PresentType)__GetValueUInt(0, "value__present_battery_d"); }
        }

        public PresentType PresentBatteryC
        {
            get { return (PresentType)__GetValueUInt(0, "value__present_battery_c"); }
        }

        public PresentType PresentBatteryB
        {
            get { return (PresentType)__GetValueUInt(0, "value__present_battery_b"); }
        }

        public PresentType PresentBatteryA
        {
            get { return (PresentType)__GetValueUInt(0, "value__present_battery_a"); }
        }

        /// <summary>
        /// The getter reads the receive message after a transfer, and the setter fills the transmit
        /// buffer. With AutoFlush off, a get right after a set returns the device's current value,
        /// not the pending one.
        /// </summary>
        public UseNextType UseNext
        {
            get { return (UseNextType)__GetValueUInt(1, "value__use_next"); }
            set { __SetValueUInt(1, "value__use_next", (byte)value); }
        }

        public OkToUseType OKToUseBatteryD
        {
            get { return (OkToUseType)__GetValueUInt(1, "value__ok_to_use_battery_d"); }
            set { __SetValueUInt(1, "value__ok_to_use_battery_d", (byte)value); }
        }

        public OkToUseType OKToUseBatteryC
        {
            get { return (OkToUseType)__GetValueUInt(1, "value__ok_to_use_battery_c"); }
            set { __SetValueUInt(1, "value__ok_to_use_battery_c", (byte)value); }
        }

        public OkToUseType OKToUseBatteryB
        {
            get { return (OkToUseType)__GetValueUInt(1, "value__ok_to_use_battery_b"); }
            set { __SetValueUInt(1, "value__ok_to_use_battery_b", (byte)value); }
        }

        public OkToUseType OKToUseBatteryA
        {
            get { return (OkToUseType)__GetValueUInt(1, "value__ok_to_use_battery_a"); }
            set { __SetValueUInt(1, "value__ok_to_use_battery_a", (byte)value); }
        }

        /// <summary>
        /// Group 2 has only getters, so its transmit message is built and defaulted, but no setter
        /// ever marks it pending.
        /// </summary>
        public SupportedType BatteriesSupportedBatteryA
        {
            get { return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_a"); }
        }

        public SupportedType BatteriesSupportedBatteryB
        {
            get { return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_b"); }
        }

        public SupportedType BatteriesSupportedBatteryC
        {
            get { return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_c"); }
        }

        public SupportedType BatteriesSupportedBatteryD
        {
            get { return (SupportedType)__GetValueUInt(2, "value__batteries_supported_battery_d"); }
        }

        public SelectorRevisionType SelectorRevision
        {
            get { return (SelectorRevisionType)__GetValueUInt(2, "value__selector_revision"); }
        }

        public SupportedType ChargingIndicator
        {
            get { return (SupportedType)__GetValueUInt(2, "value__charging_indicator"); }
        }


        //////////////////////////////////////////////////
        // internal helper functions

        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {    
            // Each group is found by the id of one value inside it. A missing id means the DORLENEX
            // file does not match the names used here, and construction fails before any bus
            // traffic.
            int i = value_groups.FindIndexById(id);
            // A return of -1 is taken as "id not found".
            if (i == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // Both messages are built from the same value group entry and address, so they carry
            // the same field layout.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[i]);
            // When process_call is true, the receive slot is the transmit object itself, so a get
            // transfers and reads the buffer the setters fill.
            if (!process_call)
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[i]);
            else
                m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        void __Init()
        {
            DorlenexMaster.ValueGroups val_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // The size 3 must match the number of __InitMsgs calls below. Adding a group means
            // enlarging all three arrays and adding a call with the next index.
            m_msgs_tx = new DorlenexMasterMessageTx[3];
            m_msgs_rx = new DorlenexMasterMessage[3];
            m_tx_flush_needed = new bool[3];            
            // Each id must name a field inside the intended group; the index passed here is the
            // one the properties use for that group.
            __InitMsgs(val_groups, 0, "value__smb_r", false);
            __InitMsgs(val_groups, 1, "value__use_next", false);
            __InitMsgs(val_groups, 2, "value__batteries_supported_battery_a", false);
            // Each transmit buffer starts from the DORLENEX default data. A setter changes only its own
            // field, so a write sends the whole group with every other field taken from this
            // buffer, not from the chip.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
                msg.SetDefaultData();
        }

        /// <summary>
        /// Chooses between sending now and deferring. With AutoFlush off, repeated sets to one
        /// group just keep its flag true.
        /// </summary>
        void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            else
                m_tx_flush_needed[idx] = true;                    
        }

        uint __GetValueUInt(int idx, string id)
        {
            // Every get costs one transfer of the whole group, so reading PresentBatteryA through
            // PresentBatteryD makes four transfers of group 0.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The field is read from the receive message just refreshed, not from any earlier
            // read.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        void __SetValueUInt(int idx, string id, uint value)
        {
            // The buffer changes before any transfer. If the transfer throws, the buffer keeps the
            // new value and the next write of that group sends it.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }
        
        /// <summary>
        /// Sends pending groups in index order 0, 1, 2. Several deferred sets to one group collapse
        /// into a single transfer of its latest buffer. For example, setting UseNext and
        /// OKToUseBatteryA with AutoFlush off gives one transfer of group 1 here.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; i++)
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    // The flag is cleared only after the transfer returns. If the transfer throws,
                    // the flag stays set and the groups after it are not sent in this call.
                    m_tx_flush_needed[i] = false;
                }
        }

        public bool AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                m_tx_auto_flush = value;
                // Turning AutoFlush on sends the pending writes at once; turning it off leaves the
                // flags untouched. Setting true when it is already true still calls Flush, which
                // sends nothing if no flag is set.
                if (m_tx_auto_flush) Flush();
            }
        }
    
    }

}
