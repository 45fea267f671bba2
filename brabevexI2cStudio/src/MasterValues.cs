/*
 * Holds the settings for a master run (bit rates, loop, stop flags, high-speed use and code) and
 * stores them by field name through ISerializable. Deserialization fills any missing field with a
 * default, Clone and Equals work field by field, and MakeValidForHardware moves the bit rates onto
 * values that a given HardwareInfo lists.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
	[Serializable]
	public class MasterValues : ISerializable, ICloneable, IEquatable<MasterValues> {
		/// <summary>
		/// Only HighSpeedMasterCode gets a default here, so BitRate starts at 0, while a
		/// deserialized object with no saved BitRate gets 100000.
		/// </summary>
		public MasterValues() {
			HighSpeedMasterCode = 0x08;
		}

		/// <summary>
		/// Each field is read on its own, and a missing name throws SerializationException, which
		/// is caught and replaced by a default. Data saved without some of these fields therefore
		/// still loads, and the other fields keep their stored values.
		/// </summary>
		protected MasterValues(SerializationInfo info, StreamingContext context) {
			try {
				BitRate = info.GetInt32("BitRate");
			} catch (SerializationException) {
				BitRate = 100000;
			}

			try {
				BitRateHs = info.GetInt32("BitRateHs");
			} catch (SerializationException) {
				BitRateHs = 0;
			}

			try {
				SendLoop = info.GetBoolean("SendLoop");
			} catch (SerializationException) {
				SendLoop = false;
			}

			try {
				StopOnArbitrationLost = info.GetBoolean("StopOnArbitrationLost");
			} catch (SerializationException) {
				StopOnArbitrationLost = true;
			}

			try {
				StopOnError = info.GetBoolean("StopOnError");
			} catch (SerializationException) {
				StopOnError = true;
			}

			try {
				UseHighSpeed = info.GetBoolean("UseHighSpeed");
			} catch (SerializationException) {
				UseHighSpeed = false;
			}

			try {
				HighSpeedMasterCode = info.GetByte("HighSpeedMasterCode");
			} catch (SerializationException) {
				HighSpeedMasterCode = 0x08;
			}
		}

		public int BitRate { get; set; }
		public int BitRateHs { get; set; }
		public bool SendLoop { get; set; }
		public bool StopOnArbitrationLost { get; set; }
		public bool StopOnError { get; set; }
		public bool UseHighSpeed { get; set; }
		public byte HighSpeedMasterCode { get; set; }

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Saved data names this assembly as the one whose type must be resolved when it is
			// read back.
			info.AssemblyName = "I2cStudio";
			info.AddValue("BitRate", BitRate);
			info.AddValue("BitRateHs", BitRateHs);
			info.AddValue("SendLoop", SendLoop);
			info.AddValue("StopOnArbitrationLost", StopOnArbitrationLost);
			info.AddValue("StopOnError", StopOnError);
			info.AddValue("UseHighSpeed", UseHighSpeed);
			info.AddValue("HighSpeedMasterCode", HighSpeedMasterCode);
		}

		public object Clone() {
			MasterValues new_master_values = new MasterValues {
				                                                  BitRate = BitRate,
				                                                  BitRateHs = BitRateHs,
				                                                  SendLoop = SendLoop,
				                                                  StopOnArbitrationLost = StopOnArbitrationLost,
				                                                  StopOnError = StopOnError,
				                                                  UseHighSpeed = UseHighSpeed,
				                                                  HighSpeedMasterCode = HighSpeedMasterCode
			                                                  };
			return new_master_values;
		}

		public bool Equals(MasterValues other) {
			if (other == null) {
				return false;
			}

			// All seven properties take part, so any new property must also be added here, in
			// GetHashCode, in Clone, in GetObjectData and in the deserializing constructor.
			if ((other.BitRate != BitRate) || (other.BitRateHs != BitRateHs) || (other.SendLoop != SendLoop) || (other.StopOnArbitrationLost != StopOnArbitrationLost) ||
				(other.StopOnError != StopOnError) || (other.UseHighSpeed != UseHighSpeed) || (other.HighSpeedMasterCode != HighSpeedMasterCode)) {
				return false;
			}

			return true;
		}

		public override bool Equals(object obj) {
			return Equals(obj as MasterValues);
		}

		public override int GetHashCode() {
			// This XOR of all seven property hashes gives equal objects equal hashes, as Equals
			// requires.
			return BitRate.GetHashCode() ^ BitRateHs.GetHashCode() ^ SendLoop.GetHashCode() ^ StopOnArbitrationLost.GetHashCode() ^ StopOnError.GetHashCode() ^ UseHighSpeed.GetHashCode() ^
				HighSpeedMasterCode.GetHashCode();
		}

		public void MakeValidForHardware(HardwareInfo hwinfo) {
			// search index to closest available bitrate
			if (!hwinfo.MasterSamplingRate.Contains((uint) BitRate)) {
				// This runs only when BitRate is not listed, and it keeps the first listed rate
				// that is at least 100000, or the last rate if none is. For example, with rates
				// {50000, 100000, 400000}, 200000 becomes 100000, while with {10000, 50000} it
				// becomes 50000. An empty list leaves BitRate unchanged.
				for (int idx = 0; idx < hwinfo.MasterSamplingRate.Length; idx++) {
					BitRate = (int) hwinfo.MasterSamplingRate[idx];
					if (BitRate >= 100000) {
						break;
					}
				}
			}

			// search index to closest available high speed bitrate
			if (!hwinfo.MasterSamplingRateHs.Contains((uint) BitRateHs)) {
				// The reset to 0 means an empty high-speed list leaves BitRateHs at 0. Otherwise
				// it gets the first listed rate of at least 2000000, or the last one.
				BitRateHs = 0;
				for (int idx = 0; idx < hwinfo.MasterSamplingRateHs.Length; idx++) {
					BitRateHs = (int) hwinfo.MasterSamplingRateHs[idx];
					if (BitRateHs >= 2000000) {
						break;
					}
				}
			}

			// Without listed high-speed rates, UseHighSpeed is switched off.
			if (hwinfo.MasterSamplingRateHs.Length == 0) {
				UseHighSpeed = false;
			}
		}
	}
}
