/*
 * SMBus block write message. Clone passes its own Data to the constructor, which clones the list,
 * so the copy shares no data with the original.
 */
namespace brabevex.I2cApi.DotNet {
	public sealed class SmbMasterMessageBlockWrite : SmbMasterMessageCmdBlock {
		public SmbMasterMessageBlockWrite (I2cAddress	i2c_address,
						   byte		cmd,
						   ArrayListByte    data,
						   bool		with_pec) : base (i2c_address, cmd, data, with_pec) {
		}

		public SmbMasterMessageBlockWrite () : base (new I2cAddress (), 0, new ArrayListByte (), false) {}

		public override object Clone () {
			return new SmbMasterMessageBlockWrite (this.Address, this.Command, this.Data, this.WithPec);
		}
	}
}
