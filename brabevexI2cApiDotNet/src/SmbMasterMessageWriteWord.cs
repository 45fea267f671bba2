/*
 * SMBus write word message carrying a command and one 16-bit word. Clone copies the address,
 * command, data and PEC flag onto a default instance, and the address passes through its checking
 * setter.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class SmbMasterMessageWriteWord : SmbMasterMessageCmdWord {
		public SmbMasterMessageWriteWord (I2cAddress i2c_address,
						  byte       cmd,
						  ushort     data,
						  bool       with_pec) : base (i2c_address, cmd, data, with_pec) {
		}

		public SmbMasterMessageWriteWord () : base (new I2cAddress (), 0, 0, false) {}

		public override object Clone () {
			SmbMasterMessageWriteWord	m	= new SmbMasterMessageWriteWord ();

			m.Address = Address;
			m.Command = Command;
			m.Data = Data;
			m.WithPec = WithPec;
			return m;
		}
	}
}
