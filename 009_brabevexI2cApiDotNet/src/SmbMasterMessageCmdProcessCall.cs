namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageCmdProcessCall : SmbMasterMessageCmd {
		/// <summary>
		/// Word sent to the device; DataRx holds the word it returns.
		/// </summary>
		private ushort	m_data_tx;
		private ushort	m_data_rx;

		/// <summary>
		/// Copies both words, so a clone keeps a reply already received.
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
