/*
 * Write message whose data is cloned by the base constructor; BytesTransferred is a separate
 * counter set from outside and not derived from Data.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class MasterMessageTx : MasterMessage {
		private uint	m_bytes_transferred;

		public MasterMessageTx (I2cAddress	i2c_address,
					ArrayListByte	data) : base (i2c_address, data) {
		}

		public override object Clone () {
			MasterMessageTx	msg	= new MasterMessageTx (this.Address,
								       this.Data);

			msg.BytesTransferred = this.BytesTransferred;
			return msg;
		}

		public uint BytesTransferred {
			set {
				m_bytes_transferred = value;
			}
			get {
				return m_bytes_transferred;
			}
		}
	}
}
