/*
 * Lets the user pick what to print from a traced message list, either as a time-line view or as a
 * message table, and set printer, paper, margin, header and footer options while a preview beside
 * the tabs shows the result. UpdatePrintComponents must run first: it builds the PrinterConfig and
 * the PrintTimeViewer and PrintMessageViewer wrappers and loads every tab from them, and showing
 * the form then runs InitControls. Control values flow into the active wrapper through the
 * Set*PageSettings methods, and the wrapper returns a component table that is stored on
 * PrinterConfig before the preview is invalidated or the document printed. The Update*PageSettings
 * and Update*Controls methods write wrapper state back into the controls, so lock flags keep the
 * resulting change events from re-entering handlers. m_tv_active chooses which wrapper every
 * preview and print call uses, and the tab handler switches it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;

using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio {

/// <summary>
/// The form owns one PrinterConfig whose Document is also given to the embedded preview, the print
/// preview dialog and the printer setup dialog, so a change made through any of them is seen by the
/// others.
/// </summary>
public class PrintFormatSettingsDialog : System.Windows.Forms.Form {
  /// <summary>
  /// The setter only fills the read-only footer text box; PrinterConfig gets the name later, when
  /// m_settings_changed or UpdateFooterPreview copies it.
  /// </summary>
  public string FunctionWindowName {
    set { m_function_window_name.Text = value; }
  }
  
  // Members
  const int MAX_PAGES = 30;
  /// <summary>
  /// Win32 message ids for key-down and system-key-down (keys pressed with Alt); ProcessCmdKey
  /// passes other message kinds through as handled.
  /// </summary>
  const int WM_KEYDOWN = 0x0100;
  const int WM_SYSKEYDOWN = 0x0104;
  /// <summary>
  /// True while the time-viewer settings drive preview and printing; the tab handler clears it only
  /// when the message tab is chosen and a message list exists.
  /// </summary>
  private bool m_tv_active = true;
  /// <summary>
  /// Remembers which viewer tab was last shown, so a tab switch regenerates the preview only when
  /// the viewer actually changes.
  /// </summary>
  private bool m_last_tabpage_timeviewer = true;
  private System.ComponentModel.IContainer components;
  private System.Windows.Forms.TabPage m_tab_time_viewer;
  private System.Windows.Forms.TabPage m_tab_message_viewer;
  private System.Windows.Forms.TabPage m_tab_printer_settings;
  private System.Windows.Forms.GroupBox m_grp_header;
  private System.Windows.Forms.GroupBox m_grp_footer;
  private System.Windows.Forms.CheckBox m_chk_date;
  private System.Windows.Forms.CheckBox m_chk_time;
  private System.Windows.Forms.TextBox m_txt_headline;
  private System.Windows.Forms.CheckBox m_chk_page_number;
  private System.Windows.Forms.CheckBox m_chk_function_window_name;
  private System.Windows.Forms.CheckBox m_chk_headline;
  private System.Windows.Forms.Label m_lbl_scale_time;
  private System.Windows.Forms.Label m_lbl_pages_range;
  private System.Windows.Forms.CheckBox m_chk_Info;
  private System.Windows.Forms.CheckBox m_chk_frame_data;
  private System.Windows.Forms.CheckBox m_chk_adc_sda;
  private System.Windows.Forms.CheckBox m_chk_adc_scl;
  private System.Windows.Forms.Label m_lbl_analog_channel;
  private System.Windows.Forms.Label m_lbl_testpin_channels;
  private System.Windows.Forms.CheckBox m_chk_tst_1;
  private System.Windows.Forms.CheckBox m_chk_tst_0;
  private System.Windows.Forms.CheckBox m_chk_legend;
  private System.Windows.Forms.GroupBox m_grp_mv_range;
  private System.Windows.Forms.TrackBar m_trk_mv_end_msg;
  private System.Windows.Forms.TrackBar m_trk_mv_start_msg;
  private System.Windows.Forms.TextBox m_txt_mv_msg_range;
  private System.Windows.Forms.Label m_lbl_mv_msg_range;
  private System.Windows.Forms.TextBox m_txt_mv_end_msg;
  private System.Windows.Forms.Label m_lbl_mv_end_msg;
  private System.Windows.Forms.TextBox m_txt_mv_start_msg;
  private System.Windows.Forms.Label m_lbl_mv_start_msg;   
  private System.Windows.Forms.GroupBox m_grp_mv_displays;
  private System.Windows.Forms.GroupBox m_grp_tv_range;
  private System.Windows.Forms.GroupBox m_grp_tv_scale;
  private System.Windows.Forms.GroupBox m_grp_tv_displays;
  private System.Windows.Forms.GroupBox m_grp_tv_message;
  private System.Windows.Forms.Label m_lbl_tv_warning;
  private System.Windows.Forms.CheckBox m_chk_msg_number;
  private System.Windows.Forms.CheckBox m_chk_address;
  private System.Windows.Forms.CheckBox m_chk_length;
  private System.Windows.Forms.CheckBox m_chk_abs_time;
  private System.Windows.Forms.CheckBox m_chk_idle_time;
  private System.Windows.Forms.CheckBox m_chk_msg_time;
  private System.Windows.Forms.Label m_lbl_hd_preview;
  private System.Windows.Forms.Label m_lbl_fd_preview;
  private System.Windows.Forms.PictureBox m_pic_header_preview;
  private System.Windows.Forms.PictureBox m_pic_footer_preview;
  private System.Windows.Forms.PrintPreviewControl m_print_preview;
  private System.Drawing.Printing.PrintDocument m_print_document;
  private System.Windows.Forms.Button m_btn_mv_cancel;
  private System.Windows.Forms.Button m_btn_mv_print_preview;
  private System.Windows.Forms.Button m_btn_mv_print;
  private System.Windows.Forms.CheckBox m_chk_flags;
  private System.Windows.Forms.CheckBox m_chk_data;
  private System.Windows.Forms.Panel m_pnl_selection_range;
  private System.Windows.Forms.RadioButton m_rd_selection;
  private System.Windows.Forms.RadioButton m_rd_cursor;
  private System.Windows.Forms.RadioButton m_rd_all;
  private System.Windows.Forms.Button m_btn_update_preview;
  private System.Windows.Forms.Button m_btn_time_scale_less;
  private System.Windows.Forms.Button m_btn_time_scale_more;
  private System.Windows.Forms.ImageList m_img_list;
  private System.Windows.Forms.Label m_lbl_scale_line_time;
  private System.Windows.Forms.Label m_lbl_pages;
  private System.Windows.Forms.TabControl m_tab_control;
  private System.Windows.Forms.GroupBox m_grp_printer_selection;
  private System.Windows.Forms.CheckBox m_chk_print_to_file;
  private System.Windows.Forms.Label m_lbl_printer;
  private System.Windows.Forms.GroupBox m_grp_paper_size;
  private System.Windows.Forms.DomainUpDown m_dud_paper_height;
  private System.Windows.Forms.DomainUpDown m_dud_paper_width;
  private System.Windows.Forms.Label m_lbl_paper_height;
  private System.Windows.Forms.Label m_lbl_paper_width;
  private System.Windows.Forms.ComboBox m_cmb_select_paper_size;
  private System.Windows.Forms.GroupBox m_grp_margins;
  private System.Windows.Forms.DomainUpDown m_dud_margin_right;
  private System.Windows.Forms.DomainUpDown m_dud_margin_left;
  private System.Windows.Forms.DomainUpDown m_dud_margin_bottom;
  private System.Windows.Forms.DomainUpDown m_dud_margin_top;
  private System.Windows.Forms.Label m_lbl_margin_right;
  private System.Windows.Forms.Label m_lbl_margin_left;
  private System.Windows.Forms.Label m_lbl_margin_bottom;
  private System.Windows.Forms.Label m_lbl_margin_top;
  private System.Windows.Forms.CheckBox m_chk_mono;
  private System.Windows.Forms.GroupBox m_grp_orientation;
  private System.Windows.Forms.RadioButton m_rd_paper_landscape;
  private System.Windows.Forms.RadioButton m_rd_paper_portrait;
  private System.Windows.Forms.Button m_printer_setup;
  private System.Windows.Forms.TextBox m_txt_printer;
  private System.Windows.Forms.TextBox m_txt_end_msg;
  private System.Windows.Forms.Label m_lbl_end_msg;
  private System.Windows.Forms.TextBox m_txt_start_msg;
  private System.Windows.Forms.Label m_lbl_start_msg;
  private System.Windows.Forms.TrackBar m_trk_start_msg;
  private System.Windows.Forms.TextBox m_txt_msg_range; 
  private System.Windows.Forms.Label m_lbl_msg_range;
  private System.Windows.Forms.TrackBar m_trk_end_msg;
  private System.Windows.Forms.TextBox m_function_window_name;
  private System.Windows.Forms.GroupBox m_grp_tracer_mode;
  private System.Windows.Forms.RadioButton m_rd_value_mode;
  private System.Windows.Forms.RadioButton m_rd_register_mode;
  private System.Windows.Forms.RadioButton m_rd_raw_mode;

  /// <summary>
  /// Both are taken from BoardValues in UpdatePrintComponents; the hardware info's
  /// timestamp_timebase is used to turn the time-line interval into readable text.
  /// </summary>
  private brabevex.I2cApi.DotNet.TracerMessageList m_tracer_message_list;
  private brabevex.I2cApi.DotNet.HardwareInfo m_hardware_info;

  /// <summary>
  /// Recreated on each UpdatePrintComponents call; only its TimeViewerActive value is carried over
  /// from the previous instance.
  /// </summary>
  private PrinterConfig  m_printer_settings;
  private PrintTimeViewer m_print_time_viewer;
  private PrintMessageViewer m_print_message_viewer;
  
  // These flags stores the refresh status of the message view tab
  private bool m_msg_list_available = false;
  
  // These members store the keyboard events
  private ArrayList m_valid_keys_list;
  /// <summary>
  /// Digit keys from the top row and the numeric pad; the list above holds the navigation and
  /// editing keys. ProcessCmdKey and the two tab keyboard helpers accept a key only if its key code
  /// is in one of the two lists.
  /// </summary>
  private ArrayList m_valid_modify_keys_list;
  
  // These flags are locking controls to avoid loops / recursive calls
  private bool m_lock_text_changed = false;
  /// <summary>
  /// Set while code writes to controls, so handlers that check it return at once instead of pushing
  /// half-updated values back into the settings.
  /// </summary>
  private bool m_lock_all_controls = false;
  private bool m_lock_msg_input = false;
  private bool m_lock_mv_update = false;
  private bool m_lock_tv_update = false;
    
  // This is a workaround to avoid the OpenFileDialog call on systems without printers  
  static bool m_printer_checked = false;
  /// <summary>
  /// Static, so all dialog instances share one cached answer; once m_printer_checked is true the
  /// installed printers are not queried again.
  /// </summary>
  static bool m_printer_available = false;
  
  /// <summary>
  /// Releases the designer's component container, which owns the image list, before the base form
  /// disposes its controls.
  /// </summary>
  protected override void Dispose( bool disposing ) {
    if( disposing ) { 
      if( components != null ) {
        components.Dispose();
      }
    }
    base.Dispose( disposing );
  }

  #region Windows Form Designer generated code
  /// <summary>
  /// Required method for Designer support - do not modify 
  /// the contents of this method with the code editor
  /// </summary>
  private void InitializeComponent() {
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintFormatSettingsDialog));
    this.m_tab_control = new System.Windows.Forms.TabControl();
    this.m_tab_time_viewer = new System.Windows.Forms.TabPage();
    this.m_grp_tv_message = new System.Windows.Forms.GroupBox();
    this.m_lbl_tv_warning = new System.Windows.Forms.Label();
    this.m_grp_tv_displays = new System.Windows.Forms.GroupBox();
    this.m_chk_legend = new System.Windows.Forms.CheckBox();
    this.m_chk_tst_1 = new System.Windows.Forms.CheckBox();
    this.m_chk_tst_0 = new System.Windows.Forms.CheckBox();
    this.m_lbl_testpin_channels = new System.Windows.Forms.Label();
    this.m_lbl_analog_channel = new System.Windows.Forms.Label();
    this.m_chk_adc_scl = new System.Windows.Forms.CheckBox();
    this.m_chk_adc_sda = new System.Windows.Forms.CheckBox();
    this.m_chk_frame_data = new System.Windows.Forms.CheckBox();
    this.m_chk_Info = new System.Windows.Forms.CheckBox();
    this.m_grp_tv_scale = new System.Windows.Forms.GroupBox();
    this.m_lbl_pages = new System.Windows.Forms.Label();
    this.m_lbl_scale_line_time = new System.Windows.Forms.Label();
    this.m_btn_time_scale_more = new System.Windows.Forms.Button();
    this.m_btn_time_scale_less = new System.Windows.Forms.Button();
    this.m_lbl_pages_range = new System.Windows.Forms.Label();
    this.m_lbl_scale_time = new System.Windows.Forms.Label();
    this.m_grp_tv_range = new System.Windows.Forms.GroupBox();
    this.m_txt_end_msg = new System.Windows.Forms.TextBox();
    this.m_lbl_end_msg = new System.Windows.Forms.Label();
    this.m_txt_start_msg = new System.Windows.Forms.TextBox();
    this.m_lbl_start_msg = new System.Windows.Forms.Label();
    this.m_trk_start_msg = new System.Windows.Forms.TrackBar();
    this.m_txt_msg_range = new System.Windows.Forms.TextBox();
    this.m_lbl_msg_range = new System.Windows.Forms.Label();
    this.m_trk_end_msg = new System.Windows.Forms.TrackBar();
    this.m_pnl_selection_range = new System.Windows.Forms.Panel();
    this.m_rd_selection = new System.Windows.Forms.RadioButton();
    this.m_rd_cursor = new System.Windows.Forms.RadioButton();
    this.m_rd_all = new System.Windows.Forms.RadioButton();
    this.m_tab_message_viewer = new System.Windows.Forms.TabPage();
    this.m_grp_tracer_mode = new System.Windows.Forms.GroupBox();
    this.m_rd_value_mode = new System.Windows.Forms.RadioButton();
    this.m_rd_register_mode = new System.Windows.Forms.RadioButton();
    this.m_rd_raw_mode = new System.Windows.Forms.RadioButton();
    this.m_grp_mv_range = new System.Windows.Forms.GroupBox();
    this.m_trk_mv_end_msg = new System.Windows.Forms.TrackBar();
    this.m_trk_mv_start_msg = new System.Windows.Forms.TrackBar();
    this.m_txt_mv_msg_range = new System.Windows.Forms.TextBox();
    this.m_lbl_mv_msg_range = new System.Windows.Forms.Label();
    this.m_txt_mv_end_msg = new System.Windows.Forms.TextBox();
    this.m_lbl_mv_end_msg = new System.Windows.Forms.Label();
    this.m_txt_mv_start_msg = new System.Windows.Forms.TextBox();
    this.m_lbl_mv_start_msg = new System.Windows.Forms.Label();
    this.m_grp_mv_displays = new System.Windows.Forms.GroupBox();
    this.m_chk_data = new System.Windows.Forms.CheckBox();
    this.m_chk_flags = new System.Windows.Forms.CheckBox();
    this.m_chk_msg_time = new System.Windows.Forms.CheckBox();
    this.m_chk_idle_time = new System.Windows.Forms.CheckBox();
    this.m_chk_abs_time = new System.Windows.Forms.CheckBox();
    this.m_chk_length = new System.Windows.Forms.CheckBox();
    this.m_chk_address = new System.Windows.Forms.CheckBox();
    this.m_chk_msg_number = new System.Windows.Forms.CheckBox();
    this.m_tab_printer_settings = new System.Windows.Forms.TabPage();
    this.m_grp_paper_size = new System.Windows.Forms.GroupBox();
    this.m_dud_paper_height = new System.Windows.Forms.DomainUpDown();
    this.m_dud_paper_width = new System.Windows.Forms.DomainUpDown();
    this.m_lbl_paper_height = new System.Windows.Forms.Label();
    this.m_lbl_paper_width = new System.Windows.Forms.Label();
    this.m_cmb_select_paper_size = new System.Windows.Forms.ComboBox();
    this.m_grp_margins = new System.Windows.Forms.GroupBox();
    this.m_dud_margin_right = new System.Windows.Forms.DomainUpDown();
    this.m_dud_margin_left = new System.Windows.Forms.DomainUpDown();
    this.m_dud_margin_bottom = new System.Windows.Forms.DomainUpDown();
    this.m_dud_margin_top = new System.Windows.Forms.DomainUpDown();
    this.m_lbl_margin_right = new System.Windows.Forms.Label();
    this.m_lbl_margin_left = new System.Windows.Forms.Label();
    this.m_lbl_margin_bottom = new System.Windows.Forms.Label();
    this.m_lbl_margin_top = new System.Windows.Forms.Label();
    this.m_grp_printer_selection = new System.Windows.Forms.GroupBox();
    this.m_txt_printer = new System.Windows.Forms.TextBox();
    this.m_printer_setup = new System.Windows.Forms.Button();
    this.m_chk_mono = new System.Windows.Forms.CheckBox();
    this.m_chk_print_to_file = new System.Windows.Forms.CheckBox();
    this.m_lbl_printer = new System.Windows.Forms.Label();
    this.m_grp_footer = new System.Windows.Forms.GroupBox();
    this.m_pic_footer_preview = new System.Windows.Forms.PictureBox();
    this.m_lbl_fd_preview = new System.Windows.Forms.Label();
    this.m_function_window_name = new System.Windows.Forms.TextBox();
    this.m_chk_function_window_name = new System.Windows.Forms.CheckBox();
    this.m_chk_page_number = new System.Windows.Forms.CheckBox();
    this.m_grp_header = new System.Windows.Forms.GroupBox();
    this.m_pic_header_preview = new System.Windows.Forms.PictureBox();
    this.m_lbl_hd_preview = new System.Windows.Forms.Label();
    this.m_txt_headline = new System.Windows.Forms.TextBox();
    this.m_chk_headline = new System.Windows.Forms.CheckBox();
    this.m_chk_time = new System.Windows.Forms.CheckBox();
    this.m_chk_date = new System.Windows.Forms.CheckBox();
    this.m_grp_orientation = new System.Windows.Forms.GroupBox();
    this.m_rd_paper_landscape = new System.Windows.Forms.RadioButton();
    this.m_rd_paper_portrait = new System.Windows.Forms.RadioButton();
    this.m_btn_mv_cancel = new System.Windows.Forms.Button();
    this.m_btn_mv_print_preview = new System.Windows.Forms.Button();
    this.m_btn_mv_print = new System.Windows.Forms.Button();
    this.m_print_preview = new System.Windows.Forms.PrintPreviewControl();
    this.m_print_document = new System.Drawing.Printing.PrintDocument();
    this.m_btn_update_preview = new System.Windows.Forms.Button();
    this.m_img_list = new System.Windows.Forms.ImageList(this.components);
    this.m_tab_control.SuspendLayout();
    this.m_tab_time_viewer.SuspendLayout();
    this.m_grp_tv_message.SuspendLayout();
    this.m_grp_tv_displays.SuspendLayout();
    this.m_grp_tv_scale.SuspendLayout();
    this.m_grp_tv_range.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_start_msg)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_end_msg)).BeginInit();
    this.m_pnl_selection_range.SuspendLayout();
    this.m_tab_message_viewer.SuspendLayout();
    this.m_grp_tracer_mode.SuspendLayout();
    this.m_grp_mv_range.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_mv_end_msg)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_mv_start_msg)).BeginInit();
    this.m_grp_mv_displays.SuspendLayout();
    this.m_tab_printer_settings.SuspendLayout();
    this.m_grp_paper_size.SuspendLayout();
    this.m_grp_margins.SuspendLayout();
    this.m_grp_printer_selection.SuspendLayout();
    this.m_grp_footer.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_pic_footer_preview)).BeginInit();
    this.m_grp_header.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_pic_header_preview)).BeginInit();
    this.m_grp_orientation.SuspendLayout();
    this.SuspendLayout();
    // 
    // m_tab_control
    // 
    this.m_tab_control.Controls.Add(this.m_tab_time_viewer);
    this.m_tab_control.Controls.Add(this.m_tab_message_viewer);
    this.m_tab_control.Controls.Add(this.m_tab_printer_settings);
    this.m_tab_control.Dock = System.Windows.Forms.DockStyle.Left;
    this.m_tab_control.ImeMode = System.Windows.Forms.ImeMode.On;
    this.m_tab_control.Location = new System.Drawing.Point(0, 0);
    this.m_tab_control.Name = "m_tab_control";
    this.m_tab_control.SelectedIndex = 0;
    this.m_tab_control.Size = new System.Drawing.Size(384, 504);
    this.m_tab_control.TabIndex = 0;
    this.m_tab_control.SelectedIndexChanged += new System.EventHandler(this.m_tab_control_SelectedIndexChanged);
    // 
    // m_tab_time_viewer
    // 
    this.m_tab_time_viewer.Controls.Add(this.m_grp_tv_message);
    this.m_tab_time_viewer.Controls.Add(this.m_grp_tv_displays);
    this.m_tab_time_viewer.Controls.Add(this.m_grp_tv_scale);
    this.m_tab_time_viewer.Controls.Add(this.m_grp_tv_range);
    this.m_tab_time_viewer.Location = new System.Drawing.Point(4, 22);
    this.m_tab_time_viewer.Name = "m_tab_time_viewer";
    this.m_tab_time_viewer.Size = new System.Drawing.Size(376, 478);
    this.m_tab_time_viewer.TabIndex = 0;
    this.m_tab_time_viewer.Text = "TimeView Printing";
    // 
    // m_grp_tv_message
    // 
    this.m_grp_tv_message.Controls.Add(this.m_lbl_tv_warning);
    this.m_grp_tv_message.Location = new System.Drawing.Point(8, 392);
    this.m_grp_tv_message.Name = "m_grp_tv_message";
    this.m_grp_tv_message.Size = new System.Drawing.Size(368, 40);
    this.m_grp_tv_message.TabIndex = 3;
    this.m_grp_tv_message.TabStop = false;
    this.m_grp_tv_message.Text = "Message";
    // 
    // m_lbl_tv_warning
    // 
    this.m_lbl_tv_warning.ForeColor = System.Drawing.Color.Red;
    this.m_lbl_tv_warning.Location = new System.Drawing.Point(8, 16);
    this.m_lbl_tv_warning.Name = "m_lbl_tv_warning";
    this.m_lbl_tv_warning.Size = new System.Drawing.Size(352, 16);
    this.m_lbl_tv_warning.TabIndex = 0;
    this.m_lbl_tv_warning.Text = "Warning";
    // 
    // m_grp_tv_displays
    // 
    this.m_grp_tv_displays.Controls.Add(this.m_chk_legend);
    this.m_grp_tv_displays.Controls.Add(this.m_chk_tst_1);
    this.m_grp_tv_displays.Controls.Add(this.m_chk_tst_0);
    this.m_grp_tv_displays.Controls.Add(this.m_lbl_testpin_channels);
    this.m_grp_tv_displays.Controls.Add(this.m_lbl_analog_channel);
    this.m_grp_tv_displays.Controls.Add(this.m_chk_adc_scl);
    this.m_grp_tv_displays.Controls.Add(this.m_chk_adc_sda);
    this.m_grp_tv_displays.Controls.Add(this.m_chk_frame_data);
    this.m_grp_tv_displays.Controls.Add(this.m_chk_Info);
    this.m_grp_tv_displays.Location = new System.Drawing.Point(8, 272);
    this.m_grp_tv_displays.Name = "m_grp_tv_displays";
    this.m_grp_tv_displays.Size = new System.Drawing.Size(368, 120);
    this.m_grp_tv_displays.TabIndex = 2;
    this.m_grp_tv_displays.TabStop = false;
    this.m_grp_tv_displays.Text = "Channels";
    // 
    // m_chk_legend
    // 
    this.m_chk_legend.Checked = true;
    this.m_chk_legend.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_legend.Location = new System.Drawing.Point(136, 76);
    this.m_chk_legend.Name = "m_chk_legend";
    this.m_chk_legend.Size = new System.Drawing.Size(104, 24);
    this.m_chk_legend.TabIndex = 8;
    this.m_chk_legend.Text = "Legend";
    this.m_chk_legend.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_chk_tst_1
    // 
    this.m_chk_tst_1.Location = new System.Drawing.Point(136, 48);
    this.m_chk_tst_1.Name = "m_chk_tst_1";
    this.m_chk_tst_1.Size = new System.Drawing.Size(104, 16);
    this.m_chk_tst_1.TabIndex = 7;
    this.m_chk_tst_1.Text = "# 1";
    this.m_chk_tst_1.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_chk_tst_0
    // 
    this.m_chk_tst_0.Location = new System.Drawing.Point(136, 32);
    this.m_chk_tst_0.Name = "m_chk_tst_0";
    this.m_chk_tst_0.Size = new System.Drawing.Size(104, 16);
    this.m_chk_tst_0.TabIndex = 6;
    this.m_chk_tst_0.Text = "# 0";
    this.m_chk_tst_0.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_lbl_testpin_channels
    // 
    this.m_lbl_testpin_channels.Location = new System.Drawing.Point(128, 16);
    this.m_lbl_testpin_channels.Name = "m_lbl_testpin_channels";
    this.m_lbl_testpin_channels.Size = new System.Drawing.Size(100, 16);
    this.m_lbl_testpin_channels.TabIndex = 5;
    this.m_lbl_testpin_channels.Text = "Testpin Channels";
    // 
    // m_lbl_analog_channel
    // 
    this.m_lbl_analog_channel.Location = new System.Drawing.Point(8, 64);
    this.m_lbl_analog_channel.Name = "m_lbl_analog_channel";
    this.m_lbl_analog_channel.Size = new System.Drawing.Size(100, 16);
    this.m_lbl_analog_channel.TabIndex = 4;
    this.m_lbl_analog_channel.Text = "Analog Channels";
    // 
    // m_chk_adc_scl
    // 
    this.m_chk_adc_scl.Location = new System.Drawing.Point(16, 96);
    this.m_chk_adc_scl.Name = "m_chk_adc_scl";
    this.m_chk_adc_scl.Size = new System.Drawing.Size(104, 16);
    this.m_chk_adc_scl.TabIndex = 3;
    this.m_chk_adc_scl.Text = "SCL";
    this.m_chk_adc_scl.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_chk_adc_sda
    // 
    this.m_chk_adc_sda.Location = new System.Drawing.Point(16, 80);
    this.m_chk_adc_sda.Name = "m_chk_adc_sda";
    this.m_chk_adc_sda.Size = new System.Drawing.Size(104, 16);
    this.m_chk_adc_sda.TabIndex = 2;
    this.m_chk_adc_sda.Text = "SDA";
    this.m_chk_adc_sda.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_chk_frame_data
    // 
    this.m_chk_frame_data.Checked = true;
    this.m_chk_frame_data.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_frame_data.Location = new System.Drawing.Point(16, 32);
    this.m_chk_frame_data.Name = "m_chk_frame_data";
    this.m_chk_frame_data.Size = new System.Drawing.Size(104, 16);
    this.m_chk_frame_data.TabIndex = 1;
    this.m_chk_frame_data.Text = "Frame Data";
    this.m_chk_frame_data.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_chk_Info
    // 
    this.m_chk_Info.Checked = true;
    this.m_chk_Info.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_Info.Location = new System.Drawing.Point(16, 16);
    this.m_chk_Info.Name = "m_chk_Info";
    this.m_chk_Info.Size = new System.Drawing.Size(104, 16);
    this.m_chk_Info.TabIndex = 0;
    this.m_chk_Info.Text = "Info Box";
    this.m_chk_Info.CheckedChanged += new System.EventHandler(this.m_chk_displays_changed);
    // 
    // m_grp_tv_scale
    // 
    this.m_grp_tv_scale.Controls.Add(this.m_lbl_pages);
    this.m_grp_tv_scale.Controls.Add(this.m_lbl_scale_line_time);
    this.m_grp_tv_scale.Controls.Add(this.m_btn_time_scale_more);
    this.m_grp_tv_scale.Controls.Add(this.m_btn_time_scale_less);
    this.m_grp_tv_scale.Controls.Add(this.m_lbl_pages_range);
    this.m_grp_tv_scale.Controls.Add(this.m_lbl_scale_time);
    this.m_grp_tv_scale.Location = new System.Drawing.Point(8, 216);
    this.m_grp_tv_scale.Name = "m_grp_tv_scale";
    this.m_grp_tv_scale.Size = new System.Drawing.Size(368, 56);
    this.m_grp_tv_scale.TabIndex = 1;
    this.m_grp_tv_scale.TabStop = false;
    this.m_grp_tv_scale.Text = "Scale";
    // 
    // m_lbl_pages
    // 
    this.m_lbl_pages.AutoSize = true;
    this.m_lbl_pages.Location = new System.Drawing.Point(56, 32);
    this.m_lbl_pages.Name = "m_lbl_pages";
    this.m_lbl_pages.Size = new System.Drawing.Size(13, 13);
    this.m_lbl_pages.TabIndex = 22;
    this.m_lbl_pages.Text = "1";
    // 
    // m_lbl_scale_line_time
    // 
    this.m_lbl_scale_line_time.Location = new System.Drawing.Point(56, 16);
    this.m_lbl_scale_line_time.Name = "m_lbl_scale_line_time";
    this.m_lbl_scale_line_time.Size = new System.Drawing.Size(72, 16);
    this.m_lbl_scale_line_time.TabIndex = 21;
    this.m_lbl_scale_line_time.Text = "0 s";
    // 
    // m_btn_time_scale_more
    // 
    this.m_btn_time_scale_more.Location = new System.Drawing.Point(152, 16);
    this.m_btn_time_scale_more.Name = "m_btn_time_scale_more";
    this.m_btn_time_scale_more.Size = new System.Drawing.Size(20, 20);
    this.m_btn_time_scale_more.TabIndex = 20;
    this.m_btn_time_scale_more.Text = "+";
    this.m_btn_time_scale_more.Click += new System.EventHandler(this.m_btn_time_scale_more_Click);
    // 
    // m_btn_time_scale_less
    // 
    this.m_btn_time_scale_less.Location = new System.Drawing.Point(128, 16);
    this.m_btn_time_scale_less.Name = "m_btn_time_scale_less";
    this.m_btn_time_scale_less.Size = new System.Drawing.Size(20, 20);
    this.m_btn_time_scale_less.TabIndex = 18;
    this.m_btn_time_scale_less.Text = "-";
    this.m_btn_time_scale_less.Click += new System.EventHandler(this.m_btn_time_scale_less_Click);
    // 
    // m_lbl_pages_range
    // 
    this.m_lbl_pages_range.Location = new System.Drawing.Point(16, 32);
    this.m_lbl_pages_range.Name = "m_lbl_pages_range";
    this.m_lbl_pages_range.Size = new System.Drawing.Size(40, 16);
    this.m_lbl_pages_range.TabIndex = 1;
    this.m_lbl_pages_range.Text = "Pages:";
    // 
    // m_lbl_scale_time
    // 
    this.m_lbl_scale_time.Location = new System.Drawing.Point(16, 16);
    this.m_lbl_scale_time.Name = "m_lbl_scale_time";
    this.m_lbl_scale_time.Size = new System.Drawing.Size(40, 16);
    this.m_lbl_scale_time.TabIndex = 0;
    this.m_lbl_scale_time.Text = "Time:";
    // 
    // m_grp_tv_range
    // 
    this.m_grp_tv_range.Controls.Add(this.m_txt_end_msg);
    this.m_grp_tv_range.Controls.Add(this.m_lbl_end_msg);
    this.m_grp_tv_range.Controls.Add(this.m_txt_start_msg);
    this.m_grp_tv_range.Controls.Add(this.m_lbl_start_msg);
    this.m_grp_tv_range.Controls.Add(this.m_trk_start_msg);
    this.m_grp_tv_range.Controls.Add(this.m_txt_msg_range);
    this.m_grp_tv_range.Controls.Add(this.m_lbl_msg_range);
    this.m_grp_tv_range.Controls.Add(this.m_trk_end_msg);
    this.m_grp_tv_range.Controls.Add(this.m_pnl_selection_range);
    this.m_grp_tv_range.Location = new System.Drawing.Point(8, 8);
    this.m_grp_tv_range.Name = "m_grp_tv_range";
    this.m_grp_tv_range.Size = new System.Drawing.Size(368, 208);
    this.m_grp_tv_range.TabIndex = 0;
    this.m_grp_tv_range.TabStop = false;
    this.m_grp_tv_range.Text = "Range";
    // 
    // m_txt_end_msg
    // 
    this.m_txt_end_msg.Location = new System.Drawing.Point(136, 104);
    this.m_txt_end_msg.Name = "m_txt_end_msg";
    this.m_txt_end_msg.Size = new System.Drawing.Size(208, 20);
    this.m_txt_end_msg.TabIndex = 35;
    this.m_txt_end_msg.Leave += new System.EventHandler(this.m_txt_Leave);
    this.m_txt_end_msg.TextChanged += new System.EventHandler(this.m_txt_msg_TextChanged);
    // 
    // m_lbl_end_msg
    // 
    this.m_lbl_end_msg.AutoSize = true;
    this.m_lbl_end_msg.Location = new System.Drawing.Point(16, 104);
    this.m_lbl_end_msg.Name = "m_lbl_end_msg";
    this.m_lbl_end_msg.Size = new System.Drawing.Size(74, 13);
    this.m_lbl_end_msg.TabIndex = 34;
    this.m_lbl_end_msg.Text = "End message:";
    // 
    // m_txt_start_msg
    // 
    this.m_txt_start_msg.Location = new System.Drawing.Point(136, 56);
    this.m_txt_start_msg.Name = "m_txt_start_msg";
    this.m_txt_start_msg.Size = new System.Drawing.Size(208, 20);
    this.m_txt_start_msg.TabIndex = 33;
    this.m_txt_start_msg.Leave += new System.EventHandler(this.m_txt_Leave);
    this.m_txt_start_msg.TextChanged += new System.EventHandler(this.m_txt_msg_TextChanged);
    // 
    // m_lbl_start_msg
    // 
    this.m_lbl_start_msg.AutoSize = true;
    this.m_lbl_start_msg.Location = new System.Drawing.Point(16, 56);
    this.m_lbl_start_msg.Name = "m_lbl_start_msg";
    this.m_lbl_start_msg.Size = new System.Drawing.Size(77, 13);
    this.m_lbl_start_msg.TabIndex = 32;
    this.m_lbl_start_msg.Text = "Start message:";
    // 
    // m_trk_start_msg
    // 
    this.m_trk_start_msg.AutoSize = false;
    this.m_trk_start_msg.Location = new System.Drawing.Point(8, 80);
    this.m_trk_start_msg.Name = "m_trk_start_msg";
    this.m_trk_start_msg.Size = new System.Drawing.Size(344, 20);
    this.m_trk_start_msg.TabIndex = 38;
    this.m_trk_start_msg.TickStyle = System.Windows.Forms.TickStyle.None;
    this.m_trk_start_msg.Scroll += new System.EventHandler(this.m_trk_start_msg_Scroll);
    // 
    // m_txt_msg_range
    // 
    this.m_txt_msg_range.Location = new System.Drawing.Point(136, 152);
    this.m_txt_msg_range.Name = "m_txt_msg_range";
    this.m_txt_msg_range.ReadOnly = true;
    this.m_txt_msg_range.Size = new System.Drawing.Size(208, 20);
    this.m_txt_msg_range.TabIndex = 37;
    // 
    // m_lbl_msg_range
    // 
    this.m_lbl_msg_range.AutoSize = true;
    this.m_lbl_msg_range.Location = new System.Drawing.Point(16, 152);
    this.m_lbl_msg_range.Name = "m_lbl_msg_range";
    this.m_lbl_msg_range.Size = new System.Drawing.Size(83, 13);
    this.m_lbl_msg_range.TabIndex = 36;
    this.m_lbl_msg_range.Text = "Message range:";
    // 
    // m_trk_end_msg
    // 
    this.m_trk_end_msg.AutoSize = false;
    this.m_trk_end_msg.Location = new System.Drawing.Point(8, 128);
    this.m_trk_end_msg.Name = "m_trk_end_msg";
    this.m_trk_end_msg.Size = new System.Drawing.Size(344, 20);
    this.m_trk_end_msg.TabIndex = 39;
    this.m_trk_end_msg.TickStyle = System.Windows.Forms.TickStyle.None;
    this.m_trk_end_msg.Scroll += new System.EventHandler(this.m_trk_end_msg_Scroll);
    // 
    // m_pnl_selection_range
    // 
    this.m_pnl_selection_range.Controls.Add(this.m_rd_selection);
    this.m_pnl_selection_range.Controls.Add(this.m_rd_cursor);
    this.m_pnl_selection_range.Controls.Add(this.m_rd_all);
    this.m_pnl_selection_range.Location = new System.Drawing.Point(8, 16);
    this.m_pnl_selection_range.Name = "m_pnl_selection_range";
    this.m_pnl_selection_range.Size = new System.Drawing.Size(352, 24);
    this.m_pnl_selection_range.TabIndex = 23;
    // 
    // m_rd_selection
    // 
    this.m_rd_selection.Location = new System.Drawing.Point(216, 0);
    this.m_rd_selection.Name = "m_rd_selection";
    this.m_rd_selection.Size = new System.Drawing.Size(104, 24);
    this.m_rd_selection.TabIndex = 5;
    this.m_rd_selection.Text = "Selection";
    this.m_rd_selection.CheckedChanged += new System.EventHandler(this.m_range_mode_Changed);
    // 
    // m_rd_cursor
    // 
    this.m_rd_cursor.Location = new System.Drawing.Point(112, 0);
    this.m_rd_cursor.Name = "m_rd_cursor";
    this.m_rd_cursor.Size = new System.Drawing.Size(104, 24);
    this.m_rd_cursor.TabIndex = 4;
    this.m_rd_cursor.Text = "Cursor";
    this.m_rd_cursor.CheckedChanged += new System.EventHandler(this.m_range_mode_Changed);
    // 
    // m_rd_all
    // 
    this.m_rd_all.Checked = true;
    this.m_rd_all.Location = new System.Drawing.Point(0, 0);
    this.m_rd_all.Name = "m_rd_all";
    this.m_rd_all.Size = new System.Drawing.Size(104, 24);
    this.m_rd_all.TabIndex = 3;
    this.m_rd_all.TabStop = true;
    this.m_rd_all.Text = "All";
    this.m_rd_all.CheckedChanged += new System.EventHandler(this.m_range_mode_Changed);
    // 
    // m_tab_message_viewer
    // 
    this.m_tab_message_viewer.Controls.Add(this.m_grp_tracer_mode);
    this.m_tab_message_viewer.Controls.Add(this.m_grp_mv_range);
    this.m_tab_message_viewer.Controls.Add(this.m_grp_mv_displays);
    this.m_tab_message_viewer.Location = new System.Drawing.Point(4, 22);
    this.m_tab_message_viewer.Name = "m_tab_message_viewer";
    this.m_tab_message_viewer.Size = new System.Drawing.Size(376, 478);
    this.m_tab_message_viewer.TabIndex = 1;
    this.m_tab_message_viewer.Text = "MessageView Printing";
    // 
    // m_grp_tracer_mode
    // 
    this.m_grp_tracer_mode.Controls.Add(this.m_rd_value_mode);
    this.m_grp_tracer_mode.Controls.Add(this.m_rd_register_mode);
    this.m_grp_tracer_mode.Controls.Add(this.m_rd_raw_mode);
    this.m_grp_tracer_mode.Location = new System.Drawing.Point(8, 191);
    this.m_grp_tracer_mode.Name = "m_grp_tracer_mode";
    this.m_grp_tracer_mode.Size = new System.Drawing.Size(368, 48);
    this.m_grp_tracer_mode.TabIndex = 3;
    this.m_grp_tracer_mode.TabStop = false;
    this.m_grp_tracer_mode.Text = "Tracer Mode";
    // 
    // m_rd_value_mode
    // 
    this.m_rd_value_mode.AutoSize = true;
    this.m_rd_value_mode.Location = new System.Drawing.Point(284, 19);
    this.m_rd_value_mode.Name = "m_rd_value_mode";
    this.m_rd_value_mode.Size = new System.Drawing.Size(52, 17);
    this.m_rd_value_mode.TabIndex = 2;
    this.m_rd_value_mode.Text = "Value";
    this.m_rd_value_mode.UseVisualStyleBackColor = true;
    this.m_rd_value_mode.CheckedChanged += new System.EventHandler(this.m_rd_mode_CheckedChanged);
    // 
    // m_rd_register_mode
    // 
    this.m_rd_register_mode.AutoSize = true;
    this.m_rd_register_mode.Location = new System.Drawing.Point(150, 19);
    this.m_rd_register_mode.Name = "m_rd_register_mode";
    this.m_rd_register_mode.Size = new System.Drawing.Size(64, 17);
    this.m_rd_register_mode.TabIndex = 1;
    this.m_rd_register_mode.Text = "Register";
    this.m_rd_register_mode.UseVisualStyleBackColor = true;
    this.m_rd_register_mode.CheckedChanged += new System.EventHandler(this.m_rd_mode_CheckedChanged);
    // 
    // m_rd_raw_mode
    // 
    this.m_rd_raw_mode.AutoSize = true;
    this.m_rd_raw_mode.Checked = true;
    this.m_rd_raw_mode.Location = new System.Drawing.Point(16, 19);
    this.m_rd_raw_mode.Name = "m_rd_raw_mode";
    this.m_rd_raw_mode.Size = new System.Drawing.Size(47, 17);
    this.m_rd_raw_mode.TabIndex = 0;
    this.m_rd_raw_mode.TabStop = true;
    this.m_rd_raw_mode.Text = "Raw";
    this.m_rd_raw_mode.UseVisualStyleBackColor = true;
    this.m_rd_raw_mode.CheckedChanged += new System.EventHandler(this.m_rd_mode_CheckedChanged);
    // 
    // m_grp_mv_range
    // 
    this.m_grp_mv_range.Controls.Add(this.m_trk_mv_end_msg);
    this.m_grp_mv_range.Controls.Add(this.m_trk_mv_start_msg);
    this.m_grp_mv_range.Controls.Add(this.m_txt_mv_msg_range);
    this.m_grp_mv_range.Controls.Add(this.m_lbl_mv_msg_range);
    this.m_grp_mv_range.Controls.Add(this.m_txt_mv_end_msg);
    this.m_grp_mv_range.Controls.Add(this.m_lbl_mv_end_msg);
    this.m_grp_mv_range.Controls.Add(this.m_txt_mv_start_msg);
    this.m_grp_mv_range.Controls.Add(this.m_lbl_mv_start_msg);
    this.m_grp_mv_range.Location = new System.Drawing.Point(8, 8);
    this.m_grp_mv_range.Name = "m_grp_mv_range";
    this.m_grp_mv_range.Size = new System.Drawing.Size(368, 176);
    this.m_grp_mv_range.TabIndex = 1;
    this.m_grp_mv_range.TabStop = false;
    this.m_grp_mv_range.Text = "Range";
    // 
    // m_trk_mv_end_msg
    // 
    this.m_trk_mv_end_msg.AutoSize = false;
    this.m_trk_mv_end_msg.Location = new System.Drawing.Point(16, 96);
    this.m_trk_mv_end_msg.Name = "m_trk_mv_end_msg";
    this.m_trk_mv_end_msg.Size = new System.Drawing.Size(328, 20);
    this.m_trk_mv_end_msg.TabIndex = 21;
    this.m_trk_mv_end_msg.TickStyle = System.Windows.Forms.TickStyle.None;
    this.m_trk_mv_end_msg.Scroll += new System.EventHandler(this.m_trk_end_msg_Scroll);
    // 
    // m_trk_mv_start_msg
    // 
    this.m_trk_mv_start_msg.AutoSize = false;
    this.m_trk_mv_start_msg.Location = new System.Drawing.Point(16, 48);
    this.m_trk_mv_start_msg.Name = "m_trk_mv_start_msg";
    this.m_trk_mv_start_msg.Size = new System.Drawing.Size(328, 20);
    this.m_trk_mv_start_msg.TabIndex = 20;
    this.m_trk_mv_start_msg.TickStyle = System.Windows.Forms.TickStyle.None;
    this.m_trk_mv_start_msg.Scroll += new System.EventHandler(this.m_trk_start_msg_Scroll);
    // 
    // m_txt_mv_msg_range
    // 
    this.m_txt_mv_msg_range.Location = new System.Drawing.Point(128, 120);
    this.m_txt_mv_msg_range.Name = "m_txt_mv_msg_range";
    this.m_txt_mv_msg_range.ReadOnly = true;
    this.m_txt_mv_msg_range.Size = new System.Drawing.Size(208, 20);
    this.m_txt_mv_msg_range.TabIndex = 19;
    // 
    // m_lbl_mv_msg_range
    // 
    this.m_lbl_mv_msg_range.AutoSize = true;
    this.m_lbl_mv_msg_range.Location = new System.Drawing.Point(16, 120);
    this.m_lbl_mv_msg_range.Name = "m_lbl_mv_msg_range";
    this.m_lbl_mv_msg_range.Size = new System.Drawing.Size(83, 13);
    this.m_lbl_mv_msg_range.TabIndex = 18;
    this.m_lbl_mv_msg_range.Text = "Message range:";
    // 
    // m_txt_mv_end_msg
    // 
    this.m_txt_mv_end_msg.Location = new System.Drawing.Point(128, 72);
    this.m_txt_mv_end_msg.Name = "m_txt_mv_end_msg";
    this.m_txt_mv_end_msg.Size = new System.Drawing.Size(208, 20);
    this.m_txt_mv_end_msg.TabIndex = 17;
    this.m_txt_mv_end_msg.Leave += new System.EventHandler(this.m_txt_Leave);
    this.m_txt_mv_end_msg.TextChanged += new System.EventHandler(this.m_txt_msg_TextChanged);
    // 
    // m_lbl_mv_end_msg
    // 
    this.m_lbl_mv_end_msg.AutoSize = true;
    this.m_lbl_mv_end_msg.Location = new System.Drawing.Point(16, 72);
    this.m_lbl_mv_end_msg.Name = "m_lbl_mv_end_msg";
    this.m_lbl_mv_end_msg.Size = new System.Drawing.Size(74, 13);
    this.m_lbl_mv_end_msg.TabIndex = 16;
    this.m_lbl_mv_end_msg.Text = "End message:";
    // 
    // m_txt_mv_start_msg
    // 
    this.m_txt_mv_start_msg.Location = new System.Drawing.Point(128, 24);
    this.m_txt_mv_start_msg.Name = "m_txt_mv_start_msg";
    this.m_txt_mv_start_msg.Size = new System.Drawing.Size(208, 20);
    this.m_txt_mv_start_msg.TabIndex = 15;
    this.m_txt_mv_start_msg.Leave += new System.EventHandler(this.m_txt_Leave);
    this.m_txt_mv_start_msg.TextChanged += new System.EventHandler(this.m_txt_msg_TextChanged);
    // 
    // m_lbl_mv_start_msg
    // 
    this.m_lbl_mv_start_msg.AutoSize = true;
    this.m_lbl_mv_start_msg.Location = new System.Drawing.Point(16, 24);
    this.m_lbl_mv_start_msg.Name = "m_lbl_mv_start_msg";
    this.m_lbl_mv_start_msg.Size = new System.Drawing.Size(77, 13);
    this.m_lbl_mv_start_msg.TabIndex = 14;
    this.m_lbl_mv_start_msg.Text = "Start message:";
    // 
    // m_grp_mv_displays
    // 
    this.m_grp_mv_displays.Controls.Add(this.m_chk_data);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_flags);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_msg_time);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_idle_time);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_abs_time);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_length);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_address);
    this.m_grp_mv_displays.Controls.Add(this.m_chk_msg_number);
    this.m_grp_mv_displays.Location = new System.Drawing.Point(8, 245);
    this.m_grp_mv_displays.Name = "m_grp_mv_displays";
    this.m_grp_mv_displays.Size = new System.Drawing.Size(368, 102);
    this.m_grp_mv_displays.TabIndex = 2;
    this.m_grp_mv_displays.TabStop = false;
    this.m_grp_mv_displays.Text = "Columns";
    // 
    // m_chk_data
    // 
    this.m_chk_data.Location = new System.Drawing.Point(248, 67);
    this.m_chk_data.Name = "m_chk_data";
    this.m_chk_data.Size = new System.Drawing.Size(118, 25);
    this.m_chk_data.TabIndex = 11;
    this.m_chk_data.Text = "Data";
    this.m_chk_data.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_flags
    // 
    this.m_chk_flags.BackColor = System.Drawing.SystemColors.Control;
    this.m_chk_flags.Location = new System.Drawing.Point(152, 24);
    this.m_chk_flags.Name = "m_chk_flags";
    this.m_chk_flags.Size = new System.Drawing.Size(90, 18);
    this.m_chk_flags.TabIndex = 10;
    this.m_chk_flags.Text = "Flags";
    this.m_chk_flags.UseVisualStyleBackColor = false;
    this.m_chk_flags.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_msg_time
    // 
    this.m_chk_msg_time.Location = new System.Drawing.Point(248, 47);
    this.m_chk_msg_time.Name = "m_chk_msg_time";
    this.m_chk_msg_time.Size = new System.Drawing.Size(104, 18);
    this.m_chk_msg_time.TabIndex = 9;
    this.m_chk_msg_time.Text = "Message Time";
    this.m_chk_msg_time.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_idle_time
    // 
    this.m_chk_idle_time.Location = new System.Drawing.Point(152, 47);
    this.m_chk_idle_time.Name = "m_chk_idle_time";
    this.m_chk_idle_time.Size = new System.Drawing.Size(90, 16);
    this.m_chk_idle_time.TabIndex = 8;
    this.m_chk_idle_time.Text = "&Idle Time";
    this.m_chk_idle_time.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_abs_time
    // 
    this.m_chk_abs_time.Location = new System.Drawing.Point(16, 48);
    this.m_chk_abs_time.Name = "m_chk_abs_time";
    this.m_chk_abs_time.Size = new System.Drawing.Size(104, 16);
    this.m_chk_abs_time.TabIndex = 7;
    this.m_chk_abs_time.Text = "A&bsolute Time";
    this.m_chk_abs_time.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_length
    // 
    this.m_chk_length.Location = new System.Drawing.Point(16, 70);
    this.m_chk_length.Name = "m_chk_length";
    this.m_chk_length.Size = new System.Drawing.Size(198, 18);
    this.m_chk_length.TabIndex = 6;
    this.m_chk_length.Text = "&Length";
    this.m_chk_length.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_address
    // 
    this.m_chk_address.BackColor = System.Drawing.SystemColors.Control;
    this.m_chk_address.Location = new System.Drawing.Point(248, 25);
    this.m_chk_address.Name = "m_chk_address";
    this.m_chk_address.Size = new System.Drawing.Size(88, 16);
    this.m_chk_address.TabIndex = 5;
    this.m_chk_address.Text = "&Address";
    this.m_chk_address.UseVisualStyleBackColor = false;
    this.m_chk_address.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_chk_msg_number
    // 
    this.m_chk_msg_number.BackColor = System.Drawing.SystemColors.Control;
    this.m_chk_msg_number.Location = new System.Drawing.Point(16, 24);
    this.m_chk_msg_number.Name = "m_chk_msg_number";
    this.m_chk_msg_number.Size = new System.Drawing.Size(120, 18);
    this.m_chk_msg_number.TabIndex = 4;
    this.m_chk_msg_number.Text = "&Message Number";
    this.m_chk_msg_number.UseVisualStyleBackColor = false;
    this.m_chk_msg_number.CheckedChanged += new System.EventHandler(this.m_chk_mv_displays_changed);
    // 
    // m_tab_printer_settings
    // 
    this.m_tab_printer_settings.Controls.Add(this.m_grp_paper_size);
    this.m_tab_printer_settings.Controls.Add(this.m_grp_margins);
    this.m_tab_printer_settings.Controls.Add(this.m_grp_printer_selection);
    this.m_tab_printer_settings.Controls.Add(this.m_grp_footer);
    this.m_tab_printer_settings.Controls.Add(this.m_grp_header);
    this.m_tab_printer_settings.Controls.Add(this.m_grp_orientation);
    this.m_tab_printer_settings.Location = new System.Drawing.Point(4, 22);
    this.m_tab_printer_settings.Name = "m_tab_printer_settings";
    this.m_tab_printer_settings.Size = new System.Drawing.Size(376, 478);
    this.m_tab_printer_settings.TabIndex = 2;
    this.m_tab_printer_settings.Text = "Page Settings";
    // 
    // m_grp_paper_size
    // 
    this.m_grp_paper_size.Controls.Add(this.m_dud_paper_height);
    this.m_grp_paper_size.Controls.Add(this.m_dud_paper_width);
    this.m_grp_paper_size.Controls.Add(this.m_lbl_paper_height);
    this.m_grp_paper_size.Controls.Add(this.m_lbl_paper_width);
    this.m_grp_paper_size.Controls.Add(this.m_cmb_select_paper_size);
    this.m_grp_paper_size.Location = new System.Drawing.Point(152, 88);
    this.m_grp_paper_size.Name = "m_grp_paper_size";
    this.m_grp_paper_size.Size = new System.Drawing.Size(224, 48);
    this.m_grp_paper_size.TabIndex = 8;
    this.m_grp_paper_size.TabStop = false;
    this.m_grp_paper_size.Text = "Paper size";
    // 
    // m_dud_paper_height
    // 
    this.m_dud_paper_height.Location = new System.Drawing.Point(56, 72);
    this.m_dud_paper_height.Name = "m_dud_paper_height";
    this.m_dud_paper_height.Size = new System.Drawing.Size(72, 20);
    this.m_dud_paper_height.TabIndex = 10;
    this.m_dud_paper_height.Visible = false;
    this.m_dud_paper_height.SelectedItemChanged += new System.EventHandler(this.m_dud_paper_size_SelectedItemChanged);
    this.m_dud_paper_height.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dud_paper_size_MouseUp);
    // 
    // m_dud_paper_width
    // 
    this.m_dud_paper_width.Location = new System.Drawing.Point(56, 48);
    this.m_dud_paper_width.Name = "m_dud_paper_width";
    this.m_dud_paper_width.Size = new System.Drawing.Size(72, 20);
    this.m_dud_paper_width.TabIndex = 9;
    this.m_dud_paper_width.Visible = false;
    this.m_dud_paper_width.SelectedItemChanged += new System.EventHandler(this.m_dud_paper_size_SelectedItemChanged);
    this.m_dud_paper_width.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dud_paper_size_MouseUp);
    // 
    // m_lbl_paper_height
    // 
    this.m_lbl_paper_height.AutoSize = true;
    this.m_lbl_paper_height.Location = new System.Drawing.Point(16, 72);
    this.m_lbl_paper_height.Name = "m_lbl_paper_height";
    this.m_lbl_paper_height.Size = new System.Drawing.Size(41, 13);
    this.m_lbl_paper_height.TabIndex = 8;
    this.m_lbl_paper_height.Text = "Height:";
    this.m_lbl_paper_height.Visible = false;
    // 
    // m_lbl_paper_width
    // 
    this.m_lbl_paper_width.AutoSize = true;
    this.m_lbl_paper_width.Location = new System.Drawing.Point(16, 48);
    this.m_lbl_paper_width.Name = "m_lbl_paper_width";
    this.m_lbl_paper_width.Size = new System.Drawing.Size(38, 13);
    this.m_lbl_paper_width.TabIndex = 7;
    this.m_lbl_paper_width.Text = "Width:";
    this.m_lbl_paper_width.Visible = false;
    // 
    // m_cmb_select_paper_size
    // 
    this.m_cmb_select_paper_size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.m_cmb_select_paper_size.Location = new System.Drawing.Point(16, 16);
    this.m_cmb_select_paper_size.Name = "m_cmb_select_paper_size";
    this.m_cmb_select_paper_size.Size = new System.Drawing.Size(200, 21);
    this.m_cmb_select_paper_size.TabIndex = 0;
    this.m_cmb_select_paper_size.SelectedIndexChanged += new System.EventHandler(this.m_cmb_select_paper_size_SelectedIndexChanged);
    // 
    // m_grp_margins
    // 
    this.m_grp_margins.Controls.Add(this.m_dud_margin_right);
    this.m_grp_margins.Controls.Add(this.m_dud_margin_left);
    this.m_grp_margins.Controls.Add(this.m_dud_margin_bottom);
    this.m_grp_margins.Controls.Add(this.m_dud_margin_top);
    this.m_grp_margins.Controls.Add(this.m_lbl_margin_right);
    this.m_grp_margins.Controls.Add(this.m_lbl_margin_left);
    this.m_grp_margins.Controls.Add(this.m_lbl_margin_bottom);
    this.m_grp_margins.Controls.Add(this.m_lbl_margin_top);
    this.m_grp_margins.Location = new System.Drawing.Point(8, 88);
    this.m_grp_margins.Name = "m_grp_margins";
    this.m_grp_margins.Size = new System.Drawing.Size(144, 128);
    this.m_grp_margins.TabIndex = 7;
    this.m_grp_margins.TabStop = false;
    this.m_grp_margins.Text = "Margins";
    // 
    // m_dud_margin_right
    // 
    this.m_dud_margin_right.Location = new System.Drawing.Point(64, 96);
    this.m_dud_margin_right.Name = "m_dud_margin_right";
    this.m_dud_margin_right.Size = new System.Drawing.Size(64, 20);
    this.m_dud_margin_right.TabIndex = 10;
    this.m_dud_margin_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dud_margin_MouseUp);
    // 
    // m_dud_margin_left
    // 
    this.m_dud_margin_left.Location = new System.Drawing.Point(64, 72);
    this.m_dud_margin_left.Name = "m_dud_margin_left";
    this.m_dud_margin_left.Size = new System.Drawing.Size(64, 20);
    this.m_dud_margin_left.TabIndex = 9;
    this.m_dud_margin_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dud_margin_MouseUp);
    // 
    // m_dud_margin_bottom
    // 
    this.m_dud_margin_bottom.Location = new System.Drawing.Point(64, 40);
    this.m_dud_margin_bottom.Name = "m_dud_margin_bottom";
    this.m_dud_margin_bottom.Size = new System.Drawing.Size(64, 20);
    this.m_dud_margin_bottom.TabIndex = 8;
    this.m_dud_margin_bottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dud_margin_MouseUp);
    // 
    // m_dud_margin_top
    // 
    this.m_dud_margin_top.Location = new System.Drawing.Point(64, 16);
    this.m_dud_margin_top.Name = "m_dud_margin_top";
    this.m_dud_margin_top.Size = new System.Drawing.Size(64, 20);
    this.m_dud_margin_top.TabIndex = 7;
    this.m_dud_margin_top.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dud_margin_MouseUp);
    // 
    // m_lbl_margin_right
    // 
    this.m_lbl_margin_right.AutoSize = true;
    this.m_lbl_margin_right.Location = new System.Drawing.Point(16, 96);
    this.m_lbl_margin_right.Name = "m_lbl_margin_right";
    this.m_lbl_margin_right.Size = new System.Drawing.Size(35, 13);
    this.m_lbl_margin_right.TabIndex = 4;
    this.m_lbl_margin_right.Text = "Right:";
    // 
    // m_lbl_margin_left
    // 
    this.m_lbl_margin_left.AutoSize = true;
    this.m_lbl_margin_left.Location = new System.Drawing.Point(16, 72);
    this.m_lbl_margin_left.Name = "m_lbl_margin_left";
    this.m_lbl_margin_left.Size = new System.Drawing.Size(28, 13);
    this.m_lbl_margin_left.TabIndex = 3;
    this.m_lbl_margin_left.Text = "Left:";
    // 
    // m_lbl_margin_bottom
    // 
    this.m_lbl_margin_bottom.AutoSize = true;
    this.m_lbl_margin_bottom.Location = new System.Drawing.Point(16, 40);
    this.m_lbl_margin_bottom.Name = "m_lbl_margin_bottom";
    this.m_lbl_margin_bottom.Size = new System.Drawing.Size(43, 13);
    this.m_lbl_margin_bottom.TabIndex = 2;
    this.m_lbl_margin_bottom.Text = "Bottom:";
    // 
    // m_lbl_margin_top
    // 
    this.m_lbl_margin_top.AutoSize = true;
    this.m_lbl_margin_top.Location = new System.Drawing.Point(16, 16);
    this.m_lbl_margin_top.Name = "m_lbl_margin_top";
    this.m_lbl_margin_top.Size = new System.Drawing.Size(29, 13);
    this.m_lbl_margin_top.TabIndex = 1;
    this.m_lbl_margin_top.Text = "Top:";
    // 
    // m_grp_printer_selection
    // 
    this.m_grp_printer_selection.Controls.Add(this.m_txt_printer);
    this.m_grp_printer_selection.Controls.Add(this.m_printer_setup);
    this.m_grp_printer_selection.Controls.Add(this.m_chk_mono);
    this.m_grp_printer_selection.Controls.Add(this.m_chk_print_to_file);
    this.m_grp_printer_selection.Controls.Add(this.m_lbl_printer);
    this.m_grp_printer_selection.Location = new System.Drawing.Point(8, 8);
    this.m_grp_printer_selection.Name = "m_grp_printer_selection";
    this.m_grp_printer_selection.Size = new System.Drawing.Size(368, 80);
    this.m_grp_printer_selection.TabIndex = 6;
    this.m_grp_printer_selection.TabStop = false;
    this.m_grp_printer_selection.Text = "Printer";
    // 
    // m_txt_printer
    // 
    this.m_txt_printer.Location = new System.Drawing.Point(72, 16);
    this.m_txt_printer.Name = "m_txt_printer";
    this.m_txt_printer.ReadOnly = true;
    this.m_txt_printer.Size = new System.Drawing.Size(200, 20);
    this.m_txt_printer.TabIndex = 16;
    // 
    // m_printer_setup
    // 
    this.m_printer_setup.Location = new System.Drawing.Point(280, 16);
    this.m_printer_setup.Name = "m_printer_setup";
    this.m_printer_setup.Size = new System.Drawing.Size(75, 20);
    this.m_printer_setup.TabIndex = 15;
    this.m_printer_setup.Text = "Properties";
    this.m_printer_setup.Click += new System.EventHandler(this.m_printer_setup_Click);
    // 
    // m_chk_mono
    // 
    this.m_chk_mono.Location = new System.Drawing.Point(160, 48);
    this.m_chk_mono.Name = "m_chk_mono";
    this.m_chk_mono.Size = new System.Drawing.Size(116, 24);
    this.m_chk_mono.TabIndex = 14;
    this.m_chk_mono.Text = "Print monochrome";
    // 
    // m_chk_print_to_file
    // 
    this.m_chk_print_to_file.Location = new System.Drawing.Point(72, 48);
    this.m_chk_print_to_file.Name = "m_chk_print_to_file";
    this.m_chk_print_to_file.Size = new System.Drawing.Size(77, 24);
    this.m_chk_print_to_file.TabIndex = 13;
    this.m_chk_print_to_file.Text = "Print to file";
    this.m_chk_print_to_file.CheckedChanged += new System.EventHandler(this.m_chk_print_to_file_CheckedChanged);
    // 
    // m_lbl_printer
    // 
    this.m_lbl_printer.AutoSize = true;
    this.m_lbl_printer.Location = new System.Drawing.Point(16, 18);
    this.m_lbl_printer.Name = "m_lbl_printer";
    this.m_lbl_printer.Size = new System.Drawing.Size(38, 13);
    this.m_lbl_printer.TabIndex = 2;
    this.m_lbl_printer.Text = "Name:";
    // 
    // m_grp_footer
    // 
    this.m_grp_footer.Controls.Add(this.m_pic_footer_preview);
    this.m_grp_footer.Controls.Add(this.m_lbl_fd_preview);
    this.m_grp_footer.Controls.Add(this.m_function_window_name);
    this.m_grp_footer.Controls.Add(this.m_chk_function_window_name);
    this.m_grp_footer.Controls.Add(this.m_chk_page_number);
    this.m_grp_footer.Location = new System.Drawing.Point(8, 352);
    this.m_grp_footer.Name = "m_grp_footer";
    this.m_grp_footer.Size = new System.Drawing.Size(368, 112);
    this.m_grp_footer.TabIndex = 4;
    this.m_grp_footer.TabStop = false;
    this.m_grp_footer.Text = "Footer";
    // 
    // m_pic_footer_preview
    // 
    this.m_pic_footer_preview.BackColor = System.Drawing.SystemColors.Window;
    this.m_pic_footer_preview.Location = new System.Drawing.Point(8, 80);
    this.m_pic_footer_preview.Name = "m_pic_footer_preview";
    this.m_pic_footer_preview.Size = new System.Drawing.Size(352, 24);
    this.m_pic_footer_preview.TabIndex = 7;
    this.m_pic_footer_preview.TabStop = false;
    // 
    // m_lbl_fd_preview
    // 
    this.m_lbl_fd_preview.Location = new System.Drawing.Point(16, 64);
    this.m_lbl_fd_preview.Name = "m_lbl_fd_preview";
    this.m_lbl_fd_preview.Size = new System.Drawing.Size(100, 16);
    this.m_lbl_fd_preview.TabIndex = 6;
    this.m_lbl_fd_preview.Text = "Preview";
    //
    // m_function_window_name
    //
    this.m_function_window_name.Enabled = false;
    this.m_function_window_name.Location = new System.Drawing.Point(160, 18);
    this.m_function_window_name.Name = "m_function_window_name";
    this.m_function_window_name.ReadOnly = true;
    this.m_function_window_name.Size = new System.Drawing.Size(200, 20);
    this.m_function_window_name.TabIndex = 2;
    //
    // m_chk_function_window_name
    //
    this.m_chk_function_window_name.Checked = true;
    this.m_chk_function_window_name.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_function_window_name.Location = new System.Drawing.Point(16, 16);
    this.m_chk_function_window_name.Name = "m_chk_function_window_name";
    this.m_chk_function_window_name.Size = new System.Drawing.Size(144, 24);
    this.m_chk_function_window_name.TabIndex = 1;
    this.m_chk_function_window_name.Text = "Function Window Name";
    this.m_chk_function_window_name.TabStopChanged += new System.EventHandler(this.m_settings_changed);
    this.m_chk_function_window_name.CheckedChanged += new System.EventHandler(this.m_settings_changed);
    // 
    // m_chk_page_number
    // 
    this.m_chk_page_number.Checked = true;
    this.m_chk_page_number.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_page_number.Location = new System.Drawing.Point(16, 40);
    this.m_chk_page_number.Name = "m_chk_page_number";
    this.m_chk_page_number.Size = new System.Drawing.Size(104, 24);
    this.m_chk_page_number.TabIndex = 0;
    this.m_chk_page_number.Text = "Page Number";
    this.m_chk_page_number.TabStopChanged += new System.EventHandler(this.m_settings_changed);
    this.m_chk_page_number.CheckedChanged += new System.EventHandler(this.m_settings_changed);
    //
    // m_grp_header
    //
    this.m_grp_header.Controls.Add(this.m_pic_header_preview);
    this.m_grp_header.Controls.Add(this.m_lbl_hd_preview);
    this.m_grp_header.Controls.Add(this.m_txt_headline);
    this.m_grp_header.Controls.Add(this.m_chk_headline);
    this.m_grp_header.Controls.Add(this.m_chk_time);
    this.m_grp_header.Controls.Add(this.m_chk_date);
    this.m_grp_header.Location = new System.Drawing.Point(8, 216);
    this.m_grp_header.Name = "m_grp_header";
    this.m_grp_header.Size = new System.Drawing.Size(368, 136);
    this.m_grp_header.TabIndex = 0;
    this.m_grp_header.TabStop = false;
    this.m_grp_header.Text = "Header";
    // 
    // m_pic_header_preview
    // 
    this.m_pic_header_preview.BackColor = System.Drawing.SystemColors.Window;
    this.m_pic_header_preview.Location = new System.Drawing.Point(8, 104);
    this.m_pic_header_preview.Name = "m_pic_header_preview";
    this.m_pic_header_preview.Size = new System.Drawing.Size(352, 24);
    this.m_pic_header_preview.TabIndex = 6;
    this.m_pic_header_preview.TabStop = false;
    // 
    // m_lbl_hd_preview
    // 
    this.m_lbl_hd_preview.Location = new System.Drawing.Point(16, 88);
    this.m_lbl_hd_preview.Name = "m_lbl_hd_preview";
    this.m_lbl_hd_preview.Size = new System.Drawing.Size(48, 16);
    this.m_lbl_hd_preview.TabIndex = 5;
    this.m_lbl_hd_preview.Text = "Preview";
    // 
    // m_txt_headline
    // 
    this.m_txt_headline.Location = new System.Drawing.Point(88, 18);
    this.m_txt_headline.MaxLength = 35;
    this.m_txt_headline.Name = "m_txt_headline";
    this.m_txt_headline.Size = new System.Drawing.Size(272, 20);
    this.m_txt_headline.TabIndex = 3;
    this.m_txt_headline.TextChanged += new System.EventHandler(this.m_settings_changed);
    // 
    // m_chk_headline
    // 
    this.m_chk_headline.Checked = true;
    this.m_chk_headline.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_headline.Location = new System.Drawing.Point(16, 16);
    this.m_chk_headline.Name = "m_chk_headline";
    this.m_chk_headline.Size = new System.Drawing.Size(72, 24);
    this.m_chk_headline.TabIndex = 2;
    this.m_chk_headline.Text = "Headline";
    this.m_chk_headline.CheckedChanged += new System.EventHandler(this.m_settings_changed);
    // 
    // m_chk_time
    // 
    this.m_chk_time.Checked = true;
    this.m_chk_time.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_time.Location = new System.Drawing.Point(16, 64);
    this.m_chk_time.Name = "m_chk_time";
    this.m_chk_time.Size = new System.Drawing.Size(56, 24);
    this.m_chk_time.TabIndex = 1;
    this.m_chk_time.Text = "Time";
    this.m_chk_time.CheckedChanged += new System.EventHandler(this.m_settings_changed);
    // 
    // m_chk_date
    // 
    this.m_chk_date.Checked = true;
    this.m_chk_date.CheckState = System.Windows.Forms.CheckState.Checked;
    this.m_chk_date.Location = new System.Drawing.Point(16, 40);
    this.m_chk_date.Name = "m_chk_date";
    this.m_chk_date.Size = new System.Drawing.Size(56, 24);
    this.m_chk_date.TabIndex = 0;
    this.m_chk_date.Text = "Date";
    this.m_chk_date.CheckedChanged += new System.EventHandler(this.m_settings_changed);
    //
    // m_grp_orientation
    //
    this.m_grp_orientation.Controls.Add(this.m_rd_paper_landscape);
    this.m_grp_orientation.Controls.Add(this.m_rd_paper_portrait);
    this.m_grp_orientation.Location = new System.Drawing.Point(152, 136);
    this.m_grp_orientation.Name = "m_grp_orientation";
    this.m_grp_orientation.Size = new System.Drawing.Size(224, 80);
    this.m_grp_orientation.TabIndex = 3;
    this.m_grp_orientation.TabStop = false;
    this.m_grp_orientation.Text = "Orientation";
    // 
    // m_rd_paper_landscape
    // 
    this.m_rd_paper_landscape.Location = new System.Drawing.Point(96, 32);
    this.m_rd_paper_landscape.Name = "m_rd_paper_landscape";
    this.m_rd_paper_landscape.Size = new System.Drawing.Size(80, 24);
    this.m_rd_paper_landscape.TabIndex = 14;
    this.m_rd_paper_landscape.Text = "Landscape";
    // 
    // m_rd_paper_portrait
    // 
    this.m_rd_paper_portrait.Checked = true;
    this.m_rd_paper_portrait.Location = new System.Drawing.Point(16, 32);
    this.m_rd_paper_portrait.Name = "m_rd_paper_portrait";
    this.m_rd_paper_portrait.Size = new System.Drawing.Size(64, 24);
    this.m_rd_paper_portrait.TabIndex = 13;
    this.m_rd_paper_portrait.TabStop = true;
    this.m_rd_paper_portrait.Text = "Portrait";
    this.m_rd_paper_portrait.CheckedChanged += new System.EventHandler(this.m_rd_paper_orientation_CheckedChanged);
    // 
    // m_btn_mv_cancel
    // 
    this.m_btn_mv_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.m_btn_mv_cancel.Location = new System.Drawing.Point(672, 472);
    this.m_btn_mv_cancel.Name = "m_btn_mv_cancel";
    this.m_btn_mv_cancel.Size = new System.Drawing.Size(80, 23);
    this.m_btn_mv_cancel.TabIndex = 11;
    this.m_btn_mv_cancel.Text = "Cancel";
    // 
    // m_btn_mv_print_preview
    // 
    this.m_btn_mv_print_preview.Location = new System.Drawing.Point(496, 472);
    this.m_btn_mv_print_preview.Name = "m_btn_mv_print_preview";
    this.m_btn_mv_print_preview.Size = new System.Drawing.Size(80, 23);
    this.m_btn_mv_print_preview.TabIndex = 10;
    this.m_btn_mv_print_preview.Text = "Print Preview";
    this.m_btn_mv_print_preview.Visible = false;
    this.m_btn_mv_print_preview.Click += new System.EventHandler(this.m_btn_print_preview_Click);
    // 
    // m_btn_mv_print
    // 
    this.m_btn_mv_print.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.m_btn_mv_print.Location = new System.Drawing.Point(584, 472);
    this.m_btn_mv_print.Name = "m_btn_mv_print";
    this.m_btn_mv_print.Size = new System.Drawing.Size(80, 23);
    this.m_btn_mv_print.TabIndex = 9;
    this.m_btn_mv_print.Text = "Print";
    this.m_btn_mv_print.Click += new System.EventHandler(this.m_btn_print_Click);
    // 
    // m_print_preview
    // 
    this.m_print_preview.AutoZoom = false;
    this.m_print_preview.Location = new System.Drawing.Point(392, 8);
    this.m_print_preview.Name = "m_print_preview";
    this.m_print_preview.Size = new System.Drawing.Size(360, 448);
    this.m_print_preview.TabIndex = 1;
    this.m_print_preview.Zoom = 0.40290846877673225;
    // 
    // m_btn_update_preview
    // 
    this.m_btn_update_preview.Location = new System.Drawing.Point(392, 472);
    this.m_btn_update_preview.Name = "m_btn_update_preview";
    this.m_btn_update_preview.Size = new System.Drawing.Size(96, 23);
    this.m_btn_update_preview.TabIndex = 2;
    this.m_btn_update_preview.Text = "Update Preview";
    this.m_btn_update_preview.Click += new System.EventHandler(this.m_btn_update_preview_Click);
    // 
    // m_img_list
    // 
    this.m_img_list.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_img_list.ImageStream")));
    this.m_img_list.TransparentColor = System.Drawing.Color.Transparent;
    this.m_img_list.Images.SetKeyName(0, "");
    // 
    // PrintFormatSettingsDialog
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.CancelButton = this.m_btn_mv_cancel;
    this.ClientSize = new System.Drawing.Size(760, 504);
    this.Controls.Add(this.m_btn_update_preview);
    this.Controls.Add(this.m_print_preview);
    this.Controls.Add(this.m_tab_control);
    this.Controls.Add(this.m_btn_mv_cancel);
    this.Controls.Add(this.m_btn_mv_print);
    this.Controls.Add(this.m_btn_mv_print_preview);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "PrintFormatSettingsDialog";
    this.ShowInTaskbar = false;
    this.Text = "Print Dialog";
    this.VisibleChanged += new System.EventHandler(this.PrintFormatSettingsDialog_VisibleChanged);
    this.m_tab_control.ResumeLayout(false);
    this.m_tab_time_viewer.ResumeLayout(false);
    this.m_grp_tv_message.ResumeLayout(false);
    this.m_grp_tv_displays.ResumeLayout(false);
    this.m_grp_tv_scale.ResumeLayout(false);
    this.m_grp_tv_scale.PerformLayout();
    this.m_grp_tv_range.ResumeLayout(false);
    this.m_grp_tv_range.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_start_msg)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_end_msg)).EndInit();
    this.m_pnl_selection_range.ResumeLayout(false);
    this.m_tab_message_viewer.ResumeLayout(false);
    this.m_grp_tracer_mode.ResumeLayout(false);
    this.m_grp_tracer_mode.PerformLayout();
    this.m_grp_mv_range.ResumeLayout(false);
    this.m_grp_mv_range.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_mv_end_msg)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.m_trk_mv_start_msg)).EndInit();
    this.m_grp_mv_displays.ResumeLayout(false);
    this.m_tab_printer_settings.ResumeLayout(false);
    this.m_grp_paper_size.ResumeLayout(false);
    this.m_grp_paper_size.PerformLayout();
    this.m_grp_margins.ResumeLayout(false);
    this.m_grp_margins.PerformLayout();
    this.m_grp_printer_selection.ResumeLayout(false);
    this.m_grp_printer_selection.PerformLayout();
    this.m_grp_footer.ResumeLayout(false);
    this.m_grp_footer.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_pic_footer_preview)).EndInit();
    this.m_grp_header.ResumeLayout(false);
    this.m_grp_header.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.m_pic_header_preview)).EndInit();
    this.m_grp_orientation.ResumeLayout(false);
    this.ResumeLayout(false);
  }
  #endregion
  /// <summary>
  /// Builds the controls, then fills the two key lists that the keyboard filter uses; nothing
  /// print-related is set up until UpdatePrintComponents is called.
  /// </summary>
  public PrintFormatSettingsDialog() {
    //
    // Required for Windows Form Designer support
    //
    InitializeComponent();

    // Navigation and editing keys that the range text boxes and trackbars must still receive.
    m_valid_keys_list = new ArrayList();
    m_valid_keys_list.Add(Keys.Delete);
    m_valid_keys_list.Add(Keys.Back);
    m_valid_keys_list.Add(Keys.Up);
    m_valid_keys_list.Add(Keys.Down);
    m_valid_keys_list.Add(Keys.Left);
    m_valid_keys_list.Add(Keys.Right);
    m_valid_keys_list.Add(Keys.Enter);
    m_valid_keys_list.Add(Keys.Next);
    m_valid_keys_list.Add(Keys.End);
    m_valid_keys_list.Add(Keys.Home);

    // Digits from both the top row and the numeric pad, so message numbers can be typed either
    // way.
    m_valid_modify_keys_list = new ArrayList();
    m_valid_modify_keys_list.Add(Keys.NumPad0);
    m_valid_modify_keys_list.Add(Keys.NumPad1);
    m_valid_modify_keys_list.Add(Keys.NumPad2);
    m_valid_modify_keys_list.Add(Keys.NumPad3);
    m_valid_modify_keys_list.Add(Keys.NumPad4);
    m_valid_modify_keys_list.Add(Keys.NumPad5);
    m_valid_modify_keys_list.Add(Keys.NumPad6);
    m_valid_modify_keys_list.Add(Keys.NumPad7);
    m_valid_modify_keys_list.Add(Keys.NumPad8);
    m_valid_modify_keys_list.Add(Keys.NumPad9);
    m_valid_modify_keys_list.Add(Keys.D0);
    m_valid_modify_keys_list.Add(Keys.D1);
    m_valid_modify_keys_list.Add(Keys.D2);
    m_valid_modify_keys_list.Add(Keys.D3);
    m_valid_modify_keys_list.Add(Keys.D4);
    m_valid_modify_keys_list.Add(Keys.D5);
    m_valid_modify_keys_list.Add(Keys.D6);
    m_valid_modify_keys_list.Add(Keys.D7);
    m_valid_modify_keys_list.Add(Keys.D8);
    m_valid_modify_keys_list.Add(Keys.D9);
  }

  #region Method UpdatePrintComponents
  /// <summary>
  /// Rebinds the dialog to a new board state and pair of viewer controls, and must run before the
  /// form is shown because the visibility handler and every other handler use the objects created
  /// here. The order matters: the print wrappers and PrinterConfig come first, both viewer tabs are
  /// then filled from the wrappers, and the printer tab is filled last because its final step
  /// regenerates the preview.
  /// </summary>
  public void UpdatePrintComponents(BoardValues board_values, TimeViewerControl time_viewer_cntrl, 
      MessageViewer2Control msg_viewer_cntrl, String function_window_name) {
    // get the boards values for the two viewers                                 
    m_tracer_message_list = board_values.TracerValues.TracerMessagelist;
    m_hardware_info = board_values.BoardHardwareInfo;

    // Wraps the on-screen viewers; the time-viewer wrapper also gets the message list, whose
    // StartReferences count sets its range.
    m_print_time_viewer = new PrintTimeViewer(time_viewer_cntrl, m_tracer_message_list);
    m_print_message_viewer = new PrintMessageViewer(msg_viewer_cntrl);
    
    m_function_window_name.Text = function_window_name.ToString();
    
    m_print_time_viewer.FirstMessage = 0;
    // Last and end message both start at the StartReferences count, so for 120 references the
    // time-viewer range begins as 0 to 120 and every message is shown.
    m_print_time_viewer.LastMessage = (int)m_tracer_message_list.StartReferences.Count;
    m_print_time_viewer.StartMessage = 0;
    m_print_time_viewer.EndMessage = (int)m_tracer_message_list.StartReferences.Count; // Show all messages on first displaying
    
    // preserve last setting for time viewer printing
    bool tv_printing = true;
    // Null on the first call, so the time viewer is the active target until a previous
    // PrinterConfig says otherwise.
    if (m_printer_settings != null) {
      tv_printing = m_printer_settings.TimeViewerActive;
    }

    // initialization
    m_printer_settings = new PrinterConfig(m_img_list.Images[0]);
    m_printer_settings.TimeViewerActive = tv_printing;
    // Margins are in hundredths of an inch in left, right, top, bottom order; 39 and 59 show as 1
    // cm and 1.5 cm in the margin boxes once converted.
    m_printer_settings.Document.DefaultPageSettings.Margins = new Margins(39, 39, 59, 59);
    // Gives the document an explicit controller when it has none; StandardPrintController prints
    // without a page-progress window.
    if (m_printer_settings.Document.PrintController == null) {
      m_printer_settings.Document.PrintController = new StandardPrintController();
    } 
    
    m_printer_settings.TimeViewer = time_viewer_cntrl;
    // Prepares the live time viewer for printing before any print layout is computed from it.
    time_viewer_cntrl.InitForPrinting();
    
    m_printer_settings.MessageViewer = msg_viewer_cntrl;
    
    // The embedded preview renders the same document object that PrinterConfig prints.
    m_print_preview.Document = m_printer_settings.Document;

    // Copies the wrapper's channel flags into the check boxes before InitTimeViewerTab reads them
    // back, so the tab starts from the wrapper's values rather than the designer defaults.
    UpdateTVPageSettings();
    InitTimeViewerTab();

    UpdateMVPageSettings();
    InitMessageViewerTab();

    // Fills the size and margin lists first, then UpdatePrinterSettings selects the printer, paper
    // and margins and ends by refreshing the preview.
    InitPrinterSettings();
    UpdatePrinterSettings();
  } 
  #endregion Method UpdatePrintComponents

  #region Method IsPrinterAvailable
  // This method is called once only: Here we have a look for a installed printer
  public static bool IsPrinterAvailable() {    
    // On the first call it counts the installed printers and caches the result in the static
    // fields. m_printer_checked is set before the count, so if the query throws, this call returns
    // false and later calls return the still-false cached value.
    try {
      if(!m_printer_checked) {
        m_printer_checked = true;
        if (PrinterSettings.InstalledPrinters.Count == 0) {
          m_printer_available = false;
        }
        else {
          m_printer_available = true;
        }
      }

      return m_printer_available;
    }
    catch ( Exception ) {
      return false;
    }
  } 
  #endregion Method IsPrinterAvailable

  #region Methods EnablePreviewButton and UpdatePreview
  /// <summary>
  /// Despite its name, this recomputes the print layout for the active viewer without drawing,
  /// refreshes the scale and page labels on the time tab, and finally enables the Update Preview
  /// button. UpdateTVControls, UpdateMargin2 and the margin handlers call it so the labels follow
  /// every change.
  /// </summary>
  private void EnablePreviewButton() {
    // update without documant drawing
    if(m_tv_active){
      // The setting for the time viewer used, uses no page margins
      RectangleF section = m_printer_settings.GetDataMargins;

      // For printer (second parameter true)
      SetTVPageSettings();
      // The true argument requests the printer layout; the returned table is what PrinterConfig
      // draws from on the next preview or print.
      m_printer_settings.ComponentHashTable = m_print_time_viewer.UpdatePrintSetting(section, true);

      // The interval is converted with the hardware timebase, and the ASCII "u" micro prefix is
      // replaced with the µ sign for display.
      ParsedTimestamp parsed_ts = new ParsedTimestamp(m_print_time_viewer.TimeLineIntervall, m_hardware_info.timestamp_timebase);
      String time_line_interval = parsed_ts.ToString();
      time_line_interval = time_line_interval.Replace("u", "µ");
      
      // An empty formatted interval is shown as "0 s" so the label never goes blank.
      if(time_line_interval.ToString() == "") {
        m_lbl_scale_line_time.Text = "0 s";
      }
      else{
        m_lbl_scale_line_time.Text = time_line_interval;
      }

      m_lbl_pages.Text = m_print_time_viewer.NumberOfPages.ToString();
    }
    else {
      SetMVPageSettings();
      m_printer_settings.ComponentHashTable = m_print_message_viewer.GetHashTable(m_printer_settings.GetDataMargins);
    }
    
    m_btn_update_preview.Enabled = true;
  }
  
  /// <summary>
  /// Pushes the margin boxes into the settings, rebuilds the active viewer's component table, then
  /// invalidates the preview control so it renders the document again. Everything that changes page
  /// geometry ends by calling this.
  /// </summary>
  private void UpdatePreview() {
    
    // Runs first so the data area read below already reflects the margin boxes.
    UpdateMargin2();

    // update without documant drawing
    if( m_tv_active ) {
      // The setting for the time viewer used, uses no page margins
      RectangleF section = m_printer_settings.GetDataMargins;

      // For printer (second parameter true)
      SetTVPageSettings();
      m_printer_settings.ComponentHashTable = m_print_time_viewer.UpdatePrintSetting(section, true);
      
      ParsedTimestamp parsed_ts = new ParsedTimestamp(m_print_time_viewer.TimeLineIntervall, m_hardware_info.timestamp_timebase);
      String time_line_interval = parsed_ts.ToString();
      time_line_interval = time_line_interval.Replace("u", "µ");

      if ( time_line_interval.ToString() == "") {
        m_lbl_scale_line_time.Text = "0 s";
      }
      else{
        m_lbl_scale_line_time.Text = time_line_interval;
      }
      
      m_lbl_pages.Text = m_print_time_viewer.NumberOfPages.ToString();
    }
    else {
      SetMVPageSettings();
      m_printer_settings.ComponentHashTable = m_print_message_viewer.GetHashTable(m_printer_settings.GetDataMargins);
    }
    // AutoZoom fits the regenerated page into the control; InvalidatePreview makes the control
    // render the document's pages again.
    m_print_preview.AutoZoom = true;
    m_print_preview.InvalidatePreview();
  }
  #endregion Method UpdatePreview

  #region 1  Init functions and controls
  /// <summary>
  /// Called each time the form becomes visible. The global lock keeps check-box events raised while
  /// the tabs are reloaded from running preview updates.
  /// </summary>
  private void InitControls() {
    m_lock_all_controls = true;
  
    InitTimeViewerTab();
    // The message tab is reloaded only when the message wrapper has at least one message after the
    // first.
    if(m_print_message_viewer.LastMessage > 0) {
      InitMessageViewerTab();
    }
    m_lock_all_controls = false;
  }
  #endregion Init functions and controls

  #region 2  Set settings in the memory
  /// <summary>
  /// Reads the four margin boxes, converts them back to hundredths of an inch and applies them only
  /// when one differs from the current page margins. Text is rounded to a tenth of a centimetre, so
  /// 40 shows as "1 cm" and reads back as 39, which counts as a change.
  /// </summary>
  private void UpdateMargin2() {
    // read and set the margins
    Margins margins = m_printer_settings.GetPageMargins;
    int top = ConvertString2Inch(m_dud_margin_top.Text);
    int bottom = ConvertString2Inch(m_dud_margin_bottom.Text);
    int left = ConvertString2Inch(m_dud_margin_left.Text);
    int right = ConvertString2Inch(m_dud_margin_right.Text);
    // Comparing first avoids recomputing the layout when a box was touched without changing its
    // value.
    if (margins.Top != top || margins.Bottom != bottom || margins.Left != left || margins.Right != right) {
      // Margins takes its arguments as left, right, top, bottom, unlike the top-first order in
      // which the boxes are read.
      Margins new_margins = new Margins(left, right, top, bottom);
      m_printer_settings.SetMargin(new_margins);

      EnablePreviewButton();
    }
  }
  #endregion Set settings in the memory
  
  #region Methods Message View
  
  #region 3  Init functions and controls
  /// <summary>
  /// Pushes the current column and mode settings into the message wrapper, lets it lay out for the
  /// data area, reads the possibly adjusted flags back, then resets the range to every message and
  /// enables range input only when there are messages.
  /// </summary>
  private void InitMessageViewerTab() {

    // section of the datarange in inch
    RectangleF section = m_printer_settings.GetDataMargins;
    SetMVPageSettings();
    m_print_message_viewer.UpdatePrintSetting(section);

    // update check box states regarding new mode (raw, register or value)
    UpdateMVPageSettings();

    // The full range is set before CheckMessageRange so the wrapper can clamp it against its own
    // bounds.
    m_print_message_viewer.StartMessage = m_print_message_viewer.FirstMessage;
    m_print_message_viewer.EndMessage = m_print_message_viewer.LastMessage;
    m_print_message_viewer.CheckMessageRange();

    // With no messages, the range trackbars and text boxes are disabled so nothing can be entered.
    if(m_print_message_viewer.MessageCount > 0) {
      m_trk_mv_start_msg.Enabled = true;
      m_trk_mv_end_msg.Enabled = true;
      m_txt_mv_start_msg.Enabled = true;
      m_txt_mv_end_msg.Enabled = true;
    }
    else {
      m_trk_mv_start_msg.Enabled = false;
      m_trk_mv_end_msg.Enabled = false;
      m_txt_mv_start_msg.Enabled = false;
      m_txt_mv_end_msg.Enabled = false;
    }
    UpdateMVControls();
  }
   #endregion Init functions and controls

  #region 4  Update controls
  /// <summary>
  /// Writes the message wrapper's range into the text boxes and trackbars. m_lock_mv_update blocks
  /// re-entry, and m_lock_text_changed keeps the text writes from flagging a user edit.
  /// </summary>
  private void UpdateMVControls() {
    if(m_lock_mv_update) {
      return;
    }
    m_lock_mv_update = true;
    m_lock_text_changed = true;
    
       
    try {
      // update textboxes
      m_txt_mv_start_msg.Text = m_print_message_viewer.StartMessage.ToString();
      m_txt_mv_end_msg.Text = m_print_message_viewer.EndMessage.ToString();
      // Range is inclusive: start 3 and end 10 give "8".
      m_txt_mv_msg_range.Text = "" + (m_print_message_viewer.EndMessage - m_print_message_viewer.StartMessage + 1);

      // handle if it is beyound the value
      if((m_print_message_viewer.StartMessage <= m_print_message_viewer.LastMessage) &&
        (m_print_message_viewer.StartMessage >= m_print_message_viewer.FirstMessage)) {
        // The start trackbar is reconfigured only when the start lies inside the first-to-last
        // bounds; otherwise it keeps its previous limits and value.
        m_trk_mv_start_msg.Minimum = (int) m_print_message_viewer.FirstMessage;
        m_trk_mv_start_msg.Maximum = (int) m_print_message_viewer.LastMessage;
        m_trk_mv_start_msg.Value = (int) m_print_message_viewer.StartMessage;
      }
          
      // handle if it is beyound the value
      if((m_print_message_viewer.EndMessage >= m_print_message_viewer.LastMessage)) {
        // The end is clamped into the first-to-last bounds before being given to the trackbar,
        // since a TrackBar throws when Value is outside Minimum to Maximum.
        m_print_message_viewer.EndMessage = m_print_message_viewer.LastMessage;
      }
      else if((m_print_message_viewer.EndMessage <= m_print_message_viewer.FirstMessage)) {
        m_print_message_viewer.EndMessage = m_print_message_viewer.FirstMessage;
      }     
      
      // Minimum and Maximum are set before Value so the new value is checked against the new
      // limits.
      m_trk_mv_end_msg.Minimum = (int) m_print_message_viewer.FirstMessage;
      m_trk_mv_end_msg.Maximum = (int) m_print_message_viewer.LastMessage;
      m_trk_mv_end_msg.Value = (int) m_print_message_viewer.EndMessage;
      
      m_btn_update_preview.Enabled = true;

    }
    catch ( Exception exept) {
      // Failures such as an out-of-range trackbar value are logged at low priority and the dialog
      // continues with whatever was already written.
      Framework.ExceptionHandler(exept, null, "PrintDialog", "MessageManager/GetNextMessageTS", Framework.EExceptionPriority.LOW);
    }

    // Both locks are cleared after the catch, so an exception above does not leave the message
    // controls locked.
    m_lock_text_changed = false;
    m_lock_mv_update = false;
  }
  #endregion Update controls

  #region 5  Update display controls
  /// <summary>
  /// Copies the message wrapper's mode and column flags into the controls. The three radio buttons
  /// are set before the global lock, so their change events still reach the mode handler unless a
  /// caller already holds the lock.
  /// </summary>
  private void UpdateMVPageSettings() {

    // first the mode settings
    m_rd_raw_mode.Checked = m_print_message_viewer.RawMode;
    m_rd_register_mode.Checked = m_print_message_viewer.RegisterMode;
    m_rd_value_mode.Checked = m_print_message_viewer.ValueMode;

    // The column check boxes are written under the lock so m_chk_mv_displays_changed ignores these
    // programmatic changes.
    m_lock_all_controls = true; // lock preview updates when controls are updated

    m_chk_msg_number.Checked = m_print_message_viewer.PrintMessageNumbers;
    m_chk_flags.Checked = m_print_message_viewer.PrintFlags;
    m_chk_address.Checked = m_print_message_viewer.PrintI2CAddress;
    m_chk_abs_time.Checked = m_print_message_viewer.PrintAbsoluteTime;
    m_chk_idle_time.Checked = m_print_message_viewer.PrintIdleTime;
    m_chk_msg_time.Checked = m_print_message_viewer.PrintMessageTime;

    // Data and Length share one pair of check boxes across the three modes, so their state is read
    // from the flags of whichever mode is now checked.
    if(m_rd_raw_mode.Checked) {
      m_chk_data.Checked = m_print_message_viewer.PrintRawData;
      m_chk_length.Checked = m_print_message_viewer.PrintRawLength;
    }
    else if(m_rd_register_mode.Checked) {
      m_chk_data.Checked = m_print_message_viewer.PrintRegData;
      m_chk_length.Checked = m_print_message_viewer.PrintRegRegister;
    }
    else {
      m_chk_data.Checked = m_print_message_viewer.PrintValData;
      // In value mode the Length box stands for two wrapper flags and is ticked when either is
      // set.
      m_chk_length.Checked = m_print_message_viewer.PrintValRegisters || m_print_message_viewer.PrintValValues;
    }

    m_lock_all_controls = false; // unlock preview updates
  }
  #endregion Update display controls

  #region 6  Set display settings
  /// <summary>
  /// The reverse of UpdateMVPageSettings: it copies the controls into the message wrapper before
  /// any layout is computed.
  /// </summary>
  private void SetMVPageSettings() {
    m_print_message_viewer.RawMode = m_rd_raw_mode.Checked;
    m_print_message_viewer.RegisterMode = m_rd_register_mode.Checked;
    m_print_message_viewer.ValueMode = m_rd_value_mode.Checked;

    m_print_message_viewer.PrintMessageNumbers = m_chk_msg_number.Checked;
    m_print_message_viewer.PrintFlags = m_chk_flags.Checked;
    m_print_message_viewer.PrintI2CAddress = m_chk_address.Checked;
    m_print_message_viewer.PrintAbsoluteTime = m_chk_abs_time.Checked;
    m_print_message_viewer.PrintIdleTime = m_chk_idle_time.Checked;
    m_print_message_viewer.PrintMessageTime = m_chk_msg_time.Checked;
    // Direction has no check box of its own and is printed together with the flags column.
    m_print_message_viewer.PrintDirection = m_chk_flags.Checked;
    
    // The shared Length and Data boxes are written into the flags of all three modes, so switching
    // mode keeps the same column choice.
    m_print_message_viewer.PrintRawLength = m_chk_length.Checked;
    m_print_message_viewer.PrintRawData = m_chk_data.Checked;

    m_print_message_viewer.PrintRegRegister = m_chk_length.Checked;
    m_print_message_viewer.PrintRegData = m_chk_data.Checked;

    m_print_message_viewer.PrintValValues = m_chk_length.Checked;
    m_print_message_viewer.PrintValData = m_chk_data.Checked;
  }
  #endregion Set display settings
  
  #endregion Methods Message View
  
  #region Methods Printer settings
  
  #region 7  Init functions and controls
  /// <summary>
  /// Fills the paper-size and margin lists on first use, then adds and selects the current paper
  /// size and document margins, each converted to centimetre text. Runs under the global lock so
  /// the selections do not fire the size-changed handler.
  /// </summary>
  private void InitPrinterSettings() {
    string item = "";
    string top = "";
    string bottom = "";
    string left = "";
    string right = "";
    Sorter mySorter = new Sorter();
    
    // default document
    Margins m = m_printer_settings.Document.DefaultPageSettings.Margins;
    // The paper size comes from the designer's PrintDocument, while the margins come from
    // PrinterConfig's document.
    PaperSize ps = m_print_document.DefaultPageSettings.PaperSize; 
    
    m_lock_all_controls = true;
    
    // fill containers with values from 0.1cm to 55.9cm
    if(m_dud_paper_width.Items.Count == 0) {
      // The lists are built only while the width list is empty, so repeated calls keep the values
      // added earlier.
      m_dud_paper_width.Items.Clear();
      m_dud_paper_height.Items.Clear();
      m_dud_margin_top.Items.Clear();
      m_dud_margin_bottom.Items.Clear();
      m_dud_margin_left.Items.Clear();
      m_dud_margin_right.Items.Clear();
      
      // Steps down from 55.9 in 0.1 steps; rounding to two decimals strips the floating-point
      // drift that repeated subtraction adds, so the entries stay in descending order.
      for(double i = 55.9; i > 0; i -= 0.1) {
        m_dud_paper_width.Items.Add( Math.Round( i, 2 ).ToString() + " cm" );
        m_dud_paper_height.Items.Add( Math.Round( i, 2 ).ToString() + " cm" );
        m_dud_margin_top.Items.Add( Math.Round( i, 2 ).ToString() + " cm" );
        m_dud_margin_bottom.Items.Add( Math.Round( i, 2 ).ToString() + " cm" );
        m_dud_margin_left.Items.Add( Math.Round( i, 2 ).ToString() + " cm" );
        m_dud_margin_right.Items.Add( Math.Round( i, 2 ).ToString() + " cm" );
      }
    }
    
    // add paper size and select it
    item = ConvertInch2Centimeter(ps.Width);
    // A converted value that is not on the 0.1 grid is added as an extra entry, so it can be
    // selected.
    if( false == m_dud_paper_width.Items.Contains( item ) ) {
      m_dud_paper_width.Items.Add( item );
    }
    // Re-sorting with Sorter keeps the list in descending numeric order after the insertion.
    m_dud_paper_width.Items.Sort( 0, m_dud_paper_width.Items.Count, mySorter );
    m_dud_paper_width.SelectedItem = item;
    
    item = ConvertInch2Centimeter(ps.Height);
    if( false == m_dud_paper_width.Items.Contains( item ) ) {
      m_dud_paper_height.Items.Add( item );
    }
    m_dud_paper_height.Items.Sort( 0, m_dud_paper_height.Items.Count, mySorter );
    m_dud_paper_height.SelectedItem = item;
    
    // add margins and select them
    top = ConvertInch2Centimeter(m.Top);
    // Each margin box gets the document margin selected in the same way as the paper sizes above.
    if (false == m_dud_margin_right.Items.Contains(top)) {
      m_dud_margin_top.Items.Add(top);
    }
    m_dud_margin_top.Items.Sort(0, m_dud_margin_top.Items.Count, mySorter);
    m_dud_margin_top.SelectedItem = top;

    bottom = ConvertInch2Centimeter(m.Bottom);
    if(false == m_dud_margin_right.Items.Contains(bottom)) {
      m_dud_margin_bottom.Items.Add(bottom);
    }
    m_dud_margin_bottom.Items.Sort(0, m_dud_margin_bottom.Items.Count, mySorter);
    m_dud_margin_bottom.SelectedItem = bottom;

    left = ConvertInch2Centimeter(m.Left);
    if(false == m_dud_margin_right.Items.Contains(left)) {
      m_dud_margin_left.Items.Add(left);
    }
    m_dud_margin_left.Items.Sort(0, m_dud_margin_left.Items.Count, mySorter);
    m_dud_margin_left.SelectedItem = left;

    right = ConvertInch2Centimeter(m.Right);
    if(false == m_dud_margin_right.Items.Contains(right)) {
      m_dud_margin_right.Items.Add(right);
    }
    m_dud_margin_right.Items.Sort(0, m_dud_margin_right.Items.Count, mySorter);
    m_dud_margin_right.SelectedItem = right;
    
    // Released only after all six boxes have their selection.
    m_lock_all_controls = false;
  }
  #endregion Init functions and controls

  #region 8  Update control
  // update all printer settime controls
  private void UpdatePrinterSettings() {
     
    // Syncs the printer tab with the document's printer. When the shown name already matches, only
    // the chosen paper size is reapplied and the margins, size boxes and preview are refreshed.
    // Otherwise the name, orientation, print-to-file flag and paper list are reloaded, a paper
    // entry is chosen, and the margin boxes are set from the printer's default margins.
    PrinterSettings default_printer_settings = m_printer_settings.Document.DefaultPageSettings.PrinterSettings;
    PageSettings default_page_settings = m_printer_settings.Document.DefaultPageSettings;
    PrinterSettings printer_settings = m_printer_settings.Document.PrinterSettings;
    Margins printer_margins = printer_settings.DefaultPageSettings.Margins;
    PrinterSettings.PaperSizeCollection default_paper_sizes = default_printer_settings.PaperSizes;

    string item = "";
    int width = 0;
    int height = 0;
    PaperSize paper_size;
    Sorter mySorter = new Sorter();

    // Fast path taken when the printer is unchanged, for example after the setup dialog returns
    // without a different printer.
    if(m_txt_printer.Text == printer_settings.PrinterName) {

      m_lock_all_controls = true;
      for(int i = 0; i < default_paper_sizes.Count; i++) {
        item = default_paper_sizes[i].PaperName;
       
        // Paper entries are matched by name; a name not found in the printer's list, such as
        // "Custom size", leaves the paper size as it was.
        if(m_cmb_select_paper_size.SelectedItem.ToString() == item) {
          width = default_paper_sizes[i].Width;
          height = default_paper_sizes[i].Height;
          paper_size = new PaperSize(item, width, height);
          m_printer_settings.SetPaperSize(paper_size);
          break;
        }
      }
      
      // update margins, width and height
      m_printer_settings.UpdatePageMargins();
      // Margins are recomputed first so UpdatePaperSize and UpdatePreview see the new page
      // geometry.
      UpdatePaperSize();
      UpdatePreview();
      
      m_lock_all_controls = false;
      m_btn_update_preview.Enabled = true;

      return;
    }
    
    // Reached on first load or after another printer was chosen in the setup dialog.
    m_txt_printer.Text = printer_settings.PrinterName;    
    m_rd_paper_landscape.Checked = default_page_settings.Landscape;
    m_chk_print_to_file.Checked = default_printer_settings.PrintToFile;
    m_cmb_select_paper_size.Sorted = true;

    // select actual selection
    string selected_paper_name = m_cmb_select_paper_size.Text;
    // The previous choice is saved above before the list is cleared, so the same paper can be
    // reselected if the new printer offers it.
    m_cmb_select_paper_size.Items.Clear();
    string[] paper_sizes = m_printer_settings.GetPaperSizes();
    if(paper_sizes.Length > 0) {
      for(int i =0; i < paper_sizes.Length; i++) {
        if(paper_sizes[i] != null) {
          m_cmb_select_paper_size.Items.Add(paper_sizes[i]);
        }
      }
    }
    // Empty paper names are removed, and "Custom size" is always offered as a fallback entry.
    if(m_cmb_select_paper_size.Items.Contains("")) {
      m_cmb_select_paper_size.Items.Remove("");
    }
    if(false == m_cmb_select_paper_size.Items.Contains("Custom size")) {
      m_cmb_select_paper_size.Items.Add("Custom size");
    }
    // Preference order: the previous selection, then the document's current paper name, then
    // "Custom size".
    if(true == m_cmb_select_paper_size.Items.Contains(selected_paper_name)) {
      m_cmb_select_paper_size.SelectedItem = selected_paper_name;
    }
    else {
      string paper_name = m_printer_settings.GetSelectedPaperSizeName();
      
      if (false == m_cmb_select_paper_size.Items.Contains(paper_name)) {
        m_cmb_select_paper_size.SelectedItem = "Custom size";
      } 
      else {
        m_cmb_select_paper_size.SelectedItem = paper_name;
      }
    }

    m_lock_all_controls = true;
    // Applies the chosen entry by name, as in the fast path; "Custom size" matches no printer
    // paper and leaves the size unchanged.
    for(int i = 0; i < default_paper_sizes.Count; i++) {
      item = default_paper_sizes[i].PaperName;
      
      if(m_cmb_select_paper_size.SelectedItem.ToString() == item) {
        width = default_paper_sizes[i].Width;
        height = default_paper_sizes[i].Height;
        paper_size = new PaperSize(item, width, height);
        
        m_printer_settings.SetPaperSize(paper_size);
        break;
      }
    }

    // Lets PrinterConfig recompute margins for the new paper before the margin boxes are read
    // below.
    m_printer_settings.UpdatePageMargins();

    // handle new paper size
    m_lock_all_controls = true;
    // Each printer margin is added to its box when missing, re-sorted, then selected, so a value
    // off the 0.1 cm grid can still be shown.
    if(false == m_dud_margin_top.Items.Contains(ConvertInch2Centimeter(printer_margins.Top))) {
      m_dud_margin_top.Items.Add(ConvertInch2Centimeter(printer_margins.Top));
      m_dud_margin_top.Items.Sort(0, m_dud_margin_top.Items.Count, mySorter);     
    }
    m_dud_margin_top.SelectedItem  = ConvertInch2Centimeter(printer_margins.Top);

    if(false == m_dud_margin_bottom.Items.Contains(ConvertInch2Centimeter(printer_margins.Bottom))) {
      m_dud_margin_bottom.Items.Add(ConvertInch2Centimeter(printer_margins.Bottom));
      m_dud_margin_bottom.Items.Sort(0, m_dud_margin_bottom.Items.Count, mySorter);
    }
    m_dud_margin_bottom.SelectedItem  = ConvertInch2Centimeter(printer_margins.Bottom);

    if(false == m_dud_margin_left.Items.Contains(ConvertInch2Centimeter(printer_margins.Left))) {
      m_dud_margin_left.Items.Add(ConvertInch2Centimeter(printer_margins.Left));
      m_dud_margin_left.Items.Sort(0, m_dud_margin_left.Items.Count, mySorter);
    }
    m_dud_margin_left.SelectedItem  = ConvertInch2Centimeter(printer_margins.Left); 
    
    if(false == m_dud_margin_right.Items.Contains(ConvertInch2Centimeter(printer_margins.Right))) {
      m_dud_margin_right.Items.Add(ConvertInch2Centimeter(printer_margins.Right));
      m_dud_margin_right.Items.Sort(0, m_dud_margin_right.Items.Count, mySorter);
    }
    m_dud_margin_right.SelectedItem = ConvertInch2Centimeter(printer_margins.Right);
    m_lock_all_controls = false;

    // Ends with a preview refresh so the new printer or paper shows at once.
    UpdatePreview();
  }
  
  // Helper function for selecting paper size
  private void UpdatePaperSizeSelection() {
    // Selects the first combo entry whose width and height both equal the current paper size.
    // Matching is by dimensions, not by name; when none match, the selection is left as it was.
    PaperSize paper_size = m_printer_settings.DefaultPaperSize;
    PrinterSettings.PaperSizeCollection default_paper_sizes = m_printer_settings.PaperSizes;
    
    int width = 0;
    int height = 0;
    string item = "";

    for(int i = 0; i < default_paper_sizes.Count; i++) {
      width = default_paper_sizes[i].Width;
      height = default_paper_sizes[i].Height;
      item = default_paper_sizes[i].PaperName;
      
      if (width == paper_size.Width && height == paper_size.Height) {
        m_cmb_select_paper_size.SelectedItem = item;
        return;
      }
    }
  }

  // Helper function for selecting paper size
  private void UpdatePaperSize() {
    // Shows the current paper width and height in the two size boxes, adding a value that is not
    // yet listed and re-sorting so the list stays descending.
    string item = "";
    Sorter mySorter = new Sorter();
      
    // add paper size and select it
    PaperSize paper_size = m_printer_settings.DefaultPaperSize;
    
    item = ConvertInch2Centimeter(paper_size.Width);
    
    if( false == m_dud_paper_width.Items.Contains( item ) ) {
      m_dud_paper_width.Items.Add( item );
    }
    m_dud_paper_width.Items.Sort( 0, m_dud_paper_width.Items.Count, mySorter );
    m_dud_paper_width.SelectedItem = item;
    
    item = ConvertInch2Centimeter(paper_size.Height);
    if(false == m_dud_paper_height.Items.Contains( item ))
    {
      m_dud_paper_height.Items.Add( item );
    }
    m_dud_paper_height.Items.Sort( 0, m_dud_paper_height.Items.Count, mySorter );
    m_dud_paper_height.SelectedItem = item;
  }

  // Helper function for selecting paper size
  private bool UpdateMargin() {
    // Reloads the four margin boxes from the document's default margins and reports whether any
    // box showed different text beforehand. The margin handlers call it after UpdateMargin2 so the
    // boxes match what the document now holds.
    bool changed = false;
    string top = "";
    string bottom = "";
    string left = "";
    string right = "";
    Sorter my_sorter = new Sorter();

    // read and set the margins
    Margins margins = m_printer_settings.Document.DefaultPageSettings.Margins;
    top = ConvertInch2Centimeter(margins.Top);
    if (m_dud_margin_top.Text != top) {
      changed = true; 
    }    
    if(false == m_dud_margin_top.Items.Contains(top)) {
      m_dud_margin_top.Items.Add(top);
      m_dud_margin_top.Items.Sort(0, m_dud_margin_top.Items.Count, my_sorter);
    }
    m_dud_margin_top.SelectedItem  = top;
    
    bottom = ConvertInch2Centimeter(margins.Bottom);
    if (m_dud_margin_bottom.Text != bottom) {
      changed = true; 
    }    
    if(false == m_dud_margin_bottom.Items.Contains(bottom)) {
      m_dud_margin_bottom.Items.Add(bottom);
      m_dud_margin_bottom.Items.Sort(0, m_dud_margin_bottom.Items.Count, my_sorter);
    }
    m_dud_margin_bottom.SelectedItem  = bottom;

    left = ConvertInch2Centimeter(margins.Left);
    if (m_dud_margin_left.Text != left) {
      changed = true; 
    }    
    if(false == m_dud_margin_left.Items.Contains(left)) {
      m_dud_margin_left.Items.Add(left);
      m_dud_margin_left.Items.Sort(0, m_dud_margin_left.Items.Count, my_sorter);
    }
    m_dud_margin_left.SelectedItem  = left;
    
    right = ConvertInch2Centimeter(margins.Right);
    if (m_dud_margin_right.Text != right) {
      changed = true; 
    }
    if(false == m_dud_margin_right.Items.Contains(right)) {
      m_dud_margin_right.Items.Add(right);
      m_dud_margin_right.Items.Sort(0, m_dud_margin_right.Items.Count, my_sorter);
    }
    m_dud_margin_right.SelectedItem = right;
    
    // The result decides whether callers recompute the layout through EnablePreviewButton.
    return changed;
  }

  // Helper function with length conversion
  private string ConvertInch2Centimeter(int inch_value) {
    // Treats the input as hundredths of an inch: 827 times 0.0254 is 21.0058, which rounds to "21
    // cm", and 59 gives "1.5 cm".
    double centimeter_value = (double) (inch_value * 0.0254);
    centimeter_value = Math.Round(centimeter_value, 1);
    return centimeter_value.ToString() +" cm";
  }

  // Helper function with length conversion
  private int ConvertString2Inch(string value_string) {
    // Inverse of ConvertInch2Centimeter: "1.5 cm" becomes "1.5", then 1.5 / 0.0254 = 59.05, which
    // truncates to 59 hundredths of an inch.
    int value = 0;

    if (value_string.IndexOf("cm") != -1) {
      value_string = value_string.Replace("cm", "");
    }
    value_string = value_string.Trim();
    double dValue;
    try {
      dValue = Convert.ToDouble(value_string);
    }
    catch (Exception ) {
      // Text that is not a number converts to 0 instead of throwing.
      return 0;
    }
    // The cast truncates rather than rounds, so "1 cm" gives 39 and not 40.
    value = (int)(dValue / 0.0254);   
    return value;
  }
  #endregion Update control
 
   #region 9  Update header and footer preview
  /// <summary>
  /// Draws a sample header into a bitmap the size of the picture box: a 2-pixel rule near the
  /// bottom edge, the headline left-aligned above it, and date and time right-aligned. It shows
  /// only the layout chosen by the check boxes and does not read PrinterConfig.
  /// </summary>
  private void UpdateHeaderPreview() {
    Brush brush = new SolidBrush(Color.Black);
    Pen standard_pen = new Pen(System.Drawing.Color.Black, 2);
    Font font = new Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
    String preview_text = "";
    
    // y coordinate for start of text = line
    float line = (float) m_pic_header_preview.Height - 2;
    float x = 0;
    
    // the right x coordinate
    float right = m_pic_header_preview.Width;

    // Drawing goes to an off-screen bitmap that then replaces the picture box image, so the
    // control always shows a complete picture.
    Bitmap temp_image = new Bitmap(m_pic_header_preview.Width, m_pic_header_preview.Height);
    Graphics temp_gfx = Graphics.FromImage(temp_image);
    temp_gfx.Clear(System.Drawing.Color.White);

    // draw the line
    temp_gfx.DrawLine(standard_pen,0,line,m_pic_header_preview.Width,line);

    // For the 24-pixel-high box the rule sits at y = 22 and the text starts one font height above
    // it.
    float y = line - font.Height;
    if(true == m_chk_headline.Checked) {
      string headline_text = m_txt_headline.Text; 
      PointF point = new PointF(x, y);
      temp_gfx.DrawString(headline_text, font, brush, point);
    }
    if(true == m_chk_date.Checked) {
      DateTime date = DateTime.Today;
      preview_text = date.ToShortDateString();
    }
    // With only Time checked the text starts with a space, because the date part is empty.
    if(true == m_chk_time.Checked) {
      preview_text = preview_text + " " + DateTime.Now.ToShortTimeString();
    }
    
    // Measuring the text lets it be placed flush with the right edge.
    SizeF text_size = temp_gfx.MeasureString(preview_text, font);
    PointF point2 = new PointF(right - text_size.Width,y);
    temp_gfx.DrawString(preview_text, font, brush, point2);
    
    m_pic_header_preview.Image = temp_image;
  }

  /// <summary>
  /// Draws a sample footer: a rule at the top, the image-list logo scaled to 15 pixels high at the
  /// right with a small caption under it, the function window name on the left and the page number
  /// in the centre. It also copies the shown window name into PrinterConfig when that box is
  /// checked.
  /// </summary>
  private void UpdateFooterPreview() {
    Brush brush = new SolidBrush(Color.Black);
    Pen standard_pen = new Pen(Color.Black, 2);
    Font font;
    string preview_text;
    SizeF text_size;
    PointF point;
    
    // y coordinate for line
    float y = 0;
    
    // x coordinate for line
    float x = 0;
    
    // the right x coordinate for line, logo and text
    float right = m_pic_footer_preview.Width;

    // calculate txt height for centering
    float line = 2;

    Bitmap temp_image = new Bitmap(m_pic_footer_preview.Width, m_pic_footer_preview.Height);
    Graphics temp_gfx = Graphics.FromImage(temp_image);
    temp_gfx.Clear(System.Drawing.Color.White);

    // draw the image first
    // scale the image first
    y = line;

    // calculate scale factor
    float new_height = 15;
    // Height is fixed at 15 and the width keeps the aspect ratio; for example a 32 by 16 image
    // scales by 0.9375 to 30 by 15 and is drawn from x = 322 in the 352-pixel box.
    double scale = new_height / m_img_list.Images[0].Height;
    float new_width = (float) (m_img_list.Images[0].Width * scale);

    // Drawn one pixel below the rule so the rule stays visible.
    temp_gfx.DrawImage(m_img_list.Images[0], right - new_width, y + 1, new_width, new_height);

    // the font is optimized on printer output. Here we need a factor
    PointF pnt = new PointF(right - new_width, y + new_height);
    font = new Font("Arial", 4.5f, FontStyle.Bold);
    preview_text = "www.brabevex.info";
    SizeF str_size = temp_gfx.MeasureString(preview_text, font); 
    temp_gfx.DrawString(preview_text, font, brush, (PointF)pnt );

    // y coordinate for start of text = line
    font = new Font("Arial", 8, FontStyle.Bold);
    // Centres the 8-point text in the block formed by the logo and its caption: y = 2 + (15 +
    // caption height − text height) / 2.
    y = line + (new_height + str_size.Height - font.Height) / 2;
    
    // draw the line
    temp_gfx.DrawLine(standard_pen,0,line,m_pic_footer_preview.Width,line);

    if(true == m_chk_function_window_name.Checked){
      // Side effect: the footer name in PrinterConfig follows the text box whenever this preview
      // is redrawn with the box checked.
      m_printer_settings.FunctionWindowName = m_function_window_name.Text;
      preview_text = m_function_window_name.Text; 
      text_size = temp_gfx.MeasureString(preview_text, font);
      point = new PointF(x, y);
      temp_gfx.DrawString(preview_text, font, brush, point);
    }
    if(true == m_chk_page_number.Checked) {
      preview_text = "Page 1";

      // The total is appended only when the time viewer reports pages, giving e.g. "Page 1/12";
      // the tab handler sets the count to 0 on the message tab, so there it shows just "Page 1".
      if(m_print_time_viewer.NumberOfPages > 0) {
        preview_text = preview_text + "/" + m_print_time_viewer.NumberOfPages; 
      }
      text_size = temp_gfx.MeasureString(preview_text, font);
      // Centred between x (0) and the right edge, less half the text width.
      point = new PointF(((right + x) / 2) - (text_size.Width / 2), y);
      temp_gfx.DrawString(preview_text, font, brush, point);
    }

    m_pic_footer_preview.Image = temp_image;
  }
  #endregion Update header and footer preview
  #endregion Methods Printer settings

  #region Methods Printing
  
  #region 10 Init functions and controls 
  // Set all init stuff for the TimeViewer
  private void InitTimeViewerTab()  {
    // Loads the time tab: pushes channel settings, computes a screen layout, reads the flags back,
    // picks the default range mode, then increases the zoom factor until the time-line interval
    // fits at least twice into the printed span.
    SetTVPageSettings();
    
    // The setting for the time viewer used, uses no page margins
    RectangleF section = m_printer_settings.GetDataMargins;
    m_print_time_viewer.UpdatePrintSetting(section, false);
    UpdateTVPageSettings();
    
    // Init radio buttons
    m_rd_all.Checked = true;
    // Range mode priority is Cursor, then Selection, then All; each Checked change raises
    // m_range_mode_Changed and so re-runs UpdateTimestampRange.
    m_rd_cursor.Enabled = true;
    if(m_print_time_viewer.Cursor1 == m_print_time_viewer.Cursor2) {
      m_rd_cursor.Checked = false;
      m_rd_cursor.Enabled = false;
    }
    else {
      // Swaps the cursors when they are reversed, so Cursor1 is always the earlier one.
      if(m_print_time_viewer.Cursor1 > m_print_time_viewer.Cursor2) {
        UInt64 temp = m_print_time_viewer.Cursor2;
        m_print_time_viewer.Cursor2 = m_print_time_viewer.Cursor1;
        m_print_time_viewer.Cursor1 = temp;        
      }
      m_rd_cursor.Checked = true;
    }
    // Selection mode is offered only for a non-empty selection, and is pre-selected only when
    // cursor mode was not chosen.
    m_rd_selection.Enabled = true;
    if(m_print_time_viewer.SelectionStart == m_print_time_viewer.SelectionEnd) {
      m_rd_selection.Checked = false;
      m_rd_selection.Enabled = false;
    }
    else {
      if(false == m_rd_cursor.Checked) {
        m_rd_selection.Checked = true;
      }
    }
    
    // It is interesting to "zoom in" the view TV, it is an better view on the first page
    do {
      // A do-while loop, so the zoom factor is raised at least once even when the interval already
      // fits.
      m_print_time_viewer.ZoomFactor += 1;
      UpdateTimestampRange(); 
    } while(m_print_time_viewer.TimeLineIntervall * 2 > m_print_time_viewer.EndTimestamp - m_print_time_viewer.StartTimestamp);
  }

  /// <summary>
  /// Copies the chosen range mode into the time wrapper, enables range inputs only when it has
  /// messages, and recomputes the message range for that mode before the controls are refreshed.
  /// </summary>
  private void UpdateTimestampRange() {
    if(m_rd_cursor.Checked) {
      m_print_time_viewer.Mode = PrintTimeViewer.Range.Cursor;
    }
    else if(m_rd_selection.Checked) {
      m_print_time_viewer.Mode = PrintTimeViewer.Range.Selection;
    }
    else if(m_rd_all.Checked) {
      m_print_time_viewer.Mode = PrintTimeViewer.Range.All;
    }

    // Besides the time tab's range inputs, this branch also enables or disables the range and
    // column groups on the message tab.
    if(m_print_time_viewer.MessageCount > 0) {
      m_grp_mv_range.Enabled = true;
      m_grp_mv_displays.Enabled = true;
      m_trk_start_msg.Enabled = true;
      m_trk_end_msg.Enabled = true;
      m_txt_start_msg.Enabled = true;
      m_txt_end_msg.Enabled = true;
  
      m_print_time_viewer.UpdateMessageRange();
    }
    else {
      m_grp_mv_range.Enabled = false;
      m_grp_mv_displays.Enabled = false;
      m_trk_start_msg.Enabled = false;
      m_trk_end_msg.Enabled = false;
      m_txt_start_msg.Enabled = false;
      m_txt_end_msg.Enabled = false;
    }
  
    // When the range is a single message, range input is locked and the end is pushed out to the
    // last message; m_lock_msg_input then stops UpdateTVControls from resetting the trackbars.
    if(m_print_time_viewer.StartMessage == m_print_time_viewer.EndMessage) {
      m_lock_msg_input = true;
      EnableMessageInput(false);
      
      // fehler bei 40 messages - alle in einer zeile ergibt falsche zeitlinie
      m_print_time_viewer.EndMessage = m_print_time_viewer.LastMessage;
    }
    else {
      m_lock_msg_input = false;
      EnableMessageInput(true);
    }
    UpdateTVControls();
  }

  /// <summary>
  /// Toggles the time tab's range text boxes and trackbars together.
  /// </summary>
  private void EnableMessageInput(bool enable) {
    m_txt_start_msg.Enabled = enable;
    m_txt_end_msg.Enabled = enable;
    m_txt_msg_range.Enabled = enable;
    m_trk_start_msg.Enabled = enable;
    m_trk_end_msg.Enabled = enable;
  }

  /// <summary>
  /// Shared by the three range radio buttons, and raised for both the button being cleared and the
  /// one being set.
  /// </summary>
  private void m_range_mode_Changed(object sender, System.EventArgs e) {
    UpdateTimestampRange();
  }
  #endregion Init functions and controls

  #region 11 Update screen
  /// <summary>
  /// Refreshes the time tab from the time wrapper: range texts, trackbars, page layout, warning
  /// text and the enabled state of the scale buttons. It is guarded against re-entry and logs
  /// failures at low priority.
  /// </summary>
  private void UpdateTVControls() {
    if(m_lock_tv_update) {
      return;
    }
    m_lock_tv_update = true;

    m_lock_text_changed = true;
    // The wrapper clamps its own start and end before they are displayed.
    m_print_time_viewer.CheckMessageRange();
      
    try {
      // update textboxes
      m_txt_start_msg.Text = m_print_time_viewer.StartMessage.ToString();
      m_txt_end_msg.Text = m_print_time_viewer.EndMessage.ToString();
      m_txt_msg_range.Text = "" + (m_print_time_viewer.EndMessage - m_print_time_viewer.StartMessage + 1);

      // handle if it is beyond the value
      if(false == m_lock_msg_input) {
        // Skipped while message input is locked, so trackbar limits are not reset for a
        // one-message range.
        m_trk_start_msg.Minimum = (int) m_print_time_viewer.FirstMessage;
        m_trk_start_msg.Maximum = (int) m_print_time_viewer.LastMessage;
        m_trk_start_msg.Value = (int) m_print_time_viewer.StartMessage;
      
        m_trk_end_msg.Minimum = (int) m_print_time_viewer.FirstMessage;
        m_trk_end_msg.Maximum = (int) m_print_time_viewer.LastMessage;
        m_trk_end_msg.Value = (int) m_print_time_viewer.EndMessage;
      }

      // Recomputes the printer layout so the page count and scale label below are current.
      EnablePreviewButton();
      
      // Only the five data channels count; Info Box and Legend alone do not make a printable
      // chart.
      if(false == m_chk_frame_data.Checked && false == m_chk_adc_sda.Checked && 
        false == m_chk_adc_scl.Checked && false == m_chk_tst_0.Checked && false == m_chk_tst_1.Checked) {
        m_lbl_tv_warning.Text = "No data channel selected";
        m_lbl_scale_line_time.Text = "---";
        m_lbl_pages.Text = "---";
      }
      else if(m_print_time_viewer.NumberOfPages >= MAX_PAGES) {
        // At MAX_PAGES (30) or more, the label warns with the exact page count; the Print button
        // asks for confirmation at the same limit.
        m_lbl_tv_warning.Text = "If you print now you need " + m_print_time_viewer.NumberOfPages + " pages.";
      }
      else {
        m_lbl_tv_warning.Text = "";
      }
    
      // When one time-line step already covers the whole span, zooming further in is disabled.
      if(m_print_time_viewer.TimeLineIntervall >= (m_print_time_viewer.EndTimestamp - m_print_time_viewer.StartTimestamp)) {
        m_btn_time_scale_less.Enabled = true;
        m_btn_time_scale_more.Enabled = false;
      }
      else {
        m_btn_time_scale_more.Enabled = true;
      }
      // Intervals under 10 disable the minus button and re-enable plus, overriding the branch
      // above; interval 5 with span 3 ends with plus enabled and minus disabled.
      if(m_print_time_viewer.TimeLineIntervall < 10) {
        m_btn_time_scale_less.Enabled = false;
        m_btn_time_scale_more.Enabled = true;
      }
      else {
        m_btn_time_scale_less.Enabled = true;
      }
      
      m_btn_update_preview.Enabled = true;
    }
    catch ( Exception exept) {
      Framework.ExceptionHandler(exept, null, "PrintDialog", "MessageManager/GetNextMessageTS", Framework.EExceptionPriority.LOW);
    }
    
    m_lock_text_changed = false;
    m_lock_tv_update = false;
  }
  #endregion Update screen

  #region 12 Set display settings
  /// <summary>
  /// Keeps at least one data channel checked by disabling the last checked box. The counter counts
  /// unchecked boxes among the five data channels, so 4 means exactly one is checked.
  /// </summary>
  private void CheckChannels() {
    m_lock_all_controls = true;

    // disable last tick box when no channels are checked
    
    // number of not checked channels
    int channel_counter = 0;
    
    if(false == m_chk_frame_data.Checked) {
      channel_counter++;
    }
    if(false == m_chk_adc_sda.Checked) {
      channel_counter++;
    }    
    if(false == m_chk_adc_scl.Checked) {
      channel_counter++;
    }
    if(false == m_chk_tst_0.Checked) {
      channel_counter++;
    }
    if(false == m_chk_tst_1.Checked) {
      channel_counter++;
    }

    // if only one channel is checked
    if(channel_counter == 4) {
      // Only the single still-checked box is disabled; the unchecked ones stay enabled so another
      // channel can be added.
      if(true == m_chk_frame_data.Checked) {
        m_chk_frame_data.Enabled = false;
      }
      if(true == m_chk_adc_sda.Checked) {
        m_chk_adc_sda.Enabled = false;
      }
      if(true == m_chk_adc_scl.Checked) {
        m_chk_adc_scl.Enabled = false;
      }
      if(true == m_chk_tst_0.Checked) {
        m_chk_tst_0.Enabled = false;
      }
      if(true == m_chk_tst_1.Checked) {
        m_chk_tst_1.Enabled = false;
      }
    }
    else {
      // With two or more checked, or none at all, every data channel box is enabled again.
      m_chk_frame_data.Enabled = true;
      m_chk_adc_sda.Enabled = true;
      m_chk_adc_scl.Enabled = true;
      m_chk_tst_0.Enabled = true;
      m_chk_tst_1.Enabled = true;
    }

    m_lock_all_controls = false;
  }
  
  /// <summary>
  /// Copies the time wrapper's channel flags into the check boxes under the global lock so their
  /// handlers do not fire.
  /// </summary>
  private void UpdateTVPageSettings() {
    m_lock_all_controls = true; // lock preview updates when controls are updated
    
    m_chk_Info.Checked = m_print_time_viewer.PrintInfo;
    m_chk_frame_data.Checked = m_print_time_viewer.PrintFrameData;
    m_chk_adc_sda.Checked = m_print_time_viewer.PrintSDA;
    m_chk_adc_scl.Checked = m_print_time_viewer.PrintSCL;
    // The boxes labelled "# 0" and "# 1" map to Testpin1 and Testpin2.
    m_chk_tst_0.Checked = m_print_time_viewer.PrintTestpin1;
    m_chk_tst_1.Checked = m_print_time_viewer.PrintTestpin2;
    m_chk_legend.Checked = m_print_time_viewer.PrintLegend;
    m_lock_all_controls = false; // unlock preview updates
    // Monochrome is set after the lock is released; that box has no change handler, so no event
    // logic runs.
    m_chk_mono.Checked = m_print_time_viewer.PrintMono;
  }

  /// <summary>
  /// Reverse of UpdateTVPageSettings; must run before any layout call so the wrapper lays out the
  /// checked channels.
  /// </summary>
  private void SetTVPageSettings() {
    m_print_time_viewer.PrintInfo = m_chk_Info.Checked;
    m_print_time_viewer.PrintFrameData  = m_chk_frame_data.Checked;
    m_print_time_viewer.PrintSDA = m_chk_adc_sda.Checked;
    m_print_time_viewer.PrintSCL = m_chk_adc_scl.Checked;
    m_print_time_viewer.PrintTestpin1 = m_chk_tst_0.Checked;
    m_print_time_viewer.PrintTestpin2 = m_chk_tst_1.Checked;
    m_print_time_viewer.PrintLegend = m_chk_legend.Checked;
    m_print_time_viewer.PrintMono = m_chk_mono.Checked;
  }
  #endregion Set display settings
 #endregion Methods Printing

  #region Eventhandler stuff
  #region Visible Changed Event Handler
  /// <summary>
  /// Runs each time the form is shown and depends on UpdatePrintComponents having already created
  /// the settings and wrappers.
  /// </summary>
  private void PrintFormatSettingsDialog_VisibleChanged(object sender, System.EventArgs e) {
    if(this.Visible) {
      m_printer_settings.PreviewMode = true;
      // Print and Print Preview are enabled only when the time wrapper has messages; the same test
      // decides whether the message tab may become the active print target.
      if(m_print_time_viewer.MessageCount <= 0) {
        m_btn_mv_print.Enabled = false;
        m_btn_mv_print_preview.Enabled = false;
        m_msg_list_available = false;
      }
      else {
        m_btn_mv_print.Enabled = true;
        m_btn_mv_print_preview.Enabled = true;
        m_msg_list_available = true;
      }

      // Reloads both viewer tabs from the wrappers, so settings are fresh every time the dialog
      // opens.
      InitControls();
    }
  }
  #endregion Visible Changed Event Handler

  #region Buttons Time Text Event Handling
  // Event Handling
  private void m_btn_time_scale_more_Click(object sender, System.EventArgs e) {
    // "+" lowers the zoom factor and "-" raises it; UpdateTVControls then recomputes the layout
    // and the button states.
    m_print_time_viewer.ZoomFactor -= 1;
    m_btn_update_preview.Enabled = true;
    UpdateTVControls();
  }

  private void m_btn_time_scale_less_Click(object sender, System.EventArgs e) {
    m_print_time_viewer.ZoomFactor += 1;
    m_btn_update_preview.Enabled = true;
    UpdateTVControls();
  }
  #endregion Buttons Time Text Event Handling

  #region Button Update Preview Event Handling
  /// <summary>
  /// Preview mode is set before rendering so PrinterConfig draws for the screen, not the printer.
  /// </summary>
  private void m_btn_update_preview_Click(object sender, System.EventArgs e) {
    m_printer_settings.PreviewMode = true;
    UpdatePreview();
    m_btn_update_preview.Enabled = false;
  }
  #endregion Button Update Preview Event Handling

  #region Button Print Preview Event Handling
  /// <summary>
  /// Opens a separate preview window over the same document.
  /// </summary>
  private void m_btn_print_preview_Click(object sender, System.EventArgs e) {
    PrintPreviewDialog dlg = new PrintPreviewDialog();
    m_printer_settings.PreviewMode = true;
    dlg.Document = m_printer_settings.Document;
    // Opens the window only when called on the thread that created it.
    if(false == dlg.InvokeRequired) {
      dlg.ShowDialog();
    }
  }
  #endregion Button Print Preview Event Handling

  #region Button Print Event Handling
  /// <summary>
  /// Prints the active viewer. At MAX_PAGES or more pages on the time tab it asks first, and a No
  /// answer returns before anything is printed. Because the button's DialogResult is OK, a modally
  /// shown dialog closes after this handler returns.
  /// </summary>
  private void m_btn_print_Click(object sender, System.EventArgs e) {
    // hardcopy line limit...
    if(m_print_time_viewer.NumberOfPages >= MAX_PAGES && m_tv_active == true) {
      // The page count comes from the last layout, so it matches what the time tab's warning label
      // shows.
      DialogResult result = MessageBox.Show(this, "If you print now you need " 
          + m_print_time_viewer.NumberOfPages + " pages. Is this OK?", "Print Dialog", 
          System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (result == System.Windows.Forms.DialogResult.No) {
        return;
      }
    }
    
    // printing without preview
    m_printer_settings.PreviewMode = false;
    
    try {
      if(m_tv_active) {
        // set the number pages
        m_printer_settings.NumberOfPages = m_print_time_viewer.NumberOfPages;
        // Refreshes and re-pushes the time settings so the component table reflects the final
        // control state.
        UpdateTVControls();
        SetTVPageSettings();
        m_printer_settings.ComponentHashTable = m_print_time_viewer.GetHashTable(m_printer_settings.GetDataMargins);
      }
      else {
        UpdateMVControls();
        SetMVPageSettings();
        m_printer_settings.ComponentHashTable = m_print_message_viewer.GetHashTable(m_printer_settings.GetDataMargins);
      }
      
      // Errors from building the table or printing are logged at medium priority; the
      // finally-style line after the catch restores preview mode either way.
      m_printer_settings.Print();
    }
    catch (Exception exept) {
      Framework.ExceptionHandler(exept, "Print Dialog", "PrintFormatSettingsDialog", "m_btn_print_Click", 
          Framework.EExceptionPriority.MEDIUM);
    }

    // enable preview
    m_printer_settings.PreviewMode = true;
  }
  #endregion Button Print Event Handling

  #region Button Setups Event Handling
  /// <summary>
  /// Shows the standard print dialog on the shared document, then builds the component table for
  /// the active viewer and prints outside preview mode.
  /// </summary>
  private void m_btn_setup_Click(object sender, System.EventArgs e) {
    PrintDialog setup_dlg = new PrintDialog();
    
    setup_dlg.Document = m_printer_settings.Document;
    setup_dlg.ShowDialog();
    m_printer_settings.PreviewMode = false;
  
    if(m_tv_active) {
      SetTVPageSettings();
      m_printer_settings.ComponentHashTable = m_print_time_viewer.GetHashTable(m_printer_settings.GetDataMargins);
    }
    else {
      SetMVPageSettings();
      m_printer_settings.ComponentHashTable = m_print_message_viewer.GetHashTable(m_printer_settings.GetDataMargins);
    }
    m_printer_settings.Print();
  }

  /// <summary>
  /// Opens the printer properties dialog with the current print-to-file state. Only an OK result
  /// reloads the printer tab, and the lock guards against a second click while the dialog is open.
  /// </summary>
  private void m_printer_setup_Click(object sender, System.EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    m_lock_all_controls = true;
    PrintDialog setup_dlg = new PrintDialog();

    setup_dlg.Document = m_printer_settings.Document;
    // Seeds the dialog so it opens with the state of the dialog's own print-to-file box.
    setup_dlg.PrintToFile = m_chk_print_to_file.Checked;
    if(DialogResult.OK == setup_dlg.ShowDialog()) {
      UpdatePrinterSettings();
    }
    m_lock_all_controls = false;
  }
  #endregion Button Setups Event Handling

  #region Checkboxes Event Handling
  /// <summary>
  /// Any channel box change enforces the one-channel rule, then refreshes the layout and labels;
  /// ignored while controls are being filled.
  /// </summary>
  private void m_chk_displays_changed(object sender, System.EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    CheckChannels();
    UpdateTVControls();
    
    m_btn_update_preview.Enabled = true;
  }
  
  /// <summary>
  /// A column box change refreshes the message range controls and marks the preview as out of date.
  /// </summary>
  private void m_chk_mv_displays_changed(object sender, EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    CheckMVColumns();
    UpdateMVControls();
    
    m_btn_update_preview.Enabled = true;
  }
  
  private void CheckMVColumns()
  {
  }
  
  /// <summary>
  /// Passes the flag straight to PrinterConfig; the setup dialog is seeded from the same check box.
  /// </summary>
  private void m_chk_print_to_file_CheckedChanged(object sender, System.EventArgs e) {
    m_printer_settings.SetPrintToFile(m_chk_print_to_file.Checked);
  }
  
  /// <summary>
  /// Copies every header and footer option into PrinterConfig on any change, then redraws both
  /// sample bitmaps.
  /// </summary>
  private void m_settings_changed(object sender, System.EventArgs e) {
    m_printer_settings.Headline = m_txt_headline.Text;
    m_printer_settings.Date = m_chk_date.Checked;
    m_printer_settings.Time = m_chk_time.Checked;

    // An unchecked name box stores an empty name in PrinterConfig.
    if(m_chk_function_window_name.Checked) {
      m_printer_settings.FunctionWindowName = m_function_window_name.Text;
    }
    else {
      m_printer_settings.FunctionWindowName = "";
    }
    m_printer_settings.PageNumbers = m_chk_page_number.Checked; 
    m_btn_update_preview.Enabled = true;

    UpdateHeaderPreview();
    UpdateFooterPreview();
  }
  #endregion Checkboxes Event Handling

  #region ComboBoxes Event Handling
  /// <summary>
  /// Reloads the printer tab under the lock so the combo writes inside UpdatePrinterSettings do not
  /// raise this handler again.
  /// </summary>
  private void m_cmb_select_printer_SelectedIndexChanged(object sender, System.EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    m_lock_all_controls = true;
    
    // update the printer settings
    UpdatePrinterSettings();

    m_lock_all_controls = false;
  }

  /// <summary>
  /// Applies the chosen paper by name from PrinterConfig's paper list, then recomputes margins,
  /// updates the size boxes and refreshes the preview; ignored while controls are being filled.
  /// </summary>
  private void m_cmb_select_paper_size_SelectedIndexChanged(object sender, System.EventArgs e) {
    PrinterSettings.PaperSizeCollection paper_size_collection = m_printer_settings.DefaultPaperSizes;
    string item = "";
   
    if(m_lock_all_controls) {
      return;
    }

    m_lock_all_controls = true;

    for(int i = 0; i < paper_size_collection.Count; i++) {
      item = paper_size_collection[i].PaperName;

      // Picking "Custom size" matches no entry, so the paper size stays as it was and only the
      // follow-up refresh runs.
      if(m_cmb_select_paper_size.SelectedItem.ToString() == item) {
        int width = paper_size_collection[i].Width;
        int height = paper_size_collection[i].Height;
        PaperSize paper_size = new PaperSize(item, width, height);
        m_printer_settings.SetPaperSize(paper_size);
        break;
      }
    }

    // update margins, width and height
    m_printer_settings.UpdatePageMargins();
    // The size boxes are updated under the lock, so their SelectedItemChanged handler does not
    // build a custom size from them.
    UpdatePaperSize();
    UpdatePreview();

    // the dud eventhandling is now enabled
    m_lock_all_controls = false;
  }

  /// <summary>
  /// Builds a "Custom size" paper from the width and height boxes and lets PrinterConfig recompute
  /// margins. The preview is not redrawn here; the MouseUp handler does that.
  /// </summary>
  private void m_dud_paper_size_SelectedItemChanged(object sender, System.EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    
    m_lock_all_controls = true; // lock eventhandling del
    
    // extract from text field  
    int width = 0;
    int height = 0;
    // The boxes hold centimetre text, so "21 cm" becomes 826 hundredths of an inch after
    // truncation.
    width = ConvertString2Inch((string) m_dud_paper_width.SelectedItem);
    height = ConvertString2Inch((string) m_dud_paper_height.SelectedItem);
    
    // The fixed name ties this size to the "Custom size" combo entry.
    PaperSize paper_size = new PaperSize("Custom size", width, height);
    m_printer_settings.SetPaperSize(paper_size);
    
    // update margins, width and height
    m_printer_settings.UpdatePageMargins();
    
    // the dud eventhandling is now enabled
    m_lock_all_controls = false;
  }
  
  /// <summary>
  /// After a click on a size box, reselects the combo entry whose dimensions match, if any, and
  /// refreshes the preview.
  /// </summary>
  private void m_dud_paper_size_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
    UpdatePaperSizeSelection();
    UpdatePreview();
  }
  
  /// <summary>
  /// Pushes the edited margin into the settings first, then reloads all four boxes from the
  /// document and recomputes the layout when any box changed.
  /// </summary>
  private void m_dud_margin_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
    UpdateMargin2();
    if(UpdateMargin()) {
      EnablePreviewButton();
    }
  }
  
  /// <summary>
  /// Only the portrait button has this handler; since the two buttons form a group, switching to
  /// landscape also clears portrait and still triggers it.
  /// </summary>
  private void m_rd_paper_orientation_CheckedChanged(object sender, System.EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    m_lock_all_controls = true;
    
    // Orientation is passed as a landscape flag; margins and paper size are then re-read because
    // their displayed values depend on it.
    m_printer_settings.SetPaperOrientation(m_rd_paper_landscape.Checked);

    // update margins, width and height
    UpdateMargin();
    UpdatePaperSize();
    UpdatePreview();

    m_lock_all_controls = false;
  }
  #endregion ComboBoxes Event Handling

  #region Tabcontrols Event Handling
  /// <summary>
  /// Switches the print target with the tab. The message tab becomes active only when a message
  /// list exists, otherwise the preview is detached; the preview is regenerated only when the
  /// viewer really changes.
  /// </summary>
  private void m_tab_control_SelectedIndexChanged(object sender, System.EventArgs e) {
    if(m_tab_control.SelectedTab.Name.ToString() == "m_tab_message_viewer") {
      // Zeroing the time wrapper's page count makes the footer sample show "Page 1" without a
      // total.
      m_print_time_viewer.NumberOfPages = 0;
      // The flag comes from the visibility handler.
      if(m_msg_list_available) {
        m_tv_active = false;
        m_printer_settings.TimeViewerActive = false;
        UpdateMVControls();
      }
      else {
        // With nothing to print, the preview control is emptied instead of showing the time view.
        m_print_preview.Document = null;
      }
      // Coming from the printer tab to the message tab does not re-render when the message tab was
      // already the last viewer tab.
      if(m_last_tabpage_timeviewer) {
        UpdatePreview();
      }
      m_last_tabpage_timeviewer = false;
    }
    else if(m_tab_control.SelectedTab.Name.ToString() == "m_tab_time_viewer") {
      m_tv_active = true;
      m_printer_settings.TimeViewerActive = true;
      UpdateTVControls();
      if(m_last_tabpage_timeviewer == false) {
        UpdatePreview();
      }
      m_last_tabpage_timeviewer = true;
    }
    else if(m_tab_control.SelectedTab.Name.ToString() == "m_tab_printer_settings") {
      // view the default values
      UpdateHeaderPreview();
      // The printer tab only needs its two sample bitmaps redrawn; the print target stays as
      // before.
      UpdateFooterPreview();
    }
    // Disables Update Preview after any switch, then moves focus to the form so ProcessCmdKey sees
    // the next keys.
    m_btn_update_preview.Enabled = false;
    Focus(); // set the focus to the dialog
  }

  /// <summary>
  /// Refreshes the time tab's controls from the wrapper.
  /// </summary>
  private void m_tab_timeviewer_SelectedIndexChanged(object sender, System.EventArgs e) {
    UpdateTVControls();
  }
  #endregion Tabcontrols Event Handling
  
  #region Textboxes / Buttons / Tickboxes Event Handling
  /// <summary>
  /// Commits a typed range value when a range text box loses focus, routing by control name to the
  /// matching wrapper and control refresh.
  /// </summary>
  private void m_txt_Leave(object sender, System.EventArgs ev_args) {
    TextBox text_box = (TextBox) sender;
    if(text_box.Text.Length == 0) {
      text_box.Text = "0";
    }

    int value = 0;
    try {
      value = Convert.ToInt32(text_box.Text);
    }
    catch {
      // Text that is not a number, or one too large for an int, is passed on as Int32.MaxValue,
      // and the wrapper's check method decides what that means.
      value = Int32.MaxValue;
    }

    // Dispatch uses the designer names of the four range text boxes; any other text box is
    // ignored.
    switch (text_box.Name) {
      case "m_txt_start_msg":
        m_print_time_viewer.CheckStartMessage(value);
        UpdateTVControls();
        break;
      case "m_txt_end_msg":
        m_print_time_viewer.CheckEndMessage(value);
        UpdateTVControls();
        break;
      case "m_txt_mv_start_msg":
        m_print_message_viewer.CheckStartMessage(value);
        UpdateMVControls();
        break;
      case "m_txt_mv_end_msg":
        m_print_message_viewer.CheckEndMessage(value);
        UpdateMVControls();
        break;
      default:
        break;        
    }
  }

  /// <summary>
  /// Typing only marks the preview as out of date; the value is applied when the box is left. The
  /// locks keep programmatic text writes from doing even that.
  /// </summary>
  private void m_txt_msg_TextChanged(object sender, EventArgs ev_args) {
    if(m_lock_all_controls) {
      return;
    }
    if(m_lock_text_changed) {
      return;
    }
    m_lock_text_changed = true;
    m_btn_update_preview.Enabled = true;

    m_lock_text_changed = false;
  }
  
  #region Message range trackbars
  /// <summary>
  /// Shared by both tabs' start trackbars; which wrapper receives the value depends on m_tv_active,
  /// not on which trackbar sent it.
  /// </summary>
  private void m_trk_start_msg_Scroll(object sender, System.EventArgs e) {
    TrackBar track = (TrackBar) sender;
    
    if(false == m_tv_active) {
      m_print_message_viewer.CheckStartMessage(track.Value);
      UpdateMVControls();
    }
    else {
      m_print_time_viewer.CheckStartMessage(track.Value);
      UpdateTVControls();
    }
  }

  private void m_trk_end_msg_Scroll(object sender, System.EventArgs e) {
    TrackBar track = (TrackBar) sender;
    
    if(false == m_tv_active) {
      m_print_message_viewer.CheckEndMessage(track.Value);
      UpdateMVControls();
    }
    else {
      m_print_time_viewer.CheckEndMessage(track.Value);
      UpdateTVControls();
    }
  }
  #endregion Message range trackbars
  #endregion Textboxes / Buttons / Tickboxes Event Handling

  #region Keyboard Check
  // process keyboard
  protected override bool ProcessCmdKey(ref Message msg, Keys keyData){

    // use only this events for the shortcuts
    bool result = true;
    
    // Form control
    Keys key = keyData;
    // Escape is handed to the base form at once so the dialog's CancelButton can close it.
    if((key & Keys.Escape) == Keys.Escape)
    {
      return base.ProcessCmdKey (ref msg, keyData);
    }

    // check in printer tab
    if(m_tab_control.SelectedTab.Name.ToString() == "m_tab_printer_settings") {
      // On the printer tab, a Tab press while a margin box has focus commits that margin and
      // recomputes the layout if it changed.
      if(m_dud_margin_top.Focused || m_dud_margin_bottom.Focused || 
        m_dud_margin_left.Focused || m_dud_margin_right.Focused) {
        if(((key) & Keys.KeyCode) == Keys.Tab) {
          UpdateMargin2();
          if(UpdateMargin()) {
            EnablePreviewButton();
          }
        }
      }
      // Every other key on the printer tab gets normal handling.
      return base.ProcessCmdKey (ref msg, keyData);
    }
    
    // send the events only on KeyDown or SysKeyDown
    if(msg.Msg != WM_KEYDOWN && msg.Msg != WM_SYSKEYDOWN) {
      // Returning true marks the message as handled, so key messages other than key-down are
      // dropped on the viewer tabs.
      return true;
    }

    // eliminate not desired events
    // 1: only the duds
    // 2: filter all keys without special buttons
    if(false == m_valid_modify_keys_list.Contains((key) & Keys.KeyCode)) {
      // Shift or Control combinations are dropped unless the key itself is a digit.
      if(((key & Keys.Modifiers) & Keys.Shift) == Keys.Shift
        || ((key & Keys.Modifiers) & Keys.Control) == Keys.Control) {
        return true;
      }
    }
    
    // check trackbars when m_trk_SelectedIndexChanged is fired and get current data 
    // because no clock from system are available
    if(m_tab_control.SelectedTab.Name.ToString() == "m_tab_message_viewer") {
      // On the viewer tabs only listed keys reach the focused control; the helper returns true to
      // drop a key.
      result = MessageViewerKeyboard(keyData);
      return result;
    }
    else  if(m_tab_control.SelectedTab.Name.ToString() == "m_tab_time_viewer") {
      result = TimeViewerKeyboard(keyData);
      return result;
    }
    
    // if no event are calling, call control itself to do the action
    return base.ProcessCmdKey (ref msg, keyData);
  }

  // Processing the keyboard event for the TimeViewer tab
  private bool TimeViewerKeyboard(Keys keyData) {
    // Returns true (drop the key) when the key code is in neither list, and false so the control
    // receives navigation, editing and digit keys.
    if(false == m_valid_modify_keys_list.Contains((keyData) & Keys.KeyCode) &&
      false == m_valid_keys_list.Contains((keyData) & Keys.KeyCode)) {
      return true;
   }
   return false;
  }

  // Handle keyboard when control is active
  private bool MessageViewerKeyboard(Keys keyData) {
    // Applies the same filter as TimeViewerKeyboard to the message tab.
    if(false == m_valid_modify_keys_list.Contains((keyData) & Keys.KeyCode) &&
      false == m_valid_keys_list.Contains((keyData) & Keys.KeyCode)) {
      return true;
    }
    return false;
  }
  #endregion Keyboard Check 
  #endregion Eventhandler stuff

  #region Mode Settings Event Handling
  /// <summary>
  /// Switches the message wrapper between raw, register and value mode and relabels the shared
  /// Length box to suit. Ignored during programmatic updates.
  /// </summary>
  private void m_rd_mode_CheckedChanged(object sender, System.EventArgs e) {
    if(m_lock_all_controls) {
      return;
    }
    // A radio group raises this for the button being cleared too; only the newly checked button is
    // handled.
    if(false == ((RadioButton)sender).Checked) {
      return;
    }
    m_print_message_viewer.RawMode = false;
    m_print_message_viewer.RegisterMode = false;
    m_print_message_viewer.ValueMode = false;

    if(sender.Equals(m_rd_raw_mode)) {
      m_print_message_viewer.RawMode = true;
      // Raw and register modes hide the Data box; only value mode shows it.
      m_chk_data.Visible = false;
      m_chk_length.Text = "Data length";
    }
    else if(sender.Equals(m_rd_register_mode)) {
      m_print_message_viewer.RegisterMode = true;
      m_chk_data.Visible = false;
      m_chk_length.Text = "Register";
    }
    else if(sender.Equals(m_rd_value_mode)) {
      m_print_message_viewer.ValueMode = true;
      m_chk_length.Text = "Value";
      m_chk_data.Visible = true;
    }
    // Recomputes the wrapper's settings for the new mode with an empty rectangle, then refreshes
    // the range controls.
    m_print_message_viewer.UpdatePrintSetting(new RectangleF());
    UpdateMVControls();
    m_btn_update_preview.Enabled = true;
  }
  #endregion

  // Helper class for sorting
  private class Sorter : IComparer {
    /// <summary>
    /// Orders centimetre strings by numeric value, largest first, to match the descending lists:
    /// "2.1 cm" against "1.5 cm" returns −1, so 2.1 comes first.
    /// </summary>
    public int Compare( Object obj1, Object obj2 ) {
      string s1 = (string)obj1;
      string s2 = (string)obj2;

      s1 = s1.Replace(" cm", "");
      s2 = s2.Replace(" cm", "");
      double value_1 = Convert.ToDouble(s1);
      double value_2 = Convert.ToDouble(s2);

      // Equal values return 0, so two entries for the same length keep no defined order.
      if(value_1 > value_2) return -1;
      else if(value_1 < value_2) return 1;
      else return 0;
    }
  } // class Sorter
} // class

} // namespace
