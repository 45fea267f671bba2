using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Globalization;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {
    /// <summary>
    /// Low-level file manipulation
    /// </summary>
    public class FileServices {

        /// <summary>
        /// Character offsets within a trimmed Intel HEX line: ':' at 0, byte count at 1, 16-bit
        /// address at 3, record type at 7 and data from 9. Every byte takes two hex digits.
        /// </summary>
        private const int IHEX_NDB_OFFSET = 1;
        private const int IHEX_ADDR_OFFSET = 3;
        private const int IHEX_RCD_OFFSET = 7;
        private const int IHEX_DATA_OFFSET = 9;

        /// <summary>
        /// These fields hold the last handles opened through this object. Close releases whichever
        /// are set, and both readers reuse m_stream_reader when one is already open.
        /// </summary>
        private FileInfo m_file_info;
        private FileStream m_file_stream = null;
        private StreamReader m_stream_reader = null;
        private StreamWriter m_stream_writer = null;

        /// <summary>
        /// TRIM_CHARS separates items within a line. COMMENT_CHARS ends the data on a line at the
        /// first item that contains any of them.
        /// </summary>
        private readonly char[] TRIM_CHARS = { ' ', '\t', ',' };
        private readonly char[] COMMENT_CHARS = { '/', ';', '#' };

        /// <summary>
        /// Initializes a new instance of the FileServices class on the specified path.
        /// </summary>
        /// <param name="file_name">A string representing the path referring to a file to read from.</param>
        /// <exception cref="ArgumentNullException">Thrown when file name is null.</exception>
        /// <exception cref="ArgumentException">Thown when file name is an empty string ("").-or-file name contains one or more of the invalid characters defined in the System.IO.Path.InvalidPathChars array.-or-file name refers to a non-file device, such as “con:”, “com1:”, “lpt1:”, etc. in an NTFS environment.</exception>
        /// <exception cref="PathTooLongException">Thrown when file name exceeds the system-defined maximum length. For example, for file-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.</exception>
        /// <exception cref="NotSupportedException">Thrown when file name contains a colon (:) in the middle of the string.</exception>
        /// <exception cref="SecurityException">Thrown when the caller does not have .NET Code Access Security (CAS) FileIOPermission access to create a System.IO.FileInfo object from file name. For security reasons, the file name or path is not disclosed.</exception>
        public FileServices(string file_name) {
            this.m_file_info = new FileInfo(file_name);
        }

        /// <summary>
        /// Gets an instance of the parent directory.
        /// </summary>
        /// <returns> A System.IO.DirectoryInfo object representing the parent directory of this file.</returns>
        public DirectoryInfo Directory {

            get {
                return this.m_file_info.Directory;
            }
        }

        /// <summary>
        /// Gets a string representing the directory's full path.
        /// </summary>
        /// <returns>The fully qualified path.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        public string DirectoryName {

            get {
                return this.m_file_info.DirectoryName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether a file exists.
        /// </summary>
        /// <returns>true if the file exists; otherwise, false.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        public bool Exists {

            get {
                return this.m_file_info.Exists;
            }
        }

        /// <summary>
        /// Gets the string representing the extension part of the file.
        /// </summary>
        /// <returns>A string containing the FileSystemInfo extension.</returns>
        public string Extension {

            get {
                return this.m_file_info.Extension;
            }

        }

        /// <summary>
        /// Gets the full path of the directory or file.
        /// </summary>
        /// <returns>A string containing the full path.</returns>
        /// <exception cref="ArgumentNullException">Thrown when file name is null.</exception>
        /// <exception cref="ArgumentException">Thrown when file name is an empty string ("").-or-file name contains one or more of the invalid characters defined in System.IO.Path.GetInvalidPathChars.-or-file name refers to a non-file device, such as “con:” or “com1:” in an NTFS environment.</exception>
        /// <exception cref="PathTooLongException">Thrown when path length exceeds the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters.</exception>
        /// <exception cref="NotSupportedException">Thrown when file name contains a colon (:) in the middle of the string.</exception>
        public string FullName {

            get {
                return this.m_file_info.FullName;
            }
        }

        /// <summary>
        /// Gets the size, in bytes, of the current file.
        /// </summary>
        /// <returns>The size of the current file in bytes.</returns>
        public long Length {

            get {
                return this.m_file_info.Length;
            }
        }

        /// <summary>
        /// Interprets data from a formatted file. The file should contain numeric data
        /// (dec or hex, depending on 'number_style') separated by any combination of
        /// spaces, tabs, commas or CR/LF.
        /// The reading of data is terminated by EOF.
        /// </summary>
        /// <param name="number_style">Used with numbers in text format</param>
        /// <returns>Array of bytes</returns>
        /// <exception cref="System.FormatException">A problem occurs while reading (a character does not match the number base)</exception>
        /// <exception cref="System.OverflowException">A number read is too big to be represented by a byte</exception>
        /// 
        private ArrayListByte ReadFormattedData(NumberStyles number_style) {
            // Line is 1-based and counts every line read, blank and comment lines included, so the
            // reported number matches the file.
            uint line = 0;
            string s = string.Empty;
            ArrayListByte temp;
            ArrayListByte values = new ArrayListByte();

            // An existing reader is reused, so reading continues from its current position. After
            // Close, a fresh reader starts at the beginning of the file.
            if (this.m_stream_reader == null) {
                this.m_stream_reader = this.OpenText();
            }

            try {

                while ((s = this.m_stream_reader.ReadLine()) != null) {

                    line++;

                    // Blank and comment lines return null and add nothing.
                    temp = ParseHexDataRecord(s, number_style);

                    if (temp != null) {

                        for (int i = 0; i < temp.Count; i++) {
                            values.Add(temp[i]);
                        }
                    }
                }
            }

            catch (FormatException fex) {
                // Rethrow with the line number and raw text so the message points at the offending
                // line. The original is kept as the inner exception.
                throw new FormatException(string.Format("{0}\nLine {1}: {2}", fex.Message, line, s), fex);
            }

            catch (OverflowException oex) {
                throw new OverflowException(string.Format("{0}\nLine {1}: {2}", oex.Message, line, s), oex);
            }

            return values;
        }


        /// <summary>
        /// Interprets data from a formatted file. This assumes that any data lines should conform
        /// to the Intel hex format.
        /// </summary>
        /// <returns>Generic List of data segments.</returns>
        /// <exception cref="System.FormatException">A problem occurs while reading (a character does not match the number base)</exception>
        /// <exception cref="System.OverflowException">A number read is too big to be represented by a byte</exception>
        /// 
        private List<IntelHexRecord> ReadFormattedData() {
            uint line = 0;
            string tmp = string.Empty;
            List<IntelHexRecord> ihrv = new List<IntelHexRecord>();

            if (this.m_stream_reader == null) {
                this.m_stream_reader = this.OpenText();
            }

            try {
                while ((tmp = this.m_stream_reader.ReadLine()) != null) {
                    line++;
                    IntelHexRecord ihr = ParseHexDataRecord(tmp);
                    ihrv.Add(ihr);
                    // The END_OF_FILE record is added to the list and then ends reading. Lines
                    // after it are neither read nor checked.
                    if (ihr.RecordType == EIntelRecType.END_OF_FILE) {
                        break;
                    }
                }
            }

            catch (FormatException fex) {
                throw new FormatException(string.Format("{0}\nLine {1}: {2}", fex.Message, line, tmp));
            }

            catch (OverflowException oex) {
                throw new OverflowException(string.Format("{0}\nLine {1}: {2}", oex.Message, line, tmp));
            }

            return ihrv;
        }


        /// <summary>
        /// Parse hexadecimal data. Items may be separated by any combination of tabs, spaces
        /// and commas. Lines may begin with '/*', '//', ';' or '#', which are ignored as comments.
        /// </summary>
        /// <param name="s">Assumed string containing interesting data</param>
        /// <param name="number_style">Used with numbers in text format</param>
        /// <returns></returns>
        /// <exception cref="System.FormatException">Input is unsatisfactory</exception>
        /// <exception cref="System.OverflowException">Number is too big</exception>
        /// 
        private ArrayListByte ParseHexDataRecord(string s, NumberStyles number_style) {
            string temp;
            ArrayListByte values = null;

            // Only the trimmed copy is used to classify the line. The split below works on the
            // original line.
            temp = s.Trim();

            if (temp.Length >= 2) {
                temp = temp.Substring(0, 2);

                // A line starting with ':' is an Intel HEX record. Plain decimal or hex input
                // rejects it rather than misreading it.
                if (temp[0] == ':') {
                    throw new System.FormatException("Invalid data format (Intel Hex)");
                }
                else if ((temp == "/*") || (temp == "//") || (temp.IndexOf(';') >= 0) || (temp.IndexOf('#') >= 0)) {
                    // ignore the comment
                }
                else {
                    // Consecutive separators give empty items, which are skipped below.
                    string[] items = s.Split(TRIM_CHARS);
                    values = new ArrayListByte();

                    foreach (string item in items) {
                        // An item containing '/', ';' or '#' ends the line and is itself dropped.
                        // So "12;note" contributes nothing, while "12 ;note" contributes 12.
                        if (item.IndexOfAny(COMMENT_CHARS) >= 0) {
                            break;
                        }
                        else {
                            s = item.Trim(TRIM_CHARS);
                            if (!object.Equals(s, string.Empty)) {
                                // Each item must fit a byte. In hex, "FF" gives 255 and "100"
                                // throws OverflowException. With the decimal style, "-1" also
                                // overflows. HexNumber accepts no "0x" prefix.
                                values.Add(Byte.Parse(s, number_style));
                            }
                        }
                    }
                }
            }
            else if (temp.Length > 0) {
                if (temp.IndexOfAny(COMMENT_CHARS) >= 0) {
                    // ignore the comment
                }
                else {
                    values = new ArrayListByte();
                    values.Add(Byte.Parse(temp, number_style));
                }
            }

            // Null for empty, whitespace-only or comment lines. The caller skips null.
            return values;
        }


        /// <summary>
        /// Parses a single line of data, assumed to conform with the Intel Hex format.
        /// </summary>
        /// <param name="s">String to be parsed.</param>
        /// <returns>Parsed Intel Hex record.</returns>
        /// <exception cref="System.FormatException">A problem occurs while reading (a character does not match the number base)</exception>
        /// <exception cref="System.OverflowException">A number read is too big to be represented by a byte</exception>
        /// 
        private IntelHexRecord ParseHexDataRecord(string s) {
            IntelHexRecord ihr = new IntelHexRecord();

            ihr.DataBuffer = new ArrayListByte();
            s = s.Trim();

            // must start with a ':'
            if (s[0] != ':') {
                throw new FormatException("Format error in Intel HEX file. Line doesn't start with a colon.");
            }

            int i;

            byte ndb = byte.Parse(s.Substring(IHEX_NDB_OFFSET, 2), NumberStyles.HexNumber);
            ihr.NoOfDataBytes = ndb;

            // The fixed part is 11 characters: ':' plus count, address, type and checksum
            // (1+2+4+2+2). With a count of 0x10 the line must be 11 + 32 = 43 characters.
            if (s.Trim().Length != (11 + (ndb * 2))) {
                throw new FormatException("Wrong number of data items in Intel Hex file.");
            }

            ushort addr = ushort.Parse(s.Substring(IHEX_ADDR_OFFSET, 4), NumberStyles.HexNumber);
            ihr.Address = addr;

            // record type
            EIntelRecType rec_type = (EIntelRecType)byte.Parse(s.Substring(IHEX_RCD_OFFSET, 2), NumberStyles.HexNumber);

            // Record types 00 to 05 are the defined ones: data, end of file, extended segment
            // address, start segment address, extended linear address and start linear address.
            if (((int)rec_type) > 5) {
                throw new FormatException("Invalid or unknown record type in Intel Hex file.");
            }

            ihr.RecordType = rec_type;

            // data
            byte checksum = 0;

            // Byte addition wraps at 256, so the running sum stays modulo 256.
            for (i = 0; i < ndb; i++) {
                ihr.DataBuffer.Add(byte.Parse(s.Substring((IHEX_DATA_OFFSET + (i * 2)), 2), NumberStyles.HexNumber));
                checksum += ihr.DataBuffer[i];
            }

            // read checksum
            byte cs = byte.Parse(s.Substring(IHEX_DATA_OFFSET + (ndb * 2), 2), NumberStyles.HexNumber);

            // calculated checksum
            checksum += (byte)((ndb + ((byte)((addr >> 8) & 0xff)) + ((byte)(addr & 0xff)) + ((byte)rec_type)) & 0xff);
            // All bytes of the record, checksum included, must sum to zero modulo 256. For
            // ":00000001FF": 00+00+00+01 = 01, and adding FF gives 0x100, which wraps to 0.
            checksum = (byte)((checksum + cs) & 0xff);

            if (checksum != 0) {
                throw new FormatException("Checksum error in Intel Hex file.");
            }


            if (((uint)rec_type) > 5) {
                throw new FormatException(string.Format("Found unknown record type \"{0}\" in Intel Hex file.", rec_type));
            }

            return ihr;
        }


        /// <summary>
        /// Interprets raw Intel Hex data and returns an array of segments of data, each
        /// with the absolute I2C address and a chunk of data bytes.
        /// </summary>
        /// <param name="ihr_vector"> Vector of IntelHexRecords to be parsed</param>
        /// <returns>A vector of data segments.</returns>
        private List<DataRecord> ParseIntelHexRecords(List<IntelHexRecord> ihr_vector) {
            // One empty segment is added up front, so the result is never empty. A file with no
            // data records yields one segment holding no bytes.
            DataRecord data_record = new DataRecord();
            List<DataRecord> data_record_vector = new List<DataRecord>();
            data_record_vector.Add(data_record);
            // Base addresses persist across records until changed. Type 02 sets the segment part,
            // type 04 sets the upper 16 bits, and the two are added.
            uint full_address = 0;
            uint upper_address = 0;
            uint lower_address = 0;

            foreach (IntelHexRecord ihr in ihr_vector) {
                // We don't need to examine 03 and 05 (start addresses) because neither specify an I2C address
                switch (ihr.RecordType) {
                    case EIntelRecType.EXT_SEG_ADDR:
                        // The segment base is the 16-bit value shifted left by 4: data 12 34 gives
                        // 0x12340.
                        lower_address = (((uint)ihr.DataBuffer[0]) << 8 | ihr.DataBuffer[1]) << 4;
                        full_address = lower_address + upper_address;
                        break;

                    case EIntelRecType.EXT_LIN_ADDR:
                        // The linear base fills bits 16 to 31: data 00 01 gives 0x10000.
                        upper_address = (uint)ihr.DataBuffer[0] << 24 | (uint)ihr.DataBuffer[1] << 16;
                        full_address = lower_address + upper_address;
                        break;

                    case EIntelRecType.DATA:

                        // When the current segment does not take this record, a new segment starts
                        // at the current base address, and that segment must accept it.
                        if (!data_record.Append(full_address, ihr)) {
                            data_record = new DataRecord(full_address, EIntelRecType.DATA);
                            data_record_vector.Add(data_record);

                            if (!data_record.Append(full_address, ihr)) {
                                throw new IOException();
                            }
                        }

                        break;

                    default:
                        throw new FormatException(string.Format("Invalid Intel Hex Record Type: {0}", ihr.RecordType));

                    // End of file carries no data, and reading has already stopped at it.
                    case EIntelRecType.END_OF_FILE:
                    case EIntelRecType.START_SEG_ADDR:
                    case EIntelRecType.START_LIN_ADDR:
                        break;
                }
            }

            return data_record_vector;
        }

        /// <summary>
        /// Opens a StreamWriter to append text to the file.
        /// </summary>
        /// <returns>A new StreamWriter.</returns>
        public StreamWriter AppendText() {
            this.m_stream_writer = this.m_file_info.AppendText();
            return this.m_stream_writer;
        }

        /// <summary>
        /// Closes all open handles: file system, stream reader and stream writer.
        /// </summary>
        public void Close() {
            // Each field is set to null after closing, so Close may be called again and later
            // reads open a new reader.
            if (this.m_file_stream != null) {
                this.m_file_stream.Close();
                this.m_file_stream = null;
            }

            if (this.m_stream_reader != null) {
                this.m_stream_reader.Close();
                this.m_stream_reader = null;
            }

            if (this.m_stream_writer != null) {
                this.m_stream_writer.Close();
                this.m_stream_writer = null;
            }
        }


        /// <summary>
        /// Creates a file and opens FileStream on the FileInfo object.
        /// </summary>
        /// <returns>A new file.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the path is read-only or is a directory.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">Thrown when the file already exists.</exception>
        /// <exception cref="ArgumentException">Thrown when path is empty, contains only white spaces, or contains invalid characters.</exception>
        /// <exception cref="NullReferenceException">Thrown when path is a null reference (Nothing in Visual Basic).</exception>
        /// <exception cref="NotSupportedException">Thrown when path refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="PathTooLongException">Thrown when The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters. The specified path, file name, or both are too long.</exception>
        /// <returns>A new file, opened with read/write access.</returns>
        public FileStream Create() {
            // The stream is also stored for ReadData and Close. Any later Open call replaces the
            // stored reference.
            this.m_file_stream = this.m_file_info.Create();
            return this.m_file_stream;
        }


        /// <summary>
        /// Creates a StreamWriter that writes a new text file.
        /// </summary>
        /// <returns>A new StreamWriter.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the path is read-only or is a directory.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">Thrown when the file already exists.</exception>
        /// <exception cref="ArgumentException">Thrown when path is empty, contains only white spaces, or contains invalid characters.</exception>
        /// <exception cref="NullReferenceException">Thrown when path is a null reference (Nothing in Visual Basic).</exception>
        /// <exception cref="NotSupportedException">Thrown when path refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        /// <exception cref="PathTooLongException">Thrown when The specified path, file name, or both exceed the system-defined maximum length. For example, on Windows-based platforms, paths must be less than 248 characters, and file names must be less than 260 characters. The specified path, file name, or both are too long.</exception>
        public StreamWriter CreateText() {
            this.m_stream_writer = this.m_file_info.CreateText();
            return this.m_stream_writer;
        }
        
        /// <summary>
        /// Permanently deletes a file.
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">Thrown when the destination file already exists and overwrite is false.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when the path to destFileName is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">Thrown when an I/O error occurred, such as the specified file cannot be found.</exception>
        /// <exception cref="ArgumentNullException">Thrown when path1 or path2 are null.</exception>
        /// <exception cref="ArgumentException">Thrown when path is empty, contains only white spaces, or contains invalid characters, or when the file name of the file is in use.</exception>
        /// <exception cref="PathTooLongException">Thrown when path is longer than the maximum supported path length.</exception>
        /// <exception cref="NotSupportedException">Thrown when path refers to a non-file device, such as "con:", "com1:", "lpt1:", etc. in an NTFS environment.</exception>
        public void Delete() {
            this.m_file_info.Delete();
        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <returns>The name of the file.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        public string Name {

            get {
                return this.m_file_info.Name;
            }
        }

        /// <summary>
        /// Opens a FileStream with the specified mode with read, write, or read/write access and no sharing.
        /// </summary>
        /// <param name="mode">A System.IO.FileMode constant specifying the mode (for example, Open or Append) in which to open the file.</param>
        /// <returns>A file opened in the specified mode , with read/write access and not shared.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the file is read-only, or the file is marked Hidden or System.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">Thrown when An I/O error, such as specifying FileMode.CreateNew when the file specified by path already exists occurred.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file is not found.</exception>
        /// <exception cref="ArgumentNullException">Thrown if mode, share, or access is null.</exception>
        /// <exception cref="ArgumentException">Thrown if path is empty, contains only white spaces, or contains invalid characters.</exception>
        public FileStream Open(FileMode mode) {
            this.m_file_stream = this.m_file_info.Open(mode);
            return this.m_file_stream;
        }
        

        /// <summary>
        /// Opens a FileStream with the specified mode and access.
        /// </summary>
        /// <param name="mode">A System.IO.FileMode constant specifying the mode (for example, Open or Append) in which to open the file.</param>
        /// <param name="access">A System.IO.FileAccess constant specifying whether to open the file with Read, Write, or ReadWrite file access.</param>
        /// <returns>A System.IO.FileStream object opened with the specified mode and access, and with read/write sharing.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the file is read-only, or the file is marked Hidden or System.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">Thrown when An I/O error, such as specifying FileMode.CreateNew when the file specified by path already exists occurred.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file is not found.</exception>
        /// <exception cref="ArgumentNullException">Thrown if mode, share, or access is null.</exception>
        /// <exception cref="ArgumentException">Thrown if path is empty, contains only white spaces, or contains invalid characters.</exception>
        public FileStream Open(FileMode mode, FileAccess access) {
            this.m_file_stream = this.m_file_info.Open(mode, access);
            return this.m_file_stream;
        }
        

        /// <summary>
        /// Opens a FileStream with the specified mode and access with the specified sharing.
        /// </summary>
        /// <param name="mode">A System.IO.FileMode constant specifying the mode (for example, Open or Append) in which to open the file.</param>
        /// <param name="access">A System.IO.FileAccess constant specifying whether to open the file with Read, Write, or ReadWrite file access.</param>
        /// <param name="share">A System.IO.FileShare constant specifying the type of access other FileStream objects have to this file.</param>
        /// <returns>A System.IO.FileStream object open with the specified mode, access, and sharing options.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the file is read-only, or the file is marked Hidden or System.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="IOException">Thrown when An I/O error, such as specifying FileMode.CreateNew when the file specified by path already exists occurred.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file is not found.</exception>
        /// <exception cref="ArgumentNullException">Thrown if mode, share, or access is null.</exception>
        /// <exception cref="ArgumentException">Thrown if path is empty, contains only white spaces, or contains invalid characters.</exception>
        public FileStream Open(FileMode mode, FileAccess access, FileShare share) {
            this.m_file_stream = this.m_file_info.Open(mode, access, share);
            return this.m_file_stream;
        }
        

        /// <summary>
        /// Creates a read-only FileStream.
        /// </summary>
        /// <returns>A read-only file.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the file is read-only, or the file is marked Hidden or System.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file is not found.</exception>
        /// <exception cref="ArgumentException">Thrown if path is empty, contains only white spaces, or contains invalid characters.</exception>
        public FileStream OpenRead() {
            this.m_file_stream = this.m_file_info.OpenRead();
            return this.m_file_stream;
        }
        

        /// <summary>
        /// Creates an opens a StreamReader with UTF8 encoding that reads from an existing text file.
        /// </summary>
        /// <returns>A new StreamReader with UTF8 encoding.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permissions.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the file is read-only, or the file is marked Hidden or System.</exception>
        /// <exception cref="ArgumentNullException">Thrown if path is null.</exception>
        /// <exception cref="ArgumentException">Thrown if path is an empty, or contains only white spaces, or contains invalid characters.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file is not found.</exception>
        /// <exception cref="IOException">Thrown if an I/O error occurred, such as specifying FileMode.CreateNew when the file specified by path already exists.-or-The stream is closed.</exception>
        public StreamReader OpenText() {
            // ReadFormattedData opens its reader through here when none exists yet.
            this.m_stream_reader = this.m_file_info.OpenText();
            return this.m_stream_reader;
        }


        /// <summary>
        /// Opens and creates a FileStream that can only write to the file.
        /// </summary>
        /// <returns>A new write-only file. </returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="UnauthorizedAccessException">Thrown when the file is read-only, or the file is marked Hidden or System.</exception>
        /// <exception cref="DirectoryNotFoundException">Thrown when The specified path is invalid, such as being on an unmapped drive.</exception>
        /// <exception cref="FileNotFoundException">Thrown if the file is not found.</exception>
        /// <exception cref="ArgumentException">Thrown if path is empty, contains only white spaces, or contains invalid characters.</exception>
        public FileStream OpenWrite() {
            return this.m_file_stream = this.m_file_info.OpenWrite();
        }

        /// <summary>
        /// Reads data from the file that has been opened in the Open statement and returns an array of
        /// data segments which contain address and data information. For unformatted input data, this
        /// List contains only one segment; for input with Intel Hex file format, it may contain several
        /// segments.
        /// </summary>
        /// <param name="file_type">Type of data file. It can be unformatted, binary, hexadecimal, decimal and Intel Hex.</param>
        /// <returns>Data segments</returns>
        /// <exception cref="System.ArgumentNullException">FileStream is null</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Input file is too long.</exception>
        /// <exception cref="System.FormatException">Input is not a number</exception>
        /// <exception cref="System.OverflowException">Number is too big</exception>
        public List<DataRecord> ReadData(EFileType file_type) {
            List<DataRecord> data_record_vector = null;

            // Every branch requires m_file_stream, so one of the Open methods must be called
            // first. This holds even for text formats, which read through a separate reader.
            if (this.m_file_stream == null) {
                throw new ArgumentNullException("FileStream fs", string.Format("No stream, binary file {0} has not been opened yet.", this.Name));
            }

            // ReadBytes takes an int count, so files over Int32.MaxValue bytes are rejected before
            // the cast below.
            if (this.m_file_stream.Length > Int32.MaxValue) {
                throw new ArgumentOutOfRangeException("FileServices.Length", string.Format("Input data file {0} is too long.", this.m_file_stream.Name));
            }

            DataRecord dr;

            switch (file_type) {
                case EFileType.BINARY:
                    data_record_vector = new List<DataRecord>();
                    // Binary, decimal and hex input carry no addresses, so each gives a single
                    // segment at address 0.
                    dr = new DataRecord(0, EIntelRecType.UNKNOWN);
                    data_record_vector.Add(dr);

                    BinaryReader br = new BinaryReader(this.m_file_stream);
                    dr.DataBuffer.ByteArray = br.ReadBytes((int)this.m_file_stream.Length);
                    break;

                case EFileType.DECIMAL:
                    data_record_vector = new List<DataRecord>();
                    dr = new DataRecord(0, EIntelRecType.UNKNOWN);
                    data_record_vector.Add(dr);
                    dr.DataBuffer = ReadFormattedData(NumberStyles.Integer);
                    break;

                case EFileType.HEXADECIMAL:
                    data_record_vector = new List<DataRecord>();
                    dr = new DataRecord(0, EIntelRecType.UNKNOWN);
                    data_record_vector.Add(dr);
                    dr.DataBuffer = ReadFormattedData(NumberStyles.HexNumber);
                    break;

                case EFileType.INTEL_HEX:
                    List<IntelHexRecord> ihr_vector = ReadFormattedData();
                    data_record_vector = ParseIntelHexRecords(ihr_vector);
                    break;

                // Unlisted file types return null, not an empty list.
                default:
                    data_record_vector = null;
                    break;
            }

            return data_record_vector;
        }

        /// <summary>
        /// Refreshes the state of the object.
        /// </summary>
        /// <exception cref="IOException">Thrown when a file system error occurred, such as the disk was not ready or the file system is corrupted.</exception>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        /// <exception cref="FileNotFoundException">Thrown when the file is not found.</exception>
        public void Refresh() {
            this.m_file_info.Refresh();
        }

        /// <summary>
        /// Save given hex data to a file. Each line contains up to 16 bytes, is prefixed
        /// with the byte offset and suffixed with the ascii value of each byte.
        /// </summary>
        /// <param name="data">The data to save to the file</param>
        /// <returns>True if successful</returns>
        public bool SaveHexData(ArrayListByte data) {
            StreamWriter tw = null;

            try {
                // CreateText replaces any existing content of the file.
                tw = this.CreateText();
                byte ch;
                int cnt, cnt1, cnt2;
                StringBuilder ascii = new StringBuilder(16);

                // Each row holds an 8-digit hex offset, up to 16 bytes as "XX ", then "  ; " and
                // the printable form. With 20 bytes, row 00000000 holds 16 bytes and row 00000010
                // holds 4, padded by 12 blocks of three spaces so the ASCII column lines up.
                tw.Write("{0:X8}: ", 0); // first element always starts at index 0

                for (cnt = 0; cnt < data.Count; cnt++) // cnt loops through the index offsets
                {
                    tw.Write("{0:X2} ", data[cnt]);

                    // A full row ends at every 16th byte. Its ASCII part covers indices cnt-15
                    // through cnt.
                    if (((cnt + 1) % 16) == 0) {
                        // assemble ascii interpretation of the data bytes
                        for (cnt2 = cnt - 15, cnt1 = cnt2; cnt2 < cnt1 + 16; cnt2++) {
                            ch = data[cnt2];
                            // Only bytes 32 to 126 print as themselves. Control and high bytes
                            // show as '.'.
                            ascii.Append((((ch < 32) || (ch > 126)) ? '.' : (char)ch));
                        }

                        tw.WriteLine("  ; {0}", ascii);

                        // The next offset is written only if more bytes follow, so a length that
                        // is a multiple of 16 leaves no trailing prefix. Empty data leaves only
                        // the first prefix, with no line end.
                        if (cnt + 1 < data.Count) {
                            tw.Write("{0:X8}: ", cnt + 1);
                        }

                        ascii.Remove(0, ascii.Length);
                    }
                }

                // These are the bytes left after the last full row. A value of 0 means nothing
                // more is written.
                cnt2 = data.Count % 16;

                if (cnt2 > 0) {
                    for (cnt1 = cnt2; cnt1 < 16; cnt1++) {
                        tw.Write("   ");
                    }

                    ascii.Remove(0, ascii.Length);
                    // Start index of the partial row: for 20 bytes, 20 - 4 = 16.
                    cnt2 = data.Count - (data.Count % 16);

                    for (cnt1 = cnt2; cnt1 < data.Count; cnt1++) {
                        ch = data[cnt1];
                        ascii.Append((((ch < 32) || (ch > 126)) ? '.' : (char)ch));
                    }

                    tw.WriteLine("  ; {0}", ascii);
                }
            }
            catch (Exception ex) {
                // Failures are logged and reported as false rather than thrown. The writer is
                // still closed in finally.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
                return false;
            }
            finally {
                if (tw != null) {
                    tw.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Save an array of bytes to a binary file
        /// </summary>
        /// <param name="data">Data to be saved</param>
        /// <returns>True on success</returns>
        public bool SaveBinData(ArrayListByte data) {
            FileStream fs = null;

            try {
                fs = this.OpenWrite();
                fs.SetLength(0);

                for (int i = 0; i < data.Count; i++) {
                    fs.WriteByte(data[i]);
                }
            }
            catch (Exception ex) {
                // Same error handling as SaveHexData: log, return false, close in finally.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG);
                return false;
            }
            finally {
                if (fs != null) {
                    fs.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns the fully qualified path.
        /// </summary>
        /// <returns> A string containing the fully qualified path.</returns>
        /// <exception cref="SecurityException">Thrown when the caller does not have the required permission.</exception>
        public override string ToString() {
            return this.m_file_info.ToString();
        }
    }
}
