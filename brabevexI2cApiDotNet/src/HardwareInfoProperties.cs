/*
 * Exposes the stored hardware description of a board as properties, most of them read-only and a
 * few settable. Nearly every property passes one field through unchanged. Two properties build
 * their result on each read instead: Versions converts the version table into a new dictionary,
 * and IpAddress parses the stored address text. Array properties return the stored arrays
 * themselves.
 */
using System;
using System.Net;

namespace brabevex.I2cApi.DotNet
{
	/// The property face of HardwareInfo that the studio, the URT configuration and the LabVIEW
	/// backend use; each property is the field of the same meaning.
	public sealed partial class HardwareInfo
	{
		/// Maximum pull-up current in units of 0.1 mA, 0 if the board has resistor termination only
		public uint pull_up_current_max;

		/// Date up to which the service contract must run for this software
		public DateTime required_service_contract_date;

		/// Board type as shown to the user
		public static string GetBoardTypeAsString( BoardType board_type ) { return board_type.ToString(); }

		/// <summary>
		/// The setters here and below store the value as given, with no range test.
		/// </summary>
		public BoardType BoardType { get { return board_type; } set { board_type = value; } }
		public ushort SerialNumber { get { return serial_number; } set { serial_number = value; } }
		public ulong InternalSerialNumber { get { return internal_serial_number; } }
		/// The version numbers by name
		public System.Collections.Generic.Dictionary<string, Version> Versions { get {
				// A new dictionary is built on every read, so changes a caller makes to it never
				// reach versions.
				System.Collections.Generic.Dictionary<string, Version> result = new System.Collections.Generic.Dictionary<string, Version>();
				foreach (System.Collections.DictionaryEntry entry in versions) {
					// The entries of versions are read as DictionaryEntry pairs; a value that is
					// not a VersionNumber makes this cast throw InvalidCastException.
					VersionNumber v = (VersionNumber)entry.Value;
					// The indexer is used rather than Add, so two keys with the same text do not
					// throw: the later entry overwrites the earlier one. For example, major 2,
					// minor 1 and build 5 give Version 2.1.5, whose Revision stays -1.
					result[entry.Key.ToString()] = new Version( v.major, v.minor, v.build );
				}
				return result;
			}
		}
		/// Address of the scheduler the board is attached to (IPAddress.None if not set)
		public IPAddress IpAddress { get {
				IPAddress address;
				// Text that is not a numeric address, such as a host name, fails to parse and
				// yields IPAddress.None. The name is available separately through DnsName.
				return IPAddress.TryParse( ip_address, out address ) ? address : IPAddress.None;
			}
		}
		public ushort IpPort { get { return ip_port; } set { ip_port = value; } }
		public string DnsName { get { return dns_name; } }
		public uint TimestampTimebase { get { return timestamp_timebase; } set { timestamp_timebase = value; } }

		public bool TestpinStart { get { return testpin_start; } }
		public bool TestpinStop { get { return testpin_stop; } }
		public bool TestpinAck { get { return testpin_ack; } }
		public bool TestpinNack { get { return testpin_nack; } }
		public bool TestpinError { get { return testpin_error; } }
		public byte TestpinsOut { get { return testpins_out; } set { testpins_out = value; } }
		public byte TestpinsIn { get { return testpins_in; } set { testpins_in = value; } }

		public bool Tracer { get { return tracer; } }
		public bool Master { get { return master; } }
		public bool Adc { get { return adc; } set { adc = value; } }
		public bool NegativeTester { get { return negative_tester; } }
		public bool BusTypeSmb { get { return bus_type_smb; } }
		public bool DemoLicense { get { return demo_license; } }
		public SoftwareLicenses SoftwareLicenses { get { return software_licenses; } }
		public ServiceContracts ServiceContract { get { return service_contract; } }
		public DateTime RequiredServiceContract { get { return required_service_contract_date; } }

		/// <summary>
		/// The stored array is returned by reference, so writing into it changes this HardwareInfo.
		/// </summary>
		public uint[] Termination { get { return termination; } }
		/// <summary>
		/// Values are in 0.1 mA units, so 35 means 3.5 mA.
		/// </summary>
		public uint PullUpCurrentMax { get { return pull_up_current_max; } }
		public byte[] LowLevelThreshold { get { return low_level_threshold; } }
		public byte[] HighLevelThreshold { get { return high_level_threshold; } }
		public ushort[] I2cVccSupply { get { return i2c_vcc_supply; } }

		public uint[] AdcSamplingrate { get { return adc_samplingrate; } }
		public ushort AdcVcc { get { return adc_vcc; } set { adc_vcc = value; } }
		public uint AdcSamplingDepth { get { return adc_sampling_depth; } }
		public uint AdcMaxPretrigger { get { return adc_max_pretrigger; } }
		public bool AdcTriggerStart { get { return adc_trigger_start; } }
		public bool AdcTriggerStop { get { return adc_trigger_stop; } }
		public bool AdcTriggerAck { get { return adc_trigger_ack; } }
		public bool AdcTriggerNack { get { return adc_trigger_nack; } }
		public bool AdcTriggerTestpin1 { get { return adc_trigger_testpin1; } }
		public bool AdcTriggerTestpin2 { get { return adc_trigger_testpin2; } }
		public bool AdcTriggerError { get { return adc_trigger_error; } }
		public bool AdcTriggerImmediately { get { return adc_trigger_immediately; } }
		public bool AdcTriggerMsgCnt { get { return adc_trigger_msg_cnt; } }
		public byte AdcTriggerData { get { return adc_trigger_data; } }

		public uint[] MasterSamplingRate { get { return master_sampling_rate; } }
		public uint[] MasterSamplingRateHs { get { return master_sampling_rate_hs; } }
	}
}
