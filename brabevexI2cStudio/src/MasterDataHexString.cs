using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Permissions;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Support class to create a valid hex string / array. It will create normal human readable
	/// string or array from sequences of hex numbers and strings. Using quotation marks ("), it will
	/// distinct hex numbers notation and printale characters. The string can be converted to an array.
	/// This array will then be passed to i2c devices.
	/// </summary>
	public static class MasterDataHexString
	{
		/// <summary>
		/// Bytes are written as two-digit uppercase hex separated by single spaces, with no
		/// trailing space. For example, { 0x02, 0xAB } gives "02 AB", and an empty array gives an
		/// empty string.
		/// </summary>
		public static string CreateByteArray( byte[] data )
		{
			StringBuilder builder = new StringBuilder();
			for( int i = 0; i < data.Length - 1; i++ )
			{
				builder.AppendFormat( "{0:X2} ", data[ i ] );
			}
			if( data.Length > 0 )
			{
				builder.AppendFormat( "{0:X2}", data[ data.Length - 1 ] );
			}
			return builder.ToString();
		}
		public static bool CreateValidDataArrayString( string array_data, List<byte> byte_data )
		{
			// No padding, and Int32.MaxValue means nothing is ever cut.
			return CreateValidDataArray( array_data, byte_data, 0, Int32.MaxValue, 0x00 );
		}

		public static bool CreateValidDataArray( string array_data, ArrayListByte list )
		{
			return CreateValidDataArray( array_data, list, 0, Int32.MaxValue, 0x00 );
		}

		public static bool CreateValidDataArray( string array_data, ArrayListByte list, int min_size, int max_size, byte padding )
		{
			List<byte> byte_list = new List<byte>();
			// The target list is only appended to, never cleared. On failure it is left unchanged.
			if( CreateValidDataArray( array_data, byte_list, min_size, max_size, padding ) )
			{
				for( int i = 0; i < byte_list.Count; i++ )
				{
					list.Add( byte_list[ i ] );
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Converts human readable hex values and strings into binary array. Example: 02"BLACK_DISC"01 =
		/// { 0x02, 0x42, 0x4C, 0x41, 0x43, 0x4B, 0x5F, 0x44, 0x49, 0x53, 0x43, 0x01 }
		/// </summary>
		/// <param name="array_data">human readble hex values and strings</param>
		/// <param name="byte_data">converted byte array</param>
		public static bool CreateValidDataArray( string array_data, List<byte> byte_data, int min_size, int max_size, byte padding )
		{
			string split_for_string_data = "\"";
			char[] split = new char[ 1 ] { split_for_string_data[ 0 ] };
			// Splitting on quotes puts the text outside quotes at even indexes and quoted text at
			// odd ones. For example, 02"AB"01 gives "02", "AB", "01". Text after an unmatched
			// quote is treated as quoted.
			String[] raw_data = array_data.Split( split );
			byte_data.Clear();

			for( int i = 0; i < raw_data.Length; i += 2 )
			{
				// Only spaces, CR and LF separate tokens, so a tab makes the token fail to parse.
				string[] hex_values = raw_data[ i ].Split( new char[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries );
				for( int k = 0; k < hex_values.Length; k++ )
				{
					byte value = 0;
					string val = hex_values[ k ].Trim();

					//Check for decimal representation
					if( val.StartsWith( "#" ) )
					{
						if( !Byte.TryParse( val.Substring( 1 ), out value ) )
						{
							// On failure, byte_data keeps whatever was parsed before the bad
							// token.
							return false;
						}
					}
					//... otherwise it's hex
					else if( !Byte.TryParse( val, NumberStyles.AllowHexSpecifier, null, out value ) )
					{
						return false;
					}
					byte_data.Add( value );
				}

				if( ( i + 1 < raw_data.Length ) )
				{
					string ascii_data = raw_data[ i + 1 ];
					// Characters outside ASCII become '?' (0x3F).
					byte[] data = Encoding.ASCII.GetBytes( ascii_data );
					for( int k = 0; k < data.Length; k++ )
					{
						byte_data.Add( data[ k ] );
					}
				}
			}
			// Padding runs before the size cap, so if min_size is greater than max_size the result
			// is still cut to max_size. For example, 2 bytes with min_size 4 gain two padding
			// bytes.
			while( min_size > byte_data.Count )
			{
				byte_data.Add( padding );
			}
			if( max_size < byte_data.Count )
			{
				byte_data.RemoveRange( max_size, byte_data.Count - max_size );
			}
			return true;
		}
	}
}
