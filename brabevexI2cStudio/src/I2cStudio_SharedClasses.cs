using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using XPTable.Models;
using System.Text;
using System.Collections.Specialized; // NameValueCollection
using System.Text.RegularExpressions; // Regex
using System.Net; // HttpWebResponse
using System.Web; // HttpUtilty
using System.Runtime.Serialization.Formatters.Soap; // SoapFormat

using ICSharpCode.SharpZipLib.Zip;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Holds one logged register message. Every list is created empty in the constructor and is
    /// never null afterwards, so readers can test Count without a null check.
    /// </summary>
    public class RegisterMessageInfo
    {
        #region Fields
        /// <summary>
        ///  Index      - Chronological Index
        ///  Updatable  - Has this message record enough data to call Update?
        ///  PlugIns    - Does this record include decoded Analog PlugIn Messages?
        ///  AbsoluteTime - Absolute Time
        ///  MsgTime    - Absolute Time - StartTime
        ///  IdleTime   - Message Start Time - Previous Message StopTime
        ///  Status     - bitwise status of current message
        ///  PEC_Status - bitwise PEC status of current message
        ///  Address    - Slave's Address
        ///  AddressType- Slave's Address Type
        ///  Error      - Error Code Associated with a message
        ///  Direction  - Read ("Read") / Write ("Write")
        ///  RegisterName
        ///  Data       - message's Ascii Response
        ///  PlugInsMessage - messages returned from other analog plugin commands
        /// </summary>

        public int Index;
        public bool Updateable;
        public bool m_need_update;
        public bool PlugIns;

        public string AbsoluteTime;
        public string MsgTime;
        public string IdleTime;
        public ArrayList Status;
        public ArrayList PEC_Status;
        public ArrayList Address;
        public ArrayList AddressType;
        public ArrayList Error;
        public ArrayList Direction;
        public ArrayList RegisterName;
        public ArrayList Data;
        public ArrayList PlugInsMessage;
        #endregion
        #region Initialization
        public RegisterMessageInfo()
        {
            // -1 marks a record that has not yet been given a chronological slot.
            Index = -1;
            Updateable = true;
            m_need_update = true;
            PlugIns = false;

            // Null, not an empty string, means the timing of this message has not been filled in
            // yet.
            AbsoluteTime = null;
            MsgTime = null;
            IdleTime = null;

            Status = new ArrayList();
            PEC_Status = new ArrayList();
            Address = new ArrayList();
            AddressType = new ArrayList();
            Error = new ArrayList();
            Direction = new ArrayList();
            RegisterName = new ArrayList();
            Data = new ArrayList();
            PlugInsMessage = new ArrayList();
        }

        /// <summary>
        /// Resets to the same state the constructor builds, so a pooled record can be reused. The
        /// lists are emptied in place rather than replaced, so any code still holding a reference
        /// to one of them sees it become empty too.
        /// </summary>
        public void Clear()
        {
            Index = -1;
            Updateable = true;
            m_need_update = true;
            PlugIns = false;

            AbsoluteTime = null;
            MsgTime = null;
            IdleTime = null;

            Status.Clear();
            PEC_Status.Clear();
            Address.Clear();
            AddressType.Clear();
            Error.Clear();
            Direction.Clear();
            RegisterName.Clear();
            Data.Clear();
            PlugInsMessage.Clear();
        }

        #endregion
    }

    /// <summary>
    /// Holds one decoded-value message. It carries the same fields as RegisterMessageInfo plus
    /// OutOfRange and Registers, and uses ValueName in place of RegisterName.
    /// </summary>
    public class ValueMessageInfo
    {
         #region Fields
        /// <summary>
        ///  Index              - Chronological Index
        ///  Updatable          - Has this message record enough data to call Update?
        ///  PlugIns            - Does this record include decoded Analog PlugIn Messages?
        ///  Absolute Time      - Absolute Time
        ///  MsgTime            - Absolute Time - StartTime
        ///  IdleTime           - Message Start Time - Previous Message StopTime
        ///  Status             - bitwise status of current message
        ///  PEC_Status         - bitwise PEC status of current message
        ///  OutOfRange         - bitwise representation of bytes which have an ADC code value of 255
        ///  Address            - Slave's Address 
        ///  AddressType        - Slave's Address Type
        ///  Error              - Error Code Associated with a message
        ///  Direction          - Read ("Read") / Write ("Write") 
        ///  ValueName          - message's the Decoded ValueName
        ///  Data                - message's Ascii Response
        ///  Registers          - Representation Of Which registers were Read to Calculate the Value
        /// </summary>

        public int Index;
        public bool Updateable;
        public bool m_need_update;
        public bool PlugIns;
        
        public string AbsoluteTime;
        public string MsgTime;
        public string IdleTime;
        public ArrayList Status;
        public ArrayList PEC_Status;
        public ArrayList OutOfRange;
        public ArrayList Address;
        public ArrayList AddressType;
        public ArrayList Error;
        public ArrayList Direction;
        public ArrayList ValueName;
        public ArrayList Data;
        public ArrayList Registers;
        public ArrayList PlugInsMessage;

         #endregion
        #region Initialization
        public ValueMessageInfo()
        {
            // -1 marks a record that has not yet been given a chronological slot.
            Index       = -1;
            Updateable  = true;
            m_need_update= true;
            PlugIns     = false;
            
            // Null, not an empty string, means the timing of this message has not been filled in
            // yet.
            AbsoluteTime= null;
            MsgTime     = null;
            IdleTime    = null;

            Status      = new ArrayList();
            PEC_Status  = new ArrayList();
            OutOfRange  = new ArrayList();
            Address     = new ArrayList();
            AddressType = new ArrayList();
            Error       = new ArrayList();
            Direction   = new ArrayList();
            ValueName   = new ArrayList();
            Data        = new ArrayList();
            Registers   = new ArrayList();
            PlugInsMessage  = new ArrayList();
        }

        /// <summary>
        /// Same reset as the constructor, with the same in-place emptying of every list. The order
        /// of the assignments differs from the constructor, but the end state is identical.
        /// </summary>
        public void Clear()
        {
            Index       = -1;
            AbsoluteTime     = null;
            MsgTime     = null;
            IdleTime    = null;
            Updateable  = true;
            m_need_update= true;
            PlugIns     = false;

            Status.Clear();
            PEC_Status.Clear();
            OutOfRange.Clear();
            Address.Clear();
            AddressType.Clear();
            Error.Clear();
            Direction.Clear();
            ValueName.Clear();
            Data.Clear();
            Registers.Clear();
            PlugInsMessage.Clear();
        }
 
        #endregion
    }

    public static class MasterCommonConstants
    {
        /// <summary>
        /// A single Font instance is shared by every user of this field. Disposing it in one place
        /// would break every other editor that uses it.
        /// </summary>
        public static System.Drawing.Font EditorFont = new System.Drawing.Font("Lucidia Console", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
        /// <summary>
        /// This is a mutable static, not a const. An assignment anywhere in the program changes the
        /// limit for every reader.
        /// </summary>
        public static int SmbArrayMaxBytes = 32;
    }
}
