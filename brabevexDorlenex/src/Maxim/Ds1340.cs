/*
 * Drives a DS1340 clock over I2C through a register description file, mapping each public property
 * to a named field inside one of ten message slots. A getter transfers the slot's receive message
 * and pulls the field out, so every read is a bus access. A setter stores the field in the slot's
 * transmit message and either sends it at once or, when AutoFlush is false, marks the slot for a
 * later Flush. The slot index each property passes must match the order of the __InitMsgs calls in
 * __Init, and several properties share one slot.
 */
using System;

/**
 * \file Ds1340.cs
 * \brief This file provides access to the DS1340 real-time clock.
 *
 * The following functions are defined:
 *
 *  - Constructor
 *  - Seconds
 *  - EnableOscillatorEOSC
 *  - Minutes
 *  - Hours
 *  - CenturyCB
 *  - CenturyEnableCEB
 *  - Day
 *  - Date
 *  - Month
 *  - Year
 *  - CalibrationCALx
 *  - CalibrationSignS
 *  - FrequencyTestFT
 *  - OutputControlOUT
 *  - ResistorSelectROUTx
 *  - DiodeSelectDSx
 *  - TrickleChargeTCSx
 *  - OscillatorStopFlagOSF
 *  - Flush
 *  - AutoFlush
 */

namespace brabevex.Dorlenex.Maxim
{
    /// <summary>
    /// Driver for the DS1340 clock, reached through "ds1340.dorlenex" with ten message slots. It uses
    /// the same read-always, write-now-or-on-Flush scheme as Ds1339, and the slot order is fixed by
    /// __Init.
    /// </summary>
    public class Ds1340
    {
        private brabevex.I2cApi.DotNet.DorlenexMap                   m_dorlenex_map;
        private brabevex.I2cApi.DotNet.DorlenexMaster                m_dorlenex_master;
        private brabevex.I2cApi.DotNet.I2cAddress               m_i2c_addr;
        /// <summary>
        /// Indexed by slot number; each message holds the field values that the next write of that
        /// slot sends.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[]     m_msgs_tx;
        /// <summary>
        /// Typed as the base message type so a slot could reuse its transmit message when
        /// process_call is true; here every slot gets its own receive message.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[]       m_msgs_rx;
        private bool                                         m_tx_auto_flush;
        /// <summary>
        /// One flag per slot, set by deferred writes and cleared by Flush.
        /// </summary>
        private bool[]                                       m_tx_flush_needed;

        /// <summary>
        /// The file name is registered for this address before the master is built from the map,
        /// and m_i2c_addr is stored before __Init because __InitMsgs builds each message with it.
        /// Writes start in immediate mode, and __Init throws if the file lacks any expected value
        /// group.
        /// </summary>
        public Ds1340(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
            this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "ds1340.dorlenex");
            this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
            this.m_i2c_addr = i2c_addr;
            this.m_tx_auto_flush = true;
            this.__Init();
        }

        public byte Seconds
        {
            // The uint result is cast to byte, so in an unchecked context any bits above the low
            // eight would be dropped; every other byte getter works the same way.
            get { return (byte)this.__GetValueUInt(0, "value__seconds"); }
            set { this.__SetValueUInt(0, "value__seconds", value); }
        }

        /// <summary>
        /// Shares slot 0 with Seconds, so setting either one sends, or marks for Flush, slot 0's
        /// transmit message carrying the other field as last held there, not as read from the
        /// device.
        /// </summary>
        public EnableOscType EnableOscillatorEOSC
        {
            get { return (EnableOscType)this.__GetValueUInt(0, "value__enable_oscillator_eosc"); }
            set { this.__SetValueUInt(0, "value__enable_oscillator_eosc", (uint)value); }
        }

        public byte Minutes
        {
            get { return (byte)this.__GetValueUInt(1, "value__minutes"); }
            set { this.__SetValueUInt(1, "value__minutes", value); }
        }

        public byte Hours
        {
            get { return (byte)this.__GetValueUInt(2, "value__hours"); }
            set { this.__SetValueUInt(2, "value__hours", value); }
        }

        /// <summary>
        /// Uses slot 2 like Hours, but each getter is its own bus transfer, so reading Hours and
        /// then CenturyCB takes two separate reads that may straddle a clock update.
        /// </summary>
        public byte CenturyCB
        {
            get { return (byte)this.__GetValueUInt(2, "value__century_cb"); }
            set { this.__SetValueUInt(2, "value__century_cb", value); }
        }

        public CenturyEnableType CenturyEnableCEB
        {
            get { return (CenturyEnableType)this.__GetValueUInt(2, "value__century_enable_ceb"); }
            set { this.__SetValueUInt(2, "value__century_enable_ceb", (uint)value); }
        }

        public byte Day
        {
            get { return (byte)this.__GetValueUInt(3, "value__day"); }
            set { this.__SetValueUInt(3, "value__day", value); }
        }

        public byte Date
        {
            get { return (byte)this.__GetValueUInt(4, "value__date"); }
            set { this.__SetValueUInt(4, "value__date", value); }
        }

        public byte Month
        {
            get { return (byte)this.__GetValueUInt(5, "value__month"); }
            set { this.__SetValueUInt(5, "value__month", value); }
        }

        public byte Year
        {
            get { return (byte)this.__GetValueUInt(6, "value__year"); }
            set { this.__SetValueUInt(6, "value__year", value); }
        }

        /// <summary>
        /// Slot 7 holds four fields; with AutoFlush false, setting CalibrationCALx,
        /// CalibrationSignS, FrequencyTestFT and OutputControlOUT in a row marks slot 7 once, and
        /// Flush sends them in a single transfer.
        /// </summary>
        public byte CalibrationCALx
        {
            get { return (byte)this.__GetValueUInt(7, "value__calibration_calx"); }
            set { this.__SetValueUInt(7, "value__calibration_calx", value); }
        }

        public CalibrationSignType CalibrationSignS
        {
            // An enum getter casts whatever number the field holds, so a value with no matching
            // member still yields an enum value rather than an error.
            get { return (CalibrationSignType)this.__GetValueUInt(7, "value__calibration_sign_s"); }
            set { this.__SetValueUInt(7, "value__calibration_sign_s", (uint)value); }
        }

        public FreqTestType FrequencyTestFT
        {
            get { return (FreqTestType)this.__GetValueUInt(7, "value__frequency_test_ft"); }
            set { this.__SetValueUInt(7, "value__frequency_test_ft", (uint)value); }
        }

        public OutputCtrlType OutputControlOUT
        {
            get { return (OutputCtrlType)this.__GetValueUInt(7, "value__output_control_out"); }
            set { this.__SetValueUInt(7, "value__output_control_out", (uint)value); }
        }

        public ResistorType ResistorSelectROUTx
        {
            get { return (ResistorType)this.__GetValueUInt(8, "value__resistor_select_routx"); }
            set { this.__SetValueUInt(8, "value__resistor_select_routx", (uint)value); }
        }

        public DiodeSelectType DiodeSelectDSx
        {
            get { return (DiodeSelectType)this.__GetValueUInt(8, "value__diode_select_dsx"); }
            set { this.__SetValueUInt(8, "value__diode_select_dsx", (uint)value); }
        }

        public TrickleType TrickleChargeTCSx
        {
            get { return (TrickleType)this.__GetValueUInt(8, "value__trickle_charge_tcsx"); }
            set { this.__SetValueUInt(8, "value__trickle_charge_tcsx", (uint)value); }
        }

        /// <summary>
        /// Slot 9 carries only this field.
        /// </summary>
        public OscStopType OscillatorStopFlagOSF
        {
            get { return (OscStopType)this.__GetValueUInt(9, "value__oscillator_stop_flag_osf"); }
            set { this.__SetValueUInt(9, "value__oscillator_stop_flag_osf", (uint)value); }
        }

        /// <summary>
        /// Looks up the value group named id and builds the slot's transmit message from it. A
        /// missing id, reported as index -1, throws, so a description file that lacks a field fails
        /// during construction. With process_call false the slot also gets a separate receive
        /// message; with true, reads would reuse the transmit message object.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int value_groups_item_idx = value_groups.FindIndexById(id);
            if (value_groups_item_idx == -1)
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("This class has been created using an other version of the DORLENEX file.");
                throw new System.Exception(str.ToString());
            }

            this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[value_groups_item_idx]);
            if (process_call == false)
                this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[value_groups_item_idx]);
            else
                this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
        }

        /// <summary>
        /// Arrays are sized 10 to match the ten __InitMsgs calls. Every index from 0 to 9 is
        /// filled, which the foreach below relies on, since an unfilled array element would be
        /// null.
        /// </summary>
        private void __Init()
        {
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
            this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[10];
            this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[10];
            this.m_tx_flush_needed = new Boolean[10];

            this.__InitMsgs(value_groups, 0, "value__seconds", false);
            this.__InitMsgs(value_groups, 1, "value__minutes", false);
            this.__InitMsgs(value_groups, 2, "value__hours", false);
            this.__InitMsgs(value_groups, 3, "value__day", false);
            this.__InitMsgs(value_groups, 4, "value__date", false);
            this.__InitMsgs(value_groups, 5, "value__month", false);
            this.__InitMsgs(value_groups, 6, "value__year", false);
            this.__InitMsgs(value_groups, 7, "value__calibration_calx", false);
            this.__InitMsgs(value_groups, 8, "value__resistor_select_routx", false);
            this.__InitMsgs(value_groups, 9, "value__oscillator_stop_flag_osf", false);

            // Fills each transmit message with default data, so a slot's first write carries
            // default values for those of its fields that no setter has touched.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in this.m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }

        /// <summary>
        /// In immediate mode the slot is sent now; otherwise only its flag is set, so repeated sets
        /// of one slot before Flush cost one transfer carrying the latest values.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            if (this.m_tx_auto_flush == true)
                this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
            else
                this.m_tx_flush_needed[idx] = true;
        }

        /// <summary>
        /// Always transfers before reading, so no cached value is returned. Writes held for Flush
        /// do not show up here, because reads go through the separate receive message.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
            return this.m_msgs_rx[idx].get_DataAsUInt(id);
        }

        /// <summary>
        /// The field is written into the transmit message first, so both immediate and deferred
        /// sends carry the new value.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            this.m_msgs_tx[idx].set_DataAsUInt(id, value);
            this.__TransferDataTx(idx);
        }

        /// <summary>
        /// Sends pending slots in index order, not in the order they were set: setting Year (slot
        /// 6) and then Seconds (slot 0) sends slot 0 first. A flag is cleared only after its
        /// transfer returns, so if TransferData throws, that slot and every later pending slot stay
        /// marked.
        /// </summary>
        public void Flush()
        {
            for (int i = 0; i < this.m_tx_flush_needed.Length; i++)
            {
                if (this.m_tx_flush_needed[i] == true)
                {
                    this.m_dorlenex_master.TransferData(this.m_msgs_tx[i]);
                    this.m_tx_flush_needed[i] = false;
                }
            }
        }

        /// <summary>
        /// Turning this on flushes anything pending right away, while turning it off only stops
        /// immediate sends. Setting true with nothing pending makes no transfer.
        /// </summary>
        public bool AutoFlush
        {
            get { return this.m_tx_auto_flush; }
            set 
            {
                this.m_tx_auto_flush = value;
                if (this.m_tx_auto_flush == true)
                    this.Flush();
            }
        }

        public enum CalibrationSignType : byte
        {
            /// <summary>
            /// Positive Clock Calibration
            /// </summary>
            PositiveClockCalibration = 1, // Value_PositiveClockCalibration 
            /// <summary>
            /// Negative Clock Calibration
            /// </summary>
            NegativeClockCalibration = 0, // Value_NegativeClockCalibration 
        }

        public enum CenturyEnableType : byte
        {
            /// <summary>
            /// Allow CB bit change when years bytes rolls from 99 to 00
            /// </summary>
            ToggleCenturyBitCBEnable = 1, // Value_ToggleCenturyBitCBEnable 
            /// <summary>
            /// Do not allow CB bit change when years bytes rolls from 99 to 00
            /// </summary>
            ToggleCenturyBitCBDisable = 0, // Value_ToggleCenturyBitCBDisable 
        }

        public enum DiodeSelectType : byte
        {
            /// <summary>Disabled</summary>
            Disabled = 0, // Value_Disabled 
            /// <summary>No diode selected</summary>
            NoDiodeSelected = 1, // Value_NoDiodeSelected 
            /// <summary>One diodes selected</summary>
            OneDiodeSelected = 2, // Value_OneDiodeSelected 
            /// <summary>Disabled</summary>
            Disabled__1 = 3, // Value_Disabled__1 
        }

        public enum EnableOscType : byte
        {
            /// <summary>
            /// Stop oscillator
            /// </summary>
            StopOscillator = 1, // Value_StopOscillator 
            /// <summary>
            /// Start Oscillator
            /// </summary>
            StartOscillator = 0, // Value_StartOscillator 
        }

        /// <summary>
        /// Stored in slot 7 next to OutputControlOUT; writing either one resends the other as held
        /// in the transmit message.
        /// </summary>
        public enum FreqTestType : byte
        {
            /// <summary>
            /// Toggle FTOUT pin at 512 Hz
            /// </summary>
            ToggleFTOUTPinAt512Hz = 1, // Value_ToggleFTOUTPinAt512Hz 
            /// <summary>
            /// FTOUT Pin does not toggle
            /// </summary>
            NoToggleFTOUTPin = 0, // Value_NoToggleFTOUTPin 
        }

        public enum OscStopType : byte
        {
            /// <summary>
            /// Oscillator stop flag  OSC has stopped
            /// </summary>
            OscillatorStopFlagOSCStop = 1, // Value_OscillatorStopFlagOSCStop 
            /// <summary>
            /// Oscillator stop flag  OSC is running
            /// </summary>
            OscillatorStopFlagOSCRunning = 0, // Value_OscillatorStopFlagOSCRunning 
        }

        public enum OutputCtrlType : byte
        {
            /// <summary>
            /// FT=0/FTOUT Pin=1
            /// </summary>
            FT0FTOUTPin1 = 1, // Value_FT0FTOUTPin1 
            /// <summary>
            /// FT=0/FTOUT Pin=0
            /// </summary>
            FT0FTOUTPin0 = 0, // Value_FT0FTOUTPin0 
        }

        public enum ResistorType : byte
        {
            /// <summary>Disabled</summary>
            Disabled = 0, // Value_Disabled 
            /// <summary>250-Ohm resistor</summary>
            Value_250OhmResistor = 1, // Value_250OhmResistor 
            /// <summary>2-KOhm resistor</summary>
            Value_2KOhmResistor = 2, // Value_2KOhmResistor 
            /// <summary>4-KOhm resistor</summary>
            Value_4KOhmResistor = 3, // Value_4KOhmResistor 
        }

        /// <summary>
        /// Used by TrickleChargeTCSx in slot 8 together with DiodeSelectDSx and
        /// ResistorSelectROUTx; the setter converts the member to uint before storing it.
        /// </summary>
        public enum TrickleType : byte
        {
            /// <summary>Trickle charger disabled</summary>
            TrickleChargeDisabled = 0, // Value_TrickleChargeDisabled 
            /// <summary>Trickle charger enabled</summary>
            TrickleChargeEnabled = 10, // Value_TrickleChargeEnabled 
            /// <summary>Trickle charger disabled</summary>
            TrickleChargeDisabled__1 = 11, // Value_TrickleChargeDisabled__1 
        }
    }
}
