using System;
using System.Collections.Generic;
using System.ComponentModel;
using brabevex.I2cApi.DotNet;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Base of every document window that the framework docks: it tells the framework which menu
	/// items, status bar and workspace entry belong to it, and reads and writes its file.
	/// </summary>
	public abstract class FunctionWindow : DockContent
	{
		/// <summary>
		/// Raised when MenuStatus changed and the framework shall show it again.
		/// </summary>
		public event EventHandler MenuStatusUpdateNecessary;

		/// <summary>
		/// Raised when StatusBarStatus changed and the framework shall show it again.
		/// </summary>
		public event EventHandler StatusBarStatusUpdateNecessary;

		/// <summary>
		/// Raised when WorkspaceStatus changed and the workspace shall show it again.
		/// </summary>
		public event EventHandler WorkspaceStatusUpdateNecessary;

		/// <summary>
		/// Raised when WriteConfigurationNecessary changed.
		/// </summary>
		public event EventHandler WriteConfigurationNecessaryChanged;

		/// <summary>
		/// The menu items of this window, shown while it is the active document.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract LocalMenuItemStatus MenuStatus { get; set; }

		/// <summary>
		/// The status bar of this window, shown while it is the active document.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract StatusbarStatus StatusBarStatus { get; set; }

		/// <summary>
		/// The workspace entry of this window; null for a window that is kept in no workspace.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract WorkspaceStatus WorkspaceStatus { get; set; }

		/// <summary>
		/// The board that this window works with.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual HardwareInfo HardwareInfo { get; set; }

		/// <summary>
		/// The schedulers that boards are created from.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual BoardRemote.Schedulers SchedulerList { get; set; }

		/// <summary>
		/// The DORLENEX files of this window by I2C address; null if it has none.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DorlenexMap DorlenexMap
		{
			get { return null; }
		}

		/// <summary>
		/// The DORLENEX maps of the other windows by their window text.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Dictionary<string, DorlenexMap> DorlenexMapsOtherWindows { get; set; }

		/// <summary>
		/// A second dock content (e.g. a find window) that is shown beside the workspace while
		/// this window is active; null if there is none.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual DockContent AdditionalDockContent
		{
			get { return null; }
		}

		/// <summary>
		/// True if the configuration differs from the one in the file.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool WriteConfigurationNecessary
		{
			get { return false; }
		}

		/// <summary>
		/// Writes the configuration to WorkspaceStatus.Filename.
		/// </summary>
		public virtual void WriteConfigurationToFile()
		{
		}

		/// <summary>
		/// Reads the configuration from WorkspaceStatus.Filename.
		/// </summary>
		public virtual void ReadConfigurationFromFile()
		{
		}

		/// <summary>
		/// Called by the framework when one of this window's menu items was clicked.
		/// </summary>
		public virtual void MenuItemClicked(LocalItemClickedEventArgs status)
		{
		}

		/// <summary>
		/// The dock panel follows the active document through Win32 focus hooks, which it does not
		/// install under Mono: there a document that its pane shows has the dock panel look again
		/// (its layout resumes), so that ActiveDocument and ActiveDocumentChanged follow it.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			DockPanel dock_panel = DockPanel;
			if (Visible && (dock_panel != null) && dock_panel.IsHandleCreated)
			{
				// After the pane has finished showing it.
				dock_panel.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate
				{
					if ((dock_panel.ActiveDocumentPane != null) &&
						(dock_panel.ActiveDocument != dock_panel.ActiveDocumentPane.ActiveContent))
					{
						dock_panel.SuspendLayout(true);
						dock_panel.ResumeLayout(true, true);
					}
				}));
			}
		}

		protected void OnMenuStatusUpdateNecessary()
		{
			if (MenuStatusUpdateNecessary != null)
			{
				MenuStatusUpdateNecessary(this, EventArgs.Empty);
			}
		}

		protected void OnStatusBarStatusUpdateNecessary()
		{
			if (StatusBarStatusUpdateNecessary != null)
			{
				StatusBarStatusUpdateNecessary(this, EventArgs.Empty);
			}
		}

		protected void OnWorkspaceStatusUpdateNecessary()
		{
			if (WorkspaceStatusUpdateNecessary != null)
			{
				WorkspaceStatusUpdateNecessary(this, EventArgs.Empty);
			}
		}

		protected void OnWriteConfigurationNecessaryChanged()
		{
			if (WriteConfigurationNecessaryChanged != null)
			{
				WriteConfigurationNecessaryChanged(this, EventArgs.Empty);
			}
		}
	}
}
