using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Builds the drawable message list (start/stop lines, data boxes, error areas) for a pixel
	/// window, as TimeViewerTestPinManager does for the test pins. Stretches where the messages lie
	/// too close to be drawn are merged into one not-drawable block. Results go into the caller's
	/// list passed at construction.
	/// </summary>
	public class TimeViewerMessageManager
	{
		ArrayList m_drawable_message_list;
		TracerMessageList m_tracer_message_list;
		ParsedTracerMessageList m_parsed_msgs;
		TimeViewerConvertor m_convertor;
		TimeViewerMessageParser m_message_parser;
		TracerMessageNotDrawable m_notdrawable;
		HatchBrush m_notdrawable_brush = new HatchBrush(HatchStyle.Percent50, Color.Black, Color.White);
		MeasureFont m_measure_font = new MeasureFont();
		Font m_font;
		ulong m_first_ts;
		ulong m_last_ts;

		public TimeViewerMessageManager(ArrayList drawable_message_list, TracerMessageList tracer_message_list,
			ParsedTracerMessageList parsed_msgs, TimeViewerConvertor convertor)
		{
			m_drawable_message_list = drawable_message_list;
			m_tracer_message_list = tracer_message_list;
			m_parsed_msgs = parsed_msgs;
			m_convertor = convertor;
			m_message_parser = new TimeViewerMessageParser(tracer_message_list, convertor);
			// 200 is the element budget per visible window, as for the test pins
			m_notdrawable = new TracerMessageNotDrawable(tracer_message_list, 200);
		}

		public TimeViewerMessageParser.MessageRadix Radix
		{
			get { return m_message_parser.Radix; }
			set { m_message_parser.Radix = value; }
		}

		public HatchBrush StartBrush { get { return m_message_parser.StartBrush; } }
		public HatchBrush StopBrush { get { return m_message_parser.StopBrush; } }
		public Color StartColor { get { return m_message_parser.StartEventColor; } }
		public Color StopColor { get { return m_message_parser.StopEventColor; } }
		public HatchBrush NotDrawable { get { return m_notdrawable_brush; } }

		/// <summary>
		/// The font of the box texts: a box narrower than two characters drops its text.
		/// </summary>
		public Font Font
		{
			set
			{
				m_font = value;
				m_message_parser.RectMinWidth = 2 * m_measure_font.Width(value);
			}
		}

		/// <summary>
		/// The number of messages a window may hold before close ones are merged.
		/// </summary>
		public int ChangeNotDrawableRange
		{
			set { m_notdrawable = new TracerMessageNotDrawable(m_tracer_message_list, (uint)value); }
		}

		public ulong FirstTimestamp { get { return m_first_ts; } }
		public ulong LastTimestamp { get { return m_last_ts; } }

		public void ZoomChanged()
		{
			m_notdrawable.TriggerZoomChanged();
		}

		/// <summary>
		/// Takes the timestamps of the first and last message and drops the not-drawable ranges,
		/// so they are found again for the current list.
		/// </summary>
		public void CalcIndexTS()
		{
			lock (m_tracer_message_list)
			{
				if (m_tracer_message_list.Count <= 0)
				{
					m_first_ts = 0;
					m_last_ts = 0;
				}
				else
				{
					m_first_ts = m_tracer_message_list[m_tracer_message_list.FirstElementIndex].timestamp;
					m_last_ts = m_tracer_message_list[m_tracer_message_list.LastElementIndex].timestamp;
				}
			}
			m_notdrawable.TriggerZoomChanged();
		}

		/// <summary>
		/// Fills the shared drawable list for the window starting at start_ts and image_width
		/// pixels wide, in window-relative pixels. Returns the number of error and data lost areas
		/// in the window.
		/// </summary>
		public int GetParsedMessageList(ulong start_ts, int image_width)
		{
			int error_count = 0;

			m_drawable_message_list.Clear();

			lock (m_tracer_message_list)
			{
				if (m_tracer_message_list.Count <= 0)
					return 0;

				BigInteger abs_start_pixels = m_convertor.TimeStamp2Coord(start_ts);
				BigInteger abs_end_pixels = abs_start_pixels + image_width;
				ulong stop_ts = m_convertor.Coord2TimeStamp(abs_end_pixels);

				List<TracerMessageListRange> not_drawable = new List<TracerMessageListRange>();
				if (stop_ts > start_ts)
					not_drawable = m_notdrawable.GetNotDrawable(start_ts, stop_ts);
				int not_drawable_index = 0;

				int index = Math.Max(m_tracer_message_list.get_IndexByTimestamp(start_ts), m_tracer_message_list.FirstElementIndex);
				int last_index = m_tracer_message_list.LastElementIndex;

				while (index <= last_index)
				{
					IntParsedMessageItem item;

					while (not_drawable_index < not_drawable.Count && not_drawable[not_drawable_index].index_stop < index)
						not_drawable_index++;

					if (not_drawable_index < not_drawable.Count && not_drawable[not_drawable_index].IsElementOf(index) &&
						not_drawable[not_drawable_index].index_stop > index)
					{
						// the whole range becomes one block from its first to its last message
						TracerMessageListRange range = not_drawable[not_drawable_index];
						internalNotDrawable block = new internalNotDrawable();
						block.X1Coord = m_convertor.TimeStamp2Coord(m_tracer_message_list[index].timestamp);
						block.X2Coord = m_convertor.TimeStamp2Coord(m_tracer_message_list[range.index_stop].timestamp);
						block.Brush = m_notdrawable_brush;
						item = block;
						index = range.index_stop + 1;
						not_drawable_index++;
					}
					else
					{
						item = m_message_parser.GetItem(index);
						index++;
					}

					switch (item.Type)
					{
						case MessageItemType.intRect:
							m_drawable_message_list.Add(((internalRect)item).AsRect(abs_start_pixels));
							break;
						case MessageItemType.intLine:
							m_drawable_message_list.Add(((internalLine)item).AsLine(abs_start_pixels));
							break;
						case MessageItemType.intArea:
							m_drawable_message_list.Add(((internalArea)item).AsArea(abs_start_pixels));
							error_count++;
							break;
						case MessageItemType.intNotDrawable:
							m_drawable_message_list.Add(((internalNotDrawable)item).AsNotDrawable(abs_start_pixels));
							break;
					}

					// the first item that starts right of the window ends the list
					if (item.X1Coord > abs_end_pixels)
						break;
				}
			}

			return error_count;
		}
	}
}
