/*
 * Contracts for master data editing controls. IMasterDataInputControl declares a form-change event
 * and two selection events, each next to a method with the matching handler signature. Both
 * selection delegates use MasterDataSelectionEventArgs. BusType can only be set, and
 * IsDocumentDirty can be read and written. IMasterDataTabView fills a form from a TreeNode and
 * reads the form back into a node, with GetForm reporting success as a bool. It also exposes panel
 * enable flags, a message name and a receive maximum.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public delegate void MasterDataSetSelectionEventHandler(object sender, MasterDataSelectionEventArgs e);
    public delegate void MasterDataGetSelectionEventHandler(object sender, MasterDataSelectionEventArgs e);

	public interface IMasterDataInputControl 
	{
        #region - events -
        event System.EventHandler MasterDataFormChangedEvent;
        void MasterDataFormChanged(object sender, System.EventArgs e);

        event MasterDataSetSelectionEventHandler MasterDataSetSelectionEvent;
        void MasterDataSetSelection(object sender, MasterDataSelectionEventArgs e);

        event MasterDataGetSelectionEventHandler MasterDataGetSelectionEvent;
        void MasterDataGetSelection(object sender, MasterDataSelectionEventArgs e);
        #endregion

        #region - properties -
        // used to request new display values based on available protocols
        brabevex.I2cApi.DotNet.Board.BusTypes BusType { set; }
        bool IsDocumentDirty { get; set; }
        #endregion		
	}

    public interface IMasterDataTabView
    {
        void Clear();

        bool GetForm(System.Windows.Forms.TreeNode node);
        void FillForm(TreeNode node);
        bool ComposerTabSelected { get; }
        bool ComposerPanelEnabled { get; set; }
        bool ViewerPanelEnabled { get; set; }
        string MessageName { get; set; }
        uint MessageRxMax { get; set; }
    }
}
