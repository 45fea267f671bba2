/*
 * Models an SMBus send-byte message that holds one data byte and a PEC flag beside the address.
 * The parameterless constructor starts from a new address, byte 0 and no PEC, and Clone then
 * overwrites these.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed partial class SmbMasterMessageSendByte : SmbMasterMessage {
		private byte	m_data;
		private bool	m_with_pec;

		public SmbMasterMessageSendByte (I2cAddress	i2c_address,
						 byte		data,
						 bool		with_pec) : base (i2c_address) {
			m_data = data;
			m_with_pec = with_pec;
		}

		public SmbMasterMessageSendByte () : this (new I2cAddress (), 0, false) {}

		/// <summary>
		/// Copies through the properties, so the address is checked again on the copy.
		/// </summary>
		public override object Clone () {
			SmbMasterMessageSendByte	cmd	= new SmbMasterMessageSendByte ();

			cmd.Address = Address;
			// Any byte value is stored unchecked.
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
