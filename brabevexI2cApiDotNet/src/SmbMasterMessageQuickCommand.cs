/*
 * Models an SMBus quick command: an address and a direction flag with no data. Clone builds on the
 * parameterless constructor and then copies both values through the properties.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageQuickCommand : SmbMasterMessage {
		/// <summary>
		/// Selects the direction of the address-only transfer; no data byte is carried.
		/// </summary>
		private bool	m_tx_direction;

		public SmbMasterMessageQuickCommand (I2cAddress	i2c_address,
						     bool	tx_direction) : base (i2c_address) {
			m_tx_direction = tx_direction;
		}

		public SmbMasterMessageQuickCommand () : this (new I2cAddress (), false) {}

		public override object Clone () {
			SmbMasterMessageQuickCommand	cmd	= new SmbMasterMessageQuickCommand ();

			cmd.Address = Address;
			// The default constructor leaves the direction false, so it must be copied explicitly.
			cmd.TxDirection = TxDirection;
			return cmd;
		}

		public bool TxDirection {
			get {
				return m_tx_direction;
			}
			set {
				m_tx_direction = value;
			}
		}
	}
}
