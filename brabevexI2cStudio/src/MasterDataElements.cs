using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using brabevex.I2cApi.DotNet;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio
{
    // ############################################################################################
    //    DORLENEX Commands
    // ############################################################################################


    [Serializable]
    public class MasterDataCommandDorlenex : ConfigurationStorage, ISerializable, IMasterDataCommand, IMasterDocumentElement, ICloneable
    {
        public MasterDataCommandDorlenex(MasterDorlenexInfo dorlenex_info) : base("MasterDataCommandDorlenex", new Version(1, 0))
        {
            Values[ENABLED] = false;
            Values[DIRECTION_GET] = true;
            Values[I2C_ADDRESS] = new I2cAddress();
            Values[NAME_DEFINED_BY_USER] = false;
            Values[USER_DEFINED_NAME] = string.Empty;
            Values[SELECTED_GROUP] = new DorlenexValuePathList();
            Values[SELECTED_VALUE] = 0;
            Values[VALUE_CONTENTS] = new StringList();
            Values[DEFAULT_NAME] = string.Empty;
            
            // A new command belongs to no folder. RootFolder is null, so VerifyMapping fails and
            // CreateMasterCommand returns null until SetParentElement is called.
            m_parent_folder = null;

            //
            // If there is at least one device, assume it is not empty and set the default values
            // for that device and its first value.
            //
            if (dorlenex_info.GetMappedDeviceCount() > 0)
            {
                // With no mapped device, or a first device without values, SetupDefaultValues is
                // skipped. The command then stays disabled and a get command, with an empty group
                // and an empty default name.
                MappedDeviceDescription device_description = dorlenex_info.GetMappedDevice(0);

                if (device_description.ValueCount > 0)
                {
                    DorlenexValuePath first_value = device_description.GetValue(0);
                    DIRECTION default_direction = DIRECTION.GET;

                    // Only a value that can only be written starts as a set command. GET, GET_SET
                    // and NONE start as get, which needs no content. An unknown access leaves GET.
                    switch (dorlenex_info.AllowedValueAccess(first_value))
                    {
                        case MasterDorlenexInfo.VALUE_ACCESS.GET:
                            default_direction = DIRECTION.GET;
                            break;
                        case MasterDorlenexInfo.VALUE_ACCESS.GET_SET:
                            default_direction = DIRECTION.GET;
                            break;
                        case MasterDorlenexInfo.VALUE_ACCESS.SET:
                            default_direction = DIRECTION.SET;
                            break;
                        case MasterDorlenexInfo.VALUE_ACCESS.NONE:
                            default_direction = DIRECTION.GET;
                            break;
                        default:
                            break;
                    } // switch

                    SetupDefaultValues(dorlenex_info, device_description.Address, first_value, default_direction);
                }
            } // if
        }

        /// <summary>
        /// This constructor sets neither m_parent_folder nor m_device_description. Both stay null
        /// until SetParentElement is called and DeviceDescription looks the device up again.
        /// </summary>
        protected MasterDataCommandDorlenex(SerializationInfo info, StreamingContext context) : base(info, context) { }


        [Serializable]
        public class DorlenexValuePathList : List<DorlenexValuePath>, ICloneable, IEquatable<DorlenexValuePathList>
        {
            public DorlenexValuePathList() : base() { }

            public DorlenexValuePathList(List<DorlenexValuePath> dorlenex_values_paths)
            {
                foreach (DorlenexValuePath dorlenex_value_path in dorlenex_values_paths)
                {
                    Add(dorlenex_value_path);
                }
            }

            #region ICloneable Member

            public object Clone()
            {
                DorlenexValuePathList cloned_list = new DorlenexValuePathList();

                for (int i = 0; i < Count; ++i)
                {
                    // Elements are added as they are, not cloned one by one.
                    cloned_list.Add(this[i]);
                }

                return cloned_list;
            }

            #endregion

            #region IEquatable<DorlenexValuePathList> Member

            public bool Equals(DorlenexValuePathList other)
            {
                if (other == null)
                {
                    return false;
                }

                if (Count != other.Count)
                {
                    return false;                 
                }

                for (int i = 0; i < Count; ++i)
                {
                    if (!this[i].Equals(other[i]))
                    {
                        return false;
                    }
                }

                return true;
            }

            #endregion


            /// <summary>
            /// Uses the IEquatable<DorlenexValuePathList> method for comparing.
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(object obj)
            {
                return Equals(obj as DorlenexValuePathList);
            }

            public override int GetHashCode()
            {
                int hash_code = 0x00;

                for (int i = 0; i < Count; ++i)
                {
                    // XOR ignores order and cancels duplicates. [a, b] and [b, a] hash alike, and
                    // [a, a] hashes to 0. This stays consistent with the order-sensitive Equals,
                    // since equal lists still give equal hashes.
                    hash_code ^= this[i].GetHashCode();
                }

                return hash_code;
            }
        }

        [Serializable]
        public class StringList : List<string>, ICloneable, IEquatable<StringList>
        {
            #region ICloneable Member

            public object Clone()
            {
                StringList cloned_list = new StringList();

                for (int i = 0; i < Count; ++i)
                {
                    cloned_list.Add(this[i]);
                }

                return cloned_list;
            }

            #endregion

            #region IEquatable<StringList> Member

            /// <summary>
            /// Compares another StringList object with this one. If all elements are eqaul the method 
            /// returns true, otherwise false. Both list have to have the same number of elements.
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public bool Equals(StringList other)
            {
                if (other == null)
                {
                    return false;
                }

                if (Count != other.Count)
                {
                    return false;
                }

                // A null entry equals only a null entry at the same position.
                for (int i = 0; i < Count; ++i)
                {
                    if (this[i] != null)
                    {
                        if (!(this[i].Equals(other[i])))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (other[i] != null)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

            #endregion


            /// <summary>
            /// Uses the IEquatable<StringList> method for comparing.
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(Object obj)
            {
                return Equals(obj as StringList);
            }

            public override int GetHashCode()
            {
                // Same XOR scheme as DorlenexValuePathList, so order is ignored.
                int hash_code = 0x00;

                for (int i = 0; i < Count; ++i)
                {
                    hash_code ^= this[i].GetHashCode();
                }

                return hash_code;
            }
        }

        /// <summary>
        /// These strings are the keys in Values. Changing one makes entries stored under the old
        /// key invisible to the getters, which then return their defaults.
        /// </summary>
        private const string I2C_ADDRESS = "I2cAddress";
        private const string COMMAND_DESCRIPTION = "CommandDescription";
        private const string DEFAULT_NAME = "DefaultName";
        private const string DIRECTION_GET = "DirectionGet";
        private const string ENABLED = "Enabled";
        private const string NAME_DEFINED_BY_USER = "NameDefinedByUser";
        private const string SELECTED_GROUP = "SelectedGroup";
        private const string SELECTED_VALUE = "SelectedValue";
        private const string USER_DEFINED_NAME = "UserDefinedName";
        private const string VALUE_CONTENTS = "ValueContents";

        private MappedDeviceDescription m_device_description;
        private MasterDataFolder m_parent_folder;



        /// <summary>
        /// This event is fired when a property changes that is part the configuration.
        /// </summary>
        public event EventHandler ConfigurationChanged;

        /// <summary>
        /// This event is fired when the Enabled property changes.
        /// </summary>
        public event EventHandler EnabledChanged;

        /// <summary>
        /// This event is fire when the name of the command changes or if the way the name is generated
        /// changes.
        /// </summary>
        public event EventHandler NameChanged;


        /// <summary>
        /// Returns the display string of the device: the alias with the address, or the manufacturer
        /// and device name with the address, or only the address.
        /// </summary>
        /// <param name="description"></param>
        /// <returns></returns>
        private string GetAddressString(MappedDeviceDescription description)
        {
            string alias_name = description.AliasName;
            string manufacturer_name = description.ManufacturerName;
            string device_name = description.DeviceName;
            I2cAddress address = description.Address;

            alias_name = alias_name == null ? string.Empty : alias_name;
            manufacturer_name = manufacturer_name == null ? string.Empty : manufacturer_name;
            device_name = device_name == null ? string.Empty : device_name;

            // Null names count as empty. Alias "Sensor" gives "Sensor [address]". With no alias,
            // manufacturer "M" and device "D" give "M: D [address]", and only a device name "D"
            // gives ": D [address]". With no names at all, only the address text is returned.
            if (alias_name.Length > 0)
            {
                return string.Format("{0} [{1}]", alias_name, address);
            }

            if (manufacturer_name.Length > 0 || device_name.Length > 0)
            {
                return string.Format("{0}: {1} [{2}]", manufacturer_name, device_name, address);
            }

            return address.ToString();
        }

        /// <summary>
        /// Returns the name of the value at the given path in angle brackets.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        private string GetValueNameString(DorlenexValuePath path, MasterDorlenexInfo info)
        {
            return string.Format("<{0}>", info.GetValueName(path));
        }

        /// <summary>
        /// Presets all values of the message that are used in its direction with defaults.
        /// </summary>
        /// <param name="message"></param>
        private void InitializeDorlenexMessage(DorlenexMasterMessage message)
        {
            for (int i = 0; i < message.DataCount; ++i)
            {
                bool needs_default;

                // A Tx message gets defaults for every value not marked OUT, and an Rx message for
                // every value not marked IN. The other values are left as the message created
                // them.
                if (message is DorlenexMasterMessageTx)
                {
                    needs_default = message.ValueGroup[i].Direction != DorlenexDevice.Value.Direction.READ_ONLY;
                }
                else
                {
                    needs_default = message.ValueGroup[i].Direction != DorlenexDevice.Value.Direction.WRITE_ONLY;
                }

                if (!needs_default)
                {
                    continue;
                }

                // Array, int and string values are preset. Values of any other type keep their
                // initial contents.
                if (message.get_Type(i) is DorlenexDevice.TypeArray)
                {
                    DorlenexDevice.TypeArray array_type = (DorlenexDevice.TypeArray)message.get_Type(i);
                    List<byte> empty_array = new List<byte>(new byte[(int)array_type.Length]);
                    message.set_DataAsArray(message.ValueGroup[i].Id, empty_array);
                }
                else if (message.get_Type(i) is DorlenexDevice.TypeInt)
                {
                    DorlenexDevice.TypeInt int_type = (DorlenexDevice.TypeInt)message.get_Type(i);

                    // Integers start at the lower end of their range, not at zero, so the default
                    // lies in range. A range of 10..20 gives 10.
                    if (int_type.SignedValue)
                    {
                        message[i] = int_type.StartRangeS;
                    }
                    else
                    {
                        message.set_DataAsUInt(i, int_type.StartRangeU);
                    }
                }
                else if (message.get_Type(i) is DorlenexDevice.TypeString)
                {
                    message.set_DataAsString(i, string.Empty);
                }
            }
        }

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
                // EnabledChanged and NameChanged pass null as event data, unlike
                // ConfigurationChanged, so handlers must not read e.
                EnabledChanged(this, null);
            }
        }

        private void OnNameChanged()
        {
            if (NameChanged != null)
            {
                NameChanged(this, null);
            }
        }


        /// <summary>
        /// Getter/ Setter for the current I2cAddress this command uses.
        /// </summary>
        public I2cAddress Address
        {
            get { return this.GetValueWithDefault<I2cAddress>(I2C_ADDRESS, new I2cAddress()); }
            set { Values[I2C_ADDRESS] = value; }
        }



        /// <summary>
        /// Returns the MappedDeviceDescription of the selected Address. This Getter returns
        /// null if the device or RootFolder.DorlenexInfo.IsDeviceDescriptionAvailable says no!
        /// </summary>
        private MappedDeviceDescription DeviceDescription
        {
            get
            {
                // The first description found is kept and returned from then on without looking at
                // Address again. Only SetupDefaultValues replaces it. While no folder or DorlenexInfo
                // is reachable, nothing is cached and null is returned.
                if (m_device_description != null)
                {
                    return m_device_description;
                }

                if (RootFolder == null)
                {
                    return null;
                }

                if (RootFolder.DorlenexInfo == null)
                {
                    return null;
                }

                if (!RootFolder.DorlenexInfo.IsDeviceDescriptionAvailable(Address))
                {
                    return null;
                }

                m_device_description = RootFolder.DorlenexInfo.GetMappedDevice(Address);

                return m_device_description;
            }
        }

        /// <summary>
        /// Returns the direction (get or set) of this command.
        /// </summary>
        public DIRECTION Direction
        {
            get
            {
                if (IsGetCommand)
                {
                    return DIRECTION.GET;
                }
                else
                {
                    return DIRECTION.SET;
                }
            }
        }

        /// <summary>
        /// Returns true if this command is enabled and will be executed within the SequenceExecutable.
        /// </summary>
        public bool Enabled
        {
            get 
            {
                return this.GetValueWithDefault<bool>(ENABLED, false);
            }
            set
            {
                bool old_value = this.GetValueWithDefault<bool>(ENABLED, false);
                if (old_value != value)
                {
                    Values[ENABLED] = value;
                    OnEnabledChanged();
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Returns always null. Dorlenex commands do not need any input files.
        /// </summary>
        public InputFileEntry[] InputFiles
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true if this command is executable, that means it is enabled.
        /// </summary>
        public bool IsExecutable
        {
            get
            {
                return Enabled; 
            }
        }

        /// <summary>
        /// Returns true if this command is for getting values (read command).
        /// </summary>
        public bool IsGetCommand
        {
            get
            {
                // A missing DIRECTION_GET key reads as a get command.
                return this.GetValueWithDefault<bool>(DIRECTION_GET, true);                
            }
        }

        /// <summary>
        /// Returns true if this command is for setting values (write command).
        /// </summary>
        public bool IsSetCommand
        {
            get
            {
                return !IsGetCommand;
            }
        }

        /// <summary>
        /// Returns DORLENEX.
        /// </summary>
        public string MessageTypeName
        {
            get
            {
                return "DORLENEX";
            }
        }


        /// <summary>
        /// Getter/ Setter for the name of this command. If it not done by the user
        /// this getter returns a default string composed of the selected fields.
        /// This setter sets the user defined name if the value differs from the DefaultName,
        /// and it fires an event in any case. This is important because of 
        /// the flag NameDefinedByUser.
        /// </summary>
        public string Name
        {
            get
            {
                if (this.GetValueWithDefault<bool>(NAME_DEFINED_BY_USER, false))
                {
                    return this.GetValueWithDefault<string>(USER_DEFINED_NAME, string.Empty);
                }
                else
                {
                    return this.GetValueWithDefault<string>(DEFAULT_NAME, string.Empty);
                }
            }
            set
            {
                if (this.GetValueWithDefault<bool>(NAME_DEFINED_BY_USER, false))
                {
                    Values[USER_DEFINED_NAME] = value;
                }
                else
                {
                    // Once a different name is set, NAME_DEFINED_BY_USER stays true. Nothing in
                    // this class sets it back, so later changes of DEFAULT_NAME no longer show in
                    // Name.
                    if (this.GetValueWithDefault<string>(DEFAULT_NAME, string.Empty) != value)
                    {
                        Values[USER_DEFINED_NAME] = value;
                        Values[NAME_DEFINED_BY_USER] = true;
                    }
                }

                OnNameChanged();
            }
        }

        /// <summary>
        /// Returns the direct parent folder of this element.
        /// </summary>
        public MasterDataFolder ParentFolder
        {
            get
            {
                return m_parent_folder;
            }
        }

        /// <summary>
        /// Returns the root folder of this element. It iterates to the top.
        /// </summary>
        public MasterDataFolder RootFolder
        {
            get
            {
                MasterDataFolder root_folder = ParentFolder;

                if (root_folder != null)
                {
                    while (root_folder.ParentFolder != null)
                    {
                        root_folder = root_folder.ParentFolder;
                    }
                }

                return root_folder;
            }
        }

        /// <summary>
        /// Gets and sets the list of selected value paths that are under the same I2cAddress. A set
        /// stores a copy of the given list. The order of the elements count!
        /// </summary>
        public List<DorlenexValuePath> SelectedGroup
        {
            get
            {
                return this.GetValueWithDefault<DorlenexValuePathList>(SELECTED_GROUP, new DorlenexValuePathList());
            }
            set
            {
               // Stores a copy, so later changes to the caller's list do not reach the command. A
               // null list throws NullReferenceException in the copy constructor.
               DorlenexValuePathList tmp = new DorlenexValuePathList(value);
               Values[SELECTED_GROUP] = tmp;
            }
        }

        /// <summary>
        /// Gets and sets the currently selected value in SelectedGroup.
        /// </summary>
        public int SelectedValue
        {
            get
            {
                return this.GetValueWithDefault<int>(SELECTED_VALUE, 0);
            }
            set
            {
                Values[SELECTED_VALUE] = value;
            }
        }

        /// <summary>
        /// Getter for the value at the path. Setter sets it and fires ConfigurationChanged.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string this[DorlenexValuePath path]
        {
            get
            {
                // ValueContents runs parallel to SelectedGroup, so entry i holds the text for
                // SelectedGroup[i]. A path that is not in the group reads as null.
                for (int i = 0; i < SelectedGroup.Count; ++i)
                {
                    if (SelectedGroup[i].Equals(path))
                    {
                        return ValueContents[i];
                    }
                }

                return null;
            }
            set
            {
                // Every matching position is written and raises ConfigurationChanged once per
                // match. A path that is not in the group changes nothing and raises nothing.
                for (int i = 0; i < SelectedGroup.Count; ++i)
                {
                    if (SelectedGroup[i].Equals(path))
                    {
                        // This writes into the list the getter returns rather than through the
                        // ValueContents setter, so that setter's Equals check is not involved.
                        ValueContents[i] = value;
                        OnConfigurationChanged();
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the list of strings for the values contents. A set fires
        /// ConfigurationChanged if the list differs from the stored one.
        /// </summary>
        public StringList ValueContents
        {
            get
            {
                return this.GetValueWithDefault<StringList>(VALUE_CONTENTS, new StringList());
            }
            set
            {
                if (!this.GetValueWithDefault<StringList>(VALUE_CONTENTS, new StringList()).Equals(value))
                {
                    // Stores the given list itself, not a copy, unlike SelectedGroup.
                    Values[VALUE_CONTENTS] = value;
                    OnConfigurationChanged();
                }
            }
        }




        /// <summary>
        /// Creates a DorlenexMasterMessage that represents this command. Call VerifyMapping() before using
        /// this command if you're not sure if it's valid/ mapped.
        /// </summary>
        /// <returns></returns>
        public object CreateMasterCommand(List<InputFileEntry> inputfiles)
        {
            // Returns null rather than throwing when the command cannot be built. This happens
            // when the mapping fails, the Dorlenex license is missing, nothing is selected, or a
            // writable value has no content. Callers must check for null.
            if (!VerifyMapping())
            {
                return null;
            }

            if (!(RootFolder.HardwareInfo.SoftwareLicenses.Dorlenex))
            {
                return null;
            }

            DorlenexMaster.ValueGroups.ValueGroup value_group = null;

            if (SelectedGroup.Count == 0)
            {
                return null;
            }
            // The whole group is looked up by its first selected path. SelectedGroup is taken to
            // hold members of one group, as SetupDefaultValues stores it.
            value_group = ParentFolder.DorlenexInfo.GetGroupByMember(SelectedGroup[0]);

            DorlenexMasterMessage message;

            //
            // Generate a message that is a get or a set message.
            //
            if (IsGetCommand)
            {
                // A get command needs no user content. The message keeps only the defaults from
                // InitializeDorlenexMessage and is returned without the write loop below.
                message = new DorlenexMasterMessageRx(Address, value_group);
                InitializeDorlenexMessage(message);
                return message; // This is the end
            }
            else
            {
                message = new DorlenexMasterMessageTx(Address, value_group);
                InitializeDorlenexMessage(message);
            }

            //
            // Set all values inside the message with the given values. The message is pre initialized with
            // defaults (according to DIRECTION), but all values with are writeable are changed by this method.
            //
            for (int i = 0; i < value_group.Count; ++i)
            {
                DorlenexMaster.ValueGroups.ValueGroup.Value value = value_group[i];
                DorlenexValuePath value_path = ParentFolder.DorlenexInfo.GetValuePathByValue(value); // same as selected path, this is useful for further work!

                // Only values the description lets a command write (GET_SET or SET) are taken from
                // ValueContents. All other entries keep what InitializeDorlenexMessage put in. The loop
                // uses i both for value_group and for the message data, so the two are taken to
                // share one order.
                if (ParentFolder.DorlenexInfo.AllowedValueAccess(value_path) == MasterDorlenexInfo.VALUE_ACCESS.GET_SET || ParentFolder.DorlenexInfo.AllowedValueAccess(value_path) == MasterDorlenexInfo.VALUE_ACCESS.SET)
                {
                    string value_content = this[value_path];

                    // A writable value without stored content makes the whole command null. Only
                    // TRIGGER values may have no content, as nothing is written for them.
                    if (value_content == null && ParentFolder.DorlenexInfo.GetValueType(value_path) != MasterDorlenexInfo.VALUE_TYPE.TRIGGER)
                    {
                        return null;
                    }

                    switch (ParentFolder.DorlenexInfo.GetValueType(value_path))
                    {
                        case MasterDorlenexInfo.VALUE_TYPE.TRIGGER:
                            // Do nothing here
                            break;
                        case MasterDorlenexInfo.VALUE_TYPE.ARRAY:
                            List<byte> tmp = new List<byte>(GetByteArray(value_path, RootFolder.DorlenexInfo));
                            // The array is cut or zero-padded to the declared length. With length
                            // 4, the bytes 01 02 become 01 02 00 00, and six bytes keep only the
                            // first four. Text that does not parse yields an empty list, and so an
                            // all-zero array of the declared length.
                            int number_bytes_array = RootFolder.DorlenexInfo.GetArrayLength(value_path);

                            // This while loops are important, because ISP files are allowed to be
                            // shorter that the selected array length (fill up with 0x00), but it
                            // might also be larger when passed from HEX String inputs.
                            while (tmp.Count > number_bytes_array) { tmp.RemoveAt(tmp.Count - 1); }
                            while (tmp.Count < number_bytes_array) { tmp.Add(0x00); }
                            message.set_DataAsArray(message.ValueGroup[i].Id, tmp);

                            break;
                        case MasterDorlenexInfo.VALUE_TYPE.INT:
                            // Int32.Parse and UInt32.Parse use the current culture. They throw
                            // FormatException or OverflowException on text that is not a number in
                            // range, and nothing here catches that.
                            message[i] = Int32.Parse(value_content);

                            break;
                        case MasterDorlenexInfo.VALUE_TYPE.STRING:
                            message.set_DataAsString(i, value_content);

                            break;
                        case MasterDorlenexInfo.VALUE_TYPE.ASCII:
                            // Only the first character is sent. An empty content string throws
                            // IndexOutOfRangeException here.
                            message.set_DataAsAscii(i, value_content[0]);

                            break;
                        case MasterDorlenexInfo.VALUE_TYPE.UINT:
                            message.set_DataAsUInt(i, UInt32.Parse(value_content));
                            
                            break;
                        default:
                            // Any new VALUE_TYPE needs a case here, or set commands using it
                            // throw.
                            throw new ArgumentException("Unsupported DORLENEX Value Type");
                    } // switch
                }
            } // for

            return message;
        }

        /// <summary>
        /// Compares this object with other object.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            MasterDataCommandDorlenex other = obj as MasterDataCommandDorlenex;

            if (other == null)
            {
                return false;
            }


            if (!base.Equals(obj))
            {
                return false;
            }

            
            // Besides the stored values, the device description is compared, looked up where the
            // command has not done so yet (as after opening a file).
            if (DeviceDescription != null)
            {
                if (!DeviceDescription.Equals(other.DeviceDescription))
                {
                    return false;
                }
            }
            else
            {
                if (other.DeviceDescription != null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the parsed input values that are currently contained within the ValueContents. This
        /// might not correspond to the valid string pattern! The calling instance has to check validity
        /// itself. Calle IsArrayValueValid for this if nessesary. Single hex values are coded in
        /// big-endian encoding that means the third value byte is the lowest 8bit of this hex value.
        /// </summary>
        /// <returns></returns>
        public ArrayListByte GetByteArray(DorlenexValuePath path, MasterDorlenexInfo dorlenex_info)
        {
            for (int i = 0; i < SelectedGroup.Count; ++i)
            {
                if (SelectedGroup[i].Equals(path) && dorlenex_info.GetValueType(path) == MasterDorlenexInfo.VALUE_TYPE.ARRAY)
                {
                    ArrayListByte data_bytes = new ArrayListByte();

                    if (MasterDataHexString.CreateValidDataArray(ValueContents[i], data_bytes))
                    {
                        return data_bytes;
                    }
                }
            }

            // Returns an empty list when the path is not selected, is not an array value, or its
            // text does not parse. Callers cannot tell these cases apart.
            return new ArrayListByte();
        }

        /// <summary>
        /// Returns true if the value is valid under the current HW/ SW, DorlenexInfo, selections... of this object.
        /// Be sure to implement the most specific performance secure condition statements first!
        /// This ensures that no compile and no runtime exception will occure.
        /// </summary>
        /// <returns></returns>
        public bool IsValidValue(DorlenexValuePath path, object value)
        {
            if (RootFolder == null)
            {
                return false;
            }

            HardwareInfo hardware_info = RootFolder.HardwareInfo;
            MasterDorlenexInfo dorlenex_info = RootFolder.DorlenexInfo;

            if (hardware_info == null)
            {
                return false;
            }

            if (dorlenex_info == null)
            {
                return false;
            }

            // connection modus has to be dorlenex
            if (!(hardware_info.SoftwareLicenses.Dorlenex))
            {
                return false;
            }

            // check address
            if (dorlenex_info.IsDeviceDescriptionAvailable(Address))
            {
                // The device mapped at Address must carry the manufacturer and device name given
                // in the path. A path of another device type is rejected even though a device is
                // mapped.
                MappedDeviceDescription device_description = dorlenex_info.GetMappedDevice(Address);
                
                if (!(device_description.ManufacturerName.Equals(path.Manufacturer)))
                {
                    return false;
                }

                if (!(device_description.DeviceName.Equals(path.DeviceName)))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            // value check for slections, DIRECTION GET always valid because READ, others might have texts in it
            if (!IsGetCommand)
            {
                if (dorlenex_info.AllowedValueAccess(path) == MasterDorlenexInfo.VALUE_ACCESS.GET_SET || dorlenex_info.AllowedValueAccess(path) == MasterDorlenexInfo.VALUE_ACCESS.SET)
                {

                    switch (dorlenex_info.GetValueType(path))
                    {
                        case MasterDorlenexInfo.VALUE_TYPE.ARRAY:
                            // Array content is a hex string. It passes when it parses and
                            // CheckArray reports nothing for its byte count; an empty message
                            // means valid.
                            if (value.GetType() != typeof(string))
                            {
                                return false; // Invalid type passed!
                            }

                            ArrayListByte data_bytes = new ArrayListByte();
                            
                            // parse
                            if (!MasterDataHexString.CreateValidDataArray((string)value, data_bytes))
                            {
                                return false; // not possible to parse!
                            }
                            else
                            {
                                return dorlenex_info.CheckArray(path, (uint)data_bytes.Count).Length == 0;
                            }
                        case MasterDorlenexInfo.VALUE_TYPE.INT:
                        case MasterDorlenexInfo.VALUE_TYPE.UINT:
                            // INT and UINT accept only a boxed Int64. 5L is checked against the
                            // range, while an int 5 returns false. The limits are inclusive: with
                            // 0..255, both 0 and 255 pass and 256 fails.
                            if (value is System.Int64)
                            {
                                Int64 min = dorlenex_info.GetValueRangeMinimum(path);
                                Int64 max = dorlenex_info.GetValueRangeMaximum(path);

                                if ((Int64)value < min || (Int64)value > max)
                                {
                                    return false; // range not possible
                                }
                                else
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return false; // passed the wrong format, but WITHOUT EXCEPTION
                            }
                        case MasterDorlenexInfo.VALUE_TYPE.STRING:
                            if (value.GetType() != typeof(string))
                            {
                                return false; // Invalid type passed!
                            }

                            // check
                            return dorlenex_info.IsStringValid(path, (string)value).Length == 0;
                        case MasterDorlenexInfo.VALUE_TYPE.ASCII:
                            // Only the first character is checked, so the string must not be
                            // empty.
                            if (value.GetType() != typeof(string))
                            {
                                return false; // Invalid type passed!
                            }

                            // check
                            return ((string)value).Length > 0 && dorlenex_info.IsAsciiValueValid(path, ((string)value)[0]);
                        case MasterDorlenexInfo.VALUE_TYPE.TRIGGER:
                            return true;
                        default: return false;
                    }
                }
            }

            // Reached by every get command and by every value a set command cannot write, so for
            // these the value argument is not checked at all.
            return true;
        }

        /// <summary>
        /// Initializes the most important default values.
        /// </summary>
        public void SetupDefaultValues(MasterDorlenexInfo dorlenex_info, I2cAddress address, DorlenexValuePath selected_value, DIRECTION direction)
        {
            Values[DIRECTION_GET] = direction == DIRECTION.GET;

            // The group comes from the description, so SelectedGroup holds one whole group here.
            // ValueContents gets one default text per member, in the same order.
            DorlenexValuePathList group = new DorlenexValuePathList(dorlenex_info.GetGroup(selected_value));
            StringList contents = new StringList();
            int index = 0;

            for (int i = 0; i < group.Count; ++i)
            {
                contents.Add(dorlenex_info.GetDefaultValue(group[i]));

                // If selected_value occurs more than once, the last position wins. If it is
                // missing, index stays 0 and the first group member counts as selected.
                if (group[i].Equals(selected_value))
                {
                    index = i;
                }
            }

            SelectedGroup = group;
            SelectedValue = index;
            ValueContents = contents;
            Address = address;

            // Replaces the cached description, so DeviceDescription and Equals see the device at
            // the new address.
            m_device_description = dorlenex_info.GetMappedDevice(address);

            // Used if DefaultName is asked but no SelectedGroup is given!
            if (SelectedGroup.Count != 0)
            {
                // Example: alias "Sensor" and value name "Temp" give "Sensor [address]<Temp>".
                // With an empty group, DEFAULT_NAME keeps its previous text.
                Values[DEFAULT_NAME] = GetAddressString(m_device_description) + GetValueNameString(SelectedGroup[SelectedValue], dorlenex_info);
            }

            // Raised even if nothing changed, and possibly twice, since the ValueContents setter
            // may already have raised it.
            OnConfigurationChanged();
            OnNameChanged();
        }

        /// <summary>
        /// Sets the parent folder of this element.
        /// </summary>
        /// <param name="element"></param>
        public void SetParentElement(MasterDataFolder element)
        {
            m_parent_folder = element;
        }

        /// <summary>
        /// Nothing to adapt for this command.
        /// </summary>
        /// <param name="hardware_info"></param>
        public void UpdateHardware(HardwareInfo hardware_info)
        {
        }

        /// <summary>
        /// Checks if all members are valid and compatible with the current DORLENEX XML file.
        /// </summary>
        /// <returns></returns>
        public bool VerifyMapping()
        {
            if (RootFolder == null)
            {
                return false;
            }

            if (RootFolder.DorlenexInfo == null)
            {
                return false;
            }

            // An empty SelectedGroup passes as long as a device is mapped at Address;
            // CreateMasterCommand rejects that case separately.
            if (RootFolder.DorlenexInfo.IsDeviceDescriptionAvailable(Address))
            {
                MappedDeviceDescription device = RootFolder.DorlenexInfo.GetMappedDevice(Address);

                for (int i = 0; i < SelectedGroup.Count; ++i)
                {
                    bool found = false; ;

                    for (int j = 0; j < device.ValueCount; ++j)
                    {
                        // Every selected path must be one of the device's values. Order and
                        // duplicates are not checked.
                        if (device.GetValue(j).Equals(SelectedGroup[i]))
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        return false;
                    }
                } // for (int i)
            } // if ()
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An enum that tells if this command is a get or a set operation.
        /// </summary>
        public enum DIRECTION
        {
            /// <summary>
            /// The enum is not stored. The direction is kept as the bool DIRECTION_GET, which is
            /// true for GET.
            /// </summary>
            GET = 0,
            SET = 1,
        };


    }

    // ############################################################################################
    //    Pause Commands
    // ############################################################################################

    [Serializable]
    public class MasterDataCommandPause : ConfigurationStorage, IMasterDataCommand, ISerializable, IMasterDocumentElement, ICloneable
    {
        public MasterDataCommandPause() : base("MasterDataCommandPause", new Version(1, 0))
        {
            Values[COMMAND_DESCRIPTION] = string.Empty;
            // 1 ms, built from a double but equal to MINIMUM, so a new pause reads the same as one
            // whose Delay key is missing.
            Values[DELAY] = new decimal(0.001);
            Values[ENABLED] = false;
            m_parent_folder = null;
        }

        /// <summary>
        /// Restores only the stored values. The parent folder stays null until SetParentElement is
        /// called.
        /// </summary>
        protected MasterDataCommandPause(SerializationInfo info, StreamingContext context) : base(info, context) { }
        

        private const string COMMAND_DESCRIPTION = "CommandDescription";
        private const string DELAY = "Delay";
        private const string ENABLED = "Enabled";

        private MasterDataFolder m_parent_folder;

        // DEFAULTS ARE IMPORTANT! DO NOT CHANGE THEM!
        private const decimal MINIMUM = 0.001m;

    

        public event EventHandler ConfigurationChanged;
        public event EventHandler EnabledChanged;
        public event EventHandler NameChanged;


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
                EnabledChanged(this, null);
            }
        }

        private void OnNameChanged()
        {
            if (NameChanged != null)
            {
                NameChanged(this, null);
            }
        }

        /// <summary>
        /// The delay time in decimal seconds.
        /// </summary>
        public decimal DelayAsDecimal
        {
            get
            {
                return this.GetValueWithDefault<decimal>(DELAY, MINIMUM);
            }
            set
            {
                if (this.GetValueWithDefault<decimal>(DELAY, MINIMUM) != value)
                {
                    Values[DELAY] = value;
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// The delay time in miliseconds, rounded to whole milliseconds.
        /// </summary>
        public UInt64 DelayMs
        {
            // Math.Round on decimal rounds halves to even. 0.0025 s gives 2 ms and 0.0035 s gives
            // 4 ms. 0.0004 s gives 0 ms, although IsExecutable is true for it. A negative delay
            // makes the cast to UInt64 throw OverflowException.
            get
            {
                // DelayAsDecimal is a decimal in seconds, so * 1000 results in ms as decimal
                //
                return (UInt64)(Math.Round(DelayAsDecimal * 1000));
            }
        }

        /// <summary>
        /// True if this command is enabled and will be send.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.GetValueWithDefault<bool>(ENABLED, false);

            }
            set
            {
                bool old_value = this.GetValueWithDefault<bool>(ENABLED, false);
                if (old_value != value)
                {
                    Values[ENABLED] = value;

                    OnEnabledChanged();
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Returns always null. The pause command will never use any input files.
        /// </summary>
        public InputFileEntry[] InputFiles
        {
            get
            {
                return null;
            }
        }
             
        /// <summary>
        /// Returns true if this command is enqabled amd has a delay.
        /// </summary>
        public bool IsExecutable
        {
            get
            {
                // Only a positive delay counts. Zero or a negative value keeps the command from
                // running even when it is enabled.
                return Enabled && DelayAsDecimal > 0;
            }
        }

        /// <summary>
        /// Returns Pause as string.
        /// </summary>
        public string MessageTypeName
        {
            get
            {
                return "Pause";
            }
        }

        /// <summary>
        /// Getter/ Setter for the description of this command. DO NOT REPLACE THIS WITH
        /// THE MESSAGE DESCRIPTION, because this command has no message.
        /// </summary>
        public string Name
        {
            get
            {
                return this.GetValueWithDefault<string>(COMMAND_DESCRIPTION, string.Empty);
            }
            set
            {
                // A name change raises only NameChanged here, not ConfigurationChanged.
                if (this.GetValueWithDefault<string>(COMMAND_DESCRIPTION, string.Empty) != value)
                {
                    Values[COMMAND_DESCRIPTION] = value;
                    OnNameChanged();
                }
            }
        }

        /// <summary>
        /// Returns the direct parent folder of this element.
        /// </summary>
        public MasterDataFolder ParentFolder
        {
            get
            {
                return m_parent_folder;
            }
        }

        /// <summary>
        /// Returns the root folder of this element. It iterates to the top.
        /// </summary>
        public MasterDataFolder RootFolder
        {
            get
            {
                MasterDataFolder root_folder = ParentFolder;

                if (root_folder != null)
                {
                    while (root_folder.ParentFolder != null)
                    {
                        root_folder = root_folder.ParentFolder;
                    }
                }

                return root_folder;
            }
        }

        /// <summary>
        /// Sets the parent element. It's on the own responsibility to
        /// verify that the added element is available within the given
        /// element. Normally called by MasterDataFolder::AddElement()
        /// </summary>
        /// <param name="element"></param>
        public void SetParentElement(MasterDataFolder element)
        {
            m_parent_folder = element;
        }

        /// <summary>
        /// Creates an PauseInstruction instance.
        /// </summary>
        /// <returns></returns>
        public object CreateMasterCommand(List<InputFileEntry> inputfiles)
        {
            // DelayMs is read once here, when the instruction is built.
            return new PauseInstruction(DelayMs);
        }
                
        public void UpdateHardware(HardwareInfo hardware_info)
        {
        }
    }

    // ############################################################################################
    //    Output Testpin Commands
    // ############################################################################################

    
    [Serializable]
    public class MasterDataCommandOutputTestpins : ConfigurationStorage, IMasterDataCommand, ISerializable, IMasterDocumentElement, ICloneable
    {
        public MasterDataCommandOutputTestpins() : base("MasterDataCommandOutputTestpins", new Version(1, 0))
        {
            Values[BITSTATES_OUTPUT] = new BitStateList(); 
            Values[COMMAND_DESCRIPTION] = string.Empty;
            Values[ENABLED] = false;

            m_parent_folder = null;
        }

        /// <summary>
        /// Restores only the stored values. The parent folder stays null until SetParentElement is
        /// called.
        /// </summary>
        protected MasterDataCommandOutputTestpins(SerializationInfo info, StreamingContext context) : base(info, context) { }


        private const string COMMAND_DESCRIPTION = "CommandDescription";
        private const string BITSTATES_OUTPUT = "BitstatesOutput";
        private const string ENABLED = "Enabled";

        private MasterDataFolder m_parent_folder;
        
        
        public event EventHandler ConfigurationChanged;
        public event EventHandler EnabledChanged;
        public event EventHandler NameChanged;

        /// <summary>
        /// Extends the list of output bitstates if the new value if GREATER than the old one. 
        /// </summary>
        /// <param name="num"></param>
        private void ExtendOutputBitstates(int num)
        {
            // Old entries keep their state and new ones are DONTCARE. With 3 states,
            // SetTestpinOut(5, ...) grows the list to 6, with entries 3 to 5 DONTCARE before entry
            // 5 is set.
            if (TestpinsOut.Count < num)
            {
                BitStateList tmp = new BitStateList(num);

                // Copy the old elements
                int i = 0;
                for (; i < TestpinsOut.Count; ++i)
                {
                    tmp[i] = TestpinsOut[i];
                }

                // Set the new elements
                for (; i < tmp.Count; ++i)
                {
                    tmp[i] = BitState.DONTCARE;
                }

                // Goes through the setter, which stores a clone and raises ConfigurationChanged.
                TestpinsOut = tmp;
            }
        }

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
                EnabledChanged(this, null);
            }
        }

        private void OnNameChanged()
        {
            if (NameChanged != null)
            {
                NameChanged(this, null);
            }
        }

        /// <summary>
        /// This tells how many output testpins will be set by this command.
        /// </summary>
        public int DefinedOutputBits
        {
            get
            {
                return TestpinsOut.Count;
            }
        }

        /// <summary>
        /// Defines if this command is active and will be send when this object is
        /// passed to DorlenexReconfiguration.Execute().
        /// </summary>
        public bool Enabled
        {
            get
            {
                return this.GetValueWithDefault<bool>(ENABLED, false);
            }
            set
            {
                bool old_value = this.GetValueWithDefault<bool>(ENABLED, false);
                if (old_value != value)
                {
                    Values[ENABLED] = value;

                    // This command raises ConfigurationChanged before EnabledChanged; the DORLENEX and
                    // pause commands raise them the other way round.
                    OnConfigurationChanged();
                    OnEnabledChanged();
                }
            }
        }

        /// <summary>
        /// Returns always null. This command will never use any input files
        /// because it has no related reference string.
        /// </summary>
        public InputFileEntry[] InputFiles
        {
            get { return null; }
        }

        /// <summary>
        /// Returns the same as Enabled. There is no check if the features
        /// used in this command (e.g. extra output testpins) are really
        /// available in the given hardware configuration.
        /// </summary>
        public bool IsExecutable
        {
            get
            {
                return Enabled;
            }
        }

        /// <summary>
        /// Returns Output
        /// </summary>
        public string MessageTypeName
        {
            get
            {
                return "Output";
            }
        }

        /// <summary>
        /// Getter/ Setter for the description text. This is no part of this command.
        /// </summary>
        public string Name
        {
            get
            {
                return this.GetValueWithDefault<string>(COMMAND_DESCRIPTION, string.Empty);
            }
            set
            {
                string old_value = this.GetValueWithDefault<string>(COMMAND_DESCRIPTION, string.Empty);
                if (old_value != value)
                {
                    Values[COMMAND_DESCRIPTION] = value;

                    OnConfigurationChanged();
                    OnNameChanged();
                }
            }
        }

        /// <summary>
        /// Gets and sets the list of output testpin states.
        /// </summary>
        private BitStateList TestpinsOut
        {
            get
            {
                return this.GetValueWithDefault<BitStateList>(BITSTATES_OUTPUT, new BitStateList());
            }
            set
            {
                if (!(this.GetValueWithDefault<BitStateList>(BITSTATES_OUTPUT, new BitStateList()).Equals(value)))
                {
                    // A clone is stored, so the caller's list stays separate from the command.
                    Values[BITSTATES_OUTPUT] = value.Clone();
                    OnConfigurationChanged();
                }
            }
        }

        /// <summary>
        /// Returns the state of the given testpin output bit. Errorchecking (with DefinedOutputBits
        /// and max_bits) has to be done outside of this method. If the bit is not found the return
        /// value is BitState.DONTCARE.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public BitState GetTestpinOut(int index)
        {
            // Indexes past the list read as DONTCARE, the same state the list is padded with.
            if (TestpinsOut.Count <= index)
            {
                return BitState.DONTCARE;
            }
            else
            {
                return TestpinsOut[index];
            }
        }

        /// <summary>
        /// Returns the direct parent folder of this element.
        /// </summary>
        public MasterDataFolder ParentFolder
        {
            get
            {
                return m_parent_folder;
            }
        }

        /// <summary>
        /// Returns the root folder of this element. It iterates to the top.
        /// </summary>
        public MasterDataFolder RootFolder
        {
            get
            {
                MasterDataFolder root_folder = ParentFolder;

                if (root_folder != null)
                {
                    while (root_folder.ParentFolder != null)
                    {
                        root_folder = root_folder.ParentFolder;
                    }
                }

                return root_folder;
            }
        }

        /// <summary>
        /// Sets the parent element. It's on the own responsibility to
        /// verify that the added element is available within the given
        /// element. Normally called by MasterDataFolder::AddElement()
        /// </summary>
        /// <param name="element"></param>
        public void SetParentElement(MasterDataFolder element)
        {
            m_parent_folder = element;
        }

        /// <summary>
        /// Sets the specific testpin output bit. If the index is greater than the current size
        /// of the internal list, the list is expanded with "DONTCARE" values.
        /// </summary>
        public void SetTestpinOut(int index, BitState status)
        {
            ExtendOutputBitstates(index + 1);

            // After the extension, any index of 0 or more is in range. The event is raised only
            // when the state actually changes.
            if (TestpinsOut.Count > 0 && TestpinsOut[index] != status)
            {
                TestpinsOut[index] = status;
                OnConfigurationChanged();
            }
        }

        /// <summary>
        /// Always returns a TestpinOutInstruction based on the internal list TestpinsOut.
        /// </summary>
        /// <returns></returns>
        public object CreateMasterCommand(List<InputFileEntry> input_files)
        {
            // Built from the current states whether or not the command is enabled.
            return new TestpinOutInstruction(this.TestpinsOut);
        }



        /// <summary>
        /// Adapts the list of output testpin states to the number of output testpins of the
        /// given hardware. Removed entries are cut off, new entries are "DONTCARE".
        /// </summary>
        public void UpdateHardware(HardwareInfo hardware_info)
        {
            // With 8 states and 4 hardware pins, states 4 to 7 are cut. With 2 states and 4 pins,
            // two DONTCARE entries are appended.
            if (TestpinsOut.Count != hardware_info.TestpinsOut)
            {
                if (TestpinsOut.Count > hardware_info.TestpinsOut)
                {
                    while (TestpinsOut.Count > hardware_info.TestpinsOut)
                    {
                        TestpinsOut.RemoveAt(TestpinsOut.Count - 1);
                    }
                }
                else if (TestpinsOut.Count < hardware_info.TestpinsOut)
                {
                    while (TestpinsOut.Count < hardware_info.TestpinsOut)
                    {
                        TestpinsOut.Add(BitState.DONTCARE);
                    }
                }
            }
        }        
    }
}
