namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageBlockWriteRead : SmbMasterMessageCmd {
		private ArrayListByte	m_data_tx;
		private ArrayListByte	m_data_rx;

		/// <summary>
		/// Both lists are copied element by element, so the clone shares neither list with this
		/// message.
		/// </summary>
		public override object Clone () {
			SmbMasterMessageBlockWriteRead	m	= new SmbMasterMessageBlockWriteRead ();

			m.Address = Address;
			m.Command = Command;
			for (int i = 0; i < DataTx.Count; ++i) m.DataTx.Add (DataTx [i]);
			for (int i = 0; i < DataRx.Count; ++i) m.DataRx.Add (DataRx [i]);
			m.WithPec = WithPec;
			return m;
		}

		public ArrayListByte DataTx {
			get {
				return m_data_tx;
			}
		}

		public ArrayListByte DataRx {
			get {
				return m_data_rx;
			}
		}
	}
}
