using System;
using brabevex.I2cApi.Cpp;

namespace brabevex.I2cApi.DotNet
{
	/** Managed SlaveRam
	 *
	 * The board's CPU answering on the I2C bus as a memory slave (256 bytes of RAM) at an I2C
	 * address, from construction until Dispose. The board must stay open as long as this object.
	 */
	public sealed class SlaveRam : IDisposable {
#region Private member
		unsafe private CTraciiCpu *m_tracii_cpu;
#endregion
#region Construction & Destruction
		unsafe public SlaveRam( Board board ) {
			m_tracii_cpu = (CTraciiCpu*)board.TraciiCpu.CppTraciiCpu;
			m_tracii_cpu->Sim.SlaveRamEnabled = true;
		}

		/// <summary>
		/// The board stops answering as memory slave.
		/// </summary>
		unsafe public void Dispose() {
			if (m_tracii_cpu != null) {
				m_tracii_cpu->Sim.SlaveRamEnabled = false;
			}
			m_tracii_cpu = null;
		}
#endregion
#region Public member
		/// <summary>
		/// The 7 bit I2C address the slave RAM answers at
		/// </summary>
		unsafe public I2cAddress Address {
			get { return new I2cAddress( m_tracii_cpu->Sim.SlaveRamAddress, false ); }
			set { m_tracii_cpu->Sim.SlaveRamAddress = value.Address; }
		}

		/// <summary>
		/// All bytes of the slave RAM, as the bus master wrote them
		/// </summary>
		unsafe public byte[] GetAllBytes() {
			return (byte[])m_tracii_cpu->Sim.SlaveRamMemory.Clone();
		}
#endregion
	}
}
