/*
 * Reads a trace log stored as the first entry of a zip archive. The constructor opens the file,
 * positions a SharpZipLib ZipInputStream on that entry, wraps it in a BufferedStream, and accepts
 * the stream only if its first line equals the format-2 signature. Callers then pull bytes,
 * newline-terminated ASCII strings and little-endian 64-bit values, all built on ReadByte. Read
 * failures are reported through the Error, EOF and TooManyReads flags rather than exceptions, and
 * reaching the end closes both streams.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace brabevex.I2cStudio
{
    public class LogfileInputStream
    {
        private const string TRACE_LOG_NAME_1 = "tracelog.i2c";
        private const string TRACE_FORMAT_2_SIGNATURE = "BRABEVEX - I2C-STUDIO LOGFILE FORMAT 2";
        
        private bool m_is_compatible;
        private bool m_error;
        private bool m_eof;
        private bool m_too_many_reads;
        private Stream m_stream;
        /// <summary>
        /// The archive file under the zip reader; StreamLength and StreamReadPosition report its
        /// size and position, counted in bytes of the archive file rather than of the decompressed
        /// log.
        /// </summary>
        private Stream m_base_stream;

        /////////////////
        // ACCESSORS
        /////////////////
        public bool IsCompatible
        {
            get
            {
                return m_is_compatible;
            }
        }

        public bool Error
        {
            get
            {
                return m_error;
            }
            set
            {
                m_error = value;
            }
        }

        public bool EOF
        {
            get
            {
                return m_eof;
            }
        }

        public long StreamLength
        {
            get
            {
                if (m_base_stream != null)
                {
                    // Both values become -1 once EOF is set or when the file never opened.
                    if (!m_eof)
                    {
                        return m_base_stream.Length;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }

        public long StreamReadPosition
        {
            get
            {
                if (m_base_stream != null)
                {
                    if (!m_eof)
                    {

                        return m_base_stream.Position;
                    }
                    else
                    {
                        return -1;
                    }
                }
                else
                {
                    return -1;
                }
            }
        }

        public bool TooManyReads
        {
            get
            {
                return m_too_many_reads;
            }
        }

        //////////////////
        // CONSTRUCTORS
        //////////////////
        public LogfileInputStream(string filename)
        {
			try 
			{
                m_base_stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            }
			catch
			{
                this.m_error = true;
                return;
			}
			ZipInputStream zip = null;
			try
			{
				zip = new ZipInputStream(m_base_stream);
				zip.GetNextEntry();
			}
			catch
			{
				Close();
				this.m_error = true;
				return;
			}
			// The buffer sits over the zip stream, so the many single-byte reads are served from
			// memory rather than one by one from the decompressor.
			m_stream = new BufferedStream(zip);
			string signature = ReadString();
			// A wrong signature is not an error: the file is closed and reported as incompatible
			// with EOF set, so callers tell it apart from an unreadable file by IsCompatible being
			// false while Error stays false.
			if (TRACE_FORMAT_2_SIGNATURE != signature)
			{
				Close();
				this.m_is_compatible = false;
				this.m_error = false;
				this.m_eof = true;
				return;
			}
			m_is_compatible = true;
			m_error = false;
			m_eof = false;
			m_too_many_reads = false;
        }

        public string ReadString()
        {
            byte[] b = new byte[1];
            b[0] = ReadByte();
            char[] chars = ASCIIEncoding.ASCII.GetChars(b);
            string s = "";
            // ASCII decoding turns bytes above 0x7F into '?'. The newline ends the string and is
            // not included, and the flags are checked before each append, so a line cut off by end
            // of stream or an error yields "" rather than a partial string.
            while (chars[0] != '\n')
            {
                if (m_error)
                {
                    return "";
                }
                if (m_eof)
                {
                    return "";
                }
                s += chars[0];
                b[0] = ReadByte();
                chars = ASCIIEncoding.ASCII.GetChars(b);
            }
            return s;
        }

        public void Close()
        {
            try
            {
                if (m_stream != null)
                {
                    m_stream.Flush();
                    m_stream.Close();
                }
            }
            catch
            {
                this.m_error = true;
                return;
            }

            try
            {
                if (m_base_stream != null)
                {
                    m_base_stream.Flush();
                    m_base_stream.Close();
                }
            }
            catch
            {
                this.m_error = true;
            }
        }

        public byte ReadByte()
        {
            int c_in = -1;
            try
            {
                // If the constructor failed, m_stream is null; the resulting exception is caught
                // below like any other read failure.
                c_in = m_stream.ReadByte();
            }
            catch
            {
                this.m_error = true;
                this.Close();
            }
            // On failure the returned byte carries no data, so callers must check EOF or Error. A
            // read after EOF was already set marks TooManyReads, which lets a caller tell reading
            // past the end apart from reaching it.
            if (c_in < 0)
            {
                if (m_eof)
                {
                    m_too_many_reads = true;
                }
                this.Close();
                m_eof = true;
            }
            return (byte)c_in;
        }

        public void ReadByteArray(byte[] b)
        {
            // Always reads b.Length bytes. Past the end of the stream, the remaining slots get
            // ReadByte's no-data value and EOF is set.
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = this.ReadByte();
            }
        }

        public ulong ReadUlong()
        {
            ulong u = 0;
            // Little-endian: the first byte read is the lowest. Example: bytes 01 02 00 00 00 00
            // 00 00 give 0x0201, which is 513.
            u = this.ReadByte();
            u |= (ulong)this.ReadByte() << 8;
            u |= (ulong)this.ReadByte() << 16;
            u |= (ulong)this.ReadByte() << 24;
            u |= (ulong)this.ReadByte() << 32;
            u |= (ulong)this.ReadByte() << 40;
            u |= (ulong)this.ReadByte() << 48;
            u |= (ulong)this.ReadByte() << 56;
            return u;
        }
    }
}
