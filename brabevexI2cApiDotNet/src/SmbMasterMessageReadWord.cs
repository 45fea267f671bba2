/*
 * SMBus read word message: the constructor sets Data to 0, and Clone copies the address, command,
 * data word and PEC flag onto a default instance.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class SmbMasterMessageReadWord : SmbMasterMessageCmdWord {
		public SmbMasterMessageReadWord (I2cAddress	i2c_address,
						 byte		cmd,
						 bool		with_pec) : base (i2c_address, cmd, 0, with_pec) {
		}

		public SmbMasterMessageReadWord () : base (new I2cAddress (), 0, 0, false) {}

		public override object Clone () {
			SmbMasterMessageReadWord	m	= new SmbMasterMessageReadWord ();

			m.Address = Address;
			m.Command = Command;
			m.Data = Data;
			m.WithPec = WithPec;
			return m;
		}
	}
}
