/*
 * Draws a footer below each printed page's margin area: a URL and a logo at the right, the page
 * number centered, an optional file name at the left, and a rule above them. The caller calls
 * BeginPrint, then QueryPageSettings and PrintPage for each page. m_page links these calls: it
 * numbers the pages and limits the first-page setup.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace brabevex.I2cStudio
{
    public class PrintHeaderFooter
    {
        Bitmap m_logo;
        SizeF m_logo_size;
        const string m_url = "https://www.vendor.example/";
        Font m_url_font;
        SizeF m_url_size;
        readonly Font m_font;
        int m_page;

        public PrintHeaderFooter()
        {
            m_font = new Font("Arial", 8, FontStyle.Bold);
            m_page = 1;
            InitLogo();
        }

        public string FileName { get; set; }

        private void InitLogo()
        {
            m_logo = (Bitmap)Properties.Resources.brabevex.Clone();
            // The factor scales the resolution by the logo's height divided by 13, so the bitmap's
            // nominal size shrinks to match the 13-unit draw height.
            float factor = m_logo.PhysicalDimension.Height / 13;
            m_logo.SetResolution(m_logo.HorizontalResolution * factor, m_logo.VerticalResolution * factor);
            m_logo_size = new SizeF();
            m_logo_size.Height = 13;
            // Width keeps the aspect ratio. For example, a 200x50 logo gives 13 * 200 / 50 = 52.
            m_logo_size.Width = m_logo_size.Height * m_logo.Width / m_logo.Height;
        }

        private void InitUrl(Graphics g)
        {
            m_url_font = new Font("Arial", 4.5f, FontStyle.Bold);
            // The URL font and size are created once on page 1 and reused for all later pages.
            m_url_size = g.MeasureString(m_url, m_url_font);
        }

        public void BeginPrint(PrintEventArgs e)
        {
            // Resetting lets a second print or preview restart numbering and repeat the first-page
            // margin and URL setup.
            m_page = 1;
        }

        public void QueryPageSettings(QueryPageSettingsEventArgs args)
        {
            if (m_page == 1) // nur bei erster Seite machen
            {
                args.PageSettings.Margins.Bottom += 25; // muss etwas mehr runtergeschoben werden, da sonst der dargestellte Inhalt innerhalb der Seite leicht nach unten rutscht.
            }
        }

        public void PrintPage(PrintPageEventArgs args)
        {
            if (m_page == 1) // nur bei erster Seite machen
            {
                InitUrl(args.Graphics);
            }

            // Right-aligns the URL to the margin and puts it below the logo, which occupies the 13
            // units after the 4-unit gap.
            float x = args.MarginBounds.X + args.MarginBounds.Width - m_url_size.Width;
            float y = args.MarginBounds.Y + args.MarginBounds.Height + m_logo_size.Height + 4;

            // URL zeichnen:
            args.Graphics.DrawString(m_url, m_url_font, Brushes.Black, x, y);

            x = args.MarginBounds.X + args.MarginBounds.Width - m_url_size.Width;
            y = args.MarginBounds.Y + args.MarginBounds.Height + 4;

            // Logo zeichnen:
            args.Graphics.DrawImage(m_logo, x, y, m_logo_size.Width, m_logo_size.Height);

            string current_page = String.Format("Page {0}", m_page);
            SizeF string_size = args.Graphics.MeasureString(current_page, m_font);
            // Centers the page text horizontally within the margin width.
            x = args.MarginBounds.X + (args.MarginBounds.Width - string_size.Width) / 2;
            y = args.MarginBounds.Y + args.MarginBounds.Height + 4;
            args.Graphics.DrawString(current_page, m_font, Brushes.Black, x, y);

            if (!String.IsNullOrEmpty(FileName))
            {
                x = args.MarginBounds.X;
                y = args.MarginBounds.Y + args.MarginBounds.Height + 4;
                args.Graphics.DrawString(FileName, m_font, Brushes.Black, x, y);
            }

            x = args.MarginBounds.X + args.MarginBounds.Width;
            // The rule sits 2 units below the margin, just above the footer text, which starts at
            // 4.
            y = args.MarginBounds.Y + args.MarginBounds.Height + 2;
            args.Graphics.DrawLine(Pens.Black, args.MarginBounds.X, y, x, y);

            // Incrementing here makes the next page get the next number and skip the first-page
            // steps.
            m_page++;
        }
    }
}
