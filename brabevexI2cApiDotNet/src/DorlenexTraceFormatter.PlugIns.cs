using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace brabevex.I2cApi.DotNet
{
	// Plug-in interpretation of messages: the plug-in mapped to the message's I2C address in the
	// DORLENEX map (DorlenexMap.SetPlugInFile) decodes it through a PlugInManager.
	public sealed partial class DorlenexTraceFormatter
	{
		PlugInManager m_plugin_manager;   // built on first use and after every map change
		RichTextBox m_plugin_text;        // turns the plug-in's RTF into plain text

		/// <summary>
		/// Plug-in subcomponents of a message: one PlugInMessage per line of the text the plug-in
		/// mapped to the message's address writes, or one PlugInMessageError "Unknown IC" when no
		/// plug-in is mapped to it or the plug-in gives no text for the message.
		/// </summary>
		/// <param name="index">index of the message in the combined message list</param>
		public List<PlugInMessageBase> GetPlugInMsg(int index)
		{
			Message msg = GetMessageFromCache(index);
			if (msg.m_plugin_msg == null)
			{
				msg.m_plugin_msg = GetPlugInMsgBackend(index);
			}
			return msg.m_plugin_msg;
		}

		private List<PlugInMessageBase> GetPlugInMsgBackend(int index)
		{
			List<PlugInMessageBase> result = new List<PlugInMessageBase>();
			ParsedTraceData first = null;
			foreach (object sub_msg in m_msgs.GetItem(index).parsed_raw_msgs)
			{
				first = sub_msg as ParsedTraceData;
				if (first != null)
					break;
			}

			string rtf = null;
			if (first != null && first.i2c_address != null && m_dorlenex_map.Contains(first.i2c_address)
				&& m_dorlenex_map.GetPlugInFile(first.i2c_address) != "")
			{
				if (m_plugin_manager == null)
				{
					m_plugin_manager = new PlugInManager(m_msgs.GetParsedTracerMessageList(), m_hwinfo, (string[])m_dorlenex_map.PlugInDirectories.ToArray(typeof(string)));
					m_dorlenex_map.RegisterPlugIns(m_plugin_manager);
				}
				rtf = m_plugin_manager.InterpretData(m_raw_msgs.StartReferences.GetLowerBound(m_comb_start_references[index]));
			}

			// the address columns as the raw submessage shows them
			RawSubMessage addr = new RawSubMessage();
			if (first != null)
				GetI2cAddressOfRawSubMsg(first, addr);

			if (rtf != null)
			{
				if (m_plugin_text == null)
					m_plugin_text = new RichTextBox();
				m_plugin_text.Rtf = rtf;
				foreach (string line in m_plugin_text.Lines)
				{
					if (line.Trim() == "")
						continue;
					PlugInMessage plugin_msg = new PlugInMessage();
					plugin_msg.status = "OK";
					plugin_msg.value = line;
					result.Add(plugin_msg);
				}
			}
			if (result.Count == 0)
			{
				PlugInMessageError error = new PlugInMessageError();
				error.status = "";
				error.error_description = "Unknown IC";
				result.Add(error);
			}
			foreach (PlugInMessageBase msg in result)
			{
				msg.i2c_addr = addr.i2c_addr ?? "";
				msg.i2c_addr_type = addr.i2c_addr_type ?? "";
				msg.i2c_addr_alias = addr.i2c_addr_alias ?? "";
			}
			return result;
		}
	}
}
