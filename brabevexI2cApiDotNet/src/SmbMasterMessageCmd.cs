/*
 * Adds a command byte and a PEC flag to the SMBus message base. Both are plain settable values
 * with no checks, shared by the command-based message types.
 */
namespace brabevex.I2cApi.DotNet {
	public abstract class SmbMasterMessageCmd : SmbMasterMessage {
		private byte	m_cmd;
		private bool	m_with_pec;

		protected SmbMasterMessageCmd (I2cAddress	i2c_address,
					       byte		cmd,
					       bool		with_pec) : base (i2c_address) {
			m_cmd = cmd;
			m_with_pec = with_pec;
		}

		public byte Command {
			get {
				return m_cmd;
			}
			set {
				m_cmd = value;
			}
		}

		public bool WithPec {
			get {
				return m_with_pec;
			}
			set {
				m_with_pec = value;
			}
		}
	}
}
