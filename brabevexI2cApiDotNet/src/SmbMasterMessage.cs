/*
 * Base for SMBus messages: every address set, including in the constructor, is checked with
 * VerifySMBAddress and stored as a clone, and the getter also returns a clone.
 */
namespace brabevex.I2cApi.DotNet {
	public abstract class SmbMasterMessage : System.ICloneable {
		private I2cAddress m_i2c_address;

		public abstract object Clone ();

		public I2cAddress Address {
			get {
				return (I2cAddress) m_i2c_address.Clone ();
			}
			set {
				value.VerifySMBAddress ();
				m_i2c_address = (I2cAddress) value.Clone ();
			}
		}

		protected SmbMasterMessage (I2cAddress i2c_address) {
			Address = i2c_address;
		}
	}
}
