using Microsoft.Win32;
using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Follows the Comparison&lt;T&gt; convention: negative when item1 sorts before item2, zero
    /// when equal, positive when after.
    /// </summary>
    public delegate int ListSortEvent (System.Windows.Forms.ListViewItem item1, System.Windows.Forms.ListViewItem item2);

    // enumerations
    public enum ListViewSortableFormatType
    {
        /// <summary>
        /// The explicit values let a format be stored or compared as a number; renumbering changes
        /// what stored values mean.
        /// </summary>
        String  = 0,
        Numeric = 1,
        Date    = 2,
        Custom  = 3,
    }

    /// <summary>
    /// This enum simply defines the different SMBus message types
    /// as defined in the SMBus Rev.1.1 specification document.
    /// </summary>
    public enum ESmbMessageType {
        /// <summary>
        /// Members after this one are numbered implicitly in order, so inserting a member shifts
        /// every later value; UNDEFINED must stay last.
        /// </summary>
        QUICK_COMMAND = 0,
        SEND_BYTE,
        RECEIVE_BYTE,
        WRITE_BYTE,
        READ_BYTE,
        WRITE_WORD,
        READ_WORD,
        PROCESS_CALL,
        BLOCK_WRITE,
        BLOCK_READ,
        BLOCK_WRITE_READ_PROCESS_CALL,
        UNDEFINED
    }

    /// <summary>
    /// Declared without a modifier, so this enum is internal to the assembly, unlike the public
    /// message type enum.
    /// </summary>
    enum ESmbMessagePec { 
        /// <summary>
        /// Zero is the default, so an unset field reads as no checksum available rather than OK.
        /// </summary>
        PEC_NOT_AVAILABLE = 0,
        PEC_NACK,
        PEC_OK,
        PEC_CHECKSUM_ERROR
    }
}

namespace brabevex.I2cStudio.CommonControls
{
    #region Public Enums, Delegates, and Events

    /// <summary>
    /// This delegate must be used to subscribe to the I2c
    /// address entered event
    /// </summary>
    public delegate void I2cAddressEventType(object sender, System.EventArgs args);

    /// <summary>
    /// This delegate must be used to subscribe to the I2c
    /// data entered event
    /// </summary>
    public delegate void TriggerDataEventType(object sender, System.EventArgs args);

    /// <summary>
    /// This interface definition specifies that a class must expose a property which allows subscription
    /// to the I2c Address Entered event.
    /// </summary>
    public interface I2cAddressEvent
    {
        /// <summary>
        /// Exposes an event that signals an I2C address has been entered
        /// </summary>
        event I2cAddressEventType I2cAddressEntered;
    }

    /// <summary>
    /// This interface definition specifies that a class must expose a property which allows subscription
    /// to the I2c Trigger Data Event.
    /// </summary>
    public interface ITriggerData
    {
        /// <summary>
        /// Exposes an event that signals I2c data has been entered
        /// </summary>
        event TriggerDataEventType TriggerDataEntered;
    }

    /// <summary>
    /// Unlike the two events above, handlers receive the entered address through
    /// EventArgsI2cAddressInputValue.
    /// </summary>
    public delegate void I2cAddressInputEventHandler(System.Object sender, EventArgsI2cAddressInputValue e);
    #endregion
}
