/*
 * Wraps one I2C command document element as an executable API command. The constructor asks the
 * element to build its master message list from the input files, and execution hands that whole
 * list to the I2C master in one transfer. The element, the list and a result item that refers back
 * to this command are fixed at construction and exposed through the overridden properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using brabevex.I2cApi.DotNet;

namespace brabevex
{
    namespace I2cStudio
    {
        public class ApiCommandI2c : BasicApiCommand
        {
            readonly MasterDataCommandI2c m_document_element;
            readonly MasterMessageList m_message_list;

            readonly MasterResultListItemI2c m_result_list_item;

            public ApiCommandI2c(MasterDataCommandI2c i2c_command, List<InputFileEntry> filelist)
            {
                // create master command
                m_message_list = (MasterMessageList)i2c_command.CreateMasterCommand(filelist);
                m_document_element = i2c_command;

                // Created last, after both fields are set, and given this command as its owner.
                m_result_list_item = new MasterResultListItemI2c(this);
            }

            #region Property

            public override object ApiMessage
            {
                get
                {
                    return m_message_list;
                }
            }

            public override IMasterDataCommand DocumentElement
            {
                get
                {
                    return m_document_element;
                }
            }

            public override MasterResultListItem ResultListItem
            {
                get
                {
                    return m_result_list_item;
                }
            }

            public override bool WeakTermination
            {
                get
                {
                    // True if any message in the list asks for weak termination; a command without
                    // a list reports false.
                    if (null != m_message_list)
                    {
                        return m_message_list.Cast<MasterMessage>().Any(p => p.WeakTermination);
                    }

                    return false;
                }
            }
            #endregion

            #region Master Interface

            protected override void PrepareForExecution()
            {
            }

            /// <summary>
            /// Only the I2C master is used. The board and the other masters are ignored, and the
            /// command finishes in a single step.
            /// </summary>
            protected override EProcessResult ProcessMasterMessage(Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master)
            {
                if (null == i2c_master)
                    throw new ArgumentNullException("i2c_master", "Parameter is NULL");

                if (null == m_message_list)
                    throw new ArgumentNullException("m_message_list", "Parameter is NULL");

                i2c_master.TransferData(m_message_list);
                return EProcessResult.FINISHED;
            }

            #endregion
        }





    }
}
