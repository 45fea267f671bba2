/*
 * Turns any SMBus master message into up to five strings for display: command byte, transmitted
 * data, received data, PEC flag and Tx direction. FillMessage first clears every field, then fills
 * only those the concrete message type carries and leaves the rest null to mark them absent. Byte,
 * word and byte-list values all go through one shared MasterDataHexString, whose TextData is read
 * right after each input is set. FieldCount and the string properties read this same state, so
 * they only reflect a message once FillMessage has run.
 */
namespace brabevex.I2cStudio
{
	using brabevex.I2cApi.DotNet;
	
	/// <summary>
	/// Wrapper to provide access to SMB messages for the control object.
	/// </summary>
	public class MasterDataSmbMessageWrapper
	{
		private string m_TransmittedData;
		private string m_ReceivedData;
		private string m_CommandByte;
		private bool m_PecValue;
		private bool m_PecAvailable;
		private bool m_TxValue;
		private bool m_TxAvailable;

		/// <summary>
		/// Counts fields that are present, not flags that are true: BlockWriteRead gives 4 (PEC,
		/// command, rx, tx), SendByte gives 2, QuickCommand gives 1, and an unmatched type gives 0.
		/// </summary>
		public int FieldCount
		{
			get
			{
				int count = 0;
				if(m_PecAvailable) count++;
				if(m_TransmittedData != null) count++;
				if(m_ReceivedData != null) count++;
				if(m_CommandByte != null) count++;
				if(m_TxAvailable) count++;
				return count;
			}
		}

		public string TransmittedData
		{
			get { return m_TransmittedData; }
		}
		public string ReceivedData
		{
			get { return m_ReceivedData; }
		}
		public string CommandByte
		{
			get { return m_CommandByte; }
		}
		/// <summary>
		/// Null when the message type has no PEC, otherwise "1" or "0", so a WriteByte with WithPec
		/// false yields "0", not null.
		/// </summary>
		public string Pec
		{
			get
			{
				if(!m_PecAvailable)
					return null;
				else if(m_PecValue)
					return "1";
				else
					return "0";
			}
		}
		public string TxValue
		{
			get
			{
				if(!m_TxAvailable)
					return null;
				else if(m_TxValue)
					return "1";
				else
					return "0";
			}
		}
		
		private MasterDataHexString m_Converter = new MasterDataHexString();

		public MasterDataSmbMessageWrapper()
		{
		}

		/// <summary>
		/// The reset makes a reused wrapper forget the previous message, so a type without rx data
		/// never shows stale rx text. The branches test with is and the first matching type wins. A
		/// message that matches none of these types leaves every field cleared.
		/// </summary>
		public void FillMessage(SmbMasterMessage msg)
		{
			m_TransmittedData = null;
			m_ReceivedData = null;
			m_CommandByte = null;
			m_PecValue = false;
			m_PecAvailable = false;
			m_TxValue = false;
			m_TxAvailable = false;

			if(msg is SmbMasterMessageBlockWriteRead)
			{
				SmbMasterMessageBlockWriteRead message = (SmbMasterMessageBlockWriteRead)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setReceivedData(message.DataRx);
				setTransmittedData(message.DataTx);
			}
			else if(msg is SmbMasterMessageBlockWrite)
			{
				SmbMasterMessageBlockWrite message = (SmbMasterMessageBlockWrite)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setTransmittedData(message.Data);
			}
			else if(msg is SmbMasterMessageCmdProcessCall)
			{
				SmbMasterMessageCmdProcessCall message = (SmbMasterMessageCmdProcessCall)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setReceivedData(message.DataRx);
				setTransmittedData(message.DataTx);
			}
			else if(msg is SmbMasterMessageBlockRead)
			{
				SmbMasterMessageBlockRead message = (SmbMasterMessageBlockRead)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setReceivedData(message.Data);
			}
			else if(msg is SmbMasterMessageReadByte)
			{
				SmbMasterMessageReadByte message = (SmbMasterMessageReadByte)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setReceivedData(message.Data);
			}
			else if(msg is SmbMasterMessageWriteByte)
			{
				SmbMasterMessageWriteByte message = (SmbMasterMessageWriteByte)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setTransmittedData(message.Data);
			}
			else if(msg is SmbMasterMessageReadWord)
			{
				SmbMasterMessageReadWord message = (SmbMasterMessageReadWord)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setReceivedData(message.Data);
			}
			else if(msg is SmbMasterMessageWriteWord)
			{
				SmbMasterMessageWriteWord message = (SmbMasterMessageWriteWord)msg;
				setCommandByte(message.Command);
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setTransmittedData(message.Data);
			}
			else if(msg is SmbMasterMessageSendByte)
			{
				// Send byte carries no command, so CommandByte stays null here.
				SmbMasterMessageSendByte message = (SmbMasterMessageSendByte)msg;
				m_PecValue = message.WithPec;
				m_PecAvailable = true;
				setTransmittedData(message.Data);
			}
			else if(msg is SmbMasterMessageQuickCommand)
			{
				// Quick command carries neither PEC nor data, so only its direction is recorded
				// and Pec stays null.
				SmbMasterMessageQuickCommand message = (SmbMasterMessageQuickCommand)msg;
				m_TxValue = message.TxDirection;
				m_TxAvailable = true;
			}
		}

		/// <summary>
		/// Each setter writes one converter input and reads TextData at once, and the overload
		/// chosen follows the declared type of the message property passed in.
		/// </summary>
		private void setCommandByte(byte cmd)
		{
			m_Converter.DataByte = cmd;
			m_CommandByte = m_Converter.TextData;
		}
		private void setTransmittedData(byte data)
		{
			m_Converter.DataByte = data;
			m_TransmittedData = m_Converter.TextData;
		}
		private void setTransmittedData(ushort data)
		{
			m_Converter.DataWord = data;
			m_TransmittedData = m_Converter.TextData;
		}
		private void setTransmittedData(ArrayListByte bytes)
		{
			m_Converter.ByteData = bytes;
			m_TransmittedData = m_Converter.TextData;
		}
		private void setReceivedData(byte data)
		{
			m_Converter.DataByte = data;
			m_ReceivedData = m_Converter.TextData;
		}
		private void setReceivedData(ushort data)
		{
			m_Converter.DataWord = data;
			m_ReceivedData = m_Converter.TextData;
		}
		private void setReceivedData(ArrayListByte bytes)
		{
			m_Converter.ByteData = bytes;
			m_ReceivedData = m_Converter.TextData;
		}
	}
}
