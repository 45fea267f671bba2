/*
 * Defines the SMBus trace message hierarchy: a cloneable base with an abstract message type and a
 * PEC status, plus abstract subclasses that add a command code and name, a byte, a word or a block
 * payload. PlugInFormatter reads command, command_name, the data fields and pec from these.
 */
using System;

#pragma warning disable 1591
#pragma warning disable 1573

namespace brabevex.I2cApi.DotNet
{
	public abstract class SmbTracerMessage : ICloneable
	{
		public enum MessageType
		{
			BLOCK_WRITE_READ_PROCESS_CALL = 10, BLOCK_READ = 9, BLOCK_WRITE = 8,
			PROCESS_CALL = 7, READ_WORD = 6, READ_BYTE = 5, WRITE_WORD = 4, WRITE_BYTE = 3,
			RECEIVE_BYTE = 2, SEND_BYTE = 1, QUICK_COMMAND = 0
		};

		public enum Pec
		{ 
			PEC_CHECKSUM_ERROR = 3, PEC_OK = 2, PEC_NACK = 1, PEC_NOT_AVAILABLE = 0
		};

		public abstract MessageType Type
        {
            get;
        }

		/// <summary>
		/// It defaults to PEC_NOT_AVAILABLE (0) when never assigned.
		/// </summary>
		public Pec   pec;

		public abstract object Clone();
	};

	public abstract class SmbTracerMessageByte: SmbTracerMessage
	{
		public byte data_byte;
	};

	public abstract class SmbTracerMessageCmd: SmbTracerMessage
	{
		public byte   command;
		public string command_name;
	};

	public abstract class SmbTracerMessageCmdByte: SmbTracerMessageCmd
	{
		public byte data_byte;
	};

	public abstract class SmbTracerMessageCmdWord: SmbTracerMessageCmd
	{
		public ushort data_word;
	};

	public abstract class SmbTracerMessageCmdBlock: SmbTracerMessageCmd
	{
		public ArrayListByte data;
	};
};

#pragma warning restore 1591
#pragma warning restore 1573
