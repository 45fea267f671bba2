/*
 * Declares a progress event reporting export completion as an integer percent.
 */
namespace brabevex.I2cStudio
{
	public delegate void ExportDataEventType(int percent);

	public interface ExportTraceDataEvent
	{
		event ExportDataEventType ExportProgress;
	}
}
