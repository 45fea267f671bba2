namespace brabevex.I2cStudio {
	using System;
	using System.Collections;
	using System.Xml.Serialization;
	using SmbMasterMessage = brabevex.I2cApi.DotNet.SmbMasterMessage;
	using MasterMessage = brabevex.I2cApi.DotNet.MasterMessage;
	using I2cAddress = brabevex.I2cApi.DotNet.I2cAddress;
	using ArrayListByte = brabevex.I2cApi.DotNet.ArrayListByte;
	using TreeNode = System.Windows.Forms.TreeNode;


	/// <summary>
	/// This class provides the serialization capability for the message node in an easy way.
	/// </summary>
	public sealed class MsgNodeSaver : NodeSaver {
		#region Class MemberVariables

		[XmlIgnore()]
		private MsgNode node;

		#endregion

		#region Constructor
		/// <summary>
		/// The empty element constructor is used by the XmlSerializer
		/// to create new NodeSaver objects.
		/// </summary>
		public MsgNodeSaver() {
		}

		/// <summary>
		/// Constructor for message node saver class.
		/// </summary>
		/// <param name="node"></param>
		public MsgNodeSaver(MsgNode node) {
			initialize(node);
		}
		#endregion

		#region Initialization of member variables
		private bool initialize(MsgNode node) {
			if (node == null) {
				this.node = null;
				return true;
			}
			
			try {
				this.node = node;
				this.Name = node.Text;
				this.IsChecked = node.Checked;
				this.IsCombined = node.IsCombined;
				this.WasExpanded = node.IsExpanded;
				this.ImageIndex = node.ImageIndex;
				this.SelectedImageIndex = node.SelectedImageIndex;
			
				if (this.node.Nodes != null && this.node.Nodes.Count > 0) {
					if (this.Nodes != null) {
						Nodes.Clear(); 
						Nodes.Capacity = this.node.Nodes.Count;
					} else {
						Nodes = new ArrayList(this.node.Nodes.Count);
					}

					// Add all nodes except the ProxyNodes
					foreach (TreeNode thisNode in this.node.Nodes) {
						if (thisNode is MsgNode) {
							Nodes.Add(new MsgNodeSaver(thisNode as MsgNode));
						}
						else if (thisNode is MsgI2cLeaf) {
							Nodes.Add(new MsgI2cLeafSaver(thisNode as MsgI2cLeaf));
						}
						else if (thisNode is MsgSmbLeaf) {
							Nodes.Add(new MsgSmbLeafSaver(thisNode as MsgSmbLeaf));
						}
					}
				} else {
					// A folder with no children saves a null list; with IsNullable=false the
					// serializer then writes no Nodes element at all.
					Nodes = null;
				}
			} catch (Exception) {
				return false;
			}
			return true;
		}
		#endregion

		#region fields for xml serialization

		/// <summary>
		/// All tposble sub nodes.
		/// </summary>
		[XmlArray("Nodes", IsNullable=false),
		XmlArrayItem("Node", typeof(MsgNodeSaver)),
		XmlArrayItem("Message", typeof(MsgI2cLeafSaver)),
		XmlArrayItem("SmbMessage", typeof(MsgSmbLeafSaver))]
		public ArrayList Nodes = new ArrayList();

		/// <summary>
		/// This specifies wether the node is combining Master and Salve messages or not.
		/// </summary>
		[XmlElement(ElementName="IsCombined")]
		public bool IsCombined;

		/// <summary>
		/// This is used for the sorting of nodes. Not sorted add to first level.
		/// </summary>
		[XmlElement(ElementName="IsExpanded")]
		public bool WasExpanded;

		#endregion

		#region Class Properties

		/// <summary>
		/// The node this node saver refers to or null if no node was specified yet.
		/// </summary>
		[XmlIgnore()]
		public MsgNode Node {
			get {
				return node;
			}
			set {
				if (initialize(value)) {
					node = value;
				}
			}
		}

		#endregion

		#region überschriebene Interface-Methoden

		/// <summary>
		/// Restores the whole nodes-tree.
		/// </summary>
		/// <returns>MsgNode object of nodes-tree if succesfull or else null</returns>
		public override object Restore() {
			return RestoreNode();
		}

		/// <summary>
		/// Clones a node saver element.
		/// </summary>
		/// <returns>MsgNodeSaver object if succesfull</returns>
		public override object Clone() {
			// The new saver is first filled from the live node, so its fields can differ from this
			// saver's; the assignments below overwrite them with the saved values.
			MsgNodeSaver node = new MsgNodeSaver(this.node);
			if (node == null) {
				return null;
			}

			node.Name = this.Name;
			node.IsChecked = this.IsChecked;
			node.ImageIndex = this.ImageIndex;
			node.SelectedImageIndex = this.SelectedImageIndex;
			node.IsCombined = this.IsCombined;
			node.WasExpanded = this.WasExpanded;

			// Children are cloned one by one so the copy shares no saver objects with this one; a
			// null list stays null in the copy.
			if (Nodes != null) {
				node.Nodes = new ArrayList(Nodes.Count);
				foreach (NodeSaver saver in Nodes) {
					node.Nodes.Add(saver.Clone());
				}
			}
			return node;
		}

		#endregion
		
		#region IconListNode Conversion
		/// <summary>
		/// Restores the node with all sub nodes.
		/// </summary>
		/// <returns>MsgNode object if succesfull else null</returns>
		public MsgNode RestoreNode() {
			MsgNode node = new MsgNode(this.Name, this.IsCombined);
			if (node == null) {
				return null;
			}
			
			node.Checked = this.IsChecked;
			if (IsCombined) {
				// Icons are chosen by folder kind and not taken from the saved indexes: 2 for a
				// combined folder, 1 for a plain one.
				node.ImageIndex = node.SelectedImageIndex = 2;
			} else {
				node.ImageIndex = node.SelectedImageIndex = 1;
			}

			if (Nodes != null) {
				foreach (NodeSaver node_saver in Nodes) {
					if (node_saver is MsgNodeSaver) {
						// A child that fails to restore passes null to AddSubNode or AddLeaf.
						node.AddSubNode(node_saver.Restore() as MsgNode);
					} else if (node_saver is MsgLeafSaver) {
						node.AddLeaf(node_saver.Restore() as MsgLeaf);
					}
				}
			}
			// The node is expanded only after all children are added, so the expanded state covers
			// the restored subtree.
			if (WasExpanded) {
				node.Expand();
			}
			return node;
		}

		#endregion
	}

	/// <summary>
	/// This class provides the serialization capability for the message leaf in an easy way.
	/// </summary>
	public abstract class MsgLeafSaver : NodeSaver {
		#region fields for xml serialization

		/// <summary>
		/// The address.
		/// </summary>
		[XmlElement(ElementName="Address")]
		public ushort Address;

		/// <summary>
		/// Accu of received data bytes.
		/// </summary>
		[XmlElement(ElementName="CountRx")]
		public uint CountRx;

		/// <summary>
		/// This determines the direction.
		/// </summary>
		[XmlElement(ElementName="IsReadAccess")]
		public bool IsReadAccess;

		/// <summary>
		/// To determine if all values are initialized.
		/// </summary>
		[XmlElement(ElementName="IsInitialized")]
		public bool IsInitialized;

		/// <summary>
		/// The data to transmit or the received data.
		/// </summary>
		[XmlElement(ElementName="Data", Type=typeof(byte))]
		public ArrayList Data;

		/// <summary>
		/// A file to load the transmit data from.
		/// </summary>
		[XmlElement(ElementName="File")]
		public string File;

		/// <summary>
		/// Specifies the file type.
		/// </summary>
		[XmlElement(ElementName="FileType")]
		public EFileType FileType;

		/// <summary>
		/// Specifies the edited Bytes in the I2cDataEditor.
		/// </summary>
		[XmlElement(ElementName="DataBytesEdited")]
		public int DataBytesEdited;

		#endregion
	}

	/// <summary>
	/// This class provides the serialization capability for the i2c message leaf in an easy way.
	/// </summary>
	public sealed class MsgI2cLeafSaver : MsgLeafSaver {
		#region fields for xml serialization

		/// <summary>
		/// true: ten bit addressing, false: seven bit addressing
		/// </summary>
		[XmlElement(ElementName="IsTenBit")]
		public bool IsTenBit;

		#endregion

		#region Class MemberVariables

		/// <summary>
		/// Required to restore it one to one into MsgI2cLeaf.
		/// </summary>
		[XmlIgnore()]
		private EMasterResult masterResult = EMasterResult.VOID;

		[XmlIgnore()]
		private MsgI2cLeaf leaf;

		/// <summary>
		/// Required to restore it one to one into MsgI2cLeaf
		/// </summary>
		[XmlIgnore()]
		private MasterMessage returnedMessage;
		#endregion

		#region Constructor
		/// <summary>
		/// The empty element constructor is used by the XmlSerializer
		/// to create new NodeSaver objects.
		/// </summary>
		public MsgI2cLeafSaver() {
			// Only a saver built by the XML serializer starts with icon 3; a loaded icon index
			// then replaces it.
			this.ImageIndex = 3;
			this.SelectedImageIndex = 3;
		}

		/// <summary>
		/// Constructor for message node saver class.
		/// </summary>
		/// <param name="leaf">The message leaf to be stored.</param>
		public MsgI2cLeafSaver(MsgI2cLeaf leaf) {
			initialize(leaf);
		}

		#endregion
		#region Initialization of member variables
		private bool initialize(MsgI2cLeaf leaf) {
			if (leaf == null) {
				this.leaf = null;
				return true;
			}

			try {
				this.leaf = leaf;
				this.Name = leaf.Text;
				this.ImageIndex = leaf.ImageIndex;
				this.SelectedImageIndex = leaf.SelectedImageIndex;
				this.IsChecked = leaf.Checked;

				// Without an address the saver keeps its earlier Address and IsTenBit, which are 0
				// and false for a new saver.
				if (leaf.Address != null) {
					this.Address = leaf.Address.Address;
					this.IsTenBit = leaf.Address.IsTenBitAddress;
				}

				this.IsReadAccess = leaf.IsReadAccess;
				this.IsInitialized = leaf.IsInitialized;
				this.CountRx = leaf.CountRx;

				if (leaf.Data != null) {
					// clear the list
					if (this.Data == null) {
						Data = new ArrayList();
					} else {
						Data.Clear();
					}
					// The bytes are copied one by one into a new ArrayList, so later edits to the
					// leaf do not change the saved data.
					for (int i=0 ; i < leaf.Data.Count ; i++) {
						Data.Add(leaf.Data[i]);
					}
				} else {
					Data = null;
				}
				this.File = leaf.File;
				this.FileType = leaf.FileType;
				this.DataBytesEdited = leaf.DataBytesEdited;
				// The result and returned message are kept in memory only; they carry over through
				// Clone and Restore but are not written to XML.
				this.masterResult = leaf.MasterResult;
				this.returnedMessage = leaf.ReturnedMessage;
			} catch (Exception) {
				return false;
			}
			return true;
		}
		#endregion

		#region Class Properties

		/// <summary>
		/// The leaf this node saver refers to or null if no leaf was
		/// specified yet.
		/// </summary>
		[XmlIgnore()]
		public MsgI2cLeaf Leaf {
			get {
				return leaf;
			}
			set {
				if (initialize(value)) {
					leaf = value;
				}
			}
		}

		#endregion

		#region überschriebene Interface-Methoden

		/// <summary>
		/// Restores the message leaf.
		/// </summary>
		/// <returns>MsgI2cLeaf object if succesfull else null</returns>
		public override object Restore() {
			return RestoreLeaf();
		}

		/// <summary>
		/// Creates a MsgI2cLeaf object.
		/// </summary>
		/// <returns>Restored leaf object</returns>
		public MsgI2cLeaf RestoreLeaf() {
			MsgI2cLeaf leaf = new MsgI2cLeaf(this.Name);

			if (leaf == null) {
				return null;
			}

			leaf.Checked = this.IsChecked;
			leaf.ImageIndex = this.ImageIndex;
			leaf.SelectedImageIndex = this.SelectedImageIndex;
			// A new address object is built from the two saved fields, so a leaf without an
			// address before saving gets address 0 in seven-bit mode.
			leaf.Address = new I2cAddress(this.Address, this.IsTenBit);
			leaf.IsReadAccess = this.IsReadAccess;
			leaf.IsInitialized = this.IsInitialized;
			leaf.CountRx = this.CountRx;

			leaf.File = File;
			leaf.FileType = FileType;
			leaf.DataBytesEdited = this.DataBytesEdited;
			leaf.MasterResult = this.masterResult;
			leaf.ReturnedMessage = this.returnedMessage;
			// set the bytes to edit list
			if (Data != null) {
				// clear the list
				if (leaf.Data == null) {
					leaf.Data = new ArrayListByte();
				} else {
					leaf.Data.Clear();
				}
				for (int i=0 ; i < Data.Count ; i++) {
					// Each element must be a boxed byte; the Data attribute makes the serializer
					// read bytes, so loaded files meet this.
					leaf.Data.Add((byte)Data[i]);
				}
			} else {
				leaf.Data = null;
			}
			
			return leaf;
		}

		/// <summary>
		/// Clones a node saver element.
		/// </summary>
		/// <returns>MsgI2cLeafSaver object if succesfull</returns>
		public override object Clone() {
			// As with the folder saver, the copy is filled from the live leaf first and then
			// overwritten by the fields below.
			MsgI2cLeafSaver leaf = new MsgI2cLeafSaver(this.leaf);
			if (leaf == null) {
				return null;
			}

			leaf.Name = this.Name;
			leaf.IsChecked = this.IsChecked;
			leaf.ImageIndex = this.ImageIndex;
			leaf.SelectedImageIndex = this.SelectedImageIndex;
			leaf.Address = this.Address;
			leaf.IsTenBit = this.IsTenBit;
			leaf.IsReadAccess = this.IsReadAccess;
			leaf.IsInitialized = this.IsInitialized;
			leaf.CountRx = this.CountRx;
			leaf.DataBytesEdited = this.DataBytesEdited;
			leaf.masterResult = this.masterResult;
			leaf.returnedMessage = this.returnedMessage;
			leaf.FileType = this.FileType;

			// A null Data or File leaves the value that the leaf constructor copied from the live
			// leaf, so the clone may not match this saver.
			if (this.Data != null) {
				// ArrayList.Clone is a shallow copy, which is enough here because the elements are
				// boxed bytes that are never changed in place.
				leaf.Data = (ArrayList)this.Data.Clone();
			}

			if (this.File != null) {
				leaf.File = (string)this.File.Clone();
			}

			return leaf;
		}

		#endregion

	}
	
	/// <summary>
	/// This class provides the serialization capability for the smb message leaf in an easy way.
	/// </summary>
	public sealed class MsgSmbLeafSaver : MsgLeafSaver {
		#region fields for xml serialization

		/// <summary>
		/// The commandcode for the Smb message;
		/// </summary>
		[XmlElement(ElementName="CommandCode")]
		public byte CommandCode;

		/// <summary>
		/// Packet Error Checking flag.
		/// </summary>
		[XmlElement(ElementName="WithPec")]
		public bool WithPec;

		/// <summary>
		/// The different possible Smb message types.
		/// </summary>
		[XmlElement(ElementName="SmbMessageType")]
		public MasterMessageSupport.ESmbMessageType SmbMessageType;
		#endregion

		#region Class MemberVariables
		[XmlIgnore()]
		private MsgSmbLeaf leaf;

		/// <summary>
		/// Required to restore it one to one into MsgSmbLeaf
		/// </summary>
		[XmlIgnore()]
		private SmbMasterMessage returnedMessage;

		/// <summary>
		/// Required to restore it one to one into MsgSmbLeaf.
		/// </summary>
		[XmlIgnore()]
		private EMasterResult masterResult = EMasterResult.VOID;
		#endregion

		#region Constructor
		/// <summary>
		/// The empty element constructor is used by the XmlSerializer
		/// to create new NodeSaver objects.
		/// </summary>
		public MsgSmbLeafSaver() {
			this.ImageIndex = 3;
			this.SelectedImageIndex = 3;
		}

		/// <summary>
		/// Constructor for message node saver class.
		/// </summary>
		/// <param name="leaf">MsgSmbLeaf object which should be saved.</param>
		public MsgSmbLeafSaver(MsgSmbLeaf leaf) {
			initialize(leaf);
		}
		#endregion
		#region Initialization of member variables
		private bool initialize(MsgSmbLeaf leaf) {
			if (leaf == null) {
				this.leaf = null;
				return true;
			}
			try {
				this.leaf = leaf;
				// The returned message and result are taken before the other fields, so they are
				// saved even if a later step throws.
				this.returnedMessage = leaf.ReturnedMessage;
				this.masterResult = leaf.MasterResult;
				this.Name = leaf.Text;
				this.ImageIndex = leaf.ImageIndex;
				this.SelectedImageIndex = leaf.SelectedImageIndex;
				this.IsChecked = leaf.Checked;
				// There is no null check here, unlike the I2C saver; a missing address throws, the
				// catch returns false, and every field after this one keeps its old value.
				this.Address = leaf.Address.Address;
				this.IsReadAccess = leaf.IsReadAccess;
				this.IsInitialized = leaf.IsInitialized;
				this.CommandCode = leaf.CommandCode;
				this.WithPec = leaf.WithPec;
				this.SmbMessageType = leaf.SmbMessageType;
				this.CountRx = leaf.CountRx;

				if (leaf.Data != null) {
					// clear the list
					if (this.Data == null) {
						Data = new ArrayList();
					} else {
						Data.Clear();
					}
					for (int i=0 ; i < leaf.Data.Count ; i++) {
						Data.Add(leaf.Data[i]);
					}
				} else {
					Data = null;
				}
				this.File = leaf.File;
				this.FileType = leaf.FileType;
				this.DataBytesEdited = leaf.DataBytesEdited;
			} catch (Exception) {
				return false;
			}
			return true;
		}
		#endregion

		#region Class Properties

		/// <summary>
		/// The leaf this node saver refers to or null if no leaf was
		/// specified yet.
		/// </summary>
		[XmlIgnore()]
		public MsgSmbLeaf Leaf {
			get {
				return leaf;
			}
			set {
				if (initialize(value)) {
					leaf = value;
				}
			}
		}

		#endregion

		#region überschriebene Interface-Methoden

		/// <summary>
		/// Restores the message leaf.
		/// </summary>
		/// <returns>MsgSmbLeaf object if succesfull else null</returns>
		public override object Restore() {
			return RestoreLeaf();
		}

		/// <summary>
		/// Creates a MsgSmbLeaf object.
		/// </summary>
		/// <returns>Restored leaf object</returns>
		public MsgSmbLeaf RestoreLeaf() {
			MsgSmbLeaf leaf = new MsgSmbLeaf(this.Name);

			if (leaf == null) {
				return null;
			}

			leaf.Checked = this.IsChecked;
			leaf.ImageIndex = this.ImageIndex;
			leaf.SelectedImageIndex = this.SelectedImageIndex;
			// System-management messages use only seven-bit addressing, so no ten-bit flag is
			// saved and false is always restored.
			leaf.Address = new I2cAddress(this.Address, false); // is a Smb message -> false = no 10 bit addressing
			leaf.IsReadAccess = this.IsReadAccess;
			leaf.IsInitialized = this.IsInitialized;
			leaf.CommandCode = this.CommandCode;
			leaf.WithPec = this.WithPec;
			leaf.SmbMessageType = this.SmbMessageType;
			leaf.CountRx = this.CountRx;

			leaf.File = File;
			leaf.FileType = FileType;
			leaf.DataBytesEdited = this.DataBytesEdited;
			leaf.ReturnedMessage = this.returnedMessage;
			leaf.MasterResult = this.masterResult;
			// set the bytes to edit list
			if (Data != null) {
				// clear the list
				if (leaf.Data == null) {
					leaf.Data = new ArrayListByte();
				} else {
					leaf.Data.Clear();
				}
				for (int i=0 ; i < Data.Count ; i++) {
					leaf.Data.Add((byte)Data[i]);
				}
			} else {
				leaf.Data = null;
			}
			
			return leaf;
		}

		/// <summary>
		/// Clones a node saver element.
		/// </summary>
		/// <returns>MsgSmbLeafSaver object if succesfull</returns>
		public override object Clone() {
			MsgSmbLeafSaver leaf = new MsgSmbLeafSaver(this.leaf);
			if (leaf == null) {
				return null;
			}

			leaf.Name = this.Name;
			leaf.IsChecked = this.IsChecked;
			leaf.ImageIndex = this.ImageIndex;
			leaf.SelectedImageIndex = this.SelectedImageIndex;
			leaf.Address = this.Address;
			leaf.IsInitialized = this.IsInitialized;
			leaf.CommandCode = this.CommandCode;
			leaf.WithPec = this.WithPec;
			leaf.SmbMessageType = this.SmbMessageType;
			leaf.IsReadAccess = this.IsReadAccess;
			leaf.CountRx = this.CountRx;
			leaf.DataBytesEdited = this.DataBytesEdited;
			leaf.masterResult = this.masterResult;
			leaf.returnedMessage = this.returnedMessage;

			// This is the same shallow copy as the I2C leaf; the byte elements cannot change in
			// place.
			if (Data != null) {
				leaf.Data = (ArrayList)Data.Clone();
			}

			if (this.File != null) {
				leaf.File = (string)this.File.Clone();
			}

			// FileType is set after the File copy here, but the order does not matter because the
			// two are independent.
			leaf.FileType = this.FileType;

			return leaf;
		}

		#endregion
	}
}
