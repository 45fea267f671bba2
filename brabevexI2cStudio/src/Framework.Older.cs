using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The static members that the older studio generation calls on Framework, each over what the
    /// current Framework does: exceptions go to ExceptionHandling, messages to MessageBox.
    /// </summary>
    public partial class Framework
    {
        public enum EExceptionPriority { LOW, MEDIUM, NORMAL, HIGH }

        /// <summary>
        /// The parallel port of LptDialog; LPT_ERROR only marks a failed or invalid selection and has no radio button.
        /// </summary>
        public enum ELptName { NO_LPT, LPT1, LPT2, LPT3, LPT_ERROR }

        /// <summary>
        /// Logs the exception; from NORMAL priority on it is also shown.
        /// </summary>
        public static void ExceptionHandler(Exception e, string caption, string class_name, string method_name, EExceptionPriority priority)
        {
            ExceptionHandling.HandleException(e, priority < EExceptionPriority.NORMAL
                ? ExceptionHandling.OutputMode.LOG
                : ExceptionHandling.OutputMode.LOG_AND_SHOW);
        }

        public static DialogResult MessageBoxShow(IWin32Window owner, string text, string caption = null,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult MessageBoxShow(string text, string caption,
            MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
