using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/** Managed TraciiCpu
	 *
	 * This class represents the TraciiCpu, which allows interfacing the Tracii Hardware.
	 */
	internal sealed class TraciiCpu {
#region Private member
		unsafe private CTraciiCpu *m_tracii_cpu;
#endregion
#region Construction & Destruction
		/// <summary>
		/// Keeps the pointer without checking it; the caller must pass a CTraciiCpu that lives as
		/// long as this wrapper.
		/// </summary>
		unsafe public TraciiCpu( void *tracii_cpu ) {
			m_tracii_cpu = (CTraciiCpu*)tracii_cpu;
		}
#endregion
#region Internal member access
		unsafe internal void *CppTraciiCpu { get { return m_tracii_cpu; } }
#endregion
	}
}
