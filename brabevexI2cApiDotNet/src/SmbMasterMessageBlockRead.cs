/*
 * SMBus block read message that starts with an empty data list. Clone builds a default instance
 * and copies the address, command, each data byte and the PEC flag.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class SmbMasterMessageBlockRead : SmbMasterMessageCmdBlock {
		public SmbMasterMessageBlockRead (I2cAddress	 i2c_address,
						  byte		 cmd,
						  bool           with_pec) : base (i2c_address, cmd, new ArrayListByte (), with_pec) {
		}

		public SmbMasterMessageBlockRead () : base (new I2cAddress (), 0, new ArrayListByte (), false) {}

		public override object Clone () {
			SmbMasterMessageBlockRead	m	= new SmbMasterMessageBlockRead ();

			m.Address = Address;
			m.Command = Command;
			for (int i = 0; i < Data.Count; ++i) m.Data.Add (Data [i]);
			m.WithPec = WithPec;
			return m;
		}
	}
}
