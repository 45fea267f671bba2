using System;
using System.Drawing.Printing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Print panel of a script: it has no settings of its own, the preview pages are the script's
    /// as ScriptPrinting prints them.
    /// </summary>
    public class ScriptPrintConfigControl : PrintConfigControl
    {
        public ScriptPrintConfigControl()
        {
            Configuration = new ConfigurationStorage(this, new Version(1, 0));
            Name = Language.IsGerman ? "Skript" : "Script";
        }

        /// <summary>
        /// The printing whose pages the preview shows
        /// </summary>
        public ScriptPrinting ScriptPrinting { get; set; }

        public override void PreviewBeginPrint(PrintEventArgs e)
        {
            ScriptPrinting.BeginPrint(this, e);
        }

        public override void PreviewQueryPageSettings(QueryPageSettingsEventArgs e)
        {
            ScriptPrinting.QueryPageSettings(this, e);
        }

        public override void PreviewPrintPage(PrintPageEventArgs e)
        {
            ScriptPrinting.PrintPage(this, e);
        }
    }
}
