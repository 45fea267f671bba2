/*
 * Keeps MasterDataReturnedMessage entries, one per MsgLeaf, in an ArrayList that gives display
 * order and a Hashtable keyed by leaf for lookup. Add handles leaf changes in one of three ways:
 * it creates an entry for a leaf carrying a result worth showing, refreshes an existing entry, or
 * drops the entry when its result becomes one not worth keeping. RemoveAt and Clear change both
 * containers together, so each list entry keeps a matching hash key. The class also tracks the
 * longest entry name seen.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;
using System.Collections;
using XPTable.Models;

namespace brabevex.I2cStudio
{
    public class MasterDataReturnedMessageList
    {
        private ArrayList m_msg_list;
        private Hashtable m_msg_hash;
        /// <summary>
        /// Longest Name length since the last Clear. It only grows: adding names of length 5 and
        /// then 12, then removing the 12, still leaves 12.
        /// </summary>
        private int m_name_maxlen;

        public MasterDataReturnedMessageList()
        {
            m_msg_list = new ArrayList();
            m_msg_hash = new Hashtable();
            m_name_maxlen = 0;
        }

        public void Add(MsgLeaf leaf)
        {
            if (leaf == null)
            {
                return;
            }
            lock (this)
            {
                // The leaf is locked as well as the list, so code that also locks the leaf cannot
                // change its result or message while they are read below; the order is list first,
                // then leaf.
                lock (leaf)
                {
                    bool noSaveResult = false;

                    /* The DATA_NOT_SENT result is set in MasterCall.CopyResults before the leaf is send from the
                     * side of the master request that is not waiting for a reply message.
                     * When onMasterResultChange event happens, we should try to remove this side if it is in the list.
                     * Otherwise it will keep the last state (and timestamp) and confuse the user */
                    noSaveResult = leaf.MasterResult == EMasterResult.DATA_NOT_SENT
                                || leaf.MasterResult == EMasterResult.INVALID_TRANSFER
                                || leaf.MasterResult == EMasterResult.FINISHED
                                || leaf.MasterResult == EMasterResult.LIST_COMPLETED
                                || leaf.MasterResult == EMasterResult.LOOP_FINISHED
                                || leaf.MasterResult == EMasterResult.VOID
                                || leaf.ReturnedMessage == null;

                    // The hash is keyed by msg.Leaf, which is this same leaf object, so a second
                    // call with the leaf finds the entry created by the first.
                    if (!m_msg_hash.Contains(leaf)) // If the leaf not there
                    {
                        if (noSaveResult) // And not worth adding it to the list
                        {
                            return;
                        }
                        // New entries are appended, so list order is the order in which leaves
                        // first produced a kept result.
                        MasterDataReturnedMessage msg = new MasterDataReturnedMessage(leaf);
                        m_msg_list.Add(msg);
                        m_msg_hash.Add(msg.Leaf, msg);

                        if (msg.Name != null)
                        {
                            m_name_maxlen = Math.Max(m_name_maxlen, msg.Name.Length);
                        }
                    }
                    else // Update existing message
                    {
                        // The index is needed for RemoveAt and also confirms the hashed entry is
                        // still in the list; if it is not, nothing is changed.
                        int index = m_msg_list.IndexOf(m_msg_hash[leaf]);
                        if (index < 0)
                        {
                            return;
                        }

                        MasterDataReturnedMessage dataReturnedMessage = m_msg_hash[leaf] as MasterDataReturnedMessage;
                        if (dataReturnedMessage == null)
                        {
                            return;
                        }
                        else
                        {
                            if (noSaveResult) // And not needed to continue keeping it
                            {
                                // RemoveAt locks this again, which does not block, because C#
                                // locks are re-entrant on the thread that already holds them.
                                RemoveAt(index);
                            }
                            else // Yes, update it
                            {
                                dataReturnedMessage.Update(leaf);

                                if (dataReturnedMessage.Name != null)
                                {
                                    m_name_maxlen = Math.Max(m_name_maxlen, dataReturnedMessage.Name.Length);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Indexes at or past Count return without changes; otherwise the removed entry's leaf is
        /// used to drop its hash key, keeping both containers in step.
        /// </summary>
        public void RemoveAt(int index)
        {
            if (index >= m_msg_list.Count)
            {
                return;
            }

            MasterDataReturnedMessage dataReturnedMessage;
            lock(this)
            {
                dataReturnedMessage = m_msg_list[index] as MasterDataReturnedMessage;
                m_msg_list.RemoveAt(index);
                m_msg_hash.Remove(dataReturnedMessage.Leaf);
            }
        }

        public void Clear()
        {
            lock (this)
            {
                m_msg_list.Clear();
                m_msg_hash.Clear();
                // This is the only place where the maximum name length goes back down.
                m_name_maxlen = 0;
            }
        }

        public int Count
        {
            get
            {
                return m_msg_list.Count;
            }
        }

        public int NameMaxLen
        {
            get
            {
                return m_name_maxlen;
            }
        }

        /// <summary>
        /// Looks up through the hash only; a null or unknown leaf yields null.
        /// </summary>
        public MasterDataReturnedMessage GetReturnedMessageByLeaf(MsgLeaf leaf)
        {
            if (leaf == null)
            {
                return null;
            }
            if (m_msg_hash.Contains(leaf))
            {
                return m_msg_hash[leaf] as MasterDataReturnedMessage;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Finds the entry through the hash, then its position by a linear IndexOf over the list;
        /// -1 means a null leaf, an unknown leaf, or an entry no longer in the list.
        /// </summary>
        public int GetIndexByLeaf(MsgLeaf leaf)
        {
            if (leaf == null)
            {
                return -1;
            }
            if (m_msg_hash.Contains(leaf) == false)
            {
                return -1;
            }
            MasterDataReturnedMessage msg = m_msg_hash[leaf] as MasterDataReturnedMessage;
            if (msg == null)
            {
                return -1;
            }
            return m_msg_list.IndexOf(msg);
        }

        public MasterDataReturnedMessage this[int index]
        {
            // Returns null for an item that is not a MasterDataReturnedMessage; an index outside 0
            // to Count-1 makes ArrayList throw ArgumentOutOfRangeException.
            get
            {
                return m_msg_list[index] as MasterDataReturnedMessage;
            }
            set
            {
                m_msg_list[index] = value;
            }
        }

        /// <summary>
        /// Returns null only when the slot holds null or another type; an out-of-range index throws
        /// from the indexer.
        /// </summary>
        public MsgLeaf GetLeafAt(int index)
        {
            MasterDataReturnedMessage mdrm = this[index];
            if (mdrm == null)
            {
                return null;
            }
            return mdrm.Leaf;
        }
    }
}
