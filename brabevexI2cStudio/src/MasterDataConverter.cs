/*
 * Walks the nodes of a TreeView depth first, sorts each by its runtime type and writes one console
 * line per I2C or SMB leaf. An element of unknown type throws and stops the walk, and the lines
 * already written stay written.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.Windows.Forms;
	using brabevex.I2cStudio.InputControls.MasterController;

	public class MasterDataConverter
	{


		private void DumpNode(MsgNode node)
		{
			// A combined node may hold only I2C leaves, so an SMB leaf or a nested node here
			// throws like an unknown element.
			if( node.IsCombined ) //! &lt;-- combined-node
			{
				for (int i = 0; i < node.Nodes.Count; i++) 
				{
					if(node.Nodes[i] is MsgI2cLeaf)
					{
						DumpMsgLeafI2c((MsgI2cLeaf) node.Nodes[i]);
					}
					else	//! &lt;-- Nun ist alles schief gegangen....
					{
						throw new Exception("Import incomplete: Unrecognized element.");
					}
				}
			}
			else
			{
				for (int i = 0; i < node.Nodes.Count; i++) 
				{
					if(node.Nodes[i] is MsgI2cLeaf)
					{
						DumpMsgLeafI2c((MsgI2cLeaf) node.Nodes[i]);
					}
					else if(node.Nodes[i] is MsgSmbLeaf)
					{
						DumpMsgLeafSmb((MsgSmbLeaf) node.Nodes[i]);
					}
					else if(node.Nodes[i] is MsgNode)
					{
						// Nested plain nodes recurse, so their leaves print in tree order.
						DumpNode(((MsgNode)node.Nodes[i]));
					}
					else	//! &lt;-- Nun ist alles schief gegangen....
					{
						throw new Exception("Import incomplete: Unrecognized element.");
					}
				}
			}
		}

		private void DumpMsgLeafI2c(MsgI2cLeaf leaf)
		{
			System.Console.WriteLine("I2C Leaf");
		}

		private void DumpMsgLeafSmb(MsgSmbLeaf leaf)
		{
			System.Console.WriteLine("SMB Leaf");
		}

		/// <summary>
		/// Only the top-level Nodes collection is read here, and everything below it is reached
		/// through DumpNode.
		/// </summary>
		public void DumpTree(TreeView view)
		{
			for(int i = 0; i < view.Nodes.Count; i++)
			{
				if(view.Nodes[i] is MsgNode)
				{
					 DumpNode((MsgNode) view.Nodes[i]);
				}
				else if(view.Nodes[i] is MsgI2cLeaf)
				{
					DumpMsgLeafI2c((MsgI2cLeaf) view.Nodes[i]);
				}
				else if(view.Nodes[i] is MsgSmbLeaf)
				{
					DumpMsgLeafSmb((MsgSmbLeaf) view.Nodes[i]);
				}
				else	//! &lt;-- Nun ist alles schief gegangen....
				{
					throw new Exception("Import incomplete: Unrecognized element.");
				}
			}
		}
	}
}
