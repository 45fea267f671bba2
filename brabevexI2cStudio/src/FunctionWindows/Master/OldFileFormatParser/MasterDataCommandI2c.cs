/*
 * Holds one I2C command read from an old binary-serialized master document and rebuilds it as the
 * current MasterDataCommandI2c. The deserialization constructor fills the enabled flag, the
 * description and the submessage list, substituting defaults for absent entries.
 * GetConfigAsNewFormat then copies these across and converts each submessage in stored order.
 * Serializing back is refused.
 */
using System.Security.Permissions;
using System;
using System.Collections;
using System.Runtime.Serialization;
using brabevex.I2cApi.DotNet;
using BusTypes = brabevex.I2cApi.DotNet.Board.BusTypes;

namespace brabevex.I2cStudio.FunctionWindows.Master.OldFileFormatParser
{
	[Serializable()]
	public class MasterDataCommandI2c : IMasterDocumentElement, ISerializable
	{
		private bool m_enabled;
		private string m_command_description;
		private ArrayList m_sub_messages;

		protected MasterDataCommandI2c(SerializationInfo info, StreamingContext context)
		{
			try
			{
				m_enabled = info.GetBoolean("m_enabled");
			}
			catch (SerializationException)
			{
				// Files lacking the flag load as enabled.
				m_enabled = true;
			}

			try
			{
				m_command_description = info.GetString("CommandDescription");
			}
			catch (SerializationException)
			{
				m_command_description = "Unknown";
			}

			try
			{
				// The list is expected to hold only MasterDataCommandSubmessage objects; any other
				// element type makes the typed foreach in GetConfigAsNewFormat throw an invalid
				// cast.
				m_sub_messages = (ArrayList)info.GetValue("Submessages", typeof(ArrayList));
			}
			catch (SerializationException)
			{
				m_sub_messages = new ArrayList();
			}
		}

		[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			throw new Exception("Not supported.");
		}

		public I2cStudio.IMasterDocumentElement GetConfigAsNewFormat(I2cApi.DotNet.HardwareInfo hwinfo,I2cApi.DotNet.DorlenexMap dorlenex_map,BusTypes bus_type)
		{
            I2cStudio.MasterDataCommandI2c i2c = new I2cStudio.MasterDataCommandI2c();

			i2c.Enabled = m_enabled;
			i2c.Name = m_command_description;

			foreach (MasterDataCommandSubmessage submsg in m_sub_messages)
			{
				i2c.CommandList.Add(submsg.ConfigAsNewFormat);
			}

            return i2c;
		}
	}
}
