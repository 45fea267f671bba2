/*----------------------------------------------------------------------------
  Template Name      : CodeTemplatesCSharp.tpl

  Description        : Implements the class representing PCA6408A.

  Version Control    : $Revision: 2.14 $
                       $Date: 2021/11/11 $

  Fileformat Version : 2.14

  Warning            : This is a code generated file, manual changes of this
                       file are not recommended!
----------------------------------------------------------------------------*/
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.Dorlenex.OBSARIASemiconductors
{
    /// <summary>
    /// Port expander driver reached through a DorlenexMaster, with four messages. Message 0 holds
    /// the input pins, 1 the output pins, 2 the polarity inversion and 3 the pin configuration,
    /// with one property per pin field in each.
    /// </summary>
    public class Pca6408a
    {
        #region Enumerations
        /// <summary>
        /// The values 0x00 and 0x01 are written as the raw field value for each pin's inversion
        /// setting.
        /// </summary>
        public enum TypeInversion : byte
        {
            NotInverted = 0x00,
            Inverted = 0x01
        }

        /// <summary>
        /// The setter writes 0x00 for Output and 0x01 for Input into the pin's configuration field.
        /// </summary>
        public enum TypeConfiguration : byte
        {
            Output = 0x00,
            Input = 0x01
        }

        #endregion Enumerations
        #region Constructors

        public Pca6408a(Board board,
                        I2cAddress i2c_addr,
                        String dorlenex_directory)
        {
            // Create the DORLENEX map
            m_dorlenex_map = new DorlenexMap();
            // Add the directory path containing the Meta-DORLENEX file to the DORLENEX maps directories member
            m_dorlenex_map.DorlenexDirectories.Add(dorlenex_directory);
            // This sets the appropiate i2c_addr / dorlenex_file pair in the DORLENEX map
            m_dorlenex_map.SetDorlenexFile(i2c_addr, "pca6408a.dorlenex");
            // Create the IIC-Processor instance by using the board object and the DorlenexMap
            m_dorlenex_master = new DorlenexMaster(board, m_dorlenex_map);
            // Use the property to specify for what address to work with
            m_i2c_addr = i2c_addr;
            // Initialize general helper members and the field value members
            m_tx_auto_flush = true;
            __Init();
        }

        #endregion
        #region Field value members

        /// <summary>
        /// Each of the eight input properties does its own transfer of message 0, so reading all
        /// pins takes eight bus reads and the values need not come from the same moment.
        /// </summary>
        public Byte InputI7
        {
            get
            {
                // The Byte cast keeps the low 8 bits of the field value returned by the receive
                // message.
                return (Byte)__GetValueUInt(0, "value__input_i7");
            }
        }

        public Byte InputI6
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i6");
            }
        }

        public Byte InputI5
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i5");
            }
        }

        public Byte InputI4
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i4");
            }
        }

        public Byte InputI3
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i3");
            }
        }

        public Byte InputI2
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i2");
            }
        }

        public Byte InputI1
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i1");
            }
        }

        /// <summary>
        /// Like the other inputs this is read-only, so message 0 is never written, although __Init
        /// still sets defaults on its transmit message.
        /// </summary>
        public Byte InputI0
        {
            get
            {
                return (Byte)__GetValueUInt(0, "value__input_i0");
            }
        }
        /// <summary>
        /// The output properties read through message 1's receive copy and write through its
        /// separate transmit copy.
        /// </summary>
        public Byte OutputO7
        {
            get
            {
                // Returns what the chip reports for the field, not a value set on this object and
                // still waiting for Flush.
                return (Byte)__GetValueUInt(1, "value__output_o7");
            }
            set
            {
                // The Byte widens to UInt32 unchanged. With AutoFlush on, each pin set writes all
                // of message 1, taking the other seven pins from this object's transmit copy
                // rather than from the chip.
                __SetValueUInt(1, "value__output_o7", value);
            }
        }
        /// <summary>
        /// To change several outputs in one transfer, turn AutoFlush off, set them, then call Flush
        /// or turn AutoFlush back on.
        /// </summary>
        public Byte OutputO6
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o6");
            }
            set
            {
                __SetValueUInt(1, "value__output_o6", value);
            }
        }
        public Byte OutputO5
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o5");
            }
            set
            {
                __SetValueUInt(1, "value__output_o5", value);
            }
        }
        public Byte OutputO4
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o4");
            }
            set
            {
                __SetValueUInt(1, "value__output_o4", value);
            }
        }
        public Byte OutputO3
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o3");
            }
            set
            {
                __SetValueUInt(1, "value__output_o3", value);
            }
        }
        public Byte OutputO2
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o2");
            }
            set
            {
                __SetValueUInt(1, "value__output_o2", value);
            }
        }
        public Byte OutputO1
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o1");
            }
            set
            {
                __SetValueUInt(1, "value__output_o1", value);
            }
        }
        /// <summary>
        /// This is the last of the eight output fields in message 1; all eight share one pending
        /// flag, so mixed sets before Flush produce a single write.
        /// </summary>
        public Byte OutputO0
        {
            get
            {
                return (Byte)__GetValueUInt(1, "value__output_o0");
            }
            set
            {
                __SetValueUInt(1, "value__output_o0", value);
            }
        }
        /// <summary>
        /// The polarity properties share message 2. A get casts the raw field to TypeInversion, and
        /// an unnamed value does not throw.
        /// </summary>
        public TypeInversion PolarityInversionN7
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n7");
            }
            set
            {
                // The enum goes out as its byte value, 0x00 or 0x01, and the rest of message 2
                // comes from this object's transmit copy.
                __SetValueUInt(2, "value__polarity_inversion_n7", (byte)value);
            }
        }
        public TypeInversion PolarityInversionN6
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n6");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n6", (byte)value);
            }
        }
        public TypeInversion PolarityInversionN5
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n5");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n5", (byte)value);
            }
        }
        public TypeInversion PolarityInversionN4
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n4");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n4", (byte)value);
            }
        }
        public TypeInversion PolarityInversionN3
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n3");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n3", (byte)value);
            }
        }
        public TypeInversion PolarityInversionN2
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n2");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n2", (byte)value);
            }
        }
        public TypeInversion PolarityInversionN1
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n1");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n1", (byte)value);
            }
        }
        /// <summary>
        /// This is the last of the eight polarity fields; each get is a separate bus read of
        /// message 2.
        /// </summary>
        public TypeInversion PolarityInversionN0
        {
            get
            {
                return (TypeInversion)__GetValueUInt(2, "value__polarity_inversion_n0");
            }
            set
            {
                __SetValueUInt(2, "value__polarity_inversion_n0", (byte)value);
            }
        }
        /// <summary>
        /// The configuration properties share message 3, with the same read and write paths as the
        /// other messages.
        /// </summary>
        public TypeConfiguration ConfigurationC7
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c7");
            }
            set
            {
                // With AutoFlush off, this only marks slot 3; the chip keeps its previous setting
                // until Flush.
                __SetValueUInt(3, "value__configuration_c7", (byte)value);
            }
        }
        public TypeConfiguration ConfigurationC6
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c6");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c6", (byte)value);
            }
        }
        public TypeConfiguration ConfigurationC5
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c5");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c5", (byte)value);
            }
        }
        public TypeConfiguration ConfigurationC4
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c4");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c4", (byte)value);
            }
        }
        public TypeConfiguration ConfigurationC3
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c3");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c3", (byte)value);
            }
        }
        public TypeConfiguration ConfigurationC2
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c2");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c2", (byte)value);
            }
        }
        public TypeConfiguration ConfigurationC1
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c1");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c1", (byte)value);
            }
        }
        /// <summary>
        /// This is the last configuration field; setting all eight with AutoFlush on makes eight
        /// writes of message 3.
        /// </summary>
        public TypeConfiguration ConfigurationC0
        {
            get
            {
                return (TypeConfiguration)__GetValueUInt(3, "value__configuration_c0");
            }
            set
            {
                __SetValueUInt(3, "value__configuration_c0", (byte)value);
            }
        }

        #endregion Field value members
        #region Private helper
        /// <summary>
        /// Resolves the id to a value group index and throws when it is missing. It then builds the
        /// slot's transmit message and either a separate receive message or, with process_call
        /// true, a shared one.
        /// </summary>
        private void __InitMsgs(DorlenexMaster.ValueGroups value_groups,
                                Int32 idx,
                                String id,
                                bool process_call)
        {
            Int32 index = value_groups.FindIndexById(id);
            if (index == -1)
            {
                throw new Exception("This class has been created using an other version of the DORLENEX file.");
            }
            // The transmit message covers the whole value group, which is why writing one pin also
            // sends the other pins in the same message.
            m_msgs_tx[idx] = new DorlenexMasterMessageTx(m_i2c_addr, value_groups[index]);
            if (process_call == false)
            {
                m_msgs_rx[idx] = new DorlenexMasterMessageRx(m_i2c_addr, value_groups[index]);
            }
            else
            {
                m_msgs_rx[idx] = m_msgs_tx[idx];
            }
        }
        /// <summary>
        /// The four slots must match the four __InitMsgs calls, because the loop below dereferences
        /// every transmit entry.
        /// </summary>
        private void __Init()
        {
            DorlenexMaster.ValueGroups value_groups = m_dorlenex_master.GetValueGroups(m_i2c_addr);
            m_msgs_tx = new DorlenexMasterMessageTx[4];
            m_msgs_rx = new DorlenexMasterMessage[4];
            m_tx_flush_needed = new bool[4];

            // Each message is found by the id of its bit-7 field; the other seven properties read
            // and write their own ids through that same message.
            __InitMsgs(value_groups, 0, "value__input_i7", false);
            __InitMsgs(value_groups, 1, "value__output_o7", false);
            __InitMsgs(value_groups, 2, "value__polarity_inversion_n7", false);
            __InitMsgs(value_groups, 3, "value__configuration_c7", false);

            // These defaults are what goes out for pins that were never set when any field of the
            // same message is written.
            foreach (DorlenexMasterMessageTx msg in m_msgs_tx)
            {
                msg.SetDefaultData();
            }
        }
        /// <summary>
        /// Either transfers the message now or, with AutoFlush off, marks it for Flush; marking
        /// twice still means one transfer.
        /// </summary>
        private void __TransferDataTx(Int32 idx)
        {
            if (m_tx_auto_flush == true)
            {
                m_dorlenex_master.TransferData(m_msgs_tx[idx]);
            }
            else
            {
                m_tx_flush_needed[idx] = true;
            }
        }
        /// <summary>
        /// This always does a bus read first, regardless of AutoFlush and of pending writes.
        /// </summary>
        private UInt32 __GetValueUInt(Int32 idx, String id)
        {
            m_dorlenex_master.TransferData(m_msgs_rx[idx]);
            return m_msgs_rx[idx].get_DataAsUInt(id);
        }
        /// <summary>
        /// Stores the field in the transmit copy and hands off to __TransferDataTx, which decides
        /// between sending now and deferring.
        /// </summary>
        private void __SetValueUInt(Int32 idx, String id, UInt32 value)
        {
            m_msgs_tx[idx].set_DataAsUInt(id, value);
            __TransferDataTx(idx);
        }

        #endregion Private helper
        #region Public helper (Flushing TX messages, AutoFlush)

        /// <summary>
        /// Sends marked messages from slot 0 to 3 in that order. A flag is cleared only once its
        /// transfer returns, so a throw leaves that slot and later ones pending.
        /// </summary>
        public void Flush()
        {
            Int32 idx;
            for (idx = 0; idx < m_tx_flush_needed.Length; idx++)
            {
                if (m_tx_flush_needed[idx] == true)
                {
                    m_dorlenex_master.TransferData(m_msgs_tx[idx]);
                    m_tx_flush_needed[idx] = false;
                }
            }
        }
        /// <summary>
        /// Starts as true from the constructor. Setting it to true flushes pending writes, while
        /// setting it to false only defers later ones.
        /// </summary>
        public Boolean AutoFlush
        {
            get
            {
                return m_tx_auto_flush;
            }
            set
            {
                m_tx_auto_flush = value;
                if (m_tx_auto_flush == true)
                {
                    Flush();
                }
            }
        }

        #endregion Public helper

        #region Object data
        private DorlenexMap m_dorlenex_map;
        private DorlenexMaster m_dorlenex_master;
        private I2cAddress m_i2c_addr;
        private DorlenexMasterMessageTx[] m_msgs_tx;
        /// <summary>
        /// Declared with the base message type so that a slot can hold either a receive message or
        /// the shared transmit message.
        /// </summary>
        private DorlenexMasterMessage[] m_msgs_rx;
        private Boolean m_tx_auto_flush;
        /// <summary>
        /// Has four flags, one per message slot, and they stay false while AutoFlush is on.
        /// </summary>
        private Boolean[] m_tx_flush_needed;
        #endregion Object data;

    }//class
} //namespace brabevex.Dorlenex.OBSARIASemiconductors
