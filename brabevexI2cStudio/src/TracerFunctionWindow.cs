/*
 * Runs one tracer document window. It owns the shared lists that a background worker thread fills
 * with raw tracer messages, input testpin messages and ADC blocks, and it hands those same list
 * instances to five output views, so every view reads the live data rather than a copy. Events
 * from the worker thread and from three BackgroundWorker jobs (save, load, export) lead back into
 * ConfigureMenu, ConfigureStatusBar and ConfigureWorkspace. Each of these builds a fresh status
 * object and notifies the host only when that object differs from the last one. Setting
 * HardwareInfo creates the worker thread for a live board. CreateFromTraceData instead opens a
 * read-only window that loads an i2cl file and sets up the views once loading is done. Settings
 * are captured in a ConfigurationStorage snapshot and compared with the copy last written or read,
 * which decides whether a write is needed; the snapshot is stored as SOAP inside a ZIP entry.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using System.Threading;

using ICSharpCode.SharpZipLib.Zip;

using WeifenLuo.WinFormsUI.Docking;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// The host talks to this window through the overridden FunctionWindow properties and the
    /// On...UpdateNecessary calls. Changing menu, status bar or workspace state without those calls
    /// leaves the host showing stale state.
    /// </summary>
    public class TracerFunctionWindow : FunctionWindow
    {
        /// <summary>
        /// Holds the filename, document type and working state that are reported to the host.
        /// ConfigureWorkspace compares its DocWorkingState with a newly computed value, so
        /// unchanged states raise no notification.
        /// </summary>
        WorkspaceStatus m_workspace_status;

        /// <summary>
        /// Stays null until the HardwareInfo setter runs (live window) or a trace-file load
        /// completes (view-only window). ConfigureMenu treats null as "publish only the top-level
        /// menus".
        /// </summary>
        HardwareInfo m_hwinfo;

        /// <summary>
        /// Filled with search directories in the constructor. InitDorlenexMap, trace-file loads and
        /// configuration reads then rewrite it. It is shared by reference with the views, the
        /// dialogs and the value list.
        /// </summary>
        DorlenexMap m_dorlenex_map;

        // tracer configuration
        TracerValues m_tracer_values;

        // adc configuration
        AdcValues m_adc_values;

        // tracer data
        TracerMessageList m_tracer_msg_list;
        /// <summary>
        /// Wraps m_tracer_msg_list and reads from it. It is also the input for
        /// m_dorlenex_trace_value_list.
        /// </summary>
        ParsedTracerMessageList m_parsed_tracer_msg_list;
        /// <summary>
        /// Built together with m_dorlenex_trace_formatter in InitTracerOutputControls, so both stay
        /// null until OnLoad (live window) or load completion (view-only window). Dispose releases
        /// them before the lists they were built from.
        /// </summary>
        DorlenexTraceValueList m_dorlenex_trace_value_list;
        DorlenexTraceFormatter m_dorlenex_trace_formatter;

        // adc data
        AdcDataList m_adc_list;

        // trigger data
        InputTestpinsMessageList m_input_testpins_list;

        /// <summary>
        /// Replaced each time HardwareInfo is set and disposed on close and in Dispose. When it is
        /// null, ConfigureWorkspace reports IDLE.
        /// </summary>
        TracerWorkerThread m_worker_thread;
        /// <summary>
        /// The last snapshot delivered by StatusChanged, and null until the first event. The menu
        /// code treats null like a busy state: it shows the start, stop and options entries but
        /// does not enable them.
        /// </summary>
        TracerWorkerThread.Status m_worker_thread_status;
        /// <summary>
        /// Its Busy flag is switched together with m_status_bar_update_timer. Each
        /// ConfigureStatusBar call takes its next frame for the status-bar image.
        /// </summary>
        readonly BusyAnimationImage m_busy_animation_image;
        /// <summary>
        /// Order matters: tabs are added in this order, and FindControl is routed to the find
        /// window instead of getting a tab.
        /// </summary>
        readonly List<TracerOutputControl> m_output_controls;

        /// <summary>
        /// Target file for plain Save. It stays null until a Save As dialog is confirmed, and
        /// ConfigureMenuFile leaves TRACE_DATA_SAVE only visible while it is empty.
        /// </summary>
        string m_trace_data_save_path;
        /// <summary>
        /// Extra per-view configuration that travels inside the trace file, keyed by control name.
        /// SaveTraceData fills it with the FindControl's settings and a load reads it back. Both
        /// paths reset it to null once it has been used.
        /// </summary>
        Dictionary<string, ConfigurationStorage> m_trace_data_save_add_config;

        /// <summary>
        /// Progress text such as "Saving: 42%". ConfigureStatusBar shows it only while a save, load
        /// or export worker is busy, and in that case it replaces the message counts.
        /// </summary>
        string m_misc_info;

        /// <summary>
        /// Set only by CreateFromTraceData. It makes OnLoad skip view setup, keeps the
        /// configuration from ever counting as changed, and forces most menu entries to
        /// visible-but-disabled.
        /// </summary>
        bool m_view_only;

        /// <summary>
        /// Reused between print jobs so the printer choice carries over. m_print_config likewise
        /// keeps the dialog settings and is saved under the "printer" key.
        /// </summary>
        PrintDocument m_print_document;
        ConfigurationStorage m_print_config;
        /// <summary>
        /// Set only while a Print() call runs; the four PrintTraceData... forwarders send every
        /// print event to it.
        /// </summary>
        TracerOutputControl m_control_to_be_printed;

        /// <summary>
        /// m_config is the latest snapshot from CreateConfigurationStorage. m_old_config is a clone
        /// of what was last written or read, and m_config_changed records whether the two differ.
        /// </summary>
        ConfigurationStorage m_config;
        ConfigurationStorage m_old_config;
        bool m_config_changed;

        /// <summary>
        /// Set by every data-changed handler and cleared only by a save that finishes without error
        /// or cancellation. SaveTraceDataWhenClosing checks it before asking the user.
        /// </summary>
        bool m_unsaved_trace_data;

        /// <summary>
        /// Dockable window that hosts the FindControl view. AdditionalDockContent exposes it, and
        /// it is closed and set to null in OnClosed.
        /// </summary>
        FindWindow m_find_window;

        // used to close a modeless dialog when FunctionWindow gets closed
        Form m_shown_dialog;

        /// <summary>The captured tracer messages (filled by the worker thread; lock it to read).</summary>
        public TracerMessageList TracerMessages { get { return m_tracer_msg_list; } }

        /// <summary>The captured ADC blocks (lock it to read).</summary>
        public AdcDataList AdcData { get { return m_adc_list; } }

        /// <summary>The views of the window: time, message, live, statistic view and find.</summary>
        public IList<TracerOutputControl> OutputControls { get { return m_output_controls.AsReadOnly(); } }

        /// <summary>True when the window shows a trace file read-only (no board).</summary>
        public bool ViewOnly { get { return m_view_only; } }

        /// <summary>
        /// Sets up the lists and views but not the worker thread, which needs hardware. A live
        /// window gets its thread when HardwareInfo is set, and a view-only window never gets one.
        /// </summary>
        public TracerFunctionWindow()
        {
            m_dorlenex_map = new DorlenexMap();
            // The folder one level above the executable's folder is added before the user document
            // folder. Both a "dorlenex" subfolder and, below, a "plugins" subfolder are searched
            // in that order.
            m_dorlenex_map.DorlenexDirectories.Add(Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "dorlenex"));
            m_dorlenex_map.DorlenexDirectories.Add(Path.Combine(I2cStudioFiles.DocumentFolder, "dorlenex"));
            m_dorlenex_map.PlugInDirectories.Add(Path.Combine(Directory.GetParent(Application.StartupPath).FullName, "plugins"));
            m_dorlenex_map.PlugInDirectories.Add(Path.Combine(I2cStudioFiles.DocumentFolder, "plugins"));

            m_tracer_values = new TracerValues();
            // ADC settings exist only for hardware that reports an ADC. The HardwareInfo setter
            // creates or discards them.
            m_adc_values = null;

            //
            // m_tracer_msg_list gets filled by the BoardReceivingThread (via
            // the worker thread) directly with the raw tracer messages from
            // the hardware, all messages are appended
            //
            m_tracer_msg_list = new TracerMessageList();
            //
            // m_parsed_tracer_msg_list only filters out the combined messages without
            // timestamp based on the data source merge queue, normal messages
            // will only be dereferenced from m_tracer_msg_list
            // -> no overwriting or deleting is necessary here
            //
            m_parsed_tracer_msg_list = new ParsedTracerMessageList(m_tracer_msg_list, 100 /* lock_timeout_ms */);

            // Locked with lock or Monitor by this class just like m_tracer_msg_list.
            // m_input_testpins_list below is handled the same way.
            m_adc_list = new AdcDataList();

            m_input_testpins_list = new InputTestpinsMessageList();

            m_busy_animation_image = new BusyAnimationImage();
            // Sets 50 ms (days, hours, minutes, seconds all 0) as the image's update interval. The
            // status-bar timer that requests frames ticks every 150 ms.
            m_busy_animation_image.TimeSpanUntilNextUpdate = new TimeSpan(0, 0, 0, 0, 50);

            // With no baseline yet, the configuration counts as changed until the first write.
            // UpdateWriteConfigurationNecessary treats a null m_old_config the same way.
            m_old_config = null;
            m_config_changed = true;

            m_unsaved_trace_data = false;

            m_shown_dialog = null;

            // Must run before ConfigureMenu and ConfigureStatusBar, because both read IsBusy on
            // the BackgroundWorkers that it creates. With m_hwinfo still null, ConfigureMenu
            // publishes only the top-level entries, and ConfigureStatusBar falls back to its
            // defaults for a missing worker status.
            InitializeComponent();
            ConfigureMenu();
            ConfigureStatusBar();

            // Created after the status calls above. Those calls do not read it, but
            // InitTracerOutputControl and CreateFromTraceData do.
            m_workspace_status = new WorkspaceStatus();

            m_find_window = new FindWindow();

            //
            // the TracerOutputControl that should be inserted into the tab_control with
            // name of tab = control name
            //
            m_output_controls = new List<TracerOutputControl>();
            // Each tab shows exactly one view. ExportTraceData and PrintTraceData rely on this
            // when they cast SelectedTab.Controls[0] back to a TracerOutputControl.
            m_output_controls.Add(new TimeViewerControl());
            m_output_controls.Add(new MessageViewerControl());
            m_output_controls.Add(new LiveViewerControl());
            m_output_controls.Add(new StatisticViewerControl());
            m_output_controls.Add(new FindControl());
        }

        /// <summary>
        /// Wires the views once the form loads. The first UpdateWriteConfigurationNecessary call
        /// has to come after InitTracerOutputControls, because the snapshot reads each view's
        /// Configuration.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A view-only window has no data yet at this point.
            // m_load_background_worker_RunWorkerCompleted initializes its views after the file is
            // read.
            if (m_view_only)
                return;

            InitTracerOutputControls();

            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        /// <summary>
        /// m_shown_dialog is set around each dialog opened in MenuItemClicked. Closing it here
        /// makes that ShowDialog call return before the window goes away.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);

            if (m_shown_dialog != null)
            {
                m_shown_dialog.Close();
                m_shown_dialog = null;
            }
        }

        /// <summary>
        /// Order matters. Pending IO is cancelled first, and the worker thread is disposed so no
        /// more data arrives. Only then is the user offered a save, which may pump messages until
        /// the save finishes. ConfigureWorkspace runs last and, with the thread gone, reports IDLE.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);

            // cancel data IO
            CancelTraceDataIo(this, EventArgs.Empty);

            if (m_worker_thread != null)
            {
                m_worker_thread.Dispose();
                m_worker_thread = null;
            }

            SaveTraceDataWhenClosing();

            if (m_find_window != null)
            {
                m_find_window.Close();
                m_find_window = null;
            }

            ConfigureWorkspace();
        }

        /// <summary>
        /// Enables available menu entries. This method is called from ConfigureMenu
        /// </summary>
        /// <param name="menu_status"></param>
        void ConfigureMenuFile(LocalMenuItemStatus menu_status, bool data_available)
        {
            bool data_save = false;
            if (m_view_only)
            {
                data_save = true;
            }
            else
            {
                if (data_available && (!m_save_background_worker.IsBusy) && (!m_export_background_worker.IsBusy))
                {
                    if ((m_worker_thread_status != null) && (!m_worker_thread_status.m_tracer_running) &&
                        (!m_worker_thread_status.m_adc_running))
                        data_save = true;
                }
                else
                    data_save = false;
            }

            if (data_save)
            {
                // Plain Save needs a path from an earlier Save As. Before that, only Save As,
                // Export and Print are enabled.
                if (string.IsNullOrEmpty(m_trace_data_save_path))
                    menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE].ItemState = MenuItemStatus.EnableState.VISIBLE;
                else
                    menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE].ItemState = MenuItemStatus.EnableState.ENABLED;
                menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE_AS].ItemState = MenuItemStatus.EnableState.ENABLED;
                menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_EXPORT].ItemState = MenuItemStatus.EnableState.ENABLED;
                menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.PRINT].ItemState = MenuItemStatus.EnableState.ENABLED;

                return;
            }

            menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE].ItemState = MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE_AS].ItemState = MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.TRACE_DATA_EXPORT].ItemState = MenuItemStatus.EnableState.VISIBLE;
            menu_status.m_file_menu_items[LocalMenuItemStatus.FileMenuItems.PRINT].ItemState = MenuItemStatus.EnableState.VISIBLE;
        }

        /// <summary>
        /// Enables available menu entries. This method is called from ConfigureMenu
        /// </summary>
        /// <param name="menu_status"></param>
        void ConfigureMenuTracer(LocalMenuItemStatus menu_status, bool data_available)
        {
            // Nothing can be started while file IO runs, in a view-only window, or before the
            // worker thread has reported its first status. All entries are then visible but
            // disabled.
            if ((m_save_background_worker.IsBusy) || (m_export_background_worker.IsBusy) || (m_view_only) ||
                (m_worker_thread_status == null))
            {
                menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.START].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.STOP].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.HARDWARE].ItemState = MenuItemStatus.EnableState.VISIBLE;
                // The one exception is DORLENEX_PLUGIN, which a view-only window keeps enabled so
                // its address map can still be edited without a board.
                if (!m_view_only)
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN].ItemState = MenuItemStatus.EnableState.VISIBLE;
                else
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN].ItemState = MenuItemStatus.EnableState.ENABLED;
                menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.TRACER_OPTIONS].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            else
            {
                // Tracer stopped: start, hardware, plug-in and options are enabled, and CLEAR is
                // enabled only when tracer or testpin data exists. While the tracer runs, only
                // STOP is enabled.
                if (!m_worker_thread_status.m_tracer_running)
                {
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.START].ItemState = MenuItemStatus.EnableState.ENABLED;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.STOP].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    if (data_available)
                        menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.ENABLED;
                    else
                        menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.HARDWARE].ItemState = MenuItemStatus.EnableState.ENABLED;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN].ItemState = MenuItemStatus.EnableState.ENABLED;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.TRACER_OPTIONS].ItemState = MenuItemStatus.EnableState.ENABLED;
                }
                else
                {
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.START].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.STOP].ItemState = MenuItemStatus.EnableState.ENABLED;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.HARDWARE].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_tracer_menu_items[LocalMenuItemStatus.TracerMenuItems.TRACER_OPTIONS].ItemState = MenuItemStatus.EnableState.VISIBLE;
                }
            }
        }

        /// <summary>
        /// Enables available menu entries. This method is called from ConfigureMenu
        /// </summary>
        /// <param name="menu_status"></param>
        void ConfigureMenuAdc(LocalMenuItemStatus menu_status, bool adc_available)
        {
            // Same gating as the tracer menu: file IO, view-only mode or a missing worker status
            // disables every ADC entry. m_hwinfo cannot be null here, because ConfigureMenu
            // returns before calling this when it is.
            if ((m_save_background_worker.IsBusy) || (m_export_background_worker.IsBusy) || (m_view_only) ||
                (m_worker_thread_status == null))
            {
                menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START_MANUAL].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.STOP].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.VISIBLE;
                menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS].ItemState = MenuItemStatus.EnableState.VISIBLE;
            }
            else
            {
                if (!m_worker_thread_status.m_adc_running)
                {
                    // START and ADC_OPTIONS depend on the board reporting an ADC. START_MANUAL
                    // depends separately on AdcTriggerImmediately, so a board can allow one start
                    // mode without the other.
                    if (m_hwinfo.Adc)
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START].ItemState = MenuItemStatus.EnableState.ENABLED;
                    else
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START].ItemState = MenuItemStatus.EnableState.VISIBLE;

                    if (m_hwinfo.AdcTriggerImmediately)
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START_MANUAL].ItemState = MenuItemStatus.EnableState.ENABLED;
                    else
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START_MANUAL].ItemState = MenuItemStatus.EnableState.VISIBLE;

                    menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.STOP].ItemState = MenuItemStatus.EnableState.VISIBLE;

                    if (adc_available)
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.ENABLED;
                    else
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.VISIBLE;

                    if (m_hwinfo.Adc)
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS].ItemState = MenuItemStatus.EnableState.ENABLED;
                    else
                        menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS].ItemState = MenuItemStatus.EnableState.VISIBLE;
                }
                else
                {
                    menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.START_MANUAL].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.STOP].ItemState = MenuItemStatus.EnableState.ENABLED;
                    menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.CLEAR].ItemState = MenuItemStatus.EnableState.VISIBLE;
                    menu_status.m_adc_menu_items[LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS].ItemState = MenuItemStatus.EnableState.VISIBLE;
                }
            }
        }

        /// <summary>
        /// Enables the menu entries that are available.
        /// </summary>
        void ConfigureMenu()
        {
            // Builds a complete menu state from scratch on each call. Equals against MenuStatus
            // then decides whether the host hears about it, so calling this often is harmless.
            var menu_status = new LocalMenuItemStatus();
            menu_status.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.TRACER].ItemState = MenuItemStatus.EnableState.ENABLED;
            menu_status.m_top_menu_items[LocalMenuItemStatus.TopMenuItems.ADC].ItemState = MenuItemStatus.EnableState.ENABLED;

            // Until the hardware is known (a new window or a view-only load still running), only
            // the enabled TRACER and ADC top-level entries are published.
            if (m_hwinfo == null)
            {
                if (!menu_status.Equals(MenuStatus))
                {
                    MenuStatus = menu_status;
                    OnMenuStatusUpdateNecessary();
                }
                return;
            }

            bool data_available = false;
            // The worker thread writes to these lists under their monitor. Waiting at most 100 ms
            // keeps the UI thread responsive. When the wait fails, the method re-queues itself
            // through BeginInvoke and exits without publishing a partial state.
            if (System.Threading.Monitor.TryEnter(m_tracer_msg_list, 100))
            {
                try
                {
                    if (m_tracer_msg_list.Count > 0)
                        data_available = true;
                }
                finally
                {
                    System.Threading.Monitor.Exit(m_tracer_msg_list);
                }
            }
            else
            {
                // try configuring the menu again in a few milliseconds; this code will return immediately to the caller
                BeginInvoke(new Action(ConfigureMenu));
                return;
            }

            // Testpin messages count as tracer data, so the tracer CLEAR entry and the file
            // entries become available when only testpins were captured.
            if (System.Threading.Monitor.TryEnter(m_input_testpins_list, 100))
            {
                try
                {
                    if (m_input_testpins_list.Count > 0)
                        data_available = true;
                }
                finally
                {
                    System.Threading.Monitor.Exit(m_input_testpins_list);
                }
            }
            else
            {
                // try configuring the menu again in a few milliseconds; this code will return immediately to the caller
                BeginInvoke(new Action(ConfigureMenu));
                return;
            }

            bool adc_data_available = false;
            if (System.Threading.Monitor.TryEnter(m_adc_list, 100))
            {
                try
                {
                    if (m_adc_list.Count > 0)
                        adc_data_available = true;
                }
                finally
                {
                    System.Threading.Monitor.Exit(m_adc_list);
                }
            }
            else
            {
                // try configuring the menu again in a few milliseconds; this code will return immediately to the caller
                BeginInvoke(new Action(ConfigureMenu));
                return;
            }

            // The file menu needs either kind of data. The tracer menu gets tracer and testpin
            // availability, and the ADC menu gets ADC availability.
            ConfigureMenuFile(menu_status, data_available | adc_data_available);
            ConfigureMenuTracer(menu_status, data_available);
            ConfigureMenuAdc(menu_status, adc_data_available);

            if (menu_status.Equals(MenuStatus))
                return;

            MenuStatus = menu_status;
            OnMenuStatusUpdateNecessary();
        }

        /// <summary>
        /// Rebuilds the status bar from the worker status, the IO workers and the list counts. It
        /// runs from data events, from the 150 ms timer while something is busy, and from progress
        /// callbacks. Like ConfigureMenu, it re-queues itself through BeginInvoke when a list lock
        /// cannot be taken within 100 ms.
        /// </summary>
        void ConfigureStatusBar()
        {
            StatusbarStatus statusbar_status = new StatusbarStatus();

            statusbar_status.UrlVisible = false;
            statusbar_status.DeviceInfoVisible = true;
            statusbar_status.BusVoltageVisible = true;
            statusbar_status.BusTerminationVisible = true;
            statusbar_status.BusTypeVisible = true;
            statusbar_status.MiscInfoVisible = true;
            statusbar_status.Image1Visible = true;
            // A bus load of 255 hides the bus-load field. The defaults further down also use 255
            // when no worker status exists yet.
            if ((m_worker_thread_status != null) && (m_worker_thread_status.m_bus_load != 255))
                statusbar_status.BusLoadVisible = true;
            else
                statusbar_status.BusLoadVisible = false;
            // The cancel button appears while any of the three IO workers runs. Its click is wired
            // to CancelTraceDataIo further down.
            if (m_save_background_worker.IsBusy || m_load_background_worker.IsBusy || m_export_background_worker.IsBusy)
            {
                statusbar_status.CancelButtonVisible = true;
            }
            else
            {
                statusbar_status.CancelButtonVisible = false;
            }

            // Example: a board with serial number 0x2A is shown as its board-type name followed by
            // "[0x002A]", because X4 pads to four upper-case hex digits.
            if (m_hwinfo != null)
                statusbar_status.DeviceInfo = string.Format("{0} [0x{1:X4}]", HardwareInfo.GetBoardTypeAsString(m_hwinfo.BoardType), m_hwinfo.SerialNumber);
            else
                statusbar_status.DeviceInfo = "";

            if (m_worker_thread_status != null)
            {
                statusbar_status.BusVoltage = m_worker_thread_status.m_i2c_vcc;
                statusbar_status.BusType = m_worker_thread_status.m_bus_type;
                statusbar_status.BusTerminationScl = m_worker_thread_status.m_bus_termination_scl;
                statusbar_status.BusTerminationSda = m_worker_thread_status.m_bus_termination_sda;
                statusbar_status.BusLoad = m_worker_thread_status.m_bus_load;
            }
            else
            {
                // Fallback values used before the worker thread's first status arrives, for
                // example in a view-only window.
                statusbar_status.BusVoltage = ushort.MaxValue;
                statusbar_status.BusType = Board.BusTypes.BUS_TYPE_I2C;
                statusbar_status.BusTerminationScl = 0;
                statusbar_status.BusTerminationSda = 0;
                statusbar_status.BusLoad = 255;
            }

            // Counting is skipped during IO. There the loader or saver is working on the lists,
            // and the progress text in m_misc_info is shown instead.
            if (!(m_save_background_worker.IsBusy || m_load_background_worker.IsBusy || m_export_background_worker.IsBusy))
            {
                if (System.Threading.Monitor.TryEnter(m_tracer_msg_list, 100))
                {
                    try
                    {
                        // The number shown is CombinedStartReferences.Count, not the list's Count.
                        // N0 adds group separators, e.g. "Messages: 12,345" in an English culture.
                        if (Language.IsGerman)
                            statusbar_status.MiscInfo = string.Format("Nachrichten: {0:N0}", m_tracer_msg_list.CombinedStartReferences.Count);
                        else
                            statusbar_status.MiscInfo = string.Format("Messages: {0:N0}", m_tracer_msg_list.CombinedStartReferences.Count);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(m_tracer_msg_list);
                    }
                }
                else
                {
                    // try configuring the status bar again in a few milliseconds; this code will return immediately to the caller
                    BeginInvoke(new Action(ConfigureStatusBar));
                    return;
                }

                if (System.Threading.Monitor.TryEnter(m_adc_list, 100))
                {
                    try
                    {
                        // The ADC part is appended only when blocks exist, e.g. "Messages: 12,345
                        // ADC: 7" with two spaces between the parts.
                        if (m_adc_list.Count > 0)
                            statusbar_status.MiscInfo = string.Format("{0}  ADC: {1:N0}", statusbar_status.MiscInfo, m_adc_list.Count);
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(m_adc_list);
                    }
                }
                else
                {
                    // try configuring the status bar again in a few milliseconds; this code will return immediately to the caller
                    BeginInvoke(new Action(ConfigureStatusBar));
                    return;
                }

            }
            else
            {
                statusbar_status.MiscInfo = m_misc_info;
            }

            // A stuck-line bus state overrides whatever MiscInfo holds, including IO progress
            // text. Other bus states leave it unchanged.
            if (m_worker_thread_status != null)
            {
                switch (m_worker_thread_status.m_bus_state)
                {
                    case Board.I2cBusStates.I2C_BUS_STATE_SCL_LOW:
                        if (Language.IsGerman)
                            statusbar_status.MiscInfo = "SCL low für mehr als 500 ms";
                        else
                            statusbar_status.MiscInfo = "SCL low for more than 500 ms";
                        break;

                    case Board.I2cBusStates.I2C_BUS_STATE_SDA_LOW:
                        if (Language.IsGerman)
                            statusbar_status.MiscInfo = "SDA low für mehr als 500 ms";
                        else
                            statusbar_status.MiscInfo = "SDA low for more than 500 ms";
                        break;

                    case Board.I2cBusStates.I2C_BUS_STATE_SCL_SDA_LOW:
                        if (Language.IsGerman)
                            statusbar_status.MiscInfo = "SCL/SDA low für mehr als 500 ms";
                        else
                            statusbar_status.MiscInfo = "SCL/SDA low for more than 500 ms";
                        break;
                }
            }

            // Each call advances the animation. The frame is part of the status object that is
            // compared below.
            statusbar_status.Image_1 = m_busy_animation_image.GetNextImage();

            statusbar_status.CancelButtonText = "Cancel";
            // The handler is attached to the newly created status object, so the host receives a
            // status whose cancel button already calls CancelTraceDataIo.
            statusbar_status.CancelButtonClick += new EventHandler(CancelTraceDataIo);

            // Only a status that differs from the stored one is published and reported through
            // OnStatusBarStatusUpdateNecessary.
            if (statusbar_status.Equals(StatusBarStatus))
                return;

            StatusBarStatus = statusbar_status;
            OnStatusBarStatusUpdateNecessary();
        }

        void ConfigureWorkspace()
        {
            // Derives the document state: IDLE without a worker thread, STARTED while the tracer
            // or the ADC runs, and STOPPED otherwise. The host is notified only on a change.
            DocWorkingState working_state;
            if (m_worker_thread == null)
            {
                working_state = DocWorkingState.IDLE;
            }
            else
            {
                if ((m_worker_thread_status.m_tracer_running) || (m_worker_thread_status.m_adc_running))
                {
                    working_state = DocWorkingState.STARTED;
                }
                else
                {
                    working_state = DocWorkingState.STOPPED;
                }
            }

            if (working_state.Equals(m_workspace_status.DocWorkingState))
                return;

            m_workspace_status.DocWorkingState = working_state;
            OnWorkspaceStatusUpdateNecessary();
        }

        /// <summary>
        /// Gives one view the shared list instances and the supporting objects. Every view
        /// therefore reads the data the worker thread writes and must take the same locks.
        /// </summary>
        void InitTracerOutputControl(TracerOutputControl ctl)
        {
            ctl.TracerMessageList = m_tracer_msg_list;
            ctl.ParsedTracerMessageList = m_parsed_tracer_msg_list;
            ctl.DorlenexTraceValueList = m_dorlenex_trace_value_list;
            ctl.DorlenexTraceFormatter = m_dorlenex_trace_formatter;
            ctl.AdcDataList = m_adc_list;
            ctl.InputTestpinsMessageList = m_input_testpins_list;
            ctl.HardwareInfo = m_hwinfo;
            ctl.DorlenexMap = m_dorlenex_map;
            ctl.FileName = m_workspace_status.Filename;
            // Starts false. m_worker_thread_StatusChanged later switches it for all views
            // together.
            ctl.DataAcquisitionRunning = false;

            ctl.ScrollAutomatically = m_tracer_values.AutoScroll;

            // The bus type is copied only when the worker thread already has hardware values.
            // Later changes arrive from the hardware dialog and from ReadConfigurationFromFile.
            if ((m_worker_thread != null) && (m_worker_thread.HardwareValues != null))
                ctl.BusType = m_worker_thread.HardwareValues.BusType;

            // A view's configuration change triggers a new snapshot comparison. Selection changes
            // are mirrored to the other views by TracerOutputControlSelectionChanged.
            ctl.ConfigurationChanged += new EventHandler(UpdateWriteConfigurationNecessary);
            ctl.CopyToClipboardRequested += new EventHandler(CopyToClipboardRequested);
            ctl.SelectionChanged += new EventHandler<TracerOutputControl.SelectionEventArgs>(TracerOutputControlSelectionChanged);

            // Compares the exact type, so only a FindControl itself goes to the find window. Every
            // other view fills a tab page that is named after the control.
            if (ctl.GetType() == typeof(FindControl))
            {
                m_find_window.FindControl = (FindControl)ctl;
            }
            else
            {
                ctl.Dock = DockStyle.Fill;

                var tab_page = new TabPage(ctl.Name);
                tab_page.Controls.Add(ctl);

                m_tab_control.TabPages.Add(tab_page);
            }
        }

        /// <summary>
        /// Must run after m_hwinfo is known, because the value list is built from it and from the
        /// parsed list and the map. The views receive the new value list and formatter only through
        /// this call.
        /// </summary>
        void InitTracerOutputControls()
        {
            m_dorlenex_trace_value_list = new DorlenexTraceValueList(m_parsed_tracer_msg_list, m_dorlenex_map, m_hwinfo, 1000);
            m_dorlenex_trace_formatter = new DorlenexTraceFormatter(m_dorlenex_trace_value_list, 100);

            foreach (var ctl in m_output_controls)
                InitTracerOutputControl(ctl);
        }

        /// <summary>
        /// Applies only to NEGATIVE_TESTER boards: the map is cleared and five fixed addresses each
        /// get a file and an alias. Each SetDorlenexFile has its own try, so a file that fails is
        /// logged and the remaining addresses are still assigned.
        /// </summary>
        private void InitDorlenexMap()
        {
            if (m_hwinfo.BoardType == BoardType.NEGATIVE_TESTER)
            {
                m_dorlenex_map.Clear();
                try
                {
                    m_dorlenex_map.SetDorlenexFile(new I2cAddress(0x0b, false), "battery.dorlenex");
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
                }
                try
                {
                    m_dorlenex_map.SetDorlenexFile(new I2cAddress(0x0c, false), "charger.dorlenex");
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
                }
                try
                {
                    m_dorlenex_map.SetDorlenexFile(new I2cAddress(0x29, false), "adm1021a.dorlenex");
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
                }
                try
                {
                    m_dorlenex_map.SetDorlenexFile(new I2cAddress(0x61, false), "smbus_arp.dorlenex");
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
                }
                try
                {
                    m_dorlenex_map.SetDorlenexFile(new I2cAddress(0x68, false), "ds1307.dorlenex");
                }
                catch (Exception e)
                {
                    ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG);
                }

                // The aliases are set outside the try blocks, so every address keeps its alias
                // even when its file could not be set.
                m_dorlenex_map.SetAlias(new I2cAddress(0x0b, false), "Battery");
                m_dorlenex_map.SetAlias(new I2cAddress(0x0c, false), "Charger");
                m_dorlenex_map.SetAlias(new I2cAddress(0x29, false), "ADM 1021 A");
                m_dorlenex_map.SetAlias(new I2cAddress(0x61, false), "SMBus ARP");
                m_dorlenex_map.SetAlias(new I2cAddress(0x68, false), "DS 1307");
            }
        }

        /// <summary>
        /// The hardware instance that this document uses.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo HardwareInfo
        {
            get { return m_hwinfo; }
            set
            {
                // Order matters. The map and the ADC settings are adjusted first, the old thread
                // is disposed before its replacement is created, and the new thread is given the
                // shared lists and subscribed before the menu and status bar are refreshed. The
                // setter reads value.Adc, so it needs a non-null value.
                m_hwinfo = value;

                InitDorlenexMap();

                // Existing ADC settings are kept when the new hardware also has an ADC and are
                // dropped when it has none. MakeValidForHardware then fits any kept settings to
                // the new board.
                if (m_hwinfo.Adc)
                {
                    if (m_adc_values == null)
                        m_adc_values = new AdcValues();
                }
                else
                {
                    m_adc_values = null;
                }

                if (m_adc_values != null)
                    m_adc_values.MakeValidForHardware(m_hwinfo);

                if (m_worker_thread != null)
                {
                    m_worker_thread.Dispose();
                    m_worker_thread = null;
                }
                // The new thread writes into the same list instances as the old one, so data
                // already captured stays visible in the views.
                m_worker_thread = new TracerWorkerThread(value, SchedulerList);
                m_worker_thread.TracerMessageList = m_tracer_msg_list;
                m_worker_thread.AdcDataList = m_adc_list;
                m_worker_thread.InputTestpinsMessageList = m_input_testpins_list;
                m_worker_thread.TracerMessageListChanged += new EventHandler(m_worker_thread_TracerMessageListChanged);
                m_worker_thread.AdcDataListChanged += new EventHandler(m_worker_thread_AdcDataListChanged);
                m_worker_thread.InputTestpinsMessageListChanged += new EventHandler(m_worker_thread_InputTestpinsMessageListChanged);
                m_worker_thread.StatusChanged += new EventHandler<TracerWorkerThread.Status>(m_worker_thread_StatusChanged);

                ConfigureMenu();
                ConfigureStatusBar();

                // new hardware instance and thus hardware settings were set -> trigger write configuration
                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The scheduler list that this document should create boards from.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override BoardRemote.Schedulers SchedulerList { get; set; }

        /// <summary>
        /// The list of Dorlenex filenames for all I2C slave addresses. This is where
        /// the TracerFunctionWindow reads the data from.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DorlenexMap DorlenexMap
        {
            get { return m_dorlenex_map; }
        }

        /// <summary>
        /// The Dorlenex maps of the other windows.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Dictionary<string, DorlenexMap> DorlenexMapsOtherWindows { get; set; }

        /// <summary>
        /// Provides the document with the current menu status. The status is then used
        /// to display/enable the appropriate menu entries etc.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LocalMenuItemStatus MenuStatus { get; set; }

        /// <summary>
        /// Provides the document with the current status bar status. The status is then used
        /// to display the appropriate text/graphics.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public override StatusbarStatus StatusBarStatus { get; set; }

        /// <summary>
        /// The current workspace status of the document.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WorkspaceStatus WorkspaceStatus
        {
            // The setter replaces the whole status object and pushes its filename into every view.
            // CreateFromTraceData instead edits the existing object in place through the getter.
            get { return m_workspace_status; }
            set
            {
                m_workspace_status = value;

                foreach (TracerOutputControl ctl in m_output_controls)
                    ctl.FileName = m_workspace_status.Filename;
            }
        }

        /// <summary>
        /// This method is called by i2cStudio when any menu item is clicked.
        /// </summary>
        /// <param name="status">The clicked menu item.</param>
        public override void
        MenuItemClicked(LocalItemClickedEventArgs status)
        {
            // Dispatches host menu clicks to worker-thread commands, dialogs and file operations.
            // Every dialog is tracked in m_shown_dialog while it is open so that OnClosing can
            // close it.
            switch (status.TopMenuItem)
            {
                case LocalMenuItemStatus.TopMenuItems.FILE:
                    switch (status.MenuItemAsFileItem)
                    {
                        case LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE:
                            SaveTraceData(false);
                            break;

                        case LocalMenuItemStatus.FileMenuItems.TRACE_DATA_SAVE_AS:
                            SaveTraceData(true);
                            break;

                        case LocalMenuItemStatus.FileMenuItems.TRACE_DATA_EXPORT:
                            ExportTraceData(false);
                            break;

                        case LocalMenuItemStatus.FileMenuItems.PRINT:
                            PrintTraceData();
                            break;
                    }
                    break;

                case LocalMenuItemStatus.TopMenuItems.EDIT:
                    var edit_item = status.MenuItemAsEditItem;
                    switch (edit_item)
                    {
                        case LocalMenuItemStatus.EditMenuItems.COPY:
                            ExportTraceData(true);
                            break;
                    }
                    break;

                case LocalMenuItemStatus.TopMenuItems.TRACER:

                    // The last exception message is cleared before each tracer command, so a
                    // message seen afterwards comes from this action.
                    ExceptionHandling.LastExceptionMessage = null;

                    var tracer_item = status.MenuItemAsTracerItem;
                    switch (tracer_item)
                    {
                        case LocalMenuItemStatus.TracerMenuItems.START:
                            // Starts the tracer with the current m_tracer_values. Later option
                            // changes reach the tracer only on the next start.
                            m_worker_thread.StartTracer(m_tracer_values);
                            break;

                        case LocalMenuItemStatus.TracerMenuItems.STOP:
                            m_worker_thread.StopTracer();
                            break;

                        case LocalMenuItemStatus.TracerMenuItems.CLEAR:
                            ClearTracerAndTestpins();
                            break;

                        case LocalMenuItemStatus.TracerMenuItems.TRACER_OPTIONS:
                            // The new values are taken only on OK. AutoScroll is then pushed to
                            // every view and a new configuration snapshot is compared.
                            using (var config_dialog = new TracerConfigDialog())
                            {
                                config_dialog.DorlenexMap = m_dorlenex_map;
                                config_dialog.Values = m_tracer_values;

                                m_shown_dialog = config_dialog;
                                if (config_dialog.ShowDialog() == DialogResult.OK)
                                {
                                    m_tracer_values = config_dialog.Values;
                                    foreach (TracerOutputControl ctl in m_output_controls)
                                        ctl.ScrollAutomatically = m_tracer_values.AutoScroll;

                                    UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                                }
                                m_shown_dialog = null;
                            }
                            break;

                        case LocalMenuItemStatus.TracerMenuItems.HARDWARE:
                            // Hardware values live on the worker thread. After OK the thread gets
                            // the edited values and every view the new bus type, and the
                            // configuration is compared again.
                            using (var hw_dialog = new HardwareConfigDialog())
                            {
                                hw_dialog.HardwareInfo = m_hwinfo;
                                hw_dialog.HardwareValues = m_worker_thread.HardwareValues;
                                hw_dialog.Text = hw_dialog.Text + " - TRACER - [0x" +
                                    m_hwinfo.SerialNumber.ToString("X4") + "]";

                                m_shown_dialog = hw_dialog;
                                if (hw_dialog.ShowDialog() == DialogResult.OK)
                                {
                                    m_worker_thread.HardwareValues = hw_dialog.HardwareValues;

                                    foreach (TracerOutputControl ctl in m_output_controls)
                                        ctl.BusType = m_worker_thread.HardwareValues.BusType;

                                    // new hardware settings were set -> trigger write configuration
                                    UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                                }
                                m_shown_dialog = null;
                            }
                            break;

                        case LocalMenuItemStatus.TracerMenuItems.DORLENEX_PLUGIN:
                            using (var scan_dlg = new I2cAddressScanDialog())
                            {
                                // A view-only window passes no hardware to the scan dialog, only
                                // the maps. The snapshot is compared whatever the dialog result,
                                // because UpdateWriteConfigurationNecessary reports only a real
                                // difference.
                                if (!m_view_only)
                                    scan_dlg.HardwareInfo = m_hwinfo;
                                if (SchedulerList != null)
                                    scan_dlg.SchedulerList = SchedulerList;
                                scan_dlg.DorlenexMap = m_dorlenex_map;
                                scan_dlg.DorlenexMapsOtherWindows = DorlenexMapsOtherWindows;
                                m_shown_dialog = scan_dlg;
                                scan_dlg.ShowDialog();
                                m_shown_dialog = null;
                            }
                            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                            break;
                    }
                    break;

                case LocalMenuItemStatus.TopMenuItems.ADC:
                    var adc_item = status.MenuItemAsAdcItem;
                    switch (adc_item)
                    {
                        case LocalMenuItemStatus.AdcMenuItems.START:
                            {
                                m_worker_thread.StartAdc(m_adc_values);
                            }
                            break;

                        case LocalMenuItemStatus.AdcMenuItems.START_MANUAL:
                            {
                                m_worker_thread.StartAdcImmediately();
                            }
                            break;

                        case LocalMenuItemStatus.AdcMenuItems.STOP:
                            {
                                m_worker_thread.StopAdc();
                            }
                            break;

                        case LocalMenuItemStatus.AdcMenuItems.CLEAR:
                            ClearAdc();
                            break;

                        case LocalMenuItemStatus.AdcMenuItems.ADC_OPTIONS:
                            // Nothing is read back from the dialog here. The following
                            // UpdateWriteConfigurationNecessary call builds a fresh snapshot, so a
                            // changed m_adc_values object is detected by comparison.
                            using (var adc_dialog = new AdcConfigDialog())
                            {
                                adc_dialog.HardwareInfo = m_hwinfo;
                                adc_dialog.AdcValues = m_adc_values;
                                adc_dialog.DorlenexMap = m_dorlenex_map;

                                m_shown_dialog = adc_dialog;
                                adc_dialog.ShowDialog();
                                m_shown_dialog = null;
                            }
                            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Lets the host dock the find window next to this document. It becomes null after
        /// OnClosed.
        /// </summary>
        public override DockContent AdditionalDockContent
        {
            get { return m_find_window; }
        }

        /// <summary>
        /// Each list is cleared under its own lock, so the worker thread never sees a half-cleared
        /// list. The handlers are then called directly so the views redraw from an empty dataset.
        /// </summary>
        void ClearTracerAndTestpins()
        {
            lock (m_tracer_msg_list)
            {
                m_tracer_msg_list.Clear();
            }
            lock(m_input_testpins_list)
            {
                m_input_testpins_list.Clear();
            }

            ConfigureMenu();
            ConfigureStatusBar();

            // update and redraw new first page (= new dataset)
            m_worker_thread_TracerMessageListChanged(this, EventArgs.Empty);
            m_worker_thread_InputTestpinsMessageListChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same pattern as ClearTracerAndTestpins, applied to the ADC list.
        /// </summary>
        void ClearAdc()
        {
            lock (m_adc_list)
            {
                m_adc_list.Clear();
            }

            ConfigureMenu();
            ConfigureStatusBar();

            // update and redraw new first page (= new dataset)
            m_worker_thread_AdcDataListChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Subscribed to the worker thread's event and also called directly after a clear. Any
        /// change marks the data as unsaved and makes every view re-read the list.
        /// </summary>
        void m_worker_thread_TracerMessageListChanged(object sender, EventArgs e)
        {
            ConfigureStatusBar();

            foreach (var ctl in m_output_controls)
                ctl.TriggerTracerMessageList();

            m_unsaved_trace_data = true;
        }

        void m_worker_thread_InputTestpinsMessageListChanged(object sender, EventArgs e)
        {
            ConfigureStatusBar();

            foreach (var ctl in m_output_controls)
                ctl.TriggerInputTestpinsMessageList();

            m_unsaved_trace_data = true;
        }

        void m_worker_thread_AdcDataListChanged(object sender, EventArgs e)
        {
            ConfigureStatusBar();

            foreach (var ctl in m_output_controls)
                ctl.TriggerAdcDataList();

            m_unsaved_trace_data = true;
        }

        /// <summary>
        /// Keeps the latest worker status and uses it to drive the animation, the 150 ms status-bar
        /// timer and every view's DataAcquisitionRunning flag. The timer makes the status bar
        /// refresh while acquisition runs, even without list events.
        /// </summary>
        void m_worker_thread_StatusChanged(object sender, TracerWorkerThread.Status e)
        {
            this.m_worker_thread_status = e;

            if ((m_worker_thread_status.m_tracer_running) || (m_worker_thread_status.m_adc_running))
            {
                m_busy_animation_image.Busy = true;
                m_status_bar_update_timer.Enabled = true;

                foreach (var ctl in m_output_controls)
                    ctl.DataAcquisitionRunning = true;
            }
            else
            {
                m_busy_animation_image.Busy = false;
                m_status_bar_update_timer.Enabled = false;

                foreach (var ctl in m_output_controls)
                    ctl.DataAcquisitionRunning = false;
            }

            // The menu, status bar and workspace are refreshed before any exception is handled.
            // That way the FAILED state set below is not overwritten by ConfigureWorkspace in the
            // same call.
            ConfigureMenu();
            ConfigureStatusBar();
            ConfigureWorkspace();

            if (e.m_exception != null)
            {
                ExceptionHandling.HandleException(e.m_exception, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                // Only a hardware IO exception marks the document FAILED. Other exceptions are
                // logged and shown while the state stays as computed.
                if (e.m_exception is ExceptionHardwareIo)
                {
                    this.WorkspaceStatus.DocWorkingState = DocWorkingState.FAILED;
                    OnWorkspaceStatusUpdateNecessary();
                }
            }

            // The worker status can ask for the window to be closed. Close then runs OnClosed,
            // which disposes the thread.
            if (e.m_closing)
                this.Close();
        }

        void m_status_bar_update_timer_Tick(object sender, EventArgs e)
        {
            ConfigureStatusBar();
        }

        /// <summary>
        /// With ask_for_path false the previous path is reused. The menu enables plain Save only
        /// once such a path exists.
        /// </summary>
        void SaveTraceData(bool ask_for_path)
        {
            if (ask_for_path)
            {
                if (m_save_dialog.ShowDialog() != DialogResult.OK)
                    return;

                m_trace_data_save_path = m_save_dialog.FileName;
            }

            m_busy_animation_image.Busy = true;
            m_status_bar_update_timer.Enabled = true;

            // Only the FindControl's configuration is embedded in the trace file, keyed by its
            // Name. The load path looks it up by that same name.
            m_trace_data_save_add_config = new Dictionary<string, ConfigurationStorage>();
            foreach (TracerOutputControl c in m_output_controls)
            {
                if ( c.GetType() == typeof(FindControl) )
                    m_trace_data_save_add_config.Add(c.Name, c.Configuration);
            }

            m_save_background_worker.RunWorkerAsync();

            // The worker is already busy here, so ConfigureMenuFile and the tracer and ADC menus
            // disable their entries until the save completes.
            ConfigureMenu();
        }

        /// <summary>
        /// The writer raises this callback during Write on the background thread. ReportProgress
        /// forwards it to m_save_background_worker_ProgressChanged. A pending CancelAsync is passed
        /// back to the writer as e.Cancel.
        /// </summary>
        void SaveTraceDataProgressChanged(object sender, TraceData2I2cl.ProgressEventArgs e)
        {
            m_save_background_worker.ReportProgress(e.Progress, e);

            if (m_save_background_worker.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Runs on a background thread and reads the shared lists directly. The menu allows saving
        /// only while the tracer and ADC are stopped, or in a view-only window.
        /// </summary>
        private void m_save_background_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var writer = new TraceData2I2cl();
            writer.HardwareInfo = m_hwinfo;
            writer.TracerMessageList = m_tracer_msg_list;
            writer.TestpinDataList = m_input_testpins_list;
            writer.AdcDataList = m_adc_list;
            // The map is saved in its Serialization form. The load worker restores it through the
            // same property.
            writer.DorlenexMap = m_dorlenex_map.Serialization;
            writer.AdditionalConfiguration = m_trace_data_save_add_config;
            writer.ProgressChanged += new EventHandler<TraceData2I2cl.ProgressEventArgs>(SaveTraceDataProgressChanged);
            writer.Write(m_trace_data_save_path);

            m_trace_data_save_add_config = null;
        }

        private void m_save_background_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Example: 42 percent with a known ETA of 12 seconds gives "Saving: 42% (ETA:
            // 00:00:12)". TimeSpan.MaxValue means no ETA and leaves the suffix out.
            m_misc_info = string.Format("Saving: {0}%", e.ProgressPercentage);

            var progress = (TraceData2I2cl.ProgressEventArgs)e.UserState;
            if (progress.ETA != TimeSpan.MaxValue)
                m_misc_info = string.Format("{0} (ETA: {1})", m_misc_info, progress.ETA);

            ConfigureStatusBar();
        }

        private void m_save_background_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ExceptionHandling.HandleException(e.Error, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }

            // The progress text is cleared, so the status bar shows the counts again.
            m_misc_info = "";

            m_busy_animation_image.Busy = false;
            m_status_bar_update_timer.Enabled = false;

            // A failed or cancelled save leaves the data marked unsaved, so closing the window
            // still offers another save.
            if ((e.Error == null) && (!e.Cancelled))
            {
                m_unsaved_trace_data = false;
            }

            ConfigureMenu();
            ConfigureStatusBar();
        }

        /// <summary>
        /// Called from OnClosed. It asks only when data was marked unsaved and at least one of the
        /// three lists is non-empty; each count is read under that list's lock.
        /// </summary>
        void SaveTraceDataWhenClosing()
        {
            if (!m_unsaved_trace_data)
                return;

            bool test_messages_available = false;
            lock (m_tracer_msg_list)
                test_messages_available = m_tracer_msg_list.Count > 0;

            bool testpin_data_available = false;
            lock (m_input_testpins_list)
                testpin_data_available = m_input_testpins_list.Count > 0;

            bool adc_data_available = false;
            lock (m_adc_list)
                adc_data_available = m_adc_list.Count > 0;

            if ((!test_messages_available) && (!testpin_data_available) && (!adc_data_available))
                return;

            if (Language.IsGerman)
            {
                if (MessageBox.Show(string.Format("Das Fenster \"{0}\" enthält ungesicherte Trace-Daten. Speichern?",
                    this.Text), "Speichere Trace-Daten", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                    return;
            }
            else
            {
                if (MessageBox.Show(string.Format("The window \"{0}\" contains unsaved trace data. Store the data?",
                    this.Text), "Store Trace Data", MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
                    DialogResult.Yes)
                    return;
            }

            // If the user cancels the Save As dialog, no worker starts and the wait loop below
            // ends at once.
            SaveTraceData(true);

            // IsBusy clears only after the worker's completion is processed on this thread.
            // Without Application.DoEvents the loop would wait forever; with it, the progress and
            // completion handlers run while the user waits.
            while (m_save_background_worker.IsBusy)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Opens a read-only window for a saved trace file. It starts an asynchronous load and
        /// returns before any data is read. A null or empty path shows the open dialog first, and
        /// cancelling that dialog disposes the window and returns null.
        /// </summary>
        public static TracerFunctionWindow CreateFromTraceData(string path)
        {
            TracerFunctionWindow function_window = new TracerFunctionWindow();
            function_window.m_view_only = true;
            // A view-only window starts with nothing to write, and
            // UpdateWriteConfigurationNecessary keeps it that way.
            function_window.m_config_changed = false;

            if (string.IsNullOrEmpty(path))
            {
                if (function_window.m_load_dialog.ShowDialog() != DialogResult.OK)
                {
                    function_window.Dispose();
                    function_window = null;
                    return (null);
                }

                path = function_window.m_load_dialog.FileName;
            }

            function_window.Text = Path.GetFileName(path);
            function_window.WorkspaceStatus.Filename = path;
            function_window.WorkspaceStatus.DocType = DocType.TRACER;

            // m_hwinfo is still null, so only the top-level menus are published until the load
            // completes.
            function_window.ConfigureMenu();
            function_window.m_busy_animation_image.Busy = true;
            function_window.m_status_bar_update_timer.Enabled = true;

            function_window.m_load_background_worker.RunWorkerAsync(path);

            return (function_window);
        }

        /// <summary>
        /// Forwards one view's selection to every other view. The sender is skipped so that it does
        /// not receive its own change back.
        /// </summary>
        private void TracerOutputControlSelectionChanged(object sender, TracerOutputControl.SelectionEventArgs e)
        {
            foreach (var ctl in m_output_controls)
            {
                if (!object.ReferenceEquals(ctl, sender))
                    ctl.SetSelection(sender, e);
            }
        }

        /// <summary>
        /// Same role as SaveTraceDataProgressChanged, for the reader: progress goes to the UI
        /// thread and cancellation is passed back to the reader.
        /// </summary>
        void LoadTraceDataProgressChanged(object sender, TraceData2I2cl.ProgressEventArgs e)
        {
            m_load_background_worker.ReportProgress(e.Progress, e);

            if (m_load_background_worker.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Runs on a background thread. The reader fills the window's own lists, which no worker
        /// thread touches in view-only mode. The hardware description read from the file is
        /// returned as e.Result for the completion handler.
        /// </summary>
        private void m_load_background_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var reader = new TraceData2I2cl();
            reader.TracerMessageList = m_tracer_msg_list;
            reader.TestpinDataList = m_input_testpins_list;
            reader.AdcDataList = m_adc_list;
            reader.ProgressChanged += new EventHandler<TraceData2I2cl.ProgressEventArgs>(LoadTraceDataProgressChanged);
            reader.Read((string)e.Argument);

            // A cancelled read stops before the map and the extra configuration are taken over.
            // The completion handler then closes the window.
            if (m_load_background_worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            m_dorlenex_map.Serialization = reader.DorlenexMap;

            m_trace_data_save_add_config = reader.AdditionalConfiguration;

            List<HardwareInfo> boards;

            // Lists the connected boards through the given scheduler list when one is set, only to
            // copy license data.
            using (BoardRemote remote = new BoardRemote())
            {
                if (SchedulerList != null)
                    remote.SchedulerList = SchedulerList;

                boards = remote.ListOfBoards;
            }

            // The first connected board that is not a NEGATIVE_TESTER and holds a Dorlenex license
            // passes its license and service-contract flags to the loaded description. Example: a
            // file from an unlicensed setup opened while a licensed board is attached gets the
            // license; without such a board the file's own flags stay.
            foreach (HardwareInfo info in boards)
            {
                // the information about sa license is stored in the i2cl file
                if ((info.BoardType != BoardType.NEGATIVE_TESTER) &&
                    (info.SoftwareLicenses.Dorlenex))
                {
                    reader.HardwareInfo.ServiceContract.Dorlenex = info.ServiceContract.Dorlenex;
                    reader.HardwareInfo.SoftwareLicenses.Dorlenex = info.SoftwareLicenses.Dorlenex;
                    break;
                }
            }

            e.Result = reader.HardwareInfo;
        }

        private void m_load_background_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (Language.IsGerman)
                m_misc_info = string.Format("Lade: {0}%", e.ProgressPercentage);
            else
                m_misc_info = string.Format("Loading: {0}%", e.ProgressPercentage);

            var progress = (TraceData2I2cl.ProgressEventArgs)e.UserState;
            if (progress.ETA != TimeSpan.MaxValue)
                m_misc_info = string.Format("{0} (ETA: {1})", m_misc_info, progress.ETA);

            ConfigureStatusBar();
        }

        private void m_load_background_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed or cancelled load closes the window, so no half-loaded document stays open.
            if (e.Error != null)
            {
                ExceptionHandling.HandleException(e.Error, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                Close();
                return;
            }
            if (e.Cancelled)
            {
                Close();
                return;
            }

            m_misc_info = "";
            // m_hwinfo is assigned directly instead of through the HardwareInfo property. That way
            // no worker thread is created and the window stays board-less.
            m_hwinfo = (HardwareInfo)e.Result;

            m_busy_animation_image.Busy = false;
            m_status_bar_update_timer.Enabled = false;

            ConfigureMenu();
            ConfigureStatusBar();

            // The views are wired only now, because the value list needs m_hwinfo. Each view is
            // then triggered for all three lists so it draws the loaded data.
            InitTracerOutputControls();
            foreach (TracerOutputControl ctl in m_output_controls)
            {
                ctl.TriggerTracerMessageList();
                ctl.TriggerAdcDataList();
                ctl.TriggerInputTestpinsMessageList();
            }

            // Finds the FindControl's name to look up its configuration from the file. The
            // dictionary is released after this lookup.
            string FindControlName = "";
            foreach (TracerOutputControl c in m_output_controls)
                if ( c.GetType() == typeof(FindControl) )
                    FindControlName = c.Name;

            if (m_trace_data_save_add_config.ContainsKey(FindControlName))
                m_find_window.FindControl.Configuration = m_trace_data_save_add_config[FindControlName];
            m_trace_data_save_add_config = null;
        }

        /// <summary>
        /// Export lists every view that offers an export control and preselects the one in the
        /// active tab. Copy works only on the active tab's view and returns quietly when that view
        /// has no clipboard control.
        /// </summary>
        void ExportTraceData(bool copy_to_clipboard)
        {
            TracerOutputControl control_to_be_exported = null;

            List<TracerExportConfigControl> config_controls = new List<TracerExportConfigControl>();
            if (!copy_to_clipboard)
            {
                foreach (TracerOutputControl ctl in m_output_controls)
                {
                    if (ctl.TracerExportControl != null)
                    {
                        config_controls.Add(ctl.TracerExportControl);

                        if (ctl == (TracerOutputControl)m_tab_control.SelectedTab.Controls[0])
                            control_to_be_exported = ctl;
                    }
                }
            }
            else
            {
                // the control that should be exported
                control_to_be_exported = (TracerOutputControl)m_tab_control.SelectedTab.Controls[0];
                if (control_to_be_exported == null)
                    return;

                TracerExportConfigControl config_control = control_to_be_exported.TracerCopyToClipboardControl;
                if (config_control == null)
                    return;

                config_controls.Add(config_control);
            }

            // the config dialog
            TracerExportConfigDialog config_dialog = new TracerExportConfigDialog();
            config_dialog.TracerExportConfigControls = config_controls;
            if (control_to_be_exported != null)
                config_dialog.SelectedTracerExportConfigControl = control_to_be_exported.TracerExportControl;
            config_dialog.PathSelection = !copy_to_clipboard;

            // Cancelling the dialog starts nothing. After OK the configuration is compared again,
            // since the export controls may carry settings.
            if (config_dialog.ShowDialog() != DialogResult.OK)
                return;

            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);

            // For a file export, the user may pick another view in the dialog, so the chosen
            // export control is mapped back to its view. A clipboard copy keeps the active tab's
            // view.
            if (!copy_to_clipboard)
            {
                control_to_be_exported = null;
                foreach (TracerOutputControl ctl in m_output_controls)
                {
                    if (config_dialog.SelectedTracerExportConfigControl == ctl.TracerExportControl)
                    {
                        control_to_be_exported = ctl;
                        break;
                    }
                }
            }

            // The view and the mode are passed to the worker as one argument, because DoWork
            // receives a single object.
            var user_data = new Tuple<TracerOutputControl, bool>(control_to_be_exported, copy_to_clipboard);

            m_busy_animation_image.Busy = true;
            m_status_bar_update_timer.Enabled = true;

            m_export_background_worker.RunWorkerAsync(user_data);

            ConfigureMenu();
        }

        /// <summary>
        /// Progress is passed on as text (e.ToString()), which
        /// m_export_background_worker_ProgressChanged shows as the status-bar info. A pending
        /// CancelAsync becomes e.Cancel.
        /// </summary>
        void ExportTraceDataProgressChanged(object sender, TracerOutputControl.ProgressEventArgs e)
        {
            m_export_background_worker.ReportProgress(e.Progress, e.ToString());

            if (m_export_background_worker.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// Runs on a background thread. The progress handler is attached only for this one export
        /// or copy and detached afterwards, so later runs do not add duplicate handlers.
        /// </summary>
        private void m_export_background_worker_DoWork(object sender, DoWorkEventArgs e)
        {
            var user_data = (Tuple<TracerOutputControl, bool>)e.Argument;
            var ctl = user_data.Item1;
            var copy_to_clipboard = user_data.Item2;

            ctl.ProgressChanged += new EventHandler<TracerOutputControl.ProgressEventArgs>(ExportTraceDataProgressChanged);
            if (!copy_to_clipboard)
                ctl.Export();
            else
                ctl.CopyToClipboard();
            ctl.ProgressChanged -= new EventHandler<TracerOutputControl.ProgressEventArgs>(ExportTraceDataProgressChanged);
        }

        private void m_export_background_worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            m_misc_info = (string)e.UserState;

            ConfigureStatusBar();
        }

        /// <summary>
        /// Unlike save, export leaves m_misc_info unchanged. Once the worker is idle,
        /// ConfigureStatusBar no longer shows it.
        /// </summary>
        private void m_export_background_worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ExceptionHandling.HandleException(e.Error, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }

            m_busy_animation_image.Busy = false;
            m_status_bar_update_timer.Enabled = false;

            ConfigureMenu();
            ConfigureStatusBar();
        }

        /// <summary>
        /// Called by the status-bar cancel button and by OnClosed. It only requests cancellation;
        /// each worker stops when its progress callback turns the request into e.Cancel.
        /// </summary>
        void CancelTraceDataIo(object sender, EventArgs e)
        {
            if (m_save_background_worker.IsBusy)
                m_save_background_worker.CancelAsync();
            if (m_load_background_worker.IsBusy)
                m_load_background_worker.CancelAsync();
            if (m_export_background_worker.IsBusy)
                m_export_background_worker.CancelAsync();
        }

        /// <summary>
        /// Collects the views that can print and preselects the active tab's view. The previous
        /// print document and configuration are reused, so printer and dialog choices carry over.
        /// </summary>
        void PrintTraceData()
        {
            // all control that can be printed out
            List<PrintConfigControl> config_controls = new List<PrintConfigControl>();
            TracerOutputControl selected_control = null;
            foreach (TracerOutputControl ctl in m_output_controls)
            {
                if (ctl.PrintConfigControl != null)
                {
                    config_controls.Add(ctl.PrintConfigControl);

                    if (ctl == (TracerOutputControl)m_tab_control.SelectedTab.Controls[0])
                        selected_control = ctl;
                }
            }

            // config dialog
            PrintDialog config_dialog = new PrintDialog();
            if (m_print_document != null) config_dialog.PrintDocument = m_print_document;
            if (m_print_config != null) config_dialog.Configuration = m_print_config;
            config_dialog.PrintConfigControls = config_controls;
            if (selected_control != null)
                config_dialog.SelectedPrintConfigControl = selected_control.PrintConfigControl;

            if (config_dialog.ShowDialog() != DialogResult.OK)
                return;

            // The dialog configuration is kept and stored under "printer" in the next snapshot, so
            // it counts as a configuration change.
            m_print_config = config_dialog.Configuration;

            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);

            // get the control that has to be printed
            m_control_to_be_printed = null;
            foreach (TracerOutputControl ctl in m_output_controls)
            {
                if (config_dialog.SelectedPrintConfigControl == ctl.PrintConfigControl)
                {
                    m_control_to_be_printed = ctl;
                    break;
                }
            }

            // Start printing
            m_print_document = config_dialog.PrintDocument;
            // The forwarders are attached for this single Print() call and removed in finally
            // whether printing succeeds or fails. The document can then be reused without
            // duplicate handlers.
            try
            {
                m_print_document.BeginPrint += new PrintEventHandler(PrintTraceDataBeginPrint);
                m_print_document.QueryPageSettings += new QueryPageSettingsEventHandler(PrintTraceDataQueryPageSettings);
                m_print_document.PrintPage += new PrintPageEventHandler(PrintTraceDataPrintPage);
                m_print_document.EndPrint += new PrintEventHandler(PrintTraceDataEndPrint);
                m_print_document.Print();
            }
            catch (Exception e)
            {
                ExceptionHandling.HandleException(e, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            finally
            {
                m_control_to_be_printed = null;
                m_print_document.BeginPrint -= new PrintEventHandler(PrintTraceDataBeginPrint);
                m_print_document.QueryPageSettings -= new QueryPageSettingsEventHandler(PrintTraceDataQueryPageSettings);
                m_print_document.PrintPage -= new PrintPageEventHandler(PrintTraceDataPrintPage);
                m_print_document.EndPrint -= new PrintEventHandler(PrintTraceDataEndPrint);
            }
        }

        /// <summary>
        /// The four forwarders below send each PrintDocument event to the view chosen in
        /// PrintTraceData. They are attached only while m_control_to_be_printed is set.
        /// </summary>
        private void PrintTraceDataBeginPrint(object sender, PrintEventArgs e)
        {
            m_control_to_be_printed.BeginPrint(e);
        }
        private void PrintTraceDataQueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            m_control_to_be_printed.QueryPageSettings(e);
        }
        private void PrintTraceDataPrintPage(object sender, PrintPageEventArgs e)
        {
            m_control_to_be_printed.PrintPage(e);
        }
        private void PrintTraceDataEndPrint(object sender, PrintEventArgs e)
        {
            m_control_to_be_printed.EndPrint(e);
        }

        /// <summary>
        /// Builds the snapshot that is compared and written. The keys are each view's Name,
        /// "hardware_values", "tracer_values", "adc_values" (only with an ADC), "dorlenex_map" and
        /// "printer" (only after printing). ReadConfigurationFromFile dispatches on the same keys.
        /// </summary>
        ConfigurationStorage CreateConfigurationStorage()
        {
            ConfigurationStorage configuration;

            configuration = new ConfigurationStorage(this, new Version(1, 0));

            foreach (TracerOutputControl ctl in m_output_controls)
                configuration.Values[ctl.Name] = ctl.Configuration;

            if (m_worker_thread != null)
            {
                // Waits in 50 ms steps until the worker thread has hardware values or has ended,
                // so the snapshot includes them. This blocks the calling thread while it waits.
                while ((m_worker_thread.HardwareValues == null) && (m_worker_thread.IsAlive))
                    System.Threading.Thread.Sleep(50);
                configuration.Values["hardware_values"] = m_worker_thread.HardwareValues;
            }

            configuration.Values["tracer_values"] = m_tracer_values;

            if (m_adc_values != null)
                configuration.Values["adc_values"] = m_adc_values;

            configuration.Values["dorlenex_map"] = m_dorlenex_map.Serialization;

            if (m_print_config != null)
                configuration.Values["printer"] = m_print_config;

            return (configuration);
        }

        /// <summary>
        /// Rebuilds m_config and compares it with the last written or read baseline. new_value
        /// holds the flag from before this call, and the host is told only on a transition.
        /// Example: the last write made the baseline equal, and a dialog then changes a tracer
        /// value, so the flag goes from false to true and the event fires once.
        /// </summary>
        void UpdateWriteConfigurationNecessary(object sender, EventArgs e)
        {
            // A view-only window never needs a write. It does not build a snapshot either.
            if (m_view_only)
            {
                m_config_changed = false;
                return;
            }

            m_config = CreateConfigurationStorage();

            bool new_value = m_config_changed;

            if (m_old_config == null)
            {
                m_config_changed = true;
            }
            else if (m_old_config.Equals(m_config))
            {
                m_config_changed = false;
            }
            else
            {
                m_config_changed = true;
            }

            if (m_config_changed != new_value)
                OnWriteConfigurationNecessaryChanged();
        }

        void CopyToClipboardRequested(object sender, EventArgs e)
        {
            ExportTraceData(true);
        }

        public override bool WriteConfigurationNecessary
        {
            get
            {
                return m_config_changed;
            }
        }

        /// <summary>
        /// Writes m_config, the snapshot from the last UpdateWriteConfigurationNecessary call, not
        /// a fresh one. The file is replaced by a ZIP with a single "data2.xml" entry holding the
        /// SOAP-serialized snapshot; a missing directory is created first.
        /// </summary>
        public override void WriteConfigurationToFile()
        {
            string directory = Path.GetDirectoryName(m_workspace_status.Filename);
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            using (FileStream file_stream = new FileStream(m_workspace_status.Filename, FileMode.Create))
            {
                using (ZipOutputStream zip_stream = new ZipOutputStream(file_stream))
                {
                    zip_stream.PutNextEntry( new ZipEntry("data2.xml") );
                    SoapFormatter formatter = new SoapFormatter();
                    formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                    formatter.Serialize(zip_stream, m_config);
                }
            }

            // The written snapshot becomes the new baseline, so the next comparison clears the
            // flag and notifies the host.
            m_old_config = (ConfigurationStorage)m_config.Clone();
            UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
        }

        /// <summary>
        /// Needs m_worker_thread and m_hwinfo, so HardwareInfo has to be set before this is called.
        /// Entries are skipped until "data2.xml" is found, and a ZIP without it throws.
        /// </summary>
        public override void ReadConfigurationFromFile()
        {
            try
            {
                using (FileStream file_stream = new FileStream(m_workspace_status.Filename,
                    FileMode.Open, FileAccess.Read))
                {
                    using (ZipInputStream zip_stream = new ZipInputStream(file_stream))
                    {
                        ZipEntry zip_entry;
                        do
                        {
                            zip_entry = zip_stream.GetNextEntry();
                            if (zip_entry == null)
                                throw new Exception("Cannot read the given file, because it uses an unknown format.");
                        } while (zip_entry.Name != "data2.xml");

                        SoapFormatter formatter = new SoapFormatter();
                        formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
                        // Deserializes through I2cStudioSerializationBinder with the same simple
                        // assembly format as the writer.
                        formatter.Binder = new I2cStudioSerializationBinder();
                        m_config = (ConfigurationStorage)formatter.Deserialize(zip_stream);
                    }
                }

                // Each key goes to its own setting. Any other key is matched against the view
                // names, and a key that matches no view is ignored.
                foreach (var data in m_config.Values)
                {
                    var key = data.Key;
                    var value = data.Value;

                    if (key == "hardware_values")
                    {
                        m_worker_thread.HardwareValues = (HardwareValues)value;
                    }
                    else if (key == "tracer_values")
                    {
                        m_tracer_values = (TracerValues)value;
                    }
                    else if (key == "adc_values")
                    {
                        m_adc_values = (AdcValues)value;
                    }
                    else if (key == "dorlenex_map")
                    {
                        m_dorlenex_map.Serialization = (DorlenexMap.SerializationData)value;
                    }
                    else if (key == "printer")
                    {
                        m_print_config = (ConfigurationStorage)value;
                    }
                    else
                    {
                        // is it the config of a TracerOutputControl?
                        foreach (TracerOutputControl ctl in m_output_controls)
                        {
                            if (key == ctl.Name)
                            {
                                ctl.Configuration = (ConfigurationStorage)value;
                                break;
                            }
                        }
                    }
                }

                // AutoScroll and the bus type are pushed to every view because the loop above
                // replaced the objects the views were built from.
                foreach (TracerOutputControl ctl in m_output_controls)
                {
                    ctl.ScrollAutomatically = m_tracer_values.AutoScroll;
                    if (m_worker_thread.HardwareValues != null)
                        ctl.BusType = m_worker_thread.HardwareValues.BusType;
                }
            }
            finally
            {
                // Runs even when reading fails. The baseline is then the snapshot m_config already
                // held, so a failed read does not by itself mark the configuration as changed.
                m_old_config = (ConfigurationStorage)m_config.Clone();

                // Settings from the file are fitted to the current board, and ADC settings are
                // dropped for a board without an ADC.
                if (m_hwinfo.Adc)
                    m_adc_values.MakeValidForHardware(m_hwinfo);
                else
                    m_adc_values = null;

                // if there are no irds available, these should not be stored
                if (!m_hwinfo.SoftwareLicenses.Dorlenex)
                {
                    foreach (I2cAddress iic in m_dorlenex_map.I2cAddresses)
                    {
                        m_dorlenex_map.SetDorlenexFile(iic, "");
                        m_dorlenex_map.SetPlugInFile(iic, "");
                    }
                }

                UpdateWriteConfigurationNecessary(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The base class is disposed first, then the worker thread so no new data arrives. Each
        /// BackgroundWorker is awaited by pumping messages until it is idle. The derived data
        /// objects are disposed before the lists they were built from: formatter, value list,
        /// parsed list, then the raw list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);

            if (m_worker_thread != null)
            {
                m_worker_thread.Dispose();
                m_worker_thread = null;
            }

            if (m_load_background_worker != null)
            {
                // Application.DoEvents lets each worker's completion be processed on this thread.
                // Without it, IsBusy would stay true.
                while (m_load_background_worker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            if (m_export_background_worker != null)
            {
                while (m_export_background_worker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            if (m_save_background_worker != null)
            {
                while (m_save_background_worker.IsBusy)
                {
                    Application.DoEvents();
                }
            }

            if (m_dorlenex_trace_formatter != null)
            {
                m_dorlenex_trace_formatter.Dispose();
                m_dorlenex_trace_formatter = null;
            }

            if (m_dorlenex_trace_value_list != null)
            {
                m_dorlenex_trace_value_list.Dispose();
                m_dorlenex_trace_value_list = null;
            }

            if (m_parsed_tracer_msg_list != null)
            {
                m_parsed_tracer_msg_list.Dispose();
                m_parsed_tracer_msg_list = null;
            }

            if (m_tracer_msg_list != null)
            {
                m_tracer_msg_list.Dispose();
                m_tracer_msg_list = null;
            }

            if (m_adc_list != null)
            {
                m_adc_list.Dispose();
                m_adc_list = null;
            }

            // The list is readonly, so it is cleared rather than set to null.
            m_output_controls.Clear();

            m_control_to_be_printed = null;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Ticks every 150 ms and calls ConfigureStatusBar. It is enabled only while acquisition or
        /// file IO runs.
        /// </summary>
        private System.Windows.Forms.Timer m_status_bar_update_timer;
        private TabControl m_tab_control;
        private SaveFileDialog m_save_dialog;
        /// <summary>
        /// All three workers report progress and support cancellation, which the progress callbacks
        /// and CancelTraceDataIo depend on.
        /// </summary>
        private BackgroundWorker m_save_background_worker;
        private BackgroundWorker m_load_background_worker;
        private OpenFileDialog m_load_dialog;
        private BackgroundWorker m_export_background_worker;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_status_bar_update_timer = new System.Windows.Forms.Timer(this.components);
            this.m_tab_control = new System.Windows.Forms.TabControl();
            this.m_save_dialog = new System.Windows.Forms.SaveFileDialog();
            this.m_save_background_worker = new System.ComponentModel.BackgroundWorker();
            this.m_load_background_worker = new System.ComponentModel.BackgroundWorker();
            this.m_load_dialog = new System.Windows.Forms.OpenFileDialog();
            this.m_export_background_worker = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // m_status_bar_update_timer
            // 
            this.m_status_bar_update_timer.Interval = 150;
            this.m_status_bar_update_timer.Tick += new System.EventHandler(this.m_status_bar_update_timer_Tick);
            // 
            // m_tab_control
            // 
            this.m_tab_control.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.m_tab_control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tab_control.Location = new System.Drawing.Point(0, 0);
            this.m_tab_control.Name = "m_tab_control";
            this.m_tab_control.SelectedIndex = 0;
            this.m_tab_control.Size = new System.Drawing.Size(624, 444);
            this.m_tab_control.TabIndex = 0;
            // 
            // m_save_dialog
            // 
            this.m_save_dialog.DefaultExt = "i2cl";
            this.m_save_dialog.Filter = "Trace Data (*.i2cl)|*.i2cl";
            // 
            // m_save_background_worker
            // 
            this.m_save_background_worker.WorkerReportsProgress = true;
            this.m_save_background_worker.WorkerSupportsCancellation = true;
            this.m_save_background_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_save_background_worker_DoWork);
            this.m_save_background_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_save_background_worker_ProgressChanged);
            this.m_save_background_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_save_background_worker_RunWorkerCompleted);
            // 
            // m_load_background_worker
            // 
            this.m_load_background_worker.WorkerReportsProgress = true;
            this.m_load_background_worker.WorkerSupportsCancellation = true;
            this.m_load_background_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_load_background_worker_DoWork);
            this.m_load_background_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_load_background_worker_ProgressChanged);
            this.m_load_background_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_load_background_worker_RunWorkerCompleted);
            // 
            // m_load_dialog
            // 
            this.m_load_dialog.DefaultExt = "i2cl";
            this.m_load_dialog.Filter = "Trace Data (*.i2cl)|*.i2cl";
            // 
            // m_export_background_worker
            // 
            this.m_export_background_worker.WorkerReportsProgress = true;
            this.m_export_background_worker.WorkerSupportsCancellation = true;
            this.m_export_background_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_export_background_worker_DoWork);
            this.m_export_background_worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_export_background_worker_ProgressChanged);
            this.m_export_background_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_export_background_worker_RunWorkerCompleted);
            // 
            // TracerFunctionWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(624, 444);
            this.Controls.Add(this.m_tab_control);
            this.Name = "TracerFunctionWindow";
            this.Text = "Tracer";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
