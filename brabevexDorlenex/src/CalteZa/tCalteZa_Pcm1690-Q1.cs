/*
 * Gives typed get and set access to the fields of one I2C device, using value groups loaded from a
 * DORLENEX file for that device's address. The constructor builds the map and the master, and
 * __Init then creates a transmit and receive message pair for each of 15 register indices. A
 * getter transfers the receive message for its index and extracts its field. A setter writes its
 * field into the transmit message for its index, then either sends that message at once or marks
 * it pending until Flush. Several properties share one message per index, so the message tables
 * and the pending flags are the state all members work on.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    /// <summary>
    /// Wraps the PCM1690-Q1 registers as typed properties. Each property maps to one register index
    /// and one DORLENEX field id. Setters can send at once or be batched with AutoFlush and Flush.
    /// </summary>
    public class Pcm1690Q1
    {
        /// <summary>
        /// Holds the directory and the file bound to m_i2c_addr. It is handed to the master at
        /// construction and is not used again by this class.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Every transfer in this class goes through this master: receive messages in
        /// __GetValueUInt, transmit messages in __TransferDataTx and Flush, and the value-group
        /// lookup in __Init.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Every message is created for this address. It is also the key used to bind the DORLENEX
        /// file and to fetch the value groups.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Holds one transmit message per register index, 0 to 14. Several properties share one
        /// entry; index 0 carries seven fields, for example. A set changes only its own field, and
        /// the other fields of that message keep the values last set through this object or given
        /// by SetDefaultData, never values read back from the device.
        /// </summary>
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Holds the receive messages by the same index. The base message type lets an entry also
        /// be the transmit message itself when __InitMsgs gets process_call true. Every call in
        /// __Init passes false, so each index has its own separate receive message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// True sends each set at once; false defers it to Flush. The constructor sets it to true.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Holds pending flags by register index, raised only while auto flush is off. A flag is a
        /// bool, so several sets to the same index before Flush still cause one transfer of that
        /// index.
        /// </summary>
        private bool[] m_tx_flush_needed;

        /// <summary>
        /// Builds the map and the master for one device address, then fills the message tables. Any
        /// exception from __Init, such as a missing field id, propagates out of the constructor, so
        /// no half-built object is returned.
        /// </summary>
        public Pcm1690Q1(Board board, I2cAddress i2c_addr, String dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The DORLENEX file name is bound to this I2C address. GetValueGroups in __Init looks it up
            // by the same address, so both must use the same address value.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pcm1690-q1.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            // Auto flush starts on, so property sets go out immediately until a caller turns it
            // off.
            m_tx_auto_flush = true;

            // __Init needs m_i2c_addr and m_dorlenex_master, so it must run after both are assigned.
            __Init();
        }

        /// <summary>
        /// Register index 0 holds this property and the next six; they share one transmit message
        /// and one receive message.
        /// </summary>
        public TypeModeControlRegisterReset ModeControlMRST
        {
            // Each get calls TransferData on the receive message before reading, so every read
            // costs one transfer. The uint field value is cut to its low byte and then cast to the
            // enum, so a number with no named member still comes back as an unnamed enum value.
            get { return (TypeModeControlRegisterReset)(byte)__GetValueUInt(0, "value__mode_control_mrst"); }
            // The enum is stored as its byte value, and the DORLENEX field decides how many bits of it
            // reach the register.
            set { __SetValueUInt(0, "value__mode_control_mrst", (byte)value); }
        }

        public TypeModeControlSystemReset ModeControlSRST
        {
            get { return (TypeModeControlSystemReset)(byte)__GetValueUInt(0, "value__mode_control_srst"); }
            set { __SetValueUInt(0, "value__mode_control_srst", (byte)value); }
        }

        public TypeModeControlAmute3 ModeControlAMUTE3
        {
            get { return (TypeModeControlAmute3)(byte)__GetValueUInt(0, "value__mode_control_amute3"); }
            set { __SetValueUInt(0, "value__mode_control_amute3", (byte)value); }
        }

        public TypeModeControlAmute2 ModeControlAMUTE2
        {
            get { return (TypeModeControlAmute2)(byte)__GetValueUInt(0, "value__mode_control_amute2"); }
            set { __SetValueUInt(0, "value__mode_control_amute2", (byte)value); }
        }

        public TypeModeControlAmute1 ModeControlAMUTE1
        {
            get { return (TypeModeControlAmute1)(byte)__GetValueUInt(0, "value__mode_control_amute1"); }
            set { __SetValueUInt(0, "value__mode_control_amute1", (byte)value); }
        }

        public TypeModeControlAmute0 ModeControlAMUTE0
        {
            get { return (TypeModeControlAmute0)(byte)__GetValueUInt(0, "value__mode_control_amute0"); }
            set { __SetValueUInt(0, "value__mode_control_amute0", (byte)value); }
        }

        /// <summary>
        /// SRDA is the last of the seven index 0 fields. Setting it transfers the index 0 transmit
        /// message with the other six fields as that message currently holds them.
        /// </summary>
        public TypeModeControlSamplingMode ModeControlSRDA
        {
            get { return (TypeModeControlSamplingMode)(byte)__GetValueUInt(0, "value__mode_control_srda"); }
            set { __SetValueUInt(0, "value__mode_control_srda", (byte)value); }
        }

        /// <summary>
        /// Index 1 carries two fields, this one and ModeSelectionFMTDA.
        /// </summary>
        public TypeModeSelectionPowerSave ModeSelectionPSMDA
        {
            get { return (TypeModeSelectionPowerSave)(byte)__GetValueUInt(1, "value__mode_selection_psmda"); }
            set { __SetValueUInt(1, "value__mode_selection_psmda", (byte)value); }
        }

        public TypeModeSelectionAudioFormat ModeSelectionFMTDA
        {
            // The enum has ten members, 0x00 to 0x09. How many of them the field can hold is left
            // to the DORLENEX field and is not checked here.
            get { return (TypeModeSelectionAudioFormat)(byte)__GetValueUInt(1, "value__mode_selection_fmtda"); }
            set { __SetValueUInt(1, "value__mode_selection_fmtda", (byte)value); }
        }

        /// <summary>
        /// Index 2 carries eight fields: the four OPEDA properties and the four FLT properties.
        /// With auto flush off, setting several of them and then calling Flush transfers index 2
        /// once.
        /// </summary>
        public TypeOperationControlOpeda3 OperationControlOPEDA3
        {
            get { return (TypeOperationControlOpeda3)(byte)__GetValueUInt(2, "value__operation_control_opeda3"); }
            set { __SetValueUInt(2, "value__operation_control_opeda3", (byte)value); }
        }

        public TypeOperationControlOpeda2 OperationControlOPEDA2
        {
            get { return (TypeOperationControlOpeda2)(byte)__GetValueUInt(2, "value__operation_control_opeda2"); }
            set { __SetValueUInt(2, "value__operation_control_opeda2", (byte)value); }
        }

        public TypeOperationControlOpeda1 OperationControlOPEDA1
        {
            get { return (TypeOperationControlOpeda1)(byte)__GetValueUInt(2, "value__operation_control_opeda1"); }
            set { __SetValueUInt(2, "value__operation_control_opeda1", (byte)value); }
        }

        public TypeOperationControlOpeda0 OperationControlOPEDA0
        {
            get { return (TypeOperationControlOpeda0)(byte)__GetValueUInt(2, "value__operation_control_opeda0"); }
            set { __SetValueUInt(2, "value__operation_control_opeda0", (byte)value); }
        }

        public TypeOperationControlFlt3 OperationControlFLT3
        {
            get { return (TypeOperationControlFlt3)(byte)__GetValueUInt(2, "value__operation_control_flt3"); }
            set { __SetValueUInt(2, "value__operation_control_flt3", (byte)value); }
        }

        public TypeOperationControlFlt2 OperationControlFLT2
        {
            get { return (TypeOperationControlFlt2)(byte)__GetValueUInt(2, "value__operation_control_flt2"); }
            set { __SetValueUInt(2, "value__operation_control_flt2", (byte)value); }
        }

        public TypeOperationControlFlt1 OperationControlFLT1
        {
            get { return (TypeOperationControlFlt1)(byte)__GetValueUInt(2, "value__operation_control_flt1"); }
            set { __SetValueUInt(2, "value__operation_control_flt1", (byte)value); }
        }

        public TypeOperationControlFlt0 OperationControlFLT0
        {
            get { return (TypeOperationControlFlt0)(byte)__GetValueUInt(2, "value__operation_control_flt0"); }
            set { __SetValueUInt(2, "value__operation_control_flt0", (byte)value); }
        }

        /// <summary>
        /// Index 3 holds the eight REVDA fields, listed from 8 down to 1. __Init uses revda8 as the
        /// id that locates this group.
        /// </summary>
        public TypePhaseSelectionRevda8 PhaseSelectionREVDA8
        {
            get { return (TypePhaseSelectionRevda8)(byte)__GetValueUInt(3, "value__phase_selection_revda8"); }
            set { __SetValueUInt(3, "value__phase_selection_revda8", (byte)value); }
        }

        public TypePhaseSelectionRevda7 PhaseSelectionREVDA7
        {
            get { return (TypePhaseSelectionRevda7)(byte)__GetValueUInt(3, "value__phase_selection_revda7"); }
            set { __SetValueUInt(3, "value__phase_selection_revda7", (byte)value); }
        }

        public TypePhaseSelectionRevda6 PhaseSelectionREVDA6
        {
            get { return (TypePhaseSelectionRevda6)(byte)__GetValueUInt(3, "value__phase_selection_revda6"); }
            set { __SetValueUInt(3, "value__phase_selection_revda6", (byte)value); }
        }

        public TypePhaseSelectionRevda5 PhaseSelectionREVDA5
        {
            get { return (TypePhaseSelectionRevda5)(byte)__GetValueUInt(3, "value__phase_selection_revda5"); }
            set { __SetValueUInt(3, "value__phase_selection_revda5", (byte)value); }
        }

        public TypePhaseSelectionRevda4 PhaseSelectionREVDA4
        {
            get { return (TypePhaseSelectionRevda4)(byte)__GetValueUInt(3, "value__phase_selection_revda4"); }
            set { __SetValueUInt(3, "value__phase_selection_revda4", (byte)value); }
        }

        public TypePhaseSelectionRevda3 PhaseSelectionREVDA3
        {
            get { return (TypePhaseSelectionRevda3)(byte)__GetValueUInt(3, "value__phase_selection_revda3"); }
            set { __SetValueUInt(3, "value__phase_selection_revda3", (byte)value); }
        }

        public TypePhaseSelectionRevda2 PhaseSelectionREVDA2
        {
            get { return (TypePhaseSelectionRevda2)(byte)__GetValueUInt(3, "value__phase_selection_revda2"); }
            set { __SetValueUInt(3, "value__phase_selection_revda2", (byte)value); }
        }

        public TypePhaseSelectionRevda1 PhaseSelectionREVDA1
        {
            get { return (TypePhaseSelectionRevda1)(byte)__GetValueUInt(3, "value__phase_selection_revda1"); }
            set { __SetValueUInt(3, "value__phase_selection_revda1", (byte)value); }
        }

        /// <summary>
        /// Index 4 holds the eight MUTDA fields in the same layout, with mutda8 as the locating id.
        /// </summary>
        public TypeMuteControlMutda8 MuteControlMUTDA8
        {
            get { return (TypeMuteControlMutda8)(byte)__GetValueUInt(4, "value__mute_control_mutda8"); }
            set { __SetValueUInt(4, "value__mute_control_mutda8", (byte)value); }
        }

        public TypeMuteControlMutda7 MuteControlMUTDA7
        {
            get { return (TypeMuteControlMutda7)(byte)__GetValueUInt(4, "value__mute_control_mutda7"); }
            set { __SetValueUInt(4, "value__mute_control_mutda7", (byte)value); }
        }

        public TypeMuteControlMutda6 MuteControlMUTDA6
        {
            get { return (TypeMuteControlMutda6)(byte)__GetValueUInt(4, "value__mute_control_mutda6"); }
            set { __SetValueUInt(4, "value__mute_control_mutda6", (byte)value); }
        }

        public TypeMuteControlMutda5 MuteControlMUTDA5
        {
            get { return (TypeMuteControlMutda5)(byte)__GetValueUInt(4, "value__mute_control_mutda5"); }
            set { __SetValueUInt(4, "value__mute_control_mutda5", (byte)value); }
        }

        public TypeMuteControlMutda4 MuteControlMUTDA4
        {
            get { return (TypeMuteControlMutda4)(byte)__GetValueUInt(4, "value__mute_control_mutda4"); }
            set { __SetValueUInt(4, "value__mute_control_mutda4", (byte)value); }
        }

        public TypeMuteControlMutda3 MuteControlMUTDA3
        {
            get { return (TypeMuteControlMutda3)(byte)__GetValueUInt(4, "value__mute_control_mutda3"); }
            set { __SetValueUInt(4, "value__mute_control_mutda3", (byte)value); }
        }

        public TypeMuteControlMutda2 MuteControlMUTDA2
        {
            get { return (TypeMuteControlMutda2)(byte)__GetValueUInt(4, "value__mute_control_mutda2"); }
            set { __SetValueUInt(4, "value__mute_control_mutda2", (byte)value); }
        }

        public TypeMuteControlMutda1 MuteControlMUTDA1
        {
            get { return (TypeMuteControlMutda1)(byte)__GetValueUInt(4, "value__mute_control_mutda1"); }
            set { __SetValueUInt(4, "value__mute_control_mutda1", (byte)value); }
        }

        /// <summary>
        /// Index 5 has getters only, so nothing in this class ever raises its flush flag. Its
        /// transmit message is still built and given default data in __Init.
        /// </summary>
        public TypeZeroFlagZero8 ZeroFlagZERO8
        {
            get { return (TypeZeroFlagZero8)(byte)__GetValueUInt(5, "value__zero_flag_zero8"); }
        }

        public TypeZeroFlagZero7 ZeroFlagZERO7
        {
            get { return (TypeZeroFlagZero7)(byte)__GetValueUInt(5, "value__zero_flag_zero7"); }
        }

        public TypeZeroFlagZero6 ZeroFlagZERO6
        {
            get { return (TypeZeroFlagZero6)(byte)__GetValueUInt(5, "value__zero_flag_zero6"); }
        }

        public TypeZeroFlagZero5 ZeroFlagZERO5
        {
            get { return (TypeZeroFlagZero5)(byte)__GetValueUInt(5, "value__zero_flag_zero5"); }
        }

        public TypeZeroFlagZero4 ZeroFlagZERO4
        {
            get { return (TypeZeroFlagZero4)(byte)__GetValueUInt(5, "value__zero_flag_zero4"); }
        }

        public TypeZeroFlagZero3 ZeroFlagZERO3
        {
            get { return (TypeZeroFlagZero3)(byte)__GetValueUInt(5, "value__zero_flag_zero3"); }
        }

        public TypeZeroFlagZero2 ZeroFlagZERO2
        {
            get { return (TypeZeroFlagZero2)(byte)__GetValueUInt(5, "value__zero_flag_zero2"); }
        }

        public TypeZeroFlagZero1 ZeroFlagZERO1
        {
            get { return (TypeZeroFlagZero1)(byte)__GetValueUInt(5, "value__zero_flag_zero1"); }
        }

        /// <summary>
        /// Index 6 carries the four attenuation mode fields: DAMS, DEMP, AZRO and ZREV.
        /// </summary>
        public TypeAttenuationModeDams AttenuationModeDAMS
        {
            get { return (TypeAttenuationModeDams)(byte)__GetValueUInt(6, "value__attenuation_mode_dams"); }
            set { __SetValueUInt(6, "value__attenuation_mode_dams", (byte)value); }
        }

        public TypeAttenuationModeDemp AttenuationModeDEMP
        {
            get { return (TypeAttenuationModeDemp)(byte)__GetValueUInt(6, "value__attenuation_mode_demp"); }
            set { __SetValueUInt(6, "value__attenuation_mode_demp", (byte)value); }
        }

        public TypeAttenuationModeFlagSel AttenuationModeAZRO
        {
            get { return (TypeAttenuationModeFlagSel)(byte)__GetValueUInt(6, "value__attenuation_mode_azro"); }
            set { __SetValueUInt(6, "value__attenuation_mode_azro", (byte)value); }
        }

        public TypeAttenuationModeFlagPol AttenuationModeZREV
        {
            get { return (TypeAttenuationModeFlagPol)(byte)__GetValueUInt(6, "value__attenuation_mode_zrev"); }
            set { __SetValueUInt(6, "value__attenuation_mode_zrev", (byte)value); }
        }

        /// <summary>
        /// Indices 7 to 14 each carry one field, exposed as a plain byte with no enum. The get
        /// keeps only the low 8 bits of the field value, so a field read as 0x1FF would come back
        /// as 0xFF. The set widens the byte to uint with no range check, leaving the width to the
        /// DORLENEX field.
        /// </summary>
        public byte Attenuation1ATDA1
        {
            get { return (byte)__GetValueUInt(7, "value__attenuation1_atda1"); }
            set { __SetValueUInt(7, "value__attenuation1_atda1", value); }
        }

        public byte Attenuation2ATDA2
        {
            get { return (byte)__GetValueUInt(8, "value__attenuation2_atda2"); }
            set { __SetValueUInt(8, "value__attenuation2_atda2", value); }
        }

        public byte Attenuation3ATDA3
        {
            get { return (byte)__GetValueUInt(9, "value__attenuation3_atda3"); }
            set { __SetValueUInt(9, "value__attenuation3_atda3", value); }
        }

        public byte Attenuation4ATDA4
        {
            get { return (byte)__GetValueUInt(10, "value__attenuation4_atda4"); }
            set { __SetValueUInt(10, "value__attenuation4_atda4", value); }
        }

        public byte Attenuation5ATDA5
        {
            get { return (byte)__GetValueUInt(11, "value__attenuation5_atda5"); }
            set { __SetValueUInt(11, "value__attenuation5_atda5", value); }
        }

        public byte Attenuation6ATDA6
        {
            get { return (byte)__GetValueUInt(12, "value__attenuation6_atda6"); }
            set { __SetValueUInt(12, "value__attenuation6_atda6", value); }
        }

        public byte Attenuation7ATDA7
        {
            get { return (byte)__GetValueUInt(13, "value__attenuation7_atda7"); }
            set { __SetValueUInt(13, "value__attenuation7_atda7", value); }
        }

        /// <summary>
        /// Index 14 is the last entry; the tables in __Init are sized 15 to hold indices 0 to 14.
        /// </summary>
        public byte Attenuation8ATDA8
        {
            get { return (byte)__GetValueUInt(14, "value__attenuation8_atda8"); }
            set { __SetValueUInt(14, "value__attenuation8_atda8", value); }
        }

        /// <summary>
        /// Creates the transmit and receive messages for register index idx from the value group
        /// that contains the field id. This stores into the tables, so they must already be
        /// allocated.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, String id, bool process_call)
        {
            int index = value_groups.FindIndexById(id);
            // Each id must exist in the value groups loaded from the DORLENEX file. A missing id means
            // the file does not match the property map of this class, so construction fails
            // instead of indexing a wrong register later.
            if (index == -1) { throw new Exception("This class has been created using an other version of the DORLENEX file."); }
            // Both messages are built from the same value group and address, so they cover the
            // same fields.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            // With process_call true, reading and writing share one message object, so a get would
            // see values placed there by a set.
            if (!process_call) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]); }
            else m_msgs_rx[idx] = m_msgs_tx[idx];
        }

        /// <summary>
        /// Loads the value groups for this address, sizes the three tables to 15 and fills every
        /// index with one __InitMsgs call each. Each idx passed here must match the index the
        /// properties use for the same fields; otherwise a property would address a message built
        /// for another register.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Size 15 fixes the valid idx range; a property passing 15 or more would throw
            // IndexOutOfRangeException.
            m_msgs_tx =  new DorlenexMasterMessageTx[15];
            m_msgs_rx = new DorlenexMasterMessage[15];
            m_tx_flush_needed = new Boolean[15];
            __InitMsgs(value_groups, 0, "value__mode_control_mrst", false);
            __InitMsgs(value_groups, 1, "value__mode_selection_psmda", false);
            __InitMsgs(value_groups, 2, "value__operation_control_opeda3", false);
            __InitMsgs(value_groups, 3, "value__phase_selection_revda8", false);
            __InitMsgs(value_groups, 4, "value__mute_control_mutda8", false);
            __InitMsgs(value_groups, 5, "value__zero_flag_zero8", false);
            __InitMsgs(value_groups, 6, "value__attenuation_mode_dams", false);
            __InitMsgs(value_groups, 7, "value__attenuation1_atda1", false);
            __InitMsgs(value_groups, 8, "value__attenuation2_atda2", false);
            __InitMsgs(value_groups, 9, "value__attenuation3_atda3", false);
            __InitMsgs(value_groups, 10, "value__attenuation4_atda4", false);
            __InitMsgs(value_groups, 11, "value__attenuation5_atda5", false);
            __InitMsgs(value_groups, 12, "value__attenuation6_atda6", false);
            __InitMsgs(value_groups, 13, "value__attenuation7_atda7", false);
            __InitMsgs(value_groups, 14, "value__attenuation8_atda8", false);
            // This runs only after all 15 entries exist, because the foreach touches every slot.
            // SetDefaultData gives each transmit message the starting values that untouched fields
            // of a register carry on the first set.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        /// <summary>
        /// Chooses between sending now and deferring. With auto flush on, the transmit message for
        /// idx is transferred at once; otherwise only the pending flag is raised and the data waits
        /// in m_msgs_tx.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
            else { m_tx_flush_needed[idx] = true; }
        }

        /// <summary>
        /// Transfers the receive message for idx, then extracts the named field as uint. It reads
        /// the receive message, not the transmit one, so a set still pending because auto flush is
        /// off is not shown by a get of the same property.
        /// </summary>
        private UInt32 __GetValueUInt(int idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// Writes the field into the transmit message before transferring, so whatever is sent or
        /// deferred already includes the change.
        /// </summary>
        private void __SetValueUInt(int idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        /// <summary>
        /// Sends each pending register in index order 0 to 14 and clears its flag only after its
        /// transfer returns. If a transfer throws, that flag and the flags of later indices stay
        /// set, so a second Flush retries them, while earlier ones are already cleared. Example:
        /// with auto flush off, setting Attenuation1ATDA1 and then ModeControlMRST raises flags 7
        /// and 0, and Flush sends index 0 before index 7.
        /// </summary>
        public void Flush()
        {
            for(int idx = 0; idx < m_tx_flush_needed.Length; ++idx) {
                if(m_tx_flush_needed[idx]) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); m_tx_flush_needed[idx] = false; }
            }
        }

        /// <summary>
        /// Turning it on flushes anything pending first, so deferred sets are not left unsent;
        /// turning it off only changes the flag. Setting true while already true still calls Flush,
        /// which finds no flags because none are raised while auto flush is on.
        /// </summary>
        public Boolean AutoFlush
        {
            get { return m_tx_auto_flush; }
            set { m_tx_auto_flush = value; if(m_tx_auto_flush) { Flush(); } }
        }

/// <summary>
/// Holds the values for the value__attenuation_mode_dams field used by AttenuationModeDAMS. Like
/// every enum below, it is byte based to match the byte casts in the properties, and it is nested
/// inside the class.
/// </summary>
public enum TypeAttenuationModeDams: byte
{
DigitalAttenuationFineStep05DBStep0To63DBRange = 0x00,
DigitalAttenuationWideStep1DBStep0To100DBRange = 0x01,
}

/// <summary>
/// Used by AttenuationModeDEMP; it has four values, 0x00 to 0x03.
/// </summary>
public enum TypeAttenuationModeDemp: byte
{
DigitalSamplingRateDisabled = 0x00,
DigitalSamplingRate48KHz = 0x01,
DigitalSamplingRate441KHz = 0x02,
DigitalSamplingRate32KHz = 0x03,
}

/// <summary>
/// Used by AttenuationModeZREV, although the type name ends in FlagPol.
/// </summary>
public enum TypeAttenuationModeFlagPol: byte
{
ZeroFlagPolarityHighForZeroDetect = 0x00,
ZeroFlagPolarityLowForZeroDetect = 0x01,
}

/// <summary>
/// Used by AttenuationModeAZRO, although the type name ends in FlagSel; it has four values, 0x00 to
/// 0x03.
/// </summary>
public enum TypeAttenuationModeFlagSel: byte
{
ZERO1DATA1LeftChannelZERO2DATA1RightChannel = 0x00,
ZERO1DATA14ZERO2DATA14 = 0x01,
ZERO1DATA4ZERO2DATA13 = 0x02,
ZERO1DATA1ZERO2DATA24 = 0x03,
}

/// <summary>
/// The four AMUTE enums each serve one index 0 property, and in each, 0x01 is the Enabled member.
/// </summary>
public enum TypeModeControlAmute0: byte
{
AnalogMuteControlBySCKILostDisabled = 0x00,
AnalogMuteControlBySCKILostEnabled = 0x01,
}

public enum TypeModeControlAmute1: byte
{
AnalogMuteControlByAsynchronousDetectDisabled = 0x00,
AnalogMuteControlByAsynchronousDetectEnabled = 0x01,
}

public enum TypeModeControlAmute2: byte
{
AnalogMuteControlByZero1Zero2DetectDisabled = 0x00,
AnalogMuteControlByZero1Zero2DetectEnabled = 0x01,
}

public enum TypeModeControlAmute3: byte
{
AnalogMuteControlByDACDisableCommandDisabled = 0x00,
AnalogMuteControlByDACDisableCommandEnabled = 0x01,
}

/// <summary>
/// Used by ModeControlMRST, the field whose id also locates the index 0 group.
/// </summary>
public enum TypeModeControlRegisterReset: byte
{
ModeControlResetDefaultValue = 0x00,
ModeControlResetNormalOperation = 0x01,
}

/// <summary>
/// Used by ModeControlSRDA; it has four values, 0x00 to 0x03.
/// </summary>
public enum TypeModeControlSamplingMode: byte
{
SamplingModeAuto = 0x00,
SamplingModeSingleRate = 0x01,
SamplingModeDualRate = 0x02,
SamplingRateQuadRate = 0x03,
}

/// <summary>
/// Used by ModeControlSRST, another index 0 field.
/// </summary>
public enum TypeModeControlSystemReset: byte
{
SystemResetReSynchronization = 0x00,
SystemResetNormalOperation = 0x01,
}

/// <summary>
/// Used by ModeSelectionFMTDA at index 1.
/// </summary>
public enum TypeModeSelectionAudioFormat: byte
{
Value_16202432BitI2SFormat = 0x00,
Value_16202432BitLeftJustifiedFormat = 0x01,
Value_24BitRightJustifiedFormat = 0x02,
Value_16BitRightJustifiedFormat = 0x03,
Value_24BitI2SDSPFormat = 0x04,
Value_24BitLeftJustifiedDSPFormat = 0x05,
Value_24BitI2STDMFormat = 0x06,
Value_24BitLeftJustifiedTDMFormat = 0x07,
Value_24BitHighSpeedI2STDMFormat = 0x08,
Value_24BitHighSpeedLeftJustifiedTDMFormat = 0x09,
}

/// <summary>
/// Used by ModeSelectionPSMDA. Here 0x00 is the Enabled member, the reverse of the AMUTE enums.
/// </summary>
public enum TypeModeSelectionPowerSave: byte
{
PowerSaveModeEnabled = 0x00,
PowerSaveModeDisabled = 0x01,
}

/// <summary>
/// Each of the eight MUTDA enums pairs with one index 4 property, with 0x01 as the Enabled member.
/// </summary>
public enum TypeMuteControlMutda1: byte
{
DAC1MuteDisabled = 0x00,
DAC1MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda2: byte
{
DAC2MuteDisabled = 0x00,
DAC2MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda3: byte
{
DAC3MuteDisabled = 0x00,
DAC3MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda4: byte
{
DAC4MuteDisabled = 0x00,
DAC4MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda5: byte
{
DAC5MuteDisabled = 0x00,
DAC5MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda6: byte
{
DAC6MuteDisabled = 0x00,
DAC6MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda7: byte
{
DAC7MuteDisabled = 0x00,
DAC7MuteEnabled = 0x01,
}

public enum TypeMuteControlMutda8: byte
{
DAC8MuteDisabled = 0x00,
DAC8MuteEnabled = 0x01,
}

/// <summary>
/// FLT0 to FLT3 each pair with one index 2 property.
/// </summary>
public enum TypeOperationControlFlt0: byte
{
DAC12SharpRollOff = 0x00,
DAC12SlowRollOff = 0x01,
}

public enum TypeOperationControlFlt1: byte
{
DAC34SharpRollOff = 0x00,
DAC34SlowRollOff = 0x01,
}

public enum TypeOperationControlFlt2: byte
{
DAC56SharpRollOff = 0x00,
DAC56SlowRollOff = 0x01,
}

public enum TypeOperationControlFlt3: byte
{
DAC78SharpRollOff = 0x00,
DAC78SlowRollOff = 0x01,
}

/// <summary>
/// OPEDA0 to OPEDA3 share index 2 with the FLT fields, so a set of either kind transfers the same
/// message.
/// </summary>
public enum TypeOperationControlOpeda0: byte
{
DAC12NormalOperation = 0x00,
DAC12OperationDisabledWithOrWithoutPowerSave = 0x01,
}

public enum TypeOperationControlOpeda1: byte
{
DAC34NormalOperation = 0x00,
DAC34OperationDisabledWithOrWithoutPowerSave = 0x01,
}

public enum TypeOperationControlOpeda2: byte
{
DAC56NormalOperation = 0x00,
DAC56OperationDisabledWithOrWithoutPowerSave = 0x01,
}

public enum TypeOperationControlOpeda3: byte
{
DAC78NormalOperation = 0x00,
DAC78OperationDisabledWithOrWithoutPowerSave = 0x01,
}

/// <summary>
/// REVDA1 to REVDA8 pair with the index 3 properties.
/// </summary>
public enum TypePhaseSelectionRevda1: byte
{
DAC1NormalOutput = 0x00,
DAC1InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda2: byte
{
DAC2NormalOutput = 0x00,
DAC2InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda3: byte
{
DAC3NormalOutput = 0x00,
DAC3InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda4: byte
{
DAC4NormalOutput = 0x00,
DAC4InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda5: byte
{
DAC5NormalOutput = 0x00,
DAC5InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda6: byte
{
DAC6NormalOutput = 0x00,
DAC6InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda7: byte
{
DAC7NormalOutput = 0x00,
DAC7InvertedOutput = 0x01,
}

public enum TypePhaseSelectionRevda8: byte
{
DAC8NormalOutput = 0x00,
DAC8InvertedOutput = 0x01,
}

/// <summary>
/// ZERO1 to ZERO8 serve the read-only index 5 properties, so in this class they are only ever
/// produced by a get.
/// </summary>
public enum TypeZeroFlagZero1: byte
{
DAC1ZeroInputNotDetected = 0x00,
DAC1ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero2: byte
{
DAC2ZeroInputNotDetected = 0x00,
DAC2ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero3: byte
{
DAC3ZeroInputNotDetected = 0x00,
DAC3ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero4: byte
{
DAC4ZeroInputNotDetected = 0x00,
DAC4ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero5: byte
{
DAC5ZeroInputNotDetected = 0x00,
DAC5ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero6: byte
{
DAC6ZeroInputNotDetected = 0x00,
DAC6ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero7: byte
{
DAC7ZeroInputNotDetected = 0x00,
DAC7ZeroInputDetected = 0x01,
}

public enum TypeZeroFlagZero8: byte
{
DAC8ZeroInputNotDetected = 0x00,
DAC8ZeroInputDetected = 0x01,
}
    }
}
