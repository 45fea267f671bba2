using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// The directed ARP commands (SMBus 2.0: the command byte is the device's address shifted
	/// left, bit 0 set for Get UDID) and the fields of a UDID, as the studio's SMBus ARP dialogs
	/// use them.
	/// </summary>
	public sealed partial class SmbArpMaster {
		/// <summary>
		/// Directed Reset Device: the device at this address forgets its assigned address.
		/// </summary>
		public void ResetDevice (I2cAddress address) {
			m_smb_master.TransferData (new SmbMasterMessageSendByte (m_default_address, (byte) (address.Address << 1), true));
		}

		/// <summary>
		/// General Get UDID into udid. Throws when no device answers.
		/// </summary>
		public void GetUdid (Udid udid) {
			ReadUdid (ARP_GET_UDID, udid);
		}

		/// <summary>
		/// Directed Get UDID of the device at this address into udid. Throws when it does not answer.
		/// </summary>
		public void GetUdid (I2cAddress address, Udid udid) {
			ReadUdid ((byte) ((address.Address << 1) | 1), udid);
		}

		private void ReadUdid (byte command, Udid udid) {
			SmbMasterMessageBlockRead	msg	= new SmbMasterMessageBlockRead (m_default_address, command, true);

			m_smb_master.TransferData (msg);
			if (msg.Data.ByteArray.Length < 17) {
				throw new ExceptionMasterIncompleteRx (m_default_address);
			}
			udid.Set (msg.Data.ByteArray);
		}

		public sealed partial class Udid {
			/// <summary>
			/// An empty UDID, filled by GetUdid.
			/// </summary>
			unsafe public Udid () {
				m_udid = (CSmbArpMaster.CUdid*) Module.@new ((uint) sizeof (CSmbArpMaster.CUdid));
				*m_udid = default (CSmbArpMaster.CUdid);
			}

			unsafe internal void Set (byte [] data) {
				for (int i = 0; i < 16; ++i) {
					m_udid->udid [i] = data [i];
				}
				m_udid->address = (byte) (data [16] >> 1);
			}

			private ushort Word (int index) {
				byte []	raw	= RawUdid;

				return (ushort) ((raw [index] << 8) | raw [index + 1]);
			}

			/// <summary>PEC supported (device capabilities bit 0)</summary>
			public bool PecSupport { get { return (RawUdid [0] & 0x01) != 0; } }

			/// <summary>UDID version (bits 5..3 of the version/revision byte)</summary>
			public byte UdidVersion { get { return (byte) ((RawUdid [1] >> 3) & 0x07); } }

			/// <summary>Silicon revision (bits 2..0 of the version/revision byte)</summary>
			public byte SiliconRevision { get { return (byte) (RawUdid [1] & 0x07); } }

			public ushort VendorId { get { return Word (2); } }
			public ushort DeviceId { get { return Word (4); } }

			/// <summary>SMBus version (interface bits 3..0)</summary>
			public byte SmbusVersion { get { return (byte) (RawUdid [7] & 0x0F); } }
			public bool OemSupport { get { return (RawUdid [7] & 0x20) != 0; } }
			public bool AsfSupport { get { return (RawUdid [7] & 0x40) != 0; } }
			public bool IpmiSupport { get { return (RawUdid [7] & 0x80) != 0; } }
			public bool ZoneSupport { get { return (RawUdid [6] & 0x01) != 0; } }

			public ushort SubsystemVendorId { get { return Word (8); } }
			public ushort SubsystemDeviceId { get { return Word (10); } }
			public uint VendorSpecificId { get { return ((uint) Word (12) << 16) | Word (14); } }
		}
	}
}
