using System;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer
{
	#region Class TimeViewerChannelPanel
	/// <summary>
	/// Panel Class for Multiple TimeViewerPictureBoxes
	/// </summary>
	public class TimeViewerChannelPanel : System.Windows.Forms.Panel
	{
		#region private Variables

		Size m_min_size;
		bool m_static_height;
		#endregion

		#region public Properties
		/// <summary>
		/// gets or sets if static height is apply
		/// </summary>
		public bool StaticHeight
		{
			get{return m_static_height;}
			set{m_static_height = value;}
		}
		#endregion

		#region public Functions
		/// <summary>
		/// returns minimum size of channels
		/// </summary>
		public Size GetMinimumSize()
		{
			TimeViewerPictureBox picture_box;
			Button button;
			int width = 0;
			int height = 0;
			for( int Control_Count = 0 ; Control_Count < Controls.Count ; Control_Count ++ )
			{
				picture_box = Controls[Control_Count] as TimeViewerPictureBox;
				if ( picture_box != null )
				{
					width +=  picture_box.MinimumSize.Width;
					if ( height < picture_box.MinimumSize.Height )
						height = picture_box.MinimumSize.Height;
				}
				else
				{
					button = Controls[Control_Count] as Button;
					if ( button != null )
					{
						width += button.Width;
					}
				}
			}
			m_min_size.Height = height;
			m_min_size.Width = width;
			return m_min_size;
		}
		#endregion

		#region overridden Functions
		/// <summary>
		/// fires on size change
		/// remarks: sets picture box width - constant to avaible parents space
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			TimeViewerPictureBox picture_box;
			Button button;

			int static_Width = 0;
			int button_width = 0;

			SuspendLayout();

			//base call to init sizes
			base.OnSizeChanged (e);

			//check for to small parent
			if ( Parent != null && Width >= Parent.Width )
			{
				// Keeps the panel 48 pixels narrower than a parent it would fill or exceed, then
				// runs the base handler again with the new width.
				Width = Parent.Width - 48;
				base.OnSizeChanged (e);
			}
			//get static Sizes
			for( int Control_Count = 0 ; Control_Count < Controls.Count ; Control_Count ++ )
			{
				picture_box = Controls[Control_Count] as TimeViewerPictureBox;
				if ( picture_box != null )
				{
					if( picture_box.StaticWidth == true )
						static_Width = picture_box.Location.X + picture_box.Width;
				}
				else
				{
					button = Controls[Control_Count] as Button;
					if ( button != null )
					{
						// Only a button right of x = 0 counts as static width.
						if ( button.Location.X > 0 )
							button_width = button.Width;
					}
				}
			}

			//calc Space for static Controls

			static_Width += button_width;

			for( int Control_Count = 0 ; Control_Count < Controls.Count ; Control_Count ++ )
			{
				picture_box = Controls[Control_Count] as TimeViewerPictureBox;
				if ( picture_box != null )
				{
					if ( picture_box.StaticWidth == false )
						picture_box.Width = Width - static_Width;
				}
			}



			if ( m_static_height )
			{
				// This uses the size stored by the previous GetMinimumSize call, which is empty
				// until GetMinimumSize has run once.
				Height = m_min_size.Height;
			}


			Size min_size = GetMinimumSize();


			//End correct Picture Height, control boundaries is faster due to no subordinated UserControls

			if ( Height < min_size.Height )
			{
				Height = min_size.Height;
				// Setting Height fires OnSizeChanged again, which finishes the layout, so this
				// pass returns early.
				ResumeLayout();
				return;
			}
			else
			{
				for( int Control_Count = 0 ; Control_Count < Controls.Count ; Control_Count ++ )
				{
					picture_box = Controls[Control_Count] as TimeViewerPictureBox;
					if ( picture_box != null )
					{
						if ( Height < picture_box.MinimumSize.Height )
						{
							Height = picture_box.MinimumSize.Height;
							picture_box.Height =  picture_box.MinimumSize.Height;
						}
					}
				}
			}	
			ResumeLayout();
		}
		#endregion


	}
	#endregion
}
