/*
 * SMBus block write-read message holding two byte lists: DataTx, cloned from the caller at
 * construction, and DataRx, which starts empty. Both getters return the live lists, so callers
 * change them in place.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageBlockWriteRead : SmbMasterMessageCmd {
		private ArrayListByte	m_data_tx;
		private ArrayListByte	m_data_rx;

		/// <summary>
		/// The data to send is cloned; DataRx receives the answer.
		/// </summary>
		public SmbMasterMessageBlockWriteRead (I2cAddress	i2c_address,
						       byte		cmd,
						       ArrayListByte	data_tx,
						       bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data_tx = (ArrayListByte) data_tx.Clone ();
			m_data_rx = new ArrayListByte ();
		}

		public SmbMasterMessageBlockWriteRead () : this (new I2cAddress (), 0, new ArrayListByte (), false) {}

		public override object Clone () {
			SmbMasterMessageBlockWriteRead	m	= new SmbMasterMessageBlockWriteRead ();

			m.Address = Address;
			m.Command = Command;
			// Neither list has a setter, so Clone copies each byte into the fresh lists of a
			// default instance.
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
