/*
 * Turns the message tree shown inside a MasterDataControl into a MasterDataFolder of commands.
 * ImportCommands locates the tree view with DeepSearch and hands its single root to
 * CollectCommands. CollectCommands recurses through the tree: plain MsgNode nodes become
 * subfolders, combined MsgNode nodes become one I2c command, and leaf nodes become single
 * commands. Any exception is reported through Framework.ExceptionHandler, and the import then
 * returns null.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{	
	public class MasterDataFileSupport
	{
        /// <summary>
        /// Checks every direct child before recursing, so a match one level down wins over a deeper
        /// one inside an earlier sibling. Returns null when no MasterDataTreeViewControl exists
        /// anywhere below c.
        /// </summary>
        private static MyTreeView DeepSearch(Control c)
        {
            for (int i = 0; i < c.Controls.Count; i++)
            {
                if (c.Controls[i] is MasterDataTreeViewControl)
                {
                    return ((MasterDataTreeViewControl)c.Controls[i]).GetTreeView();
                }
            }

            for (int i = 0; i < c.Controls.Count; i++)
            {
                MyTreeView retObj = DeepSearch(c.Controls[i]);
                if (retObj != null)
                {
                    return retObj;
                }
            }
            return null;
        }

        private static MasterDataCommandI2c CreateCombinedCommand(MsgNode node)
        {
            // A combined node with no children yields null, and CollectCommands then leaves it
            // out.
            if (node.Nodes.Count > 0)
            {
                MasterDataCommandI2c combCommand = new MasterDataCommandI2c();
                combCommand.Name = node.Text;
                combCommand.Enabled = node.Checked;
                for (int k = 0; k < node.Nodes.Count; k++)
                {
                    // Each child is cast to MsgI2cLeaf, so any other child type throws and aborts
                    // the whole import.
                    combCommand.Submessages.Add(new MasterDataCommandSubmessage((MsgI2cLeaf)node.Nodes[k]));
                }
                return combCommand;
            }
            return null;
        }

        private static MasterDataCommandSmb CreateSmbMessage(MsgSmbLeaf leaf)
        {
            MasterDataCommandSmb msg = new MasterDataCommandSmb(leaf);
            msg.Name = leaf.Text;
            msg.Enabled = leaf.Checked;
            return msg;
        }

        private static MasterDataFolder CollectCommands(TreeNode current)
        {
            MasterDataFolder dataFolder = new MasterDataFolder();
            dataFolder.Name = current.Text;
            // Child nodes of any type other than the three handled here are skipped silently.
            for (int i = 0; i < current.Nodes.Count; i++)
            {
                TreeNode node = current.Nodes[i];
                if (node is MsgNode)
                {
                    if (((MsgNode)node).IsCombined == true)
                    {
                        MasterDataCommandI2c combCommand = CreateCombinedCommand((MsgNode)node);
                        if (combCommand != null)
                        {
                            combCommand.Enabled = node.Checked;
                            dataFolder.Add(combCommand);
                        }
                    }
                    else
                    {
                        // This call always returns a folder, so empty subfolders are still added.
                        MasterDataFolder otherFolder = CollectCommands(node);
                        if (otherFolder != null)
                        {
                            dataFolder.Add(otherFolder);
                        }
                    }
                }
                else if (node is MsgI2cLeaf)
                {
                    // A lone I2c leaf becomes a command holding exactly one submessage.
                    MasterDataCommandI2c normCommand = new MasterDataCommandI2c();
                    normCommand.Name = node.Text;
                    normCommand.Enabled = node.Checked;
                    normCommand.Submessages.Add(new MasterDataCommandSubmessage((MsgI2cLeaf)node));
                    dataFolder.Add(normCommand);
                }
                else if (node is MsgSmbLeaf)
                {
                    dataFolder.Add(CreateSmbMessage((MsgSmbLeaf)node));
                }
            }
            return dataFolder;
        }

        public static MasterDataFolder ImportCommands(MasterDataControl ctrl)
        {
            try
            {
                MyTreeView tv = DeepSearch(ctrl);
                if (tv == null)
                {
                    return null;
                }
                else if (tv.Nodes.Count != 1)
                {
                    return null;
                }
                else
                {
                    return (CollectCommands(tv.Nodes[0]));
                }
            }
            catch (Exception ex)
            {
                // The failure is reported at LOW priority, and the caller only sees null.
                Framework.ExceptionHandler(ex,
                    "Command Import failed!",
                    "MasterDataFileSupport", "ImportCommands",
                    Framework.EExceptionPriority.LOW);
                return null;
            }
        }

    }
}
