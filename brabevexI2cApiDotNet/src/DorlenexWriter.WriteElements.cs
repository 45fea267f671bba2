using System;

namespace brabevex.I2cApi.DotNet
{
	/// <summary>
	/// Sizes of the header blocks of an encrypted .dorlenex file: the IV of the 3DES stream and the
	/// "IRD_V1" signature written before it.
	/// </summary>
	internal static class Constant
	{
		public const int INITIALIZATION_VECTOR_SIZE = 8;
		public const int SIGNATURE_SIZE = 6;
	}

	public sealed partial class DorlenexWriter
	{
		/// <summary>
		/// Writes the document in the order dorlenex.dtd gives: header elements, then the
		/// registers, types and values sections.
		/// </summary>
		private void WriteElements(DorlenexDevice device)
		{
			m_xml_writer.WriteStartDocument();
			m_xml_writer.WriteDocType("dorlenex", null, "dorlenex.dtd", null);
			m_xml_writer.WriteStartElement("dorlenex");

			WriteI2cAddress(device);
			WriteManufacturer(device);
			WriteName(device);
			WriteDescription(device);
			WriteDeviceType(device);
			WriteSubAddress(device);
			WriteAutoInc(device);
			WriteBusType(device);
			WriteUdid(device);
			WriteBusySignalling(device);

			m_xml_writer.WriteStartElement("registers");
			WriteRegisters(device);
			m_xml_writer.WriteEndElement();

			m_xml_writer.WriteStartElement("types");
			WriteTypes(device);
			m_xml_writer.WriteEndElement();

			m_xml_writer.WriteStartElement("values");
			WriteValues(device);
			m_xml_writer.WriteEndElement();

			m_xml_writer.WriteEndElement();
			m_xml_writer.WriteEndDocument();
		}

		/// <summary>
		/// The SMBus UDID, if the device has one: e.g. &lt;udid vendor_id="0x1234" device_id="0x0001"/&gt;.
		/// </summary>
		private void WriteUdid(DorlenexDevice device)
		{
			if(device.smbus_udid == null)
				return;
			m_xml_writer.WriteStartElement("udid");
			WriteUInt32Attribute("vendor_id", device.smbus_udid.VendorId);
			WriteUInt32Attribute("device_id", device.smbus_udid.DeviceId);
			m_xml_writer.WriteEndElement();
		}

		/// <summary>
		/// Numbers such as addresses are written in hex, e.g. 0x48, which DorlenexReader reads back.
		/// </summary>
		private void WriteUInt32Attribute(string name, uint val)
		{
			m_xml_writer.WriteAttributeString(name, "0x" + val.ToString("X2"));
		}
	}
}
