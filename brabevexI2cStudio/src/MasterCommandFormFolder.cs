using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Basic user control for the display of MasterDataFolder objects. Contains only an empty panel.
    /// </summary>
    /// <seealso cref="MasterDataFolder"/>
    public partial class MasterCommandFormFolder : UserControl, IMasterCommandForm
    {
        #region private fields:
        /// <summary>
        /// This holds null whenever Command was set to anything other than a MasterDataFolder.
        /// </summary>
        private MasterDataFolder m_folder;
        #endregion

        #region ctor
        /// <summary>
        /// Default ctor.
        /// </summary>
        public MasterCommandFormFolder()
        {
            InitializeComponent();
            this.Visible = false;
        }
        #endregion

        #region public IMasterDocumentElement Command
        /// <summary>
        /// The master data folder whose properties this control handles
        /// </summary>
        public IMasterDocumentElement Command
        {
            get { return this.m_folder; }
            // The as-cast stores null for a non-folder element instead of throwing.
            set { this.m_folder = value as MasterDataFolder; }
        }
        #endregion

        #region public bool ReadOnly { get; set; }
        /// <summary>
        /// Gets or sets whether the contents may be changed
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                // A folder has no editable fields in this view, so the control always reports
                // read-only and ignores writes.
                return true;
            }
            set
            {
                // do nothing
            }
        }
        #endregion
        #region public System.Type SupportedType
        /// <summary>
        /// Returns the system.type of objects this control supports.
        /// </summary>
        public System.Type SupportedType
        {
            get { return typeof(MasterDataFolder); }
        }
        #endregion
        #region public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        /// <summary>
        /// Tests the supplied IMasterDocumentElement for acceptance(or compatibility) with this control.
        /// </summary>
        /// <param name="tested_element">Element to test</param>
        /// <returns>True, if the supplied element may be used with this control.</returns>
        public bool IsTypeAccepted(IMasterDocumentElement tested_element)
        {
            // A null element is not a MasterDataFolder and yields false.
            return (tested_element is MasterDataFolder);
        }
        #endregion
    }
}
