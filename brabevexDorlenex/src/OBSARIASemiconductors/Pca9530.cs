/*
 * Exposes the chip's register fields as typed properties, backed by twelve message slots that the
 * constructor builds from the value groups in the description file. Each slot index pairs a
 * transmit message with a receive message for one value group. Properties share a slot when their
 * fields sit in the same group, as both LED selectors do in slot 5. Getters run the slot's receive
 * message through the master and extract the named field. Setters write the field into the slot's
 * transmit message, then either send it or mark the slot pending; Flush sends the pending slots.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Driver for a two-LED dimmer chip at one I2C address, built on the register description file
    /// "pca9530.dorlenex" found in the given directory. Every property read does a bus transfer; writes
    /// go out at once unless AutoFlush is off.
    /// </summary>
    public class Pca9530
    {
        /// <summary>
        /// Holds the search directory and the file name bound to this address; the master built
        /// from it resolves the value groups.
        /// </summary>
        DorlenexMap              m_dorlenex_map;
        DorlenexMaster           m_dorlenex_master;
        I2cAddress          m_i2c_addr;
        /// <summary>
        /// Indexed by slot number 0–11; the same indices are used in the property accessors, in
        /// __Init and in m_tx_flush_needed, so all of them must stay in step.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so a slot can hold either a separate receive message or,
        /// when process_call is set, the transmit message object itself.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// True: each setter transfers at once. False: setters only set flags in m_tx_flush_needed.
        /// </summary>
        bool                m_tx_auto_flush;
        /// <summary>
        /// One pending flag per slot, set by __TransferDataTx and cleared by Flush.
        /// </summary>
        bool[]              m_tx_flush_needed;

        public Pca9530(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // Binds the file name to this address only; the file is looked up in the directory
            // added just above.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9530.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Must come after m_i2c_addr is assigned, because __Init fetches value groups and
            // builds messages for that address.
            __Init();
        }

        public enum TypeInput : byte
        {
            Low  = 0,
            High = 1,
        }

        public enum TypeLedSelector : byte
        {
            OutputIsSetHiZLEDOff     = 0,
            OutputIsSetLOWLEDOn      = 1,
            OutputBlinksAtPWM0Rate   = 2,
            OutputBlinksAtPWM1Rate   = 3,
        }

        /// <summary>
        /// Both input properties read slot 0, which is built from the LED1 input's group; the LED0
        /// field is pulled from that same group by its own id. Inputs have no setter.
        /// </summary>
        public TypeInput InputLED1 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led1"); } }
        public TypeInput InputLED0 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led0"); } }
        public byte FrequencyPrescaler0 { get { return (byte)__GetValueUInt(1, "value__frequency_prescaler_0"); } set { __SetValueUInt( 1, "value__frequency_prescaler_0", value); } }
        public byte PWM0                { get { return (byte)__GetValueUInt(2, "value__pwm_0"); } set { __SetValueUInt( 2, "value__pwm_0", value); } }
        public byte FrequencyPrescaler1 { get { return (byte)__GetValueUInt(3, "value__frequency_prescaler_1"); } set { __SetValueUInt( 3, "value__frequency_prescaler_1", value); } }
        public byte PWM1                { get { return (byte)__GetValueUInt(4, "value__pwm_1"); } set { __SetValueUInt( 4, "value__pwm_1", value); } }
        /// <summary>
        /// The value goes through a byte cast into a uint field. A field value read back outside
        /// 0–3 casts to an unnamed enum value rather than throwing.
        /// </summary>
        public TypeLedSelector LEDSelectorLED1   { get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_1"); } set { __SetValueUInt(5, "value__led_selector_led_1", (byte)value); } }
        public TypeLedSelector LEDSelectorLED0   { get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_0"); } set { __SetValueUInt(5, "value__led_selector_led_0", (byte)value); } }
        public TypeInput InputLED1AI { get { return (TypeInput)__GetValueUInt( 6, "value__input_led1_ai"); } }
        public TypeInput InputLED0AI { get { return (TypeInput)__GetValueUInt( 6, "value__input_led0_ai"); } }
        public byte FrequencyPrescaler0AI { get { return (byte)__GetValueUInt(7, "value__frequency_prescaler_0_ai"); } set { __SetValueUInt( 7, "value__frequency_prescaler_0_ai", value); } }
        public byte PWM0AI                { get { return (byte)__GetValueUInt(8, "value__pwm_0_ai"); } set { __SetValueUInt( 8, "value__pwm_0_ai", value); } }
        public byte FrequencyPrescaler1AI { get { return (byte)__GetValueUInt(9, "value__frequency_prescaler_1_ai"); } set { __SetValueUInt( 9, "value__frequency_prescaler_1_ai", value); } }
        public byte PWM1AI                { get { return (byte)__GetValueUInt(10, "value__pwm_1_ai"); } set { __SetValueUInt( 10, "value__pwm_1_ai", value); } }
        public TypeLedSelector LEDSelectorLED1AI { get { return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_1_ai"); } set { __SetValueUInt(11, "value__led_selector_led_1_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED0AI { get { return (TypeLedSelector)__GetValueUInt(11, "value__led_selector_led_0_ai"); } set { __SetValueUInt(11, "value__led_selector_led_0_ai", (byte)value); } }

        /// <summary>
        /// Finds the value group by id and fills slot idx with messages for it. A missing id
        /// throws, so a description file lacking any listed group makes the constructor fail.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1) { throw new System.Exception("This class has been created using an other version of the DORLENEX file."); }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            if (!process_call) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]); }
            else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
        }

        void __Init()
        {
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Twelve slots, matching indices 0–11 used by the properties above.
            m_msgs_tx = new DorlenexMasterMessageTx[12];
            m_msgs_rx = new DorlenexMasterMessage[12];
            m_tx_flush_needed = new bool[12];

            __InitMsgs(value_groups,  0, "value__input_led1", false);
            __InitMsgs(value_groups,  1, "value__frequency_prescaler_0", false);
            __InitMsgs(value_groups,  2, "value__pwm_0", false);
            __InitMsgs(value_groups,  3, "value__frequency_prescaler_1", false);
            __InitMsgs(value_groups,  4, "value__pwm_1", false);
            __InitMsgs(value_groups,  5, "value__led_selector_led_1", false);
            __InitMsgs(value_groups,  6, "value__input_led1_ai", false);
            __InitMsgs(value_groups,  7, "value__frequency_prescaler_0_ai", false);
            __InitMsgs(value_groups,  8, "value__pwm_0_ai", false);
            __InitMsgs(value_groups,  9, "value__frequency_prescaler_1_ai", false);
            __InitMsgs(value_groups, 10, "value__pwm_1_ai", false);
            __InitMsgs(value_groups, 11, "value__led_selector_led_1_ai", false);

            // Starts every transmit message from its default data. Setting one field of a shared
            // group sends the group's other fields as last set on this object, or as defaults, not
            // as read from the chip.
            foreach (var msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        void __TransferDataTx(int idx)
        {
            // Auto-flush on: send now. Off: only mark the slot, and nothing reaches the bus until
            // Flush.
            if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
            else { m_tx_flush_needed[idx] = true; }
        }
        UInt32 __GetValueUInt(int idx, string id)
        {
            // Each read transfers anew; nothing is cached, so reading two properties from the same
            // slot costs two transfers.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // Only the transmit message changes. With AutoFlush off, a get right after a set still
            // reads the device's old value.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            // Sends in slot order 0 to 11, not in the order the setters ran. A slot set several
            // times goes out once, with its latest data.
            for (int c = 0; c < m_tx_flush_needed.Length; c++)
            {
                if (m_tx_flush_needed[c])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[c]);
                    m_tx_flush_needed[c] = false;
                }
            }
        }

        public bool AutoFlush
        {
            get { return m_tx_auto_flush; }
            set
            {
                m_tx_auto_flush = value;
                // Setting true sends anything queued while auto-flush was off; setting false sends
                // nothing.
                if (m_tx_auto_flush) { Flush(); }
            }
        }
    }
}
