using System;
using System.Collections;
using System.IO;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// MsgLeaf is MyTreeNode derived class representing SMBus/I2C message.
	/// Message should be specified by at least name (Text), selected and
	/// unselected images. At the moment it holds check information of selected message.
	/// MsgLeaf class is part of Message Explorer Control (MsgExplorerCtrl). The
	/// Message Explorer Control holds all available messages. It is folder oriented
	/// tree view which allow organization of messages in folders and sub folders.
	/// </summary>
	public abstract class MsgLeaf : MyTreeNode
	{
		/// <summary>
		/// Set only through the IsInitialized property; nothing in this class reads it, so its
		/// meaning rests with callers.
		/// </summary>
		protected bool
			isInitialized;
		protected I2cAddress	
			address = new I2cAddress();
		protected bool
			isReadAccess = true;
		protected uint
			countRx;
		/// <summary>
		/// Holds the typed-in bytes; getData always puts these before any bytes read from the file.
		/// </summary>
		protected ArrayListByte
			data = new ArrayListByte();
		protected string
			file;
		protected EFileType
			fileType = EFileType.BINARY;
		protected int
			dataBytesEdited;
		/// <summary>
		/// getData resets this to 0 and sets it only when a file was opened, so it counts file
		/// bytes only, never typed ones.
		/// </summary>
		protected int
			dataFileLen;
		protected EMasterResult
			masterResult = EMasterResult.VOID;

		/// <summary>
		/// Default leaf constructor
		/// </summary>
		public MsgLeaf(){}

		/// <summary>
		/// Only name given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		public MsgLeaf(string text):base(text)
		{}

		/// <summary>
		/// Name given and children constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="children">Child nodes</param>
		public MsgLeaf(string text, MsgLeaf[] children):base(text, children)
		{}

		/// <summary>
		/// Name and image indexes given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="selImageIndex">Image index only for the selected node.
		///When SelectionMode is set to ShowSelection, the control displays selection using only image defined here.
		///When SelectionMode is set to ShowAll, the control displays selection using image defined here and also using Backcolor that is specified for selection.</param>
		///<param name="unselImageIndex">Image index for unselected node</param>
		public MsgLeaf(string text, int selImageIndex, int unselImageIndex):base(text, selImageIndex, unselImageIndex)
		{}

		/// <summary>
		/// Name and image indexes and children given constructor
		/// </summary>
		///<param name="text">Visible text of label</param>
		///<param name="selImageIndex">Image index only for the selected node.
		///When SelectionMode is set to ShowSelection, the control displays selection using only image defined here.
		///When SelectionMode is set to ShowAll, the control displays selection using image defined here and also using Backcolor that is specified for selection.</param>
		///<param name="unselImageIndex">Image index for unselected node</param>
		///<param name="children">Child nodes</param>
		public MsgLeaf(string text, int selImageIndex, int unselImageIndex, MsgLeaf[] children):base(text, selImageIndex, unselImageIndex, children)
		{}

		/// <summary>
		/// Address property of the leaf
		/// </summary>
		public I2cAddress Address
		{
			get{return address;}
			set{address = value;}
		}
		/// <summary>
		/// True if read message
		/// </summary>
		public bool IsReadAccess
		{
			get{return isReadAccess;}
			set{isReadAccess = value;}
		}
		/// <summary>
		/// True if message has been validated and initialized
		/// </summary>
		public bool IsInitialized
		{
			get{return isInitialized;}
			set{isInitialized = value;}
		}
		/// <summary>
		/// Number of Rx bytes - defines the size of read message
		/// </summary>
		public uint CountRx
		{
			get{return countRx;}
			set{countRx = value;}
		}
		/// <summary>
		/// Data array list - defines as write data in write messages and receve buffer in read messages
		/// </summary>
		public ArrayListByte Data
		{
			get{return data;}
			set{data = value;}
		}
		/// <summary>
		/// File name and address in write message
		/// </summary>
		public string File
		{
			get{return file;}
			set{file = value;}
		}
		/// <summary>
		/// Type of binary file when write message (.raw file)
		/// </summary>
		public EFileType FileType
		{
			get{return fileType;}
			set{fileType = value;}
		}
		/// <summary>
		/// Number of data bytes when write message
		/// </summary>
		public int DataBytesEdited
		{
			get{return dataBytesEdited;}
			set{dataBytesEdited = value;}
		}
		/// <summary>
		/// Length of string in Message Summary label when write message
		/// </summary>
		public int DataFileLen
		{
			get{return dataFileLen;}
			set{dataFileLen = value;}
		}
		/// <summary>
		/// Result of activated message
		/// </summary>
		public EMasterResult MasterResult
		{
			get{return masterResult;}
			set{masterResult = value;}
		}
		/// <summary>
		/// Reference to master message returned from I2C adapter
		/// </summary>
		public object ReturnedMessage
		{
			// Subclasses keep their own strongly typed field and hide this property with "new", so
			// a call through a MsgLeaf reference runs the virtual get and set and a call through
			// the subclass type goes straight to the field.
			get{return GetReturnedMessage();}
			set{SetReturnedMessage(value);}
		}

		/// <summary>
		/// Dispose method - free object
		/// </summary>
		public void Dispose()
		{
			// After this, data is null; getData makes a fresh empty list, so a leaf can still
			// build a message once disposed.
			if(data != null)
			{
				data.Clear();
				data=null;
			}
			file = null;
		}

		/// <summary>
		/// Set image index
		/// </summary>
		public abstract void ResetImageIndex();
		/// <summary>
		/// Set selected image index
		/// </summary>
		public abstract void ResetSelectedImageIndex();
		/// <summary>
		/// Create message
		/// </summary>
		public abstract object CreateMasterMessage();

		/// <summary>
		/// Set message
		/// </summary>
		protected abstract void SetReturnedMessage(object returnedMessage);

		/// <summary>
		/// Get message
		/// </summary>
		protected abstract object GetReturnedMessage();

		/// <summary>
		/// Get data from file and edit list
		/// </summary>
		protected ArrayListByte getData()
		{
			// A null list counts as zero typed bytes, so a leaf with no data still returns an
			// empty list rather than failing.
			if(data == null)
				data = new ArrayListByte();

			long lDataCount = data.Count;
			long lFileBytes = 0;
			// Cleared before the file is opened, so an open that fails still leaves the length at
			// 0.
			dataFileLen = 0;
			FileServices fileServices = null;
			FileStream fileStream = null;
			// An empty or null file name means the message uses typed bytes only.
			if(file!=null && file.Length>0)
			{
				try
				{
					fileServices = new FileServices(file);
					fileStream = fileServices.Open(FileMode.Open, FileAccess.Read, FileShare.Read);
					lFileBytes = fileServices.Length;
				}
				catch
				{
					// Errors from opening the file are passed on to the caller; the handle is
					// closed first so the file is not left locked.
					if(fileStream != null)
						fileServices.Close();
					throw;
				}
			}

			// The typed count is checked before copying because the result list is indexed with an
			// int.
			if( lDataCount > Int32.MaxValue )
				throw( new IndexOutOfRangeException("Number of data values exceeds limit.") );

			int i, j;
			ArrayListByte returnData = new ArrayListByte();
			// Add data from editBox
			for( i=0; i<lDataCount; i++ )
				returnData.Add(data[i]);

			if(fileStream != null)
			{
				ArrayList fileData = null;

				// Add data from file
				fileData = fileServices.ReadData(fileType);
				// The length from the file system is replaced here by the sum of the decoded
				// record sizes, because a formatted file decodes to fewer bytes than it holds on
				// disk.
				for( i = 0, lFileBytes = 0; i < fileData.Count; i++)
					lFileBytes += ((DataRecord)fileData[i]).m_data_buf.Count;
				
				// Maximum array size validation
				if( lDataCount + lFileBytes > Int32.MaxValue )
					throw( new IndexOutOfRangeException("Number of data values exceeds limit.") );
				
				// Copy data to send buffer as expected by master device 
				for(i=0; i<fileData.Count; i++)
				{
					DataRecord data_record = fileData[i] as DataRecord;
					for( j = 0; j < data_record.m_data_buf.Count; j++ )
						returnData.Add(data_record.m_data_buf[j]);
				}

				// The cast is safe because the check above keeps the sum within Int32.MaxValue.
				DataFileLen = (int)lFileBytes;
				// The file is closed only on this normal path; an exception from ReadData leaves
				// it open.
				fileServices.Close();
			}
			return returnData;
		}
	}
}
