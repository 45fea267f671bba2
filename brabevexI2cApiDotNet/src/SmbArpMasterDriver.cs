using System.Collections.Generic;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet {
	/// <summary>
	/// The half of SmbArpMaster that runs the SMBus Address Resolution Protocol (SMBus 2.0) over
	/// the board's SMBus master: every command goes to the SMBus Device Default Address 0x61 with
	/// PEC.
	/// </summary>
	public sealed partial class SmbArpMaster {
		const byte	ARP_PREPARE		= 0x01;
		const byte	ARP_RESET_DEVICE	= 0x02;
		const byte	ARP_GET_UDID		= 0x03;
		const byte	ARP_ASSIGN_ADDRESS	= 0x04;

		private SmbMaster	m_smb_master;
		private I2cAddress	m_default_address	= new I2cAddress (0x61, false);

		unsafe public SmbArpMaster (Board board) {
			m_arp = ((CBoard*) board.CppBoard)->GetSmbArpMaster ();
			m_smb_master = new SmbMaster (board);
		}

		/// <summary>
		/// General Reset Device: every ARP capable device forgets its assigned address.
		/// Throws ExceptionMasterAddress when no ARP capable device answers.
		/// </summary>
		public void ResetDevice () {
			m_smb_master.TransferData (new SmbMasterMessageSendByte (m_default_address, ARP_RESET_DEVICE, true));
		}

		/// <summary>
		/// Prepare to ARP: the devices take part in the next address resolution.
		/// </summary>
		public void PrepareToArp () {
			m_smb_master.TransferData (new SmbMasterMessageSendByte (m_default_address, ARP_PREPARE, true));
		}

		/// <summary>
		/// General Get UDID: the next device whose address is not resolved; null when none answers.
		/// </summary>
		public Udid GetUdid () {
			SmbMasterMessageBlockRead	msg	= new SmbMasterMessageBlockRead (m_default_address, ARP_GET_UDID, true);

			try {
				m_smb_master.TransferData (msg);
			} catch (ExceptionMasterAddress) {
				return null;
			}
			return new Udid (msg.Data.ByteArray);
		}

		/// <summary>
		/// Assign Address: the device with this UDID takes the address.
		/// </summary>
		public void AssignAddress (Udid udid, I2cAddress address) {
			ArrayListByte	data	= new ArrayListByte ();

			data.ByteArray = udid.RawUdid;
			data.Add ((byte) (address.Address << 1));
			m_smb_master.TransferData (new SmbMasterMessageBlockWrite (m_default_address, ARP_ASSIGN_ADDRESS, data, true));
			udid.SetAddress (address);
		}

		/// <summary>
		/// Resolves the addresses of all ARP capable devices: each keeps its own address when no
		/// other device uses it, else it gets the first free one of 0x08..0x77. used_addresses
		/// holds the addresses found on the bus.
		/// </summary>
		unsafe public List<Udid> ExecuteArp (List<I2cAddress> used_addresses) {
			List<ushort>	used	= new List<ushort> ();
			List<Udid>	devices	= new List<Udid> ();

			foreach (I2cAddress a in used_addresses) {
				used.Add (a.Address);
			}
			used.Add (m_default_address.Address);
			PrepareToArp ();
			for (Udid udid = GetUdid (); udid != null; udid = GetUdid ()) {
				ushort	address	= udid.m_udid->address;

				if (address > 0x77 || address < 0x08 || (used.Contains (address) && !udid.AddressIsOwn (used_addresses))) {
					for (address = 0x08; used.Contains (address); ++address) {}
				}
				used.Add (address);
				AssignAddress (udid, new I2cAddress (address, false));
				devices.Add (udid);
			}
			return devices;
		}

		public sealed partial class Udid {
			private I2cAddress	m_address;

			/// <summary>
			/// A UDID as Get UDID returns it: 16 bytes UDID, then the device's address (7 bit,
			/// shifted left, bit 0 set).
			/// </summary>
			unsafe internal Udid (byte [] data) {
				m_udid = (CSmbArpMaster.CUdid*) Module.@new ((uint) sizeof (CSmbArpMaster.CUdid));
				for (int i = 0; i < 16; ++i) {
					m_udid->udid [i] = data [i];
				}
				m_udid->address = (byte) (data [16] >> 1);
			}

			unsafe ~Udid () {
				Module.delete (m_udid);
			}

			/// <summary>
			/// The address type of the device (bits 7..6 of the first byte)
			/// </summary>
			public AddrType AddressType {
				get {
					return (AddrType) (RawUdid [0] >> 6);
				}
			}

			/// <summary>
			/// True when an address has been assigned to the device
			/// </summary>
			public bool IsAddressAvailable () {
				return m_address != null;
			}

			public I2cAddress GetAddress () {
				return m_address;
			}

			internal void SetAddress (I2cAddress address) {
				m_address = address;
			}

			/// <summary>
			/// The device answered at its own address during the scan, so that address is its own.
			/// </summary>
			unsafe internal bool AddressIsOwn (List<I2cAddress> used_addresses) {
				return used_addresses.Exists (a => a.Address == m_udid->address);
			}
		}
	}
}
