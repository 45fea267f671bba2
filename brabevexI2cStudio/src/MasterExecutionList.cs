using System;
using System.Collections.Generic;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Turns a master document into the list of API commands that the worker thread runs.
    /// </summary>
    public static class MasterExecutionList
    {
        /// <summary>
        /// Appends the executable commands of the folder in document order, depth first. A
        /// disabled folder hides everything inside it.
        /// </summary>
        public static void FillCommandList(MasterDataFolder folder, List<IMasterDocumentElement> element_list)
        {
            if (folder == null || !folder.IsExecutable)
            {
                return;
            }

            for (int i = 0; i < folder.Count; i++)
            {
                IMasterDocumentElement element = folder[i];
                if (element is MasterDataFolder)
                {
                    FillCommandList((MasterDataFolder)element, element_list);
                }
                else if (element is IMasterDataCommand && element.IsExecutable)
                {
                    element_list.Add(element);
                }
            }
        }

        /// <summary>
        /// Creates one API command per document command. The input files must already be loaded.
        /// </summary>
        public static void CreateApiCommandList(List<BasicApiCommand> command_list, List<IMasterDocumentElement> element_list, List<InputFileEntry> file_list)
        {
            foreach (IMasterDocumentElement element in element_list)
            {
                if (element is MasterDataCommandI2c)
                {
                    command_list.Add(new ApiCommandI2c((MasterDataCommandI2c)element, file_list));
                }
                else if (element is MasterDataCommandSmb)
                {
                    command_list.Add(new ApiCommandSmb((MasterDataCommandSmb)element, file_list));
                }
                else if (element is MasterDataCommandDorlenex)
                {
                    command_list.Add(new ApiCommandDorlenex((MasterDataCommandDorlenex)element, file_list));
                }
                else if (element is MasterDataCommandPause || element is MasterDataCommandOutputTestpins ||
                         element is MasterDataCommandTestpinCondition)
                {
                    command_list.Add(new ApiCommandPause((IMasterDataCommand)element, file_list));
                }
            }
        }
    }
}
