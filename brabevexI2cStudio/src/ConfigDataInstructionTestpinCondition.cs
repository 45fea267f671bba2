/*
 * Holds a conditional-wait command that keeps three parallel lists in the ConfigurationStorage
 * Values table, each with one entry per input test pin: a wanted bit state, a timeout-enabled flag
 * and a timeout in seconds. The lists are sized from the parent folder's HardwareInfo.TestpinsIn
 * when the parent is set. UpdateHardware resizes them when the hardware changes, and SetTestpinIn
 * grows them on demand. CreateMasterCommand passes the bit states, the flags and the timeouts
 * converted to milliseconds to a TestpinWaitInstruction. Setters store a value only when it
 * differs and then raise ConfigurationChanged; BitStateList, BooleanList and DecimalList supply
 * the element-wise equality those checks use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The three per-pin lists are grown and shrunk together, and code that indexes them in step
	/// relies on their counts matching.
	/// </summary>
	[Serializable]
	public class MasterDataCommandTestpinCondition : ConfigurationStorage, IMasterDataCommand, ISerializable, IMasterDocumentElement, ICloneable
    {
        #region Constants

        /// <summary>
        /// Keys into the Values table; the getter and setter of each setting must use the same key.
        /// </summary>
        private const string COMMAND_DESCRIPTION = "CommandDescription";
        private const string BITSTATES_INPUT = "BitstatesInput";
        private const string TIMEOUT = "Timeout";
        private const string TIMEOUT_ENABLED = "TimeoutEnabled";
        private const string ENABLED = "Enabled";
        /// <summary>
        /// Default timeout in seconds for every newly added pin; TimeoutMs turns it into 1 ms
        /// (0.001 × 1000).
        /// </summary>
        private static readonly decimal MINIMUM = 0.001m;

        #endregion

        #region Private fields

        /// <summary>
        /// Owning folder, null until SetParentElement; SetupInternalLists reads its HardwareInfo,
        /// so it must be assigned before that call.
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
        /// Starts with empty pin lists, so the command has no pins until SetParentElement or
        /// UpdateHardware sizes them; passes the type name and version 1.0 to ConfigurationStorage.
        /// </summary>
        public MasterDataCommandTestpinCondition()
            : base("MasterDataCommandTestpinCondition", new Version(1, 0))
        {
            Values[BITSTATES_INPUT] = new BitStateList();
            Values[COMMAND_DESCRIPTION] = string.Empty;
            Values[ENABLED] = false;
            Values[TIMEOUT] = new DecimalList();
            Values[TIMEOUT_ENABLED] = new BooleanList();

            // parent node
            m_parent_folder = null;
        }

        /// <summary>
        /// Deserialization constructor; settings come back through the base class, and
        /// m_parent_folder stays null until SetParentElement is called again.
        /// </summary>
        protected MasterDataCommandTestpinCondition(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Grows the bit-state list to num entries, keeping existing states and filling new ones
        /// with DONTCARE, then pads both timeout lists to at least num. If the list already holds
        /// num or more entries, nothing happens. Example: with 2 states and num 5, entries 0–1 are
        /// copied and entries 2–4 become DONTCARE.
        /// </summary>
        private void ExtendInputBitstates(int num)
        {
            if (TestpinIn.Count < num)
            {
                BitStateList tmp = new BitStateList(num);
                int i = 0;
                for (; i < TestpinIn.Count; i++)
                {
                    tmp[i] = TestpinIn[i];
                }
                for (; i < tmp.Count; i++)
                {
                    tmp[i] = BitState.DONTCARE;
                }
                // Assigning the longer list through the setter stores it and raises
                // ConfigurationChanged, because its length differs from the stored one.
                this.TestpinIn = tmp;
                // The timeout lists are padded with Add on the lists the getters return, so no
                // further event is raised for them.
                while (this.TimeoutEnabled.Count < num)
                {
                    this.TimeoutEnabled.Add(false);
                }
                while (this.TimeoutAsDecimal.Count < num)
                {
                    this.TimeoutAsDecimal.Add(MINIMUM);
                }
            }
        }

        private void OnConfigurationChanged()
        {
            if (this.ConfigurationChanged != null)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A name change raises only NameChanged, not ConfigurationChanged, and passes null rather
        /// than EventArgs.Empty as the argument.
        /// </summary>
        private void OnNameChanged()
        {
            if (NameChanged != null)
                NameChanged(this, null);
        }

        private void OnEnabledChanged()
        {
            if (EnabledChanged != null)
                EnabledChanged(this, null);
        }

        /// <summary>
        /// Adds one default entry per input pin reported by the parent's hardware, but only when
        /// the bit-state list is empty, so lists restored from storage keep their contents.
        /// Example: 4 pins give four DONTCARE states, four false flags and four 0.001 s timeouts.
        /// No event is raised.
        /// </summary>
        private void SetupInternalLists()
        {
            int num_of_bits = m_parent_folder.HardwareInfo.TestpinsIn;
            if (this.TestpinIn.Count == 0)
            {
                for (int i = 0; i < num_of_bits; i++)
                {
                    this.TestpinIn.Add(BitState.DONTCARE);
                    this.TimeoutEnabled.Add(false);
                    this.TimeoutAsDecimal.Add(MINIMUM);
                }
            }
        }

        #endregion

        #region IMasterDataCommand members

        public int DefinedInputBits
        {
            get
            {
                return this.TestpinIn.Count;
            }
        }

        /// <summary>
        /// A real change raises ConfigurationChanged first, then EnabledChanged; assigning the
        /// current value raises neither.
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
        /// This command reads no input files and returns null rather than an empty array.
        /// </summary>
        public InputFileEntry[] InputFiles
        {
            get
            {
                return null;
            }
        }

        public bool IsExecutable
        {
            get
            {
                return this.Enabled;
            }
        }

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

        public string MessageTypeName
        {
            get
            {
                return "Cond.Wait";
            }
        }

        public MasterDataFolder ParentFolder
        {
            get
            {
                return this.m_parent_folder;
            }
        }

        /// <summary>
        /// Follows ParentFolder links upward until it reaches a folder with no parent; returns null
        /// when this command has no parent.
        /// </summary>
        public MasterDataFolder RootFolder
        {
            get
            {
                MasterDataFolder top_folder = this.ParentFolder;

                if (top_folder != null)
                {
                    while (top_folder.ParentFolder != null)
                    {
                        top_folder = top_folder.ParentFolder;
                    }
                }

                return top_folder;
            }
        }

        public int TestpinCount
        {
            get
            {
                return this.TestpinIn.Count;
            }
        }

        /// <summary>
        /// Private, so outside code changes states only through SetTestpinIn. The setter compares
        /// with BitStateList.Equals, so assigning a list with the same states raises no event.
        /// </summary>
        private BitStateList TestpinIn
        {
            get
            {
                return GetValueWithDefault(BITSTATES_INPUT, new BitStateList());
            }
            set
            {
                if (!this.GetValueWithDefault(BITSTATES_INPUT, new BitStateList()).Equals(value))
                {
                    Values[BITSTATES_INPUT] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Timeouts in seconds, one per pin; the setter stores the list and raises
        /// ConfigurationChanged only when it differs element by element.
        /// </summary>
        public DecimalList TimeoutAsDecimal
        {
            get
            {
                return GetValueWithDefault(TIMEOUT, new DecimalList());
            }
            set
            {
                if (!this.GetValueWithDefault(TIMEOUT, new DecimalList()).Equals(value))
                {
                    Values[TIMEOUT] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// One flag per pin, passed along with the timeouts to TestpinWaitInstruction; it uses the
        /// same change check as TimeoutAsDecimal.
        /// </summary>
        public BooleanList TimeoutEnabled
        {
            get
            {
                return GetValueWithDefault(TIMEOUT_ENABLED, new BooleanList());
            }
            set
            {
                if (!this.GetValueWithDefault(TIMEOUT_ENABLED, new BooleanList()).Equals(value))
                {
                    Values[TIMEOUT_ENABLED] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// this value returns ms
        /// </summary>
        public List<UInt64> TimeoutMs
        {
            get
            {
                // Builds a new list on each read. Each seconds value is multiplied by 1000 and
                // rounded with Math.Round's default to-even rule: 0.0025 s gives 2.5, which rounds
                // to 2 ms, and 1.5 s gives 1500 ms.
                List<UInt64> ms_list = new List<UInt64>();
                foreach (decimal s_value in TimeoutAsDecimal)
                {
                    // The decimal-to-UInt64 cast throws OverflowException for a negative or too
                    // large result.
                    ms_list.Add((UInt64)Math.Round(s_value * 1000));
                }
                return ms_list;
            }
        }
        #endregion

        #region IMasterDocumentElement members

        /// <summary>
        /// An index past the end reads as DONTCARE instead of throwing, so callers may ask for pins
        /// beyond the configured count.
        /// </summary>
        public BitState GetTestpinIn(int index)
        {
            if (TestpinIn.Count <= index)
            {
                return BitState.DONTCARE;
            }
            return TestpinIn[index];
        }

        /// <summary>
        /// The parent is stored first because SetupInternalLists reads its HardwareInfo; a null
        /// parent only detaches the command and leaves the lists unchanged.
        /// </summary>
        public void SetParentElement(MasterDataFolder element)
        {
            this.m_parent_folder = element;
            if (this.m_parent_folder != null)
            {
                SetupInternalLists();
            }
        }

        /// <summary>
        /// Extends the lists so the index is valid, then writes into the list the getter returns
        /// and raises ConfigurationChanged itself, since no setter runs. Example: index 5 on a
        /// 4-pin list first grows it to 6 entries, raising one event. Setting entry 5 raises a
        /// second event only if the status is not DONTCARE.
        /// </summary>
        public void SetTestpinIn(int index, BitState status)
        {
            this.ExtendInputBitstates(index + 1);
            if (this.TestpinIn.Count >= index + 1 && this.TestpinIn[index] != status)
            {
                this.TestpinIn[index] = status;
                OnConfigurationChanged();
            }
        }
        
        #endregion

        #region IMasterDataCommand members


        /// <summary>
        /// Ignores inputfiles and builds the instruction from the current states, timeout flags and
        /// millisecond timeouts.
        /// </summary>
        public object CreateMasterCommand(List<InputFileEntry> inputfiles)
        {
            return new TestpinWaitInstruction(this.TestpinIn, this.TimeoutEnabled, this.TimeoutMs);
        }

        #endregion

        #region IMasterDataCommand members


        /// <summary>
        /// Resizes the three lists to the new input pin count. Zero clears them all, a larger count
        /// appends DONTCARE, false and MINIMUM entries, and a smaller count removes entries from
        /// the end. It assumes all three lists have the bit-state list's length, and changes them
        /// in place without raising ConfigurationChanged.
        /// </summary>
        public void UpdateHardware(HardwareInfo hardware_info)
        {
            int new_num_of_testpins = hardware_info.TestpinsIn;

            if (new_num_of_testpins == 0)
            {
                this.TestpinIn.Clear();
                this.TimeoutEnabled.Clear();
                this.TimeoutAsDecimal.Clear();
                return;
            }

            if (this.TestpinIn.Count != new_num_of_testpins)
            {
                if (new_num_of_testpins > this.TestpinIn.Count)
                {
                    for (int i = this.TestpinIn.Count; i < new_num_of_testpins; i++)
                    {
                        this.TestpinIn.Add(BitState.DONTCARE);
                        this.TimeoutEnabled.Add(false);
                        this.TimeoutAsDecimal.Add(MINIMUM);
                    }
                    return;
                }
                else if (new_num_of_testpins < this.TestpinIn.Count)
                {
                    // Removing from the last index downward keeps the lower indexes valid; going
                    // from 8 to 5 pins removes entries 7, 6 and 5.
                    for (int i = this.TestpinIn.Count - 1; i > new_num_of_testpins - 1; i--)
                    {
                        this.TestpinIn.RemoveAt(i);
                        this.TimeoutEnabled.RemoveAt(i);
                        this.TimeoutAsDecimal.RemoveAt(i);
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// List of bit states with value equality, so the property setters can tell whether a new list
    /// really differs.
    /// </summary>
    [Serializable]
    public class BitStateList : List<BitState>, ICloneable, IEquatable<BitStateList>
    {
        public BitStateList()
        {
        }

        /// <summary>
        /// Creates a list of the given number of entries, all DONTCARE; zero or a negative count
        /// gives an empty list.
        /// </summary>
        public BitStateList(int states)
        {
            for (int i = 0; i < states; i++)
            {
                this.Add(BitState.DONTCARE);
            }
        }

        /// <summary>
        /// Copies each element into a new list, so adding, removing or replacing entries in the
        /// copy leaves this list unchanged.
        /// </summary>
        public object Clone()
        {
            BitStateList tmp = new BitStateList();
            for (int i = 0; i < this.Count; i++)
            {
                tmp.Add(this[i]);
            }
            return tmp;
        }

        /// <summary>
        /// Equal when other is non-null, has the same count and matches at every index; order
        /// matters.
        /// </summary>
        public bool Equals(BitStateList other)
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
            return this.Equals(obj as BitStateList);
        }

        /// <summary>
        /// XOR of the element hashes gives equal lists equal hashes and an empty list 0. Reordered
        /// lists also hash alike, while Equals still tells them apart.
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
    /// Per-pin flag list with the same copy, equality and hashing rules as BitStateList.
    /// </summary>
    [Serializable]
    public class BooleanList : List<bool>, ICloneable, IEquatable<BooleanList>
    {

        public object Clone()
        {
            BooleanList tmp = new BooleanList();
            for (int i = 0; i < this.Count; i++)
            {
                tmp.Add(this[i]);
            }
            return tmp;
        }

        public bool Equals(BooleanList other)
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
            return this.Equals(obj as BooleanList);
        }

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
    /// Per-pin timeout list; elements compare by decimal value, so 1.0 and 1.00 count as equal and
    /// hash alike.
    /// </summary>
    [Serializable]
    public class DecimalList : List<decimal>, ICloneable, IEquatable<DecimalList>
    {
        public object Clone()
        {
            DecimalList tmp = new DecimalList();
            for (int i = 0; i < this.Count; i++)
            {
                tmp.Add(this[i]);
            }
            return tmp;
        }

        public bool Equals(DecimalList other)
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
            return this.Equals(obj as DecimalList);
        }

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
}
