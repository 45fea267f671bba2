using System;
using System.Runtime.InteropServices;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// MsgSmbLeaf is MsgLeaf derived class representing SMBus/I2C message.
	/// Message should be specified by at least name (Text), selected and
	/// unselected images. At the moment it holds check information of selected message.
	/// MsgSmbLeaf class is part of Message Explorer Control (MsgExplorerCtrl). The
	/// Message Explorer Control holds all available messages. It is folder oriented
	/// tree view which allow organization of messages in folders and sub folders.
	/// </summary>
	public sealed class MsgSmbLeaf: MsgLeaf
	{
		private byte
			commandCode;
		/// <summary>
		/// Passed to each SMBus request except Quick Command, which gets the negated value.
		/// </summary>
		private bool
			withPec;
		private MasterMessageSupport.ESmbMessageType
			smbMessageType;
		private SmbMasterMessage
			returnedMessage;

		/// <summary>
		/// Default leaf constructor
		/// </summary>
		public MsgSmbLeaf()
		{
			InitLeaf();
		}

		/// <summary>
		/// Only name given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		public MsgSmbLeaf(string text):base(text)
		{
			InitLeaf();
		}

		/// <summary>
		/// Name given and children constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="children">Child nodes</param>
		public MsgSmbLeaf(string text, MsgSmbLeaf[] children):base(text, children)
		{
			InitLeaf();
		}

		/// <summary>
		/// Name and image indexes given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="selImageIndex">Image index only for the selected node.
		///When SelectionMode is set to ShowSelection, the control displays selection using only image defined here.
		///When SelectionMode is set to ShowAll, the control displays selection using image defined here and also using Backcolor that is specified for selection.</param>
		///<param name="unselImageIndex">Image index for unselected node</param>
		public MsgSmbLeaf(string text, int selImageIndex, int unselImageIndex):base(text, selImageIndex, unselImageIndex)
		{
			InitLeaf();
		}

		/// <summary>
		/// Name and image indexes and children given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="selImageIndex">Image index only for the selected node.
		///When SelectionMode is set to ShowSelection, the control displays selection using only image defined here.
		///When SelectionMode is set to ShowAll, the control displays selection using image defined here and also using Backcolor that is specified for selection.</param>
		///<param name="unselImageIndex">Image index for unselected node</param>
		///<param name="children">Child nodes</param>
		public MsgSmbLeaf(string text, int selImageIndex, int unselImageIndex, MsgSmbLeaf[] children):base(text, selImageIndex, unselImageIndex, children)
		{
			InitLeaf();
		}

		/// <summary>
		/// Init message
		/// </summary>
		private void InitLeaf()
		{
			// Same defaults as MsgI2cLeaf, with Send Byte as the starting SMBus type.
			address = new I2cAddress((ushort)80, false);
			countRx = 1;
			ImageIndex = SelectedImageIndex = 3;
			smbMessageType = MasterMessageSupport.ESmbMessageType.SEND_BYTE;
		}

		/// <summary>
		/// ToString override
		/// </summary>
		public override string ToString()
		{
			return "MsgSmbLeaf: " + Text;
		}

		/// <summary>
		/// Clone override
		/// </summary>
		public override object Clone()
		{
			return CloneLeaf();
		}

		/// <summary>
		/// Set image index
		/// </summary>
		public override void ResetImageIndex()
		{
			ImageIndex = 3;
		}
		/// <summary>
		/// Set selected image index
		/// </summary>
		public override void ResetSelectedImageIndex()
		{
			SelectedImageIndex = 3;
		}
		/// <summary>
		/// Create message
		/// </summary>
		public override object CreateMasterMessage()
		{
			// Create the master message list to send from data
			SmbMasterMessage masterMessage = null;
			ArrayListByte masterMessageData = null;

			switch(smbMessageType)
			{
				case MasterMessageSupport.ESmbMessageType.QUICK_COMMAND:
					// Quick Command is the only type given !withPec rather than withPec.
					masterMessage = new SmbMasterMessageQuickCommand(address, (bool)!withPec);
					break;
				case MasterMessageSupport.ESmbMessageType.SEND_BYTE:
					// Send Byte needs at least one byte; extra bytes bring a warning and are
					// dropped, only the first is sent.
					if((masterMessageData = getData()) != null && masterMessageData.Count >= 1)
					{
						if(masterMessageData.Count > 1)
						{
							Framework.MessageBoxShow("More than one data byte specified for SMBus Send Byte Protocol", "SMBus Protocol Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						}
						masterMessage = new SmbMasterMessageSendByte(address, masterMessageData[0], withPec);
					}
					break;
				case MasterMessageSupport.ESmbMessageType.RECEIVE_BYTE:
					masterMessage = new SmbMasterMessageReceiveByte(address, withPec);
					break;
				case MasterMessageSupport.ESmbMessageType.WRITE_BYTE:
					if((masterMessageData = getData()) != null && masterMessageData.Count >= 1)
					{
						if(masterMessageData.Count > 1)
						{
							Framework.MessageBoxShow("More than one data byte specified for SMBus Write Byte Protocol", "SMBus Protocol Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						}
						masterMessage = new SmbMasterMessageWriteByte(address, (byte)commandCode, masterMessageData[0], withPec);
					}
					break;
				case MasterMessageSupport.ESmbMessageType.READ_BYTE:
					masterMessage = new SmbMasterMessageReadByte(address, (byte)commandCode, withPec);
					break;
				case MasterMessageSupport.ESmbMessageType.WRITE_WORD:
					if((masterMessageData = getData()) != null)
					{
						// The minimum is the size of UInt16, 2 bytes, which go into the word;
						// fewer bytes build nothing and more than 2 bring the
						// warning.
						int lenghtOfuint = Marshal.SizeOf(Type.GetType("System.UInt16"));
						if(masterMessageData.Count >= lenghtOfuint)
						{
							if(masterMessageData.Count > lenghtOfuint)
							{
								Framework.MessageBoxShow("More than one data word specified for SMBus Write Word Protocol", "SMBus Protocol Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
							}
							UInt16 writeWord = 0;
							// Bytes are packed low byte first, for example 0x34 then 0x12 gives
							// 0x1234.
							for(int i = 0; i < Marshal.SizeOf(writeWord); i++)
								writeWord |= (UInt16)((int)masterMessageData[i]<<(i*8));
							masterMessage = new SmbMasterMessageWriteWord(address, (byte)commandCode, writeWord, withPec);
						}
					}
					break;
				case MasterMessageSupport.ESmbMessageType.READ_WORD:
					masterMessage = new SmbMasterMessageReadWord(address, (byte)commandCode, withPec);
					break;
				case MasterMessageSupport.ESmbMessageType.PROCESS_CALL:
					if((masterMessageData = getData()) != null)
					{
						int lenghtOfuint = Marshal.SizeOf(Type.GetType("System.UInt16"));
						if(masterMessageData.Count >= lenghtOfuint)
						{
							if(masterMessageData.Count > lenghtOfuint)
							{
								Framework.MessageBoxShow("More than one data word specified for SMBus Process Call Protocol", "SMBus Protocol Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
							}
							UInt16 writeWord = 0;
							for(int i = 0; i < Marshal.SizeOf(writeWord); i++)
								writeWord |= (UInt16)((int)masterMessageData[i]<<(i*8));
							masterMessage = new SmbMasterMessageCmdProcessCall(address, (byte)commandCode, writeWord, withPec);
						}
					}
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_WRITE:
					if((masterMessageData = getData()) != null)
					{
						// Block write passes the whole list with no length check here, and an
						// empty list is passed as is.
						masterMessage = new SmbMasterMessageBlockWrite(address, (byte)commandCode, masterMessageData, withPec);
					}
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_READ:
					masterMessage = new SmbMasterMessageBlockRead(address, (byte)commandCode, withPec);
					break;
				case MasterMessageSupport.ESmbMessageType.BLOCK_WRITE_READ_PROCESS_CALL:
					if((masterMessageData = getData()) != null)
					{
						masterMessage = new SmbMasterMessageBlockWriteRead(address, (byte)commandCode, masterMessageData, withPec);
					}
					break;
			}
			return masterMessage;
		}

		/// <summary>
		/// Get message
		/// </summary>
		protected override object GetReturnedMessage()
		{
			return returnedMessage;
		}

		/// <summary>
		/// Set message
		/// </summary>
		protected override void SetReturnedMessage(object returnedMessage)
		{
			// As in MsgI2cLeaf, a wrong type is reported and then stored as null.
			if(returnedMessage != null && !(returnedMessage is SmbMasterMessage))
				Framework.ExceptionHandler(new ArgumentException("Argument \"ReturnedMessage\" has wrong type."), "Error", "MasterDataReturnedMessage", "Constructor", Framework.EExceptionPriority.NORMAL);
			this.returnedMessage = returnedMessage as SmbMasterMessage;
		}

		/// <summary>
		/// Also copies withPec and smbMessageType, but not commandCode, so a clone starts with
		/// command code 0.
		/// </summary>
		public MsgSmbLeaf CloneLeaf()
		{
			try
			{
				MsgSmbLeaf leaf = (MsgSmbLeaf)base.Clone();
				if(leaf == null)
					return null;
				leaf.address = address;
				leaf.isReadAccess = isReadAccess;
				leaf.isInitialized = isInitialized;
				leaf.withPec = withPec;
				leaf.smbMessageType = smbMessageType;
				leaf.countRx = countRx;
				leaf.dataBytesEdited = dataBytesEdited;
				leaf.dataFileLen = dataFileLen;
				leaf.masterResult = masterResult;
				leaf.fileType = fileType;
				if(data!=null)
					leaf.data = (ArrayListByte)data.Clone();
				if(file!=null)
					leaf.file = (string)file.Clone();
				if(returnedMessage!= null)
					leaf.returnedMessage = returnedMessage;
				leaf.ImageIndex = leaf.SelectedImageIndex = ImageIndex;
				return leaf;
			}
			catch(NullReferenceException exception)
			{
				Framework.ExceptionHandler(exception, "Master Error", "MsgSmbLeaf", "CloneLeaf()", Framework.EExceptionPriority.NORMAL);
				return null;
			}
		}

		/// <summary>
		/// Command code byte of block write message
		/// </summary>
		public byte CommandCode
		{
			get{return commandCode;}
			set{commandCode = value;}
		}
		/// <summary>
		/// True when PEC is enabled
		/// </summary>
		public bool WithPec
		{
			get{return withPec;}
			set{withPec = value;}
		}
		/// <summary>
		/// Type of SMbBus message
		/// </summary>
		public MasterMessageSupport.ESmbMessageType SmbMessageType
		{
			get{return smbMessageType;}
			set{smbMessageType = value;}
		}
		/// <summary>
		/// Reference to master message returned from SMBus adapter
		/// </summary>
		public new SmbMasterMessage ReturnedMessage
		{
			get{return returnedMessage;}
			set{returnedMessage = value;}
		}
	}
}
