using System;

namespace brabevex.I2cApi.DotNet
{
	/// Base class of all I2C Api exceptions
	public abstract class Exception : System.Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		protected Exception( string description ) : base( description ) {}
	}

	/// <summary>
	/// Thrown when the thread check on Board fails, that is, on any thread other than the one whose
	/// hash code was recorded.
	/// </summary>
	public class ExceptionThreading : Exception {
		public ExceptionThreading() : base(
"A method of Board, Tracer, Master, Adc, or Slave has been called from a thread, which has not created this object."+
"Please read the API documentation regarding the usage of threads.") {}
	}

	/// The I2C address does not fit its width (7 bit: 0x00..0x7F, 10 bit: 0x000..0x3FF)
	public class ExceptionI2cAddress : Exception {
		/// Constructor
		public ExceptionI2cAddress( ushort address, bool ten_bit_address ) : base
			( "0x" + address.ToString( "X" ) + " is not a valid " + (ten_bit_address ? "10" : "7") + " bit I2C address." ) {}
	}

	/// SMBus allows 7 bit I2C addresses only
	public class ExceptionSmbI2cAddress : Exception {
		/// Constructor
		public ExceptionSmbI2cAddress( I2cAddress addr ) : base
			( addr.ToString() + " is not a valid SMBus address (SMBus allows 7 bit addresses only)." ) {}
	}

	/// I2cAddressRange is invalid
	public class ExceptionI2cAddressRange : Exception {
		/// Constructor
		public ExceptionI2cAddressRange( I2cAddress addr1, I2cAddress addr2 ) : base
			( addr1.ToString() + " .. " + addr2.ToString() + " is not a valid I2C address range." ) {}
	}

	/// Base class of Tracer related Exceptions
	public abstract class ExceptionTracer : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		protected ExceptionTracer( string description ) : base( description ) {}
	}

	/// Base class of Master related Exceptions
	public abstract class ExceptionMaster : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		protected ExceptionMaster( string description ) : base( description ) {}
	}

	/// Base class of ADC related Exceptions
	public abstract class ExceptionAdc : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		protected ExceptionAdc( string description ) : base( description ) {}
	}

	/// Base class of Tracii CPU related Exceptions
	public abstract class ExceptionTraciiCpu : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		protected ExceptionTraciiCpu( string description ) : base( description ) {}
	}

	/// Base class of Negative Tester related Exceptions
	public abstract class ExceptionNegativeTester : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		protected ExceptionNegativeTester( string description ) : base( description ) {}
	}

	/// No TracerMessageList has been specified.
	public class ExceptionTracerMsgListMissing : ExceptionTracer {
		/// <summary>
		///  Constructor
		/// </summary>
		public ExceptionTracerMsgListMissing() : base( "No TracerMessageList has been specified." ) {}
	}

	/// Base class of TracerMessageList related Exceptions
	public class ExceptionTracerMessageList : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="description">Description of the exception as a human readable string</param>
		public ExceptionTracerMessageList( string description ) : base( description ) {}
	}

	/// ExceptionTracerMessageListIo
	public class ExceptionTracerMessageListIo : ExceptionTracerMessageList {
		/// Constructor
		public ExceptionTracerMessageListIo( string description ) : base( description ) {}
	}
	
	/// An operation could not be performed because handed over index was out of range.
	public class ExceptionTracerMessageListOutOfRange : ExceptionTracerMessageList {
		/// <summary>
		///  Constructor
		/// </summary>
		public ExceptionTracerMessageListOutOfRange() : base(
			"One of the arguments passed to a method of the TracerMessageList" +
			" is out of range." ) {}
	}

	/// The data array of the MasterMessage contains objects of a wrong type
	public class ExceptionMasterMessageListDataType : Exception {
		/// Constructor
		public ExceptionMasterMessageListDataType() : base( 
			"Cannot add the given MasterMessage object to the MasterMessageList, because the" +
			" data array of the master message contains objects of a wrong type" +
			" (only \"byte\" is a valid type)." ) {}
	}

	/// The specified item has not been found
	public class ExceptionItemNotFound : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		public ExceptionItemNotFound() : base( "The specified item has not been found." ) {}
	}

	/// Failed to register the specified plug-in
	public class ExceptionPlugInManagerRegister : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		public ExceptionPlugInManagerRegister() : base( 
			"Failed to register the specified plug-in." ) {}
	}

	/// The hardware has no license for the DORLENEX support
	public class ExceptionDorlenexLicense : Exception {
		/// <summary>
		///  Constructor
		/// </summary>
		public ExceptionDorlenexLicense() : base(
			"The hardware does not have a license for the DORLENEX support." ) {}
	}

	/// Communication with the board or its scheduler failed
	public class ExceptionIo : Exception {
		/// Constructor
		public ExceptionIo( string description ) : base( description ) {}
	}

	/// The board's hardware did not answer as expected
	public class ExceptionHardwareIo : ExceptionIo {
		/// Constructor
		public ExceptionHardwareIo( string description ) : base( description ) {}
	}

	/// A board could not be opened
	public class ExceptionOpen : ExceptionIo {
		/// Constructor
		public ExceptionOpen( string description ) : base( description ) {}
	}

	/// The board is missing or used by another program
	public class ExceptionDeviceOpen : ExceptionOpen {
		/// Constructor
		public ExceptionDeviceOpen( string description ) : base( description ) {}
	}

	/// The board's driver does not fit this API
	public class ExceptionDriverVersion : ExceptionOpen {
		/// Constructor
		public ExceptionDriverVersion( string description ) : base( description ) {}
	}

	/// The board does not accept the licence data
	public class ExceptionLicenseData : Exception {
		/// Constructor
		public ExceptionLicenseData() : base( "The board does not accept the licence data." ) {}
	}

	/// A fatal error inside the driver
	public class ExceptionCodeFatal : Exception {
		/// Constructor
		public ExceptionCodeFatal( string description ) : base( description ) {}
	}

	/// The I2C bus has no supply voltage
	public class ExceptionI2cVcc : Exception {
		/// Constructor
		public ExceptionI2cVcc() : base( "The I2C bus has no supply voltage (Vcc)." ) {}
	}

	/// The board does not offer this I2C Vcc supply
	public class ExceptionI2cVccSupply : Exception {
		/// Constructor
		public ExceptionI2cVccSupply( ushort vcc ) : base( vcc.ToString() + " mV is not an I2C Vcc supply of this board." ) {}
	}

	/// The board does not offer this termination
	public class ExceptionTermination : Exception {
		/// Constructor
		public ExceptionTermination( uint termination ) : base( termination.ToString() + " is not a termination of this board." ) {}
	}

	/// The board does not offer this level threshold
	public class ExceptionLevelThreshold : Exception {
		/// Constructor
		public ExceptionLevelThreshold( byte threshold ) : base( threshold.ToString() + " % is not a level threshold of this board." ) {}
	}

	/// The ADC does not offer this sampling rate
	public class ExceptionAdcSamplingRate : ExceptionAdc {
		/// Constructor
		public ExceptionAdcSamplingRate( uint rate ) : base( rate.ToString() + " Hz is not a sampling rate of the ADC." ) {}
	}

	/// The ADC is sampling or transmitting
	public class ExceptionAdcBusy : ExceptionAdc {
		/// Constructor
		public ExceptionAdcBusy() : base( "The ADC is busy." ) {}
	}

	/// The addressed slave did not acknowledge its address
	public class ExceptionMasterAddress : ExceptionMaster {
		/// Constructor
		public ExceptionMasterAddress( I2cAddress addr ) : base( "The slave " + addr.ToString() + " did not acknowledge its address." ) {}
	}

	/// The master could not receive all bytes
	public class ExceptionMasterIncompleteRx : ExceptionMaster {
		/// Constructor
		public ExceptionMasterIncompleteRx( I2cAddress addr ) : base( "Not all bytes could be received from " + addr.ToString() + "." ) {}
	}

	/// The slave did not acknowledge all bytes sent
	public class ExceptionMasterIncompleteTx : ExceptionMaster {
		/// Constructor
		public ExceptionMasterIncompleteTx( I2cAddress addr, uint bytes_transferred ) : base
			( addr.ToString() + " acknowledged only " + bytes_transferred.ToString() + " bytes." ) {}
	}

	/// The transfer cannot be done as given
	public class ExceptionMasterInvalidTransfer : ExceptionMaster {
		/// Constructor
		public ExceptionMasterInvalidTransfer( string description ) : base( description ) {}
	}

	/// The master does not offer this bitrate
	public class ExceptionMasterInvalidBitrate : ExceptionMaster {
		/// Constructor
		public ExceptionMasterInvalidBitrate( uint bitrate ) : base( bitrate.ToString() + " bit/s is not a bitrate of the master." ) {}
	}

	/// The board's master does not support this
	public class ExceptionMasterNotSupported : ExceptionMaster {
		/// Constructor
		public ExceptionMasterNotSupported( string description ) : base( description ) {}
	}

	/// The master is running already
	public class ExceptionMasterRunning : ExceptionMaster {
		/// Constructor
		public ExceptionMasterRunning() : base( "The master is running already." ) {}
	}

	/// The transfer did not end in time
	public class ExceptionMasterTimeout : ExceptionMaster {
		/// Constructor
		public ExceptionMasterTimeout() : base( "The master transfer timed out." ) {}
	}

	/// The board's watchdog ended the transfer
	public class ExceptionMasterWatchdogTimeout : ExceptionMaster {
		/// Constructor
		public ExceptionMasterWatchdogTimeout() : base( "The board's watchdog ended the master transfer." ) {}
	}

	/// An I2C protocol error occurred on the bus
	public class ExceptionMasterI2cProtocol : ExceptionMaster {
		/// Constructor
		public ExceptionMasterI2cProtocol() : base( "I2C protocol error." ) {}
	}

	/// The master lost the arbitration
	public class ExceptionMasterArbitration : ExceptionMaster {
		/// Constructor
		public ExceptionMasterArbitration() : base( "The master lost the arbitration." ) {}
	}

	/// The PEC received does not match the data
	public class ExceptionMasterSmbPecFailed : ExceptionMaster {
		/// Constructor
		public ExceptionMasterSmbPecFailed( I2cAddress addr ) : base( "The PEC received from " + addr.ToString() + " is wrong." ) {}
	}

	/// An SMBus block holds 1 to 32 bytes
	public class ExceptionMasterSmbInvalidSize : ExceptionMaster {
		/// Constructor
		public ExceptionMasterSmbInvalidSize( int size ) : base( size.ToString() + " bytes: an SMBus block holds 1 to 32 bytes." ) {}
	}
}
