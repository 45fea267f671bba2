using System.Reflection;

// "*": the compiler sets the build number to the days since 1 January 2000 and the revision to
// half the seconds since midnight, so the version tells the day of this build, the date up to
// which this version requires a service contract (Board.RequiredServiceContract).
[assembly: AssemblyVersion( "1.0.*" )]
