/*
 * Exposes a device at one I2C address as typed properties, each reading or writing one named
 * field. The constructor sets up a map from a directory and file and creates a master, then __Init
 * resolves six value groups; each group gets a transmit message and a separate receive message,
 * stored at the same index. Every getter transfers the group's receive message and then reads the
 * field from it. Every setter writes the field into the group's transmit message, then either
 * sends that message at once or, when AutoFlush is off, marks the group until Flush sends it.
 */
using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    public class Adp5020
    {
        /// <summary>
        /// Index 0 is the group found by the id "value__revision_maj". All three revision fields
        /// come from this group and have no setter. Each read is a fresh bus transfer, so reading
        /// all three fields costs three transfers.
        /// </summary>
        public byte RevisionMAJ
        {
            get { return (byte)__GetValueUInt(0, "value__revision_maj"); }
        }


        public byte RevisionMIN
        {
            get { return (byte)__GetValueUInt(0, "value__revision_min"); }
        }


        public byte RevisionOPT
        {
            get { return (byte)__GetValueUInt(0, "value__revision_opt"); }
        }


        /// <summary>
        /// Group 1. The enum's underlying type is byte, so the (byte) cast on set keeps the full
        /// code.
        /// </summary>
        public TypeBk1Vsel BUCK1VSELBK1VSEL
        {
            get { return (TypeBk1Vsel)__GetValueUInt(1, "value__buck1_vsel_bk1_vsel"); }
            set { __SetValueUInt(1, "value__buck1_vsel_bk1_vsel", (byte)value); }
        }


        /// <summary>
        /// Group 2 holds both the BUCK2 and the LDO selection fields. Setting one field sends group
        /// 2's transmit message, which carries the other field's last value set through this
        /// object, or its default data if it was never set.
        /// </summary>
        public TypeBk2Vsel BUCK2LDOVSELBK2VSEL
        {
            get { return (TypeBk2Vsel)__GetValueUInt(2, "value__buck2_ldo_vsel_bk2_vsel"); }
            set { __SetValueUInt(2, "value__buck2_ldo_vsel_bk2_vsel", (byte)value); }
        }


        public TypeLdoVsel BUCK2LDOVSELLDOVSEL
        {
            get { return (TypeLdoVsel)__GetValueUInt(2, "value__buck2_ldo_vsel_ldo_vsel"); }
            set { __SetValueUInt(2, "value__buck2_ldo_vsel_ldo_vsel", (byte)value); }
        }


        /// <summary>
        /// Group 3 holds the enable, power-good and force fields. The power-good properties have
        /// getters only. With AutoFlush off, setting several enables marks index 3 just once, so
        /// Flush sends one combined transfer.
        /// </summary>
        public TypeBkLdoEn REGCONTROLSTATUSBK1EN
        {
            get { return (TypeBkLdoEn)__GetValueUInt(3, "value__reg_control_status_bk1_en"); }
            set { __SetValueUInt(3, "value__reg_control_status_bk1_en", (byte)value); }
        }


        public TypeBkLdoEn REGCONTROLSTATUSBK2EN
        {
            get { return (TypeBkLdoEn)__GetValueUInt(3, "value__reg_control_status_bk2_en"); }
            set { __SetValueUInt(3, "value__reg_control_status_bk2_en", (byte)value); }
        }


        public TypeBkLdoEn REGCONTROLSTATUSLDOEN
        {
            get { return (TypeBkLdoEn)__GetValueUInt(3, "value__reg_control_status_ldo_en"); }
            set { __SetValueUInt(3, "value__reg_control_status_ldo_en", (byte)value); }
        }


        public TypeBkLdoEn REGCONTROLSTATUSENALL
        {
            get { return (TypeBkLdoEn)__GetValueUInt(3, "value__reg_control_status_en_all"); }
            set { __SetValueUInt(3, "value__reg_control_status_en_all", (byte)value); }
        }


        public TypePgood REGCONTROLSTATUSBK1PGOOD
        {
            get { return (TypePgood)__GetValueUInt(3, "value__reg_control_status_bk1_pgood"); }
        }


        public TypePgood REGCONTROLSTATUSBK2PGOOD
        {
            get { return (TypePgood)__GetValueUInt(3, "value__reg_control_status_bk2_pgood"); }
        }


        public TypePgood REGCONTROLSTATUSLDOPGOOD
        {
            get { return (TypePgood)__GetValueUInt(3, "value__reg_control_status_ldo_pgood"); }
        }


        public TypeForceXs REGCONTROLSTATUSFORCEXS
        {
            get { return (TypeForceXs)__GetValueUInt(3, "value__reg_control_status_force_xs"); }
            set { __SetValueUInt(3, "value__reg_control_status_force_xs", (byte)value); }
        }


        /// <summary>
        /// Group 4 holds the sync, shutdown-mode and thermal fields, and they share one transmit
        /// message as group 3 does.
        /// </summary>
        public TypeSync9p6 OPERATIONALCONTROLSYNC9P6
        {
            get { return (TypeSync9p6)__GetValueUInt(4, "value__operational_control_sync_9p6"); }
            set { __SetValueUInt(4, "value__operational_control_sync_9p6", (byte)value); }
        }


        public TypeSync19p2 OPERATIONALCONTROLSYNC19P2
        {
            get { return (TypeSync19p2)__GetValueUInt(4, "value__operational_control_sync_19p2"); }
            set { __SetValueUInt(4, "value__operational_control_sync_19p2", (byte)value); }
        }


        public TypeSyncAc OPERATIONALCONTROLSYNCAC
        {
            get { return (TypeSyncAc)__GetValueUInt(4, "value__operational_control_sync_ac"); }
            set { __SetValueUInt(4, "value__operational_control_sync_ac", (byte)value); }
        }


        public TypeBkLdoXshtdn OPERATIONALCONTROLBK1XSHTDN
        {
            get { return (TypeBkLdoXshtdn)__GetValueUInt(4, "value__operational_control_bk1_xshtdn"); }
            set { __SetValueUInt(4, "value__operational_control_bk1_xshtdn", (byte)value); }
        }


        public TypeBkLdoXshtdn OPERATIONALCONTROLBK2XSHTDN
        {
            get { return (TypeBkLdoXshtdn)__GetValueUInt(4, "value__operational_control_bk2_xshtdn"); }
            set { __SetValueUInt(4, "value__operational_control_bk2_xshtdn", (byte)value); }
        }


        public TypeBkLdoXshtdn OPERATIONALCONTROLLDOXSHTDN
        {
            get { return (TypeBkLdoXshtdn)__GetValueUInt(4, "value__operational_control_ldo_xshtdn"); }
            set { __SetValueUInt(4, "value__operational_control_ldo_xshtdn", (byte)value); }
        }


        public TypeTsd OPERATIONALCONTROLTSD
        {
            get { return (TypeTsd)__GetValueUInt(4, "value__operational_control_tsd"); }
            set { __SetValueUInt(4, "value__operational_control_tsd", (byte)value); }
        }


        /// <summary>
        /// Group 5 holds the two EN pin control fields.
        /// </summary>
        public TypeEnoHizBar ENCONTROLENOHIZBAR
        {
            get { return (TypeEnoHizBar)__GetValueUInt(5, "value__en_control_eno_hiz_bar"); }
            set { __SetValueUInt(5, "value__en_control_eno_hiz_bar", (byte)value); }
        }


        public TypeEnoDrv ENCONTROLENODRV
        {
            get { return (TypeEnoDrv)__GetValueUInt(5, "value__en_control_eno_drv"); }
            set { __SetValueUInt(5, "value__en_control_eno_drv", (byte)value); }
        }


        /// <summary>
        /// Enum values are the raw field codes. Casting a read value to an enum does not check it,
        /// so a code with no name, such as 7 here, still comes back as an unnamed enum value.
        /// </summary>
        public enum TypeBk1Vsel : byte
        {
            Value_2_5 = 0,
            Value_2_8 = 1,
            Value_2_9 = 2,
            Value_3_0 = 3,
            Value_3_2 = 4,
            Value_3_3 = 5,
            Value_3_7 = 6,
        }


        /// <summary>
        /// Codes jump from 0 to 9, so codes 1 to 8 have no name. Reading one of them yields an
        /// undefined enum value and does not throw.
        /// </summary>
        public enum TypeBk2Vsel : byte
        {
            Value_1_1 = 0,
            Value_1_2 = 9,
            Value_1_3 = 10,
            Value_1_4 = 11,
            Value_1_5 = 12,
            Value_1_6 = 13,
            Value_1_7 = 14,
            Value_1_8 = 15,
        }


        public enum TypeBkLdoEn : byte
        {
            Off = 0,
            On = 1,
        }


        public enum TypeBkLdoXshtdn : byte
        {
            PowerGoodUsedForXSHTDN = 0,
            PowerGoodIgnoredForXSHTDN = 1,
        }


        public enum TypeEnoDrv : byte
        {
            GPIOOutputLow = 0,
            GPIOOutputHigh = 1,
        }


        public enum TypeEnoHizBar : byte
        {
            ENGPIOHighImpedanceENSelected = 0,
            GPIOOutputSelectedENIgnored = 1,
        }


        public enum TypeForceXs : byte
        {
            XSHTDNPowerGood = 0,
            XSHTDNEN = 1,
        }


        /// <summary>
        /// Codes 0 to 15 run in steps of one name each, from Value_1_8 at 0 up to Value_3_3 at 15.
        /// </summary>
        public enum TypeLdoVsel : byte
        {
            Value_1_8 = 0,
            Value_1_9 = 1,
            Value_2_0 = 2,
            Value_2_1 = 3,
            Value_2_2 = 4,
            Value_2_3 = 5,
            Value_2_4 = 6,
            Value_2_5 = 7,
            Value_2_6 = 8,
            Value_2_7 = 9,
            Value_2_8 = 10,
            Value_2_9 = 11,
            Value_3_0 = 12,
            Value_3_1 = 13,
            Value_3_2 = 14,
            Value_3_3 = 15,
        }


        public enum TypePgood : byte
        {
            Fail = 0,
            Good = 1,
        }


        public enum TypeSync19p2 : byte
        {
            Value_192MHzClockNotOnSYNCPin = 0,
            Value_192MHzClockOnSYNCPin = 1,
        }


        public enum TypeSync9p6 : byte
        {
            Value_96MHzClockNotOnSYNCPin = 0,
            Value_96MHzClockOnSYNCPin = 1,
        }


        public enum TypeSyncAc : byte
        {
            SYNCDC = 0,
            SYNCAC = 1,
        }


        public enum TypeTsd : byte
        {
            TSDNotActive = 0,
            TSDActive = 1,
        }


        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so that an entry can hold either a receive message or,
        /// for a process call, the transmit message itself.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private bool m_tx_auto_flush;
        /// <summary>
        /// Holds one pending-send flag per group index. A flag is set only while AutoFlush is off
        /// and is cleared by Flush.
        /// </summary>
        private bool[] m_tx_flush_needed;


        /// <summary>
        /// The directory and file must be registered on the map before the master is built from it.
        /// The address must be stored before __Init, which uses it to look up the groups and build
        /// the messages.
        /// </summary>
        public Adp5020(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5020.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;

            __Init();
        }


        /// <summary>
        /// Finds the group that contains the given field id. Any id in the group works, which is
        /// why __Init passes only one id per group. A result of -1 means the file has no such id,
        /// and construction throws. When process_call is true, the receive and transmit entries
        /// point to the same message; every call here passes false.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int find_value_group = value_groups.FindIndexById(id);
            if (find_value_group == -1)
            {
                throw new Exception(
                    "This class has been created using an other version of the DORLENEX file.");
            }

            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[find_value_group]);
            if (!process_call)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[find_value_group]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }


        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);

            // Size 6 matches indexes 0 to 5 used by the properties. Adding a group means growing
            // all three arrays and adding an __InitMsgs call.
            m_msgs_tx = new DorlenexMasterMessageTx[6];
            m_msgs_rx = new DorlenexMasterMessage[6];
            m_tx_flush_needed = new bool[6];

            __InitMsgs(value_groups, 0, "value__revision_maj", false);
            __InitMsgs(value_groups, 1, "value__buck1_vsel_bk1_vsel", false);
            __InitMsgs(value_groups, 2, "value__buck2_ldo_vsel_bk2_vsel", false);
            __InitMsgs(value_groups, 3, "value__reg_control_status_bk1_en", false);
            __InitMsgs(value_groups, 4, "value__operational_control_sync_9p6", false);
            __InitMsgs(value_groups, 5, "value__en_control_eno_hiz_bar", false);

            // The first setter on a group sends the whole transmit message. Loading default data
            // here makes the group's untouched fields carry those defaults.
            foreach (var msg_tx in m_msgs_tx)
            {
                msg_tx.SetDefaultData();
            }
        }


        /// <summary>
        /// Either sends the message now or only marks its index. Marking the same index more than
        /// once still leads to a single send at the next Flush.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }


        /// <summary>
        /// This uses the receive message, not the transmit one, and leaves the pending flags alone.
        /// With AutoFlush off, reading a field after setting it returns the device's current value,
        /// which does not yet include the pending write.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }


        /// <summary>
        /// Reads never update the transmit message. A value read from the device therefore does not
        /// change what a later setter sends for the group's other fields.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }


        /// <summary>
        /// Sends each marked group once, in index order. A flag is cleared only after its transfer
        /// returns; if TransferData throws, that flag and the later ones stay set for the next
        /// Flush.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < m_tx_flush_needed.Length; ++i)
            {
                if (m_tx_flush_needed[i])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[i]);
                    m_tx_flush_needed[i] = false;
                }
            }
        }


        /// <summary>
        /// Turning AutoFlush on sends every pending group right away. Turning it off only stops
        /// setters from transferring at once.
        /// </summary>
        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush)
                {
                    Flush();
                }
            }
        }
    }
}
