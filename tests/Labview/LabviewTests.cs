extern alias labview;
using System;
using System.Reflection;
using System.Threading.Tasks;
using brabevex.I2cApi.Cpp;
using Xunit;
using LabviewBridge = labview::Labview;
using LabviewException = labview::Torvovan.I2C.Labview.LabviewException;

// The simulated adapter has one board: tests that open it must not run at the same time.
[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// The LabVIEW backend's jobs through the Labview class on the simulated board (memory slave at
/// 0x50). A test that needs the labview licence sets it on the stand-in board; Dispose resets it.
public class LabviewTests : IDisposable
{
	readonly LabviewBridge m_labview = new LabviewBridge();

	static SimulatedBoard Sim { get { return SimulatedAdapter.Boards[0]; } }

	void Open()
	{
		m_labview.Open( labview::BoardType.DUMMY, Sim.SerialNumber, "127.0.0.1", 0, "", labview::LptPort.OFF );
	}

	public void Dispose()
	{
		m_labview.Close();
		Sim.SetLicense( "labview", false );
	}

	[Fact]
	public void OpenWithoutLabviewLicenseIsRefusedAndLeavesBoardClosed()
	{
		m_labview.FindBoards( "127.0.0.1", 0, "", labview::LptPort.OFF );
		Assert.Equal( new[] { labview::BoardType.DUMMY }, m_labview.BoardTypes );
		LabviewException e = Assert.Throws<LabviewException>( () => Open() );
		Assert.Contains( "Labview license", e.Message );
		Assert.False( m_labview.IsOpen );
	}

	[Fact]
	public void MasterWritesAndReadsBackAndTraceDataListsTheTransfers()
	{
		Sim.SetLicense( "labview", true );
		Open();
		m_labview.Tracer( true );
		try {
			m_labview.Master( 0x50, false, true, new byte[] { 0x10, 0x01, 0x02, 0x03 }, false, 0, 100000, 0 );
			byte[] read = m_labview.Master( 0x50, false, true, new byte[] { 0x10 }, true, 3, 100000, 0 );
			Assert.Equal( new byte[] { 0x01, 0x02, 0x03 }, read );

			string[,] trace = m_labview.TraceData;
			Assert.Equal( new[] { 3, 8 }, new[] { trace.GetLength( 0 ), trace.GetLength( 1 ) } );
			Assert.Equal( new[] { "0x50", "0x50", "0x50" }, new[] { trace[0, 2], trace[1, 2], trace[2, 2] } );
			Assert.Equal( new[] { "10 01 02 03", "10", "01 02 03" }, new[] { trace[0, 7], trace[1, 7], trace[2, 7] } );
			// a second read returns only what is new: nothing
			Assert.Empty( m_labview.TraceData );
		}
		finally {
			// the board's tracer keeps recording until it is switched off
			m_labview.Tracer( false );
		}
	}

	[Fact]
	public void CallRightAfterCloseFailsInsteadOfWaiting()
	{
		Sim.SetLicense( "labview", true );
		LabviewBridge labview = new LabviewBridge();
		labview.Open( labview::BoardType.DUMMY, Sim.SerialNumber, "127.0.0.1", 0, "", labview::LptPort.OFF );
		// Closing the board stops its tracer, which locks the tracer's record: holding that lock
		// keeps the worker in its last steps after it has released Close's caller.
		object trace = typeof( SimulatedBoard ).GetField( "m_trace", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( Sim );
		lock (trace) {
			labview.Close();
			Task<bool> call = Task.Run( () => labview.IsOpen );
			AggregateException e = Assert.Throws<AggregateException>( () => call.Wait( 10000 ) );
			Assert.IsType<LabviewException>( e.InnerException );
		}
	}

	[Fact]
	public void ThresholdOutOfRangeRaisesLabviewExceptionWithValidValues()
	{
		Sim.SetLicense( "labview", true );
		Open();
		int before = m_labview.LowLevelThreshold;
		LabviewException e = Assert.Throws<LabviewException>( () => m_labview.LowLevelThreshold = 50 );
		Assert.Contains( "20, 30, 40", e.Message );
		Assert.Equal( before, m_labview.LowLevelThreshold );
	}
}
