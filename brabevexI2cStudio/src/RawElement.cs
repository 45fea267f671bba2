using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class RawElement : ListerElement
	{
		private const int ADDRESS_WIDTH = 88;
		private const int ELEMENT_COUNT = 6;

		private System.ComponentModel.IContainer components;
		private PictureBox m_pic_image;
		private System.Windows.Forms.ToolTip toolTip;
		private int m_old_visible_y_location;
		private int m_old_visible_height;
		private int m_minimal_number_width;
		private int m_minimal_times_width;
		private int m_minimal_data_length_width;
		private int m_minimal_data_width;
		private string m_address;
		private string m_address_icon;

		private RawMessageInfo m_message_info;
		private ElementColumns m_column_settings;
		private bool m_update_active;
		private bool m_update_fields_active;
		private bool m_lock_redraw;
		private bool m_update_necessary;
		private bool m_redraw_image;
		private bool m_header;
		private int m_number_width;
		private int m_status_width;
		private int m_address_icon_width;
		private int m_address_width;
		private int m_idle_time_width;
		private int m_abs_time_width;
		private int m_msg_time_width;
		private int m_direction_width;
		private int m_length_width;
		private int m_data_field_width;
		private int m_location_x_flags;
		private int m_location_x_i2c_adr_icon;
		private int m_location_x_i2c_adr;
		private int m_location_x_msg_time;
		private int m_location_x_abs_time;
		private int m_location_x_idle_time;
		private int m_location_x_speed;
		private int m_location_x_direction;
		private int m_location_x_length;
		private int m_location_x_data;
		private AdvancedColumnLabel m_col_number;
		private AdvancedColumnLabel m_col_msg_time;
		private AdvancedColumnLabel m_col_abs_time;
		private AdvancedColumnLabel m_col_idle_time;
		private AdvancedColumnLabel m_col_status;
		private AdvancedColumnLabel m_col_status2;
		private AdvancedColumnLabel m_col_adr;
		private AdvancedColumnLabel m_col_data;
		private AdvancedColumnLabel m_col_data_length;
		private MessageViewerLabel m_mvlbl_data;
		private MessageViewerLabel m_mvlbl_temp;
		private MessageViewerLabel m_mvlbl_temp1;
		private Color m_bg_color1;
		private Color m_bg_color2;
		private Color m_sel_color;
		private Color m_curr_back_color;
		private Font m_font;
		private IconBitmapCollection m_flags_icons;
		private SelectEventArgs m_select_args;
		private MessageViewerImage m_mv_image;
		private Hashtable m_columns_max_with_list;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			toolTip = new System.Windows.Forms.ToolTip(this.components);
			m_pic_image = new PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_pic_image)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pic_image
			// 
			this.m_pic_image.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.m_pic_image.Location = new System.Drawing.Point(0, 0);
			this.m_pic_image.Name = "m_pic_image";
			this.m_pic_image.Size = new System.Drawing.Size(752, 20);
			this.m_pic_image.TabIndex = 12;
			this.m_pic_image.TabStop = false;
			this.m_pic_image.DoubleClick += new System.EventHandler(this.RawElement_DoubleClick);
			this.m_pic_image.Click += new System.EventHandler(this.SelectItem);
			this.m_pic_image.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pic_image_MouseMove);
			// 
			// RawElement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.m_pic_image);
			this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.Name = "RawElement";
			this.Size = new System.Drawing.Size(752, 20);
			this.VirtualLocationChanged += new brabevex.I2cStudio.ListerElement.VirtualLocationChangedHandler(this.RawElement_VirtualLocationChanged);
			this.SizeChanged += new System.EventHandler(this.RawElement_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.m_pic_image)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Gets or sets the ControlActive property, which indicates whether the selected element is currently the active one in the view.
		/// </summary>
		public override bool ControlActive
		{
			get
			{
				return base.ControlActive;
			}
			set
			{
				// Only the selection color changes here. It reaches the drawing the next time
				// UpdateElementColors runs.
				base.ControlActive = value;
				if ( base.ControlActive == true )
					m_sel_color = SystemColors.Highlight;
				else
					m_sel_color = Color.Gray;
			}
		}

		/// <summary>
		/// Gets or sets the Selected property, which indicates if the element is selected.
		/// </summary>
		public override bool Selected
		{
			get
			{
				return base.Selected;
			}
			set
			{
				// Returning on an unchanged value avoids a full redraw. Colors are updated before
				// fields because UpdateFields clears the image with m_curr_back_color.
				if ( base.Selected == value )
					return;

				base.Selected = value;
				UpdateElementColors();
				UpdateFields();
			}
		}

		/// <summary>
		/// Gets or sets the ColumnSettings property, which defined all settings for which data will be printed in the raw view.
		/// </summary>		
		public ElementColumns ColumnSettings
		{
			get
			{
				return m_column_settings;
			}
			set
			{
				// Message rows only mark the update as pending; it runs at EndUpdate or when the
				// row becomes visible. The header, which gets no RawMessageInfo from the
				// constructor, relays its columns at once.
				m_column_settings = value;
				if ( m_message_info != null )
					m_update_necessary = true;
				else
					UpdateColumnFields();
			}
		}

		/// <summary>
		/// Gets or sets the RawMessageInfos property, which contains all raw data for this element.
		/// </summary>
		public RawMessageInfo RawMessageInfos
		{
			get
			{
				return m_message_info;
			}
			set
			{
				m_message_info = value;
			}
		}

		/// <summary>
		/// Updates the content of the element.
		/// </summary>
		public void UpdateMessage()
		{
			// The background alternates by message index: even rows get m_bg_color1, odd rows
			// m_bg_color2. Colors are recalculated after BackColor changes so an unselected row
			// draws with the new background.
			m_update_necessary = m_message_info.Updateable;
			
			if ( (m_message_info.Index % 2) == 0 )
				BackColor = m_bg_color1;
			else
				BackColor = m_bg_color2;

			UpdateElementColors();
		}

		/// <summary>
		/// Gets the necessary height of this element.
		/// </summary>
		public int RecalcHeight
		{
			get
			{
				int	new_height = 0;
				
				// An empty message returns 0, not MinimalHeight.
				if ( m_message_info.Data.Count == 0 )
					return new_height;

				CalcElementOrder();

				for ( int i = 0 ; i < m_message_info.Data.Count ; i++ )
					new_height += CalculateSubMessageHeight( i, CreateMVLabel() );
				
				if ( new_height < MinimalHeight )
					new_height = MinimalHeight;

				return new_height;
			}
		}

		/// <summary>
		/// Sets the icons collection that will be used for displaying the element icons.
		/// </summary>
		public IconBitmapCollection IconsCollection
		{
			set {m_flags_icons = value;}
		}

		/// <summary>
		/// Gets the maximal width of the columns (header) or sets the maximal width (elements).
		/// </summary>
		public Hashtable ColumnMaxWidth
		{
			// The header hands out its own table and ignores the setter. Message rows return null
			// and only store the table they receive.
			get
			{
				if ( m_header == false ) 
					return null;
				return m_columns_max_with_list;
			}
			set
			{
				if ( m_header == true )
					return;
				m_columns_max_with_list = value;
			}
		}


		/// <summary>
		/// Creates the RawElement class instance, initializes the instance, and sets the header flag.
		/// </summary>
		/// <param name="header">Header indication flag.</param>
		public RawElement(bool header)
		{
			m_mv_image = new MessageViewerImage( Size );
			m_header = header;
			// Flags and default positions are set before InitializeComponent attaches the size and
			// location handlers.
			Init();
			if ( m_header == false )
				m_message_info = new RawMessageInfo();

			InitializeComponent();
			if ( m_header == false )
			{
				InitRawElementControls();
			}
			else
			{
				// Order matters for the header. InitRawElementControls creates the settings and
				// the measuring label, InitHeader creates the column labels, and
				// UpdateColumnFields returns early while those labels are still null.
				InitRawElementControls();
				InitHeader();
				UpdateColumnFields();
			}
		}

		#region Element Lock/Unlock Functions
		/// <summary>
		/// Internal init function for initialisation at the construction time.
		/// </summary>
		private void Init()
		{
			m_old_visible_y_location = -1;
			m_old_visible_height = -1;
			m_minimal_number_width = 50;
			m_minimal_times_width = 80;
			m_minimal_data_length_width = 40;
			m_address = "";
			m_address_icon = "";
			m_update_active = false;
			m_update_fields_active = false;
			m_lock_redraw = false;
			m_update_necessary = false;
			m_redraw_image = false;
			m_location_x_flags = 0;
			m_location_x_i2c_adr_icon = 0;
			m_location_x_i2c_adr = 0;
			m_location_x_msg_time = 0;
			m_location_x_abs_time = 0;
			m_location_x_idle_time = 0;
			m_location_x_speed = 0;
			m_location_x_direction = 0;
			m_location_x_length = 0;
			m_location_x_data = 0;
			m_bg_color2 = Color.FromArgb(216, 228, 248);
			m_sel_color = SystemColors.Highlight;
		}

		/// <summary>
		/// Locks the element and all its sub components for updating its values.
		/// </summary>
		public void BeginUpdate()
		{
			m_lock_redraw = true;
		}

		/// <summary>
		/// Unlocks the element and all its sub components for updating its values.
		/// </summary>
		public void EndUpdate()
		{
			// An EndUpdate without a matching BeginUpdate does nothing, and a pending update runs
			// only once.
			if ( m_lock_redraw == false )
				return;

			m_lock_redraw = false;

			if ( m_update_necessary == true )
			{
				m_update_necessary = false;
				UpdateFields();
			}
		}
		#endregion

		/// <summary>
		/// Function that writes the element fields with the new values.
		/// </summary>
		private void UpdateFields()
		{
			int		y_location;
			int		sub_height;
			int		i;

			if ( m_header == true )
				return;

			// Index -1 means no message has been assigned, so there is nothing to draw.
			if ( m_message_info.Index == -1 )
				return;

			if ( m_update_fields_active == true )
				return;

			m_update_fields_active = true;

			// Forces RedrawImage to copy the new picture even if the visible area has not moved.
			m_redraw_image = true;
			y_location = 0;
			CalcElementOrder();
			// Clearing the remembered address makes the first part of each redraw always show its
			// address and icon.
			m_address = "";
			m_address_icon = "";

			try
			{
				m_mv_image.Clear( m_curr_back_color );
				for ( i = 0 ; i < m_message_info.Data.Count ; i++ )
				{
	            
					sub_height = CalculateSubMessageHeight( i, CreateMVLabel() );

					// Part heights are summed even when nothing is visible, so VirtualHeight stays
					// correct for scrolling.
					if ( VisibleHeight > 0 )
					{
						DrawData( i, y_location, sub_height );
						DrawStatusIcons( i, y_location, sub_height );
						DrawAddressIcon( i, y_location, sub_height );
						DrawAddress( i, y_location, sub_height );
						DrawDirectionIcon( i, y_location, sub_height );
						DrawDataLength( i, y_location, sub_height );
					}
					
					y_location += sub_height;

				} // end of message parts loop

				if ( VirtualHeight != y_location )
					VirtualHeight = y_location;

				// the columns should be aligned over the whole message
				DrawNumber(y_location);
				DrawMessageTime(y_location);
				DrawAbsoluteTime(y_location);
				DrawIdleTime(y_location);

				RedrawImage();
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Trace Function Window", "MessageViewerControl", "RawElement.UpdateFields(...)", Framework.EExceptionPriority.MEDIUM);
			}
			finally
			{
				// The reentrancy flag is released even when drawing throws.
				m_update_fields_active = false;
			}
		}

		/// <summary>
		/// Function which redraws an image of the message part that is currently displayed in the view.
		/// </summary>
		private void RedrawImage()
		{
			int visible_width;
			int visible_y_location;
			int visible_height;

			if ( Parent == null )
				return;

			visible_width = this.Width;
			visible_y_location = (int)VisibleLocation;
			visible_height = VisibleHeight;

			if ( visible_height <= 0 )
				return;

			// Skips the copy when the scroll position and visible height are unchanged and no
			// redraw is pending.
			if ( visible_y_location == m_old_visible_y_location &&
				 visible_height == m_old_visible_height && 
				 m_redraw_image == false )
				return;

			this.SuspendLayout();

			m_pic_image.Size = new Size( Size.Width, visible_height );
			// Only the visible slice of the full message image goes into the picture box.
			m_pic_image.Image = m_mv_image.GetVisibleArea( new Rectangle( 0, visible_y_location, Size.Width, visible_height ) );

			this.ResumeLayout();

			m_old_visible_y_location = visible_y_location;
			m_old_visible_height = visible_height;
			m_redraw_image = false;
		}

		/// <summary>
		/// Function that updates the column widths according to the visibility and data length values.
		/// </summary>
		private void UpdateColumnFields()
		{
			// all functions called in here working with the heights of the elements as well as the header
			if ( m_lock_redraw == true )
				return;

			if ( m_header == false )
				return;
			if ( m_col_number == null )
				return;
			if ( m_col_data == null )
				return;

			if ( m_update_fields_active == true )
				return;

			m_update_fields_active = true;

			CalcElementOrder();
			this.SuspendLayout();

			try
			{
				m_col_number.Location = new Point( 0, 0 );
				m_col_number.Size = new Size( m_number_width, Height );
				m_col_number.Visible = m_column_settings.ElementNumber;

				m_col_msg_time.Location = new Point( m_location_x_msg_time, 0 );
				m_col_msg_time.Size = new Size( m_msg_time_width, Height );
				m_col_msg_time.Visible = m_column_settings.ElementMsgTime;

				m_col_abs_time.Location = new Point( m_location_x_abs_time, 0 );
				m_col_abs_time.Size = new Size( m_abs_time_width, Height );
				m_col_abs_time.Visible = m_column_settings.ElementAbsTime;

				m_col_idle_time.Location = new Point( m_location_x_idle_time, 0 );
				m_col_idle_time.Size = new Size( m_idle_time_width, Height );
				m_col_idle_time.Visible = m_column_settings.ElementIdleTime;

				m_col_data.Location = new Point( m_location_x_data, 0 );
				m_col_data.Size = new Size( m_data_field_width, Height );
				m_col_data.Visible = m_column_settings.ElementData;

				m_col_status.Location = new Point( m_location_x_flags, 0 );
				m_col_status.Size = new Size( m_status_width, Height );
				m_col_status.Visible = m_column_settings.ElementIcons;

				m_col_adr.Location = new Point( m_location_x_i2c_adr_icon, 0 );
				m_col_adr.Size = new Size( m_address_icon_width + m_address_width, Height );
				m_col_adr.Visible = m_column_settings.ElementAddress;

				m_col_status2.Location = new Point( m_location_x_speed, 0 );
				m_col_status2.Size = new Size( m_direction_width, Height );
				m_col_status2.Visible = m_column_settings.ElementIcons;

				m_col_data_length.Location = new Point( m_location_x_length, 0 );
				m_col_data_length.Size = new Size( m_length_width, Height );
				m_col_data_length.Visible = m_column_settings.ElementDataLength;

				m_col_data.Location = new Point( m_location_x_data, 0 );
				m_col_data.Size = new Size( m_data_field_width, Height );
				m_col_data.Visible = m_column_settings.ElementData;
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Trace Function Window", "MessageViewerControl", "RawElement.UpdateColumnFields(...)", Framework.EExceptionPriority.MEDIUM);
			}
			finally
			{
				this.ResumeLayout();
				m_update_fields_active = false;
				// Clearing m_lock_redraw here releases an earlier BeginUpdate once the header
				// layout has run.
				m_lock_redraw = false;
			}
		}

		/// <summary>
		/// Function that updates the element colors according to the selection status of the element.
		/// </summary>
		private void UpdateElementColors()
		{
			if ( Selected == false )
				m_curr_back_color = BackColor;
			else
				m_curr_back_color = m_sel_color;
		}

		/// <summary>
		/// Function that initializes all element controls.
		/// </summary>
		private void InitRawElementControls()
		{
			// background colors
			m_bg_color1 = Color.White;
			
			// create common event args object
			m_select_args = new SelectEventArgs();

			// create/init element columns object
			m_column_settings = new ElementColumns();

			// create font
			m_font = new Font("Lucida Console", 8);

			// calc minimal widths for number, data length, and times
			m_mvlbl_temp = CreateMVLabel();

			// Minimal widths are counted in character cells of the fixed-width font: times 11,
			// number 8, length 6, data 24. Example: FontWidth 6 gives 66, 48, 36 and 144.
			m_minimal_times_width = m_mvlbl_temp.FontWidth * 11;
			m_minimal_number_width = m_mvlbl_temp.FontWidth * 8;
			m_minimal_data_length_width = m_mvlbl_temp.FontWidth * 6;
			m_minimal_data_width = m_mvlbl_temp.FontWidth * 24;
			m_mvlbl_temp1 = CreateMVLabel();

			// set some settings
			CalcElementOrder();
			m_number_width = m_minimal_number_width;
			// Icon-based widths stay 0 here. They are set in CalcHeaderColumnWidth, once the icon
			// collection is known.
			m_status_width = 0;
			m_address_icon_width = 0;
			m_address_width = ADDRESS_WIDTH;
			m_idle_time_width = m_minimal_times_width;
			m_abs_time_width = m_minimal_times_width;
			m_msg_time_width = m_minimal_times_width;
			m_direction_width = 0;
			m_length_width = m_minimal_data_length_width;

		}

		/// <summary>
		/// Function that calculates the necessary height of the message part at the given index.
		/// </summary>
		/// <param name="index">Index of the message part.</param>
		/// <param name="mvlbl_temp">Temporary label instance for text width calculations.</param>
		/// <returns></returns>
		private int CalculateSubMessageHeight(int index, MessageViewerLabel mvlbl_temp)
		{
			int new_sub_height = MinimalHeight;

			try
			{
				int temp_height;

				if ( m_column_settings.ElementAddress == true )
				{
					mvlbl_temp.TextAlign = ContentAlignment.TopLeft;
					// Address must have at least as many entries as Data, because the index runs
					// over Data.
					temp_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.Address[index], m_address_width );

					if ( temp_height > new_sub_height )
						new_sub_height = temp_height;
				}

				if ( m_column_settings.ElementData == true )
				{
					mvlbl_temp.TextAlign = ContentAlignment.TopLeft;
					temp_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.Data[index], m_data_field_width );

					if ( temp_height > new_sub_height )
						new_sub_height = temp_height;
				}
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Trace Function Window", "MessageViewerControl", "RegisterElement.CalculateSubMessageHeight(...)", Framework.EExceptionPriority.MEDIUM);
			}

			// A part is at least MinimalHeight, grows to the taller of its wrapped address and
			// data text, and gets 3 pixels added. Example: MinimalHeight 19 and data needing 30
			// gives 33. If measuring throws, the result falls back to MinimalHeight + 3.
			return new_sub_height + 3;
		}

		/// <summary>
		/// Function which creates and returns an instance of a MessageViewerPictureBox control.
		/// </summary>
		/// <returns>The created instance.</returns>
		private MessageViewerPictureBox CreateMVPicBox()
		{
			MessageViewerPictureBox mv_pic_box = new MessageViewerPictureBox( m_mv_image );
			
			mv_pic_box.BackColor = m_curr_back_color;
			mv_pic_box.Border = AnchorStyles.Bottom | AnchorStyles.Right;

			return mv_pic_box;
		}

		/// <summary>
		/// Function which creates and returns an instance of a MessageViewerLabel control.
		/// </summary>
		/// <returns>The created instance.</returns>
		private MessageViewerLabel CreateMVLabel()
		{
			MessageViewerLabel mv_label = new MessageViewerLabel( m_mv_image );

			UpdateMVLabel( mv_label );

			return mv_label;
		}

		/// <summary>
		/// Function which initializes a MessageViewerLabel instance.
		/// </summary>
		/// <param name="mv_label">MessageViewerLabel instance to be initialized.</param>
		private void UpdateMVLabel( MessageViewerLabel mv_label )
		{
			// All properties are reset because callers change TextAlign and Border after creating
			// a label.
			mv_label.BackColor = m_curr_back_color;
			mv_label.Selected = Selected;
			mv_label.Border = AnchorStyles.Bottom | AnchorStyles.Right;
			mv_label.BorderColor = SystemColors.InactiveBorder;
			mv_label.Font = m_font;
			mv_label.MinimalHeight = MinimalHeight;
			mv_label.TextAlign = ContentAlignment.TopLeft;
			mv_label.TextColor1 = Color.Black;
			mv_label.TextColor2 = Color.Red;
			mv_label.TextStyle1 = FontStyle.Regular;
			mv_label.TextStyle2 = FontStyle.Regular;
		}

		#region Draw Label Functions

		/// <summary>
		/// Function that draws the element number.
		/// </summary>
		/// <param name="height">Height of the element number label.</param>
		private void DrawNumber(int height)
		{
			// Index is assigned before the visibility check, so selection and the tooltip get the
			// message number even when the number column is hidden.
			Index = m_message_info.Index;		// assign message index
			
			if ( m_column_settings.ElementNumber == false )
				return;

			// draw the digit
			MessageViewerLabel mvlbl_temp = CreateMVLabel();
			
			mvlbl_temp.TextAlign = ContentAlignment.TopRight;
			mvlbl_temp.Visible = true;
			mvlbl_temp.Location = new Point( 0, 0 );
			mvlbl_temp.Size = new Size( m_number_width, height );
			mvlbl_temp.TextField = m_message_info.Index.ToString();
		}
		 
		/// <summary>
		/// Function that draws the message time.
		/// </summary>
		/// <param name="height">Height of the label.</param>
		private void DrawMessageTime(int height)
		{
			if ( m_column_settings.ElementMsgTime == false )
				return;

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible = true;
			mvlbl_temp.Location = new Point( m_location_x_msg_time, 0 );
			mvlbl_temp.Size = new Size( m_msg_time_width, height );
			mvlbl_temp.TextField = m_message_info.MsgTime;
		}

		/// <summary>
		/// Function that draws the absolute time.
		/// </summary>
		/// <param name="height">Height of the label.</param>
		private void DrawAbsoluteTime(int height)
		{
			if ( m_column_settings.ElementAbsTime == false )
				return;

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible = true;
			mvlbl_temp.Location = new Point( m_location_x_abs_time, 0 );
			mvlbl_temp.Size = new Size( m_abs_time_width, height );
			mvlbl_temp.TextField = m_message_info.AbsoluteTime;
		}

		/// <summary>
		/// Function that draws the idle time.
		/// </summary>
		/// <param name="height">Height of the label.</param>
		private void DrawIdleTime(int height)
		{
			if ( m_column_settings.ElementIdleTime == false )
				return;

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible = true;
			mvlbl_temp.Location = new Point( m_location_x_idle_time, 0 );
			mvlbl_temp.Size = new Size( m_idle_time_width, height );
			mvlbl_temp.TextField = m_message_info.IdleTime;
		}

		/// <summary>
		/// Function that draws the status icons.
		/// </summary>
		/// <param name="index">Index of the message part to which the displayed icons belong.</param>
		/// <param name="y_location">Y location of the message part.</param>
		/// <param name="sub_height">Height of the message part.</param>
		private void DrawStatusIcons(int index, int y_location, int sub_height)
		{
			if ( m_column_settings.ElementIcons == false )
				return;

			Point image_location;

			// create and add image to container
			MessageViewerPictureBox mvpb_temp = CreateMVPicBox();
			
			mvpb_temp.Visible = true;
			mvpb_temp.Size = new Size( m_status_width, sub_height );
			mvpb_temp.Location = new Point( m_location_x_flags, y_location );
			mvpb_temp.Clear();

			//////////////////////////////////////
			// I2C status ACK/NACK/ADDR_NACK/ERR
			//////////////////////////////////////
			image_location = new Point( 1, 1 );
			// Unknown status, speed or type strings draw no icon. The keys must match the captured
			// text exactly, including the spaces in "S " and " P".
			switch( (string)m_message_info.Status[index] )
			{
				case "OK":
					mvpb_temp.DrawImage( m_flags_icons.ImageOk, image_location );
					break;
				case "NACK":
					mvpb_temp.DrawImage( m_flags_icons.ImageNack, image_location );
					break;
				case "ADDR":
					mvpb_temp.DrawImage( m_flags_icons.ImageNackAddr, image_location );
					break;
				case "ERR":
					mvpb_temp.DrawImage( m_flags_icons.ImageErr, image_location );
					break;
				default:
					break;
			}

			//////////////////////////////////////
			// I2C speed information
			//////////////////////////////////////
			image_location = new Point( 1 + m_flags_icons.ImageOk.Width + 1, 1 );
			switch( (string)m_message_info.Speed[index] )
			{
				case "LS":
					mvpb_temp.DrawImage( m_flags_icons.ImageLowSpeed, image_location );
					break;
				case "HS":
					mvpb_temp.DrawImage( m_flags_icons.ImageHighSpeed, image_location );
					break;
				default:
					break;
			}

			//////////////////////////////////////
			// I2C message type
			//////////////////////////////////////
			image_location = new Point( 1 + m_flags_icons.ImageOk.Width + 1 + m_flags_icons.ImageHighSpeed.Width + 1, 1 );
			switch( (string)m_message_info.MessageType[index] )
			{
				case "SP":
					mvpb_temp.DrawImage( m_flags_icons.ImageStartStop, image_location );
					break;
				case "S ":
					mvpb_temp.DrawImage( m_flags_icons.ImageStart, image_location );
					break;
				case " P":
					mvpb_temp.DrawImage( m_flags_icons.ImageStop, image_location );
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Function for printing the address icon (7/8/10 bit).
		/// </summary>
		/// <param name="index">Index of the message part to which the displayed icon belong.</param>
		/// <param name="y_location">Y location of the message part.</param>
		/// <param name="sub_height">Height of the message part.</param>
		private void DrawAddressIcon(int index, int y_location, int sub_height)
		{
			if ( m_column_settings.ElementAddress == false )
				return;

			Point image_location;

			MessageViewerPictureBox mvpb_temp = CreateMVPicBox();

			// When the next part has the same address, only the right border is drawn, so the
			// address cells of both parts join into one block.
			if ( index < (m_message_info.AddressType.Count - 1) && ((string)m_message_info.Address[index] == (string)m_message_info.Address[index+1]) )
				mvpb_temp.Border = AnchorStyles.Right;

			mvpb_temp.Visible = true;
			mvpb_temp.Size = new Size( m_flags_icons.Image7Bit.Width + 2, sub_height );
			mvpb_temp.Location = new Point( m_location_x_i2c_adr_icon, y_location );

			image_location = new Point( 1, 1 );
			// Draws the icon only when the address changed since the previous part. DrawAddress
			// updates m_address afterwards, so this call must stay ahead of DrawAddress.
			if ( m_address !=  (string)m_message_info.Address[index] )
			{
				m_address_icon = (string)m_message_info.AddressType[index];
				switch( m_address_icon )
				{
					case "7":
						mvpb_temp.DrawImage( m_flags_icons.Image7Bit, image_location );
						break;
					case "8":
						mvpb_temp.DrawImage( m_flags_icons.Image8Bit, image_location );
						break;
					case "10":
						mvpb_temp.DrawImage( m_flags_icons.Image10Bit, image_location );
						break;
					default:
						mvpb_temp.Clear();
						break;
				}
			}
			else
				mvpb_temp.Clear();
		}

		/// <summary>
		/// Function for drawing the address of a message part.
		/// </summary>
		/// <param name="index">Index of the message part to which the displayed address belongs.</param>
		/// <param name="y_location">Y location of the message part.</param>
		/// <param name="sub_height">Height of the message part.</param>
		private void DrawAddress(int index, int y_location, int sub_height)
		{
			if ( m_column_settings.ElementAddress == false )
				return;

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			if ( index < (m_message_info.Address.Count - 1 ) && ((string)m_message_info.Address[index] == (string)m_message_info.Address[index+1]) )
				mvlbl_temp.Border = AnchorStyles.Right;

			mvlbl_temp.Visible = true;
			mvlbl_temp.Location = new Point( m_location_x_i2c_adr, y_location );
			mvlbl_temp.Size = new Size( m_address_width, sub_height );

			// A part whose address equals the previous part's shows an empty address cell, so an
			// address repeated across parts is printed once.
			if ( m_address != (string)m_message_info.Address[index] )
			{
				m_address = (string)m_message_info.Address[index];
				mvlbl_temp.TextField = m_address;
			}
			else
				mvlbl_temp.TextField = "";
		}

		/// <summary>
		/// Function which draws the direction icon (TX/RX).
		/// </summary>
		/// <param name="index">Index of the message part to which the displayed icon belongs.</param>
		/// <param name="y_location">Y location of the message part.</param>
		/// <param name="sub_height">Height of the message part.</param>
		private void DrawDirectionIcon(int index, int y_location, int sub_height)
		{
			if ( m_column_settings.ElementIcons == false )
				return;

			Point image_location;

			// create and add image to container
			MessageViewerPictureBox mvpb_temp = CreateMVPicBox();

			mvpb_temp.Visible = true;
			mvpb_temp.Location = new Point( m_location_x_direction, y_location );
			mvpb_temp.Size = new Size( m_direction_width, sub_height );

			image_location = new Point( 1, 1 );
			switch( (string)m_message_info.Direction[index] )
			{
				case "TX":
					mvpb_temp.DrawImage( m_flags_icons.ImageTx, image_location );
					break;
				case "RX":
					mvpb_temp.DrawImage( m_flags_icons.ImageRx, image_location );
					break;
				default:
					mvpb_temp.Clear();
					break;
			}
		}

		/// <summary>
		/// Function that draws the data length.
		/// </summary>
		/// <param name="index">Index of the message part to which the information for the displayed data length belongs.</param>
		/// <param name="y_location">Y location of the message part.</param>
		/// <param name="sub_height">Height of the message part.</param>
		private void DrawDataLength(int index, int y_location, int sub_height)
		{
			if ( m_column_settings.ElementDataLength == false )
				return;

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.TextAlign = ContentAlignment.TopRight;
			mvlbl_temp.Visible = true;
			mvlbl_temp.Location = new Point( m_location_x_length, y_location );
			mvlbl_temp.Size = new Size( m_length_width, sub_height );
			mvlbl_temp.TextField = (string)m_message_info.DataLength[index];
		}

		/// <summary>
		/// Function that draws the data portion of the message.
		/// </summary>
		/// <param name="index">Index of the message part to which the information for the displayed data length belongs.</param>
		/// <param name="y_location">Y location of the message part.</param>
		/// <param name="sub_height">Height of the message part.</param>
		private void DrawData(int index, int y_location, int sub_height)
		{
			if ( m_column_settings.ElementData == false )
				return;

			// The data label is created once and reset with UpdateMVLabel on later parts, so
			// alignment or border changes do not carry over.
			if ( m_mvlbl_data == null )
				m_mvlbl_data = CreateMVLabel();
			else
				UpdateMVLabel( m_mvlbl_data );

			m_mvlbl_data.Visible = true;
			m_mvlbl_data.Location = new Point( m_location_x_data, y_location );
			m_mvlbl_data.Size = new Size( m_data_field_width, sub_height );
			m_mvlbl_data.TextField = (string)m_message_info.Data[index];
		}
		#endregion

		#region Init Trace Register Element Header

		/// <summary>
		/// Function that initializes and constructs the I2C element header.
		/// </summary>
		private void InitHeader()
		{
			if ( m_header == false )
				return;
			if ( m_update_fields_active == true )
				return;

			m_update_fields_active = true;
			m_columns_max_with_list = new Hashtable();

			CalcElementOrder();
			
			this.SuspendLayout();
			// Removes the picture box from the header, which shows only column labels.
			this.Controls.Clear();

			// Create & Add Controls
			m_col_number = CreateAdvColumnLabel( m_number_width, "m_col_number", "Number", true );
			this.Controls.Add( m_col_number );

			m_col_status = CreateAdvColumnLabel( 0, "m_col_status", "Status", false );
			this.Controls.Add( m_col_status );

			m_col_adr = CreateAdvColumnLabel( m_address_width, "m_col_adr", "Address", true );
			this.Controls.Add( m_col_adr );

			m_col_msg_time = CreateAdvColumnLabel( m_msg_time_width, "m_col_msg_time", "Msg. Time", true );
			this.Controls.Add( m_col_msg_time );
			
			m_col_abs_time = CreateAdvColumnLabel( m_abs_time_width, "m_col_abs_time", "Abs. Time", true );
			this.Controls.Add( m_col_abs_time );
			
			m_col_idle_time = CreateAdvColumnLabel( m_idle_time_width, "m_col_idle_time", "Idle Time", true );
			this.Controls.Add( m_col_idle_time );

			m_col_status2 = CreateAdvColumnLabel( 0, "m_col_status2", "Dir", true );
			this.Controls.Add( m_col_status2 );

			m_col_data_length = CreateAdvColumnLabel( 0, "m_col_data_length", "Length", true );
			this.Controls.Add( m_col_data_length );

			m_col_data = CreateAdvColumnLabel( m_data_field_width, "m_col_data", "Data", true );
			this.Controls.Add( m_col_data );

			this.ResumeLayout();
			m_update_fields_active = false;
		}

		/// <summary>
		/// Function that creates and returns an AdvancedColumnLabel instance.
		/// </summary>
		/// <param name="width">Width of the created label.</param>
		/// <param name="name">Name that will be assigned to the label.</param>
		/// <param name="text">Text that will be displayed in the new label.</param>
		/// <param name="automatic_size">Automatic size flag.</param>
		/// <returns>The created instance.</returns>
		private AdvancedColumnLabel CreateAdvColumnLabel(int width, string name, string text, bool automatic_size)
		{
			AdvancedColumnLabel adv_col_label = new AdvancedColumnLabel();

			adv_col_label.BackColor = SystemColors.Control;
			adv_col_label.Size = new Size( width, Height ); 
			adv_col_label.Name = name;
			adv_col_label.TextField = text;
			// AutomaticSize follows width > 0, so the zero-width status, direction and length
			// labels are created with it off.
			if ( width > 0 )
				adv_col_label.AutomaticSize = true;
			else
				adv_col_label.AutomaticSize = false;

			return adv_col_label;
		}

		#endregion

		/// <summary>
		/// Function that calculates the positions of the different element parts.
		/// </summary>
		private void CalcElementOrder()
		{
			// Without icons nothing is calculated and the widths and positions keep their previous
			// values. This also covers the calls made during construction, before IconsCollection
			// is set.
			if ( m_flags_icons == null )
				return;

			// calculate and set element height
			if ( m_column_settings.ElementIcons == true || m_column_settings.ElementAddress == true )
				MinimalHeight = m_flags_icons.ImageTx.Height + 3;
			else
				MinimalHeight = m_mvlbl_temp.FontHeight + 1;
			
			// calculate element column widths
			if ( m_header == false )
				SetElementColumnWidth();
			else
				CalcHeaderColumnWidth();

			// Columns are laid out left to right: number, status, address icon, address, message
			// time, absolute time, idle time, direction, length, data. Hidden columns have width
			// 0, so the columns after them move left.
			m_location_x_flags = m_number_width;
			m_location_x_i2c_adr_icon = m_location_x_flags + m_status_width;
			m_location_x_i2c_adr = m_location_x_i2c_adr_icon + m_address_icon_width;
			m_location_x_msg_time = m_location_x_i2c_adr + m_address_width;
			m_location_x_abs_time = m_location_x_msg_time + m_msg_time_width;
			m_location_x_idle_time = m_location_x_abs_time + m_abs_time_width;
			m_location_x_speed = m_location_x_idle_time + m_idle_time_width;
			// Speed and direction share one x: the header's "Dir" label is placed at the speed
			// position, and message rows draw the direction icon at the same spot.
			m_location_x_direction = m_location_x_speed;
			m_location_x_length = m_location_x_direction + m_direction_width;
			m_location_x_data = m_location_x_length + m_length_width;
		}

		/// <summary>
		/// Function that calculates the widths of the different element columns.
		/// </summary>
		private void CalcHeaderColumnWidth()
		{
			// calculate number column dimension
			if ( m_column_settings.ElementNumber == true )
			{
				m_number_width = m_minimal_number_width;
				m_number_width = m_col_number.GetPreferredSize( m_number_width, 0 ).Width;
			}
			else
				m_number_width = 0;
			
			// calculate status/direction column dimension
			if ( m_column_settings.ElementIcons == true )
			{
				// The status cell holds three icons with one-pixel gaps and a two-pixel right
				// margin. Example with 16-pixel icons: 1+16+1+16+1+16+2 = 53. The header label's
				// preferred size for that width becomes the final width.
				m_status_width = 1 + m_flags_icons.ImageOk.Width + 1 + m_flags_icons.ImageStartStop.Width + 1 + m_flags_icons.ImageLowSpeed.Width + 2;
				m_status_width = m_col_status.GetPreferredSize( m_status_width, 0 ).Width;

				m_direction_width = 1 + m_flags_icons.ImageTx.Width + 2;
				m_direction_width = m_col_status2.GetPreferredSize( m_direction_width, 0 ).Width;
			}
			else
			{
				m_status_width = 0;
				m_direction_width = 0; 
			}
			
			// calculate address column dimension
			if ( m_column_settings.ElementAddress == true )
			{
				m_address_icon_width = m_flags_icons.Image7Bit.Width + 1;
				m_address_width = ADDRESS_WIDTH;
				// The address header spans icon plus text. The preferred size is asked for the
				// combined width, and the icon part is then taken off. Example: icon 16+1 = 17 and
				// 88 asks for 105; a preferred width of 105 leaves 88 for the text.
				m_address_width = m_col_adr.GetPreferredSize( m_address_icon_width + m_address_width, 0 ).Width - m_address_icon_width;
			}
			else
			{
				m_address_icon_width = 0;
				m_address_width = 0;
			}

			// calculate times column dimension
			if ( m_column_settings.ElementMsgTime == true )
			{
				m_msg_time_width = m_minimal_times_width;
				m_msg_time_width = m_col_msg_time.GetPreferredSize( m_msg_time_width, 0 ).Width;
			}
			else
				m_msg_time_width = 0;

			if ( m_column_settings.ElementAbsTime == true )
			{
				m_abs_time_width = m_minimal_times_width;
				m_abs_time_width = m_col_abs_time.GetPreferredSize( m_abs_time_width, 0 ).Width;
			}
			else
				m_abs_time_width = 0;

			if ( m_column_settings.ElementIdleTime == true )
			{
				m_idle_time_width = m_minimal_times_width;
				m_idle_time_width = m_col_idle_time.GetPreferredSize( m_idle_time_width, 0 ).Width;
			}
			else
				m_idle_time_width = 0;

			// calculate data length column dimension
			if ( m_column_settings.ElementDataLength == true )
			{
				m_length_width = m_minimal_data_length_width;
				m_length_width = m_col_data_length.GetPreferredSize( m_length_width, 0 ).Width;
			}
			else
				m_length_width = 0;

			// calculate data field column dimension
			int	free_space = this.Width - ( ( m_number_width + m_status_width + m_direction_width + m_address_icon_width +
											 m_address_width + m_msg_time_width + m_abs_time_width + m_idle_time_width + 
											 m_length_width ) - 1);

			// free_space is the width left for data after all other visible columns, plus one
			// pixel. Example: Width 752, other columns summing to 500, minimal data width 144:
			// free_space is 253, above the minimum, so data and address share the remaining 109.
			if ( free_space > m_minimal_data_width )
			{
				if ( m_column_settings.ElementAddress == true && m_column_settings.ElementData == true )
				{
					free_space -= m_minimal_data_width;
					// Of the space beyond the minimum, 7/8 goes to data and 1/8 to the address.
					// Example: 109 left gives data 144 + 95 = 239 and address + 13; the truncated
					// fractions lose one pixel.
					m_data_field_width = m_minimal_data_width + (int)(free_space * 0.875);
					m_address_width += (int)(free_space * 0.125);
				}
				else if ( m_column_settings.ElementAddress == false && m_column_settings.ElementData == true )
				{
					free_space -= m_minimal_data_width;
					m_data_field_width = m_minimal_data_width + free_space;
				}
				else if ( m_column_settings.ElementAddress == true && m_column_settings.ElementData == false )
					m_address_width += free_space;

				if ( m_column_settings.ElementData == false )
					m_data_field_width = 0;
			}
			else
			{
				// At or below the minimum, data takes free_space as it is, which can be smaller
				// than the minimal data width or negative when the other columns already fill the
				// row.
				if ( m_column_settings.ElementData == true )
					m_data_field_width = free_space;
				else
				{
					m_data_field_width = 0;
					if ( m_column_settings.ElementAddress == true )
						m_address_width += free_space;
				}
			}
			
			// Hashtable.Add throws on a duplicate key, so the table is cleared first. Rows that
			// were given this same table object read the new widths on their next layout pass.
			m_columns_max_with_list.Clear();
			m_columns_max_with_list.Add( "Number", m_number_width );
			m_columns_max_with_list.Add( "Status", m_status_width );
			m_columns_max_with_list.Add( "AddrIcon", m_address_icon_width );
			m_columns_max_with_list.Add( "Address", m_address_width );
			m_columns_max_with_list.Add( "MsgTime", m_msg_time_width );
			m_columns_max_with_list.Add( "AbsTime", m_abs_time_width );
			m_columns_max_with_list.Add( "IdleTime", m_idle_time_width );
			m_columns_max_with_list.Add( "DirIcon", m_direction_width );
			m_columns_max_with_list.Add( "DataLength", m_length_width );
			m_columns_max_with_list.Add( "Data", m_data_field_width );
		}

		/// <summary>
		/// Function that copies the element column widths from the header to the element to display the columns at the correct width.
		/// </summary>
		private void SetElementColumnWidth()
		{
			// Message rows take every width from the header's table. The table must be passed in
			// through ColumnMaxWidth and hold all ten keys before CalcElementOrder runs with icons
			// set. A null table or a missing key makes these casts throw.
			m_number_width = (int) m_columns_max_with_list[ "Number"];
			m_status_width = (int) m_columns_max_with_list[ "Status"];
			m_direction_width = (int) m_columns_max_with_list[ "DirIcon"];
			m_address_icon_width = (int) m_columns_max_with_list[ "AddrIcon"];
			m_address_width = (int) m_columns_max_with_list[ "Address"];
			m_msg_time_width = (int) m_columns_max_with_list[ "MsgTime"];
			m_abs_time_width = (int) m_columns_max_with_list[ "AbsTime"];
			m_idle_time_width = (int) m_columns_max_with_list[ "IdleTime"];
			m_length_width = (int) m_columns_max_with_list[ "DataLength"];
			m_data_field_width = (int) m_columns_max_with_list[ "Data"];
		}

		private string BuildtoolTip()
		{
			string	temp;

			temp = "Message No: " + Index;

			return temp;
		}

		private void m_pic_image_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The message number is offered as a tooltip only when the content is taller than the
			// row.
			if ( VirtualHeight > this.Height )
				toolTip.SetToolTip( (Control)sender, BuildtoolTip() );
			else
				toolTip.SetToolTip( (Control)sender, "" );
		}

		private void SelectItem(object sender, EventArgs e)
		{
			m_select_args.Index = Index;
			this.Parent.Focus();
			OnSelectEvent( m_select_args );
		}

		private void RawElement_DoubleClick(object sender, System.EventArgs e)
		{
			m_select_args.Index = Index;
			OnDoubleClickEvent( m_select_args );
		}

		private void RawElement_SizeChanged(object sender, System.EventArgs e)
		{
			if ( m_mv_image == null )
				return;
			
			// The image follows the control size even while redraw is locked, so a later draw has
			// the right canvas.
			m_mv_image.Size = Size;

			if ( m_lock_redraw == true )
				return;
			if ( Height == 0 || Width == 0 )
				return;

			// Guards against reentry, because the layout and drawing called below can change the
			// size again.
			if ( m_update_active == true )
				return;
			m_update_active = true;
	      
			if ( m_col_number != null && m_header == true )
			{
				UpdateColumnFields();
				m_col_number.UpdateLabel();
				m_col_msg_time.UpdateLabel();
				m_col_abs_time.UpdateLabel();
				m_col_idle_time.UpdateLabel();
				m_col_status.UpdateLabel();
				m_col_status2.UpdateLabel();
				m_col_adr.UpdateLabel();
				m_col_data.UpdateLabel();
				m_col_data_length.UpdateLabel();
			}
			else
				UpdateFields();
			
			m_update_active = false;
		}

		private void RawElement_VirtualLocationChanged(object sender)
		{
			RedrawImage();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);

			if ( Visible == false )
				return;

			// An update deferred while hidden runs when the row is shown.
			if ( m_update_necessary == true && Index != -1 )
			{
				m_update_necessary = false;
				UpdateFields();
			}
		}
	}
}
