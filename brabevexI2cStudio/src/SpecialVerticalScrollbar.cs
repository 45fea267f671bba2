/*
 * Wraps a WinForms VScrollBar in a fixed-width user control that scrolls a list of variable-height
 * elements. It gets each element's height, one index at a time, from the host through
 * ScrollbarGetElementHeightEvent, and reports the top element, its pixel offset and the bottom
 * element through ScrollbarChangedEvent; both events share one reusable UsrScrollEventArgs
 * instance. It starts in pixel mode, where the bar's range is the summed element height, and falls
 * back to index mode, where the range is the element count, once the list gets too long or too
 * tall. Scroll input only records a pending request: StartScroll applies it and sets a busy flag
 * that only the 50 ms timer tick clears, so a burst of input is merged into one recalculation per
 * tick. The second class is a fixed dialog that embeds a caller-supplied MessageViewerExport
 * control, limits it to HTML, CSV and ASCII without zip, and runs Export when OK is clicked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
	public class SpecialVerticalScrollbar : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.VScrollBar m_v_scrollbar;

		private System.Windows.Forms.Timer m_timer_update;

		/// <summary>
		/// Set while ScrollbarChangedEvent is being raised, so a handler that calls back into the
		/// control cannot raise it again recursively.
		/// </summary>
		private bool m_lock_recursive_scroll_events;
		/// <summary>
		/// True from the moment StartScroll applies a request until the next timer tick; while it
		/// is set, new requests are only stored, and the tick picks them up.
		/// </summary>
		private bool m_calculation_active;
		/// <summary>
		/// True in pixel mode, where the bar's range is the summed element heights; false in index
		/// mode, where the range is the element count. Every full remeasure sets it back to true.
		/// </summary>
		private bool m_max_pixel_mode;
		/// <summary>
		/// Marks a request in m_new_pixel_offset, m_new_top_index or m_trigger_end_scroll that
		/// StartScroll has not applied yet.
		/// </summary>
		private bool m_new_scroll_position_needed;
		/// <summary>
		/// Becomes true once the measured total height exceeds the bar height. Until then, every
		/// element-count change raises ScrollbarChangedEvent so the host can redraw a list that is
		/// still filling the view.
		/// </summary>
		private bool m_screen_full;
		private bool m_trigger_end_scroll;
		/// <summary>
		/// Cache flag for CalculateNewLastPosition: while it is false, m_last_top_index and
		/// m_last_top_position are reused without querying heights again.
		/// </summary>
		private bool m_new_last_top_needed;
		private ScrollEventType m_current_scroll_type;
		private UsrScrollEventArgs m_scroll_event_args;
		/// <summary>
		/// Pixels moved per arrow click in index mode, and the bar's SmallChange in pixel mode;
		/// Init sets it to 15.
		/// </summary>
		private int m_small_position_change;
		private int m_curr_top_index;
		/// <summary>
		/// Offset of the top element's upper edge from the top of the view. CalcNewPosition keeps
		/// it at zero or below, so -12 means 12 pixels of that element are hidden above the view.
		/// </summary>
		private long m_curr_top_position;
		private long m_curr_pixel_offset;
		private int m_curr_bottom_index;
		/// <summary>
		/// Distance from the top of the view to the lower edge of the bottom element, so it is at
		/// least the view height when that element is cut off.
		/// </summary>
		private long m_curr_bottom_position;
		/// <summary>
		/// Top index and offset that put the last element's lower edge exactly at the bottom of the
		/// view; downward scrolling is clamped to them.
		/// </summary>
		private int m_last_top_index;
		private long m_last_top_position;
		private int m_element_count;
		/// <summary>
		/// Highest Value the user can reach on the bar in pixel mode, Maximum - LargeChange + 1.
		/// </summary>
		private long m_maximum_value;
		/// <summary>
		/// Number of elements already summed into m_total_pixel_height, so CalculateNewPixelMaximum
		/// only measures elements added since.
		/// </summary>
		private int m_last_element_count;
		private long m_total_pixel_height;
		/// <summary>
		/// Height measured for the last element summed, or -1 when none is cached.
		/// </summary>
		private long m_last_element_height;
		/// <summary>
		/// Pending move. In pixel mode it holds the absolute bar value to scroll to; in index mode
		/// it holds an accumulated relative pixel delta, where a positive value moves up.
		/// </summary>
		private long m_new_pixel_offset;
		/// <summary>
		/// Element index requested by dragging the thumb in index mode; StartScroll resets it to
		/// int.MaxValue, which means no request.
		/// </summary>
		private int m_new_top_index;
		/// <summary>
		/// Bar value, in pixels, that matches the current top element and offset in pixel mode;
		/// StartScroll subtracts the new target from it to get a relative move.
		/// </summary>
		private long m_current_pixel_position;


		public SpecialVerticalScrollbar()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			Init();
			
			// InitScrollBar resets the bar using the step size that Init has just set.
			m_scroll_event_args = new UsrScrollEventArgs();
			InitScrollBar();
		}


		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_v_scrollbar = new System.Windows.Forms.VScrollBar();
			this.m_timer_update = new System.Windows.Forms.Timer( this.components );
			this.SuspendLayout();
			// 
			// m_v_scrollbar
			// 
			this.m_v_scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_v_scrollbar.Location = new System.Drawing.Point(0, 0);
			this.m_v_scrollbar.Name = "m_v_scrollbar";
			this.m_v_scrollbar.Size = new System.Drawing.Size(17, 50);
			this.m_v_scrollbar.TabIndex = 0;
			this.m_v_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_v_scrollbar_Scroll);
			this.m_v_scrollbar.SizeChanged += new System.EventHandler(this.m_v_scrollbar_SizeChanged);
			this.m_v_scrollbar.StyleChanged += new System.EventHandler(this.m_v_scrollbar_StyleChanged);
			// 
			// m_timer_update
			//
			this.m_timer_update.Interval = 50;
			this.m_timer_update.Tick += new System.EventHandler(this.m_timer_update_Tick);
			// 
			// SpecialVerticalScrollbar
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.m_v_scrollbar);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MaximumSize = new System.Drawing.Size(17, 0);
			this.MinimumSize = new System.Drawing.Size(17, 30);
			this.Name = "SpecialVerticalScrollbar";
			this.Size = new System.Drawing.Size(17, 50);
			this.ResumeLayout(false);

		}
		#endregion




		/// <summary>
		/// Shared in both directions. The control fills the Top/Bottom fields and ScrollType for
		/// change notifications, and GetTopIndex or GetControlsCount for queries; the host answers
		/// a query by writing ElementHeight or ControlsCount back into the same object.
		/// </summary>
		public class UsrScrollEventArgs : EventArgs
		{
			public ScrollEventType ScrollType;
			public int TopElementIndex;
			public long TopElementPosition;
			public int BottomElementIndex;
			public long BottomElementPosition;
			public long PositionOffset;
			public int GetTopIndex;
			public long ElementHeight;
			public bool GetControlsCount;
			public int ControlsCount;

		}

		public delegate void ScrollbarChangedEventHandler(object sender, UsrScrollEventArgs e);
		public event ScrollbarChangedEventHandler ScrollbarChangedEvent;

		/// <summary>
		/// A handler must set ElementHeight for the element at GetTopIndex, or, when
		/// GetControlsCount is true, set ControlsCount, which becomes the bar's LargeChange in
		/// index mode. The control reads the answer right after the call.
		/// </summary>
		public delegate void ScrollbarGetElementHeightEventHandler(object sender, UsrScrollEventArgs e);
		public event ScrollbarGetElementHeightEventHandler ScrollbarGetElementHeightEvent;



		#region SetOptions and Reset data
		private void SetElementCountNew()
		{
			// An empty list resets all position state and disables the bar.
			if (m_element_count == 0)
			{
				InitScrollBar();
				return;
			}
			m_new_last_top_needed = true;
			if (m_max_pixel_mode)
			{
				// Pixel mode measures any new elements, then recomputes the last possible top from
				// the end of the list; the provisional m_last_top_index is overwritten because
				// m_new_last_top_needed is set.
				CalculateNewPixelMaximum();
				m_last_top_position = 0;
				m_last_top_index = m_element_count - 1;
				CalculateNewLastPosition();
			}
			else
			{
				CalculateNewIndexMaximum();
			}
			// Until the list first overflows the view, each count change is reported as ThumbTrack
			// so the host redraws it.
			if (!m_screen_full)
			{
				m_current_scroll_type = ScrollEventType.ThumbTrack;
				OnScrollbarChangedEvent();
			}
			if (m_total_pixel_height > m_v_scrollbar.Height && !m_screen_full) m_screen_full = true;
		}

		private void CalculateNewPixelMaximum()
		{
			// A zero height would make the ratio check below divide by zero.
			if (this.Height == 0) return;

			// Very long lists skip measuring each element and go straight to index mode.
			if (m_element_count > 1000)
			{
				CalculateNewIndexMaximum();
				m_max_pixel_mode = false;
				m_timer_update.Start();
				m_v_scrollbar.Enabled = true;
				return;
			}

			// The last element summed is subtracted and measured again, so a height that changed
			// since the previous call is not counted twice.
			if (m_last_element_height != -1)
			{ //remove last calculated height to avoid calculate of element twice.
				m_total_pixel_height -= m_last_element_height;
				m_last_element_count--;
			}
			for (int i = m_last_element_count; i < m_element_count; i++)
			{
				m_last_element_height = OnScrollbarGetElementHeightEvent(i);
				m_total_pixel_height += m_last_element_height;
				// Falls back to index mode when the content is 50 view heights tall with more than
				// 100 elements, or when the sum reaches int.MaxValue, the largest range the bar
				// can hold. For example, a 100-pixel control with 150 elements stops measuring
				// once the sum reaches 5000.
				if (((m_total_pixel_height / this.Height >= 50) && (m_element_count > 100)) ||
					(m_total_pixel_height >= 0x7FFFFFFF))
				{
					CalculateNewIndexMaximum();
					m_max_pixel_mode = false;
					if (m_total_pixel_height > this.Height)
					{
						m_timer_update.Start();
						m_v_scrollbar.Enabled = true;
					}
					return;
				}
			}
			m_last_element_count = m_element_count;
			// The content is taller than the view: the range becomes the total height and a page
			// becomes one view height. For example, a total of 1000 in a 200-pixel view gives
			// Maximum 1000, LargeChange 200 and a highest reachable value of 801.
			if (m_total_pixel_height > m_v_scrollbar.Height)
			{
				if (m_v_scrollbar.Value > m_v_scrollbar.Maximum)
				{
					m_v_scrollbar.Value = m_v_scrollbar.Maximum;
				}
				if ((int)m_total_pixel_height != m_v_scrollbar.Maximum)
					m_v_scrollbar.Maximum = ConvertLongToInt(m_total_pixel_height);
				m_v_scrollbar.LargeChange = m_v_scrollbar.Height;
				m_maximum_value = m_v_scrollbar.Maximum - m_v_scrollbar.LargeChange + 1;
				if (m_v_scrollbar.Value > m_maximum_value)
				{
					m_v_scrollbar.Value = ConvertLongToInt(m_maximum_value);
				}
				m_v_scrollbar.SmallChange = m_small_position_change;
				m_timer_update.Start();
				m_v_scrollbar.Enabled = true;
			}
			else
			{
				// The content fits in the view, so there is nothing to scroll.
				m_timer_update.Stop();
				m_v_scrollbar.Enabled = false;
			}
		}

		private void CalculateNewIndexMaximum()
		{
			if (m_v_scrollbar.Value > m_v_scrollbar.Maximum)
			{
				m_v_scrollbar.Value = m_v_scrollbar.Maximum;
			}
			m_v_scrollbar.Maximum = m_element_count;
			// If the content seemed to fit, it is treated as one pixel taller than the view, so
			// later checks of m_total_pixel_height against the bar height see the view as full.
			if (m_total_pixel_height < m_v_scrollbar.Height)
			{
				m_last_element_height = -1;
				m_total_pixel_height = m_v_scrollbar.Height + 1;
			}

			// The page size comes from the host: a query with GetControlsCount set returns
			// ControlsCount instead of a height.
			if (ScrollbarGetElementHeightEvent != null)
			{
				m_scroll_event_args.GetControlsCount = true;
				ScrollbarGetElementHeightEvent(this, m_scroll_event_args);
				m_v_scrollbar.LargeChange = m_scroll_event_args.ControlsCount;
				m_scroll_event_args.GetControlsCount = false;
			}
			m_v_scrollbar.SmallChange = 1;
		}

		/// <summary>
		/// Walks backward from the last element, subtracting heights from the view height until the
		/// view is filled. With a 100-pixel view and ten elements 30 pixels high, this gives 70,
		/// 40, 10, -20, so the last top is element 6 at -20. If the whole list fits, the result is
		/// element 0 at 0, and the cache flag stays set so the next call recomputes it.
		/// </summary>
		private void CalculateNewLastPosition()
		{
			int index = m_element_count;
			long element_height = 0;

			long pixel_offset = m_v_scrollbar.Height;
			if (m_new_last_top_needed == false)
				return;
			while (pixel_offset > 0)
			{
				index--;
				if (index < 0)
				{
					m_last_top_position = 0;
					m_last_top_index = 0;
					return;
				}
				element_height = OnScrollbarGetElementHeightEvent(index);
				pixel_offset -= element_height;
			}
			m_new_last_top_needed = false;
			m_last_top_position = pixel_offset;
			m_last_top_index = index;
		}

		/// <summary>
		/// Recomputes the last possible top and pulls the current top back to it when the current
		/// top lies further down.
		/// </summary>
		private void CheckElementPositions()
		{
			if (m_element_count == 0) return;
			m_new_last_top_needed = true;
			CalculateNewLastPosition();
			if (m_curr_top_index > m_last_top_index ||
				(m_curr_top_index == m_last_top_index && m_curr_top_position < m_last_top_position))
			{
				m_curr_top_index = m_last_top_index;
				m_curr_top_position = m_last_top_position;
			}
		}

		/// <summary>
		/// Flags and defaults set once at construction; InitScrollBar resets the state that belongs
		/// to a list.
		/// </summary>
		private void Init()
		{
			m_lock_recursive_scroll_events = false;
			m_calculation_active = false;
			m_screen_full = false;
			m_trigger_end_scroll = false;
			m_new_last_top_needed = true;
			m_small_position_change = 15;
			m_last_element_height = -1;
		}

		private void InitScrollBar()
		{
			m_curr_top_index = 0;
			m_curr_top_position = 0;
			m_curr_bottom_index = 0;
			m_curr_bottom_position = 0;
			m_curr_pixel_offset = 0;
			m_current_scroll_type = ScrollEventType.ThumbTrack;
			m_new_last_top_needed = true;
			// int.MaxValue marks the last top as unknown until CalculateNewLastPosition runs.
			m_last_top_index = int.MaxValue;
			m_last_top_position = 0;

			m_last_element_count = 0;
			m_last_element_height = -1;
			m_total_pixel_height = 0;
			m_current_pixel_position = 0;
			m_element_count = 0;
			m_max_pixel_mode = true;
			m_screen_full = false;

			m_timer_update.Stop();
			m_v_scrollbar.Enabled = false;
			m_v_scrollbar.Value = 0;
			m_v_scrollbar.LargeChange = 0;
			m_v_scrollbar.Maximum = 0;
			m_v_scrollbar.SmallChange = m_small_position_change;
			// Reports the reset state, all zeros, to the host.
			OnScrollbarChangedEvent();
		}

		/// <summary>
		/// Applies the one pending request: a jump to the end, an absolute bar position in pixel
		/// mode, or a relative delta or thumb index in index mode. It then notifies the host.
		/// </summary>
		private void StartScroll()
		{
			try
			{
				// Only one request is applied per timer interval; the tick clears this flag and
				// calls back in if something is still pending.
				if (m_calculation_active)
					return;

				m_calculation_active = true;
				if (m_new_scroll_position_needed)
				{
					m_timer_update.Stop();
					m_new_scroll_position_needed = false;
					// absolut position (TriggerEndScroll)
					if (m_trigger_end_scroll)
					{
						// End request: jump to the last possible top and put the bar at its end.
						CalculateNewLastPosition();
						m_curr_top_index = m_last_top_index;
						m_curr_top_position = m_last_top_position;

						m_current_scroll_type = ScrollEventType.ThumbTrack;
						m_trigger_end_scroll = false;
						if (m_max_pixel_mode)
						{
							if (m_total_pixel_height > m_v_scrollbar.Height)
								m_v_scrollbar.Value = ConvertLongToInt(m_maximum_value);
						}
						else
							m_v_scrollbar.Value = m_curr_top_index;
					}
					else
					{
						long pixel_offset = m_new_pixel_offset;
						m_new_pixel_offset = 0;
						// new top element index 
						int new_top_index = m_new_top_index;
						m_new_top_index = int.MaxValue;
						long offset;
						// In pixel mode the pending value is an absolute bar position, and the
						// difference from the tracked position is the relative move, positive
						// meaning up. For example, a tracked position of 300 and a target of 250
						// give 50 pixels up.
						if (m_max_pixel_mode)
						{
							// recalculate for offset between old position and new position
							offset = m_current_pixel_position - pixel_offset;
							if (offset != 0)
							{
								CalcNewPosition(offset);
							}
							// When CalcNewPosition stopped at the first element, the tracked
							// position is set to 0 instead of the requested value.
							if (m_curr_top_index == 0 && m_curr_top_position == 0)
							{
								m_current_pixel_position = 0;
							}
							else
							{
								m_current_pixel_position = pixel_offset;
							}

							CalculateNewLastPosition();
							// On the last screen, the bar is pinned to its highest reachable
							// value.
							if (m_curr_top_index == m_last_top_index && 
								m_curr_top_position == m_last_top_position &&
								m_total_pixel_height > m_v_scrollbar.Height)
							{
								m_v_scrollbar.Value = ConvertLongToInt(m_maximum_value);
							}
							m_current_scroll_type = ScrollEventType.EndScroll;
						}
						else
						{ // element mode
							// In index mode the pending value is a delta accumulated from arrow
							// and page clicks.
							offset = pixel_offset;
							m_new_last_top_needed = true;
							CalculateNewLastPosition();
							if (offset != 0)
							{// SmallIncrement || LargeIncrement || SmallDecrement || LargeDecrement
								CalcNewPosition(offset);
							}
							else
							{  // ThumbTrack
								// A thumb drag past the last valid top is clamped to it.
								if (new_top_index >= m_last_top_index)
								{
									new_top_index = m_last_top_index;
									m_curr_top_position = m_last_top_position;
								}
							}

							// A changed top index is reported as ThumbTrack; an unchanged index,
							// or a move within the current top element, is reported as EndScroll.
							if (new_top_index != int.MaxValue && m_curr_top_index != new_top_index)
							{ // recalc necessary
								m_curr_top_index = new_top_index;
								m_current_scroll_type = ScrollEventType.ThumbTrack;
							}
							else
							{ // recalc no necessary (end of list or top index not change)
								m_current_scroll_type = ScrollEventType.EndScroll;
							}
							if (m_v_scrollbar.Value != m_curr_top_index)
							{
								m_v_scrollbar.Value = m_curr_top_index;
							}
						}
						// The applied delta is passed to the host as PositionOffset.
						m_curr_pixel_offset = offset;
					}
					OnScrollbarChangedEvent();
				}
			}
			catch (Exception exc)
			{
				Framework.ExceptionHandler(exc, "Trace Function Window", "MessageViewerControl", "m_timer_trigger_Tick(...)", Framework.EExceptionPriority.MEDIUM);
			}
			finally
			{
				// Restarting the timer here, even after an exception, ensures a tick clears
				// m_calculation_active; without it, no later request would be applied.
				m_timer_update.Start();
			}
		}

		/// <summary>
		/// Ends the busy interval started by StartScroll and applies any request that arrived
		/// during it.
		/// </summary>
		private void m_timer_update_Tick(object sender, EventArgs e)
		{
			try
			{
				m_calculation_active = false;
				m_timer_update.Stop();
			}
			catch (Exception exc)
			{
				Framework.ExceptionHandler(exc, "Trace Function Window", "MessageViewerControl", "m_timer_trigger_Tick(...)", Framework.EExceptionPriority.MEDIUM);
			}
			finally
			{
				if (m_new_scroll_position_needed)
				{
					StartScroll();
				}
			}

		}

		#endregion


		#region calculation functions

		/// <summary>
		/// Moves the current top by a relative pixel amount, positive up and negative down, walking
		/// element heights from the current top, and returns the part of the move it could not
		/// apply. For example, with element 5 at -10, 30-pixel elements and an offset of 25, the
		/// first 10 pixels use up element 5's hidden part, the loop steps to element 4 at -30, and
		/// the remaining 15 leave element 4 at -15.
		/// </summary>
		private long CalcNewPosition(long pixel_offset)
		{
			long el_height;
			if (pixel_offset > 0)
			{ // decr.
				el_height = m_curr_top_position;
				while (-pixel_offset < el_height)
				{
					pixel_offset += el_height;
					m_curr_top_index--;
					if (m_curr_top_index < 0)
					{
						pixel_offset = 0;
						m_curr_top_index = 0;
						m_curr_top_position = pixel_offset;
						break;
					}
					// Heights are negated so el_height tracks the hidden part as a negative
					// offset, the same way m_curr_top_position does.
					el_height = -OnScrollbarGetElementHeightEvent(m_curr_top_index);
					m_curr_top_position = el_height;
				}
				if (m_curr_top_position < pixel_offset)
				{
					m_curr_top_position += pixel_offset;
				}
				else
				{
					m_curr_top_position = 0;
				}
				// calculation for bottom index
				long rest = m_v_scrollbar.Height - m_curr_top_position;
				// Walks down from the top element until the view height is used up. With the top
				// at -15, a 100-pixel view and 30-pixel elements, the remainder goes 115, 85, 55,
				// 25, -5, giving bottom element 7 at 105. Reaching the last element sets the
				// bottom position to the view height and returns 0.
				m_curr_bottom_index = m_curr_top_index;
				while (rest > 0)
				{
					rest -= OnScrollbarGetElementHeightEvent(m_curr_bottom_index);
					if (rest <= 0) break;
					if (m_curr_bottom_index == m_element_count - 1)
					{
						m_curr_bottom_position = m_v_scrollbar.Height;
						return 0;
					}
					m_curr_bottom_index++;
				}
				m_curr_bottom_position = m_v_scrollbar.Height - rest;
			}
			else
			{ // incr.
				// Moving down: el_height is how much of the top element is still visible. A
				// 30-pixel element at -15 leaves 15, so a move of 20 uses it up and leaves element
				// 5 at -5.
				el_height = OnScrollbarGetElementHeightEvent(m_curr_top_index);
				el_height += m_curr_top_position;
				CalculateNewLastPosition();
				if (m_curr_top_index < m_last_top_index)
				{
					while (-pixel_offset >= el_height)
					{
						pixel_offset += el_height;
						m_curr_top_index++;
						// Stepping past the last valid top stops there and returns the leftover.
						if (m_curr_top_index > m_last_top_index)
						{
							m_curr_top_index = m_last_top_index;
							return pixel_offset;
						}
						el_height = OnScrollbarGetElementHeightEvent(m_curr_top_index);
						m_curr_top_position = 0;
					}
					if (el_height > -pixel_offset)
					{
						m_curr_top_position += pixel_offset;
					}
					else
					{
						m_curr_top_position = m_last_top_position;
					}
				}
				else
				{
					// Already on the last top element: the offset moves within it but never past
					// m_last_top_position.
					if (el_height > -pixel_offset &&
						m_curr_top_position + pixel_offset > m_last_top_position)
					{
						m_curr_top_position += pixel_offset;
					}
					else
					{
						m_curr_top_position = m_last_top_position;
					}
				}
			}
			return pixel_offset;
		}

		private void SmallDecrementEvent(int position_change)
		{ // decr.
			// Repeated clicks before StartScroll runs add up; a positive total moves up.
			m_new_pixel_offset += position_change;
			m_new_scroll_position_needed = true;
		}

		private void SmallIncrementEvent(int position_change)
		{ // incr.
			m_new_pixel_offset -= position_change;
			m_new_scroll_position_needed = true;
		}

		private void ThumpTrackEvent(int index)
		{
			// A thumb drag discards any accumulated delta in favour of an absolute index.
			m_new_pixel_offset = 0;
			m_new_top_index = index;
			m_new_scroll_position_needed = true;
		}

		/// <summary>
		/// Clamps instead of wrapping, because scrollbar properties are int while heights are
		/// summed in long.
		/// </summary>
		private int ConvertLongToInt(long val)
		{
			if (val > int.MaxValue)
			{
				return int.MaxValue;
			}
			else if (val < int.MinValue)
			{
				return int.MinValue;
			}
			return (int)val;
		}
		#endregion


		#region public functions


		/// <summary>
		/// Scrolls so that element_index sits with its top edge at element_position, and notifies
		/// the host directly instead of going through the timer.
		/// </summary>
		public void SetNewTopElement(int element_index, long element_position)
		{
			long pixel_offset = 0;
			try
			{
				CalculateNewLastPosition();
				// If the current top already lies past the last valid top, the request is replaced
				// by the last top.
				if (m_curr_top_index > m_last_top_index ||
					(m_curr_top_index == m_last_top_index &&
					m_curr_top_position < m_last_top_position))
				{
					element_index = m_last_top_index;
					element_position = m_last_top_position;
				}
				if (element_index == 0 && element_position == 0)
				{
					m_v_scrollbar.Value = 0;
					m_curr_top_index = 0;
					m_curr_top_position = 0;
					m_current_scroll_type = ScrollEventType.ThumbTrack;
					OnScrollbarChangedEvent();
					return;
				}
				if (element_index == m_curr_top_index &&
					element_position == m_curr_top_position)
				{// no change
					return;
				}
				// While the bar is not visible, only the target is stored.
				if (!m_v_scrollbar.Visible)
				{ // StartupForm started, but ControlForm missing
					m_curr_top_index = element_index;
					m_curr_top_position = element_position;
					return;
				}
				// The target is the last screen, so the bar goes to its end.
				if (element_index == m_last_top_index &&
					element_position == m_last_top_position)
				{
					if (m_max_pixel_mode)
					{
						if (m_total_pixel_height > m_v_scrollbar.Height)
							m_v_scrollbar.Value = ConvertLongToInt(m_maximum_value);
					}
					else
						m_v_scrollbar.Value = ConvertLongToInt(m_last_top_index);
					m_curr_top_index = element_index;
					m_curr_top_position = element_position;
					m_current_scroll_type = ScrollEventType.ThumbTrack;
					OnScrollbarChangedEvent();
					return;
				}
				m_timer_update.Stop();

				long offset;
				if (m_max_pixel_mode)
				{ // pixel_offset needed
					// The absolute pixel position is the sum of the heights of the elements before
					// element_index plus element_position; index 3 at -10 with 30-pixel elements
					// gives 80. The difference from the tracked position is then applied through
					// CalcNewPosition.
					int index = 0;
					do
					{
						pixel_offset += OnScrollbarGetElementHeightEvent(index);
						index++;
					}
					while (index < element_index);
					pixel_offset += element_position;
					if (pixel_offset < 0)
					{
						pixel_offset = 0;
					}
					if (m_total_pixel_height > m_v_scrollbar.Height)
						m_v_scrollbar.Value = ConvertLongToInt(pixel_offset);
					offset = m_current_pixel_position - pixel_offset;
					if (offset != 0)
					{
						offset = CalcNewPosition(offset);
					}
					m_current_pixel_position = pixel_offset;
				}
				else
				{ // element mode
					// In index mode the bar value is the element index itself.
					m_v_scrollbar.Value = element_index;
					offset = element_position;
					if (element_index != int.MaxValue)
					{
						m_curr_top_index = element_index;
					}
					if (offset != 0)
					{
						CalcNewPosition(offset);
					}
				}
				OnScrollbarChangedEvent();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// scroll by the given pixel offset (positive values scroll up)
		/// </summary>
		public void SetNewTopElement(int pixel_offset)
		{
			// Ignored while a calculation interval is running, and for a zero move.
			if (m_calculation_active) return;
			if (pixel_offset == 0) return;
			m_timer_update.Stop();
			if (m_max_pixel_mode)
			{
				// In pixel mode the target is the bar value minus the delta; a value of 400 with
				// +60 gives 340.
				int new_value = m_v_scrollbar.Value - pixel_offset;
				if (pixel_offset > 0)
				{
					if (m_v_scrollbar.Value == m_v_scrollbar.Minimum &&
						m_curr_top_position == 0 && m_curr_top_index == 0)
					{
						// no decrementing necessary
					}
					else
					{
						if (m_v_scrollbar.Value == m_v_scrollbar.Minimum &&
							(m_curr_top_position < 0 || m_curr_top_index > 0))
						{// exact decrementing
							// The bar is at its minimum but the list is not at its top, so the
							// target is computed from the top element's offset, the tracked pixel
							// position and the heights of all elements above it instead of from
							// the bar value.
							m_new_pixel_offset = m_curr_top_position - m_current_pixel_position;
							if (m_curr_top_index > 0)
							{
								for (int element_index = m_curr_top_index - 1; element_index >= 0; element_index--)
								{
									m_new_pixel_offset -= OnScrollbarGetElementHeightEvent(element_index);
								}
							}
							m_new_scroll_position_needed = true;
						}
						else
						{
							if (new_value < m_v_scrollbar.Minimum)
							{
								// Moving up past the minimum is clamped to the minimum.
								m_new_pixel_offset = 0;
								m_v_scrollbar.Value = m_v_scrollbar.Minimum;
								m_new_scroll_position_needed = true;
							}
							else
							{
								m_new_pixel_offset = new_value;
								m_v_scrollbar.Value -= pixel_offset;
								m_new_scroll_position_needed = true;
							}
						}
					}
				}
				else
				{ // increment
					CalculateNewLastPosition();
					// Already on the last screen, so there is nothing to do.
					if (m_v_scrollbar.Value == m_maximum_value &&
						m_curr_top_position == m_last_top_position &&
						m_curr_top_index == m_last_top_index)
					{ // end of scrolling screen
						return;
					}
					if (m_v_scrollbar.Value == m_maximum_value &&
						(m_curr_top_index > m_last_top_index ||
						(m_curr_top_index == m_last_top_index &&
						m_curr_top_position > m_last_top_position)))
					{ // exact incrementing
						// Mirror of the exact-decrement case, built from the heights of the
						// elements between the current top and the last top.
						m_new_pixel_offset = -m_curr_top_position + m_current_pixel_position;
						if (m_curr_top_index < m_last_top_index)
						{
							for (int element_index = m_curr_top_index + 1; element_index <= m_last_top_index; element_index++)
							{
								m_new_pixel_offset += OnScrollbarGetElementHeightEvent(element_index);
							}
						}
						m_new_scroll_position_needed = true;
					}
					else if (new_value > m_maximum_value)
					{
						// Past the end: the range is updated first with any newly added elements,
						// then the highest reachable value becomes the target.
						CalculateNewPixelMaximum();
						m_new_pixel_offset = m_maximum_value;
						if (m_total_pixel_height > m_v_scrollbar.Height)
							m_v_scrollbar.Value = ConvertLongToInt(m_maximum_value);
						m_new_scroll_position_needed = true;
					}
					else
					{
						m_new_pixel_offset = new_value;
						m_v_scrollbar.Value -= pixel_offset;
						m_new_scroll_position_needed = true;
					}
				}
			}
			else
			{
				if (pixel_offset > 0)
				{ // decrementing (SmallDecrement)
					// Index mode only queues the move as a relative delta for StartScroll.
					SmallDecrementEvent(pixel_offset);
				}
				else
				{ // incrementing (SmallIncrement)
					SmallIncrementEvent(-pixel_offset);
				}
			}

			if (m_calculation_active)
			{
				m_timer_update.Start();
			}
			else
			{
				StartScroll();
			}
		}

		/// <summary>
		/// trigger End scroll 
		/// </summary>
		public void TriggerEndScroll()
		{
			// An empty list has no end to scroll to.
			if (m_element_count == 0) return;
			m_timer_update.Stop();
			// StartScroll applies this now, or the next tick applies it if an interval is running.
			m_trigger_end_scroll = true;
			m_new_scroll_position_needed = true;
			if (m_calculation_active)
			{
				m_timer_update.Start();
			}
			else
			{
				StartScroll();
			}
		}

		/// <summary>
		/// trigger recalculation because of new width information
		/// </summary>
		public void ResizeCalculation()
		{
			// Discards all measured heights and rebuilds the range and the last top from scratch,
			// leaving the timer in the state it was in before.
			bool timer_enabled = m_timer_update.Enabled;
			m_timer_update.Stop();
			m_last_element_count = 0;
			m_last_element_height = -1;
			m_total_pixel_height = 0;

			m_max_pixel_mode = true;
			m_screen_full = false;

			if (m_element_count == 0)
			{
				InitScrollBar();
				return;
			}
			SetElementCountNew();
			// If the current top lies past the new last top, the view scrolls back to it.
			if (m_curr_top_index > m_last_top_index ||
				(m_curr_top_index == m_last_top_index &&
				m_curr_top_position < m_last_top_position))
			{
				SetNewTopElement(m_last_top_index, m_last_top_position);
			}
			if (timer_enabled)
			{
				m_timer_update.Start();
			}
		}

		/// <summary>
		/// trigger recalculation and keep the current top element
		/// </summary>
		public void RefreshScrollbar()
		{
			// The top element is saved before the rebuild and reapplied afterwards through
			// SetNewTopElement.
			int curr_index = m_curr_top_index;
			long curr_position = m_curr_top_position;

			bool timer_enabled = m_timer_update.Enabled;
			m_timer_update.Stop();
			m_last_element_count = 0;
			m_last_element_height = -1;
			m_total_pixel_height = 0;

			m_max_pixel_mode = true;
			m_screen_full = false;

			if (m_element_count == 0)
			{
				InitScrollBar();
				return;
			}
			SetElementCountNew();
			// Forces SetNewTopElement to recompute the last top.
			m_new_last_top_needed = true;

			SetNewTopElement(curr_index, curr_position);
			if (timer_enabled)
			{
				m_timer_update.Start();
			}
		}


		public int ElementCount
		{
			get
			{ 
				return m_element_count;
			}
			set
			{
				try
				{
					if (value == m_element_count)
					{
						return;
					}
					else if (value < m_element_count)
					{
						// Shrinking drops the cached heights so every element is measured again;
						// growing keeps them so only the added elements are measured.
						m_last_element_count = 0;
						m_last_element_height = -1;
						m_total_pixel_height = 0;

						m_max_pixel_mode = true;
						m_screen_full = false;
					}
					m_element_count = value;
					SetElementCountNew();
				}
				catch (Exception exc)
				{
					Framework.ExceptionHandler(exc, "Common Controls", "AdvancedLister", "AdvancedScrollbar.ElementCount(...)", Framework.EExceptionPriority.HIGH);
				}
			}
		}

		/// <summary>
		/// Arrow clicks use the new value at once; the bar's own SmallChange only picks it up when
		/// the range is recalculated.
		/// </summary>
		public int SmallPositionChange
		{
			get { return m_small_position_change; }
			set 
			{ 
				m_small_position_change = value; 
			}
		}

		public int CurrentTopElementIndex
		{
			get { return m_curr_top_index; }
		}

		public long CurrentTopElementPosition
		{
			get { return m_curr_top_position; }
		}


		#endregion




		#region private functions


		private void OnScrollbarChangedEvent()
		{
			if (ScrollbarChangedEvent != null)
			{
				if (m_lock_recursive_scroll_events)
					return;
				m_lock_recursive_scroll_events = true;

				// Compares what was last sent with the current state. The same top reported again
				// after EndScroll is sent with offset 0, and a zero offset after EndScroll is sent
				// as ThumbTrack.
				if (m_scroll_event_args.TopElementIndex == m_curr_top_index &&
					m_scroll_event_args.TopElementPosition == m_curr_top_position &&
					m_scroll_event_args.ScrollType == ScrollEventType.EndScroll)
				{
					m_curr_pixel_offset = 0;
				}
				else if (m_curr_pixel_offset == 0 &&
					m_scroll_event_args.ScrollType == ScrollEventType.EndScroll)
				{
					m_current_scroll_type = ScrollEventType.ThumbTrack;
				}

				m_scroll_event_args.PositionOffset = m_curr_pixel_offset;
				m_scroll_event_args.TopElementIndex = m_curr_top_index;
				m_scroll_event_args.TopElementPosition = m_curr_top_position;
				m_scroll_event_args.BottomElementIndex = m_curr_bottom_index;
				m_scroll_event_args.BottomElementPosition = m_curr_bottom_position;
				m_scroll_event_args.ScrollType = m_current_scroll_type;
				ScrollbarChangedEvent(this, m_scroll_event_args);
			}
			m_lock_recursive_scroll_events = false;
		}


		/// <summary>
		/// Returns -1 when no handler is attached.
		/// </summary>
		private long OnScrollbarGetElementHeightEvent(int index)
		{
			if (ScrollbarGetElementHeightEvent != null)
			{
				m_scroll_event_args.GetTopIndex = index;
				ScrollbarGetElementHeightEvent(this, m_scroll_event_args);

				return m_scroll_event_args.ElementHeight;
			}
			else
				return -1;
		}
		#endregion

		#region events
		private void m_v_scrollbar_Scroll(object sender, ScrollEventArgs e)
		{
			// End notifications carry no new position.
			if (e.Type == ScrollEventType.EndScroll)
			{ // no action necessary
				return;
			}
			if (m_max_pixel_mode)
			{
				// In pixel mode the new bar value is the absolute target; later events before the
				// tick overwrite it.
				m_new_pixel_offset = e.NewValue;
				m_new_scroll_position_needed = true;
				if (!m_calculation_active)
				{
					StartScroll();
				}
			}
			else
			{
				// In index mode, arrows move m_small_position_change pixels, page clicks move one
				// view height, and a thumb drag selects an index.
				switch (e.Type)
				{
					case ScrollEventType.SmallIncrement:
						SmallIncrementEvent(m_small_position_change);
						break;
					case ScrollEventType.SmallDecrement:
						SmallDecrementEvent(m_small_position_change);
						break;
					case ScrollEventType.LargeIncrement:
						SmallIncrementEvent(m_v_scrollbar.Height);
						break;
					case ScrollEventType.LargeDecrement:
						SmallDecrementEvent(m_v_scrollbar.Height);
						break;
					case ScrollEventType.ThumbTrack:
						if (e.NewValue != m_v_scrollbar.Value)
						{
							ThumpTrackEvent(e.NewValue);
						}
						break;
				}
				if (!m_calculation_active)
				{
					StartScroll();
				}
				// The control's own Scroll event is raised only when the bar ended up at the value
				// the event announced.
				if (m_v_scrollbar.Value == e.NewValue)
				{
					base.OnScroll(e);
				}
			}
		}

		private void m_v_scrollbar_SizeChanged(object sender, EventArgs e)
		{
		}

		private void m_v_scrollbar_StyleChanged(object sender, EventArgs e)
		{
		}
		#endregion






	}
}


namespace brabevex.I2cStudio
{
	/// <summary>
	/// Fixed-size dialog with OK and Cancel around a MessageViewerExport control passed in by the
	/// caller.
	/// </summary>
	public class MessageViewerClipboard : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private MessageViewerExport m_mv2_export;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.Button m_btn_ok;

		public MessageViewerClipboard( MessageViewerExport mv2_export)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Only HTML, CSV and ASCII are offered, and zip output is disabled below.
			ArrayList format_types = new ArrayList();
			format_types.Add(MessageViewerExporter.ExportFormat.HTML);
			format_types.Add(MessageViewerExporter.ExportFormat.CSV);
			format_types.Add(MessageViewerExporter.ExportFormat.ASCII);

			this.SuspendLayout();
			m_mv2_export = mv2_export;
			m_mv2_export.Location = new Point(0,0);
			m_mv2_export.FormatTypes = format_types;
			m_mv2_export.EnableZipFormat = false;

			this.Controls.Add(m_mv2_export);
			this.ResumeLayout(false);
		}

		private void m_btn_ok_Click(object sender, System.EventArgs e)
		{
			// Passes null to Export.
			m_mv2_export.Export(null);
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewerClipboard));
			this.m_btn_cancel = new System.Windows.Forms.Button();
			this.m_btn_ok = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_btn_cancel
			// 
			this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btn_cancel.Location = new System.Drawing.Point(344, 240);
			this.m_btn_cancel.Name = "m_btn_cancel";
			this.m_btn_cancel.Size = new System.Drawing.Size(75, 23);
			this.m_btn_cancel.TabIndex = 1;
			this.m_btn_cancel.Text = "Cancel";
			// 
			// m_btn_ok
			// 
			this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btn_ok.Location = new System.Drawing.Point(264, 240);
			this.m_btn_ok.Name = "m_btn_ok";
			this.m_btn_ok.Size = new System.Drawing.Size(75, 23);
			this.m_btn_ok.TabIndex = 2;
			this.m_btn_ok.Text = "OK";
			this.m_btn_ok.Click += new System.EventHandler(this.m_btn_ok_Click);
			// 
			// MessageViewerClipboard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btn_cancel;
			this.ClientSize = new System.Drawing.Size(426, 272);
			this.Controls.Add(this.m_btn_ok);
			this.Controls.Add(this.m_btn_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageViewerClipboard";
			this.ShowInTaskbar = false;
			this.Text = "Copy to Clipboard";
			this.ResumeLayout(false);
		}
		#endregion

	}
}
