using System;
using System.Windows.Forms;
using Crownwood.Magic.Controls;

using Brabevex.I2cApi;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Base for the tabbed message editor; subclasses supply clearing, reading and filling the form
    /// for a tree node.
    /// </summary>
    public abstract class MasterDataTabView : Crownwood.Magic.Controls.TabControl, IMasterDataTabView
    {
        #region
        /// <summary>
        /// Master Data Tab View Type
        /// </summary>
        public enum EMasterDataTabViewType
        {
            /// <summary>
            /// NODE, I2C_RAW, SMB_RAW and VOID select which kind of data the tab view shows.
            /// </summary>
            NODE,
            I2C_RAW,
            SMB_RAW,
            VOID
        }
        #endregion

        #region Members
        /// <summary>
        /// Master I2c Treeview reference
        /// </summary>
        protected MyTreeView m_treeview;
        protected MasterDataControl m_master_control;

        // Flag to indicate Data Changed by the Message Composer
        protected bool bDataChanged = true;

        // Flag to indicate Message Composer Form Data changed
        protected bool bMsgCompFormChanged = true;

        // Flag to indicate Message Composer Form Data invalid
        protected bool bMsgInvalidData = true;
        /// <summary>
        /// Starts false until a subclass confirms the form data.
        /// </summary>
        protected bool bFormDataValid = false;

        // Flag to indicate whether or not to show dialog about I2C Address or Group Address not found in the network
        protected bool bShowI2cAddressDialog = true;
        #endregion

        #region Abstract Functions
        public abstract void Clear();
        /// <summary>
        /// Returns whether the form contents could be taken from the node.
        /// </summary>
        public abstract bool GetForm(System.Windows.Forms.TreeNode node);
        public abstract void FillForm(System.Windows.Forms.TreeNode node);
        #endregion

        #region Properties
        /// <summary>
        /// Indicates Maximum receive buffer size
        /// </summary>
        public abstract uint MessageRxMax { get; set; }

        /// <summary>
        /// Indicates the Send panel is selected
        /// </summary>
        public abstract bool ComposerTabSelected { get; }

        /// <summary>
        /// Whether the Composer panel takes input, set alongside ViewerPanelEnabled by subclasses.
        /// </summary>
        public abstract bool ComposerPanelEnabled { get; set; }

        /// <summary>
        /// Indicates the Viewer panel is enabled
        /// </summary>
        public abstract bool ViewerPanelEnabled { get; set; }

        /// <summary>
        /// Get or Set Message Name
        /// </summary>
        public abstract string MessageName
        {
            get;
            set;
        }
        #endregion
    }
}
