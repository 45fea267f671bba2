/*
 * Holds one board configuration: the testpin triggers, the SCL/SDA terminations, the level
 * thresholds, the Vcc supply and the bus type. It can be serialized under fixed storage names,
 * compared, cloned and brought into line with what a board reports. The parameterless constructor,
 * the per-field fallbacks in the serialization constructor and the preferred defaults in
 * MakeValidForHardware all use the same defaults. Adding a field therefore means updating
 * GetObjectData, the serialization constructor, Equals, GetHashCode and Clone together.
 * MakeValidForHardware uses SetValidValue to replace any value that the board's HardwareInfo does
 * not list.
 */
using System;
using System.Runtime.Serialization;

using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.Board;

namespace brabevex.I2cStudio
{
	[Serializable()]
	public class HardwareValues : ISerializable, ICloneable, IEquatable<HardwareValues>
	{
		/// <summary>
		/// MakeValidForHardware forces each of these flags to false when the board does not report
		/// the matching testpin.
		/// </summary>
		public bool StartActivatesOutputTestpin;
		public bool StopActivatesOutputTestpin;
		public bool AckActivatesOutputTestpin;
		public bool NackActivatesOutputTestpin;
		public bool ErrorActivatesOutputTestpin;
		/// <summary>
		/// Defaults to uint.MaxValue, which MakeValidForHardware also uses as its preferred
		/// fallback when a stored value is not in the board's termination list.
		/// </summary>
		public uint TerminationScl;
		public uint TerminationSda;
		/// <summary>
		/// MakeValidForHardware never checks these against the board's termination list; it only
		/// copies SCL to SDA when TerminationSynchronizedCurrent is set.
		/// </summary>
		public uint TerminationSclCurrent;
		public uint TerminationSdaCurrent;
		/// <summary>
		/// When true, MakeValidForHardware overwrites the SDA value with the SCL value after both
		/// have been validated.
		/// </summary>
		public bool TerminationSynchronized;
		public bool TerminationSynchronizedCurrent;
		/// <summary>
		/// Nothing here enforces a 0..100 range or low &lt;= high; only the board's list of allowed
		/// values is applied.
		/// </summary>
		public byte LowLevelThreshold; // percentage
		public byte HighLevelThreshold; // percentage
		public ushort I2cVccSupply;
		public BusTypes BusType;

		/// <summary>
		/// These defaults must match the catch branches of the serialization constructor, or a
		/// freshly built object and one loaded from an empty stream would differ.
		/// </summary>
		public HardwareValues()
		{
			StartActivatesOutputTestpin = false;
			StopActivatesOutputTestpin = false;
			AckActivatesOutputTestpin = false;
			NackActivatesOutputTestpin = false;
			ErrorActivatesOutputTestpin = false;
			TerminationScl = uint.MaxValue; // ohm
			TerminationSda = uint.MaxValue; // ohm
			TerminationSclCurrent = 0; // ohm
			TerminationSdaCurrent = 0; // ohm
			TerminationSynchronized = true;
			TerminationSynchronizedCurrent = true;
			LowLevelThreshold = 30; // percentage
			HighLevelThreshold = 70; // percentage
			I2cVccSupply = 0;
			BusType = BusTypes.BUS_TYPE_I2C;
		}

		/// <summary>
		/// Constructor for serialization purposes.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected HardwareValues(SerializationInfo info, StreamingContext context)
		{
			// single bits
			try { StartActivatesOutputTestpin = info.GetBoolean("StartActivatesTestpin"); }
			catch (SerializationException) { StartActivatesOutputTestpin = false;	}
			// Each field is read in its own try, so a stream that lacks one name resets only that
			// field to its default instead of failing the whole load.
			try { StopActivatesOutputTestpin = info.GetBoolean("StopActivatesTestpin"); }
			catch (SerializationException) { StopActivatesOutputTestpin = false; }
			try { AckActivatesOutputTestpin = info.GetBoolean("AckActivatesTestpin"); }
			catch (SerializationException) { AckActivatesOutputTestpin = false; }
			try { NackActivatesOutputTestpin = info.GetBoolean("NackActivatesTestpin"); }
			catch (SerializationException) { NackActivatesOutputTestpin = false; }
			try { ErrorActivatesOutputTestpin = info.GetBoolean("ErrorActivatesTestpin"); }
			catch (SerializationException) { ErrorActivatesOutputTestpin = false; }
			// scl terminations
			try { TerminationScl = info.GetUInt32("TerminationScl"); }
			catch (SerializationException) { TerminationScl = uint.MaxValue; }
			// Storage names must match the ones written in GetObjectData exactly, including names
			// that differ from the field names, such as EqualTermination and BusTypeSMB.
			try { TerminationSda = info.GetUInt32("TerminationSda"); }
			catch (SerializationException) { TerminationSda = uint.MaxValue; }
			// current terminations
			try { TerminationSclCurrent = info.GetUInt32("TerminationSclCurrent"); }
			catch (SerializationException) { TerminationSclCurrent = 0; }
			try { TerminationSdaCurrent = info.GetUInt32("TerminationSdaCurrent"); }
			catch (SerializationException) { TerminationSdaCurrent = 0; }
			// termination synchronization
			try { TerminationSynchronized = info.GetBoolean("EqualTermination"); }
			catch (SerializationException) { TerminationSynchronized = true; }
			try { TerminationSynchronizedCurrent = info.GetBoolean("EqualTerminationCurrent"); }
			catch (SerializationException) { TerminationSynchronizedCurrent = true; }
			// level thresholds
			try { LowLevelThreshold = info.GetByte("LowLevelThreshold"); }
			catch (SerializationException) { LowLevelThreshold = 30; }
			// GetByte requires the stored value to fit a byte; a missing name falls back to 70,
			// the same as the constructor.
			try { HighLevelThreshold = info.GetByte("HighLevelThreshold"); }
			catch (SerializationException) { HighLevelThreshold = 70; }
			// Vcc supply
			try { I2cVccSupply = info.GetUInt16("I2cVccSupply"); }
			catch (SerializationException) { I2cVccSupply = 0; }
			// bus type SMB
			try { BusType = (BusTypes) info.GetUInt32("BusTypeSMB"); }
			catch (SerializationException) { BusType = BusTypes.BUS_TYPE_I2C; }
		}

		/// <summary>
		/// Method of "ISerializable" interface, writes all values
		/// under their storage names.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Sets the assembly name recorded for the type in the stream, so readers resolve
			// HardwareValues against an assembly named I2cStudio.
			info.AssemblyName = "I2cStudio";
			// single bits
			info.AddValue("StartActivatesTestpin", StartActivatesOutputTestpin);
			info.AddValue("StopActivatesTestpin", StopActivatesOutputTestpin);
			info.AddValue("AckActivatesTestpin", AckActivatesOutputTestpin);
			info.AddValue("NackActivatesTestpin", NackActivatesOutputTestpin);
			info.AddValue("ErrorActivatesTestpin", ErrorActivatesOutputTestpin);
			// terminations
			info.AddValue("TerminationScl", TerminationScl);
			info.AddValue("TerminationSda", TerminationSda);
			info.AddValue("TerminationSclCurrent", TerminationSclCurrent);
			info.AddValue("TerminationSdaCurrent", TerminationSdaCurrent);
			info.AddValue("EqualTermination", TerminationSynchronized);
			info.AddValue("EqualTerminationCurrent", TerminationSynchronizedCurrent);
			// level thresholds
			info.AddValue("LowLevelThreshold", LowLevelThreshold); // percentage
			// The bus type below is stored as a uint and cast back on load, so the stream depends
			// on the enum's numeric values rather than on their names.
			info.AddValue("HighLevelThreshold", HighLevelThreshold); // percentage
			// bus type SMB
			info.AddValue("BusTypeSMB", (uint) BusType);
			// Vcc supply
			info.AddValue("I2cVccSupply", I2cVccSupply);
		}

		#region IEquatable<HardwareValues> Members

		/// <summary>
		/// Compares all 15 fields, so two objects are equal only if every setting matches; a null
		/// argument yields false.
		/// </summary>
		public bool Equals(HardwareValues v)
		{
			if (ReferenceEquals(v, null)) { return false; }
			// single bits
			if (StartActivatesOutputTestpin != v.StartActivatesOutputTestpin ||
				StopActivatesOutputTestpin != v.StopActivatesOutputTestpin ||
				AckActivatesOutputTestpin != v.AckActivatesOutputTestpin ||
				NackActivatesOutputTestpin != v.NackActivatesOutputTestpin ||
				ErrorActivatesOutputTestpin != v.ErrorActivatesOutputTestpin)
			{ return false; }
			// terminations
			if (TerminationScl != v.TerminationScl ||
				TerminationSda != v.TerminationSda ||
				TerminationSynchronized != v.TerminationSynchronized)
			{ return false; }
			// current terminations
			if (TerminationSclCurrent != v.TerminationSclCurrent ||
				TerminationSdaCurrent != v.TerminationSdaCurrent ||
				TerminationSynchronizedCurrent != v.TerminationSynchronizedCurrent)
			{ return false; }
			// level thresholds
			if (LowLevelThreshold != v.LowLevelThreshold ||
				HighLevelThreshold != v.HighLevelThreshold)
			{ return false; }
			// Vcc supply
			if (I2cVccSupply != v.I2cVccSupply) { return false; }
			// bus type SMB
			if (BusType != v.BusType) { return false; }
			return true;
		}

		#endregion

		/// <summary>
		/// The as cast turns any non-HardwareValues argument into null, which the typed overload
		/// reports as not equal.
		/// </summary>
		public override bool Equals(object v)
		{
			return Equals(v as HardwareValues);
		}

		#region ICloneable Members

		/// <summary>
		/// Every field is a value type, so copying each one gives an independent object that
		/// compares equal to this one under Equals.
		/// </summary>
		public object Clone()
		{
			HardwareValues clone = new HardwareValues();
			// single bits
			clone.StartActivatesOutputTestpin = this.StartActivatesOutputTestpin;
			clone.StopActivatesOutputTestpin = this.StopActivatesOutputTestpin;
			clone.AckActivatesOutputTestpin = this.AckActivatesOutputTestpin;
			clone.NackActivatesOutputTestpin = this.NackActivatesOutputTestpin;
			clone.ErrorActivatesOutputTestpin = this.ErrorActivatesOutputTestpin;
			// terminations
			clone.TerminationScl = this.TerminationScl; // ohm
			clone.TerminationSda = this.TerminationSda; // ohm
			// current terminations
			clone.TerminationSclCurrent = this.TerminationSclCurrent; // ohm
			clone.TerminationSdaCurrent = this.TerminationSdaCurrent; // ohm
			// termination synchronization
			clone.TerminationSynchronized = this.TerminationSynchronized;
			clone.TerminationSynchronizedCurrent = this.TerminationSynchronizedCurrent;
			// level thresholds
			clone.LowLevelThreshold = this.LowLevelThreshold; // percentage
			clone.HighLevelThreshold = this.HighLevelThreshold; // percentage
			// Vcc supply
			clone.I2cVccSupply = this.I2cVccSupply;
			// bus type SMB
			clone.BusType = this.BusType;
			return clone;
		}

		#endregion

		/// <summary>
		/// XORs the hashes of the same fields that Equals compares, so equal objects always produce
		/// equal hash codes.
		/// </summary>
		public override int GetHashCode()
		{
			return
				StartActivatesOutputTestpin.GetHashCode() ^
				StopActivatesOutputTestpin.GetHashCode() ^
				AckActivatesOutputTestpin.GetHashCode() ^
				NackActivatesOutputTestpin.GetHashCode() ^
				ErrorActivatesOutputTestpin.GetHashCode() ^
				TerminationScl.GetHashCode() ^
				TerminationSda.GetHashCode() ^
				TerminationSclCurrent.GetHashCode() ^
				TerminationSdaCurrent.GetHashCode() ^
				TerminationSynchronized.GetHashCode() ^
				TerminationSynchronizedCurrent.GetHashCode() ^
				LowLevelThreshold.GetHashCode() ^
				HighLevelThreshold.GetHashCode() ^
				I2cVccSupply.GetHashCode() ^
				BusType.GetHashCode();
		}

		/// <summary>
		/// Keeps value if valid_values contains it, otherwise uses preferred_default_value if that
		/// is listed, otherwise uses the last element. Example with valid values {20, 40, 60}: a
		/// value of 40 stays 40; a value of 55 with default 20 becomes 20; a value of 55 with
		/// default 30 becomes 60. An empty array throws when indexing its last element.
		/// </summary>
		private void SetValidValue<T>(ref T value, T[] valid_values, T preferred_default_value)
		{
			foreach (T v in valid_values)
			{
				if (v.Equals(value)) { return; }
			}
			foreach (T v in valid_values)
			{
				if (v.Equals(preferred_default_value))
				{
					value = preferred_default_value;
					return;
				}
			}
			// last value as default
			value = valid_values[valid_values.Length-1];
			return;
		}

		/// <summary>
		/// Clamps this object in place to what hwinfo reports; the current terminations are only
		/// synchronized, never checked against a list.
		/// </summary>
		public void MakeValidForHardware(HardwareInfo hwinfo)
		{
			if (hwinfo.TestpinStart == false)
			{ StartActivatesOutputTestpin = false; }
			if (hwinfo.TestpinStop == false)
			{ StopActivatesOutputTestpin = false; }
			if (hwinfo.TestpinAck == false)
			{ AckActivatesOutputTestpin = false; }
			if (hwinfo.TestpinNack == false)
			{ NackActivatesOutputTestpin = false; }
			if (hwinfo.TestpinError == false)
			{ ErrorActivatesOutputTestpin = false; }
			// Both terminations are validated before the synchronization step, so the SCL value
			// copied into SDA is already one the board supports.
			SetValidValue(ref TerminationScl, hwinfo.Termination, uint.MaxValue);
			SetValidValue(ref TerminationSda, hwinfo.Termination, uint.MaxValue);
			// evaluate synchronization flag
			if (TerminationSynchronized)
			{ TerminationSda = TerminationScl; }
			if (TerminationSynchronizedCurrent)
			{ TerminationSdaCurrent = TerminationSclCurrent; }
			// Each threshold is snapped on its own, so the result can still have the low threshold
			// above the high one if the board lists such values.
			SetValidValue(ref LowLevelThreshold, hwinfo.LowLevelThreshold, (byte)30);
			SetValidValue(ref HighLevelThreshold, hwinfo.HighLevelThreshold, (byte)70);
			SetValidValue(ref I2cVccSupply, hwinfo.I2cVccSupply, (ushort)0);
			// The bus type is only reset to I2C when the board lacks SMB support; otherwise the
			// stored value is kept unchanged.
			if (hwinfo.BusTypeSmb == false)
			{ BusType = BusTypes.BUS_TYPE_I2C; }
		}
	}
}
