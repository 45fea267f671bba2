using System;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// MsgI2cLeaf is MsgLeaf derived class representing SMBus/I2C message.
	/// Message should be specified by at least name (Text), selected and
	/// unselected images. At the moment it holds check information of selected message.
	/// MsgI2cLeaf class is part of Message Explorer Control (MsgExplorerCtrl). The
	/// Message Explorer Control holds all available messages. It is folder oriented
	/// tree view which allow organization of messages in folders and sub folders.
	/// </summary>
	public sealed class MsgI2cLeaf : MsgLeaf
	{
		/// <summary>
		/// Hides the base ReturnedMessage; SetReturnedMessage and the new property both write this
		/// one field.
		/// </summary>
		private MasterMessage
			returnedMessage;

		/// <summary>
		/// Default leaf constructor
		/// </summary>
		public MsgI2cLeaf()
		{
			initLeaf();
		}

		/// <summary>
		/// Only name given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		public MsgI2cLeaf(string text):base(text)
		{
			initLeaf();
		}

		/// <summary>
		/// Name given and children constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="children">Child nodes</param>
		public MsgI2cLeaf(string text, MsgI2cLeaf[] children):base(text, children)
		{
			initLeaf();
		}

		/// <summary>
		/// Name and image indexes given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="selImageIndex">Image index only for the selected node.
		///When SelectionMode is set to ShowSelection, the control displays selection using only image defined here.
		///When SelectionMode is set to ShowAll, the control displays selection using image defined here and also using Backcolor that is specified for selection.</param>
		///<param name="unselImageIndex">Image index for unselected node</param>
		public MsgI2cLeaf(string text, int selImageIndex, int unselImageIndex):base(text, selImageIndex, unselImageIndex)
		{
			initLeaf();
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
		public MsgI2cLeaf(string text, int selImageIndex, int unselImageIndex, MsgI2cLeaf[] children):base(text, selImageIndex, unselImageIndex, children)
		{
			initLeaf();
		}

		/// <summary>
		/// Reference to master message returned from I2C adapter
		/// </summary>
		public new MasterMessage ReturnedMessage
		{
			get{return returnedMessage;}
			set{returnedMessage = value;}
		}

		/// <summary>
		/// ToString override
		/// </summary>
		public override string ToString()
		{
			return "MsgI2cLeaf: " + Text;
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
			if(isReadAccess)
			{
				// A read message carries no data; countRx alone sets how many bytes are read back.
				MasterMessageRx masterMessage = new MasterMessageRx(address, countRx);
				return masterMessage;
			}
			else
			{
				ArrayListByte masterMessageData = null;

				// Prepare data list
				if((masterMessageData = getData()) == null)
					return null;
				MasterMessageTx masterMessage = new MasterMessageTx(address, masterMessageData);
				return masterMessage;
			}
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
			// A value of the wrong type is reported, and then stored as null by the "as" cast
			// rather than kept.
			if(returnedMessage != null && !(returnedMessage is MasterMessage))
				Framework.ExceptionHandler(new ArgumentException("Argument \"ReturnedMessage\" has wrong type."), "Error", "MasterDataReturnedMessage", "Constructor", Framework.EExceptionPriority.NORMAL);
			this.returnedMessage = returnedMessage as MasterMessage;
		}

		/// <summary>
		/// Init message
		/// </summary>
		private void initLeaf()
		{
			// A 7-bit style default address of 80 and a one-byte read, so a new leaf is ready to
			// send without editing.
			address = new I2cAddress((ushort)80, false);
			countRx = 1;
			// Image 3 matches ResetImageIndex and ResetSelectedImageIndex, so a reset puts the
			// icon back to this value.
			ImageIndex = SelectedImageIndex = 3;
		}

		/// <summary>
		/// Copies every field by hand after base.Clone; a field added to MsgLeaf or here must also
		/// be added to this list or clones lose it.
		/// </summary>
		public MsgI2cLeaf CloneLeaf()
		{
			try
			{
				MsgI2cLeaf leaf = (MsgI2cLeaf)base.Clone();
				if(leaf == null)
					return null;
				// The address and the returned message are shared by reference with the clone, not
				// copied.
				leaf.address = address;
				leaf.isReadAccess = isReadAccess;
				leaf.isInitialized = isInitialized;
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
				// The clone shows the original's current image for both states, even if the
				// original's selected image differed.
				leaf.ImageIndex = leaf.SelectedImageIndex = ImageIndex;
				return leaf;
			}
			catch(NullReferenceException exception)
			{
				Framework.ExceptionHandler(exception, "Master Error", "MsgI2cLeaf", "CloneLeaf()", Framework.EExceptionPriority.NORMAL);
				return null;
			}
		}
	}
}
