/*
 * Writes an XHTML 1.0 Strict report page through one XmlWriter that stays open between calls. The
 * constructor writes the doctype and a head with title and embedded CSS, then opens body. Callers
 * add headlines, navigation, tables and rows, and Close ends body and html and closes the file.
 * Start and End methods only open or close elements, so callers must pair them in nesting order
 * before Close.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using WeifenLuo.WinFormsUI.Docking;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
    internal class NegativeTesterExportResult {

        /// <summary>
        /// Every method appends at the writer's current position in the document.
        /// </summary>
        private XmlWriter m_xhtml;

        public NegativeTesterExportResult(string filename) {
            XmlWriterSettings xmlws = new XmlWriterSettings();
            xmlws.Indent = true;
            // Output is indented, and newlines inside text become character references.
            xmlws.NewLineHandling = NewLineHandling.Entitize;
            m_xhtml = XmlWriter.Create(filename, xmlws);

            m_xhtml.WriteDocType("html", "-//W3C//DTD XHTML 1.0 Strict//EN", "http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd", null);
            m_xhtml.WriteStartElement("html", "http://www.w3.org/1999/xhtml");
            m_xhtml.WriteStartElement("head");
            m_xhtml.WriteStartElement("meta");
            m_xhtml.WriteAttributeString("http-equiv", "content-type");
            m_xhtml.WriteAttributeString("content", "application/xhtml+xml;charset=utf-8");
            m_xhtml.WriteEndElement(); // meta
            m_xhtml.WriteStartElement("title");
            // The title is the file name exactly as passed in.
            m_xhtml.WriteString(filename);
            m_xhtml.WriteEndElement(); // title
            m_xhtml.WriteStartElement("style");
            m_xhtml.WriteAttributeString("type", "text/css");
            // Raw writes keep the CSS text as given; the ok, err and warning classes colour the
            // result cells.
            m_xhtml.WriteRaw(@"* { font-family:'Microsoft Sans Serif',sans-serif; } ");
            m_xhtml.WriteRaw(@"body { background-color: #506080; font-size: 12px; font-style: normal; color: #000000; margin-top: 1px; margin-left: 1px; margin-right: 1px; margin-bottom: 1px; padding-top: 0px; padding-left: 0px; padding-right: 0px; text-align: left;} ");

            m_xhtml.WriteRaw(@"h1 { background-color:#f5f5f5; color:#000000; font-size: 16px; padding:2px; } ");
            m_xhtml.WriteRaw(@"h2 { background-color:#f5f5f5; color:#000000; font-size: 14px; width:250px; padding:1px 1px 1px 10px; } ");
            m_xhtml.WriteRaw(@"div.url { background-color:#e3e7f0; color:#000000; position:absolute; right:0px; margin: 3px 0 0 3px; padding: 1px; } ");

            m_xhtml.WriteRaw(@"table.config { margin-left:1em; width:500px; } ");
            m_xhtml.WriteRaw(@"table.result { margin-left:1em; width:800px; } "); // Specify width !!!
            m_xhtml.WriteRaw(@"th { background-color:#e3e7f0; color:#000000; } ");
            m_xhtml.WriteRaw(@"td { background-color:#f5f5f5; } ");
            m_xhtml.WriteRaw(@"td.padding_left { background-color:#f5f5f5; padding-left:5px; } ");
            m_xhtml.WriteRaw(@"td.ok { background-color:#77ff77; } ");
            m_xhtml.WriteRaw(@"td.err { background-color:#ff7777; }");
            m_xhtml.WriteRaw(@"td.warning { background-color:#ffbf00; }");
            m_xhtml.WriteEndElement(); // style
            m_xhtml.WriteEndElement(); // head

            m_xhtml.WriteStartElement("body");
        }

        public void Close() {
            m_xhtml.WriteEndElement(); // body
            m_xhtml.WriteEndElement(); // html
            m_xhtml.Close();
        }

        /// <summary>
        /// Write a HTML headline.
        /// </summary>
        /// <param name="str">Headline</param>
        /// <param name="level">Level, 1..6</param>
        public void WriteHeadline(string str, int level) {
            // Only h1 to h6 exist, so other levels throw before anything is written.
            if (level < 1 || level > 6) throw new ArgumentException("The specified level is not valid.", "level");

            m_xhtml.WriteStartElement(string.Format("h{0}", level));
            m_xhtml.WriteString(str);
            m_xhtml.WriteEndElement();
        }

        public void WriteNavigationUrl(string[] names, string[] urls) {
            m_xhtml.WriteStartElement("div");
            m_xhtml.WriteAttributeString("class", "url");

            // Names are linked while a url exists at the same index, and the rest are plain text;
            // three names with two urls give two links, then plain text, joined by " > ". Urls
            // beyond the names are ignored.
            for (int i = 0; i < names.Length; i++) {
                if (i <= urls.Length - 1) {
                    m_xhtml.WriteStartElement("a");
                    m_xhtml.WriteAttributeString("href", urls[i]);
                }
                m_xhtml.WriteString(names[i]);
                if (i <= urls.Length - 1) {
                    m_xhtml.WriteEndElement();
                }
                if (i < names.Length - 1) {
                    m_xhtml.WriteString(" > ");
                }
            }

            m_xhtml.WriteEndElement();
        }

        /// <summary>
        /// The headline spans the two columns that WriteConfigTableItem fills; EndConfigTable
        /// closes the table.
        /// </summary>
        public void StartConfigTable(string headline) {
            m_xhtml.WriteStartElement("table");
            m_xhtml.WriteAttributeString("class", "config");
            m_xhtml.WriteStartElement("tr");
            m_xhtml.WriteStartElement("th");
            m_xhtml.WriteAttributeString("colspan", "2");
            m_xhtml.WriteString(headline);
            m_xhtml.WriteEndElement(); // th
            m_xhtml.WriteEndElement(); // tr
        }

        public void EndConfigTable() {
            m_xhtml.WriteEndElement(); // table
        }

        public void WriteConfigTableItem(string name, string val) {
            m_xhtml.WriteStartElement("tr");
            m_xhtml.WriteStartElement("td");
            m_xhtml.WriteAttributeString("class", "first");
            m_xhtml.WriteString(name);
            m_xhtml.WriteEndElement(); // td
            m_xhtml.WriteStartElement("td");
            m_xhtml.WriteString(val);
            m_xhtml.WriteEndElement(); // td
            m_xhtml.WriteEndElement(); // tr
        }

        /// <summary>
        /// The header row gets one th per string; data rows follow through StartRow, the cell
        /// writers and EndRow.
        /// </summary>
        public void StartResultTable(string[] headlines) {
            m_xhtml.WriteStartElement("table");
            m_xhtml.WriteAttributeString("class", "result");
            m_xhtml.WriteStartElement("tr");
            foreach (string s in headlines) {
                m_xhtml.WriteStartElement("th");
                m_xhtml.WriteString(s);
                m_xhtml.WriteEndElement(); // th
            }
            m_xhtml.WriteEndElement(); // tr
        }

        public void EndResultTable() {
            m_xhtml.WriteEndElement(); // table
        }

        public void StartRow() {
            m_xhtml.WriteStartElement("tr");
        }

        public void EndRow() {
            m_xhtml.WriteEndElement(); // tr
        }

        public void WriteTableItemText(string text) {
            m_xhtml.WriteStartElement("td");
            m_xhtml.WriteString(text);
            m_xhtml.WriteEndElement(); // td
        }

        public void WriteTableItemWarning(string text) {
            m_xhtml.WriteStartElement("td");
            m_xhtml.WriteAttributeString("class", "warning");
            m_xhtml.WriteString(text);
            m_xhtml.WriteEndElement(); // td
        }


        /// <summary>
        /// A null text shows "X" as the link text.
        /// </summary>
        public void WriteTableItemUrl(string text, string url) {
            m_xhtml.WriteStartElement("td");
            m_xhtml.WriteStartElement("a");
            m_xhtml.WriteAttributeString("href", url);
            if (text != null) {
                m_xhtml.WriteString(text);
            } else {
                m_xhtml.WriteString("X");
            }
            m_xhtml.WriteEndElement(); // a
            m_xhtml.WriteEndElement(); // td
        }

        /// <summary>
        /// Writes only a cell spanning nine columns, so it belongs between StartRow and EndRow.
        /// </summary>
        public void WriteFooter(string text) {
            m_xhtml.WriteStartElement("td");
            m_xhtml.WriteAttributeString("colspan", "9");
            m_xhtml.WriteString(text);
            m_xhtml.WriteEndElement(); // td
        }

        /// <summary>
        /// A null text means the check passed and shows "Ok" in green; any other text is shown as
        /// the error in red.
        /// </summary>
        public void WriteTableItemResult(string text) {
            m_xhtml.WriteStartElement("td");
            if (text == null) {
                m_xhtml.WriteAttributeString("class", "ok");
                m_xhtml.WriteString("Ok");
            } else {
                m_xhtml.WriteAttributeString("class", "err");
                m_xhtml.WriteString(text);
            }
            m_xhtml.WriteEndElement(); // td
        }
    }
}
