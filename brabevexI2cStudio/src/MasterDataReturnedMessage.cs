/*
 * Snapshots the reply held by a message tree leaf: the returned master or SMBus master message,
 * the leaf's text and its master result. These are exposed through getters that lock the instance.
 * The constructor fills the fields once, and Update replaces all four inside the same lock the
 * getters take. Address, IsTenBitAddress and DataItemsTransferred test the stored message's
 * runtime type, and fall back to null, false or zero when it is neither kind.
 */
using System;
using brabevex.I2cApi.DotNet;
using XPTable.Models;

namespace brabevex.I2cStudio
{
    public class MasterDataReturnedMessage
    {
        //
        // Class fields
        //
        private MsgLeaf m_leaf;

        public MsgLeaf Leaf
        {
            get
            {
                MsgLeaf returned_value;
                lock (this)
                {
                    returned_value = m_leaf;
                }
                return returned_value;
            }
        }

        private Object m_message; // SmbMasterMessage or MasterMessage

        public Object Message
        {
            get
            {
                Object returned_value;
                lock (this)
                {
                    returned_value = m_message;
                }
                return returned_value;
            }
        }

        /// <summary>
        /// Starts as VOID and is overwritten from the leaf's MasterResult by both the constructor
        /// and Update.
        /// </summary>
        private EMasterResult m_result = EMasterResult.VOID;

        public EMasterResult Result
        {
            get
            {
                return m_result;
            }
        }

        public Boolean IsSmbMessage
        {
            get
            {
                Boolean returned_value;
                lock (this)
                {
                    // Only the SMBus type tests true; a plain MasterMessage or a null message
                    // gives false.
                    returned_value = m_message is SmbMasterMessage;
                }
                return returned_value;
            }
        }

        public Boolean IsTenBitAddress
        {
            get
            {
                Boolean returned_value;
                lock (this)
                {
                    if (m_message is MasterMessage)
                    {
                        returned_value = (m_message as MasterMessage).Address.IsTenBitAddress;
                    }
                    else if (m_message is SmbMasterMessage)
                    {
                        returned_value = (m_message as SmbMasterMessage).Address.IsTenBitAddress;
                    }
                    else
                    {
                        // A null message or one of another type reports false rather than
                        // throwing.
                        returned_value = false;
                    }
                }
                return returned_value;
            }
        }

        private String m_name;

        public String Name
        {
            get
            {
                String returned_value;
                lock (this)
                {
                    returned_value = m_name;
                }
                return returned_value;
            }
        }

        public I2cAddress Address
        {
            get
            {
                I2cAddress returned_value;
                lock (this)
                {
                    if (m_message is MasterMessage)
                    {
                        returned_value = (m_message as MasterMessage).Address;
                    }
                    else if (m_message is SmbMasterMessage)
                    {
                        returned_value = (m_message as SmbMasterMessage).Address;
                    }
                    else
                    {
                        returned_value = null;
                    }
                }
                return returned_value;
            }
        }

        public UInt32 DataItemsTransferred
        {
            get
            {
                UInt32 returned_value;
                lock (this)
                {
                    // Plain receive and transmit messages report their own BytesTransferred
                    // counter directly.
                    if (m_message is MasterMessageRx)
                    {
                        returned_value = (m_message as MasterMessageRx).BytesTransferred;
                    }
                    else if (m_message is MasterMessageTx)
                    {
                        returned_value = (m_message as MasterMessageTx).BytesTransferred;
                    }
                    else if (m_message is SmbMasterMessage)
                    {
                        // For SMBus messages the count is zero when the transfer never completed
                        // (not sent, timed out, never run as VOID, or errored), and is otherwise
                        // computed by MasterMessageSupport from the message; for example, a leaf
                        // whose result is TIMEOUT reports 0 whatever the message holds.
                        if (   m_result == EMasterResult.DATA_NOT_SENT
                            || m_result == EMasterResult.TIMEOUT
                            || m_result == EMasterResult.VOID
                            || m_result == EMasterResult.ERROR)
                        {
                            returned_value = 0;
                        }
                        else
                        {
                            returned_value = MasterMessageSupport.GetSmbMessageDataItemsTransferred(m_message as SmbMasterMessage);
                        }
                    }
                    else
                    {
                        // A MasterMessage that is neither Rx nor Tx, or a null message, counts as
                        // zero data items.
                        returned_value = 0;
                    }
                }
                return returned_value;
            }
        }

        public MasterDataReturnedMessage(MsgLeaf leaf)
        {
            // Both argument checks pass the error to Framework.ExceptionHandler with NORMAL
            // priority instead of throwing it here.
            if (leaf == null)
            {
                Framework.ExceptionHandler(new ArgumentNullException("leaf")
                                         , "Error"
                                         , "MasterDataReturnedMessage"
                                         , "Constructor"
                                         , Framework.EExceptionPriority.NORMAL);
            }
            // A null ReturnedMessage also fails this check, because the is operator yields false
            // for null.
            if (!(leaf.ReturnedMessage is SmbMasterMessage) && !(leaf.ReturnedMessage is MasterMessage))
            {
                Framework.ExceptionHandler(new ArgumentException("Message must be of type MasterMessage or SmbMasterMessage.")
                                         , "Error"
                                         , "MasterDataReturnedMessage"
                                         , "Constructor"
                                         , Framework.EExceptionPriority.NORMAL);
            }

            // No lock is taken here because the instance cannot be reached by another thread until
            // construction ends.
            m_message = leaf.ReturnedMessage;
            m_leaf = leaf;
            m_name = leaf.Text;
            m_result = leaf.MasterResult;
        }

        /// <summary>
        /// Refreshes the snapshot from a leaf; MasterDataReturnedMessageList.Add passes the same
        /// leaf after its result changes. A null leaf leaves every field unchanged, and unlike the
        /// constructor there is no message type check.
        /// </summary>
        public void Update(MsgLeaf leaf)
        {
            lock (this)
            {
                if (leaf == null)
                {
                    return;
                }
                m_message = leaf.ReturnedMessage;
                m_leaf = leaf;
                m_name = leaf.Text;
                m_result = leaf.MasterResult;
            }
        }
    }
}
