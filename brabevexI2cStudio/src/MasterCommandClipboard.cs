using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Helper class to handle cut copy and paste operations for MasterDataElements
    /// </summary>
    public class MasterCommandClipboard
    {
        #region private const string FOLDER_SIGNATURE = "MasterDataMacroInClipboard";
        /// <summary>
        /// String used to identify a master data objects in clipboard.
        /// </summary>
        private const string FOLDER_SIGNATURE = "MasterDataMacroInClipboard";
        #endregion
        #region private const string COMMAND_SIGNATURE = "MasterDataCommandInClipboard";
        /// <summary>
        /// String used to identify a master command objects in clipboard.
        /// </summary>
        private const string COMMAND_SIGNATURE = "MasterDataCommandInClipboard";
        #endregion

        #region public static void CopyMasterDataElement(MasterDataFolder folder)
        /// <summary>
        /// Stores the supplied object and all of its configuration information in the 
        /// system clipboard.
        /// </summary>
        /// <param name="folder"></param>
        public static void CopyMasterDataElement(MasterDataFolder folder)
        {
            // Get relevant configuration information.
            ConfigurationStorage cfg = folder.Configuration;
            // DataFormats.GetFormat registers the name with the system if it is new. Paste looks
            // the object up by the same signature, so FOLDER_SIGNATURE must stay the same on both
            // sides.
            DataFormats.Format fmt = DataFormats.GetFormat(FOLDER_SIGNATURE);
            DataObject dlst = new DataObject();

            // Store object
            dlst.SetData(fmt.Name, true, cfg);
            // Put it into clipboard
            Clipboard.SetDataObject(dlst, true);
        }
        #endregion
        #region public static void CopyMasterDataElement(IMasterDataCommand command)
        /// <summary>
        /// Stores the supplied object and all of its configuration information in the 
        /// system clipboard.
        /// </summary>
        /// <param name="command"></param>
        public static void CopyMasterDataElement(IMasterDataCommand command)
        {

            // Commands other than MasterDataCommandI2c are stored as themselves, so they must
            // derive from ConfigurationStorage or the cast below throws InvalidCastException.
            ConfigurationStorage cfg = null;

            // MasterDataCommandI2c keeps its state in a separate Configuration object. Only that
            // object goes to the clipboard, so PasteCommand has to wrap it in a new
            // MasterDataCommandI2c.
            if (command is MasterDataCommandI2c)
                cfg = ((MasterDataCommandI2c)command).Configuration;
            else
                cfg = (ConfigurationStorage)command;


            // Commands use their own format name, so a copied command never makes
            // IsMasterDataFolderAvailable true, and a copied folder never makes
            // IsMasterDataCommandAvailable true.
            DataFormats.Format fmt = DataFormats.GetFormat(COMMAND_SIGNATURE);
            DataObject dlst = new DataObject();

            // Store object
            dlst.SetData(fmt.Name, true, cfg);
            // Put it into clipboard
            Clipboard.SetDataObject(dlst, true);
        }
        #endregion

        #region public static bool IsMasterDataFolderAvailable()
        /// <summary>
        /// Returns true if a master data folder is currently in the system
        /// clipboard.
        /// </summary>
        /// <returns></returns>
        public static bool IsMasterDataFolderAvailable()
        {
            // Clipboard calls can throw, for example when the clipboard cannot be opened or the
            // thread is not STA. Any failure here counts as "nothing available" so that menu state
            // checks never raise.
            try
            {
                IDataObject iData = Clipboard.GetDataObject();

                // GetDataObject can return null, for example when the clipboard is empty.
                if (iData == null) return false;

                return iData.GetDataPresent(FOLDER_SIGNATURE);
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #region public static bool IsMasterDataCommandAvailable()
        /// <summary>
        /// Returns true if a master data command is currently in the system
        /// clipboard.
        /// </summary>
        /// <returns></returns>
        public static bool IsMasterDataCommandAvailable()
        {
            try
            {
                IDataObject iData = Clipboard.GetDataObject();

                if (iData == null) return false;

                return iData.GetDataPresent(COMMAND_SIGNATURE);
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region public static MasterDataFolder PasteFolder(IMasterDocumentElement document)
        /// <summary>
        /// Tries to paste a master data folder from the system clipboard into a new
        /// MasterDataFolder object and returns it. If document is a MasterDataFolder object directly,
        /// then the DORLENEX Info will be taken from the folder object. Otherwise, DORLENEX info will be
        /// taken from the ParentFolder of document.
        /// </summary>
        /// <returns></returns>
        public static MasterDataFolder PasteFolder(IMasterDocumentElement document)
        {
            // This is null when the folder format is missing. Null fails the type test below, so
            // the method then returns null.
            ConfigurationStorage cls = PasteFromClipboard(FOLDER_SIGNATURE);

            if (cls is MasterDataFolder)
            {
                MasterDataFolder mdf = new MasterDataFolder();
                // The pasted folder takes its DORLENEX info from the target: the folder itself when
                // pasting onto a folder, otherwise the parent folder of the selected element.
                if (document is MasterDataFolder)
                {
                    mdf.DorlenexInfo = ((MasterDataFolder)document).DorlenexInfo;
                }
                else
                {
                    // A non-folder document must have a ParentFolder here, or this line throws
                    // NullReferenceException.
                    mdf.DorlenexInfo = document.ParentFolder.DorlenexInfo;
                }

                // If the new object still has no Dorlenex Info, then something is wrong and
                // we return.
                if (mdf.DorlenexInfo == null) return null;

                // The new folder is attached to the parent of document, also when document is
                // itself a folder.
                mdf.SetParentElement(document.ParentFolder);

                mdf.Configuration = (MasterDataFolder)cls;

                return mdf;
            }

            return null;
        }
        #endregion

        #region public static IMasterDataCommand PasteCommand(IMasterDocumentElement document)
        /// <summary>
        /// Tries to paste a master data command from the system clipboard and returns it.
        /// </summary>
        /// <returns></returns>
        public static IMasterDataCommand PasteCommand(IMasterDocumentElement document)
        {

            // This stays null when the clipboard holds no command or a type not listed below, and
            // null is then returned.
            IMasterDataCommand command = null;
            ConfigurationStorage cls = PasteFromClipboard(COMMAND_SIGNATURE);


            // DORLENEX info is resolved before the type test, although only MasterDataCommandDorlenex uses
            // it. A document that is not a folder must be an IMasterDataCommand, or the cast
            // throws.
            MasterDorlenexInfo dorlenex_info;
            if (document is MasterDataFolder)
                dorlenex_info = ((MasterDataFolder)document).DorlenexInfo;
            else
                dorlenex_info = ((IMasterDataCommand)document).ParentFolder.DorlenexInfo;

            // This mirrors CopyMasterDataElement, which stored only the Configuration of an
            // MasterDataCommandI2c.
            if (cls is MasterDataCommandI2c)
            {
                command = new MasterDataCommandI2c();
                ((MasterDataCommandI2c)command).Configuration = cls;
            }
            else if (cls is MasterDataCommandDorlenex)
            {
                // An DORLENEX command cannot be created without DORLENEX info, so the paste yields null.
                if (dorlenex_info == null)
                    return null;
                command = new MasterDataCommandDorlenex(dorlenex_info);
                command = (MasterDataCommandDorlenex)cls;
                // The copy finds its mapped device through the folder that gave dorlenex_info;
                // without it the explorer shows the pasted command as unmapped and disables it.
                command.SetParentElement(document as MasterDataFolder ?? document.ParentFolder);
            }
            else if (cls is MasterDataCommandOutputTestpins)
            {
                command = new MasterDataCommandOutputTestpins();
                command = (MasterDataCommandOutputTestpins)cls;
            }
            else if (cls is MasterDataCommandPause)
            {
                command = new MasterDataCommandPause();
                command = (MasterDataCommandPause)cls;
            }
            else if (cls is MasterDataCommandSmb)
            {
                command = new MasterDataCommandSmb();
                command = (MasterDataCommandSmb)cls;
            }
            else if (cls is MasterDataCommandTestpinCondition)
            {
                command = new MasterDataCommandTestpinCondition();
                command = (MasterDataCommandTestpinCondition)cls;
            }

            return command;
        }
        #endregion

        #region private static ConfigurationStorage PasteFromClipboard(string format_string)
        /// <summary>
        /// This is the worker method which tries to paste a clone of the object with the
        /// supplied signatur from the system clipboard. If none is present, null is returned.
        /// </summary>
        /// <param name="format_string"></param>
        /// <returns></returns>
        private static ConfigurationStorage PasteFromClipboard(string format_string)
        {
            // GetFormat registers the name if it is new, so an unknown signature still yields a
            // usable format name.
            string frmt_name = DataFormats.GetFormat(format_string).Name;

            IDataObject iData = Clipboard.GetDataObject();

            if (iData.GetDataPresent(frmt_name))
            {
                // The stored object must be a ConfigurationStorage, or this cast throws.
                return (ConfigurationStorage)iData.GetData(frmt_name);
            }

            return null;
        }
        #endregion
    }
}
