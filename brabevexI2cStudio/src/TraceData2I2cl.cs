/*
 * Saves a captured trace to a zip archive and loads it back. One binary entry holds a text header
 * followed by tagged records for bus messages, A/D sample blocks and testpin groups, and optional
 * entries hold SOAP-serialized map and configuration objects. Write and Read point the shared
 * m_stream at the current zip entry, and every small read or write helper works through it, so an
 * entry must be open before any helper runs. Both directions report progress through
 * ProgressChanged, and a handler that sets Cancel stops the work at the next check; a cancelled or
 * failed Write deletes the output file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;
using brabevex.I2cApi.DotNet;
using static brabevex.I2cApi.DotNet.DorlenexMap;

using System.IO;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Carries the data to be written, or receives the data from a read; the list properties are
    /// supplied by the caller, and reads append to them while holding a lock on each list.
    /// </summary>
    public class TraceData2I2cl
    {
        /// <summary>
        /// Name of the zip entry with the binary trace stream; Read recognises entries only by
        /// exact name, so changing it makes archives already written under this name unreadable.
        /// </summary>
        const string TRACE_LOG_NAME_1 = "tracelog.i2c";
        const string TRACE_LOG_NAME_DORLENEX_MAP = "dorlenex.xml";
        /// <summary>
        /// Prefix of configuration entries: the full name is this prefix, the dictionary key and
        /// ".xml", and Read strips the prefix and the last four characters to recover the key.
        /// </summary>
        const string TRACE_LOG_NAME_PREF_ADD_CONF = "config__";

        /// <summary>
        /// First line of the trace entry; ReadHeader rejects any entry whose first line differs
        /// from it in any character.
        /// </summary>
        const string TRACE_FORMAT_2_SIGNATURE = "BRABEVEX - I2C-STUDIO LOGFILE FORMAT 2";

        /// <summary>
        /// Stream that all helpers read from or write to: the zip stream, positioned inside the
        /// current entry, during Write and Read.
        /// </summary>
        private System.IO.Stream m_stream;
        /// <summary>
        /// Set by OnProgressChanged when a handler asks to cancel; Write clears it at the start,
        /// and Read clears it for the trace entry.
        /// </summary>
        private bool m_cancel;
        /// <summary>
        /// Size of the trace entry, used only as the denominator for read progress.
        /// </summary>
        private long m_read_file_size;
        /// <summary>
        /// Bytes of the trace entry consumed so far; only ReadByte and ReadArray advance it.
        /// </summary>
        private long m_read_file_position;
        /// <summary>
        /// Start of the current progress phase, reset whenever progress 0 is reported; CalculateEta
        /// measures elapsed time from here.
        /// </summary>
        private DateTime m_start_time;

        /// <summary>
        /// One-byte tags that begin each record in the trace stream; their numeric values are
        /// stored in the file, so reordering or inserting members changes how saved files are
        /// decoded.
        /// </summary>
        private enum FileElementType
        {
            FRAME_DATA_ACK = 0,
            FRAME_DATA_NACK,
            FRAME_DATA_NONE,
            FRAME_DATA_STOP,
            FRAME_DATA_START,
            FRAME_DATA_PROTOCOL_ERROR,
            FRAME_DATA_SMB_POWER_ON,
            FRAME_DATA_SMB_POWER_OFF,
            ADC_BLOCK,
            TP_LIST,
            FRAME_DATA_TRACER_RESTARTED
        }

        /// <summary>
        /// Board description written into the header; Write throws if it is null, and Read replaces
        /// it with a new instance built from the header.
        /// </summary>
        public HardwareInfo HardwareInfo { get; set; }
        public TracerMessageList TracerMessageList { get; set; }
        public AdcDataList AdcDataList { get; set; }
        public InputTestpinsMessageList TestpinDataList { get; set; }
        /// <summary>
        /// Read assigns a fresh SerializationData before scanning entries, so the property is empty
        /// rather than stale when the archive has no map entry.
        /// </summary>
        public SerializationData DorlenexMap { get; set; }
        /// <summary>
        /// Keyed by the configuration id carried in the entry name; on read, an entry overwrites
        /// any value already under its key.
        /// </summary>
        public Dictionary<string, ConfigurationStorage> AdditionalConfiguration { get; set; }


        #region Write

        public TraceData2I2cl()
        {
            AdditionalConfiguration = new Dictionary<string, ConfigurationStorage>();
        }

        /// <summary>
        /// Writes the text as ASCII followed by one newline byte, the terminator ReadString stops
        /// at; the text itself must not contain a newline, or the reader splits it into two
        /// strings.
        /// </summary>
        private void WriteString(string s)
        {
            byte[] s_buffer = System.Text.Encoding.ASCII.GetBytes(s);
            m_stream.Write(s_buffer, 0, s_buffer.Length);

            s_buffer = System.Text.Encoding.ASCII.GetBytes("\n");
            m_stream.Write(s_buffer, 0, s_buffer.Length);
        }

        /// <summary>
        /// Writes all 64 bits as eight bytes, least significant first; for example 0x0102 becomes
        /// 02 01 00 00 00 00 00 00.
        /// </summary>
        private void WriteUlong(ulong x)
        {
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff)); x >>= 8;
            m_stream.WriteByte((byte)(x & 0xff));
        }
        #endregion

        #region Read
        /// <summary>
        /// Reads one byte at a time until a newline, which is dropped. At end of stream it returns
        /// whatever was collected, possibly an empty string, instead of throwing. ASCII decoding
        /// turns bytes above 127 into '?'.
        /// </summary>
        private string ReadString()
        {
            char[] c;
            byte[] buffer;
            StringBuilder sb = new StringBuilder();

            buffer = new byte[1];
            while (true)
            {
                if (!ReadArray(buffer)) break;          // Read error

                c = System.Text.Encoding.ASCII.GetChars(buffer);
                if (c[0] == '\n') break;               // newline reached

                sb.Append(c);
            }

            return sb.ToString();
        }


        /// <summary>
        /// Unlike ReadArray, end of stream throws here; ReadParser relies on that exception to
        /// detect the end of the trace records.
        /// </summary>
        private byte ReadByte()
        {
            int ch = m_stream.ReadByte();
            if (ch == -1) throw new Exception("Cannot read a byte value from the file.");
            m_read_file_position += 1;
            return (byte)ch;
        }

        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than requested. Returns false if the
        /// stream ends before the buffer is full, leaving it partly filled; a zero-length buffer
        /// succeeds without reading.
        /// </summary>
        private bool ReadArray(byte[] data)
        {
            int size = data.Length;
            int offset = 0;
            while (size > 0)
            {
                int read_ret = m_stream.Read(data, offset, size);
                if (read_ret <= 0) return false;
                offset += read_ret;
                size -= read_ret;
                m_read_file_position += read_ret;
            }
            return true;
        }

        /// <summary>
        /// Inverse of WriteUlong: byte 0 is least significant, so the bytes 02 01 00 00 00 00 00 00
        /// give 0x0102.
        /// </summary>
        private ulong ReadUlong()
        {
            byte[] buffer = new byte[8];
            if (!ReadArray(buffer)) throw new Exception("Cannot read a ulong value from the file.");

            return (((((((ulong)buffer[7] << 8 | buffer[6]) << 8 | buffer[5]) << 8 | buffer[4]) << 8 | buffer[3]) << 8 | buffer[2]) << 8 | buffer[1]) << 8 | buffer[0];
        }
        #endregion

        #region File header
        /// <summary>
        /// Layout is four text lines (signature, program version, save time, board type name)
        /// followed by five 8-byte values; ReadHeader consumes them in exactly this order.
        /// </summary>
        private void WriteHeader()
        {
            WriteString(TRACE_FORMAT_2_SIGNATURE);
            WriteString(I2cStudioVersionInfo.VersionLong);
            WriteString(System.DateTime.Now.ToString("dd.MM.yyyy   HH:mm:ss"));
            WriteString(HardwareInfo.BoardType.ToString());
            WriteUlong(HardwareInfo.SerialNumber);
            WriteUlong(HardwareInfo.TimestampTimebase);
            WriteUlong(HardwareInfo.AdcVcc);
            // The flag takes a full 8-byte field holding 1 or 0.
            if(HardwareInfo.Adc) WriteUlong(1); else WriteUlong(0);
            WriteUlong(HardwareInfo.TestpinsIn);
        }

        /// <summary>
        /// Checks the signature and board type, then reads the numeric fields, narrowing each
        /// 8-byte value to the width of its property so only the low bytes survive. HardwareInfo is
        /// replaced only after the whole header has been parsed.
        /// </summary>
        private void ReadHeader()
        {
            string str = ReadString();
            if (str != TRACE_FORMAT_2_SIGNATURE)
            {
                // funktioniert nur fuer format 2 !!!
                throw new System.Exception("This file does not use the I2CL format. Maybe it is using a newer version of the format or the file is corrupt.");
            }

            HardwareInfo hardware_info = new HardwareInfo();

            // Version and date are read only to move the stream past them; their values are
            // discarded.
            ReadString();           // software version
            ReadString();           // date

            str = ReadString();     // board type
            BoardType board_type;
            // TryParse also accepts numeric strings, so IsDefined additionally rejects a number
            // that matches no member.
            if (Enum.TryParse(str, out board_type) && Enum.IsDefined(typeof(BoardType), board_type))
                hardware_info.BoardType = board_type;
            else
                throw new System.Exception("This file has been created using an unknown type of I2C interface.");

            hardware_info.SerialNumber = (UInt16)ReadUlong();
            hardware_info.TimestampTimebase = (UInt32)ReadUlong();
            hardware_info.AdcVcc = (UInt16)ReadUlong();
            if (ReadUlong() == 1) hardware_info.Adc = true; else hardware_info.Adc = false;
            hardware_info.TestpinsIn = (byte)ReadUlong();

            HardwareInfo = hardware_info;
        }
        #endregion

        #region TracerMessageList
        /// <summary>
        /// Record layout is the tag byte, then for frame data one data byte, then the 8-byte
        /// timestamp. For frame data the tag comes from the confirmation, so ACK, NACK and NONE
        /// share one message type but get different tags.
        /// </summary>
        private void WriteTracerMessage(TracerMessage msg)
        {
            switch (msg.type)
            {
                case TracerMessageType.MSG_FRAME_START:
                    m_stream.WriteByte((byte)FileElementType.FRAME_DATA_START);
                    break;
                case TracerMessageType.MSG_FRAME_STOP:
                    m_stream.WriteByte((byte)FileElementType.FRAME_DATA_STOP);
                    break;
                case TracerMessageType.MSG_FRAME_DATA:
                    switch (msg.data.confirmation)
                    {
                        case TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK:
                            m_stream.WriteByte((byte)FileElementType.FRAME_DATA_ACK);
                            break;
                        case TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK:
                            m_stream.WriteByte((byte)FileElementType.FRAME_DATA_NACK);
                            break;
                        case TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE:
                            m_stream.WriteByte((byte)FileElementType.FRAME_DATA_NONE);
                            break;
                    }
                    m_stream.WriteByte(msg.data.data);
                    break;
                case TracerMessageType.MSG_I2C_PROTOCOL_ERROR:
                    m_stream.WriteByte((byte)FileElementType.FRAME_DATA_PROTOCOL_ERROR);
                    break;
                case TracerMessageType.MSG_SMB_POWER_ON:
                    m_stream.WriteByte((byte)FileElementType.FRAME_DATA_SMB_POWER_ON);
                    break;
                case TracerMessageType.MSG_SMB_POWER_OFF:
                    m_stream.WriteByte((byte)FileElementType.FRAME_DATA_SMB_POWER_OFF);
                    break;
                case TracerMessageType.MSG_TRACER_RESTARTED:
                    m_stream.WriteByte((byte)FileElementType.FRAME_DATA_TRACER_RESTARTED);
                    break;
            }
            WriteUlong(msg.timestamp);
        }

        /// <summary>
        /// Reverses WriteTracerMessage for a tag ReadParser has already consumed: a data tag is
        /// followed by its data byte, and every tag by a timestamp.
        /// </summary>
        private void ReadTracerMessage(FileElementType type)
        {
            TracerMessage msg = new TracerMessage();

            switch (type)
            {
                case FileElementType.FRAME_DATA_ACK:
                    msg.type = TracerMessageType.MSG_FRAME_DATA;
                    msg.data.data = ReadByte();
                    msg.data.confirmation = TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK;
                    break;
                case FileElementType.FRAME_DATA_NACK:
                    msg.type = TracerMessageType.MSG_FRAME_DATA;
                    msg.data.data = ReadByte();
                    msg.data.confirmation = TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK;
                    break;
                case FileElementType.FRAME_DATA_NONE:
                    msg.type = TracerMessageType.MSG_FRAME_DATA;
                    msg.data.data = ReadByte();
                    msg.data.confirmation = TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE;
                    break;
                case FileElementType.FRAME_DATA_START:
                    msg.type = TracerMessageType.MSG_FRAME_START;
                    break;
                case FileElementType.FRAME_DATA_STOP:
                    msg.type = TracerMessageType.MSG_FRAME_STOP;
                    break;
                case FileElementType.FRAME_DATA_PROTOCOL_ERROR:
                    msg.type = TracerMessageType.MSG_I2C_PROTOCOL_ERROR;
                    break;
                case FileElementType.FRAME_DATA_SMB_POWER_OFF:
                    msg.type = TracerMessageType.MSG_SMB_POWER_OFF;
                    break;
                case FileElementType.FRAME_DATA_SMB_POWER_ON:
                    msg.type = TracerMessageType.MSG_SMB_POWER_ON;
                    break;
                case FileElementType.FRAME_DATA_TRACER_RESTARTED:
                    msg.type = TracerMessageType.MSG_TRACER_RESTARTED;
                    break;
                default:
                    throw new Exception("The file contains an invalid FileElementType.");
            }
            msg.timestamp = ReadUlong();

            // The record is consumed even when no list is set, so the stream stays aligned on the
            // next tag.
            if (TracerMessageList != null)
            {
                lock (TracerMessageList)
                {
                    TracerMessageList.Add(msg);
                }
            }
        }

        /// <summary>
        /// Writes the range from FirstElementIndex to LastElementIndex as read once under the lock;
        /// messages added later, beyond that range, are not saved.
        /// </summary>
        private void WriteTracerMessageList()
        {
            int first_idx, last_idx, i;

            if (TracerMessageList == null) return;
            if (m_cancel) return;


            OnProgressChanged("Trace Data", 0);

            lock (TracerMessageList)
            {
                first_idx = TracerMessageList.FirstElementIndex;
                last_idx = TracerMessageList.LastElementIndex;
                if (TracerMessageList.Count == 0)
                {
                    OnProgressChanged("Trace Data", 100);
                    return;
                }
            }

            // The lock is taken per chunk, not for the whole list, so other code locking the list
            // can run between chunks. A chunk ends where i mod 10000 is 9999: starting at 0, the
            // first chunk writes 0 to 9998, and the next starts at 9999 because a do body always
            // runs once.
            i = first_idx;
            while (i <= last_idx)
            {
                lock (TracerMessageList)
                {
                    do
                    {
                        WriteTracerMessage(TracerMessageList[i]);
                        i++;
                    } while (i <= last_idx && (i % 10000) != 9999);
                }

                // Progress and cancellation are handled only between chunks; returning on cancel
                // leaves a partial entry, which Write then deletes along with the file.
                OnProgressChanged("Trace Data", first_idx, last_idx, i);
                if (m_cancel) return;
            }
            OnProgressChanged("Trace Data", 100);
        }
        #endregion

        #region AdcDataList
        /// <summary>
        /// Block layout is the tag, sampling rate, pretrigger, start and stop timestamps, maximum
        /// sample and sample count, then the SDA bytes followed by the SCL bytes.
        /// </summary>
        private void WriteAdcData(AdcData data)
        {
            m_stream.WriteByte((byte)FileElementType.ADC_BLOCK);
            WriteUlong(data.sampling_rate);
            WriteUlong(data.pretrigger);
            WriteUlong(data.timestamp_start);
            WriteUlong(data.timestamp_stop);
            WriteUlong(data.data_max);
            WriteUlong((ulong)data.data_sda.Count);

            byte[] adc_data_buffer = data.data_sda.ByteArray;
            m_stream.Write(adc_data_buffer, 0, adc_data_buffer.Length);

            adc_data_buffer = data.data_scl.ByteArray;
            m_stream.Write(adc_data_buffer, 0, adc_data_buffer.Length);
        }

        /// <summary>
        /// Reads a block whose tag was already consumed. The stored count is used as the byte
        /// length of each of the two channel buffers, and a short read of either buffer throws.
        /// </summary>
        private void ReadAdcData()
        {
            AdcData adc_data = new AdcData();

            adc_data.sampling_rate = (uint)ReadUlong();
            adc_data.pretrigger = (ushort)ReadUlong();
            adc_data.timestamp_start = ReadUlong();
            adc_data.timestamp_stop = ReadUlong();
            ReadUlong();            // largest sample, taken from the samples

            Int32 adc_data_length = (int)ReadUlong();
            byte[] buffer = new byte[adc_data_length]; if (!ReadArray(buffer)) throw new Exception("A/D data contains an error."); adc_data.data_sda.ByteArray = buffer;
            buffer = new byte[adc_data_length]; if (!ReadArray(buffer)) throw new Exception("A/D data contains an error."); adc_data.data_scl.ByteArray = buffer;

            if (AdcDataList != null)
            {
                lock (AdcDataList)
                {
                    AdcDataList.Add(adc_data);
                }
            }
        }

        /// <summary>
        /// Unlike the trace messages, the lock is held for the whole list, and progress is reported
        /// after every block; returning on cancel releases the lock.
        /// </summary>
        private void WriteAdcDataList()
        {
            if (AdcDataList == null) return;
            if (m_cancel) return;


            OnProgressChanged("A/D Data", 0);

            lock (AdcDataList)
            {
                for (int i = 0; i < AdcDataList.Count; i++)
                {
                    WriteAdcData((AdcData)AdcDataList[i]);

                    OnProgressChanged("A/D Data", 0, AdcDataList.Count - 1, i);
                    if (m_cancel) return;
                }
            }

            OnProgressChanged("A/D Data", 100);
        }
        #endregion

        #region Testpins
        /// <summary>
        /// Each group becomes a TP_LIST tag and an 8-byte count, then nine bytes per change: the
        /// status byte and its 8-byte timestamp. Progress is reported every 1000 groups, while
        /// cancel is checked after every group.
        /// </summary>
        private void WriteTestpinList()
        {
            if (TestpinDataList == null) return;
            if (m_cancel) return;

            OnProgressChanged("Input Testpins Data", 0);

            lock (TestpinDataList)
            {
                // one TP_LIST block a group of testpin changes (one receive of the board)
                for (int i = 0; i < TestpinDataList.Count; i++)
                {
                    System.Collections.ArrayList group = TestpinDataList[i];
                    m_stream.WriteByte((byte)FileElementType.TP_LIST);
                    WriteUlong((ulong)group.Count);
                    foreach (InputTestpinsMessage testpin_msg in group)
                    {
                        m_stream.WriteByte(testpin_msg.status);
                        WriteUlong(testpin_msg.timestamp);
                    }
                    if ((i % 1000) == 999) OnProgressChanged("Input Testpins Data", 0, TestpinDataList.Count - 1, i);
                    if (m_cancel) return;
                }
            }
            OnProgressChanged("Input Testpins Data", 100);
        }

        /// <summary>
        /// Reads one group whose tag was already consumed and appends it as a single list entry,
        /// which keeps the grouping from the write side; a count of zero yields an empty group.
        /// </summary>
        private void ReadTestpinList()
        {
            System.Collections.ArrayList group = new System.Collections.ArrayList();

            int len = (int)ReadUlong();

            for (int i = 0; i < len; i++)
            {
                InputTestpinsMessage testpin_msg = new InputTestpinsMessage();

                testpin_msg.status = ReadByte();
                testpin_msg.timestamp = ReadUlong();

                group.Add(testpin_msg);
            }

            if (TestpinDataList != null)
            {
                lock (TestpinDataList)
                {
                    TestpinDataList.Add(group);
                }
            }
        }
        #endregion
        
        #region irdmap.xml
        /// <summary>
        /// Writes nothing when the map is null; Write opens the map entry only when the map is set.
        /// The Simple assembly style records assembly names without version information.
        /// </summary>
        private void WriteDorlenexMap()
        {
            if (DorlenexMap == null) return;

            SoapFormatter formatter = new SoapFormatter();
            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            WriteEntryCopy(formatter, DorlenexMap);
        }

        /// <summary>
        /// Deserializes the remainder of the current entry through a copy, using the binder set
        /// here while type names are resolved; the cast throws if the entry holds another type.
        /// </summary>
        private void ReadDorlenexMap()
        {
            SoapFormatter deserializer = new SoapFormatter();
            deserializer.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            deserializer.Binder = new I2cStudioSerializationBinder();
            DorlenexMap = (SerializationData)deserializer.Deserialize(EntryCopy());
        }
        #endregion

        #region ADD CONFIG
        /// <summary>
        /// A null value writes nothing, so its entry, already opened by Write, stays empty.
        /// </summary>
        private void WriteConfigurationStorage(ConfigurationStorage config)
        {
            if (config == null) return;

            SoapFormatter formatter = new SoapFormatter();
            formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            WriteEntryCopy(formatter, config);
        }
        /// <summary>
        /// The rest of the current zip entry as a stream of its own: a deserializer may close the
        /// stream it reads (Mono's SoapFormatter does), which must not close the zip file.
        /// </summary>
        private Stream EntryCopy()
        {
            // Copies from the current position to the end of the entry; m_read_file_position is
            // not advanced by this.
            MemoryStream copy = new MemoryStream();
            m_stream.CopyTo(copy);
            copy.Position = 0;
            return copy;
        }

        /// <summary>
        /// Serializes into a copy first and writes that to the zip entry, so a formatter closing
        /// its stream cannot close the zip file.
        /// </summary>
        private void WriteEntryCopy(SoapFormatter formatter, object graph)
        {
            // The whole serialized graph is held in memory before a single write to the entry.
            MemoryStream copy = new MemoryStream();
            formatter.Serialize(copy, graph);
            byte[] data = copy.ToArray();
            m_stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Mirrors ReadDorlenexMap for one configuration entry; the cast throws if the entry holds
        /// another type.
        /// </summary>
        private ConfigurationStorage ReadConfigurationStorage()
        {
            SoapFormatter deserializer = new SoapFormatter();
            deserializer.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
            deserializer.Binder = new I2cStudioSerializationBinder();

            ConfigurationStorage ret = (ConfigurationStorage)deserializer.Deserialize(EntryCopy());
            return ret;
        }

        #endregion

        /// <summary>
        /// Entry order is the trace stream, then the map if set, then one entry per configuration
        /// in dictionary order. After an exception the cleanup runs and the exception is rethrown.
        /// Cleanup closes the zip stream before the file stream, so the archive is finished first,
        /// then deletes the file if the write was cancelled or failed. Errors during cleanup are
        /// ignored.
        /// </summary>
        public void Write(string filename)
        {
            FileStream fs = null;
            ZipOutputStream ss = null;
            bool error = false;

            // Checked before the file is created, so a missing HardwareInfo neither creates nor
            // truncates a file.
            if (HardwareInfo == null) throw new Exception("The property \"HardwareInfo\" must be set.");

            fs = new FileStream(filename, System.IO.FileMode.Create);
            try
            {
                ss = new ZipOutputStream(fs);
                ss.PutNextEntry(new ZipEntry(TRACE_LOG_NAME_1));
                m_stream = ss;
                m_cancel = false;

                WriteHeader();                       // File Header
                WriteTracerMessageList();            // Tracer Messages
                WriteAdcDataList();                  // AD data
                WriteTestpinList();                  // Testpin data

                if(DorlenexMap != null)
                {
                    ss.PutNextEntry(new ZipEntry(TRACE_LOG_NAME_DORLENEX_MAP ));
                    WriteDorlenexMap();                       // irdmap.xml
                }

                // Keys become part of entry names; Read strips the prefix and the four-character
                // suffix to recover each key.
                foreach (KeyValuePair<string, ConfigurationStorage> kvp in this.AdditionalConfiguration)
                {
                    ss.PutNextEntry(new ZipEntry(TRACE_LOG_NAME_PREF_ADD_CONF + kvp.Key +".xml"));
                    WriteConfigurationStorage(kvp.Value);
                }
            }
            catch
            {
                error = true;
                throw;
            }
            finally
            {
                try { if (ss != null) ss.Close(); }
                catch { }
                try { if (fs != null) fs.Close(); }
                catch { }
                try { if (m_cancel || error) System.IO.File.Delete(filename); }
                catch { }
            }
        }

        /// <summary>
        /// Reads tagged records until the stream ends or a handler cancels. Any exception while
        /// reading a tag byte counts as end of data and finishes with progress 100, but an
        /// exception inside a record propagates out of Read. Progress goes out after more than 4096
        /// new bytes: with the last report at 0 and a record ending at 4100, it reports and moves
        /// the mark to 4100.
        /// </summary>
        private void ReadParser ()
        {
            FileElementType type;
            long last_progress_update_position = 0;

            OnProgressChanged("", 0);

            do
            {
                try
                {
                    type = (FileElementType)ReadByte();
                }
                catch (System.Exception)
                {
                    OnProgressChanged("", 100);
                    return;
                }

                switch (type)
                {
                    case FileElementType.FRAME_DATA_ACK:
                    case FileElementType.FRAME_DATA_NACK:
                    case FileElementType.FRAME_DATA_NONE:
                    case FileElementType.FRAME_DATA_STOP:
                    case FileElementType.FRAME_DATA_START:
                    case FileElementType.FRAME_DATA_PROTOCOL_ERROR:
                    case FileElementType.FRAME_DATA_SMB_POWER_ON:
                    case FileElementType.FRAME_DATA_SMB_POWER_OFF:
                    case FileElementType.FRAME_DATA_TRACER_RESTARTED:
                        ReadTracerMessage(type);
                        break;
                    case FileElementType.ADC_BLOCK:
                        ReadAdcData();
                        break;
                    case FileElementType.TP_LIST:
                        ReadTestpinList();
                        break;
                }

                if ((m_read_file_position - last_progress_update_position) > 4096)
                {
                    OnProgressChanged("", 0, m_read_file_size, m_read_file_position);
                    last_progress_update_position = m_read_file_position;
                }
            } while(!m_cancel);

            // Reached only after a cancel, since a normal end returns through the catch. A
            // cancelled read therefore empties the caller's three lists, including any content
            // they had before the read.
            TracerMessageList.Clear();
            AdcDataList.Clear();
            TestpinDataList.Clear();
        }

        /// <summary>
        /// Reads entries in archive order and picks the handler by entry name; entries with other
        /// names are skipped. The trace entry resets the progress counters and the cancel flag
        /// before parsing. Exceptions propagate after both streams are closed, and properties
        /// filled so far keep their data.
        /// </summary>
        public void Read(string filename)
        {
            FileStream fs = null;
            ZipInputStream ss = null;

            DorlenexMap = new SerializationData();

            fs = new FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            try
            {
                ss = new ZipInputStream(fs);
                m_stream = ss;
                
                ZipEntry entry;

                while (true)
                {
                    entry = ss.GetNextEntry();
                    if (entry == null) break;


                    if (entry.Name == TRACE_LOG_NAME_1)
                    {
                        m_read_file_size = entry.Size;
                        m_read_file_position = 0;
                        m_cancel = false;

                        ReadHeader();
                        ReadParser();
                    }
                    else if (entry.Name == TRACE_LOG_NAME_DORLENEX_MAP)
                    {
                        ReadDorlenexMap();
                    }
                    else if (entry.Name.StartsWith(TRACE_LOG_NAME_PREF_ADD_CONF))
                    {
                        // The id lies between the prefix and the four-character ".xml" suffix; for
                        // example "config__scope.xml" has 17 characters, so Substring(8, 5) gives
                        // "scope".
                        string cfg_format_id = entry.Name.Substring(TRACE_LOG_NAME_PREF_ADD_CONF.Length, (entry.Name.Length - TRACE_LOG_NAME_PREF_ADD_CONF.Length) - 4);
                        AdditionalConfiguration[cfg_format_id] = ReadConfigurationStorage();
                    }
                }
            }
            finally
            {
                try{if(ss != null) ss.Close();}catch{}
                try{if(fs != null) fs.Close();}catch{}
            }
        }

        /// <summary>
        /// At zero progress it restarts the timer and returns MaxValue, so every phase that starts
        /// at 0 gets its own estimate. Otherwise total time is elapsed × 100 / progress and the ETA
        /// is total minus elapsed: 10 s elapsed at 25 % gives 40 s total and 30 s remaining.
        /// </summary>
        private TimeSpan CalculateEta(double progress)
        {
            if (progress == 0)
            {
                m_start_time = DateTime.Now;
                return TimeSpan.MaxValue;
            }

            TimeSpan timeElapsed = DateTime.Now.Subtract(m_start_time);
            TimeSpan timeCompletion = new TimeSpan(0, 0, (int)(timeElapsed.TotalSeconds * 100 / progress));
            TimeSpan eta = timeCompletion.Subtract(timeElapsed);
            // Rebuilding from hours, minutes and seconds drops fractions of a second and any whole
            // days.
            eta = new TimeSpan(eta.Hours, eta.Minutes, eta.Seconds);
            return eta;
        }

        /// <summary>
        /// Event payload; a handler sets Cancel to true to stop the current Write or Read at its
        /// next check.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            public string DataType;
            public int Progress;
            public TimeSpan ETA;
            public bool Cancel;
        }

        public event EventHandler<ProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Converts an inclusive index range to a percentage, (current − start + 1) / (stop − start
        /// + 1) × 100; start 0, stop 9 and current 4 give 50. Equal bounds report 100.
        /// </summary>
        private void OnProgressChanged(string data_type, long start_idx, long stop_idx, long current_idx)
        {
            double progress;
            if (start_idx != stop_idx)
            {
                progress = ((double)current_idx - (double)start_idx + 1) / ((double)stop_idx - (double)start_idx + 1) * 100;
            }
            else
            {
                progress = 100;
            }
            OnProgressChanged(data_type, progress);
        }
        /// <summary>
        /// Without subscribers it returns at once, so no ETA is computed and m_start_time is not
        /// reset. The handler runs synchronously on the calling thread. Cancel is copied to
        /// m_cancel only when true, so a later call never clears a cancel that was already
        /// requested.
        /// </summary>
        private void OnProgressChanged(string data_type, double progress)
        {
            if (ProgressChanged == null) return;

            ProgressEventArgs args = new ProgressEventArgs();
            args.Cancel = false;
            args.DataType = data_type;
            args.ETA = CalculateEta(progress);
            args.Progress = (int)progress;

            ProgressChanged(this, args);

            if (args.Cancel) m_cancel = true;
        }

    }
}
