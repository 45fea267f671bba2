/*
 * Writes a trace log into a new ZIP archive that holds a single entry, with a format signature as
 * its first line, followed by whatever bytes, strings and 64-bit values the caller appends. The
 * constructor chains a file stream, a ZIP stream and a buffer, and every write goes through that
 * buffer. Any failure, in the constructor or in a write, sets a shared error flag and calls Close.
 * The flag is never cleared, so callers can check Error once after logging.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace brabevex.I2cStudio
{
      public class LogfileOutputStream
      {
            /// <summary>
            /// Name of the one entry created inside the archive; all log data goes into it.
            /// </summary>
            private const string TRACE_LOG_NAME_1 = "tracelog.i2c";
            /// <summary>
            /// Written as the first text line of the entry so a reader can tell which log format
            /// follows.
            /// </summary>
            private const string TRACE_FORMAT_2_SIGNATURE = "BRABEVEX - I2C-STUDIO LOGFILE FORMAT 2";

            /// <summary>
            /// Outermost stream that every write goes to: a BufferedStream over the ZIP stream. It
            /// is null before setup succeeds and after Close.
            /// </summary>
            private System.IO.Stream m_Stream;
            /// <summary>
            /// The file stream under the ZIP chain. It is assigned only once all ZIP setup has
            /// succeeded, so Close only reaches it from then on.
            /// </summary>
            private System.IO.Stream m_BaseStream;
            private string m_Filename;
            private bool m_Error;

            /// <summary>
            /// True once any open, write or close step has failed; nothing resets it.
            /// </summary>
            public bool Error { get { return m_Error; } }

            /// <summary>
            /// The file is created or truncated with no sharing. Each setup step returns early on
            /// failure, leaving m_Stream null.
            /// </summary>
            public LogfileOutputStream(string filename)
            {
                  // open the base stream:
                  Stream bstream = null;
                  try
                  {
                        bstream = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.None);
                  }
                  catch
                  {
                        m_Error = true;
                        return;
                  }

                  // open the streaming interface to the compressed ZIP-format:
                  ZipOutputStream zstream = null;
                  try
                  {
                        zstream = new ZipOutputStream(bstream);
                  }
                  catch
                  {
                        m_Error = true;
                        Close();
                        return;
                  }

                  // create the trace-folder openeing the streaming interface to it:
                  try
                  {
                        // Starts the single archive entry; the bytes written afterwards become
                        // that entry's content.
                        zstream.PutNextEntry(new ZipEntry(TRACE_LOG_NAME_1));
                  }
                  catch
                  {
                        m_Error = true;
                        Close();
                        return;
                  }

                  // enable buffering:
                  m_Stream = new BufferedStream(zstream);

                  // set variables
                  m_Filename = filename;
                  m_BaseStream = bstream;

                  // write signature:
                  WriteString(TRACE_FORMAT_2_SIGNATURE);
            }

            public void WriteByte(byte x)
            {
                  try
                  {
                        m_Stream.WriteByte(x);
                  }
                  catch
                  {
                        m_Error = true;
                        Close();
                  }
            }

            public void WriteString(string s)
            {
                  // Encoding.ASCII turns non-ASCII characters into '?', and a newline is appended.
                  // For example, "AB" is written as the three bytes 41 42 0A.
                  byte[] buf = Encoding.ASCII.GetBytes(s + "\n");
                  try
                  {
                        m_Stream.Write(buf, 0, buf.Length);
                  }
                  catch
                  {
                        m_Error = true;
                        Close();
                  }
            }

            /// <summary>
            /// Writes the value as eight bytes, least significant first. For example, 0x0102 is
            /// written as 02 01 00 00 00 00 00 00.
            /// </summary>
            public void WriteUlong(ulong x)
            {
                  try
                  {
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL)); x >>= 8;
                        m_Stream.WriteByte((byte)(x & 0xFFUL));
                  }
                  catch
                  {
                        m_Error = true;
                        Close();
                  }
            }

            public void WriteByteArray(byte[] b)
            {
                  try
                  {
                        m_Stream.Write(b, 0, b.Length);
                  }
                  catch
                  {
                        m_Error = true;
                        Close();
                  }
            }

            /// <summary>
            /// The buffered stream is flushed first so bytes still held in the buffer reach the ZIP
            /// stream before it is closed. After a failure, Close has set both fields to null, so a
            /// later write throws inside its try and only sets Error again.
            /// </summary>
            public void Close()
            {
                  try
                  {
                        if (m_Stream != null)
                        {
                              m_Stream.Flush();
                              m_Stream.Close();
                        }
                  }
                  catch
                  {
                        m_Error = true;
                  }

                  try
                  {
                        if (m_BaseStream != null)
                        {
                              // A flush error on the base stream is swallowed so that its Close is
                              // still attempted.
                              try
                              {
                                    m_BaseStream.Flush();
                              }
                              catch
                              {
                              }
                              m_BaseStream.Close();
                        }
                  }
                  catch
                  {
                        m_Error = true;
                  }

                  // Both fields are cleared even when closing failed, so Close can be called again
                  // without repeating work.
                  m_BaseStream = null;
                  m_Stream = null;
            }
      }
}
