using System;
using System.Collections;

namespace brabevex.I2cApi.DotNet
{
	public sealed partial class HardwareInfo : ICloneable
	{
#region Modifiable Tracer User Interface
		/// IP Address (to be set by the application in order to complete network setup)
		public string ip_address;

		/// DNS Name (to be set by the application in order to complete network setup)
		public string dns_name;
		
		/// IP Port (to be set by the application in order to complete network setup)
		public ushort ip_port;

		/// Port (to be set by the application in order to complete network setup)
		public string port;
#endregion
#region  Information Gathered During Discovery Broadcast
		/// Serial Number (relevant for RS-232 only)
		public ushort serial_number;

		/// Internal Serial Number
		public ulong internal_serial_number;

		/// Version Numbers
		/// <seealso cref="VersionNumber"/>
		public Hashtable versions;

		/// Minimum Required Versions
		/// <seealso cref="VersionNumber"/>
		public Hashtable required_versions;

		/// List descriptors of list entries that are supposed to be loaded e.g. after power on
		public ArrayList ld;

		/// Board Type (product identifier)
		public BoardType board_type;

		/// Service Contracts
		/// <seealso cref="ServiceContracts"/>
		public ServiceContracts service_contract;

		/// Required Service Contracts
		public ushort required_service_contract;
#endregion

		/// Timestamp Timebase
		public uint timestamp_timebase;
#region Tracer Hardware Features of this Board from TestPin Point of View
		/// Tester start signal
		public bool testpin_start;

		/// Tester STOP siganl
		public bool testpin_stop;

		/// Tester acknowledge signal
		public bool testpin_ack;

		/// Tester error signal
		public bool testpin_error;

		/// Tester negative acknowledge signal
		public bool testpin_nack;

		/// Number of output transistors available
		public byte testpins_out;

		/// Number of input comparators available
		public byte testpins_in;
#endregion
#region License Information
		/// Tracer License
		public bool tracer;

		/// Master License
		public bool master;

		/// ADC License
		public bool adc;

		/// Negative Tester License
		public bool negative_tester;

		/// SMB License
		public bool bus_type_smb;
#endregion
		/// Demo license
		public bool demo_license;

		/// Software Licenses      <see cref="SoftwareLicenses"/>
		public SoftwareLicenses software_licenses;
#region I2C Hardware Configuration
		/// I2C Pull-up Resistor Termination (or Series Termination resistor in SMB Hardware)
		public uint[] termination;

		/// I2C Hardware Low Level Threshold
		public byte[] low_level_threshold;

		/// I2C Hardware High Level Threshold
		public byte[] high_level_threshold;

		/// Vcc supply on the I2C connector
		public ushort[] i2c_vcc_supply;
#endregion
#region ADC Hardware Features
		/// List of Available Sampling Rates
		public uint[] adc_samplingrate;

		/// Supply Voltage that is supplied to the I2C bus slaves (e.g. 3300 for 3.3V), 0 if not attached
		public ushort adc_vcc;

		/// Available Sampling Depth in units of one 32 bit words
		public uint adc_sampling_depth;

		/// Maximum number of units of one 32 bit word used for data sampled before the pre-trigger event.
		public uint adc_max_pretrigger;

		/// I2C START Pre Trigger
		public bool adc_trigger_start;

		/// I2C STOP Pre Trigger
		public bool adc_trigger_stop;

		/// I2C ACK Pre Trigger
		public bool adc_trigger_ack;

		/// I2C NACK Pre Trigger
		public bool adc_trigger_nack;

		/// Testpin 1 Pre Trigger
		public bool adc_trigger_testpin1;

		/// Testpin 2 Pre Trigger
		public bool adc_trigger_testpin2;

		/// Error Pre Trigger
		public bool adc_trigger_error;

		/// Immediate Pre Trigger
		public bool adc_trigger_immediately;

		/// Message Count Pre Trigger
		public bool adc_trigger_msg_cnt;

		/// Data Pre Trigger
		public byte adc_trigger_data;
#endregion
#region I2C Master Hardware Features
		/// List of Available Sampling Rates for I2C Master
		public uint[] master_sampling_rate;

		/// List of Available Sampling Rates for I2C Master in high speed mode
		public uint[] master_sampling_rate_hs;

		/// Master's Maximum Number of Bytes that Can be Received (e.g. to test receive buffer overflow detection in the driver,
		/// 0 in case there is no limitation
		public uint master_max_rx;
#endregion
		/// Default constructor
		public HardwareInfo() {
			// The strings start empty and the collections empty, never null, because Clone calls
			// Clone on every one of them.
			ip_address = "";
			dns_name = "";
			port = "";
			versions = new Hashtable();
			required_versions = new Hashtable();
			ld = new ArrayList();
			service_contract = new ServiceContracts();
			software_licenses = new SoftwareLicenses();
			termination = new uint[0];
			low_level_threshold = new byte[0];
			high_level_threshold = new byte[0];
			i2c_vcc_supply = new ushort[0];
			adc_samplingrate = new uint[0];
			master_sampling_rate = new uint[0];
			master_sampling_rate_hs = new uint[0];
		}

		/// Clones all members of the class including collections and it's contents
		/// <returns>A clone of all members, the original object remains unchanged</returns>
		public Object Clone() {
			HardwareInfo clone = new HardwareInfo();

			// Clone throws NullReferenceException if any of these strings or collections has been
			// set to null.
			clone.ip_address = (string)this.ip_address.Clone();
			clone.dns_name = (string)this.dns_name.Clone();
			clone.ip_port = this.ip_port;
			clone.port = (string)this.port.Clone();
			clone.serial_number = this.serial_number;
			clone.internal_serial_number = this.internal_serial_number;
			// Hashtable and ArrayList Clone are shallow: entries such as VersionNumber objects are
			// shared with the original, not copied.
			clone.versions = (Hashtable)this.versions.Clone();
			clone.required_versions = (Hashtable)this.required_versions.Clone();
			clone.ld = (ArrayList)this.ld.Clone();
			// Nested license and contract objects are cloned, so changing them on the clone leaves
			// the original as it is.
			clone.software_licenses = (SoftwareLicenses)this.software_licenses.Clone();
			clone.board_type = this.board_type;
			clone.service_contract = (ServiceContracts)this.service_contract.Clone();
			clone.required_service_contract = this.required_service_contract;
			clone.timestamp_timebase = this.timestamp_timebase;
			
			clone.testpin_start = this.testpin_start;
			clone.testpin_stop = this.testpin_stop;
			clone.testpin_ack = this.testpin_ack;
			clone.testpin_nack = this.testpin_nack;
			clone.testpin_error = this.testpin_error;
			clone.testpins_out = this.testpins_out;
			clone.testpins_in = this.testpins_in;
			
			clone.tracer = this.tracer;
			clone.master = this.master;
			clone.adc = this.adc;
			clone.negative_tester = this.negative_tester;
			clone.bus_type_smb = this.bus_type_smb;

			clone.demo_license = this.demo_license;

			clone.termination = (uint[])this.termination.Clone();
			clone.low_level_threshold = (byte[])this.low_level_threshold.Clone();
			clone.high_level_threshold = (byte[])this.high_level_threshold.Clone();
			clone.i2c_vcc_supply = (ushort[])this.i2c_vcc_supply.Clone();

			clone.adc_samplingrate = (uint[])this.adc_samplingrate.Clone();
			clone.adc_vcc = this.adc_vcc;
			clone.adc_sampling_depth = this.adc_sampling_depth;
			clone.adc_max_pretrigger = this.adc_max_pretrigger;
			clone.adc_trigger_start = this.adc_trigger_start;
			clone.adc_trigger_stop = this.adc_trigger_stop;
			clone.adc_trigger_ack = this.adc_trigger_ack;
			clone.adc_trigger_nack = this.adc_trigger_nack;
			clone.adc_trigger_testpin1 = this.adc_trigger_testpin1;
			clone.adc_trigger_testpin2 = this.adc_trigger_testpin2;
			clone.adc_trigger_error = this.adc_trigger_error;
			clone.adc_trigger_immediately = this.adc_trigger_immediately;
			clone.adc_trigger_msg_cnt = this.adc_trigger_msg_cnt;
			clone.adc_trigger_data = this.adc_trigger_data;

			clone.master_sampling_rate = (uint[])this.master_sampling_rate.Clone();
			clone.master_sampling_rate_hs = (uint[])this.master_sampling_rate_hs.Clone();
			clone.master_max_rx = this.master_max_rx;
			clone.pull_up_current_max = this.pull_up_current_max;
			clone.required_service_contract_date = this.required_service_contract_date;

			return clone;
		}
	}
}
