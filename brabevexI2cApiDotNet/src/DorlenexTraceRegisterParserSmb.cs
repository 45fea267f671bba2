/*
 * Decodes captured I2C trace messages into SMBus register accesses, using a register map that
 * describes each device by its I2C address. ParseBackend is the entry point for one transfer: it
 * checks the message shape with IsValidSmbTransfer, looks up the device in the map and picks a
 * protocol. The protocol is quick command, send/receive byte, or a command-code (sub-address)
 * write or read of byte, word or block format. The chosen Parse* helper copies the payload bytes
 * into the result, clears data_ok when payload bytes were not acknowledged and classifies the
 * trailing PEC byte. Every rejected transfer is reported by throwing DorlenexTraceRegisterError
 * with an error code and, in most cases, the I2C address.
 */
using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet {
    /// <summary>
    /// DorlenexTraceRegisterParserSmb [INTERNAL CLASS] - DORLENEX Trace Register Parser for SMBus Messages
    /// </summary>
    /// <include file='include/DorlenexTraceRegisterParserSmb.cs.doc' path='internal_class_brabevex_dot_i2capi_dot_dotnet_dot_DorlenexTraceRegisterParserSmb/description/*' />
    internal sealed partial class DorlenexTraceRegisterParserSmb {
        /// <summary>
        /// Trace container passed to the constructor.
        /// </summary>
        private ParsedTracerMessageList     m_msgs;
        /// <summary>
        /// Register map that ParseBackend queries by I2C address; it is an empty map when the
        /// license check in the constructor fails.
        /// </summary>
        private DorlenexMap                          m_dorlenex_map;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="msgs">a trace container as captured frod a method call with a i2capi capture context</param>
        /// <param name="dorlenex_map">DORLENEX map that provides register description</param>
        /// <param name="hwinfo">information about i2capi firmware</param>
        /// <remarks>
        /// Internal class, this documentation is for tool development purpose only.
        /// </remarks>
        public DorlenexTraceRegisterParserSmb(ParsedTracerMessageList msgs, DorlenexMap dorlenex_map, HardwareInfo hwinfo) {
            // Constant compared against the license flag below, so the real map is kept only when
            // the flag equals true.
            bool    dorlenex_available=true;

            m_msgs=msgs;
            // Without the DORLENEX license an empty map is used, so every later lookup fails with
            // ERROR_DORLENEX_DESCRIPTION_NA instead of decoding registers.
            if (hwinfo.software_licenses.dorlenex==dorlenex_available) {
                m_dorlenex_map=dorlenex_map;
            } else {
                m_dorlenex_map=new DorlenexMap();
            }
        }//DorlenexTraceRegisterParserSmb()

        /// <summary>
        /// Checks the shape of one transfer, either a single message or a write followed by a read,
        /// and throws on the first rule broken. It returns normally only for a complete single
        /// message or a TX message ending in a repeated start followed by a complete RX message to
        /// the same address.
        /// </summary>
        private void IsValidSmbTransfer(ArrayList msgs) {
            // Used as the comparand for stop_cond: msg0.stop_cond != true means the first message
            // ended without a stop, i.e. it was followed by a repeated start.
            bool    is_repeated_start=true;

            // check for valid I2C addresses and start/repeated start/stop conditions
            if (msgs.Count>2) { // to many messages
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,null);
            }
            // The first element is read before any check for an empty list, so the caller must
            // pass at least one message; with an empty ArrayList the indexer throws
            // ArgumentOutOfRangeException.
            ParsedTraceData msg0=(ParsedTraceData)msgs[0];
            if (msgs.Count==1) { // single message
                // An invalid address is reported without an address value, while any other non-OK
                // status still carries the captured address.
                if (msg0.i2c_address_status==ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_INVALID) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS,null);
                }
                if (msg0.i2c_address_status!=ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS,msg0.i2c_address);
                }
                // A single message must be bracketed by both start and stop conditions and have a
                // known direction; either direction is accepted here.
                if (msg0.start_cond && msg0.stop_cond && msg0.data_direction!=ParsedTraceData.DataDirection.DIRECTION_UNKNOWN) {
                    // ok
                } else {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg0.i2c_address);
                }
            } else { // msgs.Count==2
                ParsedTraceData msg1=(ParsedTraceData)msgs[1];
                // In the two-message case any address problem is reported with a null address,
                // unlike the single-message case.
                if (msg0.i2c_address_status!=ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS,null);
                }
                if (msg1.i2c_address_status!=ParsedTraceData.I2cAddressStatus.I2C_ADDRESS_OK) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_I2C_ADDRESS,null);
                }
                // Both messages must target one device, since ParseBackend looks up the register
                // description through msg0's address only.
                if (msg0.i2c_address!=msg1.i2c_address) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,null);
                }
                // Accepted only when msg0 has a start but no stop (repeated start) and msg1 is a
                // complete message with start and stop.
                if (msg0.start_cond && msg0.stop_cond!=is_repeated_start) { // repeated start
                    if (msg1.start_cond && msg1.stop_cond) {
                        // The order is fixed: the command code is written first (TX) and the data
                        // is read second (RX); a reversed pair is rejected as incomplete.
                        if (msg0.data_direction!=ParsedTraceData.DataDirection.DIRECTION_TX) {
                            throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg0.i2c_address);
                        }
                        if (msg1.data_direction!=ParsedTraceData.DataDirection.DIRECTION_RX) {
                            throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg0.i2c_address);
                        }
                        // ok
                    } else {
                        throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg0.i2c_address);
                    }
                } else {
                    // Any other first-message shape, for example a first message that already
                    // ended with a stop, is rejected.
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg0.i2c_address);
                }
            } // msgs.Count==2
        }//IsValidSmbTransfer()

        /// <summary>
        /// Returns the SMBus command code, which is the first data byte of the write message,
        /// widened to uint for the register lookups.
        /// </summary>
        private uint ParseRegister(ParsedTraceData msg) {
            if (msg.data.Count<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INCOMPLETE,msg.i2c_address);
            }
            // The command byte must also have been acknowledged; a captured but NACKed command
            // byte gives a different error from a missing one.
            if (msg.NumberOfAckDataBytes<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_NACK,msg.i2c_address);
            }
            return msg.data[0];
        }//ParseRegister()

        /// <summary>
        /// A quick command carries no data bytes, only the address and direction bit, so any data
        /// byte makes the transfer invalid; result is left unchanged.
        /// </summary>
        private void ParseQuickCmd(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            if (msg.data.Count>0) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
        }//ParseQuickCmd

        /// <summary>
        /// Handles a write whose register format is EMPTY: the message is only the command code
        /// plus an optional PEC byte. No byte is added to result.data, so only data_ok and pec are
        /// set.
        /// </summary>
        private void ParseEmpty(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            bool    check_is_passing=true;

            if (msg.data.Count<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg.i2c_address);
            }
            if (msg.data.Count>2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
            // data_ok is only ever set to false in these helpers; a NACK on the command byte marks
            // the result without aborting the parse.
            if (msg.NumberOfAckDataBytes<1) {
                result.data_ok=false;
            }
            // A second byte is taken as PEC. With data {cmd, pec} and only one acknowledged byte
            // the PEC is PEC_NACK; with two acknowledged bytes IsPecOk decides between PEC_OK and
            // PEC_CHECKSUM_ERROR.
            if (msg.data.Count==1) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (msg.NumberOfAckDataBytes<2) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    if (IsPecOk(msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseEmpty()

        /// <summary>
        /// Send byte has no command code: data[0] is the value itself and an optional data[1] is
        /// PEC. It therefore accepts one or two bytes, and more than two is invalid.
        /// </summary>
        private void ParseSendByte(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            bool check_is_passing=true;

            if (msg.data.Count<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg.i2c_address);
            }
            if (msg.data.Count>2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
            result.data.Add(msg.data[0]);
            if (msg.NumberOfAckDataBytes<1) {
                result.data_ok=false;
            }
            if (msg.data.Count==1) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (msg.NumberOfAckDataBytes<2) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    if (IsPecOk(msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseSendByte()

        /// <summary>
        /// Same layout as send byte but in the read direction: a single message whose first byte is
        /// the value and whose optional second byte is PEC.
        /// </summary>
        private void ParseReceiveByte(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            bool check_is_passing=true;

            if (msg.data.Count<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg.i2c_address);
            }
            if (msg.data.Count>2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
            result.data.Add(msg.data[0]);
            if (msg.NumberOfAckDataBytes<1) {
                result.data_ok=false;
            }
            if (msg.data.Count==1) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (msg.NumberOfAckDataBytes<2) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    if (IsPecOk(msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseReceiveByte()

        /// <summary>
        /// Write byte layout is data[0]=command, data[1]=value, optional data[2]=PEC, so two or
        /// three bytes are valid. With data {cmd, val, pec} and 2 acknowledged bytes the value is
        /// data_ok but the PEC is PEC_NACK.
        /// </summary>
        private void ParseWriteByte(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            bool check_is_passing=true;

            if (msg.data.Count<2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg.i2c_address);
            }
            if (msg.data.Count>3) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
            // Only the value is stored; the command code is already in result.reg from
            // ParseRegister.
            result.data.Add(msg.data[1]);
            if (msg.NumberOfAckDataBytes<2) {
                result.data_ok=false;
            }
            if (msg.data.Count==2) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (msg.NumberOfAckDataBytes<3) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    if (IsPecOk(msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseWriteByte()

        /// <summary>
        /// Read byte uses the write message for the command code and the read message for the
        /// value, with an optional PEC at rx data[1].
        /// </summary>
        private void ParseReadByte(ParsedTraceData tx_msg,ParsedTraceData rx_msg,DorlenexTraceRegisterData result) {
            bool check_is_passing=true;

            // The write part may hold only the command code; ParseRegister has already ensured it
            // holds at least one byte.
            if (tx_msg.data.Count>1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
            }
            if (rx_msg.data.Count<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,tx_msg.i2c_address);
            }
            if (rx_msg.data.Count>2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
            }
            // The value comes from the read message, while errors below still report tx_msg's
            // address, which IsValidSmbTransfer has made equal to rx_msg's.
            result.data.Add(rx_msg.data[0]);
            if (rx_msg.NumberOfAckDataBytes<1) {
                result.data_ok=false;
            }
            if (rx_msg.data.Count==1) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (rx_msg.NumberOfAckDataBytes<2) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    // This overload receives both messages, unlike the single-message write
                    // parsers.
                    if (IsPecOk(tx_msg,rx_msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseReadByte()

        /// <summary>
        /// Write word layout is data[0]=command, data[1..2]=the two value bytes, optional
        /// data[3]=PEC. The value bytes are stored in bus order without combining them into a
        /// number.
        /// </summary>
        private void ParseWriteWord(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            bool check_is_passing=true;

            if (msg.data.Count<3) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg.i2c_address);
            }
            if (msg.data.Count>4) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
            result.data.Add(msg.data[1]);
            result.data.Add(msg.data[2]);
            // data_ok needs the command and both value bytes acknowledged: 3 acknowledged bytes
            // out of {cmd, b0, b1}.
            if (msg.NumberOfAckDataBytes<3) {
                result.data_ok=false;
            }
            if (msg.data.Count==3) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (msg.NumberOfAckDataBytes<4) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    if (IsPecOk(msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseWriteWord()

        /// <summary>
        /// Read word takes two value bytes from the read message, in bus order, and treats an
        /// optional third byte as PEC; the write part holds only the command code.
        /// </summary>
        private void ParseReadWord(ParsedTraceData tx_msg,ParsedTraceData rx_msg,DorlenexTraceRegisterData result) {
            bool check_is_passing=true;

            if (tx_msg.data.Count>1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
            }
            if (rx_msg.data.Count<2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,tx_msg.i2c_address);
            }
            if (rx_msg.data.Count>3) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
            }
            result.data.Add(rx_msg.data[0]);
            result.data.Add(rx_msg.data[1]);
            if (rx_msg.NumberOfAckDataBytes<2) {
                result.data_ok=false;
            }
            if (rx_msg.data.Count==2) { // PEC not available
                result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
            } else {
                if (rx_msg.NumberOfAckDataBytes<3) {
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                } else {
                    if (IsPecOk(tx_msg,rx_msg)==check_is_passing) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                    } else {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                    }
                }
            }
        }//ParseReadWord()

        /// <summary>
        /// Block write layout is data[0]=command, data[1]=byte count N, data[2..N+1]=payload, then
        /// an optional PEC byte at data[N+2].
        /// </summary>
        private void ParseBlockWrite(ParsedTraceData msg,DorlenexTraceRegisterData result) {
            bool    check_is_passing=true;
            byte    byte_count;

            if (msg.data.Count<2) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,msg.i2c_address);
            }
            // Reads the count from the write message itself; a message shorter than two bytes was
            // rejected above, before this index.
            byte_count=msg.data[1];
            // A count of 0 or above 32 is rejected as an invalid SMBus block via the else branch
            // at the end.
            if (byte_count>0 && byte_count<=32) {
                int         i;
                // Command plus count plus payload; for N=3 this is 5 bytes, so data.Count must be
                // at least 5.
                int         expected_byte_count=byte_count+2;

                // Fewer captured bytes than the count promises is reported as ERROR_SMB_INVALID
                // here, not as incomplete data.
                if (msg.data.Count<expected_byte_count) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
                }
                for (i=0;i<byte_count;i++) { // write register data
                    result.data.Add(msg.data[i+2]);
                }
                // data_ok needs every byte up to the end of the payload acknowledged, e.g. 5
                // acknowledged bytes for N=3.
                if (msg.NumberOfAckDataBytes<expected_byte_count) {
                    result.data_ok=false;
                }
                // When the message is longer than expected_byte_count, the byte after the payload
                // is treated as PEC. For N=3 a 6-byte message takes this branch and needs 6
                // acknowledged bytes (N+3) for the PEC to be checked.
                if (msg.data.Count==expected_byte_count) { // PEC not available
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
                } else {
                    if (msg.NumberOfAckDataBytes<byte_count+3) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                    } else {
                        if (IsPecOk(msg)==check_is_passing) {
                            result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                        } else {
                            result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                        }
                    }
                }
            } else {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg.i2c_address);
            }
        }//ParseBlockWrite()

        /// <summary>
        /// Block read takes the command code from the write message and reads data[0]=count N,
        /// data[1..N]=payload and an optional PEC from the read message.
        /// </summary>
        private void ParseBlockRead(ParsedTraceData tx_msg,ParsedTraceData rx_msg,DorlenexTraceRegisterData result) {
            bool    check_is_passing=true;
            byte    byte_count;

            if (tx_msg.data.Count>1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
            }
            if (rx_msg.data.Count<1) {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DATA_INCOMPLETE,tx_msg.i2c_address);
            }
            // The count is the first byte returned by the device, so it can only be checked once
            // the read message has at least one byte.
            byte_count=rx_msg.data[0];
            if (byte_count>0 && byte_count<=32) {
                int         i;
                // Count byte plus payload; for N=2 the read message needs at least 3 bytes, and a
                // fourth byte would be PEC.
                int         expected_byte_count=byte_count+1;

                if (rx_msg.data.Count<expected_byte_count) {
                    throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
                }
                for (i=0;i<byte_count;i++) { // read register data
                    result.data.Add(rx_msg.data[i+1]);
                }
                if (rx_msg.NumberOfAckDataBytes<expected_byte_count) {
                    result.data_ok=false;
                }
                if (rx_msg.data.Count==expected_byte_count) { // PEC not available
                    result.pec=DorlenexTraceRegisterData.Pec.PEC_NA;
                } else {
                    // The PEC byte sits at index N+1, so N+2 acknowledged read bytes are needed
                    // before IsPecOk is consulted.
                    if (rx_msg.NumberOfAckDataBytes<byte_count+2) {
                        result.pec=DorlenexTraceRegisterData.Pec.PEC_NACK;
                    } else {
                        if (IsPecOk(tx_msg,rx_msg)==check_is_passing) {
                            result.pec=DorlenexTraceRegisterData.Pec.PEC_OK;
                        } else {
                            result.pec=DorlenexTraceRegisterData.Pec.PEC_CHECKSUM_ERROR;
                        }
                    }
                }
            } else {
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,tx_msg.i2c_address);
            }
        }//ParseBlockRead()

        /// <summary>
        /// Decodes the transfer held in result_c.parsed_msgs and appends exactly one
        /// DorlenexTraceRegisterData to result_c.parsed_registers, or throws before appending
        /// anything. The device's quick command register takes precedence over its send/receive
        /// byte register, and both take precedence over command-code registers.
        /// </summary>
        private void ParseBackend(int combined_msg_index,DorlenexTraceRegisterDataContainer result_c) {
            // Filled step by step below; it is added to the container only after the chosen Parse*
            // helper returns without throwing.
            DorlenexTraceRegisterData    result=new DorlenexTraceRegisterData();
            DorlenexDevice               dorlenex_device;
            ParsedTraceData         msg0=null;
            ParsedTraceData         msg1=null;

            // Must run before msg0 and msg1 are read, because it guarantees one or two messages
            // with a matching address.
            IsValidSmbTransfer(result_c.parsed_msgs);
            msg0=(ParsedTraceData)result_c.parsed_msgs[0];
            if (result_c.parsed_msgs.Count==2) {
                msg1=(ParsedTraceData)result_c.parsed_msgs[1];
            }
            // lookup register description
            if (!m_dorlenex_map.Contains(msg0.i2c_address)) {
                // Without a license the map is empty, so every transfer stops here.
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DORLENEX_DESCRIPTION_NA,msg0.i2c_address);
            }
            dorlenex_device=m_dorlenex_map.GetDorlenexDevice(msg0.i2c_address);
            if (dorlenex_device==null) {
                // Contains succeeding is not taken as enough; a null device entry is also reported
                // as missing description.
                throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_DORLENEX_DESCRIPTION_NA,msg0.i2c_address);
            }
            result.i2c_address=msg0.i2c_address;
            // If the device defines a quick command register, every transfer to it is decoded as a
            // quick command, whatever the message count.
            result.reg_dorlenex=dorlenex_device.GetQuickCommandRegister();
            if (result.reg_dorlenex!=null) { // quick command register
                // Only msg0 is checked; in a two-message transfer the read message is not examined
                // on this path.
                ParseQuickCmd(msg0,result);
                if (msg0.data_direction==ParsedTraceData.DataDirection.DIRECTION_TX) {
                    result.direction=DorlenexTraceRegisterData.Direction.DIRECTION_TX;
                } else {
                    result.direction=DorlenexTraceRegisterData.Direction.DIRECTION_RX;
                }
                result_c.parsed_registers.Add(result);
            } else {
                // Checked only when no quick command register exists.
                result.reg_dorlenex=dorlenex_device.GetSendReceiveByteRegister();
                if (result.reg_dorlenex!=null) { // send/receive byte command register
                    // The direction of the single message decides send versus receive byte; a
                    // repeated-start pair also takes this path and is parsed from msg0 alone.
                    if (msg0.data_direction==ParsedTraceData.DataDirection.DIRECTION_TX) {
                        result.direction=DorlenexTraceRegisterData.Direction.DIRECTION_TX;
                        ParseSendByte(msg0,result);
                    } else {
                        result.direction=DorlenexTraceRegisterData.Direction.DIRECTION_RX;
                        ParseReceiveByte(msg0,result);
                    }
                    result_c.parsed_registers.Add(result);
                } else {
                    // Command-code registers need a write first: a lone message must be TX,
                    // because a lone RX message carries no command code.
                    if (msg1==null && msg0.data_direction!=ParsedTraceData.DataDirection.DIRECTION_TX) {
                        throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SMB_INVALID,msg0.i2c_address);
                    }
                    // The command code selects the register; this also throws if msg0 has no data
                    // or its first byte was NACKed.
                    result.reg=ParseRegister(msg0);
                    if (msg1==null) { // write access
                        result.direction=DorlenexTraceRegisterData.Direction.DIRECTION_TX;
                        // Write and read lookups are separate, so a command code can map to
                        // different register descriptions per direction, or be valid in only one.
                        result.reg_dorlenex=dorlenex_device.GetRegisterBySubAddrWrite(result.reg);
                        if (result.reg_dorlenex==null) {
                            throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INVALID,msg0.i2c_address);
                        }
                        // The register's declared format decides how many bytes after the command
                        // code are expected.
                        switch (result.reg_dorlenex.format) {
                            case DorlenexDevice.Register.Format.EMPTY:
                                ParseEmpty(msg0,result);
                                break;
                            case DorlenexDevice.Register.Format.BYTE:
                                ParseWriteByte(msg0,result);
                                break;
                            case DorlenexDevice.Register.Format.WORD:
                                ParseWriteWord(msg0,result);
                                break;
                            case DorlenexDevice.Register.Format.SMB_BLOCK:
                                ParseBlockWrite(msg0,result);
                                break;
                            // Formats without a case here leave result.data and result.pec as they
                            // were, but the result is still added below.
                            default:
                                // intentionally left blank
                                break;
                        } // switch
                    } else { // read access
                        result.direction=DorlenexTraceRegisterData.Direction.DIRECTION_RX;
                        // The command code comes from msg0 while the data comes from msg1,
                        // matching the write-then-read order enforced in IsValidSmbTransfer.
                        result.reg_dorlenex=dorlenex_device.GetRegisterBySubAddrRead(result.reg);
                        if (result.reg_dorlenex==null) {
                            throw new DorlenexTraceRegisterError(DorlenexTraceRegisterError.Error.ERROR_SUB_ADDR_INVALID,msg0.i2c_address);
                        }
                        // EMPTY has no read form here, so an EMPTY register read falls through to
                        // default like any other unlisted format.
                        switch (result.reg_dorlenex.format) {
                            case DorlenexDevice.Register.Format.BYTE:
                                ParseReadByte(msg0,msg1,result);
                                break;
                            case DorlenexDevice.Register.Format.WORD:
                                ParseReadWord(msg0,msg1,result);
                                break;
                            case DorlenexDevice.Register.Format.SMB_BLOCK:
                                ParseBlockRead(msg0,msg1,result);
                                break;
                            default:
                                // intentionally left blank
                                break;
                        } // switch
                    }
                    // Shared by the write and read branches, so either direction adds its result
                    // once here.
                    result_c.parsed_registers.Add(result);
                } // send/receive byte register
            } // quick command register
        }//ParseBackend()

    }//DorlenexTraceRegisterParserSmb
}//brabevex.I2cApi.DotNet
