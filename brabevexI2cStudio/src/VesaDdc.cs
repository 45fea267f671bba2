/*
 * Edits a 128-byte EDID held in one VesaData object and moves it between that object, the
 * controls, an I2C DDC EEPROM and a binary file. The static transfer methods do the I/O and can be
 * used without the form. The button handlers call them and swap in the result through the Data
 * setter, which redraws every control with ToGui. Control events go through FromGui, which writes
 * the control values into the same VesaData object and then calls ToGui again. The m_to_gui flag
 * is shared state that stops the control events raised by ToGui from writing back. Descriptor
 * slots are edited through a type combo and one tab page per kind, and a slot changes only when
 * its Update button is pressed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Tools > VESA DDC: edits the EDID (version 1.4, 128 bytes) of a display, read from and
    /// written to the DDC EEPROM at I2C address 0x50 through the selected I2C interface, or
    /// imported from and exported to a file. Each field is written to the EDID when its control is
    /// left or changed; the checksum is computed when the EDID is written or exported.
    /// </summary>
    public partial class VesaDdc : Form
    {
        #region Members

        /// <summary>
        /// I2C address of the DDC EEPROM that holds the EDID
        /// </summary>
        public static readonly I2cAddress DdcAddress = new I2cAddress(0x50, false);

        /// <summary>
        /// Bytes written in one EEPROM write cycle
        /// </summary>
        private const int EEPROM_PAGE_SIZE = 8;

        /// <summary>
        /// Descriptor types in the order of the type combo box
        /// </summary>
        private enum EDescriptorType { UNUSED, DETAILED_TIMING, SERIAL_NUMBER, ASCII_STRING, RANGE_LIMITS, NAME, COLOR_POINT, STANDARD_TIMINGS, MANUFACTURER }

        /// <summary>
        /// The EDID being edited. The constructor creates it, and the Data setter, Read and Import
        /// replace it. Every handler changes this same object in place, so Write and Export send
        /// whatever edits have been made so far.
        /// </summary>
        private VesaData m_vesa_data;

        /// <summary>
        /// Set while the controls are filled from the EDID, so their events write nothing back
        /// </summary>
        private bool m_to_gui;

        #endregion

        #region Controls (created in InitializeComponent)

        /// <summary>
        /// Label of the pixel clock
        /// </summary>
        private System.Windows.Forms.Label label25;

        private System.Windows.Forms.TabControl m_tc_main;
        private System.Windows.Forms.TabPage m_tp_vendor_product;
        private System.Windows.Forms.TableLayoutPanel m_tlp_vendor_product;
        private System.Windows.Forms.GroupBox m_grp_vendor_product;
        private System.Windows.Forms.TableLayoutPanel m_tlp_vendor_product_2;
        private System.Windows.Forms.TextBox m_txt_manufacturer_name;
        private System.Windows.Forms.TextBox m_txt_serial_number;
        private System.Windows.Forms.Label m_lbl_serial_number;
        private System.Windows.Forms.TextBox m_txt_product_code;
        private System.Windows.Forms.Label m_lbl_product_code;
        private System.Windows.Forms.Label m_lbl_manufacturer_name;
        private System.Windows.Forms.GroupBox m_grp_manufacture_date;
        private System.Windows.Forms.TableLayoutPanel m_tlp_manufacture_date;
        private System.Windows.Forms.Label m_lbl_manufacture_date_week;
        private System.Windows.Forms.Button m_manufacture_current_date;
        private System.Windows.Forms.TextBox m_txt_manufacture_week;
        private System.Windows.Forms.TextBox m_txt_manufacture_year;
        private System.Windows.Forms.Label m_lbl_manufacture_date_year;
        private System.Windows.Forms.TabPage m_tp_basic_parameters;
        private System.Windows.Forms.TableLayoutPanel m_tlp_basic_parameters;
        private System.Windows.Forms.GroupBox m_grp_video_input_definition;
        private System.Windows.Forms.TableLayoutPanel m_tlp_video_input_definition;
        private System.Windows.Forms.TableLayoutPanel m_tlp_signal_level;
        private System.Windows.Forms.ComboBox m_cmb_video_input_signal_level;
        private System.Windows.Forms.Label m_lbl_video_input_signal_level;
        private System.Windows.Forms.CheckBox m_chk_video_input_dfp;
        private System.Windows.Forms.RadioButton m_rd_video_input_analog;
        private System.Windows.Forms.RadioButton m_rd_video_input_digital;
        private System.Windows.Forms.CheckBox m_chk_video_input_vsync;
        private System.Windows.Forms.CheckBox m_chk_video_input_setup;
        private System.Windows.Forms.CheckBox m_chk_video_input_green_sync;
        private System.Windows.Forms.CheckBox m_chk_video_input_separate_sync;
        private System.Windows.Forms.CheckBox m_chk_video_input_composite_sync;
        private System.Windows.Forms.GroupBox m_grp_transfer;
        private System.Windows.Forms.TableLayoutPanel m_tlp_transfer;
        private System.Windows.Forms.TextBox m_txt_gamma;
        private System.Windows.Forms.Label m_lbl_gamma;
        private System.Windows.Forms.GroupBox m_grp_max_image_size;
        private System.Windows.Forms.TableLayoutPanel m_tlp_max_image_size;
        private System.Windows.Forms.Label m_lbl_max_image_size_v_cm;
        private System.Windows.Forms.Label m_lbl_max_image_size_h;
        private System.Windows.Forms.Label m_lbl_max_image_size_h_cm;
        private System.Windows.Forms.Label m_lbl_max_image_size_v;
        private System.Windows.Forms.TextBox m_txt_maximum_image_size_vert;
        private System.Windows.Forms.TextBox m_txt_maximum_image_size_horz;
        private System.Windows.Forms.GroupBox m_grp_feature_support;
        private System.Windows.Forms.TableLayoutPanel m_tlp_feature_support;
        private System.Windows.Forms.ComboBox m_cmb_feature_display_type;
        private System.Windows.Forms.TableLayoutPanel m_tlp_feature_support_items;
        private System.Windows.Forms.CheckBox m_chk_feature_standby;
        private System.Windows.Forms.CheckBox m_chk_feature_srgb;
        private System.Windows.Forms.CheckBox m_chk_feature_gtf;
        private System.Windows.Forms.CheckBox m_chk_feature_preferred_timing;
        private System.Windows.Forms.CheckBox m_chk_feature_suspend;
        private System.Windows.Forms.CheckBox m_chk_feature_active_off;
        private System.Windows.Forms.Label m_lbl_display_type;
        private System.Windows.Forms.TabPage m_tp_color;
        private System.Windows.Forms.TableLayoutPanel m_tlp_color;
        private System.Windows.Forms.GroupBox m_grp_red;
        private System.Windows.Forms.TableLayoutPanel m_tlp_red;
        private System.Windows.Forms.Label m_lbl_red_y;
        private System.Windows.Forms.TextBox m_txt_red_x;
        private System.Windows.Forms.TextBox m_txt_red_y;
        private System.Windows.Forms.Label m_lbl_red_x;
        private System.Windows.Forms.GroupBox m_grp_white;
        private System.Windows.Forms.TableLayoutPanel m_tlp_white;
        private System.Windows.Forms.TextBox m_txt_white_y;
        private System.Windows.Forms.Label m_lbl_white_y;
        private System.Windows.Forms.TextBox m_txt_white_x;
        private System.Windows.Forms.Label m_lbl_white_x;
        private System.Windows.Forms.GroupBox m_grp_green;
        private System.Windows.Forms.TableLayoutPanel m_tlp_green;
        private System.Windows.Forms.TextBox m_txt_green_y;
        private System.Windows.Forms.Label m_lbl_green_y;
        private System.Windows.Forms.TextBox m_txt_green_x;
        private System.Windows.Forms.Label m_lbl_green_x;
        private System.Windows.Forms.GroupBox m_grp_blue;
        private System.Windows.Forms.TableLayoutPanel m_tlp_blue;
        private System.Windows.Forms.TextBox m_txt_blue_y;
        private System.Windows.Forms.Label m_lbl_blue_y;
        private System.Windows.Forms.TextBox m_txt_blue_x;
        private System.Windows.Forms.Label m_lbl_blue_x;
        private System.Windows.Forms.TabPage m_tp_established_timings;
        private System.Windows.Forms.TableLayoutPanel m_tlp_established_timings;
        private System.Windows.Forms.CheckBox m_chk_established_timings_720_400_88;
        private System.Windows.Forms.CheckBox m_chk_established_timings_1152_870_75;
        private System.Windows.Forms.CheckBox m_chk_established_timings_640_480_60;
        private System.Windows.Forms.CheckBox m_chk_established_timings_1280_1024_75;
        private System.Windows.Forms.CheckBox m_chk_established_timings_640_480_67;
        private System.Windows.Forms.CheckBox m_chk_established_timings_1024_768_75;
        private System.Windows.Forms.CheckBox m_chk_established_timings_640_480_72;
        private System.Windows.Forms.CheckBox m_chk_established_timings_1024_768_70;
        private System.Windows.Forms.CheckBox m_chk_established_timings_640_480_75;
        private System.Windows.Forms.CheckBox m_chk_established_timings_1024_768_60;
        private System.Windows.Forms.CheckBox m_chk_established_timings_800_600_56;
        private System.Windows.Forms.CheckBox m_chk_established_timings_1024_768_87;
        private System.Windows.Forms.CheckBox m_chk_established_timings_800_600_60;
        private System.Windows.Forms.CheckBox m_chk_established_timings_800_600_75;
        private System.Windows.Forms.CheckBox m_chk_established_timings_800_600_72;
        private System.Windows.Forms.CheckBox m_chk_established_timings_720_400_70;
        private System.Windows.Forms.CheckBox m_chk_established_timings_832_624_75;
        private System.Windows.Forms.TabPage m_tp_standard_timings;
        private System.Windows.Forms.TableLayoutPanel m_tlp_standard_timings;
        private System.Windows.Forms.ListView m_standard_timings_view;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TableLayoutPanel m_tlb_standard_timings_3;
        private System.Windows.Forms.Button m_btn_standard_timings_update;
        private System.Windows.Forms.Button m_btn_standard_timings_remove;
        private System.Windows.Forms.TableLayoutPanel m_tlp_standard_timings_2;
        private System.Windows.Forms.Label m_lbl_standard_timings_pos;
        private System.Windows.Forms.TextBox m_txt_standard_timings_pos;
        private System.Windows.Forms.TextBox m_txt_standard_timings_refresh;
        private System.Windows.Forms.Label m_lbl_standard_timings_pixel;
        private System.Windows.Forms.ComboBox m_cmb_standard_timings_aspect;
        private System.Windows.Forms.Label m_txt_standard_timings_aspect;
        private System.Windows.Forms.TextBox m_txt_standard_timings_pixel;
        private System.Windows.Forms.Label m_lbl_standard_timings_refresh;
        private System.Windows.Forms.TabPage m_tp_detailed_timing;
        private System.Windows.Forms.TableLayoutPanel m_tlp_detailed_timing;
        private System.Windows.Forms.ListView m_detailed_timing_list;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.TabControl m_detailed_timing_tabcontrol;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_manufacturer;
        private System.Windows.Forms.TableLayoutPanel m_tlp_manufacturer_specified;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_0;
        private System.Windows.Forms.NumericUpDown m_detailed_timing_manufacturer_type;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_0;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_type;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_12;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_1;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_11;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_12;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_2;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_10;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_3;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_11;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_9;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_8;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_7;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_10;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_6;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_5;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_4;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_1;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_2;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_3;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_manufacturer_4;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_5;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_6;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_7;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_8;
        private System.Windows.Forms.Label m_lbl_detailed_timing_manufacturer_9;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_timing;
        private System.Windows.Forms.TableLayoutPanel m_tlp_detailed_timing_3;
        private System.Windows.Forms.TableLayoutPanel m_tlp_detailed_timing_4;
        private System.Windows.Forms.Label m_lbl_detailed_timing_active;
        private System.Windows.Forms.Label m_lbl_detailed_timing_blanking;
        private System.Windows.Forms.Label m_lbl_detailed_timing_sync_offset;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_vertical_border;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_vertical_size;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_vertical_sync_width;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_vertical_sync_offset;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_vertical_blanking;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_vertical_active;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_horizontal_active;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_horizontal_blanking;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_horizontal_sync_offset;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_horizontal_sync_width;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_horizontal_size;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_horizontal_border;
        private System.Windows.Forms.Label m_lbl_detailed_timing_vertical;
        private System.Windows.Forms.Label m_lbl_detailed_timing_horizontal;
        private System.Windows.Forms.Label m_lbl_detailed_timing_border;
        private System.Windows.Forms.Label m_lbl_detailed_timing_size;
        private System.Windows.Forms.Label m_lbl_detailed_timing_sync_width;
        private System.Windows.Forms.TextBox m_detailed_timing_pixel_clock;
        private System.Windows.Forms.CheckBox m_chk_detailed_timing_interleaved;
        private System.Windows.Forms.ComboBox m_cmb_detailed_timing_sync_signal;
        private System.Windows.Forms.Label m_lbl_detailed_timing_stereo;
        private System.Windows.Forms.Label m_lbl_detailed_timing_sync_signal;
        private System.Windows.Forms.ComboBox m_cmb_detailed_timing_stereo;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_std;
        private System.Windows.Forms.TableLayoutPanel m_tlp_standard_timings_10;
        private System.Windows.Forms.TableLayoutPanel m_tlp_standard_timings_12;
        private System.Windows.Forms.Button m_btn_detailed_timing_std_update;
        private System.Windows.Forms.Button m_btn_detailed_timing_std_remove;
        private System.Windows.Forms.ListView m_detailed_timing_std_list;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.TableLayoutPanel m_tlp_standard_timings_11;
        private System.Windows.Forms.Label m_lbl_detailed_timing_std_pos;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_std_refresh;
        private System.Windows.Forms.Label m_lbl_detailed_timing_std_pixel;
        private System.Windows.Forms.ComboBox m_cmb_detailed_timing_std_aspect;
        private System.Windows.Forms.Label m_lbl_detailed_timing_std_aspect;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_std_pixel;
        private System.Windows.Forms.Label m_lbl_detailed_timing_std_refresh;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_std_pos;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_snr;
        private System.Windows.Forms.TableLayoutPanel m_tlp_serial_number;
        private System.Windows.Forms.Label m_lbl_detailed_timing_serial_number;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_serial_number;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_ascii;
        private System.Windows.Forms.TableLayoutPanel m_tlp_ascii_string;
        private System.Windows.Forms.Label m_lbl_detailed_timing_ascii_string;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_ascii_string;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_range;
        private System.Windows.Forms.TableLayoutPanel m_tlp_range_limits_1;
        private System.Windows.Forms.GroupBox m_grp_range_limits_2;
        private System.Windows.Forms.TableLayoutPanel m_tlp_range_limits_2;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_pixel_clock2;
        private System.Windows.Forms.Label m_lbl_detailed_timing_horizontal_rate;
        private System.Windows.Forms.Label m_lbl_detailed_timing_pixel_clock2;
        private System.Windows.Forms.TextBox m_detailed_timing_vertical_rate_max;
        private System.Windows.Forms.Label m_lbl_detailed_timing_max;
        private System.Windows.Forms.TextBox m_detailed_timing_horizontal_rate_max;
        private System.Windows.Forms.Label m_lbl_detailed_timing_vertical_rate;
        private System.Windows.Forms.Label m_lbl_detailed_timing_min;
        private System.Windows.Forms.TextBox m_detailed_timing_horizontal_rate_min;
        private System.Windows.Forms.TextBox m_detailed_timing_vertical_rate_min;
        private System.Windows.Forms.GroupBox m_grp_range_limits_3;
        private System.Windows.Forms.TableLayoutPanel m_tlp_range_limits_3;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_stf_j;
        private System.Windows.Forms.CheckBox m_chk_detailed_timing_stf;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_stf_k;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_stf_c;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_stf_m;
        private System.Windows.Forms.Label m_lbl_detailed_timing_stf_f;
        private System.Windows.Forms.Label m_lbl_detailed_timing_stf_j;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_stf_f;
        private System.Windows.Forms.Label m_lbl_detailed_timing_stf_k;
        private System.Windows.Forms.Label m_lbl_detailed_timing_stf_c;
        private System.Windows.Forms.Label m_lbl_detailed_timing_stf_m;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_name;
        private System.Windows.Forms.TableLayoutPanel m_tlp_name;
        private System.Windows.Forms.Label m_lbl_detailed_timing_name;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_name;
        private System.Windows.Forms.TabPage m_detailed_timing_tabpage_color;
        private System.Windows.Forms.TableLayoutPanel m_tlp_color_point;
        private System.Windows.Forms.GroupBox m_grp_color_point_white0;
        private System.Windows.Forms.TableLayoutPanel m_tlp_color_point_white0;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_y0;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_x0;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_index0;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_gamma0;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_y0;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_index0;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_x0;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_gamma0;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.TableLayoutPanel m_tlp_color_point_white1;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_y1;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_x1;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_index1;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_gamma1;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_y1;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_index1;
        private System.Windows.Forms.Label m_lbl_detailed_timing_color_x1;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_color_gamma1;
        private System.Windows.Forms.TableLayoutPanel m_tlp_detailed_timing_buttons;
        private System.Windows.Forms.Button m_detailed_timing_update;
        private System.Windows.Forms.Button m_detailed_timing_remove;
        private System.Windows.Forms.TextBox m_txt_detailed_timing_pos;
        private System.Windows.Forms.ComboBox m_cmb_detailed_timing_type;
        private System.Windows.Forms.Button m_btn_main_export;
        private System.Windows.Forms.SaveFileDialog m_save_dialog;
        private System.Windows.Forms.OpenFileDialog m_open_dialog;
        private System.Windows.Forms.Button m_btn_main_import;
        private System.Windows.Forms.Button m_btn_main_cancel;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.Button m_btn_main_write;
        private System.Windows.Forms.Button m_btn_main_read;
        private System.Windows.Forms.TableLayoutPanel m_tlp_buttons_top;
        private System.Windows.Forms.TableLayoutPanel m_tlp_buttons_bottom;
        private System.Windows.Forms.TableLayoutPanel m_tlp_main;
        /// <summary>
        /// Supplies the board count that enables Read and Write, and creates the Board used for
        /// each transfer.
        /// </summary>
        private I2cStudio.BoardSelectionControl m_board_selection;

        #endregion

        public VesaDdc()
        {
            // Must run before ToGui, because ToGui sets the text and checked state of controls
            // that InitializeComponent creates.
            InitializeComponent();
            // Starts from a default VesaData, so the dialog shows an EDID before anything is read
            // or imported.
            m_vesa_data = new VesaData();
            // Fills every control from the new EDID. m_to_gui is raised during this call, so the
            // control events it fires do not write back.
            ToGui();
        }

        /// <summary>
        /// The schedulers whose I2C interfaces can be selected
        /// </summary>
        public BoardRemote.Schedulers SchedulerList
        {
            // Passes straight through to the board selection control. The form keeps no copy of
            // the scheduler list.
            get { return m_board_selection.SchedulerList; }
            set { m_board_selection.SchedulerList = value; }
        }

        /// <summary>
        /// The EDID shown in the dialog
        /// </summary>
        public VesaData Data
        {
            get { return m_vesa_data; }
            // Replacing the EDID object redraws all controls. Assigning the Data property is the
            // way the read and import handlers show new data.
            set { m_vesa_data = value; ToGui(); }
        }

        #region EDID transfer

        /// <summary>
        /// Reads the 128 bytes of the EDID from the DDC EEPROM of an open board.
        /// </summary>
        public static VesaData ReadFromBoard(Board board)
        {
            // The list holds two messages that are passed to TransferData together. The first is a
            // write of the start offset and the second is a 128-byte read from the same address.
            MasterMessageList messages = new MasterMessageList();
            ArrayListByte offset = new ArrayListByte();
            // Word address 0 sets the EEPROM address pointer, so the following read returns the
            // EDID from its first byte onward.
            offset.Add(0x00);
            messages.Add(new MasterMessageTx(DdcAddress, offset));
            MasterMessageRx rx = new MasterMessageRx(DdcAddress, 128);
            messages.Add(rx);
            // Runs the whole list. After it returns, rx.Data holds the bytes read, and the EDID is
            // built from them. Any exception from the transfer passes to the caller, which is the
            // read button handler.
            board.Master.TransferData(messages);
            // The checksum is not checked here. The read button handler checks IsChecksumOk on the
            // result and only warns, so an EDID with a bad checksum is still loaded.
            return new VesaData(rx.Data.ByteArray);
        }

        /// <summary>
        /// Writes the EDID (with its checksum) to the DDC EEPROM of an open board, page by page.
        /// </summary>
        public static void WriteToBoard(Board board, VesaData vesa_data)
        {
            // RawData is taken once. The class summary says the checksum is filled in at this
            // point, so the bytes written already include it.
            byte[] raw = vesa_data.RawData.ToArray();
            // The loop steps one page at a time. For 128 bytes that is offsets 0, 8, 16 and so on
            // up to 120, which makes 16 separate write messages.
            for (int offset = 0; offset < raw.Length; offset += EEPROM_PAGE_SIZE)
            {
                ArrayListByte data = new ArrayListByte();
                // The first byte of each message is the EEPROM word address. The cast to byte
                // holds for offsets up to 120.
                data.Add((byte)offset);
                // Copies exactly EEPROM_PAGE_SIZE bytes after the address. Each message therefore
                // carries 9 bytes: the offset plus 8 data bytes.
                for (int i = offset; i < offset + EEPROM_PAGE_SIZE; i++)
                {
                    data.Add(raw[i]);
                }
                // Each page goes out as its own transfer, so the EEPROM can finish its internal
                // write before the next page arrives after the pause below.
                board.Master.TransferData(new MasterMessageTx(DdcAddress, data));
                // EEPROM write cycle
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Reads an EDID file (binary, the 128 bytes of the base block first).
        /// </summary>
        public static VesaData ImportFile(string path)
        {
            // The whole file is read into memory. A missing or locked file throws here, and the
            // import handler reports the exception.
            byte[] raw = File.ReadAllBytes(path);
            // A file shorter than the 128-byte base block is rejected with an InvalidDataException
            // that names the path. The message is in German or English, depending on
            // Language.IsGerman.
            if (raw.Length < 128)
            {
                throw new InvalidDataException(string.Format(Language.IsGerman ? "\"{0}\" ist keine EDID Datei (weniger als 128 Bytes)." : "\"{0}\" is no EDID file (less than 128 bytes).", path));
            }
            // Keeps only the first 128 bytes. Any bytes after the base block are ignored, so a
            // 256-byte file loads as its first half.
            return new VesaData(raw.Take(128).ToList());
        }

        /// <summary>
        /// Writes the EDID (with its checksum) to a binary file.
        /// </summary>
        public static void ExportFile(string path, VesaData vesa_data)
        {
            // Writes exactly the bytes of RawData, replacing the file if it already exists.
            File.WriteAllBytes(path, vesa_data.RawData.ToArray());
        }

        #endregion

        #region Buttons

        private void BoardSelection_Changed(object sender, EventArgs e)
        {
            // Read and Write need a board, so both buttons are enabled only while at least one
            // board is available.
            bool board = m_board_selection.NumberOfBoards > 0;
            m_btn_main_read.Enabled = board;
            m_btn_main_write.Enabled = board;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Applies the enable state once at load time, before any selection change event has
            // fired.
            BoardSelection_Changed(this, EventArgs.Empty);
        }

        private void m_btn_main_read_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // CreateBoard may return null. A using statement on a null reference skips
                // Dispose, and the null check below then skips the read.
                using (Board board = m_board_selection.CreateBoard())
                {
                    if (board != null)
                    {
                        // Assigning Data both replaces m_vesa_data and redraws all controls. The
                        // checksum test that follows therefore looks at the newly read EDID.
                        Data = ReadFromBoard(board);
                        // A wrong checksum only produces a warning. The read data stays loaded, so
                        // it can be corrected and written back.
                        if (!m_vesa_data.IsChecksumOk)
                        {
                            MessageBox.Show(this, Language.IsGerman ? "Die Prüfsumme der EDID ist falsch." : "The checksum of the EDID is wrong.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Transfer or board errors are logged and shown. The EDID shown before the read
                // stays unchanged, because Data is assigned only after a successful read.
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            finally
            {
                // Restores the cursor on every path, including a failed read.
                Cursor = Cursors.Default;
            }
        }

        private void m_btn_main_write_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                using (Board board = m_board_selection.CreateBoard())
                {
                    if (board != null)
                    {
                        // Writes the EDID exactly as it is now held. Edits are already in
                        // m_vesa_data, because each control writes into it when it is left or
                        // changed.
                        WriteToBoard(board, m_vesa_data);
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Two filter entries: EDID .bin files first, then all files.
        /// </summary>
        private const string FILE_FILTER = "EDID (*.bin)|*.bin|All files (*.*)|*.*";

        private void m_main_import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FILE_FILTER;
                // Cancelling the dialog leaves the current EDID untouched.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // A short or unreadable file throws before Data is assigned, so the dialog
                    // keeps showing the previous EDID.
                    Data = ImportFile(dialog.FileName);
                }
                catch (Exception ex)
                {
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
            }
        }

        private void m_main_export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FILE_FILTER;
                // When the typed name has no extension, the dialog appends .bin.
                dialog.DefaultExt = "bin";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // Errors such as an access denied on the chosen path are logged and shown, not
                    // thrown.
                    ExportFile(dialog.FileName, m_vesa_data);
                }
                catch (Exception ex)
                {
                    ExceptionHandling.HandleException(ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
                }
            }
        }

        #endregion

        #region Fields to the EDID

        /// <summary>
        /// Runs a write of control values to the EDID; a value out of range shows its error and the
        /// controls show the EDID again.
        /// </summary>
        private void FromGui(Action write)
        {
            // While ToGui fills controls, their events arrive here and are dropped. Without this
            // check, each control set during ToGui would write partly filled values back into the
            // EDID.
            if (m_to_gui)
            {
                return;
            }
            try
            {
                // The delegate assigns fields one after another. If a later parse throws, the
                // fields assigned before it keep their new values.
                write();
            }
            catch (Exception ex)
            {
                // Shows the exception message after an "Invalid value" prefix. For a range error
                // from ParseInt, this message includes the allowed bounds.
                MessageBox.Show(this, (Language.IsGerman ? "Ungültiger Wert: " : "Invalid value: ") + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after success and after failure alike. Text the user typed is replaced by the
            // EDID's own formatting, so an invalid entry reverts to the stored value.
            ToGui();
        }

        private static int ParseInt(TextBox box, int min, int max)
        {
            string text = box.Text.Trim();
            // Accepts hexadecimal with a 0x or 0X prefix and decimal otherwise. For example,
            // "0x1A" and "26" both give 26. The prefix is stripped because NumberStyles.HexNumber
            // does not accept it. Empty or non-numeric text throws a FormatException.
            int value = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.Parse(text.Substring(2), NumberStyles.HexNumber)
                : int.Parse(text, CultureInfo.InvariantCulture);
            // Both bounds are inclusive. A hex text such as "FFFFFFFF" parses to -1 and so fails
            // any range that starts at 0.
            if (value < min || value > max)
            {
                // The box name becomes the parameter name, and "min .. max" goes into the message
                // that FromGui shows.
                throw new ArgumentOutOfRangeException(box.Name, value, string.Format("{0} .. {1}", min, max));
            }
            return value;
        }

        private static double ParseDouble(TextBox box)
        {
            // Replaces a comma with a dot before parsing with the invariant culture, so "2,20" and
            // "2.20" both give 2.2 on any system locale.
            return double.Parse(box.Text.Trim().Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        private void m_manufacturer_name_Leave(object sender, EventArgs e)
        {
            FromGui(delegate
            {
                // One handler writes all five vendor fields in this order. A bad product code
                // therefore stops the serial number, week and year from being written in the same
                // pass. The name is trimmed and upper-cased before it is stored.
                m_vesa_data.ManufacturerName = m_txt_manufacturer_name.Text.Trim().ToUpperInvariant();
                // Accepts up to 0xFFFF. ToGui shows the code back as four hex digits with a 0x
                // prefix, which this parse reads again.
                m_vesa_data.ProductCode = (ushort)ParseInt(m_txt_product_code, 0, 0xFFFF);
                // Decimal only, with no hex prefix and no range check beyond what a uint can hold.
                m_vesa_data.SerialNumber = uint.Parse(m_txt_serial_number.Text.Trim(), CultureInfo.InvariantCulture);
                // Week 0 to 53 is accepted.
                m_vesa_data.ManufactureWeek = (byte)ParseInt(m_txt_manufacture_week, 0, 53);
                // 1990 to 2245 spans 256 years, the range of a one-byte offset from 1990 (1990 +
                // 255 = 2245).
                m_vesa_data.ManufactureYear = (ushort)ParseInt(m_txt_manufacture_year, 1990, 2245);
            });
        }

        private void m_manufacture_current_date_Click(object sender, EventArgs e)
        {
            // The date is taken once outside the delegate, so week and year come from the same
            // day.
            DateTime today = DateTime.Today;
            FromGui(delegate
            {
                // Uses the first-four-day-week rule with weeks starting on Monday.
                m_vesa_data.ManufactureWeek = (byte)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(today, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                m_vesa_data.ManufactureYear = (ushort)today.Year;
            });
        }

        private void m_maximum_image_size_horz_Leave(object sender, EventArgs e)
        {
            FromGui(delegate
            {
                m_vesa_data.MaxHorizontalImageSize = (byte)ParseInt(m_txt_maximum_image_size_horz, 0, 255);
                m_vesa_data.MaxVerticalImageSize = (byte)ParseInt(m_txt_maximum_image_size_vert, 0, 255);
                // An empty gamma box stores double.MaxValue. ToGui shows that value as an empty
                // box again, so an unset gamma survives the round trip.
                m_vesa_data.DisplayTransferCharacteristic = m_txt_gamma.Text.Trim().Length == 0 ? double.MaxValue : ParseDouble(m_txt_gamma);
            });
        }

        private void m_video_input_analog_CheckedChanged(object sender, EventArgs e)
        {
            FromGui(delegate
            {
                VideoInputDefinitionData video_input = m_vesa_data.VideoInputDefinition;
                // Only the analog/digital choice is stored here. The ToGui call that follows
                // enables the analog-only controls or the DFP check box to match.
                video_input.AnalogDigitalSignalLevel = m_rd_video_input_analog.Checked ? VideoInputDefinitionData.AnalogDigitalSignalLevelEnum.ANALOG : VideoInputDefinitionData.AnalogDigitalSignalLevelEnum.DIGITAL;
            });
        }

        private void m_video_input_setup_CheckedChanged(object sender, EventArgs e)
        {
            FromGui(delegate
            {
                VideoInputDefinitionData video_input = m_vesa_data.VideoInputDefinition;
                // The combo index is cast directly to the enum, so the combo items must stay in
                // enum order. When nothing is selected (-1), the stored level is kept.
                if (m_cmb_video_input_signal_level.SelectedIndex >= 0)
                {
                    // Signal level, sync options and feature flags all share this handler. Any one
                    // of these controls writes the full set from the current control states.
                    video_input.SignalLevelStandard = (VideoInputDefinitionData.SignalLevelStandardEnum)m_cmb_video_input_signal_level.SelectedIndex;
                }
                video_input.Setup = m_chk_video_input_setup.Checked;
                video_input.SeparateSync = m_chk_video_input_separate_sync.Checked;
                video_input.CompositeSync = m_chk_video_input_composite_sync.Checked;
                video_input.GreenSync = m_chk_video_input_green_sync.Checked;
                video_input.VerticalSync = m_chk_video_input_vsync.Checked;
                video_input.VesaDFP = m_chk_video_input_dfp.Checked;

                FeatureSupportData features = m_vesa_data.FeatureSupport;
                features.Standby = m_chk_feature_standby.Checked;
                features.Suspend = m_chk_feature_suspend.Checked;
                features.ActiveOff = m_chk_feature_active_off.Checked;
                // Same rule as for the signal level: the index maps straight to DisplayTypeEnum,
                // and -1 leaves the stored type unchanged.
                if (m_cmb_feature_display_type.SelectedIndex >= 0)
                {
                    features.DisplayType = (FeatureSupportData.DisplayTypeEnum)m_cmb_feature_display_type.SelectedIndex;
                }
                features.SRGB = m_chk_feature_srgb.Checked;
                features.PreferredTiming = m_chk_feature_preferred_timing.Checked;
                features.DefaultGTF = m_chk_feature_gtf.Checked;
            });
        }

        private void m_red_x_TextChanged(object sender, EventArgs e)
        {
            FromGui(delegate
            {
                // All eight chromaticity values are parsed in turn. An unparsable box aborts the
                // remaining ones, and ToGui then reformats every value to three decimals.
                m_vesa_data.RedX = ParseDouble(m_txt_red_x);
                m_vesa_data.RedY = ParseDouble(m_txt_red_y);
                m_vesa_data.GreenX = ParseDouble(m_txt_green_x);
                m_vesa_data.GreenY = ParseDouble(m_txt_green_y);
                m_vesa_data.BlueX = ParseDouble(m_txt_blue_x);
                m_vesa_data.BlueY = ParseDouble(m_txt_blue_y);
                m_vesa_data.WhiteX = ParseDouble(m_txt_white_x);
                m_vesa_data.WhiteY = ParseDouble(m_txt_white_y);
            });
        }

        private void m_established_timings_720_400_70_CheckedChanged(object sender, EventArgs e)
        {
            FromGui(delegate
            {
                // Each of the 17 check boxes maps to exactly one established-timing flag. This one
                // handler rewrites all 17 from the current check states.
                EstablishedTimingsData timings = m_vesa_data.EstablishedTimings;
                timings.Timing_720X_400Y_70Hz = m_chk_established_timings_720_400_70.Checked;
                timings.Timing_720X_400Y_88Hz = m_chk_established_timings_720_400_88.Checked;
                timings.Timing_640X_480Y_60Hz = m_chk_established_timings_640_480_60.Checked;
                timings.Timing_640X_480Y_67Hz = m_chk_established_timings_640_480_67.Checked;
                timings.Timing_640X_480Y_72Hz = m_chk_established_timings_640_480_72.Checked;
                timings.Timing_640X_480Y_75Hz = m_chk_established_timings_640_480_75.Checked;
                timings.Timing_800X_600Y_56Hz = m_chk_established_timings_800_600_56.Checked;
                timings.Timing_800X_600Y_60Hz = m_chk_established_timings_800_600_60.Checked;
                timings.Timing_800X_600Y_72Hz = m_chk_established_timings_800_600_72.Checked;
                timings.Timing_800X_600Y_75Hz = m_chk_established_timings_800_600_75.Checked;
                timings.Timing_832X_624Y_75Hz = m_chk_established_timings_832_624_75.Checked;
                timings.Timing_1024X_768Y_87Hz_I = m_chk_established_timings_1024_768_87.Checked;
                timings.Timing_1024X_768Y_60Hz = m_chk_established_timings_1024_768_60.Checked;
                timings.Timing_1024X_768Y_70Hz = m_chk_established_timings_1024_768_70.Checked;
                timings.Timing_1024X_768Y_75Hz = m_chk_established_timings_1024_768_75.Checked;
                timings.Timing_1280X_1024Y_75Hz = m_chk_established_timings_1280_1024_75.Checked;
                timings.Timing_1152X_870Y_75Hz = m_chk_established_timings_1152_870_75.Checked;
            });
        }

        #endregion

        #region Standard timings

        private static int SelectedIndex(ListView list)
        {
            // Returns the first selected row, or -1 when none is selected. Every list handler
            // below treats -1 as "do nothing".
            return list.SelectedIndices.Count == 0 ? -1 : list.SelectedIndices[0];
        }

        private static void StandardTimingToList(ListViewItem item, StandardTimingsData timing, ComboBox aspect)
        {
            // Column 0 is not touched here. Columns 1 to 3 show pixels, aspect and refresh, and
            // all three are blank for an unused entry.
            item.SubItems[1].Text = timing.FieldUsed ? timing.HorizontalActivePixels.ToString() : "";
            // Uses the aspect enum value as an index into the combo items, so the combo item order
            // must match ImageAspectRatioEnum.
            item.SubItems[2].Text = timing.FieldUsed ? aspect.Items[(int)timing.ImageAspectRatio].ToString() : "";
            item.SubItems[3].Text = timing.FieldUsed ? timing.RefreshRate.ToString() : "";
        }

        private static void StandardTimingToFields(StandardTimingsData timing, int index, TextBox pos, TextBox pixel, ComboBox aspect, TextBox refresh)
        {
            // Shows the position as 1-based: list row 0 appears as "1".
            pos.Text = (index + 1).ToString();
            pixel.Text = timing.FieldUsed ? timing.HorizontalActivePixels.ToString() : "";
            // An index of -1 clears the combo selection for an unused entry.
            aspect.SelectedIndex = timing.FieldUsed ? (int)timing.ImageAspectRatio : -1;
            refresh.Text = timing.FieldUsed ? timing.RefreshRate.ToString() : "";
        }

        private static void StandardTimingFromFields(StandardTimingsData timing, TextBox pixel, ComboBox aspect, TextBox refresh)
        {
            // Pixel width 256 to 2288 matches the one-byte encoding of a standard timing, pixels /
            // 8 - 31. A width of 256 gives 1 and 2288 gives 255.
            ushort pixels = (ushort)ParseInt(pixel, 256, 2288);
            // The refresh rate 60 to 123 Hz matches a six-bit offset from 60 (60 + 63 = 123). Both
            // numbers are parsed before the entry changes, so a bad value leaves the entry as it
            // was.
            byte rate = (byte)ParseInt(refresh, 60, 123);
            timing.FieldUsed = true;
            timing.HorizontalActivePixels = pixels;
            // With no aspect selected (-1), the first enum value is used.
            timing.ImageAspectRatio = (StandardTimingsData.ImageAspectRatioEnum)Math.Max(0, aspect.SelectedIndex);
            timing.RefreshRate = rate;
        }

        private void m_standard_timings_view_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fields are refilled only when a row is selected. With no selection they keep
            // their previous text.
            int index = SelectedIndex(m_standard_timings_view);
            if (index >= 0)
            {
                StandardTimingToFields(m_vesa_data.StandardTimings[index], index, m_txt_standard_timings_pos, m_txt_standard_timings_pixel, m_cmb_standard_timings_aspect, m_txt_standard_timings_refresh);
            }
        }

        private void m_standard_timings_update_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_standard_timings_view);
            if (index >= 0)
            {
                // The index is captured before FromGui. The entry is written only after both
                // numbers pass their range checks.
                FromGui(() => StandardTimingFromFields(m_vesa_data.StandardTimings[index], m_txt_standard_timings_pixel, m_cmb_standard_timings_aspect, m_txt_standard_timings_refresh));
            }
        }

        private void m_standard_timings_remove_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_standard_timings_view);
            if (index >= 0)
            {
                // Marks the entry unused. ToGui then blanks its row, and the selection handler
                // empties the edit fields.
                FromGui(() => m_vesa_data.StandardTimings[index].FieldUsed = false);
            }
        }

        #endregion

        #region Detailed timing descriptors

        private EDescriptorType DescriptorType(int index)
        {
            // Each of the slot's flags is checked in this fixed order, and the first one in use
            // decides the type. A slot is treated as a detailed timing whenever that flag is set,
            // whatever the other flags say.
            if (m_vesa_data.DetailedTiming[index].FieldUsed)
            {
                return EDescriptorType.DETAILED_TIMING;
            }
            if (m_vesa_data.MonitorDetailsString[index].FieldUsed)
            {
                // A string descriptor whose type is neither serial number nor ASCII string is
                // shown as a name.
                switch (m_vesa_data.MonitorDetailsString[index].DataType)
                {
                    case MonitorDetailsStringData.DataTypeEnum.SERIAL_NUMBER: return EDescriptorType.SERIAL_NUMBER;
                    case MonitorDetailsStringData.DataTypeEnum.ASCII_STRING: return EDescriptorType.ASCII_STRING;
                    default: return EDescriptorType.NAME;
                }
            }
            if (m_vesa_data.MonitorRangeLimits[index].FieldUsed)
            {
                return EDescriptorType.RANGE_LIMITS;
            }
            if (m_vesa_data.ColorPoint[index].FieldUsed)
            {
                return EDescriptorType.COLOR_POINT;
            }
            if (m_vesa_data.MonitorStandardTiming[index].FieldUsed)
            {
                return EDescriptorType.STANDARD_TIMINGS;
            }
            if (m_vesa_data.ManufacturerSpecified[index].FieldUsed)
            {
                return EDescriptorType.MANUFACTURER;
            }
            // A slot with none of the flags set is UNUSED, index 0 of the type combo.
            return EDescriptorType.UNUSED;
        }

        private TabPage DescriptorPage(EDescriptorType type)
        {
            switch (type)
            {
                case EDescriptorType.DETAILED_TIMING: return m_detailed_timing_tabpage_timing;
                case EDescriptorType.SERIAL_NUMBER: return m_detailed_timing_tabpage_snr;
                case EDescriptorType.ASCII_STRING: return m_detailed_timing_tabpage_ascii;
                case EDescriptorType.RANGE_LIMITS: return m_detailed_timing_tabpage_range;
                case EDescriptorType.NAME: return m_detailed_timing_tabpage_name;
                case EDescriptorType.COLOR_POINT: return m_detailed_timing_tabpage_color;
                case EDescriptorType.STANDARD_TIMINGS: return m_detailed_timing_tabpage_std;
                case EDescriptorType.MANUFACTURER: return m_detailed_timing_tabpage_manufacturer;
                // UNUSED has no page. ShowDescriptorPage then disables the whole tab control.
                default: return null;
            }
        }

        private TextBox[] ManufacturerBoxes
        {
            get
            {
                // A new array is built on each call. Box i holds byte i of the manufacturer data,
                // for 13 bytes.
                return new TextBox[] {
                    m_txt_detailed_timing_manufacturer_0, m_txt_detailed_timing_manufacturer_1, m_txt_detailed_timing_manufacturer_2,
                    m_txt_detailed_timing_manufacturer_3, m_txt_detailed_timing_manufacturer_4, m_txt_detailed_timing_manufacturer_5,
                    m_txt_detailed_timing_manufacturer_6, m_txt_detailed_timing_manufacturer_7, m_txt_detailed_timing_manufacturer_8,
                    m_txt_detailed_timing_manufacturer_9, m_txt_detailed_timing_manufacturer_10, m_txt_detailed_timing_manufacturer_11,
                    m_txt_detailed_timing_manufacturer_12 };
            }
        }

        /// <summary>
        /// Shows descriptor index in the fields of its type.
        /// </summary>
        private void DescriptorToFields(int index)
        {
            // Works out the slot's type from its flags before any control is set.
            EDescriptorType type = DescriptorType(index);
            // Saves the flag and restores it afterward, because this runs both inside ToGui (flag
            // raised) and from the list selection event (flag clear).
            bool to_gui = m_to_gui;
            m_to_gui = true;
            m_txt_detailed_timing_pos.Text = (index + 1).ToString();
            // Setting the combo fires its SelectedIndexChanged handler. With m_to_gui raised, that
            // handler skips its page switch, and ShowDescriptorPage below selects the page
            // instead.
            m_cmb_detailed_timing_type.SelectedIndex = (int)type;
            // Restored before the fields are filled, so inside ToGui the flag stays raised for
            // them as well.
            m_to_gui = to_gui;
            ShowDescriptorPage(type);

            switch (type)
            {
                case EDescriptorType.DETAILED_TIMING:
                    DetailedTimingData timing = m_vesa_data.DetailedTiming[index];
                    // The stored clock is shown divided by 100 with two decimals. For example,
                    // 14850 appears as "148.50". DescriptorFromFields multiplies by 100 again.
                    m_detailed_timing_pixel_clock.Text = (timing.PixelClock / 100.0).ToString("0.00", CultureInfo.InvariantCulture);
                    m_txt_detailed_timing_horizontal_active.Text = timing.HorizontalActive.ToString();
                    m_txt_detailed_timing_horizontal_blanking.Text = timing.HorizontalBlanking.ToString();
                    m_txt_detailed_timing_horizontal_sync_offset.Text = timing.HorizontalSyncOffset.ToString();
                    m_txt_detailed_timing_horizontal_sync_width.Text = timing.HorizontalSyncPulseWidth.ToString();
                    m_txt_detailed_timing_horizontal_size.Text = timing.HorizontalImageSize.ToString();
                    m_txt_detailed_timing_horizontal_border.Text = timing.HorizontalBorder.ToString();
                    m_txt_detailed_timing_vertical_active.Text = timing.VerticalActive.ToString();
                    m_txt_detailed_timing_vertical_blanking.Text = timing.VerticalBlanking.ToString();
                    m_txt_detailed_timing_vertical_sync_offset.Text = timing.VerticalSyncOffset.ToString();
                    m_txt_detailed_timing_vertical_sync_width.Text = timing.VerticalSyncPulseWidth.ToString();
                    m_txt_detailed_timing_vertical_size.Text = timing.VerticalImageSize.ToString();
                    m_txt_detailed_timing_vertical_border.Text = timing.VerticalBorder.ToString();
                    // Only the interlaced state maps to a check box. Stereo and sync use combo
                    // indexes equal to their enum values.
                    m_chk_detailed_timing_interleaved.Checked = timing.Interlaced == DetailedTimingData.InterlacedEnum.INTERLACED;
                    m_cmb_detailed_timing_stereo.SelectedIndex = (int)timing.StereoMode;
                    m_cmb_detailed_timing_sync_signal.SelectedIndex = (int)timing.SyncSignal;
                    break;
                case EDescriptorType.SERIAL_NUMBER:
                    m_txt_detailed_timing_serial_number.Text = m_vesa_data.MonitorDetailsString[index].Data;
                    break;
                case EDescriptorType.ASCII_STRING:
                    m_txt_detailed_timing_ascii_string.Text = m_vesa_data.MonitorDetailsString[index].Data;
                    break;
                case EDescriptorType.NAME:
                    m_txt_detailed_timing_name.Text = m_vesa_data.MonitorDetailsString[index].Data;
                    break;
                case EDescriptorType.RANGE_LIMITS:
                    MonitorRangeLimitsData range = m_vesa_data.MonitorRangeLimits[index];
                    m_detailed_timing_horizontal_rate_min.Text = range.MinimumHorizontalRate.ToString();
                    m_detailed_timing_horizontal_rate_max.Text = range.MaximumHorizontalRate.ToString();
                    m_detailed_timing_vertical_rate_min.Text = range.MinimumVerticalRate.ToString();
                    m_detailed_timing_vertical_rate_max.Text = range.MaximumVerticalRate.ToString();
                    m_txt_detailed_timing_pixel_clock2.Text = range.MaximumPixelClock.ToString();
                    m_chk_detailed_timing_stf.Checked = range.SecondaryGTF;
                    m_txt_detailed_timing_stf_f.Text = range.StartFrequency.ToString();
                    m_txt_detailed_timing_stf_c.Text = range.C.ToString();
                    m_txt_detailed_timing_stf_m.Text = range.M.ToString();
                    m_txt_detailed_timing_stf_k.Text = range.K.ToString();
                    m_txt_detailed_timing_stf_j.Text = range.J.ToString();
                    // Setting Checked to the value it already has raises no CheckedChanged event.
                    // The handler is therefore called directly so the five GTF boxes are enabled
                    // to match the loaded flag.
                    m_detailed_timing_stf_CheckedChanged(this, EventArgs.Empty);
                    break;
                case EDescriptorType.COLOR_POINT:
                    ColorPointData color = m_vesa_data.ColorPoint[index];
                    m_txt_detailed_timing_color_index0.Text = color.WhitePointIndex0.ToString();
                    m_txt_detailed_timing_color_x0.Text = color.WhiteX0.ToString("0.000", CultureInfo.InvariantCulture);
                    m_txt_detailed_timing_color_y0.Text = color.WhiteY0.ToString("0.000", CultureInfo.InvariantCulture);
                    m_txt_detailed_timing_color_gamma0.Text = color.WhiteGamma0.ToString("0.00", CultureInfo.InvariantCulture);
                    m_txt_detailed_timing_color_index1.Text = color.WhitePointIndex1.ToString();
                    m_txt_detailed_timing_color_x1.Text = color.WhiteX1.ToString("0.000", CultureInfo.InvariantCulture);
                    m_txt_detailed_timing_color_y1.Text = color.WhiteY1.ToString("0.000", CultureInfo.InvariantCulture);
                    m_txt_detailed_timing_color_gamma1.Text = color.WhiteGamma1.ToString("0.00", CultureInfo.InvariantCulture);
                    break;
                case EDescriptorType.STANDARD_TIMINGS:
                    // The std list must have at least as many rows as the descriptor holds
                    // timings, because row i is updated for entry i.
                    StandardTimingsData[] timings = m_vesa_data.MonitorStandardTiming[index].StandardTiming;
                    for (int i = 0; i < timings.Length; i++)
                    {
                        StandardTimingToList(m_detailed_timing_std_list.Items[i], timings[i], m_cmb_detailed_timing_std_aspect);
                    }
                    break;
                case EDescriptorType.MANUFACTURER:
                    // The manufacturer data must have at least 13 bytes, one for each of the 13
                    // boxes.
                    byte[] data = m_vesa_data.ManufacturerSpecified[index].Data;
                    TextBox[] boxes = ManufacturerBoxes;
                    for (int i = 0; i < boxes.Length; i++)
                    {
                        // Each byte is shown as two upper-case hex digits. DescriptorFromFields
                        // parses them back as hex.
                        boxes[i].Text = data[i].ToString("X2");
                    }
                    // Assigning a NumericUpDown value outside its Minimum and Maximum throws.
                    m_detailed_timing_manufacturer_type.Value = m_vesa_data.ManufacturerSpecified[index].Type;
                    break;
            }
        }

        /// <summary>
        /// Writes the fields of the chosen type into descriptor index.
        /// </summary>
        private void DescriptorFromFields(int index, EDescriptorType type)
        {
            // Computed before any flag changes, so it compares the slot's current type with the
            // type chosen in the combo.
            bool new_type = DescriptorType(index) != type;
            switch (type)
            {
                case EDescriptorType.UNUSED:
                    // Choosing the unused type marks the slot's detailed timing as not used, the
                    // same step the Remove button takes.
                    m_vesa_data.DetailedTiming[index].FieldUsed = false;
                    break;
                case EDescriptorType.DETAILED_TIMING:
                    DetailedTimingData timing = m_vesa_data.DetailedTiming[index];
                    // The pixel clock is rounded to hundredths: 148.5 gives 14850. A result of 0
                    // is rejected, because the following check throws for it.
                    ushort pixel_clock = (ushort)Math.Round(ParseDouble(m_detailed_timing_pixel_clock) * 100.0);
                    if (pixel_clock == 0)
                    {
                        throw new ArgumentOutOfRangeException(m_detailed_timing_pixel_clock.Name);
                    }
                    timing.PixelClock = pixel_clock;
                    // Active and blanking values allow 12 bits (0 to 4095). Sync offset and width
                    // allow 10 bits horizontally and 6 bits vertically, and borders allow one
                    // byte.
                    timing.HorizontalActive = (ushort)ParseInt(m_txt_detailed_timing_horizontal_active, 0, 4095);
                    timing.HorizontalBlanking = (ushort)ParseInt(m_txt_detailed_timing_horizontal_blanking, 0, 4095);
                    timing.HorizontalSyncOffset = (ushort)ParseInt(m_txt_detailed_timing_horizontal_sync_offset, 0, 1023);
                    timing.HorizontalSyncPulseWidth = (ushort)ParseInt(m_txt_detailed_timing_horizontal_sync_width, 0, 1023);
                    timing.HorizontalImageSize = (ushort)ParseInt(m_txt_detailed_timing_horizontal_size, 0, 4095);
                    timing.HorizontalBorder = (byte)ParseInt(m_txt_detailed_timing_horizontal_border, 0, 255);
                    timing.VerticalActive = (ushort)ParseInt(m_txt_detailed_timing_vertical_active, 0, 4095);
                    timing.VerticalBlanking = (ushort)ParseInt(m_txt_detailed_timing_vertical_blanking, 0, 4095);
                    // Vertical sync offset and width are limited to 0 to 63.
                    timing.VerticalSyncOffset = (byte)ParseInt(m_txt_detailed_timing_vertical_sync_offset, 0, 63);
                    timing.VerticalSyncPulseWidth = (byte)ParseInt(m_txt_detailed_timing_vertical_sync_width, 0, 63);
                    timing.VerticalImageSize = (ushort)ParseInt(m_txt_detailed_timing_vertical_size, 0, 4095);
                    timing.VerticalBorder = (byte)ParseInt(m_txt_detailed_timing_vertical_border, 0, 255);
                    timing.Interlaced = m_chk_detailed_timing_interleaved.Checked ? DetailedTimingData.InterlacedEnum.INTERLACED : DetailedTimingData.InterlacedEnum.NON_INTERLACED;
                    timing.StereoMode = (DetailedTimingData.StereoModeEnum)Math.Max(0, m_cmb_detailed_timing_stereo.SelectedIndex);
                    timing.SyncSignal = (DetailedTimingData.SyncSignalEnum)Math.Max(0, m_cmb_detailed_timing_sync_signal.SelectedIndex);
                    break;
                case EDescriptorType.SERIAL_NUMBER:
                case EDescriptorType.ASCII_STRING:
                case EDescriptorType.NAME:
                    MonitorDetailsStringData text = m_vesa_data.MonitorDetailsString[index];
                    // Marks the string descriptor used, then stores the text of the box that
                    // belongs to the chosen type. No parsing happens here, so these three types
                    // never throw from user input.
                    text.FieldUsed = true;
                    if (type == EDescriptorType.SERIAL_NUMBER)
                    {
                        text.Data = m_txt_detailed_timing_serial_number.Text;
                    }
                    else if (type == EDescriptorType.ASCII_STRING)
                    {
                        text.DataType = MonitorDetailsStringData.DataTypeEnum.ASCII_STRING;
                        text.Data = m_txt_detailed_timing_ascii_string.Text;
                    }
                    else
                    {
                        text.DataType = MonitorDetailsStringData.DataTypeEnum.NAME;
                        text.Data = m_txt_detailed_timing_name.Text;
                    }
                    break;
                case EDescriptorType.RANGE_LIMITS:
                    MonitorRangeLimitsData range = m_vesa_data.MonitorRangeLimits[index];
                    // All five limits are parsed before FieldUsed or any value is set. If one of
                    // them is invalid, the slot's range limits stay as they were.
                    byte h_min = (byte)ParseInt(m_detailed_timing_horizontal_rate_min, 0, 255);
                    byte h_max = (byte)ParseInt(m_detailed_timing_horizontal_rate_max, 0, 255);
                    byte v_min = (byte)ParseInt(m_detailed_timing_vertical_rate_min, 0, 255);
                    byte v_max = (byte)ParseInt(m_detailed_timing_vertical_rate_max, 0, 255);
                    // Maximum pixel clock is limited to 0 to 2550.
                    ushort clock = (ushort)ParseInt(m_txt_detailed_timing_pixel_clock2, 0, 2550);
                    range.FieldUsed = true;
                    range.MinimumHorizontalRate = h_min;
                    range.MaximumHorizontalRate = h_max;
                    range.MinimumVerticalRate = v_min;
                    range.MaximumVerticalRate = v_max;
                    range.MaximumPixelClock = clock;
                    range.SecondaryGTF = m_chk_detailed_timing_stf.Checked;
                    // The five secondary GTF values are parsed only when the check box is set.
                    // Otherwise the stored values are kept, and their boxes are disabled.
                    if (range.SecondaryGTF)
                    {
                        range.StartFrequency = (byte)ParseInt(m_txt_detailed_timing_stf_f, 0, 255);
                        range.C = (byte)ParseInt(m_txt_detailed_timing_stf_c, 0, 127);
                        range.M = (ushort)ParseInt(m_txt_detailed_timing_stf_m, 0, 0xFFFF);
                        range.K = (byte)ParseInt(m_txt_detailed_timing_stf_k, 0, 255);
                        range.J = (byte)ParseInt(m_txt_detailed_timing_stf_j, 0, 127);
                    }
                    break;
                case EDescriptorType.COLOR_POINT:
                    ColorPointData color = m_vesa_data.ColorPoint[index];
                    color.FieldUsed = true;
                    color.WhitePointIndex0 = (byte)ParseInt(m_txt_detailed_timing_color_index0, 0, 255);
                    color.WhiteX0 = ParseDouble(m_txt_detailed_timing_color_x0);
                    color.WhiteY0 = ParseDouble(m_txt_detailed_timing_color_y0);
                    color.WhiteGamma0 = ParseDouble(m_txt_detailed_timing_color_gamma0);
                    color.WhitePointIndex1 = (byte)ParseInt(m_txt_detailed_timing_color_index1, 0, 255);
                    color.WhiteX1 = ParseDouble(m_txt_detailed_timing_color_x1);
                    color.WhiteY1 = ParseDouble(m_txt_detailed_timing_color_y1);
                    color.WhiteGamma1 = ParseDouble(m_txt_detailed_timing_color_gamma1);
                    break;
                case EDescriptorType.STANDARD_TIMINGS:
                    if (new_type)
                    {
                        m_vesa_data.MonitorStandardTiming[index].FieldUsed = true;
                    }
                    break;
                case EDescriptorType.MANUFACTURER:
                    ManufacturerSpecifiedData manufacturer = m_vesa_data.ManufacturerSpecified[index];
                    // An empty box counts as 0 and every other box is parsed as hex. All 13 bytes
                    // are parsed before the descriptor changes, so a bad box leaves the slot
                    // untouched.
                    byte[] data = ManufacturerBoxes.Select(box => (byte)int.Parse(box.Text.Trim().Length == 0 ? "0" : box.Text.Trim(), NumberStyles.HexNumber)).ToArray();
                    // Sets the used flag, the type byte from the up-down control and the new data
                    // together, after parsing has succeeded.
                    manufacturer.FieldUsed = true;
                    manufacturer.Type = (byte)m_detailed_timing_manufacturer_type.Value;
                    manufacturer.Data = data;
                    break;
            }
        }

        private void ShowDescriptorPage(EDescriptorType type)
        {
            TabPage page = DescriptorPage(type);
            // Disables the tab control for UNUSED, so no page can be edited. For other types it
            // selects the matching page.
            m_detailed_timing_tabcontrol.Enabled = page != null;
            if (page != null)
            {
                m_detailed_timing_tabcontrol.SelectedTab = page;
            }
        }

        private void m_detailed_timing_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_detailed_timing_list);
            // The type combo and the Update and Remove buttons work only on a selected slot, so
            // they are disabled while nothing is selected.
            bool selected = index >= 0;
            m_cmb_detailed_timing_type.Enabled = selected;
            m_detailed_timing_update.Enabled = selected;
            m_detailed_timing_remove.Enabled = selected;
            if (selected)
            {
                DescriptorToFields(index);
            }
        }

        private void m_detailed_timing_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the type only previews its page. The slot's data changes only when Update
            // is clicked.
            if (!m_to_gui && m_cmb_detailed_timing_type.SelectedIndex >= 0)
            {
                ShowDescriptorPage((EDescriptorType)m_cmb_detailed_timing_type.SelectedIndex);
            }
        }

        private void m_detailed_timing_update_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_detailed_timing_list);
            if (index >= 0 && m_cmb_detailed_timing_type.SelectedIndex >= 0)
            {
                // The type is read from the combo before FromGui, so it is the type the user
                // chose, not the type the slot had.
                EDescriptorType type = (EDescriptorType)m_cmb_detailed_timing_type.SelectedIndex;
                FromGui(() => DescriptorFromFields(index, type));
            }
        }

        private void m_detailed_timing_remove_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_detailed_timing_list);
            if (index >= 0)
            {
                // Clears only the detailed-timing flag of the selected slot. ToGui then redraws
                // the list and the fields.
                FromGui(() => m_vesa_data.DetailedTiming[index].FieldUsed = false);
            }
        }

        private void m_detailed_timing_stf_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables the five GTF boxes. Nothing is written until Update is
            // clicked.
            bool secondary_gtf = m_chk_detailed_timing_stf.Checked;
            m_txt_detailed_timing_stf_f.Enabled = secondary_gtf;
            m_txt_detailed_timing_stf_c.Enabled = secondary_gtf;
            m_txt_detailed_timing_stf_m.Enabled = secondary_gtf;
            m_txt_detailed_timing_stf_k.Enabled = secondary_gtf;
            m_txt_detailed_timing_stf_j.Enabled = secondary_gtf;
        }

        private void m_detailed_timing_std_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_detailed_timing_list);
            int std_index = SelectedIndex(m_detailed_timing_std_list);
            // A std entry can be shown only when both a descriptor slot and a row in its std list
            // are selected.
            if (index >= 0 && std_index >= 0)
            {
                StandardTimingToFields(m_vesa_data.MonitorStandardTiming[index].StandardTiming[std_index], std_index, m_txt_detailed_timing_std_pos, m_txt_detailed_timing_std_pixel, m_cmb_detailed_timing_std_aspect, m_txt_detailed_timing_std_refresh);
            }
        }

        private void m_detailed_timing_std_update_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_detailed_timing_list);
            int std_index = SelectedIndex(m_detailed_timing_std_list);
            if (index >= 0 && std_index >= 0)
            {
                FromGui(delegate
                {
                    // Writing an entry also marks the slot's standard-timing descriptor as used.
                    // Editing an entry therefore turns the descriptor on, even if the type combo
                    // was not changed.
                    if (!m_vesa_data.MonitorStandardTiming[index].FieldUsed)
                    {
                        m_vesa_data.MonitorStandardTiming[index].FieldUsed = true;
                    }
                    StandardTimingFromFields(m_vesa_data.MonitorStandardTiming[index].StandardTiming[std_index], m_txt_detailed_timing_std_pixel, m_cmb_detailed_timing_std_aspect, m_txt_detailed_timing_std_refresh);
                });
            }
        }

        private void m_detailed_timing_std_remove_Click(object sender, EventArgs e)
        {
            int index = SelectedIndex(m_detailed_timing_list);
            int std_index = SelectedIndex(m_detailed_timing_std_list);
            // Removing is allowed only when the slot's standard-timing descriptor is in use.
            if (index >= 0 && std_index >= 0 && m_vesa_data.MonitorStandardTiming[index].FieldUsed)
            {
                FromGui(() => m_vesa_data.MonitorStandardTiming[index].StandardTiming[std_index].FieldUsed = false);
            }
        }

        #endregion

        #region EDID to the fields

        /// <summary>
        /// Shows the EDID in all controls.
        /// </summary>
        private void ToGui()
        {
            // Raised for the whole fill, so every control event it triggers is ignored by FromGui.
            // The finally block clears it even if filling throws.
            m_to_gui = true;
            try
            {
                VesaData d = m_vesa_data;
                m_txt_manufacturer_name.Text = d.ManufacturerName;
                // The product code is shown as four hex digits, so 161 appears as "0x00A1".
                // ParseInt reads this form back.
                m_txt_product_code.Text = string.Format("0x{0:X4}", d.ProductCode);
                m_txt_serial_number.Text = d.SerialNumber.ToString();
                m_txt_manufacture_week.Text = d.ManufactureWeek.ToString();
                m_txt_manufacture_year.Text = d.ManufactureYear.ToString();

                VideoInputDefinitionData video_input = d.VideoInputDefinition;
                bool analog = video_input.AnalogDigitalSignalLevel == VideoInputDefinitionData.AnalogDigitalSignalLevelEnum.ANALOG;
                m_rd_video_input_analog.Checked = analog;
                m_rd_video_input_digital.Checked = !analog;
                // The enum value is used directly as the combo index.
                m_cmb_video_input_signal_level.SelectedIndex = (int)video_input.SignalLevelStandard;
                m_chk_video_input_setup.Checked = video_input.Setup;
                m_chk_video_input_separate_sync.Checked = video_input.SeparateSync;
                m_chk_video_input_composite_sync.Checked = video_input.CompositeSync;
                m_chk_video_input_green_sync.Checked = video_input.GreenSync;
                m_chk_video_input_vsync.Checked = video_input.VerticalSync;
                m_chk_video_input_dfp.Checked = video_input.VesaDFP;
                // The signal level and the analog sync options can be edited only for an analog
                // input. The DFP check box can be edited only for a digital input.
                m_cmb_video_input_signal_level.Enabled = analog;
                m_chk_video_input_setup.Enabled = analog;
                m_chk_video_input_separate_sync.Enabled = analog;
                m_chk_video_input_composite_sync.Enabled = analog;
                m_chk_video_input_green_sync.Enabled = analog;
                m_chk_video_input_vsync.Enabled = analog;
                m_chk_video_input_dfp.Enabled = !analog;

                m_txt_maximum_image_size_horz.Text = d.MaxHorizontalImageSize.ToString();
                m_txt_maximum_image_size_vert.Text = d.MaxVerticalImageSize.ToString();
                // double.MaxValue is shown as an empty box, the same value the gamma handler
                // stores for an empty box.
                m_txt_gamma.Text = d.DisplayTransferCharacteristic == double.MaxValue ? "" : d.DisplayTransferCharacteristic.ToString("0.00", CultureInfo.InvariantCulture);

                FeatureSupportData features = d.FeatureSupport;
                m_chk_feature_standby.Checked = features.Standby;
                m_chk_feature_suspend.Checked = features.Suspend;
                m_chk_feature_active_off.Checked = features.ActiveOff;
                m_cmb_feature_display_type.SelectedIndex = (int)features.DisplayType;
                m_chk_feature_srgb.Checked = features.SRGB;
                m_chk_feature_preferred_timing.Checked = features.PreferredTiming;
                m_chk_feature_gtf.Checked = features.DefaultGTF;

                m_txt_red_x.Text = d.RedX.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_red_y.Text = d.RedY.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_green_x.Text = d.GreenX.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_green_y.Text = d.GreenY.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_blue_x.Text = d.BlueX.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_blue_y.Text = d.BlueY.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_white_x.Text = d.WhiteX.ToString("0.000", CultureInfo.InvariantCulture);
                m_txt_white_y.Text = d.WhiteY.ToString("0.000", CultureInfo.InvariantCulture);

                EstablishedTimingsData established = d.EstablishedTimings;
                m_chk_established_timings_720_400_70.Checked = established.Timing_720X_400Y_70Hz;
                m_chk_established_timings_720_400_88.Checked = established.Timing_720X_400Y_88Hz;
                m_chk_established_timings_640_480_60.Checked = established.Timing_640X_480Y_60Hz;
                m_chk_established_timings_640_480_67.Checked = established.Timing_640X_480Y_67Hz;
                m_chk_established_timings_640_480_72.Checked = established.Timing_640X_480Y_72Hz;
                m_chk_established_timings_640_480_75.Checked = established.Timing_640X_480Y_75Hz;
                m_chk_established_timings_800_600_56.Checked = established.Timing_800X_600Y_56Hz;
                m_chk_established_timings_800_600_60.Checked = established.Timing_800X_600Y_60Hz;
                m_chk_established_timings_800_600_72.Checked = established.Timing_800X_600Y_72Hz;
                m_chk_established_timings_800_600_75.Checked = established.Timing_800X_600Y_75Hz;
                m_chk_established_timings_832_624_75.Checked = established.Timing_832X_624Y_75Hz;
                m_chk_established_timings_1024_768_87.Checked = established.Timing_1024X_768Y_87Hz_I;
                m_chk_established_timings_1024_768_60.Checked = established.Timing_1024X_768Y_60Hz;
                m_chk_established_timings_1024_768_70.Checked = established.Timing_1024X_768Y_70Hz;
                m_chk_established_timings_1024_768_75.Checked = established.Timing_1024X_768Y_75Hz;
                m_chk_established_timings_1280_1024_75.Checked = established.Timing_1280X_1024Y_75Hz;
                m_chk_established_timings_1152_870_75.Checked = established.Timing_1152X_870Y_75Hz;

                // One list row per standard timing. The rows come from InitializeComponent, so the
                // list must have at least this many items.
                for (int i = 0; i < d.StandardTimings.Length; i++)
                {
                    StandardTimingToList(m_standard_timings_view.Items[i], d.StandardTimings[i], m_cmb_standard_timings_aspect);
                }
                // Refreshes the edit fields from the new data for the row that is still selected.
                m_standard_timings_view_SelectedIndexChanged(this, EventArgs.Empty);

                for (int i = 0; i < d.DetailedTiming.Length; i++)
                {
                    // Each slot row shows the combo text for its type, found by DescriptorType.
                    m_detailed_timing_list.Items[i].SubItems[1].Text = m_cmb_detailed_timing_type.Items[(int)DescriptorType(i)].ToString();
                }
                // Refreshes the type combo, the buttons and the descriptor page for the selected
                // slot. DescriptorToFields keeps m_to_gui raised while doing so.
                m_detailed_timing_list_SelectedIndexChanged(this, EventArgs.Empty);
            }
            finally
            {
                // Cleared even when filling throws, so later control events are not ignored.
                m_to_gui = false;
            }
        }

        #endregion
    }
}
