/*
 * A Windows Forms base class for hardware option dialogs that keeps a dialog kind and a remote
 * board reference, and declares virtual hooks for closing, comparing hardware info, enabling
 * controls and moving values between dialogs and boards. The base versions do nothing or return
 * false, so a subclass must override them to get real behavior.
 */
using System.Windows.Forms;

using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio
{
    public class HardwareOptionsDialog : System.Windows.Forms.Form
    {
        #region External symbols

        public const string BOARD_NOT_CONNECTED = "Board not connected";
        public const string BOARD_BUSY = "Board busy";
        public const string BOARD_NOT_AVAILABLE = "Board not available";
        public const string SCHEDULER_NOT_AVAILABLE = "Scheduler not available";

        #endregion External symbols

        #region Members

        private BoardRemote m_board_remote;
        #endregion Members

        #region Properties

        private ETypeOfDialog m_dialog_type;
        public ETypeOfDialog DialogType
        {
            get {return m_dialog_type;}
            set { m_dialog_type = value; }
        }
        
        public BoardRemote RemoteBoard
        {
            get { return m_board_remote; }
            set { m_board_remote = value; }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// The dialog kind starts as TYPE_UNSPECIFIED until a caller sets DialogType.
        /// </summary>
        public HardwareOptionsDialog() {
            m_dialog_type = ETypeOfDialog.TYPE_UNSPECIFIED;
        }
        #endregion Constructors
        public enum ETypeOfDialog
        {
            TYPE_HARDWARE, TYPE_WINDOW, TYPE_ADC, TYPE_UNSPECIFIED
        };
        public virtual void CloseDialog() {

        }
        /// <summary>
        /// Returns false in the base class whatever the inputs, null ones included, so callers get
        /// false until it is overridden.
        /// </summary>
        public virtual bool CompareHardwareInfo(HardwareInfo source_hardware_info, HardwareInfo target_hardware_info)
        {
            return false;

        }

        public virtual void SetControlAccess(bool access)
        { 
            
        }

        /// <summary>
        /// The base version returns false without reading either argument.
        /// </summary>
        public virtual bool GetValues(HardwareOptionsDialog hardwareOptionsDialog, bool fullAccess)
        {
            return false;
        }
        public virtual bool SetValues(HardwareOptionsDialog hardwareOptionsDialog, Board board)
        {
            return false;
        }
    }
}
