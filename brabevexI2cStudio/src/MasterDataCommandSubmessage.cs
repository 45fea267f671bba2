/*
 * Holds the settings of one transfer: target address, direction, byte count, transmit data and an
 * optional source file with its format flags, all kept in the ConfigurationStorage Values table.
 * Setters store a changed value and raise ConfigurationChanged, while NumOfBytes raises it on
 * every assignment. Setting Data stores a copy and sets NumOfBytes to the new length, which raises
 * the event.
 */
using System;
using System.Collections.Generic;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    [Serializable]
    public class MasterDataCommandSubmessage : ConfigurationStorage
    {
        #region Constants

        private const string I2C_ADDRESS = "I2cAddress";
        private const string NUM_OF_BYTES = "NumberOfBytes";
        private const string TX_DATA_LIST = "TxDataList";
        private const string IS_RX_MESSAGE = "IsRxMessage";
        private const string FILE_NAME = "FileName";
        private const string IS_BINARY_FILE = "IsBinaryFile";
        private const string IS_ASCII_HEX_FILE = "IsAsciiHexFile";
        private const string IS_INTEL_HEX_FILE = "IsIntelHexFile";

        #endregion

        #region Events

        public event EventHandler ConfigurationChanged;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores no values, so every property falls back to its getter default: a new I2cAddress,
        /// transmit direction, empty data and a byte count of 0 rather than 1.
        /// </summary>
        public MasterDataCommandSubmessage()
            : base("MasterDataCommandSubmessage", new Version(1, 0))
        {
        }

        /// <summary>
        /// The direction is fixed here because IsRxMessage has no setter; starts with empty data,
        /// one byte to transfer, no file name and no file format selected.
        /// </summary>
        public MasterDataCommandSubmessage(bool rx, I2cAddress i2c_address)
            : base("MasterDataCommandSubmessage", new Version(1, 0))
        {
            Values[FILE_NAME] = string.Empty;
            Values[I2C_ADDRESS] = i2c_address;
            Values[IS_RX_MESSAGE] = rx;
            Values[TX_DATA_LIST] = new TxDataList();
            Values[NUM_OF_BYTES] = (uint)1;
            Values[IS_ASCII_HEX_FILE] = false;
            Values[IS_BINARY_FILE] = false;
            Values[IS_INTEL_HEX_FILE] = false;
        }

        /// <summary>
        /// Deserialization constructor; all settings come back through the base class.
        /// </summary>
        protected MasterDataCommandSubmessage(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
        #endregion

        #region SubmessageCommand members

        /// <summary>
        /// Compares through the Address getter, so an unset address is compared as a new
        /// I2cAddress.
        /// </summary>
        public I2cAddress Address
        {
            get
            {
                return GetValueWithDefault(I2C_ADDRESS, new I2cAddress());
            }
            set
            {
                if (!this.Address.Equals(value))
                {
                    Values[I2C_ADDRESS] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Byte list with value equality, so the Data setter can skip unchanged data.
        /// </summary>
        [Serializable]
        public class TxDataList : List<byte>, ICloneable, IEquatable<TxDataList>
        {
            public TxDataList()
            {
            }

            /// <summary>
            /// Copies the bytes of byte_list in order into the new list.
            /// </summary>
            public TxDataList(List<byte> byte_list)
            {
                foreach (byte current in byte_list)
                {
                    this.Add(current);
                }
            }

            public object Clone()
            {
                TxDataList new_list = new TxDataList();
                foreach (byte current in this)
                {
                    new_list.Add(current);
                }
                return new_list;
            }

            /// <summary>
            /// Equal only when other is non-null, has the same length and matches byte for byte.
            /// </summary>
            public bool Equals(TxDataList other)
            {
                if (other == null) return false;

                if (this.Count != other.Count) return false;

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
                return this.Equals(obj as TxDataList);
            }
            /// <summary>
            /// XOR of the byte hashes: equal lists hash equally, while {1,2} and {2,1} both give 3.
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
        /// The setter copies value into a TxDataList. If it differs from the stored data, it is
        /// stored and NumOfBytes is set to its length, and that setter raises the single
        /// ConfigurationChanged. Example: assigning [0x10, 0x20] to empty data sets NumOfBytes to
        /// 2.
        /// </summary>
        public List<byte> Data
        {
            get
            {
                return GetValueWithDefault(TX_DATA_LIST, new TxDataList());
            }
            set
            {
                TxDataList new_data = new TxDataList(value);
                if (!this.Data.Equals(new_data))
                {
                    Values[TX_DATA_LIST] = new_data;
                    NumOfBytes = (uint)new_data.Count;
                }
            }
        }

        public string FileName
        {
            get
            {
                return GetValueWithDefault(FILE_NAME, string.Empty);
            }
            set
            {
                // Null is stored as an empty string, so FileName never reads null and null and an
                // empty name count as equal.
                if (value == null)
                {
                    value = string.Empty;
                }
                if (!this.GetValueWithDefault(FILE_NAME, string.Empty).Equals(value))
                {
                    Values[FILE_NAME] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// The three flags are independent, so more than one can be true. The first one set wins,
        /// in the order ASCII hex, binary, Intel hex; none set gives UNDEFINED. With binary and
        /// Intel hex both set, the result is BINARY.
        /// </summary>
        public EFileType FileType
        {
            get
            {
                if (GetValueWithDefault(IS_ASCII_HEX_FILE, false))
                {
                    return EFileType.HEXADECIMAL;
                }
                if (GetValueWithDefault(IS_BINARY_FILE, false))
                {
                    return EFileType.BINARY;
                }
                if (GetValueWithDefault(IS_INTEL_HEX_FILE, false))
                {
                    return EFileType.INTEL_HEX;
                }
                return EFileType.UNDEFINED;
            }
        }

        public bool IsAsciiHexFile
        {
            get
            {
                return GetValueWithDefault(IS_ASCII_HEX_FILE, false);
            }
            set
            {
                if (GetValueWithDefault(IS_ASCII_HEX_FILE, false) != value)
                {
                    Values[IS_ASCII_HEX_FILE] = value;
                    OnConfigurationChanged();
                }
            }
        }

        public bool IsBinaryFile
        {
            get
            {
                return GetValueWithDefault(IS_BINARY_FILE, false);
            }
            set
            {
                if (GetValueWithDefault(IS_BINARY_FILE, false) != value)
                {
                    Values[IS_BINARY_FILE] = value;
                    OnConfigurationChanged();
                }
            }
        }

        public bool IsIntelHexFile
        {
            get
            {
                return GetValueWithDefault(IS_INTEL_HEX_FILE, false);
            }
            set
            {
                if (GetValueWithDefault(IS_INTEL_HEX_FILE, false) != value)
                {
                    Values[IS_INTEL_HEX_FILE] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Read-only; the direction comes only from the constructor.
        /// </summary>
        public bool IsRxMessage
        {
            get
            {
                return GetValueWithDefault(IS_RX_MESSAGE, false);
            }
        }

        /// <summary>
        /// Always the opposite of IsRxMessage, so a command with no stored flag reads as transmit.
        /// </summary>
        public bool IsTxMessage
        {
            get
            {
                return !GetValueWithDefault(IS_RX_MESSAGE, false);
            }
        }

        /// <summary>
        /// No equality check: every assignment stores the value and raises ConfigurationChanged,
        /// even when it is unchanged. The getter defaults to 0 when nothing is stored.
        /// </summary>
        public uint NumOfBytes
        {
            get
            {
                return GetValueWithDefault(NUM_OF_BYTES, (uint)0);
            }
            set
            {
                Values[NUM_OF_BYTES] = value;
                OnConfigurationChanged();
            }
        }

        #endregion
    }
}
