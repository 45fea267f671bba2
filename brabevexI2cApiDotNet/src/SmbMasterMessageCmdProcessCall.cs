/*
 * SMBus process call message: DataTx is the 16-bit word sent with the command, and DataRx is a
 * 16-bit word that stays 0 until set.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageCmdProcessCall : SmbMasterMessageCmd {
		private ushort	m_data_tx;
		private ushort	m_data_rx;

		public SmbMasterMessageCmdProcessCall (I2cAddress	i2c_address,
						       byte		cmd,
						       ushort		data_tx,
						       bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data_tx = data_tx;
		}

		public SmbMasterMessageCmdProcessCall () : this (new I2cAddress (), 0, 0, false) {}

		/// <summary>
		/// Clone starts from a default instance and sets each property, so the address goes through
		/// the checking setter again.
		/// </summary>
		public override object Clone () {
			SmbMasterMessageCmdProcessCall	msg	= new SmbMasterMessageCmdProcessCall ();

			msg.Address = Address;
			msg.Command = Command;
			msg.DataTx = DataTx;
			msg.DataRx = DataRx;
			msg.WithPec = WithPec;
			return msg;
		}

		public ushort DataTx {
			get {
				return m_data_tx;
			}
			set {
				m_data_tx = value;
			}
		}

		public ushort DataRx {
			get {
				return m_data_rx;
			}
			set {
				m_data_rx = value;
			}
		}
	}
}
