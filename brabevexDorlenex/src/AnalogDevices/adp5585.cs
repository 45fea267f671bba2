/*
 * Exposes one device at a single bus address as typed properties, each naming a field in one of 59
 * register groups loaded from a description file. The constructor builds the map and master and
 * then calls __Init, which binds a transmit message and a receive message to every group index
 * from 0 to 58 and seeds the transmit buffers with defaults. A getter calls __GetValueUInt, which
 * runs a transfer on that group's receive message and picks out one field by id. A setter calls
 * __SetValueUInt, which edits one field in the group's transmit buffer and then sends the whole
 * group or marks it pending for Flush, depending on AutoFlush.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.AnalogDevices
{
    /// <summary>
    /// One instance drives only the address given to its constructor. Two instances built for the
    /// same address each keep their own transmit buffers, both seeded from the defaults. A set
    /// through one of them therefore sends its own buffered values for the rest of the group, and
    /// can undo settings made through the other instance.
    /// </summary>
    public class Adp5585
    {
        /// <summary>
        /// Used only as the source for the master built in the constructor. No other member reads
        /// it after that, but it stays referenced for the object's lifetime.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Carries every transfer the class makes: group reads in __GetValueUInt, immediate writes
        /// in __TransferDataTx and deferred writes in Flush. In __Init it also supplies the list of
        /// groups for this address.
        /// </summary>
        private DorlenexMaster m_dorlenex_master;
        /// <summary>
        /// Passed to each message built in __InitMsgs, so all 59 transmit and 59 receive messages
        /// target the same device. It is assigned once in the constructor and never changed
        /// afterwards.
        /// </summary>
        private I2cAddress m_i2c_addr;
        /// <summary>
        /// Indexed by group number 0 to 58. Each entry holds the complete outgoing contents of one
        /// group and lives as long as the object, which is what lets a field keep its last set
        /// value until the next time that group is sent.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Typed as the base message class so that a slot can hold a receive message or, when
        /// __InitMsgs gets process_call true, the transmit message itself. Every getter reads
        /// through this array and never through m_msgs_tx.
        /// </summary>
        private brabevex.I2cApi.DotNet.DorlenexMasterMessage[] m_msgs_rx;
        /// <summary>
        /// The description file name is fixed. Only its directory comes from the caller. It is
        /// bound to this address before the master is built, because the master looks groups up by
        /// address.
        /// </summary>
        public Adp5585(brabevex.I2cApi.DotNet.Board board, brabevex.I2cApi.DotNet.I2cAddress i2c_addr, string dorlenex_directory)
        {
            // A new map is created for each instance, and the directory and the file binding below
            // are applied to this map only.
            m_dorlenex_map = new DorlenexMap();
            // The caller's directory is the one search entry added here. This class does not check
            // it for null or for existence before the map is used.
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // The key here is the same i2c_addr that __Init later passes to GetValueGroups, so the
            // file bound here is the one whose groups are assigned to indexes 0 to 58.
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "adp5585.dorlenex");
            // The board goes straight into the master. This class keeps no separate reference to
            // it, so every later use of the board passes through m_dorlenex_master.
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Stored before __Init runs, because __InitMsgs passes this field to every message
            // constructor. Assigning it after __Init would build all 118 messages with an unset
            // address.
            m_i2c_addr = i2c_addr;
            // Auto flush is on from the start, so every setter writes to the chip at once until
            // AutoFlush is set to false.
            m_tx_auto_flush = true;
            // Must run after m_dorlenex_master and m_i2c_addr are set, since it fetches the groups for
            // this address.
            __Init();
        }
        /// <summary>
        /// Read-only group 0. Each read goes to the device again. Nothing is cached.
        /// </summary>
        public byte IDMANID
        {
            // In the default unchecked context, the (byte) cast on the returned uint keeps only
            // the low eight bits. For example, a raw 260 would come back as 4.
            get { return (byte)__GetValueUInt(0, "value__id_man_id"); }
        }
        
        public byte IDREVID
        {
            // Reads group 0, the same group as IDMANID, although only the IDMANID id keys that
            // group in __Init. Any field id within the group resolves through the same index.
            // Reading both identifiers takes two transfers.
            get { return (byte)__GetValueUInt(0, "value__id_rev_id"); }
        }
        
        /// <summary>
        /// The four interrupt status fields share group 1. Setting one sends the whole group, with
        /// the other three taken from the transmit buffer, not from the status just read.
        /// </summary>
        public TypeIntStatus INTSTATUSLOGICINT
        {
            // Group 1 is the only group from 0 to 22 that has setters. The other status and FIFO
            // groups in that range are read-only here, so their pending flags are never raised and
            // Flush never sends them.
            get { return (TypeIntStatus)__GetValueUInt(1, "value__int_status_logic_int"); }
            // The enum is narrowed to byte and then widened to the uint parameter. Interrupt
            // therefore arrives as 1 and NoInterrupt as 0, with no change in value.
            set { __SetValueUInt(1, "value__int_status_logic_int", (byte)value); }
        }
        
        public TypeIntStatus INTSTATUSOVRFLOWINT
        {
            get { return (TypeIntStatus)__GetValueUInt(1, "value__int_status_ovrflow_int"); }
            // With AutoFlush on, setting all four status fields one after another sends group 1
            // four times. Each of those transfers carries the fields set so far plus the buffered
            // values of the rest.
            set { __SetValueUInt(1, "value__int_status_ovrflow_int", (byte)value); }
        }
        
        public TypeIntStatus INTSTATUSGPIINT
        {
            get { return (TypeIntStatus)__GetValueUInt(1, "value__int_status_gpi_int"); }
            set { __SetValueUInt(1, "value__int_status_gpi_int", (byte)value); }
        }
        
        public TypeIntStatus INTSTATUSEVENTINT
        {
            get { return (TypeIntStatus)__GetValueUInt(1, "value__int_status_event_int"); }
            set { __SetValueUInt(1, "value__int_status_event_int", (byte)value); }
        }
        
        /// <summary>
        /// Group 2 has getters only, so its transmit buffer is never changed after __Init.
        /// </summary>
        public TypeStatusLogicStat STATUSLOGICSTAT
        {
            // Group 2 is keyed by this field in __Init. STATUSEC below reads the same group
            // through index 2 with its own id.
            get { return (TypeStatusLogicStat)__GetValueUInt(2, "value__status_logic_stat"); }
        }
        
        public byte STATUSEC
        {
            // Returned as a plain byte with no enum. The caller gets the field's number unchanged,
            // apart from the narrowing from uint to byte.
            get { return (byte)__GetValueUInt(2, "value__status_ec"); }
        }
        
        /// <summary>
        /// Each FIFO slot pairs a state field and an identifier field in one group, indexes 3 to
        /// 18. Reading the state and then the identifier takes two separate transfers.
        /// </summary>
        public byte FIFO1EVENT1STATE
        {
            get { return (byte)__GetValueUInt(3, "value__fifo_1_event1_state"); }
        }
        
        /// <summary>
        /// The identifier is cast straight to the enum. A raw value above 48 has no named member.
        /// </summary>
        public TypeFifoEventIdentifier FIFO1EVENT1IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(3, "value__fifo_1_event1_identifier"); }
        }
        
        public byte FIFO2EVENT2STATE
        {
            // FIFO slot n reads group n + 2. Slot 2 here uses group 4, and slot 16 further down
            // uses group 18.
            get { return (byte)__GetValueUInt(4, "value__fifo_2_event2_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO2EVENT2IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(4, "value__fifo_2_event2_identifier"); }
        }
        
        public byte FIFO3EVENT3STATE
        {
            get { return (byte)__GetValueUInt(5, "value__fifo_3_event3_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO3EVENT3IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(5, "value__fifo_3_event3_identifier"); }
        }
        
        public byte FIFO4EVENT4STATE
        {
            get { return (byte)__GetValueUInt(6, "value__fifo_4_event4_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO4EVENT4IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(6, "value__fifo_4_event4_identifier"); }
        }
        
        public byte FIFO5EVENT5STATE
        {
            // Slot 5 uses group 7. Reading all sixteen state and identifier pairs costs thirty-two
            // transfers, because each property call reads its group again.
            get { return (byte)__GetValueUInt(7, "value__fifo_5_event5_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO5EVENT5IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(7, "value__fifo_5_event5_identifier"); }
        }
        
        public byte FIFO6EVENT6STATE
        {
            get { return (byte)__GetValueUInt(8, "value__fifo_6_event6_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO6EVENT6IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(8, "value__fifo_6_event6_identifier"); }
        }
        
        public byte FIFO7EVENT7STATE
        {
            get { return (byte)__GetValueUInt(9, "value__fifo_7_event7_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO7EVENT7IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(9, "value__fifo_7_event7_identifier"); }
        }
        
        public byte FIFO8EVENT8STATE
        {
            get { return (byte)__GetValueUInt(10, "value__fifo_8_event8_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO8EVENT8IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(10, "value__fifo_8_event8_identifier"); }
        }
        
        public byte FIFO9EVENT9STATE
        {
            get { return (byte)__GetValueUInt(11, "value__fifo_9_event9_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO9EVENT9IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(11, "value__fifo_9_event9_identifier"); }
        }
        
        public byte FIFO10EVENT10STATE
        {
            get { return (byte)__GetValueUInt(12, "value__fifo_10_event10_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO10EVENT10IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(12, "value__fifo_10_event10_identifier"); }
        }
        
        public byte FIFO11EVENT11STATE
        {
            get { return (byte)__GetValueUInt(13, "value__fifo_11_event11_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO11EVENT11IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(13, "value__fifo_11_event11_identifier"); }
        }
        
        public byte FIFO12EVENT12STATE
        {
            get { return (byte)__GetValueUInt(14, "value__fifo_12_event12_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO12EVENT12IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(14, "value__fifo_12_event12_identifier"); }
        }
        
        public byte FIFO13EVENT13STATE
        {
            get { return (byte)__GetValueUInt(15, "value__fifo_13_event13_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO13EVENT13IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(15, "value__fifo_13_event13_identifier"); }
        }
        
        public byte FIFO14EVENT14STATE
        {
            get { return (byte)__GetValueUInt(16, "value__fifo_14_event14_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO14EVENT14IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(16, "value__fifo_14_event14_identifier"); }
        }
        
        public byte FIFO15EVENT15STATE
        {
            get { return (byte)__GetValueUInt(17, "value__fifo_15_event15_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO15EVENT15IDENTIFIER
        {
            get { return (TypeFifoEventIdentifier)__GetValueUInt(17, "value__fifo_15_event15_identifier"); }
        }
        
        public byte FIFO16EVENT16STATE
        {
            // Group 18 is the last FIFO group. Index 19, next, starts the GPI interrupt status
            // groups.
            get { return (byte)__GetValueUInt(18, "value__fifo_16_event16_state"); }
        }
        
        public TypeFifoEventIdentifier FIFO16EVENT16IDENTIFIER
        {
            // No lookup table is involved: the enum values equal the raw codes, so a raw 14
            // becomes Key14R2C3 directly.
            get { return (TypeFifoEventIdentifier)__GetValueUInt(18, "value__fifo_16_event16_identifier"); }
        }
        
        /// <summary>
        /// Groups 19 and 20 split the GPI bits: A holds 1 to 6 and B holds 7 to 11. The same A/B
        /// split is used by every per-GPI group below.
        /// </summary>
        public TypeGpiIntStat GPIINTSTATAGPI6INT
        {
            // Index 19 is keyed by the GPI 6 field in __Init. The five other A fields reach the
            // same group through index 19 with their own ids.
            get { return (TypeGpiIntStat)__GetValueUInt(19, "value__gpi_int_stat_a_gpi_6_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATAGPI5INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(19, "value__gpi_int_stat_a_gpi_5_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATAGPI4INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(19, "value__gpi_int_stat_a_gpi_4_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATAGPI3INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(19, "value__gpi_int_stat_a_gpi_3_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATAGPI2INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(19, "value__gpi_int_stat_a_gpi_2_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATAGPI1INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(19, "value__gpi_int_stat_a_gpi_1_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATBGPI11INT
        {
            // Index 20 is keyed by the GPI 11 field, and GPI 7 to 10 share it. Group B therefore
            // has five properties, against six in group A.
            get { return (TypeGpiIntStat)__GetValueUInt(20, "value__gpi_int_stat_b_gpi_11_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATBGPI10INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(20, "value__gpi_int_stat_b_gpi_10_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATBGPI9INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(20, "value__gpi_int_stat_b_gpi_9_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATBGPI8INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(20, "value__gpi_int_stat_b_gpi_8_int"); }
        }
        
        public TypeGpiIntStat GPIINTSTATBGPI7INT
        {
            get { return (TypeGpiIntStat)__GetValueUInt(20, "value__gpi_int_stat_b_gpi_7_int"); }
        }
        
        /// <summary>
        /// Read-only. The level comes from a new transfer on each access.
        /// </summary>
        public TypeGpiStatus GPISTATUSAGPI6STAT
        {
            // Group 21 holds the six A levels and group 22 holds the five B levels, matching the
            // interrupt status split at groups 19 and 20.
            get { return (TypeGpiStatus)__GetValueUInt(21, "value__gpi_status_a_gpi_6_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSAGPI5STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(21, "value__gpi_status_a_gpi_5_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSAGPI4STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(21, "value__gpi_status_a_gpi_4_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSAGPI3STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(21, "value__gpi_status_a_gpi_3_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSAGPI2STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(21, "value__gpi_status_a_gpi_2_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSAGPI1STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(21, "value__gpi_status_a_gpi_1_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSBGPI11STAT
        {
            // Reading all eleven GPI levels costs eleven transfers, six of group 21 and five of
            // group 22. Each transfer returns the whole group, but only one field of it is kept.
            get { return (TypeGpiStatus)__GetValueUInt(22, "value__gpi_status_b_gpi_11_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSBGPI10STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(22, "value__gpi_status_b_gpi_10_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSBGPI9STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(22, "value__gpi_status_b_gpi_9_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSBGPI8STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(22, "value__gpi_status_b_gpi_8_stat"); }
        }
        
        public TypeGpiStatus GPISTATUSBGPI7STAT
        {
            get { return (TypeGpiStatus)__GetValueUInt(22, "value__gpi_status_b_gpi_7_stat"); }
        }
        
        /// <summary>
        /// The pull settings are spread over four groups, 23 to 26, which hold different numbers of
        /// pins. Setting one field rewrites all the others in its group from the transmit buffer.
        /// </summary>
        public TypeRpullConfig RPULLCONFIGAR3PULLCFG
        {
            // Group 23 is used by the four properties R0 to R3 and is keyed by R3 in __Init. Group
            // 24 covers R4 and R5.
            get { return (TypeRpullConfig)__GetValueUInt(23, "value__rpull_config_a_r3_pull_cfg"); }
            // TypeRpullConfig is narrowed to byte, so Disabled goes out as 3 and Value_100KΩPullUp
            // as 2.
            set { __SetValueUInt(23, "value__rpull_config_a_r3_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGAR2PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(23, "value__rpull_config_a_r2_pull_cfg"); }
            set { __SetValueUInt(23, "value__rpull_config_a_r2_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGAR1PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(23, "value__rpull_config_a_r1_pull_cfg"); }
            set { __SetValueUInt(23, "value__rpull_config_a_r1_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGAR0PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(23, "value__rpull_config_a_r0_pull_cfg"); }
            set { __SetValueUInt(23, "value__rpull_config_a_r0_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGBR5PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(24, "value__rpull_config_b_r5_pull_cfg"); }
            // Only two properties use group 24. A set of R5 therefore resends just R4's buffered
            // value, together with any other fields the group holds.
            set { __SetValueUInt(24, "value__rpull_config_b_r5_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGBR4PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(24, "value__rpull_config_b_r4_pull_cfg"); }
            set { __SetValueUInt(24, "value__rpull_config_b_r4_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGCC3PULLCFG
        {
            // Group 25 covers C0 to C3 and is keyed by C3. With AutoFlush off, Flush sends it
            // after groups 23 and 24 and before group 26.
            get { return (TypeRpullConfig)__GetValueUInt(25, "value__rpull_config_c_c3_pull_cfg"); }
            set { __SetValueUInt(25, "value__rpull_config_c_c3_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGCC2PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(25, "value__rpull_config_c_c2_pull_cfg"); }
            set { __SetValueUInt(25, "value__rpull_config_c_c2_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGCC1PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(25, "value__rpull_config_c_c1_pull_cfg"); }
            set { __SetValueUInt(25, "value__rpull_config_c_c1_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGCC0PULLCFG
        {
            get { return (TypeRpullConfig)__GetValueUInt(25, "value__rpull_config_c_c0_pull_cfg"); }
            set { __SetValueUInt(25, "value__rpull_config_c_c0_pull_cfg", (byte)value); }
        }
        
        public TypeRpullConfig RPULLCONFIGDC4PULLCFG
        {
            // No other property uses group 26. Any other field that group holds is sent from its
            // default value, because nothing in this class can change it.
            get { return (TypeRpullConfig)__GetValueUInt(26, "value__rpull_config_d_c4_pull_cfg"); }
            set { __SetValueUInt(26, "value__rpull_config_d_c4_pull_cfg", (byte)value); }
        }
        
        /// <summary>
        /// Groups 27 and 28. A write to one GPI level sends the levels of the other GPIs in that
        /// half from the transmit buffer.
        /// </summary>
        public TypeGpiIntLevel GPIINTLEVELAGPI6INTLEVEL
        {
            // Group 27 is keyed by GPI 6 and group 28 by GPI 11, following the same A and B split
            // as groups 19 to 22.
            get { return (TypeGpiIntLevel)__GetValueUInt(27, "value__gpi_int_level_a_gpi_6_int_level"); }
            // ActiveLow is 0 and ActiveHigh is 1. Setting ActiveHigh puts 1 into this field of the
            // group 27 buffer.
            set { __SetValueUInt(27, "value__gpi_int_level_a_gpi_6_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELAGPI5INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(27, "value__gpi_int_level_a_gpi_5_int_level"); }
            set { __SetValueUInt(27, "value__gpi_int_level_a_gpi_5_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELAGPI4INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(27, "value__gpi_int_level_a_gpi_4_int_level"); }
            set { __SetValueUInt(27, "value__gpi_int_level_a_gpi_4_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELAGPI3INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(27, "value__gpi_int_level_a_gpi_3_int_level"); }
            set { __SetValueUInt(27, "value__gpi_int_level_a_gpi_3_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELAGPI2INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(27, "value__gpi_int_level_a_gpi_2_int_level"); }
            set { __SetValueUInt(27, "value__gpi_int_level_a_gpi_2_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELAGPI1INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(27, "value__gpi_int_level_a_gpi_1_int_level"); }
            set { __SetValueUInt(27, "value__gpi_int_level_a_gpi_1_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELBGPI11INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(28, "value__gpi_int_level_b_gpi_11_int_level"); }
            // With AutoFlush off, setting levels in both halves raises flags 27 and 28. Flush
            // sends group 27 first, whatever order the sets came in.
            set { __SetValueUInt(28, "value__gpi_int_level_b_gpi_11_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELBGPI10INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(28, "value__gpi_int_level_b_gpi_10_int_level"); }
            set { __SetValueUInt(28, "value__gpi_int_level_b_gpi_10_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELBGPI9INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(28, "value__gpi_int_level_b_gpi_9_int_level"); }
            set { __SetValueUInt(28, "value__gpi_int_level_b_gpi_9_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELBGPI8INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(28, "value__gpi_int_level_b_gpi_8_int_level"); }
            set { __SetValueUInt(28, "value__gpi_int_level_b_gpi_8_int_level", (byte)value); }
        }
        
        public TypeGpiIntLevel GPIINTLEVELBGPI7INTLEVEL
        {
            get { return (TypeGpiIntLevel)__GetValueUInt(28, "value__gpi_int_level_b_gpi_7_int_level"); }
            set { __SetValueUInt(28, "value__gpi_int_level_b_gpi_7_int_level", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENAGPI6EVENTEN
        {
            // The event enables use groups 29 and 30, split the same way: six A properties here
            // and five B properties under index 30.
            get { return (TypeGpiEventEn)__GetValueUInt(29, "value__gpi_event_en_a_gpi_6_event_en"); }
            set { __SetValueUInt(29, "value__gpi_event_en_a_gpi_6_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENAGPI5EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(29, "value__gpi_event_en_a_gpi_5_event_en"); }
            set { __SetValueUInt(29, "value__gpi_event_en_a_gpi_5_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENAGPI4EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(29, "value__gpi_event_en_a_gpi_4_event_en"); }
            set { __SetValueUInt(29, "value__gpi_event_en_a_gpi_4_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENAGPI3EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(29, "value__gpi_event_en_a_gpi_3_event_en"); }
            set { __SetValueUInt(29, "value__gpi_event_en_a_gpi_3_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENAGPI2EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(29, "value__gpi_event_en_a_gpi_2_event_en"); }
            set { __SetValueUInt(29, "value__gpi_event_en_a_gpi_2_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENAGPI1EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(29, "value__gpi_event_en_a_gpi_1_event_en"); }
            set { __SetValueUInt(29, "value__gpi_event_en_a_gpi_1_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENBGPI11EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(30, "value__gpi_event_en_b_gpi_11_event_en"); }
            set { __SetValueUInt(30, "value__gpi_event_en_b_gpi_11_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENBGPI10EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(30, "value__gpi_event_en_b_gpi_10_event_en"); }
            set { __SetValueUInt(30, "value__gpi_event_en_b_gpi_10_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENBGPI9EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(30, "value__gpi_event_en_b_gpi_9_event_en"); }
            set { __SetValueUInt(30, "value__gpi_event_en_b_gpi_9_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENBGPI8EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(30, "value__gpi_event_en_b_gpi_8_event_en"); }
            set { __SetValueUInt(30, "value__gpi_event_en_b_gpi_8_event_en", (byte)value); }
        }
        
        public TypeGpiEventEn GPIEVENTENBGPI7EVENTEN
        {
            get { return (TypeGpiEventEn)__GetValueUInt(30, "value__gpi_event_en_b_gpi_7_event_en"); }
            set { __SetValueUInt(30, "value__gpi_event_en_b_gpi_7_event_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENAGPI6INTEN
        {
            // The interrupt enables use groups 31 and 32. In a single Flush they go out after the
            // level groups 27 and 28 and the event enable groups 29 and 30.
            get { return (TypeGpiInterruptEn)__GetValueUInt(31, "value__gpi_interrupt_en_a_gpi_6_int_en"); }
            set { __SetValueUInt(31, "value__gpi_interrupt_en_a_gpi_6_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENAGPI5INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(31, "value__gpi_interrupt_en_a_gpi_5_int_en"); }
            set { __SetValueUInt(31, "value__gpi_interrupt_en_a_gpi_5_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENAGPI4INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(31, "value__gpi_interrupt_en_a_gpi_4_int_en"); }
            set { __SetValueUInt(31, "value__gpi_interrupt_en_a_gpi_4_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENAGPI3INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(31, "value__gpi_interrupt_en_a_gpi_3_int_en"); }
            set { __SetValueUInt(31, "value__gpi_interrupt_en_a_gpi_3_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENAGPI2INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(31, "value__gpi_interrupt_en_a_gpi_2_int_en"); }
            set { __SetValueUInt(31, "value__gpi_interrupt_en_a_gpi_2_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENAGPI1INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(31, "value__gpi_interrupt_en_a_gpi_1_int_en"); }
            set { __SetValueUInt(31, "value__gpi_interrupt_en_a_gpi_1_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENBGPI11INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(32, "value__gpi_interrupt_en_b_gpi_11_int_en"); }
            set { __SetValueUInt(32, "value__gpi_interrupt_en_b_gpi_11_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENBGPI10INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(32, "value__gpi_interrupt_en_b_gpi_10_int_en"); }
            set { __SetValueUInt(32, "value__gpi_interrupt_en_b_gpi_10_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENBGPI9INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(32, "value__gpi_interrupt_en_b_gpi_9_int_en"); }
            set { __SetValueUInt(32, "value__gpi_interrupt_en_b_gpi_9_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENBGPI8INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(32, "value__gpi_interrupt_en_b_gpi_8_int_en"); }
            set { __SetValueUInt(32, "value__gpi_interrupt_en_b_gpi_8_int_en", (byte)value); }
        }
        
        public TypeGpiInterruptEn GPIINTERRUPTENBGPI7INTEN
        {
            get { return (TypeGpiInterruptEn)__GetValueUInt(32, "value__gpi_interrupt_en_b_gpi_7_int_en"); }
            set { __SetValueUInt(32, "value__gpi_interrupt_en_b_gpi_7_int_en", (byte)value); }
        }
        
        /// <summary>
        /// In this enum 0 means debounce on, and the value 1 turns it off.
        /// </summary>
        public TypeDebounceDis DEBOUNCEDISAGPI6DEBDIS
        {
            // Groups 33 and 34 follow the interrupt enables. A deferred debounce change therefore
            // reaches the chip after a deferred interrupt enable change made in the same batch.
            get { return (TypeDebounceDis)__GetValueUInt(33, "value__debounce_dis_a_gpi_6_deb_dis"); }
            set { __SetValueUInt(33, "value__debounce_dis_a_gpi_6_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISAGPI5DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(33, "value__debounce_dis_a_gpi_5_deb_dis"); }
            set { __SetValueUInt(33, "value__debounce_dis_a_gpi_5_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISAGPI4DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(33, "value__debounce_dis_a_gpi_4_deb_dis"); }
            set { __SetValueUInt(33, "value__debounce_dis_a_gpi_4_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISAGPI3DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(33, "value__debounce_dis_a_gpi_3_deb_dis"); }
            set { __SetValueUInt(33, "value__debounce_dis_a_gpi_3_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISAGPI2DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(33, "value__debounce_dis_a_gpi_2_deb_dis"); }
            set { __SetValueUInt(33, "value__debounce_dis_a_gpi_2_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISAGPI1DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(33, "value__debounce_dis_a_gpi_1_deb_dis"); }
            set { __SetValueUInt(33, "value__debounce_dis_a_gpi_1_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISBGPI11DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(34, "value__debounce_dis_b_gpi_11_deb_dis"); }
            set { __SetValueUInt(34, "value__debounce_dis_b_gpi_11_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISBGPI10DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(34, "value__debounce_dis_b_gpi_10_deb_dis"); }
            set { __SetValueUInt(34, "value__debounce_dis_b_gpi_10_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISBGPI9DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(34, "value__debounce_dis_b_gpi_9_deb_dis"); }
            set { __SetValueUInt(34, "value__debounce_dis_b_gpi_9_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISBGPI8DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(34, "value__debounce_dis_b_gpi_8_deb_dis"); }
            set { __SetValueUInt(34, "value__debounce_dis_b_gpi_8_deb_dis", (byte)value); }
        }
        
        public TypeDebounceDis DEBOUNCEDISBGPI7DEBDIS
        {
            get { return (TypeDebounceDis)__GetValueUInt(34, "value__debounce_dis_b_gpi_7_deb_dis"); }
            set { __SetValueUInt(34, "value__debounce_dis_b_gpi_7_deb_dis", (byte)value); }
        }
        
        /// <summary>
        /// Output data for GPO 1 to 6 shares group 35. Setting several pins with AutoFlush off
        /// sends them together in one transfer.
        /// </summary>
        public TypeGpoDataOut GPODATAOUTAGPO6DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(35, "value__gpo_data_out_a_gpo_6_data"); }
            set { __SetValueUInt(35, "value__gpo_data_out_a_gpo_6_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTAGPO5DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(35, "value__gpo_data_out_a_gpo_5_data"); }
            set { __SetValueUInt(35, "value__gpo_data_out_a_gpo_5_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTAGPO4DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(35, "value__gpo_data_out_a_gpo_4_data"); }
            set { __SetValueUInt(35, "value__gpo_data_out_a_gpo_4_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTAGPO3DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(35, "value__gpo_data_out_a_gpo_3_data"); }
            set { __SetValueUInt(35, "value__gpo_data_out_a_gpo_3_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTAGPO2DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(35, "value__gpo_data_out_a_gpo_2_data"); }
            set { __SetValueUInt(35, "value__gpo_data_out_a_gpo_2_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTAGPO1DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(35, "value__gpo_data_out_a_gpo_1_data"); }
            set { __SetValueUInt(35, "value__gpo_data_out_a_gpo_1_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTBGPO11DATA
        {
            // Group 36 covers GPO 7 to 11. Outputs from both halves that are set while AutoFlush
            // is off go out as two transfers, group 35 and then group 36.
            get { return (TypeGpoDataOut)__GetValueUInt(36, "value__gpo_data_out_b_gpo_11_data"); }
            set { __SetValueUInt(36, "value__gpo_data_out_b_gpo_11_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTBGPO10DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(36, "value__gpo_data_out_b_gpo_10_data"); }
            set { __SetValueUInt(36, "value__gpo_data_out_b_gpo_10_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTBGPO9DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(36, "value__gpo_data_out_b_gpo_9_data"); }
            set { __SetValueUInt(36, "value__gpo_data_out_b_gpo_9_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTBGPO8DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(36, "value__gpo_data_out_b_gpo_8_data"); }
            set { __SetValueUInt(36, "value__gpo_data_out_b_gpo_8_data", (byte)value); }
        }
        
        public TypeGpoDataOut GPODATAOUTBGPO7DATA
        {
            get { return (TypeGpoDataOut)__GetValueUInt(36, "value__gpo_data_out_b_gpo_7_data"); }
            set { __SetValueUInt(36, "value__gpo_data_out_b_gpo_7_data", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEAGPO6OUTMODE
        {
            // Output mode groups 37 and 38 come after the data groups. In one Flush the pin levels
            // are therefore written before the push-pull or open-drain choice.
            get { return (TypeGpoOutMode)__GetValueUInt(37, "value__gpo_out_mode_a_gpo_6_out_mode"); }
            set { __SetValueUInt(37, "value__gpo_out_mode_a_gpo_6_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEAGPO5OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(37, "value__gpo_out_mode_a_gpo_5_out_mode"); }
            set { __SetValueUInt(37, "value__gpo_out_mode_a_gpo_5_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEAGPO4OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(37, "value__gpo_out_mode_a_gpo_4_out_mode"); }
            set { __SetValueUInt(37, "value__gpo_out_mode_a_gpo_4_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEAGPO3OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(37, "value__gpo_out_mode_a_gpo_3_out_mode"); }
            set { __SetValueUInt(37, "value__gpo_out_mode_a_gpo_3_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEAGPO2OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(37, "value__gpo_out_mode_a_gpo_2_out_mode"); }
            set { __SetValueUInt(37, "value__gpo_out_mode_a_gpo_2_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEAGPO1OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(37, "value__gpo_out_mode_a_gpo_1_out_mode"); }
            set { __SetValueUInt(37, "value__gpo_out_mode_a_gpo_1_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEBGPO11OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(38, "value__gpo_out_mode_b_gpo_11_out_mode"); }
            set { __SetValueUInt(38, "value__gpo_out_mode_b_gpo_11_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEBGPO10OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(38, "value__gpo_out_mode_b_gpo_10_out_mode"); }
            set { __SetValueUInt(38, "value__gpo_out_mode_b_gpo_10_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEBGPO9OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(38, "value__gpo_out_mode_b_gpo_9_out_mode"); }
            set { __SetValueUInt(38, "value__gpo_out_mode_b_gpo_9_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEBGPO8OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(38, "value__gpo_out_mode_b_gpo_8_out_mode"); }
            set { __SetValueUInt(38, "value__gpo_out_mode_b_gpo_8_out_mode", (byte)value); }
        }
        
        public TypeGpoOutMode GPOOUTMODEBGPO7OUTMODE
        {
            get { return (TypeGpoOutMode)__GetValueUInt(38, "value__gpo_out_mode_b_gpo_7_out_mode"); }
            set { __SetValueUInt(38, "value__gpo_out_mode_b_gpo_7_out_mode", (byte)value); }
        }
        
        /// <summary>
        /// Direction groups 39 and 40. Set a pin to Output before or together with its data,
        /// because Flush orders transfers by index and data, at 35 and 36, goes out before
        /// direction.
        /// </summary>
        public TypeGpioDirection GPIODIRECTIONAGPIO6DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(39, "value__gpio_direction_a_gpio_6_dir"); }
            // The value is sent at index 39, after data at 35 and output mode at 37 in the same
            // Flush. With AutoFlush on, each set goes out at once, in call order.
            set { __SetValueUInt(39, "value__gpio_direction_a_gpio_6_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONAGPIO5DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(39, "value__gpio_direction_a_gpio_5_dir"); }
            set { __SetValueUInt(39, "value__gpio_direction_a_gpio_5_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONAGPIO4DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(39, "value__gpio_direction_a_gpio_4_dir"); }
            set { __SetValueUInt(39, "value__gpio_direction_a_gpio_4_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONAGPIO3DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(39, "value__gpio_direction_a_gpio_3_dir"); }
            set { __SetValueUInt(39, "value__gpio_direction_a_gpio_3_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONAGPIO2DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(39, "value__gpio_direction_a_gpio_2_dir"); }
            set { __SetValueUInt(39, "value__gpio_direction_a_gpio_2_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONAGPIO1DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(39, "value__gpio_direction_a_gpio_1_dir"); }
            set { __SetValueUInt(39, "value__gpio_direction_a_gpio_1_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONBGPIO11DIR
        {
            // Group 40 covers GPIO 7 to 11 and is keyed by GPIO 11 in __Init.
            get { return (TypeGpioDirection)__GetValueUInt(40, "value__gpio_direction_b_gpio_11_dir"); }
            set { __SetValueUInt(40, "value__gpio_direction_b_gpio_11_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONBGPIO10DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(40, "value__gpio_direction_b_gpio_10_dir"); }
            set { __SetValueUInt(40, "value__gpio_direction_b_gpio_10_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONBGPIO9DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(40, "value__gpio_direction_b_gpio_9_dir"); }
            set { __SetValueUInt(40, "value__gpio_direction_b_gpio_9_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONBGPIO8DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(40, "value__gpio_direction_b_gpio_8_dir"); }
            set { __SetValueUInt(40, "value__gpio_direction_b_gpio_8_dir", (byte)value); }
        }
        
        public TypeGpioDirection GPIODIRECTIONBGPIO7DIR
        {
            get { return (TypeGpioDirection)__GetValueUInt(40, "value__gpio_direction_b_gpio_7_dir"); }
            set { __SetValueUInt(40, "value__gpio_direction_b_gpio_7_dir", (byte)value); }
        }
        
        /// <summary>
        /// These are plain byte fields with no enum. The value is passed on unchecked, and how bits
        /// beyond the field width are handled is up to set_DataAsUInt.
        /// </summary>
        public byte RESET1EVENTARESET1EVENTALEVEL
        {
            // Group 41 holds both reset1 event A properties. This level field is the key used to
            // find the group in __Init.
            get { return (byte)__GetValueUInt(41, "value__reset1_event_a_reset1_event_a_level"); }
            set { __SetValueUInt(41, "value__reset1_event_a_reset1_event_a_level", value); }
        }
        
        public byte RESET1EVENTARESET1EVENTA
        {
            get { return (byte)__GetValueUInt(41, "value__reset1_event_a_reset1_event_a"); }
            set { __SetValueUInt(41, "value__reset1_event_a_reset1_event_a", value); }
        }
        
        public byte RESET1EVENTBRESET1EVENTBLEVEL
        {
            get { return (byte)__GetValueUInt(42, "value__reset1_event_b_reset1_event_b_level"); }
            set { __SetValueUInt(42, "value__reset1_event_b_reset1_event_b_level", value); }
        }
        
        public byte RESET1EVENTBRESET1EVENTB
        {
            get { return (byte)__GetValueUInt(42, "value__reset1_event_b_reset1_event_b"); }
            set { __SetValueUInt(42, "value__reset1_event_b_reset1_event_b", value); }
        }
        
        public byte RESET1EVENTCRESET1EVENTCLEVEL
        {
            // Reset1 uses three groups, 41 to 43, each with an event property and a level
            // property. Reset2 uses two groups, 44 and 45.
            get { return (byte)__GetValueUInt(43, "value__reset1_event_c_reset1_event_c_level"); }
            set { __SetValueUInt(43, "value__reset1_event_c_reset1_event_c_level", value); }
        }
        
        public byte RESET1EVENTCRESET1EVENTC
        {
            get { return (byte)__GetValueUInt(43, "value__reset1_event_c_reset1_event_c"); }
            set { __SetValueUInt(43, "value__reset1_event_c_reset1_event_c", value); }
        }
        
        public byte RESET2EVENTARESET2EVENTALEVEL
        {
            // Index 44 starts the reset2 event groups. With AutoFlush off, Flush sends all pending
            // reset1 groups before any reset2 group.
            get { return (byte)__GetValueUInt(44, "value__reset2_event_a_reset2_event_a_level"); }
            set { __SetValueUInt(44, "value__reset2_event_a_reset2_event_a_level", value); }
        }
        
        public byte RESET2EVENTARESET2EVENTA
        {
            get { return (byte)__GetValueUInt(44, "value__reset2_event_a_reset2_event_a"); }
            set { __SetValueUInt(44, "value__reset2_event_a_reset2_event_a", value); }
        }
        
        public byte RESET2EVENTBRESET2EVENTBLEVEL
        {
            get { return (byte)__GetValueUInt(45, "value__reset2_event_b_reset2_event_b_level"); }
            set { __SetValueUInt(45, "value__reset2_event_b_reset2_event_b_level", value); }
        }
        
        public byte RESET2EVENTBRESET2EVENTB
        {
            get { return (byte)__GetValueUInt(45, "value__reset2_event_b_reset2_event_b"); }
            set { __SetValueUInt(45, "value__reset2_event_b_reset2_event_b", value); }
        }
        
        /// <summary>
        /// Five fields share group 46. Changing one resends the other four from the transmit
        /// buffer.
        /// </summary>
        public TypeResetCfgResetPol RESETCFGRESET2POL
        {
            get { return (TypeResetCfgResetPol)__GetValueUInt(46, "value__reset_cfg_reset2_pol"); }
            // Index 46 is found in __Init by this field's id, and the other four reset settings
            // use the same index. A change to any one of them sends all five properties' buffered
            // values.
            set { __SetValueUInt(46, "value__reset_cfg_reset2_pol", (byte)value); }
        }
        
        public TypeResetCfgResetPol RESETCFGRESET1POL
        {
            get { return (TypeResetCfgResetPol)__GetValueUInt(46, "value__reset_cfg_reset1_pol"); }
            // Both polarities use TypeResetCfgResetPol, so ActiveHigh is sent as 1 for either
            // reset.
            set { __SetValueUInt(46, "value__reset_cfg_reset1_pol", (byte)value); }
        }
        
        public TypeResetCfgRstPassthruEn RESETCFGRSTPASSTHRUEN
        {
            get { return (TypeResetCfgRstPassthruEn)__GetValueUInt(46, "value__reset_cfg_rst_passthru_en"); }
            set { __SetValueUInt(46, "value__reset_cfg_rst_passthru_en", (byte)value); }
        }
        
        public TypeResetCfgResetTriggerTimer RESETCFGRESETTRIGGERTIME
        {
            // The enum values are the raw codes 0 to 7, so Value_2_5 goes out as raw 4 and a raw 7
            // reads back as Value_4_0.
            get { return (TypeResetCfgResetTriggerTimer)__GetValueUInt(46, "value__reset_cfg_reset_trigger_time"); }
            set { __SetValueUInt(46, "value__reset_cfg_reset_trigger_time", (byte)value); }
        }
        
        public TypeResetCfgResetPulseWidth RESETCFGRESETPULSEWIDTH
        {
            // The pulse widths map to raw 0 to 3, so Value_10Ms is sent as 3.
            get { return (TypeResetCfgResetPulseWidth)__GetValueUInt(46, "value__reset_cfg_reset_pulse_width"); }
            set { __SetValueUInt(46, "value__reset_cfg_reset_pulse_width", (byte)value); }
        }
        
        /// <summary>
        /// The raw field is scaled by 0.5: set multiplies by 0.5 and truncates, get divides by 0.5.
        /// Example: setting 7 stores (uint)3.5 = 3, and reading then gives 6. Only even whole
        /// numbers survive a round trip unchanged.
        /// </summary>
        public double PWMOFFT
        {
            // The division by 0.5 doubles the raw count. A raw 10 reads back as 20.0.
            get { return __GetValueUInt(47, "value__pwm_offt") / 0.5; }
            // The cast truncates toward zero after scaling, so 5.9 * 0.5 = 2.95 is stored as 2.
            set { __SetValueUInt(47, "value__pwm_offt", (uint)(value * 0.5)); }
        }
        
        /// <summary>
        /// Same 0.5 scaling as PWMOFFT. Setting 9 stores 4, and the read back is 8.
        /// </summary>
        public double PWMONT
        {
            // The division promotes the uint to double, so the result has no rounding. A raw 4
            // reads as 8.0, and a raw 0 reads as 0.0.
            get { return __GetValueUInt(48, "value__pwm_ont") / 0.5; }
            // Truncation here drops any odd remainder of the input. Setting 1 stores 0.
            set { __SetValueUInt(48, "value__pwm_ont", (uint)(value * 0.5)); }
        }
        
        /// <summary>
        /// Group 49 holds three PWM fields. It follows the on and off time groups 47 and 48, so
        /// Flush sends the times before the enable.
        /// </summary>
        public TypePwmCfgPwmInAnd PWMCFGPWMINAND
        {
            // Group 49 is keyed by this field. PWMCFGPWMMODE and PWMCFGPWMEN read and write
            // through the same index.
            get { return (TypePwmCfgPwmInAnd)__GetValueUInt(49, "value__pwm_cfg_pwm_in_and"); }
            set { __SetValueUInt(49, "value__pwm_cfg_pwm_in_and", (byte)value); }
        }
        
        public TypePwmCfgPwmMode PWMCFGPWMMODE
        {
            // Continuous is 0 and OnePWMPeriod is 1. Changing the mode with AutoFlush on also
            // sends the buffered enable, so a PWMCFGPWMEN value set earlier through this object is
            // written again.
            get { return (TypePwmCfgPwmMode)__GetValueUInt(49, "value__pwm_cfg_pwm_mode"); }
            set { __SetValueUInt(49, "value__pwm_cfg_pwm_mode", (byte)value); }
        }
        
        public TypePwmCfgPwmEn PWMCFGPWMEN
        {
            // With AutoFlush on, setting PWMEnabled sends group 49 at once. For the on and off
            // times at 47 and 48 to reach the chip first, set them earlier in call order.
            get { return (TypePwmCfgPwmEn)__GetValueUInt(49, "value__pwm_cfg_pwm_en"); }
            set { __SetValueUInt(49, "value__pwm_cfg_pwm_en", (byte)value); }
        }
        
        /// <summary>
        /// Group 50 holds the inversion bits and the logic select together.
        /// </summary>
        public TypeLogicCfgInv LOGICCFGLYINV
        {
            // Index 50 is keyed by the LY inversion field. The four inversion flags and
            // LOGICCFGLOGICSEL all travel in one group transfer.
            get { return (TypeLogicCfgInv)__GetValueUInt(50, "value__logic_cfg_ly_inv"); }
            set { __SetValueUInt(50, "value__logic_cfg_ly_inv", (byte)value); }
        }
        
        public TypeLogicCfgInv LOGICCFGLCINV
        {
            get { return (TypeLogicCfgInv)__GetValueUInt(50, "value__logic_cfg_lc_inv"); }
            set { __SetValueUInt(50, "value__logic_cfg_lc_inv", (byte)value); }
        }
        
        public TypeLogicCfgInv LOGICCFGLBINV
        {
            get { return (TypeLogicCfgInv)__GetValueUInt(50, "value__logic_cfg_lb_inv"); }
            set { __SetValueUInt(50, "value__logic_cfg_lb_inv", (byte)value); }
        }
        
        public TypeLogicCfgInv LOGICCFGLAINV
        {
            get { return (TypeLogicCfgInv)__GetValueUInt(50, "value__logic_cfg_la_inv"); }
            set { __SetValueUInt(50, "value__logic_cfg_la_inv", (byte)value); }
        }
        
        public TypeLogicCfgLogicSel LOGICCFGLOGICSEL
        {
            // A raw 4 reads as FF, and a raw 0 reads as OffDisabled.
            get { return (TypeLogicCfgLogicSel)__GetValueUInt(50, "value__logic_cfg_logic_sel"); }
            set { __SetValueUInt(50, "value__logic_cfg_logic_sel", (byte)value); }
        }
        
        public TypeLogicFfCfgSet LOGICFFCFGFFSET
        {
            // Group 51 holds the flip-flop set and clear properties together, so setting FF_SET
            // also resends the buffered FF_CLR value.
            get { return (TypeLogicFfCfgSet)__GetValueUInt(51, "value__logic_ff_cfg_ff_set"); }
            set { __SetValueUInt(51, "value__logic_ff_cfg_ff_set", (byte)value); }
        }
        
        public TypeLogicFfCfgClr LOGICFFCFGFFCLR
        {
            get { return (TypeLogicFfCfgClr)__GetValueUInt(51, "value__logic_ff_cfg_ff_clr"); }
            set { __SetValueUInt(51, "value__logic_ff_cfg_ff_clr", (byte)value); }
        }
        
        public TypeLogicIntEventEnLyDbncDis LOGICINTEVENTENLYDBNCDIS
        {
            // Three properties use group 52: debounce, event enable and interrupt level. In __Init
            // the group is keyed by the debounce field.
            get { return (TypeLogicIntEventEnLyDbncDis)__GetValueUInt(52, "value__logic_int_event_en_ly_dbnc_dis"); }
            set { __SetValueUInt(52, "value__logic_int_event_en_ly_dbnc_dis", (byte)value); }
        }
        
        public TypeLogicIntEventEnLogicEventEn LOGICINTEVENTENLOGICEVENTEN
        {
            get { return (TypeLogicIntEventEnLogicEventEn)__GetValueUInt(52, "value__logic_int_event_en_logic_event_en"); }
            set { __SetValueUInt(52, "value__logic_int_event_en_logic_event_en", (byte)value); }
        }
        
        public TypeLogicIntEventEnLogicIntLevel LOGICINTEVENTENLOGICINTLEVEL
        {
            get { return (TypeLogicIntEventEnLogicIntLevel)__GetValueUInt(52, "value__logic_int_event_en_logic_int_level"); }
            set { __SetValueUInt(52, "value__logic_int_event_en_logic_int_level", (byte)value); }
        }
        
        /// <summary>
        /// Group 53 is a single field.
        /// </summary>
        public TypePollTimeCfgKeyPollTime POLLTIMECFGKEYPOLLTIME
        {
            // A raw 2 reads as Value_30, and setting Value_10 sends 0.
            get { return (TypePollTimeCfgKeyPollTime)__GetValueUInt(53, "value__poll_time_cfg_key_poll_time"); }
            set { __SetValueUInt(53, "value__poll_time_cfg_key_poll_time", (byte)value); }
        }
        
        /// <summary>
        /// Pin configuration spans groups 54 to 56. For each pin in A and B, 0 selects GPIO and 1
        /// selects the keypad row or column.
        /// </summary>
        public TypePinConfigAR5Config PINCONFIGAR5CONFIG
        {
            // Six properties, R0 to R5, use group 54, which is keyed by R5. Group 55 covers C0 to
            // C4.
            get { return (TypePinConfigAR5Config)__GetValueUInt(54, "value__pin_config_a_r5_config"); }
            set { __SetValueUInt(54, "value__pin_config_a_r5_config", (byte)value); }
        }
        
        public TypePinConfigAR4Config PINCONFIGAR4CONFIG
        {
            get { return (TypePinConfigAR4Config)__GetValueUInt(54, "value__pin_config_a_r4_config"); }
            set { __SetValueUInt(54, "value__pin_config_a_r4_config", (byte)value); }
        }
        
        public TypePinConfigAR3Config PINCONFIGAR3CONFIG
        {
            get { return (TypePinConfigAR3Config)__GetValueUInt(54, "value__pin_config_a_r3_config"); }
            set { __SetValueUInt(54, "value__pin_config_a_r3_config", (byte)value); }
        }
        
        public TypePinConfigAR2Config PINCONFIGAR2CONFIG
        {
            get { return (TypePinConfigAR2Config)__GetValueUInt(54, "value__pin_config_a_r2_config"); }
            set { __SetValueUInt(54, "value__pin_config_a_r2_config", (byte)value); }
        }
        
        public TypePinConfigAR1Config PINCONFIGAR1CONFIG
        {
            get { return (TypePinConfigAR1Config)__GetValueUInt(54, "value__pin_config_a_r1_config"); }
            set { __SetValueUInt(54, "value__pin_config_a_r1_config", (byte)value); }
        }
        
        public TypePinConfigAR0Config PINCONFIGAR0CONFIG
        {
            get { return (TypePinConfigAR0Config)__GetValueUInt(54, "value__pin_config_a_r0_config"); }
            set { __SetValueUInt(54, "value__pin_config_a_r0_config", (byte)value); }
        }
        
        public TypePinConfigBC4Config PINCONFIGBC4CONFIG
        {
            // Group 55 is keyed by C4 in __Init. C0 to C3 reach it through the same index with
            // their own ids.
            get { return (TypePinConfigBC4Config)__GetValueUInt(55, "value__pin_config_b_c4_config"); }
            set { __SetValueUInt(55, "value__pin_config_b_c4_config", (byte)value); }
        }
        
        public TypePinConfigBC3Config PINCONFIGBC3CONFIG
        {
            get { return (TypePinConfigBC3Config)__GetValueUInt(55, "value__pin_config_b_c3_config"); }
            set { __SetValueUInt(55, "value__pin_config_b_c3_config", (byte)value); }
        }
        
        public TypePinConfigBC2Config PINCONFIGBC2CONFIG
        {
            get { return (TypePinConfigBC2Config)__GetValueUInt(55, "value__pin_config_b_c2_config"); }
            set { __SetValueUInt(55, "value__pin_config_b_c2_config", (byte)value); }
        }
        
        public TypePinConfigBC1Config PINCONFIGBC1CONFIG
        {
            get { return (TypePinConfigBC1Config)__GetValueUInt(55, "value__pin_config_b_c1_config"); }
            set { __SetValueUInt(55, "value__pin_config_b_c1_config", (byte)value); }
        }
        
        public TypePinConfigBC0Config PINCONFIGBC0CONFIG
        {
            get { return (TypePinConfigBC0Config)__GetValueUInt(55, "value__pin_config_b_c0_config"); }
            set { __SetValueUInt(55, "value__pin_config_b_c0_config", (byte)value); }
        }
        
        public TypePinConfigCPullSelect PINCONFIGCPULLSELECT
        {
            // Group 56 combines the pull strength select with four extend settings. All five
            // properties' buffered values go out together whenever any one of them is set.
            get { return (TypePinConfigCPullSelect)__GetValueUInt(56, "value__pin_config_c_pull_select"); }
            set { __SetValueUInt(56, "value__pin_config_c_pull_select", (byte)value); }
        }
        
        public TypePinConfigCC4ExtendCfg PINCONFIGCC4EXTENDCFG
        {
            // C4GPIO11 is sent as 0 and C4RESET2 as 1.
            get { return (TypePinConfigCC4ExtendCfg)__GetValueUInt(56, "value__pin_config_c_c4_extend_cfg"); }
            set { __SetValueUInt(56, "value__pin_config_c_c4_extend_cfg", (byte)value); }
        }
        
        public TypePinConfigCR4ExtendCfg PINCONFIGCR4EXTENDCFG
        {
            get { return (TypePinConfigCR4ExtendCfg)__GetValueUInt(56, "value__pin_config_c_r4_extend_cfg"); }
            set { __SetValueUInt(56, "value__pin_config_c_r4_extend_cfg", (byte)value); }
        }
        
        public TypePinConfigCR3ExtendCfg PINCONFIGCR3EXTENDCFG
        {
            // R3PWMOUT is raw 2. A raw 3 read back would give a TypePinConfigCR3ExtendCfg value
            // with no named member.
            get { return (TypePinConfigCR3ExtendCfg)__GetValueUInt(56, "value__pin_config_c_r3_extend_cfg"); }
            set { __SetValueUInt(56, "value__pin_config_c_r3_extend_cfg", (byte)value); }
        }
        
        public TypePinConfigCR0ExtendCfg PINCONFIGCR0EXTENDCFG
        {
            get { return (TypePinConfigCR0ExtendCfg)__GetValueUInt(56, "value__pin_config_c_r0_extend_cfg"); }
            set { __SetValueUInt(56, "value__pin_config_c_r0_extend_cfg", (byte)value); }
        }
        
        /// <summary>
        /// Group 57. It is sent after the pin and PWM groups when flushed.
        /// </summary>
        public TypeGeneralCfgBOscEn GENERALCFGBOSCEN
        {
            // Index 57 is keyed by the oscillator enable field. The frequency, interrupt and reset
            // settings share its transfer.
            get { return (TypeGeneralCfgBOscEn)__GetValueUInt(57, "value__general_cfg_b_osc_en"); }
            set { __SetValueUInt(57, "value__general_cfg_b_osc_en", (byte)value); }
        }
        
        public TypeGeneralCfgBOscFreq GENERALCFGBOSCFREQ
        {
            // Value_200KHz is sent as 2, and a raw 3 reads as Value_500KHz.
            get { return (TypeGeneralCfgBOscFreq)__GetValueUInt(57, "value__general_cfg_b_osc_freq"); }
            set { __SetValueUInt(57, "value__general_cfg_b_osc_freq", (byte)value); }
        }
        
        public TypeGeneralCfgBIntCfg GENERALCFGBINTCFG
        {
            get { return (TypeGeneralCfgBIntCfg)__GetValueUInt(57, "value__general_cfg_b_int_cfg"); }
            set { __SetValueUInt(57, "value__general_cfg_b_int_cfg", (byte)value); }
        }
        
        public TypeGeneralCfgBRstCfg GENERALCFGBRSTCFG
        {
            get { return (TypeGeneralCfgBRstCfg)__GetValueUInt(57, "value__general_cfg_b_rst_cfg"); }
            set { __SetValueUInt(57, "value__general_cfg_b_rst_cfg", (byte)value); }
        }
        
        /// <summary>
        /// Group 58, the last index. With AutoFlush off, Flush sends these interrupt enables after
        /// every other pending group.
        /// </summary>
        public TypeIntEn INTENLOGICEN
        {
            // Index 58 is keyed by the logic enable field. Its four properties go out in one
            // transfer of the group.
            get { return (TypeIntEn)__GetValueUInt(58, "value__int_en_logic_en"); }
            set { __SetValueUInt(58, "value__int_en_logic_en", (byte)value); }
        }
        
        public TypeIntEn INTENOVRFLOWIEN
        {
            get { return (TypeIntEn)__GetValueUInt(58, "value__int_en_ovrflow_ien"); }
            set { __SetValueUInt(58, "value__int_en_ovrflow_ien", (byte)value); }
        }
        
        public TypeIntEn INTENGPIIEN
        {
            get { return (TypeIntEn)__GetValueUInt(58, "value__int_en_gpi_ien"); }
            set { __SetValueUInt(58, "value__int_en_gpi_ien", (byte)value); }
        }
        
        public TypeIntEn INTENEVENTIEN
        {
            get { return (TypeIntEn)__GetValueUInt(58, "value__int_en_event_ien"); }
            set { __SetValueUInt(58, "value__int_en_event_ien", (byte)value); }
        }
        
        /// <summary>
        /// Binds index idx to the group that contains field id. A missing id throws, so a
        /// description file without any expected field makes construction fail rather than leave a
        /// null slot.
        /// </summary>
        private void __InitMsgs(brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
        {
            // value_groups is searched by field id. The position returned is within that
            // collection and is not the class's own index idx.
            int value_group_idx = value_groups.FindIndexById(id);
            // -1 is the not-found result tested here. Any group missing from the file stops
            // construction at this point.
            if (value_group_idx == -1)
            {
                // The exception is the base System.Exception and is raised while the constructor
                // is still running, so no object is returned to the caller.
                throw new System.Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The message is bound to the group that was found and to this instance's address.
            // Slot idx is the class's own numbering and can differ from value_group_idx.
            m_msgs_tx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx(m_i2c_addr, value_groups[value_group_idx]);
            // With process_call true, receive and transmit share one message, so a read overwrites
            // values that were set but not yet flushed. Every call in __Init passes false, so each
            // group has separate buffers.
            if (!process_call)
            {
                // A separate receive message keeps reads from writing into the transmit buffer, so
                // pending values survive a getter call on the same group.
                m_msgs_rx[idx] = new brabevex.I2cApi.DotNet.DorlenexMasterMessageRx(m_i2c_addr, value_groups[value_group_idx]);
            }
            else
            {
                // Shared instance: a read and a write on this index use the same data buffer.
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// Builds one transmit/receive message pair per register group. Indexes 0 to 58 here must
        /// match the indexes used by the properties. All three arrays are sized 59, and a property
        /// using a higher index would throw on access.
        /// </summary>
        private void __Init()
        {
            // The groups come from the description file loaded in the constructor. Each id below
            // is the first field of its group and is used to look the group up.
            brabevex.I2cApi.DotNet.DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            // 59 slots, one for each group index from 0 to 58. __Init is private and is called
            // only from the constructor, so this array is created once per object.
            m_msgs_tx = new brabevex.I2cApi.DotNet.DorlenexMasterMessageTx[59];
            // Sized 59 to match m_msgs_tx, so one index names both the read message and the write
            // message of a group.
            m_msgs_rx = new brabevex.I2cApi.DotNet.DorlenexMasterMessage[59];
            // Allocated here, not in the constructor. Nothing may call __TransferDataTx before
            // __Init has run.
            m_tx_flush_needed = new bool[59];
            // Only one field of each group is named in these calls. IDREVID, for example, has no
            // call of its own and reaches group 0 through index 0.
            __InitMsgs(value_groups, 0, "value__id_man_id", false);
            __InitMsgs(value_groups, 1, "value__int_status_logic_int", false);
            __InitMsgs(value_groups, 2, "value__status_logic_stat", false);
            // The sixteen FIFO slots take indexes 3 to 18 in slot order, and each one is keyed by
            // its state field.
            __InitMsgs(value_groups, 3, "value__fifo_1_event1_state", false);
            __InitMsgs(value_groups, 4, "value__fifo_2_event2_state", false);
            __InitMsgs(value_groups, 5, "value__fifo_3_event3_state", false);
            __InitMsgs(value_groups, 6, "value__fifo_4_event4_state", false);
            __InitMsgs(value_groups, 7, "value__fifo_5_event5_state", false);
            __InitMsgs(value_groups, 8, "value__fifo_6_event6_state", false);
            __InitMsgs(value_groups, 9, "value__fifo_7_event7_state", false);
            __InitMsgs(value_groups, 10, "value__fifo_8_event8_state", false);
            __InitMsgs(value_groups, 11, "value__fifo_9_event9_state", false);
            __InitMsgs(value_groups, 12, "value__fifo_10_event10_state", false);
            __InitMsgs(value_groups, 13, "value__fifo_11_event11_state", false);
            __InitMsgs(value_groups, 14, "value__fifo_12_event12_state", false);
            __InitMsgs(value_groups, 15, "value__fifo_13_event13_state", false);
            __InitMsgs(value_groups, 16, "value__fifo_14_event14_state", false);
            __InitMsgs(value_groups, 17, "value__fifo_15_event15_state", false);
            __InitMsgs(value_groups, 18, "value__fifo_16_event16_state", false);
            // For the split groups from 19 to 40, apart from the pull groups 23 to 26, the A half
            // is keyed by pin 6 and the B half by pin 11.
            __InitMsgs(value_groups, 19, "value__gpi_int_stat_a_gpi_6_int", false);
            __InitMsgs(value_groups, 20, "value__gpi_int_stat_b_gpi_11_int", false);
            __InitMsgs(value_groups, 21, "value__gpi_status_a_gpi_6_stat", false);
            __InitMsgs(value_groups, 22, "value__gpi_status_b_gpi_11_stat", false);
            // The four pull groups are keyed by R3, R5, C3 and C4. Each is the field used by the
            // first property of that group.
            __InitMsgs(value_groups, 23, "value__rpull_config_a_r3_pull_cfg", false);
            __InitMsgs(value_groups, 24, "value__rpull_config_b_r5_pull_cfg", false);
            __InitMsgs(value_groups, 25, "value__rpull_config_c_c3_pull_cfg", false);
            __InitMsgs(value_groups, 26, "value__rpull_config_d_c4_pull_cfg", false);
            __InitMsgs(value_groups, 27, "value__gpi_int_level_a_gpi_6_int_level", false);
            __InitMsgs(value_groups, 28, "value__gpi_int_level_b_gpi_11_int_level", false);
            __InitMsgs(value_groups, 29, "value__gpi_event_en_a_gpi_6_event_en", false);
            __InitMsgs(value_groups, 30, "value__gpi_event_en_b_gpi_11_event_en", false);
            __InitMsgs(value_groups, 31, "value__gpi_interrupt_en_a_gpi_6_int_en", false);
            __InitMsgs(value_groups, 32, "value__gpi_interrupt_en_b_gpi_11_int_en", false);
            __InitMsgs(value_groups, 33, "value__debounce_dis_a_gpi_6_deb_dis", false);
            __InitMsgs(value_groups, 34, "value__debounce_dis_b_gpi_11_deb_dis", false);
            __InitMsgs(value_groups, 35, "value__gpo_data_out_a_gpo_6_data", false);
            __InitMsgs(value_groups, 36, "value__gpo_data_out_b_gpo_11_data", false);
            __InitMsgs(value_groups, 37, "value__gpo_out_mode_a_gpo_6_out_mode", false);
            __InitMsgs(value_groups, 38, "value__gpo_out_mode_b_gpo_11_out_mode", false);
            __InitMsgs(value_groups, 39, "value__gpio_direction_a_gpio_6_dir", false);
            __InitMsgs(value_groups, 40, "value__gpio_direction_b_gpio_11_dir", false);
            // The reset event groups 41 to 45 are keyed by their level fields, and the event
            // fields share those indexes.
            __InitMsgs(value_groups, 41, "value__reset1_event_a_reset1_event_a_level", false);
            __InitMsgs(value_groups, 42, "value__reset1_event_b_reset1_event_b_level", false);
            __InitMsgs(value_groups, 43, "value__reset1_event_c_reset1_event_c_level", false);
            __InitMsgs(value_groups, 44, "value__reset2_event_a_reset2_event_a_level", false);
            __InitMsgs(value_groups, 45, "value__reset2_event_b_reset2_event_b_level", false);
            __InitMsgs(value_groups, 46, "value__reset_cfg_reset2_pol", false);
            // The PWM off and on times get indexes 47 and 48, ahead of the PWM configuration at
            // 49.
            __InitMsgs(value_groups, 47, "value__pwm_offt", false);
            __InitMsgs(value_groups, 48, "value__pwm_ont", false);
            __InitMsgs(value_groups, 49, "value__pwm_cfg_pwm_in_and", false);
            __InitMsgs(value_groups, 50, "value__logic_cfg_ly_inv", false);
            __InitMsgs(value_groups, 51, "value__logic_ff_cfg_ff_set", false);
            __InitMsgs(value_groups, 52, "value__logic_int_event_en_ly_dbnc_dis", false);
            __InitMsgs(value_groups, 53, "value__poll_time_cfg_key_poll_time", false);
            __InitMsgs(value_groups, 54, "value__pin_config_a_r5_config", false);
            __InitMsgs(value_groups, 55, "value__pin_config_b_c4_config", false);
            __InitMsgs(value_groups, 56, "value__pin_config_c_pull_select", false);
            __InitMsgs(value_groups, 57, "value__general_cfg_b_osc_en", false);
            // Index 58 is the last slot. Together these calls fill every index from 0 to 58
            // exactly once, so no array entry is left null for the loop below.
            __InitMsgs(value_groups, 58, "value__int_en_logic_en", false);
            // Fills every transmit buffer with the default data from the description file. Without
            // this, the first set on a group would send whatever the buffer held for the fields
            // not being set.
            foreach (brabevex.I2cApi.DotNet.DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                // Only the transmit messages get defaults. Receive buffers are filled by the
                // transfer in __GetValueUInt before any field is taken from them.
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// One flag for each group index, parallel to m_msgs_tx. __TransferDataTx raises it while
        /// AutoFlush is off, and Flush lowers it once the transfer for that index returns.
        /// </summary>
        private bool[] m_tx_flush_needed;
        /// <summary>
        /// Starts true, set by the constructor. It is read on every set in __TransferDataTx and
        /// changes after construction only through the AutoFlush property.
        /// </summary>
        private bool m_tx_auto_flush;
        /// <summary>
        /// Sends the group right away when AutoFlush is on. Otherwise it only marks the index as
        /// pending. Several sets to one group while deferred end up as a single transfer that
        /// carries all their fields.
        /// </summary>
        private void __TransferDataTx(int idx)
        {
            // The flag is checked at each set. Switching AutoFlush changes how later sets are
            // handled, but not sets already made.
            if (m_tx_auto_flush)
            {
                // TransferData takes the base message type, from which the stored transmit
                // message derives.
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                // This is a flag, not a count. Repeated sets to the same group before Flush still
                // produce one transfer, holding the latest value of each field.
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// Every read does a fresh bus transfer of the whole register group, so reading two fields
        /// of one group costs two transfers and may see two different device states. Reads never
        /// flush pending writes. With AutoFlush off, a read returns what the chip holds, not a
        /// value set but not yet flushed.
        /// </summary>
        private uint __GetValueUInt(int idx, string id)
        {
            // The receive message for this index is refilled from the device here. The value
            // returned below comes from that buffer and never from the transmit buffer.
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            // The field is picked out of the group by id. The caller narrows the uint to byte or
            // to an enum without a range check, so an enum result can hold a number that has no
            // named member.
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// A setter never reads the device first. Only the field named by id changes in the
        /// transmit buffer. The other fields in the same group keep whatever that buffer last held:
        /// the defaults from __Init, or values set earlier through this object. Changes made to the
        /// chip from elsewhere are therefore overwritten when this group is sent.
        /// </summary>
        private void __SetValueUInt(int idx, string id, uint value)
        {
            // The whole transmit buffer for the group is what goes on the bus. This line changes
            // one field in it and leaves the rest as they were.
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            // If the immediate transfer throws, the new value stays in the buffer and no flag is
            // raised. It then goes out only with the next send of this group, triggered by another
            // set.
            __TransferDataTx(idx);
        }
        /// <summary>
        /// Sends every pending group in ascending index order, not in the order the fields were
        /// set. Code that needs one register written before another must flush in between, or keep
        /// AutoFlush on.
        /// </summary>
        public void Flush()
        {
            // Bounded by the flag array's length of 59, so the indexes run from 0 to 58.
            for (int idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                // Groups that are not flagged are skipped, so a Flush with nothing pending makes
                // no transfer at all.
                if (m_tx_flush_needed[idx])
                {
                    // If this transfer throws, its flag stays set and so do the flags of all later
                    // indexes. A later Flush retries them.
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    // The flag is cleared only after the transfer returns, so a failed group is
                    // not lost.
                    m_tx_flush_needed[idx] = false;
                }
            }
        }
        /// <summary>
        /// Turning it on sends everything pending at once. Turning it off sends nothing. It only
        /// defers later sets until Flush or until it is turned on again.
        /// </summary>
        public bool AutoFlush
        {
            // Reports the current mode only. Which groups are pending is not exposed.
            get { return m_tx_auto_flush; }
            set
            {
                // The field is assigned before Flush runs. Any set made during the flush therefore
                // goes straight to the bus.
                m_tx_auto_flush = value;
                // Setting true runs Flush even when AutoFlush was already true. With no flags
                // raised, that Flush sends nothing.
                if (m_tx_auto_flush)
                {
                    // If Flush throws, the exception leaves this setter with AutoFlush already
                    // reading true.
                    Flush();
                }
            }
        }
        /// <summary>
        /// Used by the eleven debounce properties of groups 33 and 34.
        /// </summary>
        public enum TypeDebounceDis : byte
        {
            Enabled = 0,
            Disabled = 1
        }
        /// <summary>
        /// Key codes 1 to 30 follow row * 5 + column + 1. For example, R2C3 gives 2 * 5 + 3 + 1 =
        /// 14. Codes 31 to 36 are row-to-ground keys, 37 to 47 are GPI events, and 48 is the logic
        /// output.
        /// </summary>
        public enum TypeFifoEventIdentifier : byte
        {
            /// <summary>
            /// A raw 0 in a FIFO identifier field maps to NoEvent.
            /// </summary>
            NoEvent = 0,
            Key1R0C0 = 1,
            Key2R0C1 = 2,
            Key3R0C2 = 3,
            Key4R0C3 = 4,
            Key5R0C4 = 5,
            Key6R1C0 = 6,
            Key7R1C1 = 7,
            Key8R1C2 = 8,
            Key9R1C3 = 9,
            Key10R1C4 = 10,
            Key11R2C0 = 11,
            Key12R2C1 = 12,
            Key13R2C2 = 13,
            Key14R2C3 = 14,
            Key15R2C4 = 15,
            Key16R3C0 = 16,
            Key17R3C1 = 17,
            Key18R3C2 = 18,
            Key19R3C3 = 19,
            Key20R3C4 = 20,
            Key21R4C0 = 21,
            Key22R4C1 = 22,
            Key23R4C2 = 23,
            Key24R4C3 = 24,
            Key25R4C4 = 25,
            Key26R5C0 = 26,
            Key27R5C1 = 27,
            Key28R5C2 = 28,
            Key29R5C3 = 29,
            Key30R5C4 = 30,
            /// <summary>
            /// The row-to-ground codes follow 31 + row: R0 is 31 and R5 is 36.
            /// </summary>
            Key31R0GND = 31,
            Key32R1GND = 32,
            Key33R2GND = 33,
            Key34R3GND = 34,
            Key35R4GND = 35,
            Key36R5GND = 36,
            /// <summary>
            /// The GPI codes follow 36 + GPI number: GPI1 is 37 and GPI11 is 47.
            /// </summary>
            GPI1R0 = 37,
            GPI2R1 = 38,
            GPI3R2 = 39,
            GPI4R3 = 40,
            GPI5R4 = 41,
            GPI6R5 = 42,
            /// <summary>
            /// From GPI7 on, the pins are columns C0 to C4, one per code from 43 to 47.
            /// </summary>
            GPI7C0 = 43,
            GPI8C1 = 44,
            GPI9C2 = 45,
            GPI10C3 = 46,
            GPI11C4 = 47,
            Logic = 48
        }
        /// <summary>
        /// Used only by GENERALCFGBINTCFG in group 57, with 0 and 1 as its named values.
        /// </summary>
        public enum TypeGeneralCfgBIntCfg : byte
        {
            INTPinRemainsAsserted = 0,
            INTPinDeassertedFor50Us = 1
        }
        /// <summary>
        /// Used by GENERALCFGBOSCEN in group 57. The enabled value is sent as 1.
        /// </summary>
        public enum TypeGeneralCfgBOscEn : byte
        {
            Value_1MHzOscillatorDisabled = 0,
            Value_1MHzOscillatorEnabled = 1
        }
        /// <summary>
        /// Four named values, 0 to 3, used by GENERALCFGBOSCFREQ.
        /// </summary>
        public enum TypeGeneralCfgBOscFreq : byte
        {
            Value_50KHz = 0,
            Value_100KHz = 1,
            Value_200KHz = 2,
            Value_500KHz = 3
        }
        /// <summary>
        /// Used by GENERALCFGBRSTCFG, with 0 and 1 as its only named values.
        /// </summary>
        public enum TypeGeneralCfgBRstCfg : byte
        {
            RSTLowADP5585Resets = 0,
            RSTLowADP5585DoesNotReset = 1
        }
        /// <summary>
        /// Used by the eleven event enable properties of groups 29 and 30.
        /// </summary>
        public enum TypeGpiEventEn : byte
        {
            GPIEventsDisabled = 0,
            GPIEventsEnabled = 1
        }
        /// <summary>
        /// Shared by the GPI level properties of groups 27 and 28. TypeLogicIntEventEnLogicIntLevel
        /// has the same two values but is a separate type, so the two do not convert without a
        /// cast.
        /// </summary>
        public enum TypeGpiIntLevel : byte
        {
            ActiveLow = 0,
            ActiveHigh = 1
        }
        /// <summary>
        /// The type for groups 19 and 20, which are read-only here because no property sets them.
        /// </summary>
        public enum TypeGpiIntStat : byte
        {
            NoInterrupt = 0,
            Interrupt = 1
        }
        /// <summary>
        /// Used by groups 31 and 32. It has the same numbers as TypeIntEn but is a separate type.
        /// </summary>
        public enum TypeGpiInterruptEn : byte
        {
            Disabled = 0,
            Enabled = 1
        }
        /// <summary>
        /// The levels read from groups 21 and 22.
        /// </summary>
        public enum TypeGpiStatus : byte
        {
            Low = 0,
            High = 1
        }
        /// <summary>
        /// The direction type for groups 39 and 40. Output is sent as 1.
        /// </summary>
        public enum TypeGpioDirection : byte
        {
            Input = 0,
            Output = 1
        }
        /// <summary>
        /// The levels written to groups 35 and 36. It has the same values as TypeGpiStatus but is a
        /// different type.
        /// </summary>
        public enum TypeGpoDataOut : byte
        {
            Low = 0,
            High = 1
        }
        /// <summary>
        /// The mode type for groups 37 and 38. PushPull is 0 and OpenDrain is 1.
        /// </summary>
        public enum TypeGpoOutMode : byte
        {
            PushPull = 0,
            OpenDrain = 1
        }
        /// <summary>
        /// Used by the four interrupt enable properties of group 58.
        /// </summary>
        public enum TypeIntEn : byte
        {
            InterruptDisabled = 0,
            InterruptEnabled = 1
        }
        /// <summary>
        /// Used by the four status properties of group 1, both when reading and when writing back.
        /// </summary>
        public enum TypeIntStatus : byte
        {
            NoInterrupt = 0,
            Interrupt = 1
        }
        /// <summary>
        /// Shared by the four inversion properties of group 50.
        /// </summary>
        public enum TypeLogicCfgInv : byte
        {
            NotInverted = 0,
            Inverted = 1
        }
        /// <summary>
        /// Values 0 to 7 fill the whole field range. Any raw value read back maps to a named
        /// member.
        /// </summary>
        public enum TypeLogicCfgLogicSel : byte
        {
            OffDisabled = 0,
            AND = 1,
            OR = 2,
            XOR = 3,
            FF = 4,
            INLA = 5,
            INLB = 6,
            INLC = 7
        }
        /// <summary>
        /// Used by LOGICFFCFGFFCLR in group 51.
        /// </summary>
        public enum TypeLogicFfCfgClr : byte
        {
            NotCleared = 0,
            Cleared = 1
        }
        /// <summary>
        /// Used by LOGICFFCFGFFSET in group 51.
        /// </summary>
        public enum TypeLogicFfCfgSet : byte
        {
            NotSet = 0,
            Set = 1
        }
        /// <summary>
        /// Used by LOGICINTEVENTENLOGICEVENTEN in group 52.
        /// </summary>
        public enum TypeLogicIntEventEnLogicEventEn : byte
        {
            InterruptNotGenerated = 0,
            InterruptGenerated = 1
        }
        public enum TypeLogicIntEventEnLogicIntLevel : byte
        {
            ActiveLow = 0,
            ActiveHigh = 1
        }
        /// <summary>
        /// Used by LOGICINTEVENTENLYDBNCDIS in group 52. Debounced is 0.
        /// </summary>
        public enum TypeLogicIntEventEnLyDbncDis : byte
        {
            Debounced = 0,
            NotDebounced = 1
        }
        /// <summary>
        /// For the A pins, the GPIO number is the row plus one: R0 pairs with GPIO1, and R5, below,
        /// pairs with GPIO6.
        /// </summary>
        public enum TypePinConfigAR0Config : byte
        {
            GPIO1 = 0,
            Row0 = 1
        }
        public enum TypePinConfigAR1Config : byte
        {
            GPIO2 = 0,
            Row1 = 1
        }
        public enum TypePinConfigAR2Config : byte
        {
            GPIO3 = 0,
            Row2 = 1
        }
        public enum TypePinConfigAR3Config : byte
        {
            GPIO4 = 0,
            Row3 = 1
        }
        public enum TypePinConfigAR4Config : byte
        {
            GPIO5 = 0,
            Row4 = 1
        }
        public enum TypePinConfigAR5Config : byte
        {
            GPIO6 = 0,
            Row5 = 1
        }
        /// <summary>
        /// For the B pins, the GPIO number is the column plus seven: C0 pairs with GPIO7, and C4
        /// pairs with GPIO11.
        /// </summary>
        public enum TypePinConfigBC0Config : byte
        {
            GPIO7 = 0,
            Column0 = 1
        }
        public enum TypePinConfigBC1Config : byte
        {
            GPIO8 = 0,
            Column1 = 1
        }
        public enum TypePinConfigBC2Config : byte
        {
            GPIO9 = 0,
            Column2 = 1
        }
        public enum TypePinConfigBC3Config : byte
        {
            GPIO10 = 0,
            Column3 = 1
        }
        public enum TypePinConfigBC4Config : byte
        {
            GPIO11 = 0,
            Column4 = 1
        }
        /// <summary>
        /// Used by PINCONFIGCC4EXTENDCFG in group 56.
        /// </summary>
        public enum TypePinConfigCC4ExtendCfg : byte
        {
            C4GPIO11 = 0,
            C4RESET2 = 1
        }
        /// <summary>
        /// The pull strength select in group 56. Value_300KΩ is 0 and Value_100KΩ is 1.
        /// </summary>
        public enum TypePinConfigCPullSelect : byte
        {
            Value_300KΩ = 0,
            Value_100KΩ = 1
        }
        /// <summary>
        /// Used by PINCONFIGCR0EXTENDCFG in group 56.
        /// </summary>
        public enum TypePinConfigCR0ExtendCfg : byte
        {
            R0GPIO1 = 0,
            R0LY = 1
        }
        /// <summary>
        /// Has three named values, unlike the other extend settings, which have two.
        /// </summary>
        public enum TypePinConfigCR3ExtendCfg : byte
        {
            R3GPIO4 = 0,
            R3LC = 1,
            R3PWMOUT = 2
        }
        /// <summary>
        /// Used by PINCONFIGCR4EXTENDCFG in group 56.
        /// </summary>
        public enum TypePinConfigCR4ExtendCfg : byte
        {
            R4GPIO5 = 0,
            R4RESET1 = 1
        }
        /// <summary>
        /// The codes 0 to 3 carry the names 10 to 40 in steps of 10, so code 3 is Value_40.
        /// </summary>
        public enum TypePollTimeCfgKeyPollTime : byte
        {
            Value_10 = 0,
            Value_20 = 1,
            Value_30 = 2,
            Value_40 = 3
        }
        /// <summary>
        /// Used by PWMCFGPWMEN in group 49.
        /// </summary>
        public enum TypePwmCfgPwmEn : byte
        {
            PWMDisabled = 0,
            PWMEnabled = 1
        }
        /// <summary>
        /// Used by PWMCFGPWMINAND in group 49.
        /// </summary>
        public enum TypePwmCfgPwmInAnd : byte
        {
            ExternalANDIngDisabled = 0,
            ExternalANDIngEnabled = 1
        }
        /// <summary>
        /// Used by PWMCFGPWMMODE in group 49.
        /// </summary>
        public enum TypePwmCfgPwmMode : byte
        {
            Continuous = 0,
            OnePWMPeriod = 1
        }
        /// <summary>
        /// Shared by both reset polarity properties of group 46.
        /// </summary>
        public enum TypeResetCfgResetPol : byte
        {
            ActiveLow = 0,
            ActiveHigh = 1
        }
        /// <summary>
        /// The pulse width codes 0 to 3 for RESETCFGRESETPULSEWIDTH.
        /// </summary>
        public enum TypeResetCfgResetPulseWidth : byte
        {
            Value_500Us = 0,
            Value_1Ms = 1,
            Value_2Ms = 2,
            Value_10Ms = 3
        }
        /// <summary>
        /// Values 1 to 7 step by half a unit from 1.0 to 4.0. 0 triggers immediately.
        /// </summary>
        public enum TypeResetCfgResetTriggerTimer : byte
        {
            /// <summary>
            /// Each step from code n to n + 1 adds 0.5 to the name, so code 5 names 3.0.
            /// </summary>
            Immediate = 0,
            Value_1_0 = 1,
            Value_1_5 = 2,
            Value_2_0 = 3,
            Value_2_5 = 4,
            Value_3_0 = 5,
            Value_3_5 = 6,
            Value_4_0 = 7
        }
        /// <summary>
        /// Used by RESETCFGRSTPASSTHRUEN in group 46.
        /// </summary>
        public enum TypeResetCfgRstPassthruEn : byte
        {
            Disabled = 0,
            Enabled = 1
        }
        /// <summary>
        /// 3 disables the pull. 0 and 2 are both pull-ups, with different strengths.
        /// </summary>
        public enum TypeRpullConfig : byte
        {
            /// <summary>
            /// Shared by all eleven pull properties of groups 23 to 26.
            /// </summary>
            Value_300KΩPullUp = 0,
            Value_300KΩPullDown = 1,
            Value_100KΩPullUp = 2,
            Disabled = 3
        }
        /// <summary>
        /// Read through STATUSLOGICSTAT in group 2. No setter uses it.
        /// </summary>
        public enum TypeStatusLogicStat : byte
        {
            OutputLogicBlockLYLow = 0,
            OutputLogicBlockLYHigh = 1
        }
    }
}
