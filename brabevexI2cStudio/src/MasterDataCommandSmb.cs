/*
 * Holds one SMBus master command: message type, target address, command code, PEC and RX flags,
 * and data for byte, word, 32-bit, 64-bit and block payloads. Each setting is kept in the
 * ConfigurationStorage Values table under a string key. Setters store a value only when it differs
 * and then raise ConfigurationChanged; Enabled also raises EnabledChanged, while Name raises
 * NameChanged alone. CreateMasterCommand reads the stored type descriptor and builds the matching
 * SmbMasterMessage object from the settings that type uses. The nested DataArrayList gives the
 * block payload element-wise equality, so DataArray can detect real changes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// SetParentElement only records the parent and UpdateHardware does nothing, since no setting
    /// here depends on the hardware.
    /// </summary>
    [Serializable]
    public class MasterDataCommandSmb : ConfigurationStorage, ISerializable, IDeserializationCallback, IMasterDataCommand, IMasterDocumentElement, ICloneable
    {
        #region Constants

        /// <summary>
        /// Keys into the Values table; each getter and its setter must use the same key.
        /// </summary>
        private const string ADDRESS = "Address";
        private const string BYTE_DATA = "ByteData";
        private const string COMMAND_CODE = "CommandCode";
        private const string COMMAND_DESCRIPTION = "CommandDescription";
        private const string DATA_ARRAY = "DataArray";
        private const string ENABLED = "Enabled";
        private const string I2C_ADDRESS = "I2cAddress";
        private const string PEC = "PEC";
        private const string RX = "RX";
        private const string TYPE_DESCRIPTOR = "TypeDescriptor";
        private const string WORD_DATA = "WordData";
        private const string DATA_32 = "Data32";
        private const string DATA_64 = "Data64";

        #endregion

        #region Private fields

        /// <summary>
        /// Owning folder, null until SetParentElement; RootFolder is resolved through it.
        /// </summary>
        private MasterDataFolder m_parent_folder;

        #endregion

        #region Events

        public event EventHandler ConfigurationChanged;
        public event EventHandler EnabledChanged;
        public event EventHandler NameChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Gives every setting a typed default: the first known message type (descriptor 0), zero
        /// data values, both flags false and a block payload of one zero byte. Passes the type name
        /// and version 1.1 to the base.
        /// </summary>
        public MasterDataCommandSmb()
            : base("MasterDataCommandSmb", new Version(1, 1))
        {
            Values[ADDRESS] = new I2cAddress();
            Values[COMMAND_DESCRIPTION] = string.Empty;
            Values[COMMAND_CODE] = (byte)0;
            Values[I2C_ADDRESS] = new I2cAddress();
            Values[PEC] = false;
            Values[RX] = false;
            // Only the descriptor's TypeId string is stored; TypeDescriptor looks the descriptor
            // up again on every read.
            Values[TYPE_DESCRIPTOR] = SmbMessageTypeDescriptor.GetDescriptor(0).TypeId;
            Values[WORD_DATA] = (ushort)0;
            Values[BYTE_DATA] = (byte)0;
            Values[DATA_32] = (uint)0;
            Values[DATA_64] = (ulong)0;
            DataArrayList tmp_list = new DataArrayList();
            tmp_list.Add(0);
            Values[DATA_ARRAY] = tmp_list;
            Values[ENABLED] = false;

            // parent node
            m_parent_folder = null;
        }

        /// <summary>
        /// Deserialization constructor; settings come from the base class, and the parent stays
        /// null until SetParentElement.
        /// </summary>
        protected MasterDataCommandSmb(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

        #region Methods

        private void OnConfigurationChanged()
        {
            if (this.ConfigurationChanged != null)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both this and OnNameChanged pass null rather than EventArgs.Empty as the event argument.
        /// </summary>
        private void OnEnabledChanged()
        {
            if (EnabledChanged != null)
                EnabledChanged(this, null);
        }

        private void OnNameChanged()
        {
            if (NameChanged != null)
                NameChanged(this, null);
        }

        #endregion

        #region IMasterDataCommand members

        public bool IsExecutable
        {
            get
            {
                return this.Enabled;
            }
        }

        /// <summary>
        /// A real change raises ConfigurationChanged first, then EnabledChanged; assigning the
        /// current value raises nothing.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return GetValueWithDefault(ENABLED, false);
            }
            set
            {
                if (this.GetValueWithDefault(ENABLED, false) != value)
                {
                    Values[ENABLED] = value;
                    OnConfigurationChanged();
                    OnEnabledChanged();
                }
            }
        }

        /// <summary>
        /// SMB commands read no input files, so callers get null, not an empty array.
        /// </summary>
        public InputFileEntry[] InputFiles
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// A name change raises only NameChanged, so it does not count as a configuration change.
        /// </summary>
        public string Name
        {
            get
            {
                return GetValueWithDefault(COMMAND_DESCRIPTION, string.Empty);
            }
            set
            {
                if (this.GetValueWithDefault(COMMAND_DESCRIPTION, string.Empty) != value)
                {
                    Values[COMMAND_DESCRIPTION] = value;
                    OnNameChanged();
                }
            }
        }

        #endregion

        #region IMasterDataCommand for SMB messages

        #region unique for smb

        /// <summary>
        /// The getter resolves the stored TypeId through GetDescriptorById each time. The setter
        /// compares descriptors with != and, only on a change, stores value.TypeId and raises
        /// ConfigurationChanged.
        /// </summary>
        public SmbMessageTypeDescriptor TypeDescriptor
        {
            get
            {
                return SmbMessageTypeDescriptor.GetDescriptorById(GetValueWithDefault(TYPE_DESCRIPTOR, string.Empty));
            }
            set
            {
                if (SmbMessageTypeDescriptor.GetDescriptorById(GetValueWithDefault(TYPE_DESCRIPTOR, string.Empty)) != value)
                {
                    Values[TYPE_DESCRIPTOR] = value.TypeId;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Payload for Send Byte and Write Byte; as with the other scalar settings, only a changed
        /// value is stored and announced.
        /// </summary>
        public byte ByteData
        {
            get
            {
                return GetValueWithDefault<byte>(BYTE_DATA, 0);
            }
            set
            {
                if (GetValueWithDefault(BYTE_DATA, (byte)0) != value)
                {
                    Values[BYTE_DATA] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Payload for Write Word and Process Call.
        /// </summary>
        public ushort WordData
        {
            get
            {
                return GetValueWithDefault(WORD_DATA, (ushort)0);
            }
            set
            {
                if (GetValueWithDefault(WORD_DATA, (ushort)0) != value)
                {
                    Values[WORD_DATA] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Payload for Write 32.
        /// </summary>
        public uint Data32
        {
            get
            {
                return GetValueWithDefault(DATA_32, (uint)0);
            }
            set
            {
                if (GetValueWithDefault(DATA_32, (uint)0) != value)
                {
                    Values[DATA_32] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Payload for Write 64.
        /// </summary>
        public ulong Data64
        {
            get
            {
                return GetValueWithDefault(DATA_64, (ulong)0);
            }
            set
            {
                if (GetValueWithDefault(DATA_64, (ulong)0) != value)
                {
                    Values[DATA_64] = value;
                    OnConfigurationChanged();
                }
            }
        }



        /// <summary>
        /// Byte list with value equality and copying, used as the stored form of DataArray.
        /// </summary>
        [Serializable]
        public class DataArrayList : List<byte>, ICloneable, IEquatable<DataArrayList>
        {
            public DataArrayList()
            {

            }

            /// <summary>
            /// Copies the bytes of byte_list in order, so the new list does not share storage with
            /// the argument.
            /// </summary>
            public DataArrayList(List<byte> byte_list)
            {
                for (int i = 0; i < byte_list.Count; i++)
                {
                    this.Add(byte_list[i]);
                }
            }

            public object Clone()
            {
                DataArrayList obj = new DataArrayList();
                for (int i = 0; i < this.Count; i++)
                {
                    obj.Add(this[i]);
                }
                return obj;
            }

            /// <summary>
            /// Equal only when other is non-null, has the same length and holds the same byte at
            /// every index.
            /// </summary>
            public bool Equals(DataArrayList other)
            {
                if (other == null)
                    return false;

                if (this.Count != other.Count)
                    return false;

                for (int i = 0; i < this.Count; i++)
                {
                    if (this[i] != other[i])
                    {
                        return false;
                    }
                }
                return true;
            }

            public override bool Equals(object obj)
            {
                return this.Equals(obj as DataArrayList);
            }

            /// <summary>
            /// XORs the byte hashes: equal lists hash equally and an empty list gives 0. Reordered
            /// bytes also collide, for example {1,2} and {2,1} both give 3.
            /// </summary>
            public override int GetHashCode()
            {
                int hash = 0;
                for (int i = 0; i < this.Count; i++)
                {
                    hash = hash ^ this[i].GetHashCode();
                }
                return hash;
            }



        }
        


        /// <summary>
        /// Payload for the block message types; the getter returns the stored DataArrayList typed
        /// as List&lt;byte&gt;.
        /// </summary>
        public List<byte> DataArray
        {
            get
            {
                return GetValueWithDefault(DATA_ARRAY, new DataArrayList());
            }
            set
            {
                // A null value resets the payload to an empty list without raising
                // ConfigurationChanged.
                if (value == null)
                {
                    Values[DATA_ARRAY] = new DataArrayList();
                    return;
                }

                // Copies the incoming list, so later edits to the caller's list leave the stored
                // payload alone. A length change replaces the payload and raises one event.
                // Otherwise the loop replaces it at the first differing byte, so [1,2] to [1,3]
                // raises one event and equal contents change nothing.
                DataArrayList new_value = new DataArrayList(value);
                DataArrayList current_value = GetValueWithDefault(DATA_ARRAY, new DataArrayList());

                if (new_value.Count != current_value.Count)
                {
                    Values[DATA_ARRAY] = new_value;
                    OnConfigurationChanged();
                    return;
                }

                // no different values --> no changes
                for (int i = 0; i < new_value.Count; i++)
                {
                    if (new_value[i] != current_value[i])
                    {
                        Values[DATA_ARRAY] = new_value;
                        OnConfigurationChanged();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Used only by Quick Command, where CreateMasterCommand passes its inverse.
        /// </summary>
        public bool RxBit
        {
            get
            {
                return GetValueWithDefault(RX, false);
            }
            set
            {
                if (GetValueWithDefault(RX, false) != value)
                {
                    Values[RX] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Passed to every message type except Quick Command.
        /// </summary>
        public bool Pec
        {
            get
            {
                return GetValueWithDefault(PEC, false);
            }
            set
            {
                if (GetValueWithDefault(PEC, false) != value)
                {
                    Values[PEC] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Sent with every type except Quick Command, Send Byte and Receive Byte.
        /// </summary>
        public byte CommandCode
        {
            get
            {
                return GetValueWithDefault(COMMAND_CODE, (byte)0);
            }
            set
            {
                if (GetValueWithDefault(COMMAND_CODE, (byte)0) != value)
                {
                    Values[COMMAND_CODE] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// The setter compares with I2cAddress.Equals, so assigning an equal address raises no
        /// event.
        /// </summary>
        public I2cAddress Address
        {
            get
            {
                return GetValueWithDefault(ADDRESS, new I2cAddress());
            }
            set
            {
                if (!GetValueWithDefault(ADDRESS, new I2cAddress()).Equals(value))
                {

                    Values[ADDRESS] = value;
                    OnConfigurationChanged();
                }
            }
        }

        #endregion

        #region Common interface

        public string MessageTypeName
        {
            get
            {
                return "SMB";
            }
        }

        public MasterDataFolder ParentFolder
        {
            get
            {
                return m_parent_folder;
            }
        }

        /// <summary>
        /// Delegates to the parent folder's RootFolder; returns null when there is no parent.
        /// </summary>
        public MasterDataFolder RootFolder
        {
            get
            {
                if (this.ParentFolder != null)
                {
                    return ParentFolder.RootFolder;
                }
                return null;
            }
        }

        /// <summary>
        /// Only records the parent; this command has nothing to size from the parent's hardware.
        /// </summary>
        public void SetParentElement(MasterDataFolder element)
        {
            this.m_parent_folder = element;
        }


        /// <summary>
        /// Tests the stored type against each known type name in turn and builds the matching
        /// message from the settings that type needs; inputfiles is not used. A type matching none
        /// of the names returns null, so callers must handle that result.
        /// </summary>
        public object CreateMasterCommand(List<InputFileEntry> inputfiles)
        {

            if (TypeDescriptor.CompareType("Quick Command"))
            {
                // Quick Command gets the inverse of RxBit, so RxBit false passes true.
                return new SmbMasterMessageQuickCommand(Address, !RxBit);
            }

            else if (TypeDescriptor.CompareType("Send Byte"))
            {
                return new SmbMasterMessageSendByte(Address, ByteData, Pec);
            }

            else if (TypeDescriptor.CompareType("Receive Byte"))
            {
                return new SmbMasterMessageReceiveByte(Address, Pec);
            }

            else if (TypeDescriptor.CompareType("Write Byte"))
            {
                return new SmbMasterMessageWriteByte(Address, CommandCode, ByteData, Pec);
            }

            else if (TypeDescriptor.CompareType("Read Byte"))
            {
                return new SmbMasterMessageReadByte(Address, CommandCode, Pec);
            }

            else if (TypeDescriptor.CompareType("Write Word"))
            {
                return new SmbMasterMessageWriteWord(Address, CommandCode, WordData, Pec);
            }

            else if (TypeDescriptor.CompareType("Read Word"))
            {
                return new SmbMasterMessageReadWord(Address, CommandCode, Pec);
            }

            else if (TypeDescriptor.CompareType("Write 32"))
            {
                return new SmbMasterMessageWrite32(Address, CommandCode, Data32, Pec);
            }

            else if (TypeDescriptor.CompareType("Read 32"))
            {
                return new SmbMasterMessageRead32(Address, CommandCode, Pec);
            }

            else if (TypeDescriptor.CompareType("Write 64"))
            {
                return new SmbMasterMessageWrite64(Address, CommandCode, Data64, Pec);
            }

            else if (TypeDescriptor.CompareType("Read 64"))
            {
                return new SmbMasterMessageRead64(Address, CommandCode, Pec);
            }

            else if (TypeDescriptor.CompareType("Process Call"))
            {
                return new SmbMasterMessageCmdProcessCall(Address, CommandCode, WordData, Pec);
            }

            else if (TypeDescriptor.CompareType("Block Write"))
            {
                // ToArray takes a snapshot of DataArray, so later payload edits do not reach the
                // array handed to this message.
                ArrayListByte data_list = new ArrayListByte();

                data_list.ByteArray = this.DataArray.ToArray();
                return new SmbMasterMessageBlockWrite(Address, CommandCode, data_list, Pec);
            }

            else if (TypeDescriptor.CompareType("Block Read"))
            {
                return new SmbMasterMessageBlockRead(Address, CommandCode, Pec);
            }

            else if (TypeDescriptor.CompareType("Block Write - Block Read Process Call"))
            {
                ArrayListByte data_list = new ArrayListByte();

                data_list.ByteArray = this.DataArray.ToArray();
                return new SmbMasterMessageBlockWriteRead(Address, CommandCode, data_list, Pec);
            }
            else return null;
        }

        /// <summary>
        /// No setting depends on hardware details, so a hardware change leaves this command as it
        /// is.
        /// </summary>
        public void UpdateHardware(HardwareInfo hardware_info)
        {
        }
        #endregion
    }
    #endregion

}
