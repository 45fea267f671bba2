namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// Base for command messages whose payload is a byte list; Data returns the live list.
	/// </summary>
	public abstract class SmbMasterMessageCmdBlock : SmbMasterMessageCmd {
		private ArrayListByte	m_data;

		public ArrayListByte Data {
			get {
				return m_data;
			}
		}
	}
}
