/*
 * Decodes the sub-messages of an I2C trace into register entries, using the device descriptions in
 * the DORLENEX map. A write sets the register pointer for its address in m_current_reg and may
 * also carry register data. A read reuses that pointer, so for the same address a write, or a
 * replay through SearchAddrPointer, must come first. ParseRegisters walks the data bytes register
 * by register and moves the pointer on. Every failure is raised as a DorlenexTraceRegisterError.
 */
using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
    internal sealed partial class DorlenexTraceRegisterParserI2c
    {
        public DorlenexTraceRegisterDataContainer Parse(int combined_msg_index)
        {
            return this.ParseBackend(combined_msg_index);
        }

        // address checks and register description of a sub-message; errors are thrown
        private DorlenexDevice GetDevice(ParsedTraceData msg)
        {
            // An invalid address has no usable address, so the error gets null. Any other status
            // that is not OK reports the address.
            if (msg.i2c_address_status == ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID)
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS, null);
            if (msg.i2c_address_status != ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK)
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS, msg.i2c_address);
            DorlenexDevice dev = null;
            // A device that is listed but yields null still ends in ERROR_DORLENEX_DESCRIPTION_NA.
            if (this.m_dorlenex_map.Contains(msg.i2c_address))
                dev = this.m_dorlenex_map.GetDorlenexDevice(msg.i2c_address);
            if (dev == null)
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DORLENEX_DESCRIPTION_NA, msg.i2c_address);
            return dev;
        }

        /// <summary>
        /// A write: the register pointer (sub-address) first, then the data of one register, or
        /// of consecutive registers when the device increments its pointer. A pointer-only write
        /// (before a read) yields an entry only for an EMPTY (command) register. results is null
        /// while SearchAddrPointer replays older messages.
        /// </summary>
        private unsafe void ParseTxSubmessage(ParsedTraceData msg, ArrayList results)
        {
            DorlenexDevice dev = this.GetDevice(msg);
            if (this.IsSendReceiveByte(msg, dev))
            {
                this.AddSendReceiveByte(msg, dev, DorlenexTraceRegisterData.Direction.DIRECTION_TX, results);
                return;
            }
            int pos = 0;
            // ParseRegister consumes the pointer bytes and leaves pos on the first byte after
            // them.
            uint reg = this.ParseRegister(msg, dev, &pos);
            // The pointer is stored before any data is parsed, so a later read of this address
            // starts here even when no data follows.
            this.m_current_reg[msg.i2c_address] = reg;
            // With no data after the pointer, this is a pointer-only write. Only a command
            // register of format EMPTY yields an entry.
            if (pos >= msg.data.Count)
            {
                DorlenexDevice.Register reg_cmd = dev.GetRegisterBySubAddrWrite(reg);
                if (reg_cmd != null && reg_cmd.format == DorlenexDevice.Register.Format.EMPTY && results != null)
                    results.Add(this.NewRegisterData(msg, reg, reg_cmd, DorlenexTraceRegisterData.Direction.DIRECTION_TX));
                return;
            }
            this.ParseRegisters(msg, dev, reg, &pos, DorlenexTraceRegisterData.Direction.DIRECTION_TX, results);
        }

        /// <summary>
        /// A read continues at the register pointer last written to the device, in this message
        /// or (when combined_msg_index is not -1) found by replaying earlier messages.
        /// </summary>
        private unsafe void ParseRxSubmessage(ParsedTraceData msg, ArrayList results, int combined_msg_index)
        {
            DorlenexDevice dev = this.GetDevice(msg);
            if (this.IsSendReceiveByte(msg, dev))
            {
                this.AddSendReceiveByte(msg, dev, DorlenexTraceRegisterData.Direction.DIRECTION_RX, results);
                return;
            }
            // When combined_msg_index is -1, nothing is replayed and an unknown pointer is an
            // error at once.
            if (!this.m_current_reg.Contains(msg.i2c_address) && combined_msg_index >= 0)
                this.SearchAddrPointer(combined_msg_index, msg.i2c_address);
            if (!this.m_current_reg.Contains(msg.i2c_address))
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_UNKNOWN, msg.i2c_address);
            int pos = 0;
            // A read starts at data byte 0, because its pointer comes from an earlier write, not
            // from this sub-message.
            this.ParseRegisters(msg, dev, (uint)this.m_current_reg[msg.i2c_address], &pos, DorlenexTraceRegisterData.Direction.DIRECTION_RX, results);
        }

        // register data from pos to the end of the message; without auto increment only one
        // register may be transferred, more data is reported as additional data
        private unsafe void ParseRegisters(ParsedTraceData msg, DorlenexDevice dev, uint reg, int* pos,
            DorlenexTraceRegisterData.Direction direction, ArrayList results)
        {
            // Example, with auto increment and one-byte registers: pointer 0x10 and three data
            // bytes give entries for 0x10, 0x11 and 0x12, and leave the pointer at 0x13 for the
            // next read.
            while (*pos < msg.data.Count)
            {
                // Write and read sub-addresses are looked up separately, so one pointer value can
                // name a different register in each direction.
                DorlenexDevice.Register reg_dorlenex = (direction == DorlenexTraceRegisterData.Direction.DIRECTION_TX) ?
                    dev.GetRegisterBySubAddrWrite(reg) : dev.GetRegisterBySubAddrRead(reg);
                if (reg_dorlenex == null)
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INVALID, msg.i2c_address);
                DorlenexTraceRegisterData result = this.NewRegisterData(msg, reg, reg_dorlenex, direction);
                // Block registers take every remaining byte. data_ok is set only when every data
                // byte was acknowledged.
                if (reg_dorlenex.format == DorlenexDevice.Register.Format.BLOCK || reg_dorlenex.format == DorlenexDevice.Register.Format.SMB_BLOCK)
                {
                    for (; *pos < msg.data.Count; (*pos)++)
                        result.data.Add(msg.data[*pos]);
                    result.data_ok = msg.NumberOfAckDataBytes >= msg.data.Count;
                }
                else
                {
                    this.ParseData(msg, result, pos);
                }
                if (results != null)
                    results.Add(result);
                // Without auto increment the pointer stays on the same register, so the next read
                // of this address reads it again.
                if (dev.auto_increment)
                    reg = reg + 1;
                // The pointer is saved before the extra-data check, so it has already moved when
                // the error below is thrown.
                this.m_current_reg[msg.i2c_address] = reg;
                // Leftover bytes are an error when the device cannot advance its pointer, or when
                // this register got no data bytes. The entry above is already in results at that
                // point.
                if (*pos < msg.data.Count && (!dev.auto_increment || result.data.Count == 0))
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_ADDITIONAL_DATA, msg.i2c_address);
            }
        }

        /// <summary>
        /// Fills in only the identity of an entry. Callers add the data bytes and data_ok.
        /// </summary>
        private DorlenexTraceRegisterData NewRegisterData(ParsedTraceData msg, uint reg, DorlenexDevice.Register reg_dorlenex,
            DorlenexTraceRegisterData.Direction direction)
        {
            DorlenexTraceRegisterData result = new DorlenexTraceRegisterData();
            result.i2c_address = msg.i2c_address;
            result.reg = reg;
            result.reg_dorlenex = reg_dorlenex;
            result.direction = direction;
            return result;
        }

        private void AddSendReceiveByte(ParsedTraceData msg, DorlenexDevice dev, DorlenexTraceRegisterData.Direction direction, ArrayList results)
        {
            // A send/receive byte transfer has no pointer. It gets register number 0, takes only
            // the first data byte, and leaves m_current_reg untouched.
            DorlenexTraceRegisterData result = this.NewRegisterData(msg, 0, dev.GetSendReceiveByteRegister(), direction);
            result.data.Add(msg.data[0]);
            result.data_ok = msg.NumberOfAckDataBytes >= 1;
            if (results != null)
                results.Add(result);
        }
    }
}
