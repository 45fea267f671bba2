using System;
using System.Runtime.CompilerServices;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Parsing result for a message of the type
	/// MSG_I2C_PROTOCOL_ERROR, MSG_SMB_POWER_ON, MSG_SMB_POWER_OFF 
	/// or MSG_TRACER_RESTARTED.
	/// </summary>
	public sealed class ParsedTraceDataError : ParsedTraceDataBase
	{
		/// <summary>
		/// Message type.
		/// </summary>
		public ErrorType error_type;


		/// <summary>
		/// Implementation of abstract method defined in ParsedTraceDataBase. 
		/// Used internally to simplify handling of both stdandand
		/// and error messages. Do not use directly.
		/// </summary>
		/// <returns>
		/// Return self-contained, deep, copy of this object.
		/// </returns>
		override public System.Object Clone()
		{
			// Clone copies only the two timestamps and the error type. Any field added to this
			// class must also be copied here, or clones will lose it.
			ParsedTraceDataError copy;

			copy = new ParsedTraceDataError();
			copy.start_timestamp = this.start_timestamp;
			copy.stop_timestamp = this.stop_timestamp;
			copy.error_type = this.error_type;

			return copy;
		}


		/// <summary>
		/// All donmain types for I2C analyzer error messages
		/// are listed here.
		/// </summary>
		public enum ErrorType
		{
			/// <summary>
			/// These four values correspond one to one with the four tracer message types that
			/// ParseBackendError maps to error events.
			/// </summary>
			I2C_PROTOCOL_ERROR,
			SMB_POWER_ON,
			SMB_POWER_OFF,
			TRACER_RESTARTED
		}
	}
}
