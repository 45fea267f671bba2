/*
 * Indexes the values described by a DorlenexMap so the studio can look up each value's name, type,
 * range, default, unit, access direction and group through a DorlenexValuePath, and can check user
 * input against that description. SetDorlenexMap swaps the map, moves the MappingChanged
 * subscription and calls ExploreMap. ExploreMap rebuilds the device list through FillDeviceList
 * and GetValues, then fills one dictionary from path to value and one from path to its value
 * group. The per-value queries read those dictionaries, so they reflect the last map explored.
 * Count, the indexer and GetGroup read the map directly and count only addresses whose description
 * file name is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;



namespace brabevex
{
    namespace I2cStudio
    {
        /// <summary>
        /// Answers questions about the values described by the current DorlenexMap. Values are keyed by
        /// DorlenexValuePath, built from manufacturer, device name and value id. The lookup tables are
        /// rebuilt only when SetDorlenexMap receives a map.
        /// </summary>
        public class MasterDorlenexInfo
        {
            #region IRDLIB

            /// <summary>
            /// GetValueType picks one of these from the runtime class of a value's Type. TRIGGER
            /// stands for a value with no Type at all.
            /// </summary>
            public enum VALUE_TYPE
            {
                INT, UINT, ARRAY, STRING, ASCII, TRIGGER, NOT_SUPPORTED
            }

            /// <summary>
            /// AllowedValueAccess derives this from the value's Direction. NONE covers any
            /// direction outside the three listed ones.
            /// </summary>
            public enum VALUE_ACCESS
            {
                GET, SET, GET_SET, NONE
            }

            /// <summary>
            /// Stays null until SetDorlenexMap is called. Count guards against that; the indexer and the
            /// lookup helpers do not.
            /// </summary>
            private DorlenexMap m_dorlenex_map;


            /// <summary>
            ///  Value name search data container.
            /// </summary>
            private Dictionary<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup.Value> m_value_names = new Dictionary<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup.Value>();

            /// <summary>
            /// This dictionary is used to find out, which value group a given value belongs to.
            /// </summary>
            private Dictionary<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup> m_groups = new Dictionary<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup>();

            /// <summary>
            /// Rebuilt by FillDeviceList with one entry per address in the map, including addresses
            /// that have no description.
            /// </summary>
            private List<MappedDeviceDescription> m_mapped_devices;


            public event EventHandler DorlenexMappingChanged;

            /// <summary>
            /// Cached delegate that OnDorlenexMappingChanged passes to Control.Invoke when it has
            /// to re-enter itself on the UI thread. It is created lazily under a lock.
            /// </summary>
            private Action m_dorlenex_mapping_changed_handler;

            /// <summary>
            /// Control whose thread is used to raise DorlenexMappingChanged.
            /// </summary>
            private Control m_parent_control;


            public MasterDorlenexInfo(Control parent_control)
            {
                this.m_mapped_devices = new List<MappedDeviceDescription>();
                m_parent_control = parent_control;
            }



            /////////////////////////////////////////////////////////////////////////
            // EVENTS

            private void OnDorlenexMappingChanged()
            {
                // The lock keeps two threads from creating the cached delegate at the same time.
                lock (this)
                {
                    if (this.m_dorlenex_mapping_changed_handler == null)
                    {
                        this.m_dorlenex_mapping_changed_handler = this.OnDorlenexMappingChanged;
                    }
                }


                // On the UI thread the event is raised directly. From any other thread the method
                // re-runs itself through Control.Invoke, which then takes this branch.
                if (!m_parent_control.InvokeRequired)
                {
                    if (DorlenexMappingChanged != null)
                    {
                        this.DorlenexMappingChanged(this, EventArgs.Empty);
                    }
                }
                else
                {
                    m_parent_control.Invoke(this.m_dorlenex_mapping_changed_handler);
                }
            }

            private void m_dorlenex_map_MappingChanged(object sender, EventArgs e)
            {
            }


            /////////////////////////////////////////////////////////////////////////
            // PUBLIC

            public double GetValueDivider(DorlenexValuePath dorlenex_value_path)
            {
                // Casts the Type to TypeInt, so the path must name an integer value. An unknown
                // path throws KeyNotFoundException.
                return ((DorlenexDevice.TypeInt)m_value_names[dorlenex_value_path].Type).Divider;
            }


            public String GetValueName(DorlenexValuePath path)
            {
                DorlenexMaster.ValueGroups.ValueGroup.Value value;
                // TryGetValue lets an unknown path return an empty string instead of throwing.
                if (this.m_value_names.TryGetValue(path, out value))
                {
                    return value.Name;
                }
                return String.Empty;
            }



            public MasterDorlenexInfo.VALUE_TYPE GetValueType(DorlenexValuePath path)
            {
                // Unlike GetValueName, an unknown path throws KeyNotFoundException here.
                DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                if (value.Type == null)
                {
                    return MasterDorlenexInfo.VALUE_TYPE.TRIGGER;

                }
                else if (value.Type is DorlenexDevice.TypeString)
                {
                    return MasterDorlenexInfo.VALUE_TYPE.STRING;
                }
                else if (value.Type is DorlenexDevice.TypeInt)
                {
                    // For an integer value the sign flag alone decides between INT and UINT.
                    if (((DorlenexDevice.TypeInt)value.Type).SignedValue)
                    {
                        return MasterDorlenexInfo.VALUE_TYPE.INT;
                    }
                    else
                    {
                        return MasterDorlenexInfo.VALUE_TYPE.UINT;
                    }
                }
                else if (value.Type is DorlenexDevice.TypeArray)
                {
                    return MasterDorlenexInfo.VALUE_TYPE.ARRAY;
                }
                else if (value.Type is DorlenexDevice.TypeAscii)
                {
                    return MasterDorlenexInfo.VALUE_TYPE.ASCII;
                }

                else
                {
                    return MasterDorlenexInfo.VALUE_TYPE.NOT_SUPPORTED;
                }
            }



            /// <summary>
            /// Returns the same start of range as GetValueRangeMinimum, taken from the signed or
            /// the unsigned field depending on SignedValue.
            /// </summary>
            public long GetCodeRangeMinimum(DorlenexValuePath path)
            {
                long value = 0;
                DorlenexDevice.TypeInt int_value = (DorlenexDevice.TypeInt)this.m_value_names[path].Type;
                if (int_value.SignedValue)
                {
                    value = int_value.StartRangeS;
                }
                else
                {
                    value = (long)int_value.StartRangeU;
                }
                return value;
            }



            public long GetValueRangeMaximum(DorlenexValuePath path)
            {
                long value = 0;
                // The path must name an integer value, or the cast throws. The unsigned stop is
                // widened to long, so both kinds share one return type.
                DorlenexDevice.TypeInt int_value = (DorlenexDevice.TypeInt)this.m_value_names[path].Type;
                if (int_value.SignedValue)
                {
                    value = int_value.StopRangeS;
                }
                else
                {
                    value = (long)int_value.StopRangeU;
                }
                return value;
            }



            public long GetValueRangeMinimum(DorlenexValuePath path)
            {
                long value = 0;
                // The signed start is used as is. The unsigned start is cast to long.
                DorlenexDevice.TypeInt int_value = (DorlenexDevice.TypeInt)this.m_value_names[path].Type;
                if (int_value.SignedValue)
                {
                    value = int_value.StartRangeS;
                }
                else
                {
                    value = (long)int_value.StartRangeU;
                }
                return value;
            }

            /// <summary>
            /// Counts how many times the smallest step must be multiplied by 10 before it rounds to
            /// at least 1. For divider 10, the step 0.1 becomes 1.0 after one pass, giving 1. For
            /// divider 100 the result is 2. For divider 2, the step 0.5 rounds to 0 under
            /// Math.Round's round-half-to-even, so one pass to 5 gives 1. A divider of 1 or less in
            /// size gives 0.
            /// </summary>
            public int GetValueDecimalPlaces(DorlenexValuePath path)
            {
                int places = 0;
                double value = GetValueEpsilon(path);

                while (Math.Round(value) < 1.0)
                {
                    value *= 10;
                    places++;
                }

                return places;
            }

            /// <summary>
            /// Gibt den kleinsten Wert des DORLENEX Typ wieder.
            /// 
            /// e.g. DORLENEX Typ welcher einen Wertebereich von 0-100 ist mit einem Skalierungsfaktor 10, hat den Rückgabewert 0,1 
            /// </summary>
            /// <param name="path"></param>
            /// <returns></returns>
            private double GetValueEpsilon(DorlenexValuePath path)
            {
                DorlenexDevice.TypeInt typeInt = (DorlenexDevice.TypeInt)this.m_value_names[path].Type;

                // Abs keeps the step positive for a negative divider. For a divider of 0 the
                // double division gives infinity, so GetValueDecimalPlaces returns 0.
                return Math.Abs((1.0 / typeInt.Divider));
            }



            /// <summary>Liefert einen definierten Default Wert zurück.</summary>
            public String GetDefaultValue(DorlenexValuePath path)
            {
                // An unknown path yields null rather than an exception.
                if (!this.m_value_names.ContainsKey(path))
                {
                    return null;
                }
                DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                // A non-null Por takes precedence over every type-based default.
                if (value.Por != null)
                {
                    return value.Por.ToString();
                }
                if (this.GetValueType(path) == MasterDorlenexInfo.VALUE_TYPE.ARRAY)
                {
                    // For an array, the default is the specified number of zero bytes, rendered as
                    // text by MasterDataHexString.CreateByteArray.
                    byte[] passLine = new byte[((DorlenexDevice.TypeArray)value.Type).Length];
                    return MasterDataHexString.CreateByteArray(passLine);
                }
                else
                {
                    if (this.GetValueType(path) == MasterDorlenexInfo.VALUE_TYPE.STRING)
                    {
                        // A string default is the first allowed character of its first ASCII
                        // range. It comes from value.TypeAscii, not from Type.
                        if (value.TypeAscii != null && value.TypeAscii.Ranges.Count > 0)
                        {
                            return ((char)value.TypeAscii.Ranges[0].Start).ToString();
                        }
                    }
                    else
                    {
                        if (this.GetValueType(path) == MasterDorlenexInfo.VALUE_TYPE.ASCII)
                        {
                            // An ASCII default is the first character of the first range in a copy
                            // of the type's range list.
                            List<DorlenexDevice.TypeAscii.Range> asciiRangeList = this.GetAsciiRangeList(path);
                            if (asciiRangeList.Count > 0)
                            {
                                return ((char)asciiRangeList[0].Start).ToString();
                            }
                        }
                        else
                        {
                            if (this.GetValueType(path) == MasterDorlenexInfo.VALUE_TYPE.UINT)
                            {
                                // Both integer kinds default to the start of their range.
                                return this.GetValueRangeMinimum(path).ToString();
                            }
                            if (this.GetValueType(path) == MasterDorlenexInfo.VALUE_TYPE.INT)
                            {
                                return this.GetValueRangeMinimum(path).ToString();
                            }
                        }
                    }
                }
                // Reached for TRIGGER and NOT_SUPPORTED values, and for string or ASCII values
                // that have no ranges.
                return null;
            }



            public String GetValueUnit(DorlenexValuePath path)
            {
                DorlenexMaster.ValueGroups.ValueGroup.Value value;
                // An unknown path returns null here, not an empty string as in GetValueName.
                if (!this.m_value_names.TryGetValue(path, out value))
                {
                    return null;
                }
                return value.Unit;
            }

            public Int32 GetArrayLength(DorlenexValuePath path)
            {
                uint len = 0;
                if (this.m_value_names.ContainsKey(path))
                {
                    DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                    if (value.Type is DorlenexDevice.TypeArray)
                    {
                        len = ((DorlenexDevice.TypeArray)value.Type).Length;
                    }
                }
                // The length is clamped to int. An array declared with 3000000000 elements reports
                // 2147483647. Unknown paths and non-array values report 0.
                if (2147483647u > len)
                {
                    return (int)len;
                }
                return 2147483647;
            }


            public String CheckArray(DorlenexValuePath path, uint len)
            {
                if (this.m_value_names.ContainsKey(path))
                {
                    DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                    if (value.Type is DorlenexDevice.TypeArray)
                    {
                        uint lenSpec = ((DorlenexDevice.TypeArray)value.Type).Length;
                        // An empty string means the length matches exactly. A length of 3 against
                        // a specified 4 gives "Exactly 4 values expected. Current length: 3.".
                        if (lenSpec != len)
                        {
                            return String.Format("Exactly {0} values expected. Current length: {1}.", lenSpec, len);
                        }
                        else
                        {
                            return String.Empty;
                        }
                    }
                    else
                    {
                        return "Unexpected Value Type";
                    }
                }
                else
                {
                    return "Unexpected Value";
                }
            }



            public bool IsAsciiValueValid(DorlenexValuePath path, Char character)
            {
                DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                // A value that is not of ASCII type rejects every character. An unknown path
                // throws KeyNotFoundException.
                return value.Type is DorlenexDevice.TypeAscii && ((DorlenexDevice.TypeAscii)value.Type).IsValid(character);
            }



            public List<DorlenexDevice.TypeAscii.Range> GetAsciiRangeList(DorlenexValuePath path)
            {
                List<DorlenexDevice.TypeAscii.Range> var;
                DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                if (value.Type is DorlenexDevice.TypeAscii)
                {
                    // A new list is returned, so adding or removing entries does not change the
                    // type's own range list.
                    var = new List<DorlenexDevice.TypeAscii.Range>(((DorlenexDevice.TypeAscii)value.Type).Ranges);
                }
                else
                {
                    var = new List<DorlenexDevice.TypeAscii.Range>();
                }

                return var;
            }



            public int GetMaxStringLength(DorlenexValuePath path)
            {
                // Returns 0 for unknown paths and non-string values, and clamps to int like
                // GetArrayLength.
                uint len = 0;
                if (this.m_value_names.ContainsKey(path))
                {
                    DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                    if (value.Type is DorlenexDevice.TypeString)
                    {
                        len = ((DorlenexDevice.TypeString)value.Type).MaxLength;
                    }
                }
                if (2147483647u > len)
                {
                    return (int)len;
                }
                return 2147483647;
            }



            /// <summary>
            /// Returns an empty string when text fits, otherwise the first problem found. text must
            /// not be null.
            /// </summary>
            public String IsStringValid(DorlenexValuePath path, String text)
            {
                if (this.m_value_names.ContainsKey(path))
                {
                    DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                    if (value.Type is DorlenexDevice.TypeString)
                    {
                        uint maxLen = ((DorlenexDevice.TypeString)value.Type).MaxLength;
                        // Length is checked before characters. With MaxLength 4, "abcde" is
                        // rejected for length even if every character is allowed.
                        if ((long)maxLen < (long)((ulong)text.Length))
                        {
                            return String.Format("Maximal {0} characters allowed. Current length: {1} characters.", maxLen, text.Length);
                        }
                        else
                        {
                            // Character rules come from value.TypeAscii. Without them no string is
                            // accepted.
                            if (value.TypeAscii == null)
                            {
                                return "Invalid DORLENEX Type";
                            }
                            char[] characters = text.ToCharArray();
                            for (int i = 0; i < characters.Length; i++)
                            {
                                // The scan stops at the first disallowed character, so only that
                                // character is reported.
                                if (!value.TypeAscii.IsValid(characters[i]))
                                {
                                    return String.Format("The character '{0}' is not allowed.", characters[i]);
                                }
                            }
                            return String.Empty;
                        }
                    }
                    else
                    {
                        return "Invalid DORLENEX Type";
                    }
                }
                else
                {
                    return "Invalid DORLENEX Type";
                }
            }



            public MasterDorlenexInfo.VALUE_ACCESS AllowedValueAccess(DorlenexValuePath dorlenex_value)
            {
                // An unknown path throws KeyNotFoundException, since the dictionary indexer is
                // used.
                switch (this.m_value_names[dorlenex_value].Direction)
                {
                    case DorlenexDevice.Value.Direction.READ_ONLY:
                        return MasterDorlenexInfo.VALUE_ACCESS.GET;
                    case DorlenexDevice.Value.Direction.WRITE_ONLY:
                        return MasterDorlenexInfo.VALUE_ACCESS.SET;
                    case DorlenexDevice.Value.Direction.READ_WRITE:
                        return MasterDorlenexInfo.VALUE_ACCESS.GET_SET;
                    default:
                        return MasterDorlenexInfo.VALUE_ACCESS.NONE;
                }
            }



            public ValueSet CreateValueSet(DorlenexValuePath path)
            {
                if (this.m_value_names.ContainsKey(path))
                {
                    // The range, divider and decimal helpers all cast Type to TypeInt, so this
                    // method needs an integer value. An unknown path returns null.
                    long valueMin = this.GetValueRangeMinimum(path);
                    long valueMax = this.GetValueRangeMaximum(path);
                    double divider = this.GetValueDivider(path);
                    int decimals = this.GetValueDecimalPlaces(path);
                    // The ValueSet holds the whole code range, the step divider and the number of
                    // decimal places derived from it.
                    ValueSet valueSet = new ValueSet(valueMin, valueMax, decimals, divider);
                    DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                    if (value.Type is DorlenexDevice.TypeInt)
                    {
                        DorlenexDevice.TypeInt typeInt = (DorlenexDevice.TypeInt)value.Type;
                        // An integer with no named ranges gets a ValueSet without named entries.
                        if (typeInt.ValueNames == null)
                        {
                            return valueSet;
                        }
                        using (IEnumerator<DorlenexDevice.TypeInt.ValueName> enumerator = typeInt.ValueNames.GetEnumerator())
                        {
                            while (enumerator.MoveNext())
                            {
                                DorlenexDevice.TypeInt.ValueName current = enumerator.Current;
                                if (current is DorlenexDevice.TypeInt.ValueNameInt32)
                                {
                                    DorlenexDevice.TypeInt.ValueNameInt32 valueNameInt = (DorlenexDevice.TypeInt.ValueNameInt32)current;
                                    // Reassigning these locals after construction does not change
                                    // the ValueSet's own range, because the longs were passed by
                                    // value. They only carry each named range's bounds.
                                    valueMin = valueNameInt.Start;
                                    valueMax = valueNameInt.Stop;
                                    valueSet.Add(new NamedValue(valueNameInt.Name, valueMin, valueMax));
                                }
                                else
                                {
                                    if (current is DorlenexDevice.TypeInt.ValueNameUInt32)
                                    {
                                        DorlenexDevice.TypeInt.ValueNameUInt32 valueNameUInt = (DorlenexDevice.TypeInt.ValueNameUInt32)current;
                                        // Unsigned bounds are widened to long so both kinds of
                                        // named range share the NamedValue constructor.
                                        valueMin = (long)valueNameUInt.Start;
                                        valueMax = (long)valueNameUInt.Stop;
                                        valueSet.Add(new NamedValue(valueNameUInt.Name, valueMin, valueMax));
                                    }
                                }
                            }
                            return valueSet;
                        }
                    }
                    return valueSet;
                }
                return null;
            }



            public String GetCodeRangeName(DorlenexValuePath path, long value)
            {
                if (this.m_value_names.ContainsKey(path))
                {
                    DorlenexMaster.ValueGroups.ValueGroup.Value group_value = this.m_value_names[path];
                    if (group_value.Type is DorlenexDevice.TypeInt)
                    {
                        DorlenexDevice.TypeInt typeInt = (DorlenexDevice.TypeInt)group_value.Type;
                        if (typeInt.ValueNames == null)
                        {
                            return null;
                        }
                        // Named ranges are checked in list order, and the first one containing the
                        // value wins. With 0..9 "Low" and 10..20 "High", the value 12 yields
                        // "High". A value outside every range yields null.
                        foreach (DorlenexDevice.TypeInt.ValueName current in typeInt.ValueNames)
                        {
                            if (current is DorlenexDevice.TypeInt.ValueNameInt32)
                            {
                                DorlenexDevice.TypeInt.ValueNameInt32 valueNameInt = (DorlenexDevice.TypeInt.ValueNameInt32)current;
                                if (value >= valueNameInt.Start && value <= valueNameInt.Stop)
                                {
                                    return valueNameInt.Name;
                                }
                            }
                            else if (current is DorlenexDevice.TypeInt.ValueNameUInt32)
                            {
                                DorlenexDevice.TypeInt.ValueNameUInt32 valueNameUInt = (DorlenexDevice.TypeInt.ValueNameUInt32)current;
                                if (value >= (long)valueNameUInt.Start && value <= (long)valueNameUInt.Stop)
                                {
                                    return valueNameUInt.Name;
                                }
                            }
                        }
                    }
                }
                return null;
            }



            public String GetRangeName(DorlenexValuePath path, uint cur_val)
            {
                if (this.m_value_names.ContainsKey(path))
                {
                    DorlenexMaster.ValueGroups.ValueGroup.Value value = this.m_value_names[path];
                    if (value.Type is DorlenexDevice.TypeInt)
                    {
                        DorlenexDevice.TypeInt typeInt = (DorlenexDevice.TypeInt)value.Type;
                        if (typeInt.ValueNames == null)
                        {
                            return null;
                        }
                        foreach (DorlenexDevice.TypeInt.ValueName current in typeInt.ValueNames)
                        {
                            if (current is DorlenexDevice.TypeInt.ValueNameInt32)
                            {
                                DorlenexDevice.TypeInt.ValueNameInt32 valueNameInt = (DorlenexDevice.TypeInt.ValueNameInt32)current;
                                // The unsigned input is widened to long so it compares correctly
                                // with signed bounds such as -5.
                                if ((long)cur_val >= valueNameInt.Start && (long)cur_val <= valueNameInt.Stop)
                                {
                                    return valueNameInt.Name;
                                }
                            }
                            else if (current is DorlenexDevice.TypeInt.ValueNameUInt32)
                            {
                                DorlenexDevice.TypeInt.ValueNameUInt32 valueNameUInt = (DorlenexDevice.TypeInt.ValueNameUInt32)current;
                                if (cur_val >= valueNameUInt.Start && cur_val <= valueNameUInt.Stop)
                                {
                                    return valueNameUInt.Name;
                                }
                            }
                        }
                    }
                }
                return null;
            }

            public MappedDeviceDescription GetMappedDevice(I2cAddress i2c_address)
            {
                MappedDeviceDescription result = null;
                // The loop does not stop at a match. If several entries share an address, the last
                // one is returned, and no match returns null.
                foreach (MappedDeviceDescription mapped_device_description in m_mapped_devices)
                {
                    if (i2c_address.Equals(mapped_device_description.Address))
                    {
                        result = mapped_device_description;
                    }
                }
                return result;
            }

            public MappedDeviceDescription GetMappedDevice(int index)
            {
                // Uses the list's order, which is the map's address order. An index out of range
                // throws ArgumentOutOfRangeException.
                return m_mapped_devices[index];
            }

            public int GetMappedDeviceCount()
            {
                return m_mapped_devices.Count;
            }

            /// <summary>
            /// Checks if a device description has been mapped for the given address.
            /// </summary>
            public bool IsDeviceDescriptionAvailable(I2cAddress address)
            {
                // FillDeviceList adds every address in the map. This returns true even for an
                // address that has only an alias and no description.
                foreach (MappedDeviceDescription mapped_device_description in m_mapped_devices)
                {
                    if (address.Equals(mapped_device_description.Address))
                    {
                        return true;
                    }
                }
                return false;
            }

            private List<DorlenexValuePath> GetValues(I2cAddress i2c_address)
            {
                // A DorlenexMaster is created over the current map only to enumerate the value
                // groups for the address.
                DorlenexMaster mm = new brabevex.I2cApi.DotNet.DorlenexMaster(null, this.m_dorlenex_map);
                List<DorlenexValuePath> ret = new List<DorlenexValuePath>();
                DorlenexMaster.ValueGroups groups = mm.GetValueGroups(i2c_address);

                // Missing manufacturer or device names become empty strings, so the paths built
                // here match those built by ExploreMap.
                string manufacturer_id = string.Empty;
                string device_id = string.Empty;


                DorlenexMap.Device device = m_dorlenex_map.GetDorlenexFileDescription(i2c_address);
                if (device != null)
                {
                    if (device.manufacturer != null)
                    {
                        manufacturer_id = device.manufacturer;
                    }
                    if (device.name != null)
                    {
                        device_id = device.name;
                    }
                }

                // Paths are listed group by group in the order the master returns them.
                foreach (DorlenexMaster.ValueGroups.ValueGroup group in groups)
                {
                    foreach (DorlenexMaster.ValueGroups.ValueGroup.Value value in group)
                    {
                        string value_name = value.Id;
                        DorlenexValuePath path = new DorlenexValuePath(manufacturer_id, device_id, value_name);
                        ret.Add(path);

                    }
                }
                return ret;
            }

            public List<DorlenexValuePath> GetGroup(DorlenexValuePath group_member)
            {
                DorlenexMaster mm = new DorlenexMaster(null, m_dorlenex_map);

                System.Collections.ArrayList list = new System.Collections.ArrayList();

                // Only addresses with a non-empty description file are searched. Each this[i]
                // rescans the map's address list from the start.
                for (int i = 0; i < this.Count; i++)
                {

                    string manufacturer_id = string.Empty;
                    string device_id = string.Empty;


                    DorlenexMap.Device device = m_dorlenex_map.GetDorlenexFileDescription(this[i]);
                    if (device != null)
                    {
                        if (device.manufacturer != null)
                        {
                            manufacturer_id = device.manufacturer;
                        }
                        if (device.name != null)
                        {
                            device_id = device.name;
                        }
                    }

                    foreach (DorlenexMaster.ValueGroups.ValueGroup group in mm.GetValueGroups(this[i]))
                    {

                        // The shared list is cleared for each group, so it holds only the group
                        // being examined.
                        list.Clear();
                        bool add = false;

                        foreach (DorlenexMaster.ValueGroups.ValueGroup.Value value in group)
                        {
                            string value_name = value.Id;
                            DorlenexValuePath path = new DorlenexValuePath(manufacturer_id, device_id, value_name);
                            list.Add(path);

                            if (group_member.Equals(path))
                                add = true;
                        }

                        // The first group containing the member is returned as a complete list of
                        // its paths. If no group contains the member, the result is an empty list.
                        if (add)
                        {
                            List<DorlenexValuePath> gl = new List<DorlenexValuePath>(list.Count);
                            for (int path_index = 0; path_index < list.Count; path_index++)
                                gl.Add((DorlenexValuePath)list[path_index]);

                            return gl;
                        }
                    }
                }


                return new List<DorlenexValuePath>();
            }


            public I2cAddress this[int index]
            {
                get
                {
                    // Counts only addresses whose description file name is non-empty. For
                    // addresses A (file set), B (empty) and C (file set), this[1] returns C and
                    // this[2] returns null.
                    foreach (I2cAddress address in m_dorlenex_map.I2cAddresses)
                    {
                        if (m_dorlenex_map.GetDorlenexFile(address).Length > 0)
                        {
                            if (index == 0)
                                return address;
                            --index;
                        }
                    }

                    return null;
                }
            }

            public int Count
            {
                get
                {
                    int ret = 0;

                    // A map that was never set counts as 0 addresses.
                    if (m_dorlenex_map == null)
                    {
                        return 0;
                    }

                    foreach (I2cAddress address in m_dorlenex_map.I2cAddresses)
                    {
                        if (m_dorlenex_map.GetDorlenexFile(address).Length > 0)
                            ret++;
                    }
                    return ret;
                }
            }


            /* Vorraussetzung: ExploreMap() muß bereits aufgerufen worden sein*/
            public DorlenexMaster.ValueGroups.ValueGroup GetGroupByMember(DorlenexValuePath path)
            {
                // Throws KeyNotFoundException for a path that ExploreMap did not record.
                return m_groups[path];
            }
            public DorlenexValuePath GetValuePathByValue(DorlenexMaster.ValueGroups.ValueGroup.Value val)
            {
                // Linear search that compares with Equals and returns the first key in dictionary
                // enumeration order. Returns null when no entry matches.
                foreach (KeyValuePair<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup.Value> entry in m_value_names)
                {
                    if (entry.Value.Equals(val))
                        return entry.Key;
                }
                return null;
            }

            private void FillDeviceList()
            {
                // Rebuilt from scratch, so devices from an earlier map do not remain.
                m_mapped_devices.Clear();

                foreach (I2cAddress address in m_dorlenex_map.I2cAddresses)
                {
                    DorlenexMap.Device device = this.m_dorlenex_map.GetDorlenexFileDescription(address);

                    if (null != device)
                    {
                        // Described addresses get manufacturer, name, alias and the value paths
                        // from GetValues. Other addresses get only their alias.
                        m_mapped_devices.Add(new MappedDeviceDescription(address, device.manufacturer, device.name, m_dorlenex_map.GetAlias(address), GetValues(address)));
                    }
                    else
                    {
                        m_mapped_devices.Add(new MappedDeviceDescription(address, m_dorlenex_map.GetAlias(address)));
                    }
                }
            }

            private void ExploreMap()
            {
                DorlenexMaster mm = new brabevex.I2cApi.DotNet.DorlenexMaster(null, this.m_dorlenex_map);

                // The null branches only matter if the fields were replaced. The initialisers
                // already create both dictionaries.
                if (m_value_names == null)
                {
                    m_value_names = new Dictionary<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup.Value>();
                }
                else
                {
                    m_value_names.Clear();
                }

                if (m_groups == null)
                {
                    m_groups = new Dictionary<DorlenexValuePath, DorlenexMaster.ValueGroups.ValueGroup>();
                }
                else
                {
                    m_groups.Clear();
                }

                System.Collections.ArrayList addresses = this.m_dorlenex_map.I2cAddresses;

                // The device list is filled before the dictionaries. It queries the map itself
                // rather than these dictionaries.
                FillDeviceList();

                foreach (I2cAddress i2c_address in addresses)
                {
                    string manufacturer_id = string.Empty;
                    string device_id = string.Empty;
                    string value_name = string.Empty;

                    DorlenexMap.Device device = this.m_dorlenex_map.GetDorlenexFileDescription(i2c_address);
                    if (device != null)
                    {
                        if (device.manufacturer != null)
                        {
                            manufacturer_id = device.manufacturer;
                        }
                        if (device.name != null)
                        {
                            device_id = device.name;
                        }
                    }

                    string file_name = this.m_dorlenex_map.GetDorlenexFile(i2c_address);
                    // Addresses without a description file contribute no values.
                    if (file_name != null && file_name.Length > 0)
                    {
                        DorlenexMaster.ValueGroups groups = mm.GetValueGroups(i2c_address);
                        if (groups != null)
                        {
                            foreach (DorlenexMaster.ValueGroups.ValueGroup group in groups)
                            {
                                foreach (DorlenexMaster.ValueGroups.ValueGroup.Value value in group)
                                {
                                    try
                                    {
                                        value_name = value.Id;

                                        DorlenexValuePath path = new DorlenexValuePath(manufacturer_id, device_id, value_name);

                                        // The first occurrence of a path is kept. Two devices with
                                        // the same manufacturer and name at different addresses
                                        // produce identical paths, so only the first address's
                                        // values and groups are recorded.
                                        if (!m_value_names.ContainsKey(path))
                                        {
                                            m_value_names.Add(path, value);
                                        }

                                        // Hier wird die Gruppierung der Werte kodiert...
                                        if (!m_groups.ContainsKey(path))
                                        {
                                            m_groups.Add(path, group);
                                        }
                                    }
                                    catch (Exception exception)
                                    {
                                        string ExceptionInfo = string.Empty;

                                        if (manufacturer_id == null)
                                        {
                                            ExceptionInfo += "Manufacturer ID is missing" + "\r\n";
                                        }
                                        if (device_id == null)
                                        {
                                            ExceptionInfo += "Device ID is missing" + "\r\n";
                                        }
                                        if (value_name == null)
                                        {
                                            ExceptionInfo += "Value ID is missing" + "\r\n";
                                        }
                                        // A failing value is logged, and exploration continues
                                        // with the next value.
                                        ExceptionHandling.HandleException(exception, ExceptionHandling.OutputMode.LOG);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            #endregion IRDLIB



            public DorlenexMap DorlenexMap
            {
                get { return this.m_dorlenex_map; }
            }

            public void SetDorlenexMap(DorlenexMap map)
            {
                // The handler is detached from the old map first, so the old map's MappingChanged
                // no longer reaches this instance.
                if (m_dorlenex_map != null)
                {
                    m_dorlenex_map.MappingChanged -= m_dorlenex_map_MappingChanged;
                }

                m_dorlenex_map = map;

                // A null map detaches only. The dictionaries and device list from the previous map
                // stay as they were, while Count reports 0.
                if (m_dorlenex_map != null)
                {
                    m_dorlenex_map.MappingChanged += m_dorlenex_map_MappingChanged;

                    // The tables are rebuilt only after the new map is stored and subscribed,
                    // because ExploreMap reads m_dorlenex_map.
                    ExploreMap();
                }
            }
        }
    }
}
