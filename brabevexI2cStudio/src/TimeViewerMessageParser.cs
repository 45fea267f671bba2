/*
 * Turns entries of a TracerMessageList into drawable timeline items (lines, rectangles and hatched
 * areas) for a time viewer. GetItem looks at the message type at a given index and dispatches to
 * one builder method. Each builder converts timestamps to screen coordinates through the shared
 * TimeViewerConvertor, using the message's own timestamp as the right edge and either the previous
 * message's timestamp or a fixed offset as the left edge. The colours, brushes, radix and offsets
 * set up in Init can be changed through the public properties before items are requested, and each
 * new item reads them when it is built. The Graphics object is used only to measure label text, so
 * labels that would not fit are blanked.
 */
using System;
using brabevex.I2cApi.DotNet;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace brabevex.I2cStudio
{
    public class TimeViewerMessageParser
    {
        private const int M_ADC_OFFSET = 2;
        /// <summary>
        /// Source of messages; builders index it directly, and also read the entry at index - 1 for
        /// any index other than FirstElementIndex.
        /// </summary>
        private TracerMessageList m_tracer_message_list;
        /// <summary>
        /// Converts message timestamps into horizontal screen coordinates for every X1/X2 and
        /// SDA/SCL edge set here.
        /// </summary>
        private TimeViewerConvertor m_convertor;
        
        
        /// <summary>
        /// Fill for data-lost areas; shared by reference with every area item built after it is
        /// set.
        /// </summary>
        private HatchBrush m_data_lost_area = null;
        /// <summary>
        /// Fill for tracer-restart areas; set only in Init and not exposed through a property.
        /// </summary>
        private HatchBrush m_tracer_restarted_area = null;
        private HatchBrush m_error_area_brush = null;

        /// <summary>
        /// Used only for MeasureString when deciding whether a label fits its rectangle.
        /// </summary>
        private Graphics m_graph; 
        /// <summary>
        /// Font used to measure label width; it should match the font the labels are drawn with, or
        /// the fit test gives wrong answers.
        /// </summary>
        private readonly System.Drawing.Font m_label_font = new System.Drawing.Font ("Lucida Console",9);

        /// <summary>
        /// The graphics context is stored before Init runs; Init itself needs neither the list nor
        /// the convertor.
        /// </summary>
        public TimeViewerMessageParser(System.Drawing.Graphics graph, TracerMessageList tracer_message_list, TimeViewerConvertor convertor)
        {
            m_graph = graph;
            Init();
            m_tracer_message_list = tracer_message_list;
            m_convertor = convertor;
        }
        
        /// <summary>
        /// Sets default layout values, event colours and hatch brushes; the public properties can
        /// override any of them afterwards.
        /// </summary>
        private void Init()
        {
            RectMinWidth            = 1;
            // Default 100 timestamp units: the first element in the list has no predecessor, so
            // its left edge is placed this far before its own timestamp.
            FirstElementOffset      = 100;
            NotDrawableRectWidth    = 5;
            NotDrawableRectWidth    = 8;
            Radix                   = MessageRadix.Hex;

            StartEventColor         = Color.Green;
            StopEventColor          = Color.Red;
            PwrOnEventColor         = Color.LightBlue;
            PwrOffEventColor        = Color.Blue;
            DataString1Color        = Color.Black;
            DataString2Color        = Color.Gray;

            m_data_lost_area        = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.WideUpwardDiagonal, Color.Red,  Color.White);
            m_tracer_restarted_area = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Percent05,          Color.DimGray,  Color.DimGray);
            m_error_area_brush      = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.DiagonalCross,      Color.Red,  Color.White);
 
            // Start and stop markers get different hatch styles so they can be told apart even
            // without colour.
            StartBrush              = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.DarkHorizontal,   Color.Black,  Color.White);
            StopBrush               = new System.Drawing.Drawing2D.HatchBrush(HatchStyle.Horizontal,       Color.Black, Color.White); 

        }
        
	    /// <summary>
	    /// Selects how AddDataEvent formats the data byte; it is read every time an item is built,
	    /// so a change affects only items built afterwards.
	    /// </summary>
	    public MessageRadix    Radix                { get; set; }
        
        public Color           StartEventColor      { get; set; }
        public System.Drawing.Drawing2D.HatchBrush     StartBrush           { get; set; }

        public Color           StopEventColor       { get; set; }
        public System.Drawing.Drawing2D.HatchBrush     StopBrush            { get; set; }
        
        public Color           PwrOnEventColor      { get; set; }
        public Color           PwrOffEventColor     { get; set; }

        public Color           DataString1Color     { get; set; }
        public Color           DataString2Color     { get; set; }
        
        public HatchBrush      ErrorArea            
        { 
            get { return m_error_area_brush; } 
            set { m_error_area_brush = value; } 
        }
        public HatchBrush      DataLostArea
        {
            get { return m_data_lost_area; }
            set { m_data_lost_area = value; }
        }

        /// <summary>
        /// Width, in timestamp units, given to the item at FirstElementIndex, whose left edge would
        /// otherwise have no earlier message to start from.
        /// </summary>
        public ulong           FirstElementOffset   { get; set; }
        
        public ulong           NotDrawableRectWidth { get; set; }
        
        public ulong           NotDrawableLineWidth { get; set; }
        
        public int             RectMinWidth         { get; set;}

        public enum MessageRadix{
	      Hex, Dec, Bin
        };

        /// <summary>
        /// An empty list yields a blank internalLine; a message type with no case below also falls
        /// through to that blank line. A non-empty list does not check index against its bounds
        /// here.
        /// </summary>
        public IntParsedMessageItem   GetItem(int index)
        {
            
            IntParsedMessageItem item = new internalLine();
            
            if (m_tracer_message_list.Count == 0) { 
                return item;
            }

            switch (m_tracer_message_list[index].Type)
            {
                case (TracerMessageType.Start):         item = AddStartEvent(index);        break;
                case (TracerMessageType.Stop):          item = AddStopEvent(index);         break;
                case (TracerMessageType.Data):          item = AddDataEvent(index);         break;
                case (TracerMessageType.Error):         item = AddErrorEvent(index);        break;
                case (TracerMessageType.DataLost):      item = AddDataLostEvent(index);     break;
                case (TracerMessageType.SmbPwrOn):      item = AddPwrOnEvent(index);        break;
                case (TracerMessageType.SmbPwrOff):     item = AddPwrOffEvent(index);       break;
                case (TracerMessageType.TracerRestart): item = AddTracerRestartedEvent(index); break;
            } 
            return item;
        }
        /// <summary>
        /// Builds a start marker: a line at the message time with SDA and SCL spans from timestamp
        /// - 2 to timestamp + 2, for example 998 to 1002 for a timestamp of 1000.
        /// </summary>
        private IntParsedMessageItem AddStartEvent(int index)
        {
            TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index];
            internalLine r = new internalLine()
            {
                X1Coord    = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp),
                SDAX1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp-2),
                SDAX2Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp+2),
                SCLX1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp-2),
                SCLX2Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp+2),
                Color      = StartEventColor,
                Brush      = StartBrush
            };
            return r;
        }
        /// <summary>
        /// Builds the power-on item. When the previous message is a power-off, a rectangle spans
        /// from that power-off to this power-on; for the first element it spans FirstElementOffset
        /// units back. Otherwise only a line is returned.
        /// </summary>
        private IntParsedMessageItem AddPwrOnEvent(int index)
        {
            TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index];
            internalRect r = new internalRect();
            r.Color1 = PwrOffEventColor;
            r.Color2 = PwrOffEventColor;
            r.BGColor = PwrOnEventColor;
            r.StrData1 =    "SMB PWR";
            r.StrData2 =    " off";
            r.X2Coord  =    m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp);
            r.SDAX2Coord  = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp);
            r.SCLX2Coord  = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp);

            // First element: with timestamp 1000 and the default offset 100, X1 comes from 900 and
            // the SDA/SCL left edges from 902.
            if (index == m_tracer_message_list.FirstElementIndex)   {
                r.X1Coord    = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp - FirstElementOffset );
                r.SDAX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp - FirstElementOffset + 2);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp - FirstElementOffset + 2);
            
            }else {
                // The previous message supplies the left edge, so the rectangle covers the whole
                // interval since it.
                curTracerMsg = (TracerMessage)m_tracer_message_list[index - 1];
                if (curTracerMsg.Type == TracerMessageType.SmbPwrOff) 
                {
                    r.X1Coord    = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp );
                    r.SDAX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
                    r.SCLX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
                
                }else {
                    /* no preceding power off: show just a separating line */
                    curTracerMsg = (TracerMessage)m_tracer_message_list[ index];
                    internalLine rla = new internalLine();
                    rla.X1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp ) ;
                    rla.Color   = PwrOnEventColor;
                    return rla;
                }
            }

            /* check if string data fits into rectangle */
            BigInteger ximt = (BigInteger)r.X2Coord - (BigInteger)r.X1Coord;
            // Both label parts are measured together, because they share the rectangle.
            if (this.m_graph.MeasureString(r.StrData1+r.StrData2, m_label_font).Width >= ximt.IntValue())
            {
                r.StrData1 = "";
                r.StrData2 = "";
            }

            return r;
        }
        
        /// <summary>
        /// Builds a power-off marker line spanning timestamp - 2 to timestamp + 2 on SDA and SCL,
        /// with no brush set, unlike the start and stop markers.
        /// </summary>
        private IntParsedMessageItem AddPwrOffEvent(int index)
        {
            TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index];
            internalLine r = new internalLine()
            {
                X1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp),
                SDAX1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp - 2),
                SDAX2Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp + 2),
                SCLX1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp - 2),
                SCLX2Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp + 2),
                Color = PwrOffEventColor,
            };
            return r;
        }
 
        /// <summary>
        /// Same geometry as AddStartEvent, but with the stop colour and brush.
        /// </summary>
        private IntParsedMessageItem AddStopEvent(int index)
        {
            TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index];
            internalLine r = new internalLine()
            {
                X1Coord    = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp),
                SDAX1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp-2),
                SDAX2Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp+2),
                SCLX1Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp-2),
                SCLX2Coord = m_convertor.TimeStamp2Coord(curTracerMsg.Timestamp+2),
                Color      = StopEventColor,
                Brush      = StopBrush
            };
            return r;
        }
 
        /// <summary>
        /// Builds a data rectangle that ends at this message's timestamp and starts at the previous
        /// message's timestamp, so it fills the gap between them. StrData1 holds the formatted byte
        /// and StrData2 holds the acknowledge mark.
        /// </summary>
        private IntParsedMessageItem AddDataEvent(int index)
        {
            TracerMessage curTracerMsg; ulong prev_timestamp;

            TracerMessage cur_tracer_msg = (TracerMessage)m_tracer_message_list[index];
            internalRect r = new internalRect();

            r.Color1 = DataString1Color;
            r.Color2 = DataString2Color;
            r.Byte =   cur_tracer_msg.Data.Data;

            switch (Radix)
            {
                // X2 pads to at least two upper-case hex digits: 5 gives "05" and 255 gives "FF".
                case MessageRadix.Hex: r.StrData1 = cur_tracer_msg.Data.Data.ToString("X2");        break;
                case MessageRadix.Dec: r.StrData1 = cur_tracer_msg.Data.Data.ToString(); break;
                // Convert.ToString with base 2 drops leading zeros, so the loop left-pads to eight
                // digits: 5 becomes "101" and then "00000101".
                case MessageRadix.Bin: r.StrData1 = Convert.ToString(cur_tracer_msg.Data.Data, 2);
                    while (r.StrData1.Length < 8)   {
                        r.StrData1 = "0" + r.StrData1;
                    }
                    break;
            }

            r.X2Coord    = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SDAX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SCLX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
     
            // A confirmation value with no case here leaves StrData2 unset.
            switch(cur_tracer_msg.Data.Confirmation)
            {
                case TracerMessageDataConfirmation.No_information: r.StrData2 = "";  break;
                case TracerMessageDataConfirmation.ACK:             r.StrData2 = "A";break;
                case TracerMessageDataConfirmation.NACK:            r.StrData2 = "N";break;
            }

            // Unlike the area builders, the first data element applies no +2 inset to its SDA/SCL
            // left edges.
            if ( index == m_tracer_message_list.FirstElementIndex)        {
                r.X1Coord    = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp - FirstElementOffset);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp - FirstElementOffset);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp - FirstElementOffset);
            }else  {
                // The rectangle starts at the previous message's timestamp whatever that message's
                // type is.
                curTracerMsg = (TracerMessage)m_tracer_message_list[index-1];
                prev_timestamp = curTracerMsg.Timestamp;
                
                r.X1Coord    = m_convertor.TimeStamp2Coord(prev_timestamp);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord(prev_timestamp);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord(prev_timestamp);
            }

            /*************************************************
             * check if X1 - X2 space is enough fo fit
             * a message string inside given area. If dont fit
             * then do not print.                                   */
            BigInteger ximt = (BigInteger)r.X2Coord - (BigInteger)r.X1Coord;
            // For example, "FFA" measured wider than a 20-pixel gap clears both strings, so the
            // rectangle is drawn without text.
            if (this.m_graph.MeasureString(r.StrData1+r.StrData2, m_label_font).Width >= ximt.IntValue())
            {
                r.StrData1 = "";
                r.StrData2 = "";
            }
            return r;
        }

        /// <summary>
        /// Builds a bordered, hatched error area from the previous message (or FirstElementOffset
        /// back for the first element) up to this message. The SDA/SCL left edges are inset by 2
        /// timestamp units.
        /// </summary>
        private IntParsedMessageItem AddErrorEvent(int index)
        {
            TracerMessage cur_tracer_msg = (TracerMessage)m_tracer_message_list[index];

            internalArea r = new internalArea();
            // The brush is read from the field each time, so a value set through ErrorArea applies
            // to items built afterwards.
            r.Brush = this.m_error_area_brush;
            r.X2Coord    = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SDAX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SCLX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.Border     = true;
            
            // For a first element with timestamp 500, X1 comes from 400 and the SDA/SCL left edges
            // from 402.
            if ( index == m_tracer_message_list.FirstElementIndex)        {
                r.X1Coord    = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset + 2);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset + 2);
            }
            else
            {
                TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index - 1];
                r.X1Coord    = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
            }

            return r;
        }

        /// <summary>
        /// Same layout as AddErrorEvent, filled with the data-lost brush and drawn with a border.
        /// </summary>
        private IntParsedMessageItem AddDataLostEvent(int index)
        {
            TracerMessage cur_tracer_msg = (TracerMessage)m_tracer_message_list[index];

            internalArea r = new internalArea();
            // Reads the field that DataLostArea sets, so a replacement brush applies to later
            // items.
            r.Brush = this.m_data_lost_area;
            r.X2Coord    = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SDAX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SCLX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.Border = true;
            
            if ( index == m_tracer_message_list.FirstElementIndex)        {
                r.X1Coord    = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset + 2);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset + 2);
            }
            else
           {
                TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index - 1];
                r.X1Coord    = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
            }

            return r;
        }
 
        /// <summary>
        /// Same interval layout as the error and data-lost areas, but without a border and filled
        /// with the restart brush.
        /// </summary>
        private IntParsedMessageItem AddTracerRestartedEvent(int index)
        {
            TracerMessage cur_tracer_msg = (TracerMessage)m_tracer_message_list[index];
            internalArea r = new internalArea();
            r.Brush      = this.m_tracer_restarted_area;
            r.X2Coord    = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SDAX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            r.SCLX2Coord = m_convertor.TimeStamp2Coord(cur_tracer_msg.Timestamp);
            // No border is drawn, unlike the error and data-lost areas.
            r.Border = false;

            if ( index == m_tracer_message_list.FirstElementIndex)        {
                r.X1Coord    = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset);
                r.SDAX1Coord = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset + 2);
                r.SCLX1Coord = m_convertor.TimeStamp2Coord( cur_tracer_msg.Timestamp - FirstElementOffset + 2);
            }else  {
                // The previous message of any type supplies the left edge, so the area covers the
                // whole time since that message.
                TracerMessage curTracerMsg = (TracerMessage)m_tracer_message_list[index - 1];
                r.X1Coord     = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp);
                r.SDAX1Coord  = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
                r.SCLX1Coord  = m_convertor.TimeStamp2Coord( curTracerMsg.Timestamp + 2);
            }

            return r;
        }
    }
}
