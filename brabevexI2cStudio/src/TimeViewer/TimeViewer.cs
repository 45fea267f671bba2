/*
 * Models the items of a time viewer in two coordinate forms. The internal* classes keep x
 * positions as BigInteger values on an absolute axis, while Rect, Line, Area and NotDrawable keep
 * them as int. Each internal message item's As* method subtracts one caller-supplied offset from
 * every x value and narrows the difference to int, passing text, colours, byte and brush through
 * unchanged. Each concrete class clones itself by building a new instance and copying every
 * property through its setter. The message item classes report a fixed Type tag so callers can
 * tell which concrete class an abstract reference holds; the two signal classes have no tag and no
 * conversion.
 */
using System;

namespace brabevex.I2cStudio.TimeViewer
{
    /// <summary>
    /// Base for the int-coordinate items Rect, Line, Area and NotDrawable. It exposes only Type, so
    /// code holding a ParsedMessageItem must check Type and cast to reach any coordinate, colour or
    /// brush.
    /// </summary>
    public abstract class ParsedMessageItem
    {
        abstract public MessageItemType Type
        {
            get;
        }
    }

    /// <summary>
    /// Base for the BigInteger-coordinate items. It does not derive from ParsedMessageItem, so an
    /// internal item never is one; it becomes one only through its As* method. Because all six x
    /// positions are declared here, code can read or shift any internal item without knowing its
    /// concrete class.
    /// </summary>
    public abstract class IntParsedMessageItem
    {
        abstract public MessageItemType Type
        {
            get;
        }
        /// <summary>
        /// Three pairs of x positions are declared: the overall pair, the SDA pair and the SCL
        /// pair. Each As* method shifts all of them by the same offset, so their distances from one
        /// another are kept.
        /// </summary>
        abstract public BigInteger X1Coord
        {
            get;
            set;
        }
        abstract public BigInteger X2Coord
        {
            get;
            set;
        }
        abstract public BigInteger SDAX1Coord
        {
            get;
            set;
        }
        abstract public BigInteger SDAX2Coord
        {
            get;
            set;
        }
        abstract public BigInteger SCLX1Coord
        {
            get;
            set;
        }
        abstract public BigInteger SCLX2Coord
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Rectangle item on the absolute BigInteger axis. Besides its six x positions it carries two
    /// strings, their two colours, a background colour and a byte, all of which Clone and AsRect
    /// copy unchanged.
    /// </summary>
    public class internalRect : IntParsedMessageItem, ICloneable
    {
        /// <summary>
        /// Same value the Type getter returns; being const, it can be read from the class itself
        /// without an instance.
        /// </summary>
        public const MessageItemType m_type = MessageItemType.intRect;
        /// <summary>
        /// Scratch value that AsRect reuses for each difference before narrowing. After a call it
        /// still holds the last difference, SCL x2 minus the offset, and two AsRect calls running
        /// on one instance at the same time would write the same field.
        /// </summary>
        private BigInteger m_temp = new BigInteger();
        private BigInteger m_x1_coord = new BigInteger();
        private BigInteger m_x2_coord = new BigInteger();
        private BigInteger m_sda_x1_coord = new BigInteger();
        private BigInteger m_sda_x2_coord = new BigInteger();
        private BigInteger m_scl_x1_coord = new BigInteger();
        private BigInteger m_scl_x2_coord = new BigInteger();
        /// <summary>
        /// Both strings start as empty rather than null, so a fresh rectangle already has text that
        /// AsRect and Clone can pass on.
        /// </summary>
        private string m_data_string1 = "";
        private string m_data_string2 = "";
        /// <summary>
        /// Neither text colour has an initializer, so each starts as default(Color), which is
        /// Color.Empty; only the background gets a real default.
        /// </summary>
        private System.Drawing.Color m_color_string1;
        private System.Drawing.Color m_color_string2;
        private System.Drawing.Color m_color_background = System.Drawing.Color.White;
        /// <summary>
        /// Starts at 0 until Byte is set.
        /// </summary>
        private byte m_byte;

        #region ICloneable Member

        /// <summary>
        /// Builds a new internalRect and fills it through the property setters. Each BigInteger
        /// position goes through its own Clone, strings are immutable and Color is a struct, so
        /// those can be assigned directly. m_temp is not copied because AsRect overwrites it before
        /// every use.
        /// </summary>
        public object Clone()
        {
            internalRect res = new internalRect();
            res.X1Coord = (BigInteger)m_x1_coord.Clone();
            res.X2Coord = (BigInteger)m_x2_coord.Clone();

            res.SDAX1Coord = (BigInteger)m_sda_x1_coord.Clone();
            res.SDAX2Coord = (BigInteger)m_sda_x2_coord.Clone();

            res.SCLX1Coord = (BigInteger)m_scl_x1_coord.Clone();
            res.SCLX2Coord = (BigInteger)m_scl_x2_coord.Clone();

            res.StrData1 = StrData1;
            res.StrData2 = StrData2;

            res.Color1 = Color1;
            res.Color2 = Color2;
            res.BGColor = BGColor;

            res.Byte = m_byte;

            return res;
        }

        #endregion

        /// <summary>
        /// Produces a display Rect relative to biOffset. For each of the six x values the offset is
        /// subtracted in BigInteger arithmetic, and only the difference is narrowed with IntValue.
        /// This lets positions far outside the int range still map to small display values: X1Coord
        /// 5,000,000,120 with biOffset 5,000,000,000 gives res.X1Coord 120. Text, colours and the
        /// byte are copied unchanged.
        /// </summary>
        public Rect AsRect(BigInteger biOffset)
        {
            Rect res = new Rect();
            // Subtracting before narrowing matters, because an absolute position above
            // int.MaxValue has no int form, while its distance from a nearby offset does.
            m_temp = (m_x1_coord - biOffset);
            res.X1Coord = m_temp.IntValue();
            m_temp = (m_x2_coord - biOffset);
            res.X2Coord = m_temp.IntValue();
            m_temp = (m_sda_x1_coord - biOffset);
            res.SDAX1Coord = m_temp.IntValue();
            m_temp = (m_sda_x2_coord - biOffset);
            res.SDAX2Coord = m_temp.IntValue();
            m_temp = (m_scl_x1_coord - biOffset);
            res.SCLX1Coord = m_temp.IntValue();
            m_temp = (m_scl_x2_coord - biOffset);
            res.SCLX2Coord = m_temp.IntValue();
            res.StrData1 = StrData1;
            res.StrData2 = StrData2;

            res.Color1 = Color1;
            res.Color2 = Color2;
            res.BGColor = BGColor;

            res.Byte = m_byte;

            return res;
        }

        #region ParsedMessageItem Member

        /// <summary>
        /// Fixed tag intRect, distinct from the Rect tag of the converted item, so a switch on Type
        /// separates internal and display rectangles.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.intRect; }
        }

        #endregion

        #region IntParsedMessageItem Member

        /// <summary>
        /// The six coordinate properties are plain pass-throughs: nothing checks that X1Coord is at
        /// most X2Coord or that the SDA and SCL pairs lie in order or inside the overall pair.
        /// </summary>
        override public BigInteger X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        override public BigInteger X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }
        override public BigInteger SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        override public BigInteger SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        override public BigInteger SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        override public BigInteger SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        #endregion

        /// <summary>
        /// Stored as given, so a null assigned here is kept and then passed on by both Clone and
        /// AsRect.
        /// </summary>
        public string StrData1
        {
            get
            {
                return m_data_string1;
            }
            set
            {
                m_data_string1 = value;
            }
        }

        /// <summary>
        /// Colour paired by position with StrData1. It is copied alongside that string in both
        /// Clone and AsRect, and nothing here checks it.
        /// </summary>
        public System.Drawing.Color Color1
        {
            get
            {
                return m_color_string1;
            }
            set
            {
                m_color_string1 = value;
            }
        }

        public string StrData2
        {
            get
            {
                return m_data_string2;
            }
            set
            {
                m_data_string2 = value;
            }
        }

        public System.Drawing.Color Color2
        {
            get
            {
                return m_color_string2;
            }
            set
            {
                m_color_string2 = value;
            }
        }

        /// <summary>
        /// White unless a caller sets another colour; Clone and AsRect pass it on.
        /// </summary>
        public System.Drawing.Color BGColor
        {
            get
            {
                return m_color_background;
            }
            set
            {
                m_color_background = value;
            }
        }

        /// <summary>
        /// One byte carried with the rectangle. Clone and AsRect copy it, and nothing here reads it
        /// otherwise.
        /// </summary>
        public byte Byte
        {
            get
            {
                return m_byte;
            }
            set
            {
                m_byte = value;
            }
        }
    }

    /// <summary>
    /// Display rectangle with int x positions, as produced by internalRect.AsRect. It has the same
    /// text, colour and byte members, but no method converts it back to the BigInteger axis.
    /// </summary>
    public class Rect : ParsedMessageItem, ICloneable
    {
        /// <summary>
        /// Matches the Type getter; readable without an instance.
        /// </summary>
        public const MessageItemType m_type = MessageItemType.Rect;
        private int m_x1_coord;
        private int m_x2_coord;
        private int m_sda_x1_coord;
        private int m_sda_x2_coord;
        private int m_scl_x1_coord;
        private int m_scl_x2_coord;
        private System.Drawing.Color m_color_string1;
        private System.Drawing.Color m_color_string2;
        /// <summary>
        /// The background defaults to White here as well, so a Rect created directly matches a
        /// converted one whose background was never set.
        /// </summary>
        private System.Drawing.Color m_color_background = System.Drawing.Color.White;
        private string m_data_string1 = "";
        private string m_data_string2 = "";
        private byte m_byte;

        #region ICloneable Member

        /// <summary>
        /// Field-by-field copy. Every member is an int, a byte, a Color struct or an immutable
        /// string, so changing the clone never changes the original.
        /// </summary>
        public object Clone()
        {
            Rect res = new Rect();
            res.X1Coord = m_x1_coord;
            res.X2Coord = m_x2_coord;

            res.SDAX1Coord = m_sda_x1_coord;
            res.SDAX2Coord = m_sda_x2_coord;

            res.SCLX1Coord = m_scl_x1_coord;
            res.SCLX2Coord = m_scl_x2_coord;

            res.StrData1 = StrData1;
            res.StrData2 = StrData2;

            res.Color1 = Color1;
            res.Color2 = Color2;
            res.BGColor = BGColor;

            res.Byte = m_byte;

            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Fixed tag Rect, distinct from intRect.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.Rect; }
        }

        #endregion

        /// <summary>
        /// Holds an x value that is already relative to the offset used by AsRect. Nothing checks
        /// its range or its order against X2Coord.
        /// </summary>
        public int X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        public int X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }
        public int SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        public int SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        public int SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        public int SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        /// <summary>
        /// Starts as an empty string, so a Rect built without AsRect still has non-null text unless
        /// null is assigned.
        /// </summary>
        public string StrData1
        {
            get
            {
                return m_data_string1;
            }
            set
            {
                m_data_string1 = value;
            }
        }

        public System.Drawing.Color Color1
        {
            get
            {
                return m_color_string1;
            }
            set
            {
                m_color_string1 = value;
            }
        }

        public string StrData2
        {
            get
            {
                return m_data_string2;
            }
            set
            {
                m_data_string2 = value;
            }
        }

        public System.Drawing.Color Color2
        {
            get
            {
                return m_color_string2;
            }
            set
            {
                m_color_string2 = value;
            }
        }

        public System.Drawing.Color BGColor
        {
            get
            {
                return m_color_background;
            }
            set
            {
                m_color_background = value;
            }
        }

        public byte Byte
        {
            get
            {
                return m_byte;
            }
            set
            {
                m_byte = value;
            }
        }
    }

    /// <summary>
    /// Line item on the absolute BigInteger axis. It has one x position, SDA and SCL pairs, a
    /// colour and a hatch brush, and no text.
    /// </summary>
    public class internalLine : IntParsedMessageItem, ICloneable
    {
        public const MessageItemType m_type = MessageItemType.intLine;
        /// <summary>
        /// Scratch value reused by AsLine; it holds the last difference computed, SCL x2 minus the
        /// offset.
        /// </summary>
        private BigInteger m_temp = new BigInteger();
        private BigInteger m_x1_coord = new BigInteger();
        private BigInteger m_sda_x1_coord = 0;
        private BigInteger m_sda_x2_coord = 0;
        private BigInteger m_scl_x1_coord = 0;
        private BigInteger m_scl_x2_coord = 0;
        private System.Drawing.Color m_color;
        /// <summary>
        /// HatchBrush is a disposable reference type. This class only holds the reference: it
        /// neither creates nor disposes the brush.
        /// </summary>
        private System.Drawing.Drawing2D.HatchBrush m_hatch_brush;

        #region ICloneable Member

        /// <summary>
        /// Copies the x position, the SDA and SCL pairs and the colour. X2Coord needs no separate
        /// copy because it shares X1Coord's field. Brush is assigned as a reference, so the clone
        /// and the original use one HatchBrush object, and disposing it through either one affects
        /// both.
        /// </summary>
        public object Clone()
        {
            internalLine res = new internalLine();
            res.X1Coord = (BigInteger)m_x1_coord.Clone();

            res.SDAX1Coord = (BigInteger)m_sda_x1_coord.Clone();
            res.SDAX2Coord = (BigInteger)m_sda_x2_coord.Clone();

            res.SCLX1Coord = (BigInteger)m_scl_x1_coord.Clone();
            res.SCLX2Coord = (BigInteger)m_scl_x2_coord.Clone();

            res.Color = Color;
            res.Brush = Brush;
            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Uses the same offset subtraction as AsRect, but only on the single x position and the
        /// SDA and SCL pairs. For example, SDAX2Coord 700 with biOffset 650 gives res.SDAX2Coord
        /// 50. The colour is copied, and the brush reference is passed through, so the returned
        /// Line shares the HatchBrush with this item.
        /// </summary>
        public Line AsLine(BigInteger biOffset)
        {
            Line res = new Line();
            m_temp = (m_x1_coord - biOffset);
            res.X1Coord = m_temp.IntValue();
            m_temp = (m_sda_x1_coord - biOffset);
            res.SDAX1Coord = m_temp.IntValue();
            m_temp = (m_sda_x2_coord - biOffset);
            res.SDAX2Coord = m_temp.IntValue();
            m_temp = (m_scl_x1_coord - biOffset);
            res.SCLX1Coord = m_temp.IntValue();
            m_temp = (m_scl_x2_coord - biOffset);
            res.SCLX2Coord = m_temp.IntValue();
            res.Color = Color;
            res.Brush = Brush;
            return res;
        }

        override public MessageItemType Type
        {
            get { return MessageItemType.intLine; }
        }

        #endregion

        #region IntParsedMessageItem Member

        override public BigInteger X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set { m_x1_coord = value; }
        }
        /// <summary>
        /// X2Coord reads and writes m_x1_coord, the same field as X1Coord, so a line has one x
        /// position and setting X2Coord moves X1Coord too. Code that goes through
        /// IntParsedMessageItem therefore sees X2Coord equal to X1Coord for every line.
        /// </summary>
        override public BigInteger X2Coord
        {
            get
            {
                return m_x1_coord;
            }
            set { m_x1_coord = value; }
        }
        /// <summary>
        /// The SDA and SCL pairs keep two values each, unlike the single x position, and nothing
        /// checks their order.
        /// </summary>
        override public BigInteger SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        override public BigInteger SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        override public BigInteger SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        override public BigInteger SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }
        #endregion

        /// <summary>
        /// Color.Empty until set; AsLine and Clone copy it unchanged.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }

        /// <summary>
        /// Null until set. The field has no initializer, and Clone and AsLine pass a null along
        /// unchanged.
        /// </summary>
        public System.Drawing.Drawing2D.HatchBrush Brush
        {
            get
            {
                return m_hatch_brush;
            }
            set
            {
                m_hatch_brush = value;
            }
        }
    }

    /// <summary>
    /// Display line with int x positions, as produced by internalLine.AsLine. Unlike internalLine,
    /// it has only X1Coord and no X2Coord.
    /// </summary>
    public class Line : ParsedMessageItem, ICloneable
    {
        /// <summary>
        /// Matches the Type getter; readable without an instance.
        /// </summary>
        public const MessageItemType m_type = MessageItemType.Line;
        private int m_x1_coord;
        private int m_sda_x1_coord;
        private int m_sda_x2_coord;
        private int m_scl_x1_coord;
        private int m_scl_x2_coord;
        private System.Drawing.Color m_color;
        private System.Drawing.Drawing2D.HatchBrush m_hatch_brush;

        #region ICloneable Member

        /// <summary>
        /// Copies every member. The ints and Color are value copies, but Brush stays one shared
        /// HatchBrush, as in internalLine.Clone.
        /// </summary>
        public object Clone()
        {
            Line res = new Line();
            res.X1Coord = m_x1_coord;

            res.SDAX1Coord = m_sda_x1_coord;
            res.SDAX2Coord = m_sda_x2_coord;

            res.SCLX1Coord = m_scl_x1_coord;
            res.SCLX2Coord = m_scl_x2_coord;

            res.Color = Color;
            res.Brush = Brush;
            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Fixed tag Line, distinct from intLine.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.Line; }
        }

        #endregion

        /// <summary>
        /// The only horizontal position of the display line, already relative to the offset used by
        /// AsLine.
        /// </summary>
        public int X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        public int SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        public int SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        public int SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        public int SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        public System.Drawing.Color Color
        {
            get
            {
                return m_color;
            }
            set
            {
                m_color = value;
            }
        }

        /// <summary>
        /// Shared reference to the same HatchBrush object as the internalLine it came from.
        /// </summary>
        public System.Drawing.Drawing2D.HatchBrush Brush
        {
            get
            {
                return m_hatch_brush;
            }
            set
            {
                m_hatch_brush = value;
            }
        }
    }

    /// <summary>
    /// Area item on the BigInteger axis. It has two overall x positions, SDA and SCL pairs and a
    /// hatch brush, but no colour or text.
    /// </summary>
    public class internalArea : IntParsedMessageItem, ICloneable
    {
        public const MessageItemType m_type = MessageItemType.intArea;
        /// <summary>
        /// Scratch value reused by AsArea for each difference before it is narrowed.
        /// </summary>
        private BigInteger m_temp = new BigInteger();
        private BigInteger m_x1_coord = new BigInteger();
        private BigInteger m_x2_coord = new BigInteger();
        private BigInteger m_sda_x1_coord = 0;
        private BigInteger m_sda_x2_coord = 0;
        private BigInteger m_scl_x1_coord = 0;
        private BigInteger m_scl_x2_coord = 0;
        /// <summary>
        /// Null by default; the brush is the only drawing attribute this item carries.
        /// </summary>
        private System.Drawing.Drawing2D.HatchBrush m_hatch_brush;

        #region ICloneable Member

        /// <summary>
        /// Copies all six positions through BigInteger.Clone. The brush reference is shared between
        /// the clone and the original.
        /// </summary>
        public object Clone()
        {
            internalArea res = new internalArea();
            res.X1Coord = (BigInteger)m_x1_coord.Clone();
            res.X2Coord = (BigInteger)m_x2_coord.Clone();

            res.SDAX1Coord = (BigInteger)m_sda_x1_coord.Clone();
            res.SDAX2Coord = (BigInteger)m_sda_x2_coord.Clone();

            res.SCLX1Coord = (BigInteger)m_scl_x1_coord.Clone();
            res.SCLX2Coord = (BigInteger)m_scl_x2_coord.Clone();

            res.Brush = Brush;
            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Converts to Area the same way AsRect does: each x value minus biOffset, then narrowed to
        /// int. Nothing clamps the result, so an offset beyond a position gives a negative
        /// difference; X1Coord 90 with biOffset 100 gives -10 before IntValue. Only the brush is
        /// carried besides the positions.
        /// </summary>
        public Area AsArea(BigInteger biOffset)
        {
            Area res = new Area();
            m_temp = (m_x1_coord - biOffset);
            res.X1Coord = m_temp.IntValue();
            m_temp = (m_x2_coord - biOffset);
            res.X2Coord = m_temp.IntValue();
            m_temp = (m_sda_x1_coord - biOffset);
            res.SDAX1Coord = m_temp.IntValue();
            m_temp = (m_sda_x2_coord - biOffset);
            res.SDAX2Coord = m_temp.IntValue();
            m_temp = (m_scl_x1_coord - biOffset);
            res.SCLX1Coord = m_temp.IntValue();
            m_temp = (m_scl_x2_coord - biOffset);
            res.SCLX2Coord = m_temp.IntValue();
            res.Brush = Brush;
            return res;
        }

        /// <summary>
        /// Fixed tag intArea, distinct from the display tag Area.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.intArea; }
        }

        #endregion

        #region IntParsedMessageItem Member

        /// <summary>
        /// Plain pass-through properties; nothing orders X1Coord and X2Coord or the SDA and SCL
        /// pairs.
        /// </summary>
        override public BigInteger X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        override public BigInteger X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }
        override public BigInteger SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        override public BigInteger SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        override public BigInteger SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        override public BigInteger SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        #endregion

        /// <summary>
        /// May be null, since the field has no initializer; Clone and AsArea hand on whatever
        /// reference is stored.
        /// </summary>
        public System.Drawing.Drawing2D.HatchBrush Brush
        {
            get
            {
                return m_hatch_brush;
            }
            set
            {
                m_hatch_brush = value;
            }
        }
    }

    /// <summary>
    /// Display area with int x positions, as produced by internalArea.AsArea.
    /// </summary>
    public class Area : ParsedMessageItem, ICloneable
    {
        /// <summary>
        /// Matches the Type getter; readable without an instance.
        /// </summary>
        public const MessageItemType m_type = MessageItemType.Area;
        private int m_x1_coord;
        private int m_x2_coord;
        private int m_sda_x1_coord;
        private int m_sda_x2_coord;
        private int m_scl_x1_coord;
        private int m_scl_x2_coord;
        private System.Drawing.Drawing2D.HatchBrush m_hatch_brush;

        #region ICloneable Member

        /// <summary>
        /// Copies the six ints and shares the brush reference with the original.
        /// </summary>
        public object Clone()
        {
            Area res = new Area();
            res.X1Coord = m_x1_coord;
            res.X2Coord = m_x2_coord;

            res.SDAX1Coord = m_sda_x1_coord;
            res.SDAX2Coord = m_sda_x2_coord;

            res.SCLX1Coord = m_scl_x1_coord;
            res.SCLX2Coord = m_scl_x2_coord;

            res.Brush = Brush;
            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Fixed tag Area.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.Area; }
        }

        #endregion

        /// <summary>
        /// Offset-relative x value; nothing checks it against X2Coord.
        /// </summary>
        public int X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        public int X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }
        public int SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        public int SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        public int SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        public int SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        /// <summary>
        /// Shared reference to the brush of the source item.
        /// </summary>
        public System.Drawing.Drawing2D.HatchBrush Brush
        {
            get
            {
                return m_hatch_brush;
            }
            set
            {
                m_hatch_brush = value;
            }
        }
    }



    /// <summary>
    /// Same members as internalArea, with six BigInteger x positions and a hatch brush. It differs
    /// in being tagged intNotDrawable and in being converted by AsNotDrawable.
    /// </summary>
    public class internalNotDrawable : IntParsedMessageItem, ICloneable
    {
        public const MessageItemType m_type = MessageItemType.intNotDrawable;
        /// <summary>
        /// Scratch value reused by AsNotDrawable; it holds the last difference after each call.
        /// </summary>
        private BigInteger m_temp = new BigInteger();
        private BigInteger m_x1_coord = new BigInteger();
        private BigInteger m_x2_coord = new BigInteger();
        private BigInteger m_sda_x1_coord = 0;
        private BigInteger m_sda_x2_coord = 0;
        private BigInteger m_scl_x1_coord = 0;
        private BigInteger m_scl_x2_coord = 0;
        private System.Drawing.Drawing2D.HatchBrush m_hatch_brush;

        #region ICloneable Member

        /// <summary>
        /// Copies all six positions through BigInteger.Clone. The brush reference is shared between
        /// the clone and the original.
        /// </summary>
        public object Clone()
        {
            internalNotDrawable res = new internalNotDrawable();
            res.X1Coord = (BigInteger)m_x1_coord.Clone();
            res.X2Coord = (BigInteger)m_x2_coord.Clone();

            res.SDAX1Coord = (BigInteger)m_sda_x1_coord.Clone();
            res.SDAX2Coord = (BigInteger)m_sda_x2_coord.Clone();

            res.SCLX1Coord = (BigInteger)m_scl_x1_coord.Clone();
            res.SCLX2Coord = (BigInteger)m_scl_x2_coord.Clone();

            res.Brush = Brush;
            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Subtracts biOffset from each of the six x values and narrows each difference to int,
        /// exactly as AsArea does. For example, X2Coord 2,000 with biOffset 1,500 gives res.X2Coord
        /// 500. The brush reference passes through unchanged.
        /// </summary>
        public NotDrawable AsNotDrawable(BigInteger biOffset)
        {
            NotDrawable res = new NotDrawable();
            m_temp = (m_x1_coord - biOffset);
            res.X1Coord = m_temp.IntValue();
            m_temp = (m_x2_coord - biOffset);
            res.X2Coord = m_temp.IntValue();
            m_temp = (m_sda_x1_coord - biOffset);
            res.SDAX1Coord = m_temp.IntValue();
            m_temp = (m_sda_x2_coord - biOffset);
            res.SDAX2Coord = m_temp.IntValue();
            m_temp = (m_scl_x1_coord - biOffset);
            res.SCLX1Coord = m_temp.IntValue();
            m_temp = (m_scl_x2_coord - biOffset);
            res.SCLX2Coord = m_temp.IntValue();
            res.Brush = Brush;
            return res;
        }

        /// <summary>
        /// Fixed tag intNotDrawable, distinct from NotDrawable.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.intNotDrawable; }
        }

        #endregion

        #region IntParsedMessageItem Member

        /// <summary>
        /// Plain pass-through properties with no range or order checks.
        /// </summary>
        override public BigInteger X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        override public BigInteger X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }
        override public BigInteger SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        override public BigInteger SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        override public BigInteger SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        override public BigInteger SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        #endregion

        /// <summary>
        /// Null until set; Clone and AsNotDrawable pass the same reference on.
        /// </summary>
        public System.Drawing.Drawing2D.HatchBrush Brush
        {
            get
            {
                return m_hatch_brush;
            }
            set
            {
                m_hatch_brush = value;
            }
        }
    }

    /// <summary>
    /// Int-coordinate counterpart produced by internalNotDrawable.AsNotDrawable. It still keeps all
    /// six positions and the brush.
    /// </summary>
    public class NotDrawable : ParsedMessageItem, ICloneable
    {
        /// <summary>
        /// Matches the Type getter; readable without an instance.
        /// </summary>
        public const MessageItemType m_type = MessageItemType.NotDrawable;
        private int m_x1_coord;
        private int m_x2_coord;
        private int m_sda_x1_coord;
        private int m_sda_x2_coord;
        private int m_scl_x1_coord;
        private int m_scl_x2_coord;
        private System.Drawing.Drawing2D.HatchBrush m_hatch_brush;

        #region ICloneable Member

        /// <summary>
        /// Copies the six ints and shares the brush reference with the original.
        /// </summary>
        public object Clone()
        {
            NotDrawable res = new NotDrawable();
            res.X1Coord = m_x1_coord;
            res.X2Coord = m_x2_coord;

            res.SDAX1Coord = m_sda_x1_coord;
            res.SDAX2Coord = m_sda_x2_coord;

            res.SCLX1Coord = m_scl_x1_coord;
            res.SCLX2Coord = m_scl_x2_coord;

            res.Brush = Brush;
            return res;
        }

        #endregion

        #region ParsedMessageItem Member

        /// <summary>
        /// Fixed tag NotDrawable.
        /// </summary>
        override public MessageItemType Type
        {
            get { return MessageItemType.NotDrawable; }
        }

        #endregion

        /// <summary>
        /// Offset-relative x value, as set by AsNotDrawable.
        /// </summary>
        public int X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }
        public int X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }
        public int SDAX1Coord
        {
            get
            {
                return m_sda_x1_coord;
            }
            set
            {
                m_sda_x1_coord = value;
            }
        }
        public int SDAX2Coord
        {
            get
            {
                return m_sda_x2_coord;
            }
            set
            {
                m_sda_x2_coord = value;
            }
        }
        public int SCLX1Coord
        {
            get
            {
                return m_scl_x1_coord;
            }
            set
            {
                m_scl_x1_coord = value;
            }
        }
        public int SCLX2Coord
        {
            get
            {
                return m_scl_x2_coord;
            }
            set
            {
                m_scl_x2_coord = value;
            }
        }

        /// <summary>
        /// Shared reference to the brush of the source item.
        /// </summary>
        public System.Drawing.Drawing2D.HatchBrush Brush
        {
            get
            {
                return m_hatch_brush;
            }
            set
            {
                m_hatch_brush = value;
            }
        }
    }


    /// <summary>
    /// Abstract base for items tagged with a SignalItemType. Neither internalSignalLine nor
    /// internalSignalRect derives from it, so neither can be handled through this type.
    /// </summary>
    public abstract class SignalItem
    {
        abstract public SignalItemType Type
        {
            get;
        }
    }

    /// <summary>
    /// One point of a signal trace, with its x on the absolute BigInteger axis and its y as an int.
    /// Unlike the message items, it has no As* method that shifts x by an offset.
    /// </summary>
    public class internalSignalLine : ICloneable
    {
        private BigInteger m_x1_coord = new BigInteger();
        /// <summary>
        /// Only x uses BigInteger; y is a plain int and defaults to 0.
        /// </summary>
        private int m_y1_coord;

        #region ICloneable Member

        /// <summary>
        /// Creates a new point, clones the BigInteger x and copies the int y.
        /// </summary>
        public object Clone()
        {
            internalSignalLine res = new internalSignalLine();
            res.X1Coord = (BigInteger)m_x1_coord.Clone();
            res.Y1Coord = m_y1_coord;
            return res;
        }

        #endregion

        public BigInteger X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        public int Y1Coord
        {
            get
            {
                return m_y1_coord;
            }
            set
            {
                m_y1_coord = value;
            }
        }
    }

    /// <summary>
    /// Signal rectangle given by two x/y pairs, with each x on the BigInteger axis and each y as an
    /// int. Nothing orders the pairs or checks that X1Coord is at most X2Coord.
    /// </summary>
    public class internalSignalRect : ICloneable
    {
        private BigInteger m_x1_coord = new BigInteger();
        private int m_y1_coord;
        private BigInteger m_x2_coord = new BigInteger();
        private int m_y2_coord;

        #region ICloneable Member

        /// <summary>
        /// Clones both BigInteger x values and copies both int y values into a new instance.
        /// </summary>
        public object Clone()
        {
            internalSignalRect res = new internalSignalRect();
            res.X1Coord = (BigInteger)m_x1_coord.Clone();
            res.Y1Coord = m_y1_coord;

            res.X2Coord = (BigInteger)m_x2_coord.Clone();
            res.Y2Coord = m_y2_coord;

            return res;
        }

        #endregion

        /// <summary>
        /// X value of the first pair; X2Coord holds the second.
        /// </summary>
        public BigInteger X1Coord
        {
            get
            {
                return m_x1_coord;
            }
            set
            {
                m_x1_coord = value;
            }
        }

        public int Y1Coord
        {
            get
            {
                return m_y1_coord;
            }
            set
            {
                m_y1_coord = value;
            }
        }

        public BigInteger X2Coord
        {
            get
            {
                return m_x2_coord;
            }
            set
            {
                m_x2_coord = value;
            }
        }

        /// <summary>
        /// Y value of the second pair; it defaults to 0 like Y1Coord.
        /// </summary>
        public int Y2Coord
        {
            get
            {
                return m_y2_coord;
            }
            set
            {
                m_y2_coord = value;
            }
        }
    }
}
