using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Parameter of event handler function. This class must be used to rename documents.
    /// </summary>
    public class WorkspaceEventArgs : EventArgs
    {
        /// <summary>
        /// If set to true, the currently processed action is inhibited.
        /// </summary>
        /// <value>true if the currently processed action must be inhibited; otherwise, false.</value>
        public bool CancelRename { get; set; }
        /// <summary>
        /// Gets or sets the current document handled by the workspace.
        /// </summary>
        /// <value>The current document.</value>
        public WorkspaceStatus CurrentDocument { get; set; }
        /// <summary>
        /// Gets or sets the current name of the document handled by the workspace.
        /// </summary>
        /// <value>The current name.</value>
        public string CurrentWorkspaceName { get; set; }
        /// <summary>
        /// Gets or sets the previous document to the one handled by the workspace.
        /// </summary>
        /// <value>The previous document.</value>
        public WorkspaceStatus PreviousDocument { get; set; }
        /// <summary>
        /// Gets or sets the previous name of the document handled by the workspace.
        /// </summary>
        /// <value>The previous name.</value>
        public string PreviousWorkspaceName { get; set; }
    }
    
    /// <summary>
    /// Parameter of event handler function. This class must be used to rename documents.
    /// </summary>
    public class WorkspaceFilenameChangeEventArgs : EventArgs
    {
        /// <summary>
        /// If set to true, the currently processed action is inhibited.
        /// </summary>
        /// <value>true if the currently processed action must be inhibited; otherwise, false.</value>
        public bool CancelRename { get; set; }
        /// <summary>
        /// Gets or sets the new filename.
        /// </summary>
        /// <value>The new filename.</value>
        public string Current { get; set; }
        /// <summary>
        /// Gets or sets the old filename.
        /// </summary>
        /// <value>The old filename.</value>
        public string Previous { get; set; }
    }
    
    /// <summary>
    /// Parameter of event handler function. This class must be used to create new documents.
    /// </summary>
    public class WorkspaceNewEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether to cancel the creation of new document.
        /// </summary>
        /// <value><c>true</c> if canceling the creation of new document; otherwise, <c>false</c>.</value>
        public bool CancelNew { get; set; }
    }
    
    /// <summary>
    /// Parameter of event handler function. This class must be used to close documents.
    /// </summary>
    public class WorkspaceCloseEventArgs : EventArgs
    {
        /// <summary>
        /// Enumeration of close actions.
        /// </summary>
        public enum CloseAction
        {
            /// <summary>
            /// Delete the file associated to document.
            /// </summary>
            DELETE_DISK,
            /// <summary>
            /// Delete the document from workspace.
            /// </summary>
            DELETE_WORKSPACE,
            /// <summary>
            /// Do nothing.
            /// </summary>
            NONE
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.WorkspaceCloseEventArgs"/> class.
        /// </summary>
        public WorkspaceCloseEventArgs()
		{
			// A new close request goes ahead unless a handler sets CancelClose. It asks for no
			// removal at all: CloseStatus stays NONE until a handler picks DELETE_WORKSPACE or
			// DELETE_DISK.
			CancelClose = false;
            CloseStatus = CloseAction.NONE;
            // Starts with a blank status (CLOSED, UNDEFINED, IDLE, no name, no board), so handlers
            // can read its properties without a null check before a real document is assigned.
            CurrentConfigEntry = new WorkspaceStatus();
		}
        /// <summary>
        /// Gets or sets a value indicating whether to cancel the close.
        /// </summary>
        /// <value><c>true</c> if cancel the close; otherwise, <c>false</c>.</value>
        public bool CancelClose { get; set; }
        /// <summary>
        /// Gets or sets the close action.
        /// </summary>
        /// <value>The close action.</value>
        public CloseAction CloseStatus { get; set; }
        /// <summary>
        /// Gets or sets the document to be closed.
        /// </summary>
        /// <value>The document to be closed.</value>
        public WorkspaceStatus CurrentConfigEntry { get; set; }
    }
    
    /// <summary>
    /// Parameter of event handler function. This class must be used to open documents.
    /// </summary>
    public class WorkspaceOpenEventArgs : EventArgs
    {
        /// <summary>
        /// Enumeration of open actions.
        /// </summary>
        public enum OpenAction
        {
            /// <summary>
            /// Create a new virutal document.
            /// </summary>
            NEW,
            /// <summary>
            /// Open an existing document.
            /// </summary>
            OPEN,
            /// <summary>
            /// Reopen a document which becomes available.
            /// </summary>
            RECONNECT
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="I2cStudio.WorkspaceOpenEventArgs"/> class.
        /// </summary>
        public WorkspaceOpenEventArgs()
		{
			// By default the request opens an existing document. NEW or RECONNECT must be set
			// explicitly, and a handler stops the open by setting CancelOpen.
			CancelOpen = false;
			// A blank status, as in the close arguments, so CurrentConfigEntry is never null on a
			// fresh instance.
			CurrentConfigEntry = new WorkspaceStatus();
			OpenStatus = OpenAction.OPEN;
			// Unless narrowed by the caller, every window type is offered.
			WindowType = NewDocumentDialog.DisplayedFunctionWindowTypes.ALL;
		}
        /// <summary>
        /// Gets or sets a value indicating whether to cancel the open action.
        /// </summary>
        /// <value><c>true</c> if cancel the open action; otherwise, <c>false</c>.</value>
        public bool CancelOpen { get; set; }
        /// <summary>
        /// Gets or sets the document to be opened.
        /// </summary>
        /// <value>The document to be opened.</value>
        public WorkspaceStatus CurrentConfigEntry { get; set; }
        /// <summary>
        /// Gets or sets the open action to do.
        /// </summary>
        /// <value>The open action to do.</value>
        public OpenAction OpenStatus { get; set; }
        /// <summary>
        /// Gets or sets the window type.
        /// </summary>
        /// <value>The window type.</value>
        public NewDocumentDialog.DisplayedFunctionWindowTypes WindowType { get; set; }
    }
}
