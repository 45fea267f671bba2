namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// Reads 32 bits (4 bytes, low byte first) from a command; Data holds them after the transfer.
	/// </summary>
	public sealed class SmbMasterMessageRead32 : SmbMasterMessageCmd {
		private uint	m_data;

		public SmbMasterMessageRead32 (I2cAddress	i2c_address,
						byte		cmd,
						bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = 0;
		}

		public uint Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
			}
		}

		public override object Clone () {
			SmbMasterMessageRead32	m	= new SmbMasterMessageRead32 (Address, Command, WithPec);

			m.Data = Data;
			return m;
		}
	}

	/// <summary>
	/// Writes 32 bits (4 bytes, low byte first) to a command.
	/// </summary>
	public sealed class SmbMasterMessageWrite32 : SmbMasterMessageCmd {
		private uint	m_data;

		public SmbMasterMessageWrite32 (I2cAddress	i2c_address,
						byte		cmd,
						uint		data,
						bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = data;
		}

		public uint Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
			}
		}

		public override object Clone () {
			SmbMasterMessageWrite32	m	= new SmbMasterMessageWrite32 (Address, Command, Data, WithPec);

			m.Data = Data;
			return m;
		}
	}

	/// <summary>
	/// Reads 64 bits (8 bytes, low byte first) from a command; Data holds them after the transfer.
	/// </summary>
	public sealed class SmbMasterMessageRead64 : SmbMasterMessageCmd {
		private ulong	m_data;

		public SmbMasterMessageRead64 (I2cAddress	i2c_address,
						byte		cmd,
						bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = 0;
		}

		public ulong Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
			}
		}

		public override object Clone () {
			SmbMasterMessageRead64	m	= new SmbMasterMessageRead64 (Address, Command, WithPec);

			m.Data = Data;
			return m;
		}
	}

	/// <summary>
	/// Writes 64 bits (8 bytes, low byte first) to a command.
	/// </summary>
	public sealed class SmbMasterMessageWrite64 : SmbMasterMessageCmd {
		private ulong	m_data;

		public SmbMasterMessageWrite64 (I2cAddress	i2c_address,
						byte		cmd,
						ulong		data,
						bool		with_pec) : base (i2c_address, cmd, with_pec) {
			m_data = data;
		}

		public ulong Data {
			get {
				return m_data;
			}
			set {
				m_data = value;
			}
		}

		public override object Clone () {
			SmbMasterMessageWrite64	m	= new SmbMasterMessageWrite64 (Address, Command, Data, WithPec);

			m.Data = Data;
			return m;
		}
	}
}
