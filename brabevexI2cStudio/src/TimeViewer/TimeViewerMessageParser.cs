/*
 * Turns the tracer message at a given index into a drawable item for the time view. Frame start,
 * frame stop and power-off messages become lines, data bytes and power-on messages become labelled
 * rectangles, and protocol errors and lost data become hatched areas. GetItem dispatches on the
 * message type to one private builder. Each builder maps timestamps to x coordinates through the
 * shared convertor. Spanning items run from the previous message's timestamp to the current one,
 * or start FirstElementOffset timestamps earlier when the message is the first element.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Summary description for TimeViewerMessageParser.
	/// </summary>
	public class TimeViewerMessageParser
	{
        /// <summary>
        /// Messages are read by index on every call, and spanning items also read the entry at
        /// index - 1 unless the index is FirstElementIndex.
        /// </summary>
        private TracerMessageList m_tracer_message_list;
        /// <summary>
        /// Maps timestamps to x coordinates, so each item's coordinates reflect the convertor's
        /// state at the moment GetItem builds it.
        /// </summary>
        private TimeViewerConvertor m_convertor;

        private bool m_show_message_boxes = true;

        // radix
        public enum MessageRadix { Hex = 0, Dec = 1, Bin = 2 };
        /// <summary>
        /// Selects how AddDataEvent formats the data byte label; it is read on each call, so a
        /// change affects only items built afterwards.
        /// </summary>
        private MessageRadix m_msg_radix_type = MessageRadix.Hex;

        // colors
        private System.Drawing.Color m_start_event_color = Color.Green;
        /// <summary>
        /// Start and stop markers use the same black-on-white hatch and differ by hatch style and
        /// line colour.
        /// </summary>
        private System.Drawing.Drawing2D.HatchBrush m_start_brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.DarkHorizontal, System.Drawing.Color.Black, System.Drawing.Color.White);

        private System.Drawing.Color m_stop_event_color = Color.Red;
        private System.Drawing.Drawing2D.HatchBrush m_stop_brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.Horizontal, System.Drawing.Color.Black, System.Drawing.Color.White);

        private System.Drawing.Color m_pwr_on_event_color = Color.LightBlue;
        private System.Drawing.Color m_pwr_off_event_color = Color.Blue;

        private System.Drawing.Color m_data_string1_color = Color.Black;
        private System.Drawing.Color m_data_string2_color = Color.Gray;
        /// <summary>
        /// Error areas and lost-data areas are both red on white and differ only in hatch pattern.
        /// </summary>
        private System.Drawing.Drawing2D.HatchBrush m_error_area_brush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, System.Drawing.Color.Red, System.Drawing.Color.White);
        private System.Drawing.Drawing2D.HatchBrush m_data_lost_area = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.WideUpwardDiagonal, Color.Red, Color.White);

        // parameter of first element
        private ulong m_first_element_offset = 100;

        // parameter of not drawable elements
        private ulong m_not_drawable_rect_width = 5;
        private ulong m_not_drawable_line_width = 8;

        // parameter for rect content width
        private int m_min_rect_width = 1;

        /////////////////////////////////////////////
        // construction of destruction
        ////
        public TimeViewerMessageParser(TracerMessageList tracer_message_list, TimeViewerConvertor convertor)
        {
            m_tracer_message_list = tracer_message_list;
            m_convertor = convertor;
        }

        /////////////////////////////////////////////
        // gettter and setter
        #region Get/Set

        public MessageRadix Radix{ get {return m_msg_radix_type;} set {m_msg_radix_type = value;} }

		public Color StartEventColor{ get {return m_start_event_color;} set {m_start_event_color = value;} }
		public HatchBrush StartBrush{ get {return m_start_brush;} set {m_start_brush = value;} }

		public Color StopEventColor{ get {return m_stop_event_color;} set {m_stop_event_color = value;} }
		public HatchBrush StopBrush{ get {return m_stop_brush;} set {m_stop_brush = value;} }

		public Color PwrOnEventColor{ get {return m_pwr_on_event_color;} set {m_pwr_on_event_color = value;} }
		public Color PwrOffEventColor{ get {return m_pwr_off_event_color;} set {m_pwr_off_event_color = value;} }

		public Color DataString1Color{ get {return m_data_string1_color;} set {m_data_string1_color = value;} }
		public Color DataString2Color{ get {return m_data_string2_color;} set {m_data_string2_color = value;} }
		public HatchBrush ErrorArea{ get {return m_error_area_brush;} set {m_error_area_brush = value;} }
        public HatchBrush DataLostArea { get { return m_data_lost_area; } set { m_data_lost_area = value; } }
		
		/// <summary>
		/// Subtracted from the first element's timestamp to give a left edge, because that element
		/// has no predecessor; with the default 100, a first data byte at timestamp 1000 spans 900
		/// to 1000.
		/// </summary>
		public ulong FirstElementOffset{ get {return m_first_element_offset;} set {m_first_element_offset = value;} }
		public ulong NotDrawableRectWidth{ get {return m_not_drawable_rect_width;} set {m_not_drawable_rect_width = value;} }
		public ulong NotDrawableLineWidth{ get {return m_not_drawable_line_width;} set {m_not_drawable_line_width = value;} }
        /// <summary>
        /// Rectangles whose x span is at most this value get their labels cleared; with the default
        /// 1, a span from x 40 to x 41 is drawn without text.
        /// </summary>
        public int RectMinWidth { get { return m_min_rect_width; } set { m_min_rect_width = value; } }

        #endregion

        /// <summary>
        /// Returns an empty line item when the list is empty, and also for any message type the
        /// switch does not handle, so the result is never null; the index is not range-checked
        /// here.
        /// </summary>
        public IntParsedMessageItem GetItem(int index)
        {
            IntParsedMessageItem retval = new internalLine();

            if (m_tracer_message_list.Count == 0)
                return retval;

            TracerMessage tmsg = m_tracer_message_list[index];
            switch (tmsg.type)
            {
                case TracerMessageType.MSG_FRAME_START:
                    retval = AddStartEvent(index);
                    break;
                case TracerMessageType.MSG_FRAME_STOP:
                    retval = AddStopEvent(index);
                    break;
                case TracerMessageType.MSG_FRAME_DATA:
                    retval = AddDataEvent(index);
                    break;
                case TracerMessageType.MSG_I2C_PROTOCOL_ERROR:
                    retval = AddErrorEvent(index);
                    break;
                case TracerMessageType.MSG_DATA_LOST:
                    retval = AddDataLostEvent(index);
                    break;
                case TracerMessageType.MSG_SMB_POWER_ON:
                    retval = AddPwrOnEvent(index);
                    break;
                case TracerMessageType.MSG_SMB_POWER_OFF:
                    retval = AddPwrOffEvent(index);
                    break;
            }

            return retval;
        }

        ///////////////////////////////////////////////////////////////////////////////
        // private
        #region Private

        private IntParsedMessageItem AddStartEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];
            // Start and stop markers are lines at a single x position, so only X1Coord is set.
            internalLine line = new internalLine();
            line.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
            line.Color = m_start_event_color;
            line.Brush = m_start_brush;

            return line;
        }

        /// <summary>
        /// Draws the time during which SMB power was off as a rectangle from the preceding
        /// power-off message to this power-on message, or falls back to a plain line when the
        /// previous message is not a power-off.
        /// </summary>
        private IntParsedMessageItem AddPwrOnEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];

            internalRect rect = new internalRect();
            // The text uses the power-off colour on a power-on background, and the label reads
            // "SMB PWR off" because the span covers the off period.
            rect.Color1 = m_pwr_off_event_color;
            rect.Color2 = m_pwr_off_event_color;
            rect.BGColor = m_pwr_on_event_color;
            rect.StrData1 = "SMB PWR";
            rect.StrData2 = " off";

            rect.X2Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);

            if (index == m_tracer_message_list.FirstElementIndex)
            {
                rect.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp - m_first_element_offset);
            }
            else
            {
                temp_element = m_tracer_message_list[index - 1];
                // The rectangle is built only for a directly preceding power-off; any other
                // message in between leaves no matching start.
                if (temp_element.type == TracerMessageType.MSG_SMB_POWER_OFF)
                {
                    rect.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
                }
                else
                {
                    // convert to line:
                    temp_element = m_tracer_message_list[index];
                    // This line is returned in place of the rectangle, so the labels and colours
                    // set above are discarded.
                    internalLine line = new internalLine();
                    line.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
                    line.Color = m_pwr_on_event_color;
                    return line;
                }
            }

            // Clearing the text keeps labels out of rectangles too narrow to hold them; the
            // rectangle itself is still returned.
            if (rect.X2Coord - rect.X1Coord <= m_min_rect_width)
            {
                rect.StrData1 = "";
                rect.StrData2 = "";
            }

            return rect;
        }

        /// <summary>
        /// Power-off is only a marker line; the span it begins is drawn by the following power-on
        /// message.
        /// </summary>
        private IntParsedMessageItem AddPwrOffEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];
            internalLine line = new internalLine();
            line.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
            line.Color = m_pwr_off_event_color;

            return line;
        }

        private IntParsedMessageItem AddStopEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];
            internalLine line = new internalLine();
            line.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
            line.Color = m_stop_event_color;
            line.Brush = m_stop_brush;

            return line;
        }


        /// <summary>
        /// Builds a rectangle for one data byte that spans from the previous message's timestamp to
        /// this one, labelled with the byte in the current radix and its confirmation letter.
        /// </summary>
        private IntParsedMessageItem AddDataEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];
            internalRect rect = new internalRect();
            rect.Color1 = m_data_string1_color;
            rect.Color2 = m_data_string2_color;

            switch (m_msg_radix_type)
            {
                case MessageRadix.Hex:
                    // "X2" pads to at least two uppercase digits, so 10 is shown as "0A".
                    rect.StrData1 = temp_element.data.data.ToString("X2");
                    break;
                case MessageRadix.Dec:
                    rect.StrData1 = temp_element.data.data.ToString();
                    break;
                case MessageRadix.Bin:
                    // The binary text is left-padded with zeros to eight characters, so 5 becomes
                    // "101" and then "00000101".
                    rect.StrData1 = Convert.ToString(temp_element.data.data, 2);
                    while (rect.StrData1.Length < 8)
                    {
                        rect.StrData1 = "0" + rect.StrData1;
                    }
                    break;
            }

            rect.X2Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);

            // ACK is shown as "A" and NACK as "N"; with no confirmation the second label is empty.
            switch (temp_element.data.confirmation)
            {
                case TracerMessageDataConfirmation.DATA_CONFIRMATION_NONE:
                    rect.StrData2 = "";
                    break;
                case TracerMessageDataConfirmation.DATA_CONFIRMATION_ACK:
                    rect.StrData2 = "A";
                    break;
                case TracerMessageDataConfirmation.DATA_CONFIRMATION_NACK:
                    rect.StrData2 = "N";
                    break;
            }

            if (index == m_tracer_message_list.FirstElementIndex)
            {
                rect.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp - m_first_element_offset);
            }
            else
            {
                // The left edge is the previous message's timestamp whatever its type, so a byte
                // fills the time since the frame start or since the preceding byte.
                temp_element = m_tracer_message_list[index - 1];
                rect.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
            }

            // This runs after both labels are set, so a narrow rectangle loses the data text and
            // the confirmation letter together.
            if (rect.X2Coord - rect.X1Coord <= m_min_rect_width)
            {
                rect.StrData1 = "";
                rect.StrData2 = "";
            }

            return rect;
        }

        /// <summary>
        /// Hatches the time between the previous message and the error, using the same
        /// first-element rule as data bytes.
        /// </summary>
        private IntParsedMessageItem AddErrorEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];
            internalArea area = new internalArea();
            area.Brush = m_error_area_brush;
            area.X2Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);

            if (index == m_tracer_message_list.FirstElementIndex)
            {
                area.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp - m_first_element_offset);
            }
            else
            {
                temp_element = m_tracer_message_list[index - 1];
                area.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
            }

            return area;
        }

        /// <summary>
        /// Built the same way as the error area, but with the lost-data brush.
        /// </summary>
        private IntParsedMessageItem AddDataLostEvent(int index)
        {
            TracerMessage temp_element = m_tracer_message_list[index];
            internalArea area = new internalArea();
            area.Brush = m_data_lost_area;
            area.X2Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);

            if (index == m_tracer_message_list.FirstElementIndex)
            {
                area.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp - m_first_element_offset);
            }
            else
            {
                temp_element = m_tracer_message_list[index - 1];
                area.X1Coord = m_convertor.TimeStamp2Coord(temp_element.timestamp);
            }

            return area;
        }

        #endregion
	}
}
