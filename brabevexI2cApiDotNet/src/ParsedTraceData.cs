/*
 * One parsed I2C transfer from the tracer, held as public fields: the address and its acknowledge
 * status, direction, start/stop conditions, data bytes, NACK positions and bus speed. The start
 * and stop timestamps come from the base class. NumberOfAckDataBytes derives its count from the
 * direction and the first NACK position. Clone deep-copies the address and both lists.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class ParsedTraceData : ParsedTraceDataBase {
		public I2cAddress				i2c_address;
		public I2cAddressStatus				i2c_address_status;
		public I2cAddressComplete			i2c_address_complete;
		public DataDirection				data_direction;
		public bool					start_cond;
		public bool					stop_cond;
		public int					first_data_byte_index;
		/// <summary>
		/// Holds boxed int byte positions; NumberOfAckDataBytes casts the first one to int.
		/// </summary>
		public System.Collections.ArrayList		nack_pos;
		public ArrayListByte				data;
		public BusSpeed					speed;
		public ulong					min_timestamp_diff;
		public ulong					max_timestamp_diff;

		/// <summary>
		/// Data bytes that were acknowledged: on a read every received byte (the master's NACK ends
		/// the read), on a write the bytes before the first NACK.
		/// </summary>
		public int NumberOfAckDataBytes {
			get {
				// Example: a write of 4 bytes with nack_pos [2] returns 2; the same transfer as a
				// read, or as a write with no NACK, returns 4.
				if (data_direction == DataDirection.DIRECTION_RX || nack_pos.Count == 0) return data.Count;
				return (int)nack_pos[0];
			}
		}

		public enum I2cAddressStatus {
			I2C_ADDRESS_NOT_AVAILABLE	= 0,
			I2C_ADDRESS_NO_CONFIRMATION	= 1,
			I2C_ADDRESS_NACK		= 2,
			I2C_ADDRESS_OK			= 3,
			I2C_ADDRESS_INVALID		= 4,
			I2C_ADDRESS_NACK_10BIT		= 5
		}

		public enum I2cAddressComplete {
			I2C_ADDRESS_MISSING		= 0,
			I2C_ADDRESS_MISSING_10BIT_LSB	= 1,
			I2C_ADDRESS_COMPLETE		= 2
		}

		public enum DataDirection {
			DIRECTION_TX			= 0,
			DIRECTION_RX			= 1,
			DIRECTION_UNKNOWN		= 2
		}

		public enum BusSpeed {
			FULL_SPEED			= 0,
			HIGH_SPEED			= 1,
			UNKNOWN_SPEED			= 2
		}

		public override object Clone () {
			ParsedTraceData	msg	= new ParsedTraceData ();

			msg.i2c_address = (I2cAddress) this.i2c_address.Clone ();
			msg.i2c_address_status = this.i2c_address_status;
			msg.i2c_address_complete = this.i2c_address_complete;
			msg.data_direction = this.data_direction;
			msg.start_timestamp = this.start_timestamp;
			msg.stop_timestamp = this.stop_timestamp;
			msg.start_cond = this.start_cond;
			msg.stop_cond = this.stop_cond;
			// A shallow ArrayList clone is enough here because the elements are boxed ints, which
			// cannot be changed in place.
			msg.nack_pos = (System.Collections.ArrayList) this.nack_pos.Clone ();
			msg.first_data_byte_index = this.first_data_byte_index;
			msg.data = (ArrayListByte) this.data.Clone ();
			msg.speed = this.speed;
			msg.min_timestamp_diff = this.min_timestamp_diff;
			msg.max_timestamp_diff = this.max_timestamp_diff;

			return msg;
		}
	}
}
