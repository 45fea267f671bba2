namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// Base for command messages whose payload is a byte list; Data returns the live list.
	/// </summary>
	public abstract class SmbMasterMessageCmdBlock : SmbMasterMessageCmd {
		private ArrayListByte	m_data;

		/// <summary>
		/// The data list is cloned, so later changes by the caller do not reach the message.
		/// </summary>
		protected SmbMasterMessageCmdBlock (I2cAddress		i2c_address,
						    byte		cmd,
						    ArrayListByte	data,
						    bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = (ArrayListByte) data.Clone ();
		}

		public ArrayListByte Data {
			get {
				return m_data;
			}
		}
	}
}
