using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Utility class for the I2C master window printing/print preview.
    /// This class is used to provide access to the printing mechanisms. Items can be added to the provided 
    /// queue and used for printing or print previewing.
    /// </summary>
    class MasterPrintJob
    {
        /// <summary>
        /// Preview stops after this many pages, so a long result list cannot build an unbounded
        /// preview; real printing uses int.MaxValue instead.
        /// </summary>
        private const int m_preview_page_limit = 10; // normally 10 for preview (after flipping over the printed papers, this allows readout of the last page number ...)
        /// <summary>
        /// Set again in BeginPrint on every run, so one job object can be previewed and then
        /// printed with different limits.
        /// </summary>
        private int m_page_limit = int.MaxValue;

        private PrintDocument m_document;
        private List<MasterCellPainterGrid> m_printable_items;
        private DrawingContext m_drawing_context;
        private Font m_font;
        private int m_item_index; // Index of the item that is printing
        private int m_page_count; // Used to track the number of pages to print
        /// <summary>
        /// Grows by the clip height of each page, so it is the logical y of the first content row
        /// that the next page shows.
        /// </summary>
        private int m_print_position; // Position of the next page to print this document (multiplied by height of printable area)
        /// <summary>
        /// Set only on the first page; until then it stays 0 from BeginPrint.
        /// </summary>
        private int m_total_content_length;

        /// <summary>
        /// Access to the printable document.
        /// </summary>
        public PrintDocument Document
        {
            get
            {
                return m_document;
            }
        }

        /// <summary>
        /// Default constructor to create a document for the supplied grid object.
        /// </summary>
        /// <param name="item_list"></param>
        public MasterPrintJob(List<MasterCellPainterGrid> item_list, Font font)
        {
            m_printable_items = item_list;
            m_document = new PrintDocument();
            m_document.BeginPrint += new PrintEventHandler(this.m_document_BeginPrint);
            m_document.PrintPage += new PrintPageEventHandler(this.m_document_PrintPage);
            m_document.EndPrint += new PrintEventHandler(this.m_document_EndPrint);
            // One drawing context is kept for the whole job; the Graphics object is replaced on
            // every page.
            m_drawing_context = new DrawingContext(DrawingContext.ETargetDevice.PRINTER, null);

            m_font = font;
        }

        /// <summary>
        /// End of the document print preview/printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_document_EndPrint(object sender, PrintEventArgs e)
        {

        }

        /// <summary>
        /// Calculate the height of the item doc-object.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private static int GetItemHeight(MasterResultListItem item)
        {
            int item_height = 0;

            // Column indexes are cast straight to ColumnType, so this relies on the enum values
            // running 0..GetColCount()-1.
            for (int col = 0; col < item.Painters.GetColCount(); col++)
            {
                MasterResultColumn.ColumnType col_type = (MasterResultColumn.ColumnType)col;

                for (int entry = 0; entry < item.Painters.GetRowCount(col_type); entry++)
                {
                    MasterCellPainter painter = item.Painters.GetPainter(col_type, entry);

                    // The item height is the lowest cell bottom over all columns, in logical
                    // coordinates.
                    int bottom = painter.LogicalCellArea.Bottom;

                    if (bottom > item_height)
                    {
                        item_height = bottom;
                    }
                }
            }

            return item_height;
        }

        /// <summary>
        /// Print the next page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The Graphics object differs on every PrintPage call, so the context must be pointed
            // at it before anything is drawn.
            m_drawing_context.SetGraphics(e.Graphics);

            // Backup the original layout area.
            Rectangle orig_area = e.MarginBounds;
            int header_height = 0;

            // First page: Get the common length of all content
            if (m_page_count == 0)
            {
                // An empty clip lets the header be measured and the total length calculated
                // without drawing anything to the page.
                e.Graphics.SetClip(new Rectangle(0, 0, 0, 0));
                header_height = this.PrintHeader(e);

                // The height available to content is the margin height minus the header, the same
                // height each page later uses as its clip.
                m_total_content_length = m_drawing_context.CalculatePrintOutput(e.Graphics, m_printable_items, e.MarginBounds.Width, e.MarginBounds.Height - header_height);

                // The header is then drawn again with the real clip, so it only appears once it
                // has been measured.
                e.Graphics.SetClip(orig_area);

                header_height = this.PrintHeader(e);
            }
            else
            {
                e.Graphics.SetClip(orig_area);

                header_height = this.PrintHeader(e);
            }
            
            // Prepare the page.
            Rectangle print_area = new Rectangle(orig_area.X, orig_area.Y + header_height, orig_area.Width, orig_area.Height - header_height);
            e.Graphics.SetClip(print_area);
            // The clip is a window into the logical content: y starts at m_print_position and has
            // one page's content height, e.g. 0..900 on page 1 and 900..1800 on page 2.
            m_drawing_context.Clip = new Rectangle(0, m_print_position, e.MarginBounds.Width, e.MarginBounds.Height - header_height);
            // Logical rows are shifted down below the header on the printed page.
            m_drawing_context.Offset = new Point(e.MarginBounds.Location.X, e.MarginBounds.Location.Y + header_height);

            // Print the page.
            for (int i = 0; i < m_printable_items.Count; i++)
            {
                Rectangle check_layout = m_printable_items[i].GetRowLayout(m_drawing_context, true);
                // A row is drawn when any part of it overlaps the page window, so a row that
                // crosses a page boundary is drawn on both pages and clipped on each.
                if (check_layout.Bottom >= m_print_position)
                {
                    Rectangle check_layout_top = m_printable_items[i].GetRowLayout(m_drawing_context, true);
                    if (check_layout_top.Top <= m_print_position + m_drawing_context.Clip.Height)
                    {
                        m_printable_items[i].Draw(m_drawing_context, false, true);
                    }
                }
            }

            // Prepare for next page
            m_print_position += m_drawing_context.Clip.Height;
            // With a total of 2000 and a 900 step, pages end at 900, 1800 and 2700, so three pages
            // are printed.
            e.HasMorePages = (m_print_position < m_total_content_length);
            m_page_count++;

            // Checked after HasMorePages is set, so the limit always wins, even when content
            // remains.
            if (m_page_count >= m_page_limit)
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Begin of the document print preview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_document_BeginPrint(object sender, PrintEventArgs e)
        {
            // The limit is picked again at the start of every run, since one PrintDocument can be
            // previewed and then printed.
            if (e.PrintAction == PrintAction.PrintToPreview)
            {
                m_page_limit = m_preview_page_limit;
            }
            else
            {
                m_page_limit = int.MaxValue;
            }

            // The counters are reset so a second run starts at page one; otherwise PrintPage would
            // skip the first-page length calculation.
            m_page_count  = 0;
            m_item_index  = 0;
            m_print_position = 0;
            m_total_content_length = 0;
        }

        /// <summary>
        /// Prints a header line on the given print context.
        /// Returns the height of the header line.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private int PrintHeader(PrintPageEventArgs e)
        {
            // Three pixels of padding above the font height; the frame lines below use line_height
            // - 1 as the last row.
            int line_height = m_drawing_context.FontSize.Height + 3;
            int current_xpos = 0;

            // Set drawing area for result header.
            m_drawing_context.Clip   = new Rectangle(0, 0, e.MarginBounds.Width, line_height + 1);
            m_drawing_context.Offset = new Point(e.MarginBounds.Location.X, e.MarginBounds.Location.Y);

            // Draw column headers.
            int col_count = m_drawing_context.Format.Properties.GetColumnCount();
            for (int loop = 0; loop < col_count; loop++)
            {
                MasterResultColumn col = m_drawing_context.Format.Properties.GetColumn(loop);
                if (col.Visible)
                {
                    m_drawing_context.DrawBorderLine(current_xpos, 0, current_xpos, line_height);
                    m_drawing_context.DrawString(col.Name, current_xpos + 1, 2);
                    // Only visible columns take up space, so hidden columns move the ones after
                    // them to the left.
                    current_xpos += col.Width;
                }
            }

            // close frame
            m_drawing_context.DrawBorderLine(0, 0, 0, line_height);
            // The outer frame always covers the full margin width, even when the visible columns
            // are narrower or wider.
            m_drawing_context.DrawBorderLine(e.MarginBounds.Width - 1, 0, e.MarginBounds.Width - 1, line_height);
            m_drawing_context.DrawBorderLine(0, 0, e.MarginBounds.Width - 1, 0);
            m_drawing_context.DrawBorderLine(0, line_height - 1, e.MarginBounds.Width - 1, line_height - 1);

            return line_height;
        }

    }
}
