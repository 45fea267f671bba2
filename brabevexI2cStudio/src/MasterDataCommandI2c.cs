/*
 * Models an I2C master command made of transmit and receive sub messages and keeps its stored form
 * in the inherited Values dictionary. The nested SubmessageList routes every insert, replace,
 * remove and clear through StoreSubmessages, which rewrites the count and the numbered entries and
 * raises ConfigurationChanged. The list also subscribes the command to each item's own change
 * event, so edits inside a sub message surface as changes of the command. The Configuration setter
 * rebuilds the list from another stored command, and CreateMasterCommand turns the list into the
 * message list that is sent, swapping in loaded file content for transmits that name a file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// One I2C master command: a list of transmit and receive sub messages that are sent as one
    /// transfer (repeated START between them). The sub messages are kept in CommandList; Values
    /// holds a copy of them under "Submessage_0".."Submessage_{n-1}", which is what gets stored.
    /// A stored command is brought back by assigning it to Configuration of a new command.
    /// </summary>
    [Serializable]
    public class MasterDataCommandI2c : ConfigurationStorage, ISerializable, IMasterDataCommand, IMasterDocumentElement, ICloneable
    {
        #region Constants

        /// <summary>
        /// These are the keys under which the command is stored in Values; SUBMESSAGE gets the item
        /// index appended, as in Submessage_0.
        /// </summary>
        private const string COMMAND_DESCRIPTION = "CommandDescription";
        private const string ENABLED = "Enabled";
        private const string SUBMESSAGE = "Submessage_";
        private const string SUBMESSAGE_NUMBER = "SubmessageNumber";

        #endregion

        #region Private fields

        /// <summary>
        /// Set through SetParentElement; it is null until the command is placed in a folder, and
        /// RootFolder returns null as well until then.
        /// </summary>
        private MasterDataFolder m_parent_folder;
        private SubmessageList m_command_list;

        #endregion

        #region Events

        public event EventHandler ConfigurationChanged;
        public event EventHandler EnabledChanged;
        public event EventHandler NameChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// A new command starts disabled, unnamed and with a stored count of zero, matching its
        /// empty list.
        /// </summary>
        public MasterDataCommandI2c()
            : base("MasterDataCommandI2c", new Version(1, 0))
        {
            Values[COMMAND_DESCRIPTION] = string.Empty;
            Values[ENABLED] = false;
            Values[SUBMESSAGE_NUMBER] = 0;
            m_parent_folder = null;
            m_command_list = new SubmessageList(this);
        }

        /// <summary>
        /// The stored values only; the sub message list stays empty until Configuration is set.
        /// </summary>
        protected MasterDataCommandI2c(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The serialization constructor does not chain to the other one, so the list is
            // created here as well; without it CommandList would be null after loading.
            m_command_list = new SubmessageList(this);
        }

        #endregion

        #region Sub message list

        /// <summary>
        /// Keeps Values and the change events of the sub messages in step with the list.
        /// </summary>
        public class SubmessageList : Collection<MasterDataCommandSubmessage>
        {
            private readonly MasterDataCommandI2c m_owner;

            public SubmessageList(MasterDataCommandI2c owner)
            {
                m_owner = owner;
            }

            /// <summary>
            /// The item is inserted before StoreSubmessages runs, so the stored count and keys
            /// already include it.
            /// </summary>
            protected override void InsertItem(int index, MasterDataCommandSubmessage item)
            {
                base.InsertItem(index, item);
                item.ConfigurationChanged += m_owner.submessage_ConfigurationChanged;
                m_owner.StoreSubmessages();
            }

            protected override void SetItem(int index, MasterDataCommandSubmessage item)
            {
                // The outgoing item is unsubscribed first; otherwise edits to a sub message that
                // is no longer in the list would still raise this command's ConfigurationChanged.
                this[index].ConfigurationChanged -= m_owner.submessage_ConfigurationChanged;
                base.SetItem(index, item);
                item.ConfigurationChanged += m_owner.submessage_ConfigurationChanged;
                m_owner.StoreSubmessages();
            }

            protected override void RemoveItem(int index)
            {
                this[index].ConfigurationChanged -= m_owner.submessage_ConfigurationChanged;
                base.RemoveItem(index);
                m_owner.StoreSubmessages();
            }

            protected override void ClearItems()
            {
                // Handlers are detached while the items can still be enumerated, before the base
                // class empties the list; StoreSubmessages then writes a count of zero and removes
                // every numbered key.
                foreach (MasterDataCommandSubmessage item in this)
                {
                    item.ConfigurationChanged -= m_owner.submessage_ConfigurationChanged;
                }
                base.ClearItems();
                m_owner.StoreSubmessages();
            }
        }

        /// <summary>
        /// The sub messages in transfer order.
        /// </summary>
        public SubmessageList CommandList
        {
            get { return m_command_list; }
        }

        /// <summary>
        /// Example: a list of three shrinking to two writes SubmessageNumber 2, rewrites
        /// Submessage_0 and Submessage_1, then removes Submessage_2 and stops at the first missing
        /// key. The removal loop relies on the keys running without gaps from zero, which this
        /// method keeps.
        /// </summary>
        private void StoreSubmessages()
        {
            Values[SUBMESSAGE_NUMBER] = m_command_list.Count;
            for (int i = 0; i < m_command_list.Count; i++)
            {
                Values[SUBMESSAGE + i.ToString()] = m_command_list[i];
            }
            // keys above the count are not read again; drop them so equal commands compare equal
            for (int i = m_command_list.Count; Values.ContainsKey(SUBMESSAGE + i.ToString()); i++)
            {
                Values.Remove(SUBMESSAGE + i.ToString());
            }
            OnConfigurationChanged();
        }

        /// <summary>
        /// Forwards edits made inside a sub message, so listeners of the command see them without
        /// watching each item.
        /// </summary>
        private void submessage_ConfigurationChanged(object sender, EventArgs e)
        {
            OnConfigurationChanged();
        }

        /// <summary>
        /// This command as stored; assigning a stored command copies its name, state and sub
        /// messages into this one.
        /// </summary>
        public ConfigurationStorage Configuration
        {
            get
            {
                return this;
            }
            set
            {
                // Name and Enabled are written into Values directly, so this assignment does not
                // raise NameChanged or EnabledChanged.
                Values[COMMAND_DESCRIPTION] = value.GetValueWithDefault<string>(COMMAND_DESCRIPTION, string.Empty);
                Values[ENABLED] = value.GetValueWithDefault<bool>(ENABLED, false);

                // Clear and every Add go through SubmessageList, so one assignment with n stored
                // sub messages raises ConfigurationChanged n + 1 times and rewrites Values each
                // time.
                m_command_list.Clear();
                int count = value.GetValueWithDefault<int>(SUBMESSAGE_NUMBER, 0);
                for (int i = 0; i < count; i++)
                {
                    // A missing key or an entry of another type is skipped, so the rebuilt list
                    // can be shorter than the stored count; for example, a count of 3 with
                    // Submessage_1 missing yields two items, renumbered 0 and 1.
                    MasterDataCommandSubmessage submessage =
                        value.GetValueWithDefault<ConfigurationStorage>(SUBMESSAGE + i.ToString(), null) as MasterDataCommandSubmessage;
                    if (submessage != null)
                    {
                        // The item is cloned, so this command does not share sub message objects,
                        // or their change subscriptions, with the source.
                        m_command_list.Add((MasterDataCommandSubmessage)submessage.Clone());
                    }
                }
            }
        }

        #endregion

        #region Methods

        private void OnConfigurationChanged()
        {
            if (ConfigurationChanged != null)
            {
                ConfigurationChanged(this, EventArgs.Empty);
            }
        }

        private void OnEnabledChanged()
        {
            if (EnabledChanged != null)
            {
                EnabledChanged(this, EventArgs.Empty);
            }
        }

        private void OnNameChanged()
        {
            if (NameChanged != null)
            {
                NameChanged(this, EventArgs.Empty);
            }
        }

        #endregion

        #region IMasterDataCommand members

        public bool Enabled
        {
            get
            {
                return GetValueWithDefault(ENABLED, false);
            }
            set
            {
                // Nothing is raised when the value is unchanged; on a change, ConfigurationChanged
                // fires before EnabledChanged.
                if (GetValueWithDefault(ENABLED, false) != value)
                {
                    Values[ENABLED] = value;
                    OnConfigurationChanged();
                    OnEnabledChanged();
                }
            }
        }

        /// <summary>
        /// An enabled command with at least one sub message.
        /// </summary>
        public bool IsExecutable
        {
            get
            {
                return Enabled && (m_command_list.Count > 0);
            }
        }

        /// <summary>
        /// The data files of the transmit sub messages that send a file.
        /// </summary>
        public InputFileEntry[] InputFiles
        {
            get
            {
                List<InputFileEntry> files = new List<InputFileEntry>();
                foreach (MasterDataCommandSubmessage submessage in m_command_list)
                {
                    // A transmit message counts only when it names a file and has a defined file
                    // type; each entry is tagged with this command's Name.
                    if (submessage.IsTxMessage && submessage.FileType != EFileType.UNDEFINED && submessage.FileName.Length > 0)
                    {
                        files.Add(new InputFileEntry(Name, submessage.FileName, submessage.FileType));
                    }
                }
                return files.ToArray();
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
                // As with Enabled, the value is written and the events are raised only on an
                // actual change, with ConfigurationChanged first.
                if (GetValueWithDefault(COMMAND_DESCRIPTION, string.Empty) != value)
                {
                    Values[COMMAND_DESCRIPTION] = value;
                    OnConfigurationChanged();
                    OnNameChanged();
                }
            }
        }

        public string MessageTypeName
        {
            get
            {
                return "I2C";
            }
        }

        public MasterDataFolder ParentFolder
        {
            get
            {
                return m_parent_folder;
            }
        }

        public MasterDataFolder RootFolder
        {
            get
            {
                // Climbs through the parent chain; a command without a parent has no root.
                if (ParentFolder != null)
                {
                    return ParentFolder.RootFolder;
                }
                return null;
            }
        }

        public void SetParentElement(MasterDataFolder element)
        {
            m_parent_folder = element;
        }

        /// <summary>
        /// Builds the message list of the transfer. A transmit sub message that sends a file takes
        /// the file's content from the loaded input files.
        /// </summary>
        public object CreateMasterCommand(List<InputFileEntry> inputfiles)
        {
            MasterMessageList message_list = new MasterMessageList();

            foreach (MasterDataCommandSubmessage submessage in m_command_list)
            {
                if (submessage.IsRxMessage)
                {
                    // A receive message carries only the address and the number of bytes to read.
                    message_list.Add(new MasterMessageRx(submessage.Address, submessage.NumOfBytes));
                }
                else
                {
                    // The sub message's own data is the default payload. It is replaced only when
                    // the file lookup succeeds, so a file that is not found, or a null inputfiles
                    // list, sends the inline bytes.
                    byte[] data = submessage.Data.ToArray();
                    if (submessage.FileType != EFileType.UNDEFINED && submessage.FileName.Length > 0 && inputfiles != null)
                    {
                        // The loaded entry is matched by the sub message's file name and file
                        // type.
                        InputFileEntry file = inputfiles.Find(new LoadedInputFileFinder(submessage.FileName, submessage.FileType).Predicate);
                        if (file != null)
                        {
                            data = file.FileContent;
                        }
                    }
                    ArrayListByte data_list = new ArrayListByte();
                    data_list.ByteArray = data;
                    message_list.Add(new MasterMessageTx(submessage.Address, data_list));
                }
            }

            // The result is returned as object through the interface, and it is always a
            // MasterMessageList in transfer order.
            return message_list;
        }

        public void UpdateHardware(HardwareInfo hardware_info)
        {
        }

        #endregion
    }
}
