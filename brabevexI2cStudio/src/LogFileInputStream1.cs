/*
 * Reads a log file that is a zip archive. The constructor opens the file, positions a zip reader
 * on the first entry, wraps it in a buffer and checks that the first text line matches the format
 * signature. After that, callers pull bytes, newline-ended ASCII strings and little-endian 64-bit
 * numbers in file order. No read throws: failures and the end of data are reported through the
 * Error, EOF and TooManyReads flags, which callers must check because a failed read still returns
 * a value.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace brabevex.I2cStudio
{
	public abstract class LogFileInputStream
	{
		public abstract bool IsCompatible {get;}
		public abstract bool Error {get;}
		public abstract bool EOF {get;}
		public abstract bool TooManyReads {get;}
		public abstract string ReadString();
		public abstract void Close();
		public abstract ulong ReadUlong();
		public abstract byte ReadByte();
		public abstract void ReadByteArray(byte[] b);
	}

	public class LogFileInputStream1 : LogFileInputStream
	{
		private const string TRACE_LOG_NAME_1 = "tracelog.i2c";
		private const string TRACE_FORMAT_2_SIGNATURE = "BRABEVEX - I2C-STUDIO LOGFILE FORMAT 2";
		
		private bool m_IsCompatible = false;
		private bool m_Error = false;
		private bool m_EOF = false;
		private bool m_TooManyReads = false;

		public override bool IsCompatible {get{return m_IsCompatible;}}
		public override bool Error {get{return m_Error;}}
		public override bool EOF {get{return m_EOF;}}
		public override bool TooManyReads { get{return m_TooManyReads;} }

		private Stream m_Stream;
		private Stream m_BaseStream;

		public LogFileInputStream1(string filename)
		{
			//open stream
			try 
			{
				m_BaseStream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			} 
			catch 
			{
				// A file that cannot be opened leaves Error set and IsCompatible false, and no
				// stream is created.
				m_Error = true;
				return;
			}

			//create zip input stream
			ZipInputStream zip = null;

			try 
			{
				zip = new ZipInputStream(m_BaseStream);
				zip.GetNextEntry();
			} 
			catch 
			{
				Close();
				m_Error = true;
				return;
			}
			
			m_Stream = new BufferedStream(zip);
			
			//read header
			string signature = ReadString();
			// A wrong signature counts as incompatible rather than as an error: Error stays false
			// and EOF is set, so callers can tell a foreign file from an unreadable one.
			if (signature != TRACE_FORMAT_2_SIGNATURE) 
			{
				Close();
				m_IsCompatible = false;
				m_Error = false;
				m_EOF = true;
				return;
			}
			m_IsCompatible = true;
			m_Error = false;
			m_EOF = false;
			m_TooManyReads = false;			
		}
		
		public override string ReadString()
		{
			byte[] tmp = new byte[1];
			tmp[0] = ReadByte();
			char[] chars = Encoding.ASCII.GetChars(tmp);
			string line = "";

			// The newline ends the string and is not part of it; on Error or EOF the partial text
			// is dropped and an empty string is returned.
			while (chars[0] != '\n') 
			{
				if (m_Error) 
				{
					return "";
				}

				if (m_EOF) 
				{
					return "";
				}

				line += chars[0];
				tmp[0] = ReadByte();
				chars = Encoding.ASCII.GetChars(tmp);
			}
			return line;
		}

		public override void Close()
		{
			try
			{			
				if(m_Stream!=null)
				{
					m_Stream.Flush();
					m_Stream.Close();
				}
			}
			catch 
			{
				m_Error = true;
				return;
			}
			
			try 
			{
				// CanRead is false once the stream has been closed, so a second call to Close
				// skips it.
				if(m_BaseStream!=null && m_BaseStream.CanRead)
				{
					m_BaseStream.Flush();
					m_BaseStream.Close();
				}
			} 
			catch 
			{
				m_Error = true;
			}
		}

		public override byte ReadByte()
		{
			int i=-1;
			try 
			{
				i = m_Stream.ReadByte();
			} 
			catch 
			{
				m_Error = true;
				Close();
			}

			// Both the end of data and a failed read arrive here with i at -1. A read made after
			// EOF was already set marks TooManyReads, and the returned byte is then 255, so
			// callers must check the flags.
			if (i < 0) 
			{
				if (m_EOF) 
				{
					m_TooManyReads = true;
				}
				Close();
				m_EOF = true;
			} 

			return (byte)i;
		}

		public override void ReadByteArray(byte[] b)
		{
			for (int i=0;i<b.Length;i++)
			{
				b[i] = ReadByte();
			}
		}

		/// <summary>
		/// Assembles eight bytes, least significant first: the bytes 01 02 00 00 00 00 00 00 give
		/// 0x0201, which is 513.
		/// </summary>
		public override ulong ReadUlong()
		{
			ulong u=0;
			u = ReadByte();
			u |= ((ulong)ReadByte())<<8;
			u |= ((ulong)ReadByte())<<16;
			u |= ((ulong)ReadByte())<<24;
			u |= ((ulong)ReadByte())<<32;
			u |= ((ulong)ReadByte())<<40;
			u |= ((ulong)ReadByte())<<48;
			u |= ((ulong)ReadByte())<<56;			
			return u;
		}
	}
}
