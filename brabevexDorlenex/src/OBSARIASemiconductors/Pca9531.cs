/*
 * Exposes the eight-LED chip's register fields as typed properties over fourteen message slots,
 * each pairing a transmit and a receive message for one value group of the description file. The
 * constructor binds the file to the address, builds a master, then fills every slot and loads
 * default transmit data. A getter transfers its slot's receive message and extracts one named
 * field. A setter writes one field into its slot's transmit message, then sends it, or marks the
 * slot pending when AutoFlush is off. Flush later sends each pending slot once, in slot order.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Driver for an eight-LED dimmer chip at one I2C address, built on the register description
    /// file "pca9531.dorlenex". It mirrors the two-LED class but has fourteen message slots.
    /// </summary>
    public class Pca9531
    {
        /// <summary>
        /// Map from address to description file; the master below reads value groups through it.
        /// </summary>
        DorlenexMap              m_dorlenex_map;
        DorlenexMaster           m_dorlenex_master;
        I2cAddress          m_i2c_addr;
        /// <summary>
        /// Slot array of length 14; a property's slot number indexes this array, m_msgs_rx and
        /// m_tx_flush_needed alike.
        /// </summary>
        DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Base message type, so a slot may hold a distinct receive message or share the transmit
        /// message object.
        /// </summary>
        DorlenexMasterMessage[] m_msgs_rx;

        /// <summary>
        /// Chooses between immediate sends and queued sends for setters; starts true in the
        /// constructor.
        /// </summary>
        bool                m_tx_auto_flush;
        /// <summary>
        /// Pending-send flag per slot; __TransferDataTx sets it while auto-flush is off, and Flush
        /// clears it after sending.
        /// </summary>
        bool[]              m_tx_flush_needed;

        public Pca9531(Board board, I2cAddress i2c_addr, string dorlenex_directory)
        {
            m_dorlenex_map = new DorlenexMap();
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The file name is fixed for this class; only the directory comes from the caller.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca9531.dorlenex");
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            m_i2c_addr = i2c_addr;
            m_tx_auto_flush = true;
            // Runs last, since it needs the master and m_i2c_addr already in place.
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
        /// All eight input properties share slot 0, built from the LED7 input's group. Reading
        /// InputLED7 and then InputLED0 therefore costs two transfers of the same group.
        /// </summary>
        public TypeInput InputLED7 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led7"); } }
        public TypeInput InputLED6 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led6"); } }
        public TypeInput InputLED5 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led5"); } }
        public TypeInput InputLED4 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led4"); } }
        public TypeInput InputLED3 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led3"); } }
        public TypeInput InputLED2 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led2"); } }
        public TypeInput InputLED1 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led1"); } }
        public TypeInput InputLED0 { get { return (TypeInput)__GetValueUInt( 0, "value__input_led0"); } }
        /// <summary>
        /// Prescaler and PWM values each have a slot of their own (1–4). The byte from the setter
        /// is widened to uint for the field, and the getter's uint is narrowed back to byte.
        /// </summary>
        public byte FrequencyPrescaler0 { get { return (byte)__GetValueUInt(1, "value__frequency_prescaler_0"); } set { __SetValueUInt( 1, "value__frequency_prescaler_0", value); } }
        public byte PWM0                { get { return (byte)__GetValueUInt(2, "value__pwm_0"); } set { __SetValueUInt( 2, "value__pwm_0", value); } }
        public byte FrequencyPrescaler1 { get { return (byte)__GetValueUInt(3, "value__frequency_prescaler_1"); } set { __SetValueUInt( 3, "value__frequency_prescaler_1", value); } }
        public byte PWM1                { get { return (byte)__GetValueUInt(4, "value__pwm_1"); } set { __SetValueUInt( 4, "value__pwm_1", value); } }
        /// <summary>
        /// Selectors for LED7 to LED4 live in slot 5, and those for LED3 to LED0 in slot 6. Setting
        /// LEDSelectorLED5 with AutoFlush off changes slot 5's transmit data and sets flag 5; a
        /// later Flush sends slot 5 once and leaves slot 6 alone.
        /// </summary>
        public TypeLedSelector LEDSelectorLED7   { get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_7"); } set { __SetValueUInt(5, "value__led_selector_led_7", (byte)value); } }
        public TypeLedSelector LEDSelectorLED6   { get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_6"); } set { __SetValueUInt(5, "value__led_selector_led_6", (byte)value); } }
        public TypeLedSelector LEDSelectorLED5   { get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_5"); } set { __SetValueUInt(5, "value__led_selector_led_5", (byte)value); } }
        public TypeLedSelector LEDSelectorLED4   { get { return (TypeLedSelector)__GetValueUInt(5, "value__led_selector_led_4"); } set { __SetValueUInt(5, "value__led_selector_led_4", (byte)value); } }
        /// <summary>
        /// Slot 6 starts here; it is built from the LED3 selector's group, which also carries the
        /// LED2, LED1 and LED0 fields.
        /// </summary>
        public TypeLedSelector LEDSelectorLED3   { get { return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_3"); } set { __SetValueUInt(6, "value__led_selector_led_3", (byte)value); } }
        public TypeLedSelector LEDSelectorLED2   { get { return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_2"); } set { __SetValueUInt(6, "value__led_selector_led_2", (byte)value); } }
        public TypeLedSelector LEDSelectorLED1   { get { return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_1"); } set { __SetValueUInt(6, "value__led_selector_led_1", (byte)value); } }
        public TypeLedSelector LEDSelectorLED0   { get { return (TypeLedSelector)__GetValueUInt(6, "value__led_selector_led_0"); } set { __SetValueUInt(6, "value__led_selector_led_0", (byte)value); } }
        /// <summary>
        /// The AI set repeats the layout above from slot 7 onward: inputs in 7, prescalers and PWM
        /// values in 8–11, selectors in 12 and 13.
        /// </summary>
        public TypeInput InputLED7AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led7_ai"); } }
        public TypeInput InputLED6AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led6_ai"); } }
        public TypeInput InputLED5AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led5_ai"); } }
        public TypeInput InputLED4AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led4_ai"); } }
        public TypeInput InputLED3AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led3_ai"); } }
        public TypeInput InputLED2AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led2_ai"); } }
        public TypeInput InputLED1AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led1_ai"); } }
        public TypeInput InputLED0AI { get { return (TypeInput)__GetValueUInt( 7, "value__input_led0_ai"); } }
        public byte FrequencyPrescaler0AI { get { return (byte)__GetValueUInt(8, "value__frequency_prescaler_0_ai"); } set { __SetValueUInt( 8, "value__frequency_prescaler_0_ai", value); } }
        public byte PWM0AI                { get { return (byte)__GetValueUInt(9, "value__pwm_0_ai"); } set { __SetValueUInt( 9, "value__pwm_0_ai", value); } }
        public byte FrequencyPrescaler1AI { get { return (byte)__GetValueUInt(10, "value__frequency_prescaler_1_ai"); } set { __SetValueUInt( 10, "value__frequency_prescaler_1_ai", value); } }
        public byte PWM1AI                { get { return (byte)__GetValueUInt(11, "value__pwm_1_ai"); } set { __SetValueUInt( 11, "value__pwm_1_ai", value); } }
        /// <summary>
        /// Slot 12 holds the LED7–LED4 AI selectors and slot 13 the LED3–LED0 ones, the same split
        /// as slots 5 and 6.
        /// </summary>
        public TypeLedSelector LEDSelectorLED7AI { get { return (TypeLedSelector)__GetValueUInt(12, "value__led_selector_led_7_ai"); } set { __SetValueUInt(12, "value__led_selector_led_7_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED6AI { get { return (TypeLedSelector)__GetValueUInt(12, "value__led_selector_led_6_ai"); } set { __SetValueUInt(12, "value__led_selector_led_6_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED5AI { get { return (TypeLedSelector)__GetValueUInt(12, "value__led_selector_led_5_ai"); } set { __SetValueUInt(12, "value__led_selector_led_5_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED4AI { get { return (TypeLedSelector)__GetValueUInt(12, "value__led_selector_led_4_ai"); } set { __SetValueUInt(12, "value__led_selector_led_4_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED3AI { get { return (TypeLedSelector)__GetValueUInt(13, "value__led_selector_led_3_ai"); } set { __SetValueUInt(13, "value__led_selector_led_3_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED2AI { get { return (TypeLedSelector)__GetValueUInt(13, "value__led_selector_led_2_ai"); } set { __SetValueUInt(13, "value__led_selector_led_2_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED1AI { get { return (TypeLedSelector)__GetValueUInt(13, "value__led_selector_led_1_ai"); } set { __SetValueUInt(13, "value__led_selector_led_1_ai", (byte)value); } }
        public TypeLedSelector LEDSelectorLED0AI { get { return (TypeLedSelector)__GetValueUInt(13, "value__led_selector_led_0_ai"); } set { __SetValueUInt(13, "value__led_selector_led_0_ai", (byte)value); } }

        /// <summary>
        /// Fills slot idx for the group named by id. It throws if the file has no such group, so
        /// every listed id must exist in the description file for construction to succeed.
        /// </summary>
        void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            int vg_idx = value_groups.FindIndexById(id);
            if (vg_idx == -1) { throw new System.Exception("This class has been created using an other version of the DORLENEX file."); }
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[vg_idx]);
            // Without process_call the slot gets its own receive message for the same group and
            // address; otherwise reads go through the transmit message object.
            if (!process_call) { m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[vg_idx]); }
            else { m_msgs_rx[idx] = m_msgs_tx[idx]; }
        }

        void __Init()
        {
            var value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // Fourteen slots: seven groups in the first set (0–6) and seven in the AI set (7–13).
            m_msgs_tx = new DorlenexMasterMessageTx[14];
            m_msgs_rx = new DorlenexMasterMessage[14];
            m_tx_flush_needed = new bool[14];

            // Each id names the first field of its group; the properties reach the group's other
            // fields through the same slot index.
            __InitMsgs(value_groups,  0, "value__input_led7", false);
            __InitMsgs(value_groups,  1, "value__frequency_prescaler_0", false);
            __InitMsgs(value_groups,  2, "value__pwm_0", false);
            __InitMsgs(value_groups,  3, "value__frequency_prescaler_1", false);
            __InitMsgs(value_groups,  4, "value__pwm_1", false);
            __InitMsgs(value_groups,  5, "value__led_selector_led_7", false);
            __InitMsgs(value_groups,  6, "value__led_selector_led_3", false);
            __InitMsgs(value_groups,  7, "value__input_led7_ai", false);
            __InitMsgs(value_groups,  8, "value__frequency_prescaler_0_ai", false);
            __InitMsgs(value_groups,  9, "value__pwm_0_ai", false);
            __InitMsgs(value_groups, 10, "value__frequency_prescaler_1_ai", false);
            __InitMsgs(value_groups, 11, "value__pwm_1_ai", false);
            __InitMsgs(value_groups, 12, "value__led_selector_led_7_ai", false);
            __InitMsgs(value_groups, 13, "value__led_selector_led_3_ai", false);

            // Every transmit message starts at its defaults. A setter changing one selector sends
            // the other three selectors of that group as last set here, or as defaults, not as
            // read back from the chip.
            foreach (var msg in m_msgs_tx) { msg.SetDefaultData(); }
        }

        void __TransferDataTx(int idx)
        {
            // Immediate transfer when auto-flush is on; otherwise only the flag for this slot is
            // raised.
            if (m_tx_auto_flush) { m_dorlenex_master.TransferData(m_msgs_tx[idx]); }
            else { m_tx_flush_needed[idx] = true; }
        }
        UInt32 __GetValueUInt(int idx, string id)
        {
            // Always transfers before extracting the field, so the value reflects the device at
            // call time, not any queued write.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        void __SetValueUInt(int idx, string id, UInt32 value)
        {
            // Changes only the transmit copy; the receive message for the slot is left as last
            // read.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        public void Flush()
        {
            // Scans all fourteen flags in index order, so queued writes reach the device in slot
            // order whatever order the setters ran in.
            for (int c = 0; c < m_tx_flush_needed.Length; c++)
            {
                if (m_tx_flush_needed[c])
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[c]);
                    // Cleared only after its transfer call returns, so a failing transfer leaves
                    // this slot and any later slots still marked.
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
                // Turning auto-flush on first drains the queue, so no queued write is left behind
                // once setters send immediately again.
                if (m_tx_auto_flush) { Flush(); }
            }
        }
    }
}
