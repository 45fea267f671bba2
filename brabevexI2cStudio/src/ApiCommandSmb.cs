/*
 * Wraps an SMB document element. The SMB message is built once in the constructor from the element
 * and the input file list, and every execution hands that same message to SmbMaster.TransferData
 * and finishes in a single step.
 */
using brabevex.I2cApi.DotNet;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    class ApiCommandSmb : BasicApiCommand
    {
        private readonly MasterDataCommandSmb m_document_element;
        private readonly MasterResultListItemSmb m_result_list_item;

        private readonly SmbMasterMessage m_smb_master_message;

        public ApiCommandSmb(MasterDataCommandSmb command, List<InputFileEntry> filelist)
        {
            m_smb_master_message = (SmbMasterMessage) command.CreateMasterCommand(filelist);
            
            m_document_element = command;
            m_result_list_item = new MasterResultListItemSmb(this);
        }

        public override object ApiMessage
        {
            get { return m_smb_master_message; }
        }

        public override IMasterDataCommand DocumentElement
        {
            get { return m_document_element; }
        }

        public override MasterResultListItem ResultListItem
        {
            get { return m_result_list_item; }
        }

        protected override void PrepareForExecution()
        {
        }

        protected override EProcessResult ProcessMasterMessage(Board board, Master target, DorlenexMaster dorlenex_master, SmbMaster smb_master)
        {
            // Any exception from the transfer propagates to BasicApiCommand.ExecuteCommand, which
            // maps it to an error state. Reaching the return means the transfer completed.
            smb_master.TransferData(m_smb_master_message);
            return EProcessResult.FINISHED;
        }
    }
}
