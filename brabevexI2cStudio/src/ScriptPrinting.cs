namespace brabevex.I2cStudio
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Printing;

    /// <summary>
    /// Control script printing.
    /// </summary>
    [SuppressMessage(
        "Microsoft.MSInternal",
        "CA903:InternalsShouldNotBeVisible",
        Justification = "Not applicable here")]
    public class ScriptPrinting
    {
        /// <summary>
        /// Number of line last printed.
        /// </summary>
        private int m_line;

        /// <summary>
        /// Script to print.
        /// </summary>
        private string[] m_text;

        /// <summary>
        /// Font used for printing.
        /// </summary>
        private readonly Font m_font;

        /// <summary>
        /// Dialog for controling printing.
        /// </summary>
        private readonly PrintDialog m_print_dialog;

        /// <summary>
        /// Document to be printed.
        /// </summary>
        private readonly PrintDocument m_print_document;

        /// <summary>
        /// Additional print settings for header and footer.
        /// </summary>
        private readonly PrintHeaderFooter m_print_header_footer;

        /// <summary>
        /// Initializes a new instance of the ScriptPrinting class.
        /// </summary>
        public ScriptPrinting()
        {
            // prepare print font for script output
            m_font = new Font("Lucida Console", 9, FontStyle.Regular);

            // prepare object to print
            var script_print_config_control = new ScriptPrintConfigControl();
            script_print_config_control.ScriptPrinting = this;
            List<PrintConfigControl> list_print_config_control = new List<PrintConfigControl>();
            list_print_config_control.Add(script_print_config_control);
            m_print_document = new PrintDocument();
            m_print_header_footer = new PrintHeaderFooter();
            m_print_dialog = new PrintDialog();
            m_print_dialog.PrintConfigControls = list_print_config_control;
            m_print_dialog.PrintDocument = m_print_document;
        }

        /// <summary>
        /// Get or set print configuration.
        /// </summary>
        public ConfigurationStorage Configuration
        {
            get
            {
                return m_print_dialog.Configuration;
            }
            set
            {
                m_print_dialog.Configuration = value;
            }
        }

        /// <summary>
        /// Print requested text.
        /// </summary>
        /// <param name="txt">Array of lines to print.</param>
        /// <param name="file_name">Name of file to print.</param>
        public void Print(string[] txt, string file_name)
        {
            // text to print
            m_text = txt;
            m_print_header_footer.FileName = file_name;

            // start printing
            if (m_print_dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                // only do something if print was requested
                return;
            }

            // print given lines
            try
            {
                // Handlers are attached only for this one print job and detached in the finally
                // block, so repeated calls to Print never stack up duplicate handlers. Removing
                // works with new delegate instances because delegates compare equal by target and
                // method.
                m_print_document.BeginPrint += new PrintEventHandler(BeginPrint);
                m_print_document.QueryPageSettings += new QueryPageSettingsEventHandler(QueryPageSettings);
                m_print_document.PrintPage += new PrintPageEventHandler(PrintPage);
                m_print_document.Print();
            }
            finally
            {
                m_print_document.BeginPrint -= new PrintEventHandler(BeginPrint);
                m_print_document.QueryPageSettings -= new QueryPageSettingsEventHandler(QueryPageSettings);
                m_print_document.PrintPage -= new PrintPageEventHandler(PrintPage);
            }
        }

        /// <summary>
        /// Begin printing.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        public void BeginPrint(object sender, PrintEventArgs e)
        {
            // The line counter restarts at each job, so printing the same text again starts from
            // the first line, not where the previous job stopped.
            m_line = 0;
            m_print_header_footer.BeginPrint(e);
        }

        /// <summary>
        /// Query page settings for setting margins.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        public void QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            m_print_header_footer.QueryPageSettings(e);
        }

        /// <summary>
        /// Print page.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">The event arguments.</param>
        public void PrintPage(object sender, PrintPageEventArgs e)
        {
            // The header and footer are drawn first, then the script lines inside the margin
            // bounds.
            m_print_header_footer.PrintPage(e);
            RectangleF rc = new RectangleF(
                e.MarginBounds.X,
                e.MarginBounds.Y,
                e.MarginBounds.Width,
                m_font.Height);

            // Lines are added while the next one-line rectangle still ends within the bottom
            // margin. For example, a margin height of 900 and a line height of 12 give 75 lines
            // per page.
            while (rc.Bottom <= e.MarginBounds.Bottom)
            {
                // Checked before indexing. With an empty array, one page is printed with only the
                // header and footer.
                if (m_line == m_text.Length)
                {
                    break;
                }

                // The layout rectangle is one line high, so text wider than the margin is not
                // carried onto another line.
                e.Graphics.DrawString(m_text[m_line], m_font, Brushes.Black, rc);
                rc.Y += m_font.Height;
                ++m_line;
            }

            // Setting HasMorePages to true makes PrintDocument raise PrintPage again, continuing
            // at m_line.
            if (m_line == m_text.Length)
            {
                e.HasMorePages = false;
            }
            else
            {
                e.HasMorePages = true;
            }
        }
    }
}
