using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
#if EINTELRECTYPE_COPY // EIntelRecType.Settings.cs holds the enum with the names the code uses
	/// <summary>
	/// IntelHex file format supported record types.
	/// </summary>
	public enum EIntelRecType
	{
		DATA = 0x00,
		END_OF_FILE = 0x01,
		EXTENDED_SEG_ADDRESS = 0x02,
		START_SEG_ADDRESS = 0x03,
		EXTENDED_LINEAR_ADDRESS = 0x04,
		START_LINEAR_ADDRESS = 0x05,
		/// <summary>
		/// Takes the value 6, one past START_LINEAR_ADDRESS.
		/// </summary>
		MAX_VALID_RECORD_TYPE,

		/// <summary>
		/// Marks a record with no type. IsEmpty relies on this value.
		/// </summary>
		UNKNOWN = 0xff
	}
#endif



	/// <summary>
	/// The intel hex record container for DTA records.
	/// </summary>
	public class IntelHexRecord
	{
		/// <summary>
		/// Initializing an empty skeleton.
		/// </summary>
		public IntelHexRecord( )
		{
			NoOfDataBytes = 0;
			Address = 0;
			RecordType = EIntelRecType.UNKNOWN;
			DataBuffer = new ArrayListByte( );
		}

		/// <summary>
		/// Initializing this with values from a given source.
		/// </summary>
		/// <param name="source">Initialization values.</param>
		public IntelHexRecord( IntelHexRecord source )
		{
			this.NoOfDataBytes = source.NoOfDataBytes;
			this.Address = source.Address;
			this.RecordType = source.RecordType;
			this.DataBuffer = (ArrayListByte)source.DataBuffer.Clone( );
		}

		public UInt16 Address { get; set; }

		public ArrayListByte DataBuffer { get; set; }

		public byte NoOfDataBytes { get; set; }

		public EIntelRecType RecordType { get; set; }



		/// <summary>
		/// Method for resetting this record.
		/// </summary>
		public void Clear( )
		{
			NoOfDataBytes = 0;
			Address = 0;
			RecordType = EIntelRecType.UNKNOWN;
			// The buffer is emptied in place; the same ArrayListByte instance is kept.
			DataBuffer.Clear( );
		}

		/// <summary>
		/// Checks if this record is empty.
		/// </summary>
		/// <returns>True if and only if all members are set to
		///			their initial values.</returns>
		public bool IsEmpty( )
		{
			// NoOfDataBytes and the buffer count are checked separately because they are set
			// independently.
			if( this.NoOfDataBytes != 0 )
				return false;

			if( this.Address != 0 )
				return false;

			if( EIntelRecType.UNKNOWN != this.RecordType )
				return false;

			if( this.DataBuffer.Count != 0 )
				return false;

			return true;
		}
	}
}
