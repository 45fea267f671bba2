/*
 * Renders a recorded trace as stacked horizontal strips: a time scale, the decoded frames, up to
 * two ADC channels (SDA and SCL) and one strip per input test pin. The strips go to the printer,
 * to clipboard and file copies, and to multi-image exports. For each strip the constructor pairs a
 * manager, which fills an ArrayList from the data sources, with a drawer that paints that same
 * list. All managers share one TimeViewerConvertor, so changing its zoom, start or width changes
 * the timestamp-to-pixel mapping of every strip at once. Printing needs CalcPrint, then
 * PrintSetup, then PrintPages once per page until HasMorePages is false, with the parameters
 * arriving in a Hashtable that ParseHashTable copies into fields. Copies and exports go through
 * DrawCopyImage, and every strip routine moves the Graphics origin down past itself with
 * TranslateTransform, so the order of the calls sets the layout.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using brabevex.I2cApi.DotNet;


namespace brabevex.I2cStudio.TimeViewer
{
    public class TimeViewerStorage : System.Windows.Forms.Control
    {
        public enum ExportFormat
        {
            BITMAP,
            JPEG,
            WMF,
            TIFF
        }

        /// <summary>
        /// Start timestamp of the next print line. PrintPages advances it line by line, and
        /// CalcPrint advances it too while counting pages, so after CalcPrint it sits past the end
        /// of the range. Only a "start_ts" entry in the next ParseHashTable call puts it back.
        /// </summary>
        private ulong m_print_start_timestamp = 0;
        /// <summary>
        /// Start of the whole print job after PrintSetup widened it. DrawInfos2 measures the
        /// per-line interval from it while m_print_start_timestamp keeps moving.
        /// </summary>
        private ulong m_print_fixed_start_timestamp = 0;
        /// <summary>
        /// Last timestamp to print. The page-counting loop in CalcPrint and the line loop in
        /// PrintPages stop once the start timestamp passes it.
        /// </summary>
        private ulong m_print_end_timestamp = 0;
        /// <summary>
        /// Print zoom taken from the "zoomfactor" parameter. CalcPrint and PrintPages write it
        /// straight into the shared convertor without the calls the Zoomfactor setter makes, and
        /// the Zoomfactor getter then returns this print value.
        /// </summary>
        private int m_zoomfactor = 0;
        /// <summary>
        /// Fixed drawing width handed to every drawer at construction. The print and copy paths
        /// pass their own widths through DataWidth, TimeScaleWidth or the convertor.
        /// </summary>
        private const int m_width = 900;
        /// <summary>
        /// Gap in pixels left and right of the data on a print line. Out-of-range hatching is drawn
        /// into these gaps, and the data width is the line width minus twice this gap and minus the
        /// print label width.
        /// </summary>
        private const int m_print_start_space = 14;
        /// <summary>
        /// Vertical gap after each print line and after the info box, counted in both CalcPrint and
        /// PrintPages.
        /// </summary>
        private const int m_print_line_space = 10;
        /// <summary>
        /// Width of the label column on paper, separate from m_label_width, which copies and
        /// exports use.
        /// </summary>
        private const int m_print_label_width = 100;
        private const float m_print_line_width = 1.0f;
        /// <summary>
        /// Print switches set by ParseHashTable from the "info_box", "message", "adc_sda",
        /// "adc_scl", "legend" and "mono" keys. A key absent from a later call leaves its switch as
        /// it was.
        /// </summary>
        private bool m_print_info = false;
        private bool m_print_message = false;
        private bool m_print_adc_sda = false;
        private bool m_print_adc_scl = false;
        private bool m_print_tst_0 = false;
        private bool m_print_tst_1 = false;
        private bool m_print_legend = false;
        private bool m_print_mono = false;
        private TracerMessageList m_message_list;
        private ParsedTracerMessageList m_parsed_msgs;        
        private AdcDataList m_adc_queue_list;
        private InputTestpinsMessageList m_testpin_list;
        private HardwareInfo m_hardware_info;        
        /// <summary>
        /// Text measurer behind every height and width derived from a font here, such as the
        /// start-time row in copies and the heights of the info and legend boxes.
        /// </summary>
        private MeasureFont m_measure_font;
        private ArrayList m_notdrawable_index_list;
        /// <summary>
        /// Receives TriggerZoomChanged from the Zoomfactor setter.
        /// </summary>
        private TracerMessageNotDrawable m_notdrawable_trace;
        private SolidBrush m_black_brush;
        /// <summary>
        /// Shared scratch brush. Most drawing steps set its colour right before filling, but
        /// DrawTimeScale fills with whatever colour it last had.
        /// </summary>
        private SolidBrush m_brush;
        private Pen m_black_pen;
        /// <summary>
        /// White pen for the one-pixel line that separates a hatched gap from the data area.
        /// </summary>
        private Pen m_white_pen;
        private Pen m_pen;
        /// <summary>
        /// Timestamp-to-pixel mapping shared by every manager. Its zoom, image width and start
        /// timestamp, once set, apply to all strips at once.
        /// </summary>
        private TimeViewerConvertor m_convertor;
        /// <summary>
        /// The scaler writes the scale into m_parsed_time_list, which m_tv_time_draw paints.
        /// DrawInfos2 also reads the list's TimeBaseTooltip after each scaler run.
        /// </summary>
        private TimeViewerTimeScaler m_tv_time_scaler;
        private TimeViewerTimeDraw m_tv_time_draw;
        private TimeScaleList m_parsed_time_list;
        /// <summary>
        /// Filled by m_tv_message_manager and painted by m_message_drawer, which are coupled only
        /// through this list.
        /// </summary>
        private ArrayList m_parsed_message_list;
        private TimeViewerMessageManager m_tv_message_manager;
        private TimeViewerMessageDraw m_message_drawer;
        /// <summary>
        /// Both analog managers and both drawers are created only when the hardware reports an ADC
        /// and stay null otherwise, so the drawing code checks m_hardware_info.adc before using
        /// them.
        /// </summary>
        private TimeViewerAnalogManager m_scl_analog_manager;
        private TimeViewerAnalogManager m_sda_analog_manager;
        /// <summary>
        /// Scale list shared by both analog managers and both analog drawers.
        /// </summary>
        private ArrayList m_adc_scale_list;
        private TimeViewerAnalogDraw m_sda_drawer;
        private TimeViewerAnalogDraw m_scl_drawer;
        private ArrayList m_parsed_sda_list;
        private ArrayList m_parsed_scl_list;
        /// <summary>
        /// This list, the drawer list and m_tst_list run in parallel, with one entry per input pin
        /// in pin order.
        /// </summary>
        private ArrayList m_testpin_manager_list;
        private ArrayList m_testpin_drawer_list;
        /// <summary>
        /// Holds the last pin's list after construction. The per-pin lists are read through
        /// m_tst_list.
        /// </summary>
        private ArrayList m_parsed_tst_list;
        private ArrayList m_tst_list;
        private ArrayList m_tst_color_list;
        /// <summary>
        /// Heights in pixels of the legend and info boxes, derived from the print font in
        /// InitPrintComponents.
        /// </summary>
        private int m_print_legend_height;
        private int m_print_info_height;
        /// <summary>
        /// Set by ParseHashTable when a layout value changes. CalcPrint recomputes m_line_per_page
        /// and m_print_adc_channel_height only while this flag is set, then clears it.
        /// </summary>
        private bool m_calc_lines_per_page_new = true;
        /// <summary>
        /// Number of print lines that fit on one page, as counted by CalcPrint.
        /// </summary>
        private int m_line_per_page = 0;
        /// <summary>
        /// ADC strip height on paper: m_adc_channel_height plus an equal share of the page space
        /// left over after the whole lines.
        /// </summary>
        private int m_print_adc_channel_height;
        /// <summary>
        /// Printable rectangle from "data_margin". All print drawing is translated to its top-left
        /// corner.
        /// </summary>
        private RectangleF m_print_data_margin;
        /// <summary>
        /// One bool per input pin, taken from the "tst_&lt;pin&gt;" keys and indexed by pin number.
        /// </summary>
        private ArrayList m_print_testpin_list = new ArrayList();
        ////////////////////////////////////////////////////////////////////////
        private ulong m_first_traced_timestamp = 0;  //first timestamp from csv file
        private int m_label_width = 100;             //width of label (default 100)
        private int m_time_scale_height = 25;        //height of time scale
        private int m_message_height = 25;           //height of sda/scl data
        private int m_adc_channel_height = 70;       //height of one adc signal (even for both => 2* (set in designer)
        private int m_testpins_height = 30;          //height of Testpin-Diagram
        private bool m_message_data = true;          //on/off for sda/scl data
        private bool m_adc_channel1_data = true;     //on/off for adc data
        private Color m_channel1_name_color = Color.Black; //name color of adc channel 1
        private Color m_channel1_background = Color.White;  //background color of adc channel 1
        private bool m_adc_channel2_data = true;            //on/off for adc data
        private Color m_channel2_name_color = Color.Black;  //name color of adc channel 2
        private Color m_channel2_background = Color.White;  //background color of adc channel 2
        private ArrayList m_tst_config_list;   // Testpin-Configuration List of class TestpinConfig
        

        /// <summary>
        /// Setting the zoom runs in a fixed order: the convertor first, because the scaler and the
        /// managers read the new zoom from it, and then each cache is dropped. Reading returns the
        /// convertor's zoom. Code that writes m_convertor.Zoomfactor directly therefore changes
        /// this value without these calls; InitCopyToClipboardComponents, CalcPrint and PrintPages
        /// do so.
        /// </summary>
        public int Zoomfactor
        {
            set
            {
                //put zoomfactor to convertor and return it from there 
                m_convertor.Zoomfactor = value;
                m_tv_time_scaler.UpdateScale();

                //if "new" is not used then "ClearCache()"
                m_tv_message_manager.ZoomChanged();

                // The analog managers exist only with ADC hardware; without this check they would
                // be null here.
                if (m_hardware_info.adc)
                {
                    m_sda_analog_manager.ClearCache();
                    m_scl_analog_manager.ClearCache();
                }

                // Runs testpins_in times, matching the number of managers the constructor built.
                // With no input pins the list was never created and the loop does not run.
                for (int i = 0; i < m_hardware_info.testpins_in; i++)
                {
                    TimeViewerTestPinManager testpin_manager = (TimeViewerTestPinManager)m_testpin_manager_list[i];
                    testpin_manager.ZoomChanged();
                }
                
                //if sda/scl message is out of 
                //first_traced_timestamp - 200 * zoomfactor then message is DRAWABLE and no need to refetch
                //..... so recalculate the not drawable-area
                m_notdrawable_trace.TriggerZoomChanged();
            }
            get
            {
                return m_convertor.Zoomfactor;
            }
        }

        /// <summary>
        /// Reference timestamp for the time labels. DrawTimeScale and DrawInfos2 hand it to the
        /// scaler, and each PrintSetup call moves it 4 earlier.
        /// </summary>
        public ulong FirstTracedTimeStamp
        {
            set
            {
                m_first_traced_timestamp = value;
            }
            get
            {
                return m_first_traced_timestamp;
            }
        }

        /// <summary>
        /// Label column width for copies and exports. The drawers received the value at
        /// construction, so changing it later only moves the layout computed here.
        /// </summary>
        public int LabelAreaWidth
        {
            set
            {
                m_label_width = value;
            }
            get
            {
                return m_label_width;
            }
        }

        /// <summary>
        /// Height of the time-scale strip. The scaler and the time drawer got the value at
        /// construction, and this setter does not update them.
        /// </summary>
        public int TimescaleHeight
        {
            set
            {
                m_time_scale_height = value;
            }
            get
            {
                return m_time_scale_height;
            }
        }

        /// <summary>
        /// Frame strip height for copies and exports. CalcPrint and PrintPages use the message
        /// drawer's own Height instead.
        /// </summary>
        public int MessageHeight
        {
            set
            {
                m_message_height = value;
            }
            get
            {
                return m_message_height;
            }
        }

        /// <summary>
        /// Forwarded to the message manager. DrawInfos2 prints the radix name in the info box.
        /// </summary>
        public TimeViewerMessageParser.MessageRadix Radix
        {
            set
            {
                m_tv_message_manager.Radix = value;
            }
            get
            {
                return m_tv_message_manager.Radix;
            }
        }

        /// <summary>
        /// ADC strip height for copies and exports, and the base of the stretched print height.
        /// PrintPages resets the analog managers and drawers to it when a print job ends.
        /// </summary>
        public int ADCHeight
        {
            set
            {
                m_adc_channel_height = value;
            }
            get
            {
                return m_adc_channel_height;
            }
        }

        /// <summary>
        /// Height of one test-pin strip, used for printing, copies and exports alike.
        /// </summary>
        public int TestpinHeight
        {
            set
            {
                m_testpins_height = value;
            }
            get
            {
                return m_testpins_height;
            }
        }

        /// <summary>
        /// Whether copies and exports draw the frame strip. Printing additionally needs the
        /// "message" parameter, and ApplyExportConfig overwrites this value from "messages".
        /// </summary>
        public bool MessageData
        {
            set
            {
                m_message_data = value;
            }
            get
            {
                return m_message_data;
            }
        }
        /// <summary>
        /// Whether copies and exports draw the SDA channel. ApplyExportConfig overwrites it from
        /// "adc_sda".
        /// </summary>
        public bool Channel1Data
        {
            set
            {
                m_adc_channel1_data = value;
            }
            get
            {
                return m_adc_channel1_data;
            }
        }

        /// <summary>
        /// This property and the following Channel1 text and colour properties forward to the SDA
        /// drawer. That drawer exists only with ADC hardware, so these properties need
        /// m_hardware_info.adc to be set.
        /// </summary>
        public Color Channel1SignalColor
        {
            set
            {
                m_sda_drawer.SignalColor = value;
            }
            get
            {
                return m_sda_drawer.SignalColor;
            }
        }

        public string Channel1Label
        {
            set
            {
                m_sda_drawer.ChannelLabel = value;
            }
            get
            {
                return m_sda_drawer.ChannelLabel;
            }
        }

        public string Channel1Text1
        {
            set
            {
                m_sda_drawer.ChannelText1 = value;
            }
            get
            {
                return m_sda_drawer.ChannelText1;
            }
        }
        public Color Channel1Text1BGColor
        {
            set
            {
                m_sda_drawer.Text1BackgroundColor = value;
            }
            get
            {
                return m_sda_drawer.Text1BackgroundColor;
            }
        }

        public string Channel1Text2
        {
            set
            {
                m_sda_drawer.ChannelText2 = value;
            }
            get
            {
                return m_sda_drawer.ChannelText2;
            }
        }
        public Color Channel1Text2BGColor
        {
            set
            {
                m_sda_drawer.Text2BackgroundColor = value;
            }
            get
            {
                return m_sda_drawer.Text2BackgroundColor;
            }
        }
        public Color Channel1LabelColor
        {
            set
            {
                m_channel1_name_color = value;
            }
            get
            {
                return m_channel1_name_color;
            }
        }
        /// <summary>
        /// Background of the SDA strip in copies. DrawADC fills with it and also hands it to the
        /// drawer as its idle colour.
        /// </summary>
        public Color Channel1BGColor
        {
            set
            {
                m_channel1_background = value;
            }
            get
            {
                return m_channel1_background;
            }
        }

        /// <summary>
        /// Whether copies and exports draw the SCL channel. ApplyExportConfig overwrites it from
        /// "adc_scl".
        /// </summary>
        public bool Channel2Data
        {
            set
            {
                m_adc_channel2_data = value;
            }
            get
            {
                return m_adc_channel2_data;
            }
        }

        /// <summary>
        /// The Channel2 forwarders go to the SCL drawer, which, like the SDA drawer, exists only
        /// with ADC hardware.
        /// </summary>
        public Color Channel2SignalColor
        {
            set
            {
                m_scl_drawer.SignalColor = value;
            }
            get
            {
                return m_scl_drawer.SignalColor;
            }
        }

        public string Channel2Label
        {
            set
            {
                m_scl_drawer.ChannelLabel = value;
            }
            get
            {
                return m_scl_drawer.ChannelLabel;
            }
        }

        public string Channel2Text1
        {
            set
            {
                m_scl_drawer.ChannelText1 = value;
            }
            get
            {
                return m_scl_drawer.ChannelText1;
            }
        }
        public Color Channel2Text1BGColor
        {
            set
            {
                m_scl_drawer.Text1BackgroundColor = value;
            }
            get
            {
                return m_scl_drawer.Text1BackgroundColor;
            }
        }

        public string Channel2Text2
        {
            set
            {
                m_scl_drawer.ChannelText2 = value;
            }
            get
            {
                return m_scl_drawer.ChannelText2;
            }
        }
        public Color Channel2Text2BGColor
        {
            set
            {
                m_scl_drawer.Text2BackgroundColor = value;
            }
            get
            {
                return m_scl_drawer.Text2BackgroundColor;
            }
        }
        public Color Channel2LabelColor
        {
            set
            {
                m_channel2_name_color = value;
            }
            get
            {
                return m_channel2_name_color;
            }
        }
        /// <summary>
        /// Background of the SCL strip in copies, used by DrawADC the same way as Channel1BGColor.
        /// </summary>
        public Color Channel2BGColor
        {
            set
            {
                m_channel2_background = value;
            }
            get
            {
                return m_channel2_background;
            }
        }
        /// <summary>
        /// Swapping the list after construction does not recolour the pin drawers, which took their
        /// settings in the constructor. TestpinShown, ImageHeight and ApplyExportConfig read
        /// whatever list is set, and TestpinShown indexes it by pin number.
        /// </summary>
        public ArrayList TestpinsConfig
        {
            set
            {
                m_tst_config_list = value;
            }
            get
            {
                return m_tst_config_list;
            }
        }
        //
        // Konstruktor
        //
        public TimeViewerStorage(HardwareInfo hardware_info, int zoomfactor, TracerMessageList message_list, ParsedTracerMessageList parsed_msgs, AdcDataList adc_queue_list, InputTestpinsMessageList testpin_list, ArrayList tst_config_list)
        {            
            // The data sources are kept and handed to the managers built below, which read them
            // whenever they fetch. Every manager also receives the single convertor created next,
            // so all strips follow the same zoom and window.
            m_message_list = message_list;
            m_parsed_msgs = parsed_msgs;
            m_adc_queue_list = adc_queue_list;
            m_testpin_list = testpin_list;
            //Testpin-Configuration List of class TestpinConfig
            m_tst_config_list = tst_config_list;           
            m_hardware_info = hardware_info;            

            // ConvertionClass       
            m_convertor = new TimeViewerConvertor(zoomfactor);

            m_measure_font = new MeasureFont();                        

            m_notdrawable_trace = new TracerMessageNotDrawable(message_list, 200);
            m_notdrawable_index_list = new ArrayList();

            // parsed time scale
            m_parsed_time_list = new TimeScaleList();
            // The scaler writes into m_parsed_time_list, which the time drawer built on the next
            // line reads. The Zoomfactor setter calls UpdateScale on the scaler explicitly.
            m_tv_time_scaler = new TimeViewerTimeScaler(m_parsed_time_list, m_convertor, m_time_scale_height, hardware_info.timestamp_timebase);
            m_tv_time_scaler.ManualUpdate = true;
            m_tv_time_draw = new TimeViewerTimeDraw(m_parsed_time_list, m_width, m_time_scale_height);
            
            // parsed message
            m_parsed_message_list = new ArrayList();
            // The manager and the drawer are paired through m_parsed_message_list. The manager
            // fills it in GetParsedMessageList and the drawer paints it in DrawGraph, so a fetch
            // must come before each draw.
            m_tv_message_manager = new TimeViewerMessageManager(m_parsed_message_list, m_message_list, m_parsed_msgs, m_convertor);
            m_message_drawer = new TimeViewerMessageDraw(m_parsed_message_list, m_width, m_message_height);

            // Both channels read the same ADC queue and share m_adc_scale_list; they differ only
            // in AnalogType. Both start at m_adc_channel_height, which printing later stretches
            // through MaxHeight and Height.
            if (m_hardware_info.adc)
            {
                // ANALOG
                // parsed SDA
                m_adc_scale_list = new ArrayList();
                m_parsed_sda_list = new ArrayList();
                m_sda_analog_manager = new TimeViewerAnalogManager(m_parsed_sda_list, m_adc_queue_list, m_convertor, AnalogType.SDA, hardware_info.timestamp_timebase, m_adc_channel_height, m_adc_scale_list);
                m_sda_analog_manager.ADC_VCC = hardware_info.adc_vcc;
                m_sda_analog_manager.ValueOffset = 5;
                m_sda_drawer = new TimeViewerAnalogDraw(m_parsed_sda_list, m_width, m_adc_channel_height, m_label_width, m_adc_channel_height, m_adc_scale_list);
                m_sda_drawer.LabelMode = 2;

                // parsed SCL
                m_parsed_scl_list = new ArrayList();
                m_scl_analog_manager = new TimeViewerAnalogManager(m_parsed_scl_list, m_adc_queue_list, m_convertor, AnalogType.SCL, hardware_info.timestamp_timebase, m_adc_channel_height, m_adc_scale_list);
                m_scl_analog_manager.ADC_VCC = hardware_info.adc_vcc;
                m_scl_analog_manager.ValueOffset = 5;
                m_scl_drawer = new TimeViewerAnalogDraw(m_parsed_scl_list, m_width, m_adc_channel_height, m_label_width, m_adc_channel_height, m_adc_scale_list);
                m_scl_drawer.LabelMode = 2;
            }

            // Each pin gets its own list, shared by its manager and its drawer, and a one-bit mask
            // that shifts left per pin: pin 0 gets 0x01, pin 1 gets 0x02 and pin 2 gets 0x04.
            if (m_hardware_info.testpins_in > 0)
            {
                // TESTPIN
                // parsed TST
                m_testpin_manager_list = new ArrayList();
                m_testpin_drawer_list = new ArrayList();
                m_tst_list = new ArrayList();
                byte mask = 0x01;

                for (uint i = 0; i < m_hardware_info.testpins_in; i++)
                {
                    m_parsed_tst_list = new ArrayList();
                    m_tst_list.Add(m_parsed_tst_list);
                    TimeViewerTestPinManager tst_manager = new TimeViewerTestPinManager(m_parsed_tst_list, m_testpin_list, m_convertor, mask);

                    m_testpin_manager_list.Add(tst_manager);
                    mask = (byte)(mask << 1);
                    TimeViewerTestPinDraw tst_drawer = new TimeViewerTestPinDraw(m_parsed_tst_list, m_width, m_testpins_height, m_label_width, m_testpins_height);

                    //Testpin-Configuration List of class TestpinConfig
                    if (m_tst_config_list != null)
                    {
                        // With a configuration list, entry i sets up pin i's drawer, so the list
                        // needs at least testpins_in TestpinConfig entries in pin order.
                        TestpinConfig tst_config = (TestpinConfig)m_tst_config_list[(int)i];
                        tst_drawer.SignalColor = tst_config.SignalColor;
                        tst_drawer.SignalOffset = tst_config.SignalOffset;
                        tst_drawer.ChannelLabel = tst_config.TstLabel;
                        tst_drawer.ChannelText1 = tst_config.TstText1;
                        tst_drawer.ChannelText2 = tst_config.TstText2;
                    }
                    else
                    {
                        // Without a configuration list, pin i takes the i-th of four fixed colours
                        // and the label "Pin i". Pin 2, for example, is drawn blue and labelled
                        // "Pin 2".
                        m_tst_color_list = new ArrayList();
                        m_tst_color_list.Add(Color.Red);
                        m_tst_color_list.Add(Color.Green);
                        m_tst_color_list.Add(Color.Blue);
                        m_tst_color_list.Add(Color.Yellow);
                        tst_drawer.SignalColor = (Color)m_tst_color_list[(int)i];
                        tst_drawer.SignalOffset = 3;
                        tst_drawer.ChannelLabel = "Pin " + i;
                        tst_drawer.ChannelText1 = "";
                        tst_drawer.ChannelText2 = "";
                    }

                    m_testpin_drawer_list.Add(tst_drawer);
                }
            }

            // colors
            m_black_brush = new SolidBrush(Color.Black);
            // Brushes and pens shared by all the drawing below. Their colour or width is set again
            // before most uses.
            m_black_pen = new Pen(Color.Black, 1);
            m_white_pen = new Pen(Color.White, 1);
            m_brush = new SolidBrush(Color.White);
            m_pen = new Pen(Color.Black, 1);
        }

        //
        // Method for Copy to Clipboard / Print
        //
        public void InitCopyToClipboardComponents(int zoomfactor)
        {
            // Sets the convertor directly rather than through Zoomfactor, so the setter's scale
            // update and cache clearing do not run here.
            m_convertor.Zoomfactor = zoomfactor;

            // set default font for time scale and copy to clipboard
            Font f = new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Pixel);
            // A single 9-pixel Arial font serves the time scale, the frame text and the ADC text
            // in copies. InitPrintComponents later replaces these fonts with a 7-pixel font for
            // printing.
            m_tv_time_draw.Font = f;
            m_message_drawer.LabelFont = new Font("Lucida Console", 9);
            m_message_drawer.Font = f;
            m_tv_message_manager.Font = new Font("Lucida Console", 9);
            m_tv_message_manager.ChangeNotDrawableRange = 20;
            if (m_hardware_info.adc)
            {
                m_sda_drawer.Font = f;
                m_scl_drawer.Font = f; 
            }
            // Copies set IgnoreZero; InitPrintComponents clears it for printing.
            m_tv_time_draw.IgnoreZero = true;
            // DrawTimeScale fills its background with m_brush in whatever colour the brush has, so
            // the brush starts out white.
            m_brush.Color = Color.White;
        }
                
        /// <summary>
        /// Returns a Hashtable holding "time_line", the timestamp span of one print line, and
        /// "pages", the page count for the requested range. It applies the print fonts and
        /// parameters first, recounts lines per page only when ParseHashTable saw a layout change,
        /// and leaves m_print_start_timestamp past the end of the range.
        /// </summary>
        public Hashtable CalcPrint(Hashtable param)
        {
            uint pages;
            int factor = 0;
            int page_count = 0;
            int line_height = 0;
            int line_len = 0;
            int adc_channel_count = 0;
            ulong ts_percoord;

            Hashtable result = new Hashtable();

            //init components
            //set new font and drawing height
            InitPrintComponents();
            
            //get values from HashTable
            ParseHashTable(param);

            //if zoomfactor, margins or timestamps changes then calculate line/page again
            if (m_calc_lines_per_page_new)
            {
                //calculate line/page for new print job
                m_line_per_page = 0;
                //Timescale is always SHOWN
                line_height = m_time_scale_height;
                // The frame strip counts only when both the MessageData switch and the "message"
                // parameter are on, which is the same test PrintPages uses when drawing.
                if (m_message_data && m_print_message)
                {
                    //%MessageHeight is set on OnPaint for buildin Draw/MessageManager
                    line_height += m_message_drawer.Height;
                }
                // ADC strips are counted at their base height here; the share of leftover space is
                // added once the line count is known.
                if (m_hardware_info.adc)
                {
                    //%ADCHeight is set on OnPaint for buildin Draw/MessageManager                    
                    if (m_print_adc_sda)
                    {
                        line_height += m_adc_channel_height;
                        adc_channel_count++;
                    }
                    if (m_print_adc_scl)
                    {
                        line_height += m_adc_channel_height;
                        adc_channel_count++;
                    }
                }
                // Adds one strip height for each pin flagged in m_print_testpin_list, which
                // ParseHashTable fills with testpins_in entries.
                if (m_hardware_info.testpins_in > 0)
                {
                    //%TestpinHeight is set on OnPaint for buildin Draw/MessageManager
                    for (int i = 0; i < m_hardware_info.testpins_in; i++)
                    {
                        if ((bool)m_print_testpin_list[i])
                        {
                            line_height += m_testpins_height;
                        }
                    }
                }
                line_height += m_print_line_space;

                // line_len starts with the fixed boxes (the info box plus its gap, and the
                // legend), and whole lines are then added on top.
                if (m_print_info)
                {
                    line_len += m_print_info_height;
                    line_len += m_print_line_space;  //because ends with line_space
                }
                if (m_print_legend)
                {
                    line_len += m_print_legend_height;
                }

                //get line/page
                do
                {
                    // The loop always counts at least one line, then keeps adding lines while one
                    // more would still fit. Example: a 700-pixel margin, no boxes, a 25-pixel
                    // message drawer and two ADC channels give line_height 25 + 25 + 70 + 70 + 10
                    // = 200. After three lines line_len is 600, and 800 is not below 700, so
                    // m_line_per_page is 3.
                    m_line_per_page++;
                    line_len += line_height;
                    // factor counts the ADC strips on the whole page, which is the number of
                    // strips that share the leftover height; it is 6 in the example.
                    factor += adc_channel_count;
                } while ((line_len + line_height) < (int)m_print_data_margin.Height);

                // Spreads the leftover height over the ADC strips. In the example 700 − 600 = 100
                // and 100 / 6 = 16, so each strip prints 86 pixels high and a line becomes 232.
                // With no ADC strips on paper, the print height keeps its earlier value.
                if (factor > 0)
                {
                    //get height of ADC to fill the entire page
                    int calc_freespace = (int)m_print_data_margin.Height - line_len;
                    calc_freespace /= factor;
                    m_print_adc_channel_height = m_adc_channel_height + calc_freespace;
                }

                //dont calculate anymore if some variables changes (zoomfactor, margins or timestamps)
                m_calc_lines_per_page_new = false;
            }

            //// Page-Calculation inside MarginBounds ////
            int draw_area = (int)m_print_data_margin.Width;
            // Data width on paper. An 800-pixel margin gives 800 − 28 − 100 = 672.
            int message_width = draw_area - 2 * m_print_start_space - m_print_label_width;
            m_convertor.ImageWidth = message_width;
            m_convertor.StartTimeStamp = m_print_start_timestamp;
            m_convertor.LastTimeStamp = m_print_end_timestamp;
            // Writes the print settings into the shared convertor, so anything that reads the
            // convertor afterwards sees the print zoom and window.
            m_convertor.Zoomfactor = m_zoomfactor;                       

            //timestamp-time per coordinate
            ts_percoord = m_convertor.Coord2TimeStamp(message_width);
            // The span of one line's data width is reported on its own; multiplied by the lines
            // per page it becomes the span of one page.
            result.Add("time_line", ts_percoord);
            ts_percoord *= (ulong)m_line_per_page;

            // Counts pages by stepping the start through the range. With start 0, end 2500 and
            // 1000 per page, the start steps to 1000, 2000 and 3000, giving 3 pages. A zero span
            // would never advance the start, so that case reports one page instead.
            if (ts_percoord != 0)
            {
                //page-range 
                do
                {
                    page_count++;
                    m_print_start_timestamp += ts_percoord;
                } while (m_print_end_timestamp > m_print_start_timestamp);
            }
            else
            {
                //if page number is unknown
                page_count = 1;
            }

            // Math.Ceiling of a whole count returns it unchanged.
            pages = (uint)Math.Ceiling((double)page_count);
            result.Add("pages", pages);

            return result;
        }

        /// <summary>
        /// Whether the page prints in colour; where the page settings cannot tell (no printer
        /// installed, as for a preview into images), the fallback.
        /// </summary>
        public static bool PrintsInColor(PrintPageEventArgs event_args, bool fallback)
        {
            try
            {
                // Reading PageSettings.Color queries the printer settings, which throws
                // InvalidPrinterException when no valid printer is set.
                return (event_args.PageSettings != null) ? event_args.PageSettings.Color : fallback;
            }
            catch (InvalidPrinterException)
            {
                return fallback;
            }
        }

        /// <summary>
        /// Prepares a print job after CalcPrint. It reapplies the parameters, which need "start_ts"
        /// again because CalcPrint left the start past the end. It then rebuilds the message
        /// manager's index, widens the range by 4 timestamps on each side, fixes the job's start,
        /// and sets the drawers' monochrome flag from "mono", which PrintPages may still override
        /// from the printer's colour setting.
        /// </summary>
        public void PrintSetup(Hashtable param)
        {
            //get values from HashTable
            ParseHashTable(param);

            //recalculate NotDrawable index table
            m_tv_message_manager.CalcIndexTS();

            //add 4 left and right
            //calculate after CalcPageInfo !!!!
            //otherwise CalcPageInfo counts wrong

            m_first_traced_timestamp = (m_first_traced_timestamp >= 4) ? m_first_traced_timestamp - 4 : 0;
            // This must come after CalcPrint. If the range were widened before it, the page count
            // would be worked out from the wider range. A trace starting at 0 is not widened to
            // the left (the timestamps are unsigned).
            m_print_start_timestamp = (m_print_start_timestamp >= 4) ? m_print_start_timestamp - 4 : 0;
            // The end moves 4 later to match the start, so a range of 100..200 prints as 96..204.
            // The widened start then becomes both the scaler's label reference and the job's fixed
            // start, from which DrawInfos2 measures line intervals.
            m_print_end_timestamp += 4;

            //update time scaler with first traced and last traced timestamp
            m_tv_time_scaler.FirstTracedTimeStamp = m_print_start_timestamp;

            //set fixed start_timestamp for the entire Printjob
            m_print_fixed_start_timestamp = m_print_start_timestamp;

            //set printing modus for draw class
            m_message_drawer.Monochrome = m_print_mono;
            if (m_hardware_info.adc)
            {
                m_sda_drawer.Monochrome = m_print_mono;
                m_scl_drawer.Monochrome = m_print_mono;
            }

            //set printing modus for testpins
            for (int i = 0; i < m_hardware_info.testpins_in; i++)
            {
                TimeViewerTestPinDraw tst_drawer = (TimeViewerTestPinDraw)m_testpin_drawer_list[i];
                tst_drawer.Monochrome = m_print_mono;
            }
        }

        /// <summary>
        /// Draws one page inside the PrintPage handler. It draws lines of strips from the current
        /// start timestamp until the page is full or the range is used up, then the legend at the
        /// bottom and the info text at the top, and sets HasMorePages. When the range is done it
        /// puts the ADC heights and colour flags back for screen use.
        /// </summary>
        public void PrintPages(PrintPageEventArgs event_args)
        {
            //MarginBounds Rect * without Print-Area for Label
            int draw_area = (int)m_print_data_margin.Width;
            int message_width;
            int line_len = 0;
            int line_end = (int)m_print_data_margin.Height;
            int line_summary = 0;
            // Start of this page, kept for the info box because m_print_start_timestamp moves on
            // with every line.
            ulong fixed_start_timestamp = m_print_start_timestamp;  // for print info
            ulong ts_next_page;

            // The printer's colour setting wins, and the "mono" parameter decides only when the
            // page settings cannot be read. A colour printer therefore prints in colour even when
            // "mono" was true.
            m_print_mono = !PrintsInColor(event_args, !m_print_mono);
            m_message_drawer.Monochrome = m_print_mono;

            if (m_hardware_info.adc)
            {
                m_sda_drawer.Monochrome = m_print_mono;
                m_scl_drawer.Monochrome = m_print_mono;
            }

            for (int i = 0; i < m_hardware_info.testpins_in; i++)
            {
                TimeViewerTestPinDraw tst_drawer = (TimeViewerTestPinDraw)m_testpin_drawer_list[i];
                tst_drawer.Monochrome = m_print_mono;
            }

            //message_width = Print-Area for sda/scl data
            message_width = draw_area - 2 * m_print_start_space - m_print_label_width;
            m_convertor.ImageWidth = message_width;
            m_convertor.StartTimeStamp = m_print_start_timestamp;
            m_convertor.LastTimeStamp = m_print_end_timestamp;
            m_convertor.Zoomfactor = m_zoomfactor;

            //set right / top margin
            event_args.Graphics.TranslateTransform(m_print_data_margin.Left, m_print_data_margin.Top);

            //print legend box on top
            if (m_print_info)
            {
                //Region
                Region clip_rgn = new Region(m_print_data_margin);
                // DrawInfos1 draws only the empty frame and moves the origin below it. The text is
                // drawn by DrawInfos2 after the lines, once the next page's start is known.
                event_args.Graphics.Clip = clip_rgn;

                //print info 1
                DrawInfos1(event_args.Graphics, m_print_start_timestamp, draw_area, m_print_info_height);
                // Reserves the info box and its gap both in the remaining height and in the total
                // distance moved; the legend step uses that total to return to the top.
                line_end -= m_print_info_height + m_print_line_space;
                line_summary += m_print_info_height + m_print_line_space;

                event_args.Graphics.TranslateTransform(0, m_print_line_space);
            }

            //calculate space for info/legend box only once per page
            if (m_print_legend)
            {
                //calculate free size or legend box
                line_end -= m_print_legend_height;
                // The legend is drawn after the lines, so here its height is only reserved at the
                // bottom. It is counted in line_summary even though the origin has not moved by
                // it.
                line_summary += m_print_legend_height;
            }

            //print lines
            do
            {
                //Line reset
                line_len = 0;

                //Timescale is always SHOWN
                PrintTimeScale(event_args.Graphics, m_print_start_timestamp, draw_area);
                // Each pass of the loop draws one line. Every strip routine moves the origin down
                // past itself and back to the left edge, so the next strip starts right below it.
                // The loop draws at least one line and stops once the range is passed or the space
                // left is no more than the last line's height. With 700 pixels and 232-pixel lines
                // the space goes 700 → 468 → 236 → 4, giving three lines, as CalcPrint counted.
                line_len += m_time_scale_height;

                if (m_message_data && m_print_message)
                {
                    //%MessageHeight is set on OnPaint for buildin Draw/MessageManager
                    PrintMessage(event_args.Graphics, m_print_start_timestamp, draw_area);
                    line_len += m_message_drawer.Height;
                }
                if (m_hardware_info.adc)
                {
                    //%ADCHeight is set on OnPaint for buildin Draw/MessageManager
                    if (m_print_adc_sda)
                    {
                        PrintADC_SDA(event_args.Graphics, m_print_start_timestamp, draw_area, message_width);
                        line_len += m_print_adc_channel_height;
                    }
                    if (m_print_adc_scl)
                    {
                        PrintADC_SCL(event_args.Graphics, m_print_start_timestamp, draw_area, message_width);
                        line_len += m_print_adc_channel_height;
                    }
                }
                if (m_hardware_info.testpins_in > 0)
                {
                    for (int i = 0; i < m_hardware_info.testpins_in; i++)
                    {
                        if ((bool)m_print_testpin_list[i])
                        {
                            // PrintTestpins returns the pin strip's height, which is added to the
                            // line.
                            line_len += PrintTestpins(event_args.Graphics, m_print_start_timestamp, draw_area, message_width, i);
                        }
                    }
                }

                //advance margin + line_space separate for info_height until new line_space_len
                event_args.Graphics.TranslateTransform(0, m_print_line_space);  
                line_len += m_print_line_space;

                //calculate new start timestamp (of next page)
                ts_next_page = m_convertor.Coord2TimeStamp(message_width);
                // The next line starts one data width later in timestamps; CalcPrint counted pages
                // with this same step taken lines-per-page times.
                m_print_start_timestamp += ts_next_page;

                //size bottom & summary
                line_end -= line_len;
                line_summary += line_len;
            } while (m_print_start_timestamp <= m_print_end_timestamp && line_end > line_len);

            //legend box always at bottom
            if (m_print_legend)
            {
                //set right / top margin
                event_args.Graphics.TranslateTransform(0, -line_summary + m_print_legend_height);

                //get bottom end of margin me
                event_args.Graphics.TranslateTransform(0, m_print_data_margin.Height - m_print_legend_height);

                //print legend box on bottom
                DrawLegend(event_args.Graphics, draw_area, m_print_legend_height);
            }


            // When the legend was drawn, the first of its two translations took the origin back to
            // the top (line_summary includes the legend, the movement did not), and the second put
            // it at the legend's top, flush with the bottom; DrawLegend left it at the bottom
            // edge. Moving up by the full height therefore returns to the info frame at the top.
            if (m_print_info)
            {
                //set right / top margin
                event_args.Graphics.TranslateTransform(0, -m_print_data_margin.Height);

                //print info 2
                DrawInfos2(event_args.Graphics, fixed_start_timestamp, m_print_start_timestamp, m_print_fixed_start_timestamp + ts_next_page, draw_area);
            }

            // True makes PrintDocument raise PrintPage again, and the next page continues from
            // m_print_start_timestamp.
            if (m_print_start_timestamp <= m_print_end_timestamp)
            {
                event_args.HasMorePages = true;
            }
            else
            {
                // Last page: the ADC heights stretched for paper and the monochrome flags go back
                // to the screen settings.
                event_args.HasMorePages = false;
                                
                //set back hardcopy to screen
                if (m_hardware_info.adc)
                {
                    m_sda_analog_manager.MaxHeight = m_adc_channel_height;
                    m_scl_analog_manager.MaxHeight = m_adc_channel_height;

                    m_sda_drawer.Height = m_adc_channel_height;
                    m_scl_drawer.Height = m_adc_channel_height;
                }

                m_message_drawer.Monochrome = false;
                if (m_hardware_info.adc)
                {
                    m_sda_drawer.Monochrome = false;
                    m_scl_drawer.Monochrome = false;
                }
                for (int i = 0; i < m_hardware_info.testpins_in; i++)
                {
                    TimeViewerTestPinDraw tst_drawer = (TimeViewerTestPinDraw)m_testpin_drawer_list[i];
                    tst_drawer.Monochrome = false;
                }
            }
        }

        /// <summary>
        /// Puts a bitmap of start_ts..end_ts at the current zoom on the clipboard. The width is the
        /// range in pixels plus the label column. The height adds the start-time text row, the time
        /// scale, the frame strip, 5 pixels of hatching, the switched-on ADC channels and the shown
        /// pins. With an 11-pixel font, two channels and two shown pins that is 11 + 25 + 25 + 5 +
        /// 140 + 60 = 266.
        /// </summary>
        public void CopyBitmapToClipboard(ulong start_ts, ulong end_ts)
        {
            int width;
            int height;
            BigInteger premessage = new BigInteger();

            // An empty or reversed range returns before end_ts − start_ts, which is unsigned and
            // would wrap.
            if (start_ts >= end_ts)
            {
                return;
            }

            //Image-width from gui
            premessage = m_convertor.TimeStamp2Coord(end_ts - start_ts);
            // TimeStamp2Coord returns a BigInteger, and IntValue narrows it to the pixel width.
            width = premessage.IntValue() + m_label_width;

            //Image-height from printing-area
            height = m_measure_font.Height(m_tv_time_draw.Font) + m_time_scale_height + m_message_height + 5; //+ 5 because of sda/scl hatchbrush
            if (m_hardware_info.adc)
            {
                if (m_adc_channel1_data)
                {
                    height += m_adc_channel_height;
                }
                if (m_adc_channel2_data)
                {
                    height += m_adc_channel_height;
                }
            }
            //+ testpins_height only if testpins is enable
            //or for more Testpin: testpin (height)* [number of testpin_channel]
            if (m_hardware_info.testpins_in > 0)
            {
                //Testpin-Configuration List of class TestpinConfig
                for (int i = 0; i < m_hardware_info.testpins_in; i++)
                {
                    if (TestpinShown(i))
                    {
                        height += m_testpins_height;
                    }
                }
            }

            // DrawCopyImage disposes grph; the bitmap itself goes to the clipboard.
            Bitmap outputImage = new Bitmap(width, height);
            Graphics grph = Graphics.FromImage(outputImage);
            grph.Clear(Color.White);
            // Passes the data width without the label column; DrawCopyImage draws the labels to
            // its left.
            DrawCopyImage(grph, start_ts, premessage.IntValue());
            Clipboard.SetDataObject(outputImage);
        }

        /// <summary>
        /// Works like CopyBitmapToClipboard, except that the height always reserves two ADC
        /// channels and two pin strips, whatever is switched on or installed. The image goes onto
        /// the clipboard as a Bitmap.
        /// </summary>
        public void CopyJpegToClipboard(ulong start_ts, ulong end_ts)
        {
            BigInteger premessage = new BigInteger();

            premessage = m_convertor.TimeStamp2Coord(end_ts - start_ts);
            int width = premessage.IntValue() + m_label_width;

            //+ 5 because of sda/scl hatchbrush
            //Image-height from printing-area                        
            int height = m_measure_font.Height(m_tv_time_draw.Font) + m_time_scale_height + m_message_height + (m_adc_channel_height * 2) + (m_testpins_height * 2) + 5;

            Bitmap outputImage = new Bitmap(width, height);
            Graphics grph = Graphics.FromImage(outputImage);
            grph.Clear(Color.White);
            DrawCopyImage(grph, start_ts, width);

            Clipboard.SetDataObject(outputImage);
        }

        /// <summary>
        /// Records the strips as a vector metafile. The metafile is created in memory against the
        /// control's device context, and that context is released before a Graphics is opened on
        /// the metafile itself.
        /// </summary>
        public void CopyWMFToClipboard(ulong start_ts, ulong end_ts)
        {
            Graphics graphics = this.CreateGraphics();
            IntPtr ptrDC = graphics.GetHdc();            
            MemoryStream memory = new MemoryStream();
            Metafile image = new Metafile(memory, ptrDC);            
            graphics.ReleaseHdc(ptrDC);
            graphics = Graphics.FromImage(image);            
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            //make message with bigint-class and send to convert to int            
            BigInteger intval = new BigInteger();  //clipboard can not be draw due bigger values
            intval = m_convertor.TimeStamp2Coord(end_ts - start_ts);            
            int width = intval.IntValue();
            // A width of zero or less returns before anything is drawn or put on the clipboard.
            if (width <= 0)
            {
                //nothing to draw if in graph is no data!!
                return;
            }

            // DrawCopyImage disposes the Graphics, which ends the recording before the metafile is
            // handed to the clipboard.
            DrawCopyImage(graphics, start_ts, width);

            // The enhanced metafile is handed over through the control's window handle.
            ClipboardMetafileHelper.PutEnhMetafileOnClipboard(this.Handle, image);
        }

        /// <summary>
        /// Writes the image of start_ts..end_ts to an open file, in the format named by the file's
        /// extension as written in lower case: ".bmp", ".jpg" or ".tif". A ".wmf" name returns
        /// without writing, and any other extension renders the image but saves nothing.
        /// </summary>
        public void CopyToFile(System.IO.FileStream file, ulong start_ts, ulong end_ts)
        {
            //make message with bigint-class and send to convert to int
            //clipboard can not be draw due bigger values
            BigInteger intval = new BigInteger();            
            intval = m_convertor.TimeStamp2Coord(end_ts - start_ts);

            //only WMF not supported
            if (file.Name.EndsWith(".wmf"))
            {
                return;
            }
            else
            {
                //Image-width from gui + label-width                
                int width = intval.IntValue() + m_label_width + 5;  //+ 5 because of sda/scl hatchbrush

                //Image-height from printing-area                        
                int height = m_measure_font.Height(m_tv_time_draw.Font) + m_time_scale_height + m_message_height + (m_adc_channel_height * 2) + (m_testpins_height * 2) + 5;

                //create empty image with calculated my width/height from above
                Bitmap img = new Bitmap(width, height);
                Graphics grph = Graphics.FromImage(img);
                grph.Clear(Color.White);
                // The data width is the range in pixels plus 5. A 600-pixel range makes a
                // 705-pixel image with 605 pixels of data.
                DrawCopyImage(grph, start_ts, width - m_label_width);

                if (file.Name.EndsWith(".bmp"))
                {
                    //bmp (bigger file)
                    //no width-manipulation needed
                    img.Save(file, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                else if (file.Name.EndsWith(".jpg"))
                {
                    //jpeg (smaller filesize)
                    //no width-manipulation needed
                    img.Save(file, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
                else if (file.Name.EndsWith(".tif"))
                {
                    //tiff (smaller filesize) 
                    img.Save(file, System.Drawing.Imaging.ImageFormat.Tiff);
                }
            }
        }

        #region rendering for the screen and the image export
        private bool m_time_scale_shown = true;

        /// <summary>
        /// A configuration value, or default_value if the configuration lacks it; unlike
        /// ConfigurationStorage.GetValueWithDefault the configuration is left as it is.
        /// </summary>
        public static T ConfigValue<T>(ConfigurationStorage config, string name, T default_value)
        {
            object value;
            // A stored value of another type counts as missing. For example, "resolution" stored
            // as a number instead of a string makes ExportImageWidth fall back to 1024.
            if (config != null && config.Values.TryGetValue(name, out value) && value is T)
                return (T)value;
            return default_value;
        }

        /// <summary>
        /// Whether the rendered image begins with the start time row and the time scale.
        /// </summary>
        public bool TimeScaleShown
        {
            get { return m_time_scale_shown; }
            set { m_time_scale_shown = value; }
        }

        /// <summary>
        /// First and last timestamp of the range an image export covers.
        /// </summary>
        public ulong StartTimestamp { get; set; }
        /// <summary>
        /// CalculateSizeOfImages treats an end before the start as equal to the start.
        /// </summary>
        public ulong EndTimestamp { get; set; }

        /// <summary>
        /// Pixel height of an image from RenderImage with the strips now switched on (time scale,
        /// frames, ADC channels, active test pins), with 5 pixels for the hatching at the bottom.
        /// </summary>
        public int ImageHeight
        {
            // Test pins are counted only through the configuration list, for entries up to
            // testpins_in whose TstActive is set; without a list no pin strip is counted. With an
            // 11-pixel font, all strips on, two 70-pixel channels and one active 30-pixel pin the
            // height is 11 + 25 + 25 + 140 + 30 + 5 = 236.
            get
            {
                int height = 0;
                // The start-time text row belongs to the time scale and is shown or hidden with
                // it.
                if (m_time_scale_shown)
                    height += m_measure_font.Height(m_tv_time_draw.Font) + m_time_scale_height;
                if (m_message_data)
                    height += m_message_height;
                if (m_hardware_info.adc)
                {
                    if (m_adc_channel1_data)
                        height += m_adc_channel_height;
                    if (m_adc_channel2_data)
                        height += m_adc_channel_height;
                }
                // The loop stops at the shorter of testpins_in and the list length.
                for (int i = 0; i < m_hardware_info.testpins_in && m_tst_config_list != null && i < m_tst_config_list.Count; i++)
                {
                    if (((TestpinConfig)m_tst_config_list[i]).TstActive)
                        height += m_testpins_height;
                }
                return height + 5;
            }
        }

        /// <summary>
        /// Renders data_width pixels of data from start_ts at the current zoom, with the label
        /// column on the left, into a new image of ImageHeight pixels.
        /// </summary>
        public Bitmap RenderImage(ulong start_ts, int data_width)
        {
            // A width below 1 is raised to 1 so the bitmap has at least one pixel of data. The
            // returned bitmap is new and is not kept here.
            if (data_width < 1)
                data_width = 1;
            Bitmap image = new Bitmap(m_label_width + data_width, ImageHeight);
            Graphics grph = Graphics.FromImage(image);
            grph.Clear(Color.White);
            // DrawCopyImage disposes grph
            DrawCopyImage(grph, start_ts, data_width);
            return image;
        }

        /// <summary>
        /// Switches the strips of an image export on or off as the export configuration says
        /// (keys messages, timescale, adc_sda, adc_scl, tst_0..): a missing key leaves the strip on.
        /// </summary>
        public void ApplyExportConfig(ConfigurationStorage config)
        {
            // These are the same fields that MessageData, Channel1Data and Channel2Data expose, so
            // the export settings stay in effect for later copies too.
            m_message_data = ConfigValue(config, "messages", true);
            m_time_scale_shown = ConfigValue(config, "timescale", true);
            m_adc_channel1_data = ConfigValue(config, "adc_sda", true);
            m_adc_channel2_data = ConfigValue(config, "adc_scl", true);
            // Every configuration entry is switched, including entries beyond testpins_in.
            for (int i = 0; m_tst_config_list != null && i < m_tst_config_list.Count; i++)
            {
                ((TestpinConfig)m_tst_config_list[i]).TstActive = ConfigValue(config, "tst_" + i, true);
            }
        }

        /// <summary>
        /// The zoom factor of an image export: the configured one ("zoomfactor"), else the
        /// storage's current one.
        /// </summary>
        public int ExportZoomfactor(ConfigurationStorage config)
        {
            // Falls back to the convertor's current zoom; only a value stored as an int counts.
            return ConfigValue(config, "zoomfactor", Zoomfactor);
        }

        /// <summary>
        /// Width in pixels of one exported image ("resolution"; 1024 if not set or not a number).
        /// </summary>
        public int ExportImageWidth(ConfigurationStorage config)
        {
            int width;
            // Any value that does not parse, or that leaves no room past the label column, gives
            // 1024. With a 100-pixel label, "abc" and "80" both give 1024, while "1280" gives 1280
            // and thus 1180 pixels of data.
            if (!int.TryParse(ConfigValue(config, "resolution", "1024"), out width) || width <= m_label_width)
                width = 1024;
            return width;
        }

        /// <summary>
        /// Size of an image export of StartTimestamp..EndTimestamp with config: Width is the
        /// number of images, Height the pixel height of each. The range is cut into images of
        /// the configured width at the configured zoom factor.
        /// </summary>
        public Size CalculateSizeOfImages(ConfigurationStorage config)
        {
            // Applies the strip switches first so that ImageHeight reflects the export.
            ApplyExportConfig(config);
            int data_width = ExportImageWidth(config) - m_label_width;
            // Uses a separate convertor at the export zoom, so counting leaves the storage's own
            // zoom untouched.
            TimeViewerConvertor convertor = new TimeViewerConvertor(ExportZoomfactor(config));
            ulong end = Math.Max(EndTimestamp, StartTimestamp);
            BigInteger pixels = convertor.TimeStamp2Coord(end) - convertor.TimeStamp2Coord(StartTimestamp);
            // Rounds up: 2500 pixels in 924-pixel images give (2500 + 923) / 924 = 3 images, the
            // last one partly filled.
            BigInteger images = (pixels + (data_width - 1)) / data_width;
            // The count is clamped to the int range and raised to at least one, so an empty range
            // still yields one image.
            int count = (images > int.MaxValue) ? int.MaxValue : images.IntValue();
            return new Size(Math.Max(count, 1), ImageHeight);
        }

        /// <summary>
        /// Start timestamps of the images of an export with config, one per image, as counted by
        /// CalculateSizeOfImages. Sets the storage's zoom to the export zoom.
        /// </summary>
        public System.Collections.Generic.List<ulong> ExportImageStarts(ConfigurationStorage config)
        {
            // Counts first, which also applies the configuration. It then switches the storage's
            // zoom through the Zoomfactor setter, so the caches match the export zoom before
            // stepping.
            int count = CalculateSizeOfImages(config).Width;
            Zoomfactor = ExportZoomfactor(config);
            int data_width = ExportImageWidth(config) - m_label_width;
            System.Collections.Generic.List<ulong> starts = new System.Collections.Generic.List<ulong>();
            ulong start = StartTimestamp;
            for (int i = 0; i < count; i++)
            {
                starts.Add(start);
                // Each start is where the previous image's data_width pixels end, so the images
                // tile the range without gaps. The list holds exactly the counted number of
                // starts.
                start = m_convertor.GetEndTimeStamp(start, data_width);
            }
            return starts;
        }
        #endregion

        //
        // just internal methods
        //
        private void InitPrintComponents()
        {
            // A single 7-pixel Arial font for all print text, replacing the copy fonts.
            Font font = new Font("Arial", 7, FontStyle.Regular, GraphicsUnit.Pixel);

            //set default font for time scale and copy to clipboard
            m_tv_time_draw.Font = font;
            m_message_drawer.LabelFont = font;
            m_message_drawer.Font = font;
            m_tv_message_manager.Font = font;
            m_tv_message_manager.ChangeNotDrawableRange = 20;
            if (m_hardware_info.adc)
            {
                m_sda_drawer.Font = font;
                m_scl_drawer.Font = font;
            }

            // Shown pins get "1" and "0" as their two channel texts, set on the drawer itself and
            // replacing the configured texts.
            for (int i = 0; i < m_hardware_info.testpins_in; i++)
            {
                if (TestpinShown(i))
                {
                    TimeViewerTestPinDraw tst_drawer = (TimeViewerTestPinDraw)m_testpin_drawer_list[i];
                    //for better printing modus
                    tst_drawer.ChannelText1 = "1";
                    tst_drawer.ChannelText2 = "0";
                }
            }

            m_tv_time_draw.IgnoreZero = false;

            // With a 9-pixel font height the info box is 36 pixels high and the legend 29.
            m_print_info_height = m_measure_font.Height(m_tv_time_draw.Font) * 4;     //4 Lines to draw
            m_print_legend_height = m_measure_font.Height(m_tv_time_draw.Font) + 20;  //1 Line to draw + Border 10 x and y (m_print_line_space);
        }

        /// <summary>
        /// Copies print parameters into fields; only keys that are present change anything. Every
        /// change that affects the page layout sets m_calc_lines_per_page_new so that CalcPrint
        /// recounts. Values are unboxed with exact casts, so "start_ts" and "end_ts" must be ulong,
        /// "zoomfactor" int, the switches bool and "data_margin" RectangleF, or the cast throws.
        /// </summary>
        private void ParseHashTable(Hashtable param)
        {
            if (param.ContainsKey("data_margin"))
            {
                if (m_print_data_margin != (RectangleF)param["data_margin"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_data_margin = (RectangleF)param["data_margin"];
                }
            }
            if (param.ContainsKey("start_ts"))
            {
                if (m_print_start_timestamp != (ulong)param["start_ts"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_start_timestamp = (ulong)param["start_ts"];
                }
            }
            if (param.ContainsKey("end_ts"))
            {
                if (m_print_end_timestamp != (ulong)param["end_ts"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_end_timestamp = (ulong)param["end_ts"];
                }
            }
            if (param.ContainsKey("zoomfactor"))
            {
                if (m_zoomfactor != (int)param["zoomfactor"])
                {
                    m_calc_lines_per_page_new = true;
                    m_zoomfactor = (int)param["zoomfactor"];
                }
            }
            if (param.ContainsKey("info_box"))
            {
                if (m_print_info != (bool)param["info_box"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_info = (bool)param["info_box"];
                }
            }
            if (param.ContainsKey("message"))
            {
                if (m_print_message != (bool)param["message"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_message = (bool)param["message"];
                }
            }
            if (param.ContainsKey("adc_sda"))
            {
                if (m_print_adc_sda != (bool)param["adc_sda"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_adc_sda = (bool)param["adc_sda"];
                }
            }
            if (param.ContainsKey("adc_scl"))
            {
                if (m_print_adc_scl != (bool)param["adc_scl"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_adc_scl = (bool)param["adc_scl"];
                }
            }
            // Rebuilt on every call and indexed by pin number: one entry "tst_<pin>" per input
            // pin (a missing key prints that pin not), as PrintPages and CalcPrint index it up to
            // testpins_in.
            ArrayList testpins_before = (ArrayList)m_print_testpin_list.Clone();
            m_print_testpin_list.Clear();
            for (int pin = 0; pin < m_hardware_info.testpins_in; pin++)
            {
                string key = "tst_" + pin;
                bool print_pin = param.ContainsKey(key) && (bool)param[key];
                // A pin added since the last call, as on the first call when the old list is
                // empty, or a pin whose flag changed forces a recount.
                if (pin >= testpins_before.Count || (bool)testpins_before[pin] != print_pin)
                {
                    m_calc_lines_per_page_new = true;
                }
                m_print_testpin_list.Add(print_pin);
            }
            // The first two pins are mirrored into m_print_tst_0 and m_print_tst_1, which are
            // false when fewer pins exist.
            m_print_tst_0 = m_print_testpin_list.Count > 0 && (bool)m_print_testpin_list[0];
            m_print_tst_1 = m_print_testpin_list.Count > 1 && (bool)m_print_testpin_list[1];
            if (param.ContainsKey("legend"))
            {
                if (m_print_legend != (bool)param["legend"])
                {
                    m_calc_lines_per_page_new = true;
                    m_print_legend = (bool)param["legend"];
                }
            }
            // "mono" only chooses colours, so it does not force a recount.
            if (param.ContainsKey("mono"))
            {
                m_print_mono = (bool)param["mono"];
            }
        }

        /// <summary>
        /// Draws a framed one-row legend of four entries, each a text followed by a swatch, then
        /// moves the origin down by image_height. With 70 and 40 as spacings, the texts start at x
        /// 0, 110, 220 and 370 and the swatches at 70, 180, 290 and 440.
        /// </summary>
        private void DrawLegend(Graphics grph, int image_width, int image_height)
        {
            int small_space = 2;
            int height;
            int vertical_space;
            int horizontal_space;            
            vertical_space = 70;
            horizontal_space = 40;

            Region clipRect = new Region(new Rectangle(0, 0, image_width, image_height));
            grph.Clip = clipRect;
            
            //box
            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, image_width, image_height);

            //title
            Font mini_font = new Font("Arial", 8, FontStyle.Italic, GraphicsUnit.Pixel);
            height = m_measure_font.Height(mini_font);
            grph.DrawString("Legend: ", mini_font, m_black_brush, 0, 0);

            //row1 - 1.column
            grph.DrawString("Start Event: ", m_tv_time_draw.Font, m_black_brush, 0, small_space + height);
            // In monochrome the start and stop swatches use the message manager's hatch brushes;
            // otherwise they use its start and stop colours.
            if (m_message_drawer.Monochrome)
            {
                //hatchbrush
                HatchBrush hbrush = m_tv_message_manager.StartBrush;
                grph.FillRectangle(hbrush, vertical_space, small_space + height, 3, height);
            }
            else
            {
                //drawing                
                m_brush.Color = m_tv_message_manager.StartColor;
                grph.FillRectangle(m_brush, vertical_space, small_space + height, 3, height);
            }

            //row 1- 2.column
            grph.DrawString("Stop Event: ", m_tv_time_draw.Font, m_black_brush, vertical_space + horizontal_space, small_space + height);
            if (m_message_drawer.Monochrome)
            {
                //hatchbrush
                HatchBrush hbrush = m_tv_message_manager.StopBrush;
                grph.FillRectangle(hbrush, 2 * vertical_space + horizontal_space, small_space + height, 3, height);
            }
            else
            {
                //drawing                
                m_brush.Color = m_tv_message_manager.StopColor;
                grph.FillRectangle(m_brush, 2 * vertical_space + horizontal_space, small_space + height, 3, height);
            }

            //row1 - 3.column
            grph.DrawString("Not Drawable: ", m_tv_time_draw.Font, m_black_brush, 2 * vertical_space + 2 * horizontal_space, small_space + height);
            if (m_message_drawer.Monochrome || !m_message_drawer.Monochrome)
            {
                //hatchbrush
                HatchBrush hbrush = m_tv_message_manager.NotDrawable;
                grph.FillRectangle(hbrush, 3 * vertical_space + 2 * horizontal_space, small_space + height, 30, height);
                grph.DrawRectangle(m_black_pen, 3 * vertical_space + 2 * horizontal_space, small_space + height, 30, height);
            }

            //row1 - 4.column
            grph.DrawString("Bus idle: ", m_tv_time_draw.Font, m_black_brush, 3 * vertical_space + 4 * horizontal_space, small_space + height);
            if (m_message_drawer.Monochrome || !m_message_drawer.Monochrome)
            {
                //drawing                
                m_brush.Color = m_message_drawer.IdleColor;
                grph.FillRectangle(m_brush, 4 * vertical_space + 4 * horizontal_space, small_space + height, 30, height);
                grph.DrawRectangle(m_black_pen, 4 * vertical_space + 4 * horizontal_space, small_space + height, 30, height);
            }

            // Leaves the origin below the box for the caller.
            grph.TranslateTransform(0, image_height);
        }

        /// <summary>
        /// Draws only the info box frame and moves the origin down by image_height. PrintPages adds
        /// the text later through DrawInfos2.
        /// </summary>
        private void DrawInfos1(Graphics grph, ulong start_ts, int image_width, int image_height)
        {
            Region clipRect = new Region(new Rectangle(0, 0, image_width, image_height));
            grph.Clip = clipRect;

            //box
            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, image_width, image_height);

            grph.TranslateTransform(0, image_height);
        }

        /// <summary>
        /// Produces four time strings by running the scaler with different starts and reference
        /// timestamps and reading TimeBaseTooltip after each run. It then writes them, together
        /// with the radix, in two rows of two columns.
        /// </summary>
        private void DrawInfos2(Graphics grph, ulong start_timestamp, ulong end_timestamp, ulong interval_timestamp, int image_width)
        {
            string timestamp_abs;
            string timestamp_interval;
            string timestamp_sec;
            string timestamp_range;
            int offset_X1 = 75;
            int offset_Y1 = 7;
            int offset_X2 = image_width / 2;
            int height;

            // The scaler calls below use this width less 14. For an 800-pixel area that is 800 −
            // 100 − 28 − 14 = 658.
            int width = image_width;
            width -= m_print_label_width;  //is the width and height of the print-area
            width -= 2 * m_print_start_space;

            height = m_measure_font.Height(m_tv_time_draw.Font);

            //make first string with timebase
            m_tv_time_scaler.FirstTracedTimeStamp = m_first_traced_timestamp;
            // The first string is relative to the trace's first timestamp.
            m_tv_time_scaler.GetTimeScale(start_timestamp, width - 14);
            timestamp_sec = m_parsed_time_list.TimeBaseTooltip;

            //make second string
            m_tv_time_scaler.FirstTracedTimeStamp = m_print_fixed_start_timestamp;
            // The remaining three strings are relative to the job's fixed start, which stays set
            // on the scaler afterwards.
            m_tv_time_scaler.GetTimeScale(interval_timestamp, width - 14);
            timestamp_interval = m_parsed_time_list.TimeBaseTooltip;

            //make third string
            m_tv_time_scaler.GetTimeScale(start_timestamp, width - 14);
            timestamp_abs = m_parsed_time_list.TimeBaseTooltip;

            //make fourth string
            m_tv_time_scaler.GetTimeScale(end_timestamp, width - 14);
            timestamp_range = m_parsed_time_list.TimeBaseTooltip;

            Region clipRect = new Region(new Rectangle(0, 0, image_width, m_print_label_width));
            grph.Clip = clipRect;

            //title
            Font mini_font = new Font("Arial", 8, FontStyle.Italic, GraphicsUnit.Pixel);
            // The text rows sit at y = 7 + height and y = 7 + 2 × height. The second column starts
            // at half the width, and each value sits 75 pixels right of its caption.
            grph.DrawString("Info: ", mini_font, m_black_brush, 0, 0);

            //row1 - 1.column
            grph.DrawString("Absolute Time: ", m_tv_time_draw.Font, m_black_brush, 0, offset_Y1 + height);
            grph.DrawString(timestamp_sec, m_tv_time_draw.Font, m_black_brush, offset_X1, offset_Y1 + height);

            //row1 - 2.column
            grph.DrawString("Radix:", m_tv_time_draw.Font, m_black_brush, offset_X2, offset_Y1 + height);
            // A radix outside these three leaves the value blank.
            switch (m_tv_message_manager.Radix)
            {
                case TimeViewerMessageParser.MessageRadix.Hex:
                    {
                        grph.DrawString("Hexdecimal", m_tv_time_draw.Font, m_black_brush, offset_X2 + offset_X1, offset_Y1 + height);
                        break;
                    }
                case TimeViewerMessageParser.MessageRadix.Dec:
                    {
                        grph.DrawString("Decimal", m_tv_time_draw.Font, m_black_brush, offset_X2 + offset_X1, offset_Y1 + height);
                        break;
                    }
                case TimeViewerMessageParser.MessageRadix.Bin:
                    {
                        grph.DrawString("Binary", m_tv_time_draw.Font, m_black_brush, offset_X2 + offset_X1, offset_Y1 + height);
                        break;
                    }
            }

            //row2 - 1.column
            grph.DrawString("Time Interval: ", m_tv_time_draw.Font, m_black_brush, 0, offset_Y1 + 2 * height);
            grph.DrawString(timestamp_interval, m_tv_time_draw.Font, m_black_brush, offset_X1, offset_Y1 + 2 * height);

            //row2 - 2.column
            grph.DrawString("Time Range: ", m_tv_time_draw.Font, m_black_brush, offset_X2, offset_Y1 + 2 * height);
            grph.DrawString(timestamp_abs + " ... " + timestamp_range, m_tv_time_draw.Font, m_black_brush, offset_X2 + offset_X1, offset_Y1 + 2 * height);
        }

        /// <summary>
        /// Draws the time-scale strip of one print line: a label box with "Time:" and the exact
        /// time base below it, then the scale over the data width. It leaves the origin at the
        /// line's left edge, one scale height lower.
        /// </summary>
        private void PrintTimeScale(Graphics grph, ulong start_ts, int image_width)
        {
            int xpos = 0;
            int ypos = 0;

            image_width -= m_print_label_width;

            m_tv_time_scaler.TimeMode = TimeScaleMode.NewMode;
            // image_width is already without the label column; the left gap is taken off as well.
            m_tv_time_scaler.GetTimeScale(start_ts, image_width - m_print_start_space);
            Region clipRect;
            clipRect = new Region(new Rectangle(0, 0, m_print_label_width, m_time_scale_height));
            grph.Clip = clipRect;

            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, m_print_label_width, m_time_scale_height);

            grph.DrawString("Time: ", m_tv_time_draw.Font, m_black_brush, 0, 0);
            ypos = m_measure_font.Height(m_tv_time_draw.Font);

            grph.TranslateTransform(0, ypos);

            //first half to draw time mode sec
            m_tv_time_draw.DrawExactTimeBaseGraph(grph);

            //draw time scale            
            m_tv_time_draw.TimeScaleWidth = image_width;
            // 114 is the label width of 100 plus the 14-pixel gap, so the scale's zero sits where
            // the data area begins.
            xpos = 114;
            ypos = -m_measure_font.Height(m_tv_time_draw.Font);
            grph.TranslateTransform(xpos, ypos);
            // The clip starts 14 pixels to the left so scale text near the start can run into the
            // gap.
            clipRect = new Region(new Rectangle(-m_print_start_space, 0, image_width, m_time_scale_height));
            grph.Clip = clipRect;
            m_tv_time_draw.DrawGraph(grph);

            // Goes back to the label column's right edge to frame the whole data area, including
            // both gaps.
            xpos = -m_print_start_space; //width
            ypos = 0;  // height
            grph.TranslateTransform(xpos, ypos);
            clipRect = new Region(new Rectangle(0, 0, image_width, m_time_scale_height));
            grph.Clip = clipRect;
            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, image_width, m_time_scale_height);

            // Net shift over the method: x is 114 − 14 − 100 = 0, and y moves by the scale height
            // because the font-height shifts cancel.
            xpos = -m_print_label_width; //width
            ypos = m_time_scale_height;  // height
            grph.TranslateTransform(xpos, ypos);
        }

        /// <summary>
        /// Draws the frame strip of one print line: a "Frame:"/"#" label box, a light-grey band,
        /// the idle-coloured data area between the gaps, the frames, and hatching in a gap when
        /// frames continue past that side.
        /// </summary>
        private void PrintMessage(Graphics grph, ulong start_ts, int image_width)
        {
            int xpos = 0;
            int ypos = 0;
            int message_width;
            bool left_out_of_area = false;
            bool right_out_of_area = false;

            image_width -= m_print_label_width;
            message_width = image_width - 2 * m_print_start_space;
            Region clipRect;
            
            clipRect = new Region(new Rectangle(0, 0, m_print_label_width, m_message_drawer.Height));
            grph.Clip = clipRect;
            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, m_print_label_width, m_message_drawer.Height);

            grph.DrawString("Frame: ", m_message_drawer.Font, m_black_brush, (float)0, (float)0);
            ypos = m_measure_font.Height(m_message_drawer.Font);

            grph.TranslateTransform(0, ypos);

            grph.DrawString("#", m_message_drawer.Font, m_black_brush, 0, 0);

            xpos = m_print_label_width;
            ypos = -m_measure_font.Height(m_message_drawer.Font);
            grph.TranslateTransform(xpos, ypos);

            //get all parsed messages between start/end and convert it to coordinates
            m_tv_message_manager.GetParsedMessageList(start_ts, message_width);
            // A first item starting at a negative x means a frame began before this line; only
            // that first item is checked.
            if (m_parsed_message_list.Count > 0)
            {
                ParsedMessageItem parsed_item = (ParsedMessageItem)m_parsed_message_list[0];
                switch (parsed_item.Type)
                {
                    case MessageItemType.Rect:
                        {
                            Rect msgRect = (Rect)parsed_item;
                            if (msgRect.X1Coord < 0)
                            {
                                left_out_of_area = true;
                            }
                            break;
                        }
                    case MessageItemType.Line:
                        {
                            Line msgLine = (Line)parsed_item;
                            if (msgLine.X1Coord < 0)
                            {
                                left_out_of_area = true;
                            }
                            break;
                        }
                    case MessageItemType.Area:
                        {
                            Area msgArea = (Area)parsed_item;
                            if (msgArea.X1Coord < 0)
                            {
                                left_out_of_area = true;
                            }
                            break;
                        }
                    case MessageItemType.NotDrawable:
                        {
                            NotDrawable msgNotDrawable = (NotDrawable)parsed_item;
                            if (msgNotDrawable.X1Coord < 0)
                            {
                                left_out_of_area = true;
                            }
                            break;
                        }
                }
            }

            // now draw in defined area            
            //time-area
            clipRect = new Region(new Rectangle(0, 0, image_width, m_message_height));
            grph.Clip = clipRect;

            //horizontal drawn area
            m_brush.Color = Color.LightGray;
            // Light grey covers the full width, and the idle colour then covers only the data
            // area, so the two 14-pixel gaps stay grey.
            grph.FillRectangle(m_brush, 0, 0, image_width, m_message_drawer.Height);

            //vertical drawn area (the timeslot)
            m_brush.Color = m_message_drawer.IdleColor;
            grph.FillRectangle(m_brush, m_print_start_space, 0, message_width, m_message_drawer.Height);

            xpos = m_print_start_space;
            ypos = 0;
            grph.TranslateTransform(xpos, ypos);

            //messages            
            clipRect = new Region(new Rectangle(0, 0, message_width, m_message_drawer.Height));
            grph.Clip = clipRect;
            m_message_drawer.DataWidth = message_width;
            // DrawGraph reports whether a frame runs past the right edge.
            right_out_of_area = m_message_drawer.DrawGraph(grph);
            if (right_out_of_area)
            {                
                //clear bottom
                clipRect = new Region(new Rectangle(message_width - 2, 0, 16, m_message_drawer.Height));
                grph.Clip = clipRect;
                HatchBrush hbrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
                Pen hpen = new Pen(hbrush, 2);
                //draw out of mode
                grph.DrawLine(hpen, message_width, 1, message_width + (m_print_start_space), 1);
                grph.DrawLine(hpen, message_width, (m_message_drawer.Height) - 1, message_width + m_print_start_space, (m_message_drawer.Height) - 1);

                //if FIRSTBIT outside visible: draw border
                //draw-out border
                float xf = message_width - 0.5f;
                float yf2 = 0 + 0.5f;
                float yf1 = m_message_drawer.Height - 0.5f;
                grph.DrawLine(m_white_pen, xf, yf2, xf, yf1);
            }

            xpos = -m_print_start_space;
            ypos = 0;
            grph.TranslateTransform(xpos, ypos);

            //clear border around
            clipRect = new Region(new Rectangle(0, 0, image_width, m_message_drawer.Height));
            grph.Clip = clipRect;
            if (left_out_of_area)
            {                
                //clear bottom
                HatchBrush hbrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
                Pen hpen = new Pen(hbrush, 2);
                //draw out of mode
                grph.DrawLine(hpen, 0, 1, m_print_start_space, 1);
                grph.DrawLine(hpen, 0, (m_message_drawer.Height) - 1, m_print_start_space, (m_message_drawer.Height) - 1);

                //if FIRSTBIT outside visible: draw border
                float xfp = m_print_start_space + 0.5f;
                float yffp = 0 + 0.5f;
                float yfpp = m_message_drawer.Height - 0.5f;
                grph.DrawLine(m_white_pen, xfp, yffp, xfp, yfpp);
            }

            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, image_width, m_message_drawer.Height);
            grph.DrawLine(m_black_pen, 0, 0, image_width, 0);
            grph.DrawLine(m_black_pen, 0, m_message_drawer.Height, image_width, m_message_drawer.Height);            

            xpos = -m_print_label_width; //width
            // Moves down one pixel less than the strip height, so the next strip's top border lies
            // on this strip's bottom border.
            ypos = m_message_height - 1;  // height
            grph.TranslateTransform(xpos, ypos);            
        }

        /// <summary>
        /// Draws the SDA channel of one print line at the stretched print height, using the same
        /// label box, grey gaps and hatching scheme as the frame strip. last_coord is the right
        /// edge of the data area.
        /// </summary>
        private void PrintADC_SDA(Graphics grph, ulong start_ts, int image_width, int last_coord)
        {
            int xpos = 0;
            int ypos = 0;
            int message_width;
            bool left_out_of_area = false;
            bool right_out_of_area = false;

            // Cleared first so the fetch starts from an empty list at the new height.
            m_sda_analog_manager.ClearAll();
            image_width -= m_print_label_width;  //width
            message_width = image_width - 2 * m_print_start_space;

            //set real height for print-page
            m_sda_analog_manager.MaxHeight = m_print_adc_channel_height;
            // PrintPages restores this height to m_adc_channel_height at the end of the job.
            m_sda_drawer.Height = m_print_adc_channel_height;

            m_sda_analog_manager.GetParsedAnalogList(start_ts, message_width);

            //check out of area
            if (m_parsed_sda_list.Count > 0)
            {   //start            
                int xpos_start = 0;
                int xpos_end = 0;

                //get X-Position from START-Value
                SignalItem parse = (SignalItem)m_parsed_sda_list[0];
                switch (parse.Type)
                {
                    case SignalItemType.Line:
                        {
                            SignalLine sdaLine = (SignalLine)parse;
                            xpos_start = sdaLine.X1Coord;
                            break;
                        }
                    case SignalItemType.SamplePoint:
                        {
                            SignalPoint sdaPoint = (SignalPoint)parse;
                            xpos_start = sdaPoint.X1Coord;
                            break;
                        }
                    case SignalItemType.Pretrigger:
                        {
                            PretriggerLine sdaPre = (PretriggerLine)parse;
                            xpos_start = sdaPre.X1Coord;
                            break;
                        }
                }
                // A first item at or left of 0 counts as starting before the line; a line, a
                // sample point and a pretrigger all use X1Coord for this test.
                if (xpos_start <= 0)
                {
                    left_out_of_area = true;
                }

                //end            
                parse = (SignalItem)m_parsed_sda_list[m_parsed_sda_list.Count - 1];
                // The end check looks at the last item, or at the one before it when the last item
                // is a pretrigger. A line uses its X2Coord and a sample point its X1Coord, and a
                // lone pretrigger leaves xpos_end at 0.
                if (parse.Type == SignalItemType.Pretrigger && m_parsed_sda_list.Count >= 2)
                {//PRE: If last entry is "PreTrigger" then point to the last entry BEFORE pretrigger
                    //if NO return then watched line=last line, 
                    //if YES return then watched line=last line-1(is one before last line)
                    parse = (SignalItem)m_parsed_sda_list[m_parsed_sda_list.Count - 2];
                }
                
                switch (parse.Type)
                {
                    case SignalItemType.Line:
                        {
                            SignalLine sdaLine = (SignalLine)parse;
                            xpos_end = sdaLine.X2Coord;
                            break;
                        }
                    case SignalItemType.SamplePoint:
                        {
                            SignalPoint sdaPoint = (SignalPoint)parse;
                            xpos_end = sdaPoint.X1Coord;
                            break;
                        }
                }
                // Reaching last_coord is enough: with a 672-pixel data area, a line ending at 672
                // gets right hatching.
                if (xpos_end >= last_coord)
                {
                    right_out_of_area = true;
                }
            }

            //draw ADC-Label-Area
            //label
            Region clipRect;
            clipRect = new Region(new Rectangle(0, 0, m_print_label_width, m_sda_drawer.Height));
            grph.Clip = clipRect;

            m_brush.Color = Color.White;
            grph.FillRectangle(m_brush, 0, 0, m_print_label_width, m_sda_drawer.Height);

            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, m_print_label_width, m_sda_drawer.Height);

            m_sda_drawer.DrawLabelGraph(grph);

            xpos = m_print_label_width; //width
            ypos = 0;  // height
            grph.TranslateTransform(xpos, ypos);

            // now draw in defined area            
            //time-area
            clipRect = new Region(new Rectangle(0, 0, image_width, m_sda_drawer.Height));
            grph.Clip = clipRect;

            //horizontal drawn area
            m_brush.Color = Color.LightGray;
            grph.FillRectangle(m_brush, 0, 0, image_width, m_sda_drawer.Height);

            //out of area
            if (left_out_of_area)
            {                
                //clear bottom
                HatchBrush hbrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
                Pen hpen = new Pen(hbrush, 2);
                //draw out of mode
                grph.DrawLine(hpen, 0, 1, m_print_start_space, 1);
                grph.DrawLine(hpen, 0, (m_sda_drawer.Height) - 1, m_print_start_space, (m_sda_drawer.Height) - 1);

                //if FIRSTBIT outside visible: draw border
                float xfp = m_print_start_space + 0.5f;
                float yffp = 0 + 0.5f;
                float yfpp = m_sda_drawer.Height - 0.5f;
                grph.DrawLine(m_white_pen, xfp, yffp, xfp, yfpp);
            }

            xpos = m_print_start_space;
            ypos = 0;
            grph.TranslateTransform(xpos, ypos);

            //vertical drawn area (the timeslot)
            clipRect = new Region(new Rectangle(0, 0, message_width, m_sda_drawer.Height));
            grph.Clip = clipRect;
            m_brush.Color = Color.White;
            grph.FillRectangle(m_brush, 0, 0, message_width, m_sda_drawer.Height);
            m_sda_drawer.DrawGraph(grph);

            //clear border around
            if (right_out_of_area)
            {                
                //clear bottom
                clipRect = new Region(new Rectangle(message_width - 2, 0, 16, m_sda_drawer.Height));
                grph.Clip = clipRect;
                HatchBrush hbrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
                Pen hpen = new Pen(hbrush, 2);
                //draw out of mode
                grph.DrawLine(hpen, message_width, 1, message_width + m_print_start_space, 1);
                grph.DrawLine(hpen, message_width, (m_sda_drawer.Height) - 1, message_width + m_print_start_space, (m_sda_drawer.Height) - 1);

                //if FIRSTBIT outside visible: draw border
                float xfp = message_width - 0.5f;
                float yffp = 0 + 0.5f;
                float yfpp = m_sda_drawer.Height - 0.5f;
                grph.DrawLine(m_white_pen, xfp, yffp, xfp, yfpp);
            }

            xpos = -m_print_start_space;
            ypos = 0;
            grph.TranslateTransform(xpos, ypos);            

            //restore graph
            clipRect = new Region(new Rectangle(0, 0, image_width, m_sda_drawer.Height));
            grph.Clip = clipRect;
            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, image_width, m_sda_drawer.Height);            

            xpos = -m_print_label_width;  //width
            // Moves down by the full print height and back to the left edge.
            ypos = m_print_adc_channel_height;  // height
            grph.TranslateTransform(xpos, ypos);            
        }

        /// <summary>
        /// Performs the same drawing as PrintADC_SDA, but with the SCL manager and drawer.
        /// </summary>
        private void PrintADC_SCL(Graphics grph, ulong start_ts, int image_width, int last_coord)
        {
            int xpos = 0;
            int ypos = 0;
            int message_width;
            bool left_out_of_area = false;
            bool right_out_of_area = false;

            m_scl_analog_manager.ClearAll();
            image_width -= m_print_label_width;  //width
            message_width = image_width - 2 * m_print_start_space;

            //set real height for print-page
            m_scl_analog_manager.MaxHeight = m_print_adc_channel_height;
            m_scl_drawer.Height = m_print_adc_channel_height;

            m_scl_analog_manager.GetParsedAnalogList(start_ts, message_width);

            //check out of area
            if (m_parsed_scl_list.Count > 0)
            {   //start            
                int xpos_start = 0;
                int xpos_end = 0;

                //get X-Position from START-Value
                SignalItem parse = (SignalItem)m_parsed_scl_list[0];
                switch (parse.Type)
                {
                    case SignalItemType.Line:
                        {
                            SignalLine sclLine = (SignalLine)parse;
                            xpos_start = sclLine.X1Coord;
                            break;
                        }
                    case SignalItemType.SamplePoint:
                        {
                            SignalPoint sclPoint = (SignalPoint)parse;
                            xpos_start = sclPoint.X1Coord;
                            break;
                        }
                    case SignalItemType.Pretrigger:
                        {
                            PretriggerLine sclPre = (PretriggerLine)parse;
                            xpos_start = sclPre.X1Coord;
                            break;
                        }
                }
                if (xpos_start <= 0)
                {
                    left_out_of_area = true;
                }

                //end            
                parse = (SignalItem)m_parsed_scl_list[m_parsed_scl_list.Count - 1];
                if (parse.Type == SignalItemType.Pretrigger && m_parsed_scl_list.Count >= 2)
                {//PRE: If last entry is "PreTrigger" then point to the last entry BEFORE pretrigger
                    //if NO return then watched line=last line, 
                    //if YES return then watched line=last line-1(is one before last line)
                    parse = (SignalItem)m_parsed_scl_list[m_parsed_scl_list.Count - 2];
                }

                switch (parse.Type)
                {
                    case SignalItemType.Line:
                        {
                            SignalLine sclLine = (SignalLine)parse;
                            xpos_end = sclLine.X2Coord;
                            break;
                        }
                    case SignalItemType.SamplePoint:
                        {
                            SignalPoint sclPoint = (SignalPoint)parse;
                            xpos_end = sclPoint.X1Coord;
                            break;
                        }
                }
                if (xpos_end >= last_coord)
                {
                    right_out_of_area = true;
                }
            }

            //draw ADC-Label-Area
            //label
            Region clipRect;
            clipRect = new Region(new Rectangle(0, 0, m_print_label_width, m_scl_drawer.Height));
            grph.Clip = clipRect;

            m_brush.Color = Color.White;
            grph.FillRectangle(m_brush, 0, 0, m_print_label_width, m_scl_drawer.Height);

            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, m_print_label_width, m_scl_drawer.Height);

            m_scl_drawer.DrawLabelGraph(grph);

            xpos = m_print_label_width; //width
            ypos = 0;  // height
            grph.TranslateTransform(xpos, ypos);

            // now draw in defined area            
            //time-area
            clipRect = new Region(new Rectangle(0, 0, image_width, m_scl_drawer.Height));
            grph.Clip = clipRect;

            //horizontal drawn area
            m_brush.Color = Color.LightGray;
            grph.FillRectangle(m_brush, 0, 0, image_width, m_scl_drawer.Height);

            //out of area
            //clear bottom
            HatchBrush hbrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
            // The hatch pen is made once up front and used for either side.
            Pen hpen = new Pen(hbrush, 2);
            if (left_out_of_area)
            {
                //draw out of mode
                grph.DrawLine(hpen, 0, 1, m_print_start_space, 1);
                grph.DrawLine(hpen, 0, (m_scl_drawer.Height) - 1, m_print_start_space, (m_scl_drawer.Height) - 1);
                
                //if FIRSTBIT outside visible: draw border
                float xfp = m_print_start_space + 0.5f;
                float yffp = 0 + 0.5f;
                float yfpp = m_scl_drawer.Height - 0.5f;
                grph.DrawLine(m_white_pen, xfp, yffp, xfp, yfpp);                
            }

            xpos = m_print_start_space;
            ypos = 0;
            grph.TranslateTransform(xpos, ypos);

            //vertical drawn area (the timeslot)
            clipRect = new Region(new Rectangle(0, 0, message_width, m_scl_drawer.Height));
            grph.Clip = clipRect;
            m_brush.Color = Color.White;
            grph.FillRectangle(m_brush, 0, 0, message_width, m_scl_drawer.Height);
            m_scl_drawer.DrawGraph(grph);

            //clear border around
            if (right_out_of_area)
            {
                //draw out of mode
                clipRect = new Region(new Rectangle(message_width - 2, 0, 16, m_scl_drawer.Height));
                grph.Clip = clipRect;

                grph.DrawLine(hpen, message_width, 1, message_width + m_print_start_space, 1);
                grph.DrawLine(hpen, message_width, (m_scl_drawer.Height) - 1, message_width + m_print_start_space, (m_scl_drawer.Height) - 1);

                //if SECBIT outside visible: draw border
                float xfp = message_width - 0.5f;
                float yffp = 0 + 0.5f;
                float yfpp = m_scl_drawer.Height - 0.5f;
                grph.DrawLine(m_white_pen, xfp, yffp, xfp, yfpp);                
            }

            xpos = -m_print_start_space;
            ypos = 0;
            grph.TranslateTransform(xpos, ypos);

            //restore graph
            clipRect = new Region(new Rectangle(0, 0, image_width, m_scl_drawer.Height));
            grph.Clip = clipRect;

            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, image_width, m_scl_drawer.Height);

            xpos = -m_print_label_width; //width
            ypos = m_print_adc_channel_height;  // height
            grph.TranslateTransform(xpos, ypos);            
        }

        /// <summary>
        /// Draws one pin strip of a print line and returns its height. PrintPages calls it only for
        /// flagged pins, so the flag check passes when called from there.
        /// </summary>
        private int PrintTestpins(Graphics grph, ulong start_ts, int image_width, int last_coord, int index)
        {
            int xpos = 0;
            int ypos = 0;
            int message_width;
            bool left_out_of_area = false;
            bool right_out_of_area = false;

            image_width -= m_print_label_width;  //width
            message_width = image_width - 2 * m_print_start_space;

            if ((bool)m_print_testpin_list[index] == true)
            {
                TimeViewerTestPinManager tst_manager = (TimeViewerTestPinManager)m_testpin_manager_list[index];
                TimeViewerTestPinDraw tst_drawer = (TimeViewerTestPinDraw)m_testpin_drawer_list[index];
                ArrayList tst_list = (ArrayList)m_tst_list[index];
                // Both the fetch and the white fill below use last_coord, the data width
                // PrintPages passed in.
                tst_manager.GetParsedSignalList(start_ts, last_coord);

                //check out of area
                if (tst_list.Count > 0)
                {
                    //check START
                    Transition parse = (Transition)tst_list[0];
                    // Unlike the ADC strips, the left test is strictly below 0 and the right test
                    // strictly past last_coord.
                    if (parse.X1Coord < 0)
                    {
                        left_out_of_area = true;
                    }
                    //check END
                    parse = (Transition)tst_list[tst_list.Count - 1];
                    if (parse.X2Coord > last_coord)    //count would point to the number of entries count>0, but index starts with 0
                    {
                        right_out_of_area = true;
                    }
                }

                //draw ADC-Label-Area
                //label
                Region clipRect;
                clipRect = new Region(new Rectangle(0, 0, m_print_label_width, m_testpins_height));
                grph.Clip = clipRect;

                m_brush.Color = Color.White;
                grph.FillRectangle(m_brush, 0, 0, m_print_label_width, m_testpins_height);

                m_black_pen.Width = 1f;
                grph.DrawRectangle(m_black_pen, 0, 0, m_print_label_width, m_testpins_height);                    

                tst_drawer.DrawLabelGraph(grph);

                xpos = m_print_label_width; //width
                ypos = 0;  // height
                grph.TranslateTransform(xpos, ypos);

                // now draw in defined area                    
                //time-area
                clipRect = new Region(new Rectangle(0, 0, image_width, m_testpins_height));
                grph.Clip = clipRect;

                //horizontal drawn area
                m_brush.Color = Color.LightGray;
                grph.FillRectangle(m_brush, 0, 0, image_width, m_testpins_height);

                xpos = m_print_start_space;
                ypos = 0;
                grph.TranslateTransform(xpos, ypos);

                //vertical drawn area (the timeslot)
                clipRect = new Region(new Rectangle(0, 0, message_width, m_testpins_height));
                grph.Clip = clipRect;
                //white background
                m_brush.Color = Color.White;
                grph.FillRectangle(m_brush, 0, 0, last_coord, m_testpins_height);
                //draw graph
                tst_drawer.DataWidth = message_width;
                tst_drawer.DrawGraph(grph);

                xpos = -m_print_start_space;
                ypos = 0;
                grph.TranslateTransform(xpos, ypos);

                //clear border around
                clipRect = new Region(new Rectangle(0, 0, image_width, m_testpins_height));
                grph.Clip = clipRect;
                HatchBrush hbrush = new HatchBrush(HatchStyle.BackwardDiagonal, Color.Black, Color.Transparent);
                Pen hpen = new Pen(hbrush, 2);
                if (left_out_of_area)
                {                        
                    //draw out of mode
                    grph.DrawLine(hpen, 0, 1, m_print_start_space, 1);
                    grph.DrawLine(hpen, 0, (m_testpins_height) - 1, m_print_start_space, (m_testpins_height) - 1);
                }
                if (right_out_of_area)
                {                        
                    //clear bottom
                    message_width = image_width - m_print_start_space;
                    // With the origin back at the band's left edge, image_width − 14 is where the
                    // right gap starts.
                    grph.DrawLine(hpen, message_width, 1, message_width + m_print_start_space, 1);
                    grph.DrawLine(hpen, message_width, (m_testpins_height) - 1, message_width + m_print_start_space, (m_testpins_height) - 1);
                }
                m_black_pen.Width = 1f;
                grph.DrawRectangle(m_black_pen, 0, 0, image_width, m_testpins_height);                    

                xpos = -m_print_label_width; //width
                ypos = m_testpins_height;  // height
                grph.TranslateTransform(xpos, ypos);
            }

            return m_testpins_height;
        }

        // just internal method --> drawing for CopyToClipboard
        private void DrawCopyImage(Graphics grph, ulong start_ts, int image_width)
        {
            // Paints the strips for copies and exports into grph in a fixed order, then disposes
            // grph, so callers must not use it afterwards. Each strip routine starts with the
            // origin at the data area's left edge and leaves it there one strip lower.
            if (m_time_scale_shown)
            {
                DrawTimeScale(grph, start_ts, image_width);
            }
            else
            {
                // the strips start at the data area, as after the time scale
                grph.TranslateTransform(m_label_width, 0);
            }
            if (m_message_data)
            {
                DrawMessages(grph, start_ts, image_width);
            }
            if (m_hardware_info.adc)
            {
                DrawADC(grph, start_ts, image_width);
            }
            if (m_hardware_info.testpins_in > 0)
            {
                DrawTestpins(grph, start_ts, image_width);
            }
            
            // Returns to the image's left edge and draws a line across the label and data width at
            // the current height, under the last strip.
            int xpos = -m_label_width;
            int ypos = 0;
            grph.TranslateTransform(xpos, ypos);

            grph.DrawLine(m_black_pen, 0, 0, m_label_width + image_width, 0);

            grph.Dispose();
        }

        // just internal method --> drawing for CopyToClipboard
        private void DrawTimeScale(Graphics grph, ulong start_ts, int image_width)
        {
            // Draws the "Start Time:" row with the time base, then the scale strip below it. It
            // leaves the origin at x = m_label_width, lowered by the text row and the scale
            // height, which matches what ImageHeight counts.
            int xpos = 0;
            int ypos = 0;
            int realwidth = image_width - 1;

            //update time scaler with first traced and last traced timestamp
            m_tv_time_scaler.FirstTracedTimeStamp = m_first_traced_timestamp;            
            // The labels count from m_first_traced_timestamp, set just above, rather than from any
            // print start that PrintSetup may have left on the scaler.
            m_tv_time_scaler.TimeMode = TimeScaleMode.NewMode;

            m_tv_time_draw.TimeScaleWidth = image_width;

            m_tv_time_scaler.GetTimeScale(start_ts, image_width);
            // The background fill spans the width plus the caption's width, and two scale heights
            // plus a frame strip, so it extends under the strips drawn next.
            grph.FillRectangle(m_brush, 0, 0, image_width + m_measure_font.Width(m_tv_time_draw.Font, "Start Time: " + m_parsed_time_list.TimeBase), m_time_scale_height * 2 + m_message_height);
            grph.DrawString("Start Time: ", m_tv_time_draw.Font, m_black_brush, xpos, ypos);

            xpos = m_measure_font.Width(m_tv_time_draw.Font, "Start Time: ");
            ypos = (m_time_scale_height - m_measure_font.Height(m_tv_time_draw.Font)) / 2;

            grph.TranslateTransform(xpos, 0);
            m_tv_time_draw.DrawTimeBaseGraph(grph);

            // The origin has already moved by the caption width, so m_label_width minus that width
            // brings the total to the label width: with a 60-pixel caption, 60 + 40 = 100.
            xpos = m_label_width - xpos; //width
            ypos = m_measure_font.Height(m_tv_time_draw.Font);
            grph.TranslateTransform(xpos, ypos);

            Region clipRect = new Region(new Rectangle(0, 0, image_width, m_time_scale_height));
            grph.Clip = clipRect;

            // realwidth is one pixel less than the width, so the right border falls inside the
            // clip.
            grph.FillRectangle(m_brush, 0, 0, realwidth, m_time_scale_height);

            m_tv_time_draw.DrawGraph(grph);
            m_black_pen.Width = 1f;
            grph.DrawRectangle(m_black_pen, 0, 0, realwidth, m_time_scale_height);

            xpos = 0; //width
            ypos = m_time_scale_height;  // height
            grph.TranslateTransform(xpos, ypos);
        }

        // just internal method --> drawing for CopyToClipboard
        private int DrawMessages(Graphics grph, ulong start_ts, int image_width)
        {
            // Draws the frame strip of a copy and returns the value GetParsedMessageList gave;
            // DrawCopyImage does not use it.
            int xpos = 0;
            int ypos = 0;
            int realwidth = image_width - 1;

            int error_count = m_tv_message_manager.GetParsedMessageList(start_ts, image_width);

            //draw messages
            Region clipRect = new Region(new Rectangle(0, 0, realwidth, m_message_height));
            grph.Clip = clipRect;

            //get background-color
            m_brush.Color = m_message_drawer.IdleColor;
            grph.FillRectangle(m_brush, 0, 0, realwidth, m_message_height);

            m_message_drawer.DataWidth = image_width;
            m_message_drawer.DrawGraph(grph);
            
            clipRect = new Region(new Rectangle(0, 0, image_width, m_message_height));
            grph.Clip = clipRect;

            grph.DrawRectangle(m_black_pen, 0, 0, realwidth, m_message_height);

            xpos = -m_label_width;
            ypos = 0;  // height
            grph.TranslateTransform(xpos, ypos);

            //draw label-area
            clipRect = new Region(new Rectangle(0, 0, m_label_width, m_message_height));
            grph.Clip = clipRect;
            m_brush.Color = Color.White;
            grph.FillRectangle(m_brush, 0, 0, m_label_width, m_message_height);
            // Centres "Frame" vertically: a 25-pixel strip and an 11-pixel font give (25 − 11) / 2
            // = 7.
            int y_height = (m_message_height - m_measure_font.Height(m_message_drawer.Font)) / 2;
            grph.DrawString("Frame", m_message_drawer.Font, m_black_brush, 2, y_height);

            grph.DrawRectangle(m_black_pen, 0, 0, m_label_width, m_message_height);

            xpos = m_label_width; //width
            // Moves down one pixel less than the strip height, so the next strip's top border
            // overlaps this strip's bottom border.
            ypos = m_message_height - 1;  // height
            grph.TranslateTransform(xpos, ypos);

            return error_count; 
        }

        // just internal method --> drawing for CopyToClipboard
        private void DrawADC(Graphics grph, ulong start_ts, int image_width)
        {
            // Draws each switched-on ADC channel of a copy, SDA above SCL. Each channel is filled
            // with its configured background, which also becomes the drawer's idle colour, and
            // each moves the origin down by the full channel height.
            int xpos = 0;
            int ypos = 0;
            int realwidth = image_width - 1;

            // The manager is cleared before its fetch so no items from an earlier fetch remain in
            // the shared list.
            if (m_adc_channel1_data)
            {
                //scale @SDA --> SDA and SCL is measured in all sizes
                m_sda_analog_manager.ClearAll();
                Region clipRect = new Region(new Rectangle(0, 0, realwidth, m_adc_channel_height));
                grph.Clip = clipRect;

                m_sda_analog_manager.GetParsedAnalogList(start_ts, image_width);
                m_sda_drawer.IdleColor = m_channel1_background;
                m_brush.Color = m_channel1_background;
                grph.FillRectangle(m_brush, 0, 0, realwidth, m_adc_channel_height);

                m_sda_drawer.DataWidth = image_width;
                m_sda_drawer.DrawGraph(grph);

                clipRect = new Region(new Rectangle(0, 0, image_width, m_adc_channel_height));
                grph.Clip = clipRect;

                grph.DrawRectangle(m_black_pen, 0, 0, realwidth, m_adc_channel_height);                

                xpos = -m_label_width;
                ypos = 0;  // height
                grph.TranslateTransform(xpos, ypos);

                //draw label-area
                clipRect = new Region(new Rectangle(0, 0, m_label_width, m_adc_channel_height));
                grph.Clip = clipRect;
                m_brush.Color = Color.White;
                grph.FillRectangle(m_brush, 0, 0, m_label_width, m_adc_channel_height);
                m_sda_drawer.DrawLabelGraph(grph);

                grph.DrawRectangle(m_black_pen, 0, 0, m_label_width, m_adc_channel_height);

                xpos = m_label_width; //width
                ypos = m_adc_channel_height;  // height
                grph.TranslateTransform(xpos, ypos);
            }

            if (m_adc_channel2_data)
            {
                //scale @SCL
                m_scl_analog_manager.ClearAll();
                Region clipRect = new Region(new Rectangle(0, 0, realwidth, m_adc_channel_height));
                grph.Clip = clipRect;

                m_scl_drawer.DataWidth = image_width;
                m_scl_analog_manager.GetParsedAnalogList(start_ts, image_width);
                m_scl_drawer.IdleColor = m_channel2_background;
                m_brush.Color = m_channel2_background;
                grph.FillRectangle(m_brush, 0, 0, realwidth, m_adc_channel_height);
                m_scl_drawer.DrawGraph(grph);

                clipRect = new Region(new Rectangle(0, 0, image_width, m_adc_channel_height));
                grph.Clip = clipRect;

                grph.DrawRectangle(m_black_pen, 0, 0, realwidth, m_adc_channel_height);

                //draw label-area
                xpos = -m_label_width;
                ypos = 0;  // height
                grph.TranslateTransform(xpos, ypos);

                //draw label-area
                clipRect = new Region(new Rectangle(0, 0, m_label_width, m_adc_channel_height));
                grph.Clip = clipRect;
                m_brush.Color = Color.White;
                grph.FillRectangle(m_brush, 0, 0, m_label_width, m_adc_channel_height);
                m_scl_drawer.DrawLabelGraph(grph);

                grph.DrawRectangle(m_black_pen, 0, 0, m_label_width, m_adc_channel_height + 2);

                xpos = m_label_width; //width
                ypos = m_adc_channel_height;  // height
                grph.TranslateTransform(xpos, ypos);
            }
        }

        /// <summary>
        /// An input pin is drawn when its TestpinConfig is active; without a configuration list
        /// every pin is drawn.
        /// </summary>
        private bool TestpinShown(int index)
        {
            // With a list, the entry at index must exist and be a TestpinConfig.
            return m_tst_config_list == null || ((TestpinConfig)m_tst_config_list[index]).TstActive;
        }

        // just internal method --> drawing for CopyToClipboard
        private void DrawTestpins(Graphics grph, ulong start_ts, int image_width)
        {
            // Draws each shown pin strip of a copy in pin order; hidden pins take no space.
            int xpos = 0;
            int ypos = 0;
            int realwidth = image_width - 1;

            for (int i = 0; i < m_hardware_info.testpins_in; i++)
            {
                if (TestpinShown(i))
                {
                    TimeViewerTestPinManager tst_manager = (TimeViewerTestPinManager)m_testpin_manager_list[i];
                    TimeViewerTestPinDraw tst_drawer = (TimeViewerTestPinDraw)m_testpin_drawer_list[i];
                    tst_manager.GetParsedSignalList(start_ts, image_width);

                    // The clip is one pixel taller than the strip, so the frame's bottom edge at y
                    // = m_testpins_height stays visible.
                    Region clipRect = new Region(new Rectangle(0, 0, realwidth, m_testpins_height + 1));
                    grph.Clip = clipRect;

                    m_brush.Color = tst_drawer.IdleColor;
                    grph.FillRectangle(m_brush, 0, 0, realwidth, m_testpins_height);

                    tst_drawer.DataWidth = image_width;
                    tst_drawer.DrawGraph(grph);

                    clipRect = new Region(new Rectangle(0, 0, image_width, m_testpins_height + 1));
                    grph.Clip = clipRect;

                    grph.DrawRectangle(m_black_pen, 0, 0, realwidth, m_testpins_height);

                    xpos = -m_label_width;
                    ypos = 0;  // height
                    grph.TranslateTransform(xpos, ypos);

                    //draw label-area
                    clipRect = new Region(new Rectangle(0, 0, m_label_width, m_testpins_height + 1));
                    grph.Clip = clipRect;
                    m_brush.Color = Color.White;
                    grph.FillRectangle(m_brush, 0, 0, m_label_width, m_testpins_height);
                    tst_drawer.DrawLabelGraph(grph);

                    grph.DrawRectangle(m_black_pen, 0, 0, m_label_width, m_testpins_height);

                    xpos = m_label_width; //width
                    ypos = m_testpins_height;  // height
                    grph.TranslateTransform(xpos, ypos);
                }
            }
        }
    }
}
