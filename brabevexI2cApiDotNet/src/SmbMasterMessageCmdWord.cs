/*
 * Command message base carrying one 16-bit data word, readable and writable with no checks; the
 * read word and write word messages derive from it.
 */
namespace brabevex.I2cApi.DotNet {
	public abstract class SmbMasterMessageCmdWord : SmbMasterMessageCmd {
		private ushort	m_data;

		protected SmbMasterMessageCmdWord (I2cAddress	i2c_address,
						   byte		cmd,
						   ushort	data,
						   bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = data;
		}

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
