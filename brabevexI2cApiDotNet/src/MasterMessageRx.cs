/*
 * Read request: NumberOfBytes is the count asked for, while BytesTransferred is however many bytes
 * Data actually holds.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class MasterMessageRx : MasterMessage {
		private uint	m_number_bytes;

		public MasterMessageRx (I2cAddress	i2c_address,
					uint		number_bytes) : base (i2c_address) {
			m_number_bytes = number_bytes;
		}

		public override object Clone () {
			MasterMessageRx	msg	= new MasterMessageRx (this.Address,
								       this.NumberOfBytes);

			// Data has no setter, so the bytes are copied one by one into the clone's fresh list.
			for (int i = 0; i < this.Data.Count; ++i) msg.Data.Add (this.Data [i]);
			return msg;
		}

		public uint BytesTransferred {
			get {
				return (uint) Data.Count;
			}
		}

		public uint NumberOfBytes {
			set {
				m_number_bytes = value;
			}
			get {
				return m_number_bytes;
			}
		}
	}
}
