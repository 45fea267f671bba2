/*
 * Start and stop timestamps of a parsed trace message; ulong.MaxValue is treated as unknown.
 */
namespace brabevex.I2cApi.DotNet {
	public abstract class ParsedTraceDataBase : System.ICloneable {
		public ulong	start_timestamp;
		public ulong	stop_timestamp;

		public abstract object Clone ();

		public ParsedTraceDataBase () {}
	}
}
