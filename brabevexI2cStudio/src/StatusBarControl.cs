/*
 * Keeps one shared status bar inside a framework panel and shows the state of whichever registered
 * window is active: device and bus text, I2C Vcc, tracer-list usage, memory use, and the
 * address-filter and module icons. Callers register each window with SetLayout and then push
 * values through the Set methods. Those methods look up the window's BarStatus entry under
 * m_lock_statusbar and store the values there. Two 200 ms WinForms timers read that state back.
 * The icon timer, once StartTimer is called, rebuilds the panel set and animates the icons through
 * UpdateBar, while the panel timer polls memory, Vcc and tracer-list figures. The instance is a
 * reference-counted singleton that is handed out by CreateStatusBarControlInstance and counted
 * down by SetLayout(LAYOUT_REMOVE) and Dispose.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cApi.DotNet.Board;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// StatusBarControl is for managing the content of the Framework statusbar.
	/// </summary>
	public class StatusBarControl : Form
	{
		#region Constants
		/// <summary>
		/// Icon indices into m_icon_list, which is filled from m_image_list_tracer in image order
		/// (28 images, 0 to 27). Entries 0 to 3 are fixed state icons. The start/end pairs are
		/// inclusive ranges that LoopIcon cycles through: tracer idle 4-7, tracer active 8-13, ADC
		/// idle 14-20 and ADC active 21-27.
		/// </summary>
		private const int indexError					= 0;
		private const int indexDisabled					= 1;
		private const int indexNotAvailable				= 2;
		private const int indexDone						= 3;
		private const int indexTracerIdleStart			= 4;
		private const int indexTracerIdleEnd			= 7;
		private const int indexTracerActiveStart		= 8;
		private const int indexTracerActiveEnd			= 13;
		private const int indexAdcTracerIdleStart		= 14;
		private const int indexAdcTracerIdleEnd			= 20;
		private const int indexAdcTracerActiveStart		= 21;
		private const int indexAdcTracerActiveEnd		= 27;

		private const string MEMORY_USED				= "Used memory: ";
		private const string FILTER_ON					= "I2C Address Filter On";
		private const string FILTER_OFF					= "I2C Address Filter Off";
		private const string I2C_VCC					= "I2C Vcc: ";
		private const string I2C_VCC_NOT_AVAILABLE		= "N/A";
		private const string I2C_VCC_UNIT_V				= "V";
		private const string I2C_VCC_UNIT_MV			= "mV";
		/// <summary>
		/// Marks an unknown supply voltage. FormatI2cVcc renders it as "N/A", and every new
		/// BarStatus starts with it until a real reading arrives.
		/// </summary>
		private const ushort I2C_VCC_INVALID			= ushort.MaxValue;
		#endregion

		#region Fields
		/// <summary>
		/// Counts how many times CreateStatusBarControlInstance has been called, minus removals and
		/// disposals; it is read and written only under m_lock_instance.
		/// </summary>
		private static int							m_instance_count				= 0;

		/// <summary>
		/// Set by the Set methods and DisplayI2cVcc so that the next UpdateBar treats the layout as
		/// changed and rewrites the panel texts; UpdateBar clears it again.
		/// </summary>
		private bool                                m_force_update                  = false;
        /// <summary>
        /// Written from the GetProcess worker thread, so it is accessed only through the locking
        /// ProcessAvailable property.
        /// </summary>
        private bool                                m_process_available             = false;
		private bool								m_visible						= false;

		/// <summary>
		/// Window number whose BarStatus is drawn; NoWindow (-1) makes UpdateBar and the panel
		/// timer do nothing. m_previous_active_window lets UpdateBar notice a switch of windows.
		/// </summary>
		private int									m_active_window					= NoWindow;
		/// <summary>
		/// Tick counter that lets DisplayMemoryValue do its work on only every 11th panel-timer
		/// tick.
		/// </summary>
		private int									m_display_memory_value_delay	= 0;
		private int									m_previous_active_window		= NoWindow;

		/// <summary>
		/// Backing delegate for the OnI2cAddressFilterChanged event; it is raised by
		/// SignalI2cAddressFilterStatus when the user toggles the filter from the context menu.
		/// </summary>
		private FilterStatusEvent					OnI2cAddressFilterStatus		= null;

		/// <summary>
		/// Layout drawn by the last UpdateBar; it stays null until the first draw. When the new
		/// layout equals it, UpdateBar keeps the existing panel set and only rewrites texts.
		/// </summary>
		private ELAYOUT?							m_previous_layout				= null;

		private Process								m_i2c_studio_process			= null;

		/// <summary>
		/// m_icon_list holds one icon per tracer image, indexed by the index constants. m_bars
		/// holds one entry per registered window and is searched linearly by window number.
		/// </summary>
		private List<Icon>							m_icon_list						= null;
		private List<BarStatus>						m_bars							= null;

		private CallClearMisc						m_clear_misc_info				= null;

		private ContextMenu							m_contextmenu_filter			= null;

		private Icon								m_icon_filter_on				= null;
		private Icon								m_icon_filter_off				= null;

		private ImageList							m_image_list_filter				= null;
		private ImageList							m_image_list_tracer				= null;

		private LinkLabel							m_brabevex_link					= null;

		private Panel								m_panel							= null;
		private Panel								m_panel_brabevex_link				= null;

		/// <summary>
		/// The panels below exist only once and are shared by every window; UpdateBar decides which
		/// of them sit in m_statusbar for the active window's layout.
		/// </summary>
		private StatusBar							m_statusbar						= null;
		private StatusBarPanel						m_panel_bus_type				= null;
		private StatusBarPanel						m_panel_device_desc				= null;
		private StatusBarPanel						m_panel_filter					= null;
		private StatusBarPanel						m_panel_i2c_vcc					= null;
		private StatusBarPanel						m_panel_icon_1					= null;
		private StatusBarPanel						m_panel_icon_2					= null;
		private StatusBarPanel						m_panel_misc_desc				= null;
		private StatusBarPanel						m_panel_memory					= null;

		private Framework							m_framework						= null;
		private System.Windows.Forms.Timer			m_icon_timer					= null;
		private System.Windows.Forms.Timer			m_panel_timer					= null;

		private System.ComponentModel.IContainer	components						= null;

		/// <summary>
		/// The single instance handed to every caller; it is created under m_lock_instance.
		/// </summary>
		private static StatusBarControl				m_statusbar_control				= null;
		private static object						m_lock_statusbar				= new object();
		private static object						m_lock_instance					= new object();
		#endregion

		#region Methods

		/// <summary>
		/// Pass the framework to the StatusBarControl.
		/// Must be called before any other function.
		/// </summary>
		/// <param name="framework">Framework</param>
		/// <param name="panel">Framework panel for displaying the StatusBarControl</param>
		/// <param name="visible">StatusBarcontrol visible</param>
		public static StatusBarControl CreateStatusBarControlInstance(Framework framework, Panel panel, bool visible)
		{
			// Only the first call constructs the control, so framework, panel and visible from
			// later calls are ignored. Each call still increments the count, and that count is
			// what LAYOUT_REMOVE and Dispose decrement.
			lock (m_lock_instance)
			{
				if ( m_instance_count == 0 && m_statusbar_control == null )
				{
					m_statusbar_control = new StatusBarControl(framework, panel, visible);
				}
				++m_instance_count;
			}
			return m_statusbar_control;
		}

		/// <summary>
		/// Constructor for StatusBar
		/// </summary>
		/// <param name="framework">Controlling framework</param>
		/// <param name="panel">Framework panel</param>
		/// <param name="visible">StatusBarcontrol visible</param>
		private StatusBarControl(Framework framework, Panel panel, bool visible)
		{
			// Starts the background lookup of the current process early, so the memory panel can
			// show a value once the panel timer runs.
			GetProcessInformation();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Init Fields
			m_panel			= panel;
			m_visible		= visible;

			m_active_window             = NoWindow;
			m_previous_active_window    = NoWindow;
			m_previous_layout           = null;

			m_bars							= new List<BarStatus>();

			// Init Icons for tracer info
			m_image_list_tracer.TransparentColor = Color.Transparent;
			// Icons are converted one per image and in order, so positions in m_icon_list match
			// the index constants.
			m_icon_list							= new List<Icon>();
			foreach (Image image in m_image_list_tracer.Images)
			{
				m_icon_list.Add(Icon.FromHandle(new Bitmap(image).GetHicon()));
			}

			// Init Icons for I2C Address Filter status messages
			m_icon_filter_off	= Icon.FromHandle(new Bitmap(m_image_list_filter.Images[0]).GetHicon());
			m_icon_filter_on	= Icon.FromHandle(new Bitmap(m_image_list_filter.Images[1]).GetHicon());

			// Init ContextMenu for I2C Address Filter panel
			m_contextmenu_filter = new ContextMenu();
			// The filter menu has a single item. Its text always offers the opposite of the
			// current state, and clicking it toggles the filter through
			// m_contextmenu_filter_Click.
			m_contextmenu_filter.MenuItems.Add(FILTER_OFF);
			m_contextmenu_filter.MenuItems[0].Click += new EventHandler(m_contextmenu_filter_Click);

			// Init Timer
			m_icon_timer					= new System.Windows.Forms.Timer();
			// The icon timer is only configured here. UpdateBar does not run until StartTimer is
			// called.
			m_icon_timer.Interval			= 200;
			m_icon_timer.Tick				+= new EventHandler(m_icon_timer_Tick);

			// Add the framework event handler
			m_framework						= framework;
			// On framework closing both timers are stopped and the handlers are detached, so no
			// tick touches the controls afterwards.
			m_framework.Closing				+= new System.ComponentModel.CancelEventHandler(m_framework_form_Closing);

			// Init the brabevex link label
			m_brabevex_link					= new LinkLabel();
			// AutoSize lets the label grow to its text, and the Resize handler then copies the new
			// size onto its host panel.
			m_brabevex_link.AutoSize			= true;
			m_brabevex_link.Visible			= true;
			m_brabevex_link.Name				= "m_brabevexLink";
			m_brabevex_link.TabStop			= true;
			m_brabevex_link.Text				= "Example Systems Ltd";
			m_brabevex_link.Location			= new Point(8, 3);
			m_brabevex_link.Resize				+= new EventHandler(m_brabevex_link_Resize);
			m_brabevex_link.LinkClicked		+= new LinkLabelLinkClickedEventHandler(m_brabevex_label_link_Clicked);

			// Init the brabevex link panel
			m_panel_brabevex_link				= new Panel();
			m_panel_brabevex_link.Controls.Add(m_brabevex_link);
			// The link panel is docked left and sized to the label. It is shown only for the
			// framework and start-page layouts and hidden by all others.
			m_panel_brabevex_link.Dock			= DockStyle.Left;
			m_panel_brabevex_link.Size			= m_brabevex_link.Size;

			// Init the device info panel
			m_panel_device_desc				= new StatusBarPanel();
			m_panel_device_desc.Name		= "device_desc";
			m_panel_device_desc.Style		= StatusBarPanelStyle.Text;
			// Width 0 with AutoSize Contents lets the panel collapse when empty and grow to fit
			// its text.
			m_panel_device_desc.AutoSize	= StatusBarPanelAutoSize.Contents;
			m_panel_device_desc.MinWidth	= 0;
			m_panel_device_desc.Width		= 0;
			m_panel_device_desc.ToolTipText	= "Module Information";

			// Init the I2C Address Filter Info Panel
			m_panel_filter					= new StatusBarPanel();
			m_panel_filter.Name				= "filter";
			m_panel_filter.AutoSize			= StatusBarPanelAutoSize.None;
			// Fixed 22 px wide: this panel shows only the filter icon; it is right-clickable to
			// open the filter menu.
			m_panel_filter.Width			= 22;
			m_panel_filter.MinWidth			= 0;

			// Init the used memory status panel
			m_panel_memory					= new StatusBarPanel();
			m_panel_memory.Name				= "memory";
			m_panel_memory.Style			= StatusBarPanelStyle.Text;
			// Starts hidden (no autosize, zero width). DisplayMemoryValue switches it to Contents
			// once a memory figure is available and collapses it again when the process is
			// unavailable.
			m_panel_memory.AutoSize			= StatusBarPanelAutoSize.None;
			m_panel_memory.MinWidth			= 0;
			m_panel_memory.Width			= 0;
			m_panel_memory.ToolTipText		= "Used Memory Information";
			m_panel_memory.Text				= "";

			// Init the I2C Vcc Info Panel
			m_panel_i2c_vcc					= new StatusBarPanel();
			m_panel_i2c_vcc.Name			= "i2c_vcc";
			// Owner-drawn so that DrawItemEvent can paint low voltages in red.
			m_panel_i2c_vcc.Style			= StatusBarPanelStyle.OwnerDraw;
			m_panel_i2c_vcc.AutoSize		= StatusBarPanelAutoSize.Contents;
			m_panel_i2c_vcc.MinWidth		= 0;
			m_panel_i2c_vcc.Width			= 0;
			m_panel_i2c_vcc.ToolTipText		= "I2C Vcc Information";
			m_panel_i2c_vcc.Text			= "";

			// Init the bus type panel
			m_panel_bus_type				= new StatusBarPanel();
			m_panel_bus_type.Name			= "bus_type";
			m_panel_bus_type.Style			= StatusBarPanelStyle.Text;
			m_panel_bus_type.AutoSize		= StatusBarPanelAutoSize.Contents;
			m_panel_bus_type.MinWidth		= 0;
			m_panel_bus_type.Width			= 0;
			m_panel_bus_type.ToolTipText	= "Active Bus Type";
			m_panel_bus_type.Text			= "";

			// Init the misc info panel
			m_panel_misc_desc				= new StatusBarPanel();
			m_panel_misc_desc.Name			= "misc_desc";
			// Owner-drawn so that bus-line warnings can be painted red. Spring gives this panel
			// whatever width the other panels leave.
			m_panel_misc_desc.Style			= StatusBarPanelStyle.OwnerDraw;
			m_panel_misc_desc.AutoSize		= StatusBarPanelAutoSize.Spring;
			m_panel_misc_desc.MinWidth		= 0;
			m_panel_misc_desc.Width			= 0;

			// Init icon 1 panel
			m_panel_icon_1					= new StatusBarPanel();
			m_panel_icon_1.Name				= "icon_1";
			m_panel_icon_1.AutoSize			= StatusBarPanelAutoSize.None;
			// Fixed-width icon slot; m_tracer_status_1 animates in this panel for the tracer,
			// master, negative-tester and script layouts.
			m_panel_icon_1.Width			= 22;
			m_panel_icon_1.MinWidth			= 0;

			// Init icon 2 panel
			m_panel_icon_2					= new StatusBarPanel();
			m_panel_icon_2.Name				= "icon_2";
			m_panel_icon_2.AutoSize			= StatusBarPanelAutoSize.None;
			// Second icon slot, used only by the ADC tracer status (m_tracer_status_2) in the
			// tracer layout.
			m_panel_icon_2.Width			= 22;
			m_panel_icon_2.MinWidth			= 0;

			// Get the applications processes information
			m_i2c_studio_process			= null;

            // Set the panel time event
			m_panel_timer					= new System.Windows.Forms.Timer();
			// Unlike the icon timer, this one starts immediately and runs until the framework
			// closes; each tick polls memory, Vcc and misc info for the active window.
			m_panel_timer.Interval			= 200;
			m_panel_timer.Tick				+= new EventHandler(m_panel_timer_Tick);
			m_panel_timer.Start(); // start permant

			// Init the statusbar
			m_statusbar						= new StatusBar();
			// The status bar fills the host panel. DrawItem paints the two owner-drawn panels, and
			// PanelClick opens the filter menu.
			m_statusbar.Dock				= DockStyle.Fill;
			m_statusbar.Name				= "m_statusBar";
			m_statusbar.Text				= "statusBar";
			m_statusbar.ShowPanels			= true;
			m_statusbar.Visible				= true;
			m_statusbar.DrawItem			+= new StatusBarDrawItemEventHandler(DrawItemEvent);
			m_statusbar.PanelClick			+= new StatusBarPanelClickEventHandler(m_statusbar_panel_Click);

			// Add components to the control
			m_panel.Controls.AddRange(new Control[] { m_panel_brabevex_link, m_statusbar });
			m_panel.Controls[0].BringToFront();
			m_display_memory_value_delay	= 0;
        }

		/// <summary>
		/// Clears the misc info panel for the given StatusbarControl.
		/// Only for internal use.
		/// </summary>
		/// <param name="windowNumber">Handle of the window</param>
		public void ClearMiscInfo(int windowNumber)
		{
			// Clears the stored text, then DisplayMiscInfo rebuilds it. For trace windows that
			// recomputes the tracer-usage text, and the bus-line suffix is always reappended
			// before the result is pushed to the panel.
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(windowNumber) ) >= 0 )
				{
					UpdateBarStatus(index, EBAR_STATUS_FIELDS.MISC_INFO, "");
					DisplayMiscInfo(index);
				}
			}
		}

		/// <summary>
		/// Sets tracer active state
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		/// <param name="state">Which tracer is active on this device</param>
		public void SetTracerActiveStatus(int window_number, EMODULE_TRACER_STATUS state)
		{
			// Only the ADC branch of UpdateTracerIcon reads this value: the ADC icon animates only
			// while it is TRACER_ADC_ACTIVE.
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					UpdateTracerState(index, state);
				}
			}
		}

		/// <summary>
		/// Sets the tracer status for the given StatusbarControl.
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		public void SetTracerStatus(int window_number, EMODULE_STATUS status)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					// Only stores the status. MODULE_ACTIVE also latches HasActivity, and the icon
					// timer turns that into one full active animation cycle.
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.TRACER_STATUS		, status );
				}
			}
		}

		/// <summary>
		/// Sets the ADC tracer status for the given StatusbarControl.
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		public void SetAdcTracerStatus(int window_number, EMODULE_STATUS status)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					// ADC status goes to m_tracer_status_2, the second icon slot, independently of
					// the main tracer status.
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.ADC_TRACER_STATUS, status );
				}
			}
		}

		/// <summary>
		/// Sets the bus type info for the given StatusbarControl.
		/// </summary>
		/// <param name="windowNumber">Handle of the window</param>
		/// <param name="busType">Active bus type</param>
		public void SetBusTypeInfo(int windowNumber, BusTypes busType)
		{
			int index;
			string busInfoText;
			lock (m_lock_statusbar)
			{
				// A bus type other than I2C or SMBus leaves just the prefix, so the stored text is
				// never empty after this call.
				busInfoText			= "Bus Type: ";

				if ( ( index = SeekWindowIndex(windowNumber) ) >= 0 )
				{
					switch ( busType )
					{
					case BusTypes.I2C:
						busInfoText	+= "I2C";
						break;
					case BusTypes.SMBus:
						busInfoText	+= "SMB";
						break;
					default:
						break;
					}
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.BUSTYPE_INFO, busInfoText );
					// Forces the next UpdateBar to rewrite panel texts even if the active window
					// did not change.
					ForceUpdate		= true;
				}
			}
		}

		/// <summary>
		/// Sets the device info for the given StatusbarControl.
		/// </summary>
		/// <param name="windowNumber">Handle of the window</param>
		/// <param name="deviceInfo">Module information text</param>
		public void SetDeviceInfo(int windowNumber, string deviceInfo)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(windowNumber) ) >= 0 )
				{
					// The stored text decides in UpdateBar whether the device panel is added at
					// all for the tracer and master layouts (only when it is not "").
					UpdateBarStatus(index, EBAR_STATUS_FIELDS.DEVICE_INFO, deviceInfo);
					ForceUpdate = true;
				}
			}
		}

		/// <summary>
		/// Sets the slave filter status for the given StatusbarControl.
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		public void SetFilterStatus(int window_number, bool filter_status)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.FILTER_STATUS, filter_status );

					ForceUpdate = true;
				}
			}
		}

		/// <summary>
		/// Sets the slave filter status for the given StatusbarControl.
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		public void SetFilterStatus(int window_number, bool filter_status, List<I2cAddress> i2c_addresses)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					// Only the flag is stored. UpdateFilterIcon then switches the filter icon,
					// tooltip and menu text on the next UpdateBar.
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.FILTER_STATUS, filter_status );

					ForceUpdate = true;
				}
			}
		}

		/// <param name="window_number">Handle of the window</param>
		public void SetFrameworkStatus(int window_number, EMODULE_STATUS status)
		{
			int index;

			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0)
				{
				}
			}
		}

		/// <param name="window_number">Handle of the window</param>
		public void SetLayout(FunctionWindow function_window, int window_number, ELAYOUT layout)
		{
			int index;
			BarStatus bar_status;

			lock (m_lock_statusbar)
			{
				// Removal deletes the entry when found and then decrements the instance count even
				// if no entry matched, pairing each registered window with one
				// CreateStatusBarControlInstance call.
				if ( layout == ELAYOUT.LAYOUT_REMOVE )
				{
					if ( ( index = SeekWindowIndex( window_number ) ) >= 0 )
					{
						m_bars.RemoveAt(index);
					}
					lock (m_lock_instance)
					{
						--m_instance_count;
					}
					return;
				}

				// An unknown window gets a new entry at the end of m_bars. A known one is reported
				// through Framework.ExceptionHandler with HIGH priority and then reused with its
				// existing values.
				if ( ( index = SeekWindowIndex(window_number) ) < 0 )
				{
					bar_status = new BarStatus( );
					m_bars.Add( bar_status );
					index = m_bars.Count - 1;
				}
				else
				{
					Framework.ExceptionHandler( new Exception("Reuse of old 'StatusBar' entry."), null, "StatusBarControl", "SetLayout(...)", Framework.EExceptionPriority.HIGH);
					bar_status = m_bars[index];
				}
				bar_status.m_function_window	= function_window;
				bar_status.WindowNumber			= window_number;

				// Every entry points its ModuleStatus objects at the same shared panels, so the
				// drawing code writes icons straight into whichever panels are currently on the
				// bar.
				bar_status.m_filter_status.panel	= m_panel_filter;
				bar_status.m_tracer_status_1.panel	= m_panel_icon_1;
				bar_status.m_tracer_status_2.panel	= m_panel_icon_2;

				// Board type is copied only when the whole chain down to BoardHardwareInfo is
				// present; otherwise the entry keeps BoardType.none.
				if ( function_window != null && function_window.m_board_values != null && function_window.m_board_values.BoardHardwareInfo != null)
				{
					bar_status.m_board_type		= m_bars[index].m_function_window.m_board_values.BoardHardwareInfo.board_type;
				}
				// Stores the layout; UpdateBar applies it when this window is the active one.
				UpdateBarStatus( index, EBAR_STATUS_FIELDS.LAYOUT, layout );
			}
		}

		/// <summary>
		/// Sets the master status for the given StatusbarControl.
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		public void SetMasterStatus(int window_number, EMODULE_STATUS status)
		{
			int index;

			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.MASTER_STATUS, status );
				}
			}
		}

		/// <param name="window_number">Handle of the window</param>
		public void SetNegativeTesterStatus(int window_number, EMODULE_STATUS status)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.NEGATIVE_TESTER_STATUS, status );
				}
			}
		}

		/// <summary>
		/// Sets the misc info for the given StatusbarControl.
		/// </summary>
		/// <param name="window_number">Handle of the window</param>
		public void SetMiscInfo(int window_number, string misc_info)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					// An empty string does not clear the stored text. It only recomputes and
					// redisplays through DisplayMiscInfo, so clearing goes through ClearMiscInfo.
					// A non-empty text is stored, and ForceUpdate makes UpdateBar show it.
					if ( misc_info == "" )
					{
						DisplayMiscInfo(index);
					}
					else
					{
						UpdateBarStatus(index, EBAR_STATUS_FIELDS.MISC_INFO, misc_info);
					}
					ForceUpdate = true;
				}
			}
		}

		/// <summary>
		/// Sets script status
		/// </summary>
		public void SetScriptStatus(int window_number, EMODULE_STATUS status)
		{
			int index;
			lock (m_lock_statusbar)
			{
				if ( ( index = SeekWindowIndex(window_number) ) >= 0 )
				{
					UpdateBarStatus( index, EBAR_STATUS_FIELDS.SCRIPT_STATUS, status );
				}
			}
		}

		/// <summary>
		/// Sets the start page status
		/// </summary>
		/// <param name="windowNumber">Window handler for current window</param>
		/// <param name="status">Start page status.</param>
		public void SetStartpageStatus(int windowNumber, EMODULE_STATUS status)
		{
		}

		/// <summary>
		/// Starts the event
		/// </summary>
		public void StartTimer()
		{
			// Must be called once after setup; until then no layout is drawn and no icon is
			// animated.
			m_icon_timer.Start();
		}

		private void AddStatusbarPanel(StatusBarPanel panel, int index, string tooltip)
		{
			// The tooltip is set even when the panel is already on the bar. Otherwise the panel is
			// inserted at index when the bar already has at least index+1 panels and appended when
			// it does not. For example, with 2 panels and index 2 it is appended as the third.
			panel.ToolTipText = tooltip;
			if( !m_statusbar.Panels.Contains( panel ) )
			{
				if(m_statusbar.Panels.Count >= index + 1)
				{
					m_statusbar.Panels.Insert(index, panel);
				}
				else
				{
					m_statusbar.Panels.Add(panel);
				}
			}
		}

		/// <summary>
		/// Reads the board's Vcc in millivolts and updates the text and ForceUpdate only when the
		/// value changed. Any exception, such as a missing function window, shows "N/A" instead.
		/// </summary>
		private void DisplayI2cVcc(int index)
		{
			try
			{
				ushort i2cVcc = m_bars[index].m_function_window.m_board_values.I2cVcc;

				if( i2cVcc != m_bars[index].I2cVccInfo )
				{
					m_bars[index].I2cVccInfo = i2cVcc;
					m_panel_i2c_vcc.Text	= FormatI2cVcc(i2cVcc);
					ForceUpdate				= true;
				}
			}
			catch(Exception)
			{
				m_bars[index].I2cVccInfo	= I2C_VCC_INVALID;
				m_panel_i2c_vcc.Text		= FormatI2cVcc(I2C_VCC_INVALID);
			}
		}

		private void DisplayMemoryValue(int index)
		{
			// Post-increment: the counter runs 0..10 and work is done only on the call where it
			// was 10. That is every 11th panel tick, about 2.2 s at 200 ms.
			if ( m_display_memory_value_delay++ == 10)
			{
				m_display_memory_value_delay = 0;
				if ( ProcessAvailable == true && m_i2c_studio_process != null )
				{
					m_i2c_studio_process.Refresh();
					// Working set is divided by 1,000,000 into whole megabytes, e.g. 85,400,000
					// bytes gives 85 and the text "Used memory: 85MB". The second condition also
					// rewrites an unchanged non-zero value while the panel is still collapsed, so
					// the panel becomes visible.
					if (	m_bars[index].MemoryInfo     != m_i2c_studio_process.WorkingSet64 / 1000000 ||
						   (m_bars[index].MemoryInfo    == m_i2c_studio_process.WorkingSet64 / 1000000 &&
						    m_panel_memory.AutoSize     == StatusBarPanelAutoSize.None &&
						    m_bars[index].MemoryInfo   != 0) )
					{
						m_bars[index].m_memory_infotext = MEMORY_USED + ((int)(m_i2c_studio_process.WorkingSet64 / 1000000)).ToString() + "MB";
						m_bars[index].MemoryInfo        = (int)(m_i2c_studio_process.WorkingSet64 / 1000000);
						m_panel_memory.AutoSize         = StatusBarPanelAutoSize.Contents;
						m_panel_memory.Text             = m_bars[index].m_memory_infotext;
					}
				}
				else
				{
					// Without a process object the panel collapses to zero width and a new lookup
					// thread is started; this repeats every 11th tick until GetProcess succeeds.
					m_bars[index].MemoryInfo            = 0;
					m_bars[index].m_memory_infotext     = "";
					m_panel_memory.AutoSize             = StatusBarPanelAutoSize.None;
					m_panel_memory.MinWidth             = 0;
					m_panel_memory.Width                = 0;
					GetProcessInformation();
				}
			}
		}

		private void DisplayMiscInfo(int index)
		{
			int useable_space   = 0;
			int size_limit      = 0;
			int tm_count        = 0;
			string used_space   = "";
			string max_size     = "";

			// Refreshes the bus-line warning suffix first, because it is appended to the text for
			// every window type, not only trace windows.
			GetSclSdaStatus(index);

			TraceFunctionWindow traceFunctionWindow = m_bars[index].m_function_window as TraceFunctionWindow;
			if ( traceFunctionWindow != null )
			{
				TracerValues tracerValues = traceFunctionWindow.m_board_values.TracerValues;
				TracerMessageList tracerMessageList = tracerValues.TracerMessagelist;
				// TryEnter does not block the UI thread. If another thread holds the message list,
				// this tick leaves the panel unchanged and a later tick retries.
				if ( !Monitor.TryEnter(tracerMessageList) )
				{        
					return;
				}
				try
				{
					tm_count			= tracerMessageList.Count;
					useable_space		= tracerMessageList.UsedSpace;
					if (tracerMessageList.SizeLimitInKBytes == int.MaxValue) size_limit = tracerMessageList.SizeLimitInKBytes;
					else size_limit = tracerMessageList.SizeLimitInKBytes;
				}
				finally
				{
					Monitor.Exit(tracerMessageList);
				}

				// int.MaxValue stands for an unlimited list, which takes the "Unlimited" branch
				// below.
				if ( size_limit < int.MaxValue )
				{
					// Limits above 1024 kB are shown in MB. Used space gets its own "kB" below
					// 1024, and otherwise whole MB without a unit, read against the MB of the
					// limit. For example, used 3072 kB with limit 10240 kB gives "3/10MB [30%]",
					// since 3072/102.4 = 30.
					if ( size_limit > 1024 )
					{
						int mbyte	= size_limit / 1024;
						max_size	= mbyte.ToString() + "MB";
						if ( useable_space < 1024 )
						{
							used_space = useable_space.ToString() + "kB";
						}
						else
						{
							int size			= useable_space / 1024;
							used_space			= size.ToString();
						}
					}
					else
					{
						// Limits up to 1024 kB are shown in kB. For example, used 512 with limit
						// 1024 gives "Used Size: 512/1024kB [50%]", since 512/10.24 = 50.
						max_size				= size_limit.ToString() + "kB";
						used_space				= useable_space.ToString();
					}
					m_bars[index].m_misc_info	= "Used Size: " + used_space + "/" + max_size + " [" + ((int)(useable_space / ((size_limit/100.0) ))).ToString() + "%]" + " Messages: " + tracerMessageList.CombinedStartReferences.Count.ToString();
					m_bars[index].TracerMessageListCount = tm_count;
				}
				else
				{
					// Unlimited list: used space above 1024 kB is shown as whole MB, e.g. 2048
					// gives "2MB"; smaller values are shown in kB.
					if ( useable_space > 1024 )
					{
						int size			= useable_space / 1024;
						used_space			= size.ToString() + "MB";
					}
					else
					{
						used_space			= useable_space.ToString() + "kB";
					}
					m_bars[index].m_misc_info	= "Used Size: " + used_space + "/" + "Unlimited " + " Messages: " + tracerMessageList.CombinedStartReferences.Count.ToString();
					m_bars[index].TracerMessageListCount = tm_count;
				}
			}

            // The panel is written only when the combined text differs, which avoids repainting
            // the bar every 200 ms. SetPanelMiscDesc marshals the write to the UI thread if
            // needed.
            if ( m_bars[index].m_misc_info + m_bars[index].m_scl_sda_statustext != m_panel_misc_desc.Text )
            {
				SetPanelMiscDesc( m_bars[index].m_misc_info + m_bars[index].m_scl_sda_statustext );
			}
		}

		private void GetProcessInformation()
		{
			// Cleared before the lookup so that DisplayMemoryValue hides the panel until the
			// worker thread reports success.
			ProcessAvailable = false;

			// Reading process values is very expensive --> Additional thread necessary
			try
			{
				// Lookup runs only on NT-family platforms. Elsewhere the flag stays false and the
				// memory panel stays collapsed.
				if ( System.Environment.OSVersion.Platform == PlatformID.Win32NT )
				{
					try
					{
						// Runs GetProcess on a below-normal priority thread, so the UI thread
						// never waits for the process query.
						Thread thread = new Thread(new ThreadStart(GetProcess));
						thread.Name = "GetProcess";
						thread.Priority = ThreadPriority.BelowNormal;
						thread.Start();
					}
					catch ( Exception )
					{
						// Do nothing. Peek is not available, just display nothing.
					}
				} 
			}
			catch ( ExecutionEngineException )
			{
				// Do nothing. Peek is not available, just display nothing.
			}
		}

		/// <summary>
		/// Input is in millivolts. Examples: 65535 gives "I2C Vcc: N/A", 50 gives "I2C Vcc: ~0V",
		/// 850 gives "I2C Vcc: 850mV" and 3300 gives "I2C Vcc: 3.30V". DrawItemEvent paints the mV
		/// and ~0V forms red, so anything under 1000 mV shows as a warning.
		/// </summary>
		private string FormatI2cVcc(ushort i2c_vcc)
		{
			string text =  I2C_VCC;
			if ( i2c_vcc == I2C_VCC_INVALID )
			{
				text += I2C_VCC_NOT_AVAILABLE;
			}
			else if ( i2c_vcc < 1000 )
			{
				if ( i2c_vcc < 100 )
				{
					text += "~0V";
				}
				else
				{
					text += i2c_vcc.ToString("d") + I2C_VCC_UNIT_MV;
				}
			}
			else
			{
				// Formatted with two decimals using the current culture, so the decimal separator
				// follows the system settings.
				text = I2C_VCC + (i2c_vcc / 1000.0).ToString("F2") + I2C_VCC_UNIT_V;
			}
			
			return text;
		}

		private void GetProcess()
		{
			try
			{
				// The process object is stored before the flag is set, so DisplayMemoryValue,
				// which checks both, sees a usable object once the flag is true.
				m_i2c_studio_process				= Process.GetCurrentProcess();
				ProcessAvailable					= true;
			}
			catch ( Exception )
			{
				// Do nothing. I2c-Studio process is not available
			}
		}

		private void GetSclSdaStatus(int index)
		{
			// Rebuilds the suffix only when the bus state changed. Ok and I2cOk clear it, and the
			// three low-line states set a text starting with " [S", which DrawItemEvent uses to
			// paint the warning red. Unlisted states keep the previous suffix.
			I2cBusStates new_status				= m_bars[index].m_function_window.m_board_values.SclSdaStatus;
			if ( m_bars[index].m_scl_sda_status != new_status )
			{
				m_bars[index].m_scl_sda_status				= new_status;
				switch ( m_bars[index].m_scl_sda_status )
				{
				case I2cBusStates.Ok:
					m_bars[index].m_scl_sda_statustext			= string.Empty;
					break;
				case I2cBusStates.I2cOk:
					m_bars[index].m_scl_sda_statustext			= string.Empty;
					break;
				case I2cBusStates.SclLow500ms:
					m_bars[index].m_scl_sda_statustext			= " [SCL low for more than 500 ms]";
					break;
				case I2cBusStates.SdaLow500ms:
					m_bars[index].m_scl_sda_statustext			= " [SDA low for more than 500 ms]";
					break;
				case I2cBusStates.SdaSclLow500ms:
					m_bars[index].m_scl_sda_statustext			= " [SCL and SDA low for more than 500 ms]";
					break;
				default:
					break;
				}
			}

			return;
		}

		private void LoopIcon(BarStatus.ModuleStatus status, int activeLoopStart, int activeLoopEnd, int idleLoopStart, int idleLoopEnd)
		{
			int endLoop, startLoop;
			// ShowActivity picks the range that is currently playing, either the active or the
			// idle frames. It is re-chosen only when a range reaches its end, so a cycle is never
			// cut short.
			if (status.ShowActivity == true)
			{
				startLoop   = activeLoopStart;
				endLoop     = activeLoopEnd;
			}
			else
			{
				startLoop   = idleLoopStart;
				endLoop     = idleLoopEnd;
			}
	
			// An index below the range start, such as a fixed state icon 0 to 3, jumps to the
			// first frame of the range.
			if (status.IconIndex < startLoop)
			{
				status.IconIndex = startLoop;
			}
			else
			{
				// At the last frame a latched HasActivity starts the active range, otherwise the
				// idle range. For example, idle frame 7 with activity latched goes to 8 and plays
				// 8 to 13; at 13 without new activity it returns to 4.
				if ( status.IconIndex == endLoop )
				{
					if( status.HasActivity == true )
					{
						status.HasActivity			= false;
						status.ShowActivity			= true;
						status.IconIndex			= activeLoopStart;
					}
					else
					{
						status.HasActivity			= false;
						status.ShowActivity			= false;
						status.IconIndex			= idleLoopStart;
					}
				}
				else
				{
					++status.IconIndex;
				}
			}
		}

		private static int NoWindow
		{
			// Sentinel for "no window"; SeekWindowIndex rejects any negative number, so it never
			// matches an entry.
			get { return -1; }
		}

		private bool ProcessAvailable
		{
			get
			{
				bool process_available;
				// Locks the instance because GetProcess sets this flag from a worker thread while
				// the UI timers read it.
				lock (this)
				{
					process_available = m_process_available;
				}
				return process_available;
			}
			set
			{
				lock (this)
				{
					m_process_available = value;
				}
			}
		}

		private int SeekWindowIndex(int window_number)
		{
			// Linear search that returns the first entry with a matching window number, or -1 for
			// a negative number or no match.
			if ( window_number >= 0 )
			{
				for ( int index = 0; index < m_bars.Count; ++index )
				{
					if ( m_bars[index].WindowNumber == window_number )
					{
						return index;
					}
				}
			}
			return -1;
		}

		private void SetPanelMiscDesc(string misc_info)
		{
			// Called from DisplayMiscInfo, which may run off the UI thread. BeginInvoke queues the
			// same method on the UI thread without waiting, and that second call takes the else
			// branch.
			if ( m_statusbar.InvokeRequired == true )
			{
				m_statusbar.BeginInvoke(new CallClearMisc(SetPanelMiscDesc), new object[] {misc_info});
			}
			else
			{
				m_panel_misc_desc.Text = misc_info;
			}
		}

		private void SignalI2cAddressFilterStatus(bool filter_status)
		{
			// Raised only when there are subscribers.
			if ( OnI2cAddressFilterStatus != null )
			{
				OnI2cAddressFilterStatus( filter_status );
			}
		}

		private int StatusPanelPos(string panel_name)
		{
			// Sums the widths of the panels before the named one, stopping at a null or matching
			// panel; if the name is absent, the total width is returned. For example, widths 120
			// and 60 before the filter panel give 180.
			int xPos = 0;
			for ( int index = 0; index < m_statusbar.Panels.Count; ++index )
			{
				if ( m_statusbar.Panels[index] == null || m_statusbar.Panels[index].Name == panel_name )
				{
					break;
				}
				xPos			=xPos + m_statusbar.Panels[index].Width;
			}
			return xPos;
		}

		private void UpdateBar()
		{
			int index;

			// Draws only while the host panel is visible and the active window has an entry.
			if ( m_panel.Visible == true && m_active_window != NoWindow )
			{
				if ( ( index = SeekWindowIndex( m_active_window ) ) >= 0 )
				{
					int pos;
					// layout_changed is true on a window switch or a forced update. equal_layout
					// is true when the layout matches the last one drawn; in that case the panel
					// set is kept and only the texts are rewritten, e.g. when switching between
					// two tracer windows.
					bool layout_changed		= ( m_previous_active_window != m_active_window ) || ForceUpdate;
					m_previous_active_window = m_active_window;
					ForceUpdate				= false;
					bool equal_layout;
					string filter_text;

					equal_layout = ( m_previous_layout == m_bars[index].m_layout && m_previous_layout != null );
					switch (m_bars[index].m_layout)
					{
					case StatusBarControl.ELAYOUT.LAYOUT_FRAMEWORK:
					case StatusBarControl.ELAYOUT.LAYOUT_STARTPAGE:
						// Framework and start-page layouts show the link panel in place of the
						// status bar and empty the bar.
						if ( layout_changed )
						{
							if ( m_panel_brabevex_link.Visible == false )
							{
								m_panel_brabevex_link.Visible = true;
							}

                            m_statusbar.Visible = false;
                            m_statusbar.Panels.Clear();
                            m_brabevex_link.Text = "Example Systems Ltd";
						}
						break;
					case StatusBarControl.ELAYOUT.LAYOUT_LOGFILE:
						if ( layout_changed )
						{
							if ( !equal_layout )
							{
								if ( m_panel_brabevex_link.Visible == true )
								{
									m_panel_brabevex_link.Visible = false;
								}

								m_statusbar.Panels.Clear();
								// The log-file layout uses a fixed set of three text panels and no
								// icons.
								m_statusbar.Panels.AddRange(new StatusBarPanel[] { m_panel_device_desc, m_panel_bus_type, m_panel_misc_desc } );
								if ( m_statusbar.Visible == false ) 
								{
									m_statusbar.Visible			= true;
								}
							}
							
							m_panel_device_desc.Text		= m_bars[index].m_device_info;
							m_panel_bus_type.Text			= m_bars[index].BusType;
							m_panel_misc_desc.Text			= m_bars[index].m_misc_info;
						}
						break;
					case ELAYOUT.LAYOUT_TRACER:
						// pos tracks the insertion slot, so optional panels (device info, bus
						// type, tracer and ADC icons) shift the panels after them without leaving
						// gaps.
						pos = 0;
						if ( layout_changed )
						{
							if ( !equal_layout )
							{
								if ( m_panel_brabevex_link.Visible == true )
								{
									m_panel_brabevex_link.Visible = false;
								}

								m_statusbar.Panels.Clear();
								if( m_bars[index].m_device_info != "" )
								{
									AddStatusbarPanel(m_panel_device_desc, pos, "");
									++pos;
								}
								AddStatusbarPanel(m_panel_i2c_vcc, pos, "");
								++pos;
								if( m_bars[index].BusType != "" )
								{
									AddStatusbarPanel(m_panel_bus_type, pos, "");
									++pos;
								}
								AddStatusbarPanel(m_panel_misc_desc, pos, "");
								++pos;

								filter_text				= "";
								if (m_bars[index].FilterEnabled == true)
								{
									filter_text			= FILTER_ON;
								}
								else
								{
									filter_text			= FILTER_OFF;
								}
								AddStatusbarPanel(m_panel_filter, pos, filter_text);
								++pos;
								// The icon slots are added only when the board hardware reports a
								// tracer or an ADC tracer.
								if ( m_bars[index].m_function_window.m_board_values.BoardHardwareInfo.tracer )
								{
									AddStatusbarPanel(m_panel_icon_1, pos, "Tracer Status");
										++pos;
								}
								if ( m_bars[index].m_function_window.m_board_values.BoardHardwareInfo.adc )
								{
									AddStatusbarPanel(m_panel_icon_2, pos, "ADC Tracer Status");
									++pos;
								}
								if ( m_statusbar.Visible == false ) 
								{
									m_statusbar.Visible = true;
								}
							}

							m_panel_device_desc.Text	= m_bars[index].m_device_info;
							m_panel_i2c_vcc.Text		= FormatI2cVcc(m_bars[index].I2cVccInfo);
							m_panel_bus_type.Text		= m_bars[index].BusType;
							m_panel_misc_desc.Text		= m_bars[index].m_misc_info + m_bars[index].m_scl_sda_statustext;
						}
						// Runs on every tick, outside the layout_changed block, which is what
						// drives the icon animation. layout_changed forces the icons to be
						// reassigned after the panel set was rebuilt.
						UpdateFilterIcon(m_bars[index].m_filter_status, m_bars[index].FilterEnabled);
						UpdateTracerIcon(EBAR_STATUS_FIELDS.TRACER_STATUS,		m_bars[index].m_tracer_status_1, layout_changed);
						UpdateTracerIcon(EBAR_STATUS_FIELDS.ADC_TRACER_STATUS,	m_bars[index].m_tracer_status_2, layout_changed);
						break;
					case ELAYOUT.LAYOUT_MASTER:
						pos = 0;
						if ( layout_changed )
						{
							if ( !equal_layout )
							{
								if ( m_panel_brabevex_link.Visible == true )
								{
									m_panel_brabevex_link.Visible = false;
								}

								m_statusbar.Panels.Clear();
								if( m_bars[index].m_device_info != "" )
								{
									AddStatusbarPanel(m_panel_device_desc, pos, "");
									++pos;
								}
								AddStatusbarPanel(m_panel_i2c_vcc, pos, "");
								++pos;
								if( m_bars[index].BusType != "" )
								{
									AddStatusbarPanel(m_panel_bus_type, pos, "");
									++pos;
								}
								AddStatusbarPanel(m_panel_misc_desc, pos, "");
								++pos;

								// The master icon slot is added only when the board hardware
								// reports a master.
								if ( m_bars[index].m_function_window.m_board_values.BoardHardwareInfo.master )
								{
									AddStatusbarPanel(m_panel_icon_1, pos, "Master Status");
									++pos;
								}
							}

							m_panel_device_desc.Text	= m_bars[index].m_device_info;
							m_panel_i2c_vcc.Text		= FormatI2cVcc(m_bars[index].I2cVccInfo);
							m_panel_bus_type.Text		= m_bars[index].BusType;
							m_panel_misc_desc.Text		= m_bars[index].m_misc_info + m_bars[index].m_scl_sda_statustext;

							if ( m_statusbar.Visible == false ) 
							{
								m_statusbar.Visible = true;
							}
						}
						UpdateTracerIcon(EBAR_STATUS_FIELDS.MASTER_STATUS, m_bars[index].m_tracer_status_1, layout_changed);
						break;
					case ELAYOUT.LAYOUT_NEGATIVE_TESTER:
						if ( layout_changed )
						{
							if ( !equal_layout )
							{
								if ( m_panel_brabevex_link.Visible == true )
								{
									m_panel_brabevex_link.Visible = false;
								}

								m_statusbar.Panels.Clear();
								// The negative-tester layout has a fixed panel set with the Vcc
								// panel and one status icon.
								m_statusbar.Panels.AddRange(new StatusBarPanel[] { m_panel_device_desc, m_panel_i2c_vcc, m_panel_misc_desc, m_panel_icon_1 });
								if ( m_statusbar.Visible == false ) 
								{
									m_statusbar.Visible = true;
								}
							}

							m_panel_device_desc.Text	= m_bars[index].m_device_info;
							m_panel_i2c_vcc.Text		= FormatI2cVcc(m_bars[index].I2cVccInfo);
							m_panel_misc_desc.Text		= m_bars[index].m_misc_info;
						}
						UpdateTracerIcon(EBAR_STATUS_FIELDS.NEGATIVE_TESTER_STATUS, m_bars[index].m_tracer_status_1, layout_changed);
						break;
					case ELAYOUT.LAYOUT_SCRIPT:
						if ( layout_changed )
						{
							if ( !equal_layout )
							{
								if ( m_panel_brabevex_link.Visible == true )
								{
									m_panel_brabevex_link.Visible = false;
								}

								m_statusbar.Panels.Clear();
								m_statusbar.Panels.AddRange(new StatusBarPanel[] { m_panel_device_desc, m_panel_misc_desc, m_panel_icon_1 });
								if ( m_statusbar.Visible == false ) 
								{
									m_statusbar.Visible = true;
								}
							}

							m_panel_device_desc.Text = m_bars[index].m_device_info;
							m_panel_misc_desc.Text = m_bars[index].m_misc_info + m_bars[index].m_scl_sda_statustext;
							// The tooltip is set here because this layout adds the icon panel by
							// AddRange rather than through AddStatusbarPanel.
							m_panel_icon_1.ToolTipText	= "Script Status";
						}
						UpdateTracerIcon(EBAR_STATUS_FIELDS.SCRIPT_STATUS, m_bars[index].m_tracer_status_1, layout_changed);
						break;
					case ELAYOUT.LAYOUT_REMOVE:
						m_statusbar.Panels.Clear();
						break;
					default:
						// An unhandled layout is reported with HIGH priority and the bar is left
						// as it was.
						Framework.ExceptionHandler(new Exception(String.Format("StatusBarControl.Update: Was given unknown layout {0}", m_bars[index].m_layout)), String.Format("StatusBarControl.Update: Was given unknown type {0}", m_bars[index].m_layout), "StatusBarControl", "UpdateBar(...)", Framework.EExceptionPriority.HIGH);
						break;
					}
					// Recorded for the equal_layout test on the next call.
					m_previous_layout		= m_bars[index].m_layout;
				}
			}
		}

		private void UpdateFilterIcon(BarStatus.ModuleStatus module_status, bool filter_status)
		{
			// Restores the single menu item if it is missing, because the lines below index
			// MenuItems[0] directly.
			if( m_contextmenu_filter.MenuItems.Count < 1)
			{
				m_contextmenu_filter.MenuItems.Add(FILTER_OFF);
			}

			if (filter_status == true)
			{
				// The icon, tooltip and menu text are reassigned only when the icon actually
				// differs, so repeated ticks cost nothing. The menu text offers the opposite
				// state.
				if (module_status.panel.Icon != m_icon_filter_on)
				{
					module_status.panel.Icon                = m_icon_filter_on;
					module_status.panel.ToolTipText         = FILTER_ON;
					m_contextmenu_filter.MenuItems[0].Text  = FILTER_OFF;
				}
			}
			else
			{
				if (module_status.panel.Icon != m_icon_filter_off)
				{
					module_status.panel.Icon                = m_icon_filter_off;
					module_status.panel.ToolTipText         = FILTER_OFF;
					m_contextmenu_filter.MenuItems[0].Text  = FILTER_ON;
				}
			}
		}

		private void UpdateTracerIcon(EBAR_STATUS_FIELDS type, BarStatus.ModuleStatus status, bool force_update)
		{
			int index;
			bool update_needed = false;

			switch ( status.status )
			{
			// Fixed states map to icons 2, 1 and 0 and request a redraw only when the index
			// changes.
			case EMODULE_STATUS.MODULE_NOT_AVAILABLE:
				if ( status.IconIndex != indexNotAvailable )
				{
					status.IconIndex = indexNotAvailable;
					update_needed = true;
				}
				break;

			case EMODULE_STATUS.MODULE_DISABLED:
				if ( status.IconIndex != indexDisabled )
				{
					status.IconIndex = indexDisabled;
					update_needed = true;
				}
				break;

			case EMODULE_STATUS.MODULE_ERROR:
				if ( status.IconIndex != indexError )
				{
					status.IconIndex = indexError;
					update_needed = true;
				}
				break;

			case EMODULE_STATUS.MODULE_IDLE:
			case EMODULE_STATUS.MODULE_ACTIVE:
				switch ( type )
				{
				case EBAR_STATUS_FIELDS.ADC_TRACER_STATUS:
					// The ADC icon animates only while the active window's tracer status is
					// TRACER_ADC_ACTIVE; otherwise its index stays where it is.
					if( ( index = SeekWindowIndex(m_active_window) ) >= 0 )
					{	
						if ( m_bars[index].m_tracer_status == StatusBarControl.EMODULE_TRACER_STATUS.TRACER_ADC_ACTIVE )
						{
							LoopIcon(status, indexAdcTracerActiveStart, indexAdcTracerActiveEnd, indexAdcTracerIdleStart, indexAdcTracerIdleEnd);
						}
					}
					break;
				case EBAR_STATUS_FIELDS.MASTER_STATUS:
				case EBAR_STATUS_FIELDS.NEGATIVE_TESTER_STATUS:
				case EBAR_STATUS_FIELDS.SCRIPT_STATUS:
				case EBAR_STATUS_FIELDS.TRACER_STATUS:
					LoopIcon(status, indexTracerActiveStart, indexTracerActiveEnd, indexTracerIdleStart, indexTracerIdleEnd);
					break;
				default:
					Framework.ExceptionHandler(new Exception(String.Format("StatusBarControl.UpdateTracerIcon: Was given unknown type {0}", type)), String.Format("StatusBarControl.SetDefaultIcon: Was given unknown type {0}", type), "StatusBarControl", "UpdateIcon(...)", Framework.EExceptionPriority.HIGH);
					break;
				}
				// Idle and active states request a redraw on every tick so that each new animation
				// frame is shown.
				update_needed = true;
				break;

			case EMODULE_STATUS.MODULE_DONE:
				// The done icon is assigned directly on every call, without going through
				// IconIndex.
				status.panel.Icon = (Icon)m_icon_list[indexDone];				
				break;

			default:
				Framework.ExceptionHandler(new Exception(String.Format("StatusBarControl.SetDefaultIcon: Was given unknown status {0}", status)), String.Format("StatusBarControl.SetDefaultIcon: Was given unknown status {0}", status), "StatusBarControl", "UpdateIcon(...)", Framework.EExceptionPriority.HIGH);
				break;
			}

			if ( update_needed || force_update )
			{
				// Draws the frame selected above when something changed or when UpdateBar forces a
				// redraw after rebuilding the panels.
				status.panel.Icon = (Icon)m_icon_list[status.IconIndex];
			}
		}

		private void UpdateTracerState(	  int						index,
										  EMODULE_TRACER_STATUS		status)
		{
			m_bars[index].m_tracer_status	= status;
		}

		/// <summary>
		/// Writes one BarStatus field, chosen by type. The value is cast to that field's type, so a
		/// mismatched value throws. Master, negative-tester, script and tracer all share
		/// m_tracer_status_1, and MODULE_ACTIVE latches HasActivity, which is cleared only when
		/// LoopIcon finishes a range.
		/// </summary>
		private void UpdateBarStatus(	  int						index,
										  EBAR_STATUS_FIELDS		type,
										  object					value)
		{
			switch (type)
			{
			case EBAR_STATUS_FIELDS.ADC_TRACER_STATUS:
				m_bars[index].m_tracer_status_2.status = (EMODULE_STATUS)value;
				if( (EMODULE_STATUS)value == EMODULE_STATUS.MODULE_ACTIVE )
				{
					m_bars[index].m_tracer_status_2.HasActivity						= true;
				}
				break;
			case EBAR_STATUS_FIELDS.DEVICE_INFO:
				m_bars[index].m_device_info		= (string)value;
				break;
			case EBAR_STATUS_FIELDS.FILTER_STATUS:
				m_bars[index].FilterEnabled		= (bool)value;
				break;
			case EBAR_STATUS_FIELDS.LAYOUT:
				m_bars[index].m_layout			= (ELAYOUT)value;
				break;
			case EBAR_STATUS_FIELDS.MASTER_STATUS:
				m_bars[index].m_tracer_status_1.status = (EMODULE_STATUS)value;
				if( (EMODULE_STATUS)value == EMODULE_STATUS.MODULE_ACTIVE )
				{
					m_bars[index].m_tracer_status_1.HasActivity						= true;
				}
				break;
			case EBAR_STATUS_FIELDS.MISC_INFO:
				m_bars[index].m_misc_info		= (string)value;
				break;
			case EBAR_STATUS_FIELDS.NEGATIVE_TESTER_STATUS:
				m_bars[index].m_tracer_status_1.status = (EMODULE_STATUS)value;
				if( (EMODULE_STATUS)value == EMODULE_STATUS.MODULE_ACTIVE )
				{
					m_bars[index].m_tracer_status_1.HasActivity						= true;
				}
				break;
			case EBAR_STATUS_FIELDS.BUSTYPE_INFO:
				m_bars[index].BusType				= (string)value;
				break;
			case EBAR_STATUS_FIELDS.SCRIPT_STATUS:
				m_bars[index].m_tracer_status_1.status = (EMODULE_STATUS)value;
				if( (EMODULE_STATUS)value == EMODULE_STATUS.MODULE_ACTIVE )
				{
					m_bars[index].m_tracer_status_1.HasActivity						= true;
				}
				break;
			case EBAR_STATUS_FIELDS.TRACER_STATUS:
				m_bars[index].m_tracer_status_1.status = (EMODULE_STATUS)value;
				if( (EMODULE_STATUS)value == EMODULE_STATUS.MODULE_ACTIVE )
				{
					m_bars[index].m_tracer_status_1.HasActivity						= true;
				}
				break;
			default:
				Framework.ExceptionHandler(new Exception(String.Format("StatusBarControl.UpdateBarStatus: Was given unknown type {0}", type)), String.Format("StatusBarControl.UpdateBarStatus: Was given unknown type {0}", type), "StatusBarControl", "UpdateBarStatus(...)", Framework.EExceptionPriority.HIGH);
				break;
			}
		}
		#endregion

		# region Event handling button
		private void DrawItemEvent(object sender, StatusBarDrawItemEventArgs e)
		{
			try
			{
				// Text is drawn 2 px below the panel top. Only the Vcc and misc panels are
				// owner-drawn, so other panels never reach the branches below.
				Rectangle r = e.Bounds;
				r.Y				+= 2;
				Brush b			= Brushes.Black;
				Font f			= m_statusbar.Font;
				if ( e.Panel.Equals(m_panel_i2c_vcc))
				{
					// Any millivolt value or "~0V", which is anything under 1000 mV, is drawn in
					// red.
					if ( m_panel_i2c_vcc.Text.IndexOf(I2C_VCC_UNIT_MV) != -1 || 
						 m_panel_i2c_vcc.Text.IndexOf("~0V") != -1)
					{
						b			= Brushes.Red;
					}
					e.Graphics.DrawString(m_panel_i2c_vcc.Text, f, b, r);
				}
				else if ( e.Panel.Equals(m_panel_misc_desc))
				{
					int pos;
					string text1 = "";
					string text2 = "";
					// " [S" marks the start of a bus-line warning. The text before it is drawn in
					// black, and the warning is drawn in red directly after the measured width of
					// that text; when the warning is the whole text, all of it is red.
					if ( ( pos = m_panel_misc_desc.Text.IndexOf(" [S") ) != -1 )
					{
						if ( pos > 0 )
						{
							text1			= m_panel_misc_desc.Text.Substring(0, pos);
							e.Graphics.DrawString(text1, f, b, r);
							r.X				= r.X + (int)m_statusbar.CreateGraphics().MeasureString( text1, m_statusbar.Font).Width;
							text2			= m_panel_misc_desc.Text.Replace(text1, string.Empty);
						}
						else
						{
							text2			= m_panel_misc_desc.Text;
						}
						b					= Brushes.Red;
						e.Graphics.DrawString(text2, f, b, r);
					}
					else
					{
						e.Graphics.DrawString(m_panel_misc_desc.Text, f, b, r);
					}
				}
			}
			catch(Exception)
			{
				// Do nothing.
			}
		}

		/// <summary>
		/// Updates the statusbar
		/// </summary>
		private void m_icon_timer_Tick(object sender, System.EventArgs e)
		{
			// Stopping and restarting means the next tick comes 200 ms after UpdateBar finishes,
			// not on a fixed grid.
			m_icon_timer.Stop();
			UpdateBar();
			m_icon_timer.Start();
		}

		/// <summary>
		/// Stops the timers and removes the event handlers
		/// </summary>
		private void m_framework_form_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			m_icon_timer.Stop();
			// A newly created delegate still detaches the original handler, because delegate
			// equality compares target and method.
			m_icon_timer.Tick			-= new EventHandler(m_icon_timer_Tick);
			m_panel_timer.Stop();
			m_panel_timer.Tick			-= new EventHandler(m_panel_timer_Tick);
			m_framework.Closing			-= new System.ComponentModel.CancelEventHandler(m_framework_form_Closing);
		}

		/// <summary>
		/// Update the process information
		/// </summary>
		private void m_panel_timer_Tick(object sender, System.EventArgs e)
		{
			try
			{
				int index;
				// Polls for the active window. DisplayMemoryValue throttles itself, Vcc is read
				// for the layouts that show it, and the misc text is recomputed for the log-file,
				// master, tracer and negative-tester layouts. Exceptions are reported with LOW
				// priority.
				if ( ( index = SeekWindowIndex( m_active_window ) ) >= 0 )
				{
					DisplayMemoryValue(index);
					switch ( m_bars[index].m_layout )
					{
					case ELAYOUT.LAYOUT_LOGFILE:
						DisplayMiscInfo(index);
						break;
					case ELAYOUT.LAYOUT_MASTER:
						DisplayI2cVcc(index);
						DisplayMiscInfo(index);
						break;
					case ELAYOUT.LAYOUT_TRACER:
					case ELAYOUT.LAYOUT_NEGATIVE_TESTER:
						DisplayI2cVcc(index);
						DisplayMiscInfo(index);
						break;
					default:
						break;
					}
				}
			}
			catch ( Exception except)
			{
				Framework.ExceptionHandler(except, "Update Statusbar", "StatusBarControl", "m_panel_timer_Tick", Framework.EExceptionPriority.LOW);
			}
		}

		/// <summary>
		/// Opens the vendor homepage
		/// </summary>
		private void m_brabevex_label_link_Clicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			((LinkLabel)sender).LinkVisited	= true;
			// Opens the vendor page through the shell; any failure to start it is ignored.
			try
			{
				ProcessStartInfo info	= new ProcessStartInfo("http://www.vendor.example/?I2C Studio");
				Process.Start(info);
			}
			catch
			{}
		}

		/// <summary>
		/// Adapts the link panel size to the link label
		/// </summary>
		private void m_brabevex_link_Resize(object sender, System.EventArgs e)
		{
			// Keeps the host panel the same size as the link label, so its left dock matches the
			// label.
			m_panel_brabevex_link.Size = ((LinkLabel)sender).Size;
		}

		/// <summary>
		/// Shows the filter context menu
		/// </summary>
		private void m_statusbar_panel_Click(object sender, StatusBarPanelClickEventArgs e)
		{
			// Only a right-click on the filter panel opens the menu, placed at the panel's x
			// offset and one bar height above the bar.
			if ( e.Button == MouseButtons.Right )
			{
				if ( m_panel_filter.Name == e.StatusBarPanel.Name )
				{
					Point menu_p			= new Point(StatusPanelPos(m_panel_filter.Name), -m_statusbar.Height);
					m_contextmenu_filter.Show((Control)m_statusbar, menu_p);
				}
			}
		}

		/// <summary>
		/// Toggles the I2C address filter
		/// </summary>
		private void m_contextmenu_filter_Click(object sender, EventArgs e)
		{
			// The new state is derived from the icon on the panel, not from the stored flag. Icon,
			// tooltip, menu text and the active window's FilterEnabled are switched together, and
			// then subscribers are notified with the new value.
			if (m_panel_filter.Icon == m_icon_filter_off)
			{
				m_contextmenu_filter.MenuItems[0].Text		= FILTER_OFF;
				m_panel_filter.Icon							= m_icon_filter_on;
				m_panel_filter.ToolTipText                  = FILTER_ON;
				m_bars[SeekWindowIndex( m_active_window )].FilterEnabled = true;
			}
			else
			{
				m_contextmenu_filter.MenuItems[0].Text		= FILTER_ON;
				m_panel_filter.Icon							= m_icon_filter_off;
				m_panel_filter.ToolTipText                  = FILTER_OFF;
				m_bars[SeekWindowIndex( m_active_window )].FilterEnabled = false;
			}
			SignalI2cAddressFilterStatus(m_bars[SeekWindowIndex( m_active_window )].FilterEnabled);
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The timers are disposed whether or not disposing is true. The count is expected to
			// be exactly 1 here, the last holder; any other value is reported with HIGH priority
			// before the decrement.
			if ( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			m_icon_timer.Dispose();
			m_panel_timer.Dispose();
			base.Dispose(disposing);
			lock (m_lock_instance)
			{
				if ( m_instance_count != 1)
				{
					Framework.ExceptionHandler(new Exception("Not all StatusBars are destroyed correct."), null, "StatusBarControl", "Dispose(...)", Framework.EExceptionPriority.HIGH);
				}
				--m_instance_count;
			}
		}

		/// <summary>
		/// Creates the two image lists from the form resources: 28 tracer images, whose order
		/// defines the index constants, and 2 filter images, off then on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StatusBarControl));
			this.m_image_list_tracer = new System.Windows.Forms.ImageList(this.components);
			this.m_image_list_filter = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// m_image_list_tracer
			// 
			this.m_image_list_tracer.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject("m_image_list_tracer.ImageStream") ) );
			this.m_image_list_tracer.TransparentColor = System.Drawing.Color.Magenta;
			this.m_image_list_tracer.Images.SetKeyName(0, "");
			this.m_image_list_tracer.Images.SetKeyName(1, "");
			this.m_image_list_tracer.Images.SetKeyName(2, "");
			this.m_image_list_tracer.Images.SetKeyName(3, "");
			this.m_image_list_tracer.Images.SetKeyName(4, "");
			this.m_image_list_tracer.Images.SetKeyName(5, "");
			this.m_image_list_tracer.Images.SetKeyName(6, "");
			this.m_image_list_tracer.Images.SetKeyName(7, "");
			this.m_image_list_tracer.Images.SetKeyName(8, "");
			this.m_image_list_tracer.Images.SetKeyName(9, "");
			this.m_image_list_tracer.Images.SetKeyName(10, "");
			this.m_image_list_tracer.Images.SetKeyName(11, "");
			this.m_image_list_tracer.Images.SetKeyName(12, "");
			this.m_image_list_tracer.Images.SetKeyName(13, "");
			this.m_image_list_tracer.Images.SetKeyName(14, "");
			this.m_image_list_tracer.Images.SetKeyName(15, "");
			this.m_image_list_tracer.Images.SetKeyName(16, "");
			this.m_image_list_tracer.Images.SetKeyName(17, "");
			this.m_image_list_tracer.Images.SetKeyName(18, "");
			this.m_image_list_tracer.Images.SetKeyName(19, "");
			this.m_image_list_tracer.Images.SetKeyName(20, "");
			this.m_image_list_tracer.Images.SetKeyName(21, "");
			this.m_image_list_tracer.Images.SetKeyName(22, "");
			this.m_image_list_tracer.Images.SetKeyName(23, "");
			this.m_image_list_tracer.Images.SetKeyName(24, "");
			this.m_image_list_tracer.Images.SetKeyName(25, "");
			this.m_image_list_tracer.Images.SetKeyName(26, "");
			this.m_image_list_tracer.Images.SetKeyName(27, "");
			// 
			// m_image_list_filter
			// 
			this.m_image_list_filter.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject("m_image_list_filter.ImageStream") ) );
			this.m_image_list_filter.TransparentColor = System.Drawing.Color.Transparent;
			this.m_image_list_filter.Images.SetKeyName(0, "Filter_off.bmp");
			this.m_image_list_filter.Images.SetKeyName(1, "Filter_on.bmp");
			// 
			// StatusBarControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Name = "StatusBarControl";
			this.Text = "StatusBarControl";
			this.ResumeLayout(false);

		}
		#endregion

		#region embedded classes

		/// <summary>
		/// Used for detailed information of each tracer
		/// </summary>
		private class BarStatus
		{
			//fields {
			private bool						m_filter_enabled;

			/// <summary>
			/// Last memory figure in whole megabytes; 0 means nothing shown yet, which
			/// DisplayMemoryValue's comparison relies on.
			/// </summary>
			private int							m_memory_info;
			/// <summary>
			/// Number of tracer messages recorded by DisplayMiscInfo on its last update.
			/// </summary>
			private int							m_tm_list_count;
			/// <summary>
			/// Key used by SeekWindowIndex; NoWindow until SetLayout assigns the caller's window
			/// number.
			/// </summary>
			private int							m_window_number;

			private string						m_bus_type;
			public string						m_device_info;
			/// <summary>
			/// Last Vcc reading in millivolts, or I2C_VCC_INVALID when none is known.
			/// </summary>
			private ushort                      m_i2c_vcc_info;
			public string						m_memory_infotext;
			public string						m_misc_info;
			/// <summary>
			/// Bus-line warning suffix from GetSclSdaStatus, appended to the misc text wherever it
			/// is displayed.
			/// </summary>
			public string						m_scl_sda_statustext;

			public ELAYOUT						m_layout;
			/// <summary>
			/// Read only by the ADC icon animation.
			/// </summary>
			public EMODULE_TRACER_STATUS		m_tracer_status;

			public FunctionWindow				m_function_window; // store a reference to the corresponding function window

			/// <summary>
			/// State of the three icon slots: filter, the first icon panel (tracer, master,
			/// negative tester, script) and the second icon panel (ADC tracer).
			/// </summary>
			public ModuleStatus					m_filter_status;
			public ModuleStatus					m_tracer_status_1;
			public ModuleStatus					m_tracer_status_2;

			public I2cBusStates					m_scl_sda_status;

			/// <summary>
			/// Copied from the board hardware info in SetLayout.
			/// </summary>
			public BoardType					m_board_type;
			// } fields

			//properties {
			public string BusType
			{
				get { return m_bus_type; }
				set	{ m_bus_type		= value; }
			}
			public bool FilterEnabled
			{
				get { return m_filter_enabled; }
				set	{ m_filter_enabled	= value; }
			}
			public ushort I2cVccInfo
			{
				get { return m_i2c_vcc_info; }
				set	{ m_i2c_vcc_info	= value; }
			}
			public int MemoryInfo
			{
				get { return m_memory_info; }
				set	{ m_memory_info		= value; }
			}
			public int TracerMessageListCount
			{
				get { return m_tm_list_count; }
				set	{ m_tm_list_count	= value; }
			}
			public int WindowNumber
			{
				get { return m_window_number; }
				set	{ m_window_number	= value; }
			}
			//} properties

			//methods{
			public BarStatus()
			{
				m_filter_status					= new ModuleStatus();
				m_tracer_status_1				= new ModuleStatus();
				m_tracer_status_2				= new ModuleStatus();
				m_tracer_status					= EMODULE_TRACER_STATUS.TRACER_ADC_STOPPED;
				m_layout						= ELAYOUT.LAYOUT_FRAMEWORK;
				// Non-empty by default, so the tracer and master layouts add the device panel
				// unless SetDeviceInfo stores "".
				m_device_info					= "deviceInfo:";
				m_filter_enabled				= false;
				m_misc_info						= "";
				m_memory_infotext				= "";
				m_memory_info					= 0;
				// Vcc starts unknown and is shown as "N/A" until DisplayI2cVcc reads a value.
				m_i2c_vcc_info					= I2C_VCC_INVALID;
				m_window_number					= NoWindow;
				m_function_window				= null;
				m_board_type					= BoardType.none;
				m_scl_sda_status				= I2cBusStates.Ok;					
				m_scl_sda_statustext			= string.Empty;
			}

			/// <summary>
			/// Used for detailed information of each panel status
			/// </summary>
			public class ModuleStatus
			{
				/// <summary>
				/// ShowActivity is the range currently playing, HasActivity is the latch set by
				/// MODULE_ACTIVE, and IconIndex points into m_icon_list.
				/// </summary>
				public bool							ShowActivity;
				public bool							HasActivity;
				public int							IconIndex;

				public EMODULE_STATUS				status;
                public StatusBarPanel               panel;
				public ModuleStatus()
				{
					// Starts as not available with index 0, so the first UpdateTracerIcon moves it
					// to icon 2 and requests a redraw.
					status			= EMODULE_STATUS.MODULE_NOT_AVAILABLE;
					ShowActivity	= false;
					HasActivity		= false;
					IconIndex		= 0;
					panel			= null;
				}
			}
			//}methods
		}
		#endregion

		#region Events
		/// <summary>
		/// Registered filter events.
		/// </summary>
		public event FilterStatusEvent OnI2cAddressFilterChanged
		{
			// Adding and removing lock the instance, the same lock that ProcessAvailable uses.
			add
			{
				lock (this)
				{
					OnI2cAddressFilterStatus += value;
				}
			}
			remove
			{
				lock (this)
				{
					OnI2cAddressFilterStatus -= value;
				}
			}
		}

        // Miscellaneous info delegate
        private delegate void MiscInfoDelegate( int window_number, string misc_info);

		// Event handler for I2C address filter status changed event
		public delegate void FilterStatusEvent(bool filter_status);

		// Miscellaneous info text delegate
		private delegate void CallClearMisc(string misc_info_text);
		#endregion

		#region public enum
			/// <summary>
			/// Defines the number of tracer icons and the type of layout that is requested
			/// </summary>
			public enum ELAYOUT
			{
				/// <summary>
				/// The layout shows one frameworks logo and the brabevex link
				/// </summary>
				LAYOUT_FRAMEWORK,
				/// <summary>
				/// The layout shows one frameworks logo and the brabevex link
				/// </summary>
				LAYOUT_STARTPAGE,
				/// <summary>
				/// The layout shows six different tracer activity icons
				/// </summary>
				LAYOUT_TRACER,
				/// <summary>
				/// The layout shows one different master active icon
				/// </summary>
				LAYOUT_MASTER,
				/// <summary>
				/// The layout shows one negative tester icon
				/// </summary>
				LAYOUT_NEGATIVE_TESTER,
				/// <summary>
				/// The layout shows one script status icon
				/// </summary>
                LAYOUT_SCRIPT,
                /// <summary>
                /// Remove the statusbar from the control
                /// </summary>
                LAYOUT_REMOVE,
                /// <summary>
                /// The layout shows one log file text
                /// </summary>
                LAYOUT_LOGFILE
            }

			/// <summary>
			/// Defines tracer icon
			/// </summary>
			public enum EMODULE_STATUS
			{
				/// <summary>
				/// All tracer disabled
				/// </summary>
				MODULE_NOT_AVAILABLE,
				/// <summary>
				/// Must be set manually
				/// </summary>
				MODULE_DISABLED,
				/// <summary>
				/// Error var is set by api
				/// </summary>
				MODULE_ERROR,
				/// <summary>
				/// Var can be set by api or manually
				/// </summary>
				MODULE_IDLE,
				/// <summary>
				/// Var must be set manually
				/// </summary>
				MODULE_ACTIVE,
				/// <summary>
				/// Var must be set manually
				/// </summary>
				MODULE_DONE,
			}
			
			/// <summary>
			/// Defines tracer active status
			/// </summary>
			public enum EMODULE_TRACER_STATUS
			{
				/// <summary>
				/// Adc tracer is active
				/// </summary>
				TRACER_ADC_ACTIVE,
				/// <summary>
				/// Adc tracer is stopped
				/// </summary>
				TRACER_ADC_STOPPED,
			}

			/// <summary>
			/// Defines bar status fields
			/// </summary>
			enum EBAR_STATUS_FIELDS
			{
				/// <summary>
				/// Selects which BarStatus field UpdateBarStatus writes and which icon animation
				/// UpdateTracerIcon applies.
				/// </summary>
				ADC_TRACER_STATUS,
				BUSTYPE_INFO,
				DEVICE_INFO,
				FILTER_STATUS,
				LAYOUT,
				MASTER_STATUS,
				MISC_INFO,
				NEGATIVE_TESTER_STATUS,
				SCRIPT_STATUS,
				TRACER_STATUS,
			}

			#endregion

		#region properties

		/// <summary>
		/// Read and cleared only by UpdateBar on the UI thread; the Set methods raise it so texts
		/// are rewritten without a window switch.
		/// </summary>
		public bool ForceUpdate
		{
			get { return m_force_update; }
			set { m_force_update = value; }
		}

		/// <summary>
		/// Chooses the window that the timers draw and poll. A number with no entry, or NoWindow,
		/// leaves the bar as it was last drawn.
		/// </summary>
		public int ActiveWindow
		{
			get { int window; lock(m_lock_statusbar) { window = m_active_window; } return window; }
			set { lock(m_lock_statusbar) { m_active_window = value; } }
		}
		#endregion
	}
}
