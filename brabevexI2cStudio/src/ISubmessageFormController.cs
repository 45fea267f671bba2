namespace brabevex.I2cStudio
{
    /// <summary>
    /// Interface for controlling a view that has data handled by three 
    /// different submessages (or all controls in the view is divided into
    /// three control groups called submessages).
    /// This is different from other views when it can deal with one or more
    /// submessages.
    /// </summary>
    public interface ISubmessageFormController
    {
        /// <summary>
        /// Event describing that a submessage has been changed (added or removed).
        /// </summary>
        event SubmessageChangedEvent SubmessageChanged;

        /// <summary>
        /// Event describing that the selection of the selected submessage has changed.
        /// </summary>
        event SubmessageSelectionChangedEvent SubmessageSelectionChanged;

        /// <summary>
        /// Index is a position in the submessage list; adding or removing should raise
        /// SubmessageChanged.
        /// </summary>
        void InsertSubmessageAt(int index);

        void RemoveSubmessageAt(int index);

        /// <summary>
        /// Moving the first submessage up has no earlier slot to swap with, so callers should
        /// expect index 0 to be a boundary case.
        /// </summary>
        void MoveSubmessageUp(int index);

        /// <summary>
        /// Holds the current submessage validation message, if any; getter only, so the controller
        /// owns it.
        /// </summary>
        string SubmessageError
        {
            get;
        }

        /// <summary>
        /// Settable so the view can drive selection; a change is reported through
        /// SubmessageSelectionChanged.
        /// </summary>
        int SelectedIndex
        {
            get;
            set;
        }

        /// <summary>
        /// The command whose submessages this controller edits.
        /// </summary>
        MasterDataCommandI2c Command
        {
            get;
            set;
        }
    }
}
