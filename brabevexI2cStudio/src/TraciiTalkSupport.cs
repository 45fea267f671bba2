/*
 * Carries selection messages between the master views, and imports a TraciiTalk file as a new
 * macro. The event arguments record which control sent a selection, which control is meant to get
 * it, whether it is a current-position or a sync request, and the tree node. Handlers can swap the
 * node or clear the validity flag. The importer reads the file's message tree and turns it into
 * I2C commands inside a macro, then wraps that macro in a folder.
 */
using System;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class MasterDataSelectionEventArgs : EventArgs
    {
        public enum MasterDataSelectionControl
        {
            MASTER_MASTER,
            MASTER_TREEVIEW,
            MASTER_TABVIEW,
            MASTER_LISTVIEW,
            MASTER_VOID
        }
        public enum MasterDataSelectionType
        {
            CURRENT_POS,
            SYNC
        }
        /// <summary>
        /// A target of MASTER_VOID means no particular receiving control; the three-argument
        /// constructor sets this.
        /// </summary>
        MasterDataSelectionControl m_sender;
        MasterDataSelectionControl m_target;
        MasterDataSelectionType m_type;
        MyTreeNode m_node;
        bool m_valid;

        public MasterDataSelectionEventArgs(MasterDataSelectionControl sender, MasterDataSelectionControl target, MasterDataSelectionType type, MyTreeNode node)
        {
            m_sender = sender;
            m_target = target;
            m_type = type;
            m_node = node;
            // Every new event starts out valid, and handlers can clear the flag through IsValid.
            m_valid = true;
        }

        public MasterDataSelectionEventArgs(MasterDataSelectionControl sender, MasterDataSelectionType type, MyTreeNode node): this(sender, MasterDataSelectionControl.MASTER_VOID, type, node)
        {}

        public MasterDataSelectionControl GetSelectionSender()
        {
            return m_sender;
        }

        public MasterDataSelectionControl GetSelectionTarget()
        {
            return m_target;
        }

        public MasterDataSelectionType GetSelectionType()
        {
            return m_type;
        }

        public MyTreeNode GetSelectedNode()
        {
            return m_node;
        }

        public void SetSelectedNode(MyTreeNode node)
        {
            m_node = node;
        }

        public bool IsValid
        {
            set
            {
                m_valid = value;
            }
            get
            {
                return m_valid;
            }
        }
    }
	public class TraciiTalkSupport
	{
		/// <summary>
		/// Returns a folder holding one macro, or null when any step fails.
		/// </summary>
		public static MasterDataFolder ImportTraciiTalk(string filename)
		{
			try
			{
				FileServices fileServices = new FileServices(filename);
				// The file is opened read-only, and other readers can share it.
				fileServices.Open(System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
				System.Windows.Forms.TreeNodeCollection tree_nodes = fileServices.Import(EImportType.TRACII_TALK);
				MasterDataMacro new_macro = new MasterDataMacro();

				// Top-level entries that are neither a leaf nor a node are skipped. Names use the
				// top-level position, so entry index 0 becomes "Message 1", and skipped entries
				// leave gaps in the numbering.
				for (int i = 0; i < tree_nodes.Count; i++)
				{
					if (tree_nodes[i] is MsgI2cLeaf)
					{
						MsgI2cLeaf leaf = (MsgI2cLeaf) tree_nodes[i];
						MasterDataCommandI2c command = new MasterDataCommandI2c();
						command.Name = "Message " + (i + 1);
						// A lone leaf becomes a command with exactly one submessage. The
						// submessage is created with a fresh default address and then initialized
						// from the leaf.
						command.Submessages.Add(new MasterDataCommandSubmessage(false, new I2cAddressValue(new I2cAddress())));
						command.Submessages[0].InitializeSubMessage(leaf);
						new_macro.AddCommand(command);
					}
					else if (tree_nodes[i] is MsgNode)
					{
						MsgNode node = (MsgNode)tree_nodes[i];
						MasterDataCommandI2c command = new MasterDataCommandI2c();
						command.Name = "Message " + (i + 1);

						for (int j = 0; j < node.Nodes.Count; j++)
						{
							// Every child of a node is cast to a leaf. A child of any other type
							// throws, and the handler below then turns the whole import into null.
							MsgI2cLeaf leaf = (MsgI2cLeaf)node.Nodes[j];
							command.Submessages.Add(new MasterDataCommandSubmessage(false, new I2cAddressValue(new I2cAddress())));
							// Index j matches the submessage just added, because the command
							// starts with no submessages and gets one per child.
							command.Submessages[j].InitializeSubMessage(leaf);
						}
						new_macro.AddCommand(command);
					}
				}

				new_macro.MacroDescription = "TraciiTalk Import";
				MasterDataFolder folder = new MasterDataFolder(new_macro);
				return folder;
			}
			catch (System.Exception e)
			{
				 // Failures are reported at low priority and never reach the caller; the caller
				 // sees them only as the null return.
				 Framework.ExceptionHandler(e, "TraciiTalkImport failed.", "TraciiTalkSupport", "ImportTraciiTalk", Framework.EExceptionPriority.LOW);
				return null;
			}
		}
	}
}
