/*
 * Three classes each expose the fields of one device at a single I2C address as typed C#
 * properties, using a description file that the class names and a directory the caller supplies.
 * The constructor registers that file for the address in a DorlenexMap, creates a DorlenexMaster
 * on the board, and calls __Init. __Init resolves a fixed list of value groups into numbered
 * slots, each with its own transmit and receive message. Getters run TransferData on a slot's
 * receive message and then pick one field by id. Setters change one field in the slot's transmit
 * message and then either transfer it at once or mark the slot for Flush, depending on AutoFlush.
 */
namespace brabevex {
    
    namespace Dorlenex {
        
        namespace NationalSemiconductor {
            
            
            
            /// <summary>
            /// Every public property reaches the bus through four private helpers, which take a
            /// slot number from 0 to 5 and a field id. The slot number and the id in each property
            /// must match the pair registered in __Init.
            /// </summary>
            public class Lm77 {
                
                /// <summary>
                /// Holds the directory and the address-to-file binding that the master is created
                /// from.
                /// </summary>
                private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
                
                /// <summary>
                /// Carries out every transfer in the class: getter reads, immediate writes and
                /// Flush. It also supplies the value groups that __Init looks up.
                /// </summary>
                private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
                
                /// <summary>
                /// Passed to GetValueGroups and to the constructor of every message, so all six
                /// slots target this one address.
                /// </summary>
                private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
                
                /// <summary>
                /// Indexed by slot. Setters write into these messages, and a later transfer sends
                /// the whole message with every field it currently holds.
                /// </summary>
                private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
                
                /// <summary>
                /// Declared with the base message type because __InitMsgs stores either a receive
                /// message or the slot's transmit message here. Getters read only from this array.
                /// </summary>
                private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
                
                /// <summary>
                /// Chooses between sending a write at once and deferring it to Flush. The
                /// constructor sets it to true, so a new object writes immediately.
                /// </summary>
                private bool m_tx_auto_flush;
                
                /// <summary>
                /// One flag per slot, set only by __TransferDataTx while auto flush is off and
                /// cleared by Flush after a transfer that did not throw.
                /// </summary>
                private bool[] m_tx_flush_needed;
                
                /// <summary>
                /// Each instance builds its own map and master, so the description file is loaded
                /// per object. The file name is fixed and only the given directory is added to the
                /// search list. The bus address is both the key for the file and the target of
                /// every message.
                /// </summary>
                public Lm77(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) {
                    this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
                    this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
                    // The file is registered under this address, and __Init later asks the master
                    // for the groups of the same address, so both calls must use i2c_addr.
                    this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm77.dorlenex");
                    this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
                    // Stored before __Init runs, because __Init passes it to GetValueGroups and to
                    // every message constructor. Assigning it later would give __Init an unset
                    // address.
                    this.m_i2c_addr = i2c_addr;
                    this.m_tx_auto_flush = true;
                    // If any group id is missing, __Init throws and the constructor fails, so the
                    // caller never gets a partly set-up object.
                    this.__Init();
                }
                
                /// <summary>
                /// Read-only. No setter targets slot 0, so its transmit message is filled with
                /// defaults in __Init but is never sent.
                /// </summary>
                public double Temperature {
                    get {
                        // The raw field counts half degrees. For example, 51 reads as 25.5 and -11
                        // reads as -5.5.
                        return ((double)(this.__GetValueInt(0, "value__temperature"))/2);
                    }
                }
                
                /// <summary>
                /// Shares slot 0 with Temperature, so each call rereads the whole group over the
                /// bus.
                /// </summary>
                public Lm77.TypeTriggered StatusCRIT {
                    get {
                        // The cast keeps any raw value. A field value other than 0 or 1 yields an
                        // unnamed enum value rather than an error.
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeTriggered)(this.__GetValueUInt(0, "value__status_crit")));
                    }
                }
                
                /// <summary>
                /// Uses the same slot and cast as StatusCRIT with a different field id. Reading
                /// StatusHIGH and then StatusLOW costs two separate transfers of slot 0.
                /// </summary>
                public Lm77.TypeTriggered StatusHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeTriggered)(this.__GetValueUInt(0, "value__status_high")));
                    }
                }
                
                public Lm77.TypeTriggered StatusLOW {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeTriggered)(this.__GetValueUInt(0, "value__status_low")));
                    }
                }
                
                /// <summary>
                /// All five configuration properties use slot 1. Setting one of them resends the
                /// others from the transmit buffer, not from what was last read.
                /// </summary>
                public Lm77.TypeConfigFaultQueue ConfigurationFaultQueue {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeConfigFaultQueue)(this.__GetValueUInt(1, "value__configuration_fault_queue")));
                    }
                    set {
                        // The byte-based enum widens to uint, so Enabled stores 1 and Disabled
                        // stores 0 in the fault queue field of the slot 1 transmit message.
                        this.__SetValueUInt(1, "value__configuration_fault_queue", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Shares TypeConfigPolarity with ConfigurationTCRITAPolarity, so both fields use 0
                /// for ActiveLow and 1 for ActiveHigh.
                /// </summary>
                public Lm77.TypeConfigPolarity ConfigurationINTPolarity {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeConfigPolarity)(this.__GetValueUInt(1, "value__configuration_int_polarity")));
                    }
                    set {
                        this.__SetValueUInt(1, "value__configuration_int_polarity", ((uint)(value)));
                    }
                }
                
                public Lm77.TypeConfigPolarity ConfigurationTCRITAPolarity {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeConfigPolarity)(this.__GetValueUInt(1, "value__configuration_t_crit_a_polarity")));
                    }
                    set {
                        this.__SetValueUInt(1, "value__configuration_t_crit_a_polarity", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Worked example: setting EventInterruptMode stores 1 in the int mode field. With
                /// auto flush on, slot 1 then goes out at once, together with the other four
                /// configuration fields as they stand in its transmit message.
                /// </summary>
                public Lm77.TypeConfigIntMode ConfigurationINTMode {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeConfigIntMode)(this.__GetValueUInt(1, "value__configuration_int_mode")));
                    }
                    set {
                        this.__SetValueUInt(1, "value__configuration_int_mode", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Uses the same group as the other configuration fields. Writing it with auto
                /// flush off leaves the device unchanged until Flush.
                /// </summary>
                public Lm77.TypeConfigShutdown ConfigurationShutdown {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm77.TypeConfigShutdown)(this.__GetValueUInt(1, "value__configuration_shutdown")));
                    }
                    set {
                        this.__SetValueUInt(1, "value__configuration_shutdown", ((uint)(value)));
                    }
                }
                
                public double THYST {
                    get {
                        // Dividing by 2 in double arithmetic keeps the half step, so a raw -3
                        // reads as -1.5 and a raw 50 reads as 25.0.
                        return ((double)(this.__GetValueInt(2, "value__t_hyst"))/2);
                    }
                    set {
                        // Doubling and then casting to int truncates toward zero, so values
                        // between half-degree steps are cut off. For example, 25.7 becomes 51 and
                        // reads back as 25.5, while -10.3 becomes -20 and reads back as -10.0. The
                        // int range of the field is not checked here.
                        this.__SetValueInt(2, "value__t_hyst", ((int)((value * 2))));
                    }
                }
                
                /// <summary>
                /// Each threshold has its own slot, so setting TLOW transfers only slot 3 and
                /// leaves the THYST, THIGH and TCRIT messages untouched.
                /// </summary>
                public double TLOW {
                    get {
                        return ((double)(this.__GetValueInt(3, "value__t_low"))/2);
                    }
                    set {
                        // Same half-degree encoding as THYST. For example, 20.0 is written as 40.
                        this.__SetValueInt(3, "value__t_low", ((int)((value * 2))));
                    }
                }
                
                public double THIGH {
                    get {
                        // Reads slot 4 by itself. A raw value of 161 comes back as 80.5.
                        return ((double)(this.__GetValueInt(4, "value__t_high"))/2);
                    }
                    set {
                        // Same half-degree encoding as THYST. For example, 80.5 is written as 161.
                        this.__SetValueInt(4, "value__t_high", ((int)((value * 2))));
                    }
                }
                
                public double TCRIT {
                    get {
                        // Uses the same half-degree decoding as the other thresholds. A raw -20
                        // reads as -10.0.
                        return ((double)(this.__GetValueInt(5, "value__t_crit"))/2);
                    }
                    set {
                        // Same half-degree encoding as THYST. This value goes into slot 5, its own
                        // group.
                        this.__SetValueInt(5, "value__t_crit", ((int)((value * 2))));
                    }
                }
                
                /// <summary>
                /// Binds one slot number to the value group that contains the given field id.
                /// Properties later read other ids from the same slot, such as the five
                /// configuration fields in slot 1, so the group found must also hold those fields.
                /// </summary>
                private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
                    // The search is by field id. The code treats -1 as not found, and any other
                    // result is used directly as an index into value_groups.
                    int index = value_groups.FindIndexById(id);
                    // A missing id means the loaded file does not define a group these properties
                    // rely on. Construction fails at this point instead of on first use.
                    if ((index == -1)) {
                        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
                    }
                    // Transmit and receive messages are separate objects whenever process_call is
                    // false, which is every call here. A read therefore never updates the data
                    // that a later write sends.
                    this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[index]);
                    // process_call is false for every slot here, so only the first branch runs.
                    // The shared-object branch would make reads and writes use one buffer.
                    if ((process_call == false)) {
                        // The receive message is built from the same group entry and address as
                        // the transmit message, so both carry the same set of fields.
                        this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[index]);
                    }
                    else {
                        this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
                    }
                }
                
                /// <summary>
                /// Runs once, from the constructor, after m_i2c_addr is set. The slot layout it
                /// builds is what every property's slot number refers to.
                /// </summary>
                private void __Init() {
                    // The group list is fetched once and shared by all six __InitMsgs calls below.
                    brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
                    // All three arrays must have the same length as the number of __InitMsgs
                    // calls. A slot left unfilled stays null and makes the foreach below throw.
                    this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[6];
                    this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[6];
                    this.m_tx_flush_needed = new bool[6];
                    // Slot 0 is found through the temperature id. The three status properties also
                    // read their flags from this group.
                    this.__InitMsgs(value_groups, 0, "value__temperature", false);
                    // Slot 1 is located through the fault queue id alone, although all five
                    // configuration properties use it.
                    this.__InitMsgs(value_groups, 1, "value__configuration_fault_queue", false);
                    // Slots 2 to 5 each hold one threshold, so their setters send only that
                    // threshold.
                    this.__InitMsgs(value_groups, 2, "value__t_hyst", false);
                    this.__InitMsgs(value_groups, 3, "value__t_low", false);
                    this.__InitMsgs(value_groups, 4, "value__t_high", false);
                    this.__InitMsgs(value_groups, 5, "value__t_crit", false);
                    // Transmit messages start from the file's default data, not from the device. A
                    // write to one field sends the whole group, so its other fields go out as they
                    // stand in this transmit message.
                    foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx tx in this.m_msgs_tx) {
                        // Only transmit messages receive default data. The receive messages are
                        // left as their constructors made them until a getter transfers them.
                        tx.SetDefaultData();
                    }
                }
                
                /// <summary>
                /// With auto flush on, the write goes out at once. Otherwise the slot is only
                /// marked, and the new field value waits in the transmit message until Flush.
                /// Several writes to one slot before a flush merge into a single transfer carrying
                /// the last value of each field.
                /// </summary>
                private void __TransferDataTx(int idx) {
                    if ((this.m_tx_auto_flush == true)) {
                        // With auto flush on, the slot goes out at once and no flag is set. A flag
                        // can only be pending here if an earlier Flush threw partway through.
                        this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
                    }
                    else {
                        this.m_tx_flush_needed[idx] = true;
                    }
                }
                
                /// <summary>
                /// Every read performs its own bus transfer. Reading two flags from the same group
                /// takes two transactions, so they can come from different moments. A read never
                /// sees a value still waiting to be flushed.
                /// </summary>
                private uint __GetValueUInt(int idx, string id) {
                    // The transfer comes before the field is extracted, so the value returned
                    // always comes from this call's own transfer.
                    this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
                    return this.m_msgs_rx[idx].get_DataAsUInt(id);
                }
                
                /// <summary>
                /// The field is written into the transmit message before the transfer. If the
                /// transfer throws, the new value stays in that message and goes out with the next
                /// transfer of this slot.
                /// </summary>
                private void __SetValueUInt(int idx, string id, uint value) {
                    this.m_msgs_tx[idx].set_DataAsUInt(id, value);
                    this.__TransferDataTx(idx);
                }
                
                /// <summary>
                /// Signed counterpart of __GetValueUInt, used by the half-degree properties so that
                /// negative raw values keep their sign.
                /// </summary>
                private int __GetValueInt(int idx, string id) {
                    this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
                    return this.m_msgs_rx[idx].get_DataAsInt(id);
                }
                
                /// <summary>
                /// Signed counterpart of __SetValueUInt. The threshold setters pass doubled values
                /// through here, for example -7.5 as -15.
                /// </summary>
                private void __SetValueInt(int idx, string id, int value) {
                    this.m_msgs_tx[idx].set_DataAsInt(id, value);
                    this.__TransferDataTx(idx);
                }
                
                /// <summary>
                /// Pending groups are sent in slot order, not in the order the properties were set.
                /// If a transfer throws, its flag and the flags of later slots stay set, so calling
                /// Flush again resends them. Earlier slots are already cleared.
                /// </summary>
                public void Flush() {
                    for (int idx = 0; (idx < this.m_tx_flush_needed.Length); idx = (idx + 1)) {
                        if ((this.m_tx_flush_needed[idx] == true)) {
                            // If no flag is set, the loop makes no transfer at all. Slot 0 is
                            // always skipped because nothing ever marks it.
                            this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
                            this.m_tx_flush_needed[idx] = false;
                        }
                    }
                }
                
                /// <summary>
                /// Turning auto flush on sends everything still pending. Turning it off sends
                /// nothing; later writes wait for Flush or for auto flush to be turned on again.
                /// </summary>
                public bool AutoFlush {
                    get {
                        return this.m_tx_auto_flush;
                    }
                    set {
                        // The flag changes before Flush runs. If that Flush throws, auto flush
                        // stays on and the remaining slots stay marked until Flush is called or
                        // AutoFlush is set to true again.
                        this.m_tx_auto_flush = value;
                        if ((this.m_tx_auto_flush == true)) {
                            this.Flush();
                        }
                    }
                }
                
                /// <summary>
                /// The numeric values are written to the field unchanged through a uint cast, so
                /// they must match the encodings in the description file.
                /// </summary>
                public enum TypeConfigFaultQueue : byte {
                    
                    Disabled = 0,
                    
                    Enabled = 1,
                }
                
                public enum TypeConfigIntMode : byte {
                    
                    /// <summary>
                    /// The setter casts the member to uint, so ComparatorInterruptMode stores 0 and
                    /// EventInterruptMode stores 1.
                    /// </summary>
                    ComparatorInterruptMode = 0,
                    
                    EventInterruptMode = 1,
                }
                
                public enum TypeConfigPolarity : byte {
                    
                    /// <summary>
                    /// Shared by the INT and TCRITA polarity fields in slot 1.
                    /// </summary>
                    ActiveLow = 0,
                    
                    ActiveHigh = 1,
                }
                
                public enum TypeConfigShutdown : byte {
                    
                    /// <summary>
                    /// Writing LowPowerShutdownMode stores 1 in the shutdown field. Like every slot
                    /// 1 write, it also resends the other configuration fields from the transmit
                    /// message.
                    /// </summary>
                    NormalMode = 0,
                    
                    LowPowerShutdownMode = 1,
                }
                
                /// <summary>
                /// Used for all three Lm77 status flags.
                /// </summary>
                public enum TypeTriggered : byte {
                    
                    /// <summary>
                    /// Raw values are converted to this byte-based enum without a check. In the
                    /// default unchecked context a raw 256 narrows to 0 and reads as NotTriggered.
                    /// </summary>
                    NotTriggered = 0,
                    
                    Triggered = 1,
                }
            }
            
            /// <summary>
            /// Follows the same pattern as Lm77 with nine slots. Temperatures and setpoints here
            /// are whole signed bytes with no halving, and the identification registers are
            /// read-only byte properties.
            /// </summary>
            public class Lm82 {
                
                private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
                
                private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
                
                private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
                
                private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
                
                private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
                
                private bool m_tx_auto_flush;
                
                private bool[] m_tx_flush_needed;
                
                /// <summary>
                /// Builds the same map and master as Lm77, registering lm82.dorlenex for the
                /// address, turning auto flush on and then running __Init.
                /// </summary>
                public Lm82(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) {
                    this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
                    this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
                    this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm82.dorlenex");
                    this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
                    this.m_i2c_addr = i2c_addr;
                    this.m_tx_auto_flush = true;
                    this.__Init();
                }
                
                /// <summary>
                /// No division here, so the raw field value is the result. A raw 25 reads as 25 and
                /// a raw -10 reads as -10.
                /// </summary>
                public sbyte LocalTemperature {
                    get {
                        // The signed field value is cast to sbyte in an unchecked context. A value
                        // outside -128..127 would wrap instead of throwing.
                        return ((sbyte)(this.__GetValueInt(0, "value__local_temperature")));
                    }
                }
                
                /// <summary>
                /// The remote reading lives in its own slot 1, so it is transferred separately from
                /// the local reading in slot 0.
                /// </summary>
                public sbyte RemoteTemperature {
                    get {
                        return ((sbyte)(this.__GetValueInt(1, "value__remote_temperature")));
                    }
                }
                
                /// <summary>
                /// The five status properties share slot 2. Each read is a fresh transfer of that
                /// group.
                /// </summary>
                public Lm82.StatusTcritType StatusLCRIT {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.StatusTcritType)(this.__GetValueUInt(2, "value__status_lcrit")));
                    }
                }
                
                /// <summary>
                /// Same slot as StatusLCRIT with a different field id. Each status property makes
                /// its own transfer of slot 2.
                /// </summary>
                public Lm82.StatusTcritType StatusRCRIT {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.StatusTcritType)(this.__GetValueUInt(2, "value__status_rcrit")));
                    }
                }
                
                /// <summary>
                /// StatusOpenType maps 1 to RemoteDiodeDisconnected and 0 to RemoteDiodeConnected.
                /// </summary>
                public Lm82.StatusOpenType StatusOPEN {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.StatusOpenType)(this.__GetValueUInt(2, "value__status_open")));
                    }
                }
                
                public Lm82.StatusThighType StatusRHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.StatusThighType)(this.__GetValueUInt(2, "value__status_rhigh")));
                    }
                }
                
                public Lm82.StatusThighType StatusLHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.StatusThighType)(this.__GetValueUInt(2, "value__status_lhigh")));
                    }
                }
                
                /// <summary>
                /// All Lm82 configuration properties use slot 3. A write to any of them also sends
                /// the other configuration fields as held in the transmit message.
                /// </summary>
                public Lm82.ConfigIntInversionType ConfigurationINTInversion {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.ConfigIntInversionType)(this.__GetValueUInt(3, "value__configuration_int_inversion")));
                    }
                    set {
                        // Example: INTOutputActiveLow has the value 0, so setting it stores 0 in
                        // the inversion field before slot 3 is sent or marked.
                        this.__SetValueUInt(3, "value__configuration_int_inversion", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// ConfigMaskType is shared by the local mask, the remote D4 mask and the INT mask,
                /// and each stores 1 for Masked.
                /// </summary>
                public Lm82.ConfigMaskType ConfigurationLocalTCRITAMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.ConfigMaskType)(this.__GetValueUInt(3, "value__configuration_local_t_crit_a_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_local_t_crit_a_mask", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Exposed as a plain byte rather than an enum. The value is widened to uint and
                /// written to the field unchanged.
                /// </summary>
                public byte ConfigurationRemoteTCRITAMaskD3 {
                    get {
                        // The explicit narrowing from uint to byte keeps the low eight bits in an
                        // unchecked context, so a raw 257 would read as 1.
                        return ((byte)(this.__GetValueUInt(3, "value__configuration_remote_t_crit_a_mask_d3")));
                    }
                    set {
                        // A byte converts implicitly to uint, so no cast is written and 0 to 255
                        // reach the field unchanged.
                        this.__SetValueUInt(3, "value__configuration_remote_t_crit_a_mask_d3", value);
                    }
                }
                
                public Lm82.ConfigMaskType ConfigurationRemoteTCRITAMaskD4 {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.ConfigMaskType)(this.__GetValueUInt(3, "value__configuration_remote_t_crit_a_mask_d4")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_remote_t_crit_a_mask_d4", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Plain byte like the D3 field. Values the field cannot hold are passed on to
                /// set_DataAsUInt unchanged.
                /// </summary>
                public byte ConfigurationRemoteTCRITAMaskD5 {
                    get {
                        return ((byte)(this.__GetValueUInt(3, "value__configuration_remote_t_crit_a_mask_d5")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_remote_t_crit_a_mask_d5", value);
                    }
                }
                
                /// <summary>
                /// Last of the slot 3 fields. Like the others, it reads through the receive message
                /// and writes through the shared slot 3 transmit message.
                /// </summary>
                public Lm82.ConfigMaskType ConfigurationINTMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm82.ConfigMaskType)(this.__GetValueUInt(3, "value__configuration_int_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_int_mask", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// sbyte converts implicitly to int, so negative setpoints reach the field with
                /// their sign.
                /// </summary>
                public sbyte LocalHIGHSetpoint {
                    get {
                        // A raw -5 reads as -5. Raw values within -128 to 127 pass through the
                        // sbyte cast unchanged.
                        return ((sbyte)(this.__GetValueInt(4, "value__local_high_setpoint")));
                    }
                    set {
                        this.__SetValueInt(4, "value__local_high_setpoint", value);
                    }
                }
                
                /// <summary>
                /// Each setpoint has its own slot, 4, 5 or 6, so writing one sends only that
                /// setpoint.
                /// </summary>
                public sbyte RemoteHIGHSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(5, "value__remote_high_setpoint")));
                    }
                    set {
                        this.__SetValueInt(5, "value__remote_high_setpoint", value);
                    }
                }
                
                /// <summary>
                /// Slot 6 holds the critical setpoint. Like the other setpoints, it is a signed
                /// byte with no scaling.
                /// </summary>
                public sbyte TCRITSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(6, "value__t_crit_setpoint")));
                    }
                    set {
                        this.__SetValueInt(6, "value__t_crit_setpoint", value);
                    }
                }
                
                /// <summary>
                /// Read-only; the group is still given a transmit message and default data like
                /// every other slot.
                /// </summary>
                public byte ManufacturerID {
                    get {
                        // No setter targets slot 7, so its default-filled transmit message is
                        // never sent.
                        return ((byte)(this.__GetValueUInt(7, "value__manufacturer_id")));
                    }
                }
                
                /// <summary>
                /// Read-only like ManufacturerID. Slot 8 is never marked, so Flush always skips it.
                /// </summary>
                public byte SteppingDieRevisionCode {
                    get {
                        return ((byte)(this.__GetValueUInt(8, "value__stepping__die_revision_code")));
                    }
                }
                
                /// <summary>
                /// Same binding logic as in Lm77: it looks up the group by id, throws on -1, and
                /// creates a transmit message and a separate receive message for the slot.
                /// </summary>
                private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
                    int index = value_groups.FindIndexById(id);
                    if ((index == -1)) {
                        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
                    }
                    this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[index]);
                    if ((process_call == false)) {
                        this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[index]);
                    }
                    else {
                        this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
                    }
                }
                
                /// <summary>
                /// Builds nine slots in the order of the calls below. The properties' slot numbers
                /// depend on this order.
                /// </summary>
                private void __Init() {
                    brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
                    // Nine slots: two temperatures, status, configuration, three setpoints, and
                    // the two identification registers.
                    this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[9];
                    this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[9];
                    this.m_tx_flush_needed = new bool[9];
                    this.__InitMsgs(value_groups, 0, "value__local_temperature", false);
                    this.__InitMsgs(value_groups, 1, "value__remote_temperature", false);
                    // Slot 2 is found through the lcrit id. The other four status properties read
                    // their fields from the same group.
                    this.__InitMsgs(value_groups, 2, "value__status_lcrit", false);
                    // Slot 3 is found through the inversion id and serves all six configuration
                    // properties.
                    this.__InitMsgs(value_groups, 3, "value__configuration_int_inversion", false);
                    this.__InitMsgs(value_groups, 4, "value__local_high_setpoint", false);
                    this.__InitMsgs(value_groups, 5, "value__remote_high_setpoint", false);
                    this.__InitMsgs(value_groups, 6, "value__t_crit_setpoint", false);
                    this.__InitMsgs(value_groups, 7, "value__manufacturer_id", false);
                    this.__InitMsgs(value_groups, 8, "value__stepping__die_revision_code", false);
                    // Read-only slots also get default data here, although no code path ever sends
                    // their transmit messages.
                    foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx tx in this.m_msgs_tx) {
                        tx.SetDefaultData();
                    }
                }
                
                /// <summary>
                /// Slots 3 to 6 are the only ones that can reach here, because they are the only
                /// ones with setters.
                /// </summary>
                private void __TransferDataTx(int idx) {
                    if ((this.m_tx_auto_flush == true)) {
                        this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
                    }
                    else {
                        this.m_tx_flush_needed[idx] = true;
                    }
                }
                
                /// <summary>
                /// Each call runs a full transfer of the slot. Reading LocalTemperature twice makes
                /// two transfers.
                /// </summary>
                private uint __GetValueUInt(int idx, string id) {
                    this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
                    return this.m_msgs_rx[idx].get_DataAsUInt(id);
                }
                
                /// <summary>
                /// Used by the configuration and mask setters of slot 3. Enum members arrive here
                /// already cast to uint.
                /// </summary>
                private void __SetValueUInt(int idx, string id, uint value) {
                    this.m_msgs_tx[idx].set_DataAsUInt(id, value);
                    this.__TransferDataTx(idx);
                }
                
                /// <summary>
                /// Used for both temperatures and the three setpoints, whose getters then narrow
                /// the int to sbyte.
                /// </summary>
                private int __GetValueInt(int idx, string id) {
                    this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
                    return this.m_msgs_rx[idx].get_DataAsInt(id);
                }
                
                /// <summary>
                /// The setpoint setters pass their sbyte value here widened to int, so -1 arrives
                /// as -1.
                /// </summary>
                private void __SetValueInt(int idx, string id, int value) {
                    this.m_msgs_tx[idx].set_DataAsInt(id, value);
                    this.__TransferDataTx(idx);
                }
                
                /// <summary>
                /// Goes through all nine flags in order. Only slots 3 to 6 can ever be marked.
                /// </summary>
                public void Flush() {
                    for (int idx = 0; (idx < this.m_tx_flush_needed.Length); idx = (idx + 1)) {
                        if ((this.m_tx_flush_needed[idx] == true)) {
                            this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
                            this.m_tx_flush_needed[idx] = false;
                        }
                    }
                }
                
                /// <summary>
                /// Turning it on flushes any marked slots. Turning it off has no immediate effect.
                /// </summary>
                public bool AutoFlush {
                    get {
                        return this.m_tx_auto_flush;
                    }
                    set {
                        this.m_tx_auto_flush = value;
                        if ((this.m_tx_auto_flush == true)) {
                            this.Flush();
                        }
                    }
                }
                
                /// <summary>
                /// Members are listed with 1 first, but only the numeric values matter for the cast
                /// to uint.
                /// </summary>
                public enum ConfigIntInversionType : byte {
                    
                    /// <summary>
                    /// Values decide the stored bit: INTOutputActiveHigh stores 1 and
                    /// INTOutputActiveLow stores 0.
                    /// </summary>
                    INTOutputActiveHigh = 1,
                    
                    INTOutputActiveLow = 0,
                }
                
                public enum ConfigMaskType : byte {
                    
                    /// <summary>
                    /// Masked stores 1 and NotMasked stores 0. The same cast is used by all three
                    /// ConfigMaskType properties.
                    /// </summary>
                    Masked = 1,
                    
                    NotMasked = 0,
                }
                
                public enum StatusOpenType : byte {
                    
                    RemoteDiodeDisconnected = 1,
                    
                    RemoteDiodeConnected = 0,
                }
                
                /// <summary>
                /// Shared by StatusLCRIT and StatusRCRIT. A raw value outside 0 and 1 is kept as an
                /// unnamed member.
                /// </summary>
                public enum StatusTcritType : byte {
                    
                    CriticalTemperatureAlarmTrue = 1,
                    
                    CriticalTemperatureAlarmFalse = 0,
                }
                
                /// <summary>
                /// Shared by StatusRHIGH and StatusLHIGH, with 1 meaning the alarm is true.
                /// </summary>
                public enum StatusThighType : byte {
                    
                    HIGHTemperatureAlarmTrue = 1,
                    
                    HIGHTemperatureAlarmFalse = 0,
                }
            }
            
            /// <summary>
            /// Follows the same pattern with fourteen slots. It has two status groups, slot 2 and
            /// slot 8, and remote channels whose readings and high setpoints each occupy their own
            /// slot.
            /// </summary>
            public class Lm83 {
                
                private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
                
                private brabevex.I2cApi.DotNet.DorlenexMaster m_dorlenex_master;
                
                private brabevex.I2cApi.DotNet.I2cAddress m_i2c_addr;
                
                private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
                
                private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
                
                private bool m_tx_auto_flush;
                
                private bool[] m_tx_flush_needed;
                
                /// <summary>
                /// Same setup as the other classes, with lm83.dorlenex registered for the address
                /// and auto flush starting on.
                /// </summary>
                public Lm83(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory) {
                    this.m_dorlenex_map = new brabevex.I2cApi.DotNet.DorlenexMap();
                    this.m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
                    this.m_dorlenex_map.SetDorlenexFile(i2c_addr, "lm83.dorlenex");
                    this.m_dorlenex_master = new brabevex.I2cApi.DotNet.DorlenexMaster(board, this.m_dorlenex_map);
                    this.m_i2c_addr = i2c_addr;
                    this.m_tx_auto_flush = true;
                    this.__Init();
                }
                
                /// <summary>
                /// Reads slot 0 and returns the raw signed value with no scaling.
                /// </summary>
                public sbyte LocalTemperature {
                    get {
                        return ((sbyte)(this.__GetValueInt(0, "value__local_temperature")));
                    }
                }
                
                /// <summary>
                /// The D2 reading is in slot 1, ahead of the D1 and D3 readings, which sit in slots
                /// 6 and 7.
                /// </summary>
                public sbyte D2RemoteTemperature {
                    get {
                        return ((sbyte)(this.__GetValueInt(1, "value__d2_remote_temperature")));
                    }
                }
                
                /// <summary>
                /// Status 1 flags share slot 2, while the Status 2 properties use slot 8, so the
                /// two registers are read in separate transfers.
                /// </summary>
                public Lm83.Status1TcritType Status1LCRIT {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1TcritType)(this.__GetValueUInt(2, "value__status_1_lcrit")));
                    }
                }
                
                public Lm83.Status1TcritType Status1D2CRIT {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1TcritType)(this.__GetValueUInt(2, "value__status_1_d2crit")));
                    }
                }
                
                /// <summary>
                /// Reads the open flag from the Status 1 group in slot 2, using the same mapping as
                /// Status2D3OPEN.
                /// </summary>
                public Lm83.Status1OpenType Status1D2OPEN {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1OpenType)(this.__GetValueUInt(2, "value__status_1_d2open")));
                    }
                }
                
                public Lm83.Status1ThighType Status1D2RHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1ThighType)(this.__GetValueUInt(2, "value__status_1_d2rhigh")));
                    }
                }
                
                /// <summary>
                /// Reads slot 2 again. Five Status 1 reads make five transfers, each taken at its
                /// own moment.
                /// </summary>
                public Lm83.Status1ThighType Status1LHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1ThighType)(this.__GetValueUInt(2, "value__status_1_lhigh")));
                    }
                }
                
                /// <summary>
                /// All six Lm83 configuration properties share slot 3. Writing one of them resends
                /// the rest from the transmit buffer.
                /// </summary>
                public Lm83.ConfigIntInvType ConfigurationINTInversion {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.ConfigIntInvType)(this.__GetValueUInt(3, "value__configuration_int_inversion")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_int_inversion", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// ConfigTcritaType is shared by the local, D1, D2 and D3 mask properties, and
                /// TCRITAInterruptsMasked stores 1.
                /// </summary>
                public Lm83.ConfigTcritaType ConfigurationLocalTCRITAMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.ConfigTcritaType)(this.__GetValueUInt(3, "value__configuration_local_t_crit_a_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_local_t_crit_a_mask", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Writing this mask also resends the local, D1, D2, inversion and INT mask fields
                /// held in the slot 3 transmit message.
                /// </summary>
                public Lm83.ConfigTcritaType ConfigurationD3TCRITAMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.ConfigTcritaType)(this.__GetValueUInt(3, "value__configuration_d3_t_crit_a_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_d3_t_crit_a_mask", ((uint)(value)));
                    }
                }
                
                public Lm83.ConfigTcritaType ConfigurationD2TCRITAMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.ConfigTcritaType)(this.__GetValueUInt(3, "value__configuration_d2_t_crit_a_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_d2_t_crit_a_mask", ((uint)(value)));
                    }
                }
                
                public Lm83.ConfigTcritaType ConfigurationD1TCRITAMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.ConfigTcritaType)(this.__GetValueUInt(3, "value__configuration_d1_t_crit_a_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_d1_t_crit_a_mask", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Uses its own ConfigIntMaskType, with the same encoding of 1 for masked and 0 for
                /// not masked.
                /// </summary>
                public Lm83.ConfigIntMaskType ConfigurationINTMask {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.ConfigIntMaskType)(this.__GetValueUInt(3, "value__configuration_int_mask")));
                    }
                    set {
                        this.__SetValueUInt(3, "value__configuration_int_mask", ((uint)(value)));
                    }
                }
                
                /// <summary>
                /// Slot 4 holds only this setpoint, so writing it leaves the remote setpoints
                /// untouched.
                /// </summary>
                public sbyte LocalHIGHSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(4, "value__local_high_setpoint")));
                    }
                    set {
                        this.__SetValueInt(4, "value__local_high_setpoint", value);
                    }
                }
                
                /// <summary>
                /// The D2 setpoint is in slot 5, separate from the D2 reading in slot 1.
                /// </summary>
                public sbyte D2RemoteHIGHSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(5, "value__d2_remote_high_setpoint")));
                    }
                    set {
                        this.__SetValueInt(5, "value__d2_remote_high_setpoint", value);
                    }
                }
                
                /// <summary>
                /// Slot numbers follow the __Init order, so the D1 reading is slot 6 even though D1
                /// is numbered before D2.
                /// </summary>
                public sbyte D1RemoteTemperature {
                    get {
                        return ((sbyte)(this.__GetValueInt(6, "value__d1_remote_temperature")));
                    }
                }
                
                /// <summary>
                /// Read-only reading in slot 7. Its transmit message is never sent.
                /// </summary>
                public sbyte D3RemoteTemperature {
                    get {
                        return ((sbyte)(this.__GetValueInt(7, "value__d3_remote_temperature")));
                    }
                }
                
                /// <summary>
                /// Status 2 flags reuse the Status1 enum types, so both registers share the same
                /// 0/1 meanings.
                /// </summary>
                public Lm83.Status1TcritType Status2D1CRIT {
                    // The first Status 2 property. All six Status 2 flags read from slot 8.
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1TcritType)(this.__GetValueUInt(8, "value__status_2_d1crit")));
                    }
                }
                
                public Lm83.Status1TcritType Status2D3CRIT {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1TcritType)(this.__GetValueUInt(8, "value__status_2_d3crit")));
                    }
                }
                
                public Lm83.Status1OpenType Status2D3OPEN {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1OpenType)(this.__GetValueUInt(8, "value__status_2_d3open")));
                    }
                }
                
                /// <summary>
                /// Uses the same high-alarm enum as the Status 1 flags.
                /// </summary>
                public Lm83.Status1ThighType Status2D3RHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1ThighType)(this.__GetValueUInt(8, "value__status_2_d3rhigh")));
                    }
                }
                
                /// <summary>
                /// Same open-flag mapping as Status1D2OPEN: 1 means RemoteDiodeDisconnected.
                /// </summary>
                public Lm83.Status1OpenType Status2D1OPEN {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1OpenType)(this.__GetValueUInt(8, "value__status_2_d1open")));
                    }
                }
                
                public Lm83.Status1ThighType Status2D1RHIGH {
                    get {
                        return ((brabevex.Dorlenex.NationalSemiconductor.Lm83.Status1ThighType)(this.__GetValueUInt(8, "value__status_2_d1rhigh")));
                    }
                }
                
                /// <summary>
                /// D1 setpoint in slot 9, written as a signed byte widened to int.
                /// </summary>
                public sbyte D1RemoteHIGHSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(9, "value__d1_remote_high_setpoint")));
                    }
                    set {
                        this.__SetValueInt(9, "value__d1_remote_high_setpoint", value);
                    }
                }
                
                /// <summary>
                /// D3 setpoint in slot 10. Like every setter, it is deferred while auto flush is
                /// off.
                /// </summary>
                public sbyte D3RemoteHIGHSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(10, "value__d3_remote_high_setpoint")));
                    }
                    set {
                        this.__SetValueInt(10, "value__d3_remote_high_setpoint", value);
                    }
                }
                
                /// <summary>
                /// Bound to the id value__r_crit_setpoint in slot 11. The string must stay equal to
                /// the one registered in __Init.
                /// </summary>
                public sbyte TCRITSetpoint {
                    get {
                        return ((sbyte)(this.__GetValueInt(11, "value__r_crit_setpoint")));
                    }
                    set {
                        this.__SetValueInt(11, "value__r_crit_setpoint", value);
                    }
                }
                
                /// <summary>
                /// The field id here is value__manufacturers_id, which must match this class's own
                /// file and the call in __Init.
                /// </summary>
                public byte ManufacturersID {
                    get {
                        return ((byte)(this.__GetValueUInt(12, "value__manufacturers_id")));
                    }
                }
                
                /// <summary>
                /// Slot 13, the last slot. It is read-only, so Flush never sends it.
                /// </summary>
                public byte SteppingDieRevisionCode {
                    get {
                        return ((byte)(this.__GetValueUInt(13, "value__stepping__die_revision_code")));
                    }
                }
                
                /// <summary>
                /// Identical to the other classes' __InitMsgs. Any id missing from lm83.dorlenex
                /// makes the constructor throw.
                /// </summary>
                private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call) {
                    int index = value_groups.FindIndexById(id);
                    if ((index == -1)) {
                        throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
                    }
                    this.m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(this.m_i2c_addr, value_groups[index]);
                    if ((process_call == false)) {
                        this.m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(this.m_i2c_addr, value_groups[index]);
                    }
                    else {
                        this.m_msgs_rx[idx] = this.m_msgs_tx[idx];
                    }
                }
                
                /// <summary>
                /// Builds fourteen slots. A new slot needs a larger array size, a matching
                /// __InitMsgs call and properties that use the same slot number and id.
                /// </summary>
                private void __Init() {
                    brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = this.m_dorlenex_master.GetValueGroups(this.m_i2c_addr);
                    // Fourteen slots. Their order follows the __InitMsgs calls below, not the
                    // order in which the properties are declared.
                    this.m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[14];
                    this.m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[14];
                    this.m_tx_flush_needed = new bool[14];
                    this.__InitMsgs(value_groups, 0, "value__local_temperature", false);
                    this.__InitMsgs(value_groups, 1, "value__d2_remote_temperature", false);
                    // Slot 2 is found through the Status 1 lcrit id and serves all five Status 1
                    // properties.
                    this.__InitMsgs(value_groups, 2, "value__status_1_lcrit", false);
                    this.__InitMsgs(value_groups, 3, "value__configuration_int_inversion", false);
                    this.__InitMsgs(value_groups, 4, "value__local_high_setpoint", false);
                    this.__InitMsgs(value_groups, 5, "value__d2_remote_high_setpoint", false);
                    this.__InitMsgs(value_groups, 6, "value__d1_remote_temperature", false);
                    this.__InitMsgs(value_groups, 7, "value__d3_remote_temperature", false);
                    // Slot 8 is found through the first Status 2 id and serves all six Status 2
                    // properties.
                    this.__InitMsgs(value_groups, 8, "value__status_2_d1crit", false);
                    this.__InitMsgs(value_groups, 9, "value__d1_remote_high_setpoint", false);
                    this.__InitMsgs(value_groups, 10, "value__d3_remote_high_setpoint", false);
                    // This id must match the one used by TCRITSetpoint, or the property would read
                    // another group's message.
                    this.__InitMsgs(value_groups, 11, "value__r_crit_setpoint", false);
                    this.__InitMsgs(value_groups, 12, "value__manufacturers_id", false);
                    this.__InitMsgs(value_groups, 13, "value__stepping__die_revision_code", false);
                    // Every one of the fourteen transmit messages must exist before this loop,
                    // because a null slot would throw here.
                    foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx tx in this.m_msgs_tx) {
                        tx.SetDefaultData();
                    }
                }
                
                /// <summary>
                /// Only the writable slots 3, 4, 5, 9, 10 and 11 reach this method.
                /// </summary>
                private void __TransferDataTx(int idx) {
                    if ((this.m_tx_auto_flush == true)) {
                        this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
                    }
                    else {
                        this.m_tx_flush_needed[idx] = true;
                    }
                }
                
                /// <summary>
                /// Used by every status, configuration, mask and identification getter.
                /// </summary>
                private uint __GetValueUInt(int idx, string id) {
                    this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
                    return this.m_msgs_rx[idx].get_DataAsUInt(id);
                }
                
                /// <summary>
                /// Enum setters arrive here with their member value cast to uint.
                /// </summary>
                private void __SetValueUInt(int idx, string id, uint value) {
                    this.m_msgs_tx[idx].set_DataAsUInt(id, value);
                    this.__TransferDataTx(idx);
                }
                
                /// <summary>
                /// Used for the temperatures and setpoints. Their getters narrow the result to
                /// sbyte.
                /// </summary>
                private int __GetValueInt(int idx, string id) {
                    this.m_dorlenex_master.TransferData(this.m_msgs_rx[idx]);
                    return this.m_msgs_rx[idx].get_DataAsInt(id);
                }
                
                /// <summary>
                /// Setpoint setters pass an sbyte widened to int, so negative values keep their
                /// sign.
                /// </summary>
                private void __SetValueInt(int idx, string id, int value) {
                    this.m_msgs_tx[idx].set_DataAsInt(id, value);
                    this.__TransferDataTx(idx);
                }
                
                /// <summary>
                /// Sends marked slots from 0 upward. Read-only slots are never marked, so only the
                /// six writable slots can be sent here.
                /// </summary>
                public void Flush() {
                    for (int idx = 0; (idx < this.m_tx_flush_needed.Length); idx = (idx + 1)) {
                        if ((this.m_tx_flush_needed[idx] == true)) {
                            this.m_dorlenex_master.TransferData(this.m_msgs_tx[idx]);
                            this.m_tx_flush_needed[idx] = false;
                        }
                    }
                }
                
                /// <summary>
                /// Same behavior as in the other classes: setting true runs Flush, and setting
                /// false defers later writes.
                /// </summary>
                public bool AutoFlush {
                    get {
                        return this.m_tx_auto_flush;
                    }
                    set {
                        this.m_tx_auto_flush = value;
                        if ((this.m_tx_auto_flush == true)) {
                            this.Flush();
                        }
                    }
                }
                
                /// <summary>
                /// The values must match the field encoding in lm83.dorlenex, because they are cast
                /// directly to and from the raw field.
                /// </summary>
                public enum ConfigIntInvType : byte {
                    
                    /// <summary>
                    /// INTActiveStateLogicalHigh stores 1 and INTActiveStateLogicalLow stores 0
                    /// when cast to uint.
                    /// </summary>
                    INTActiveStateLogicalHigh = 1,
                    
                    INTActiveStateLogicalLow = 0,
                }
                
                public enum ConfigIntMaskType : byte {
                    
                    /// <summary>
                    /// Used only by ConfigurationINTMask, with 1 meaning interrupts are masked.
                    /// </summary>
                    INTInterruptsMasked = 1,
                    
                    INTInterruptsNotMasked = 0,
                }
                
                public enum ConfigTcritaType : byte {
                    
                    /// <summary>
                    /// Shared by the four TCRITA mask properties in slot 3.
                    /// </summary>
                    TCRITAInterruptsMasked = 1,
                    
                    TCRITAInterruptsNotMasked = 0,
                }
                
                public enum Status1OpenType : byte {
                    
                    /// <summary>
                    /// Used by both the Status 1 and Status 2 open flags.
                    /// </summary>
                    RemoteDiodeDisconnected = 1,
                    
                    RemoteDiodeConnected = 0,
                }
                
                /// <summary>
                /// Used for both Status 1 and Status 2 critical flags.
                /// </summary>
                public enum Status1TcritType : byte {
                    
                    CriticalAlarmTrue = 1,
                    
                    CriticalAlarmFalse = 0,
                }
                
                public enum Status1ThighType : byte {
                    
                    /// <summary>
                    /// Used by both the Status 1 and Status 2 high flags. A raw 1 reads as
                    /// HighAlarmTrue.
                    /// </summary>
                    HighAlarmTrue = 1,
                    
                    HighAlarmFalse = 0,
                }
            }
        }
    }
}
