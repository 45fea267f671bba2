/*
 * Wraps a Dorlenex data command as an executable API command. The constructor builds the master
 * message once from the command and the input files. Execution checks the open board's Dorlenex
 * licence and then sends that message to the Dorlenex master in a single transfer.
 */
using System;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;

namespace brabevex
{
    namespace I2cStudio
    {
        class ApiCommandDorlenex : BasicApiCommand
        {
            readonly MasterDataCommandDorlenex m_document_element;
            readonly DorlenexMasterMessage m_dorlenex_master_message;
            readonly MasterResultListItemDorlenex m_result_list_item;

            public ApiCommandDorlenex(MasterDataCommandDorlenex command, List<InputFileEntry> filelist)
            {
                // The message is built here and reused by ApiMessage and by every execution. The
                // cast throws InvalidCastException if CreateMasterCommand returns any other
                // message type.
                m_dorlenex_master_message = (DorlenexMasterMessage)command.CreateMasterCommand(filelist);
                m_document_element = command;

                // The result item receives this command and is created after both fields are set,
                // so it can read them.
                m_result_list_item = new MasterResultListItemDorlenex(this);
            }

            #region Property

            public override object ApiMessage
            {
                get
                {
                    return m_dorlenex_master_message;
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

            #endregion

            #region Master Interface

            /// <summary>
            /// Empty because the message is already complete after construction.
            /// </summary>
            protected override void PrepareForExecution()
            {
            }

            /// <summary>
            /// board must not be null, because its licence is read before anything is sent.
            /// dorlenex_master is used without a check.
            /// </summary>
            protected override EProcessResult ProcessMasterMessage(Board board, Master i2c_master, DorlenexMaster dorlenex_master, SmbMaster smb_master)
            {
                // Check for license
                if(!board.HardwareInfoOfOpenBoard.SoftwareLicenses.Dorlenex )
                {
                    // A missing licence ends execution with this exception before any data reaches
                    // the bus.
                    System.Exception Fehler = new Exception("DORLENEX License required!");
                    throw Fehler;
                }

                // Reached only when the open board reports an DORLENEX licence; without it nothing is
                // sent to the bus.
                dorlenex_master.TransferData(m_dorlenex_master_message);
                // One transfer completes the command, so no further processing step is requested.
                return EProcessResult.FINISHED;
            }

            #endregion
        }
    }
}
