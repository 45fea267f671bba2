/*
 * Manages one shared set of toolbar buttons whose enabled state is tracked per function window,
 * plus a drop-down menu for choosing single or combined views. Callers get the single instance
 * through CreateToolBarControlInstance, which counts references; removing a window through
 * SetLayout and calling Dispose reduce that count. SetLayout registers a window on first use and
 * enables or disables groups of buttons. Each change is stored in that window's status record and
 * then pushed to the real button by RedrawIcon, but only when that window is the active one.
 * Status records and the active window number are changed under m_lock_toolbar, and button redraws
 * are moved onto the UI thread.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class ToolBarControl : System.Windows.Forms.Form
	{

		/// <summary>
		/// BUTTON_INDEX_REGULAR is an alias for BUTTON_NEW, so both are 0. BUTTON_ENUM_MAX equals
		/// BUTTON_INDEX_DISABLED, which is 9, one past BUTTON_LAYOUT (8), and is used as the length
		/// of each window's status array.
		/// </summary>
		public enum EButtonIndex
		{
			BUTTON_INDEX_REGULAR = BUTTON_NEW,
			BUTTON_NEW = 0,
			BUTTON_OPEN,
			BUTTON_SAVE,
			BUTTON_RUN,
			BUTTON_STOP,
			BUTTON_RUN_ADC,
			BUTTON_STOP_ADC,
			BUTTON_CLEAR_ALL,
			BUTTON_LAYOUT,
			BUTTON_INDEX_DISABLED,
			BUTTON_ENUM_MAX = BUTTON_INDEX_DISABLED,
		};

		/// <summary>
		/// Each value selects a group of enable and disable calls in SetLayout, except
		/// LAYOUT_REMOVE, which drops the window's status record instead.
		/// </summary>
		public enum ELayout
		{
			LAYOUT_FRAMEWORK	= 0,
			LAYOUT_MASTER		= 1,
			LAYOUT_NEGATIVE_TESTER	= 2,
			LAYOUT_REMOVE		= 3,
			LAYOUT_SCRIPT		= 4,
			LAYOUT_STARTPAGE	= 5,
			LAYOUT_TRACER       = 6
		}

		/// <summary>
		/// These values double as indexes into the layout drop-down menu: SINGLE is item 0 and
		/// COMBINED is item 1.
		/// </summary>
		public enum ETfwLayout
		{
			TFW_LAYOUT_SINGLE = 0 ,
			TFW_LAYOUT_COMBINED
		}

		/// <summary>
		/// The enable and disable paths write only REGULAR and DISABLED into the per-window arrays.
		/// </summary>
		private enum EButtonStatus
		{
			BUTTON_REGULAR		= 0,
			BUTTON_DISABLED		= 1,
			BUTTON_HOT			= 2
		}

		private System.ComponentModel.IContainer components;
		public delegate void ContextMenuEventHandler( object sender, MenuItem menuItem);
		private ContextMenuEventHandler m_menuitem_click;
		/// <summary>
		/// Handlers are added and removed under a lock on this instance; the event is raised when a
		/// layout menu item is clicked, with that item as the argument.
		/// </summary>
		public event ContextMenuEventHandler ContextMenuClick
		{
			add{lock(this){m_menuitem_click += value;};}
			remove{lock(this){m_menuitem_click -= value;};}
		}
		public delegate void ButtonReactivatedEventHandler( EButtonIndex button );
		private ButtonReactivatedEventHandler m_button_reactivated_event;
		/// <summary>
		/// Raised by EnableButton every time a known window's button is set to regular, even if it
		/// was already enabled, and while m_lock_toolbar is still held.
		/// </summary>
		public event ButtonReactivatedEventHandler ButtonReactivatedEvent
		{
			add{lock(this){m_button_reactivated_event += value;};}
			remove{lock(this){m_button_reactivated_event -= value;};}
		}

		/// <summary>
		/// Signature matches RedrawIcon, so the call can be re-posted to the UI thread with
		/// BeginInvoke.
		/// </summary>
		private delegate void CallRedrawIcon(EButtonIndex button, bool status, int windowNumber);


		/// <summary>
		/// Number of references handed out by CreateToolBarControlInstance, reduced by SetLayout
		/// with LAYOUT_REMOVE and by Dispose; guarded by m_lock_instance.
		/// </summary>
		static	private int				m_instance_count	= 0;
		/// <summary>
		/// Static, so it is shared by every instance; it guards m_status and m_active_window.
		/// </summary>
		static	private object			m_lock_toolbar		= new object();
		static	private object			m_lock_instance		= new object();

		/// <summary>
		/// Holds the enabled state of every button for one window, identified by its window number;
		/// for windows that are not active, the state is kept only here.
		/// </summary>
		private class ToolbarStatus
		{
			private EButtonStatus[]		m_status_buttons;
			private int					m_window_number;

			public	int WindowNumber
			{
				get { return m_window_number; }
				set { m_window_number = value; }
			}
			public	EButtonStatus[] StatusButtons
			{
				get { return m_status_buttons; }
				set { m_status_buttons = value; }
			}
			public ToolbarStatus(int windowNumber)
			{
				m_window_number = windowNumber;
				// A length of 9 covers BUTTON_NEW (0) through BUTTON_LAYOUT (8); a new window
				// starts with every button disabled.
				m_status_buttons = new EButtonStatus[(int)EButtonIndex.BUTTON_ENUM_MAX];
				for(int button = 0; button < (int)EButtonIndex.BUTTON_ENUM_MAX; button++)
				{
					m_status_buttons[button] = EButtonStatus.BUTTON_DISABLED;
				}
			}
		}

		private System.Windows.Forms.ImageList m_imagelist;
		private System.Windows.Forms.ImageList m_imagelist_contextmenu;
		/// <summary>
		/// One entry per registered window, searched linearly by SeakWindowIndex; entries are added
		/// by SetLayout and removed only through LAYOUT_REMOVE.
		/// </summary>
		private System.Collections.Generic.List<ToolbarStatus>			m_status		= new System.Collections.Generic.List<ToolbarStatus>();
		/// <summary>
		/// Number of the window whose stored button states are mirrored on the real toolbar;
		/// RedrawIcon compares against it.
		/// </summary>
		private int							m_active_window;
		private ContextMenu					m_contextmenu_layout;
		private Framework					m_framework;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			// Dispose expects exactly one reference to be left. Any other count is reported at low
			// priority, and the count is decremented either way.
			lock(m_lock_instance)
			{
				if(m_instance_count != 1)
				{
					Framework.ExceptionHandler(new Exception("Not all ToolBars are destroyed correct."), null, "ToolBarControl", "protected override void Dispose( bool disposing )", Framework.EExceptionPriority.LOW);
				}
				m_instance_count--;
			}
		}

		/// <summary>
		/// The single shared instance returned by CreateToolBarControlInstance.
		/// </summary>
		static ToolBarControl	m_toolbar_control;


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolBarControl));
			this.m_imagelist = new System.Windows.Forms.ImageList(this.components);
			this.m_imagelist_contextmenu = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_imagelist
			// 
			this.m_imagelist.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imagelist.ImageStream")));
			this.m_imagelist.TransparentColor = System.Drawing.Color.Magenta;
			this.m_imagelist.Images.SetKeyName(0, "new24.bmp");
			this.m_imagelist.Images.SetKeyName(1, "open24.bmp");
			this.m_imagelist.Images.SetKeyName(2, "save24.bmp");
			this.m_imagelist.Images.SetKeyName(3, "forward24.bmp");
			this.m_imagelist.Images.SetKeyName(4, "stop24.bmp");
			this.m_imagelist.Images.SetKeyName(5, "forward24.bmp");
			this.m_imagelist.Images.SetKeyName(6, "stop24.bmp");
			this.m_imagelist.Images.SetKeyName(7, "Recycle Bin.bmp");
			this.m_imagelist.Images.SetKeyName(8, "layout24.bmp");
			// 
			// m_imagelist_contextmenu
			// 
			this.m_imagelist_contextmenu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imagelist_contextmenu.ImageStream")));
			this.m_imagelist_contextmenu.TransparentColor = System.Drawing.Color.Transparent;
			this.m_imagelist_contextmenu.Images.SetKeyName(0, "Unselected_16x16x256.bmp");
			this.m_imagelist_contextmenu.Images.SetKeyName(1, "AllSingle.bmp");
			this.m_imagelist_contextmenu.Images.SetKeyName(2, "TV_MV.bmp");
			this.m_imagelist_contextmenu.Images.SetKeyName(3, "MV_SC.bmp");
			// 
			// ToolbarControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(290, 271);
			this.Name = "ToolBarControl";
			this.Text = "ToolBarControl";
			this.ResumeLayout(false);

		}

		public	int ActiveWindow
		{
			get
			{
				int ret;

				lock(m_lock_toolbar)
				{
					ret = m_active_window;
				}
				return ret;
			}
			set
			{
				lock(m_lock_toolbar)
				{
					m_active_window = value;
				}
			}
		}

		public Menu.MenuItemCollection LayoutMenuItems
		{
			get
			{
				// Returns the context menu's own item collection rather than a copy.
				return m_contextmenu_layout.MenuItems;
			}
		}


		public static ToolBarControl CreateToolBarControlInstance(Framework framework, System.Windows.Forms.ToolBar toolbar)
		{
			lock(m_lock_instance)
			{
				// Only the first call builds the control and attaches it to the given toolbar.
				// Later calls ignore both arguments, count one more reference and return the same
				// instance.
				if(m_instance_count == 0 && m_toolbar_control == null)
				{
					m_toolbar_control = new ToolBarControl(framework, toolbar);
				}
				m_instance_count++;
			}
			return m_toolbar_control;
		}


		/// <summary>
		/// Private, so instances come only from CreateToolBarControlInstance.
		/// </summary>
		private ToolBarControl(Framework framework, System.Windows.Forms.ToolBar toolbar)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_framework = framework;
			m_toolbar = toolbar;
			// The ImageIndex values 0 to 8 set in InitToolbarButtons refer to this list, which
			// InitializeComponent fills.
			m_toolbar.ImageList = m_imagelist;
			// The layout menu must exist before InitToolbarButtons runs, because that method
			// attaches it to the layout button as its drop-down. Both methods need the image lists
			// built by InitializeComponent.
			InitLayoutContextMenu();
			InitToolbarButtons();
		}

		/// <summary>
		/// Only the Start and Stop tooltips change. The type comparison is exact, so a subclass of
		/// one of these windows gets the plain Start and Stop text.
		/// </summary>
		public void ChangeToolTip( Type fw_type )
		{
			if( fw_type == typeof( MasterFunctionWindow ) )
			{
				m_button_run.ToolTipText = "Start data transfer";
				m_button_stop.ToolTipText = "Stop data transfer";
			}
			else if( fw_type == typeof( NegativeTesterFunctionWindow ) )
			{
				m_button_run.ToolTipText = "Start negative tester";
				m_button_stop.ToolTipText = "Stop negative tester";
			}
			else if( (fw_type == typeof( ScriptFunctionWindow ) ) )
			{
				m_button_run.ToolTipText = "Start script";
				m_button_stop.ToolTipText = "Stop script";
			}
			else if( fw_type == typeof( TraceFunctionWindow ) )
			{
				m_button_run.ToolTipText = "Start message tracer";
				m_button_stop.ToolTipText = "Stop message tracer";
			}
			else
			{
				m_button_run.ToolTipText = "Start";
				m_button_stop.ToolTipText = "Stop";
			}
		}

		/// <summary>
		/// Checks exactly the item at index and clears all the others; an index outside the menu,
		/// such as -1, leaves every item unchecked. Every item must be an ExtMenuItem, or the cast
		/// throws.
		/// </summary>
		public void CheckMenuItem(int index)
		{
			for(int i = 0; i < m_contextmenu_layout.MenuItems.Count; i++)
			{
				if(i != index)
				{
					((ExtMenuItem)m_contextmenu_layout.MenuItems[i]).Checked = false;
				}
				else
				{
					((ExtMenuItem)m_contextmenu_layout.MenuItems[i]).Checked = true;
				}
			}
		}
		#region DisableButton
		/// <summary>
		/// Records the button as disabled for that window and redraws it; an unknown or negative
		/// window number changes nothing. Errors go to the framework handler instead of being
		/// thrown.
		/// </summary>
		private void DisableButton(EButtonIndex button, int windowNumber)
		{
			try
			{
				int index;

				lock(m_lock_toolbar)
				{
					if((index = SeakWindowIndex(windowNumber)) >= 0)
					{
						// The state is stored first, so it is kept even when the window is not
						// active and RedrawIcon leaves the real button alone.
						m_status[index].StatusButtons[(int)button] = EButtonStatus.BUTTON_DISABLED;
						RedrawIcon(button, false, windowNumber);
					}
				}
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex, "Error Disabling ToolbarButtons", "ToolBarControl", "DisableButton", Framework.EExceptionPriority.NORMAL);
			}
		}

		public void DisableButton(EButtonIndex[] buttons, int window_number)
		{
			foreach(EButtonIndex button in buttons)
			{
				DisableButton(button, window_number);
			}
		}
		#endregion

		#region EnableButton
		/// <summary>
		/// Follows the same path as DisableButton, but stores the regular state, enables the button
		/// and then raises ButtonReactivatedEvent while the lock is held. Monitor locks are
		/// reentrant, so the nested lock taken when SetLayout calls this does not block.
		/// </summary>
		private void EnableButton(EButtonIndex button, int windowNumber)
		{
			try
			{
				int index;

				lock(m_lock_toolbar)
				{
					if((index = SeakWindowIndex(windowNumber)) >= 0)
					{
						m_status[index].StatusButtons[(int)button] = EButtonStatus.BUTTON_REGULAR;
						RedrawIcon(button, true, windowNumber);
						OnButtonReactivatedEvent(button);
					}
				}
			}
			catch(Exception ex)
			{
				Framework.ExceptionHandler(ex, "Error Disabling ToolbarButtons", "ToolBarControl", "DisableButton", Framework.EExceptionPriority.NORMAL);
			}
		}

		public void EnableButton(EButtonIndex[] buttons, int window_number)
		{
			foreach(EButtonIndex button in buttons)
			{
				EnableButton(button, window_number);
			}
		}
		#endregion
		public void SetActiveMenuItem(ETfwLayout layout)
		{
			CheckMenuItem((int)layout);
		}

		/// <summary>
		/// Registers the window on first call, then applies the layout's set of buttons through the
		/// enable and disable helpers, which take m_lock_toolbar again on the same thread. The
		/// layout button itself is never changed here.
		/// </summary>
		public void SetLayout(int window_number, ELayout layout)
		{
			int index;

			lock(m_lock_toolbar)
			{
				if((index = SeakWindowIndex(window_number)) < 0)
				{
					// A new entry starts with every button disabled, so buttons not listed for a
					// layout stay disabled. A negative window number also gets an entry here, but
					// the helpers cannot find it afterwards, because SeakWindowIndex rejects
					// negative numbers.
					m_status.Add(new ToolbarStatus(window_number));
					index = m_status.Count - 1 ;
				}

				switch(layout)
				{
					case ELayout.LAYOUT_FRAMEWORK:
						EnableButton(new EButtonIndex[]{EButtonIndex.BUTTON_NEW, EButtonIndex.BUTTON_OPEN }, window_number);
						DisableButton(new EButtonIndex[]{EButtonIndex.BUTTON_SAVE, EButtonIndex.BUTTON_RUN, EButtonIndex.BUTTON_RUN_ADC, EButtonIndex.BUTTON_STOP, EButtonIndex.BUTTON_STOP_ADC, EButtonIndex.BUTTON_CLEAR_ALL }, window_number);
						break;
					case ELayout.LAYOUT_STARTPAGE:
						EnableButton(new EButtonIndex[]{EButtonIndex.BUTTON_NEW, EButtonIndex.BUTTON_OPEN }, window_number);
						DisableButton(new EButtonIndex[]{EButtonIndex.BUTTON_RUN, EButtonIndex.BUTTON_SAVE, EButtonIndex.BUTTON_RUN_ADC, EButtonIndex.BUTTON_STOP, EButtonIndex.BUTTON_STOP_ADC, EButtonIndex.BUTTON_CLEAR_ALL }, window_number);
						break;
					case ELayout.LAYOUT_SCRIPT:
					case ELayout.LAYOUT_MASTER:
					case ELayout.LAYOUT_NEGATIVE_TESTER:
						// Script, master and negative tester share one set: New, Open and Start
						// are enabled; Save, both ADC buttons, Stop and Clear All are disabled.
						EnableButton(new EButtonIndex[]{EButtonIndex.BUTTON_NEW, EButtonIndex.BUTTON_OPEN, EButtonIndex.BUTTON_RUN}, window_number);
						DisableButton(new EButtonIndex[]{EButtonIndex.BUTTON_SAVE, EButtonIndex.BUTTON_RUN_ADC, EButtonIndex.BUTTON_STOP, EButtonIndex.BUTTON_STOP_ADC, EButtonIndex.BUTTON_CLEAR_ALL }, window_number);
						break;
					case ELayout.LAYOUT_TRACER:
						// Only the tracer layout enables the ADC start and Clear All buttons.
						EnableButton(new EButtonIndex[]{EButtonIndex.BUTTON_NEW, EButtonIndex.BUTTON_OPEN, EButtonIndex.BUTTON_RUN, EButtonIndex.BUTTON_RUN_ADC, EButtonIndex.BUTTON_CLEAR_ALL}, window_number);
						DisableButton(new EButtonIndex[]{EButtonIndex.BUTTON_SAVE, EButtonIndex.BUTTON_STOP, EButtonIndex.BUTTON_STOP_ADC }, window_number);
						break;
					case ELayout.LAYOUT_REMOVE:
						// For a window that was not registered, the entry added just above is
						// removed again, so only the instance count changes. Removing a window
						// does not touch the real toolbar buttons.
						m_status.RemoveAt(index);
						lock(m_lock_instance)
						{
							// m_lock_instance is taken inside m_lock_toolbar here, while Dispose
							// takes only m_lock_instance.
							m_instance_count--;
						}
						break;
					default:
						// An unknown layout is reported, but the status entry created above stays
						// in the list.
						Framework.ExceptionHandler(new Exception(string.Format("ToolBarControl.SetDefaultLayout: Was given unknown layout {0}", layout)),
							null, "ToolBarControl", "public void SetLayout(int windowNumber, ELayout layout)", Framework.EExceptionPriority.HIGH);
						break;
				}
			}
		}

		/// <summary>
		/// Items are added in ETfwLayout order, so their positions match the enum values used by
		/// CheckMenuItem and SetActiveMenuItem. Images 1 and 2 come from the context-menu image
		/// list, and Single Views starts checked.
		/// </summary>
		private void InitLayoutContextMenu()
		{
			m_contextmenu_layout = new ContextMenu();
			m_contextmenu_layout.MenuItems.Add(new ExtMenuItem("Single Views", m_imagelist_contextmenu.Images[1]));
			m_contextmenu_layout.MenuItems.Add(new ExtMenuItem("Combined Views", m_imagelist_contextmenu.Images[2]));
			m_contextmenu_layout.MenuItems[(int)ETfwLayout.TFW_LAYOUT_SINGLE].Checked = true;
			m_contextmenu_layout.MenuItems[(int)ETfwLayout.TFW_LAYOUT_COMBINED].Checked = false;
			// Both items share one click handler, which tells them apart by the sender's Index.
			m_contextmenu_layout.MenuItems[(int)ETfwLayout.TFW_LAYOUT_SINGLE].Click += new EventHandler(m_toolbar_control_ctxMenuItem);
			m_contextmenu_layout.MenuItems[(int)ETfwLayout.TFW_LAYOUT_COMBINED].Click += new EventHandler(m_toolbar_control_ctxMenuItem);
		}

		/// <summary>
		/// Buttons are added in EButtonIndex order. The Start and Stop tooltips set here are
		/// replaced whenever ChangeToolTip runs.
		/// </summary>
		private void InitToolbarButtons()
		{
			m_button_new			= new ToolBarButton();
			m_button_open			= new ToolBarButton();
			m_button_save			= new ToolBarButton();
			m_button_run			= new ToolBarButton();
			m_button_stop			= new ToolBarButton();
			m_button_run_adc		= new ToolBarButton();
			m_button_stop_adc		= new ToolBarButton();
			m_button_clear_all		= new ToolBarButton();
			m_button_layout			= new ToolBarButton();

			this.m_button_new.Text = "New";
			this.m_button_new.ImageIndex = 0;
			this.m_button_new.Style = System.Windows.Forms.ToolBarButtonStyle.PushButton;
			this.m_button_new.ToolTipText = "Create a new function window";
			this.m_button_open.Text = "Open";
			this.m_button_open.ImageIndex = 1;
			this.m_button_open.Style = System.Windows.Forms.ToolBarButtonStyle.PushButton;
			this.m_button_open.ToolTipText = "Open an I2C Studio file";
			this.m_button_save.Text = "Save All";
			this.m_button_save.ImageIndex = 2;
			this.m_button_save.Style = System.Windows.Forms.ToolBarButtonStyle.PushButton;
			this.m_button_save.ToolTipText = "Save workspace configuration and all changed documents";
			this.m_button_run.Text = "Start";
			this.m_button_run.ImageIndex = 3;
			this.m_button_run.Style = System.Windows.Forms.ToolBarButtonStyle.PushButton;
			this.m_button_run.ToolTipText = "Start the message tracer";
			this.m_button_stop.Text = "Stop";
			this.m_button_stop.ImageIndex = 4;
			this.m_button_stop.Style = System.Windows.Forms.ToolBarButtonStyle.PushButton;
			this.m_button_stop.ToolTipText = "Stop the message tracer";
			m_button_run_adc.Text			= "Start ADC";
			m_button_run_adc.ImageIndex	= 5;
			m_button_run_adc.Style			= ToolBarButtonStyle.PushButton;
			m_button_run_adc.ToolTipText	= "Start ADC";
			m_button_stop_adc.Text			= "Stop ADC";
			m_button_stop_adc.ImageIndex	= 6;
			m_button_stop_adc.Style			= ToolBarButtonStyle.PushButton;
			m_button_stop_adc.ToolTipText	= "Stop ADC";
			m_button_clear_all.Text			= "Clear All";
			m_button_clear_all.ImageIndex	= 7;
			m_button_clear_all.Style		= ToolBarButtonStyle.PushButton;
			m_button_clear_all.ToolTipText	= "Clear all in the actual function window";
			m_button_layout.Text			= "Layout";
			m_button_layout.ImageIndex		= 8;
			// The drop-down style shows m_contextmenu_layout when the arrow is pressed, which is
			// why InitLayoutContextMenu has to run first.
			m_button_layout.DropDownMenu	= m_contextmenu_layout;
			m_button_layout.Style			= ToolBarButtonStyle.DropDownButton;
			m_button_layout.ToolTipText		= "Change layout";
			this.m_toolbar.Buttons.AddRange(new ToolBarButton[] {	m_button_new,
																	m_button_open,
																	m_button_save,
																	m_button_run,
																	m_button_stop,
																	m_button_run_adc,
																	m_button_stop_adc,
																	m_button_clear_all,
																	m_button_layout
			});
			this.m_toolbar.ButtonSize = new System.Drawing.Size(30, 22);
			this.m_toolbar.ShowToolTips = true;
		}

		/// <summary>
		/// When called off the UI thread, it posts itself with BeginInvoke and returns at once, so
		/// the button changes only after the caller has moved on. On the UI thread it applies the
		/// state only when windowNumber is the active window; otherwise the stored state stays in
		/// m_status.
		/// </summary>
		private void RedrawIcon(EButtonIndex button, bool status, int windowNumber)
		{
			if( this.InvokeRequired == true )
			{
				CallRedrawIcon	delegateRedrawIcon = new CallRedrawIcon( this.RedrawIcon );
				object[]		parameterInvoke    = { button, status, windowNumber };
				this.BeginInvoke( delegateRedrawIcon, parameterInvoke );
			}
			else
			{
				if(m_active_window == windowNumber)
				{
					switch(button)
					{
						// BUTTON_INDEX_REGULAR is 0, the same value as BUTTON_NEW, so this case
						// handles the New button.
						case EButtonIndex.BUTTON_INDEX_REGULAR:
							// Enabled is written only when it differs from the requested state.
							if(m_button_new.Enabled != status)
							{
								m_button_new.Enabled			= status;
							}
							break;
						case EButtonIndex.BUTTON_OPEN:
							if(m_button_open.Enabled != status)
							{
								m_button_open.Enabled			= status;
							}
							break;
						case EButtonIndex.BUTTON_SAVE:
							if(m_button_save.Enabled != status)
							{
								m_button_save.Enabled			= status;
							}
							break;
						case EButtonIndex.BUTTON_RUN:
							if(m_button_run.Enabled != status)
							{
								m_button_run.Enabled			= status;
							}
							break;
						case EButtonIndex.BUTTON_STOP:
							if(m_button_stop.Enabled != status)
							{
								m_button_stop.Enabled			= status;
							}
							break;
						case EButtonIndex.BUTTON_RUN_ADC:
							if(m_button_run_adc.Enabled != status)
							{
								m_button_run_adc.Enabled		= status;
							}
							break;
						case EButtonIndex.BUTTON_STOP_ADC:
							if(m_button_stop_adc.Enabled != status)
							{
								m_button_stop_adc.Enabled		= status;
							}
							break;
						case EButtonIndex.BUTTON_CLEAR_ALL:
							if(m_button_clear_all.Enabled != status)
							{
								m_button_clear_all.Enabled		= status;
							}
							break;
						case EButtonIndex.BUTTON_LAYOUT:
							if(m_button_layout.Enabled != status)
							{
								m_button_layout.Enabled			= status;
							}
							break;
						// Reached for BUTTON_INDEX_DISABLED (9) or for any value outside the enum.
						default:
							Framework.ExceptionHandler(new Exception(string.Format("ToolBarControl.RedrawIcon: Was given not valid Button Index {0}", button)),
								null, "ToolBarControl", "private void RedrawIcon(EButtonIndex button, bool status, int windowNumber)", Framework.EExceptionPriority.HIGH);
							break;
					}
				}
			}
		}

		/// <summary>
		/// sender is the clicked MenuItem, which is passed on as the event's second argument.
		/// </summary>
		private void OnMenuItemClick(object sender)
		{
			if(m_menuitem_click != null)
			{
				m_menuitem_click(this, (MenuItem)sender);
			}
		}

		private void OnButtonReactivatedEvent(EButtonIndex button)
		{
			if(m_button_reactivated_event != null)
			{
				m_button_reactivated_event(button);
			}
		}

		/// <summary>
		/// Returns the position of the first record with that window number, or -1 if there is
		/// none; any negative number also gives -1. Every caller holds m_lock_toolbar while it
		/// runs.
		/// </summary>
		private int SeakWindowIndex(int nWindowNumber)
		{
			if(nWindowNumber >= 0)
			{
				for(int i = 0; i < m_status.Count; i++)
				{
					if(m_status[i].WindowNumber == nWindowNumber)
					{
						return i;
					}
				}
			}
			return -1;
		}


		/// <summary>
		/// Raises ContextMenuClick before moving the check mark, so handlers still see the previous
		/// item checked. Index is the item's position in the menu, which equals its ETfwLayout
		/// value.
		/// </summary>
		private void m_toolbar_control_ctxMenuItem(object sender, EventArgs e)
		{
			OnMenuItemClick(sender);
			CheckMenuItem(((MenuItem)sender).Index);
		}
		#region Members
		/// <summary>
		/// Toolbar passed to the first CreateToolBarControlInstance call; the buttons below are
		/// added to it.
		/// </summary>
		System.Windows.Forms.ToolBar m_toolbar;

		private System.Windows.Forms.ToolBarButton m_button_new;
		private System.Windows.Forms.ToolBarButton m_button_open;
		private System.Windows.Forms.ToolBarButton m_button_save;
		private System.Windows.Forms.ToolBarButton m_button_run;
		private System.Windows.Forms.ToolBarButton m_button_stop;
		private System.Windows.Forms.ToolBarButton m_button_run_adc;
		private System.Windows.Forms.ToolBarButton m_button_stop_adc;
		private System.Windows.Forms.ToolBarButton m_button_clear_all;
		private System.Windows.Forms.ToolBarButton m_button_layout;
		#endregion
	}
}
