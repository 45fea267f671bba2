/*
 * Models one cell of a grid that displays I2C bus captures as text, formatted numbers, bar and XY
 * graphs, value and time scales, or signal traces, chosen by ECellType. Each cell holds an array
 * of CellValue elements plus one CellValueSignals graphic that carries the scale maximum, time
 * window and cursors, and most format and ratio settings are pushed down into those objects. Draw
 * first pulls shared column settings through SetColumnProperties and compares the cell with a
 * snapshot of its last paint. It then sizes the cell with GetCellSize and hands off to a
 * type-specific painter. GetText turns the same content into plain, separated, ASCII table or HTML
 * lines, and the GetFormatedValue family builds the number strings with SI prefixes and locale
 * separators for both paths.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// One cell of the analyzer grid. It holds its values, its layout and its export settings,
    /// measures and draws itself from its ECellType, and turns its content into export text. Copies
    /// made with the copy constructor are compared on each Draw so unchanged cells are not
    /// repainted.
    /// </summary>
    public class MatrixCell
    {
        /// <summary>
        /// The icon bitmaps are static, so they are loaded once and shared by every cell. GetIcon
        /// maps an EIconType to one of them, and GetElementSize reserves room for any icon using
        /// the width of the 7-bit one.
        /// </summary>
        private static readonly Bitmap BITMAP_TRACER_ADDR7 = Properties.Resources.tracer__addr7;
        private static readonly Bitmap BITMAP_TRACER_ADDR8 = Properties.Resources.tracer__addr8;
        private static readonly Bitmap BITMAP_TRACER_ADDR10 = Properties.Resources.tracer__addr10;
        private static readonly Bitmap BITMAP_TRACER_TRANSMIT = Properties.Resources.tracer__tx;
        private static readonly Bitmap BITMAP_TRACER_RECEIVE = Properties.Resources.tracer__rx;
        private static readonly Bitmap BITMAP_TRACER_TRANSMIT_RECEIVE = Properties.Resources.tracer__tx_rx;
        private static readonly Bitmap BITMAP_TRACER_HS = Properties.Resources.tracer__hs;
        private static readonly Bitmap BITMAP_TRACER_LS = Properties.Resources.tracer__ls;
        private static readonly Bitmap BITMAP_TRACER_S = Properties.Resources.tracer__s;
        private static readonly Bitmap BITMAP_TRACER_P = Properties.Resources.tracer__p;
        private static readonly Bitmap BITMAP_TRACER_SP = Properties.Resources.tracer__sp;
        private static readonly Bitmap BITMAP_TRACER_OK = Properties.Resources.tracer__ok;
        private static readonly Bitmap BITMAP_TRACER_ERROR = Properties.Resources.tracer__err;

        public const float HEIGHT_SCALE = 0.5f;
        public const float HEIGHT_GRAPH_CELL = 0.5f;
        public const float HEIGHT_GRAPH_SIGNAL = 2f;
        public const float HEIGHT_GRAPH_SIGNAL_NUMBER = 3f;
        public const float HEIGHT_GRAPH_XY = 4f;
        /// <summary>
        /// BORDER_SCALE_SIGNALS_RIGHT is 10 and serves several roles: the right margin in pixels of
        /// signal graphs, the number of tenths a value scale is divided into (11 labels, 0 to 10),
        /// and the default MaxNumberArray.
        /// </summary>
        public const int BORDER_SCALE_SIGNALS_LEFT = 30;
        public const int BORDER_SCALE_SIGNALS_RIGHT = 10;
        public const int MAX_LINE_EXPORT = 3;
        /// <summary>
        /// These two widths match the bar resolution GetTextGraph writes with literals: 50
        /// characters for ASCII and 100 steps of 2 px for HTML.
        /// </summary>
        public const int EXPORT_GRAPH_WIDTH = 50;
        public const int EXPORT_HTML_GRAPH_WIDTH = 200;

        /// <summary>
        /// Top-left corner of the cell in drawing coordinates. Draw copies it into m_all_rect, and
        /// the painters offset every element from it.
        /// </summary>
        private Point m_position_cell;
        /// <summary>
        /// Stored size in pixels. A 0 dimension means "measure the content", which is why Text and
        /// the numeric SetValue overloads reset both parts to 0.
        /// </summary>
        private Size m_size_cell;
        /// <summary>
        /// Extra pixels added only to the painted rectangle in Draw. GetCellSize and the layout of
        /// the content ignore it.
        /// </summary>
        private int m_enhanced_width;
        /// <summary>
        /// Size in characters for text export. A positive width or height replaces the measured
        /// text length in GetTextCellSize, and the width pads ASCII table lines in GetText.
        /// </summary>
        private Size m_text_size_cell;
        /// <summary>
        /// Start of the visible time window in raw ULONG ticks. DrawSignals passes it to
        /// CalculateSignalGraphStartEnd, and zoom in DrawScaleSignals writes it on the column cell.
        /// </summary>
        private ulong m_start_value_graph_col;
        private ELanguageFormat m_language_format;
        private CellValue.EValueFormat m_value_format;
        /// <summary>
        /// Divisor that turns raw ULONG counts into display units. It is pushed into every element
        /// and the graphic, and GetValueFloat and GetFormatedValueInt divide by it for the ULONG
        /// formats.
        /// </summary>
        private ulong m_ratio;
        private ulong m_max_value_graph;
        /// <summary>
        /// Rectangle painted by the last Draw. It is set before the type painter runs, so
        /// GetTextCell places the byte areas of TEXT_SIGNAL cells inside the current rectangle.
        /// </summary>
        private Rectangle m_all_rect;
        private string m_text;
        /// <summary>
        /// After CreateValuesArray it always has at least one element. Most methods index it
        /// without a null check, so a cell made with the parameterless constructor needs Copy
        /// first.
        /// </summary>
        private CellValue[] m_all_Values;
        /// <summary>
        /// Carries the graph state of the cell: scale maximum, start and end times, time per pixel,
        /// cursors and graph area. It is separate from the value elements and is recreated whenever
        /// CreateValuesArray runs.
        /// </summary>
        private CellValueSignals m_graphic;
        private ECellType m_type_cell;
        /// <summary>
        /// Snapshot of the last painted state, used by Draw to skip unchanged cells. CopyObj does
        /// not copy it, so each instance keeps its own.
        /// </summary>
        private MatrixCell m_last_displayed_cell;
        /// <summary>
        /// Export settings read by GetText, GetIconText, RemoveInvalidChars and the scale and graph
        /// text builders.
        /// </summary>
        private SExportData m_export_data;
        /// <summary>
        /// Decimal and thousands separators chosen by CreateSeparators from LanguageFormat. Either
        /// may be empty, and an empty one turns ReplaceSeparator into a no-op.
        /// </summary>
        private string m_separator_dec;
        private string m_separator_1000;

        /// <summary>
        /// Setting the type also resets GraphMin10 to the default for that type.
        /// </summary>
        public ECellType CellType
        {
            get
            {
                return m_type_cell;
            }
            set
            {
                m_type_cell = value;
                SetMin10ForCellType();
            }
        }

        /// <summary>
        /// Unit text appended after the SI prefix in formatted values and scale captions.
        /// GetFormatedValue copies it into SDisplayValue.unit.
        /// </summary>
        public string PostValueText { get; set; }

        /// <summary>
        /// Setting the format rebuilds both separators at once, so the next formatted value uses
        /// them.
        /// </summary>
        public ELanguageFormat LanguageFormat
        {
            get
            {
                return m_language_format;
            }
            set
            {
                m_language_format = value;
                CreateSeparators();
            }
        }

        /// <summary>
        /// Clearing the stored size makes GetCellSize measure again for the new text.
        /// </summary>
        public string Text
        {
            get
            {
                return m_text;
            }
            set
            {
                m_text = value;
                m_size_cell.Width = 0;
                m_size_cell.Height = 0;
            }
        }

        public EIconType IconType { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color LineColor { get; set; }
        public Color ColorMarked { get; set; }
        public bool AddressDecimal { get; set; }
        public bool Address8Bit { get; set; }
        /// <summary>
        /// The Parse properties are written only by ParseValuesForAddress and describe its last
        /// run. ParseIsReceiveMessage is written only when an address byte is read.
        /// </summary>
        public int ParseI2cAddress { get; private set; }
        public bool ParseIs10Bit { get; private set; }
        public bool ParseIsReceiveMessage { get; private set; }
        public bool ParseIsHsMode { get; private set; }
        public bool ParseHasS { get; private set; }
        public bool ParseHasP { get; private set; }
        /// <summary>
        /// The ratio is passed on to every value and to the graphic, so all of them scale ULONG
        /// values the same way.
        /// </summary>
        public ulong ValueRatio
        {
            get
            {
                return m_ratio;
            }
            set
            {
                m_ratio = value;
                if (m_all_Values != null)
                {
                    for (int i = m_all_Values.Length - 1; i >= 0; i--)
                    {
                        m_all_Values[i].ValueRatio = m_ratio;
                    }
                }
                m_graphic.ValueRatio = m_ratio;
            }
        }

        /// <summary>
        /// Returns the cell's own array. Changing an element through it changes the cell directly,
        /// without resetting the stored size.
        /// </summary>
        public CellValue[] Values
        {
            get
            {
                return m_all_Values;
            }
        }

        public EAlignX AlignX { get; set; }
        public EAlignY AlignY { get; set; }
        /// <summary>
        /// Upper limit on the NUMBER elements GetTextCell joins. A value of 0, or one not smaller
        /// than the count, shows all of them.
        /// </summary>
        public int MaxNumberArray { get; set; }
        /// <summary>
        /// Column header cell whose graph window, widths and zoom flag Draw copies in through
        /// SetColumnProperties. Zoom in DrawScaleSignals writes back into it, so a SCALE_SIGNAL
        /// cell with ZoomSelected needs it set.
        /// </summary>
        public MatrixCell ColumnProperties { get; set; }

        /// <summary>
        /// The format is passed on to every value and to the graphic, so each element formats the
        /// same way.
        /// </summary>
        public CellValue.EValueFormat ValFormat
        {
            get
            {
                return m_value_format;
            }
            set
            {
                m_value_format = value;
                if (m_all_Values != null)
                {
                    for (int i = m_all_Values.Length - 1; i >= 0; i--)
                    {
                        m_all_Values[i].ValFormat = m_value_format;
                    }
                }
                m_graphic.ValFormat = m_value_format;
            }
        }

        /// <summary>
        /// Built without a graphics context, so the text is neither measured nor truncated, and no
        /// byte areas are recorded.
        /// </summary>
        public string StringValue
        {
            get
            {
                int max_element = 0;
                return this.GetTextCell(null, 0, ref max_element);
            }
        }

        public Point Position
        {
            get
            {
                return m_position_cell;
            }
            set
            {
                m_position_cell = value;
            }
        }

        /// <summary>
        /// Negative widths are ignored. A width of 0 makes GetCellSize measure the content again.
        /// </summary>
        public int Width
        {
            get
            {
                return m_size_cell.Width;
            }
            set
            {
                m_size_cell.Width = value >= 0 ? value : m_size_cell.Width;
            }
        }
        /// <summary>
        /// A positive value overrides both the stored and the measured width in GetCellSize.
        /// SetColumnProperties copies it from the column cell on each draw.
        /// </summary>
        public int FixedWidth { get; set; }
        
        public int Height
        {
            get
            {
                return m_size_cell.Height;
            }
            set
            {
                m_size_cell.Height = value >= 0 ? value : m_size_cell.Height;
            }
        }

        /// <summary>
        /// Extra width added to the painted rectangle only. Negative values are ignored.
        /// </summary>
        public int EnhancedWidth
        {
            get
            {
                return m_enhanced_width;
            }
            set
            {
                m_enhanced_width = value >= 0 ? value : m_enhanced_width;
            }
        }
        /// <summary>
        /// Width in characters that ASCII table export pads each text line to. It is also the
        /// target width of the ASCII bar in GetTextGraph.
        /// </summary>
        public int TextWidth
        {
            get
            {
                return m_text_size_cell.Width;
            }
            set
            {
                m_text_size_cell.Width = value >= 0 ? value : m_text_size_cell.Width;
            }
        }

        /// <summary>
        /// Height in text lines that GetTextCellSize reports when it is positive. Negative values
        /// are ignored.
        /// </summary>
        public int TextHeight
        {
            get
            {
                return m_text_size_cell.Height;
            }
            set
            {
                m_text_size_cell.Height = value >= 0 ? value : m_text_size_cell.Height;
            }
        }

        /// <summary>
        /// A hidden cell keeps its rectangle, but Draw paints only its background and border, and
        /// GetText exports empty text for it.
        /// </summary>
        public bool HideCell { get; set; }
        public bool DisplaySpace { get; set; }
        public string Caption { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// Moves the automatic prefix choice one step down in GetFormatedValueInt and
        /// GetFormatedValueFloat. Setting the cell type sets its default.
        /// </summary>
        public bool GraphMin10 { get; set; }
        public bool ZoomSelected { get; set; }
        /// <summary>
        /// TEXT_SIGNAL drawing scrolls so that MarkedByteIndex stays visible. StartByteIndex is
        /// added to the first byte shown.
        /// </summary>
        public int MarkedByteIndex { get; set; }
        public int StartByteIndex { get; set; }

        /// <summary>
        /// The getter builds a new ULONG_TEXT value on each call, so changes made to the returned
        /// object do not reach the cell. The setter keeps only the ULONG part.
        /// </summary>
        public CellValue StartGraphValueColumn
        {
            get
            {
                return new CellValue(m_start_value_graph_col, CellValue.EValueFormat.ULONG_TEXT);
            }
            set
            {
                m_start_value_graph_col = value.GetULong();
            }
        }

        /// <summary>
        /// Plain accessor for m_max_value_graph, which CopyObj and CompareCopyTwoObjects also
        /// carry.
        /// </summary>
        public ulong MaxValueColumnSignals
        {
            get
            {
                return m_max_value_graph;
            }
            set
            {
                m_max_value_graph = value;
            }
        }

        /// <summary>
        /// The getter wraps the graphic's scale maximum in a new CellValue. The setter hands the
        /// value to the graphic, and that is the way to change the maximum.
        /// </summary>
        public CellValue MaxValueColumn
        {
            get
            {
                return new CellValue(m_graphic.GetMaxValueScale());
            }
            set
            {
                m_graphic.SetMaxValueScale(value);
            }
        }

        /// <summary>
        /// Exposes m_graphic itself. Replacing it also replaces the object that SetColumnProperties
        /// and the painters work on.
        /// </summary>
        public CellValueSignals GraphicProperties
        {
            get
            {
                return m_graphic;
            }
            set
            {
                m_graphic = value;
            }
        }

        /// <summary>
        /// Values are created after CellType is set, so signal types get CellValueSignals elements.
        /// The default ratio of 1e9 is used by the ULONG formats when scaling.
        /// </summary>
        public MatrixCell(int number_values, ECellType type)
        {
            m_start_value_graph_col = 0;
            // The ratio is set before CreateValuesArray, so every element and the graphic created
            // there receive it.
            m_ratio = 1000000000;
            m_max_value_graph = 0;
            CellType = type;
            CreateValuesArray(number_values);
            DisplaySpace = false;
            Caption = "";
            ColumnName = "";
            m_text = "";
            PostValueText = "";
            this.IconType = EIconType.NO_ICON;
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
            this.LineColor = Color.FromArgb(208, 208, 208);
            this.ColorMarked = Color.DarkGray;
            this.AddressDecimal = false;
            this.Address8Bit = false;
            this.m_value_format = CellValue.EValueFormat.INT;
            this.MaxNumberArray = BORDER_SCALE_SIGNALS_RIGHT;
            // Each new cell gets its own Font object, but CopyObj and the copy path of
            // CompareCopyTwoObjects take over the source's instance.
            this.Font = new Font("Lucida Console", 8);
            this.AlignX = EAlignX.RIGHT;
            this.AlignY = EAlignY.CENTER;
            this.m_size_cell = new Size(0, 0);
            this.m_enhanced_width = 0;
            this.m_text_size_cell = new Size(0, 0);
            this.GraphMin10 = false;
            this.HideCell = false;
            this.m_last_displayed_cell = null;
            // GraphMin10 was cleared a few lines up, so the default for the type must be applied
            // again here.
            this.SetMin10ForCellType();
            this.m_export_data.text_format = ETextFormat.PLAIN;
            this.m_export_data.separator = "";
            // With max_line -1 no row counts as below the limit in HTML export, so every row gets
            // the "_all" variant of its class.
            this.m_export_data.max_line = -1;
            this.m_export_data.max_column = -1;
            this.m_language_format = ELanguageFormat.AUTO;
            // The separators depend on m_language_format, so this runs after the field is set.
            this.CreateSeparators();
        }

        /// <summary>
        /// Deep copy through CopyObj. Draw keeps such a copy as the snapshot of the last painted
        /// state.
        /// </summary>
        public MatrixCell(MatrixCell src)
        {
            CopyObj(src);
        }

        /// <summary>
        /// Leaves every field unset; Copy or the value setters must run before use.
        /// </summary>
        public MatrixCell()
        {
        }

        /// <summary>
        /// Overwrites this cell with a copy of src. The result is always true.
        /// </summary>
        public bool Copy(MatrixCell src)
        {
            return this.CopyObj(src);
        }

        /// <summary>
        /// The old array is saved before CreateValuesArray, because that call replaces every
        /// element. Each old value is then copied back, and the new one goes last. A null value
        /// leaves the cell unchanged.
        /// </summary>
        public bool AddValue(CellValue values_new)
        {
            if (values_new != null)
            {
                CellValue[] values_old = this.m_all_Values;
                int index_old = values_old.Length - 1;
                // index_old + 2 is the old count plus one. For example, three values give a new
                // array of four.
                CreateValuesArray(index_old + 2);
                for (int i = 0; i <= index_old; i++)
                {
                    // CreateValue builds each element as the type this cell needs and copies the
                    // old content into it.
                    m_all_Values[i] = this.CreateValue(values_old[i]);
                }
                this.m_all_Values[index_old + 1] = this.CreateValue(values_new);
            }
            return true;
        }

        /// <summary>
        /// An index out of range leaves the cell unchanged. Removing the last remaining value still
        /// leaves one new empty value, because CreateValuesArray keeps at least one element.
        /// </summary>
        public bool DeleteValue(int index_delete)
        {
            int number_values = this.m_all_Values.Length - 1;
            if (number_values >= 0 && index_delete >= 0 && index_delete <= number_values)
            {
                CellValue[] values_old = this.m_all_Values;
                int index_old = values_old.Length - 1;
                // number_values - 1 + 1 is the old count minus one. For example, deleting index 1
                // from a, b, c leaves a, c, because ndx only advances for kept values.
                this.CreateValuesArray(number_values - 1 + 1);
                int ndx = 0;
                for (int i = 0; i <= index_old; i++)
                {
                    if (i != index_delete)
                    {
                        this.m_all_Values[ndx++] = this.CreateValue(values_old[i]);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Resizes and clears at once: every element and the graphic are replaced by new ones, as
        /// in CreateValuesArray.
        /// </summary>
        public void SetNumberValues(int number_values)
        {
            CreateValuesArray(number_values);
        }

        /// <summary>
        /// Count of value elements, which is at least 1 once the array has been created.
        /// </summary>
        public int GetNumberValues()
        {
            return this.m_all_Values.Length;
        }

        /// <summary>
        /// Sums the signal time of every element whose exact type is CellValueSignals. Elements of
        /// any other type add nothing, and with none the result is 0.
        /// </summary>
        public ulong GetSignalsTime()
        {
            ulong times = 0;
            for (int i = this.m_all_Values.Length - 1; i >= 0; i--)
            {
                if (this.m_all_Values[i].GetType() == typeof(CellValueSignals))
                {
                    CellValueSignals sig = (CellValueSignals)this.m_all_Values[i];
                    times += sig.GetSignalsTime();
                }
            }
            return times;
        }

        /// <summary>
        /// Joins the signals of all signal values in order. It counts first to size the array and
        /// returns null when there are none.
        /// </summary>
        public BusSignal[] GetSignals()
        {
            CellValueSignals sig_default = new CellValueSignals(CellValue.EValueFormat.INT);
            BusSignal[] signals = null;
            int counter = 0;
            int end = this.m_all_Values.Length - 1;
            for (int i = 0; i <= end; i++)
            {
                if (this.m_all_Values[i].GetType() == typeof(CellValueSignals))
                {
                    CellValueSignals sig = (CellValueSignals)this.m_all_Values[i];
                    // -1 asks each value for its full signal count, so the array is sized exactly
                    // before CopySignals fills it.
                    counter += sig.GetSignalsLength(-1);
                }
            }
            if (counter > 0)
            {
                signals = new BusSignal[counter];
                int ndx = 0;
                for (int i = 0; i <= end; i++)
                {
                    if (this.m_all_Values[i].GetType() == typeof(CellValueSignals))
                    {
                        CellValueSignals sig = (CellValueSignals)this.m_all_Values[i];
                        // CopySignals advances ndx past what it wrote, so the next value continues
                        // where this one ended.
                        sig.CopySignals(signals, ref ndx);
                    }
                }
            }
            return signals;
        }

        /// <summary>
        /// Counts signals up to index_byte. Values before it count in full. The value at index_byte
        /// counts up to index_bit, or in full when index_bit is -1. An index_byte out of range
        /// counts all values.
        /// </summary>
        public int GetSignalsLength(int index_byte, int index_bit)
        {
            int count = 0;
            int end = this.m_all_Values.Length - 1;
            if (index_byte >= 0 && index_byte <= end)
            {
                end = index_byte;
            }
            for (int i = 0; i <= end; i++)
            {
                if (this.m_all_Values[i].GetType() == typeof(CellValueSignals))
                {
                    CellValueSignals sig = (CellValueSignals)this.m_all_Values[i];
                    // For example, index_byte 2 and index_bit 3 count values 0 and 1 in full and
                    // value 2 up to bit 3. Values after index 2 are not visited.
                    if (index_bit == -1 || i < index_byte)
                        count += sig.GetSignalsLength(-1);
                    else
                        count += sig.GetSignalsLength(index_bit);
                }
            }
            return count;
        }

        /// <summary>
        /// Counts the bit conditions of signal values 0 to index inclusive. A negative index counts
        /// every value.
        /// </summary>
        public int GetBitConditionLength(int index)
        {
            int count = 0;
            int end = this.m_all_Values.Length - 1;
            if (index >= 0)
            {
                end = index;
            }
            for (int i = 0; i <= end; i++)
            {
                if (this.m_all_Values[i].GetType() == typeof(CellValueSignals))
                {
                    CellValueSignals sig = (CellValueSignals)this.m_all_Values[i];
                    count += sig.BitConditionList.Count;
                }
            }
            return count;
        }

        /// <summary>
        /// Values are split on whitespace and each is parsed as hex. A token that cannot be parsed
        /// becomes 0.
        /// </summary>
        public void SetValuesFromString(string values_string)
        {
            // Splitting with an empty separator array splits on whitespace, and adjacent spaces
            // produce empty tokens. For example, "1A  FF" gives three tokens: 0x1A, an empty one
            // stored as 0, and 0xFF.
            string[] value_list = values_string.Split(new char[0]);
            int index_end = value_list.Length - 1;
            // The array is rebuilt to the token count before filling, so the old values are
            // dropped.
            CreateValuesArray(index_end + 1);
            for (int i = 0; i <= index_end; i++)
            {
                this.SetValue(i, value_list[i]);
            }
        }

        /// <summary>
        /// An index out of range returns a new empty CellValue that is not part of the cell, so
        /// writing to it has no effect on the cell.
        /// </summary>
        public CellValue GetValue(int index)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return new CellValue();
            }
            else
            {
                return this.m_all_Values[index];
            }
        }

        /// <summary>
        /// Sets the graph colour of one element and returns false for an index out of range.
        /// </summary>
        public bool SetGraphColour(int index, Color new_colour)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            this.m_all_Values[index].GraphColor = new_colour;
            return true;
        }

        /// <summary>
        /// Leaves current_value unchanged and returns false when the index is out of range.
        /// </summary>
        public bool GetGraphColour(int index, ref Color current_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            current_value = this.m_all_Values[index].GraphColor;
            return true;
        }

        /// <summary>
        /// All three numeric forms of the value are set, so any GetInt, GetULong or GetFloat reads
        /// a consistent value. Clearing the size makes the next draw measure the cell again.
        /// </summary>
        public bool SetValue(int index, double new_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            // The casts truncate toward zero. For example, 2.7 is stored as 2 in the int and ulong
            // forms and as 2.7 in the double form.
            this.m_all_Values[index].Set((int)new_value);
            this.m_all_Values[index].Set((ulong)new_value);
            this.m_all_Values[index].Set(new_value);
            m_size_cell.Width = 0;
            m_size_cell.Height = 0;
            return true;
        }

        public bool SetValue(int index, ulong new_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            // The int form gets the cast value and the double form the converted value, so all
            // three readers see the same number for values that fit in an int.
            this.m_all_Values[index].Set((int)new_value);
            this.m_all_Values[index].Set((double)new_value);
            this.m_all_Values[index].Set(new_value);
            m_size_cell.Width = 0;
            m_size_cell.Height = 0;
            return true;
        }

        public bool SetValue(int index, int new_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            // For signal types the element is replaced by a new signal value built from the byte,
            // instead of being updated in place.
            if (this.m_type_cell == ECellType.SIGNAL)
            {
                this.m_all_Values[index] = new CellValueSignals(new_value);
            }
            else if (this.m_type_cell == ECellType.SIGNAL_NUMBER)
            {
                this.m_all_Values[index] = new CellValueSignals(new_value);
            }
            else if (this.m_type_cell == ECellType.SCALE_SIGNAL)
            {
                this.m_all_Values[index] = new CellValueSignals(new_value);
            }
            else if (this.m_type_cell == ECellType.TEXT_SIGNAL)
            {
                this.m_all_Values[index] = new CellValueSignals(new_value);
            }
            else
            {
                // Non-signal cells keep their element and receive the int, its ulong cast and its
                // double in a single Set call.
                this.m_all_Values[index].Set(new CellValue(new_value, (ulong)new_value, new_value));
            }
            m_size_cell.Width = 0;
            m_size_cell.Height = 0;
            return true;
        }

        /// <summary>
        /// The text is read as hex, and invalid text falls back to 0 instead of throwing.
        /// </summary>
        public bool SetValue(int index, string new_value)
        {
            int val = 0;
            try
            {
                // HexNumber accepts hex digits only, without a "0x" prefix. For example, "1F"
                // gives 31 and "0x1F" falls back to 0.
                val = Int32.Parse(new_value, System.Globalization.NumberStyles.HexNumber);
            }
            catch
            { }
            // Goes through the int overload, so a signal cell gets a new signal element built from
            // the byte.
            return SetValue(index, val);
        }

        public bool SetValue(int index, CellValue new_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            // Copies into the existing element, so the element keeps its type. The stored size is
            // left as it is.
            this.m_all_Values[index].Copy(new_value);
            return true;
        }

        public bool GetValue(int index, ref double current_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            // Goes through GetValueFloat, so ULONG formats come back divided by ValueRatio. The
            // int and ulong readers return the stored form without scaling.
            current_value = GetValueFloat(index);
            return true;
        }

        public bool GetValue(int index, ref int current_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            current_value = this.m_all_Values[index].GetInt();
            return true;
        }

        /// <summary>
        /// Reads the address out of the first signal values. Index 0, or index 1 when value 0
        /// carries a start condition, gives the address and the HS and receive flags. In 10-bit
        /// mode, the following byte is added to the address. Returns false when no address was
        /// found, with ParseI2cAddress left at -1.
        /// </summary>
        public bool ParseValuesForAddress()
        {
            bool is_is10Bit = false;
            bool is_HS_op = false;
            bool is_received = false;
            int ndx_offset = 0;
            // Everything except ParseIsReceiveMessage is reset first, so a parse that finds no
            // address leaves -1 and cleared flags instead of the results of an earlier call.
            this.ParseI2cAddress = -1;
            this.ParseIs10Bit = false;
            this.ParseIsHsMode = false;
            this.ParseHasS = false;
            this.ParseHasP = false;
            for (int i = 0; i <= this.m_all_Values.Length - 1; i++)
            {
                CellValueSignals sig;
                if (this.m_all_Values[i].GetType() == typeof(CellValueSignals))
                {
                    sig = (CellValueSignals)this.m_all_Values[i];
                    // Only the low 8 bits of the value form the byte that is added for a 10-bit
                    // address.
                    int byte_value = this.m_all_Values[i].GetInt() & 0xff;
                    // ndx counts from the address byte. When value 0 holds S, the first pass still
                    // reads value 0 as the address. Then ndx_offset 1 makes value 1 ndx 0, so the
                    // address is read again from value 1, and value 2 becomes the second 10-bit
                    // byte.
                    int ndx = i - ndx_offset;
                    switch (ndx)
                    {
                        case 0:
                            int addr = sig.GetAddressFromByte(ref is_is10Bit, ref is_HS_op, ref is_received);
                            this.ParseIsReceiveMessage = is_received;
                            this.ParseI2cAddress = addr;
                            this.ParseIsHsMode = is_HS_op;
                            break;
                        case 1:
                            if (is_is10Bit)
                            {
                                this.ParseIs10Bit = is_is10Bit;
                                this.ParseI2cAddress += byte_value;
                            }
                            break;
                    }
                    // The start-condition test only shifts the index when it is found on value 0.
                    // A start condition found later sets ParseHasS and nothing else.
                    if (sig.CheckSCond(0) >= 0)
                    {
                        this.ParseHasS = true;
                        if (i == 0)
                        {
                            ndx_offset = 1;
                        }
                    }
                    // Stop conditions are checked on every signal value, so ParseHasP is set
                    // wherever one appears.
                    if (sig.CheckPCond(0) >= 0)
                    {
                        this.ParseHasP = true;
                    }
                }
            }
            if (this.ParseI2cAddress != -1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only cell types with a time graphic pass the position on. Other types ignore the call.
        /// </summary>
        public void SetTimeScalePosition(Point pos, int index)
        {
            if (HasGraphic())
            {
                this.m_graphic.SetTimeScalePosition(pos, index);
            }
        }

        public bool GetValue(int index, ref ulong current_value)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                return false;
            }
            current_value = this.m_all_Values[index].GetULong();
            return true;
        }

        /// <summary>
        /// Returns the larger of source and the largest value in the cell, carrying this cell's
        /// ratio and format.
        /// </summary>
        public CellValue GetMaxValue(CellValue source)
        {
            CellValue value = new CellValue();
            CellValue value_ret = new CellValue();
            foreach (CellValue cell_value in this.m_all_Values)
            {
                // value starts empty and SetMax folds each element into it, so it ends as the
                // largest element.
                value.SetMax(cell_value);
            }
            value_ret.ValueRatio = this.m_ratio;
            value_ret.ValFormat = this.m_value_format;
            // Setting source first and then applying SetMax leaves the larger of the two in
            // value_ret.
            value_ret.Set(source);
            value_ret.SetMax(value);
            return value_ret;
        }

        /// <summary>
        /// Derives a scale maximum from the values. Signal types use the total signal time. Other
        /// types use the largest value in the numeric form that matches ValFormat. It stores the
        /// result only when store_as_current is set, but always returns the stored MaxValueColumn.
        /// </summary>
        public CellValue CalculateMaxScaleFromCurrentValue(bool store_as_current)
        {

            CellValue max_value = new CellValue();
            CellValue value_temp = new CellValue();
            for (int i = this.m_all_Values.Length - 1; i >= 0; i--)
            {
                // The largest element is found once, before the type decides which form of it to
                // use.
                value_temp.SetMax(this.m_all_Values[i]);
            }
            switch (this.m_type_cell)
            {
                case MatrixCell.ECellType.SIGNAL:
                case MatrixCell.ECellType.SIGNAL_NUMBER:
                    ulong max_value_graph = 0;
                    if (this.HasGraphic())
                    {
                        // Signal cells use the summed signal time as the maximum, regardless of
                        // the element values.
                        max_value_graph = this.GetSignalsTime();
                    }
                    max_value.SetMaxValueScale(max_value_graph);
                    break;
                default:
                    CellValue max_value_scale = new CellValue(CellValue.EValueFormat.ULONG_TEXT);
                    switch (this.m_value_format)
                    {
                        case CellValue.EValueFormat.FLOAT:
                        case CellValue.EValueFormat.FLOAT_TEXT:
                        case CellValue.EValueFormat.FLOAT_MULT:
                            max_value_scale.Set(value_temp.GetFloat());
                            break;
                        case CellValue.EValueFormat.UINT:
                            // UINT takes the ULONG part of the scale maximum derived from the
                            // largest value and stores it through the int overload.
                            max_value_scale.Set((int)value_temp.GetMaxValueScale().GetULong());
                            break;
                        case CellValue.EValueFormat.ULONG_TEXT:
                        case CellValue.EValueFormat.ULONG_MULT:
                            max_value_scale.Set(value_temp.GetULong());
                            break;
                        default:
                            // INT and every format not listed above use the int form of the
                            // largest value, stored as a double.
                            max_value_scale.Set((double)value_temp.GetInt());
                            break;
                    }
                    max_value.SetMaxValueScale(max_value_scale);
                    break;
            }
            if (store_as_current)
            {
                this.MaxValueColumn = max_value.GetMaxValueScale();
            }
            return this.MaxValueColumn;
        }

        public string GetFormatedValuePreUnit(int index)
        {
            SDisplayValue display_value = new SDisplayValue();
            // mult_10 -1 asks for the value itself, so the text carries a prefix and unit wherever
            // the format adds them.
            GetFormatedValue(index, -1, ref display_value);
            return display_value.string_full_value;
        }

        public string GetFormatedMaxScaleValuePreUnit()
        {
            SDisplayValue display_value = new SDisplayValue();
            // Index -1 formats the graphic's scale maximum instead of an element.
            GetFormatedValue(-1, -1, ref display_value);
            return display_value.string_full_value;
        }

        public bool Compare(MatrixCell src)
        {
            // True when src matches this cell in every compared property, position and size
            // included.
            return CompareCopyTwoObjects(src, this, false, true);
        }

        /// <summary>
        /// with_position false leaves position, size, FixedWidth and EnhancedWidth out of the
        /// comparison.
        /// </summary>
        public bool Compare(MatrixCell src, bool with_position)
        {
            return CompareCopyTwoObjects(src, this, false, with_position);
        }

        public bool CopyChangedProperties(MatrixCell src, MatrixCell compare, bool with_position)
        {
            // Copies into this cell every property where src differs from compare. This cell and
            // compare may be different objects.
            return CompareCopyTwoObjects(src, compare, true, with_position);
        }

        /// <summary>
        /// A positive FixedWidth wins over the stored width. Otherwise the content is measured only
        /// when a stored dimension is 0, and a stored positive value overrides the measured one.
        /// </summary>
        public Size GetCellSize(Graphics grfx)
        {
            Size size = new Size();
            if (this.FixedWidth > 0)
            {
                size.Width = this.FixedWidth;
                if (m_size_cell.Height > 0)
                {
                    size.Height = m_size_cell.Height;
                }
            }
            else
            {
                // Example: with FixedWidth 0 and a stored size of 120 × 0, the content is
                // measured. Width 120 then replaces the measured width, and the measured height is
                // kept.
                if (m_size_cell.Width == 0 || m_size_cell.Height == 0)
                {
                    size = GetElementSize(grfx);
                }
                if (m_size_cell.Width > 0)
                {
                    size.Width = m_size_cell.Width;
                }
                if (m_size_cell.Height > 0)
                {
                    size.Height = m_size_cell.Height;
                }
            }
            return size;
        }

        public Rectangle GetRect()
        {
            // Rectangle from the last Draw that got past the size and snapshot checks,
            // EnhancedWidth included. It is empty before the first paint.
            return m_all_rect;
        }

        /// <summary>
        /// Characters the cell's text takes in a text export (the text and its icon mark).
        /// </summary>
        public int ExportTextWidth()
        {
            int max_element = 0;
            return (GetTextCell(null, 0, ref max_element).Trim() + GetIconText(this.IconType)).Length;
        }

        public Size GetTextCellSize()
        {
            Size size = new Size();
            int max_text = 0;
            size.Height = 1;
            // The default is the text length in characters with a height of 1. For example, text
            // "0x48" gives 4 × 1 unless TextWidth or TextHeight is set.
            size.Width = GetTextCell(null, 0, ref max_text).Length;
            if (m_text_size_cell.Width > 0)
            {
                size.Width = m_text_size_cell.Width;
            }
            if (m_text_size_cell.Height > 0)
            {
                size.Height = m_text_size_cell.Height;
            }
            return size;
        }

        /// <summary>
        /// Measures the natural size of the cell content. Graphic types use a seven-digit sample
        /// and grow by their height factor: SIGNAL x3, SIGNAL_NUMBER x4, GRAPH_XY x5, and scales
        /// x1.5. The 2 extra pixels leave room for the border. Without a graphics context the size
        /// is 0, 0.
        /// </summary>
        public Size GetElementSize(Graphics grfx)
        {
            SizeF size_element = new SizeF(0, 0);
            Size size_cell = new Size(0, 0);
            int max_text = 0;
            if (grfx == null)
            {
                return size_cell;
            }
            switch (this.m_type_cell)
            {
                case ECellType.TEXT:
                case ECellType.NUMBER:
                case ECellType.TEXT_SIGNAL:
                    string text = GetTextCell(null, 0, ref max_text);
                    if (DisplaySpace)
                    {
                        // The trailing dot only reserves space. GetElementPos moves the text right
                        // by half its width instead of drawing it.
                        text += ".";
                    }
                    size_element = grfx.MeasureString(text, Font);
                    if (this.IconType != EIconType.NO_ICON)
                    {
                        // Every icon is assumed to be as wide as the 7-bit address icon, plus 2 px
                        // spacing.
                        size_element.Width += GetIcon(EIconType.ADDR_7BIT).Width + 2;
                    }
                    break;
                case ECellType.GRAPH:
                    // GRAPH keeps the height of one text line.
                    size_element = grfx.MeasureString("0123450", Font);
                    break;
                case ECellType.SIGNAL:
                    size_element = grfx.MeasureString("0123450", Font);
                    size_element.Height += size_element.Height * 2f;
                    break;
                case ECellType.SCALE_SIGNAL:
                    size_element = grfx.MeasureString("0123450", Font);
                    size_element.Height += size_element.Height * 0.5f;
                    break;
                case ECellType.SIGNAL_NUMBER:
                    size_element = grfx.MeasureString("0123450", Font);
                    size_element.Height += size_element.Height * 3f;
                    break;
                case ECellType.SCALE:
                    size_element = grfx.MeasureString("0123450", Font);
                    size_element.Height += size_element.Height * 0.5f;
                    break;
                case ECellType.GRAPH_XY:
                    size_element = grfx.MeasureString("0123450", Font);
                    size_element.Height += size_element.Height * 4f;
                    break;
            }
            size_cell.Width = (int)size_element.Width;
            size_cell.Height = (int)size_element.Height;
            size_cell.Height += 2;

            return size_cell;
        }

        /// <summary>
        /// Offsets the content inside the cell by the alignment and clamps it to 0 when the content
        /// is larger than the cell. DisplaySpace shifts the text by half a dot width, matching the
        /// dot added in GetElementSize.
        /// </summary>
        public Point GetElementPos(Graphics grfx)
        {
            PointF pos_element = new PointF(0, 0);
            Point pos_element_ret = new Point(0, 0);
            SizeF element_size = new SizeF();
            element_size = (SizeF)GetElementSize(grfx);
            switch (AlignX)
            {
                case EAlignX.LEFT:
                    pos_element.X = 0;
                    break;
                case EAlignX.RIGHT:
                    // Example: a cell width of 100 and content of 60 give X 40 for RIGHT and 20
                    // for CENTER. Content of 120 gives 0 for both.
                    pos_element.X = Math.Max(this.Width - element_size.Width, 0); ;
                    break;
                case EAlignX.CENTER:
                    pos_element.X = Math.Max(this.Width - element_size.Width, 0) / 2f;
                    break;
            }
            switch (AlignY)
            {
                case EAlignY.TOP:
                    pos_element.Y = 0;
                    break;
                case EAlignY.DOWN:
                    pos_element.Y = Math.Max(this.Height - element_size.Height, 0);
                    break;
                case EAlignY.CENTER:
                    pos_element.Y = Math.Max(this.Height - element_size.Height, 0) / 2f + 2;
                    break;
            }
            pos_element_ret.X = (int)pos_element.X;
            pos_element_ret.Y = (int)pos_element.Y;
            if (DisplaySpace)
            {
                element_size = grfx.MeasureString(".", Font);
                pos_element_ret.X += (int)(element_size.Width / 2);
            }
            return pos_element_ret;
        }

        /// <summary>
        /// Paints the cell. It returns false when there is no graphics context or the size is zero.
        /// An unchanged cell is skipped unless update_all is set. SCALE cells are always repainted
        /// because their cursors live in the shared column settings.
        /// </summary>
        public bool Draw(Graphics grfx, bool update_all)
        {
            Pen pen_line = new Pen(this.LineColor);
            Brush brush_cell = new SolidBrush(this.BackColor);
            // Column settings are applied before the compare, so a change in the shared column
            // forces a repaint.
            SetColumnProperties();
            if (grfx == null)
            {
                return false;
            }
            // The size comes from GetCellSize, so FixedWidth and the stored size win over the
            // measured content.
            SizeF size_cell = GetCellSize(grfx);
            if (size_cell.Width <= 0 || size_cell.Height <= 0)
            {
                return false;
            }
            // The first call only creates the snapshot. Later calls copy into it, so there is
            // exactly one snapshot per cell.
            if (this.m_last_displayed_cell == null)
            {
                this.m_last_displayed_cell = new MatrixCell(this);
            }
            else
            {
                // The compare covers position and size too, so moving or resizing the cell also
                // forces a repaint.
                if (Compare(this.m_last_displayed_cell) && update_all == false && this.CellType != MatrixCell.ECellType.SCALE)
                {
                    return true;
                }
                this.m_last_displayed_cell.Copy(this); ;
            }
            m_all_rect.X = m_position_cell.X;
            m_all_rect.Y = m_position_cell.Y;
            // EnhancedWidth widens only the painted area, not the size used to lay out the
            // content.
            m_all_rect.Width = (int)size_cell.Width + m_enhanced_width;
            m_all_rect.Height = (int)size_cell.Height;
            grfx.FillRectangle(brush_cell, m_all_rect);
            grfx.DrawRectangle(pen_line, m_all_rect);
            // A hidden cell still paints its background and border, so the grid has no gap.
            if (this.HideCell == true)
            {
                return true;
            }
            switch (m_type_cell)
            {
                case ECellType.GRAPH:
                    DrawGraphic(grfx);
                    break;
                case ECellType.SIGNAL:
                    DrawSignals(grfx);
                    break;
                case ECellType.SCALE_SIGNAL:
                    DrawScaleSignals(grfx);
                    break;
                case ECellType.SIGNAL_NUMBER:
                    DrawSignals(grfx);
                    break;
                case ECellType.GRAPH_XY:
                    DrawGraphicXy(grfx);
                    break;
                case ECellType.TEXT:
                case ECellType.NUMBER:
                case ECellType.TEXT_SIGNAL:
                    DrawText(grfx);
                    break;
                case ECellType.SCALE:
                    DrawScale(grfx);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Writes this cell's export lines into text_lines, starting at index 0, and returns the
        /// index of the last line written, or -1. ASCII_TABLE writes three lines: text, scale or
        /// blank, and a border. The array must hold at least three entries.
        /// </summary>
        public int GetText(int current_line, int current_coloumn, ref string[] text_lines)
        {
            
            int element = -1;
            string text_line = "";
            string scale_line = "";
            // A hidden cell leaves text_line and scale_line empty, but the format switch below
            // still writes its lines, so the row keeps its shape.
            if (this.HideCell == false)
            {
                switch (m_type_cell)
                {
                    case ECellType.GRAPH:
                    case ECellType.SIGNAL:
                    case ECellType.SIGNAL_NUMBER:
                        // Odd lines switch to the "_odd" CSS classes, so HTML rows alternate
                        // background.
                        this.GetTextGraph((current_line % 2) != 0, ref text_line, ref scale_line);
                        break;
                    case ECellType.TEXT:
                    case ECellType.NUMBER:
                    case ECellType.TEXT_SIGNAL:
                        int max_element = 0;
                        text_line = GetTextCell(null, 0, ref max_element).Trim();
                        break;
                    case ECellType.SCALE:
                    case ECellType.SCALE_SIGNAL:
                        this.GetTextScale(ref text_line, ref scale_line);
                        break;
                }
            }
            switch (this.m_export_data.text_format)
            {
                case ETextFormat.HTML_CAPTION:
                case ETextFormat.HTML:
                    string html_class = "";
                    // HTML_CAPTION writes header cells and HTML writes data cells, so one format
                    // switch serves both.
                    string xhtml_tag = (this.m_export_data.text_format == ETextFormat.HTML_CAPTION) ? "th" : "td";
                    if (m_type_cell == ECellType.SCALE || m_type_cell == ECellType.GRAPH)
                    {
                        // Rows below max_line use the plain class, and later rows get the "_all"
                        // variant of the class.
                        html_class = (current_line < this.m_export_data.max_line) ? "grap" : "grap_all";
                        // Graph and scale cells put their whole table markup inside the cell,
                        // without the icon text.
                        text_lines[++element] = String.Format("\t\t<{0} class=\"{1}\">{2}</{0}>\n", xhtml_tag, html_class, text_line);
                    }
                    else
                    {
                        text_line += this.GetIconText(this.IconType);
                        html_class = (current_line < this.m_export_data.max_line) ? this.ColumnName : this.ColumnName + "_all";
                        // Caption rows always use the "main" class, whatever the column name is.
                        html_class = (this.m_export_data.text_format == ETextFormat.HTML_CAPTION) ? "main" : html_class;
                        // Without a class name the attribute is left out entirely.
                        if (html_class == "")
                        {
                            text_lines[++element] = String.Format("\t\t<{0}>{1}</{0}>\n", xhtml_tag, text_line);
                        }
                        else
                        {
                            text_lines[++element] = String.Format("\t\t<{0} class=\"{1}\">{2}</{0}>\n", xhtml_tag, html_class, text_line);
                        }
                    }
                    break;
                case ETextFormat.ASCII_TABLE:
                    text_line += this.GetIconText(this.IconType);
                    // PadLeft right-aligns the text to TextWidth characters and does not cut
                    // longer text.
                    text_line = text_line.PadLeft(this.TextWidth, ' ');
                    text_line = this.RemoveInvalidChars(text_line);
                    if (scale_line == "")
                    {
                        // Without a scale line a blank line goes first and the text second. Every
                        // cell therefore writes three lines, and plain text sits on the second
                        // line, level with the tick line of scale cells.
                        text_lines[++element] = "| " + ("".PadLeft(this.TextWidth, ' ')) + " ";
                        text_lines[++element] = String.Format("| {0} ", text_line);
                    }
                    else
                    {
                        text_lines[++element] = String.Format("| {0} ", text_line);
                        text_lines[++element] = String.Format("| {0} ", scale_line);
                    }
                    // The border line is built from the length of the line just written, so "+---"
                    // matches the width of the cell text.
                    text_line = text_lines[element];
                    text_lines[++element] = "+" + ("".PadLeft(text_line.Length - 1, '-'));
                    break;
                case ETextFormat.SEPARATOR:
                    if (this.Caption != "" && text_line != "")
                    {
                        // The caption goes in front only when both caption and text are set. For
                        // example, caption "Addr" and text "0x48" give "Addr: 0x48".
                        text_line = String.Format("{0}: {1}", this.Caption, text_line);
                    }
                    text_line += this.GetIconText(this.IconType);
                    text_lines[++element] = this.RemoveInvalidChars(text_line);
                    break;
                case ETextFormat.PLAIN:
                    text_line += GetIconText(this.IconType);
                    string column_name = this.RemoveInvalidChars(this.ColumnName).Trim();
                    if (column_name != "")
                    {
                        column_name += ": ";
                    }
                    // Each PLAIN line begins with " | ", then the column name if one is set. For
                    // example, ColumnName "Addr" and text "0x48" give " | Addr: 0x48".
                    text_line = String.Format(" | {0}{1}", column_name, text_line);
                    // Cleaning runs again on the whole line after the column name was cleaned
                    // alone, so underscores and commas in either part are handled.
                    text_line = this.RemoveInvalidChars(text_line);
                    text_lines[++element] = text_line;
                    break;
            }
            return element;
        }

        /// <summary>
        /// max_line is the row index from which HTML rows switch to the "_all" class. max_column is
        /// only stored and returned by GetExportData.
        /// </summary>
        public void SetExportData(ETextFormat text_format, string separator, int max_line, int max_column)
        {
            this.m_export_data.text_format = text_format;
            this.m_export_data.separator = separator;
            this.m_export_data.max_line = max_line;
            this.m_export_data.max_column = max_column;
        }

        /// <summary>
        /// Returns the settings last given to SetExportData, or the constructor defaults.
        /// </summary>
        public void GetExportData(ref ETextFormat text_format, ref string separator, ref int max_line, ref int max_column)
        {
            text_format = this.m_export_data.text_format;
            separator = this.m_export_data.separator;
            max_line = this.m_export_data.max_line;
            max_column = this.m_export_data.max_column;
        }

        /// <summary>
        /// Stores the signal values under keys built from prefix. The count stored is Length-1, and
        /// the reader allocates that count plus one. Every value must be a CellValueSignals, so
        /// this only suits signal cells. An empty prefix or null storage writes nothing.
        /// </summary>
        public bool WriteConfigurationTransmitterData(ConfigurationStorage config, string prefix)
        {
            string key_tmp;
            string key_value;
            if (config == null || prefix == "")
            {
                return false;
            }
            int n_values = this.m_all_Values.Length - 1;
            // ReadConfigurationTransmitterData builds its keys the same way, including how key_tmp
            // is extended on each pass, so the two methods must change together.
            key_tmp = String.Format("{0}_number", prefix);
            config.SetOrAddValue(key_tmp, n_values);
            for (int i = 0; i <= n_values; i++)
            {
                CellValueSignals sig = (CellValueSignals)this.m_all_Values[i];
                key_tmp = String.Format("_{0}_{1:d}", key_tmp, i);
                key_value = String.Format("{0}_value", key_tmp);
                // Only the int form of each value is stored.
                int val_tmp = sig.GetInt();
                config.SetOrAddValue(key_value, val_tmp);
                var cond_list = sig.BitConditionList;
                int n_cond = cond_list.Count - 1;
                key_value = String.Format("{0}_number", key_tmp);
                // The condition count is stored as a real count, while the value count is stored
                // as the last index. The reader matches this with j < n_cond.
                config.SetOrAddValue(key_value, n_cond + 1);
                for (int j = 0; j <= n_cond; j++)
                {
                    BitCondition.EBitConditionType val_cond_tmp = cond_list[j].CurrentBitCondition;
                    key_value = String.Format("{0}_{1}_value", key_tmp, j);
                    // Each condition is stored as its enum number, and nothing else of the
                    // condition is kept.
                    config.SetOrAddValue(key_value, (int) val_cond_tmp);
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the signal values from storage. A missing count reads as 0 and still yields one
        /// value. Each bit condition is restored only by its type.
        /// </summary>
        public bool ReadConfigurationTransmitterData(ConfigurationStorage config, string prefix)
        {
            string key_tmp;
            string key_value;
            bool is_ok = true;
            if (config == null || prefix == "")
            {
                return false;
            }
            key_tmp = String.Format("{0}_number", prefix);
            // A missing key reads as 0, so n_values + 1 still allocates one value.
            int n_values = config.GetValueWithDefault(key_tmp, 0);
            if (n_values >= 1)
            {
                is_ok = true;
            }
            if (n_values >= 0)
            {
                // The array is allocated directly with n_values + 1 CellValueSignals elements. The
                // graphic and the stored size are not touched here.
                m_all_Values = new CellValue[n_values + 1];
                for (int i = 0; i <= n_values; i++)
                {
                    key_tmp = String.Format("_{0}_{1:d}", key_tmp, i);
                    m_all_Values[i] = new CellValueSignals(0, CellValue.EValueFormat.INT);
                    CellValueSignals sig = (CellValueSignals)m_all_Values[i];
                    key_value = String.Format("{0}_value", key_tmp);
                    int tmp_value = config.GetValueWithDefault(key_value, 0);
                    // Set(int) gives the restored value, and a missing key gives 0.
                    sig.Set(tmp_value);
                    var cond_list = new List<BitCondition>();
                    key_value = String.Format("{0}_number", key_tmp);
                    int n_cond = config.GetValueWithDefault(key_value, 0);
                    for (int j = 0; j < n_cond; j++)
                    {
                        key_value = String.Format("{0}_{1}_value", key_tmp, j);
                        int val_cond_tmp = config.GetValueWithDefault(key_value, 0);
                        // The second argument is null, so a condition is rebuilt from its type
                        // alone.
                        BitCondition cond = new BitCondition((BitCondition.EBitConditionType)val_cond_tmp, null);
                        cond_list.Add(cond);
                    }
                    sig.BitConditionList = cond_list;
                }
            }
            return is_ok;
        }

        private string GetIconText(EIconType IconType)
        {
            string icon_txt = "";
            // Each mark starts with a space so it can be appended straight to the cell text.
            // NO_ICON gives an empty string.
            switch (IconType)
            {
                case EIconType.ADDR_7BIT:
                    icon_txt = " (7bit)";
                    break;
                case EIconType.ADDR_10BIT:
                    icon_txt = " (10bit)";
                    break;
                case EIconType.TRANSMIT:
                    icon_txt = " TX";
                    break;
                case EIconType.RECEIVE:
                    icon_txt = " RX";
                    break;
                case EIconType.TRANSMIT_RECEIVE:
                    icon_txt = " TR";
                    break;
                case EIconType.HS:
                    icon_txt = " HS";
                    break;
                case EIconType.LS:
                    icon_txt = " LS";
                    break;
                case EIconType.S:
                    icon_txt = " S";
                    break;
                case EIconType.P:
                    icon_txt = " P";
                    break;
                case EIconType.SP:
                    icon_txt = " SP";
                    break;
                case EIconType.OK:
                    icon_txt = " OK";
                    break;
                case EIconType.FAIL:
                    icon_txt = " Err";
                    break;
            }
            // Separated-value export leaves out the address-width marks, so the column holds only
            // the address.
            if (this.m_export_data.text_format == ETextFormat.SEPARATOR)
            {
                switch (IconType)
                {
                    case EIconType.ADDR_7BIT:
                    case EIconType.ADDR_10BIT:
                        icon_txt = "";
                        break;
                }
            }
            return icon_txt;
        }

        /// <summary>
        /// Copies the shared column settings (scale window, time per pixel, widths and zoom) into
        /// this cell. This keeps every row of a column on the same time axis. A source value that
        /// is zero or below leaves this cell's own maximum in place.
        /// </summary>
        private void SetColumnProperties()
        {
            if (this.ColumnProperties == null)
            {
                return;
            }

            // src_value and dest_value refer to the graphic objects, so the assignments below
            // change this cell's m_graphic directly.
            CellValue src_value = this.ColumnProperties.m_graphic;
            CellValue dest_value = this.m_graphic;
            int dest_int = dest_value.GetInt();
            dest_value.MaxValueScaleIndex = src_value.MaxValueScaleIndex;
            dest_value.StartFirstSignalTime = src_value.StartFirstSignalTime;
            dest_value.StartTimeScale = src_value.StartTimeScale;
            dest_value.OffsetPosScale = src_value.OffsetPosScale;
            dest_value.EndTimeScale = src_value.EndTimeScale;
            dest_value.AreaGraphic = src_value.AreaGraphic;
            dest_value.TimePixel = src_value.TimePixel;
            // Width goes through its setter, so a negative column width leaves this cell's width
            // as it is.
            this.Width = this.ColumnProperties.Width;
            this.FixedWidth = this.ColumnProperties.FixedWidth;
            this.TextWidth = this.ColumnProperties.TextWidth;
            this.ZoomSelected = this.ColumnProperties.ZoomSelected;
            CellValue dest_max_value_scale = this.MaxValueColumn;
            CellValue src_max_value_scale = this.ColumnProperties.MaxValueColumn;
            // Each numeric form of the new maximum is chosen on its own. A positive source form
            // replaces it, and otherwise this cell's form is kept.
            ulong dest_max_value_Ulong = dest_max_value_scale.GetULong();
            double dest_max_value_float3 = dest_max_value_scale.GetFloat();
            double dest_max_value_float = dest_max_value_scale.GetFloat();
            if (src_max_value_scale.GetInt() > 0)
            {
                dest_int = src_max_value_scale.GetInt();
            }
            if (src_max_value_scale.GetULong() > 0)
            {
                dest_max_value_Ulong = src_max_value_scale.GetULong();
                // Example: a source ULONG maximum of 48,000,000 gives 48,000,000 / 24e6 = 2.0 for
                // the float form.
                dest_max_value_float = dest_max_value_Ulong;
                // The tick value is turned into a float by dividing by the fixed constant 24e6,
                // not by ValueRatio. The start value below uses ValueRatio.
                dest_max_value_float /= 24e6f;
            }
            if (src_max_value_scale.GetFloat() > 0)
            {
                dest_max_value_float3 = src_max_value_scale.GetFloat();
            }
            switch (this.CellType)
            {
                case MatrixCell.ECellType.SIGNAL:
                    // Only SIGNAL, SCALE, SCALE_SIGNAL and TEXT_SIGNAL take the new maximum here.
                    // Other types keep their own.
                    this.MaxValueColumn = new CellValue(dest_int, dest_max_value_Ulong, dest_max_value_float);
                    break;
                case MatrixCell.ECellType.SCALE:
                case MatrixCell.ECellType.SCALE_SIGNAL:
                    this.MaxValueColumn = new CellValue(dest_int, dest_max_value_Ulong, dest_max_value_float);
                    break;
                case MatrixCell.ECellType.TEXT_SIGNAL:
                    this.MaxValueColumn = new CellValue(dest_int, dest_max_value_Ulong, dest_max_value_float);
                    break;
            }
            // The start is taken from the column cell in all forms, and the float form is the
            // ULONG start over ValueRatio. For example, 500,000,000 over 1e9 gives 0.5.
            dest_value = this.StartGraphValueColumn;
            src_value = this.ColumnProperties.StartGraphValueColumn;
            dest_int = src_value.GetInt();
            dest_max_value_Ulong = src_value.GetULong();
            dest_max_value_float3 = dest_max_value_Ulong;
            dest_max_value_float3 /= this.ValueRatio;
            switch (this.CellType)
            {
                case MatrixCell.ECellType.SIGNAL:
                    this.StartGraphValueColumn = new CellValue(dest_int, dest_max_value_Ulong, dest_max_value_float3);
                    break;
                case MatrixCell.ECellType.SCALE:
                case MatrixCell.ECellType.SCALE_SIGNAL:
                    this.StartGraphValueColumn = new CellValue(dest_int, dest_max_value_Ulong, dest_max_value_float3);
                    break;
                case MatrixCell.ECellType.TEXT_SIGNAL:
                    this.MaxValueColumn = new CellValue(dest_int, dest_max_value_Ulong, dest_max_value_float);
                    break;
            }
        }

        /// <summary>
        /// Returns a value as double. ULONG formats are divided by ValueRatio (treated as 1 when 0)
        /// and rounded to 12 places to remove binary noise. Index -1 reads the scale maximum.
        /// </summary>
        private double GetValueFloat(int index)
        {
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                if (index != -1)
                {
                    return 0;
                }
            }
            double value_float = 0;
            ulong ratio;
            // Index -1 is let through the range check above and reads the scale maximum instead of
            // an element.
            CellValue value = (index != -1) ? this.m_all_Values[index] : this.m_graphic.GetMaxValueScale();
            switch (this.ValFormat)
            {
                case CellValue.EValueFormat.FLOAT:
                case CellValue.EValueFormat.FLOAT_TEXT:
                case CellValue.EValueFormat.FLOAT_MULT:
                    value_float = value.GetFloat();
                    break;
                // UINT reads the float form directly, without applying the ratio.
                case CellValue.EValueFormat.UINT:
                    value_float = value.GetFloat();
                    break;
                case CellValue.EValueFormat.ULONG_TEXT:
                case CellValue.EValueFormat.ULONG_MULT:
                    ratio = (this.ValueRatio > 0) ? this.ValueRatio : 1;
                    value_float = value.GetULong();
                    value_float /= ratio;
                    value_float = Math.Round(value_float, 12);
                    break;
                default:
                    // INT, the HEX formats and any other format read the int form.
                    value_float = value.GetInt();
                    break;
            }
            return value_float;
        }

        /// <summary>
        /// GRAPH_XY is not listed, so setting that type leaves GraphMin10 as it was.
        /// </summary>
        private void SetMin10ForCellType()
        {
            switch (this.m_type_cell)
            {
                case ECellType.TEXT:
                case ECellType.NUMBER:
                case ECellType.TEXT_SIGNAL:
                    this.GraphMin10 = false;
                    break;
                case ECellType.GRAPH:
                case ECellType.SCALE:
                case ECellType.SCALE_SIGNAL:
                case ECellType.SIGNAL:
                case ECellType.SIGNAL_NUMBER:
                    this.GraphMin10 = true;
                    break;
            }
        }

        /// <summary>
        /// Adjusts text for the export format. SEPARATOR quotes any field with a comma. PLAIN
        /// replaces "µ" with "u" and "_" with a space, and removes all commas, thousands separators
        /// included.
        /// </summary>
        private string RemoveInvalidChars(string source_string)
        {
            switch (this.m_export_data.text_format)
            {
                case ETextFormat.SEPARATOR:
                    {
                        if (source_string.Contains(","))
                        {
                            // The whole field is wrapped in double quotes so that its comma is not
                            // read as a field separator. Quotes inside the field are left as they
                            // are.
                            source_string = String.Format("\"{0}\"", source_string);
                        }
                        break;
                    }
                case ETextFormat.PLAIN:
                    {
                        source_string = source_string.Replace("µ", "u");
                        source_string = source_string.Replace("_", " ");
                        // Splitting on commas and joining the parts removes every comma. For
                        // example, "1,234.50 µs" becomes "1234.50 us" after the µ replacement
                        // above.
                        string[] strings_temp = source_string.Split(new char[] { ',' });
                        source_string = "";
                        foreach (string string_temp in strings_temp)
                        {
                            source_string += string_temp;
                        }
                        break;
                    }
                // ASCII_TABLE has a case that changes nothing, and the HTML formats have no case,
                // so both pass through unchanged.
                case ETextFormat.ASCII_TABLE:
                    break;
            }
            return source_string;
        }

        /// <summary>
        /// Builds the export text of a scale cell. HTML gets two fixed-width tables: the captions
        /// 0, max/2 and max, then 11 tick marks 20 px apart. ASCII gets a value line and a tick
        /// line of five 10-character segments.
        /// </summary>
        private void GetTextScale(ref string text_line, ref string scale_line)
        {
            Double scale_temp_double;
            string temp_string;
            SDisplayValue display_value = new SDisplayValue();
            // The maximum is formatted once. max_value_float is the scaled number and
            // display_value holds its prefix, for example 2.5 and "m".
            double max_value_float = this.GetFormatedValueFloat(this.MaxValueColumn.GetFloat(), -1, ref display_value);
            text_line = "";
            scale_line = "";
            string html_scale_caption;
            string html_scale_caption_max;
            string scale_caption_max;
            // Ten tenths give five ASCII segments of 10 characters each.
            int border_scale_temp = 10;
            switch (this.m_export_data.text_format)
            {
                case ETextFormat.HTML_CAPTION:
                case ETextFormat.HTML:
                    scale_caption_max = "";
                    html_scale_caption = "";
                    html_scale_caption_max = "";
                    if (max_value_float > 0)
                    {
                        html_scale_caption_max = "0";
                        // ULONG_TEXT and FLOAT_TEXT show the prefix letter. Other formats show an
                        // exponent such as "e-3" when the power is not 0.
                        if (this.ValFormat == CellValue.EValueFormat.ULONG_TEXT || this.ValFormat == CellValue.EValueFormat.FLOAT_TEXT)
                        {
                            scale_caption_max = String.Format("{0} {1}{2}", max_value_float, display_value.pre_unit, this.PostValueText);
                        }
                        else
                        {
                            scale_caption_max = String.Format("{0} ", max_value_float);
                            if (display_value.mult_10_value != 0)
                            {
                                scale_caption_max += String.Format("e{0}", display_value.mult_10_value);
                            }
                            scale_caption_max += this.PostValueText;
                        }
                        // The middle caption is half of the scaled maximum, printed without a
                        // prefix or unit.
                        html_scale_caption = (max_value_float / 2).ToString();
                    }
                    text_line += "\n\t\t\t<table class=\"scale\" >\n";
                    text_line += "\t\t\t\t<tr> \n";
                    // Both tables are 257 px wide: 32 + 45 + 80 + 20 + 80 for the captions, and 16
                    // + 10 × (1 + 19) + 1 + 40 for the ticks. The captions therefore line up with
                    // the tick row.
                    text_line += String.Format("\t\t\t\t\t<td class=\"graph_white\" style=\"width:{0}px\">{1}</td>\n", 32, html_scale_caption_max);
                    text_line += String.Format("\t\t\t\t\t<td class=\"scale_white\" style=\"width:{0}px\"></td>\n", 45);
                    text_line += String.Format("\t\t\t\t\t<td class=\"scalecaption\" style=\"width:{0}px\">{1}</td>\n", 80, html_scale_caption);
                    text_line += String.Format("\t\t\t\t\t<td class=\"scale_white\" style=\"width:{0}px\"></td>\n", 20);
                    text_line += String.Format("\t\t\t\t\t<td class=\"scalecaption\" style=\"width:{0}px\">{1}</td>\n", 80, scale_caption_max);
                    text_line += "\n\t\t\t\t</tr>\n";
                    text_line += "\t\t\t</table>\n";
                    text_line += "\t\t\t<table class=\"scale\">\n";
                    text_line += "\t\t\t\t<tr> \n";
                    text_line += String.Format("\t\t\t\t\t<td class=\"scale_white\" style=\"width:{0}px\"></td>\n", 16);
                    for (int i = 0; i <= 9; i++)
                    {
                        text_line += String.Format("\t\t\t\t\t<td class=\"scale\" style=\"width:{0}px\"></td>\n", 1);
                        text_line += String.Format("\t\t\t\t\t<td class=\"scale_white\" style=\"width:{0}px\"></td>\n", 19);
                    }
                    text_line += String.Format("\t\t\t\t\t<td class=\"scale\" style=\"width:{0}px\"></td>\n", 1);
                    text_line += String.Format("\t\t\t\t\t<td class=\"scale_white\" style=\"width:{0}px\"></td>\n", 40);
                    text_line += "\t\t\t\t</tr>\n";
                    text_line += "\t\t\t</table>\n\t\t";
                    break;
                case ETextFormat.ASCII_TABLE:
                    // The value line starts with "0" under the first "|", or stays empty for a
                    // zero maximum.
                    text_line = (max_value_float == 0) ? "" : "0";
                    scale_line = "|";
                    for (int cur_scale_border = 1; cur_scale_border <= border_scale_temp / 2; cur_scale_border++)
                    {
                        int current_border_temp = 10;
                        // Each segment adds nine dots and a bar, 10 characters, so a label padded
                        // to 10 characters ends under its bar.
                        scale_line += ".........|";
                        // The five ASCII labels are fifths of the maximum. For example, max 10
                        // gives 2, 4, 6, 8, 10.
                        scale_temp_double = max_value_float * cur_scale_border / (border_scale_temp / 2);
                        temp_string = scale_temp_double.ToString();
                        // ReplaceSeparator turns the thousands mark into the decimal mark, so the
                        // decimal point the culture printed is brought in line with
                        // LanguageFormat.
                        temp_string = ReplaceSeparator(temp_string, m_separator_1000);
                        if (cur_scale_border == border_scale_temp / 2)
                        {
                            temp_string += (" " + display_value.pre_unit + this.PostValueText);
                            // When the last label with unit is longer than 10 characters, the 10
                            // characters of the previous label are removed. The last label then
                            // gets a 20-character field, so the line width stays the same.
                            if (temp_string.Length > 10)
                            {
                                text_line = text_line.Remove(text_line.Length - 10);
                                current_border_temp = 20;
                            }
                        }
                        if (max_value_float == 0)
                        {
                            temp_string = "";
                        }
                        text_line += temp_string.PadLeft(current_border_temp, ' ');
                    }
                    break;
            }
        }

        /// <summary>
        /// Renders the bar graph as export text. Each value is a fraction of MaxValueColumn. HTML
        /// uses 100 steps of 2 px, matching EXPORT_HTML_GRAPH_WIDTH 200. ASCII uses 50 characters,
        /// matching EXPORT_GRAPH_WIDTH. For example, a value at 0.3 of the maximum ends at step 30,
        /// which is a 59 px bar plus a 1 px white divider in HTML, or a "|" at column 15 in ASCII.
        /// </summary>
        private int GetTextGraph(bool odd_line, ref string text_line, ref string separator_line)
        {
            int element = -1;
            int number_values;
            int last_pixel;
            int end_pixel;
            double[] start_end_values;
            text_line = "";
            separator_line = "";
            number_values = this.m_all_Values.Length - 1;
            start_end_values = new double[number_values + 1];
            for (int i = 0; i <= number_values; i++)
            {
                // When the maximum is zero or below, every bar is zero-length instead of dividing
                // by zero.
                start_end_values[i] = (this.MaxValueColumn.GetFloat() > 0) ? this.m_all_Values[i].GetFloat() / this.MaxValueColumn.GetFloat() : 0;
            }
            // Even rows use the plain white classes and odd rows the "_odd" variants. These apply
            // only to the lead, filler and end cells, while the bar cells keep the "graph" class.
            string current_odd_class = "graph_white";
            string current_odd_class_text = "scale_white";
            if (odd_line)
            {
                current_odd_class = "graph_white_odd";
                current_odd_class_text = "scale_white_odd";
            }
            switch (this.m_export_data.text_format)
            {
                case ETextFormat.HTML_CAPTION:
                case ETextFormat.HTML:
                    text_line += "\n\t\t\t<table class=\"graph\"> \n";
                    text_line += "\t\t\t\t<tr> \n";
                    // A 20 px lead cell comes first, the bars and filler take 200 px, and an 80 px
                    // cell closes the row, 300 px in all.
                    text_line += String.Format("\t\t\t\t\t<td class=\"{0}\" style=\"width:{1}px\"></td>\n", current_odd_class_text, 20);
                    last_pixel = 0;
                    for (int i = 0; i <= number_values; i++)
                    {
                        end_pixel = (int)Math.Round(start_end_values[i] * 100, 0);
                        // Segments of one step or less are merged into the next one, so that the 1
                        // px divider never takes up a whole segment.
                        if (end_pixel - last_pixel > 1)
                        {
                            text_line += String.Format("\t\t\t\t\t<td class=\"graph\" style=\"width:{0}px\"></td> \n", (end_pixel - last_pixel) * 2 - 1);
                            if (i <= number_values)
                            {
                                text_line += String.Format("\t\t\t\t\t<td class=\"graph_white\" style=\"width:{0}px\"></td> \n", 1);
                            }
                        }
                        last_pixel = end_pixel;
                    }
                    // The rest of the 100 steps is filled with background. For a single value at
                    // 0.3 that is (100 - 30) × 2 = 140 px, so bar 59 + divider 1 + 140 = 200 px.
                    text_line += String.Format("\t\t\t\t\t<td class=\"{0}\" style=\"width:{1}px\"></td>\n", current_odd_class, (100 - last_pixel) * 2);
                    text_line += String.Format("\t\t\t\t\t<td class=\"{0}\" style=\"width:{1}px\"></td>\n", current_odd_class_text, 80);
                    text_line += "\t\t\t\t</tr>\n";
                    text_line += "\t\t\t</table>\n\t\t";
                    break;
                case ETextFormat.ASCII_TABLE:
                    last_pixel = 0;
                    for (int i = 0; i <= number_values; i++)
                    {
                        end_pixel = (int)Math.Round(start_end_values[i] * 50, 0);
                        if (end_pixel - last_pixel > 0)
                        {
                            // "|".PadLeft(n) gives n characters ending in a bar, so each bar mark
                            // lands at its end position. Steps of 0 add nothing.
                            text_line += "|".PadLeft(end_pixel - last_pixel);
                        }
                        last_pixel = end_pixel;
                    }
                    // The ASCII line is padded to TextWidth-1, and then one leading character is
                    // added. That character is "|" when the first bar is empty, so the axis still
                    // shows.
                    text_line = text_line.PadRight(this.TextWidth - 1, ' ');
                    end_pixel = (int)Math.Round(start_end_values[0] * 50, 0);
                    text_line = ((end_pixel == 0) ? "|" : " ") + text_line;
                    break;
            }
            return element;
        }

        /// <summary>
        /// Draws plain text with an optional icon at the left. TEXT_SIGNAL scrolls so that
        /// MarkedByteIndex stays visible and highlights the area of the marked byte behind the
        /// text.
        /// </summary>
        private bool DrawText(Graphics grfx)
        {
            Brush brush_text = new SolidBrush(this.ForeColor);
            SizeF size_element = new SizeF(0, 0);
            PointF pixel_pos_text = new PointF(0, 0);
            PointF text_pos = GetElementPos(grfx);
            int max_text = 0;
            // With an icon, the icon is drawn 2 px inside the left edge and the text starts right
            // after it, regardless of AlignX. Without one, the aligned X is moved by the cell
            // position.
            switch (this.IconType)
            {
                case EIconType.NO_ICON:
                    text_pos.X += m_position_cell.X;
                    break;
                default:
                    pixel_pos_text.X = m_position_cell.X + 2;
                    pixel_pos_text.Y = Math.Max((size_element.Height - GetIcon(this.IconType).Height) / 2, 0);
                    pixel_pos_text.Y += m_position_cell.Y + text_pos.Y;
                    grfx.DrawImage(GetIcon(this.IconType), (int)pixel_pos_text.X, (int)pixel_pos_text.Y - 1, GetIcon(this.IconType).Width, GetIcon(this.IconType).Height);
                    text_pos.X = pixel_pos_text.X + GetIcon(this.IconType).Width;
                    break;
            }
            text_pos.Y += m_position_cell.Y;
            string text = "";
            switch (this.m_type_cell)
            {
                case MatrixCell.ECellType.TEXT_SIGNAL:
                    int end = m_all_Values.Length - 1;
                    int start_temp = 0;
                    // The first pass from byte 0 only finds max_text, the index of the last byte
                    // that fits in the cell width.
                    text = GetTextCell(grfx, start_temp, ref max_text);
                    // When the marked byte lies beyond the last one that fits, the start moves so
                    // the marked byte becomes the last one visible.
                    if (this.MarkedByteIndex > max_text)
                    {
                        // Example: max_text 5 and marked byte 8 give start_temp 8 - 5 + 1 = 4, so
                        // the second pass starts at byte 4 plus StartByteIndex.
                        start_temp = this.MarkedByteIndex - max_text + 1;
                    }
                    text = GetTextCell(grfx, start_temp + StartByteIndex, ref max_text);
                    if (start_temp > end)
                    {
                        start_temp = end;
                    }
                    if (start_temp < 0)
                    {
                        start_temp = 0;
                    }
                    Brush brush_marked = new SolidBrush(ColorMarked);
                    if (GraphicProperties.MarkedSignalStartIndex >= 0 && (this.MarkedByteIndex - this.StartByteIndex >= 0))
                    {
                        // The area of the marked byte was recorded by GetTextCell in the pass just
                        // above. It is filled before the text, so the text is drawn on top of it.
                        grfx.FillRectangle(brush_marked, this.m_all_Values[this.MarkedByteIndex].AreaGraphic);
                    }
                    grfx.DrawString(text, this.Font, brush_text, text_pos.X, text_pos.Y);
                    break;
                default:
                    text = GetTextCell(grfx, 0, ref max_text);
                    grfx.DrawString(text, this.Font, brush_text, text_pos.X, text_pos.Y);
                    break;
            }
            return true;
        }

        /// <summary>
        /// Builds the cell text from start_list on. NUMBER joins formatted values, limited to
        /// MaxNumberArray when that is positive and smaller than the count. TEXT_SIGNAL adds bytes
        /// until the measured width passes the cell width and records each byte's screen area.
        /// max_element returns the index of the last element used, or -1.
        /// </summary>
        public string GetTextCell(Graphics grfx, int start_list, ref int max_element)
        {
            int element;
            SDisplayValue display_value = new SDisplayValue();
            SizeF text_size = new SizeF();
            Size text_size_int = new Size();
            int end_list = this.m_all_Values.Length;
            bool is_overflow = false;
            string value_text = "";
            // Example: MaxNumberArray 10 with 16 values joins only the first 10, while 0 joins all
            // 16.
            if (this.MaxNumberArray > 0 && this.MaxNumberArray < this.m_all_Values.Length)
            {
                end_list = this.MaxNumberArray;
            }
            max_element = -1;
            switch (m_type_cell)
            {
                case ECellType.TEXT:
                    value_text = this.Text;
                    break;
                case ECellType.NUMBER:
                    element = 0;
                    while (element < end_list)
                    {
                        GetFormatedValue(element, -1, ref display_value);
                        // Each value is followed by a space, and the trailing one is trimmed at
                        // the end.
                        value_text += display_value.string_full_value + " ";
                        max_element++;
                        element++;
                    }
                    break;
                case ECellType.TEXT_SIGNAL:
                    int start = 0;
                    element = start_list;
                    end_list = this.m_all_Values.Length - 1;
                    // A width of zero means nothing has been measured yet (no graphics context),
                    // so in that case every byte is added.
                    while (element <= end_list && (text_size_int.Width <= this.m_size_cell.Width || text_size_int.Width == 0))
                    {
                        // The cast needs signal elements, which a TEXT_SIGNAL cell holds.
                        CellValueSignals value_sig = (CellValueSignals)this.m_all_Values[element++];
                        value_text += value_sig.GetByteCondText(true) + " ";
                        if (grfx != null)
                        {
                            text_size = grfx.MeasureString(value_text, Font);
                            text_size_int = new Size((int)text_size.Width, (int)text_size.Height);
                            // Each byte's area spans from the end of the previous text to the end
                            // of the new text. For example, measured widths 20 and then 41 give
                            // one area at X+0 with width 20 and one at X+20 with width 21.
                            value_sig.AreaGraphic = new Rectangle(this.m_all_rect.X + start, this.m_all_rect.Y, text_size_int.Width - start, this.m_all_rect.Height);
                            start = text_size_int.Width;
                        }
                        max_element++;
                    }
                    break;
            }
            if (this.m_type_cell != ECellType.TEXT_SIGNAL)
            {
                // TEXT_SIGNAL stops adding bytes at the cell width instead, so only the other
                // types are cut with "...".
                is_overflow = CheckTruncateText(grfx, "...", ref value_text);
            }
            // A single space is returned as it is, and every other result is trimmed.
            if (value_text != " ")
            {
                value_text = value_text.Trim();
            }
            return value_text;
        }

        /// <summary>
        /// Shortens the text to the widest prefix that still fits with "..." appended. Returns true
        /// when it had to shorten. Without a graphics context, the text is left as it is.
        /// </summary>
        private bool CheckTruncateText(Graphics grfx, string overflow_text, ref string current_text)
        {
            bool is_overflow = false;
            string text_string = current_text;
            if (grfx != null)
            {
                SizeF text_size = grfx.MeasureString(current_text, Font);
                Size text_size_int = new Size((int)text_size.Width, (int)text_size.Height);
                if (text_size_int.Width > this.m_size_cell.Width)
                {
                    is_overflow = true;
                    string new_text = "";
                    int str_lenth = current_text.Length;
                    int ndx_len = 1;
                    // The first candidate is the first character plus the overflow mark, and each
                    // pass lengthens the prefix by one character.
                    new_text = text_string.Substring(0, ndx_len++) + overflow_text;
                    current_text = new_text;
                    text_size = grfx.MeasureString(new_text, Font);
                    text_size_int = new Size((int)text_size.Width, (int)text_size.Height);
                    while (text_size_int.Width <= this.m_size_cell.Width)
                    {
                        current_text = new_text;
                        text_size = grfx.MeasureString(new_text, Font);
                        text_size_int = new Size((int)text_size.Width, (int)text_size.Height);
                        new_text = text_string.Substring(0, ndx_len++) + overflow_text;
                    }
                }
            }
            return is_overflow;
        }

        /// <summary>
        /// Formats one value, or the scale maximum when index is -1, according to ValFormat. An
        /// index out of range other than -1 returns an empty value. mult_10 of -1 means the value
        /// itself; 0 to 10 means that many tenths of it, for scale ticks.
        /// </summary>
        private CellValue GetFormatedValue(int index, int mult_10, ref SDisplayValue display_value)
        {
            CellValue current_value = new CellValue();
            display_value.string_full_value = "";
            display_value.string_value = "";
            display_value.unit = this.PostValueText;
            display_value.pre_unit = "";
            // mult_10_value starts at 1 here. The ULONG and FLOAT_TEXT paths overwrite it with the
            // power of the prefix, while the other formats keep 1.
            display_value.mult_10_value = 1;
            if (index < 0 || index > this.m_all_Values.Length - 1)
            {
                if (index != -1)
                {
                    return current_value;
                }
            }
            // Formatting works on a new CellValue built from the element or the scale maximum, and
            // the doubling for 8-bit addresses below is applied to that object.
            current_value = (index != -1) ? new CellValue(this.m_all_Values[index]) : new CellValue(this.m_graphic.GetMaxValueScale());
            switch (this.ValFormat)
            {
                case CellValue.EValueFormat.INT:
                    display_value.string_value = FormatNumberComma(current_value, mult_10);
                    break;
                case CellValue.EValueFormat.UINT:
                    display_value.string_value = FormatNumberComma(current_value, mult_10);
                    break;
                case CellValue.EValueFormat.HEX:
                    // HEX prints the int form without padding. For example, 72 gives "0x48" and 10
                    // gives "0xA".
                    display_value.string_value = String.Format("0x{0:X}", current_value.GetInt());
                    break;
                case CellValue.EValueFormat.HEX_ARRAY:
                    if (!this.AddressDecimal)
                    {
                        if (current_value.GetType() == typeof(CellValueSignals))
                        {
                            CellValueSignals cell_sig = (CellValueSignals)current_value;
                            // Signal bytes use their own condition text. GetByteCondText(false) is
                            // used for this single value, while TEXT_SIGNAL text uses true.
                            display_value.string_value = cell_sig.GetByteCondText(false);
                        }
                        else
                        {
                            display_value.string_value = String.Format("{0:X2}", current_value.GetInt());
                        }
                    }
                    else
                    {
                        // Decimal addresses are padded to three digits, so 72 gives "072".
                        display_value.string_value = String.Format("{0:d3}", current_value.GetInt());
                    }
                    break;
                case CellValue.EValueFormat.HEX_2:
                    if (this.Address8Bit)
                    {
                        // In 8-bit address display the stored address is shown doubled, which is
                        // the address shifted left one bit.
                        current_value.Set(current_value.GetInt() * 2);
                    }
                    // Example: a stored 0x48 in 8-bit mode shows as "0x90", or as "144" in decimal
                    // mode.
                    display_value.string_value = (!this.AddressDecimal) ? String.Format("0x{0:X2}", current_value.GetInt()) : String.Format("{0:d3}", current_value.GetInt());
                    break;
                case CellValue.EValueFormat.HEX_3:
                    if (this.Address8Bit)
                    {
                        current_value.Set(current_value.GetInt() * 2);
                    }
                    // HEX_3 pads to three hex digits. For example, 0x1A5 gives "0x1A5" and 0x48
                    // gives "0x048".
                    display_value.string_value = (!this.AddressDecimal) ? String.Format("0x{0:X3}", current_value.GetInt()) : String.Format("{0:d3}", current_value.GetInt());
                    break;
                case CellValue.EValueFormat.HEX_3XX:
                        // HEX_3XX only shows the high part above 256, followed by "XX". For
                        // example, 0x2A5 shows as "0x2XX".
                        int high_addr = current_value.GetInt() / 256;
                        display_value.string_value = (!this.AddressDecimal) ? String.Format("0x{0:X}XX", high_addr) : String.Format("{0:d3}", current_value.GetInt());
                    break;
                case CellValue.EValueFormat.ULONG_TEXT:
                case CellValue.EValueFormat.ULONG_MULT:
                    // The returned value_max replaces the value, so the caller gets the scaled
                    // number in hundredths of the shown unit.
                    current_value.Set(GetFormatedValueInt(current_value.GetULong(), mult_10, ref display_value));
                    break;
                case CellValue.EValueFormat.FLOAT:
                    display_value.string_value = FormatNumberComma(current_value, mult_10);
                    break;
                case CellValue.EValueFormat.FLOAT_TEXT:
                case CellValue.EValueFormat.FLOAT_MULT:
                    double value_temp = current_value.GetFloat();
                    value_temp = GetFormatedValueFloat(value_temp, mult_10, ref display_value);
                    current_value.Set(value_temp);
                    break;
            }
            // INT, UINT, HEX and FLOAT fill only string_value, so their full text is the bare
            // number without a prefix or unit.
            if (display_value.string_full_value == "")
            {
                display_value.string_full_value = display_value.string_value;
            }
            return current_value;
        }

        /// <summary>
        /// Scales an integer value into a number with an SI prefix and two decimals. With
        /// ValueRatio 1e9 and ULONG_TEXT, 2,500,000 gives 0 after dividing by the ratio, so it is
        /// multiplied by 1000 once (graph_start -3, prefix "m"). value_max becomes 2.5e9; dividing
        /// by ratio/1000 gives 2500, adding 5 and dividing by 10 rounds to 250, and the text is
        /// "2.50 m" plus the unit.
        /// </summary>
        private ulong GetFormatedValueInt(ulong current_value, int mult_10, ref SDisplayValue display_value)
        {
            string[] pre_unit_down = new string[] { "", "m", "µ", "n", "p" };
            string[] pre_unit_up = new string[] { "", "k", "M", "G", "T" };
            string pre_unit = "  ";
            int mult_10_value = 0;
            int graph_start = 0;
            ulong value_max = 0;
            ulong value_tmp, value_int, value_dec;
            ulong ratio_valueU = 1;
            int temp_pow;
            int i_ptr;
            string[] pre_unit_list;
            display_value.pre_unit = pre_unit;
            display_value.mult_10_value = mult_10_value;
            // The zero result is prepared first and returned unchanged when current_value is 0:
            // "0" plus the decimal mark plus "00", then two spaces and the unit.
            display_value.string_value = "0" + this.m_separator_dec + "00";
            display_value.string_full_value = display_value.string_value + display_value.pre_unit + display_value.unit;
            if (current_value == 0)
            {
                return 0;
            }
            // The ratio divides only ULONG_TEXT and ULONG_MULT values. For any other format
            // ratio_valueU stays 1.
            if (this.m_ratio > 0)
            {
                if (this.m_value_format == CellValue.EValueFormat.ULONG_TEXT || this.m_value_format == CellValue.EValueFormat.ULONG_MULT)
                {
                    ratio_valueU = this.m_ratio;
                }
            }
            value_max = current_value;
            graph_start = 0;
            // With GraphMin10, values from 1 to 9 are forced to a fixed 10.00 m reading. Larger
            // values are divided by 10 so a scale maximum lands one prefix step lower: 1000 shows
            // as 100 instead of 1 k.
            if (this.GraphMin10)
            {
                if ((current_value > 0 && current_value < 10))
                {
                    current_value = 10000;
                    value_max = 1000;
                    graph_start = -3;
                }
                else
                {
                    current_value /= 10;
                }
            }
            // value_tmp is the whole number of display units. The loops below move by factors of
            // 1000 until it is at least 1 and below 1000, or the ±12 cap is reached.
            value_tmp = current_value / ratio_valueU;
            // Each loop moves by one prefix step of 1000, and the loop is capped at ±12, which is
            // p to T. This keeps i_ptr inside the five-entry prefix tables.
            while (value_tmp <= 0 && graph_start > -12)
            {
                current_value *= 1000;
                value_max *= 1000;
                value_tmp = current_value / ratio_valueU;
                graph_start -= 3;
            }
            while (value_tmp >= 1000 && graph_start < 12)
            {
                current_value /= 1000;
                value_max /= 1000;
                value_tmp = current_value / ratio_valueU;
                graph_start += 3;
            }
            // graph_start is a multiple of 3, so temp_pow is the prefix step. For example, -6
            // gives 2 in the down list, which is "µ".
            temp_pow = graph_start / 3;
            if (temp_pow > 0)
            {
                pre_unit_list = pre_unit_up;
                i_ptr = temp_pow;
            }
            else
            {
                // A zero or negative power uses the down list, so power 0 picks the empty first
                // entry.
                temp_pow *= -1;
                pre_unit_list = pre_unit_down;
                i_ptr = temp_pow;
            }
            if (i_ptr > pre_unit_up.Length)
            {
                i_ptr = pre_unit_up.Length;
            }
            pre_unit = pre_unit_list[i_ptr];
            // value_max is kept in hundredths of the displayed unit, so the last two digits become
            // the decimals. The +5 rounds before the final /10.
            if (ratio_valueU > 1000)
            {
                // Example with ratio 1e9: dividing by ratio/1000 = 1e6 leaves thousandths of the
                // unit, and the +5 and /10 round them to hundredths.
                value_max /= (ratio_valueU / 1000);
                value_max += 5;
                value_max /= 10;
            }
            // An empty prefix is stored as one space.
            pre_unit = pre_unit != "" ? pre_unit : " ";
            mult_10_value = graph_start;
            // A mult_10 other than -1 asks for scale tick mult_10 of 10, for example 5 gives half
            // of the maximum. In that case decimals are only printed when they are not zero.
            if (mult_10 != -1)
            {
                // Example: value_max 250 with mult_10 4 gives 250 × 4 / 10 = 100, which prints as
                // "1" with no decimals.
                value_max *= (ulong)mult_10;
                value_max /= 10;
            }
            display_value.pre_unit = pre_unit;
            display_value.mult_10_value = mult_10_value;
            value_int = value_max / 100;
            value_dec = value_max % 100;
            display_value.string_value = value_int.ToString();
            // Example: value_max 250 with mult_10 -1 gives integer part 2 and decimals 50, so
            // "2.50". Decimals of 5 get a leading 0 and print as "05".
            if (mult_10 == -1 || value_dec != 0)
            {
                display_value.string_value += this.m_separator_dec;
                if (value_dec < 10)
                {
                    display_value.string_value += "0";
                }
                display_value.string_value += value_dec.ToString();
            }
            switch (m_value_format)
            {
                case CellValue.EValueFormat.ULONG_TEXT:
                    display_value.string_full_value = display_value.string_value + " ";
                    display_value.string_full_value += display_value.pre_unit;
                    display_value.string_full_value += display_value.unit;
                    break;
                case CellValue.EValueFormat.ULONG_MULT:
                    display_value.string_full_value = display_value.string_value;
                    // ULONG_MULT writes the power as an exponent, for example "2.50 e-3" followed
                    // by the unit. A power of 0 gives two spaces instead.
                    display_value.string_full_value += (mult_10_value != 0) ? String.Format(" e{0}", mult_10_value) : "  ";
                    display_value.string_full_value += display_value.unit;
                    break;
            }
            return value_max;
        }

        /// <summary>
        /// Picks an SI prefix for a floating value from floor(log10). For example, 0.0025 has log10
        /// -2.6, which floors to -3 and gives "m" and 2.50. 1500 gives log 3 and "k" 1.50. With
        /// GraphMin10, an exact multiple of three drops one more step, so 1500 shows as 1500.00
        /// without a prefix.
        /// </summary>
        private double GetFormatedValueFloat(double current_value, int mult_10, ref SDisplayValue display_value)
        {
            double value_float;
            int scale_10;
            string pre_unit;
            int mult_10_value;
            string[] pre_unit_down = new string[] { "", "m", "µ", "n", "p" };
            string[] pre_unit_up = new string[] { "", "k", "M", "G", "T" };
            pre_unit = "";
            mult_10_value = 0;
            display_value.pre_unit = pre_unit;
            display_value.mult_10_value = mult_10_value;
            display_value.string_value = "0" + this.m_separator_dec + "00";
            display_value.string_full_value = display_value.string_value + "  " + this.PostValueText;            
            if (current_value == 0)
            {
                return current_value;
            }
            value_float = Math.Log10(current_value);
            value_float = Math.Floor(value_float);
            // The GraphMin10 step applies only when the floored logarithm is an exact multiple of
            // 3, including 0, so a value of 5 becomes 5000.00 m.
            if (GraphMin10 && value_float % 3 == 0)
            {
                value_float -= 3;
            }
            if (value_float >= 0)
            {
                // Example: 2,500,000 has log10 6.4, floored to 6. 6 / 3 = 2 picks "M", and the
                // value becomes 2.5, printed "2.50".
                value_float /= 3;
                value_float = Math.Floor(value_float);
                scale_10 = (int)value_float;
                if (scale_10 < 0)
                {
                    scale_10 = 0;
                }
                if (scale_10 >= pre_unit_up.Length)
                {
                    // Powers above 12 stay at "T" and the value keeps its extra digits. For
                    // example, 5e15 shows as 5000.00 T.
                    scale_10 = pre_unit_up.Length - 1;
                }
                pre_unit = pre_unit_up[scale_10];
                mult_10_value = scale_10 * 3;
                // The small addend before rounding to 6 and then 2 digits pushes values just below
                // a boundary, such as 2.4999999, up to the expected two-decimal result.
                current_value *= Math.Pow(10, -scale_10 * 3);
                current_value += 0.000001;
                current_value = Math.Round(current_value, 6);
                current_value = Math.Round(current_value, 2);
            }
            else
            {
                value_float = (-value_float) / 3;
                // The down branch rounds the step up. Example: 0.0001 has log10 -4, and 4 / 3 =
                // 1.33 rounds up to 2, giving "µ" and 100.00.
                value_float = Math.Ceiling(value_float);
                scale_10 = (int)value_float;
                if (scale_10 < 0)
                {
                    scale_10 = 0;
                }
                if (scale_10 >= pre_unit_down.Length)
                {
                    scale_10 = pre_unit_down.Length - 1;
                }
                pre_unit = pre_unit_down[scale_10];
                mult_10_value = -scale_10 * 3;
                current_value *= Math.Pow(10, scale_10 * 3);
                current_value = Math.Round(current_value, 2);
            }
            // FLOAT_MULT replaces the letter prefix with an exponent such as "e-3". A prefix of
            // zero keeps a single space, so columns stay aligned.
            if (this.m_value_format == CellValue.EValueFormat.FLOAT_MULT && mult_10_value != 0)
            {
                // The exponent text replaces the prefix letter, so full text reads like "2.50 e-3"
                // followed by PostValueText.
                pre_unit = String.Format("e{0}", mult_10_value);
            }
            if (pre_unit.Length == 0)
            {
                pre_unit += " ";
            }
            display_value.pre_unit = pre_unit;
            display_value.mult_10_value = mult_10_value;
            // For scale ticks the value is scaled by mult_10/10 and printed without decimals.
            // Values below 1 keep one decimal, so 0.5 does not print as 0.
            if (mult_10 != -1)
            {
                current_value /= 10;
                current_value *= mult_10;
                // Tick example: a scaled maximum of 2.5 at mult_10 4 gives 2.5 / 10 × 4 = 1,
                // printed "1". At mult_10 2 it is 0.5, printed "0.5" with one decimal.
                display_value.string_value = current_value.ToString("F0");
                if (current_value < 1 && current_value != 0)
                {
                    display_value.string_value = current_value.ToString("F1");
                }
            }
            else
            {
                display_value.string_value = current_value.ToString("F");
            }
            display_value.string_value = ReplaceSeparator(display_value.string_value, this.m_separator_1000);
            display_value.string_full_value = display_value.string_value + " ";
            display_value.string_full_value += pre_unit;
            display_value.string_full_value += this.PostValueText;
            return current_value;
        }

        /// <summary>
        /// Inserts thousands separators by walking back over the integer digits three at a time.
        /// For INT 1234567 the pieces are "567", then "234", then "1", giving "1,234,567" with US
        /// separators. For FLOAT "1234.50" the first piece takes the decimals too, giving
        /// "1,234.50".
        /// </summary>
        private string FormatNumberComma(CellValue current_value, int mult_10)
        {
            string number;
            string number_format = "";
            string number_format_temp;
            double value_temp;
            int comma_digit;
            int end_digit;
            int overflow_digit = 0;
            number = "";
            double value = 0;
            switch (this.m_value_format)
            {
                case CellValue.EValueFormat.INT:
                    value = current_value.GetInt();
                    if (mult_10 != -1)
                    {
                        value /= 10;
                        value *= mult_10;
                    }
                    // The int form is turned into a double for the shared grouping code below.
                    // ToString on a whole double prints no decimals.
                    number = value.ToString();
                    break;
                case CellValue.EValueFormat.UINT:
                    value = current_value.GetULong();
                    if (mult_10 != -1)
                    {
                        value /= 10;
                        value *= mult_10;
                    }
                    number = value.ToString();
                    break;
                case CellValue.EValueFormat.FLOAT:
                    value = current_value.GetFloat();
                    if (mult_10 != -1)
                    {
                        value /= 10;
                        value *= mult_10;
                    }
                    number = value.ToString("F");
                    // For ticks a whole value drops the ".00", so 20.00 prints as "20".
                    if (value == Math.Floor(value))
                    {
                        if (mult_10 != -1)
                        {
                            number = value.ToString("F0");
                        }
                    }
                    break;
            }
            number = this.ReplaceSeparator(number, this.m_separator_1000);
            value_temp = Math.Floor(value);
            // overflow_digit is the count of integer digits. Only those digits are grouped; the
            // decimal part stays attached to the last group through end_digit.
            overflow_digit = value_temp.ToString().Length;
            
            // end_digit is the length of the rightmost piece: up to three integer digits plus any
            // decimal part. For 999.5 printed "999.50" it is 3 + 6 - 3 = 6, the loop does not run,
            // and the whole string is returned.
            end_digit = Math.Min(3, overflow_digit) + number.Length - overflow_digit;
            for (comma_digit = overflow_digit - 3; comma_digit > 0; comma_digit -= 3)
            {
                number_format_temp = number.Substring(comma_digit, end_digit);
                number_format = this.m_separator_1000 + number_format_temp + number_format;
                end_digit = (comma_digit > 3) ? 3 : comma_digit;
            }
            number_format_temp = number.Substring(0, end_digit);
            number_format = number_format_temp + number_format;
            return number_format;
        }

        /// <summary>
        /// The 7-bit icon switches to the 8-bit one when Address8Bit is set, and unknown types fall
        /// back to the 7-bit icon.
        /// </summary>
        private Bitmap GetIcon(EIconType current_icon)
        {
            switch (current_icon)
            {
                case EIconType.ADDR_7BIT:
                    if (!Address8Bit)
                        return BITMAP_TRACER_ADDR7;
                    else
                        return BITMAP_TRACER_ADDR8;
                case EIconType.ADDR_10BIT:
                    return BITMAP_TRACER_ADDR10;
                case EIconType.TRANSMIT:
                    return BITMAP_TRACER_TRANSMIT;
                case EIconType.TRANSMIT_RECEIVE:
                    return BITMAP_TRACER_TRANSMIT_RECEIVE;
                case EIconType.RECEIVE:
                    return BITMAP_TRACER_RECEIVE;
                case EIconType.HS:
                    return BITMAP_TRACER_HS;
                case EIconType.LS:
                    return BITMAP_TRACER_LS;
                case EIconType.S:
                    return BITMAP_TRACER_S;
                case EIconType.P:
                    return BITMAP_TRACER_P;
                case EIconType.SP:
                    return BITMAP_TRACER_SP;
                case EIconType.OK:
                    return BITMAP_TRACER_OK;
                case EIconType.FAIL:
                    return BITMAP_TRACER_ERROR;
                default:
                    return BITMAP_TRACER_ADDR7;
            }
        }

        /// <summary>
        /// Draws the time scale of a signal column and up to three cursors. Cursor 0 is unlabelled,
        /// cursors 1 and 2 are numbered. When cursor 2 is visible, the distance between 1 and 2 and
        /// its reciprocal frequency are shown at the top left.
        /// </summary>
        private bool DrawScaleSignals(Graphics grfx)
        {
            Brush brush_main_text = new SolidBrush(ForeColor);
            Brush brush_caption = new SolidBrush(BackColor);
            Pen pen_line = new Pen(ForeColor);
            string text_cell = "";
            Point point_text_1 = new Point(0, 0);
            Point point_text_2 = new Point(0, 0);
            Rectangle graph_rect = new Rectangle(0, 0, 0, 0);
            GetGraphTextInCell(grfx, ref text_cell, ref point_text_1, ref point_text_2, ref graph_rect);
            // Nothing is drawn while the float form of the scale maximum is 0 or below.
            if (this.m_graphic.GetMaxValueScale().GetFloat() > 0)
            {
                // In zoom mode, the column's shared properties take cursor 1 as the new start and
                // the span between cursors 1 and 2 as the new maximum. The start is then snapped
                // to the next scale value.
                if (this.ZoomSelected)
                {
                    // These writes go to ColumnProperties, and every cell of the column picks them
                    // up through SetColumnProperties on its next draw.
                    this.ColumnProperties.m_graphic.SetCursorTime(1, m_graphic.GetCursorTime(1));
                    ulong cursor_start = m_graphic.GetCursorTime(1).GetULong();
                    ulong cursor_end = m_graphic.GetCursorTime(2).GetULong();
                    this.ColumnProperties.m_start_value_graph_col = cursor_start;
                    if (cursor_start < cursor_end)
                    {
                        // The maximum changes only when cursor 1 is before cursor 2. The start
                        // moves in any case.
                        this.ColumnProperties.m_graphic.SetMaxValueScale(cursor_end - cursor_start);
                    }
                    this.ColumnProperties.m_start_value_graph_col = this.ColumnProperties.m_graphic.GetNextScaleValue(cursor_start);
                }
                if (this.HasGraphic() == false)
                {
                    return false;
                }

                CellValueSignals cell_values = this.m_graphic;
                List<Rectangle> all_rec_scale = new List<Rectangle>();
                List<string> all_labels_scale = new List<string>();
                // GetScaleGraphLines fills two matching lists: one line rectangle and one label
                // per tick, with an empty label where a tick carries none.
                cell_values.GetScaleGraphLines(graph_rect, true, all_rec_scale, all_labels_scale);

                int number_values;
                int label_offset;
                number_values = all_rec_scale.Count - 1;
                label_offset = 0;
                // label_offset holds the right edge of the last label drawn, and starts at 0.
                for (int i = 0; i <= number_values; i++)
                {
                    if (all_labels_scale[i] != "")
                    {
                        SizeF textsize_temp = grfx.MeasureString(all_labels_scale[i], this.Font);
                        int pos_start = all_rec_scale[i].X - (int)(textsize_temp.Width / 2);
                        // A label is skipped when it would start left of where the previous label
                        // ended, so labels never overlap.
                        if (label_offset < pos_start)
                        {
                            grfx.DrawString(all_labels_scale[i], this.Font, brush_main_text, pos_start, all_rec_scale[i].Y + all_rec_scale[i].Height - textsize_temp.Height);
                            label_offset = all_rec_scale[i].X + (int)textsize_temp.Width;
                        }
                    }
                    // Every tick line is drawn, labelled or not.
                    grfx.DrawLine(pen_line, new Point(all_rec_scale[i].X, all_rec_scale[i].Y), new Point(all_rec_scale[i].X + all_rec_scale[i].Width, all_rec_scale[i].Y + all_rec_scale[i].Height));
                }

                bool show_ub_text = false;
                // Cursors are drawn from 2 down to 0, so cursor 0's label ends up on top where
                // they overlap.
                for (int i = 2; i >= 0; i--)
                {
                    CellValue cursor_pix = new CellValue(this.m_graphic.GetCursorTime(i).GetULong(), CellValue.EValueFormat.ULONG_TEXT);
                    CellValue cursor_pos_scale = new CellValue(CellValue.EValueFormat.ULONG_TEXT);
                    // The cursor time is converted to a pixel offset by using TimePixel as the
                    // ratio. Only cursors inside the visible start-to-end window are drawn.
                    cursor_pos_scale.ValueRatio = this.m_graphic.TimePixel;
                    cursor_pos_scale.Set(this.m_graphic.GetCursorTime(i).GetULong());
                    if ((cursor_pos_scale.GetULong() >= this.m_graphic.StartTimeScale) && (cursor_pos_scale.GetULong() <= this.m_graphic.GetEndTimeScale().GetULong()))
                    {
                        cursor_pos_scale.Sub(m_graphic.StartTimeScale);
                        // A cursor at time 0, or exactly at the left edge of the window, is not
                        // drawn.
                        if (cursor_pix.GetFloat() > 0 && cursor_pos_scale.GetInt() > 0)
                        {
                            string text_return = "";
                            double new_value = 0;
                            new_value = cursor_pix.GetFloat3Digits(false, ref text_return, ref new_value);
                            // Cursor 0 gets no number in front, cursors 1 and 2 get "1:" and "2:",
                            // and an "s" ends the time text.
                            string cur_num = (i == 0) ? "" : i.ToString() + ":";
                            text_cell = String.Format("{0} {1:f}{2}s", cur_num, new_value, text_return);
                            SizeF text_size_val = grfx.MeasureString(text_cell, this.Font);
                            Point pos_text = new Point(graph_rect.X + cursor_pos_scale.GetInt() - (int)(text_size_val.Width / 2), 0);
                            Rectangle rec_cell_sc = new Rectangle(pos_text.X, pos_text.Y + 2, (int)text_size_val.Width, m_all_rect.Height - 3);
                            grfx.FillRectangle(brush_caption, rec_cell_sc);
                            grfx.DrawRectangle(pen_line, rec_cell_sc);
                            pos_text.Y += 7;
                            grfx.DrawString(text_cell, this.Font, brush_main_text, pos_text);

                            Point p_start_sc = new Point(graph_rect.X + cursor_pos_scale.GetInt(), graph_rect.Y - BORDER_SCALE_SIGNALS_RIGHT +
                                                            rec_cell_sc.Height);
                            // The line runs from the bottom of the label box to 1000 px below the
                            // scale, well past the bottom of this cell.
                            Point p_end_sc = new Point(graph_rect.X + cursor_pos_scale.GetInt(), graph_rect.Y + rec_cell_sc.Height + 1000);
                            grfx.DrawLine(pen_line, p_start_sc, p_end_sc);
                            if (i > 1)
                            {
                                show_ub_text = true;
                            }
                        }
                    }
                }
                if (show_ub_text)
                {
                    CellValue cursor_start = new CellValue(this.m_graphic.GetCursorTime(1).GetULong(), CellValue.EValueFormat.ULONG_TEXT);
                    string text_return_start = "";
                    double value_start = 0;
                    value_start = cursor_start.GetFloat3Digits(false, ref text_return_start, ref value_start);                    
                    CellValue cursor_end = new CellValue(this.m_graphic.GetCursorTime(2).GetULong(), CellValue.EValueFormat.ULONG_TEXT);
                    string text_return_end = "";
                    double value_end = 0;
                    value_end = cursor_end.GetFloat3Digits(false, ref text_return_end, ref value_end);
                    // cursor_end becomes the distance from cursor 1 to cursor 2 before it is
                    // formatted again.
                    cursor_end.Sub(cursor_start);
                    value_end = cursor_end.GetFloat3Digits(false, ref text_return_end, ref value_end);
                    CellValue value_diff = new CellValue(0, CellValue.EValueFormat.ULONG_TEXT);
                    double freq_diff = cursor_end.GetFloat();
                    // A zero distance gives a frequency of 0 instead of dividing by zero.
                    freq_diff = (freq_diff > 0) ? (1 / freq_diff) : 0;
                    Point point_diff = new Point(0, 0);
                    string text_band = String.Format("d: {0:f}{1}s / f: {2:f}Hz", value_end, text_return_end, freq_diff);
                    SizeF text_size_diff = grfx.MeasureString(text_band, this.Font);
                    Rectangle rec_cell_diff = new Rectangle(point_diff.X, point_diff.Y + 2, (int)text_size_diff.Width, m_all_rect.Height - 3);
                    grfx.FillRectangle(brush_caption, rec_cell_diff);
                    grfx.DrawRectangle(pen_line, rec_cell_diff);
                    point_diff = new Point(0, 6);
                    grfx.DrawString(text_band, this.Font, brush_main_text, point_diff);
                }
            }
            return true;
        }

        /// <summary>
        /// Draws the signal trace. A maximum of zero is first replaced by the total signal time.
        /// The pixel scale and signal list must be set before the start and end are computed,
        /// because CalculateSignalGraphStartEnd uses both. A negative result means nothing of the
        /// trace is visible.
        /// </summary>
        private bool DrawSignals(Graphics grfx)
        {
            if (this.HasGraphic() == false)
            {
                return false;
            }
            Brush brush_graph = new SolidBrush(this.m_graphic.GraphColor);
            Brush brush_text = new SolidBrush(Color.Black);
            Pen pen_line = new Pen(this.LineColor);
            Brush brush_marked = new SolidBrush(this.ColorMarked);
            Rectangle rect_position = new Rectangle(0, 0, 0, 0);
            string text_cell;
            Point point_text_1 = new Point(0, 0);
            Point point_text_2 = new Point(0, 0);
            CellValue maxvalue_column = new CellValue();
            Rectangle rec_cell_display = new Rectangle();
            text_cell = "";
            GetGraphTextInCell(grfx, ref text_cell, ref point_text_1, ref point_text_2, ref rect_position);
            // The graph starts 2 px below the top of the cell regardless of what
            // GetGraphTextInCell computed, and the area is handed to the graphic before the trace
            // is calculated.
            rect_position.Y = Position.Y + 2;
            this.m_graphic.AreaGraphic = rect_position;
            if (text_cell != "")
            {
                // The caption is split at commas. The first part goes to the top position, and the
                // second, if any, to the bottom one.
                string[] text_cell_3lines = text_cell.Split(new char[] { ',' });
                grfx.DrawString(text_cell_3lines[0], this.Font, brush_text, point_text_1.X, point_text_1.Y);
                if (text_cell_3lines.Length >= 2)
                {
                    grfx.DrawString(text_cell_3lines[1], this.Font, brush_text, point_text_2.X, point_text_2.Y);
                }
            }
            if (rect_position.Width > 1)
            {
                if (this.m_all_Values.Length - 1 >= 0)
                {
                    if (m_graphic.GetMaxValueScale().GetULong() == 0)
                    {
                        // The graphic's own maximum is changed here, so the next draw finds it
                        // already set.
                        m_graphic.SetMaxValueScale(this.GetSignalsTime());
                    }
                    m_graphic.SetTimePixel();
                    m_graphic.SetSignals(this.m_all_Values);
                    int epos;
                    epos = m_graphic.CalculateSignalGraphStartEnd(this.m_start_value_graph_col);
                    if (epos >= 0)
                    {
                        List<Rectangle> all_graph_rects = new List<Rectangle>();
                        m_graphic.GetSignalGraphLines(all_graph_rects, this.m_all_Values, ref rec_cell_display);
                        // The marked area is filled before the lines, so the trace is drawn over
                        // it.
                        grfx.FillRectangle(brush_marked, rec_cell_display);
                        int i;
                        for (i = all_graph_rects.Count - 1; i >= 0; i--)
                        {
                            grfx.DrawLine(pen_line, new Point(all_graph_rects[i].X, all_graph_rects[i].Y), new Point(all_graph_rects[i].X + all_graph_rects[i].Width, all_graph_rects[i].Y + all_graph_rects[i].Height));
                        }
                        if (m_type_cell == ECellType.SIGNAL_NUMBER)
                        {
                            string hex_val = String.Format("{0:X}", this.m_graphic.GetInt());
                            // SIGNAL_NUMBER also prints the value in hex at the first trace
                            // segment, which needs at least one segment in the list.
                            grfx.DrawString(hex_val, this.Font, brush_graph, new Point(all_graph_rects[0].X, all_graph_rects[0].Y + 2));
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Draws a polyline from the bottom-left corner. X is the index spread over the width, Y is
        /// the value/maximum up from the bottom. When the stored maximum is smaller than the
        /// largest value, it is raised and recalculated first.
        /// </summary>
        private bool DrawGraphicXy(Graphics grfx)
        {
            Pen pen_line = new Pen(this.ForeColor);
            Brush brush_text = new SolidBrush(this.ForeColor);
            Rectangle graph_rect = new Rectangle(0, 0, 0, 0);
            Rectangle rect_graph = new Rectangle(0, 0, 0, 0);
            Rectangle rect_graph_display = new Rectangle(0, 0, 0, 0);
            Point point_text = new Point(0, 0);
            double max_value_float;
            string text_column;
            Point pixelpos_cell = new Point(0, 0);
            Point point_text_start = new Point(0, 0);
            Point point_text_value = new Point(0, 0);
            CellValue value_max;
            text_column = "";
            GetGraphTextInCell(grfx, ref text_column, ref point_text_start, ref point_text_value, ref graph_rect);
            // The two lines are the Y axis on the left and the X axis at the bottom of the graph
            // area.
            grfx.DrawLine(pen_line, new Point(graph_rect.X, graph_rect.Y), new Point(graph_rect.X, graph_rect.Y + graph_rect.Height));
            grfx.DrawLine(pen_line, new Point(graph_rect.X, graph_rect.Y + graph_rect.Height), new Point(graph_rect.X + graph_rect.Width, graph_rect.Y + graph_rect.Height));
            if (text_column != "")
            {
                string[] text_cell_3lines = text_column.Split(new char[] { ',' });
                grfx.DrawString(text_cell_3lines[0], this.Font, brush_text, point_text_start.X, point_text_start.Y);
                if (text_cell_3lines.Length >= 2)
                {
                    grfx.DrawString(text_cell_3lines[1], this.Font, brush_text, point_text_value.X, point_text_value.Y);
                }
            }
            int number_values;
            double value_float_actual;
            value_max = new CellValue();
            number_values = this.m_all_Values.Length - 1;
            value_max = this.GetMaxValue(value_max);
            value_max.GetInt();
            max_value_float = this.MaxValueColumn.GetInt();
            if (max_value_float < value_max.GetInt())
            {
                this.MaxValueColumn = value_max;
                max_value_float = this.CalculateMaxScaleFromCurrentValue(true).GetInt();
            }
            if (max_value_float <= 0)
            {
                return false;
            }
            rect_graph_display.Y = rect_graph.Y;
            rect_graph_display.Height = rect_graph.Height;
            Brush brush_graph = new SolidBrush(this.m_graphic.GraphColor);
            Point startpos;
            startpos = new Point(graph_rect.X, graph_rect.Y + graph_rect.Height);
            if(graph_rect.Width > 1)
            {
                // Example: values 0, 5 and 10 with maximum 10 in a 100 × 40 area give points at X
                // 0, 50 and 100, at heights 0, 20 and 40 above the bottom. The first segment
                // starts at the bottom-left corner.
                for (int i = 0; i <= number_values; i++)
                {
                    value_float_actual = this.m_all_Values[i].GetInt();
                    value_float_actual = (value_float_actual / max_value_float) * graph_rect.Height;
                    pixelpos_cell.Y = graph_rect.Y + graph_rect.Height - (int)value_float_actual;
                    value_float_actual = (i);
                    // With a single value number_values is 0, and the point is placed at the left
                    // edge instead of dividing by zero.
                    value_float_actual = (number_values > 0) ? (value_float_actual / number_values) * graph_rect.Width : 0;
                    pixelpos_cell.X = graph_rect.X + (int)value_float_actual;
                    grfx.DrawLine(pen_line, startpos, pixelpos_cell);
                    startpos.X = pixelpos_cell.X;
                    startpos.Y = pixelpos_cell.Y;
                }
            }
            return true;
        }

        /// <summary>
        /// Draws stacked bars. Each value ends at value/maximum of the graph width and starts where
        /// the previous one ended, so the values are expected in rising order. A maximum below the
        /// largest value is recalculated and stored first.
        /// </summary>
        private bool DrawGraphic(Graphics grfx)
        {
            Pen pen_line = new Pen(this.BackColor);
            Brush brush_graph_outside = new SolidBrush(this.m_graphic.GraphColor);
            Rectangle graph_rect = new Rectangle(0, 0, 0, 0);
            Rectangle rect_graph = new Rectangle(0, 0, 0, 0);
            Rectangle rect_graph_display = new Rectangle(0, 0, 0, 0);
            int number_values;
            double value_float, value_float_actual;
            double max_value_float;
            string text_column;
            Point pixelstartpos_value = new Point(0, 0);
            Point pixelendpos_value = new Point(0, 0);
            Point point_text = new Point(0, 0);
            Point point_text_value = new Point(0, 0);
            CellValue value_max;
            value_float_actual = 0;
            text_column = "";
            GetGraphTextInCell(grfx, ref text_column, ref point_text, ref point_text_value, ref graph_rect);
            // The graph area is reset to nearly the full cell height, from 2 px below the top to 1
            // px above the bottom.
            graph_rect.Y = this.Position.Y + 2;
            graph_rect.Height = GetCellSize(grfx).Height - 3;
            number_values = this.m_all_Values.Length - 1;
            value_max = new CellValue();
            value_max = this.GetMaxValue(value_max);
            max_value_float = value_max.GetFloat();
            value_float = this.MaxValueColumn.GetFloat();
            if (value_float < value_max.GetFloat())
            {
                value_float = this.CalculateMaxScaleFromCurrentValue(true).GetFloat();
            }
            if (value_float <= 0)
            {
                return false;
            }
            value_float_actual = max_value_float / value_float;
            value_float_actual *= graph_rect.Width;
            rect_graph.Width = (int)(value_float_actual);
            rect_graph.Height = graph_rect.Height;
            rect_graph.X = graph_rect.X;
            rect_graph.Y = graph_rect.Y;
            // Keeps at least one pixel for a positive value that would round down to zero width.
            if (value_float_actual > 0 && rect_graph.Width == 0)
            {
                rect_graph.Width = 1;
            }
            rect_graph_display.Y = rect_graph.Y;
            rect_graph_display.Height = rect_graph.Height;
            Brush brush_graph = new SolidBrush(this.m_graphic.GraphColor);

            int start_value_graph = graph_rect.X;
            if (graph_rect.Width > 1)
            {
                for (int i = 0; i <= number_values; i++)
                {
                    value_float_actual = this.m_all_Values[i].GetFloat();
                    // Example: maximum 100, width 200, values 30 and 70. The bars end at X + 60
                    // and X + 140, so the first is 59 px wide from X and the second 79 px wide
                    // from X + 60.
                    value_float_actual = value_float_actual / value_float * graph_rect.Width;
                    pixelstartpos_value.X = graph_rect.X + (int)value_float_actual;
                    pixelstartpos_value.Y = graph_rect.Y;
                    pixelendpos_value.X = pixelstartpos_value.X;
                    pixelendpos_value.Y = graph_rect.Y + graph_rect.Height;
                    rect_graph_display.X = start_value_graph;
                    rect_graph_display.Width = pixelendpos_value.X - start_value_graph;
                    // One pixel is taken off each segment, so the background shows as a divider
                    // between neighbouring bars.
                    if (rect_graph_display.Width > 0) { rect_graph_display.Width -= 1; }
                    grfx.FillRectangle(this.m_all_Values[i].GraphBrush, rect_graph_display);
                    start_value_graph = pixelendpos_value.X;
                }
            }
            return true;
        }

        private bool DrawScale(Graphics grfx)
        {
            Brush brush_main_text = new SolidBrush(ForeColor);
            Rectangle graph_rect = new Rectangle(0, 0, 0, 0);
            int val_scale_step;
            string text_cell;
            Point point_text_1 = new Point(0, 0);
            Point point_text_2 = new Point(0, 0);
            if (this.m_graphic.GetMaxValueScale().GetFloat() == 0)
            {
                // A zero maximum is replaced by 1 in all forms, and for ULONG_TEXT the ULONG form
                // is then set to ValueRatio.
                this.m_graphic.GetMaxValueScale().Set(new CellValue(1, 1, 1));
                if (m_value_format == CellValue.EValueFormat.ULONG_TEXT)
                {
                    this.m_graphic.GetMaxValueScale().Set(this.m_ratio);
                }
            }
            text_cell = "";
            GetGraphTextInCell(grfx, ref text_cell, ref point_text_1, ref point_text_2, ref graph_rect);
            SizeF size_cell_float = (SizeF)GetCellSize(grfx);
            if (text_cell != "")
            {
                grfx.DrawString(text_cell, this.Font, brush_main_text, point_text_1.X, point_text_1.Y + 2);
            }
            val_scale_step = 1;
            if (DrawScaleNumbers(grfx, graph_rect, ref val_scale_step) == false)
            {
                return false;
            }
            // Tick lines are drawn denser than labels: a label step of 5 gives a line at every
            // tenth, and a step of 10 gives lines every fifth.
            if (val_scale_step == (BORDER_SCALE_SIGNALS_RIGHT / 2))
            {
                val_scale_step = 1;
            }
            if (val_scale_step == BORDER_SCALE_SIGNALS_RIGHT)
            {
                val_scale_step = BORDER_SCALE_SIGNALS_RIGHT / 2;
            }
            // Mapping of label step to line step: 5 gives lines at every tenth and 10 gives lines
            // every fifth. Steps 2 and 1 keep their value, and -1 is replaced inside
            // DrawScaleLines by a step of 10.
            if (DrawScaleLines(grfx, graph_rect, val_scale_step) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Formats the 11 tick labels from 0 to BORDER_SCALE_SIGNALS_RIGHT tenths of the maximum.
        /// It then picks the finest label step out of 10, 5, 2 and 1 whose neighbouring labels do
        /// not touch. The step stays -1 when even 10 overlaps, and then no labels are drawn.
        /// </summary>
        private bool DrawScaleNumbers(Graphics grfx, Rectangle rect_graph_cell, ref int val_scale_step)
        {
            SizeF text_size = new SizeF();
            string[] string_number = new string[BORDER_SCALE_SIGNALS_RIGHT + 1];
            RectangleF[] area_text_scale_int = new RectangleF[BORDER_SCALE_SIGNALS_RIGHT + 1];
            Brush brush_main_text = new SolidBrush(this.ForeColor);
            text_size = grfx.MeasureString("0", this.Font);
            SizeF size_canvas = (SizeF)GetCellSize(grfx);
            int offset_y = this.m_position_cell.Y;
            float script_height = size_canvas.Height;
            bool overlap_text = false;
            SDisplayValue display_value = new SDisplayValue();
            for (int i = 0; i <= BORDER_SCALE_SIGNALS_RIGHT; i++)
            {
                // mult_10 i asks for i tenths of the scale maximum, so the labels run from 0 to
                // the full maximum in formatted form.
                GetFormatedValue(-1, i, ref display_value);
                string_number[i] = display_value.string_value;
                text_size = grfx.MeasureString(string_number[i], this.Font);
                area_text_scale_int[i] = new RectangleF();
                // Labels are centred on their tick. With a width of 200, label 5 is centred at X +
                // 100.
                area_text_scale_int[i].X = rect_graph_cell.X + (i * rect_graph_cell.Width) / BORDER_SCALE_SIGNALS_RIGHT - text_size.Width / 2;
                // A label that would pass the right edge of the cell is shifted left, so the last
                // label ends flush with the cell border.
                if (area_text_scale_int[i].X + text_size.Width > this.Position.X + this.Width)
                {
                    area_text_scale_int[i].X -= area_text_scale_int[i].X + text_size.Width - (this.Position.X + this.Width);
                }
                area_text_scale_int[i].Y = this.m_position_cell.Y + 2;
                area_text_scale_int[i].Width = text_size.Width;
                area_text_scale_int[i].Height = text_size.Height;
            }
            overlap_text = false;
            val_scale_step = -1;
            // scale halves with integer division: 10, 5, 2, 1. The loop stops at the first step
            // that overlaps, so val_scale_step keeps the last step that fitted.
            for (int scale = BORDER_SCALE_SIGNALS_RIGHT; (scale >= 1) && overlap_text == false; scale /= 2)
            {
                overlap_text = false;
                for (int i = 0; i + scale <= BORDER_SCALE_SIGNALS_RIGHT; i += scale)
                {
                    // Labels that only touch count as overlapping, because the test uses >=.
                    if (area_text_scale_int[i].X + area_text_scale_int[i].Width >= (area_text_scale_int[i + scale].X))
                    {
                        overlap_text = true;
                    }
                }
                if (!overlap_text)
                {
                    val_scale_step = scale;
                }
            }
            if (val_scale_step >= 1)
            {
                for (int i = 0; i <= BORDER_SCALE_SIGNALS_RIGHT; i += val_scale_step)
                {
                    grfx.DrawString(string_number[i], this.Font, brush_main_text, area_text_scale_int[i].X, area_text_scale_int[i].Y);
                }
            }
            return true;
        }

        private bool DrawScaleLines(Graphics grfx, Rectangle rect_scale, int val_step)
        {
            Point pixelpos_scale_start, pixelpos_scale_end;
            Pen pen_main_text = new Pen(this.ForeColor);
            pixelpos_scale_start = new Point(0, 0);
            pixelpos_scale_end = new Point(0, 0);
            // A horizontal line across the middle of the area is drawn first, then vertical ticks
            // over the full height.
            pixelpos_scale_start.Y = rect_scale.Y + rect_scale.Height / 2;
            pixelpos_scale_end.Y = pixelpos_scale_start.Y;
            pixelpos_scale_start.X = rect_scale.X;
            pixelpos_scale_end.X = rect_scale.X + rect_scale.Width;
            grfx.DrawLine(pen_main_text, pixelpos_scale_start, pixelpos_scale_end);
            pixelpos_scale_start.Y = rect_scale.Y;
            pixelpos_scale_end.Y = rect_scale.Y + rect_scale.Height;
            // An out-of-range step draws only the ticks at 0 and 10.
            if ((val_step < 1) || (val_step > BORDER_SCALE_SIGNALS_RIGHT))
            {
                val_step = BORDER_SCALE_SIGNALS_RIGHT;
            }
            for (int i = 0; i <= BORDER_SCALE_SIGNALS_RIGHT; i += val_step)
            {
                // Integer arithmetic places tick i at i tenths of the width. With a width of 205,
                // tick 5 sits at X + 102.
                pixelpos_scale_start.X = rect_scale.X + i * rect_scale.Width / BORDER_SCALE_SIGNALS_RIGHT;
                pixelpos_scale_end.X = pixelpos_scale_start.X;
                grfx.DrawLine(pen_main_text, pixelpos_scale_start, pixelpos_scale_end);
            }
            return true;
        }

        /// <summary>
        /// Works out the text positions and the graph rectangle inside the cell for each graphic
        /// type. Signal types reserve BORDER_SCALE_SIGNALS_LEFT on the left and
        /// BORDER_SCALE_SIGNALS_RIGHT on the right. Other types reserve room for the widest label
        /// and the unit. Width and height are clamped to zero so the rectangle is never negative.
        /// </summary>
        private bool GetGraphTextInCell(Graphics grfx, ref string text_cell, ref Point pos_text_cell_top, ref Point pos_text_cell_bottom, ref Rectangle rect_graph)
        {
            RectangleF area_graph = new RectangleF(0, 0, 0, 0);
            Point point_text = new Point(0, 0);
            SizeF text_size_col = new SizeF();
            SizeF textgraph_size_col = new SizeF(0, 0);
            Size canvas_size = new Size(0, 0);
            SizeF element_size = new SizeF(0, 0);
            float size_signals;
            SDisplayValue display_value = new SDisplayValue();
            rect_graph = new Rectangle(0, 0, 0, 0);
            text_cell = "";
            pos_text_cell_top = new Point(0, 0);
            pos_text_cell_bottom = new Point(0, 0);
            if (grfx == null)
            {
                return false;
            }
            size_signals = 0;
            // The width of one digit is the unit for the margins below.
            text_size_col = grfx.MeasureString("0".ToString(), this.Font);
            text_cell = "";
            // The label room depends on the length of the text for the full-scale tick. Measuring
            // it fills pre_unit, which is needed for the unit caption.
            GetFormatedValue(-1, BORDER_SCALE_SIGNALS_RIGHT, ref display_value);
            text_cell = display_value.pre_unit;
            if (text_cell.Length > 0)
            {
                // Adds half a digit width for each character after the first. For example, "1.00"
                // adds 1.5 digit widths.
                size_signals += (display_value.string_value.Length - 1) * text_size_col.Width / 2;
            }
            GetFormatedValue(-1, -1, ref display_value);
            text_cell += this.PostValueText;
            if (text_cell.Length > 0)
            {
                string[] text_cell_3lines = text_cell.Split(new char[] { ',' });
                textgraph_size_col = grfx.MeasureString(text_cell_3lines[0], this.Font);
                // For non-signal types element_size.Width becomes the right margin: the first
                // comma-separated part of prefix plus unit, plus one digit width.
                element_size.Width = textgraph_size_col.Width + text_size_col.Width;
            }
            canvas_size = GetCellSize(grfx);
            switch (this.m_type_cell)
            {
                case ECellType.GRAPH:
                    {
                        point_text.X = this.m_position_cell.X;
                        point_text.Y = this.m_position_cell.Y;
                        break;
                    }
                case ECellType.SIGNAL:
                    {
                        int offset_text = (int)text_size_col.Height + 2;
                        point_text.X = this.m_position_cell.X;
                        // Signal types replace the margins with fixed values: 30 px on the left,
                        // 10 px on the right, and no room for labels.
                        text_size_col.Width = BORDER_SCALE_SIGNALS_LEFT;
                        element_size.Width = BORDER_SCALE_SIGNALS_RIGHT;
                        size_signals = 0;
                        point_text.Y = this.m_position_cell.Y + offset_text;
                        pos_text_cell_top.X = this.m_position_cell.X;
                        pos_text_cell_top.Y = this.m_position_cell.Y + (canvas_size.Height - offset_text) / 2 - 2;
                        pos_text_cell_bottom.X = this.m_position_cell.X;
                        pos_text_cell_bottom.Y = this.m_position_cell.Y + (canvas_size.Height - offset_text);
                        break;
                    }
                case ECellType.SCALE_SIGNAL:
                    {
                        int offset_text = (int)text_size_col.Height + 2;
                        point_text.X = this.m_position_cell.X;
                        text_size_col.Width = BORDER_SCALE_SIGNALS_LEFT;
                        element_size.Width = BORDER_SCALE_SIGNALS_RIGHT;
                        size_signals = 0;
                        canvas_size.Height -= offset_text;
                        point_text.Y = this.m_position_cell.Y + offset_text;
                        pos_text_cell_top.X = this.m_position_cell.X;
                        pos_text_cell_top.Y = this.m_position_cell.Y + (canvas_size.Height - offset_text) / 2 - 2;
                        pos_text_cell_bottom.X = this.m_position_cell.X;
                        pos_text_cell_bottom.Y = this.m_position_cell.Y + (canvas_size.Height - offset_text);
                        break;
                    }
                case ECellType.SIGNAL_NUMBER:
                    {
                        canvas_size.Height -= (int)textgraph_size_col.Height;
                        int offset_text = (int)text_size_col.Height + 2;
                        point_text.X = this.m_position_cell.X + (int)textgraph_size_col.Width - (int)(text_size_col.Width / 2);
                        point_text.Y = this.m_position_cell.Y + offset_text;
                        canvas_size.Height -= offset_text;
                        pos_text_cell_top.X = this.m_position_cell.X;
                        pos_text_cell_top.Y = this.m_position_cell.Y + (canvas_size.Height - offset_text) / 2 - 2;
                        pos_text_cell_bottom.X = this.m_position_cell.X;
                        pos_text_cell_bottom.Y = this.m_position_cell.Y + (canvas_size.Height - offset_text);
                        break;
                    }
                case ECellType.GRAPH_XY:
                    {
                        int offset_text = canvas_size.Height / 4;
                        point_text.X = this.m_position_cell.X + (int)textgraph_size_col.Width - (int)(text_size_col.Width / 2);
                        point_text.Y = this.m_position_cell.Y;
                        canvas_size.Height -= offset_text;
                        pos_text_cell_top.X = this.m_position_cell.X;
                        pos_text_cell_top.Y = this.m_position_cell.Y + offset_text / 2;
                        pos_text_cell_bottom.X = this.m_position_cell.X;
                        pos_text_cell_bottom.Y = this.m_position_cell.Y + canvas_size.Height;
                        break;
                    }
                case ECellType.SCALE:
                    int offset_y = (int)text_size_col.Height + 2;
                    point_text.X = this.m_position_cell.X;
                    point_text.Y = this.m_position_cell.Y + offset_y + 2;
                    canvas_size.Height -= offset_y;
                    // The SCALE caption is placed at the top right, with room for the measured
                    // prefix and unit width plus half a digit, then shifted 2 px right.
                    pos_text_cell_top.X = this.m_position_cell.X + canvas_size.Width - (int)textgraph_size_col.Width - (int)(text_size_col.Width / 2) + 2;
                    pos_text_cell_top.Y = this.m_position_cell.Y;
                    break;
            }
            // Min keeps the start of the graph inside the cell when the left margin is wider than
            // the canvas.
            area_graph.X = Math.Min(point_text.X + text_size_col.Width, point_text.X + canvas_size.Width); ;
            // The graph begins a quarter of the canvas height below the text position.
            area_graph.Y = point_text.Y + canvas_size.Height / 4;
            area_graph.Width = Math.Max(canvas_size.Width - text_size_col.Width - element_size.Width - size_signals, 0);
            area_graph.Height = Math.Max(canvas_size.Height - 3, 0);
            rect_graph.X = (int) area_graph.X;
            rect_graph.Y = (int) area_graph.Y;
            rect_graph.Width = (int) area_graph.Width;
            rect_graph.Height = (int) area_graph.Height;
            return true;
        }

        /// <summary>
        /// Deep-copies values and the graphic, but ColumnProperties, the export settings and the
        /// snapshot are not copied. CellType is set through the field first, so CreateValuesArray
        /// and CreateValue produce the right value type.
        /// </summary>
        private bool CopyObj(MatrixCell src)
        {
            this.m_type_cell = src.m_type_cell;
            CreateValuesArray(src.m_all_Values.Length);
            for (int i = src.m_all_Values.Length - 1; i >= 0; i--)
            {
                this.m_all_Values[i] = CreateValue(src.m_all_Values[i]);
            }
            this.m_graphic = CreateValue(src.m_graphic);
            this.DisplaySpace = src.DisplaySpace;
            this.Caption = src.Caption;
            this.ColumnName = src.ColumnName;
            // Text goes through its setter, which clears the stored size, so the size is copied
            // after it.
            this.Text = src.Text;
            this.PostValueText = src.PostValueText;
            this.ForeColor = src.ForeColor;
            this.BackColor = src.BackColor;
            this.LineColor = src.LineColor;
            this.ColorMarked = src.ColorMarked;
            this.AddressDecimal = src.AddressDecimal;
            this.Address8Bit = src.Address8Bit;
            this.m_ratio = src.m_ratio;
            this.m_max_value_graph = src.m_max_value_graph;
            this.m_value_format = src.m_value_format;
            this.MaxNumberArray = src.MaxNumberArray;
            // The Font object is shared with src, not duplicated.
            this.Font = src.Font;
            this.AlignX = src.AlignX;
            this.AlignY = src.AlignY;
            this.m_position_cell = src.m_position_cell;
            this.m_size_cell.Width = src.m_size_cell.Width;
            this.m_size_cell.Height = src.m_size_cell.Height;
            this.FixedWidth = src.FixedWidth;
            this.m_enhanced_width = src.m_enhanced_width;
            this.m_text_size_cell.Width = src.m_text_size_cell.Width;
            this.m_text_size_cell.Height = src.m_text_size_cell.Height;
            this.IconType = src.IconType;
            this.HideCell = src.HideCell;
            // GraphMin10 is not copied but reset to the default for the copied type.
            this.SetMin10ForCellType();
            // Going through LanguageFormat rebuilds the separators of this copy.
            this.LanguageFormat = src.LanguageFormat;
            this.m_start_value_graph_col = src.m_start_value_graph_col;
            return true;
        }

        /// <summary>
        /// With copy_changed_data false, this returns false at the first difference between src and
        /// compare. With it true, every differing property is written into this instance and the
        /// result is always true, so the same list serves both for the redraw test and for copying
        /// edits.
        /// </summary>
        private bool CompareCopyTwoObjects(MatrixCell src, MatrixCell compare, bool copy_changed_data, bool with_position)
        {
            int i;
            int array_lentgh_comp_src;
            // A length mismatch ends a compare. In copy mode it is ignored, and the shorter length
            // is used below.
            if (compare.m_all_Values.Length != src.m_all_Values.Length && !copy_changed_data)
            {
                return false;
            }
            if (!copy_changed_data)
            {
                array_lentgh_comp_src = compare.m_all_Values.Length;
                for (i = 0; i < array_lentgh_comp_src; i++)
                {
                    // Element comparison is left to CellValue.Compare, which decides which parts
                    // of an element count.
                    if (compare.m_all_Values[i].Compare(src.m_all_Values[i]) == false)
                    {
                        return false;
                    }
                }
                if (compare.m_graphic.Compare(src.m_graphic) == false)
                {
                    return false;
                }
            }
            else
            {
                // When copying, only graph colours are taken from the values, over the shorter of
                // both arrays. The values themselves are not copied.
                array_lentgh_comp_src = Math.Min(src.m_all_Values.Length, compare.m_all_Values.Length);
                for (i = 0; i < array_lentgh_comp_src; i++)
                {
                    if (compare.m_all_Values[i].GraphColor != src.m_all_Values[i].GraphColor)
                    {
                        if (!copy_changed_data)
                        {
                            return false;
                        }
                        else
                        {
                            m_all_Values[i].GraphColor = src.m_all_Values[i].GraphColor;
                        }
                    }
                    if (compare.m_graphic.GraphColor != src.m_graphic.GraphColor)
                    {
                        if (!copy_changed_data)
                        {
                            return false;
                        }
                        else
                        {
                            m_graphic.GraphColor = src.m_graphic.GraphColor;
                        }
                    }
                }
            }
            // In copy mode the field is set directly, so the existing values keep their type and
            // GraphMin10 keeps its value.
            if (compare.m_type_cell != src.m_type_cell)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    m_type_cell = src.m_type_cell;
                }
            }
            if (compare.DisplaySpace != src.DisplaySpace)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    DisplaySpace = src.DisplaySpace;
                }
            }
            if (compare.Caption != src.Caption)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    Caption = src.Caption;
                }
            }
            if (compare.ColumnName != src.ColumnName)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    ColumnName = src.ColumnName;
                }
            }
            if (compare.Text != src.Text)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    // Text goes through its setter, so the stored size is cleared and the cell is
                    // measured again.
                    Text = src.Text;
                }
            }
            if (compare.PostValueText != src.PostValueText)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    PostValueText = src.PostValueText;
                }
            }
            if (compare.ForeColor != src.ForeColor)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    ForeColor = src.ForeColor;
                }
            }
            if (compare.BackColor != src.BackColor)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    BackColor = src.BackColor;
                }
            }
            if (compare.LineColor != src.LineColor)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    LineColor = src.LineColor;
                }
            }
            if (compare.ColorMarked != src.ColorMarked)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    ColorMarked = src.ColorMarked;
                }
            }
            if (compare.AddressDecimal != src.AddressDecimal)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    AddressDecimal = src.AddressDecimal;
                }
            }
            if (compare.Address8Bit != src.Address8Bit)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    Address8Bit = src.Address8Bit;
                }
            }
            if (compare.m_ratio != src.m_ratio)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    m_ratio = src.m_ratio;
                }
            }
            if (compare.m_max_value_graph != src.m_max_value_graph)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    m_max_value_graph = src.m_max_value_graph;
                }
            }
            // Fonts are compared by family, size, bold, italic and underline, so two Font objects
            // that agree on these count as the same.
            if (compare.Font.FontFamily.Name != src.Font.FontFamily.Name || compare.Font.Size != src.Font.Size || compare.Font.Bold != src.Font.Bold || compare.Font.Italic != src.Font.Italic || compare.Font.Underline != src.Font.Underline)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    Font = src.Font;
                }
            }
            if (compare.AlignX != src.AlignX)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    AlignX = src.AlignX;
                }
            }
            if (compare.AlignY != src.AlignY)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    AlignY = src.AlignY;
                }
            }
            if (compare.ValFormat != src.ValFormat)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    // ValFormat goes through its setter, so every element and the graphic take the
                    // new format.
                    ValFormat = src.ValFormat;
                }
            }
            if (compare.MaxNumberArray != src.MaxNumberArray)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    MaxNumberArray = src.MaxNumberArray;
                }
            }
            if (compare.IconType != src.IconType)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    IconType = src.IconType;
                }
            }
            if (compare.HideCell != src.HideCell)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    HideCell = src.HideCell;
                }
            }
            if (compare.m_language_format != src.m_language_format)
            {
                if (!copy_changed_data)
                {
                    return false;
                }
                else
                {
                    m_language_format = src.m_language_format;
                }
            }
            // Position and size take part only when with_position is set, and the compare in Draw
            // passes true.
            if (with_position)
            {
                if (compare.m_position_cell.X != src.m_position_cell.X)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        m_position_cell.X = src.m_position_cell.X;
                    }
                }
                if (compare.m_position_cell.Y != src.m_position_cell.Y)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        m_position_cell.Y = src.m_position_cell.Y;
                    }
                }
                if (compare.m_size_cell.Width != src.m_size_cell.Width)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        m_size_cell.Width = src.m_size_cell.Width;
                    }
                }
                if (compare.FixedWidth != src.FixedWidth)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        FixedWidth = src.FixedWidth;
                    }
                }
                if (compare.m_size_cell.Height != src.m_size_cell.Height)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        m_size_cell.Height = src.m_size_cell.Height;
                    }
                }
                if (compare.FixedWidth != src.FixedWidth)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        FixedWidth = src.FixedWidth;
                    }
                }
                if (compare.m_enhanced_width != src.m_enhanced_width)
                {
                    if (!copy_changed_data)
                    {
                        return false;
                    }
                    else
                    {
                        m_enhanced_width = src.m_enhanced_width;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces every value with a new one of the type the cell needs, and resets m_graphic, so
        /// that existing values are lost. A count of 0 or less still yields one element. The array
        /// itself is only reallocated when the length changes.
        /// </summary>
        private void CreateValuesArray(int number_values)
        {
            // Example: 3 gives ndx 2 and three elements, while 0 or -5 give ndx 0 and one element.
            int ndx = (number_values > 0) ? number_values - 1 : 0;
            if (this.m_all_Values == null || (ndx + 1) != m_all_Values.Length)
            {
                switch (this.m_type_cell)
                {
                    case ECellType.SIGNAL:
                    case ECellType.SIGNAL_NUMBER:
                    case ECellType.SCALE_SIGNAL:
                    case ECellType.TEXT_SIGNAL:
                        // Signal types get an array typed CellValueSignals[].
                        m_all_Values = new CellValueSignals[ndx + 1];
                        break;
                    default:
                        m_all_Values = new CellValue[ndx + 1];
                        break;
                }
            }
            for (int i = 0; i <= ndx; i++)
            {
                // The null literal binds to the CellValueSignals overload of CreateValue, which is
                // the more specific one, so the elements made here are CellValueSignals for every
                // cell type.
                this.m_all_Values[i] = CreateValue(null);
                this.m_all_Values[i].ValFormat = this.m_value_format;
                this.m_all_Values[i].ValueRatio = this.m_ratio;
            }
            this.m_graphic = CreateValue(null);
            this.m_graphic.ValFormat = this.m_value_format;
            this.m_graphic.ValueRatio = this.m_ratio;
        }

        /// <summary>
        /// Builds a new element whose type follows the cell type, and copies src into it when one
        /// is given.
        /// </summary>
        private CellValue CreateValue(CellValue src)
        {
            CellValue cell_value = null;
            switch (this.m_type_cell)
            {
                case ECellType.SIGNAL:
                case ECellType.SIGNAL_NUMBER:
                case ECellType.SCALE_SIGNAL:
                case ECellType.TEXT_SIGNAL:
                    cell_value = new CellValueSignals();
                    break;
                default:
                    cell_value = new CellValue();
                    break;
            }
            if (src != null)
            {
                cell_value.Copy(src);
            }
            return cell_value;
        }

        /// <summary>
        /// This overload is chosen whenever the argument's static type is CellValueSignals, or the
        /// argument is the null literal, as for m_graphic. It always builds a CellValueSignals.
        /// </summary>
        private CellValueSignals CreateValue(CellValueSignals src)
        {
            CellValueSignals cell_value = new CellValueSignals();
            if (src != null)
            {
                cell_value.Copy(src);
            }
            return cell_value;
        }

        /// <summary>
        /// AUTO checks how the current culture prints 0.5 and takes the matching pair of
        /// separators. AUTO_DEC does the same but with no thousands separator. GER and US are
        /// fixed.
        /// </summary>
        private void CreateSeparators()
        {
            this.m_separator_dec = "";
            this.m_separator_1000 = "";
            switch (this.m_language_format)
            {
                case ELanguageFormat.AUTO:
                    // 0.5 formatted with "f" shows the culture's decimal mark, as "0.50" or
                    // "0,50", and the thousands mark is then taken to be the other one.
                    if (0.5.ToString("f").Contains("."))
                    {
                        this.m_separator_dec = ".";
                        this.m_separator_1000 = ",";
                    }
                    else
                    {
                        this.m_separator_dec = ",";
                        this.m_separator_1000 = ".";
                    }
                    break;
                case ELanguageFormat.AUTO_DEC:
                    if (0.5.ToString("f").Contains("."))
                    {
                        this.m_separator_dec = ".";
                        this.m_separator_1000 = "";
                    }
                    else
                    {
                        this.m_separator_dec = ",";
                        this.m_separator_1000 = "";
                    }
                    break;
                case ELanguageFormat.GER:
                    this.m_separator_dec = ",";
                    this.m_separator_1000 = ".";
                    break;
                case ELanguageFormat.US:
                    this.m_separator_dec = ".";
                    this.m_separator_1000 = ",";
                    break;
            }
        }

        /// <summary>
        /// Replaces search with the decimal separator. Nothing changes when either string is empty.
        /// </summary>
        private string ReplaceSeparator(string org, string search)
        {
            string res = org;
            if (this.m_separator_dec != "" && search != "")
            {
                // Example with US separators: a culture that printed "2,50" gives "2.50", because
                // "," is the search string. With AUTO the search string is the mark the culture
                // does not use as its decimal, so a number printed with the culture's decimal mark
                // is unchanged.
                res = res.Replace(search, this.m_separator_dec);
            }
            return res;
        }

        /// <summary>
        /// Only the signal trace and signal scale types own a time graphic. GRAPH and GRAPH_XY are
        /// not included.
        /// </summary>
        private bool HasGraphic()
        {
            bool has_graphic = false;
            switch (this.m_type_cell)
            {
                case ECellType.SIGNAL:
                case ECellType.SIGNAL_NUMBER:
                case ECellType.SCALE_SIGNAL:
                    has_graphic = true;
                    break;
            }
            return has_graphic;
        }

        /// <summary>
        /// Horizontal placement used by GetElementPos. LEFT puts content at 0, while RIGHT and
        /// CENTER place it within the free width.
        /// </summary>
        public enum EAlignX
        {
            LEFT,
            RIGHT,
            CENTER
        }

        /// <summary>
        /// Vertical placement. DOWN aligns the content with the bottom of the cell.
        /// </summary>
        public enum EAlignY
        {
            TOP,
            DOWN,
            CENTER
        }

        /// <summary>
        /// TEXT shows Text, and NUMBER joins formatted values. GRAPH draws stacked bars and
        /// GRAPH_XY a line graph. SCALE draws a value scale and SCALE_SIGNAL a time scale with
        /// cursors. SIGNAL and SIGNAL_NUMBER draw a signal trace, and TEXT_SIGNAL shows signal
        /// bytes as text.
        /// </summary>
        public enum ECellType
        {
            TEXT,
            NUMBER,
            GRAPH,
            SCALE,
            SCALE_SIGNAL,
            SIGNAL,
            SIGNAL_NUMBER,
            TEXT_SIGNAL,
            GRAPH_XY
        }

        /// <summary>
        /// Each icon type except NO_ICON has a bitmap in GetIcon and a text mark in GetIconText.
        /// </summary>
        public enum EIconType
        {
            NO_ICON,
            ADDR_7BIT,
            ADDR_10BIT,
            TRANSMIT,
            RECEIVE,
            TRANSMIT_RECEIVE,
            HS,
            LS,
            S,
            SP,
            P,
            OK,
            FAIL
        }

        /// <summary>
        /// GetText has branches for PLAIN, HTML_CAPTION, HTML, SEPARATOR and ASCII_TABLE. For CSV
        /// it writes no line and returns -1.
        /// </summary>
        public enum ETextFormat
        {
            PLAIN,
            HTML_CAPTION,
            HTML,
            SEPARATOR,
            ASCII_TABLE,
            CSV
        }

        /// <summary>
        /// US and GER fix the separators. AUTO and AUTO_DEC follow the current culture, and
        /// AUTO_DEC uses no thousands mark.
        /// </summary>
        public enum ELanguageFormat
        {
            US,
            GER,
            AUTO,
            AUTO_DEC
        }

        /// <summary>
        /// mult_10_value holds the power of ten of the chosen prefix, for example -3 for "m".
        /// </summary>
        public struct SDisplayValue
        {
            /// <summary>
            /// string_value is the number alone, and string_full_value adds the prefix and unit
            /// where the format builds them. unit holds PostValueText.
            /// </summary>
            public string string_full_value;
            public string string_value;
            public string pre_unit;
            public string unit;
            public double mult_10_value;
        }

        /// <summary>
        /// Export settings of one cell. text_format picks the GetText branch, and max_line is the
        /// row from which HTML classes get "_all".
        /// </summary>
        public struct SExportData
        {
            public ETextFormat text_format;
            public string separator;
            public int max_column;
            public int max_line;
        }
    }
}
