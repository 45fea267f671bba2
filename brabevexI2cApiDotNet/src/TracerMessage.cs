using System;

using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/// Data byte of a tracer message and its confirmation
	public struct TracerMessageData {
		/// Data byte
		public byte data;

		/// Confirmation of the data byte
		public TracerMessageDataConfirmation confirmation;
	}

	/// A message received by the tracer
	public sealed class TracerMessage : ICloneable {
		/// Message type
		public TracerMessageType type;

		/// Data (relevant for data frames only)
		public TracerMessageData data;

		/// Timestamp
		public ulong timestamp;

		public object Clone()
		{
			TracerMessage clone = new TracerMessage();

			clone.type = this.type;
			// TracerMessageData is a struct, so this assignment copies it and the clone is
			// independent.
			clone.data = this.data;
			clone.timestamp = this.timestamp;

			return clone;
		}
	}
} // brabevex.I2cApi.DotNet
