/*
 * SMBus write byte message carrying a command and one data byte. Clone copies the address,
 * command, data and PEC flag onto a default instance, and the address passes through its checking
 * setter.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class SmbMasterMessageWriteByte : SmbMasterMessageCmdByte {
		public SmbMasterMessageWriteByte (I2cAddress i2c_address,
						  byte       cmd,
						  byte       data,
						  bool       with_pec) : base (i2c_address, cmd, data, with_pec) {
		}

		public SmbMasterMessageWriteByte () : base (new I2cAddress (), 0, 0, false) {}

		public override object Clone () {
			SmbMasterMessageWriteByte	m	= new SmbMasterMessageWriteByte ();

			m.Address = Address;
			m.Command = Command;
			m.Data = Data;
			m.WithPec = WithPec;
			return m;
		}
	}
}
