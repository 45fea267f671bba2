/*
 * Exports a range of recorded I2C trace messages to a plain file, a gzip file, a zip archive split
 * into chunks, or the clipboard, leaving the text format to a derived class's WriteBackend. Each
 * public entry point first clears the cancel flag and snapshots the bounds of the parsed message
 * list, then drives WriteBackend. For WriteBackend's use, the protected members provide a virtual
 * index range, a progress report whose handler can cancel, and a check that throws if the list
 * changed meanwhile. A cancel or an exception deletes any partially written output file. List
 * counts and bounds are read under the list's mutex.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public abstract class TraceDataExportBase
    {
        #region Interface to inherited classes
        /// <summary>
        /// Called once per output file or once per zip entry, to write the messages from
        /// VirtualStartIndex through VirtualStopIndexSaturated to the given writer.
        /// </summary>
        protected abstract void WriteBackend(StreamWriter stream);
        #endregion // Interface to inherited classes

        #region Settings
        /// <summary>
        /// Defaults select the whole list, every output column, hex addresses not in 8-bit form,
        /// hex data, no time offset and RAW mode; int.MaxValue as the stop index is later clamped
        /// to the last element.
        /// </summary>
        protected TraceDataExportBase()
        {
            m_start_index = 0;
            m_stop_index = int.MaxValue;

            VirtualStartIndex = 0;
            VirtualStopIndex = int.MaxValue;
            m_msgs_per_file = 10000;

            OutputMessageNumber = true;
            OutputFlags = true;
            OutputAddress = true;
            OutputLength = true;
            OutputData = true;
            OutputAbsoluteTime = true;
            OutputIdleTime = true;
            OutputMessageTime = true;
            OutputUsedRegister = true;

            I2cAddressesAs8Bit = false;
            I2cAddressesAsHex = true;
            DataAsHex = true;
            AbsoluteTimeOffset = 0;
            AbsoluteTimeCompleteFormat = false;

            TracerMode = DataMode.RAW;
        }

        public virtual DorlenexTraceValueList DorlenexTraceValueList { get; set; }

        public DataMode TracerMode { get; set; }
        public enum DataMode
        {
            RAW,
            REGISTER,
            VALUE
        }
        /// <summary>
        /// Setting the user range also resets the virtual range, so outside zip chunking both
        /// ranges are equal.
        /// </summary>
        public int StartIndex
        {
            get
            {
                return m_start_index;
            }
            set
            {
                m_start_index = value;
                VirtualStartIndex = value;
            }
        }
        private int m_start_index;
        public int StopIndex
        {
            get
            {
                return m_stop_index;
            }
            set
            {
                m_stop_index = value;
                VirtualStopIndex = value;
            }
        }
        private int m_stop_index;
        /// <summary>
        /// Clamps StopIndex to the last list element under the mutex, e.g. int.MaxValue with 500
        /// messages gives 499; an empty list gives -1, so loops bounded by it run zero times.
        /// </summary>
        protected int StopIndexSaturated
        {
            get
            {
                DorlenexTraceValueList.MutexEnter();
                try
                {
                    return Math.Min(StopIndex, DorlenexTraceValueList.Count - 1);
                }
                finally
                {
                    DorlenexTraceValueList.MutexExit();
                }
            }
        }

        // in this classes, the values to check, when writing to text file or clipboard
        protected int VirtualStartIndex { get; set; }
        /// <summary>
        /// WriteWithZip narrows this range to one chunk per entry and restores it afterwards.
        /// </summary>
        protected int VirtualStopIndex { get; set; }
        protected int VirtualStopIndexSaturated
        {
            get
            {
                DorlenexTraceValueList.MutexEnter();
                try
                {
                    return Math.Min(VirtualStopIndex, DorlenexTraceValueList.Count - 1);
                }
                finally
                {
                    DorlenexTraceValueList.MutexExit();
                }
            }
        }

        /// <summary>
        /// Chunk size used only by WriteWithZip.
        /// </summary>
        private int m_msgs_per_file;
        public int MessagesPerFile { get { return m_msgs_per_file; } set { m_msgs_per_file = value; } }

        public bool OutputMessageNumber { get; set; }
        public bool OutputFlags { get; set; }
        public bool OutputAddress { get; set; }
        public bool OutputAbsoluteTime { get; set; }
        public bool OutputIdleTime { get; set; }
        public bool OutputMessageTime { get; set; }
        public bool OutputLength { get; set; }
        public bool OutputData { get; set; }
        public bool OutputUsedRegister { get; set; }

        public bool I2cAddressesAs8Bit { get; set; }
        public bool I2cAddressesAsHex { get; set; }
        public bool DataAsHex { get; set; }
        public UInt64 AbsoluteTimeOffset { get; set; }
        public bool AbsoluteTimeCompleteFormat { get; set; }
        #endregion // Settings

        #region Detect changed dorlenex_file
        private int m_check_for_unmodified_data_first_idx;
        private int m_check_for_unmodified_data_last_idx;
        /// <summary>
        /// Snapshots the first and last element index of the parsed message list under the mutex;
        /// every public write method except Write(StreamWriter) calls this before writing.
        /// </summary>
        private void InitCheckForUnmodifiedData()
        {
            TracerMessageList par_list = DorlenexTraceValueList.GetParsedTracerMessageList().GetTracerMessageList();
            DorlenexTraceValueList.MutexEnter();
            try
            {
                m_check_for_unmodified_data_first_idx = par_list.FirstElementIndex;
                m_check_for_unmodified_data_last_idx = par_list.LastElementIndex;
            }
            finally
            {
                DorlenexTraceValueList.MutexExit();
            }
        }
        /// <summary>
        /// Throws if either bound moved since the snapshot, e.g. first 0 and last 999 becoming 5
        /// and 1004; the file write methods then mark the export canceled and delete the partial
        /// file, and the clipboard is left unset.
        /// </summary>
        protected void CheckForUnmodifiedData()
        {
            bool list_modifed = false;

            TracerMessageList par_list = DorlenexTraceValueList.GetParsedTracerMessageList().GetTracerMessageList();
            if (par_list.FirstElementIndex != m_check_for_unmodified_data_first_idx || par_list.LastElementIndex != m_check_for_unmodified_data_last_idx)
            {
                list_modifed = true;
            }

            if (list_modifed)
            {
                throw new Exception("The exporting has been canceled, because one of the data list has been modified.");
            }
        }
        #endregion // Detect changed dorlenex_file

        #region Public write Methods
        /// <summary>
        /// Only resets progress timing; it does not take the modification snapshot, which the other
        /// public methods take before calling it.
        /// </summary>
        public void Write(StreamWriter stream)
        {
            InitStatusChanged();
            WriteBackend(stream);
        }
        public void Write(string filename)
        {
            m_canceled = false;
            InitCheckForUnmodifiedData();    
            try
            {
                using (var dump_file = new StreamWriter(filename))
                {
                    Write(dump_file);
                }
            }
            catch
            {
                // Marking the export canceled lets the finally block remove the incomplete file
                // before the exception propagates.
                m_canceled = true;
                throw;
            }
            finally
            {
                // Also true without an exception when a StatusChanged handler set Cancel, so a
                // canceled export leaves no file.
                if (m_canceled)
                {
                    try {File.Delete(filename);}
                    catch /* don't throw another exception */{}
                }
            }
        }

        public void WriteWithGzip(string filename)
        {
            m_canceled = false;
            InitCheckForUnmodifiedData();

            try
            {
                // Disposal runs innermost first, so the writer flushes into the compressor, which
                // finishes its output before the file closes.
                using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    using (var gz = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Compress))
                    {
                        using (var sw = new StreamWriter(gz))
                        {
                            Write(sw);
                        }
                    }
                }
            }
            catch
            {
                m_canceled = true;
                throw;
            }
            finally
            {
                if (m_canceled)
                {
                    try { File.Delete(filename); }
                    catch /* don't throw another exception */{ }
                }
            }
        }
        public void WriteWithZip(string filename, string entry_filename)
        {
            m_canceled = false;
            InitCheckForUnmodifiedData();
            // Progress timing starts once for the whole archive, because each entry calls
            // WriteBackend directly rather than through Write(StreamWriter).
            InitStatusChanged();

            ICSharpCode.SharpZipLib.Zip.ZipEntry zEntry;
            DateTime dtNow = DateTime.Now;

            try
            {
                using (var fs = new FileStream(filename, FileMode.Create, FileAccess.Write))
                {
                    using (var zs = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(fs))
                    {
                        zs.SetComment("Created with brabevex I2C Studio (https://www.brabevex.example/)");

                        using (var writer = new StreamWriter(zs))
                        {
                            // Splits the range into chunks of MessagesPerFile; e.g. StartIndex 0,
                            // 25000 messages and chunk size 10000 give entries starting at 0,
                            // 10000 and 20000 and stopping at 9999, 19999 and 24999.
                            for (int offset_start_idx = StartIndex; offset_start_idx <= StopIndexSaturated; offset_start_idx += m_msgs_per_file)
                            {
                                VirtualStartIndex = offset_start_idx;
                                VirtualStopIndex = Math.Min(offset_start_idx + m_msgs_per_file - 1, StopIndexSaturated);

                                // The entry name embeds the chunk bounds, e.g. trace.csv becomes
                                // trace_start=10000_stop=19999.csv.
                                zEntry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(
                                    string.Format("{0}_start={1}_stop={2}{3}",
                                    Path.GetFileNameWithoutExtension(entry_filename),
                                    VirtualStartIndex,
                                    VirtualStopIndexSaturated,
                                    Path.GetExtension(entry_filename)));
                                zEntry.DateTime = dtNow;

                                zs.PutNextEntry(zEntry);

                                WriteBackend(writer);
                                // Flushing before the next PutNextEntry keeps this chunk's
                                // buffered text in its own entry.
                                writer.Flush();

                                // Set by OnStatusChanged when a handler cancels, so no further
                                // entries are created.
                                if (m_canceled)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                m_canceled = true;
                throw;
            }
            finally
            {
                // The virtual range returns to the user range whether the export finished, was
                // canceled or failed.
                VirtualStartIndex = StartIndex;
                VirtualStopIndex = StopIndex;

                if (m_canceled)
                {
                   try { File.Delete(filename); }
                    catch /* don't throw another exception */{ }
                }
            }
        }
        private void WriteToClipboardThreadMain()
        {
            // Runs on the STA thread started by WriteToClipboard, because clipboard access needs a
            // single-threaded apartment.
            Clipboard.SetText(m_clipboard_data);
        }
        public void WriteToClipboard()
        {
            m_canceled = false;
            InitCheckForUnmodifiedData();

            // The whole export is built in memory first, so very large ranges can run out of
            // memory; that case is rethrown with a clearer message.
            using (var stream = new MemoryStream())
            {
                try
                {
                    using (var writer = new StreamWriter(stream))
                    {
                        Write(writer);
                        writer.Flush();
                        // Decoded as UTF-8, which matches the encoding of a StreamWriter created
                        // without one.
                        m_clipboard_data = Encoding.UTF8.GetString(stream.ToArray());
                    }
                }
                catch (System.OutOfMemoryException ome)
                {
                    throw new System.OutOfMemoryException("Failed to write the I2C messages to the clipboard. The maximum number of data bytes, which can be copied, has been exceeded.", ome);
                }
            }

            if (m_canceled)
            {
                return;
            }

            // Join blocks the caller until the text is on the clipboard, so this method stays
            // synchronous.
            Thread t = new Thread(WriteToClipboardThreadMain);
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Name = ToString();
            t.Start();
            t.Join();
        }
        private string m_clipboard_data;
        #endregion // Public write Methods

        #region Status events
        /// <summary>
        /// A handler reads Percent and ETA and sets Cancel to stop the export.
        /// </summary>
        public class StatusEventArgs : EventArgs
        {
            public int Percent;
            public TimeSpan ETA;
            public bool Cancel;
        }
        public event EventHandler<StatusEventArgs> StatusChanged;
        private DateTime m_start_time;
        protected void InitStatusChanged()
        {
            // The -1 makes the first report with a non-negative percent raise the event; after
            // that, events are limited to one per percent step or per second.
            m_percent_last_event = -1;
            m_time_next_event = DateTime.Now.AddSeconds(1);
            m_start_time = DateTime.Now;
        }
        /// <summary>
        /// progress is in percent, and total time is elapsed time times 100/progress; e.g. 30 s
        /// elapsed at 25 % gives 120 s total and 90 s remaining. Days and fractions of a second are
        /// dropped, and progress of zero or less returns TimeSpan.MaxValue.
        /// </summary>
        private TimeSpan CalculateEta(double progress)
        {
            if (progress <= 0.0)
            {
                return TimeSpan.MaxValue;
            }
            TimeSpan time = DateTime.Now.Subtract(m_start_time);
            TimeSpan duration = new TimeSpan(0, 0, (int)(time.TotalSeconds * 100.0 / progress));
            TimeSpan remaining_time = duration.Subtract(time);
            remaining_time = new TimeSpan(remaining_time.Hours, remaining_time.Minutes, remaining_time.Seconds);

            return remaining_time;
        }
        /// <returns>true, if the task is to continue</returns>
        protected bool OnStatusChanged(int current_index)
        {
            // Without subscribers the export cannot be canceled through this path.
            if (StatusChanged == null) // nobody takes care
            {
                return true;
            }

            // Progress spans the whole user range, not the current zip chunk; e.g. StartIndex 0,
            // StopIndexSaturated 199 and current_index 49 give 50 / 200 * 100 = 25.
            double percent = current_index - StartIndex + 1.0;
            percent /= StopIndexSaturated - StartIndex + 1.0;
            percent *= 100.0;

            // The event is skipped while the whole percent is unchanged and less than a second has
            // passed since the last one.
            if (((int)percent == m_percent_last_event) && (DateTime.Now < m_time_next_event))
            {
                return true;
            }

            var sea = new TraceDataExportBase.StatusEventArgs();
            sea.Percent = (int)percent;
            sea.ETA = CalculateEta(percent);
            sea.Cancel = false;
            StatusChanged(this, sea);
            m_percent_last_event = (int)percent;
            m_time_next_event = DateTime.Now.AddSeconds(1);

            // The flag survives after WriteBackend returns, so the write methods delete the file,
            // stop adding zip entries or skip the clipboard.
            if (sea.Cancel)
            {
                m_canceled = true;
            }

            return !sea.Cancel;
        }
        private int m_percent_last_event;
        private DateTime m_time_next_event;
        private bool m_canceled;
        #endregion // Status events
    }
}
