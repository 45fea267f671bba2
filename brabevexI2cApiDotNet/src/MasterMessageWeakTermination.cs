namespace brabevex.I2cApi.DotNet {
	// Members of the newer API generation that the studio's master window uses.
	public abstract partial class MasterMessage {
		/// <summary>
		/// True when the message was sent while the board's SCL or SDA termination was switched
		/// off (0xFFFFFFFF), so only the bus's own pull-ups held the lines.
		/// </summary>
		public bool WeakTermination { get; internal set; }
	}

	public sealed partial class Master {
		private byte m_hs_master_code = 0x08;

		/// <summary>
		/// The master code sent before a high speed transfer (0x08..0x0F).
		/// </summary>
		public byte HsMasterCode {
			get { return m_hs_master_code; }
			set { m_hs_master_code = value; }
		}
	}
}
