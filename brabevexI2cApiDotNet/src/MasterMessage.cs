/*
 * Abstract base for I2C master messages holding a target address and a byte list. The constructors
 * and the Address setter clone their inputs, so later changes by the caller don't reach the
 * message. The Address getter and Data hand out the stored objects themselves, so changes to them
 * do.
 */
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	public abstract partial class MasterMessage : System.ICloneable {
		private I2cAddress	m_i2c_address;
		private ArrayListByte	m_data;

		public abstract object Clone ();

		public I2cAddress Address {
			set {
				m_i2c_address = (I2cAddress) value.Clone ();
			}
			get {
				return m_i2c_address;
			}
		}

		public ArrayListByte Data {
			get {
				return m_data;
			}
		}

		protected MasterMessage (I2cAddress	i2c_address,
					 ArrayListByte	data) {
			this.m_i2c_address = (I2cAddress) i2c_address.Clone ();
			this.m_data = (ArrayListByte) data.Clone ();
		}

		protected MasterMessage (I2cAddress	i2c_address) {
			this.m_i2c_address = (I2cAddress) i2c_address.Clone ();
			this.m_data = new ArrayListByte ();
		}

		protected MasterMessage () {
			this.m_i2c_address = new I2cAddress ();
			this.m_data = new ArrayListByte ();
		}
	}
}
