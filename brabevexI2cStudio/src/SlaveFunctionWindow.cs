/*
 * Hosts one slave-mode board session in a window: a designer layout of two docked panels split
 * horizontally, with a data control in the top panel and a viewer control in the bottom one.
 * Initialize binds the board values, status bar, toolbar and menu to this window's number, then
 * opens an ApiConnection that later calls back through the stored delegate to create the viewer.
 * Menu events are handled only while the window is visible, because visibility changes register
 * and unregister the handler. Serialization writes a version record followed by hardware and slave
 * values, and reading falls back to a version-less format when the version check fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.Serialization;


using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
	#region SlaveFunctionWindowTypeInfo
	/// <summary>
	/// Summary description for SlaveFunctionWindowTypeInfo.
	/// </summary>
	public sealed class SlaveFunctionWindowTypeInfo:SerializationBinder 
	{
	   /// <summary>
	   /// The assembly name is ignored, so a type resolves by its type name alone through
	   /// ToolMethods, whichever assembly wrote the stream.
	   /// </summary>
	   public override Type BindToType(string assemblyName, string typeName)
	   {
		  return ToolMethods.BindToType(typeName);
	   }
	}
	#endregion

	#region SlaveFunctionWindow
	/// <summary>
	/// Summary description for SlaveFunctionWindow.
	/// </summary>
	[Serializable]
	public class SlaveFunctionWindow:FunctionWindow,ISerializable
	{
		#region private serialization Data
		/// <summary>
		/// Written through VersionControl on save and compared on load; the deserialization
		/// constructor reads data only when the stored revision is 1.
		/// </summary>
		private const int CurrentRevision = 1;
		#endregion

		private SlaveDataControl m_slaveDataControl;
		private SlaveViewerControl m_slaveViewerControl;

		private CMenuControl m_menuControl;
		private ToolBarControl m_toolBarControl;
		private VersionControl			m_SlaveFunctionWindowVersion;

		public SlaveViewerControl slaveViewerControl
		{
			get {return m_slaveViewerControl;}
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Set true when an options dialog closes with OK; the public setter is the only other way
		/// to change it.
		/// </summary>
		private bool m_documentDirty = false;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before Initialize, because Initialize adds the data control
		/// to panel1, which the designer code creates.
		/// </summary>
		public SlaveFunctionWindow(Object baseForm,HardwareInfo hwInfo):base(baseForm)
		{
			m_SlaveFunctionWindowVersion = new VersionControl(CurrentRevision);

			InitializeComponent();

			Initialize(hwInfo);
		}

		#region Initialize
		public override void Initialize(HardwareInfo  hwInfo)
		{
			// The check comes before any field is touched, so a null argument leaves the window
			// unchanged.
			if(hwInfo == null)
			{
				throw new ArgumentNullException();
			}

			this.Cursor = Cursors.Default;
			SetBoardIdentifier(hwInfo.board_type,hwInfo.serial_number);

			m_statusBarControl = StatusBarControl.CreateStatusBarControlInstance(null,null,true);
			m_toolBarControl = ToolBarControl.CreateToolBarControlInstance(null,null);

			// A BoardValues object that already exists, for example one built during
			// deserialization, keeps its loaded values and is only pointed at the new hardware and
			// this window.
			if(m_boardValues == null)
			{
				m_boardValues = new BoardValues(hwInfo,this);
			}
			else
			{
				m_boardValues.BoardHardwareInfo	= hwInfo;
				m_boardValues.functionWindow	= this;
			}
			m_boardValues.slaveValues.typeOfBoard = ToolMethods.BuildHardwareInfo(hwInfo.board_type,hwInfo.serial_number);

			m_slaveDataControl								=	new SlaveDataControl();
			// Layout is suspended so that docking the data control and adding it to panel1 take a
			// single layout pass.
			this.SuspendLayout();
			this.panel1.SuspendLayout();
			m_slaveDataControl.Dock							=	System.Windows.Forms.DockStyle.Fill;
			m_slaveDataControl.AutoScroll					=	true;
			this.panel1.Controls.Add(this.m_slaveDataControl);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

			m_menuControl = CMenuControl.CreateMenuInstance(WindowNumber,EMenuType.TypeSlave);

			// Stored so the connection's output side can ask this window to build its viewer;
			// CreateOutputControl is the target.
			m_CreateOutputControlDelegate = new CreateOutputControlDelegate(CreateOutputControl);

			try
			{
				// The only control type requested is TYPE_SLAVEVIEWER, which is the one type
				// CreateOutputControl builds.
				m_boardThread = new ApiConnection(this,
					hwInfo,
					new OutputThread.ETypeOfControl[] { OutputThread.ETypeOfControl.TYPE_SLAVEVIEWER });
			}
			catch(ObjectDisposedException e)
			{
				Framework.ExceptionHandler(e,"Board Thread Creating","SlaveFunctionWindow","SlaveFunctionWindow(...)"
					,Framework.EExceptionPriority.HIGH);
				// After the window is disposed here, execution still continues to SetLayout and
				// WriteStatusInformation below.
				this.Dispose(true);
			}

			SetLayout();
			WriteStatusInformation();
		}
		#endregion
 
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
					components = null;
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region FunctionWindow Events
		/// <summary>
		/// ChangeVisible is unsubscribed first, so hiding the window during close cannot register
		/// menu handlers again. The connection and the menu are closed and their fields set to
		/// null, so a second close skips both, and the finally block restores the cursor even when
		/// closing throws.
		/// </summary>
		private void SlaveFunctionWindow_Closing(object sender,System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				m_baseForm.Cursor		= Cursors.WaitCursor;

				this.VisibleChanged		-= new EventHandler(ChangeVisible);
				if(m_boardThread != null)
				{
					m_boardThread.Close();
					m_boardThread = null;
				}
				if(m_menuControl != null)
				{
					CMenuControl.Close(this);
					m_menuControl = null;
				}
			
			}
			catch(System.Exception exc)
			{
				Framework.ExceptionHandler(exc,null,"SlaveFunctionWindow","SlaveFunctionWindow_Closing(...)"
											,Framework.EExceptionPriority.HIGH);
			}
			finally
			{
				m_baseForm.Cursor	= Cursors.Default;
			}
		}
		#endregion FunctionWindow Events

		#region Component Designer generated code
		/// <summary>
		/// The controls are added as panel2, splitter1, panel1; WinForms docks in reverse order of
		/// addition, so panel1 takes the top, the splitter sits below it and panel2 fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 96);
			this.panel1.TabIndex = 0;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 96);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(600, 8);
			this.splitter1.TabIndex = 1;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 104);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(600, 341);
			this.panel2.TabIndex = 2;
			// 
			// SlaveFunctionWindow
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(600, 445);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel2,
																		  this.splitter1,
																		  this.panel1});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SlaveFunctionWindow";
			this.Text = "Slave";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.SlaveFunctionWindow_Closing);
			this.Load += new System.EventHandler(this.SlaveFunctionWindow_Load);
			this.VisibleChanged += new System.EventHandler(this.ChangeVisible);
			this.ResumeLayout(false);

		}
		#endregion

		#region SlaveFunctionWindow Serialization
		/// <summary>
		/// FullTypeName is rewritten through ToolMethods while the data is read, and restored in
		/// both the catch and the finally blocks. A version mismatch throws, and the catch then
		/// reads the stream as the version-less format. If the versions match but the revision is
		/// not 1, nothing is loaded.
		/// </summary>
		protected SlaveFunctionWindow(SerializationInfo info,StreamingContext context)
		{
			string oldTypeName = this.GetType().ToString();
		
			try
			{
				oldTypeName					= info.FullTypeName;

				info.FullTypeName			= ToolMethods.BuildFullTypeName(info.FullTypeName,
															this.GetType().FullName);

				m_SlaveFunctionWindowVersion  = new VersionControl(CurrentRevision);
				VersionControl	versionObj = new VersionControl(info, context);
				
				if(versionObj.CompareVersion(m_SlaveFunctionWindowVersion) == true)
				{
					if(versionObj.Revision == 1)
					{
						LoadRevision_1_Data(info,context);

					}
				}
				else
				{
					throw new ArgumentException("Wrong version of master data!");
				}

			}
			catch(System.Exception)
			{
				info.FullTypeName			= oldTypeName;

				// serialization is from defect file:
				// there is no version information
				SlaveFunctionWindowVersion_1_1(info, context);

			}
			finally
			{
				info.FullTypeName			= oldTypeName;
			}
		}

		/// <summary>
		/// Reads the same fields as LoadRevision_1_Data but catches its own errors and reports them
		/// at NORMAL priority, so construction finishes with whatever was read.
		/// </summary>
		private void SlaveFunctionWindowVersion_1_1(SerializationInfo info,StreamingContext context)
		{
			try
			{
				InitializeComponent();

				m_boardValues				= new BoardValues(null,this);

				m_boardValues.hardwareValues= new BoardValues.CHardwareValues(info,context);
				m_boardValues.slaveValues	= new BoardValues.CSlaveValues(info,context);

				// Both first-time flags are cleared after the values are read from the stream, the
				// same as in LoadRevision_1_Data.
				m_boardValues.hardwareLoadValuesFirstTime = false;
				m_boardValues.slaveLoadValuesFirstTime = false;

			}
			catch(System.Exception e)
			{
				Framework.ExceptionHandler(e,"SlaveFunctionWindow serialization","SlaveFunctionWindow","SlaveFunctionWindow(...)"
										, Framework.EExceptionPriority.NORMAL);
			}
		}

		/// <summary>
		/// Exceptions thrown here reach the constructor's catch, which runs the fallback reader.
		/// That reader calls InitializeComponent and rebuilds BoardValues a second time.
		/// </summary>
		private void LoadRevision_1_Data(SerializationInfo info,StreamingContext context)
		{
			InitializeComponent();

			m_boardValues					=	new BoardValues(null,this);

			m_boardValues.hardwareValues	=	new BoardValues.CHardwareValues(info,context);
			m_boardValues.slaveValues		=	new BoardValues.CSlaveValues(info,context);

			m_boardValues.hardwareLoadValuesFirstTime = false;
			m_boardValues.slaveLoadValuesFirstTime = false;
		}

		/// <summary>
		/// The version, hardware values and slave values are written in the same order the
		/// constructor reads them. An exception is reported rather than rethrown, which can leave
		/// the stream partly written, and the finally block always restores FullTypeName.
		/// </summary>
		void ISerializable.GetObjectData(SerializationInfo info,StreamingContext context)
		{
			string oldTypeName = this.GetType().ToString();

			try
			{
				oldTypeName					= info.FullTypeName;

				info.FullTypeName			= ToolMethods.BuildFullTypeName(info.FullTypeName,
															this.GetType().FullName);

				m_SlaveFunctionWindowVersion.GetObjectData(info,context);

				m_boardValues.hardwareValues.GetObjectData(info,context);
				m_boardValues.slaveValues.GetObjectData(info,context);

			}
			catch(System.Exception e)
			{
				Framework.ExceptionHandler(e,"SlaveFunctionWindow serialization","SlaveFunctionWindow","GetObjectData(...)"
										, Framework.EExceptionPriority.NORMAL);
			}
			finally
			{
				info.FullTypeName			= oldTypeName;
			}
		}
		#endregion

		#region Actual Methods

		public override void DisableMenu()
		{
			// disable all menu items for this window
			m_menuControl.MenuItemDisableAll(WindowNumber);
		}

		#region IO Methods
		/// <summary>
		/// Returns false and writes nothing; LoadDocument below returns true and reads nothing.
		/// </summary>
		public override bool SaveDocument(string filename)
		{			
			return false;
		}

		public override bool LoadDocument(string filename)
		{
			return true;
		}
		#endregion
		#region IO Properties
		public override bool IsDocumentDirty
		{
			get{return m_documentDirty;}
			set{m_documentDirty = value;}
		}
		#endregion

		public override void SetPrintDocument(PrintDocument print_document)
		{

		}

		/// <summary>
		/// Disables the Start menu item before starting the connection; Stop mirrors this with the
		/// Stop item.
		/// </summary>
		public override void Start()
		{
			m_menuControl.MenuItemEnable(EMenuItems.RUN_START,false,WindowNumber);			
			m_boardThread.Start();
			
		}
		public override void Stop()
		{
			m_menuControl.MenuItemEnable(EMenuItems.RUN_STOP,false,WindowNumber);			
			m_boardThread.Stop();
	
		}
		#endregion

		#region Output (OnScreen) Methods
		/// <summary>
		/// Each call for TYPE_SLAVEVIEWER replaces m_slaveViewerControl and adds a new viewer to
		/// panel2. Every other type returns null straight from the switch.
		/// </summary>
		public override OutputControl CreateOutputControl(OutputThread.ETypeOfControl type,OutputThreadCallBack callBack,FunctionWindow functionWindow)
		{
			this.SuspendLayout();
			switch(type)
			{
				case OutputThread.ETypeOfControl.TYPE_SLAVEVIEWER:
					m_slaveViewerControl		= new SlaveViewerControl(callBack,functionWindow);
					this.panel2.SuspendLayout();
					this.m_slaveViewerControl.SuspendLayout();
					this.m_slaveViewerControl.Dock	= System.Windows.Forms.DockStyle.Fill;
					this.m_slaveViewerControl.AutoScroll	= true;
					this.m_slaveViewerControl.AccessibleRole = System.Windows.Forms.AccessibleRole.Cursor;
					this.m_slaveViewerControl.Name = "slaveViewerControl1";
					this.panel2.Controls.Add(this.m_slaveViewerControl);
					this.m_slaveViewerControl.ResumeLayout(false);
					break;
				default:
					return null;
			}
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			return m_slaveViewerControl;
		}


		#endregion Output (OnScreen) Methods

		#region MenuItem Handling Methods
		public override MenuItem[] GetContexMenuItems
		{
			get
			{
				return null;
			}
		}
		public override void MenuEventHandler(object sender, MenuItemClickArgs e)
		{
			// Hidden windows ignore the event, and the cursor that was in place before the handler
			// ran is restored in the finally block.
			if(this.Visible) //only if this window is the active window it can handle a MenuItemClicked event!
			{
				Cursor	oldCursor		= m_baseForm.Cursor;

				try
				{					
                    m_baseForm.Cursor = Cursors.WaitCursor;
                    switch (e.menuItem)
                    {
                        case EMenuItems.EDIT_CUT:
                            Framework.MessageBoxShow(this,"ToDo...");
                            break;
                        case EMenuItems.EDIT_COPY:
                            Framework.MessageBoxShow(this, "ToDo...");
                            break;
                        case EMenuItems.EDIT_PASTE:
                            Framework.MessageBoxShow(this, "ToDo...");
                            break;
                        case EMenuItems.EDIT_FIND:
                            Framework.MessageBoxShow(this, "ToDo...");
                            break;

                        case EMenuItems.OPTIONS_GLOBAL:
                            // The dialog edits m_boardValues directly; an OK result only marks the
                            // document dirty, and the dialog is disposed afterwards whatever the
                            // result.
                            HardwareDialog hardwareDialog = new HardwareDialog(m_boardValues);
                            if(hardwareDialog.ShowDialog(Framework.frameworkHandle) == DialogResult.OK)
							{
								IsDocumentDirty = true;
							}

                            hardwareDialog.Dispose();
                            break;

                        case EMenuItems.OPTIONS_WINDOW:
                            WindowOptionsDialog windowOptions = new WindowOptionsDialog(this, m_boardValues);
							if(windowOptions.ShowDialog(Framework.frameworkHandle) == DialogResult.OK)
							{
								IsDocumentDirty = true;
							}

                            windowOptions.Dispose();
                            break;
                        case EMenuItems.RUN_START:
                            this.Start();
                            break;
                        case EMenuItems.RUN_STOP:
                            this.Stop();
                            break;
                        case EMenuItems.VIEW:
							break;
                        case EMenuItems.VIEW_TOOLBAR:
							break;
						case EMenuItems.VIEW_STATUSBAR:
							break;
						case EMenuItems.VIEW_WORKSPACE:
							break;
						case EMenuItems.OPTIONS:
							break;
					}
				}
				catch(System.Exception ex)
				{
					Framework.ExceptionHandler(ex,null,"SlaveFunctionWindow","MenuEventHandler(...)"
						,Framework.EExceptionPriority.HIGH);
				}
				finally
				{
					m_baseForm.Cursor			= oldCursor;
				}
			}
		}
		#endregion

		#region Actual Handling Methods
		#region VisibleChanged
		/// <summary>
		/// Showing the window makes its number the active window for the status bar, toolbar and
		/// menu, then registers the menu handler. Hiding it unregisters the handler, so only the
		/// visible window receives menu clicks.
		/// </summary>
		private void ChangeVisible(object sender, EventArgs ea)
		{
			if(this.Visible) //only if this window is the active window it can handle a MenuItemClicked event!
			{
				m_statusBarControl.ActiveWindow	= WindowNumber;
				m_toolBarControl.ActiveWindow	= WindowNumber;

				CMenuControl.ActiveWindow		= WindowNumber;

				this.RegisterMenuEventhandler();
			}
			else
			{
				this.UnRegisterMenuEventhandler();
			}
		}
		#endregion VisibleChanged

		#region Layout SetControl
		/// <summary>
		/// Runs at the end of Initialize; it applies the slave layouts to the status bar and
		/// toolbar and starts the slave module status as disabled.
		/// </summary>
		private void SetLayout()
		{
			m_statusBarControl.ActiveWindow = WindowNumber;
			m_toolBarControl.ActiveWindow	= WindowNumber;

			CMenuControl.ActiveWindow	= WindowNumber;

			m_statusBarControl.SetLayout(this,WindowNumber,StatusBarControl.ELAYOUT.LAYOUT_SLAVE);

			m_statusBarControl.SetSlaveStatus(WindowNumber,StatusBarControl.EMODULE_STATUS.MODULE_DISABLED);
			m_toolBarControl.SetLayout(WindowNumber,ToolBarControl.ELayout.LAYOUT_SLAVE);
		}
		#endregion SetControl
		#region Load
		/// <summary>
		/// The handler removes itself so it runs only once. The cast relies on the sender being
		/// this window, as it is when the event is wired in InitializeComponent.
		/// </summary>
		private void SlaveFunctionWindow_Load(object sender, System.EventArgs e)
		{
			this.Load			-= new EventHandler(SlaveFunctionWindow_Load);
			SlaveFunctionWindow frame	= (SlaveFunctionWindow)sender;
			frame.SuspendLayout();
			frame.Dock			= System.Windows.Forms.DockStyle.Fill;
			frame.AutoScroll	= true;
			frame.AutoScale		= false;
			frame.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
	#endregion
}
