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
					/// LSB first like a read (byte n of a register is bits 8n..8n+7 of its por);
					/// null when a source register is unknown or has no por.
					/// </summary>
					public ulong? Por
					{
						get
						{
							ulong raw = 0;
							int bits = 0;
							foreach (DorlenexDevice.Value.Source src in m_value.sources)
							{
								DorlenexDevice.Register reg = m_device.registers[src.reg] as DorlenexDevice.Register;
								if (reg == null || !reg.por_available)
									return null;
								for (uint byte_index = src.start_byte; byte_index <= src.stop_byte && byte_index < 4; byte_index++)
								{
									uint start_bit = (byte_index == src.start_byte) ? src.start_bit : 0;
									uint stop_bit = (byte_index == src.stop_byte) ? Math.Min(src.stop_bit, 7) : 7;
									for (uint bit_index = start_bit; bit_index <= stop_bit && bits < 64; bit_index++)
									{
										if (((reg.por >> (int)(8 * byte_index + bit_index)) & 1) != 0)
											raw |= 1UL << bits;
										bits++;
									}
								}
							}
							return raw;
						}
					}
				}
			}
		}
	}
}
