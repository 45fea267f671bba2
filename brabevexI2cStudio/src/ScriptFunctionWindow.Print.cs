/*
 * Implements the partial methods declared in ScriptFunctionWindow, which enables File > Print. It
 * prints the source lines under the document's file name and keeps the chosen print settings in
 * the script values.
 */
using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Printing of the script source (File > Print).
    /// </summary>
    public partial class ScriptFunctionWindow
    {
        ScriptPrinting m_script_printing;

        partial void PrintAvailable(ref bool available)
        {
            available = true;
        }

        partial void Print()
        {
            // The printer object is made on first use and then kept for the window's lifetime.
            if (m_script_printing == null)
            {
                m_script_printing = new ScriptPrinting();
            }
            if (m_script_values.PrintConfig != null)
            {
                m_script_printing.Configuration = m_script_values.PrintConfig;
            }
            m_script_printing.Print(m_txt_source.Lines, m_workspace_status.Filename);
            // The settings now belong to the script values, so the change check runs again and
            // saving can pick them up.
            m_script_values.PrintConfig = m_script_printing.Configuration;
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }
    }
}
