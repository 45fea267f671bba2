using System;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The class holds the data extracted from an input file.
	/// </summary>
	public class DataRecord
	{
		#region construction

		/// <summary>
		/// Initialize record with zeros.
		/// </summary>
		public DataRecord( )
			: this( 0, EIntelRecType.UNKNOWN )
		{}

		/// <summary>
		/// Initialize record with the given address and an unknown type.
		/// </summary>
		/// <param name="init_address"></param>
		public DataRecord( uint init_address )
			: this( init_address, EIntelRecType.UNKNOWN )
		{}

		/// <summary>
		/// Initialize record with the given address and type.
		/// </summary>
		public DataRecord( uint init_address, EIntelRecType init_type )
		{
			MemoryAddress = init_address;
			DataType = init_type;
			DataBuffer = new ArrayListByte( );
		}

		#endregion // construction



		#region Members

		/// <summary>
		/// The I2C/file data of the record.
		/// </summary>
		public ArrayListByte DataBuffer { get; set; }

		/// <summary>
		/// Data type as specified in the Intel-Hex-Standard.
		/// </summary>
		public EIntelRecType DataType { get; set; }

		/// <summary>
		/// The memory address in the slave device this record is valid for.
		/// </summary>
		public uint MemoryAddress { get; set; }

		#endregion // Members

		/// <summary>
		/// Adds an intel hex record to the end of the current I2C - block.
		/// Only data contents fitting in an contiguous area causes the 
		/// record to be added.
		/// </summary>
		/// <param name="offset"></param>
		/// <param name="ihex_rec"></param>
		public bool Append( uint offset, IntelHexRecord ihex_rec )
		{
			// A non-data record is an exception rather than a false result; false is reserved for
			// non-contiguous data.
			if( ihex_rec.RecordType != EIntelRecType.DATA )
				throw new ArgumentException( "Found invalid record type." );

			try
			{
				// On initial adding to an empty block detemine the initial slave memory address
				if( ( this.DataBuffer.Count == 0 ) )
					this.MemoryAddress = offset + ihex_rec.Address;

				// check for a discontinued sequence (data is added in a different address location)
				if( offset + ihex_rec.Address - this.MemoryAddress == this.DataBuffer.Count )
				{ // success case
					// Copies NoOfDataBytes bytes, not the size of the record's buffer.
					for( int i = 0; i < ihex_rec.NoOfDataBytes; ++i )
						this.DataBuffer.Add( ihex_rec.DataBuffer[i] );
				}
				else
				{ // failing case for the reasons written above
					// On rejection the buffer is left unchanged.
					return false;
				}
			}
			catch
			{
				throw;
			}

			return true;
		}

		/// <summary>
		/// Resets all members to zero
		/// </summary>
		public void Clear( )
		{
			MemoryAddress = 0;
			DataType = EIntelRecType.UNKNOWN;
			DataBuffer.Clear( );
		}

		/// <summary>
		/// Checks if this record is empty.
		/// </summary>
		/// <returns>True if all members are set to initial value.</returns>
		public bool IsEmpty( )
		{
			// A record created with a nonzero address counts as non-empty even with no data.
			if( this.MemoryAddress != 0 )
				return false;

			if( EIntelRecType.UNKNOWN != this.DataType )
				return false;

			if( this.DataBuffer.Count != 0 )
				return false;

			return true;
		}
	}
}
