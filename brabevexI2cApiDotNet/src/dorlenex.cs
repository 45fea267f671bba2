/*
 * Supplies the register-description DTD from the assembly and defines the trace records for
 * register traffic. An exception-derived base carries the I2C address; one subclass names an
 * error, the other holds one register access with its direction, bytes and PEC state. A container
 * groups parsed messages and registers with start and stop timestamps.
 */
namespace brabevex.I2cApi.DotNet {
using System;
using System.Xml;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;

/// <summary>
/// Serves dorlenex.dtd from the assembly's embedded resources, so register-description files validate
/// without the DTD on disk; every other URI goes to the default resolver.
/// </summary>
internal sealed class DorlenexResolver : System.Xml.XmlUrlResolver {
	public override object GetEntity(Uri uri, string role, Type type) {
		// does it want our dtd?
		if(uri.AbsolutePath.IndexOf("dorlenex.dtd") == -1)
			return base.GetEntity(uri, role, type);
		return Assembly.GetExecutingAssembly().GetManifestResourceStream("dorlenex.dtd");
	}
}

/// <summary>
/// The error and data records both derive from this, so one ArrayList can hold either kind and each
/// still carries the device address.
/// </summary>
public abstract class DorlenexTraceRegisterDataBase : System.Exception {
	public I2cAddress i2c_address;
	//
	protected DorlenexTraceRegisterDataBase(I2cAddress i2c_addr) {
		i2c_address = i2c_addr;
	}
}

public sealed class DorlenexTraceRegisterError : DorlenexTraceRegisterDataBase {
  public enum Error {
		ERROR_I2C_PROTOCOL,
		ERROR_SMB_POWER_ON,
		ERROR_SMB_POWER_OFF,
		ERROR_MSG_INCOMPLETE,
		ERROR_I2C_ADDRESS,
		ERROR_DORLENEX_DESCRIPTION_NA,
		ERROR_SUB_ADDR_INCOMPLETE,
		ERROR_SUB_ADDR_NACK,
		ERROR_SUB_ADDR_UNKNOWN,
		ERROR_SUB_ADDR_INVALID,
		ERROR_DATA_INCOMPLETE,
		ERROR_SMB_INVALID,
		ERROR_ADDITIONAL_DATA,
	};
	// member data
	public Error error;
	//
	public DorlenexTraceRegisterError(Error error_value, I2cAddress i2c_addr) : base(i2c_addr) {
		error = error_value;
	}
};

public sealed class DorlenexTraceRegisterData : DorlenexTraceRegisterDataBase {
	public enum Direction { DIRECTION_TX, DIRECTION_RX };
	public enum Pec { PEC_NA, PEC_NACK, PEC_CHECKSUM_ERROR, PEC_OK};
	// member data
	public uint reg;
	public DorlenexDevice.Register reg_dorlenex;
	public Direction direction;
	public ArrayListByte data;
	public bool data_ok;
	public Pec pec;
	//
	public DorlenexTraceRegisterData() : base(null) {
		reg_dorlenex = null;
		data = new ArrayListByte();
		data_ok = true;
		pec = Pec.PEC_NA;
	}
}

public sealed class DorlenexTraceRegisterDataContainer {
	// member data
	public int combined_msg_index;
	public ulong start_timestamp, stop_timestamp;
	public ArrayList parsed_msgs;
	public ArrayList parsed_registers;
	//
	public DorlenexTraceRegisterDataContainer() {
		parsed_msgs = new ArrayList();
		parsed_registers = new ArrayList();
	}
}

}
