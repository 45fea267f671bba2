using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer
{
	/// <summary>
	/// Panel Class for Multiple TimeViewerAnalogChannelPanels
	/// </summary>
	public class TimeViewerAnalogPanel : Panel
	{
		#region private Variables
		private const int m_space_between_panels = 5;


		private Size m_min_size;
		#endregion

		#region public Properties
		/// <summary>
		/// N,amount of Channels that are active
		/// </summary>
		public int ActiveControls
		{
			get
			{
				TimeViewerAnalogChannelPanel panel;
				int active_channel_count = 0 ;
				for( int control_count = 0 ; control_count < Controls.Count ; control_count++ )
				{
					panel = Controls[control_count] as TimeViewerAnalogChannelPanel;
					if ( panel != null )
					{
						if ( panel.Visible == true)
						{
							active_channel_count++;
						}
					}
				}
				return active_channel_count;
			}
		}
		#endregion


		#region public Functions
        /// <summary>
        /// Gets minimum Size, due to Child Controls
        /// </summary>
        public Size GetMinimumSize()
        {
            TimeViewerAnalogChannelPanel panel;
            Button button;

            Size child_Size;

            int width = 0;
            int height = 0;

			#region  MinSize for TimeViewerChannelPanels and Buttons
            for( int control_index = 0 ; control_index < Controls.Count ; control_index ++ )
            {
                panel = Controls[control_index] as TimeViewerAnalogChannelPanel;
                if ( panel != null )
                {
                    child_Size = panel.GetMinimumSize();
                    width += child_Size.Width;

                    // Widths of all channel panels add up, but only visible panels add to the
                    // height, each with one gap.
                    if ( panel.Visible == true)
                        height += child_Size.Height + m_space_between_panels;
                }
                else
                {
                    button = Controls[control_index] as Button;
                    if ( button != null)
                        width += button.Width;
                }
            }
			m_min_size.Width = width;

			// Takes off the gap after the last panel, so n panels get n - 1 gaps.
			if ( height > m_space_between_panels )
				height -= m_space_between_panels;

			m_min_size.Height = height;
			#endregion
            return m_min_size;
        }
		#endregion

		#region overridden Functions
		/// <summary>
		/// fires on visibility change, valid for derived classes
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			divideSpace();
		}
		/// <summary>
		/// fires on size change, valid for derived classes
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			TimeViewerAnalogChannelPanel panel;
			Button button;
			int button_width = 0;
			
			//Analog Channel panel = TimeViewerAnalogChannelPanel
			//DSO Channel        = Button
			// leftpanel of TimeViewerWindow has 2 Buttons
		
			
			base.OnSizeChanged (e);
			divideSpace();

			// Keeps the panel 48 pixels narrower than a parent it would fill or exceed.
			if ( Parent != null && Width >= Parent.Width )
			{
				Width = Parent.Width - 48;
			}

			// Search Buttons for width
			for( int Control_count = 0 ; Control_count < Controls.Count ; Control_count++ )
			{
				button = Controls[Control_count] as Button;
				if ( button != null )
				{
					// Two buttons on the left side are taken into account, so only the first
					// button's width is needed, doubled.
					button_width = button.Width * 2;
					break;
				}
			}
			// set inner Controls width
			for( int Control_count = 0 ; Control_count < Controls.Count ; Control_count++ )
			{
				panel = Controls[Control_count] as TimeViewerAnalogChannelPanel;
				if ( panel != null )
				{
					panel.Width = Width - button_width;
				}
			}
		}
		#endregion

		#region private Functions
		/// <summary>
		/// Equalizes the height of Child Panels  and set new Locations
		/// </summary>
		public void divideSpace()
		{
			TimeViewerAnalogChannelPanel panel;

			//1. count Channels,
			//2. search max Minimum Height

			int Channels = 0;
			int max_height = 0;
			int channel_height;

			for( int Control_Count = 0 ; Control_Count < Controls.Count;Control_Count++)
			{
				panel = Controls[Control_Count] as TimeViewerAnalogChannelPanel;
				if ( panel != null )
				{
					if ( panel.Visible == true )
					{
						Channels++;
					
						channel_height = panel.GetMinimumSize().Height;

						if ( channel_height > max_height )
							max_height = channel_height;
					}
				}
			}
			// With no visible channel the whole panel hides itself.
			if ( Channels == 0)
			{
				//make sure to hide if no channel visible
				Visible = false;
			}
			else
			{
				//SET actual bottom panel location // init for top Panel
				int Actual_location_top = 0;

				//test if space if not enough
				int all_needed_height = Channels * max_height + m_space_between_panels * ( Channels - 1);
				// Growing the height fires OnSizeChanged, which runs divideSpace again with enough
				// space, so it returns here.
				if ( Height < all_needed_height)
				{
					Height = all_needed_height;
					return ;
				}

				//apply
				for( int Control_count = 0 ; Control_count < Controls.Count;Control_count++)
				{
					panel = Controls[Control_count] as TimeViewerAnalogChannelPanel;
					if ( panel != null )
					{
						if ( panel.Visible == true )
						{
							// Visible panels share the height minus the gaps equally; the
							// remainder of the integer division stays unused.
							panel.Height = ((Height - (m_space_between_panels * ( Channels - 1))) / Channels);
						
							// When a panel would end exactly one pixel above the bottom, it is
							// moved down one pixel so it reaches the border.
							if ( ( Actual_location_top + panel.Height ) + 1 == Height )
							{
								Actual_location_top++;
							}

							panel.Location = new Point
								(
								panel.Location.X,
								Actual_location_top
								);

							Actual_location_top = panel.Location.Y + panel.Height + m_space_between_panels;
						}
					}
				}
				Visible = true;
			}
		}
		#endregion
	}
}
