using System;

namespace brabevex.I2cApi.DotNet
{
	// The studio's master window presets a DORLENEX value with the value the device holds after
	// power-on; it is taken from the power-on (por) contents of the registers the value lies in.
	public sealed partial class DorlenexMaster
	{
		public sealed partial class ValueGroups
		{
			public sealed partial class ValueGroup
			{
				public sealed partial class Value
				{
					/// <summary>
					/// The power-on value: the source bits of the registers' por contents, collected
					/// like a read collects them from the bytes on the bus (DorlenexValueBits); null
					/// when a source register is unknown or has no por.
					/// </summary>
					public ulong? Por
					{
						get
						{
							foreach (DorlenexDevice.Value.Source src in m_value.sources)
							{
								DorlenexDevice.Register reg = m_device.registers[src.reg] as DorlenexDevice.Register;
								if (reg == null || !reg.por_available)
									return null;
							}
							ulong raw;
							int bits;
							return DorlenexValueBits.Gather(m_value, DorlenexValueBits.PorRegisters(m_device), null, out raw, out bits) ? raw : (ulong?)null;
						}
					}
				}
			}
		}
	}
}
