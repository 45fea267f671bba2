/*
 * SMBus receive byte message with no command byte, so it derives from SmbMasterMessage directly
 * and keeps its own PEC flag; Data starts at 0.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageReceiveByte : SmbMasterMessage {
		private byte	m_data;
		private bool	m_with_pec;

		public SmbMasterMessageReceiveByte (I2cAddress	i2c_address,
						    bool	with_pec) : base (i2c_address) {
			m_with_pec = with_pec;
		}

		public SmbMasterMessageReceiveByte () : this (new I2cAddress (), false) {}

		public override object Clone () {
			// Clone sets each property on a default instance, so the address is checked and cloned
			// again.
			SmbMasterMessageReceiveByte	cmd	= new SmbMasterMessageReceiveByte ();

			cmd.Address = Address;
			cmd.Data = Data;
			cmd.WithPec = WithPec;
			return cmd;
		}

		public byte Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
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
