using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

/// Mono posts the work of every WindowsFormsSynchronizationContext to the thread that made the
/// first control of the process: that is this thread. A test whose worker posts back runs on this
/// thread and pumps its messages.
static class Gui
{
	static readonly BlockingCollection<Action> s_jobs = new BlockingCollection<Action>();
	static readonly Thread s_thread = StartThread();

	static Thread StartThread()
	{
		Thread thread = new Thread( () => {
			new Control().Dispose();
			foreach (Action job in s_jobs.GetConsumingEnumerable()) job();
		} );
		thread.SetApartmentState( ApartmentState.STA );
		thread.IsBackground = true;
		thread.Start();
		return thread;
	}

	/// Makes the message thread when the tests are loaded, before any control of the test run
	[ModuleInitializer]
	internal static void Start()
	{
		Run( () => { } );
	}

	/// Runs job on the message thread and throws what it throws
	public static void Run( Action job )
	{
		ExceptionDispatchInfo error = null;
		using (ManualResetEvent done = new ManualResetEvent( false )) {
			s_jobs.Add( () => {
				try { job(); } catch (Exception ex) { error = ExceptionDispatchInfo.Capture( ex ); }
				done.Set();
			} );
			done.WaitOne();
		}
		if (error != null) error.Throw();
	}
}

namespace System.Runtime.CompilerServices
{
	/// The compiler's attribute for a module initializer (.NET Framework does not declare it)
	[AttributeUsage( AttributeTargets.Method )]
	sealed class ModuleInitializerAttribute : Attribute { }
}
