/*
 * Restores a value path from the old binary-serialized format and converts it to the current
 * DorlenexValuePath type. Writing the old format throws, so instances come only from
 * deserialization.
 */
using System;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using System.Runtime.Serialization;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
	[Serializable()]
	internal class DorlenexValuePath : ISerializable
	{
		string m_value_path;

		protected DorlenexValuePath(SerializationInfo info, StreamingContext context)
		{
			try
			{
				m_value_path = info.GetString("m_value_path");
			}
			catch (SerializationException)
			{
				// A missing entry leaves an empty path instead of aborting the whole load.
				m_value_path = "";
			}
		}

		// We don't support serialization anymore, since we are going over to
		// XML...
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			throw new Exception("Not supported.");
		}

		public I2cStudio.DorlenexValuePath ConfigAsNewFormat
		{
            get 
            { 
                return new I2cStudio.DorlenexValuePath(m_value_path);
            }
		}
	}
}
