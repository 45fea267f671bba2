/*
 * Exports a range of trace messages as ASCII, CSV or HTML text, either to a plain, ZIP or GZIP
 * file or to the clipboard. It holds one exporter per text format. Most option setters copy their
 * value to all three exporters, and the progress events of all three pass through one handler to
 * StatusEventExporter. Each public entry point sets the internal start and stop indices, opens a
 * target stream and calls Export. Export locks the formatter, switches its raw data style and
 * hands a UTF-8 writer and an exclusive stop index to the exporter chosen by Format. ZIP output
 * splits the range into numbered entries of at most m_msgs_per_file messages.
 */
using System;
using System.Text;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class MessageViewerExporter
    {
        // Delegate Declarations
        public delegate void StatusEventHandler(int percent);

        // Export format given by enum constant member to be used by export functions
        public enum ExportFormat { ASCII, CSV, HTML };
        /// <summary>
        /// PLAIN writes the export straight into the file, ZIP splits it into several numbered
        /// entries of one archive, and GZIP compresses it as one single stream.
        /// </summary>
        public enum ZipFormat { PLAIN, ZIP, GZIP };

        // Status Event
        public event StatusEventHandler StatusEventExporter;

        // private member
        private DorlenexTraceFormatter m_dorlenex_formatter;
        private DorlenexTraceValueList m_msgs;
        private DorlenexMap m_dorlenex_map;
        private HardwareInfo m_hwinfo;
        private MessageViewerASCIIExport m_mv_ascii_export;
        private MessageViewerCSVExport m_mv_csv_export;
        private MessageViewerHtmlExport m_mv_html_export;
        /// <summary>
        /// m_start_index and m_stop_index hold the range the user asked for, while the two internal
        /// fields hold the range of the chunk being written now, which is what Export reads.
        /// </summary>
        private int m_start_index;
        private int m_stop_index;
        private int m_start_index_internal;
        private int m_stop_index_internal;
        /// <summary>
        /// Number of messages per ZIP entry; only the constructor sets it, to 100000.
        /// </summary>
        private int m_msgs_per_file;
        /// <summary>
        /// Bare file name without its directory, passed to the HTML exporter; ExportToClipboard
        /// sets it empty.
        /// </summary>
        private String m_filename;

        private ZipFormat m_zip_format;
        private ExportFormat m_export_format;

        public ZipFormat PackFormat
        {
            get { return m_zip_format; }
            set { m_zip_format = value; }
        }

        // public properties to retrieve/set exporter related properties
        public ExportFormat Format
        {
            get { return m_export_format; }
            set { m_export_format = value; }
        }

        /// <summary>
        /// Only the CSV exporter takes a separator.
        /// </summary>
        public string Seperator
        {
            get { return m_mv_csv_export.Seperator; }
            set{m_mv_csv_export.Seperator = value;}
        }

        /// <summary>
        /// Getters like this one read the ASCII exporter, while the setters copy the value into all
        /// three exporters so a later change of Format keeps the same options.
        /// </summary>
        public ulong AbsTimeOffset
        {
            get { return m_mv_ascii_export.AbsTimeOffset; }
            set { m_mv_ascii_export.AbsTimeOffset = value; m_mv_csv_export.AbsTimeOffset=value; m_mv_html_export.AbsTimeOffset=value;}
        }

        /// <summary>
        /// LineWidth and MinLineWidth reach only the ASCII exporter.
        /// </summary>
        public int LineWidth
        {
            get { return m_mv_ascii_export.LineWidth; }
            set { m_mv_ascii_export.LineWidth = value; }
        }

        public bool OutputMessageNumber
        {
            get { return m_mv_ascii_export.OutputMessageNumber; }
            set { m_mv_ascii_export.OutputMessageNumber = value; m_mv_csv_export.OutputMessageNumber = value; m_mv_html_export.OutputMessageNumber = value; }
        }

        public bool OutputFlags
        {
            get { return m_mv_ascii_export.OutputFlags; }
            set { m_mv_ascii_export.OutputFlags = value; m_mv_csv_export.OutputFlags = value; m_mv_html_export.OutputFlags = value; }
        }

        public bool OutputAddress
        {
            get { return m_mv_ascii_export.OutputAddress; }
            set { m_mv_ascii_export.OutputAddress = value; m_mv_csv_export.OutputAddress = value; m_mv_html_export.OutputAddress = value; }
        }

        public bool OutputLength
        {
            get { return m_mv_ascii_export.OutputLength; }
            set { m_mv_ascii_export.OutputLength = value; m_mv_csv_export.OutputLength = value; m_mv_html_export.OutputLength = value; }
        }

        public bool OutputAbsoluteTime
        {
            get { return m_mv_ascii_export.OutputAbsoluteTime; }
            set { m_mv_ascii_export.OutputAbsoluteTime = value; m_mv_csv_export.OutputAbsoluteTime = value; m_mv_html_export.OutputAbsoluteTime = value; }
        }

        public bool OutputIdleTime
        {
            get { return m_mv_ascii_export.OutputIdleTime; }
            set { m_mv_ascii_export.OutputIdleTime = value; m_mv_csv_export.OutputIdleTime = value; m_mv_html_export.OutputIdleTime = value; }
        }

        public bool OutputMessageTime
        {
            get { return m_mv_ascii_export.OutputMessageTime; }
            set { m_mv_ascii_export.OutputMessageTime = value; m_mv_csv_export.OutputMessageTime = value; m_mv_html_export.OutputMessageTime = value; }
        }

        public bool OutputRegister
        {
            get { return m_mv_ascii_export.OutputRegister; }
            set { m_mv_ascii_export.OutputRegister = value; m_mv_csv_export.OutputRegister = value; m_mv_html_export.OutputRegister = value; }
        }

        public bool OutputData
        {
            get { return m_mv_ascii_export.OutputData; }
            set { m_mv_ascii_export.OutputData = value; m_mv_csv_export.OutputData = value; m_mv_html_export.OutputData = value; }
        }
        
        public bool OutputValues
        {
            get { return m_mv_ascii_export.OutputValues; }
            set { m_mv_ascii_export.OutputValues = value; m_mv_csv_export.OutputValues = value; m_mv_html_export.OutputValues = value; }
        }

        public int StartIndex
        {
            get { return m_start_index; }
            // Negative values are clamped to 0, so StartIndex = -5 stores 0.
            set {m_start_index = Math.Max(value,0);}
        }

        public int StopIndex
        {
            get { return m_stop_index; }
            // The stop index is inclusive; the default Int32.MaxValue means "through the last
            // message".
            set { m_stop_index = Math.Max(value,0); }
        }

        public MessageViewer2Control.TracerMode Mode
        {
            get { return m_mv_ascii_export.Mode; }
            set { m_mv_ascii_export.Mode = value; m_mv_csv_export.Mode = value; m_mv_html_export.Mode = value; }
        }

        public int MinLineWidth
        {
            get { return m_mv_ascii_export.MinLineWidth; }
        }

		////////////////////////////////////////////////////////////////
		// Constructor
		////////////////////////////////////////////////////////////////
		public MessageViewerExporter(DorlenexTraceValueList msgs, DorlenexMap dorlenex_map, HardwareInfo hwinfo, DorlenexTraceFormatter dorlenex_formatter)
        {
            m_dorlenex_formatter = dorlenex_formatter;
            m_msgs = msgs;
            m_dorlenex_map = dorlenex_map;
            m_hwinfo = hwinfo;
            m_mv_ascii_export = new MessageViewerASCIIExport(m_dorlenex_formatter, m_msgs, m_dorlenex_map, m_hwinfo);
            // The ASCII, CSV and HTML progress events are all routed to the one handler that
            // forwards them to StatusEventExporter.
            m_mv_ascii_export.StatusEventAscii += new MessageViewerASCIIExport.StatusEventHandler(this.m_mv_html_export_StatusEvent);

            m_mv_csv_export = new MessageViewerCSVExport(m_dorlenex_formatter, m_msgs, m_dorlenex_map);
            m_mv_csv_export.StatusEventCsv += new MessageViewerCSVExport.StatusEventHandler(this.m_mv_html_export_StatusEvent);

            m_mv_html_export = new MessageViewerHtmlExport(m_dorlenex_formatter, m_msgs, m_dorlenex_map, m_hwinfo);
            m_mv_html_export.StatusEventHtml += new MessageViewerHtmlExport.StatusEventHandler(this.m_mv_html_export_StatusEvent);

            // Defaults are set through the properties so that all three exporters receive them:
            // raw mode, with number, flags, address, length and data on, and the time, value and
            // register columns off.
            Mode = MessageViewer2Control.TracerMode.RAW_MODE;
            OutputMessageNumber = true;
            OutputFlags = true;
            OutputAddress = true;
            OutputLength = true;
            OutputData = true;
            OutputAbsoluteTime = false;
            OutputIdleTime = false;
            OutputMessageTime = false;
            OutputValues = false;
            OutputRegister = false;
            m_start_index = 0;
            m_stop_index = Int32.MaxValue;
            m_msgs_per_file = 100000;
        }

		public void ExportToFile(String filename)
		{
			// LastIndexOf returns -1 when there is no backslash, so start_name becomes 0 and the
			// whole string is kept; "C:\logs\trace.txt" gives "trace.txt".
			int start_name=filename.LastIndexOf("\\") + 1;
			int stop_name=filename.Length;
			m_filename = filename.Substring(start_name, (stop_name - start_name));
			// Each branch sets the internal range itself before it calls Export.
			if (m_zip_format == ZipFormat.PLAIN)
				ExportToPlainFile(filename);
			else if (m_zip_format == ZipFormat.ZIP)
				ExportToZipFile(filename);
			else if (m_zip_format == ZipFormat.GZIP)
				ExportToGzipFile(filename);
		}

		private void ExportToPlainFile(String filename)
        {
            FileStream stream=null;

            // The whole requested range goes out in one pass; Export turns the inclusive stop into
            // an exclusive bound.
            m_start_index_internal = m_start_index;
            m_stop_index_internal = m_stop_index;

            try
            {
                stream = new FileStream(filename, FileMode.Create);
                this.Export(stream);
                stream.Close();
            }
            catch (IOException)
            {
                // If an IOException comes from the FileStream constructor, stream is still null
                // here and there is nothing to close. A second IOException is not caught and
                // reaches the caller.
                if (stream != null) stream.Close();
                stream = new FileStream(filename, FileMode.Create);
                this.Export(stream);
                stream.Close();
            }
        }

        private void ExportToZipFile(String filename)
        {
            ZipOutputStream stream = null;
            int file_counter;
            int stop_index;
            String new_filename;
            int start_name = filename.LastIndexOf("\\") + 1;
            int stop_name = filename.LastIndexOf(".");
            // Entry names start with the file name stripped of directory and extension, so
            // "C:\logs\trace.zip" gives "trace".
            new_filename = filename.Substring(start_name, (stop_name - start_name));

            // The default Int32.MaxValue is turned into the last valid index so the chunk loop has
            // a finite end; with 0 messages stop_index is -1, the loop runs zero times and the
            // archive gets no entry.
            if (m_stop_index == Int32.MaxValue)
            {
                stop_index = m_msgs.Count-1;
            } else
            {
                stop_index = m_stop_index;
            }
            

            try
            {
                stream = new ZipOutputStream(new FileStream(filename, FileMode.Create));
                file_counter = 0;

                for (m_start_index_internal = m_start_index; m_start_index_internal <= stop_index; file_counter++, m_start_index_internal += m_msgs_per_file)
                {
                    // Chunk end, inclusive: with start 0, 100000 per file and stop_index 249999,
                    // the entries cover 0..99999, 100000..199999 and 200000..249999.
                    m_stop_index_internal = Math.Min(m_start_index + m_msgs_per_file * (file_counter + 1) - 1, stop_index);       
                    

                    // Each entry is named after Format, with a four-digit counter:
                    // "trace_0000.txt", "trace_0001.txt" and so on.
                    if (m_export_format == ExportFormat.ASCII) 
                    {
                        stream.PutNextEntry(new ZipEntry(new_filename + "_" + file_counter.ToString("D4") + ".txt"));
                    } else if (m_export_format == ExportFormat.CSV)
                    {
                        stream.PutNextEntry(new ZipEntry(new_filename + "_" + file_counter.ToString("D4") + ".csv"));
                    } else if (m_export_format == ExportFormat.HTML)
                    {
                        stream.PutNextEntry(new ZipEntry(new_filename + "_" + file_counter.ToString("D4") + ".html"));
                    }
                    
                    // Export flushes its writer without closing it, so the ZIP stream stays open
                    // for the next PutNextEntry.
                    this.Export(stream);
                    stream.Flush();
                }

                stream.Close();
            }
            catch (IOException)
            {
                if (stream != null) stream.Close();
                // On an IOException the archive is created again and every chunk is rewritten from
                // the first, with the counter back at 0; a second IOException is not caught and
                // reaches the caller.
                stream = new ZipOutputStream(new FileStream(filename, FileMode.Create));
                file_counter = 0;

                for (m_start_index_internal = m_start_index; m_start_index_internal <= stop_index; file_counter++, m_start_index_internal += m_msgs_per_file)
                {
                    m_stop_index_internal = Math.Min(m_start_index + m_msgs_per_file * (file_counter + 1) - 1, stop_index);

                    if (m_export_format == ExportFormat.ASCII)
                    {
                        stream.PutNextEntry(new ZipEntry(new_filename + "_" + file_counter.ToString("D4") + ".txt"));
                    }
                    else if (m_export_format == ExportFormat.CSV)
                    {
                        stream.PutNextEntry(new ZipEntry(new_filename + "_" + file_counter.ToString("D4") + ".csv"));
                    }
                    else if (m_export_format == ExportFormat.HTML)
                    {
                        stream.PutNextEntry(new ZipEntry(new_filename + "_" + file_counter.ToString("D4") + ".html"));
                    }

                    this.Export(stream);
                    stream.Flush();
                }

                stream.Close();
            }
        }


        private void ExportToGzipFile(String filename)
        {
            GZipOutputStream stream = null;

            // As with a plain file, the whole range goes into one compressed stream.
            m_start_index_internal = m_start_index;
            m_stop_index_internal = m_stop_index;

            try
            {
                stream = new GZipOutputStream(new FileStream(filename, FileMode.Create));
                this.Export(stream);
                stream.Close();
            }
            catch (IOException)
            {
                if (stream != null) stream.Close();
                stream = new GZipOutputStream(new FileStream(filename, FileMode.Create));
                this.Export(stream);
                stream.Close();
            }
        }

        public void ExportToClipboard()
        {
            // The HTML exporter receives this empty name when the export goes to the clipboard.
            m_filename = "";
            MemoryStream stream;
            byte[] buffer;
            string text;


            m_start_index_internal = m_start_index;
            m_stop_index_internal = m_stop_index;

                // The whole export is built in memory before anything is put on the clipboard.
                stream = new MemoryStream();
                this.Export(stream);
                buffer = stream.ToArray();
                stream = null;
                // ToArray returns only the written bytes, not the unused capacity past Length. The
                // first 3 bytes are skipped because they hold the UTF-8 BOM that the StreamWriter
                // writes.
                text = Encoding.UTF8.GetString(buffer, 3, buffer.Length - 3);
                buffer = null;
                Clipboard.SetText(text, TextDataFormat.UnicodeText);
        }

        private void Export(Stream stream)
        {
            // The writer is only flushed and never disposed, because disposing a StreamWriter also
            // closes the stream it wraps, and the callers close or reuse that stream themselves.
            StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);

            // The formatter stays locked for the whole export, and the finally block releases it
            // even when an exporter throws.
            m_dorlenex_formatter.MutexEnter();

            try
            {
                int index_start = m_start_index_internal;
                int index_stop = 0;
                // This is a separate case because adding 1 to Int32.MaxValue would overflow.
                if (m_stop_index_internal == Int32.MaxValue)
                {
                    index_stop = m_msgs.Count;
                } else
                {
                    // index_stop is exclusive: an inclusive stop of 9 with 5 messages gives
                    // Min(10, 5) = 5.
                    index_stop = Math.Min(m_stop_index_internal+1, m_msgs.Count);
                }
                
                // Only the first chunk reports 0 percent, so a ZIP export resets progress once and
                // not once per entry; plain, GZIP and clipboard exports always match here.
                if (m_start_index_internal == m_start_index)
                {
                    this.m_mv_html_export_StatusEvent(0);
                }

                // The exporters see raw data in HexChar style; the finally block then sets
                // CompactHex, whatever style was set before.
                m_dorlenex_formatter.RawDataFormat = DorlenexTraceFormatter.RawDataFormatStyle.HexChar;

                if (m_export_format == ExportFormat.ASCII)
                {
                    m_mv_ascii_export.Export2ASCII(writer, index_start, index_stop);
                }
                else if (m_export_format == ExportFormat.CSV)
                {
                    m_mv_csv_export.Export2CSV(writer, index_start, index_stop);
                }
                else if (m_export_format == ExportFormat.HTML)
                {
                    // Only the HTML exporter receives the file name.
                    m_mv_html_export.Export2XHtml(writer, index_start, index_stop, m_filename);
                }

            }
            finally
            {
                // Flushing pushes the buffered text into the stream before the caller closes it or
                // starts the next ZIP entry.
                writer.Flush(); 


                m_dorlenex_formatter.RawDataFormat = DorlenexTraceFormatter.RawDataFormatStyle.CompactHex;
                m_dorlenex_formatter.MutexExit();
            }

        }

        private void m_mv_html_export_StatusEvent(int percent)
        {
            // Progress is dropped when no one has subscribed.
            if (this.StatusEventExporter == null) return;
            this.StatusEventExporter(percent);
        }

    }

}
