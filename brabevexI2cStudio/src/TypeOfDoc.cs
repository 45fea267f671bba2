/*
 * Records which board a document is tied to (board type, serial number, IP address), with defaults
 * of USBI2C, 0 and the loopback address. Custom serialization writes the three fields under fixed
 * keys, and the deserializing constructor reads them back, falling back to ToolMethods helpers
 * with those same defaults when a read throws. DocumentHardware turns type and serial into text,
 * which DocumentBoardtype and DocumentSerialNumber parse back.
 */
using System;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio{
  [Serializable()]
    public class TypeOfDoc : ISerializable{
        private BoardType m_board_type;
        private UInt16 m_serial_number;
        private String m_ip_address;

        public BoardType BoardType { get { return m_board_type; } set { m_board_type = value; } }
        public string IPAddress { get { return m_ip_address; } set { m_ip_address = value; } }
        public UInt16 SerialNumber { get { return m_serial_number; } set { m_serial_number = value; } }
        
        /// <summary>
        /// Field initializers run before any constructor body, so this value is already set when
        /// the constructors use it as the IP default.
        /// </summary>
        public string LOCAL_HOST = "127.0.0.1";

        public TypeOfDoc()  {
	  m_board_type = BoardType.USBI2C;
	  m_serial_number = 0;
	  m_ip_address = LOCAL_HOST;
	}

        public TypeOfDoc(BoardType board_type, UInt16 serial_number, String ip_address) {
	  m_board_type = board_type;
	  m_serial_number = serial_number;
	  m_ip_address = ip_address;
	}
	
        public TypeOfDoc(SerializationInfo info, StreamingContext context)  {
	  
	  // Each field has its own try/catch, so a failed read only sends that field to its fallback
	  // and leaves the others read directly.
	  try {
	    m_board_type = (BoardType)info.GetValue("BoardType", typeof(BoardType));
	  }
	  catch (SerializationException) {
	    m_board_type = (BoardType)ToolMethods.GetObjectValue(info, "BoardType", typeof(BoardType), BoardType.USBI2C);
	  }
	  
	  try {
	    m_serial_number = info.GetUInt16("SerialNumber");
	  }
	  catch (SerializationException) {
	    m_serial_number = ToolMethods.GetUshortValue(info, "SerialNumber", 0);
	  }
	  
	  try {
	    m_ip_address = info.GetString("IPAddress");
	  }
	  catch (SerializationException) {
	    m_ip_address = ToolMethods.GetStringValue(info, "IPAddress", LOCAL_HOST);
	  }
	}

	/// <summary>
	/// Gets the Board Type
	/// </summary>
	/// <param name="type_of_board">The board type</param>
	public BoardType? DocumentBoardtype(String type_of_board){
	    // A null input returns null rather than throwing.
	    if (type_of_board == null)
	      return null;

	    try {
		// Keeps the text before the first space; with no space, IndexOf gives -1, Substring
		// throws, and the catch returns null.
		String board = type_of_board.Substring(0, type_of_board.IndexOf(" "));
		board.Trim();

		if (board == BoardType.EKS0.ToString())
		    return BoardType.EKS0;
		if (board == BoardType.EKS1.ToString())
		    return BoardType.EKS1;
		if (board == BoardType.EKS2.ToString())
		    return BoardType.EKS2;
		if (board == BoardType.USBI2C.ToString())
		    return BoardType.USBI2C;
		if (board == BoardType.TCPI2C.ToString())
		    return BoardType.TCPI2C;
		if (board == BoardType.SPI.ToString())
		    return BoardType.SPI;
		if (board == BoardType.SIMULATOR.ToString())
		    return BoardType.SIMULATOR;
		else
		    return null;
	    }
	    catch(SystemException) {
	      return null;
	    }
	}
	
	/// <summary>
	/// Describes the hardware of the document as text
	/// </summary>
	public string DocumentHardware(){
	    try {
		// For serial 42, "X" gives "2A" and the padding gives "002A", so the result is "USBI2C"
		// padded to 12 characters followed by "[SN 0x002A]".
		return (m_board_type.ToString()).PadRight(12, ' ') + "[SN 0x" + m_serial_number.ToString("X").PadLeft(4, '0') + "]";
	      }
	    catch(SystemException) {
	      return "";
	    }
      }

	/// <summary>
	/// Gets the serial number (hex) from the hardware description
	/// </summary>
	public int DocumentSerialNumber(string type_of_board){
	  // Starts just after the first 'x' and drops the final character, so "USBI2C      [SN
	  // 0x002A]" yields "002A", parsed as hex into 42.
	  string sn = type_of_board.Substring(type_of_board.IndexOf("x") + 1, type_of_board.Length-type_of_board.IndexOf("x")-2);
	  return  Int32.Parse(sn, System.Globalization.NumberStyles.HexNumber);
	}

      /// <summary>
      /// Serializes the TypeOfDoc object
      /// </summary>
      public void GetObjectData(SerializationInfo info, StreamingContext context){

	info.AssemblyName = "I2cStudio";
	// These keys must match the names read in the deserializing constructor.
	info.AddValue("BoardType", m_board_type);
	info.AddValue("SerialNumber", m_serial_number);
	info.AddValue("IPAddress", m_ip_address);
      }

/// <summary>
/// Methods to check if two TypeOfDoc's are the same
/// </summary>
    public override bool Equals(object obj) {
      // Any object that is not a TypeOfDoc, including null, compares unequal.
      TypeOfDoc right = obj as TypeOfDoc;

      if(right == null) {
	return false;
      }

      if(right.BoardType != this.BoardType) {
	return false;
      }

      if(right.SerialNumber != this.SerialNumber) {
	return false;
      }

      // String != compares values, so two separately built equal addresses still match.
      if(right.IPAddress != this.IPAddress) {
	return false;
      }

      return true;
    }

    public override int GetHashCode(){
      return base.GetHashCode();
    }

  }
}
