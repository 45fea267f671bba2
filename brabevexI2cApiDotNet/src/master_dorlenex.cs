/*
 * Sends and receives the values described by a device's register map over I2C or SMBus. Sending
 * turns each value into bytes, optionally BCD-coded and offset, ORs their bits into per-register
 * byte lists, builds bus messages from those registers and transfers them in turn. Receiving
 * collects each register the values touch once, reads them, turns the replies back into byte lists
 * keyed by register object, then parses each value from those lists by its type and stores it on
 * the message. Each side keeps its own SMBus master built from the board.
 */
namespace brabevex.I2cApi.DotNet {
using System;
using System.Collections;

internal sealed partial class DorlenexMasterTx {
	//-------------
	// member data
	//-------------
	private Master m_master;
	private SmbMaster m_master_smb; // used only for SMB bus type
	// DORLENEX handling
	private DorlenexMap m_dorlenex_map;

	//---------
	// methods
	//---------
	public DorlenexMasterTx(Board board, DorlenexMap dorlenex_map) {
		m_master = board.Master;
		m_dorlenex_map = dorlenex_map;
		m_master_smb = new SmbMaster(board);
	}
	public void TransferData(DorlenexMasterMessageTx msg) {
		// hashtable: key = DorlenexDevice.Value.Source.reg, value = ArrayListByte
		Hashtable map_reg_data = new Hashtable();
		DorlenexMaster.ValueGroups.ValueGroup val_grp = msg.ValueGroup;
		DorlenexDevice dorlenex = m_dorlenex_map.GetDorlenexDevice(msg.Address);
		for(int v=0; v < val_grp.Count; v++) {
			DorlenexMaster.ValueGroups.ValueGroup.Value val = val_grp[v];
			ArrayListByte val_data = ExtractData(msg, v);
			CreateRegistersFromValue(dorlenex, val.DorlenexValue, val_data, map_reg_data);
		}
		ArrayList msgs;
		if (dorlenex.bus_type == DorlenexDevice.BusType.I2C)
			msgs = CreateI2cMasterMsgsFromRegisters(dorlenex, msg.Address, map_reg_data);
		else
			msgs = CreateSmbMasterMsgsFromRegisters(dorlenex, msg.Address, map_reg_data);
		// Messages go out in the order the builder listed them; for SMBus that is the table's
		// enumeration order, which Hashtable does not tie to value or register order.
		TransferMasterMsgs(msgs);
	}
	//
	private unsafe void CreateRegistersFromSource(DorlenexDevice dorlenex_device, DorlenexDevice.Value.Source dorlenex_source,
		ArrayListByte data, uint* used_data_bits, Hashtable result_reg) {
		ArrayListByte reg_data;
		// The register gets an entry even when the format below returns early, so QUICK_CMD and
		// EMPTY registers still get a message in the SMBus builder.
		if (result_reg.Contains(dorlenex_source.reg))
			reg_data = result_reg[dorlenex_source.reg] as ArrayListByte;
		else {
			reg_data = new ArrayListByte();
			result_reg.Add(dorlenex_source.reg, reg_data);
		}
		DorlenexDevice.Register dorlenex_reg = dorlenex_device.registers[dorlenex_source.reg] as DorlenexDevice.Register;
		bool stop = false;
		uint stop_byte = dorlenex_source.stop_byte;
		// The byte range is clamped to the format's width; formats not listed keep the source's
		// stop byte. If start_byte lies past the clamp, the loop runs zero times and no bits are
		// used.
		switch(dorlenex_reg.format) {
			case DorlenexDevice.Register.Format.QUICK_CMD:
			case DorlenexDevice.Register.Format.EMPTY:
				// don't insert any data
				return;
			case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
				break;
			case DorlenexDevice.Register.Format.BYTE: // at most byte 0
				stop_byte = Math.Min(stop_byte, 0);
				break;
			case DorlenexDevice.Register.Format.WORD: // at most bytes 0 and 1
				stop_byte = Math.Min(stop_byte, 1);
				break;
			case DorlenexDevice.Register.Format.DWORD: // at most bytes 0, 1, 2, and 3
				stop_byte = Math.Min(stop_byte, 3);
				break;
		}
		uint byte_index;
		// Example: start_byte 0, start_bit 4, stop_byte 1, stop_bit 3, data [0xAB], cursor 0. Byte
		// 0 bits 4..7 take data bits 0..3 (0xB), giving 0xB0; byte 1 bits 0..3 take bits 4..7
		// (0xA), giving 0x0A; the cursor ends at 8.
		for(byte_index=dorlenex_source.start_byte; byte_index <= stop_byte; byte_index++) {
			uint start_bit;
			if (byte_index == dorlenex_source.start_byte)
				start_bit = dorlenex_source.start_bit;
			else
				start_bit = 0;
			uint stop_bit;
			if (byte_index < stop_byte)
				stop_bit = 7;
			else
				stop_bit = Math.Min(dorlenex_source.stop_bit, 7);
			// set number of bytes in dorlenex reg
			while(reg_data.Count < (byte_index + 1)) {
				reg_data.Add(0x00);
			}
			// get current dorlenex reg value
			byte cur_dorlenex_reg = reg_data[(int) byte_index];
			for (uint bit_index=start_bit; bit_index <= stop_bit; bit_index++) {
				// get next val data
				byte cur_val = data[(int) (*used_data_bits >> 3)];
				// add it to dorlenex reg
				if (((cur_val >> (int) (*used_data_bits & 7)) & 1) == 1) {
					cur_dorlenex_reg |= (byte) (1 << (int) bit_index);
				}
				(*used_data_bits)++;
				// Once the cursor passes the last data byte, both loops stop and the rest of the
				// range is left as it was; the partly filled byte is still written back below.
				if ((*used_data_bits >> 3) >= data.Count) {
					// used up all the value data
					stop = true;
					break;
				}
			}
			// set dorlenex reg
			reg_data[(int) byte_index] = cur_dorlenex_reg;
			if (stop)
				break;
		}
	}
	/// <summary>
	/// Builds one SMBus write per register entry, chosen by the register's format, zero-padding
	/// short data first. DWORD adds a null entry, which TransferMasterMsgs passes over.
	/// </summary>
	private ArrayList CreateSmbMasterMsgsFromRegisters(DorlenexDevice device, I2cAddress i2c_addr, Hashtable result_reg) {
		ArrayList result = new ArrayList();
		foreach(object reg_key in result_reg.Keys) {
			DorlenexDevice.Register dorlenex_reg = device.registers[reg_key] as DorlenexDevice.Register;
			ArrayListByte data = result_reg[reg_key] as ArrayListByte;
			SmbMasterMessage msg_list = null;
			// select SMB command based on register data format
			switch (dorlenex_reg.format) {
				case DorlenexDevice.Register.Format.QUICK_CMD:
					msg_list = new SmbMasterMessageQuickCommand(i2c_addr, true);
					break;
				case DorlenexDevice.Register.Format.EMPTY:
					// With no data, EMPTY sends the register's write sub-address as the single
					// byte.
					msg_list = new SmbMasterMessageSendByte(i2c_addr, (byte) dorlenex_reg.sub_addr_write, device.pec_support);
					break;
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					if (data.Count < 1)
						data.Add(0);
					// SEND_RECV_BYTE has no sub-address; the first packed byte itself is sent.
					msg_list = new SmbMasterMessageSendByte(i2c_addr, data[0], device.pec_support);
					break;
				case DorlenexDevice.Register.Format.BYTE:
					if (data.Count < 1)
						data.Add(0);
					msg_list = new SmbMasterMessageWriteByte(i2c_addr, (byte) dorlenex_reg.sub_addr_write, data[0], device.pec_support);
					break;
				case DorlenexDevice.Register.Format.WORD:
					if (data.Count < 2)
						while(data.Count < 2) {
							data.Add(0);
						}
					// Low byte first: data [0x34, 0x12] gives the word 0x1234.
					msg_list = new SmbMasterMessageWriteWord(i2c_addr, (byte) dorlenex_reg.sub_addr_write,
						(ushort) (data[1] << 8 | data[0]), device.pec_support);
					break;
				case DorlenexDevice.Register.Format.DWORD:
					// wrong format for this operation (OK for reading)
					break;
				case DorlenexDevice.Register.Format.SMB_BLOCK:
					// The whole byte list goes out, however many bytes the sources filled.
					msg_list = new SmbMasterMessageBlockWrite(i2c_addr, (byte) dorlenex_reg.sub_addr_write,
						data, device.pec_support);
					break;
			}
			result.Add(msg_list);
		}
		return result;
	}
	/// <summary>
	/// Sends in list order: I2C messages go to the plain master, SMBus messages to the SMBus
	/// master, and null or other entries are passed over.
	/// </summary>
	private void TransferMasterMsgs(ArrayList msgs) {
		for(int i=0; i < msgs.Count; i++) {
			MasterMessageTx msg_tx = msgs[i] as MasterMessageTx;
			if (msg_tx != null) {
				m_master.TransferData(msg_tx);
			}
			else {
				SmbMasterMessage msg_list = msgs[i] as SmbMasterMessage;
				if (msg_list != null) {
					m_master_smb.TransferData(msg_list);
				}
			}
		}
	}
	/// <summary>
	/// Packs the low eight decimal digits into nibbles, least significant digit lowest: 1234
	/// becomes 0x1234. Digits above the eighth are dropped.
	/// </summary>
	private uint EncodeBcd(uint val) {
		uint result = 0;
		for(uint dword_shift=0; dword_shift < 32; dword_shift += 4) {
			result |= ((val % 10) << (int) dword_shift);
			val /= 10;
		}
		return result;
	}
	/// <summary>
	/// Turns one value into the byte list the bit packer reads; a type not listed here gives null.
	/// </summary>
	private ArrayListByte ExtractData(DorlenexMasterMessageTx msg, int index) {
		ArrayListByte result = null;
		int offset = msg.ValueGroup[index].DorlenexValue.offset;
		bool bcd = msg.ValueGroup[index].DorlenexValue.bcd;
		DorlenexDevice.Type type = msg.get_Type(index);
		if (type is DorlenexDevice.TypeInt) {
			uint val = msg.get_DataAsUInt(index);
			if (bcd)
				val = EncodeBcd(val);
			result = new ArrayListByte();
			// The offset is added after BCD coding: 25 with BCD and offset 1 gives 0x26, stored
			// low byte first as [0x26, 0, 0, 0].
			val = (uint) offset + val;
			result.Add((byte) val);
			result.Add((byte) (val >> 8));
			result.Add((byte) (val >> 16));
			result.Add((byte) (val >> 24));
		}
		else if (type is DorlenexDevice.TypeString) {
			String val = msg.get_DataAsString(index);
			result = new ArrayListByte();
			for (int i=0; i < val.Length; i++) {
				// Each character becomes one byte plus the offset, wrapped to eight bits by the
				// cast; Convert.ToByte throws for characters above 255.
				result.Add((byte) (Convert.ToByte(val[i]) + offset));
			}
		}
		else if (type is DorlenexDevice.TypeArray) {
			ArrayListByte val = msg.get_DataAsArray(index);
			result = new ArrayListByte();
			for (int i=0; i < val.Count; i++) {
				// The sum is truncated to a byte, so 0xFF with offset 1 becomes 0x00.
				result.Add((byte) (val[i] + offset));
			}
		}
		else if (type is DorlenexDevice.TypeAscii) {
			char val = msg.get_DataAsAscii(index);
			result = new ArrayListByte();
			result.Add((byte) (Convert.ToByte(val) + offset));
		}
		return result;
	}
}


internal sealed partial class DorlenexMasterRx {
	//-------------
	// member data
	//-------------
	private Master m_master;
	private SmbMaster m_master_smb; // used only for SMB bus type
	// DORLENEX handling
	private DorlenexMap m_dorlenex_map;

	//---------
	// methods
	//---------
	public DorlenexMasterRx(Board board, DorlenexMap dorlenex_map) {
		m_master = board.Master;
		m_dorlenex_map = dorlenex_map;
		m_master_smb = new SmbMaster(board);
	}
	/// <summary>
	/// Order matters: registers are collected, messages built and sent, and replies converted to
	/// byte lists before any value is parsed, because the parsers look replies up by register
	/// object in the converted table.
	/// </summary>
	public void TransferData(DorlenexMasterMessageRx msg) {
		DorlenexDevice dorlenex = m_dorlenex_map.GetDorlenexDevice(msg.Address);
		Hashtable dorlenex_regs = FindRxRegisters(msg, dorlenex);
		ArrayList msgs;
		// dorlenex_regs starts keyed by register key with null values; the builder swaps it for a
		// table keyed by register object holding each message, and the converter below replaces it
		// again with byte lists.
		if (dorlenex.bus_type == DorlenexDevice.BusType.I2C)
			msgs = CreateI2cMasterMsgsFromRegisters(ref dorlenex_regs, dorlenex, msg.Address);
		else
			msgs = CreateSmbMasterMsgsFromRegisters(ref dorlenex_regs, dorlenex, msg.Address);
		// do the transfer
		TransferMasterMsgs(msgs);
		// convert I2C back to ArrayList of byte
		if (dorlenex.bus_type == DorlenexDevice.BusType.I2C)
			dorlenex_regs = ConvertI2cMsgToArray(dorlenex_regs);
		else
			dorlenex_regs = ConvertSmbMsgToArray(dorlenex_regs);
		// convert result to values
		DorlenexMaster.ValueGroups.ValueGroup val_grp = msg.ValueGroup;
		for(int val_index=0; val_index < val_grp.Count; val_index++) {
			// get current DorlenexValue from DorlenexMaster.ValueGroup
			DorlenexMaster.ValueGroups.ValueGroup.Value val = val_grp[val_index];
			// check type
			DorlenexDevice.Type type = val.Type;
			if (type is DorlenexDevice.TypeInt) {
				DorlenexDevice.TypeInt type_int = type as DorlenexDevice.TypeInt;
				// Signed and unsigned integers use the same parser; the signed case differs only
				// by the cast to int before storing.
				if (type_int.signed_value == false)
					msg.set_DataAsUInt(val_index, ParseUInt32(dorlenex_regs, val, dorlenex));
				else
					msg[val_index] = (int) ParseUInt32(dorlenex_regs, val, dorlenex);
			}
			else if (type is DorlenexDevice.TypeString) {
				msg.set_DataAsString(val_index, ParseString(dorlenex_regs, val, dorlenex));
			}
			else if (type is DorlenexDevice.TypeArray) {
				msg.set_DataAsArray(val_index, ParseArray(dorlenex_regs, val, dorlenex));
			}
			else if (type is DorlenexDevice.TypeAscii) {
				// A character is parsed as an integer and narrowed to char.
				msg.set_DataAsAscii(val_index, (char) ParseUInt32(dorlenex_regs, val, dorlenex));
			}
		}
	}
	//
	private Hashtable FindRxRegisters(DorlenexMasterMessageRx msg, DorlenexDevice dorlenex_device) {
		Hashtable result = new Hashtable();
		DorlenexMaster.ValueGroups.ValueGroup val_grp = msg.ValueGroup;
		for(int val_index=0; val_index < val_grp.Count; val_index++) {
			// get every register affected
			DorlenexDevice.Value value = val_grp[val_index].DorlenexValue;
			for(int src_index=0; src_index < value.sources.Count; src_index++) {
				DorlenexDevice.Value.Source src = value.sources[src_index] as DorlenexDevice.Value.Source;
				// add it to reg list
				if (!result.Contains(src.reg))
						result.Add(src.reg, null);
			}
		}
		return result;
	}
	/// <summary>
	/// Replaces reg with a table keyed by the DorlenexDevice.Register object, not the original key,
	/// mapping to the message that holds the reply. EMPTY and DWORD map to null.
	/// </summary>
	private ArrayList CreateSmbMasterMsgsFromRegisters(ref Hashtable reg, DorlenexDevice dorlenex_device, I2cAddress i2c_addr) {
		ArrayList result = new ArrayList();
		Hashtable reg_old = reg;
		reg = new Hashtable();
		foreach(object reg_key in reg_old.Keys) {
			DorlenexDevice.Register dorlenex_reg = dorlenex_device.registers[reg_key] as DorlenexDevice.Register;
			SmbMasterMessage msg_smb = null;
			switch (dorlenex_reg.format) {
				case DorlenexDevice.Register.Format.QUICK_CMD:
					// The flag is false here, where the send path passes true.
					msg_smb = new SmbMasterMessageQuickCommand(i2c_addr, false);
					break;
				case DorlenexDevice.Register.Format.EMPTY:
					// don't create a msg, just push an empty ArrayList into result hashtable
					break;
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					msg_smb = new SmbMasterMessageReceiveByte(i2c_addr, dorlenex_device.pec_support);
					break;
				case DorlenexDevice.Register.Format.BYTE:
					msg_smb = new SmbMasterMessageReadByte(i2c_addr, (byte) dorlenex_reg.sub_addr_read, dorlenex_device.pec_support);
					break;
				case DorlenexDevice.Register.Format.WORD:
					msg_smb = new SmbMasterMessageReadWord(i2c_addr, (byte) dorlenex_reg.sub_addr_read, dorlenex_device.pec_support);
					break;
				case DorlenexDevice.Register.Format.DWORD:
					break;
				case DorlenexDevice.Register.Format.SMB_BLOCK:
					msg_smb = new SmbMasterMessageBlockRead(i2c_addr, (byte) dorlenex_reg.sub_addr_read, dorlenex_device.pec_support);
					break;
			}
			// A null message for EMPTY or DWORD still goes into the list and the map; the transfer
			// skips it and the SMBus converter gives it an empty byte list.
			result.Add(msg_smb);
			// add msg to map
			reg.Add(dorlenex_reg, msg_smb);
		}
		return result;
	}
	/// <summary>
	/// Here I2C entries are MasterMessageList, whose items the converter reads back afterwards.
	/// </summary>
	private void TransferMasterMsgs(ArrayList msgs) {
		for(int i=0; i < msgs.Count; i++) {
			MasterMessageList msg_list = msgs[i] as MasterMessageList;
			if (msg_list != null) {
				m_master.TransferData(msg_list);
			}
			else {
				SmbMasterMessage msg_smb = msgs[i] as SmbMasterMessage;
				if (msg_smb != null) {
					m_master_smb.TransferData(msg_smb);
				}
			}
		}
	}
	/// <summary>
	/// Replaces each register's message with the bytes it received: SEND_RECV_BYTE takes the first
	/// item's data; BYTE, WORD and DWORD take the second item's; QUICK_CMD and EMPTY get an empty
	/// list.
	/// </summary>
	private Hashtable ConvertI2cMsgToArray(Hashtable regs) {
		Hashtable result = new Hashtable();
		ArrayListByte data = null;
		foreach(DorlenexDevice.Register dorlenex_reg in regs.Keys) {
			MasterMessageList msg_list = regs[dorlenex_reg] as MasterMessageList;
			switch (dorlenex_reg.format) {
				case DorlenexDevice.Register.Format.QUICK_CMD:
					data = new ArrayListByte();
					break;
				case DorlenexDevice.Register.Format.EMPTY:
					// nothing was transmitted
					data = new ArrayListByte();
					break;
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					data = msg_list.GetItemAsMasterMessage(0).Data;
					break;
				case DorlenexDevice.Register.Format.BYTE:
				case DorlenexDevice.Register.Format.WORD:
				case DorlenexDevice.Register.Format.DWORD:
					data = msg_list.GetItemAsMasterMessage(1).Data;
					break;
			}
			// For EMPTY, data is an empty list.
			result.Add(dorlenex_reg, data);
		}
		return result;
	}
	/// <summary>
	/// Unpacks each SMBus reply into bytes, low byte first, matching the layout the send path
	/// builds; QUICK_CMD, EMPTY and DWORD give an empty list.
	/// </summary>
	private Hashtable ConvertSmbMsgToArray(Hashtable regs) {
		Hashtable result = new Hashtable();
		foreach(DorlenexDevice.Register dorlenex_reg in regs.Keys) {
			SmbMasterMessage msg = regs[dorlenex_reg] as SmbMasterMessage;
			ArrayListByte data = new ArrayListByte();
			switch (dorlenex_reg.format) {
				case DorlenexDevice.Register.Format.QUICK_CMD:
					break;
				case DorlenexDevice.Register.Format.EMPTY:
					break;
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					SmbMasterMessageReceiveByte msg_sb = msg as SmbMasterMessageReceiveByte;
					data.Add(msg_sb.Data);
					break;
				case DorlenexDevice.Register.Format.BYTE:
					SmbMasterMessageReadByte msg_rb = msg as SmbMasterMessageReadByte;
					data.Add(msg_rb.Data);
					break;
				case DorlenexDevice.Register.Format.WORD:
					SmbMasterMessageReadWord msg_rw = msg as SmbMasterMessageReadWord;
					// Word 0x1234 becomes [0x34, 0x12].
					data.Add((byte) msg_rw.Data);
					data.Add((byte) (msg_rw.Data >> 8));
					break;
				case DorlenexDevice.Register.Format.DWORD:
					break;
				case DorlenexDevice.Register.Format.SMB_BLOCK:
					SmbMasterMessageBlockRead msg_br = msg as SmbMasterMessageBlockRead;
					// The block reply's own list becomes the register data.
					data = msg_br.Data;
					break;
			}
			result.Add(dorlenex_reg, data);
		}
		return result;
	}
	//
	private uint DecodeBcd(uint val) {
		uint result = 0;
		uint factor = 1;
		for(uint dword_shift=0; dword_shift < 32; dword_shift += 4, factor *= 10) {
			result += (((val >> (int) dword_shift) & 0xF) * factor);
		}
		return result;
	}
	/// <summary>
	/// Walks the value's sources in order and gathers their bits, lowest register bit first, into
	/// elements of element_width bits, at most 8. Each finished element has the offset subtracted
	/// and is appended as a character; a zero element ends the string, and bits that never fill an
	/// element are dropped. Example: width 4, offset 0, a source covering bits 0..7 of the reply
	/// byte 0x3A yields the elements 0xA then 0x3.
	/// </summary>
	private String ParseString(Hashtable regs, DorlenexMaster.ValueGroups.ValueGroup.Value val, DorlenexDevice dorlenex_device) {
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		uint bit_shift = 0; // how many bits have been shifted into a new char
			// assume 8-bit elements
		byte result_byte = 0; // this OR'd with every source char to create the result
		DorlenexDevice.Value value = val.DorlenexValue;
		// bit_stop is the last bit position of an element: width 8 gives 7, width 4 gives 3.
		int bit_stop = Math.Min(value.element_width - 1, 7);
		for(int source_index=0; source_index < value.sources.Count; source_index++) {
			DorlenexDevice.Value.Source source = value.sources[source_index] as DorlenexDevice.Value.Source;
			// get register data
			DorlenexDevice.Register reg_md = dorlenex_device.registers[source.reg] as DorlenexDevice.Register;
			ArrayListByte reg_data = regs[reg_md] as ArrayListByte;
			uint stop_byte;
			// An empty reply adds no bits.
			if (reg_data.Count == 0)
				goto null_source;
			else
				stop_byte = Math.Min((uint) (reg_data.Count - 1), source.stop_byte);
			switch(reg_md.format) {
				case DorlenexDevice.Register.Format.QUICK_CMD:
					// Jumping to null_source acts like continue: this source adds no bits.
					goto null_source;
				case DorlenexDevice.Register.Format.EMPTY:
					break;
				case DorlenexDevice.Register.Format.BYTE:
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					// at most 1 byte is transferred into this register
					stop_byte = Math.Min(stop_byte, 0);
					break;
				case DorlenexDevice.Register.Format.WORD:
					// at most 2 bytes are transferred into this register
					stop_byte = Math.Min(stop_byte, 1);
					break;
				case DorlenexDevice.Register.Format.DWORD:
					// at most 4 bytes are transferred into this register
					stop_byte = Math.Min(stop_byte, 3);
					break;
			}
			// extract bits using used bits and src info
			for(uint byte_index=source.start_byte; byte_index <= stop_byte; byte_index++) {
				uint start_bit;
				if (byte_index == source.start_byte)
					start_bit = source.start_bit;
				else
					start_bit = 0;
				uint stop_bit;
				if (byte_index < stop_byte)
					stop_bit = 7;
				else
					stop_bit = Math.Min(source.stop_bit, 7);
				byte cur_reg = reg_data[(int) byte_index];
				for (uint bit_index=start_bit; bit_index <= stop_bit; bit_index++) {
					// bit_shift keeps counting across byte and source boundaries, so one element
					// can take bits from two sources.
					result_byte |= (byte) (((cur_reg >> ((int) bit_index)) & 1) << (int) bit_shift);
					if(bit_shift < bit_stop)
						bit_shift++;
					else {
						// break on a null character
						if (result_byte == 0) {
							// A zero element ends the whole parse, skipping any remaining sources.
							goto break_out_of_loop;
						}
						// not a null character... do replacement
						result_byte = (byte) (((uint) result_byte) - ((uint) value.offset));
						sb.Append(Convert.ToChar(result_byte));
						bit_shift = 0;
						result_byte = 0;
					}
				}
			}
		null_source:;
		}
		break_out_of_loop:;
		return sb.ToString();
	}

	/// <summary>
	/// Gathers bits exactly as ParseString does, but every complete element, zero included, is kept
	/// as a byte after the offset is subtracted; nothing ends the parse early.
	/// </summary>
	private ArrayListByte ParseArray(Hashtable regs, DorlenexMaster.ValueGroups.ValueGroup.Value val, DorlenexDevice dorlenex_device) {
		uint bit_shift = 0; // how many bits have been shifted into a new char
			// assume 8-bit elements
		byte result_byte = 0; // this OR'd with every source char to create the result
		DorlenexDevice.Value value = val.DorlenexValue;
		ArrayListByte result = new ArrayListByte();
		bit_shift = 0;
		int bit_stop = Math.Min(value.element_width - 1, 7);
		result_byte = 0;
		for(int source_index=0; source_index < value.sources.Count; source_index++) {
			DorlenexDevice.Value.Source source = value.sources[source_index] as DorlenexDevice.Value.Source;
			// get register data
			DorlenexDevice.Register reg_md = dorlenex_device.registers[source.reg] as DorlenexDevice.Register;
			ArrayListByte reg_data = regs[reg_md] as ArrayListByte;
			uint stop_byte;
			if (reg_data.Count == 0)
				goto null_source;
			else
				stop_byte = Math.Min((uint) (reg_data.Count - 1), source.stop_byte);
			switch(reg_md.format) {
				case DorlenexDevice.Register.Format.QUICK_CMD:
					goto null_source;
				case DorlenexDevice.Register.Format.EMPTY:
					break;
				case DorlenexDevice.Register.Format.BYTE:
				case DorlenexDevice.Register.Format.SEND_RECV_BYTE:
					// at most 1 byte is transferred into this register
					stop_byte = Math.Min(stop_byte, 0);
					break;
				case DorlenexDevice.Register.Format.WORD:
					// at most 2 bytes are transferred into this register
					stop_byte = Math.Min(stop_byte, 1);
					break;
				case DorlenexDevice.Register.Format.DWORD:
					// at most 4 bytes are transferred into this register
					stop_byte = Math.Min(stop_byte, 3);
					break;
			}
			// extract bits using used bits and src info
			for(uint byte_index=source.start_byte; byte_index <= stop_byte; byte_index++) {
				uint start_bit;
				if (byte_index == source.start_byte)
					start_bit = source.start_bit;
				else
					start_bit = 0;
				uint stop_bit;
				if (byte_index < stop_byte)
					stop_bit = 7;
				else
					stop_bit = Math.Min(source.stop_bit, 7);
				byte cur_reg = reg_data[(int) byte_index];
				for (uint bit_index=start_bit; bit_index <= stop_bit; bit_index++) {
					result_byte |= (byte) (((cur_reg >> ((int) bit_index)) & 1) << (int) bit_shift);
					if(bit_shift < bit_stop)
						bit_shift++;
					else {
						// Example: element 0x05 with offset 2 gives 0x03; with offset 6 it wraps
						// to 0xFF.
						result.Add((byte) (((uint) result_byte) - ((uint) value.offset)));
						bit_shift = 0;
						result_byte = 0;
					}
				}
			}
		null_source:;
		}
		// Bits left over from an unfinished element are not returned.
		return result;
	}
}

} // namespace brabevex.I2cApi.DotNet
