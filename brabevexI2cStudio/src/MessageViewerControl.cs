/*
 * Shows a list of captured bus messages in a virtual table that fills rows on demand, with three
 * views (raw, register, value), each backed by its own mode manager whose parser draws the rows.
 * The host sets the hardware info, the trace formatter, the value list and the map through
 * property setters; Init waits until all four are present, then builds the managers and
 * InitControls applies the stored configuration. When new data arrives the host calls
 * TriggerTracerMessageList, which starts a timer; the tick runs UpdateLister under the value
 * list's mutex to refresh the row count, repaint rows and autoscroll. Changes to address format,
 * radix, time mode, visible columns or view are copied into all three managers and written to the
 * ConfigurationStorage through GetNewValue, which raises OnConfigurationChanged. Export, clipboard
 * copy and printing build their output from the same value list, using configuration controls that
 * are created the first time they are needed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// User control for displaying the i2c message as table
    /// </summary>
    public class MessageViewerControl : TracerOutputControl
    {
        #region public enums
        /// <summary>
        /// Enumeration of possible display modes
        /// </summary>
        public enum DISPLAY_MODE
        {
            /// <summary>Display mode RAW</summary>
            RAW_MODE,
            /// <summary>Display mode constistency checked register view</summary>
            REGISTER_MODE,
            /// <summary>Display mode transactions values</summary>
            VALUE_MODE
        };

        /// <summary>
        /// Enumeration of possible absolute time display modes
        /// </summary>
        public enum ABS_TIME_MODE
        {
            /// <summary>Display mode short f.e. "300 ns"</summary>
            SHORT_MODE,
            /// <summary>Display mode complete f.e. "4263979271.0 ns"</summary>
            COMPLETE_MODE,
            /// <summary>Display mode relative to the first time stamp f.e. "-12014567.0 ns"</summary>
            RELATIVE_MODE
        };
        #endregion

        #region private members
        #region enum members
        /// <summary>
        /// Chooses which of the three managers supplies columns, row color, context menu and row
        /// contents for the on-screen lister. It is set by the constructor and by RawModeActive,
        /// RegisterModeActive and ValueModeActive.
        /// </summary>
        private DISPLAY_MODE m_display_mode;
        // needed for measuring the column width of
        // e.g. message column which is dependent on the message count
        private Graphics m_graph;
        /// <summary>
        /// Key/value settings read by InitControls and written by UpdateConfiguration and
        /// GetNewValue. Flat keys such as "raw_mode" or "7_8_bit_mode" hold bools and ints. The
        /// keys "export_config", "print_config" and "clipboard_config" hold nested
        /// ConfigurationStorage objects. The Configuration setter replaces the whole object.
        /// </summary>
        private ConfigurationStorage m_config_info;
        /// <summary>
        /// Row to keep selected; -1 means no selection. UpdateLister writes it back to the lister
        /// whenever the two differ, so a selection set while the lister could not take it is
        /// applied on the next update.
        /// </summary>
        private long m_selected_row;
        /// <summary>
        /// View used by the print lister's RowNeeded handler. SetMessageViewerForPrinting sets it
        /// from the print configuration, apart from m_display_mode, so printing one view while
        /// another is on screen changes nothing on screen.
        /// </summary>
        private DISPLAY_MODE m_print_mode;
        /// <summary>
        /// One-shot request that UpdateLister consumes: it repaints the whole lister once and
        /// clears the flag. It is set when the tracer list's first element index moves and by the
        /// address, radix and view handlers.
        /// </summary>
        private bool m_full_lister_update;
        /// <summary>
        /// Recomputed for each printed page from the printer's color capability. The print
        /// RowNeeded handler passes it to the manager so status icons are drawn in black and white
        /// on monochrome output.
        /// </summary>
        private bool m_print_black_white;
        /// <summary>
        /// Created on the first BeginPrint and reused for later jobs. Its file name is taken from
        /// m_file_name only at that first creation.
        /// </summary>
        private PrintHeaderFooter m_print_header_footer;
        /// <summary>
        /// Passed, without its directory part, to the print header/footer as the file name.
        /// </summary>
        private string m_file_name;
        /// <summary>
        /// Whether the last row held a complete message at the previous update. While false,
        /// UpdateLister repaints m_incompleted_row on every tick, so a message that is still
        /// arriving is redrawn as it grows.
        /// </summary>
        private bool m_last_row_completed;
        /// <summary>
        /// Index of the last row as seen at the previous update. It is reset to 0 when the tracer
        /// list reports no first element (-1).
        /// </summary>
        private long m_incompleted_row;
        /// <summary>
        /// Largest digit count of the message count seen so far; it starts at 7 and never shrinks.
        /// Example: at 9,999,999 messages the count has 7 digits and nothing happens. At 10,000,000
        /// it has 8 digits, which is greater than 7, so the columns are fetched again from the
        /// manager and the value becomes 8.
        /// </summary>
        private int m_last_message_count_digits;
        /// <summary>
        /// First element index of the tracer list at the previous update; it starts at 0, the int
        /// default. When it differs from the current index, the list start has shifted and every
        /// row is repainted.
        /// </summary>
        private int m_first_element_index;
        /// <summary>
        /// True while acquisition runs. CheckContextItems then disables the copy and go-to items in
        /// all three context menus.
        /// </summary>
        private bool m_tracer_running;
        #endregion

        #region control members
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        private System.Windows.Forms.RadioButton m_rd_raw_mode;
        private System.Windows.Forms.RadioButton m_rd_register_mode;
        private System.Windows.Forms.RadioButton m_rd_value_mode;
        /// <summary>
        /// Virtual table on screen. It stores no message data: it raises RowNeeded for each row it
        /// draws, and LockNeeded, which this control forwards to the active parser.
        /// </summary>
        private AdvancedLister m_adv_lister;
        /// <summary>
        /// Used as a one-shot delay. TriggerTracerMessageList starts it and the first tick stops
        /// it, so bursts of triggers within one interval lead to a single UpdateLister. The
        /// interval is 350 ms, or 400 ms while autoscroll is set.
        /// </summary>
        private System.Windows.Forms.Timer m_update_timer;
        #endregion

        #region class instance members
        /// <summary>
        /// Assigned at most once by the DorlenexMap setter. Its EntryChanged event makes this
        /// control rebuild the lister and save the configuration.
        /// </summary>
        private DorlenexMap m_dorlenex_map;
        /// <summary>
        /// Shared with all three managers and the export controls. Init switches its raw data
        /// format to ASCII while holding its mutex.
        /// </summary>
        private DorlenexTraceFormatter m_dorlenex_trace_formatter;
        /// <summary>
        /// Read by UpdateLicense to enable or disable the register and value views. It is also
        /// passed to every manager and config control.
        /// </summary>
        private HardwareInfo m_hwinfo;
        /// <summary>
        /// Message list shared by the managers, exports and config controls. Every access in this
        /// control goes through MutexEnter/MutexExit, with the exit placed in a finally block.
        /// </summary>
        private DorlenexTraceValueList m_msgs;
        /// <summary>
        /// Raw tracer list, consulted only for its first element index and the first element's
        /// timestamp, which becomes m_abs_time_offset.
        /// </summary>
        private TracerMessageList m_tracer_msgs;
        /// <summary>
        /// The three config controls stay null until their property getter runs or InitControls
        /// finds a stored configuration for them. Export, CopyToClipboard and BeginPrint read them
        /// without a null check.
        /// </summary>
        private MessageViewerConfigExportControl m_export_config_control;
        private MessageViewerConfigExportControl m_copy_to_clipboard_config_control;
        private MessageViewerConfigPrintControl m_print_config_control;
        /// <summary>
        /// Off-screen lister used only for printing. BeginPrint creates it with its own RowNeeded
        /// handler, and EndPrint ends each job.
        /// </summary>
        private AdvancedLister m_print_adv_lister;
        /// <summary>
        /// The three managers are null until Init has run. Most handlers and CheckContextItems use
        /// them; only CheckContextItems, InitControls, UpdateConfiguration, the LockNeeded handler
        /// and Dispose test for null first.
        /// </summary>
        private RawModeManager m_raw_mode_manager;
        private RegisterModeManager m_register_mode_manager;
        private ValueModeManager m_value_mode_manager;
        /// <summary>
        /// ExportData assigns a fresh export object for each export; these fields keep the most
        /// recent one of each format.
        /// </summary>
        private TraceData2Ascii m_data_ascii_export;
        private TraceData2Csv m_data_csv_export;
        private TraceData2Html m_data_html_export;
        /// <summary>
        /// User setting for autoscroll. m_manual_autoscroll is the working state: a manual scroll
        /// clears it, and starting the tracer or setting ScrollAutomatically restores it. Both
        /// flags must be true before the lister jumps to its end.
        /// </summary>
        private bool m_autoscroll;
        private bool m_manual_autoscroll;
        /// <summary>
        /// Set by ExportData and read by the progress handler to choose between a file name and a
        /// clipboard message.
        /// </summary>
        private bool m_copy_to_clipboard;
        /// <summary>
        /// Timestamp of the tracer list's first element, refreshed by every UpdateLister that finds
        /// a first element. It is the base used in RELATIVE_MODE on screen, in exports and in
        /// single-row copies.
        /// </summary>
        private ulong m_abs_time_offset;
        /// <summary>
        /// True from TriggerTracerMessageList until the timer tick has run UpdateLister. The
        /// setting handlers also hold it around their own UpdateLister call. While it is set,
        /// TriggerTracerMessageList does nothing, so no second timer run is queued.
        /// </summary>
        private bool m_update_in_progress;
        /// <summary>
        /// LastElementIndex of the parsed tracer list when RowCount was last applied. UpdateLister
        /// resets RowCount whenever the two differ, so handlers set this field to -1 or 0 to force
        /// that reset, unless the list's last index happens to equal the value written.
        /// </summary>
        private int m_last_saved_index;
        #endregion

        #region WinForms designer part
        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        #endregion

        #region public constructor
        /// <summary>
        /// Creates a new MessageViewerControl
        /// </summary>
        public MessageViewerControl()
        {
            // call the method to setup the component
            // of the windows forms to initialize all needed tings
            this.InitializeComponent();

            // create a storeage for the configuration so that
            // the settings can be saved
            m_config_info
                = new ConfigurationStorage(this, new Version(1, 0));

            // Keeps the progress text set to the file form until ExportData runs for the first
            // time.
            m_copy_to_clipboard = false;

            // setup the internal configuration variable
            m_display_mode = DISPLAY_MODE.RAW_MODE;
            // Replaced by SetMessageViewerForPrinting before any page is printed.
            m_print_mode = DISPLAY_MODE.RAW_MODE;

            // set the name for the control if you need an internal name
            if (Language.IsGerman)
                this.Name = "Nachrichten-Ansicht";
            else
                this.Name = "Message View";

            // -1 stands for no selection here and in UpdateLister, SetSelection and the mode
            // handler.
            m_selected_row = -1;
            m_autoscroll = false;
            m_manual_autoscroll = false;
            m_full_lister_update = false;
            m_print_black_white = false;
            m_last_row_completed = false;
            m_tracer_running = false;

            m_incompleted_row = 0;
            m_update_in_progress = false;
            // With 7 digits, the first column refresh for width happens when the count reaches
            // 10,000,000.
            m_last_message_count_digits = 7;
            // -1 differs from any real last index the parsed list is likely to report first, so
            // the first update applies RowCount.
            m_last_saved_index = -1;
        }
        #endregion

        #region public properties
        /// <summary>
        /// Specifies if the tracer is still running to disable setting dependent functionality
        /// </summary>
        public override bool DataAcquisitionRunning
        {
            set
            {
                // CheckContextItems runs with the new state, so the copy and go-to menu items are
                // disabled as soon as acquisition starts.
                m_tracer_running = value;
                CheckContextItems();

                //if stopped jump to bottom in autoscroll mode and autoscroll is selected
                if (!value && m_autoscroll && m_manual_autoscroll)
                {
                    // Position 0 followed by TopRowIndex = RowCount is how this control scrolls to
                    // the end. It is used here only when acquisition stops while autoscroll is
                    // both set and still in effect.
                    m_adv_lister.TopRowPosition = 0;
                    m_adv_lister.TopRowIndex = m_adv_lister.RowCount;
                }

                // reactivate autoscroll when the tracer runs
                if (m_tracer_running && m_autoscroll)
                    m_manual_autoscroll = true;
            }
        }

        /// <summary>
        /// Sets or gets the select row on scroll work or not
        /// </summary>
        public override bool ScrollAutomatically
        {
            set
            {
                // Both flags are set together, so turning autoscroll on also cancels an earlier
                // manual scroll, and turning it off clears both.
                m_autoscroll = value;
                m_manual_autoscroll = value;

                // The update timer's interval is the only other effect: 400 ms with autoscroll,
                // 350 ms without.
                if (m_autoscroll)
                    m_update_timer.Interval = 400;
                else
                    m_update_timer.Interval = 350;
            }
        }

        /// <summary>
        /// Specifies the hardware information needed to initialize the individual views
        /// </summary>
        public override HardwareInfo HardwareInfo
        {
            set
            {
                // Init returns early until the formatter, hardware info, value list and map are
                // all set, so the host may call these setters in any order.
                m_hwinfo = value;

                Init();
            }
        }

        /// <summary>
        /// Specifies the dorlenex trace formater information needed to initialize the individual views
        /// </summary>
        public override DorlenexTraceFormatter DorlenexTraceFormatter
        {
            set
            {
                // Like the other setters, it stores the value and then tries Init, which does
                // nothing until all four inputs exist.
                m_dorlenex_trace_formatter = value;

                Init();
            }
        }

        /// <summary>
        /// Specifies the dorlenex trace value list needed to initialize the individual view
        /// </summary>
        public override DorlenexTraceValueList DorlenexTraceValueList
        {
            set
            {
                // This list is handed to each manager and config control when they are created, so
                // it must be set before Init completes.
                m_msgs = value;

                Init();
            }
        }

        /// <summary>
        /// Specifies the tracer message list needed to update the individual views
        /// </summary>
        public override TracerMessageList TracerMessageList
        {
            set
            {
                // Does not call Init. UpdateLister returns at once while this is null, so no rows
                // appear until it is set.
                m_tracer_msgs = value;
            }
        }

        /// <summary>
        /// Specifies the dorlenex map needed to init the individual views
        /// </summary>
        public override DorlenexMap DorlenexMap
        {
            set
            {
                // check if the you don't want to overwrite the examined map
                if (m_dorlenex_map == null)
                {
                    // Only the first assignment is kept; later maps are ignored, so EntryChanged
                    // stays subscribed on a single instance.
                    m_dorlenex_map = value;
                    // A changed map entry alters how cached rows are parsed, so the handler clears
                    // and rebuilds the lister.
                    m_dorlenex_map.EntryChanged += new EventHandler<DorlenexMap.EntryEventArgs>(m_dorlenex_map_EntryChanged);
                    Init();
                }
            }
        }

        /// <summary>
        /// Property to acces a configuration storage
        /// </summary>
        public override ConfigurationStorage Configuration
        {
            get
            {
                // Copies the current UI state into the storage first, raising
                // OnConfigurationChanged if anything differs, so callers always receive up-to-date
                // values.
                UpdateConfiguration();

                return m_config_info;
            }

            set
            {
                // Replaces the storage and applies it to the controls. InitControls returns
                // immediately until Init has created the managers.
                m_config_info = value;
                InitControls();
            }
        }

        /// <summary>
        /// Property to acces the graphical interface of a tracer export control
        /// </summary>
        public override TracerExportConfigControl TracerExportControl
        {
            get
            {
                // Requires Init to have run, because the control is built from the managers'
                // column visibility and time mode.
                InitExportConfigControl();

                return m_export_config_control;
            }
        }

        /// <summary>
        /// Property to acces the graphical interface of a print config control
        /// </summary>
        public override PrintConfigControl PrintConfigControl
        {
            get
            {
                // Built on first access from the managers' current column visibility and display
                // mode, so it also needs Init to have run.
                InitPrintConfigControl();

                return m_print_config_control;
            }
        }

        /// <summary>
        /// Property to acces the graphical interface of a tracer copy to clipboard control
        /// </summary>
        public override TracerExportConfigControl TracerCopyToClipboardControl
        {
            get
            {
                // Same lazy creation as the export control, with the copy-to-clipboard flag set on
                // the new instance.
                InitCopyToClipboardControl();

                return m_copy_to_clipboard_config_control;
            }
        }

        /// <summary>
        /// Name and path needed for the tool tip text of eagle eye
        /// </summary>
        public override string FileName
        {
            set
            {
                // Read only when the print header/footer is created, so a change after the first
                // print job is not seen there.
                m_file_name = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Triggers the update mechanism for the table because new messages arrived
        /// </summary>
        public override void TriggerTracerMessageList()
        {
            // Skips the update while the control is being disposed, since the timer, lister and
            // managers are being torn down.
            if (this.Disposing)
                return;

            // skip updates for abort of tracer list
            if (!m_update_in_progress)
            {
                // The count is read under the list mutex because acquisition may change the list
                // at the same time.
                m_msgs.MutexEnter();
                try
                {
                    // An empty list means any remembered selection is stale; clearing it stops
                    // UpdateLister from reselecting a row that no longer exists.
                    if (m_msgs.Count == 0)
                        m_selected_row = -1;
                }
                finally
                {
                    m_msgs.MutexExit();
                }
                // Set before the timer starts, so repeated triggers before the tick return at the
                // check above instead of restarting the timer.
                m_update_in_progress = true;

                // The tick stops the timer and runs UpdateLister once, then clears
                // m_update_in_progress to accept the next trigger.
                m_update_timer.Start();
            }
        }

        /// <summary>
        /// Method to export its data into a file
        /// </summary>
        public override void Export()
        {
            // Uses the file export control, which must already exist from TracerExportControl or a
            // stored "export_config".
            ExportData(m_export_config_control, true);
        }

        /// <summary>
        /// Method to export its data into the clipboard
        /// </summary>
        public override void CopyToClipboard()
        {
            // Uses the clipboard control, which must already exist from
            // TracerCopyToClipboardControl or a stored "clipboard_config".
            ExportData(m_copy_to_clipboard_config_control, false);
        }

        /// <summary>
        /// This method should prepare the print process
        /// </summary>
        /// <param name="e">Information about the print setup like a print preview or print</param>
        public override void BeginPrint(PrintEventArgs e)
        {
            // The header/footer is created once, and its file name is fixed at that moment.
            if (m_print_header_footer == null)
            {
                m_print_header_footer = new PrintHeaderFooter();
                m_print_header_footer.FileName = Path.GetFileName(m_file_name);
            }

            // The header/footer gets BeginPrint first, then the lister is set up for this job.
            m_print_header_footer.BeginPrint(e);
            ConfigurationStorage config_info;

            // A preview uses the control's preview settings; a real print uses its saved
            // configuration. Either way m_print_config_control must exist.
            if (e.PrintAction == PrintAction.PrintToPreview)
                config_info = m_print_config_control.PreviewConfig;
            else
                config_info = m_print_config_control.Configuration;

            // The print lister is created on first use with its own RowNeeded handler and black
            // separators. On reuse, its row count drops to 0 before the new columns and range are
            // applied.
            if (m_print_adv_lister == null)
            {
                m_print_adv_lister = new AdvancedLister(true);
                m_print_adv_lister.RowNeeded += new EventHandler<AdvancedLister.RowNeededEventArgs>(m_print_adv_lister_RowNeeded);
                m_print_adv_lister.SeparatorColor = Color.Black;
            }
            else
                m_print_adv_lister.RowCount = 0;

            // Sets m_print_mode, the print columns and the row range, and blackens the chosen
            // parser's separators before the lister starts printing.
            SetMessageViewerForPrinting(config_info);
            m_print_adv_lister.BeginPrint();
        }

        /// <summary>
        /// Prints the specified page
        /// </summary>
        /// <param name="e">Information about the page design</param>
        public override void QueryPageSettings(QueryPageSettingsEventArgs e)
        {
            // Page settings come only from the header/footer; the lister adds none.
            m_print_header_footer.QueryPageSettings(e);
        }

        /// <summary>
        /// Prints the specified page
        /// </summary>
        /// <param name="e">Information about the page layout and the page to print</param>
        public override void PrintPage(PrintPageEventArgs e)
        {
            // The clip region is saved because the header/footer and the lister may change it. It
            // is put back after the page so the caller's Graphics is left as it came.
            Region rgn_save = e.Graphics.Clip.Clone();

            m_print_header_footer.PrintPage(e);
            // Decides per page whether the print RowNeeded handler draws icons in black and white.
            m_print_black_white = !TimeViewer.TimeViewerStorage.PrintsInColor(e, true);

            // Print draws the next rows into the margin bounds and returns whether rows remain,
            // which becomes HasMorePages.
            e.HasMorePages = m_print_adv_lister.Print(e.Graphics, e.MarginBounds);
            e.Graphics.Clip = rgn_save;
        }

        /// <summary>
        /// Cleans up the print methods
        /// </summary>
        /// <param name="e">Contains information about the object being printed</param>
        public override void EndPrint(PrintEventArgs e)
        {
            // Undoes the black separators that SetMessageViewerForPrinting set, for all three
            // parsers whichever one was printed, so the screen view goes back to its normal
            // separator color.
            m_raw_mode_manager.Parser.SeparatorColor = SystemColors.Control;
            m_register_mode_manager.Parser.SeparatorColor = SystemColors.Control;
            m_value_mode_manager.Parser.SeparatorColor = SystemColors.Control;
            m_print_adv_lister.EndPrint();
        }
        #endregion

        #region private methods
        /// <summary>
        /// Init all needed data after the key initial values where transfered
        /// </summary>
        private void Init()
        {
            // check if all needed vars are set before the generic managers
            // will be intialized.
            if (m_dorlenex_trace_formatter == null)
                return;
            // Each missing input ends Init without side effects; a later setter call retries it.
            if (m_hwinfo == null)
                return;
            if (m_msgs == null)
                return;
            if (m_dorlenex_map == null)
                return;

            // init graphics need for measuring the column width
            m_graph = this.CreateGraphics();

            // check the software licenses of this system
            UpdateLicense();

            // The formatter is shared, so its format is changed only while holding its mutex, and
            // the mutex is released in finally even if the set throws.
            m_dorlenex_trace_formatter.MutexEnter();
            try
            {
                // The format is set before the managers are built, so they all start with ASCII
                // raw data formatting.
                m_dorlenex_trace_formatter.RawDataFormat = DorlenexTraceFormatter.RawDataFormatStyle.RAW_DATA_FORMAT_ASCII;
            }
            finally
            {
                m_dorlenex_trace_formatter.MutexExit();
            }

            // init all display mode managers for the views
            m_raw_mode_manager = new RawModeManager(m_hwinfo, m_msgs, m_dorlenex_map, m_dorlenex_trace_formatter, m_graph);
            // The raw view's row color is the same as the designer's default lister color, so the
            // lister looks the same before and after the first switch to raw mode.
            m_raw_mode_manager.AlternatingRowColor = Color.FromArgb(216, 228, 248);
            // All three managers share the same handlers. Those handlers copy each change into all
            // three managers, so address, radix and time format stay the same across views.
            m_raw_mode_manager.ColumnsVisibleStatus += new EventHandler<MessageViewModeManager.ColumnsVisibleStatusEventArgs>(m_mode_manager_ColumnsVisibleStatus);
            m_raw_mode_manager.AddressFormatComboBox.SelectedIndexChanged += new EventHandler(m_men_cmb_adr_Click);
            m_raw_mode_manager.RadixFormatComboBox.SelectedIndexChanged += new EventHandler(m_men_cmb_radix_Click);
            m_raw_mode_manager.ContextMenue.CopyToClipboardItem.Click += new EventHandler(CopyToClipboardItem_Click);
            m_raw_mode_manager.ContextMenue.CopyRowToClipboardItem.Click += new EventHandler(CopyRowToClipboardItem_Click);
            m_raw_mode_manager.ContextMenue.GoToMessageItem.Click += new EventHandler(GoToMessageItem_Click);
            m_raw_mode_manager.ContextMenue.AbsTimeCmbItem.SelectedIndexChanged += new EventHandler(AbsTimeCmbItem_Click);

            // Built with the same inputs as the raw manager; only its color and the view it
            // renders differ.
            m_register_mode_manager = new RegisterModeManager(m_hwinfo, m_msgs, m_dorlenex_map, m_dorlenex_trace_formatter, m_graph);
            m_register_mode_manager.AlternatingRowColor = Color.Beige;
            m_register_mode_manager.ColumnsVisibleStatus += new EventHandler<MessageViewModeManager.ColumnsVisibleStatusEventArgs>(m_mode_manager_ColumnsVisibleStatus);
            m_register_mode_manager.AddressFormatComboBox.SelectedIndexChanged += new EventHandler(m_men_cmb_adr_Click);
            m_register_mode_manager.RadixFormatComboBox.SelectedIndexChanged += new EventHandler(m_men_cmb_radix_Click);
            m_register_mode_manager.ContextMenue.CopyToClipboardItem.Click += new EventHandler(CopyToClipboardItem_Click);
            m_register_mode_manager.ContextMenue.CopyRowToClipboardItem.Click += new EventHandler(CopyRowToClipboardItem_Click);
            m_register_mode_manager.ContextMenue.GoToMessageItem.Click += new EventHandler(GoToMessageItem_Click);
            m_register_mode_manager.ContextMenue.AbsTimeCmbItem.SelectedIndexChanged += new EventHandler(AbsTimeCmbItem_Click);

            // Last of the three managers; all must exist before RowNeeded is hooked, since the
            // handler uses whichever one is active.
            m_value_mode_manager = new ValueModeManager(m_hwinfo, m_msgs, m_dorlenex_map, m_dorlenex_trace_formatter, m_graph);
            m_value_mode_manager.AlternatingRowColor = Color.BlanchedAlmond;
            m_value_mode_manager.ColumnsVisibleStatus += new EventHandler<MessageViewModeManager.ColumnsVisibleStatusEventArgs>(m_mode_manager_ColumnsVisibleStatus);
            m_value_mode_manager.AddressFormatComboBox.SelectedIndexChanged += new EventHandler(m_men_cmb_adr_Click);
            m_value_mode_manager.RadixFormatComboBox.SelectedIndexChanged += new EventHandler(m_men_cmb_radix_Click);
            m_value_mode_manager.ContextMenue.CopyToClipboardItem.Click += new EventHandler(CopyToClipboardItem_Click);
            m_value_mode_manager.ContextMenue.CopyRowToClipboardItem.Click += new EventHandler(CopyRowToClipboardItem_Click);
            m_value_mode_manager.ContextMenue.GoToMessageItem.Click += new EventHandler(GoToMessageItem_Click);
            m_value_mode_manager.ContextMenue.AbsTimeCmbItem.SelectedIndexChanged += new EventHandler(AbsTimeCmbItem_Click);

            // Subscribed only now, because the RowNeeded handler calls into the managers created
            // above.
            m_adv_lister.RowNeeded += new EventHandler<AdvancedLister.RowNeededEventArgs>(m_adv_lister_RowNeeded);

            // init all other control elements
            InitControls();
        }

        /// <summary>
        /// Enables/Disables context menu items
        /// </summary>
        private void CheckContextItems()
        {
            // DataAcquisitionRunning may be set before Init, when the managers do not exist yet.
            if (m_raw_mode_manager == null || m_register_mode_manager == null || m_value_mode_manager == null)
                return;

            // While running, or with no rows, every copy and go-to item in all three menus is
            // disabled and the method stops here.
            if (m_tracer_running || m_adv_lister.RowCount == 0)
            {
                m_raw_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = false;
                m_register_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = false;
                m_value_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = false;

                m_raw_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = false;
                m_register_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = false;
                m_value_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = false;

                m_raw_mode_manager.ContextMenue.GoToMessageItem.Enabled = false;
                m_register_mode_manager.ContextMenue.GoToMessageItem.Enabled = false;
                m_value_mode_manager.ContextMenue.GoToMessageItem.Enabled = false;
                return;
            }

            // Rows exist and acquisition has stopped: the copy-all and go-to items are enabled in
            // all three menus. Copy-row stays as it was until a row is clicked.
            if (m_adv_lister.RowCount > 0)
            {
                m_raw_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = true;
                m_register_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = true;
                m_value_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = true;

                m_raw_mode_manager.ContextMenue.GoToMessageItem.Enabled = true;
                m_register_mode_manager.ContextMenue.GoToMessageItem.Enabled = true;
                m_value_mode_manager.ContextMenue.GoToMessageItem.Enabled = true;

                // CopyRowToClipboardItem will be handled by m_adv_lister_RowSelected
            }
        }

        /// <summary>
        /// Setup controls according to the configuration
        /// </summary>
        private void InitControls()
        {
            // Before Init there are no managers to configure; the Configuration setter may call
            // this earlier.
            if (m_raw_mode_manager == null)
                return;

            // adjust the mode settings
            m_rd_raw_mode.Checked = m_config_info.GetValueWithDefault(
                "raw_mode", m_rd_raw_mode.Checked);
            // Each stored flag defaults to the button's current state. Setting Checked raises
            // CheckedChanged, and the mode handler then switches the view, so the mode follows the
            // stored value.
            m_rd_register_mode.Checked = m_config_info.GetValueWithDefault(
                "reg_mode", m_rd_register_mode.Checked);
            m_rd_value_mode.Checked = m_config_info.GetValueWithDefault(
                "val_mode", m_rd_value_mode.Checked);

            // adjust address mode
            MessageViewModeManager mode_man = m_raw_mode_manager;
            // Only the raw manager's box is set from storage. Its SelectedIndexChanged handler
            // copies the choice into all three parsers and the other two boxes. Index 0 is 7-bit
            // addresses; any other index is 8-bit.
            mode_man.AddressFormatComboBox.SelectedIndex
                = m_config_info.GetValueWithDefault("7_8_bit_mode",
                mode_man.AddressFormatComboBox.SelectedIndex);

            // adjust radix mode
            mode_man.RadixFormatComboBox.SelectedIndex
                = m_config_info.GetValueWithDefault("hex_dec_bit_mode",
                mode_man.RadixFormatComboBox.SelectedIndex);

            // The time mode is stored as an int and cast back to ABS_TIME_MODE. Its default is the
            // raw manager's current mode, and it is applied to the raw manager.
            mode_man.AbsTimeMode = (ABS_TIME_MODE)m_config_info.GetValueWithDefault("abs_time_mode", (int)mode_man.AbsTimeMode);

            // adjust raw mode columns
            bool[] columns = new bool[m_raw_mode_manager.ColumnList.Count];
            // Each column flag falls back to the menu's current visibility when its key is absent.
            // The array indices are the manager's column constants, so the keys must match those
            // used in UpdateConfiguration.
            columns[RawModeManager.NUMBER] =
                m_config_info.GetValueWithDefault("raw_col_number",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.NUMBER]);
            columns[RawModeManager.STATUS] =
                m_config_info.GetValueWithDefault("raw_col_status",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.STATUS]);
            columns[RawModeManager.ADDRESS] =
                m_config_info.GetValueWithDefault("raw_col_address",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.ADDRESS]);
            columns[RawModeManager.MESSAGE_TIME] =
                m_config_info.GetValueWithDefault("raw_col_msg_time",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.MESSAGE_TIME]);
            columns[RawModeManager.ABSOLUTE_TIME] =
                m_config_info.GetValueWithDefault("raw_col_abs_time",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.ABSOLUTE_TIME]);
            columns[RawModeManager.IDLE_TIME] =
                m_config_info.GetValueWithDefault("raw_col_idle_time",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.IDLE_TIME]);
            columns[RawModeManager.DIRECTION] =
                m_config_info.GetValueWithDefault("raw_col_direction",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.DIRECTION]);
            columns[RawModeManager.LENGTH] =
                m_config_info.GetValueWithDefault("raw_col_data_length",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.LENGTH]);
            columns[RawModeManager.DATA] =
                m_config_info.GetValueWithDefault("raw_col_data",
                m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus[RawModeManager.DATA]);
            // The complete array is assigned back in one step after all nine raw-mode flags are
            // filled.
            m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus = columns;

            // adjust register mode columns
            columns = new bool[m_register_mode_manager.ColumnList.Count];
            // Register-mode keys use the "reg_col_" prefix; the REGISTER column is stored under
            // "reg_col_name".
            columns[RegisterModeManager.NUMBER] =
                m_config_info.GetValueWithDefault("reg_col_number",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.NUMBER]);
            columns[RegisterModeManager.STATUS] =
                m_config_info.GetValueWithDefault("reg_col_status",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.STATUS]);
            columns[RegisterModeManager.ADDRESS] =
                m_config_info.GetValueWithDefault("reg_col_address",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.ADDRESS]);
            columns[RegisterModeManager.MESSAGE_TIME] =
                m_config_info.GetValueWithDefault("reg_col_msg_time",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.MESSAGE_TIME]);
            columns[RegisterModeManager.ABSOLUTE_TIME] =
                m_config_info.GetValueWithDefault("reg_col_abs_time",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.ABSOLUTE_TIME]);
            columns[RegisterModeManager.IDLE_TIME] =
                m_config_info.GetValueWithDefault("reg_col_idle_time",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.IDLE_TIME]);
            columns[RegisterModeManager.DIRECTION] =
                m_config_info.GetValueWithDefault("reg_col_direction",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.DIRECTION]);
            columns[RegisterModeManager.REGISTER] =
                m_config_info.GetValueWithDefault("reg_col_name",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.REGISTER]);
            columns[RegisterModeManager.DATA] =
                m_config_info.GetValueWithDefault("reg_col_data",
                m_register_mode_manager.ContextMenue.ColumnsVisibleStatus[RegisterModeManager.DATA]);
            // Register-mode visibility is applied as a whole, like the raw mode array above.
            m_register_mode_manager.ContextMenue.ColumnsVisibleStatus = columns;

            // adjust value mode columns
            columns = new bool[m_value_mode_manager.ColumnList.Count];
            // In value mode the VALUE column uses "val_col_name" and the REGISTERS column uses
            // "val_col_register"; UpdateConfiguration writes back the same pairs.
            columns[ValueModeManager.NUMBER] =
                m_config_info.GetValueWithDefault("val_col_number",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.NUMBER]);
            columns[ValueModeManager.STATUS] =
                m_config_info.GetValueWithDefault("val_col_status",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.STATUS]);
            columns[ValueModeManager.ADDRESS] =
                m_config_info.GetValueWithDefault("val_col_address",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.ADDRESS]);
            columns[ValueModeManager.MESSAGE_TIME] =
                m_config_info.GetValueWithDefault("val_col_msg_time",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.MESSAGE_TIME]);
            columns[ValueModeManager.ABSOLUTE_TIME] =
                m_config_info.GetValueWithDefault("val_col_abs_time",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.ABSOLUTE_TIME]);
            columns[ValueModeManager.IDLE_TIME] =
                m_config_info.GetValueWithDefault("val_col_idle_time",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.IDLE_TIME]);
            columns[ValueModeManager.DIRECTION] =
                m_config_info.GetValueWithDefault("val_col_direction",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.DIRECTION]);
            columns[ValueModeManager.VALUE] =
                m_config_info.GetValueWithDefault("val_col_name",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.VALUE]);
            columns[ValueModeManager.REGISTERS] =
                m_config_info.GetValueWithDefault("val_col_register",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.REGISTERS]);
            columns[ValueModeManager.DATA] =
                m_config_info.GetValueWithDefault("val_col_data",
                m_value_mode_manager.ContextMenue.ColumnsVisibleStatus[ValueModeManager.DATA]);
            // All three views now have their stored column sets, before the active view is chosen
            // below.
            m_value_mode_manager.ContextMenue.ColumnsVisibleStatus = columns;

            // ajdust the display mode
            if (m_rd_raw_mode.Checked)
                RawModeActive();
            else if (m_rd_register_mode.Checked)
                RegisterModeActive();
            else
                ValueModeActive();

            // init the export control if configured
            if (m_config_info.Values.ContainsKey("export_config"))
            {
                // A stored export configuration creates the export control and replaces its
                // settings with the stored nested storage.
                InitExportConfigControl();
                m_export_config_control.Configuration
                    = (ConfigurationStorage)m_config_info.Values["export_config"];
                OnConfigurationChanged();
            }

            // init the print control if configured
            if (m_config_info.Values.ContainsKey("print_config"))
            {
                // A stored print configuration is handled the same way, and the host is told the
                // configuration changed.
                InitPrintConfigControl();
                m_print_config_control.Configuration
                    = (ConfigurationStorage)m_config_info.Values["print_config"];
                OnConfigurationChanged();
            }

            // init the clipboard control if configured
            if (m_config_info.Values.ContainsKey("clipboard_config"))
            {
                // A stored clipboard configuration goes to the clipboard control, so the next
                // CopyToClipboard uses those settings.
                InitCopyToClipboardControl();
                m_copy_to_clipboard_config_control.Configuration
                    = (ConfigurationStorage)m_config_info.Values["clipboard_config"];
                OnConfigurationChanged();
            }
        }

        /// <summary>
        /// helper method to set new config
        /// </summary>
        /// <typeparam name="T">Type of new config value</typeparam>
        /// <param name="name">config value name</param>
        /// <param name="value">config value</param>
        /// <returns>true if value has been changed</returns>
        public bool GetNewValue<T>(string name, T value)
        {
            // Writes only when the key already exists, holds a value of exactly type T and differs
            // by Equals; otherwise it changes nothing and returns false. Example: "raw_mode"
            // stored as true, called with false → stored false, returns true. The same call with
            // true, or with a key that is not present, returns false.
            if (m_config_info.Values.ContainsKey(name) &&
                m_config_info.Values[name].GetType() == typeof(T) &&
                !m_config_info.Values[name].Equals(value))
            {
                // change the config to the new value
                m_config_info.Values[name] = value;
                // True tells the caller to raise OnConfigurationChanged.
                return true;
            }
            // An absent key is not added here, so only keys already in storage can be updated by
            // this method.
            return false;
        }

        /// <summary>
        /// Forces an update of the configuration storage
        /// </summary>
        private void UpdateConfiguration()
        {
            // Collects whether any key changed, so OnConfigurationChanged fires at most once for
            // the whole pass.
            bool changed = false;
            bool[] columns;
            // check raw manager
            if (m_raw_mode_manager != null)
            {
                // The indices below are the raw manager's column constants, paired with the same
                // keys InitControls reads.
                columns = m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus;
                // |= does not short-circuit, so every key is written even after an earlier one
                // reported a change.
                changed |= GetNewValue("raw_col_number", columns[RawModeManager.NUMBER]);
                changed |= GetNewValue("raw_col_status", columns[RawModeManager.STATUS]);
                changed |= GetNewValue("raw_col_address", columns[RawModeManager.ADDRESS]);
                changed |= GetNewValue("raw_col_msg_time", columns[RawModeManager.MESSAGE_TIME]);
                changed |= GetNewValue("raw_col_abs_time", columns[RawModeManager.ABSOLUTE_TIME]);
                changed |= GetNewValue("raw_col_idle_time", columns[RawModeManager.IDLE_TIME]);
                changed |= GetNewValue("raw_col_direction", columns[RawModeManager.DIRECTION]);
                changed |= GetNewValue("raw_col_data_length", columns[RawModeManager.LENGTH]);
                changed |= GetNewValue("raw_col_data", columns[RawModeManager.DATA]);
                // The raw radio button's state is saved together with the raw columns.
                changed |= GetNewValue("raw_mode", m_rd_raw_mode.Checked);
            }

            // check register manager
            if (m_register_mode_manager != null)
            {
                // Register columns use the "reg_col_" keys, with REGISTER mapped to
                // "reg_col_name".
                columns = m_register_mode_manager.ContextMenue.ColumnsVisibleStatus;
                changed |= GetNewValue("reg_col_number", columns[RegisterModeManager.NUMBER]);
                changed |= GetNewValue("reg_col_status", columns[RegisterModeManager.STATUS]);
                changed |= GetNewValue("reg_col_address", columns[RegisterModeManager.ADDRESS]);
                changed |= GetNewValue("reg_col_msg_time", columns[RegisterModeManager.MESSAGE_TIME]);
                changed |= GetNewValue("reg_col_abs_time", columns[RegisterModeManager.ABSOLUTE_TIME]);
                changed |= GetNewValue("reg_col_idle_time", columns[RegisterModeManager.IDLE_TIME]);
                changed |= GetNewValue("reg_col_direction", columns[RegisterModeManager.DIRECTION]);
                changed |= GetNewValue("reg_col_name", columns[RegisterModeManager.REGISTER]);
                changed |= GetNewValue("reg_col_data", columns[RegisterModeManager.DATA]);
                changed |= GetNewValue("reg_mode", m_rd_register_mode.Checked);
            }

            // check value manager
            if (m_register_mode_manager != null)
            {
                // Value columns use the "val_col_" keys, with VALUE mapped to "val_col_name" and
                // REGISTERS to "val_col_register".
                columns = m_value_mode_manager.ContextMenue.ColumnsVisibleStatus;
                changed |= GetNewValue("val_col_number", columns[ValueModeManager.NUMBER]);
                changed |= GetNewValue("val_col_status", columns[ValueModeManager.STATUS]);
                changed |= GetNewValue("val_col_address", columns[ValueModeManager.ADDRESS]);
                changed |= GetNewValue("val_col_msg_time", columns[ValueModeManager.MESSAGE_TIME]);
                changed |= GetNewValue("val_col_abs_time", columns[ValueModeManager.ABSOLUTE_TIME]);
                changed |= GetNewValue("val_col_idle_time", columns[ValueModeManager.IDLE_TIME]);
                changed |= GetNewValue("val_col_direction", columns[ValueModeManager.DIRECTION]);
                changed |= GetNewValue("val_col_name", columns[ValueModeManager.VALUE]);
                changed |= GetNewValue("val_col_register", columns[ValueModeManager.REGISTERS]);
                changed |= GetNewValue("val_col_data", columns[ValueModeManager.DATA]);
                changed |= GetNewValue("val_mode", m_rd_value_mode.Checked);
            }

            // check export config
            if (m_export_config_control != null)
            {
                // A nested configuration seen for the first time is added with Add and counts as a
                // change. Later passes compare it through GetNewValue, which replaces it only when
                // Equals reports a difference.
                if (!m_config_info.Values.ContainsKey("export_config"))
                {
                    m_config_info.Values.Add(
                        "export_config", m_export_config_control.Configuration);
                    changed = true;
                }
                else
                    changed |= GetNewValue("export_config", m_export_config_control.Configuration);
            }

            // check print config
            if (m_print_config_control != null)
            {
                // The print configuration is handled like the export one: added on first sight,
                // compared afterwards.
                if (!m_config_info.Values.ContainsKey("print_config"))
                {
                    m_config_info.Values.Add(
                        "print_config", m_print_config_control.Configuration);
                    changed = true;
                }
                else
                    changed |= GetNewValue("print_config", m_print_config_control.Configuration);
            }

            // check copy to clipboard config
            if (m_copy_to_clipboard_config_control != null)
            {
                // Same add-or-compare step for the clipboard configuration.
                if (!m_config_info.Values.ContainsKey("clipboard_config"))
                {
                    m_config_info.Values.Add(
                        "clipboard_config", m_copy_to_clipboard_config_control.Configuration);
                    changed = true;
                }
                else
                    changed |= GetNewValue("clipboard_config", m_copy_to_clipboard_config_control.Configuration);
            }

            // check state of configuration
            if (changed)
                OnConfigurationChanged();
        }

        /// <summary>
        /// Create a new export config control if is not already there
        /// </summary>
        private void InitCopyToClipboardControl()
        {
            // Built only once. The visible-column sets per view, the current display mode and the
            // raw manager's time mode are passed to it at this moment.
            if (m_copy_to_clipboard_config_control == null)
            {
                Dictionary<DISPLAY_MODE, bool[]> visible_columns = new Dictionary<DISPLAY_MODE, bool[]>();
                visible_columns.Add(DISPLAY_MODE.RAW_MODE, m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus);
                visible_columns.Add(DISPLAY_MODE.REGISTER_MODE, m_register_mode_manager.ContextMenue.ColumnsVisibleStatus);
                visible_columns.Add(DISPLAY_MODE.VALUE_MODE, m_value_mode_manager.ContextMenue.ColumnsVisibleStatus);

                m_copy_to_clipboard_config_control = new MessageViewerConfigExportControl(
                    m_msgs, m_dorlenex_map, m_hwinfo, m_dorlenex_trace_formatter, visible_columns, m_display_mode, m_raw_mode_manager.AbsTimeMode);
                // This flag marks the instance as the clipboard variant; otherwise it is built
                // exactly like the file export control.
                m_copy_to_clipboard_config_control.CopyToClipboard = true;
            }
        }

        /// <summary>
        /// Creates a new export config control if is not already there
        /// </summary>
        private void InitExportConfigControl()
        {
            // Same construction as the clipboard control, without the clipboard flag.
            if (m_export_config_control == null)
            {
                Dictionary<DISPLAY_MODE, bool[]> visible_columns = new Dictionary<DISPLAY_MODE, bool[]>();
                visible_columns.Add(DISPLAY_MODE.RAW_MODE, m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus);
                visible_columns.Add(DISPLAY_MODE.REGISTER_MODE, m_register_mode_manager.ContextMenue.ColumnsVisibleStatus);
                visible_columns.Add(DISPLAY_MODE.VALUE_MODE, m_value_mode_manager.ContextMenue.ColumnsVisibleStatus);

                m_export_config_control = new MessageViewerConfigExportControl(
                    m_msgs, m_dorlenex_map, m_hwinfo, m_dorlenex_trace_formatter, visible_columns, m_display_mode, m_raw_mode_manager.AbsTimeMode);
            }
        }

        /// <summary>
        /// Creates a new print config control if is not already there
        /// </summary>
        private void InitPrintConfigControl()
        {
            // Same visibility snapshot, but this control receives this viewer instead of a time
            // mode.
            if (m_print_config_control == null)
            {
                Dictionary<DISPLAY_MODE, bool[]> visible_columns = new Dictionary<DISPLAY_MODE, bool[]>();
                visible_columns.Add(DISPLAY_MODE.RAW_MODE, m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus);
                visible_columns.Add(DISPLAY_MODE.REGISTER_MODE, m_register_mode_manager.ContextMenue.ColumnsVisibleStatus);
                visible_columns.Add(DISPLAY_MODE.VALUE_MODE, m_value_mode_manager.ContextMenue.ColumnsVisibleStatus);

                // Requires all three managers, so it must not run before Init.
                m_print_config_control
                    = new MessageViewerConfigPrintControl(
                    m_msgs, m_dorlenex_map, m_hwinfo, m_dorlenex_trace_formatter, visible_columns, m_display_mode, this);
            }
        }

        /// <summary>
        /// Sets the message viewer as if images to print
        /// </summary>
        /// <param name="config"></param>
        private void SetMessageViewerForPrinting(ConfigurationStorage config)
        {
            // The current on-screen column visibility per view is passed along with the print
            // configuration to MessageViewerConfigurationManager.
            Dictionary<DISPLAY_MODE, bool[]> visible_columns = new Dictionary<DISPLAY_MODE, bool[]>();
            visible_columns.Add(DISPLAY_MODE.RAW_MODE, m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus);
            visible_columns.Add(DISPLAY_MODE.REGISTER_MODE, m_register_mode_manager.ContextMenue.ColumnsVisibleStatus);
            visible_columns.Add(DISPLAY_MODE.VALUE_MODE, m_value_mode_manager.ContextMenue.ColumnsVisibleStatus);

            // init the conversion manager for the configurations
            MessageViewerConfigurationManager config_manager
                = new MessageViewerConfigurationManager(config, visible_columns);

            // setup the format dependent sections
            switch (config_manager.TraceMode)
            {
                // Each case fills a flag array in the column order of that view's manager and asks
                // it for a print column list. It also turns that parser's separators black;
                // EndPrint puts them back.
                case TraceDataExportBase.DataMode.RAW:
                    m_print_mode = DISPLAY_MODE.RAW_MODE;
                    bool[] config_pars = {config_manager.GetMessageNumberEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.GetAddressEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.GetMessageTimeEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.GetAbsoluteTimeEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.GetIdleTimeEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.RAW),
		                                  config_manager.DataLengthEnable,
		                                  config_manager.GetDataEnable(TraceDataExportBase.DataMode.RAW)};
                    // The print lister gets its own column list, so the on-screen lister's columns
                    // stay unchanged.
                    m_print_adv_lister.Columns = m_raw_mode_manager.GetColumnList(config_pars);

                    // adjust the address, direction and length view to its default
                    m_raw_mode_manager.Parser.SeparatorColor = Color.Black;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    // Register printing sets m_print_mode, so the print RowNeeded handler uses the
                    // register manager.
                    m_print_mode = DISPLAY_MODE.REGISTER_MODE;
                    bool[] config_pars2 = {config_manager.GetMessageNumberEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.GetAddressEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.GetMessageTimeEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.GetAbsoluteTimeEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.GetIdleTimeEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.REGISTER),
		                                   config_manager.RegisterEnable,
		                                   config_manager.GetDataEnable(TraceDataExportBase.DataMode.REGISTER)};
                    // Columns come from the register manager, filtered by the print flags.
                    m_print_adv_lister.Columns = m_register_mode_manager.GetColumnList(config_pars2);

                    // adjust the address, direction and length view to its default
                    m_register_mode_manager.Parser.SeparatorColor = Color.Black;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    // Value printing uses the value manager for both columns and row contents.
                    m_print_mode = DISPLAY_MODE.VALUE_MODE;
                    bool[] config_pars3 = {config_manager.GetMessageNumberEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.GetAddressEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.GetMessageTimeEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.GetAbsoluteTimeEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.GetIdleTimeEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.GetStatusIconsEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.ValueEnable,
		                                   config_manager.GetDataEnable(TraceDataExportBase.DataMode.VALUE),
		                                   config_manager.ValueEnable};
                    // The value manager builds the print columns from this flag array.
                    m_print_adv_lister.Columns = m_value_mode_manager.GetColumnList(config_pars3);

                    // adjust the address, direction and length view to its default
                    m_value_mode_manager.Parser.SeparatorColor = Color.Black;
                    break;
            }
            // The row count is one past EndMessage and the top row is StartMessage, so rows
            // StartMessage through EndMessage print. Example: start 10, end 19 → RowCount 20,
            // printing starts at row 10, 10 rows.
            m_print_adv_lister.RowCount = m_print_config_control.EndMessage + 1;
            m_print_adv_lister.TopRowPosition = 0;
            m_print_adv_lister.TopRowIndex = m_print_config_control.StartMessage;
            m_print_adv_lister.TopRowPosition = 0;
        }

        /// <summary>
        /// Enablea and Disables the mode buttons according to the available licenses
        /// </summary>
        private void UpdateLicense()
        {
            // Without the Dorlenex licence only raw mode is available, so raw mode is forced and the
            // other two buttons are disabled.
            if (!m_hwinfo.SoftwareLicenses.Dorlenex)
            {
                // Checking raw raises CheckedChanged and switches the view to raw, unless it is
                // already checked.
                if (!m_rd_raw_mode.Checked)
                    m_rd_raw_mode.Checked = true;
                // Without the licence, register and value views cannot be chosen.
                m_rd_register_mode.Enabled = false;
                m_rd_value_mode.Enabled = false;
            }
            else
            {
                // With the licence, both buttons are enabled again.
                m_rd_register_mode.Enabled = true;
                m_rd_value_mode.Enabled = true;
            }
        }

        /// <summary>
        /// Init the raw display mode and select the append all needed information
        /// </summary>
        private void RawModeActive()
        {
            // Clearing drops every cached row; the lister stays empty until UpdateLister applies
            // RowCount again. Resetting m_last_saved_index lets that run see a difference.
            m_display_mode = DISPLAY_MODE.RAW_MODE;
            m_adv_lister.Clear();
            m_last_saved_index = 0;

            // activate mode specific settings
            m_adv_lister.Columns = m_raw_mode_manager.ColumnList;
            // Row color and columns come from the raw manager, and its context menu becomes the
            // control's menu.
            m_adv_lister.AlternatingColor = m_raw_mode_manager.AlternatingRowColor;

            // activate raw mode settings for row separator
            m_adv_lister.EnableRowSeparator = true;

            // init the context menu for the mode
            this.ContextMenuStrip = m_raw_mode_manager.ContextMenue;
        }

        /// <summary>
        /// Init the register display mode and select the append all needed information
        /// </summary>
        private void RegisterModeActive()
        {
            // Same steps as RawModeActive, with the register manager.
            m_display_mode = DISPLAY_MODE.REGISTER_MODE;
            m_adv_lister.Clear();
            m_last_saved_index = 0;

            // activate mode specific settings
            m_adv_lister.Columns = m_register_mode_manager.ColumnList;
            // Register view rows alternate in the register manager's color.
            m_adv_lister.AlternatingColor = m_register_mode_manager.AlternatingRowColor;

            // activate register mode settings for row separator
            m_adv_lister.EnableRowSeparator = true;

            // init the context menu for the mode
            this.ContextMenuStrip = m_register_mode_manager.ContextMenue;
        }

        /// <summary>
        /// Init the value display mode and select the append all needed information
        /// </summary>
        private void ValueModeActive()
        {
            // Same steps with the value manager.
            m_display_mode = DISPLAY_MODE.VALUE_MODE;
            m_adv_lister.Clear();
            m_last_saved_index = 0;

            // activate mode specific settings
            m_adv_lister.Columns = m_value_mode_manager.ColumnList;
            // Value view rows alternate in the value manager's color.
            m_adv_lister.AlternatingColor = m_value_mode_manager.AlternatingRowColor;

            // activate register mode settings for row separator
            m_adv_lister.EnableRowSeparator = true;

            // init the context menu for the mode
            this.ContextMenuStrip = m_value_mode_manager.ContextMenue;
        }

        /// <summary>
        /// Method to export its data into the clipboard or a file
        /// </summary>
        private void ExportData(MessageViewerConfigExportControl config_control, bool to_file)
        {
            // out_stream is chosen by the configured format; the clipboard and the file take the
            // same path through the code until the final write.
            TraceDataExportBase out_stream = null;
            // Read by the progress handler to pick its status text.
            m_copy_to_clipboard = !to_file;
            string path;
            // Only a file export has a path; the clipboard case uses an empty one.
            if (to_file)
                path = config_control.Path;
            else
                path = "";
            // The extension is used only to name the entry inside a ZIP archive.
            string ext = "";

            // setup the format dependent sections
            switch ((MessageViewerConfigurationManager.FORMAT)
                config_control.Configuration.Values["format"])
            {
                // A fresh HTML writer with a footer. ConfigTraceExport applies range, columns and
                // time mode, and subscribes progress.
                case MessageViewerConfigurationManager.FORMAT.HTML:
                    m_data_html_export = new TraceData2Html();
                    m_data_html_export.OutputFooter = true;
                    ConfigTraceExport(m_data_html_export, config_control);

                    out_stream = m_data_html_export;
                    ext = ".html";
                    break;
                // CSV takes its separator string from the export configuration.
                case MessageViewerConfigurationManager.FORMAT.CSV:
                    m_data_csv_export = new TraceData2Csv();
                    m_data_csv_export.Separator
                        = (string)config_control.Configuration.Values["csv_separator"];
                    ConfigTraceExport(m_data_csv_export, config_control);

                    out_stream = m_data_csv_export;
                    ext = ".csv";
                    break;
                // ASCII takes its line width from the configuration after the common setup.
                case MessageViewerConfigurationManager.FORMAT.ASCII:
                    m_data_ascii_export = new TraceData2Ascii();
                    ConfigTraceExport(m_data_ascii_export, config_control);
                    m_data_ascii_export.LineWidth
                        = (int)config_control.Configuration.Values["ascii_line_width"];

                    out_stream = m_data_ascii_export;
                    ext = ".txt";
                    break;
            }

            // configure specific data display properties
            switch ((TraceDataExportBase.DataMode)config_control.Configuration.Values["mode"])
            {
                // Address and number formatting come from the chosen view's parser, which is what
                // the screen shows, not from the export configuration.
                case TraceDataExportBase.DataMode.RAW:
                    // Radix true means hex here; the radix handler sets it true for combo index 0.
                    out_stream.I2cAddressesAs8Bit = m_raw_mode_manager.Parser.AddressAs8Bit;
                    out_stream.I2cAddressesAsHex = m_raw_mode_manager.Parser.Radix;
                    out_stream.DataAsHex = m_raw_mode_manager.Parser.Radix;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    // Register exports use the register parser's address and radix settings.
                    out_stream.I2cAddressesAs8Bit = m_register_mode_manager.Parser.AddressAs8Bit;
                    out_stream.I2cAddressesAsHex = m_register_mode_manager.Parser.Radix;
                    out_stream.DataAsHex = m_register_mode_manager.Parser.Radix;

                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    // Value exports use the value parser's address and radix settings.
                    out_stream.I2cAddressesAs8Bit = m_value_mode_manager.Parser.AddressAs8Bit;
                    out_stream.I2cAddressesAsHex = m_value_mode_manager.Parser.Radix;
                    out_stream.DataAsHex = m_value_mode_manager.Parser.Radix;
                    break;
            }

            // The file is written plain, zipped with one entry named "trace" plus the extension
            // (for example "trace.csv"), or gzipped.
            if (to_file)
            {
                // write to a file
                switch ((MessageViewerConfigurationManager.PACKED)config_control.Configuration.Values["packed"])
                {
                    case MessageViewerConfigurationManager.PACKED.PLAIN:
                        out_stream.Write(path);
                        break;
                    case MessageViewerConfigurationManager.PACKED.ZIP:
                        out_stream.WriteWithZip(path, string.Format("trace{0}", ext));
                        break;
                    case MessageViewerConfigurationManager.PACKED.GZIP:
                        out_stream.WriteWithGzip(path);
                        break;
                }   // end switch
            }
            else
            {
                // write to the clipboard
                out_stream.WriteToClipboard();
            }
        }

        /// <summary>
        /// Setup all general settings of a data export file
        /// </summary>
        /// <param name="data_export_base">The current export stream</param>
        /// <param name="config_control">The export configuration</param>
        private void ConfigTraceExport(TraceDataExportBase data_export_base,
                                       MessageViewerConfigExportControl config_control)
        {
            // The export control's configuration is combined with the current column visibility to
            // decide which fields are written.
            ConfigurationStorage config_info = config_control.Configuration;
            Dictionary<DISPLAY_MODE, bool[]> visible_columns = new Dictionary<DISPLAY_MODE, bool[]>();
            visible_columns.Add(DISPLAY_MODE.RAW_MODE, m_raw_mode_manager.ContextMenue.ColumnsVisibleStatus);
            visible_columns.Add(DISPLAY_MODE.REGISTER_MODE, m_register_mode_manager.ContextMenue.ColumnsVisibleStatus);
            visible_columns.Add(DISPLAY_MODE.VALUE_MODE, m_value_mode_manager.ContextMenue.ColumnsVisibleStatus);
            // init the conversion manager for the configurations
            MessageViewerConfigurationManager config_manager
                = new MessageViewerConfigurationManager(config_info, visible_columns);

            // register progress callback
            data_export_base.StatusChanged
                += new EventHandler<TraceDataExportBase.StatusEventArgs>(
                m_trace_data_export_StatusChanged);

            // configure the range of the address table
            Decimal start_message = config_control.StartMessage;
            // Both limits come from the control and are cast to int. They are inclusive: the row
            // copy sets both to one index to copy one row.
            Decimal end_message = config_control.EndMessage;
            data_export_base.StartIndex = (int)start_message;
            data_export_base.StopIndex = (int)end_message;

            // setup the absolute mode settings
            switch (config_manager.AbsTimeMode)
            {
                // SHORT writes short absolute times with no offset; COMPLETE writes full times
                // with no offset; RELATIVE writes full times against m_abs_time_offset from the
                // latest UpdateLister.
                case ABS_TIME_MODE.SHORT_MODE:
                    data_export_base.AbsoluteTimeOffset = 0;
                    data_export_base.AbsoluteTimeCompleteFormat = false;
                    break;
                case ABS_TIME_MODE.COMPLETE_MODE:
                    data_export_base.AbsoluteTimeOffset = 0;
                    data_export_base.AbsoluteTimeCompleteFormat = true;
                    break;
                case ABS_TIME_MODE.RELATIVE_MODE:
                    data_export_base.AbsoluteTimeOffset = m_abs_time_offset;
                    data_export_base.AbsoluteTimeCompleteFormat = true;
                    break;
            }

            // The export reads the shared value list directly.
            data_export_base.DorlenexTraceValueList = m_msgs;
            // The trace mode from the configuration decides which per-mode flags are read below.
            data_export_base.TracerMode = config_manager.TraceMode;

            // transport human understandable configuration to the export data format
            data_export_base.OutputMessageNumber
                = config_manager.GetMessageNumberEnable(data_export_base.TracerMode);
            data_export_base.OutputFlags
                = config_manager.GetStatusIconsEnable(data_export_base.TracerMode);
            data_export_base.OutputAddress
                = config_manager.GetAddressEnable(data_export_base.TracerMode);
            data_export_base.OutputMessageTime
                = config_manager.GetMessageTimeEnable(data_export_base.TracerMode);
            data_export_base.OutputAbsoluteTime
                = config_manager.GetAbsoluteTimeEnable(data_export_base.TracerMode);
            data_export_base.OutputIdleTime
                = config_manager.GetIdleTimeEnable(data_export_base.TracerMode);
            data_export_base.OutputData
                = config_manager.GetDataEnable(data_export_base.TracerMode);

            // The extra column differs by mode: raw links data length to OutputLength, register
            // links RegisterEnable to OutputLength, and value links RegisterEnable to
            // OutputUsedRegister.
            switch (data_export_base.TracerMode)
            {
                case TraceDataExportBase.DataMode.RAW:
                    data_export_base.OutputLength = config_manager.DataLengthEnable;
                    break;
                case TraceDataExportBase.DataMode.REGISTER:
                    data_export_base.OutputLength = config_manager.RegisterEnable;
                    break;
                case TraceDataExportBase.DataMode.VALUE:
                    data_export_base.OutputUsedRegister = config_manager.RegisterEnable;
                    break;
            }   // end switch
        }

        /// <summary>
        /// Update method, called periodically by the update timer.
        /// </summary>
        private void UpdateLister()
        {
            // The whole update runs under the value list mutex. The early return below still
            // releases it through finally.
            m_msgs.MutexEnter();
            try
            {
                // Nothing can be shown before the host supplies the tracer list.
                if (m_tracer_msgs == null)
                    return;

                // -1 means the tracer list has no first element; the repaint index goes back to
                // row 0. Otherwise the first element's timestamp becomes the relative-time base.
                if (m_tracer_msgs.FirstElementIndex == -1)
                    m_incompleted_row = 0;
                else
                    m_abs_time_offset = m_tracer_msgs[m_tracer_msgs.FirstElementIndex].timestamp;

                // check if something moved and thus we should
                // update the internal data because we need to
                // reflect the shifted tracer message list
                if (m_tracer_msgs.FirstElementIndex != m_first_element_index)
                {
                    // Remember the new start and ask for a full repaint below, since rows now
                    // start at a different message.
                    m_first_element_index = m_tracer_msgs.FirstElementIndex;
                    m_full_lister_update = true;
                }

                // update the individual manager properties
                switch (m_display_mode)
                {
                    // Only the active view's manager gets the new offset and message count.
                    case DISPLAY_MODE.RAW_MODE:
                        m_raw_mode_manager.Parser.AbsTimeOffset = m_abs_time_offset;
                        m_raw_mode_manager.MessageCount = m_msgs.Count;
                        break;
                    case DISPLAY_MODE.REGISTER_MODE:
                        m_register_mode_manager.Parser.AbsTimeOffset = m_abs_time_offset;
                        m_register_mode_manager.MessageCount = m_msgs.Count;
                        break;
                    case DISPLAY_MODE.VALUE_MODE:
                        m_value_mode_manager.Parser.AbsTimeOffset = m_abs_time_offset;
                        m_value_mode_manager.MessageCount = m_msgs.Count;
                        break;
                }

                // check if the message column needs to be resized
                if (m_last_message_count_digits < m_msgs.Count.ToString().Length)
                {
                    // Store the new digit count and fetch the columns again from the active
                    // manager, so the number column can widen.
                    m_last_message_count_digits = m_msgs.Count.ToString().Length;
                    switch (m_display_mode)
                    {
                        case DISPLAY_MODE.RAW_MODE:
                            m_adv_lister.Columns = m_raw_mode_manager.ColumnList;
                            break;
                        case DISPLAY_MODE.REGISTER_MODE:
                            m_adv_lister.Columns = m_register_mode_manager.ColumnList;
                            break;
                        case DISPLAY_MODE.VALUE_MODE:
                            m_adv_lister.Columns = m_value_mode_manager.ColumnList;
                            break;
                    }
                }

                // check if the full lister needs to be updated
                // this is for example needed when the defaults change
                // or when the first element pointer of the list has changed
                if (m_full_lister_update)
                {
                    // Cleared before the repaint so one request causes exactly one full
                    // invalidate.
                    m_full_lister_update = false;
                    m_adv_lister.Invalid();
                }

                // check if the last row is still incompleted so that we need
                // to invalid this row, or if the whole last row becomes visible
                if (!m_last_row_completed)
                    m_adv_lister.InvalidRow(m_incompleted_row);

                // check if the parsed messages changed
                // ==> only possible state-seq. detection transaction finished
                // check if the list count changed
                if (m_msgs.GetParsedTracerMessageList().GetTracerMessageList().LastElementIndex != m_last_saved_index)
                {
                    // Runs when the parsed list's last index changed since the last reset.
                    // RowCount follows the value list count, and the view jumps to the end only if
                    // autoscroll is set and still in effect.
                    m_adv_lister.RowCount = m_msgs.Count;
                    if (m_autoscroll && m_manual_autoscroll)
                    {
                        m_adv_lister.TopRowPosition = 0;
                        m_adv_lister.TopRowIndex = m_adv_lister.RowCount;
                    }
                    // After this, when rows exist, the last row's completeness is asked of the raw
                    // manager's parser whatever view is active. Its index is stored so the next
                    // tick repaints it while incomplete.
                    m_last_saved_index = m_msgs.GetParsedTracerMessageList().GetTracerMessageList().LastElementIndex;
                }

                // check if no rows are shown at all so that we should
                // disable context menu items that won't work in this case
                if (m_adv_lister.RowCount > 0)
                {
                    // check the last row state, so that we know if it needs to be updated
                    m_last_row_completed
                        = m_raw_mode_manager.Parser.IsRowCompleted(m_adv_lister.RowCount - 1);
                    // if incomplete we need to store the index of this row
                    m_incompleted_row = m_adv_lister.RowCount - 1;
                }
                else
                {
                    // With no rows, every copy and go-to item in all three menus is disabled.
                    // CheckContextItems or a row click turns them back on.
                    m_raw_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = false;
                    m_register_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = false;
                    m_value_mode_manager.ContextMenue.CopyToClipboardItem.Enabled = false;

                    m_raw_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = false;
                    m_register_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = false;
                    m_value_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = false;

                    m_raw_mode_manager.ContextMenue.GoToMessageItem.Enabled = false;
                    m_register_mode_manager.ContextMenue.GoToMessageItem.Enabled = false;
                    m_value_mode_manager.ContextMenue.GoToMessageItem.Enabled = false;
                }
            }
            finally
            {
                // The mutex is released before the remembered selection is written back to the
                // lister.
                m_msgs.MutexExit();
            }

            // adjust the last seen selection and the row markers, a new selection
            // would come via SetSelection method over the application core
            if (m_adv_lister.SelectRow != m_selected_row && m_selected_row != -1)
                m_adv_lister.SelectRow = m_selected_row;
        }

        /// <summary>
        /// Handles a changed entry event of the dorlenex map
        /// </summary>
        private void m_dorlenex_map_EntryChanged(object sender, DorlenexMap.EntryEventArgs e)
        {
            // save row position for restore
            long top_row_index = m_adv_lister.TopRowIndex;
            // Top row index and position are saved so the view returns to the same place after the
            // rebuild.
            int top_row_pos = m_adv_lister.TopRowPosition;

            // clear lister because data cached
            m_adv_lister.Clear();
            // The lister caches drawn rows, so it is cleared and the saved index reset to 0.
            m_last_saved_index = 0;

            // force map write back to config
            UpdateConfiguration();

            // parse not over tracerMsg list --> to late for update
            m_adv_lister.RowCount = m_msgs.Count;

            // restore row position
            m_adv_lister.TopRowIndex = top_row_index;
            // Index first, then position, to restore the scroll state saved above.
            m_adv_lister.TopRowPosition = top_row_pos;
        }

        /// <summary>
        /// For Column Settings
        /// </summary>
        public void m_men_cmb_adr_Click(object sender, EventArgs e)
        {
            // The sender can be any of the three managers' address boxes. Index 0 selects 7-bit
            // addresses, any other index 8-bit.
            ToolStripComboBox cmbBox = (ToolStripComboBox)sender;
            // ignore same mode switch
            if (cmbBox.SelectedIndex == 0)
            {
                // Returns when the parsers already match. This also ends the nested calls raised
                // when the other boxes' SelectedIndex is set below.
                if (!m_raw_mode_manager.Parser.AddressAs8Bit)
                    return;
                m_raw_mode_manager.Parser.AddressAs8Bit = false;
                m_register_mode_manager.Parser.AddressAs8Bit = false;
                m_value_mode_manager.Parser.AddressAs8Bit = false;
            }
            else
            {
                // Same early return for the 8-bit choice.
                if (m_raw_mode_manager.Parser.AddressAs8Bit)
                    return;
                m_raw_mode_manager.Parser.AddressAs8Bit = true;
                m_register_mode_manager.Parser.AddressAs8Bit = true;
                m_value_mode_manager.Parser.AddressAs8Bit = true;
            }

            // adjust the address mode dropdown boxes
            m_raw_mode_manager.AddressFormatComboBox.SelectedIndex = cmbBox.SelectedIndex;
            // Setting the other boxes fires this handler again, but that call returns at the check
            // above because the parsers are already updated.
            m_register_mode_manager.AddressFormatComboBox.SelectedIndex = cmbBox.SelectedIndex;
            m_value_mode_manager.AddressFormatComboBox.SelectedIndex = cmbBox.SelectedIndex;

            // The combo index is what InitControls reads back under "7_8_bit_mode".
            if (GetNewValue("7_8_bit_mode", cmbBox.SelectedIndex))
                OnConfigurationChanged();

            // Blocks TriggerTracerMessageList while this handler updates the lister itself.
            m_update_in_progress = true;

            // Jump to the end when autoscroll is in effect, or when autoscroll is set and the view
            // sits at the lister's last top row.
            if (m_autoscroll && m_manual_autoscroll
                || (m_autoscroll && m_adv_lister.TopRowIndex == m_adv_lister.LastTopRowIndex))
            {
                m_adv_lister.TopRowPosition = 0;
                m_adv_lister.TopRowIndex = m_adv_lister.RowCount;
            }

            // A full repaint plus a reset saved index make UpdateLister redraw every row in the
            // new format and apply RowCount again.
            m_full_lister_update = true;
            m_last_saved_index = -1;
            UpdateLister();

            // Accept timer-driven updates again.
            m_update_in_progress = false;
        }

        /// <summary>
        /// Handles a changed radix format selection
        /// </summary>
        public void m_men_cmb_radix_Click(object sender, EventArgs e)
        {
            // Index 0 sets Radix true, which exports read as hex; any other index sets it false.
            ToolStripComboBox cmbBox = (ToolStripComboBox)sender;

            // ignore same mode switch
            if (cmbBox.SelectedIndex == 0)
            {
                // Returns when the parsers already match, which also ends the nested calls from
                // syncing the other boxes.
                if (m_raw_mode_manager.Parser.Radix)
                    return;
                m_raw_mode_manager.Parser.Radix = true;
                m_register_mode_manager.Parser.Radix = true;
                m_value_mode_manager.Parser.Radix = true;
            }
            else
            {
                // Same early return for the non-hex choice.
                if (!m_raw_mode_manager.Parser.Radix)
                    return;
                m_raw_mode_manager.Parser.Radix = false;
                m_register_mode_manager.Parser.Radix = false;
                m_value_mode_manager.Parser.Radix = false;
            }

            // adjust the address mode dropdown boxes
            m_raw_mode_manager.RadixFormatComboBox.SelectedIndex = cmbBox.SelectedIndex;
            // Keep all three radix boxes on the same index.
            m_register_mode_manager.RadixFormatComboBox.SelectedIndex = cmbBox.SelectedIndex;
            m_value_mode_manager.RadixFormatComboBox.SelectedIndex = cmbBox.SelectedIndex;

            // The index is stored under "hex_dec_bit_mode" for InitControls.
            if (GetNewValue("hex_dec_bit_mode", cmbBox.SelectedIndex))
                OnConfigurationChanged();

            // Same update sequence as the address handler: block triggers, maybe jump to the end,
            // repaint all, then unblock.
            m_update_in_progress = true;

            // Stay at the end only when autoscroll applies, matching the address handler.
            if (m_autoscroll && m_manual_autoscroll
                || (m_autoscroll && m_adv_lister.TopRowIndex == m_adv_lister.LastTopRowIndex))
            {
                m_adv_lister.TopRowPosition = 0;
                m_adv_lister.TopRowIndex = m_adv_lister.RowCount;
            }

            // Force a redraw of all rows in the new radix.
            m_full_lister_update = true;
            m_last_saved_index = -1;
            UpdateLister();

            // Accept timer-driven updates again.
            m_update_in_progress = false;
        }

        /// <summary>
        /// This is for displaying the message count in the various views
        /// </summary>
        private void m_adv_lister_RowNeeded(object sender, AdvancedLister.RowNeededEventArgs e)
        {
            // The screen always draws color icons. The flag is reset on every row because the same
            // managers also serve printing, which may set it.
            switch (m_display_mode)
            {
                // Raw view rows are filled by the raw parser.
                case DISPLAY_MODE.RAW_MODE:
                    m_raw_mode_manager.DrawGdiIconsBlackWhite = false;
                    m_raw_mode_manager.Parser.RowNeeded((AdvancedLister)sender, e.Row);
                    break;
                // Register view rows are filled by the register parser.
                case DISPLAY_MODE.REGISTER_MODE:
                    m_register_mode_manager.DrawGdiIconsBlackWhite = false;
                    m_register_mode_manager.Parser.RowNeeded((AdvancedLister)sender, e.Row);
                    break;
                // Value view rows are filled by the value parser.
                case DISPLAY_MODE.VALUE_MODE:
                    m_value_mode_manager.DrawGdiIconsBlackWhite = false;
                    m_value_mode_manager.Parser.RowNeeded((AdvancedLister)sender, e.Row);
                    break;
            }
        }

        /// <summary>
        /// This is for displaying the message count in the various views
        /// </summary>
        private void m_print_adv_lister_RowNeeded(object sender, AdvancedLister.RowNeededEventArgs e)
        {
            // Printing dispatches on m_print_mode and applies this page's black-and-white choice
            // to the icons.
            switch (m_print_mode)
            {
                // Raw print rows use the raw parser with the current page's icon mode.
                case DISPLAY_MODE.RAW_MODE:
                    m_raw_mode_manager.DrawGdiIconsBlackWhite = m_print_black_white;
                    m_raw_mode_manager.Parser.RowNeeded((AdvancedLister)sender, e.Row);
                    break;
                // Register print rows use the register parser.
                case DISPLAY_MODE.REGISTER_MODE:
                    m_register_mode_manager.DrawGdiIconsBlackWhite = m_print_black_white;
                    m_register_mode_manager.Parser.RowNeeded((AdvancedLister)sender, e.Row);
                    break;
                // Value print rows use the value parser.
                case DISPLAY_MODE.VALUE_MODE:
                    m_value_mode_manager.DrawGdiIconsBlackWhite = m_print_black_white;
                    m_value_mode_manager.Parser.RowNeeded((AdvancedLister)sender, e.Row);
                    break;
            }
        }

        /// <summary>
        /// List needs update because columns visible status changed
        /// </summary>
        private void m_mode_manager_ColumnsVisibleStatus(object sender,
                                                         MessageViewModeManager.ColumnsVisibleStatusEventArgs e)
        {
            // save row position for restore
            long top_row_index = m_adv_lister.TopRowIndex;

            // Clear cached rows and take the column list from the event.
            m_adv_lister.Clear();
            // The saved index is reset so the next UpdateLister applies RowCount again.
            m_last_saved_index = 0;
            // The new column list replaces the active one before the configuration is saved below.
            m_adv_lister.Columns = e.ColumnList;

            // create new configuration if needed
            UpdateConfiguration();

            // RowCount is set right away from the list count instead of waiting for the timer;
            // only the top row index is restored, not the selection.
            m_adv_lister.RowCount = m_msgs.Count;
            m_adv_lister.TopRowPosition = 0;
            m_adv_lister.TopRowIndex = top_row_index;
        }

        /// <summary>
        /// Callback method for all radio buttons because the active row changed
        /// </summary>
        private void m_rd_mode_Checked_Changed(object sender, EventArgs e)
        {
            // Collects whether any of the three mode keys changed.
            bool changed = false;
            // do not recrate the lister if the event was thrown from a switch
            // to non-check state
            RadioButton rd_check = (RadioButton)sender;
            // Each switch raises CheckedChanged twice, once for the button being unchecked and
            // once for the one being checked; only the second does work.
            if (!rd_check.Checked)
                return;

            // save row positions for restore
            long top_row_index = m_adv_lister.TopRowIndex;
            // Saved before the view switch clears the lister.
            long selected_row = m_adv_lister.SelectRow;

            // A view is rebuilt only if it is not already active, for example when InitControls
            // checks the button that is already on.
            if (rd_check.Equals(m_rd_raw_mode)
                && (m_display_mode != DISPLAY_MODE.RAW_MODE))
                this.RawModeActive();
            else if (rd_check.Equals(m_rd_register_mode)
                     && m_display_mode != DISPLAY_MODE.REGISTER_MODE)
                this.RegisterModeActive();
            else if (rd_check.Equals(m_rd_value_mode)
                     && m_display_mode != DISPLAY_MODE.VALUE_MODE)
                this.ValueModeActive();

            // notify changed configuration
            changed |= GetNewValue("raw_mode", m_rd_raw_mode.Checked)
                   | GetNewValue("reg_mode", m_rd_register_mode.Checked)
                   | GetNewValue("val_mode", m_rd_value_mode.Checked);
            // The three GetNewValue calls above are joined with | rather than ||, so all three
            // keys are written even after one reports a change.
            if (changed)
                OnConfigurationChanged();

            // The forced update below runs with triggers blocked, and with the selection cleared
            // so UpdateLister does not select a stale row.
            m_update_in_progress = true;

            // Full repaint and saved index reset, so UpdateLister refills the new view.
            m_full_lister_update = true;
            m_last_saved_index = -1;
            // The selection is dropped here and restored below only if the new view has enough
            // rows.
            m_selected_row = -1;
            UpdateLister();

            // restore position
            if (top_row_index < m_adv_lister.RowCount)
                m_adv_lister.TopRowIndex = top_row_index;
            // Position and selection are restored only when in range. Example: top row 500 in a
            // view of 300 rows is not restored.
            if (selected_row < m_adv_lister.RowCount)
            {
                m_selected_row = selected_row;
                m_adv_lister.SelectRow = selected_row;
            }

            // Accept timer-driven updates again.
            m_update_in_progress = false;
        }

        /// <summary>
        /// Updates the list entries when new messages arrived
        /// </summary>
        private void m_update_timer_Tick(object sender, EventArgs e)
        {
            // Without a window handle the timer keeps running and retries on the next tick.
            if (!this.IsHandleCreated)
                return;
            // Stopped first, so one trigger leads to exactly one UpdateLister.
            m_update_timer.Stop();
            UpdateLister();

            // Accept the next trigger.
            m_update_in_progress = false;
        }

        /// <summary>
        /// Reports export progress to the host. When the host's OnProgressChanged returns false,
        /// the export is cancelled. The text uses the file export control's path, or a fixed
        /// clipboard message.
        /// </summary>
        private void m_trace_data_export_StatusChanged(object sender, TraceDataExportBase.StatusEventArgs e)
        {
            string text;
            // For file exports the name shown is the export control's file name without its
            // directory.
            if (!m_copy_to_clipboard)
                text = string.Format("Exporting \"{0}\"", Path.GetFileName(m_export_config_control.Path));
            else
                text = "Exporting to clipboard";
            // e.Cancel is the negation of the host's answer, so returning false stops the export.
            e.Cancel = !OnProgressChanged(text, e.Percent, e.ETA);
        }

        /// <summary>
        /// Copy content of full lister to the clipboard on method request
        /// </summary>
        private void CopyToClipboardItem_Click(object sender, EventArgs e)
        {
            // Asks the host to start the copy, rather than exporting from here.
            OnCopyToClipboardRequested();
        }

        /// <summary>
        /// Copy content of actual row of lister to the clipboard on method request
        /// </summary>
        private void CopyRowToClipboardItem_Click(object sender, EventArgs e)
        {
            // No selected row, nothing to copy.
            if (m_adv_lister.SelectRow < 0)
                return;

            // One row exported as ASCII with 120-character lines: start and stop are both the
            // selected index.
            TraceData2Ascii data_export_base = new TraceData2Ascii();
            data_export_base.LineWidth = 120;
            data_export_base.StartIndex = (int)m_adv_lister.SelectRow;
            data_export_base.StopIndex = (int)m_adv_lister.SelectRow;
            // RAW is the default; the switch below overrides it for the register and value views.
            data_export_base.TracerMode = TraceDataExportBase.DataMode.RAW;

            // Time and number formatting come from the manager of the active view.
            MessageViewModeManager config_manager = m_raw_mode_manager;

            switch (m_display_mode)
            {
                case DISPLAY_MODE.REGISTER_MODE:
                    data_export_base.TracerMode = TraceDataExportBase.DataMode.REGISTER;
                    config_manager = m_register_mode_manager;
                    break;
                case DISPLAY_MODE.VALUE_MODE:
                    data_export_base.TracerMode = TraceDataExportBase.DataMode.VALUE;
                    config_manager = m_value_mode_manager;
                    break;
            }

            // setup the absolute mode settings
            switch (config_manager.AbsTimeMode)
            {
                case ABS_TIME_MODE.SHORT_MODE:
                    data_export_base.AbsoluteTimeOffset = 0;
                    data_export_base.AbsoluteTimeCompleteFormat = false;
                    break;
                case ABS_TIME_MODE.COMPLETE_MODE:
                    data_export_base.AbsoluteTimeOffset = 0;
                    data_export_base.AbsoluteTimeCompleteFormat = true;
                    break;
                case ABS_TIME_MODE.RELATIVE_MODE:
                    data_export_base.AbsoluteTimeOffset = m_abs_time_offset;
                    data_export_base.AbsoluteTimeCompleteFormat = true;
                    break;
            }

            // Address and number formatting follow the active view's parser, so the copied row
            // matches the screen.
            data_export_base.I2cAddressesAs8Bit = config_manager.Parser.AddressAs8Bit;
            data_export_base.I2cAddressesAsHex = config_manager.Parser.Radix;
            data_export_base.DataAsHex = config_manager.Parser.Radix;
            data_export_base.DorlenexTraceValueList = m_msgs;
            data_export_base.WriteToClipboard();
        }

        /// <summary>
        /// Sets a new timestamp selection as planned by the user
        /// </summary>
        private void GoToMessageItem_Click(object sender, EventArgs e)
        {
            // The dialog is disposed when the block ends, including on cancel.
            using (GoToMessageDialog dlg = new GoToMessageDialog())
            {
                // Message numbers are zero-based: with 50 complete messages the maximum is 49.
                dlg.MessageMaximum = m_msgs.GetParsedTracerMessageList().CompleteMessageCount - 1;
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;

                // -1 from the dialog means no message was chosen.
                if (dlg.Message == -1)
                    return;

                // Only the first part's start timestamp of the chosen message is used.
                ParsedTraceDataBase[] message = (ParsedTraceDataBase[])m_msgs.GetParsedTracerMessageList().GetCompleteMessage(dlg.Message).ToArray(typeof(ParsedTraceDataBase));

                // skip messages without a valid timestamp
                ulong ts = message[0].start_timestamp;
                // ulong.MaxValue marks a message without a timestamp; it is skipped.
                if (ts == ulong.MaxValue)
                    return;

                // inform the main application view about
                // the new selection for better view synchronization
                OnSelectionChanged(ts);

                // activate the new timestamp
                SetSelection(this, new SelectionEventArgs(ts));
            }
        }

        /// <summary>
        /// adjust the mode for displaying the absolute time
        /// </summary>
        private void AbsTimeCmbItem_Click(object sender, EventArgs e)
        {
            // The combo index is cast straight to ABS_TIME_MODE (0 short, 1 complete, 2 relative),
            // so the list order must match the enum order.
            ToolStripComboBox selection_list = (ToolStripComboBox)sender;
            // take over the mode to all manager instances
            m_raw_mode_manager.AbsTimeMode = (ABS_TIME_MODE)selection_list.SelectedIndex;
            // All three managers get the same mode.
            m_register_mode_manager.AbsTimeMode = (ABS_TIME_MODE)selection_list.SelectedIndex;
            // The value manager also takes the new time mode.
            m_value_mode_manager.AbsTimeMode = (ABS_TIME_MODE)selection_list.SelectedIndex;

            // Stored as an int under "abs_time_mode", which InitControls reads back.
            if (GetNewValue("abs_time_mode", (int)m_raw_mode_manager.AbsTimeMode))
                OnConfigurationChanged();
            // The active manager's column list is applied again after the mode change.
            switch (m_display_mode)
            {
                case DISPLAY_MODE.RAW_MODE:
                    m_adv_lister.Columns = m_raw_mode_manager.ColumnList;
                    break;
                case DISPLAY_MODE.REGISTER_MODE:
                    m_adv_lister.Columns = m_register_mode_manager.ColumnList;
                    break;
                case DISPLAY_MODE.VALUE_MODE:
                    m_adv_lister.Columns = m_value_mode_manager.ColumnList;
                    break;
            }

            // Cached rows are dropped and refilled by a direct UpdateLister, with triggers blocked
            // meanwhile.
            m_adv_lister.Clear();
            m_last_saved_index = 0;
            m_update_in_progress = true;
            UpdateLister();
            m_update_in_progress = false;
        }

        /// <summary>
        /// Copy content of actual row of lister to the clipboard on request
        /// </summary>
        private void m_adv_lister_RowSelected(object sender, AdvancedLister.RowMouseClickedEventArgs e)
        {
            // The clicked index is remembered so UpdateLister can keep it selected. Copy-row is
            // enabled for any real row and is not disabled here.
            m_selected_row = e.Index;
            if (e.Index > -1)
            {
                // Copy-row is enabled in all three menus, so it stays available after a view
                // switch.
                m_raw_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = true;
                m_register_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = true;
                m_value_mode_manager.ContextMenue.CopyRowToClipboardItem.Enabled = true;
            }
        }

        /// <summary>
        /// Jump to corresponding timestamp in event viewer
        /// </summary>
        private void m_adv_lister_RowSynchronize(object sender, AdvancedLister.RowMouseDoubleClickedEventArgs e)
        {
            // check the index of the message and raise the synchronization event
            // in the host application
            DorlenexTraceValueDataContainer item;
            // The item is read under the list lock; the selection event is raised after the lock
            // is released.
            m_msgs.MutexEnter();
            try
            {
                item = m_msgs.GetItem((int)e.Index);
            }
            finally
            {
                m_msgs.MutexExit();
            }
            OnSelectionChanged(item.start_timestamp);
        }

        /// <summary>
        /// Managing the mutex for the data container
        /// </summary>
        private void m_adv_lister_LockNeeded(object sender, AdvancedLister.LockNeededEventArgs e)
        {
            // The lister asks for the lock through the parser of the mode that is on screen. It may
            // paint before Init has made the managers: then there is nothing to lock.
            if (m_raw_mode_manager == null || m_register_mode_manager == null || m_value_mode_manager == null)
                return;
            // The lock request goes to the parser of the view on screen.
            switch (m_display_mode)
            {
                case DISPLAY_MODE.RAW_MODE:
                    m_raw_mode_manager.Parser.LockNeeded((AdvancedLister)sender, e.LockNeeded);
                    break;
                case DISPLAY_MODE.REGISTER_MODE:
                    m_register_mode_manager.Parser.LockNeeded((AdvancedLister)sender, e.LockNeeded);
                    break;
                case DISPLAY_MODE.VALUE_MODE:
                    m_value_mode_manager.Parser.LockNeeded((AdvancedLister)sender, e.LockNeeded);
                    break;
            }
        }

        /// <summary>
        /// set active selection to specific time stamp.
        /// you must make sure that the selection will be set
        /// at the MessagesView in the MainApp
        /// </summary>
        /// <param name="sender">Sender of the selection</param>
        /// <param name="e">Timestamp where to find the selected message</param>
        public override void SetSelection(object sender, SelectionEventArgs e)
        {
            // The lookup runs under the list lock. The early return below still releases it
            // through finally.
            m_msgs.MutexEnter();
            try
            {
                // ulong.MaxValue clears the selection both here and in the lister.
                if (e.Timestamp == ulong.MaxValue)
                {
                    m_selected_row = -1;
                    m_adv_lister.SelectRow = -1;
                    return;
                }
                // wenn die Message global angezeigt wird
                // it is not assured, that the id is a index of the message
                // f.e. when the tracer was setup to keep only the last 200
                // messages and the index points to message 50, than the
                // id won't match the index
                m_selected_row = m_msgs.GetIndexByTimestamp(e.Timestamp);

                // this if is used in case the function is called, but
                // the message viewer was collapsed. Don't do anything,
                // a refresh of the selection will be called in UpdateLister
                // above, by checking the member variable selected_row
                m_adv_lister.SelectRow
                    = m_msgs.GetIndexByTimestamp(e.Timestamp);
            }
            finally
            {
                m_msgs.MutexExit();
            }
        }

        private void MessageViewerControl_VisibleChanged(object sender, EventArgs e)
        {
            // When shown again with autoscroll in effect, the lister resets its scroll offset and
            // jumps to the end. Otherwise it repaints everything, since data may have changed
            // while hidden.
            if (this.Visible)
            {
                if (m_autoscroll && m_manual_autoscroll)
                {
                    m_adv_lister.ScrollOffset = -1;
                    m_adv_lister.TopRowPosition = 0;
                    m_adv_lister.TopRowIndex = m_adv_lister.RowCount;
                }
                else
                    m_adv_lister.Invalid();
            }
        }

        private void m_adv_lister_ManualScroll(object sender, AdvancedLister.ManualScrollEventArgs e)
        {
            // Manual scrolling suspends autoscroll without changing the user setting. It comes
            // back when the lister reports scrolling ended, when acquisition starts, or when
            // ScrollAutomatically is set.
            m_manual_autoscroll = !e.ManualScrollEnabled;
        }
        #endregion

        #region clean up methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the lazily created config controls, managers and print lister, and nulls
            // each one so a second Dispose skips them.
            if (disposing)
            {
                if (m_export_config_control != null)
                {
                    m_export_config_control.Dispose();
                    m_export_config_control = null;
                }

                if (m_copy_to_clipboard_config_control != null)
                {
                    m_copy_to_clipboard_config_control.Dispose();
                    m_copy_to_clipboard_config_control = null;
                }

                if (m_print_config_control != null)
                {
                    m_print_config_control.Dispose();
                    m_print_config_control = null;
                }

                if (m_raw_mode_manager != null)
                {
                    m_raw_mode_manager.Dispose();
                    m_raw_mode_manager = null;
                }

                if (m_register_mode_manager != null)
                {
                    m_register_mode_manager.Dispose();
                    m_register_mode_manager = null;
                }

                if (m_value_mode_manager != null)
                {
                    m_value_mode_manager.Dispose();
                    m_value_mode_manager = null;
                }

                if (m_print_adv_lister != null)
                {
                    m_print_adv_lister.Dispose();
                    m_print_adv_lister = null;
                }

                // components holds the update timer, created with this container, so it is
                // disposed here too.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region WinForms Designer support methods
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewerControl));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_rd_raw_mode = new System.Windows.Forms.RadioButton();
            this.m_rd_register_mode = new System.Windows.Forms.RadioButton();
            this.m_adv_lister = new brabevex.I2cStudio.AdvancedLister();
            this.m_rd_value_mode = new System.Windows.Forms.RadioButton();
            this.m_update_timer = new System.Windows.Forms.Timer(this.components);
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_rd_raw_mode, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_rd_register_mode, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_adv_lister, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_rd_value_mode, 2, 0);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_rd_raw_mode
            // 
            resources.ApplyResources(this.m_rd_raw_mode, "m_rd_raw_mode");
            this.m_rd_raw_mode.Checked = true;
            this.m_rd_raw_mode.Name = "m_rd_raw_mode";
            this.m_rd_raw_mode.TabStop = true;
            this.m_rd_raw_mode.UseVisualStyleBackColor = true;
            this.m_rd_raw_mode.CheckedChanged += new System.EventHandler(this.m_rd_mode_Checked_Changed);
            // 
            // m_rd_register_mode
            // 
            resources.ApplyResources(this.m_rd_register_mode, "m_rd_register_mode");
            this.m_rd_register_mode.Name = "m_rd_register_mode";
            this.m_rd_register_mode.UseVisualStyleBackColor = true;
            this.m_rd_register_mode.CheckedChanged += new System.EventHandler(this.m_rd_mode_Checked_Changed);
            // 
            // m_adv_lister
            // 
            resources.ApplyResources(this.m_adv_lister, "m_adv_lister");
            this.m_adv_lister.AlternatingColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.m_adv_lister.Background = System.Drawing.Color.White;
            this.m_tlp_main.SetColumnSpan(this.m_adv_lister, 3);
            this.m_adv_lister.EnableEagleEye = true;
            this.m_adv_lister.EnableRowSeparator = true;
            this.m_adv_lister.Name = "m_adv_lister";
            this.m_adv_lister.RowCount = 0;
            this.m_adv_lister.SelectRow = -1;
            this.m_adv_lister.SeparatorColor = System.Drawing.SystemColors.Control;
            this.m_adv_lister.ShowEagleEyeToolTip = true;
            this.m_adv_lister.TopRowIndex = 0;
            this.m_adv_lister.TopRowPosition = 0;
            this.m_adv_lister.RowMouseClicked += new System.EventHandler<brabevex.I2cStudio.AdvancedLister.RowMouseClickedEventArgs>(this.m_adv_lister_RowSelected);
            this.m_adv_lister.RowMouseDoubleClicked += new System.EventHandler<brabevex.I2cStudio.AdvancedLister.RowMouseDoubleClickedEventArgs>(this.m_adv_lister_RowSynchronize);
            this.m_adv_lister.LockNeeded += new System.EventHandler<brabevex.I2cStudio.AdvancedLister.LockNeededEventArgs>(this.m_adv_lister_LockNeeded);
            this.m_adv_lister.ManualScroll += new System.EventHandler<brabevex.I2cStudio.AdvancedLister.ManualScrollEventArgs>(this.m_adv_lister_ManualScroll);
            // 
            // m_rd_value_mode
            // 
            resources.ApplyResources(this.m_rd_value_mode, "m_rd_value_mode");
            this.m_rd_value_mode.Name = "m_rd_value_mode";
            this.m_rd_value_mode.UseVisualStyleBackColor = true;
            this.m_rd_value_mode.CheckedChanged += new System.EventHandler(this.m_rd_mode_Checked_Changed);
            // 
            // m_update_timer
            // 
            this.m_update_timer.Interval = 350;
            this.m_update_timer.Tick += new System.EventHandler(this.m_update_timer_Tick);
            // 
            // MessageViewerControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_tlp_main);
            this.Name = "MessageViewerControl";
            this.VisibleChanged += new System.EventHandler(this.MessageViewerControl_VisibleChanged);
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
