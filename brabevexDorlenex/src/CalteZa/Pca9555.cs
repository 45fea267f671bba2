/*
 * Reads and writes the pins of a sixteen-pin I/O device at one I2C address, through a
 * DorlenexMaster built from a description file. The constructor loads that address's value groups
 * and builds eight message slots, one per group: two input groups, two output groups, two polarity
 * groups and two configuration groups, each covering eight pins. Each getter transfers its group's
 * receive message and pulls one named field out of it. Each setter writes one field into the
 * group's transmit message, then either sends it at once or, with AutoFlush off, marks it pending
 * until Flush. __Init must have run before any property is used, because every property indexes
 * the arrays it fills.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.CalteZa
{
    public class Pca9555
    {
        // Declaration
            #region Enums
                public enum TypeLevel : byte
                {
                    /// <summary>
                    /// Getters cast the raw field value straight to this enum, so 0 reads as Low
                    /// and 1 as High.
                    /// </summary>
                    Low = 0,
                    High = 1,
                }
                public enum TypePolarity : byte
                {
                    /// <summary>
                    /// Normal (0) and Inverted (1) are the raw values stored in a polarity field.
                    /// </summary>
                    Normal = 0,
                    Inverted = 1,
                }
                public enum TypeConfiguration : byte
                {
                    /// <summary>
                    /// Output (0) and Input (1) are the raw values stored in a configuration field.
                    /// </summary>
                    Output = 0,
                    Input = 1,
                }
            #endregion
    
            #region Attributes      
                private DorlenexMap m_dorlenex_map;
                private DorlenexMaster m_dorlenex_master;
                /// <summary>
                /// Every message built in __InitMsgs targets this address.
                /// </summary>
                private I2cAddress m_i2c_addr;
                /// <summary>
                /// Transmit message per group index 0 to 7. Setters change a field here, and only
                /// this object is sent on a write.
                /// </summary>
                private DorlenexMasterMessageTx[] m_msgs_tx;                                                                            
                /// <summary>
                /// Receive message per group index. It is typed as the base message class so that a
                /// slot could hold either a separate receive message or the same object as the
                /// transmit slot.
                /// </summary>
                private DorlenexMasterMessage[] m_msgs_rx;
                /// <summary>
                /// When true, every setter transfers its group at once. When false, writes only set
                /// flags in m_tx_flush_needed.
                /// </summary>
                private bool m_tx_auto_flush;
                /// <summary>
                /// One flag per group index, set by a write made while auto-flush is off and
                /// cleared by Flush after that group is sent.
                /// </summary>
                private bool[] m_tx_flush_needed; 
            #endregion        
       
        // Implementation        
            #region Construction
                public Pca9555 (Board board, I2cAddress i2c_addr, string dorlenex_directory)
                {
                	// The map is filled with the directory and this address's description file
                	// before it is handed to DorlenexMaster.
                	m_dorlenex_map = new DorlenexMap ();
                	m_dorlenex_map.DorlenexDirectories.Add (dorlenex_directory);
                	m_dorlenex_map.SetDorlenexFile (i2c_addr, "pca9555.dorlenex");
                    m_dorlenex_master = new DorlenexMaster (board, m_dorlenex_map);
                	// The address must be stored before __Init, because __InitMsgs builds every
                	// message from m_i2c_addr.
                	m_i2c_addr = i2c_addr;
					// The object starts in auto-flush mode, so each setter hits the bus until a
					// caller sets AutoFlush to false.
					m_tx_auto_flush = true;
                    __Init ();
                }
            #endregion

            #region Properties ValueGroups (R)
                /// <summary>
                /// Each input getter does one full transfer of group 0 or 1 before reading a single
                /// field, so reading all sixteen inputs costs sixteen transfers.
                /// </summary>
                public TypeLevel InputI00 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i00"); } }
                public TypeLevel InputI01 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i01"); } }
                public TypeLevel InputI02 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i02"); } }
                public TypeLevel InputI03 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i03"); } }
                public TypeLevel InputI04 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i04"); } }
                public TypeLevel InputI05 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i05"); } }
                public TypeLevel InputI06 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i06"); } }
                public TypeLevel InputI07 { get { return (TypeLevel)__GetValueUInt(0, "value__input_i07"); } }
                /// <summary>
                /// Pins I10 to I17 live in group 1, the second eight-pin group.
                /// </summary>
                public TypeLevel InputI10 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i10"); } }
                public TypeLevel InputI11 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i11"); } }
                public TypeLevel InputI12 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i12"); } }
                public TypeLevel InputI13 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i13"); } }
                public TypeLevel InputI14 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i14"); } }
                public TypeLevel InputI15 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i15"); } }
                public TypeLevel InputI16 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i16"); } }
                public TypeLevel InputI17 { get { return (TypeLevel)__GetValueUInt(1, "value__input_i17"); } }  
            #endregion

            #region Properties ValueGroups (R/W)
                /// <summary>
                /// Output getters read the receive message of group 2 or 3, not the transmit
                /// message. With AutoFlush off, a value set but not yet flushed is therefore not
                /// what the getter returns.
                /// </summary>
                public TypeLevel OutputO00 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o00"); } set { __SetValueUInt(2, "value__output_o00", (byte)value); } }
                public TypeLevel OutputO01 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o01"); } set { __SetValueUInt(2, "value__output_o01", (byte)value); } }
                public TypeLevel OutputO02 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o02"); } set { __SetValueUInt(2, "value__output_o02", (byte)value); } }
                public TypeLevel OutputO03 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o03"); } set { __SetValueUInt(2, "value__output_o03", (byte)value); } }
                public TypeLevel OutputO04 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o04"); } set { __SetValueUInt(2, "value__output_o04", (byte)value); } }
                public TypeLevel OutputO05 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o05"); } set { __SetValueUInt(2, "value__output_o05", (byte)value); } }
                public TypeLevel OutputO06 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o06"); } set { __SetValueUInt(2, "value__output_o06", (byte)value); } }
                public TypeLevel OutputO07 { get { return (TypeLevel)__GetValueUInt(2, "value__output_o07"); } set { __SetValueUInt(2, "value__output_o07", (byte)value); } }
                public TypeLevel OutputO10 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o10"); } set { __SetValueUInt(3, "value__output_o10", (byte)value); } }
                public TypeLevel OutputO11 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o11"); } set { __SetValueUInt(3, "value__output_o11", (byte)value); } }
                public TypeLevel OutputO12 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o12"); } set { __SetValueUInt(3, "value__output_o12", (byte)value); } }
                public TypeLevel OutputO13 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o13"); } set { __SetValueUInt(3, "value__output_o13", (byte)value); } }
                public TypeLevel OutputO14 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o14"); } set { __SetValueUInt(3, "value__output_o14", (byte)value); } }
                public TypeLevel OutputO15 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o15"); } set { __SetValueUInt(3, "value__output_o15", (byte)value); } }
                public TypeLevel OutputO16 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o16"); } set { __SetValueUInt(3, "value__output_o16", (byte)value); } }
                public TypeLevel OutputO17 { get { return (TypeLevel)__GetValueUInt(3, "value__output_o17"); } set { __SetValueUInt(3, "value__output_o17", (byte)value); } }           
                /// <summary>
                /// Polarity fields use groups 4 and 5 and are read and written the same way as the
                /// outputs.
                /// </summary>
                public TypePolarity PolarityInversionP00 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p00"); } set { __SetValueUInt(4, "value__polarity_inversion_p00", (byte)value); } }
                public TypePolarity PolarityInversionP01 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p01"); } set { __SetValueUInt(4, "value__polarity_inversion_p01", (byte)value); } }
                public TypePolarity PolarityInversionP02 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p02"); } set { __SetValueUInt(4, "value__polarity_inversion_p02", (byte)value); } }
                public TypePolarity PolarityInversionP03 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p03"); } set { __SetValueUInt(4, "value__polarity_inversion_p03", (byte)value); } }
                public TypePolarity PolarityInversionP04 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p04"); } set { __SetValueUInt(4, "value__polarity_inversion_p04", (byte)value); } }
                public TypePolarity PolarityInversionP05 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p05"); } set { __SetValueUInt(4, "value__polarity_inversion_p05", (byte)value); } }
                public TypePolarity PolarityInversionP06 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p06"); } set { __SetValueUInt(4, "value__polarity_inversion_p06", (byte)value); } }
                public TypePolarity PolarityInversionP07 { get { return (TypePolarity)__GetValueUInt(4, "value__polarity_inversion_p07"); } set { __SetValueUInt(4, "value__polarity_inversion_p07", (byte)value); } }
                public TypePolarity PolarityInversionP10 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p10"); } set { __SetValueUInt(5, "value__polarity_inversion_p10", (byte)value); } }
                public TypePolarity PolarityInversionP11 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p11"); } set { __SetValueUInt(5, "value__polarity_inversion_p11", (byte)value); } }
                public TypePolarity PolarityInversionP12 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p12"); } set { __SetValueUInt(5, "value__polarity_inversion_p12", (byte)value); } }
                public TypePolarity PolarityInversionP13 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p13"); } set { __SetValueUInt(5, "value__polarity_inversion_p13", (byte)value); } }
                public TypePolarity PolarityInversionP14 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p14"); } set { __SetValueUInt(5, "value__polarity_inversion_p14", (byte)value); } }
                public TypePolarity PolarityInversionP15 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p15"); } set { __SetValueUInt(5, "value__polarity_inversion_p15", (byte)value); } }
                public TypePolarity PolarityInversionP16 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p16"); } set { __SetValueUInt(5, "value__polarity_inversion_p16", (byte)value); } }
                public TypePolarity PolarityInversionP17 { get { return (TypePolarity)__GetValueUInt(5, "value__polarity_inversion_p17"); } set { __SetValueUInt(5, "value__polarity_inversion_p17", (byte)value); } }
                /// <summary>
                /// Configuration fields use groups 6 and 7. Pins P00 to P07 and C00 to C07 share
                /// the group layout of O00 to O07.
                /// </summary>
                public TypeConfiguration ConfigurationC00 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c00"); } set { __SetValueUInt(6, "value__configuration_c00", (byte)value); } }
                public TypeConfiguration ConfigurationC01 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c01"); } set { __SetValueUInt(6, "value__configuration_c01", (byte)value); } }
                public TypeConfiguration ConfigurationC02 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c02"); } set { __SetValueUInt(6, "value__configuration_c02", (byte)value); } }
                public TypeConfiguration ConfigurationC03 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c03"); } set { __SetValueUInt(6, "value__configuration_c03", (byte)value); } }
                public TypeConfiguration ConfigurationC04 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c04"); } set { __SetValueUInt(6, "value__configuration_c04", (byte)value); } }
                public TypeConfiguration ConfigurationC05 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c05"); } set { __SetValueUInt(6, "value__configuration_c05", (byte)value); } }
                public TypeConfiguration ConfigurationC06 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c06"); } set { __SetValueUInt(6, "value__configuration_c06", (byte)value); } }
                public TypeConfiguration ConfigurationC07 { get { return (TypeConfiguration)__GetValueUInt(6, "value__configuration_c07"); } set { __SetValueUInt(6, "value__configuration_c07", (byte)value); } }
                public TypeConfiguration ConfigurationC10 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c10"); } set { __SetValueUInt(7, "value__configuration_c10", (byte)value); } }
                public TypeConfiguration ConfigurationC11 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c11"); } set { __SetValueUInt(7, "value__configuration_c11", (byte)value); } }
                public TypeConfiguration ConfigurationC12 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c12"); } set { __SetValueUInt(7, "value__configuration_c12", (byte)value); } }
                public TypeConfiguration ConfigurationC13 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c13"); } set { __SetValueUInt(7, "value__configuration_c13", (byte)value); } }
                public TypeConfiguration ConfigurationC14 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c14"); } set { __SetValueUInt(7, "value__configuration_c14", (byte)value); } }
                public TypeConfiguration ConfigurationC15 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c15"); } set { __SetValueUInt(7, "value__configuration_c15", (byte)value); } }
                public TypeConfiguration ConfigurationC16 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c16"); } set { __SetValueUInt(7, "value__configuration_c16", (byte)value); } }
                public TypeConfiguration ConfigurationC17 { get { return (TypeConfiguration)__GetValueUInt(7, "value__configuration_c17"); } set { __SetValueUInt(7, "value__configuration_c17", (byte)value); } }
            #endregion      

            #region Methods Private
                 /// <summary>
                 /// Fills slot idx with the messages for the value group whose id is given. The id
                 /// passed is the first field of that group, such as "value__output_o00" for slot
                 /// 2.
                 /// </summary>
                 private void __InitMsgs(DorlenexMaster.ValueGroups value_groups, int idx, string id, bool process_call)
                 {
                 	int index;
                 	
                 	index = value_groups.FindIndexById(id);
                 	// A value of -1 means the loaded description file has no group with this id,
                 	// so construction fails here rather than leaving a null slot that a later
                 	// property would dereference.
                 	if (index == -1) throw new Exception("This class has been created using an other version of the DORLENEX file.");
                   	m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
                   	// Every call in __Init passes false, so each slot gets its own receive
                   	// message. With true, reads would go through the same object as writes.
                   	if (!process_call) m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]); else m_msgs_rx[idx] = m_msgs_tx[idx];
                 }
                 
                 /// <summary>
                 /// Builds all eight slots in a fixed order: index 0 and 1 for inputs, 2 and 3 for
                 /// outputs, 4 and 5 for polarity, 6 and 7 for configuration. The properties
                 /// hard-code these indexes, so the order here and the numbers passed by the
                 /// properties must stay in step.
                 /// </summary>
                 private void __Init()
                 {
                	DorlenexMaster.ValueGroups value_groups;
                	
                	value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
                	// The arrays are sized for exactly the eight groups built below. Flush walks
                	// the whole flag array, so its length sets how many groups can be pending.
                	m_msgs_tx = new DorlenexMasterMessageTx[8];
                	m_msgs_rx = new DorlenexMasterMessage[8];
					m_tx_flush_needed = new bool[8];
                	__InitMsgs(value_groups, 0, "value__input_i00", false);
                	__InitMsgs(value_groups, 1, "value__input_i10", false);
                	__InitMsgs(value_groups, 2, "value__output_o00", false);
                	__InitMsgs(value_groups, 3, "value__output_o10", false);
                	__InitMsgs(value_groups, 4, "value__polarity_inversion_p00", false);
                	__InitMsgs(value_groups, 5, "value__polarity_inversion_p10", false);
                	__InitMsgs(value_groups, 6, "value__configuration_c00", false);
                	__InitMsgs(value_groups, 7, "value__configuration_c10", false);
                	// Only the transmit messages are given default data, and nothing is sent here.
                	// Fields of a group that are never set keep these defaults in the transmit
                	// message that writes send.
                	foreach (DorlenexMasterMessageTx msg in m_msgs_tx) msg.SetDefaultData();
                }

                 /// <summary>
                 /// Chooses between sending a group now and deferring it. In deferred mode,
                 /// repeated writes to one group set the same flag, so a later Flush sends that
                 /// group once.
                 /// </summary>
                 private void __TransferDataTx(int idx)
                 {
                	// Example: with AutoFlush false, setting OutputO00 and then OutputO05 both
                	// change m_msgs_tx[2] and set m_tx_flush_needed[2]. Flush then performs a
                	// single transfer for group 2.
                	if (m_tx_auto_flush)
                	   m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                	else
                	   m_tx_flush_needed[idx] = true;
                 }

                 /// <summary>
                 /// A read always goes to the bus first, so the value comes from the latest
                 /// transfer and never from a cached copy. The id selects one field within the
                 /// group message.
                 /// </summary>
                 private uint __GetValueUInt(int idx, string id)
	             {
	                m_dorlenex_master.TransferData(m_msgs_rx[idx]);
	                return m_msgs_rx[idx].get_DataAsUInt(id);
	             }
	             
	             /// <summary>
	             /// The enum value reaches here as a byte widened to uint. Only the transmit
	             /// message is changed, never the receive message of the same group.
	             /// </summary>
	             private void __SetValueUInt(int idx, string id, uint value)
	             {
	                // The field is stored before __TransferDataTx runs, so an immediate transfer
	                // or a later Flush sends the updated value.
	                m_msgs_tx[idx].set_DataAsUInt(id, value);
	                __TransferDataTx(idx);
	             }
			#endregion
			
       		// Interface
       			#region Methods Public
					public void Flush()
					{
						// The groups are checked in index order, from 0 to 7, so pending output
						// data in groups 2 and 3 goes out before pending configuration data in
						// groups 6 and 7.
						for (int i = 0; i < m_tx_flush_needed.Length; i++)
						{
							if (m_tx_flush_needed[i])
							{
								m_dorlenex_master.TransferData(m_msgs_tx[i]);
			                	// The flag is cleared only after the transfer returns. If
			                	// TransferData throws, this group and every later one stay
			                	// pending, and a later Flush can send them again.
			                	m_tx_flush_needed[i] = false;
			                }
                 		}
                 	}
                 	
					/// <summary>
					/// Switches between immediate and deferred writes. Turning auto-flush off sends
					/// nothing.
					/// </summary>
					public bool AutoFlush
					{
						get { return m_tx_auto_flush; } 
						set 
						{
							m_tx_auto_flush = value; 
							// Turning auto-flush on first sends every group written while it was
							// off, so no pending write is left behind once immediate mode resumes.
							if (m_tx_auto_flush) Flush();
						}
					}
				#endregion
    }
}
