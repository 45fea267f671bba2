using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
    /// <summary>This class implements the verification of an DorlenexDevice object. The verification implies the integrity and consistency checks.</summary>
    public sealed class DorlenexDeviceVerifier
    {
        /// <summary>This method implements the integrity and consistency checks of an DorlenexDevice object.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        public void Verify(DorlenexDevice dev)
        {
            // Checks run in a fixed order and the first failure throws, so a device with several
            // faults reports only the earliest one; header checks rely on addresses already being
            // present.
            VerifyI2cAddresses(dev);
            VerifyHeader(dev);
            VerifyRegisters(dev);
            VerifyTypes(dev);
            VerifySources(dev);
            VerifyIds(dev);
            VerifyIdRefs(dev);
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::i2c_addresses member variable.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        private void VerifyI2cAddresses(DorlenexDevice dev)
        {
            const bool Ten = true;			

            I2cAddress adr = null;

            // at least one I2C address has to be present
            if (dev.i2c_addresses.Count == 0)
            {
                // An empty list is rejected before the duplicate loop, since that loop would
                // accept it silently.
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::i2c_addresses does not contain any I2C addresses.");
            }

            // test, whether an I2C address occurs more than once			
            int x, y;
            bool found10 = false;
            Hashtable ht = new Hashtable();
            ArrayList range_addresses;

            // Hashtable.Add throws ArgumentException for a key that is already present; that
            // exception is the duplicate signal here.
            try
            {
                // Each entry is either a single I2cAddress or an I2cAddressRange; anything else
                // makes the cast below throw InvalidCastException, which is not turned into a
                // verification error.
                for (x = 0; x < dev.i2c_addresses.Count; x++)
                {
                    // check whether there are only 10 bit I2C addresses, but the IC is connected
                    // to a SMBus	
                    adr = dev.i2c_addresses[x] as I2cAddress;

                    if (adr != null)
                    {
                        // just a single I2C address
                        ht.Add(adr, null); // don't need the second object

                        if (adr.IsTenBitAddress == Ten)
                        {
                            found10 = true;
                        }
                    }
                    else
                    {
                        // range of I2C addresses
                        range_addresses = ((I2cAddressRange)dev.i2c_addresses[x]).I2cAddressesAsArray;

                        // A range is expanded into its individual addresses so that an address
                        // listed singly and also covered by a range is caught as a duplicate, as
                        // are two overlapping ranges.
                        for (y = 0; y < range_addresses.Count; y++)
                        {
                            adr = range_addresses[y] as I2cAddress;

                            // check whether there are only 10 bit I2C addresses, but the IC is connected
                            // to a SMBus
                            if (adr.IsTenBitAddress == Ten)
                            {
                                found10 = true;
                            }

                            // check whether the same DorlenexDevice::i2c_addresses occurs more than once
                            ht.Add(adr, null); // don't need the second object
                        }
                    }
                }
            }
            catch (System.ArgumentException)
            {
                // adr still holds the address whose Hashtable.Add threw, because it is assigned
                // before each Add; the message therefore names the duplicate. Duplicates are found
                // through the Hashtable key rules of I2cAddress, so equal addresses must compare
                // and hash as equal.
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::i2c_addresses contains the I2C address \"" + adr.ToString() + "\" more than once.");
            }

            // The 10 bit test is only run after every address, single or from a range, has been
            // collected, so one 10 bit address anywhere in the list makes an SMBus device fail.
            if (dev.bus_type == DorlenexDevice.BusType.SMB && found10 == Ten)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::i2c_addresses contains 10 bit I2C addresses, which is not allowed for a SMBus device.");
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::manufacturer, 
        /// DorlenexDevice::name, DorlenexDevice::sub_addr_width and DorlenexDevice::pec_support member variables.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        private void VerifyHeader(DorlenexDevice dev)
        {
            const bool True = true;

            // an IC manufacturer has to be specified
            if (String.Compare(dev.manufacturer, "") == 0)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::manufacturer does not contain the manufacturer name.");
            }

            // an IC name has to be specified
            if (String.Compare(dev.name, "") == 0)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::name does not contain the name of the IC.");
            }

            // the sub_addr_width has to be correct
            if (dev.sub_addr_width >= 1 && dev.sub_addr_width <= 2)
            {
                // the sub_addr_width has to be 1 for SMBus devices
                if (dev.sub_addr_width > 1 && dev.bus_type == DorlenexDevice.BusType.SMB)
                {
                    throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::sub_addr_width has to be \"1\" for SMBus devices.");
                }
            }
            else
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::sub_addr_width has to be  \"1\" or \"2\".");
            }

            if (dev.bus_type == DorlenexDevice.BusType.I2C && dev.pec_support == True)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::pec_support is \"true\", which is not possible for an I2C device.");
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::registers member variable.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        private void VerifyRegisters(DorlenexDevice dev)
        {
            const bool True = true;

            IDictionaryEnumerator iter = dev.registers.GetEnumerator();
            DorlenexDevice.Register reg, reg1;

            iter.Reset();
            while (iter.MoveNext() == True)
            {
                reg = iter.Value as DorlenexDevice.Register;

                // an ID has to be present
                if (String.Compare(reg.id, "") == 0)
                {
                    throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::Register::id has to contain an ID.");
                }

                // only one register definition is supported in the QUICK_CMD or SEND_RECV_BYTE format
                if ((reg.format == DorlenexDevice.Register.Format.QUICK_CMD || reg.format == DorlenexDevice.Register.Format.SEND_RECV_BYTE) &&
                    dev.registers.Count > 1)
                {
                    throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::registers cannot contain more than one register definition, when the IC uses the QUICK_CMD or SEND_RECV_BYTE format.");
                }

                // check sub_addr_read
                switch (dev.sub_addr_width)
                {
                    case 1:
                        // Read is tested before write, so when both are out of range only the read
                        // address is reported.
                        if (reg.sub_addr_read_available == True && reg.sub_addr_read > 0x000000FF)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_read is out of range.");
                        }
                        else if (reg.sub_addr_write_available == True && reg.sub_addr_write > 0x000000FF)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_write is out of range.");
                        }
                        break;
                    case 2:
                        if (reg.sub_addr_read_available == True && reg.sub_addr_read > 0x0000FFFF)
                        {
                            throw CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_read is out of range.");
                        }
                        else if (reg.sub_addr_write_available == True && reg.sub_addr_write > 0x0000FFFF)
                        {
                            throw CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_write is out of range.");
                        }
                        break;
                }

                // check whether two register definitions have the same value in sub_addr_read and sub_addr_write
                IDictionaryEnumerator subIter = dev.registers.GetEnumerator();
                subIter.Reset();
                while (subIter.MoveNext() == True)
                {
                    // Entries are compared by reference, so each register is compared with every
                    // other register but never with itself. Each pair is visited twice, once in
                    // each order, which only costs time.
                    if (iter.Value != subIter.Value)
                    {
                        reg1 = subIter.Value as DorlenexDevice.Register;

                        // A clash is only counted when both registers have the address available;
                        // a register without a read or write sub address never conflicts on that
                        // side.
                        if (reg.sub_addr_read_available == True && reg1.sub_addr_read_available == True &&
                            reg.sub_addr_read == reg1.sub_addr_read)
                        {
                            throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::registers contains two register definitions with the same value in DorlenexDevice::Register::sub_addr_read.");
                        }
                        else if (reg.sub_addr_write_available == True && reg1.sub_addr_write_available == True &&
                                    reg.sub_addr_write == reg1.sub_addr_write)
                        {
                            throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::registers contains two register definitions with the same value in DorlenexDevice::Register::sub_addr_write.");
                        }
                    }
                }

                switch (reg.format)
                {
                    case DorlenexDevice.Register.Format.QUICK_CMD:
                        if (reg.sub_addr_read_available == True || reg.sub_addr_write_available == True)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_read_available and DorlenexDevice::Register::sub_addr_write_available must be false for a QUICK_CMD register.");
                        }
                        else if (reg.por_available == True)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::por_available must be false for a QUICK_CMD register.");
                        }
                        break;

                    // An EMPTY register may still have a write sub address; only the read sub
                    // address and the power-on value are refused.
                    case DorlenexDevice.Register.Format.EMPTY:
                        if (reg.sub_addr_read_available == True)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_read_available must be false for an EMPTY register.");
                        }
                        else if (reg.por_available == True)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::por_available must be false for an EMPTY register.");
                        }
                        break;

                    case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
                        if (reg.sub_addr_read_available == True || reg.sub_addr_write_available == True)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::sub_addr_read_available and DorlenexDevice::Register::sub_addr_write_available must be false for a SEND_RECV_BYTE register.");
                        }
                        else if (reg.por_available == True)
                        {
                            throw this.CreateRegisterException(reg.id, "DorlenexDevice::Register::por_available must be false for a SEND_RECV_BYTE register.");
                        }
                        break;
                }
            }
        }

        /// <summary>Create the ExceptionDorlenexDeviceVerification object for an DorlenexDevice::Register object.</summary>
        /// <param name="id">The ID of the register definition.</param>
        /// <param name="msg">The error message.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private ExceptionDorlenexDeviceVerification CreateRegisterException(string id, string msg)
        {
            // The register ID is put at the front of the message so the failing entry can be found
            // in the device description.
            return new ExceptionDorlenexDeviceVerification("The DorlenexDevice::Register object with the ID \"" + id + "\" in DorlenexDevice::registers is not valid. " + msg);
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::TypeInt class.</summary>
        /// <param name="type_int">The DorlenexDevice::TypeInt object to be checked.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private void VerifyTypeInt(DorlenexDevice.TypeInt type_int)
        {
            const bool True = true;

            DorlenexDevice.TypeInt.ValueNameUInt32 name,
                name_1;
            DorlenexDevice.TypeInt.ValueNameInt32 name_int,
                name_int1;

            if (String.Compare(type_int.id, "") == 0)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::TypeInt::id does not contain an ID.");
            }

            if (type_int.signed_value == false)
            {
                // For unsigned types the width only caps the upper bound: width 1 allows a stop of
                // at most 255, width 2 at most 65535. Other widths get no cap, only the start <=
                // stop rule. For example start 0 and stop 300 fails for width 1 but passes for
                // width 2.
                if ( 
                    !(type_int.width == 1 && type_int.stop_range_u > 0x000000FF) &&
                    !(type_int.width == 2 && type_int.stop_range_u > 0x0000FFFF) &&
                    (type_int.stop_range_u >= type_int.start_range_u)
                    )
                {
                    //OK
                }
                else
                {
                    throw CreateTypeException(type_int.id, "The DorlenexDevice::TypeInt object specifies an invalid range: \"" + type_int.start_range_u.ToString() + " .. " + type_int.stop_range_u.ToString() + "\".");
                }
            }
            else
            {
                // For signed types the range must lie inside the two's complement span of the
                // width: -128..127 for width 1, -32768..32767 for width 2. For example -200..10
                // fails for width 1.
                if ( 
                    !(type_int.width == 1 && (type_int.start_range_s < -128 || type_int.stop_range_s > 127)) &&
                    !(type_int.width == 2 && (type_int.start_range_s < -32768 || type_int.stop_range_s > 32767)) &&
                    (type_int.stop_range_s >= type_int.start_range_s)
                    )
                {
                    //OK
                }
                else
                {
                    throw CreateTypeException(type_int.id, "The DorlenexDevice::TypeInt object specifies an invalid range: \"" + type_int.start_range_s.ToString() + " .. " + type_int.stop_range_s.ToString() + "\".");
                }
            }

            // check the ValueName(Int32/UInt32) objects of this DorlenexDevice::TypeInt object
            int x, y;

            for (x = 0; x < type_int.value_names.Count; x++)
            {
                // ValueNameInt32 and ValueNameUInt32 cannot be mixed
                name = type_int.value_names[x] as DorlenexDevice.TypeInt.ValueNameUInt32;
                name_int = type_int.value_names[x] as DorlenexDevice.TypeInt.ValueNameInt32;

                // This check runs before the per-kind branches, so the else branch can rely on
                // name_int not being null.
                if (name == null && name_int == null)
                {
                    throw CreateTypeException(type_int.id, "Each entry in DorlenexDevice::TypeInt::value_names has to contain an DorlenexDevice::TypeInt::ValueNameUInt32 or DorlenexDevice::TypeInt::ValueNameInt32 object.");
                }

                // a value has to be present for each range
                if (name != null)
                {
                    if (String.Compare(name.name, "") == 0)
                    {
                        throw CreateTypeException(type_int.id, "Each entry in DorlenexDevice::TypeInt::value_names has to contain a name.");
                    }

                    // start_range has to be smaller or the same as stop_range
                    else if (name.start > name.stop)
                    {
                        throw CreateTypeException(type_int.id, "One entry in DorlenexDevice::TypeInt::value_names contains an invalid DorlenexDevice::TypeInt::ValueNameUInt32::start .. DorlenexDevice::TypeInt::ValueNameUInt32::stop range.");
                    }

                    // test wheter any of the ranges overlap
                    for (y = 0; y < type_int.value_names.Count; y++)
                    {
                        name_1 = type_int.value_names[y] as DorlenexDevice.TypeInt.ValueNameUInt32;

                        // The overlap test only compares names of the same kind, so an unsigned
                        // and a signed name covering the same number are not caught here.
                        // Comparing by reference skips the entry itself.
                        if (name_1 != null && name_1 != name && name_1.IsOverlapping(name) == True)
                        {
                            throw CreateTypeException(type_int.id, "DorlenexDevice::TypeInt::value_names contains more than one name for a value.");
                        }
                    }
                }
                else
                {
                    if (String.Compare(name_int.name, "") == 0)
                    {
                        throw CreateTypeException(type_int.id, "Each entry in DorlenexDevice::TypeInt::value_names has to contain a name.");
                    }

                    // start_range has to be smaller or the same as stop_range
                    else if (name_int.start > name_int.stop)
                    {
                        throw CreateTypeException(type_int.id, "One entry in DorlenexDevice::TypeInt::value_names contains an invalid DorlenexDevice::TypeInt::ValueNameInt32::start .. DorlenexDevice::TypeInt::ValueNameInt32::stop range.");
                    }

                    // test wheter any of the ranges overlap
                    for (y = 0; y < type_int.value_names.Count; y++)
                    {
                        name_int1 = type_int.value_names[y] as DorlenexDevice.TypeInt.ValueNameInt32;

                        if (name_int1 != null && name_int1 != name_int && name_int1.IsOverlapping(name_int) == True)
                        {
                            throw CreateTypeException(type_int.id, "DorlenexDevice::TypeInt::value_names contains more than one name for a value.");
                        }
                    }
                }
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::TypeAscii class.</summary>
        /// <param name="type_ascii">The DorlenexDevice::TypeAscii object to be checked.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private void VerifyTypeAscii(DorlenexDevice.TypeAscii type_ascii)
        {
            const bool True = true;

            DorlenexDevice.TypeAscii.Range range, range_1;

            if (String.Compare(type_ascii.id, "") == 0)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::TypeAscii::id does not contain an ID.");
            }

            // check the DorlenexDevice::TypeAscii::Range objects of this DorlenexDevice::TypeAscii object
            int x, y;

            for (x = 0; x < type_ascii.ranges.Count; x++)
            {
                range = type_ascii.ranges[x] as DorlenexDevice.TypeAscii.Range;

                // A range with start equal to stop is allowed and covers a single value.
                if (range.stop < range.start)
                {
                    throw CreateTypeException(type_ascii.id, "The DorlenexDevice::TypeAscii object specifies an invalid range: \"" + range.start.ToString() + " .. " + range.stop.ToString() + "\".");
                }

                // test wheter any of the ranges overlap
                for (y = 0; y < type_ascii.ranges.Count; y++)
                {
                    // Indexes are compared rather than objects, so two distinct Range objects with
                    // equal bounds still count as overlapping each other.
                    if (y != x)
                    {
                        range_1 = type_ascii.ranges[y] as DorlenexDevice.TypeAscii.Range;

                        if (range.IsOverlapping(range_1) == True)
                        {
                            throw CreateTypeException(type_ascii.id, "The DorlenexDevice::TypeAscii object contains overlapping ranges.");
                        }
                    }
                }
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::TypeString class.</summary>
        /// <param name="type_string">The DorlenexDevice::TypeString object to be checked.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private void VerifyTypeString(DorlenexDevice.TypeString type_string)
        {
            if (String.Compare(type_string.id, "") == 0)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::TypeString::id does not contain an ID.");
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::TypeArray class.</summary>
        /// <param name="type_array">The DorlenexDevice::TypeArray object to be checked.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private void VerifyTypeArray(DorlenexDevice.TypeArray type_array)
        {
            if (String.Compare(type_array.id, "") == 0)
            {
                throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::TypeArray::id does not contain an ID.");
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::types member variable.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        private void VerifyTypes(DorlenexDevice dev)
        {
            const bool True = true;

            IDictionaryEnumerator iter = dev.types.GetEnumerator();
            DorlenexDevice.TypeInt type;
            DorlenexDevice.TypeString ascii;
            DorlenexDevice.TypeAscii table;
            DorlenexDevice.TypeArray array;

            iter.Reset();
            while (iter.MoveNext() == True)
            {
                // Types are tested in a fixed order: integer, ASCII, string, array. An entry of
                // any other kind passes without any check.
                type = iter.Value as DorlenexDevice.TypeInt;

                // integer type?
                if (type != null)
                {
                    VerifyTypeInt(type);
                }
                else
                {
                    table = iter.Value as DorlenexDevice.TypeAscii;

                    // ASCII type?
                    if (table != null)
                    {
                        VerifyTypeAscii(table);
                    }
                    else
                    {
                        ascii = iter.Value as DorlenexDevice.TypeString;

                        // string type?
                        if (ascii != null)
                        {
                            VerifyTypeString(ascii);
                        }
                        else
                        {
                            array = iter.Value as DorlenexDevice.TypeArray;

                            if (array != null)
                            {
                                VerifyTypeArray(array);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the DorlenexDevice::value member variable.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        private void VerifySources(DorlenexDevice dev)
        {
            const bool True = true;

            DorlenexDevice.Value value;
            DorlenexDevice.Value.Source src;
            int x, y;

            for (x = 0; x < dev.values.Count; x++)
            {
                value = dev.values[x] as DorlenexDevice.Value;

                // a name has to be specified
                if (string.Compare(value.name, "") == 0)
                {
                    throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::Value::name does not contain a name.");
                }

                // the element width cannot larger than 8 bits
                if (value.element_width > 8)
                {
                    throw CreateValueException(value.name, "DorlenexDevice::Value::element_width must not be larger than 8.");
                }

                // bcd cannot be true for all type than DorlenexDevice::TypeInt
                if (value.bcd == True && !(dev.types[value.type_name] is DorlenexDevice.TypeInt))
                {
                    throw CreateValueException(value.name, "DorlenexDevice::Value::bcd cannot be \"true\" for the used type.");
                }

                // signed cannot be true for all type than DorlenexDevice::TypeInt
                if (value.signed_value == True && !(dev.types[value.type_name] is DorlenexDevice.TypeInt))
                {
                    throw CreateValueException(value.name, "DorlenexDevice::Value::signed_value cannot be \"true\" for the used type.");
                }

                // bcd cannot be true for signed values
                if (value.bcd == True && value.signed_value == True)
                {
                    throw CreateValueException(value.name, "DorlenexDevice::Value::bcd cannot be \"true\" for signed values.");
                }

                // check the DorlenexDevice::Value::Sources in this DorlenexDevice::Value
                for (y = 0; y < value.sources.Count; y++)
                {
                    src = value.sources[y] as DorlenexDevice.Value.Source;

                    // a register address has to be specified
                    if (string.Compare(src.reg, "") == 0)
                    {
                        throw CreateValueException(value.name, "One source does not contain a name.");
                    }

                    // start_bit cannot larger than 7
                    if (src.start_bit > 7)
                    {
                        throw CreateValueException(value.name, "One source uses a start_bit value larger than 7.");
                    }

                    // stop_bit cannot larger than 7
                    if (src.stop_bit > 7)
                    {
                        throw CreateValueException(value.name, "One source uses a stop_bit value larger than 7.");
                    }

                    // start_bit has to be less or the same as stop_bit, if both are in the same byte
                    if (src.start_byte == src.stop_byte && src.stop_bit < src.start_bit)
                    {
                        throw CreateValueException(value.name, "One source specifies an invalid range.");
                    }
                    else if (src.start_byte > src.stop_byte)
                    {
                        throw CreateValueException(value.name, "One source specifies an invalid range.");
                    }
                }
            }
        }

        /// <summary>Create the ExceptionDorlenexDeviceVerification object for an DorlenexDevice::Type object.</summary>
        /// <param name="id">The ID of the register definition.</param>
        /// <param name="msg">The error message.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private ExceptionDorlenexDeviceVerification CreateTypeException(string id, string msg)
        {
            return new ExceptionDorlenexDeviceVerification("The DorlenexDevice::Type object with the ID \"" + id + "\" in DorlenexDevice::types is not valid. " + msg);
        }

        /// <summary>Create the ExceptionDorlenexDeviceVerification object for an DorlenexDevice::Value object.</summary>
        /// <param name="id">The ID of the register definition.</param>
        /// <param name="msg">The error message.</param>
        /// <exception cref="ExceptionDorlenexDeviceVerification">This exception is thrown, if a configuration error is detected.</exception>
        private ExceptionDorlenexDeviceVerification CreateValueException(string id, string msg)
        {
            // Values are named by their name, not their id, because VerifySources reports errors
            // before value IDs have been checked.
            return new ExceptionDorlenexDeviceVerification("The DorlenexDevice::Value object with the name \"" + id + "\" in DorlenexDevice::value is not valid. " + msg);
        }

        /// <summary>This method implements the integrity and consistency checks for the IDs.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        /// <remarks>It is checked wether the IDs are unique.</remarks>
        private void VerifyIds(DorlenexDevice dev)
        {
            IDictionaryEnumerator iterDict;
            // id is set before each Add, so when Add throws on a duplicate, the catch block
            // reports the ID that clashed.
            string id = null; // for exception handling
            int x;
            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            // Registers, types and values share a single ID namespace, so one ID used by a
            // register and by a type is reported as a duplicate as well.
            try
            {
                // store IDs of register definitions
                iterDict = dev.registers.GetEnumerator();
                iterDict.Reset();
                while (iterDict.MoveNext())
                {
                    // Register and type IDs are taken from the dictionary keys, not from the id
                    // fields of the objects, so this check relies on each key matching its
                    // object's id.
                    id = iterDict.Key as string;

                    ht.Add(id, null); // don't need the second object
                }

                // store IDs of value type definitions
                iterDict = dev.types.GetEnumerator();
                iterDict.Reset();
                while (iterDict.MoveNext())
                {
                    id = iterDict.Key as string;

                    ht.Add(id, null); // don't need the second object
                }

                // store IDs of value definitions
                for (x = 0; x < dev.values.Count; x++)
                {
                    // Value IDs come from the objects themselves because values are held in a
                    // list, not a dictionary. A null ID makes Add throw ArgumentNullException,
                    // which is not caught here.
                    id = (dev.values[x] as DorlenexDevice.Value).id;

                    ht.Add(id, null); // don't need the second object
                }
            }
            catch (System.ArgumentException)
            {
                throw new ExceptionDorlenexDeviceVerification("The ID \"" + id + "\" is used more than once in DorlenexDevice. IDs have to be unique.");
            }
        }

        /// <summary>This method implements the integrity and consistency checks for the IDs.</summary>
        /// <param name="dev">DorlenexDevice object which represents an DorlenexDevice.xml file.</param>
        /// <remarks>It is checked wether IDs, which are referenced by others, exist.</remarks>
        private void VerifyIdRefs(DorlenexDevice dev)
        {
            IDictionaryEnumerator iterDict;
            iterDict = dev.types.GetEnumerator();
            iterDict.Reset();
            // do/while after a first MoveNext is the same as a plain while loop: a dictionary with
            // no types skips the body.
            if (iterDict.MoveNext())
            {
                string allowed_ascii;
                do
                {
                    // check whether the ASCII type referenced by a string type definition exists
                    DorlenexDevice.TypeString type_string = iterDict.Value as DorlenexDevice.TypeString;
                    if (type_string != null)
                    {
                        allowed_ascii = type_string.allowed_ascii;
                        // The referenced type must exist and must be an ASCII type; a missing ID
                        // and an ID of some other kind give the same error.
                        if (!(dev.types[allowed_ascii] is DorlenexDevice.TypeAscii))
                        {
                            throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::types does not contain an DorlenexDevice::TypeAscii object with the ID \"" + allowed_ascii + "\", which has be referenced by the DorlenexDevice::TypeString object with the ID \"" + type_string.id + "\".");
                        }
                    }
                } while (iterDict.MoveNext());
            }
            int x, y;
            DorlenexDevice.Value value;
            DorlenexDevice.Value.Source src;
            for (x = 0; x < dev.values.Count; x++)
            {
                value = dev.values[x] as DorlenexDevice.Value;

                // check whether there is a register ID reference for the register values
                for (y = 0; y < value.sources.Count; y++)
                {
                    src = value.sources[y] as DorlenexDevice.Value.Source;

                    // Source register references are checked for existence only; the byte and bit
                    // limits were already checked in VerifySources.
                    if (!dev.registers.Contains(src.reg))
                    {
                        throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::registers does not contain an object with the ID \"" + src.reg + "\", which has be referenced by the DorlenexDevice::Value object with the name \"" + value.name + "\".");
                    }
                }

                // check whether there is a type ID reference for the type defintions
                if (String.Compare(value.type_name, "") != 0 && dev.types.Contains(value.type_name) == false)
                {
                    throw new ExceptionDorlenexDeviceVerification("DorlenexDevice::types does not contain an object with the ID \"" + value.type_name + "\", which has be referenced by the DorlenexDevice::Value object with the name \"" + value.name + "\".");
                }
            }
        }
    }
}
