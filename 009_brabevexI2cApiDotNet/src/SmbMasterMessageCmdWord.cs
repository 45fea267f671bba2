namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// Base for command messages whose payload is a 16-bit word.
	/// </summary>
	public abstract class SmbMasterMessageCmdWord : SmbMasterMessageCmd {
		private ushort	m_data;

		public ushort Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
			}
		}
	}
}
