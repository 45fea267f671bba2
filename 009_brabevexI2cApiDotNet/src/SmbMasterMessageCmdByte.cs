namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// Base for command messages whose payload is a single byte.
	/// </summary>
	public abstract class SmbMasterMessageCmdByte : SmbMasterMessageCmd {
		private byte	m_data;

		public byte Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
			}
		}
	}
}
