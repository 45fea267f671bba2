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
}
