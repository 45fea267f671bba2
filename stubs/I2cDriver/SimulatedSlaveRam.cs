// Stand-in for the adapter's slave RAM (the board's own CPU answering on the bus as an I2C memory
// slave of 256 bytes; driver: SlaveRam*): while enabled, the simulated bus has this second memory
// slave at its address, which the board's master reads and writes like any memory slave.
namespace brabevex.I2cApi.Cpp
{
	public sealed partial class SimulatedBoard
	{
		/// The board answers as a memory slave at SlaveRamAddress (7 bit)
		public bool SlaveRamEnabled;
		public ushort SlaveRamAddress = 0x51;
		/// The memory of the board's slave RAM
		public readonly byte[] SlaveRamMemory = new byte[256];

		// the frame addresses the slave RAM; its own word pointer
		bool m_ram;
		byte m_ram_pointer;

		byte[] SelectedMemory { get { return m_ram ? SlaveRamMemory : Memory; } }

		ref byte Pointer() {
			if (m_ram) { return ref m_ram_pointer; }
			return ref m_pointer;
		}
	}
}
