using System;

namespace brabevex.I2cApi.DotNet
{
	/// The board object of the local scheduler and the service contract date this API version
	/// requires, as the studio's registration dialog uses them.
	public sealed partial class Board
	{
		/// A board object on the local scheduler (127.0.0.1, its IP port, no password)
		public Board() : this( "127.0.0.1", GetSchedulerIpPort(), "" ) {}

		/// Date up to which a board's service contract must run for this version: the day this
		/// build of the API was made, as its version gives it (AssemblyInfo.cs: the build number
		/// counts the days since 1 January 2000); the hardware info of every board reports the
		/// same date (HardwareInfo.RequiredServiceContract).
		public DateTime RequiredServiceContract { get { return new DateTime( 2000, 1, 1 ).AddDays( SchedulerVersion.Build ); } }

		/// Version of the scheduler the board is attached to: the local scheduler runs in this API
		public Version SchedulerVersion { get { return typeof( Board ).Assembly.GetName().Version; } }
	}
}
