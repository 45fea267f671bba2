/*
 * A vertical scroll bar for a list of elements of differing heights, whose heights it asks for
 * through ScrollbarGetElementHeightEvent. It runs in pixel mode, where Maximum is the summed
 * height and Value is a pixel offset, and falls back to index mode, where Maximum is the element
 * count and Value is the top element index, once the list gets long. The view position is kept as
 * a top element index plus a non-positive pixel offset of that element. Scroll requests are
 * collected into pending fields, and StartScroll applies them, at most once per 50 ms timer tick.
 * Each applied change is reported through ScrollbarChangedEvent.
 */
namespace brabevex.I2cStudio
{
	using System;
	using System.Windows.Forms;
	
	public class AdvancedScrollbar : VScrollBar
	{
		#region fields
		private bool m_lock_recursive_scroll_events;
		/// <summary>
		/// True from a StartScroll run until the next timer tick, which keeps scroll updates to at
		/// most one per tick.
		/// </summary>
		private bool m_calculation_active;
		/// <summary>
		/// True while Value is a pixel offset; false once Value is an element index.
		/// </summary>
		private bool m_max_pixel_mode;
		private bool m_new_scroll_position_needed;
		/// <summary>
		/// Set once the elements are taller than the bar; until then each count change raises a
		/// change event.
		/// </summary>
		private bool m_screen_full;
		private bool m_trigger_end_scroll;
		private bool m_new_last_top_needed;

		private ScrollEventType m_current_scroll_type;
		private UsrScrollEventArgs m_scroll_event_args;

		private int m_small_position_change;
		private int m_curr_top_index;
		/// <summary>
		/// Zero or negative: how many pixels of the top element sit above the bar's top edge.
		/// </summary>
		private long m_curr_top_position;
		private long m_curr_pixel_offset;
		
		private int m_curr_bottom_index;
		private long m_curr_bottom_position;
		
		/// <summary>
		/// The top index and offset at which the last element's bottom meets the bar's bottom, that
		/// is, the end of scrolling.
		/// </summary>
		private int m_last_top_index;
		private long m_last_top_position;

		private int m_element_count;
		private long m_maximum_value;
		
		/// <summary>
		/// Elements already added into m_total_pixel_height; the sum grows as new elements are
		/// measured.
		/// </summary>
		private int m_last_element_count;
		private long m_total_pixel_height;
		/// <summary>
		/// Height of the last measured element, or -1 when there is none to subtract before
		/// re-measuring.
		/// </summary>
		private long m_last_element_height;
		
		/// <summary>
		/// Pending request that StartScroll consumes: a pixel target in pixel mode, a relative
		/// pixel step in index mode.
		/// </summary>
		private long m_new_pixel_offset;
		private int m_new_top_index;
		
		/// <summary>
		/// Pixel offset last applied in pixel mode; StartScroll subtracts the new target from it to
		/// get the move.
		/// </summary>
		private long m_current_pixel_position;
		
		private Timer m_scroll_timer;
		#endregion
				
		public AdvancedScrollbar() : base()
		{
			// Init runs before the timer exists, and InitScrollBar runs after it, because
			// InitScrollBar stops the timer.
			Init();
			
			m_scroll_timer = new Timer();
			m_scroll_timer.Interval = 50;
			m_scroll_timer.Tick += new System.EventHandler(this.m_scroll_trigger_Tick);
			
			m_scroll_event_args = new UsrScrollEventArgs();
			
			InitScrollBar();
		}
		
		#region private methods
		private void SetElementCountNew()
		{
			if (m_element_count == 0)
			{
				InitScrollBar();
				return;
			}
			
			m_new_last_top_needed = true;
			
			// The last element is taken as the end position at offset 0 before
			// CalculateNewLastPosition refines it.
			if (m_max_pixel_mode == true)
			{
				CalculateNewPixelMaximum();
				
				m_last_top_position = 0;
				m_last_top_index = m_element_count - 1;
				
				CalculateNewLastPosition();
			}
			else
			{
				CalculateNewIndexMaximum();
			}
			
			if (m_screen_full == false)
			{
				m_current_scroll_type = ScrollEventType.ThumbTrack;
				OnScrollbarChangedEvent();
			}
			
			if (m_total_pixel_height > Height && m_screen_full == false)
			{
				m_screen_full = true;	
			} 
		}

		/// <summary>
		/// Only elements from m_last_element_count on are measured. The last measured element is
		/// subtracted and measured again first, because its height may have changed.
		/// </summary>
		private void CalculateNewPixelMaximum()
		{
			if (Height == 0)
				return;

			// Over 200 elements, the code skips measuring and goes straight to index mode.
			if (m_element_count > 200)
			{
				CalculateNewIndexMaximum();
				m_max_pixel_mode = false;
				m_scroll_timer.Start();
            	Enabled = true;
				return;
			}

			if (m_last_element_height != -1)
			{
				m_total_pixel_height -= m_last_element_height;
				m_last_element_count--;
			}
				
			for (int i=m_last_element_count; i<m_element_count; i++)
			{
				m_last_element_height = OnScrollbarGetElementHeightEvent(i);
				m_total_pixel_height += m_last_element_height;
				// A switch to index mode also happens past 50 screens with more than 100 elements.
				// With Height 200 and elements 100 px high, the 100th element brings the total to
				// 10000, which is 50 screens.
				if (((m_total_pixel_height / Height >= 50 && m_element_count > 100) || m_total_pixel_height >= Int32.MaxValue))
				{
					CalculateNewIndexMaximum();
					m_max_pixel_mode = false;
					
					if (m_total_pixel_height > Height)
					{
						m_scroll_timer.Start();
            			Enabled = true;
					}
					return;
				}
			}
			m_last_element_count = m_element_count;
				
			if (m_total_pixel_height > Height)
			{
				if (this.Value > this.Maximum)
					this.Value = this.Maximum;
				
				if ((int)m_total_pixel_height != Maximum)
					Maximum = ConvertLongToInt(m_total_pixel_height);
				
				LargeChange = Height;
				// Windows Forms only lets the user reach Maximum - LargeChange + 1, so with a
				// total of 1000 and Height 300 the top Value is 701.
				m_maximum_value = Maximum - LargeChange + 1;
				
				
                if (this.Value > m_maximum_value)
                	Value = ConvertLongToInt(m_maximum_value);
				
				
				SmallChange = m_small_position_change;
				
				m_scroll_timer.Start();
            	Enabled = true;
			}
			else
			{
				m_scroll_timer.Stop();
				Enabled = false;
			}
		}
		
		private void CalculateNewIndexMaximum()
		{
			if (this.Value > this.Maximum)
				this.Value = this.Maximum;
			// Index mode: one scroll unit per element.
			Maximum = m_element_count;
				
			if (m_total_pixel_height < Height)
			{
				m_last_element_height = -1;
				// Pretends the list is taller than the bar so later height checks still count it
				// as scrollable; -1 stops the next measurement from subtracting a height.
				m_total_pixel_height = Height + 1;
			}
				
			if (ScrollbarGetElementHeightEvent != null)
			{
				// The height handler is asked for a control count instead of a height; that count
				// becomes one page.
				m_scroll_event_args.GetControlsCount = true;
				ScrollbarGetElementHeightEvent(this, m_scroll_event_args);
				LargeChange = m_scroll_event_args.ControlsCount;
				m_scroll_event_args.GetControlsCount = false;
			}
				
			SmallChange = 1;
		}

		/// <summary>
		/// Walks back from the last element, subtracting heights from Height until the bar is
		/// filled. With Height 100 and last heights 50, 40, 30 the remaining space goes 50, 10,
		/// -20, so the end top is the third element from the end at offset -20. The result is
		/// cached until m_new_last_top_needed is set again.
		/// </summary>
		private void CalculateNewLastPosition()
		{
			int temp_index = m_element_count;
			long height = 0;

			long missing = Height;
			if (m_new_last_top_needed == false)
				return;
			
			while (missing > 0)
			{
				temp_index--;
				if (temp_index < 0)
				{
					// All elements together are shorter than the bar, so the end is the very
					// start.
					m_last_top_position = 0;
					m_last_top_index = 0;
					return;
				}
				height = OnScrollbarGetElementHeightEvent(temp_index);
				missing -= height;
			}
			m_new_last_top_needed = false;
			m_last_top_position = missing;
			m_last_top_index = temp_index;
		}

		private void CheckElementPositions()
		{
			if (m_element_count == 0)
				return;
			
			m_new_last_top_needed = true;
			CalculateNewLastPosition();
			// A larger index, or the same index with a more negative offset, lies past the end.
			if (m_curr_top_index > m_last_top_index ||
			    (m_curr_top_index == m_last_top_index &&
			    m_curr_top_position < m_last_top_position))
			{
				m_curr_top_index = m_last_top_index;
				m_curr_top_position = m_last_top_position;
			}
		}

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

			// int.MaxValue means no end position is known yet, so no top index counts as past it.
			m_last_top_index = int.MaxValue;
			m_last_top_position = 0;
			
			m_last_element_count = 0;
			m_last_element_height = -1;
			m_total_pixel_height = 0;
			
			m_current_pixel_position = 0;
			
			m_element_count = 0;

			m_max_pixel_mode = true;
			m_screen_full = false;
			m_scroll_timer.Stop();
			Enabled = false;
			
			Value = 0;
            LargeChange = 0;
            Maximum = 0;
            
            SmallChange = m_small_position_change;
            
            OnScrollbarChangedEvent();
		}
		
		/// <summary>
		/// Applies the pending request. m_calculation_active and the timer started in finally keep
		/// further calls from doing work until the next tick.
		/// </summary>
		private void StartScroll()
		{
			try
			{
				if (m_calculation_active == true)
					return;

				m_calculation_active = true;
				if (m_new_scroll_position_needed == true)
				{
					m_scroll_timer.Stop();
					m_new_scroll_position_needed = false;
					
					if (m_trigger_end_scroll == true)
					{
						// An end-scroll request jumps directly to the computed end position.
						CalculateNewLastPosition();
						
						m_curr_top_index = m_last_top_index;
						m_curr_top_position = m_last_top_position;
						
						m_current_scroll_type = ScrollEventType.ThumbTrack;
						m_trigger_end_scroll = false;
						
						if (m_max_pixel_mode == true)
						{
							if (m_total_pixel_height > Height)
							{
								this.Value = ConvertLongToInt(m_maximum_value);
							}
						}else
						{
							Value = m_curr_top_index;
						}
					}
					else
					{
						long pixel_offset = m_new_pixel_offset;
						m_new_pixel_offset = 0;
						
						
						long neg_offset;
						int new_index = m_new_top_index;
						m_new_top_index = int.MaxValue;
						
						if (m_max_pixel_mode == true)
						{
							// A positive difference moves the view up. For example, if the current
							// position is 300 and the target is 250, CalcNewPosition moves 50 px
							// toward the start.
							neg_offset = m_current_pixel_position - pixel_offset;
							if (neg_offset != 0)
							{
								CalcNewPosition(neg_offset);
							}
							
							if (m_curr_top_index == 0 && m_curr_top_position == 0)
							{
								m_current_pixel_position = 0;	
							}
							else
							{
								m_current_pixel_position = pixel_offset;
							}
							
							CalculateNewLastPosition();
							if (m_curr_top_index == m_last_top_index && 
							    m_curr_top_position == m_last_top_position &&
							    m_total_pixel_height > Height)
							{
								this.Value = ConvertLongToInt(m_maximum_value);
							}
							
							m_current_scroll_type = ScrollEventType.EndScroll;
						}
						else
						{
							// In index mode the pending value is already a relative step, positive
							// meaning up.
							neg_offset = pixel_offset;
							
							m_new_last_top_needed = true;
							CalculateNewLastPosition();
							if (neg_offset != 0)
							{
								CalcNewPosition(neg_offset);
							}
							else
							{
								// A thumb index at or past the end snaps to the end position.
								if (new_index >= m_last_top_index)
								{
									new_index = m_last_top_index;
									m_curr_top_position = m_last_top_position;
								}
							}
							
							if (new_index != int.MaxValue && m_curr_top_index != new_index)
							{
								m_curr_top_index = new_index;
								m_current_scroll_type = ScrollEventType.ThumbTrack;
							}
							else
							{
								m_current_scroll_type = ScrollEventType.EndScroll;
							}
							
							if (Value != m_curr_top_index)
							{
								Value = m_curr_top_index;
							}
						}
						
						m_curr_pixel_offset = neg_offset;
					}
					OnScrollbarChangedEvent();
				}
			} catch (Exception e) {
				Framework.ExceptionHandler(e,
		              "Trace Function Window",
		              "MessageViewerControl", 
		              "m_timer_trigger_Tick(...)",
		              Framework.EExceptionPriority.MEDIUM);
			}
			finally { m_scroll_timer.Start(); }
		}
		
		/// <summary>
		/// Ends the throttling window and runs any request that arrived meanwhile.
		/// </summary>
		private void m_scroll_trigger_Tick(object sender, System.EventArgs e)
		{
			try
			{
				m_calculation_active = false;
				m_scroll_timer.Stop();
			} catch (Exception ex) {
				Framework.ExceptionHandler(ex,
		              "Trace Function Window",
		              "MessageViewerControl", 
		              "m_timer_trigger_Tick(...)",
		              Framework.EExceptionPriority.MEDIUM);
			}
			finally
			{
				if (m_new_scroll_position_needed == true)
				{
					StartScroll();
				}
			}
		}

		/// <summary>
		/// A positive pixel_offset scrolls toward the start and a negative one toward the end. The
		/// method updates the top index and offset, and on the upward path also the bottom index
		/// and position. It returns the offset left over, or 0 when it ran out of elements.
		/// </summary>
		private long CalcNewPosition(long pixel_offset)
		{	
			long element_height;
			
			if (pixel_offset > 0)
			{
				element_height = m_curr_top_position;
				// Steps back while the offset exceeds the hidden part of the top element. Example:
				// top at element 5, offset -10, move 30: 20 px is left, element 4, 25 px high,
				// becomes the top at -25, and it ends at -5.
				while (-pixel_offset < element_height)
				{
					pixel_offset += element_height;
					m_curr_top_index--;
					if (m_curr_top_index < 0)
					{
						pixel_offset = 0;
						m_curr_top_index = 0;
						m_curr_top_position = pixel_offset;
						break;
					}
					
					element_height = -OnScrollbarGetElementHeightEvent(m_curr_top_index);
					m_curr_top_position = element_height;
				}
				if (m_curr_top_position < pixel_offset)
				{
					m_curr_top_position += pixel_offset;
				}
				else
				{
					m_curr_top_position = 0;
				}
				// Walks down from the top element to find the element cut by the bottom edge; its
				// position is Height plus the part of it hidden below the bar.
				long missing_height = Height - m_curr_top_position;
				m_curr_bottom_index = m_curr_top_index;
				
				while (missing_height > 0)
				{
					missing_height -= OnScrollbarGetElementHeightEvent(m_curr_bottom_index);
					
					if (missing_height <= 0)
						break;
					
					
					if (m_curr_bottom_index == m_element_count - 1)
					{
						m_curr_bottom_position = Height;
						return 0;
					}
					
					m_curr_bottom_index++;
				}
				m_curr_bottom_position = Height - missing_height;
			}
			else
			{
				element_height = OnScrollbarGetElementHeightEvent(m_curr_top_index);
				// The visible height of the top element.
				element_height = element_height + m_curr_top_position;
				
				CalculateNewLastPosition();
				if (m_curr_top_index < m_last_top_index)
				{
					// Example: top element 2 at 0, 40 px high, move -50: 10 px is left, element 3
					// becomes the top at 0, and then its offset becomes -10.
					while (-pixel_offset >= element_height)
					{
						pixel_offset += element_height;
						m_curr_top_index++;
						if (m_curr_top_index > m_last_top_index)
						{
							m_curr_top_index = m_last_top_index;
							// Clamped at the end; the offset not applied is returned.
							return pixel_offset;
						}
						element_height = OnScrollbarGetElementHeightEvent(m_curr_top_index);
						m_curr_top_position = 0;
					}
					if (element_height > -pixel_offset)
					{
						m_curr_top_position += pixel_offset;
					}
					else
					{
						m_curr_top_position = m_last_top_position;
					}
				}
				else if (element_height > -pixel_offset && 
				         m_curr_top_position + pixel_offset  > m_last_top_position)
				{
					m_curr_top_position += pixel_offset;
				}
				else
				{
					m_curr_top_position = m_last_top_position;
				}
			}
			return pixel_offset;
		}

		private void SmallDecrementEvent(int position_change)
		{
			// Requests add up until StartScroll consumes them; positive means up.
			m_new_pixel_offset += position_change;
			
			m_new_scroll_position_needed = true;
		}
		
		private void SmallIncrementEvent(int position_change)
		{
			m_new_pixel_offset -= position_change;
			
			m_new_scroll_position_needed = true;
		}
		
		/// <summary>
		/// Records the target index and drops any pending pixel step.
		/// </summary>
		private void ThumpTrackEvent(int index)
		{
			m_new_pixel_offset = 0;
			
			m_new_top_index = index;
			
			m_new_scroll_position_needed = true;
		}
		
		/// <summary>
		/// Saturates instead of wrapping when the value is outside the int range.
		/// </summary>
		private int ConvertLongToInt(long val)
		{
			if (val > Int32.MaxValue)
				return int.MaxValue;
			
			if (val < Int32.MinValue)
				return int.MinValue;
			
			return (int) val;
		}
		#endregion
		
		#region public methods
		/// <summary>
		/// Moves the view so element_index, at offset element_position, is on top. A target past
		/// the end is clamped to the end, and any exception is swallowed.
		/// </summary>
		public void SetNewTopElement(int element_index, long element_position)
		{
			long new_pixel_offset = 0;
			try
			{
				
				CalculateNewLastPosition();
				if (element_index > m_last_top_index ||
				    (element_index == m_last_top_index &&
				    element_position < m_last_top_position))
				{
					element_index = m_last_top_index;
					element_position = m_last_top_position;
				}
				
				
				if ( element_index == 0 &&
				    element_position == 0)
				{
					
					Value = 0;
					m_curr_top_index = 0;
					m_curr_top_position = 0;
					
					m_current_scroll_type = ScrollEventType.ThumbTrack;
					OnScrollbarChangedEvent();
					return;
				}
				
				
				if ( element_index == m_curr_top_index &&
				    element_position == m_curr_top_position)
				{
					return;
				}
				
				// While hidden, only the position is stored; no Value change and no event.
				if (Visible == false)
				{
					m_curr_top_index = element_index;
					m_curr_top_position = element_position;
					return;
				}
				
				if ( element_index == m_last_top_index && 
				    element_position == m_last_top_position)
				{
					if (m_max_pixel_mode == true)
					{
						if (m_total_pixel_height > Height)
						{
							this.Value = ConvertLongToInt(m_maximum_value);
						}
					}else
					{
						this.Value = ConvertLongToInt(m_last_top_index);
					}
					
					m_curr_top_index = element_index;
					m_curr_top_position = element_position;
					
					m_current_scroll_type = ScrollEventType.ThumbTrack;
					OnScrollbarChangedEvent();
					return;
				}
				
				m_scroll_timer.Stop();
				
				long neg_offset;
				if (m_max_pixel_mode == true)
				{
					// Sums heights of rows before element_index; index 0 adds no row height.
					int i = 0;
					
					while (i < element_index)
					{
						new_pixel_offset += OnScrollbarGetElementHeightEvent(i);
						i++;
					}
					
					// In pixel mode the target becomes an absolute pixel offset, and Value is
					// moved only if the list is scrollable.
					new_pixel_offset += element_position;
					if (new_pixel_offset < 0)
					{
						new_pixel_offset = 0;
					}
					
					if (m_total_pixel_height > Height)
					{
						Value = ConvertLongToInt(new_pixel_offset);
					}
					neg_offset = m_current_pixel_position - new_pixel_offset;
					if (neg_offset != 0)
					{
						neg_offset = CalcNewPosition(neg_offset);
					}
					m_current_pixel_position = new_pixel_offset;
				}
				else
				{
					Value = element_index;
					// In index mode the position is passed on as a relative step rather than an
					// absolute offset.
					neg_offset = element_position;

					if (element_index != int.MaxValue)
					{
						m_curr_top_index = element_index;
					}
					
					
					if (neg_offset != 0)
					{
						CalcNewPosition(neg_offset);
					}
				}
				OnScrollbarChangedEvent();
			}
			catch (System.Exception) {}
		}
        
		/// <summary>
		/// A relative scroll by pixel_offset pixels, positive meaning toward the start. It is
		/// ignored while a StartScroll run holds the throttling window.
		/// </summary>
		public void SetNewTopElement(int pixel_offset)
		{
			if (m_calculation_active == true)
				return;
			if (pixel_offset == 0)
				return;
			
			m_scroll_timer.Stop();
			
			if (m_max_pixel_mode == true)
			{
				int new_value = Value - pixel_offset;
				
				if (pixel_offset > 0)
				{
					// Already at the very start, so nothing to do.
					if (this.Value != Minimum || m_curr_top_position != 0 || m_curr_top_index != 0)
					{
						// Value is at its minimum but elements are still above the view. The
						// pending offset is built from the top offset, the current pixel position
						// and the heights of all elements above the top.
						if (this.Value == Minimum && (m_curr_top_position < 0 || m_curr_top_index > 0) )
						{
							m_new_pixel_offset = m_curr_top_position - m_current_pixel_position;
							
							if (m_curr_top_index > 0)
							{
								for (int i = m_curr_top_index - 1; i>=0;i--)
								{
									m_new_pixel_offset -= OnScrollbarGetElementHeightEvent(i);
								}
							}
							m_new_scroll_position_needed = true;
						}
						else
						{
							if (new_value < Minimum )
							{
								m_new_pixel_offset = 0;
								
								this.Value = Minimum;
								m_new_scroll_position_needed = true;
							}
							else
							{
								m_new_pixel_offset = new_value;
								
								Value = Value - pixel_offset;
								m_new_scroll_position_needed = true;
							}
						}
					}
				}
				else
				{
					CalculateNewLastPosition();
					if (Value == m_maximum_value && m_curr_top_position == m_last_top_position && m_curr_top_index == m_last_top_index)
					{
						return;
					}
					else if (Value == m_maximum_value && 
					         (m_curr_top_index > m_last_top_index ||
					          (m_curr_top_index == m_last_top_index &&
					          m_curr_top_position > m_last_top_position)))
					{
						// At the end value but past the end position: the offset is built from the
						// heights down to the end top element.
						m_new_pixel_offset = -m_curr_top_position + m_current_pixel_position;
						
						if (m_curr_top_index < m_last_top_index)
						{
							for (int i = m_curr_top_index + 1; i<=m_last_top_index;i++)
							{
								m_new_pixel_offset += OnScrollbarGetElementHeightEvent(i);
							}
						}
						m_new_scroll_position_needed = true;
					}
					else if (new_value > m_maximum_value)
					{
						// Measures again first, since elements may have been added since the last
						// maximum was set.
						CalculateNewPixelMaximum();
						
						m_new_pixel_offset = m_maximum_value;
						if (m_total_pixel_height > Height)
						{
							this.Value = ConvertLongToInt(m_maximum_value);
						}
						
						m_new_scroll_position_needed = true;
					}
					else
					{
						m_new_pixel_offset = new_value;
						
						Value = Value - pixel_offset;
						m_new_scroll_position_needed = true;
					}
				}
			}
			else
			{
				if (pixel_offset > 0)
				{
					SmallDecrementEvent(pixel_offset);
				}
				else
				{
					SmallIncrementEvent(-pixel_offset);
				}
			}
			
			if (m_calculation_active == false)
			{
				StartScroll();
			}
			else
			{
				m_scroll_timer.Start();
			}
		}
		
		/// <summary>
		/// Asks for a jump to the end; does nothing for an empty list.
		/// </summary>
		public void TriggerEndScroll()
		{
			if (m_element_count == 0)
				return;
			
			m_scroll_timer.Stop();
			
			m_trigger_end_scroll = true;
			m_new_scroll_position_needed = true;
			
			if (m_calculation_active == false)
			{
				StartScroll();
			}
			else
			{
				m_scroll_timer.Start();
			}
		}

		/// <summary>
		/// For a new bar height: drops all measured heights and reapplies pixel mode, which may
		/// switch to index mode again. It clamps the top position to the new end and restarts the
		/// timer only if it was running.
		/// </summary>
		public void ResizeCalculation()
		{
			bool is_timer_active = m_scroll_timer.Enabled;
			m_scroll_timer.Stop();
			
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
			if (m_curr_top_index > m_last_top_index ||
			    (m_curr_top_index == m_last_top_index &&
			    m_curr_top_position < m_last_top_position))
			{
				SetNewTopElement(m_last_top_index, m_last_top_position);
			}
			
			
			if (is_timer_active == true)
				m_scroll_timer.Start();
		}
		
		/// <summary>
		/// Like ResizeCalculation, but it reapplies the saved top position through
		/// SetNewTopElement, which clamps it to the freshly computed end.
		/// </summary>
		public void RefreshScrollbar()
		{
			int index = m_curr_top_index;
			long position = m_curr_top_position;
			bool is_timer_active = m_scroll_timer.Enabled;
			m_scroll_timer.Stop();
			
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
			m_new_last_top_needed = true;
			SetNewTopElement(index, position);
			
			if (is_timer_active == true)
				m_scroll_timer.Start();
		}
		#endregion
		
		#region properties
		public int ElementCount
		{
			get {return m_element_count;}
			set
			{
				try
				{
					if (value == m_element_count)
						return;
					
					// Shrinking drops the running total; when growing, only the new elements are
					// measured.
					if (value < m_element_count)
					{
						m_last_element_count = 0;
						m_last_element_height = -1;
						m_total_pixel_height = 0;
						m_max_pixel_mode = true;
						m_screen_full = false;
					}
					
					m_element_count = value;
					SetElementCountNew();
				} 
				catch (Exception e)
				{
					Framework.ExceptionHandler(e,
				            "Common Controls",
				            "AdvancedLister",
				            "AdvancedScrollbar.ElementCount(...)",
				            Framework.EExceptionPriority.HIGH);
				}
			}
		}
		
		public int SmallPositionChange
		{
			get {return m_small_position_change;}
			set {m_small_position_change = value;}
		}
		
		public int CurrentTopElementIndex
		{
			get {return m_curr_top_index;}
		}
		
		public long CurrentTopElementPosition
		{
			get {return m_curr_top_position;}
		}
		#endregion
		
		#region events
		/// <summary>
		/// A single instance is reused for every raise of both events, so fields keep values from
		/// earlier calls.
		/// </summary>
		public class UsrScrollEventArgs : EventArgs
		{
			public ScrollEventType ScrollType;
			
			public int TopElementIndex;
			public long TopElementPosition;
			
			public int BottomElementIndex;
			public long BottomElementPosition;
			
			public long PositionOffset;
			
			
			/// <summary>
			/// The element index whose height the handler must put into ElementHeight.
			/// </summary>
			public int GetTopIndex;
			public long ElementHeight;
			
			public bool GetControlsCount;
			public int ControlsCount;
		}
		
		public delegate void ScrollbarChangedEventHandler(object sender, UsrScrollEventArgs e);
		public event ScrollbarChangedEventHandler ScrollbarChangedEvent;
		private void OnScrollbarChangedEvent()
		{
			if (ScrollbarChangedEvent != null)
			{
				// A change raised from inside a handler is dropped rather than nested.
				if (m_lock_recursive_scroll_events == true)
					return;
				m_lock_recursive_scroll_events = true;

				// The previous arguments are read before they are overwritten. An unchanged
				// position after an EndScroll reports offset 0, and a zero offset after an
				// EndScroll reports ThumbTrack.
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
		
		public delegate void ScrollbarGetElementHeightEventHandler(object sender, UsrScrollEventArgs e);
		public event ScrollbarGetElementHeightEventHandler ScrollbarGetElementHeightEvent;
        private long OnScrollbarGetElementHeightEvent(int index)
        {
            if (ScrollbarGetElementHeightEvent != null)
            {
				m_scroll_event_args.GetTopIndex = index;
				ScrollbarGetElementHeightEvent(this, m_scroll_event_args);
				return m_scroll_event_args.ElementHeight;
            }
            else
            {
            	// With no handler every height is -1.
            	return -1;
            }
        }
        #endregion
        
        #region overides
		protected override void OnScroll(ScrollEventArgs e)
		{
			if (e.Type == ScrollEventType.EndScroll)
				return;
			
			if (m_max_pixel_mode == true)
			{
				// In pixel mode the new thumb value is the absolute pixel target.
				m_new_pixel_offset = e.NewValue;
				m_new_scroll_position_needed = true;
				
				if (m_calculation_active == false)
				{
					StartScroll();
				}
			}
			else
			{
				switch (e.Type)
				{
					case ScrollEventType.SmallIncrement:
						SmallIncrementEvent(m_small_position_change);
						break;
					case ScrollEventType.SmallDecrement:
						SmallDecrementEvent(m_small_position_change);
						break;
					case ScrollEventType.LargeIncrement:
						// A large step moves one bar height in pixels.
						SmallIncrementEvent(Height);
						break;
					case ScrollEventType.LargeDecrement:
						SmallDecrementEvent(Height);
						break;
					case ScrollEventType.ThumbTrack:
						if (e.NewValue != Value)
						{
							ThumpTrackEvent(e.NewValue);
						}
						break;
				}
				if (m_calculation_active == false)
				{
					StartScroll();
				}
				
				// base.OnScroll, which raises Scroll, runs only in index mode, and only when Value
				// already equals the new value.
				if (Value == e.NewValue)
				{
					base.OnScroll(e);
				}
			}
		}
		#endregion
	}
}
