/*
 * Command message base carrying one data byte, readable and writable with no checks; the read byte
 * and write byte messages derive from it.
 */
namespace brabevex.I2cApi.DotNet {
	public abstract class SmbMasterMessageCmdByte : SmbMasterMessageCmd {
		private byte	m_data;

		protected SmbMasterMessageCmdByte (I2cAddress	i2c_address,
						   byte		cmd,
						   byte		data,
						   bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = data;
		}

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
