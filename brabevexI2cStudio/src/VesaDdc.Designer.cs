namespace brabevex.I2cStudio {
    partial class VesaDdc {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VesaDdc));
            this.m_tc_main = new System.Windows.Forms.TabControl();
            this.m_tp_vendor_product = new System.Windows.Forms.TabPage();
            this.m_tlp_vendor_product = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_vendor_product = new System.Windows.Forms.GroupBox();
            this.m_tlp_vendor_product_2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_manufacturer_name = new System.Windows.Forms.TextBox();
            this.m_txt_serial_number = new System.Windows.Forms.TextBox();
            this.m_lbl_serial_number = new System.Windows.Forms.Label();
            this.m_txt_product_code = new System.Windows.Forms.TextBox();
            this.m_lbl_product_code = new System.Windows.Forms.Label();
            this.m_lbl_manufacturer_name = new System.Windows.Forms.Label();
            this.m_grp_manufacture_date = new System.Windows.Forms.GroupBox();
            this.m_tlp_manufacture_date = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_manufacture_date_week = new System.Windows.Forms.Label();
            this.m_manufacture_current_date = new System.Windows.Forms.Button();
            this.m_txt_manufacture_week = new System.Windows.Forms.TextBox();
            this.m_txt_manufacture_year = new System.Windows.Forms.TextBox();
            this.m_lbl_manufacture_date_year = new System.Windows.Forms.Label();
            this.m_tp_basic_parameters = new System.Windows.Forms.TabPage();
            this.m_tlp_basic_parameters = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_video_input_definition = new System.Windows.Forms.GroupBox();
            this.m_tlp_video_input_definition = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_signal_level = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_video_input_signal_level = new System.Windows.Forms.ComboBox();
            this.m_lbl_video_input_signal_level = new System.Windows.Forms.Label();
            this.m_chk_video_input_dfp = new System.Windows.Forms.CheckBox();
            this.m_rd_video_input_analog = new System.Windows.Forms.RadioButton();
            this.m_rd_video_input_digital = new System.Windows.Forms.RadioButton();
            this.m_chk_video_input_vsync = new System.Windows.Forms.CheckBox();
            this.m_chk_video_input_setup = new System.Windows.Forms.CheckBox();
            this.m_chk_video_input_green_sync = new System.Windows.Forms.CheckBox();
            this.m_chk_video_input_separate_sync = new System.Windows.Forms.CheckBox();
            this.m_chk_video_input_composite_sync = new System.Windows.Forms.CheckBox();
            this.m_grp_transfer = new System.Windows.Forms.GroupBox();
            this.m_tlp_transfer = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_gamma = new System.Windows.Forms.TextBox();
            this.m_lbl_gamma = new System.Windows.Forms.Label();
            this.m_grp_max_image_size = new System.Windows.Forms.GroupBox();
            this.m_tlp_max_image_size = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_max_image_size_v_cm = new System.Windows.Forms.Label();
            this.m_lbl_max_image_size_h = new System.Windows.Forms.Label();
            this.m_lbl_max_image_size_h_cm = new System.Windows.Forms.Label();
            this.m_lbl_max_image_size_v = new System.Windows.Forms.Label();
            this.m_txt_maximum_image_size_vert = new System.Windows.Forms.TextBox();
            this.m_txt_maximum_image_size_horz = new System.Windows.Forms.TextBox();
            this.m_grp_feature_support = new System.Windows.Forms.GroupBox();
            this.m_tlp_feature_support = new System.Windows.Forms.TableLayoutPanel();
            this.m_cmb_feature_display_type = new System.Windows.Forms.ComboBox();
            this.m_tlp_feature_support_items = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_feature_standby = new System.Windows.Forms.CheckBox();
            this.m_chk_feature_srgb = new System.Windows.Forms.CheckBox();
            this.m_chk_feature_gtf = new System.Windows.Forms.CheckBox();
            this.m_chk_feature_preferred_timing = new System.Windows.Forms.CheckBox();
            this.m_chk_feature_suspend = new System.Windows.Forms.CheckBox();
            this.m_chk_feature_active_off = new System.Windows.Forms.CheckBox();
            this.m_lbl_display_type = new System.Windows.Forms.Label();
            this.m_tp_color = new System.Windows.Forms.TabPage();
            this.m_tlp_color = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_red = new System.Windows.Forms.GroupBox();
            this.m_tlp_red = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_red_y = new System.Windows.Forms.Label();
            this.m_txt_red_x = new System.Windows.Forms.TextBox();
            this.m_txt_red_y = new System.Windows.Forms.TextBox();
            this.m_lbl_red_x = new System.Windows.Forms.Label();
            this.m_grp_white = new System.Windows.Forms.GroupBox();
            this.m_tlp_white = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_white_y = new System.Windows.Forms.TextBox();
            this.m_lbl_white_y = new System.Windows.Forms.Label();
            this.m_txt_white_x = new System.Windows.Forms.TextBox();
            this.m_lbl_white_x = new System.Windows.Forms.Label();
            this.m_grp_green = new System.Windows.Forms.GroupBox();
            this.m_tlp_green = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_green_y = new System.Windows.Forms.TextBox();
            this.m_lbl_green_y = new System.Windows.Forms.Label();
            this.m_txt_green_x = new System.Windows.Forms.TextBox();
            this.m_lbl_green_x = new System.Windows.Forms.Label();
            this.m_grp_blue = new System.Windows.Forms.GroupBox();
            this.m_tlp_blue = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_blue_y = new System.Windows.Forms.TextBox();
            this.m_lbl_blue_y = new System.Windows.Forms.Label();
            this.m_txt_blue_x = new System.Windows.Forms.TextBox();
            this.m_lbl_blue_x = new System.Windows.Forms.Label();
            this.m_tp_established_timings = new System.Windows.Forms.TabPage();
            this.m_tlp_established_timings = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_established_timings_720_400_88 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_1152_870_75 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_640_480_60 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_1280_1024_75 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_640_480_67 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_1024_768_75 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_640_480_72 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_1024_768_70 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_640_480_75 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_1024_768_60 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_800_600_56 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_1024_768_87 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_800_600_60 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_800_600_75 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_800_600_72 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_720_400_70 = new System.Windows.Forms.CheckBox();
            this.m_chk_established_timings_832_624_75 = new System.Windows.Forms.CheckBox();
            this.m_tp_standard_timings = new System.Windows.Forms.TabPage();
            this.m_tlp_standard_timings = new System.Windows.Forms.TableLayoutPanel();
            this.m_standard_timings_view = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.m_tlb_standard_timings_3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_standard_timings_update = new System.Windows.Forms.Button();
            this.m_btn_standard_timings_remove = new System.Windows.Forms.Button();
            this.m_tlp_standard_timings_2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_standard_timings_pos = new System.Windows.Forms.Label();
            this.m_txt_standard_timings_pos = new System.Windows.Forms.TextBox();
            this.m_txt_standard_timings_refresh = new System.Windows.Forms.TextBox();
            this.m_lbl_standard_timings_pixel = new System.Windows.Forms.Label();
            this.m_cmb_standard_timings_aspect = new System.Windows.Forms.ComboBox();
            this.m_txt_standard_timings_aspect = new System.Windows.Forms.Label();
            this.m_txt_standard_timings_pixel = new System.Windows.Forms.TextBox();
            this.m_lbl_standard_timings_refresh = new System.Windows.Forms.Label();
            this.m_tp_detailed_timing = new System.Windows.Forms.TabPage();
            this.m_tlp_detailed_timing = new System.Windows.Forms.TableLayoutPanel();
            this.m_detailed_timing_list = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.m_detailed_timing_tabcontrol = new System.Windows.Forms.TabControl();
            this.m_detailed_timing_tabpage_manufacturer = new System.Windows.Forms.TabPage();
            this.m_tlp_manufacturer_specified = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_detailed_timing_manufacturer_0 = new System.Windows.Forms.Label();
            this.m_detailed_timing_manufacturer_type = new System.Windows.Forms.NumericUpDown();
            this.m_txt_detailed_timing_manufacturer_0 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_type = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_manufacturer_12 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_1 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_manufacturer_11 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_12 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_manufacturer_2 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_manufacturer_10 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_3 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_manufacturer_11 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_manufacturer_9 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_manufacturer_8 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_manufacturer_7 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_10 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_manufacturer_6 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_manufacturer_5 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_4 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_manufacturer_1 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_manufacturer_2 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_manufacturer_3 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_manufacturer_4 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_manufacturer_5 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_manufacturer_6 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_manufacturer_7 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_manufacturer_8 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_manufacturer_9 = new System.Windows.Forms.Label();
            this.m_detailed_timing_tabpage_timing = new System.Windows.Forms.TabPage();
            this.m_tlp_detailed_timing_3 = new System.Windows.Forms.TableLayoutPanel();
            label25 = new System.Windows.Forms.Label();
            this.m_tlp_detailed_timing_4 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_detailed_timing_active = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_blanking = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_sync_offset = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_vertical_border = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_vertical_size = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_vertical_sync_width = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_vertical_sync_offset = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_vertical_blanking = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_vertical_active = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_horizontal_active = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_horizontal_blanking = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_horizontal_sync_offset = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_horizontal_sync_width = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_horizontal_size = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_horizontal_border = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_vertical = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_horizontal = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_border = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_size = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_sync_width = new System.Windows.Forms.Label();
            this.m_detailed_timing_pixel_clock = new System.Windows.Forms.TextBox();
            this.m_chk_detailed_timing_interleaved = new System.Windows.Forms.CheckBox();
            this.m_cmb_detailed_timing_sync_signal = new System.Windows.Forms.ComboBox();
            this.m_lbl_detailed_timing_stereo = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_sync_signal = new System.Windows.Forms.Label();
            this.m_cmb_detailed_timing_stereo = new System.Windows.Forms.ComboBox();
            this.m_detailed_timing_tabpage_std = new System.Windows.Forms.TabPage();
            this.m_tlp_standard_timings_10 = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_standard_timings_12 = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_detailed_timing_std_update = new System.Windows.Forms.Button();
            this.m_btn_detailed_timing_std_remove = new System.Windows.Forms.Button();
            this.m_detailed_timing_std_list = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.m_tlp_standard_timings_11 = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_detailed_timing_std_pos = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_std_refresh = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_std_pixel = new System.Windows.Forms.Label();
            this.m_cmb_detailed_timing_std_aspect = new System.Windows.Forms.ComboBox();
            this.m_lbl_detailed_timing_std_aspect = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_std_pixel = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_std_refresh = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_std_pos = new System.Windows.Forms.TextBox();
            this.m_detailed_timing_tabpage_snr = new System.Windows.Forms.TabPage();
            this.m_tlp_serial_number = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_detailed_timing_serial_number = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_serial_number = new System.Windows.Forms.TextBox();
            this.m_detailed_timing_tabpage_ascii = new System.Windows.Forms.TabPage();
            this.m_tlp_ascii_string = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_detailed_timing_ascii_string = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_ascii_string = new System.Windows.Forms.TextBox();
            this.m_detailed_timing_tabpage_range = new System.Windows.Forms.TabPage();
            this.m_tlp_range_limits_1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_range_limits_2 = new System.Windows.Forms.GroupBox();
            this.m_tlp_range_limits_2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_detailed_timing_pixel_clock2 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_horizontal_rate = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_pixel_clock2 = new System.Windows.Forms.Label();
            this.m_detailed_timing_vertical_rate_max = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_max = new System.Windows.Forms.Label();
            this.m_detailed_timing_horizontal_rate_max = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_vertical_rate = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_min = new System.Windows.Forms.Label();
            this.m_detailed_timing_horizontal_rate_min = new System.Windows.Forms.TextBox();
            this.m_detailed_timing_vertical_rate_min = new System.Windows.Forms.TextBox();
            this.m_grp_range_limits_3 = new System.Windows.Forms.GroupBox();
            this.m_tlp_range_limits_3 = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_detailed_timing_stf_j = new System.Windows.Forms.TextBox();
            this.m_chk_detailed_timing_stf = new System.Windows.Forms.CheckBox();
            this.m_txt_detailed_timing_stf_k = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_stf_c = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_stf_m = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_stf_f = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_stf_j = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_stf_f = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_stf_k = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_stf_c = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_stf_m = new System.Windows.Forms.Label();
            this.m_detailed_timing_tabpage_name = new System.Windows.Forms.TabPage();
            this.m_tlp_name = new System.Windows.Forms.TableLayoutPanel();
            this.m_lbl_detailed_timing_name = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_name = new System.Windows.Forms.TextBox();
            this.m_detailed_timing_tabpage_color = new System.Windows.Forms.TabPage();
            this.m_tlp_color_point = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_color_point_white0 = new System.Windows.Forms.GroupBox();
            this.m_tlp_color_point_white0 = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_detailed_timing_color_y0 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_color_x0 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_color_index0 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_color_gamma0 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_color_y0 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_color_index0 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_color_x0 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_color_gamma0 = new System.Windows.Forms.TextBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.m_tlp_color_point_white1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_txt_detailed_timing_color_y1 = new System.Windows.Forms.TextBox();
            this.m_txt_detailed_timing_color_x1 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_color_index1 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_color_gamma1 = new System.Windows.Forms.Label();
            this.m_lbl_detailed_timing_color_y1 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_color_index1 = new System.Windows.Forms.TextBox();
            this.m_lbl_detailed_timing_color_x1 = new System.Windows.Forms.Label();
            this.m_txt_detailed_timing_color_gamma1 = new System.Windows.Forms.TextBox();
            this.m_tlp_detailed_timing_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_detailed_timing_update = new System.Windows.Forms.Button();
            this.m_detailed_timing_remove = new System.Windows.Forms.Button();
            this.m_txt_detailed_timing_pos = new System.Windows.Forms.TextBox();
            this.m_cmb_detailed_timing_type = new System.Windows.Forms.ComboBox();
            this.m_btn_main_export = new System.Windows.Forms.Button();
            this.m_save_dialog = new System.Windows.Forms.SaveFileDialog();
            this.m_open_dialog = new System.Windows.Forms.OpenFileDialog();
            this.m_btn_main_import = new System.Windows.Forms.Button();
            this.m_btn_main_cancel = new System.Windows.Forms.Button();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.m_btn_main_write = new System.Windows.Forms.Button();
            this.m_btn_main_read = new System.Windows.Forms.Button();
            this.m_tlp_buttons_top = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_buttons_bottom = new System.Windows.Forms.TableLayoutPanel();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_board_selection = new I2cStudio.BoardSelectionControl();
            this.m_tc_main.SuspendLayout();
            this.m_tp_vendor_product.SuspendLayout();
            this.m_tlp_vendor_product.SuspendLayout();
            this.m_grp_vendor_product.SuspendLayout();
            this.m_tlp_vendor_product_2.SuspendLayout();
            this.m_grp_manufacture_date.SuspendLayout();
            this.m_tlp_manufacture_date.SuspendLayout();
            this.m_tp_basic_parameters.SuspendLayout();
            this.m_tlp_basic_parameters.SuspendLayout();
            this.m_grp_video_input_definition.SuspendLayout();
            this.m_tlp_video_input_definition.SuspendLayout();
            this.m_tlp_signal_level.SuspendLayout();
            this.m_grp_transfer.SuspendLayout();
            this.m_tlp_transfer.SuspendLayout();
            this.m_grp_max_image_size.SuspendLayout();
            this.m_tlp_max_image_size.SuspendLayout();
            this.m_grp_feature_support.SuspendLayout();
            this.m_tlp_feature_support.SuspendLayout();
            this.m_tlp_feature_support_items.SuspendLayout();
            this.m_tp_color.SuspendLayout();
            this.m_tlp_color.SuspendLayout();
            this.m_grp_red.SuspendLayout();
            this.m_tlp_red.SuspendLayout();
            this.m_grp_white.SuspendLayout();
            this.m_tlp_white.SuspendLayout();
            this.m_grp_green.SuspendLayout();
            this.m_tlp_green.SuspendLayout();
            this.m_grp_blue.SuspendLayout();
            this.m_tlp_blue.SuspendLayout();
            this.m_tp_established_timings.SuspendLayout();
            this.m_tlp_established_timings.SuspendLayout();
            this.m_tp_standard_timings.SuspendLayout();
            this.m_tlp_standard_timings.SuspendLayout();
            this.m_tlb_standard_timings_3.SuspendLayout();
            this.m_tlp_standard_timings_2.SuspendLayout();
            this.m_tp_detailed_timing.SuspendLayout();
            this.m_tlp_detailed_timing.SuspendLayout();
            this.m_detailed_timing_tabcontrol.SuspendLayout();
            this.m_detailed_timing_tabpage_manufacturer.SuspendLayout();
            this.m_tlp_manufacturer_specified.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailed_timing_manufacturer_type)).BeginInit();
            this.m_detailed_timing_tabpage_timing.SuspendLayout();
            this.m_tlp_detailed_timing_3.SuspendLayout();
            this.m_tlp_detailed_timing_4.SuspendLayout();
            this.m_detailed_timing_tabpage_std.SuspendLayout();
            this.m_tlp_standard_timings_10.SuspendLayout();
            this.m_tlp_standard_timings_12.SuspendLayout();
            this.m_tlp_standard_timings_11.SuspendLayout();
            this.m_detailed_timing_tabpage_snr.SuspendLayout();
            this.m_tlp_serial_number.SuspendLayout();
            this.m_detailed_timing_tabpage_ascii.SuspendLayout();
            this.m_tlp_ascii_string.SuspendLayout();
            this.m_detailed_timing_tabpage_range.SuspendLayout();
            this.m_tlp_range_limits_1.SuspendLayout();
            this.m_grp_range_limits_2.SuspendLayout();
            this.m_tlp_range_limits_2.SuspendLayout();
            this.m_grp_range_limits_3.SuspendLayout();
            this.m_tlp_range_limits_3.SuspendLayout();
            this.m_detailed_timing_tabpage_name.SuspendLayout();
            this.m_tlp_name.SuspendLayout();
            this.m_detailed_timing_tabpage_color.SuspendLayout();
            this.m_tlp_color_point.SuspendLayout();
            this.m_grp_color_point_white0.SuspendLayout();
            this.m_tlp_color_point_white0.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.m_tlp_color_point_white1.SuspendLayout();
            this.m_tlp_detailed_timing_buttons.SuspendLayout();
            this.m_tlp_buttons_top.SuspendLayout();
            this.m_tlp_buttons_bottom.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tc_main
            // 
            resources.ApplyResources(this.m_tc_main, "m_tc_main");
            this.m_tc_main.Controls.Add(this.m_tp_vendor_product);
            this.m_tc_main.Controls.Add(this.m_tp_basic_parameters);
            this.m_tc_main.Controls.Add(this.m_tp_color);
            this.m_tc_main.Controls.Add(this.m_tp_established_timings);
            this.m_tc_main.Controls.Add(this.m_tp_standard_timings);
            this.m_tc_main.Controls.Add(this.m_tp_detailed_timing);
            this.m_tc_main.Name = "m_tc_main";
            this.m_tc_main.SelectedIndex = 0;
            // 
            // m_tp_vendor_product
            // 
            resources.ApplyResources(this.m_tp_vendor_product, "m_tp_vendor_product");
            this.m_tp_vendor_product.Controls.Add(this.m_tlp_vendor_product);
            this.m_tp_vendor_product.Name = "m_tp_vendor_product";
            this.m_tp_vendor_product.UseVisualStyleBackColor = true;
            // 
            // m_tlp_vendor_product
            // 
            resources.ApplyResources(this.m_tlp_vendor_product, "m_tlp_vendor_product");
            this.m_tlp_vendor_product.Controls.Add(this.m_grp_vendor_product, 0, 0);
            this.m_tlp_vendor_product.Controls.Add(this.m_grp_manufacture_date, 0, 1);
            this.m_tlp_vendor_product.Name = "m_tlp_vendor_product";
            // 
            // m_grp_vendor_product
            // 
            resources.ApplyResources(this.m_grp_vendor_product, "m_grp_vendor_product");
            this.m_grp_vendor_product.Controls.Add(this.m_tlp_vendor_product_2);
            this.m_grp_vendor_product.Name = "m_grp_vendor_product";
            this.m_grp_vendor_product.TabStop = false;
            // 
            // m_tlp_vendor_product_2
            // 
            resources.ApplyResources(this.m_tlp_vendor_product_2, "m_tlp_vendor_product_2");
            this.m_tlp_vendor_product_2.Controls.Add(this.m_txt_manufacturer_name, 1, 0);
            this.m_tlp_vendor_product_2.Controls.Add(this.m_txt_serial_number, 1, 1);
            this.m_tlp_vendor_product_2.Controls.Add(this.m_lbl_serial_number, 0, 1);
            this.m_tlp_vendor_product_2.Controls.Add(this.m_txt_product_code, 3, 0);
            this.m_tlp_vendor_product_2.Controls.Add(this.m_lbl_product_code, 2, 0);
            this.m_tlp_vendor_product_2.Controls.Add(this.m_lbl_manufacturer_name, 0, 0);
            this.m_tlp_vendor_product_2.Name = "m_tlp_vendor_product_2";
            // 
            // m_txt_manufacturer_name
            // 
            resources.ApplyResources(this.m_txt_manufacturer_name, "m_txt_manufacturer_name");
            this.m_txt_manufacturer_name.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txt_manufacturer_name.Name = "m_txt_manufacturer_name";
            this.m_txt_manufacturer_name.Leave += new System.EventHandler(this.m_manufacturer_name_Leave);
            // 
            // m_txt_serial_number
            // 
            resources.ApplyResources(this.m_txt_serial_number, "m_txt_serial_number");
            this.m_txt_serial_number.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txt_serial_number.Name = "m_txt_serial_number";
            this.m_txt_serial_number.Leave += new System.EventHandler(this.m_manufacturer_name_Leave);
            // 
            // m_lbl_serial_number
            // 
            resources.ApplyResources(this.m_lbl_serial_number, "m_lbl_serial_number");
            this.m_lbl_serial_number.Name = "m_lbl_serial_number";
            // 
            // m_txt_product_code
            // 
            resources.ApplyResources(this.m_txt_product_code, "m_txt_product_code");
            this.m_txt_product_code.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_txt_product_code.Name = "m_txt_product_code";
            this.m_txt_product_code.Leave += new System.EventHandler(this.m_manufacturer_name_Leave);
            // 
            // m_lbl_product_code
            // 
            resources.ApplyResources(this.m_lbl_product_code, "m_lbl_product_code");
            this.m_lbl_product_code.Name = "m_lbl_product_code";
            // 
            // m_lbl_manufacturer_name
            // 
            resources.ApplyResources(this.m_lbl_manufacturer_name, "m_lbl_manufacturer_name");
            this.m_lbl_manufacturer_name.Name = "m_lbl_manufacturer_name";
            // 
            // m_grp_manufacture_date
            // 
            resources.ApplyResources(this.m_grp_manufacture_date, "m_grp_manufacture_date");
            this.m_grp_manufacture_date.Controls.Add(this.m_tlp_manufacture_date);
            this.m_grp_manufacture_date.Name = "m_grp_manufacture_date";
            this.m_grp_manufacture_date.TabStop = false;
            // 
            // m_tlp_manufacture_date
            // 
            resources.ApplyResources(this.m_tlp_manufacture_date, "m_tlp_manufacture_date");
            this.m_tlp_manufacture_date.Controls.Add(this.m_lbl_manufacture_date_week, 0, 0);
            this.m_tlp_manufacture_date.Controls.Add(this.m_manufacture_current_date, 4, 1);
            this.m_tlp_manufacture_date.Controls.Add(this.m_txt_manufacture_week, 1, 0);
            this.m_tlp_manufacture_date.Controls.Add(this.m_txt_manufacture_year, 3, 0);
            this.m_tlp_manufacture_date.Controls.Add(this.m_lbl_manufacture_date_year, 2, 0);
            this.m_tlp_manufacture_date.Name = "m_tlp_manufacture_date";
            // 
            // m_lbl_manufacture_date_week
            // 
            resources.ApplyResources(this.m_lbl_manufacture_date_week, "m_lbl_manufacture_date_week");
            this.m_lbl_manufacture_date_week.Name = "m_lbl_manufacture_date_week";
            // 
            // m_manufacture_current_date
            // 
            resources.ApplyResources(this.m_manufacture_current_date, "m_manufacture_current_date");
            this.m_manufacture_current_date.Name = "m_manufacture_current_date";
            this.m_manufacture_current_date.Click += new System.EventHandler(this.m_manufacture_current_date_Click);
            // 
            // m_txt_manufacture_week
            // 
            resources.ApplyResources(this.m_txt_manufacture_week, "m_txt_manufacture_week");
            this.m_txt_manufacture_week.Name = "m_txt_manufacture_week";
            this.m_txt_manufacture_week.Leave += new System.EventHandler(this.m_manufacturer_name_Leave);
            // 
            // m_txt_manufacture_year
            // 
            resources.ApplyResources(this.m_txt_manufacture_year, "m_txt_manufacture_year");
            this.m_txt_manufacture_year.Name = "m_txt_manufacture_year";
            this.m_txt_manufacture_year.Leave += new System.EventHandler(this.m_manufacturer_name_Leave);
            // 
            // m_lbl_manufacture_date_year
            // 
            resources.ApplyResources(this.m_lbl_manufacture_date_year, "m_lbl_manufacture_date_year");
            this.m_lbl_manufacture_date_year.Name = "m_lbl_manufacture_date_year";
            // 
            // m_tp_basic_parameters
            // 
            resources.ApplyResources(this.m_tp_basic_parameters, "m_tp_basic_parameters");
            this.m_tp_basic_parameters.Controls.Add(this.m_tlp_basic_parameters);
            this.m_tp_basic_parameters.Name = "m_tp_basic_parameters";
            this.m_tp_basic_parameters.UseVisualStyleBackColor = true;
            // 
            // m_tlp_basic_parameters
            // 
            resources.ApplyResources(this.m_tlp_basic_parameters, "m_tlp_basic_parameters");
            this.m_tlp_basic_parameters.Controls.Add(this.m_grp_video_input_definition, 0, 0);
            this.m_tlp_basic_parameters.Controls.Add(this.m_grp_transfer, 2, 1);
            this.m_tlp_basic_parameters.Controls.Add(this.m_grp_max_image_size, 1, 1);
            this.m_tlp_basic_parameters.Controls.Add(this.m_grp_feature_support, 1, 0);
            this.m_tlp_basic_parameters.Name = "m_tlp_basic_parameters";
            // 
            // m_grp_video_input_definition
            // 
            resources.ApplyResources(this.m_grp_video_input_definition, "m_grp_video_input_definition");
            this.m_grp_video_input_definition.Controls.Add(this.m_tlp_video_input_definition);
            this.m_grp_video_input_definition.Name = "m_grp_video_input_definition";
            this.m_tlp_basic_parameters.SetRowSpan(this.m_grp_video_input_definition, 2);
            this.m_grp_video_input_definition.TabStop = false;
            // 
            // m_tlp_video_input_definition
            // 
            resources.ApplyResources(this.m_tlp_video_input_definition, "m_tlp_video_input_definition");
            this.m_tlp_video_input_definition.Controls.Add(this.m_tlp_signal_level, 1, 1);
            this.m_tlp_video_input_definition.Controls.Add(this.m_chk_video_input_dfp, 1, 8);
            this.m_tlp_video_input_definition.Controls.Add(this.m_rd_video_input_analog, 0, 0);
            this.m_tlp_video_input_definition.Controls.Add(this.m_rd_video_input_digital, 0, 7);
            this.m_tlp_video_input_definition.Controls.Add(this.m_chk_video_input_vsync, 1, 6);
            this.m_tlp_video_input_definition.Controls.Add(this.m_chk_video_input_setup, 1, 2);
            this.m_tlp_video_input_definition.Controls.Add(this.m_chk_video_input_green_sync, 1, 5);
            this.m_tlp_video_input_definition.Controls.Add(this.m_chk_video_input_separate_sync, 1, 3);
            this.m_tlp_video_input_definition.Controls.Add(this.m_chk_video_input_composite_sync, 1, 4);
            this.m_tlp_video_input_definition.Name = "m_tlp_video_input_definition";
            // 
            // m_tlp_signal_level
            // 
            resources.ApplyResources(this.m_tlp_signal_level, "m_tlp_signal_level");
            this.m_tlp_signal_level.Controls.Add(this.m_cmb_video_input_signal_level, 1, 0);
            this.m_tlp_signal_level.Controls.Add(this.m_lbl_video_input_signal_level, 0, 0);
            this.m_tlp_signal_level.Name = "m_tlp_signal_level";
            // 
            // m_cmb_video_input_signal_level
            // 
            resources.ApplyResources(this.m_cmb_video_input_signal_level, "m_cmb_video_input_signal_level");
            this.m_cmb_video_input_signal_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_video_input_signal_level.Items.AddRange(new object[] {
            resources.GetString("m_cmb_video_input_signal_level.Items"),
            resources.GetString("m_cmb_video_input_signal_level.Items1"),
            resources.GetString("m_cmb_video_input_signal_level.Items2"),
            resources.GetString("m_cmb_video_input_signal_level.Items3")});
            this.m_cmb_video_input_signal_level.Name = "m_cmb_video_input_signal_level";
            this.m_cmb_video_input_signal_level.SelectedIndexChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_lbl_video_input_signal_level
            // 
            resources.ApplyResources(this.m_lbl_video_input_signal_level, "m_lbl_video_input_signal_level");
            this.m_lbl_video_input_signal_level.Name = "m_lbl_video_input_signal_level";
            // 
            // m_chk_video_input_dfp
            // 
            resources.ApplyResources(this.m_chk_video_input_dfp, "m_chk_video_input_dfp");
            this.m_chk_video_input_dfp.Name = "m_chk_video_input_dfp";
            this.m_chk_video_input_dfp.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_rd_video_input_analog
            // 
            resources.ApplyResources(this.m_rd_video_input_analog, "m_rd_video_input_analog");
            this.m_tlp_video_input_definition.SetColumnSpan(this.m_rd_video_input_analog, 2);
            this.m_rd_video_input_analog.Name = "m_rd_video_input_analog";
            this.m_rd_video_input_analog.CheckedChanged += new System.EventHandler(this.m_video_input_analog_CheckedChanged);
            // 
            // m_rd_video_input_digital
            // 
            resources.ApplyResources(this.m_rd_video_input_digital, "m_rd_video_input_digital");
            this.m_tlp_video_input_definition.SetColumnSpan(this.m_rd_video_input_digital, 2);
            this.m_rd_video_input_digital.Name = "m_rd_video_input_digital";
            // 
            // m_chk_video_input_vsync
            // 
            resources.ApplyResources(this.m_chk_video_input_vsync, "m_chk_video_input_vsync");
            this.m_chk_video_input_vsync.Name = "m_chk_video_input_vsync";
            this.m_chk_video_input_vsync.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_video_input_setup
            // 
            resources.ApplyResources(this.m_chk_video_input_setup, "m_chk_video_input_setup");
            this.m_chk_video_input_setup.Name = "m_chk_video_input_setup";
            this.m_chk_video_input_setup.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_video_input_green_sync
            // 
            resources.ApplyResources(this.m_chk_video_input_green_sync, "m_chk_video_input_green_sync");
            this.m_chk_video_input_green_sync.Name = "m_chk_video_input_green_sync";
            this.m_chk_video_input_green_sync.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_video_input_separate_sync
            // 
            resources.ApplyResources(this.m_chk_video_input_separate_sync, "m_chk_video_input_separate_sync");
            this.m_chk_video_input_separate_sync.Name = "m_chk_video_input_separate_sync";
            this.m_chk_video_input_separate_sync.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_video_input_composite_sync
            // 
            resources.ApplyResources(this.m_chk_video_input_composite_sync, "m_chk_video_input_composite_sync");
            this.m_chk_video_input_composite_sync.Name = "m_chk_video_input_composite_sync";
            this.m_chk_video_input_composite_sync.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_grp_transfer
            // 
            resources.ApplyResources(this.m_grp_transfer, "m_grp_transfer");
            this.m_grp_transfer.Controls.Add(this.m_tlp_transfer);
            this.m_grp_transfer.Name = "m_grp_transfer";
            this.m_grp_transfer.TabStop = false;
            // 
            // m_tlp_transfer
            // 
            resources.ApplyResources(this.m_tlp_transfer, "m_tlp_transfer");
            this.m_tlp_transfer.Controls.Add(this.m_txt_gamma, 1, 0);
            this.m_tlp_transfer.Controls.Add(this.m_lbl_gamma, 0, 0);
            this.m_tlp_transfer.Name = "m_tlp_transfer";
            // 
            // m_txt_gamma
            // 
            resources.ApplyResources(this.m_txt_gamma, "m_txt_gamma");
            this.m_txt_gamma.Name = "m_txt_gamma";
            this.m_txt_gamma.Leave += new System.EventHandler(this.m_maximum_image_size_horz_Leave);
            // 
            // m_lbl_gamma
            // 
            resources.ApplyResources(this.m_lbl_gamma, "m_lbl_gamma");
            this.m_lbl_gamma.Name = "m_lbl_gamma";
            // 
            // m_grp_max_image_size
            // 
            resources.ApplyResources(this.m_grp_max_image_size, "m_grp_max_image_size");
            this.m_grp_max_image_size.Controls.Add(this.m_tlp_max_image_size);
            this.m_grp_max_image_size.Name = "m_grp_max_image_size";
            this.m_grp_max_image_size.TabStop = false;
            // 
            // m_tlp_max_image_size
            // 
            resources.ApplyResources(this.m_tlp_max_image_size, "m_tlp_max_image_size");
            this.m_tlp_max_image_size.Controls.Add(this.m_lbl_max_image_size_v_cm, 2, 1);
            this.m_tlp_max_image_size.Controls.Add(this.m_lbl_max_image_size_h, 0, 0);
            this.m_tlp_max_image_size.Controls.Add(this.m_lbl_max_image_size_h_cm, 2, 0);
            this.m_tlp_max_image_size.Controls.Add(this.m_lbl_max_image_size_v, 0, 1);
            this.m_tlp_max_image_size.Controls.Add(this.m_txt_maximum_image_size_vert, 1, 1);
            this.m_tlp_max_image_size.Controls.Add(this.m_txt_maximum_image_size_horz, 1, 0);
            this.m_tlp_max_image_size.Name = "m_tlp_max_image_size";
            // 
            // m_lbl_max_image_size_v_cm
            // 
            resources.ApplyResources(this.m_lbl_max_image_size_v_cm, "m_lbl_max_image_size_v_cm");
            this.m_lbl_max_image_size_v_cm.Name = "m_lbl_max_image_size_v_cm";
            // 
            // m_lbl_max_image_size_h
            // 
            resources.ApplyResources(this.m_lbl_max_image_size_h, "m_lbl_max_image_size_h");
            this.m_lbl_max_image_size_h.Name = "m_lbl_max_image_size_h";
            // 
            // m_lbl_max_image_size_h_cm
            // 
            resources.ApplyResources(this.m_lbl_max_image_size_h_cm, "m_lbl_max_image_size_h_cm");
            this.m_lbl_max_image_size_h_cm.Name = "m_lbl_max_image_size_h_cm";
            // 
            // m_lbl_max_image_size_v
            // 
            resources.ApplyResources(this.m_lbl_max_image_size_v, "m_lbl_max_image_size_v");
            this.m_lbl_max_image_size_v.Name = "m_lbl_max_image_size_v";
            // 
            // m_txt_maximum_image_size_vert
            // 
            resources.ApplyResources(this.m_txt_maximum_image_size_vert, "m_txt_maximum_image_size_vert");
            this.m_txt_maximum_image_size_vert.Name = "m_txt_maximum_image_size_vert";
            this.m_txt_maximum_image_size_vert.Leave += new System.EventHandler(this.m_maximum_image_size_horz_Leave);
            // 
            // m_txt_maximum_image_size_horz
            // 
            resources.ApplyResources(this.m_txt_maximum_image_size_horz, "m_txt_maximum_image_size_horz");
            this.m_txt_maximum_image_size_horz.Name = "m_txt_maximum_image_size_horz";
            this.m_txt_maximum_image_size_horz.Leave += new System.EventHandler(this.m_maximum_image_size_horz_Leave);
            // 
            // m_grp_feature_support
            // 
            resources.ApplyResources(this.m_grp_feature_support, "m_grp_feature_support");
            this.m_tlp_basic_parameters.SetColumnSpan(this.m_grp_feature_support, 2);
            this.m_grp_feature_support.Controls.Add(this.m_tlp_feature_support);
            this.m_grp_feature_support.Name = "m_grp_feature_support";
            this.m_grp_feature_support.TabStop = false;
            // 
            // m_tlp_feature_support
            // 
            resources.ApplyResources(this.m_tlp_feature_support, "m_tlp_feature_support");
            this.m_tlp_feature_support.Controls.Add(this.m_cmb_feature_display_type, 1, 1);
            this.m_tlp_feature_support.Controls.Add(this.m_tlp_feature_support_items, 0, 0);
            this.m_tlp_feature_support.Controls.Add(this.m_lbl_display_type, 0, 1);
            this.m_tlp_feature_support.Name = "m_tlp_feature_support";
            // 
            // m_cmb_feature_display_type
            // 
            resources.ApplyResources(this.m_cmb_feature_display_type, "m_cmb_feature_display_type");
            this.m_cmb_feature_display_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_feature_display_type.Items.AddRange(new object[] {
            resources.GetString("m_cmb_feature_display_type.Items"),
            resources.GetString("m_cmb_feature_display_type.Items1"),
            resources.GetString("m_cmb_feature_display_type.Items2"),
            resources.GetString("m_cmb_feature_display_type.Items3")});
            this.m_cmb_feature_display_type.Name = "m_cmb_feature_display_type";
            this.m_cmb_feature_display_type.SelectedIndexChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_tlp_feature_support_items
            // 
            resources.ApplyResources(this.m_tlp_feature_support_items, "m_tlp_feature_support_items");
            this.m_tlp_feature_support.SetColumnSpan(this.m_tlp_feature_support_items, 2);
            this.m_tlp_feature_support_items.Controls.Add(this.m_chk_feature_standby, 0, 0);
            this.m_tlp_feature_support_items.Controls.Add(this.m_chk_feature_srgb, 1, 0);
            this.m_tlp_feature_support_items.Controls.Add(this.m_chk_feature_gtf, 1, 2);
            this.m_tlp_feature_support_items.Controls.Add(this.m_chk_feature_preferred_timing, 1, 1);
            this.m_tlp_feature_support_items.Controls.Add(this.m_chk_feature_suspend, 0, 1);
            this.m_tlp_feature_support_items.Controls.Add(this.m_chk_feature_active_off, 0, 2);
            this.m_tlp_feature_support_items.Name = "m_tlp_feature_support_items";
            // 
            // m_chk_feature_standby
            // 
            resources.ApplyResources(this.m_chk_feature_standby, "m_chk_feature_standby");
            this.m_chk_feature_standby.Name = "m_chk_feature_standby";
            this.m_chk_feature_standby.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_feature_srgb
            // 
            resources.ApplyResources(this.m_chk_feature_srgb, "m_chk_feature_srgb");
            this.m_chk_feature_srgb.Name = "m_chk_feature_srgb";
            this.m_chk_feature_srgb.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_feature_gtf
            // 
            resources.ApplyResources(this.m_chk_feature_gtf, "m_chk_feature_gtf");
            this.m_chk_feature_gtf.Name = "m_chk_feature_gtf";
            this.m_chk_feature_gtf.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_feature_preferred_timing
            // 
            resources.ApplyResources(this.m_chk_feature_preferred_timing, "m_chk_feature_preferred_timing");
            this.m_chk_feature_preferred_timing.Name = "m_chk_feature_preferred_timing";
            this.m_chk_feature_preferred_timing.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_feature_suspend
            // 
            resources.ApplyResources(this.m_chk_feature_suspend, "m_chk_feature_suspend");
            this.m_chk_feature_suspend.Name = "m_chk_feature_suspend";
            this.m_chk_feature_suspend.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_chk_feature_active_off
            // 
            resources.ApplyResources(this.m_chk_feature_active_off, "m_chk_feature_active_off");
            this.m_chk_feature_active_off.Name = "m_chk_feature_active_off";
            this.m_chk_feature_active_off.CheckedChanged += new System.EventHandler(this.m_video_input_setup_CheckedChanged);
            // 
            // m_lbl_display_type
            // 
            resources.ApplyResources(this.m_lbl_display_type, "m_lbl_display_type");
            this.m_lbl_display_type.Name = "m_lbl_display_type";
            // 
            // m_tp_color
            // 
            resources.ApplyResources(this.m_tp_color, "m_tp_color");
            this.m_tp_color.Controls.Add(this.m_tlp_color);
            this.m_tp_color.Name = "m_tp_color";
            this.m_tp_color.UseVisualStyleBackColor = true;
            // 
            // m_tlp_color
            // 
            resources.ApplyResources(this.m_tlp_color, "m_tlp_color");
            this.m_tlp_color.Controls.Add(this.m_grp_red, 0, 0);
            this.m_tlp_color.Controls.Add(this.m_grp_white, 1, 1);
            this.m_tlp_color.Controls.Add(this.m_grp_green, 0, 1);
            this.m_tlp_color.Controls.Add(this.m_grp_blue, 1, 0);
            this.m_tlp_color.Name = "m_tlp_color";
            // 
            // m_grp_red
            // 
            resources.ApplyResources(this.m_grp_red, "m_grp_red");
            this.m_grp_red.Controls.Add(this.m_tlp_red);
            this.m_grp_red.Name = "m_grp_red";
            this.m_grp_red.TabStop = false;
            // 
            // m_tlp_red
            // 
            resources.ApplyResources(this.m_tlp_red, "m_tlp_red");
            this.m_tlp_red.Controls.Add(this.m_lbl_red_y, 0, 1);
            this.m_tlp_red.Controls.Add(this.m_txt_red_x, 1, 0);
            this.m_tlp_red.Controls.Add(this.m_txt_red_y, 1, 1);
            this.m_tlp_red.Controls.Add(this.m_lbl_red_x, 0, 0);
            this.m_tlp_red.Name = "m_tlp_red";
            // 
            // m_lbl_red_y
            // 
            resources.ApplyResources(this.m_lbl_red_y, "m_lbl_red_y");
            this.m_lbl_red_y.Name = "m_lbl_red_y";
            // 
            // m_txt_red_x
            // 
            resources.ApplyResources(this.m_txt_red_x, "m_txt_red_x");
            this.m_txt_red_x.Name = "m_txt_red_x";
            this.m_txt_red_x.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_txt_red_y
            // 
            resources.ApplyResources(this.m_txt_red_y, "m_txt_red_y");
            this.m_txt_red_y.Name = "m_txt_red_y";
            this.m_txt_red_y.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_red_x
            // 
            resources.ApplyResources(this.m_lbl_red_x, "m_lbl_red_x");
            this.m_lbl_red_x.Name = "m_lbl_red_x";
            // 
            // m_grp_white
            // 
            resources.ApplyResources(this.m_grp_white, "m_grp_white");
            this.m_grp_white.Controls.Add(this.m_tlp_white);
            this.m_grp_white.Name = "m_grp_white";
            this.m_grp_white.TabStop = false;
            // 
            // m_tlp_white
            // 
            resources.ApplyResources(this.m_tlp_white, "m_tlp_white");
            this.m_tlp_white.Controls.Add(this.m_txt_white_y, 1, 1);
            this.m_tlp_white.Controls.Add(this.m_lbl_white_y, 0, 1);
            this.m_tlp_white.Controls.Add(this.m_txt_white_x, 1, 0);
            this.m_tlp_white.Controls.Add(this.m_lbl_white_x, 0, 0);
            this.m_tlp_white.Name = "m_tlp_white";
            // 
            // m_txt_white_y
            // 
            resources.ApplyResources(this.m_txt_white_y, "m_txt_white_y");
            this.m_txt_white_y.Name = "m_txt_white_y";
            this.m_txt_white_y.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_white_y
            // 
            resources.ApplyResources(this.m_lbl_white_y, "m_lbl_white_y");
            this.m_lbl_white_y.Name = "m_lbl_white_y";
            // 
            // m_txt_white_x
            // 
            resources.ApplyResources(this.m_txt_white_x, "m_txt_white_x");
            this.m_txt_white_x.Name = "m_txt_white_x";
            this.m_txt_white_x.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_white_x
            // 
            resources.ApplyResources(this.m_lbl_white_x, "m_lbl_white_x");
            this.m_lbl_white_x.Name = "m_lbl_white_x";
            // 
            // m_grp_green
            // 
            resources.ApplyResources(this.m_grp_green, "m_grp_green");
            this.m_grp_green.Controls.Add(this.m_tlp_green);
            this.m_grp_green.Name = "m_grp_green";
            this.m_grp_green.TabStop = false;
            // 
            // m_tlp_green
            // 
            resources.ApplyResources(this.m_tlp_green, "m_tlp_green");
            this.m_tlp_green.Controls.Add(this.m_txt_green_y, 1, 1);
            this.m_tlp_green.Controls.Add(this.m_lbl_green_y, 0, 1);
            this.m_tlp_green.Controls.Add(this.m_txt_green_x, 1, 0);
            this.m_tlp_green.Controls.Add(this.m_lbl_green_x, 0, 0);
            this.m_tlp_green.Name = "m_tlp_green";
            // 
            // m_txt_green_y
            // 
            resources.ApplyResources(this.m_txt_green_y, "m_txt_green_y");
            this.m_txt_green_y.Name = "m_txt_green_y";
            this.m_txt_green_y.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_green_y
            // 
            resources.ApplyResources(this.m_lbl_green_y, "m_lbl_green_y");
            this.m_lbl_green_y.Name = "m_lbl_green_y";
            // 
            // m_txt_green_x
            // 
            resources.ApplyResources(this.m_txt_green_x, "m_txt_green_x");
            this.m_txt_green_x.Name = "m_txt_green_x";
            this.m_txt_green_x.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_green_x
            // 
            resources.ApplyResources(this.m_lbl_green_x, "m_lbl_green_x");
            this.m_lbl_green_x.Name = "m_lbl_green_x";
            // 
            // m_grp_blue
            // 
            resources.ApplyResources(this.m_grp_blue, "m_grp_blue");
            this.m_grp_blue.Controls.Add(this.m_tlp_blue);
            this.m_grp_blue.Name = "m_grp_blue";
            this.m_grp_blue.TabStop = false;
            // 
            // m_tlp_blue
            // 
            resources.ApplyResources(this.m_tlp_blue, "m_tlp_blue");
            this.m_tlp_blue.Controls.Add(this.m_txt_blue_y, 1, 1);
            this.m_tlp_blue.Controls.Add(this.m_lbl_blue_y, 0, 1);
            this.m_tlp_blue.Controls.Add(this.m_txt_blue_x, 1, 0);
            this.m_tlp_blue.Controls.Add(this.m_lbl_blue_x, 0, 0);
            this.m_tlp_blue.Name = "m_tlp_blue";
            // 
            // m_txt_blue_y
            // 
            resources.ApplyResources(this.m_txt_blue_y, "m_txt_blue_y");
            this.m_txt_blue_y.Name = "m_txt_blue_y";
            this.m_txt_blue_y.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_blue_y
            // 
            resources.ApplyResources(this.m_lbl_blue_y, "m_lbl_blue_y");
            this.m_lbl_blue_y.Name = "m_lbl_blue_y";
            // 
            // m_txt_blue_x
            // 
            resources.ApplyResources(this.m_txt_blue_x, "m_txt_blue_x");
            this.m_txt_blue_x.Name = "m_txt_blue_x";
            this.m_txt_blue_x.Leave += new System.EventHandler(this.m_red_x_TextChanged);
            // 
            // m_lbl_blue_x
            // 
            resources.ApplyResources(this.m_lbl_blue_x, "m_lbl_blue_x");
            this.m_lbl_blue_x.Name = "m_lbl_blue_x";
            // 
            // m_tp_established_timings
            // 
            resources.ApplyResources(this.m_tp_established_timings, "m_tp_established_timings");
            this.m_tp_established_timings.Controls.Add(this.m_tlp_established_timings);
            this.m_tp_established_timings.Name = "m_tp_established_timings";
            this.m_tp_established_timings.UseVisualStyleBackColor = true;
            // 
            // m_tlp_established_timings
            // 
            resources.ApplyResources(this.m_tlp_established_timings, "m_tlp_established_timings");
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_720_400_88, 0, 1);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_1152_870_75, 2, 7);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_640_480_60, 0, 3);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_1280_1024_75, 2, 5);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_640_480_67, 0, 4);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_1024_768_75, 2, 3);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_640_480_72, 0, 5);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_1024_768_70, 2, 2);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_640_480_75, 0, 6);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_1024_768_60, 2, 1);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_800_600_56, 1, 0);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_1024_768_87, 2, 0);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_800_600_60, 1, 1);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_800_600_75, 1, 3);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_800_600_72, 1, 2);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_720_400_70, 0, 0);
            this.m_tlp_established_timings.Controls.Add(this.m_chk_established_timings_832_624_75, 1, 5);
            this.m_tlp_established_timings.Name = "m_tlp_established_timings";
            // 
            // m_chk_established_timings_720_400_88
            // 
            resources.ApplyResources(this.m_chk_established_timings_720_400_88, "m_chk_established_timings_720_400_88");
            this.m_chk_established_timings_720_400_88.Name = "m_chk_established_timings_720_400_88";
            this.m_chk_established_timings_720_400_88.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_1152_870_75
            // 
            resources.ApplyResources(this.m_chk_established_timings_1152_870_75, "m_chk_established_timings_1152_870_75");
            this.m_chk_established_timings_1152_870_75.Name = "m_chk_established_timings_1152_870_75";
            this.m_chk_established_timings_1152_870_75.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_640_480_60
            // 
            resources.ApplyResources(this.m_chk_established_timings_640_480_60, "m_chk_established_timings_640_480_60");
            this.m_chk_established_timings_640_480_60.Name = "m_chk_established_timings_640_480_60";
            this.m_chk_established_timings_640_480_60.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_1280_1024_75
            // 
            resources.ApplyResources(this.m_chk_established_timings_1280_1024_75, "m_chk_established_timings_1280_1024_75");
            this.m_chk_established_timings_1280_1024_75.Name = "m_chk_established_timings_1280_1024_75";
            this.m_chk_established_timings_1280_1024_75.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_640_480_67
            // 
            resources.ApplyResources(this.m_chk_established_timings_640_480_67, "m_chk_established_timings_640_480_67");
            this.m_chk_established_timings_640_480_67.Name = "m_chk_established_timings_640_480_67";
            this.m_chk_established_timings_640_480_67.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_1024_768_75
            // 
            resources.ApplyResources(this.m_chk_established_timings_1024_768_75, "m_chk_established_timings_1024_768_75");
            this.m_chk_established_timings_1024_768_75.Name = "m_chk_established_timings_1024_768_75";
            this.m_chk_established_timings_1024_768_75.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_640_480_72
            // 
            resources.ApplyResources(this.m_chk_established_timings_640_480_72, "m_chk_established_timings_640_480_72");
            this.m_chk_established_timings_640_480_72.Name = "m_chk_established_timings_640_480_72";
            this.m_chk_established_timings_640_480_72.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_1024_768_70
            // 
            resources.ApplyResources(this.m_chk_established_timings_1024_768_70, "m_chk_established_timings_1024_768_70");
            this.m_chk_established_timings_1024_768_70.Name = "m_chk_established_timings_1024_768_70";
            this.m_chk_established_timings_1024_768_70.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_640_480_75
            // 
            resources.ApplyResources(this.m_chk_established_timings_640_480_75, "m_chk_established_timings_640_480_75");
            this.m_chk_established_timings_640_480_75.Name = "m_chk_established_timings_640_480_75";
            this.m_chk_established_timings_640_480_75.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_1024_768_60
            // 
            resources.ApplyResources(this.m_chk_established_timings_1024_768_60, "m_chk_established_timings_1024_768_60");
            this.m_chk_established_timings_1024_768_60.Name = "m_chk_established_timings_1024_768_60";
            this.m_chk_established_timings_1024_768_60.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_800_600_56
            // 
            resources.ApplyResources(this.m_chk_established_timings_800_600_56, "m_chk_established_timings_800_600_56");
            this.m_chk_established_timings_800_600_56.Name = "m_chk_established_timings_800_600_56";
            this.m_chk_established_timings_800_600_56.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_1024_768_87
            // 
            resources.ApplyResources(this.m_chk_established_timings_1024_768_87, "m_chk_established_timings_1024_768_87");
            this.m_chk_established_timings_1024_768_87.Name = "m_chk_established_timings_1024_768_87";
            this.m_chk_established_timings_1024_768_87.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_800_600_60
            // 
            resources.ApplyResources(this.m_chk_established_timings_800_600_60, "m_chk_established_timings_800_600_60");
            this.m_chk_established_timings_800_600_60.Name = "m_chk_established_timings_800_600_60";
            this.m_chk_established_timings_800_600_60.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_800_600_75
            // 
            resources.ApplyResources(this.m_chk_established_timings_800_600_75, "m_chk_established_timings_800_600_75");
            this.m_chk_established_timings_800_600_75.Name = "m_chk_established_timings_800_600_75";
            this.m_chk_established_timings_800_600_75.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_800_600_72
            // 
            resources.ApplyResources(this.m_chk_established_timings_800_600_72, "m_chk_established_timings_800_600_72");
            this.m_chk_established_timings_800_600_72.Name = "m_chk_established_timings_800_600_72";
            this.m_chk_established_timings_800_600_72.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_720_400_70
            // 
            resources.ApplyResources(this.m_chk_established_timings_720_400_70, "m_chk_established_timings_720_400_70");
            this.m_chk_established_timings_720_400_70.Name = "m_chk_established_timings_720_400_70";
            this.m_chk_established_timings_720_400_70.CheckedChanged += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_chk_established_timings_832_624_75
            // 
            resources.ApplyResources(this.m_chk_established_timings_832_624_75, "m_chk_established_timings_832_624_75");
            this.m_chk_established_timings_832_624_75.Name = "m_chk_established_timings_832_624_75";
            this.m_chk_established_timings_832_624_75.Click += new System.EventHandler(this.m_established_timings_720_400_70_CheckedChanged);
            // 
            // m_tp_standard_timings
            // 
            resources.ApplyResources(this.m_tp_standard_timings, "m_tp_standard_timings");
            this.m_tp_standard_timings.Controls.Add(this.m_tlp_standard_timings);
            this.m_tp_standard_timings.Name = "m_tp_standard_timings";
            this.m_tp_standard_timings.UseVisualStyleBackColor = true;
            // 
            // m_tlp_standard_timings
            // 
            resources.ApplyResources(this.m_tlp_standard_timings, "m_tlp_standard_timings");
            this.m_tlp_standard_timings.Controls.Add(this.m_standard_timings_view, 0, 0);
            this.m_tlp_standard_timings.Controls.Add(this.m_tlb_standard_timings_3, 0, 2);
            this.m_tlp_standard_timings.Controls.Add(this.m_tlp_standard_timings_2, 0, 1);
            this.m_tlp_standard_timings.Name = "m_tlp_standard_timings";
            // 
            // m_standard_timings_view
            // 
            resources.ApplyResources(this.m_standard_timings_view, "m_standard_timings_view");
            this.m_standard_timings_view.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.m_standard_timings_view.FullRowSelect = true;
            this.m_standard_timings_view.GridLines = true;
            this.m_standard_timings_view.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_standard_timings_view.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items5"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items6"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_standard_timings_view.Items7")))});
            this.m_standard_timings_view.MultiSelect = false;
            this.m_standard_timings_view.Name = "m_standard_timings_view";
            this.m_standard_timings_view.UseCompatibleStateImageBehavior = false;
            this.m_standard_timings_view.View = System.Windows.Forms.View.Details;
            this.m_standard_timings_view.SelectedIndexChanged += new System.EventHandler(this.m_standard_timings_view_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // m_tlb_standard_timings_3
            // 
            resources.ApplyResources(this.m_tlb_standard_timings_3, "m_tlb_standard_timings_3");
            this.m_tlb_standard_timings_3.Controls.Add(this.m_btn_standard_timings_update, 0, 0);
            this.m_tlb_standard_timings_3.Controls.Add(this.m_btn_standard_timings_remove, 1, 0);
            this.m_tlb_standard_timings_3.Name = "m_tlb_standard_timings_3";
            // 
            // m_btn_standard_timings_update
            // 
            resources.ApplyResources(this.m_btn_standard_timings_update, "m_btn_standard_timings_update");
            this.m_btn_standard_timings_update.Name = "m_btn_standard_timings_update";
            this.m_btn_standard_timings_update.Click += new System.EventHandler(this.m_standard_timings_update_Click);
            // 
            // m_btn_standard_timings_remove
            // 
            resources.ApplyResources(this.m_btn_standard_timings_remove, "m_btn_standard_timings_remove");
            this.m_btn_standard_timings_remove.Name = "m_btn_standard_timings_remove";
            this.m_btn_standard_timings_remove.Click += new System.EventHandler(this.m_standard_timings_remove_Click);
            // 
            // m_tlp_standard_timings_2
            // 
            resources.ApplyResources(this.m_tlp_standard_timings_2, "m_tlp_standard_timings_2");
            this.m_tlp_standard_timings_2.Controls.Add(this.m_lbl_standard_timings_pos, 0, 0);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_txt_standard_timings_pos, 0, 1);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_txt_standard_timings_refresh, 3, 1);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_lbl_standard_timings_pixel, 1, 0);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_cmb_standard_timings_aspect, 2, 1);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_txt_standard_timings_aspect, 2, 0);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_txt_standard_timings_pixel, 1, 1);
            this.m_tlp_standard_timings_2.Controls.Add(this.m_lbl_standard_timings_refresh, 3, 0);
            this.m_tlp_standard_timings_2.Name = "m_tlp_standard_timings_2";
            // 
            // m_lbl_standard_timings_pos
            // 
            resources.ApplyResources(this.m_lbl_standard_timings_pos, "m_lbl_standard_timings_pos");
            this.m_lbl_standard_timings_pos.Name = "m_lbl_standard_timings_pos";
            // 
            // m_txt_standard_timings_pos
            // 
            resources.ApplyResources(this.m_txt_standard_timings_pos, "m_txt_standard_timings_pos");
            this.m_txt_standard_timings_pos.Name = "m_txt_standard_timings_pos";
            // 
            // m_txt_standard_timings_refresh
            // 
            resources.ApplyResources(this.m_txt_standard_timings_refresh, "m_txt_standard_timings_refresh");
            this.m_txt_standard_timings_refresh.Name = "m_txt_standard_timings_refresh";
            // 
            // m_lbl_standard_timings_pixel
            // 
            resources.ApplyResources(this.m_lbl_standard_timings_pixel, "m_lbl_standard_timings_pixel");
            this.m_lbl_standard_timings_pixel.Name = "m_lbl_standard_timings_pixel";
            // 
            // m_cmb_standard_timings_aspect
            // 
            resources.ApplyResources(this.m_cmb_standard_timings_aspect, "m_cmb_standard_timings_aspect");
            this.m_cmb_standard_timings_aspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_standard_timings_aspect.Items.AddRange(new object[] {
            resources.GetString("m_cmb_standard_timings_aspect.Items"),
            resources.GetString("m_cmb_standard_timings_aspect.Items1"),
            resources.GetString("m_cmb_standard_timings_aspect.Items2"),
            resources.GetString("m_cmb_standard_timings_aspect.Items3")});
            this.m_cmb_standard_timings_aspect.Name = "m_cmb_standard_timings_aspect";
            // 
            // m_txt_standard_timings_aspect
            // 
            resources.ApplyResources(this.m_txt_standard_timings_aspect, "m_txt_standard_timings_aspect");
            this.m_txt_standard_timings_aspect.Name = "m_txt_standard_timings_aspect";
            // 
            // m_txt_standard_timings_pixel
            // 
            resources.ApplyResources(this.m_txt_standard_timings_pixel, "m_txt_standard_timings_pixel");
            this.m_txt_standard_timings_pixel.Name = "m_txt_standard_timings_pixel";
            // 
            // m_lbl_standard_timings_refresh
            // 
            resources.ApplyResources(this.m_lbl_standard_timings_refresh, "m_lbl_standard_timings_refresh");
            this.m_lbl_standard_timings_refresh.Name = "m_lbl_standard_timings_refresh";
            // 
            // m_tp_detailed_timing
            // 
            resources.ApplyResources(this.m_tp_detailed_timing, "m_tp_detailed_timing");
            this.m_tp_detailed_timing.Controls.Add(this.m_tlp_detailed_timing);
            this.m_tp_detailed_timing.Name = "m_tp_detailed_timing";
            this.m_tp_detailed_timing.UseVisualStyleBackColor = true;
            // 
            // m_tlp_detailed_timing
            // 
            resources.ApplyResources(this.m_tlp_detailed_timing, "m_tlp_detailed_timing");
            this.m_tlp_detailed_timing.Controls.Add(this.m_detailed_timing_list, 0, 0);
            this.m_tlp_detailed_timing.Controls.Add(this.m_detailed_timing_tabcontrol, 2, 0);
            this.m_tlp_detailed_timing.Controls.Add(this.m_tlp_detailed_timing_buttons, 0, 2);
            this.m_tlp_detailed_timing.Controls.Add(this.m_txt_detailed_timing_pos, 0, 1);
            this.m_tlp_detailed_timing.Controls.Add(this.m_cmb_detailed_timing_type, 1, 1);
            this.m_tlp_detailed_timing.Name = "m_tlp_detailed_timing";
            // 
            // m_detailed_timing_list
            // 
            resources.ApplyResources(this.m_detailed_timing_list, "m_detailed_timing_list");
            this.m_detailed_timing_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.m_tlp_detailed_timing.SetColumnSpan(this.m_detailed_timing_list, 2);
            this.m_detailed_timing_list.FullRowSelect = true;
            this.m_detailed_timing_list.GridLines = true;
            this.m_detailed_timing_list.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_list.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_list.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_list.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_list.Items3")))});
            this.m_detailed_timing_list.MultiSelect = false;
            this.m_detailed_timing_list.Name = "m_detailed_timing_list";
            this.m_detailed_timing_list.UseCompatibleStateImageBehavior = false;
            this.m_detailed_timing_list.View = System.Windows.Forms.View.Details;
            this.m_detailed_timing_list.SelectedIndexChanged += new System.EventHandler(this.m_detailed_timing_list_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // m_detailed_timing_tabcontrol
            // 
            resources.ApplyResources(this.m_detailed_timing_tabcontrol, "m_detailed_timing_tabcontrol");
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_manufacturer);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_timing);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_std);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_snr);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_ascii);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_range);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_name);
            this.m_detailed_timing_tabcontrol.Controls.Add(this.m_detailed_timing_tabpage_color);
            this.m_detailed_timing_tabcontrol.Name = "m_detailed_timing_tabcontrol";
            this.m_tlp_detailed_timing.SetRowSpan(this.m_detailed_timing_tabcontrol, 3);
            this.m_detailed_timing_tabcontrol.SelectedIndex = 0;
            // 
            // m_detailed_timing_tabpage_manufacturer
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_manufacturer, "m_detailed_timing_tabpage_manufacturer");
            this.m_detailed_timing_tabpage_manufacturer.Controls.Add(this.m_tlp_manufacturer_specified);
            this.m_detailed_timing_tabpage_manufacturer.Name = "m_detailed_timing_tabpage_manufacturer";
            this.m_detailed_timing_tabpage_manufacturer.UseVisualStyleBackColor = true;
            // 
            // m_tlp_manufacturer_specified
            // 
            resources.ApplyResources(this.m_tlp_manufacturer_specified, "m_tlp_manufacturer_specified");
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_0, 0, 0);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_detailed_timing_manufacturer_type, 4, 5);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_0, 0, 1);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_type, 4, 4);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_12, 2, 5);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_1, 1, 0);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_11, 1, 5);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_12, 2, 4);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_2, 2, 0);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_10, 0, 5);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_3, 3, 0);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_11, 1, 4);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_9, 4, 3);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_8, 3, 3);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_7, 2, 3);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_10, 0, 4);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_6, 1, 3);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_5, 0, 3);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_4, 4, 0);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_1, 1, 1);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_2, 2, 1);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_3, 3, 1);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_txt_detailed_timing_manufacturer_4, 4, 1);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_5, 0, 2);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_6, 1, 2);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_7, 2, 2);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_8, 3, 2);
            this.m_tlp_manufacturer_specified.Controls.Add(this.m_lbl_detailed_timing_manufacturer_9, 4, 2);
            this.m_tlp_manufacturer_specified.Name = "m_tlp_manufacturer_specified";
            // 
            // m_lbl_detailed_timing_manufacturer_0
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_0, "m_lbl_detailed_timing_manufacturer_0");
            this.m_lbl_detailed_timing_manufacturer_0.Name = "m_lbl_detailed_timing_manufacturer_0";
            // 
            // m_detailed_timing_manufacturer_type
            // 
            resources.ApplyResources(this.m_detailed_timing_manufacturer_type, "m_detailed_timing_manufacturer_type");
            this.m_detailed_timing_manufacturer_type.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.m_detailed_timing_manufacturer_type.Name = "m_detailed_timing_manufacturer_type";
            // 
            // m_txt_detailed_timing_manufacturer_0
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_0, "m_txt_detailed_timing_manufacturer_0");
            this.m_txt_detailed_timing_manufacturer_0.Name = "m_txt_detailed_timing_manufacturer_0";
            // 
            // m_lbl_detailed_timing_manufacturer_type
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_type, "m_lbl_detailed_timing_manufacturer_type");
            this.m_lbl_detailed_timing_manufacturer_type.Name = "m_lbl_detailed_timing_manufacturer_type";
            // 
            // m_txt_detailed_timing_manufacturer_12
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_12, "m_txt_detailed_timing_manufacturer_12");
            this.m_txt_detailed_timing_manufacturer_12.Name = "m_txt_detailed_timing_manufacturer_12";
            // 
            // m_lbl_detailed_timing_manufacturer_1
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_1, "m_lbl_detailed_timing_manufacturer_1");
            this.m_lbl_detailed_timing_manufacturer_1.Name = "m_lbl_detailed_timing_manufacturer_1";
            // 
            // m_txt_detailed_timing_manufacturer_11
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_11, "m_txt_detailed_timing_manufacturer_11");
            this.m_txt_detailed_timing_manufacturer_11.Name = "m_txt_detailed_timing_manufacturer_11";
            // 
            // m_lbl_detailed_timing_manufacturer_12
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_12, "m_lbl_detailed_timing_manufacturer_12");
            this.m_lbl_detailed_timing_manufacturer_12.Name = "m_lbl_detailed_timing_manufacturer_12";
            // 
            // m_lbl_detailed_timing_manufacturer_2
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_2, "m_lbl_detailed_timing_manufacturer_2");
            this.m_lbl_detailed_timing_manufacturer_2.Name = "m_lbl_detailed_timing_manufacturer_2";
            // 
            // m_txt_detailed_timing_manufacturer_10
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_10, "m_txt_detailed_timing_manufacturer_10");
            this.m_txt_detailed_timing_manufacturer_10.Name = "m_txt_detailed_timing_manufacturer_10";
            // 
            // m_lbl_detailed_timing_manufacturer_3
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_3, "m_lbl_detailed_timing_manufacturer_3");
            this.m_lbl_detailed_timing_manufacturer_3.Name = "m_lbl_detailed_timing_manufacturer_3";
            // 
            // m_lbl_detailed_timing_manufacturer_11
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_11, "m_lbl_detailed_timing_manufacturer_11");
            this.m_lbl_detailed_timing_manufacturer_11.Name = "m_lbl_detailed_timing_manufacturer_11";
            // 
            // m_txt_detailed_timing_manufacturer_9
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_9, "m_txt_detailed_timing_manufacturer_9");
            this.m_txt_detailed_timing_manufacturer_9.Name = "m_txt_detailed_timing_manufacturer_9";
            // 
            // m_txt_detailed_timing_manufacturer_8
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_8, "m_txt_detailed_timing_manufacturer_8");
            this.m_txt_detailed_timing_manufacturer_8.Name = "m_txt_detailed_timing_manufacturer_8";
            // 
            // m_txt_detailed_timing_manufacturer_7
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_7, "m_txt_detailed_timing_manufacturer_7");
            this.m_txt_detailed_timing_manufacturer_7.Name = "m_txt_detailed_timing_manufacturer_7";
            // 
            // m_lbl_detailed_timing_manufacturer_10
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_10, "m_lbl_detailed_timing_manufacturer_10");
            this.m_lbl_detailed_timing_manufacturer_10.Name = "m_lbl_detailed_timing_manufacturer_10";
            // 
            // m_txt_detailed_timing_manufacturer_6
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_6, "m_txt_detailed_timing_manufacturer_6");
            this.m_txt_detailed_timing_manufacturer_6.Name = "m_txt_detailed_timing_manufacturer_6";
            // 
            // m_txt_detailed_timing_manufacturer_5
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_5, "m_txt_detailed_timing_manufacturer_5");
            this.m_txt_detailed_timing_manufacturer_5.Name = "m_txt_detailed_timing_manufacturer_5";
            // 
            // m_lbl_detailed_timing_manufacturer_4
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_4, "m_lbl_detailed_timing_manufacturer_4");
            this.m_lbl_detailed_timing_manufacturer_4.Name = "m_lbl_detailed_timing_manufacturer_4";
            // 
            // m_txt_detailed_timing_manufacturer_1
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_1, "m_txt_detailed_timing_manufacturer_1");
            this.m_txt_detailed_timing_manufacturer_1.Name = "m_txt_detailed_timing_manufacturer_1";
            // 
            // m_txt_detailed_timing_manufacturer_2
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_2, "m_txt_detailed_timing_manufacturer_2");
            this.m_txt_detailed_timing_manufacturer_2.Name = "m_txt_detailed_timing_manufacturer_2";
            // 
            // m_txt_detailed_timing_manufacturer_3
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_3, "m_txt_detailed_timing_manufacturer_3");
            this.m_txt_detailed_timing_manufacturer_3.Name = "m_txt_detailed_timing_manufacturer_3";
            // 
            // m_txt_detailed_timing_manufacturer_4
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_manufacturer_4, "m_txt_detailed_timing_manufacturer_4");
            this.m_txt_detailed_timing_manufacturer_4.Name = "m_txt_detailed_timing_manufacturer_4";
            // 
            // m_lbl_detailed_timing_manufacturer_5
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_5, "m_lbl_detailed_timing_manufacturer_5");
            this.m_lbl_detailed_timing_manufacturer_5.Name = "m_lbl_detailed_timing_manufacturer_5";
            // 
            // m_lbl_detailed_timing_manufacturer_6
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_6, "m_lbl_detailed_timing_manufacturer_6");
            this.m_lbl_detailed_timing_manufacturer_6.Name = "m_lbl_detailed_timing_manufacturer_6";
            // 
            // m_lbl_detailed_timing_manufacturer_7
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_7, "m_lbl_detailed_timing_manufacturer_7");
            this.m_lbl_detailed_timing_manufacturer_7.Name = "m_lbl_detailed_timing_manufacturer_7";
            // 
            // m_lbl_detailed_timing_manufacturer_8
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_8, "m_lbl_detailed_timing_manufacturer_8");
            this.m_lbl_detailed_timing_manufacturer_8.Name = "m_lbl_detailed_timing_manufacturer_8";
            // 
            // m_lbl_detailed_timing_manufacturer_9
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_manufacturer_9, "m_lbl_detailed_timing_manufacturer_9");
            this.m_lbl_detailed_timing_manufacturer_9.Name = "m_lbl_detailed_timing_manufacturer_9";
            // 
            // m_detailed_timing_tabpage_timing
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_timing, "m_detailed_timing_tabpage_timing");
            this.m_detailed_timing_tabpage_timing.Controls.Add(this.m_tlp_detailed_timing_3);
            this.m_detailed_timing_tabpage_timing.Name = "m_detailed_timing_tabpage_timing";
            this.m_detailed_timing_tabpage_timing.UseVisualStyleBackColor = true;
            // 
            // m_tlp_detailed_timing_3
            // 
            resources.ApplyResources(this.m_tlp_detailed_timing_3, "m_tlp_detailed_timing_3");
            this.m_tlp_detailed_timing_3.Controls.Add(label25, 1, 0);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_tlp_detailed_timing_4, 0, 0);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_detailed_timing_pixel_clock, 2, 0);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_chk_detailed_timing_interleaved, 1, 5);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_cmb_detailed_timing_sync_signal, 1, 4);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_lbl_detailed_timing_stereo, 1, 1);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_lbl_detailed_timing_sync_signal, 1, 3);
            this.m_tlp_detailed_timing_3.Controls.Add(this.m_cmb_detailed_timing_stereo, 1, 2);
            this.m_tlp_detailed_timing_3.Name = "m_tlp_detailed_timing_3";
            // 
            // label25
            // 
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            // 
            // m_tlp_detailed_timing_4
            // 
            resources.ApplyResources(this.m_tlp_detailed_timing_4, "m_tlp_detailed_timing_4");
            this.m_tlp_detailed_timing_3.SetRowSpan(this.m_tlp_detailed_timing_4, 6);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_active, 0, 1);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_blanking, 0, 2);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_sync_offset, 0, 3);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_vertical_border, 2, 6);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_vertical_size, 2, 5);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_vertical_sync_width, 2, 4);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_vertical_sync_offset, 2, 3);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_vertical_blanking, 2, 2);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_vertical_active, 2, 1);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_horizontal_active, 1, 1);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_horizontal_blanking, 1, 2);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_horizontal_sync_offset, 1, 3);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_horizontal_sync_width, 1, 4);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_horizontal_size, 1, 5);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_txt_detailed_timing_horizontal_border, 1, 6);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_vertical, 2, 0);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_horizontal, 1, 0);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_border, 0, 6);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_size, 0, 5);
            this.m_tlp_detailed_timing_4.Controls.Add(this.m_lbl_detailed_timing_sync_width, 0, 4);
            this.m_tlp_detailed_timing_4.Name = "m_tlp_detailed_timing_4";
            // 
            // m_lbl_detailed_timing_active
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_active, "m_lbl_detailed_timing_active");
            this.m_lbl_detailed_timing_active.Name = "m_lbl_detailed_timing_active";
            // 
            // m_lbl_detailed_timing_blanking
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_blanking, "m_lbl_detailed_timing_blanking");
            this.m_lbl_detailed_timing_blanking.Name = "m_lbl_detailed_timing_blanking";
            // 
            // m_lbl_detailed_timing_sync_offset
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_sync_offset, "m_lbl_detailed_timing_sync_offset");
            this.m_lbl_detailed_timing_sync_offset.Name = "m_lbl_detailed_timing_sync_offset";
            // 
            // m_txt_detailed_timing_vertical_border
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_vertical_border, "m_txt_detailed_timing_vertical_border");
            this.m_txt_detailed_timing_vertical_border.Name = "m_txt_detailed_timing_vertical_border";
            // 
            // m_txt_detailed_timing_vertical_size
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_vertical_size, "m_txt_detailed_timing_vertical_size");
            this.m_txt_detailed_timing_vertical_size.Name = "m_txt_detailed_timing_vertical_size";
            // 
            // m_txt_detailed_timing_vertical_sync_width
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_vertical_sync_width, "m_txt_detailed_timing_vertical_sync_width");
            this.m_txt_detailed_timing_vertical_sync_width.Name = "m_txt_detailed_timing_vertical_sync_width";
            // 
            // m_txt_detailed_timing_vertical_sync_offset
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_vertical_sync_offset, "m_txt_detailed_timing_vertical_sync_offset");
            this.m_txt_detailed_timing_vertical_sync_offset.Name = "m_txt_detailed_timing_vertical_sync_offset";
            // 
            // m_txt_detailed_timing_vertical_blanking
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_vertical_blanking, "m_txt_detailed_timing_vertical_blanking");
            this.m_txt_detailed_timing_vertical_blanking.Name = "m_txt_detailed_timing_vertical_blanking";
            // 
            // m_txt_detailed_timing_vertical_active
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_vertical_active, "m_txt_detailed_timing_vertical_active");
            this.m_txt_detailed_timing_vertical_active.Name = "m_txt_detailed_timing_vertical_active";
            // 
            // m_txt_detailed_timing_horizontal_active
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_horizontal_active, "m_txt_detailed_timing_horizontal_active");
            this.m_txt_detailed_timing_horizontal_active.Name = "m_txt_detailed_timing_horizontal_active";
            // 
            // m_txt_detailed_timing_horizontal_blanking
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_horizontal_blanking, "m_txt_detailed_timing_horizontal_blanking");
            this.m_txt_detailed_timing_horizontal_blanking.Name = "m_txt_detailed_timing_horizontal_blanking";
            // 
            // m_txt_detailed_timing_horizontal_sync_offset
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_horizontal_sync_offset, "m_txt_detailed_timing_horizontal_sync_offset");
            this.m_txt_detailed_timing_horizontal_sync_offset.Name = "m_txt_detailed_timing_horizontal_sync_offset";
            // 
            // m_txt_detailed_timing_horizontal_sync_width
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_horizontal_sync_width, "m_txt_detailed_timing_horizontal_sync_width");
            this.m_txt_detailed_timing_horizontal_sync_width.Name = "m_txt_detailed_timing_horizontal_sync_width";
            // 
            // m_txt_detailed_timing_horizontal_size
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_horizontal_size, "m_txt_detailed_timing_horizontal_size");
            this.m_txt_detailed_timing_horizontal_size.Name = "m_txt_detailed_timing_horizontal_size";
            // 
            // m_txt_detailed_timing_horizontal_border
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_horizontal_border, "m_txt_detailed_timing_horizontal_border");
            this.m_txt_detailed_timing_horizontal_border.Name = "m_txt_detailed_timing_horizontal_border";
            // 
            // m_lbl_detailed_timing_vertical
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_vertical, "m_lbl_detailed_timing_vertical");
            this.m_lbl_detailed_timing_vertical.Name = "m_lbl_detailed_timing_vertical";
            // 
            // m_lbl_detailed_timing_horizontal
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_horizontal, "m_lbl_detailed_timing_horizontal");
            this.m_lbl_detailed_timing_horizontal.Name = "m_lbl_detailed_timing_horizontal";
            // 
            // m_lbl_detailed_timing_border
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_border, "m_lbl_detailed_timing_border");
            this.m_lbl_detailed_timing_border.Name = "m_lbl_detailed_timing_border";
            // 
            // m_lbl_detailed_timing_size
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_size, "m_lbl_detailed_timing_size");
            this.m_lbl_detailed_timing_size.Name = "m_lbl_detailed_timing_size";
            // 
            // m_lbl_detailed_timing_sync_width
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_sync_width, "m_lbl_detailed_timing_sync_width");
            this.m_lbl_detailed_timing_sync_width.Name = "m_lbl_detailed_timing_sync_width";
            // 
            // m_detailed_timing_pixel_clock
            // 
            resources.ApplyResources(this.m_detailed_timing_pixel_clock, "m_detailed_timing_pixel_clock");
            this.m_detailed_timing_pixel_clock.Name = "m_detailed_timing_pixel_clock";
            // 
            // m_chk_detailed_timing_interleaved
            // 
            resources.ApplyResources(this.m_chk_detailed_timing_interleaved, "m_chk_detailed_timing_interleaved");
            this.m_tlp_detailed_timing_3.SetColumnSpan(this.m_chk_detailed_timing_interleaved, 2);
            this.m_chk_detailed_timing_interleaved.Name = "m_chk_detailed_timing_interleaved";
            // 
            // m_cmb_detailed_timing_sync_signal
            // 
            resources.ApplyResources(this.m_cmb_detailed_timing_sync_signal, "m_cmb_detailed_timing_sync_signal");
            this.m_tlp_detailed_timing_3.SetColumnSpan(this.m_cmb_detailed_timing_sync_signal, 2);
            this.m_cmb_detailed_timing_sync_signal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_detailed_timing_sync_signal.DropDownWidth = 300;
            this.m_cmb_detailed_timing_sync_signal.Items.AddRange(new object[] {
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items1"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items2"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items3"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items4"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items5"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items6"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items7"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items8"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items9"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items10"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items11"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items12"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items13"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items14"),
            resources.GetString("m_cmb_detailed_timing_sync_signal.Items15")});
            this.m_cmb_detailed_timing_sync_signal.Name = "m_cmb_detailed_timing_sync_signal";
            // 
            // m_lbl_detailed_timing_stereo
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_stereo, "m_lbl_detailed_timing_stereo");
            this.m_tlp_detailed_timing_3.SetColumnSpan(this.m_lbl_detailed_timing_stereo, 2);
            this.m_lbl_detailed_timing_stereo.Name = "m_lbl_detailed_timing_stereo";
            // 
            // m_lbl_detailed_timing_sync_signal
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_sync_signal, "m_lbl_detailed_timing_sync_signal");
            this.m_tlp_detailed_timing_3.SetColumnSpan(this.m_lbl_detailed_timing_sync_signal, 2);
            this.m_lbl_detailed_timing_sync_signal.Name = "m_lbl_detailed_timing_sync_signal";
            // 
            // m_cmb_detailed_timing_stereo
            // 
            resources.ApplyResources(this.m_cmb_detailed_timing_stereo, "m_cmb_detailed_timing_stereo");
            this.m_tlp_detailed_timing_3.SetColumnSpan(this.m_cmb_detailed_timing_stereo, 2);
            this.m_cmb_detailed_timing_stereo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_detailed_timing_stereo.Items.AddRange(new object[] {
            resources.GetString("m_cmb_detailed_timing_stereo.Items"),
            resources.GetString("m_cmb_detailed_timing_stereo.Items1"),
            resources.GetString("m_cmb_detailed_timing_stereo.Items2"),
            resources.GetString("m_cmb_detailed_timing_stereo.Items3"),
            resources.GetString("m_cmb_detailed_timing_stereo.Items4"),
            resources.GetString("m_cmb_detailed_timing_stereo.Items5"),
            resources.GetString("m_cmb_detailed_timing_stereo.Items6")});
            this.m_cmb_detailed_timing_stereo.Name = "m_cmb_detailed_timing_stereo";
            // 
            // m_detailed_timing_tabpage_std
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_std, "m_detailed_timing_tabpage_std");
            this.m_detailed_timing_tabpage_std.Controls.Add(this.m_tlp_standard_timings_10);
            this.m_detailed_timing_tabpage_std.Name = "m_detailed_timing_tabpage_std";
            this.m_detailed_timing_tabpage_std.UseVisualStyleBackColor = true;
            // 
            // m_tlp_standard_timings_10
            // 
            resources.ApplyResources(this.m_tlp_standard_timings_10, "m_tlp_standard_timings_10");
            this.m_tlp_standard_timings_10.Controls.Add(this.m_tlp_standard_timings_12, 0, 2);
            this.m_tlp_standard_timings_10.Controls.Add(this.m_detailed_timing_std_list, 0, 0);
            this.m_tlp_standard_timings_10.Controls.Add(this.m_tlp_standard_timings_11, 0, 1);
            this.m_tlp_standard_timings_10.Name = "m_tlp_standard_timings_10";
            // 
            // m_tlp_standard_timings_12
            // 
            resources.ApplyResources(this.m_tlp_standard_timings_12, "m_tlp_standard_timings_12");
            this.m_tlp_standard_timings_12.Controls.Add(this.m_btn_detailed_timing_std_update, 0, 0);
            this.m_tlp_standard_timings_12.Controls.Add(this.m_btn_detailed_timing_std_remove, 1, 0);
            this.m_tlp_standard_timings_12.Name = "m_tlp_standard_timings_12";
            // 
            // m_btn_detailed_timing_std_update
            // 
            resources.ApplyResources(this.m_btn_detailed_timing_std_update, "m_btn_detailed_timing_std_update");
            this.m_btn_detailed_timing_std_update.Name = "m_btn_detailed_timing_std_update";
            this.m_btn_detailed_timing_std_update.Click += new System.EventHandler(this.m_detailed_timing_std_update_Click);
            // 
            // m_btn_detailed_timing_std_remove
            // 
            resources.ApplyResources(this.m_btn_detailed_timing_std_remove, "m_btn_detailed_timing_std_remove");
            this.m_btn_detailed_timing_std_remove.Name = "m_btn_detailed_timing_std_remove";
            this.m_btn_detailed_timing_std_remove.Click += new System.EventHandler(this.m_detailed_timing_std_remove_Click);
            // 
            // m_detailed_timing_std_list
            // 
            resources.ApplyResources(this.m_detailed_timing_std_list, "m_detailed_timing_std_list");
            this.m_detailed_timing_std_list.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.m_detailed_timing_std_list.FullRowSelect = true;
            this.m_detailed_timing_std_list.GridLines = true;
            this.m_detailed_timing_std_list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.m_detailed_timing_std_list.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_std_list.Items"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_std_list.Items1"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_std_list.Items2"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_std_list.Items3"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_std_list.Items4"))),
            ((System.Windows.Forms.ListViewItem)(resources.GetObject("m_detailed_timing_std_list.Items5")))});
            this.m_detailed_timing_std_list.MultiSelect = false;
            this.m_detailed_timing_std_list.Name = "m_detailed_timing_std_list";
            this.m_detailed_timing_std_list.UseCompatibleStateImageBehavior = false;
            this.m_detailed_timing_std_list.View = System.Windows.Forms.View.Details;
            this.m_detailed_timing_std_list.SelectedIndexChanged += new System.EventHandler(this.m_detailed_timing_std_list_SelectedIndexChanged);
            // 
            // columnHeader11
            // 
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // m_tlp_standard_timings_11
            // 
            resources.ApplyResources(this.m_tlp_standard_timings_11, "m_tlp_standard_timings_11");
            this.m_tlp_standard_timings_11.Controls.Add(this.m_lbl_detailed_timing_std_pos, 0, 0);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_txt_detailed_timing_std_refresh, 3, 1);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_lbl_detailed_timing_std_pixel, 1, 0);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_cmb_detailed_timing_std_aspect, 2, 1);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_lbl_detailed_timing_std_aspect, 2, 0);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_txt_detailed_timing_std_pixel, 1, 1);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_lbl_detailed_timing_std_refresh, 3, 0);
            this.m_tlp_standard_timings_11.Controls.Add(this.m_txt_detailed_timing_std_pos, 0, 1);
            this.m_tlp_standard_timings_11.Name = "m_tlp_standard_timings_11";
            // 
            // m_lbl_detailed_timing_std_pos
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_std_pos, "m_lbl_detailed_timing_std_pos");
            this.m_lbl_detailed_timing_std_pos.Name = "m_lbl_detailed_timing_std_pos";
            // 
            // m_txt_detailed_timing_std_refresh
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_std_refresh, "m_txt_detailed_timing_std_refresh");
            this.m_txt_detailed_timing_std_refresh.Name = "m_txt_detailed_timing_std_refresh";
            // 
            // m_lbl_detailed_timing_std_pixel
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_std_pixel, "m_lbl_detailed_timing_std_pixel");
            this.m_lbl_detailed_timing_std_pixel.Name = "m_lbl_detailed_timing_std_pixel";
            // 
            // m_cmb_detailed_timing_std_aspect
            // 
            resources.ApplyResources(this.m_cmb_detailed_timing_std_aspect, "m_cmb_detailed_timing_std_aspect");
            this.m_cmb_detailed_timing_std_aspect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_detailed_timing_std_aspect.Items.AddRange(new object[] {
            resources.GetString("m_cmb_detailed_timing_std_aspect.Items"),
            resources.GetString("m_cmb_detailed_timing_std_aspect.Items1"),
            resources.GetString("m_cmb_detailed_timing_std_aspect.Items2"),
            resources.GetString("m_cmb_detailed_timing_std_aspect.Items3")});
            this.m_cmb_detailed_timing_std_aspect.Name = "m_cmb_detailed_timing_std_aspect";
            // 
            // m_lbl_detailed_timing_std_aspect
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_std_aspect, "m_lbl_detailed_timing_std_aspect");
            this.m_lbl_detailed_timing_std_aspect.Name = "m_lbl_detailed_timing_std_aspect";
            // 
            // m_txt_detailed_timing_std_pixel
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_std_pixel, "m_txt_detailed_timing_std_pixel");
            this.m_txt_detailed_timing_std_pixel.Name = "m_txt_detailed_timing_std_pixel";
            // 
            // m_lbl_detailed_timing_std_refresh
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_std_refresh, "m_lbl_detailed_timing_std_refresh");
            this.m_lbl_detailed_timing_std_refresh.Name = "m_lbl_detailed_timing_std_refresh";
            // 
            // m_txt_detailed_timing_std_pos
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_std_pos, "m_txt_detailed_timing_std_pos");
            this.m_txt_detailed_timing_std_pos.Name = "m_txt_detailed_timing_std_pos";
            // 
            // m_detailed_timing_tabpage_snr
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_snr, "m_detailed_timing_tabpage_snr");
            this.m_detailed_timing_tabpage_snr.Controls.Add(this.m_tlp_serial_number);
            this.m_detailed_timing_tabpage_snr.Name = "m_detailed_timing_tabpage_snr";
            this.m_detailed_timing_tabpage_snr.UseVisualStyleBackColor = true;
            // 
            // m_tlp_serial_number
            // 
            resources.ApplyResources(this.m_tlp_serial_number, "m_tlp_serial_number");
            this.m_tlp_serial_number.Controls.Add(this.m_lbl_detailed_timing_serial_number, 0, 0);
            this.m_tlp_serial_number.Controls.Add(this.m_txt_detailed_timing_serial_number, 1, 0);
            this.m_tlp_serial_number.Name = "m_tlp_serial_number";
            // 
            // m_lbl_detailed_timing_serial_number
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_serial_number, "m_lbl_detailed_timing_serial_number");
            this.m_lbl_detailed_timing_serial_number.Name = "m_lbl_detailed_timing_serial_number";
            // 
            // m_txt_detailed_timing_serial_number
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_serial_number, "m_txt_detailed_timing_serial_number");
            this.m_txt_detailed_timing_serial_number.Name = "m_txt_detailed_timing_serial_number";
            // 
            // m_detailed_timing_tabpage_ascii
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_ascii, "m_detailed_timing_tabpage_ascii");
            this.m_detailed_timing_tabpage_ascii.Controls.Add(this.m_tlp_ascii_string);
            this.m_detailed_timing_tabpage_ascii.Name = "m_detailed_timing_tabpage_ascii";
            this.m_detailed_timing_tabpage_ascii.UseVisualStyleBackColor = true;
            // 
            // m_tlp_ascii_string
            // 
            resources.ApplyResources(this.m_tlp_ascii_string, "m_tlp_ascii_string");
            this.m_tlp_ascii_string.Controls.Add(this.m_lbl_detailed_timing_ascii_string, 0, 0);
            this.m_tlp_ascii_string.Controls.Add(this.m_txt_detailed_timing_ascii_string, 1, 0);
            this.m_tlp_ascii_string.Name = "m_tlp_ascii_string";
            // 
            // m_lbl_detailed_timing_ascii_string
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_ascii_string, "m_lbl_detailed_timing_ascii_string");
            this.m_lbl_detailed_timing_ascii_string.Name = "m_lbl_detailed_timing_ascii_string";
            // 
            // m_txt_detailed_timing_ascii_string
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_ascii_string, "m_txt_detailed_timing_ascii_string");
            this.m_txt_detailed_timing_ascii_string.Name = "m_txt_detailed_timing_ascii_string";
            // 
            // m_detailed_timing_tabpage_range
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_range, "m_detailed_timing_tabpage_range");
            this.m_detailed_timing_tabpage_range.Controls.Add(this.m_tlp_range_limits_1);
            this.m_detailed_timing_tabpage_range.Name = "m_detailed_timing_tabpage_range";
            this.m_detailed_timing_tabpage_range.UseVisualStyleBackColor = true;
            // 
            // m_tlp_range_limits_1
            // 
            resources.ApplyResources(this.m_tlp_range_limits_1, "m_tlp_range_limits_1");
            this.m_tlp_range_limits_1.Controls.Add(this.m_grp_range_limits_2, 0, 0);
            this.m_tlp_range_limits_1.Controls.Add(this.m_grp_range_limits_3, 0, 1);
            this.m_tlp_range_limits_1.Name = "m_tlp_range_limits_1";
            // 
            // m_grp_range_limits_2
            // 
            resources.ApplyResources(this.m_grp_range_limits_2, "m_grp_range_limits_2");
            this.m_grp_range_limits_2.Controls.Add(this.m_tlp_range_limits_2);
            this.m_grp_range_limits_2.Name = "m_grp_range_limits_2";
            this.m_grp_range_limits_2.TabStop = false;
            // 
            // m_tlp_range_limits_2
            // 
            resources.ApplyResources(this.m_tlp_range_limits_2, "m_tlp_range_limits_2");
            this.m_tlp_range_limits_2.Controls.Add(this.m_txt_detailed_timing_pixel_clock2, 4, 1);
            this.m_tlp_range_limits_2.Controls.Add(this.m_lbl_detailed_timing_horizontal_rate, 0, 1);
            this.m_tlp_range_limits_2.Controls.Add(this.m_lbl_detailed_timing_pixel_clock2, 3, 1);
            this.m_tlp_range_limits_2.Controls.Add(this.m_detailed_timing_vertical_rate_max, 2, 2);
            this.m_tlp_range_limits_2.Controls.Add(this.m_lbl_detailed_timing_max, 2, 0);
            this.m_tlp_range_limits_2.Controls.Add(this.m_detailed_timing_horizontal_rate_max, 2, 1);
            this.m_tlp_range_limits_2.Controls.Add(this.m_lbl_detailed_timing_vertical_rate, 0, 2);
            this.m_tlp_range_limits_2.Controls.Add(this.m_lbl_detailed_timing_min, 1, 0);
            this.m_tlp_range_limits_2.Controls.Add(this.m_detailed_timing_horizontal_rate_min, 1, 1);
            this.m_tlp_range_limits_2.Controls.Add(this.m_detailed_timing_vertical_rate_min, 1, 2);
            this.m_tlp_range_limits_2.Name = "m_tlp_range_limits_2";
            // 
            // m_txt_detailed_timing_pixel_clock2
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_pixel_clock2, "m_txt_detailed_timing_pixel_clock2");
            this.m_txt_detailed_timing_pixel_clock2.Name = "m_txt_detailed_timing_pixel_clock2";
            // 
            // m_lbl_detailed_timing_horizontal_rate
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_horizontal_rate, "m_lbl_detailed_timing_horizontal_rate");
            this.m_lbl_detailed_timing_horizontal_rate.Name = "m_lbl_detailed_timing_horizontal_rate";
            // 
            // m_lbl_detailed_timing_pixel_clock2
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_pixel_clock2, "m_lbl_detailed_timing_pixel_clock2");
            this.m_lbl_detailed_timing_pixel_clock2.Name = "m_lbl_detailed_timing_pixel_clock2";
            // 
            // m_detailed_timing_vertical_rate_max
            // 
            resources.ApplyResources(this.m_detailed_timing_vertical_rate_max, "m_detailed_timing_vertical_rate_max");
            this.m_detailed_timing_vertical_rate_max.Name = "m_detailed_timing_vertical_rate_max";
            // 
            // m_lbl_detailed_timing_max
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_max, "m_lbl_detailed_timing_max");
            this.m_lbl_detailed_timing_max.Name = "m_lbl_detailed_timing_max";
            // 
            // m_detailed_timing_horizontal_rate_max
            // 
            resources.ApplyResources(this.m_detailed_timing_horizontal_rate_max, "m_detailed_timing_horizontal_rate_max");
            this.m_detailed_timing_horizontal_rate_max.Name = "m_detailed_timing_horizontal_rate_max";
            // 
            // m_lbl_detailed_timing_vertical_rate
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_vertical_rate, "m_lbl_detailed_timing_vertical_rate");
            this.m_lbl_detailed_timing_vertical_rate.Name = "m_lbl_detailed_timing_vertical_rate";
            // 
            // m_lbl_detailed_timing_min
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_min, "m_lbl_detailed_timing_min");
            this.m_lbl_detailed_timing_min.Name = "m_lbl_detailed_timing_min";
            // 
            // m_detailed_timing_horizontal_rate_min
            // 
            resources.ApplyResources(this.m_detailed_timing_horizontal_rate_min, "m_detailed_timing_horizontal_rate_min");
            this.m_detailed_timing_horizontal_rate_min.Name = "m_detailed_timing_horizontal_rate_min";
            // 
            // m_detailed_timing_vertical_rate_min
            // 
            resources.ApplyResources(this.m_detailed_timing_vertical_rate_min, "m_detailed_timing_vertical_rate_min");
            this.m_detailed_timing_vertical_rate_min.Name = "m_detailed_timing_vertical_rate_min";
            // 
            // m_grp_range_limits_3
            // 
            resources.ApplyResources(this.m_grp_range_limits_3, "m_grp_range_limits_3");
            this.m_grp_range_limits_3.Controls.Add(this.m_tlp_range_limits_3);
            this.m_grp_range_limits_3.Name = "m_grp_range_limits_3";
            this.m_grp_range_limits_3.TabStop = false;
            // 
            // m_tlp_range_limits_3
            // 
            resources.ApplyResources(this.m_tlp_range_limits_3, "m_tlp_range_limits_3");
            this.m_tlp_range_limits_3.Controls.Add(this.m_txt_detailed_timing_stf_j, 5, 1);
            this.m_tlp_range_limits_3.Controls.Add(this.m_chk_detailed_timing_stf, 0, 0);
            this.m_tlp_range_limits_3.Controls.Add(this.m_txt_detailed_timing_stf_k, 4, 1);
            this.m_tlp_range_limits_3.Controls.Add(this.m_txt_detailed_timing_stf_c, 2, 1);
            this.m_tlp_range_limits_3.Controls.Add(this.m_txt_detailed_timing_stf_m, 3, 1);
            this.m_tlp_range_limits_3.Controls.Add(this.m_lbl_detailed_timing_stf_f, 1, 0);
            this.m_tlp_range_limits_3.Controls.Add(this.m_lbl_detailed_timing_stf_j, 5, 0);
            this.m_tlp_range_limits_3.Controls.Add(this.m_txt_detailed_timing_stf_f, 1, 1);
            this.m_tlp_range_limits_3.Controls.Add(this.m_lbl_detailed_timing_stf_k, 4, 0);
            this.m_tlp_range_limits_3.Controls.Add(this.m_lbl_detailed_timing_stf_c, 2, 0);
            this.m_tlp_range_limits_3.Controls.Add(this.m_lbl_detailed_timing_stf_m, 3, 0);
            this.m_tlp_range_limits_3.Name = "m_tlp_range_limits_3";
            // 
            // m_txt_detailed_timing_stf_j
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_stf_j, "m_txt_detailed_timing_stf_j");
            this.m_txt_detailed_timing_stf_j.Name = "m_txt_detailed_timing_stf_j";
            // 
            // m_chk_detailed_timing_stf
            // 
            resources.ApplyResources(this.m_chk_detailed_timing_stf, "m_chk_detailed_timing_stf");
            this.m_chk_detailed_timing_stf.Name = "m_chk_detailed_timing_stf";
            this.m_chk_detailed_timing_stf.CheckedChanged += new System.EventHandler(this.m_detailed_timing_stf_CheckedChanged);
            // 
            // m_txt_detailed_timing_stf_k
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_stf_k, "m_txt_detailed_timing_stf_k");
            this.m_txt_detailed_timing_stf_k.Name = "m_txt_detailed_timing_stf_k";
            // 
            // m_txt_detailed_timing_stf_c
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_stf_c, "m_txt_detailed_timing_stf_c");
            this.m_txt_detailed_timing_stf_c.Name = "m_txt_detailed_timing_stf_c";
            // 
            // m_txt_detailed_timing_stf_m
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_stf_m, "m_txt_detailed_timing_stf_m");
            this.m_txt_detailed_timing_stf_m.Name = "m_txt_detailed_timing_stf_m";
            // 
            // m_lbl_detailed_timing_stf_f
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_stf_f, "m_lbl_detailed_timing_stf_f");
            this.m_lbl_detailed_timing_stf_f.Name = "m_lbl_detailed_timing_stf_f";
            // 
            // m_lbl_detailed_timing_stf_j
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_stf_j, "m_lbl_detailed_timing_stf_j");
            this.m_lbl_detailed_timing_stf_j.Name = "m_lbl_detailed_timing_stf_j";
            // 
            // m_txt_detailed_timing_stf_f
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_stf_f, "m_txt_detailed_timing_stf_f");
            this.m_txt_detailed_timing_stf_f.Name = "m_txt_detailed_timing_stf_f";
            // 
            // m_lbl_detailed_timing_stf_k
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_stf_k, "m_lbl_detailed_timing_stf_k");
            this.m_lbl_detailed_timing_stf_k.Name = "m_lbl_detailed_timing_stf_k";
            // 
            // m_lbl_detailed_timing_stf_c
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_stf_c, "m_lbl_detailed_timing_stf_c");
            this.m_lbl_detailed_timing_stf_c.Name = "m_lbl_detailed_timing_stf_c";
            // 
            // m_lbl_detailed_timing_stf_m
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_stf_m, "m_lbl_detailed_timing_stf_m");
            this.m_lbl_detailed_timing_stf_m.Name = "m_lbl_detailed_timing_stf_m";
            // 
            // m_detailed_timing_tabpage_name
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_name, "m_detailed_timing_tabpage_name");
            this.m_detailed_timing_tabpage_name.Controls.Add(this.m_tlp_name);
            this.m_detailed_timing_tabpage_name.Name = "m_detailed_timing_tabpage_name";
            this.m_detailed_timing_tabpage_name.UseVisualStyleBackColor = true;
            // 
            // m_tlp_name
            // 
            resources.ApplyResources(this.m_tlp_name, "m_tlp_name");
            this.m_tlp_name.Controls.Add(this.m_lbl_detailed_timing_name, 0, 0);
            this.m_tlp_name.Controls.Add(this.m_txt_detailed_timing_name, 1, 0);
            this.m_tlp_name.Name = "m_tlp_name";
            // 
            // m_lbl_detailed_timing_name
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_name, "m_lbl_detailed_timing_name");
            this.m_lbl_detailed_timing_name.Name = "m_lbl_detailed_timing_name";
            // 
            // m_txt_detailed_timing_name
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_name, "m_txt_detailed_timing_name");
            this.m_txt_detailed_timing_name.Name = "m_txt_detailed_timing_name";
            // 
            // m_detailed_timing_tabpage_color
            // 
            resources.ApplyResources(this.m_detailed_timing_tabpage_color, "m_detailed_timing_tabpage_color");
            this.m_detailed_timing_tabpage_color.Controls.Add(this.m_tlp_color_point);
            this.m_detailed_timing_tabpage_color.Name = "m_detailed_timing_tabpage_color";
            this.m_detailed_timing_tabpage_color.UseVisualStyleBackColor = true;
            // 
            // m_tlp_color_point
            // 
            resources.ApplyResources(this.m_tlp_color_point, "m_tlp_color_point");
            this.m_tlp_color_point.Controls.Add(this.m_grp_color_point_white0, 0, 0);
            this.m_tlp_color_point.Controls.Add(this.groupBox15, 0, 1);
            this.m_tlp_color_point.Name = "m_tlp_color_point";
            // 
            // m_grp_color_point_white0
            // 
            resources.ApplyResources(this.m_grp_color_point_white0, "m_grp_color_point_white0");
            this.m_grp_color_point_white0.Controls.Add(this.m_tlp_color_point_white0);
            this.m_grp_color_point_white0.Name = "m_grp_color_point_white0";
            this.m_grp_color_point_white0.TabStop = false;
            // 
            // m_tlp_color_point_white0
            // 
            resources.ApplyResources(this.m_tlp_color_point_white0, "m_tlp_color_point_white0");
            this.m_tlp_color_point_white0.Controls.Add(this.m_txt_detailed_timing_color_y0, 3, 1);
            this.m_tlp_color_point_white0.Controls.Add(this.m_txt_detailed_timing_color_x0, 3, 0);
            this.m_tlp_color_point_white0.Controls.Add(this.m_lbl_detailed_timing_color_index0, 0, 0);
            this.m_tlp_color_point_white0.Controls.Add(this.m_lbl_detailed_timing_color_gamma0, 0, 1);
            this.m_tlp_color_point_white0.Controls.Add(this.m_lbl_detailed_timing_color_y0, 2, 1);
            this.m_tlp_color_point_white0.Controls.Add(this.m_txt_detailed_timing_color_index0, 1, 0);
            this.m_tlp_color_point_white0.Controls.Add(this.m_lbl_detailed_timing_color_x0, 2, 0);
            this.m_tlp_color_point_white0.Controls.Add(this.m_txt_detailed_timing_color_gamma0, 1, 1);
            this.m_tlp_color_point_white0.Name = "m_tlp_color_point_white0";
            // 
            // m_txt_detailed_timing_color_y0
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_y0, "m_txt_detailed_timing_color_y0");
            this.m_txt_detailed_timing_color_y0.Name = "m_txt_detailed_timing_color_y0";
            // 
            // m_txt_detailed_timing_color_x0
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_x0, "m_txt_detailed_timing_color_x0");
            this.m_txt_detailed_timing_color_x0.Name = "m_txt_detailed_timing_color_x0";
            // 
            // m_lbl_detailed_timing_color_index0
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_index0, "m_lbl_detailed_timing_color_index0");
            this.m_lbl_detailed_timing_color_index0.Name = "m_lbl_detailed_timing_color_index0";
            // 
            // m_lbl_detailed_timing_color_gamma0
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_gamma0, "m_lbl_detailed_timing_color_gamma0");
            this.m_lbl_detailed_timing_color_gamma0.Name = "m_lbl_detailed_timing_color_gamma0";
            // 
            // m_lbl_detailed_timing_color_y0
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_y0, "m_lbl_detailed_timing_color_y0");
            this.m_lbl_detailed_timing_color_y0.Name = "m_lbl_detailed_timing_color_y0";
            // 
            // m_txt_detailed_timing_color_index0
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_index0, "m_txt_detailed_timing_color_index0");
            this.m_txt_detailed_timing_color_index0.Name = "m_txt_detailed_timing_color_index0";
            // 
            // m_lbl_detailed_timing_color_x0
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_x0, "m_lbl_detailed_timing_color_x0");
            this.m_lbl_detailed_timing_color_x0.Name = "m_lbl_detailed_timing_color_x0";
            // 
            // m_txt_detailed_timing_color_gamma0
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_gamma0, "m_txt_detailed_timing_color_gamma0");
            this.m_txt_detailed_timing_color_gamma0.Name = "m_txt_detailed_timing_color_gamma0";
            // 
            // groupBox15
            // 
            resources.ApplyResources(this.groupBox15, "groupBox15");
            this.groupBox15.Controls.Add(this.m_tlp_color_point_white1);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.TabStop = false;
            // 
            // m_tlp_color_point_white1
            // 
            resources.ApplyResources(this.m_tlp_color_point_white1, "m_tlp_color_point_white1");
            this.m_tlp_color_point_white1.Controls.Add(this.m_txt_detailed_timing_color_y1, 3, 1);
            this.m_tlp_color_point_white1.Controls.Add(this.m_txt_detailed_timing_color_x1, 3, 0);
            this.m_tlp_color_point_white1.Controls.Add(this.m_lbl_detailed_timing_color_index1, 0, 0);
            this.m_tlp_color_point_white1.Controls.Add(this.m_lbl_detailed_timing_color_gamma1, 0, 1);
            this.m_tlp_color_point_white1.Controls.Add(this.m_lbl_detailed_timing_color_y1, 2, 1);
            this.m_tlp_color_point_white1.Controls.Add(this.m_txt_detailed_timing_color_index1, 1, 0);
            this.m_tlp_color_point_white1.Controls.Add(this.m_lbl_detailed_timing_color_x1, 2, 0);
            this.m_tlp_color_point_white1.Controls.Add(this.m_txt_detailed_timing_color_gamma1, 1, 1);
            this.m_tlp_color_point_white1.Name = "m_tlp_color_point_white1";
            // 
            // m_txt_detailed_timing_color_y1
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_y1, "m_txt_detailed_timing_color_y1");
            this.m_txt_detailed_timing_color_y1.Name = "m_txt_detailed_timing_color_y1";
            // 
            // m_txt_detailed_timing_color_x1
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_x1, "m_txt_detailed_timing_color_x1");
            this.m_txt_detailed_timing_color_x1.Name = "m_txt_detailed_timing_color_x1";
            // 
            // m_lbl_detailed_timing_color_index1
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_index1, "m_lbl_detailed_timing_color_index1");
            this.m_lbl_detailed_timing_color_index1.Name = "m_lbl_detailed_timing_color_index1";
            // 
            // m_lbl_detailed_timing_color_gamma1
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_gamma1, "m_lbl_detailed_timing_color_gamma1");
            this.m_lbl_detailed_timing_color_gamma1.Name = "m_lbl_detailed_timing_color_gamma1";
            // 
            // m_lbl_detailed_timing_color_y1
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_y1, "m_lbl_detailed_timing_color_y1");
            this.m_lbl_detailed_timing_color_y1.Name = "m_lbl_detailed_timing_color_y1";
            // 
            // m_txt_detailed_timing_color_index1
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_index1, "m_txt_detailed_timing_color_index1");
            this.m_txt_detailed_timing_color_index1.Name = "m_txt_detailed_timing_color_index1";
            // 
            // m_lbl_detailed_timing_color_x1
            // 
            resources.ApplyResources(this.m_lbl_detailed_timing_color_x1, "m_lbl_detailed_timing_color_x1");
            this.m_lbl_detailed_timing_color_x1.Name = "m_lbl_detailed_timing_color_x1";
            // 
            // m_txt_detailed_timing_color_gamma1
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_color_gamma1, "m_txt_detailed_timing_color_gamma1");
            this.m_txt_detailed_timing_color_gamma1.Name = "m_txt_detailed_timing_color_gamma1";
            // 
            // m_tlp_detailed_timing_buttons
            // 
            resources.ApplyResources(this.m_tlp_detailed_timing_buttons, "m_tlp_detailed_timing_buttons");
            this.m_tlp_detailed_timing.SetColumnSpan(this.m_tlp_detailed_timing_buttons, 2);
            this.m_tlp_detailed_timing_buttons.Controls.Add(this.m_detailed_timing_update, 0, 0);
            this.m_tlp_detailed_timing_buttons.Controls.Add(this.m_detailed_timing_remove, 1, 0);
            this.m_tlp_detailed_timing_buttons.Name = "m_tlp_detailed_timing_buttons";
            // 
            // m_detailed_timing_update
            // 
            resources.ApplyResources(this.m_detailed_timing_update, "m_detailed_timing_update");
            this.m_detailed_timing_update.Name = "m_detailed_timing_update";
            this.m_detailed_timing_update.Click += new System.EventHandler(this.m_detailed_timing_update_Click);
            // 
            // m_detailed_timing_remove
            // 
            resources.ApplyResources(this.m_detailed_timing_remove, "m_detailed_timing_remove");
            this.m_detailed_timing_remove.Name = "m_detailed_timing_remove";
            this.m_detailed_timing_remove.Click += new System.EventHandler(this.m_detailed_timing_remove_Click);
            // 
            // m_txt_detailed_timing_pos
            // 
            resources.ApplyResources(this.m_txt_detailed_timing_pos, "m_txt_detailed_timing_pos");
            this.m_txt_detailed_timing_pos.Name = "m_txt_detailed_timing_pos";
            // 
            // m_cmb_detailed_timing_type
            // 
            resources.ApplyResources(this.m_cmb_detailed_timing_type, "m_cmb_detailed_timing_type");
            this.m_cmb_detailed_timing_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cmb_detailed_timing_type.Items.AddRange(new object[] {
            resources.GetString("m_cmb_detailed_timing_type.Items"),
            resources.GetString("m_cmb_detailed_timing_type.Items1"),
            resources.GetString("m_cmb_detailed_timing_type.Items2"),
            resources.GetString("m_cmb_detailed_timing_type.Items3"),
            resources.GetString("m_cmb_detailed_timing_type.Items4"),
            resources.GetString("m_cmb_detailed_timing_type.Items5"),
            resources.GetString("m_cmb_detailed_timing_type.Items6"),
            resources.GetString("m_cmb_detailed_timing_type.Items7"),
            resources.GetString("m_cmb_detailed_timing_type.Items8")});
            this.m_cmb_detailed_timing_type.Name = "m_cmb_detailed_timing_type";
            this.m_cmb_detailed_timing_type.SelectedIndexChanged += new System.EventHandler(this.m_detailed_timing_type_SelectedIndexChanged);
            // 
            // m_btn_main_export
            // 
            resources.ApplyResources(this.m_btn_main_export, "m_btn_main_export");
            this.m_btn_main_export.Name = "m_btn_main_export";
            this.m_btn_main_export.Click += new System.EventHandler(this.m_main_export_Click);
            // 
            // m_save_dialog
            // 
            resources.ApplyResources(this.m_save_dialog, "m_save_dialog");
            // 
            // m_open_dialog
            // 
            resources.ApplyResources(this.m_open_dialog, "m_open_dialog");
            // 
            // m_btn_main_import
            // 
            resources.ApplyResources(this.m_btn_main_import, "m_btn_main_import");
            this.m_btn_main_import.Name = "m_btn_main_import";
            this.m_btn_main_import.Click += new System.EventHandler(this.m_main_import_Click);
            // 
            // m_btn_main_cancel
            // 
            resources.ApplyResources(this.m_btn_main_cancel, "m_btn_main_cancel");
            this.m_btn_main_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_main_cancel.Name = "m_btn_main_cancel";
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // columnHeader9
            // 
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            // 
            // columnHeader10
            // 
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            // 
            // m_btn_main_write
            // 
            resources.ApplyResources(this.m_btn_main_write, "m_btn_main_write");
            this.m_btn_main_write.Name = "m_btn_main_write";
            this.m_btn_main_write.Click += new System.EventHandler(this.m_btn_main_write_Click);
            // 
            // m_btn_main_read
            // 
            resources.ApplyResources(this.m_btn_main_read, "m_btn_main_read");
            this.m_btn_main_read.Name = "m_btn_main_read";
            this.m_btn_main_read.Click += new System.EventHandler(this.m_btn_main_read_Click);
            // 
            // m_tlp_buttons_top
            // 
            resources.ApplyResources(this.m_tlp_buttons_top, "m_tlp_buttons_top");
            this.m_tlp_buttons_top.Controls.Add(this.m_board_selection, 0, 0);
            this.m_tlp_buttons_top.Controls.Add(this.m_btn_main_write, 2, 0);
            this.m_tlp_buttons_top.Controls.Add(this.m_btn_main_read, 1, 0);
            this.m_tlp_buttons_top.Name = "m_tlp_buttons_top";
            // 
            // m_tlp_buttons_bottom
            // 
            resources.ApplyResources(this.m_tlp_buttons_bottom, "m_tlp_buttons_bottom");
            this.m_tlp_buttons_bottom.Controls.Add(this.m_btn_main_import, 0, 0);
            this.m_tlp_buttons_bottom.Controls.Add(this.m_btn_main_export, 1, 0);
            this.m_tlp_buttons_bottom.Controls.Add(this.m_btn_main_cancel, 2, 0);
            this.m_tlp_buttons_bottom.Name = "m_tlp_buttons_bottom";
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons_bottom, 0, 2);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons_top, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_tc_main, 0, 1);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_board_selection
            // 
            resources.ApplyResources(this.m_board_selection, "m_board_selection");
            this.m_board_selection.Name = "m_board_selection";
            this.m_board_selection.RequiresAdc = false;
            this.m_board_selection.RequiresMaster = true;
            this.m_board_selection.RequiresTracer = true;
            this.m_board_selection.SupportsConnii = false;
            this.m_board_selection.SupportsConniiMm = false;
            this.m_board_selection.SupportsConniiMm2 = false;
            this.m_board_selection.SupportsDummy = false;
            this.m_board_selection.SupportsDummyBackupOnly = false;
            this.m_board_selection.SupportsTraciiXl = true;
            this.m_board_selection.SupportsTraciiXl2 = true;
            this.m_board_selection.SelectionIndexChanged += new System.EventHandler(this.BoardSelection_Changed);
            // 
            // VesaDdc
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_main_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VesaDdc";
            this.ShowInTaskbar = false;
            this.m_tc_main.ResumeLayout(false);
            this.m_tp_vendor_product.ResumeLayout(false);
            this.m_tp_vendor_product.PerformLayout();
            this.m_tlp_vendor_product.ResumeLayout(false);
            this.m_tlp_vendor_product.PerformLayout();
            this.m_grp_vendor_product.ResumeLayout(false);
            this.m_grp_vendor_product.PerformLayout();
            this.m_tlp_vendor_product_2.ResumeLayout(false);
            this.m_tlp_vendor_product_2.PerformLayout();
            this.m_grp_manufacture_date.ResumeLayout(false);
            this.m_grp_manufacture_date.PerformLayout();
            this.m_tlp_manufacture_date.ResumeLayout(false);
            this.m_tlp_manufacture_date.PerformLayout();
            this.m_tp_basic_parameters.ResumeLayout(false);
            this.m_tp_basic_parameters.PerformLayout();
            this.m_tlp_basic_parameters.ResumeLayout(false);
            this.m_tlp_basic_parameters.PerformLayout();
            this.m_grp_video_input_definition.ResumeLayout(false);
            this.m_grp_video_input_definition.PerformLayout();
            this.m_tlp_video_input_definition.ResumeLayout(false);
            this.m_tlp_video_input_definition.PerformLayout();
            this.m_tlp_signal_level.ResumeLayout(false);
            this.m_tlp_signal_level.PerformLayout();
            this.m_grp_transfer.ResumeLayout(false);
            this.m_grp_transfer.PerformLayout();
            this.m_tlp_transfer.ResumeLayout(false);
            this.m_tlp_transfer.PerformLayout();
            this.m_grp_max_image_size.ResumeLayout(false);
            this.m_grp_max_image_size.PerformLayout();
            this.m_tlp_max_image_size.ResumeLayout(false);
            this.m_tlp_max_image_size.PerformLayout();
            this.m_grp_feature_support.ResumeLayout(false);
            this.m_grp_feature_support.PerformLayout();
            this.m_tlp_feature_support.ResumeLayout(false);
            this.m_tlp_feature_support.PerformLayout();
            this.m_tlp_feature_support_items.ResumeLayout(false);
            this.m_tlp_feature_support_items.PerformLayout();
            this.m_tp_color.ResumeLayout(false);
            this.m_tp_color.PerformLayout();
            this.m_tlp_color.ResumeLayout(false);
            this.m_tlp_color.PerformLayout();
            this.m_grp_red.ResumeLayout(false);
            this.m_grp_red.PerformLayout();
            this.m_tlp_red.ResumeLayout(false);
            this.m_tlp_red.PerformLayout();
            this.m_grp_white.ResumeLayout(false);
            this.m_grp_white.PerformLayout();
            this.m_tlp_white.ResumeLayout(false);
            this.m_tlp_white.PerformLayout();
            this.m_grp_green.ResumeLayout(false);
            this.m_grp_green.PerformLayout();
            this.m_tlp_green.ResumeLayout(false);
            this.m_tlp_green.PerformLayout();
            this.m_grp_blue.ResumeLayout(false);
            this.m_grp_blue.PerformLayout();
            this.m_tlp_blue.ResumeLayout(false);
            this.m_tlp_blue.PerformLayout();
            this.m_tp_established_timings.ResumeLayout(false);
            this.m_tp_established_timings.PerformLayout();
            this.m_tlp_established_timings.ResumeLayout(false);
            this.m_tlp_established_timings.PerformLayout();
            this.m_tp_standard_timings.ResumeLayout(false);
            this.m_tp_standard_timings.PerformLayout();
            this.m_tlp_standard_timings.ResumeLayout(false);
            this.m_tlp_standard_timings.PerformLayout();
            this.m_tlb_standard_timings_3.ResumeLayout(false);
            this.m_tlb_standard_timings_3.PerformLayout();
            this.m_tlp_standard_timings_2.ResumeLayout(false);
            this.m_tlp_standard_timings_2.PerformLayout();
            this.m_tp_detailed_timing.ResumeLayout(false);
            this.m_tp_detailed_timing.PerformLayout();
            this.m_tlp_detailed_timing.ResumeLayout(false);
            this.m_tlp_detailed_timing.PerformLayout();
            this.m_detailed_timing_tabcontrol.ResumeLayout(false);
            this.m_detailed_timing_tabpage_manufacturer.ResumeLayout(false);
            this.m_detailed_timing_tabpage_manufacturer.PerformLayout();
            this.m_tlp_manufacturer_specified.ResumeLayout(false);
            this.m_tlp_manufacturer_specified.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailed_timing_manufacturer_type)).EndInit();
            this.m_detailed_timing_tabpage_timing.ResumeLayout(false);
            this.m_detailed_timing_tabpage_timing.PerformLayout();
            this.m_tlp_detailed_timing_3.ResumeLayout(false);
            this.m_tlp_detailed_timing_3.PerformLayout();
            this.m_tlp_detailed_timing_4.ResumeLayout(false);
            this.m_tlp_detailed_timing_4.PerformLayout();
            this.m_detailed_timing_tabpage_std.ResumeLayout(false);
            this.m_detailed_timing_tabpage_std.PerformLayout();
            this.m_tlp_standard_timings_10.ResumeLayout(false);
            this.m_tlp_standard_timings_10.PerformLayout();
            this.m_tlp_standard_timings_12.ResumeLayout(false);
            this.m_tlp_standard_timings_12.PerformLayout();
            this.m_tlp_standard_timings_11.ResumeLayout(false);
            this.m_tlp_standard_timings_11.PerformLayout();
            this.m_detailed_timing_tabpage_snr.ResumeLayout(false);
            this.m_detailed_timing_tabpage_snr.PerformLayout();
            this.m_tlp_serial_number.ResumeLayout(false);
            this.m_tlp_serial_number.PerformLayout();
            this.m_detailed_timing_tabpage_ascii.ResumeLayout(false);
            this.m_detailed_timing_tabpage_ascii.PerformLayout();
            this.m_tlp_ascii_string.ResumeLayout(false);
            this.m_tlp_ascii_string.PerformLayout();
            this.m_detailed_timing_tabpage_range.ResumeLayout(false);
            this.m_detailed_timing_tabpage_range.PerformLayout();
            this.m_tlp_range_limits_1.ResumeLayout(false);
            this.m_tlp_range_limits_1.PerformLayout();
            this.m_grp_range_limits_2.ResumeLayout(false);
            this.m_grp_range_limits_2.PerformLayout();
            this.m_tlp_range_limits_2.ResumeLayout(false);
            this.m_tlp_range_limits_2.PerformLayout();
            this.m_grp_range_limits_3.ResumeLayout(false);
            this.m_grp_range_limits_3.PerformLayout();
            this.m_tlp_range_limits_3.ResumeLayout(false);
            this.m_tlp_range_limits_3.PerformLayout();
            this.m_detailed_timing_tabpage_name.ResumeLayout(false);
            this.m_detailed_timing_tabpage_name.PerformLayout();
            this.m_tlp_name.ResumeLayout(false);
            this.m_tlp_name.PerformLayout();
            this.m_detailed_timing_tabpage_color.ResumeLayout(false);
            this.m_detailed_timing_tabpage_color.PerformLayout();
            this.m_tlp_color_point.ResumeLayout(false);
            this.m_tlp_color_point.PerformLayout();
            this.m_grp_color_point_white0.ResumeLayout(false);
            this.m_grp_color_point_white0.PerformLayout();
            this.m_tlp_color_point_white0.ResumeLayout(false);
            this.m_tlp_color_point_white0.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            this.m_tlp_color_point_white1.ResumeLayout(false);
            this.m_tlp_color_point_white1.PerformLayout();
            this.m_tlp_detailed_timing_buttons.ResumeLayout(false);
            this.m_tlp_detailed_timing_buttons.PerformLayout();
            this.m_tlp_buttons_top.ResumeLayout(false);
            this.m_tlp_buttons_top.PerformLayout();
            this.m_tlp_buttons_bottom.ResumeLayout(false);
            this.m_tlp_buttons_bottom.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
