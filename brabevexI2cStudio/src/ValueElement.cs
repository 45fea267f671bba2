/*
 * Renders one captured message as a row of columns: number, times, status and direction icons,
 * address, value name, data, registers, and error or plug-in text, with one line per entry of the
 * message's Data list. Cells are built on an offscreen MessageViewerImage, and RedrawImage copies
 * only the currently visible slice into a picture box, so scrolling never repaints the whole row.
 * Constructed with header set, the same class instead shows column labels and is the one place
 * where column widths are computed; CalcHeaderColumnWidth and CalcElementOrder fill a Hashtable
 * that rows receive through ColumnMaxWidth and copy in SetElementColumnWidth. Layout does nothing
 * until IconsCollection is set, and BeginUpdate/EndUpdate, the ColumnSettings setter and
 * visibility changes defer or trigger UpdateFields.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The ValueElement displayes the current message.
	/// </summary>
	public class ValueElement : ListerElement
	{

		#region Constants

		/// <summary>
		/// Default pixel width of the address column; it seeds m_address_width in
		/// InitValueElementControls and is the starting width handed to GetPreferredSize in
		/// CalcHeaderColumnWidth.
		/// </summary>
		private const int       ADDRESS_WIDTH                 = 88;
        private const int       ELEMENT_COUNT                 = 8;        
        
        #endregion
        #region Attributes
          
        /// <summary>
        /// Minimal column widths in pixels, set in InitValueElementControls as multiples of the
        /// font's character width (8 for the number, 11 for each time, 16 for the value name, 15
        /// for registers and data); they seed the header's widths and m_minimal_data_width is also
        /// the threshold for spreading free space.
        /// </summary>
        private int             m_minimal_number_width;
		private int             m_minimal_times_width;
		private int             m_minimal_val_name_width;
		private int             m_minimal_reg_name_width;
		private int             m_minimal_data_width;
   
        /// <summary>
        /// Visible slice last copied by RedrawImage; a call with the same location and height is
        /// skipped unless m_redraw_image is set, and Init's -1 values make the first call always
        /// copy.
        /// </summary>
        private int             m_old_visible_y_location;
		private int             m_old_visible_height;

		/// <summary>
		/// Per-row data; Address, AddressType, Status, PEC_Status, OutOfRange, Direction,
		/// ValueName, Registers, Data, Error and PlugInsMessage are read as parallel lists indexed
		/// by entry, and Data.Count sets how many entries are drawn and measured.
		/// </summary>
		private ValueMessageInfo        m_message_info;
		private ValueElementColumns     m_column_settings;

		/// <summary>
		/// Re-entry and deferral flags: m_update_active guards the resize handler,
		/// m_update_fields_active guards UpdateFields, UpdateColumnFields and InitHeader,
		/// m_lock_redraw is held between BeginUpdate and EndUpdate, m_update_necessary records a
		/// redraw that was put off, and m_redraw_image forces RedrawImage to copy even an unchanged
		/// slice.
		/// </summary>
		private bool            m_update_active;
		private bool            m_update_fields_active;
		private bool            m_lock_redraw;
		private bool            m_update_necessary;
		private bool            m_redraw_image;
		private bool            m_header;

		/// <summary>
		/// Set by CalcElementOrder to whether the error column has positive width; error text
		/// replaces the value cells only while this is true.
		/// </summary>
		private bool            m_error_visible;

		/// <summary>
		/// Column widths in pixels; the header computes them in CalcHeaderColumnWidth and
		/// CalcElementOrder, rows copy them from the shared table in SetElementColumnWidth.
		/// </summary>
		private int             m_number_width;
        private int             m_status_width;
        private int             m_address_icon_width;
        private int             m_address_width;        
        private int             m_idle_time_width;
        private int             m_abs_time_width;
        private int             m_msg_time_width;
        private int             m_direction_width;
        private int             m_val_name_width;
        private int             m_val_data_width;
        private int             m_val_registers_width;
        private int             m_val_error_width;
        private int             m_val_plugins_width;
      
		/// <summary>
		/// Left x offsets of the columns, accumulated in CalcElementOrder from left to right; value
		/// name, error and plug-in text start at the same x, with data after the value name and
		/// registers after data.
		/// </summary>
		private int             m_location_x_status;
        private int             m_location_x_i2c_adr_icon;
        private int             m_location_x_i2c_adr;
        private int             m_location_x_msg_time;
        private int             m_location_x_abs_time;
        private int             m_location_x_idle_time;
        private int             m_location_x_direction;
        private int             m_location_x_val_name;
        private int             m_location_x_data;
        private int             m_location_x_registers;
        private int             m_location_x_error;
        private int             m_location_x_plugins;

		/// <summary>
		/// Offscreen image all cell labels and picture boxes are built on; its size follows the
		/// control's size in ValueElement_SizeChanged.
		/// </summary>
		private MessageViewerImage  m_mv_image;

		private PictureBox      m_pic_image;

		/// <summary>
		/// Address last written during the current UpdateFields pass; UpdateFields resets it to
		/// empty so that the first entry always shows its address and later entries with the same
		/// address show none.
		/// </summary>
		private string          m_address;
		private string          m_address_icon;

        private AdvancedColumnLabel m_col_number;
		private AdvancedColumnLabel m_col_status;
        private AdvancedColumnLabel m_col_adr;
        private AdvancedColumnLabel m_col_msg_time;
        private AdvancedColumnLabel m_col_abs_time;
        private AdvancedColumnLabel m_col_idle_time;
        private AdvancedColumnLabel m_col_direction;
        private AdvancedColumnLabel m_col_val_name;
		private AdvancedColumnLabel m_col_data;
		private AdvancedColumnLabel m_col_registers;

		/// <summary>
		/// Label kept only for font metrics: FontWidth for the minimal widths and FontHeight for
		/// the minimal height.
		/// </summary>
		private MessageViewerLabel  m_mvlbl_temp;

		private System.Windows.Forms.ToolTip toolTip;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Alternating row backgrounds chosen by index parity in UpdateMessage; m_bg_color1 is set
		/// in InitValueElementControls and m_bg_color2 in Init.
		/// </summary>
		private Color           m_bg_color1;
		private Color           m_bg_color2;

		/// <summary>
		/// Background for a selected row: the highlight color while ControlActive is true, gray
		/// otherwise.
		/// </summary>
		private Color           m_sel_color;

        /// <summary>
        /// Background actually used for drawing, picked by UpdateElementColors from BackColor or
        /// the selection color and handed to every cell and to the image clear.
        /// </summary>
        private Color           m_curr_back_color;

        private Font            m_font;

		private IconBitmapCollection    m_flags_icons;

		/// <summary>
		/// One argument object reused for every select and double-click event, with its Index
		/// overwritten each time.
		/// </summary>
		private SelectEventArgs m_select_args;

        /// <summary>
        /// Column width table: CalcHeaderColumnWidth writes Number, Status, AddrIcon, Address,
        /// MsgTime, AbsTime, IdleTime and DirIcon, CalcElementOrder adds ValName, ValData,
        /// ValRegister, ValError and ValPlugIns, and SetElementColumnWidth on a row reads all
        /// thirteen.
        /// </summary>
        private System.Collections.Hashtable m_columns_max_with_list;
        #endregion

        #region Dispose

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

        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_pic_image = new System.Windows.Forms.PictureBox();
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
            this.m_pic_image.DoubleClick += new System.EventHandler(this.ValueElement_DoubleClick);
            this.m_pic_image.Click += new System.EventHandler(this.SelectItem);
            this.m_pic_image.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_pic_image_MouseMove);
            // 
            // ValueElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.m_pic_image);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.Name = "ValueElement";
            this.Size = new System.Drawing.Size(752, 20);
            this.VirtualLocationChanged += new brabevex.I2cStudio.ListerElement.VirtualLocationChangedHandler(this.ValueElement_VirtualLocationChanged);
            this.SizeChanged += new System.EventHandler(this.ValueElement_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_image)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #region Properties

		/// <summary>
		/// Changing ControlActive only swaps the selection color; the new color reaches the drawing
		/// when UpdateElementColors next runs, on a selection change or UpdateMessage.
		/// </summary>
		public override bool ControlActive 
		{
			get
			{
				return base.ControlActive;
			}
			set
			{
				base.ControlActive = value;
				if( base.ControlActive )
				{
					m_sel_color = SystemColors.Highlight;
				}
				else
				{
					m_sel_color = Color.Gray;
				}
			}
		}

		public override bool Selected 
		{
			get
			{
				return base.Selected;
			}
			set
			{
				// Returning early keeps a repeated assignment of the same value from redrawing the
				// whole row.
				if( base.Selected == value )
				{
					return;
				}

				base.Selected = value;
                // Colors are refreshed before UpdateFields so the image is cleared and the cells
                // are built with the new selection background.
                UpdateElementColors();
				UpdateFields();
			}
		}

		/// <summary>
		/// Assigning new column settings recomputes the layout at once; a row holding message info
		/// only marks itself for redraw, which EndUpdate or OnVisibleChanged carries out, while the
		/// header repositions its column labels immediately.
		/// </summary>
		public ValueElementColumns ColumnSettings
		{
			get
			{
				return m_column_settings;
			}
			set
			{
				m_column_settings = value;

				CalcElementOrder();

				if( m_message_info != null )
				{
					m_update_necessary = true;
				}
				else
				{
					UpdateColumnFields();
				}
			}
		}

		public ValueMessageInfo ValueMessageInfos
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
		/// Height needed for all entries: CalculateSubMessageHeight of each Data entry is summed,
		/// each one already including its 3 pixel padding, and the result is raised to
		/// MinimalHeight if smaller; for example, two entries that each need 14 pixels give 17 + 17
		/// = 34.
		/// </summary>
		public int RecalcHeight
		{
			get
			{
				int     l_Height = 0;
				int     l_Add;

				CalcElementOrder();

				for( int i=0; i<m_message_info.Data.Count; i++ )
				{
					l_Add =  CalculateSubMessageHeight( i, CreateMVLabel() );
					
					l_Height += l_Add;
				}

				if( l_Height < this.MinimalHeight )
				{
					l_Height = this.MinimalHeight;
				}

				return l_Height;
			}
		}

		/// <summary>
		/// The icon set must be assigned before any layout happens, because CalcElementOrder
		/// returns at once while it is null and the icons' sizes fix the minimal height and the
		/// status, direction and address icon widths.
		/// </summary>
		public IconBitmapCollection IconsCollection
		{
			set
			{
				m_flags_icons = value;
			}
		}

        /// <summary>
        /// The getter returns the table only on the header and the setter stores it only on a row,
        /// so the intended flow is row.ColumnMaxWidth = header.ColumnMaxWidth; rows then hold the
        /// header's own Hashtable, and later header recalculations show up in them.
        /// </summary>
        public Hashtable ColumnMaxWidth
        {
            get
            {
                if (m_header)
                {
                    return m_columns_max_with_list;

                }

                return null;
            }

            set
            {
                if (!m_header)
                {
                    m_columns_max_with_list = value;
                }
            }
        }

        #endregion
        #region Constructor
        /// <summary>
		/// Custom constructor.
		/// </summary>
		public ValueElement( bool header )
		{
			// The image is created with the size the control has at this point;
			// ValueElement_SizeChanged, attached in InitializeComponent, keeps it matched to later
			// sizes.
			m_mv_image    = new MessageViewerImage( this.Size );

			m_header = header;

            // Init runs before InitializeComponent so the flags, offsets and colors have their
            // defaults before any designer code touches the control.
            Init();

			if( !m_header )
			{
				// Only rows get message info; the header keeps m_message_info null, which also
				// routes its ColumnSettings changes to UpdateColumnFields.
				m_message_info = new ValueMessageInfo();
			}

			InitializeComponent();

			if( !m_header )
			{
				// Both kinds of element get the default font, widths and settings; the
				// CalcElementOrder call inside returns early here because the icon set cannot have
				// been assigned yet.
				InitValueElementControls();
			}
			else
			{
				InitValueElementControls();
				// The header then replaces its child controls with column labels and positions
				// them with the starting widths and the zero offsets left by Init.
				InitHeader();
				this.UpdateColumnFields();
			}
		}

        #endregion
		#region Methods
		/// <summary>
		/// Resets the state flags and all x offsets to zero; m_bg_color1 is left for
		/// InitValueElementControls.
		/// </summary>
		private void Init()
		{
			m_old_visible_y_location = -1;
			m_old_visible_height     = -1;

			m_update_active         = false;
			m_update_fields_active  = false;
			m_lock_redraw           = false;
			m_update_necessary      = false;
			m_redraw_image          = false;

			m_error_visible = true;

			m_location_x_status          = 0;
            m_location_x_i2c_adr_icon    = 0;
            m_location_x_i2c_adr         = 0;
            m_location_x_msg_time        = 0;
            m_location_x_abs_time        = 0;
            m_location_x_idle_time       = 0;
            m_location_x_direction       = 0;              
            m_location_x_val_name        = 0;
            m_location_x_data            = 0;
			m_location_x_registers       = 0;
			m_location_x_error           = 0;
			m_location_x_plugins         = 0;

			m_address     = "";
			m_address_icon= "";

			m_bg_color2        = Color.BlanchedAlmond;
			m_sel_color        = SystemColors.Highlight;
		}

		/// <summary>
		/// Redraw requests are only recorded while locked; the lock is a single flag, not a count,
		/// so one EndUpdate releases any number of BeginUpdate calls.
		/// </summary>
		public void BeginUpdate()
		{
			m_lock_redraw = true;
		}

		public void EndUpdate()
		{
			if( !m_lock_redraw )
			{
				return;
			}

			m_lock_redraw = false;

			// Fields are redrawn only if something asked for a redraw while the lock was held.
			if( m_update_necessary )
			{
				m_update_necessary = false;
				UpdateFields();
			}
		}

		/// <summary>
		/// Prepares a redraw without doing it: whether one is pending comes from the message's
		/// Updateable flag, and the background alternates by index, so index 4 gets m_bg_color1 and
		/// index 5 gets m_bg_color2; a negative odd index gives a remainder of -1 and also gets
		/// m_bg_color2.
		/// </summary>
		public void UpdateMessage()
		{
			m_update_necessary = m_message_info.Updateable;

			if( m_message_info.Index % 2 == 0 )
			{
				this.BackColor = m_bg_color1;
			}
			else
			{
				this.BackColor = m_bg_color2;
			}

            // Recomputing the draw color lets the new background take effect unless the row is
            // selected, in which case the selection color stays.
            UpdateElementColors();
		}
   
		/// <summary>
		/// Redraws every entry into the offscreen image, stacking entries top to bottom by their
		/// measured heights, then sets VirtualHeight to the total, draws the full-height number and
		/// time columns and copies the visible slice.
		/// </summary>
		private void UpdateFields()
		{
			int y_location = 0;
            int i;

			int sub_height;

			// While locked the redraw is only remembered, to be done by EndUpdate.
			if( m_lock_redraw )
			{
				m_update_necessary = true;
				return;
			}

			// The header shows column labels, not message fields, and an index of -1 means no
			// message has been assigned.
			if( m_header )
			{
				return;
			}

			if( m_message_info.Index == -1 )
			{
				return;
			}

			// Guards against re-entry, since drawing and layout can raise size events that lead
			// back here.
			if( m_update_fields_active )
			{
				return;
			}

			m_update_fields_active = true;
			// Forcing the copy is needed because the visible slice may be unchanged while its
			// content is new.
			m_redraw_image = true;

			CalcElementOrder();

			try
			{
				// The whole image is cleared first so that cells left blank by this pass do not
				// keep text from an earlier message.
				m_mv_image.Clear( this.m_curr_back_color );

				m_address = "";
				m_address_icon = "";

				for( i = 0; i < m_message_info.Data.Count; i++ )
				{
					// A fresh label is used for measuring each entry; y_location advances by this
					// height after the entry is drawn.
					sub_height =  CalculateSubMessageHeight( i, CreateMVLabel() );

					// The error text takes the place of the value name, registers and data cells
					// when any of those columns is on, the entry's error string is not empty and
					// the error column has width.
					if( ( m_column_settings.ElementValueName ||
						m_column_settings.ElementRegisters  ||
						m_column_settings.ElementData ) &&
						(string) m_message_info.Error[i] != "" && m_error_visible )
					{
						DrawError( i, y_location, sub_height );
					}
					else
					{
						DrawRegisters( i, y_location, sub_height);

						// With plug-in output, the plug-in text takes the place of the data and
						// value name cells while registers are still drawn.
						if( !m_message_info.PlugIns )
						{
							DrawData( i, y_location, sub_height );
							DrawValName( i, y_location, sub_height );
						}
						else
						{
							DrawPlugInsMessage( i, y_location, sub_height );
						}
					}

					// Status, address and direction cells are drawn for every entry whatever the
					// value cells show.
					DrawStatusIcons( i, y_location, sub_height );

					// The address icon must be drawn before the address, because DrawAddressIcon
					// compares against m_address before DrawAddress updates it to this entry's
					// address.
					DrawAddressIcon( i, y_location, sub_height );
					DrawAddress(i, y_location, sub_height );
					
					DrawDirectionIcon( i, y_location, sub_height );
					
					y_location = y_location + sub_height;
				}
			}
			catch( Exception ex )
			{
				Framework.ExceptionHandler( ex, "Trace Function Window", "MessageViewerControl", "ValueElement.UpdateFields(...)", Framework.EExceptionPriority.MEDIUM );
			}
			finally
			{
				// Running in finally, the virtual height becomes the sum reached so far even when
				// an entry throws, and the number and time columns are still drawn down to that
				// height.
				if( this.VirtualHeight != y_location )
				{
					this.VirtualHeight = y_location;
				}


				// Number and time columns are drawn once per message as a single cell spanning all
				// entries, not once per entry.
				DrawNumber( y_location );
				DrawMessageTime( y_location );
				DrawAbsoluteTime( y_location );
				DrawIdleTime( y_location );
				
				RedrawImage();

				m_update_fields_active = false;
			}
		}

		/// <summary>
		/// Copies the part of the offscreen image that is currently on screen into the picture box.
		/// For example, with VisibleLocation 40 and VisibleHeight 60, the box becomes 60 pixels
		/// tall and shows image rows 40 to 99.
		/// </summary>
		private void RedrawImage()
		{
			int width;
			int y_location;
			int height;

			// Without a parent there is no visible area to compute, so nothing is copied.
			if( Parent == null )
				return;

			width       = Width;
			y_location  = (int) this.VisibleLocation;
			height      = this.VisibleHeight;

			if( y_location == m_old_visible_y_location && height == m_old_visible_height && !m_redraw_image )
			{
				return;
			}

			// A row scrolled fully out of view has no height to show, and the old slice is kept.
			if( height <= 0 )
			{
				return;
			}

			SuspendLayout();
			m_pic_image.Size = new Size( Size.Width, height );
			m_pic_image.Image = m_mv_image.GetVisibleArea( new Rectangle( 0, y_location, Size.Width, height ) );
			this.ResumeLayout();

			// The slice is cached only after a successful copy, so a skipped call is retried next
			// time.
			m_old_visible_y_location = y_location;
			m_old_visible_height     = height;

			m_redraw_image = false;
		}

		/// <summary>
		/// Positions and sizes the header's column labels from the computed offsets and widths and
		/// shows only the enabled columns; unlike UpdateFields, a locked call is not recorded for
		/// later.
		/// </summary>
		private void UpdateColumnFields()
		{
			if( m_lock_redraw )
			{
				return;
			}

			if( !m_header )
			{
				return;
			}

			// Column labels exist only after InitHeader; until then there is nothing to position.
			if( m_col_number == null )
			{
				return;
			}

			if( m_col_data == null )
			{
				return;
			}

			if( m_update_fields_active )
			{
				return;
			}

			m_update_fields_active = true;

			SuspendLayout();

			try
			{
				m_col_number.Location   = new Point( 0, 0 );
				m_col_number.Size       = new Size( m_number_width, Height );
				m_col_number.Visible    = m_column_settings.ElementNumber;

				m_col_msg_time.Location = new Point( m_location_x_msg_time, 0 );
				m_col_msg_time.Size     = new Size( m_msg_time_width, Height );
				m_col_msg_time.Visible  = m_column_settings.ElementMsgTime;

				m_col_abs_time.Location = new Point( m_location_x_abs_time, 0 );
				m_col_abs_time.Size     = new Size( m_abs_time_width, Height );
				m_col_abs_time.Visible  = m_column_settings.ElementAbsTime;

				m_col_idle_time.Location= new Point( m_location_x_idle_time, 0 );
				m_col_idle_time.Size    = new Size( m_idle_time_width, Height );
				m_col_idle_time.Visible = m_column_settings.ElementIdleTime;
              
				m_col_data.Location     = new Point( m_location_x_data, 0 );
				m_col_data.Size         = new Size( m_val_data_width, Height ); ;
				m_col_data.Visible      = m_column_settings.ElementData;
       
				m_col_status.Location   = new Point( m_location_x_status, 0 );
				m_col_status.Size       = new Size( m_status_width, Height );
				m_col_status.Visible    = m_column_settings.ElementIcons;
         
				// The address label spans both the icon and the address text, so one heading
				// covers two drawn columns.
				m_col_adr.Location      = new Point( m_location_x_i2c_adr_icon, 0 );
				m_col_adr.Size          = new Size( m_address_icon_width + m_address_width, Height );
				m_col_adr.Visible       = m_column_settings.ElementAddress; 

				m_col_direction.Location= new Point( m_location_x_direction, 0 );
				m_col_direction.Size    = new Size( m_direction_width, Height );
				// Status and direction headings share the icons setting, matching DrawStatusIcons
				// and DrawDirectionIcon.
				m_col_direction.Visible = m_column_settings.ElementIcons;

				m_col_val_name.Location = new Point( m_location_x_val_name, 0 );
				m_col_val_name.Size     = new Size( m_val_name_width, Height );
				m_col_val_name.Visible  = m_column_settings.ElementValueName;

				m_col_registers.Location= new Point( m_location_x_registers, 0 );
				m_col_registers.Size    = new Size( m_val_registers_width, Height );
				m_col_registers.Visible = m_column_settings.ElementRegisters;
			}
			catch( Exception ex )
			{
				Framework.ExceptionHandler( ex, "Trace Function Window", "MessageViewerControl", "ValueElement.UpdateColumnFields(...)", Framework.EExceptionPriority.MEDIUM );
			}
			finally
			{
				this.ResumeLayout();

				m_update_fields_active = false;
			}
		}

        /// <summary>
        /// Picks the drawing background: the row's own alternating color when unselected, the
        /// selection color when selected.
        /// </summary>
        private void UpdateElementColors()
        {
            if (!this.Selected)
            {
                m_curr_back_color = this.BackColor;
            }
            else
            {
                m_curr_back_color = m_sel_color;
            }
        }

        /// <summary>
        /// Sets defaults shared by rows and the header. With a font width of 7 pixels, for example,
        /// the time columns start at 77, the number at 56, the value name at 112 and registers and
        /// data at 105. Icon-based widths start at 0 because the icon sizes are not known yet.
        /// </summary>
        private void InitValueElementControls()
        {
            m_bg_color1 = Color.White;
            m_select_args = new SelectEventArgs();

            m_column_settings = new ValueElementColumns();

            m_font = new Font( "Lucida Console", 8.0f );

            m_mvlbl_temp = CreateMVLabel();

            m_minimal_times_width = m_mvlbl_temp.FontWidth * 11;
            m_minimal_number_width= m_mvlbl_temp.FontWidth * 8;
            m_minimal_val_name_width = m_mvlbl_temp.FontWidth * 16;
            m_minimal_reg_name_width = m_mvlbl_temp.FontWidth * 15;
            m_minimal_data_width = m_mvlbl_temp.FontWidth * 15;

            m_number_width = m_minimal_number_width;
            m_status_width = 0;
            m_address_icon_width = 0;
            m_address_width = ValueElement.ADDRESS_WIDTH;            
            m_idle_time_width = m_minimal_times_width;
            m_abs_time_width = m_minimal_times_width;
            m_msg_time_width = m_minimal_times_width;
            m_direction_width = 0;
            m_val_name_width = m_minimal_val_name_width;
            m_val_data_width = m_minimal_data_width;
            m_val_registers_width = m_minimal_reg_name_width;
            m_val_error_width = 0;
            m_val_plugins_width = 0;

            CalcElementOrder();
		}

		/// <summary>
		/// Height of one entry: the largest needed height among its visible text cells, at least
		/// MinimalHeight, plus 3 pixels of padding. For example, with MinimalHeight 19, an address
		/// needing 12 and data needing 30, the result is 33. When the entry's error string is not
		/// empty, only the address and the error text are measured.
		/// </summary>
		private int CalculateSubMessageHeight( int index, MessageViewerLabel mvlbl_temp )
		{
			int sub_height = this.MinimalHeight;
			int temp_sub_height;

			try
			{
				if( m_column_settings.ElementAddress )
				{
					mvlbl_temp.TextAlign = ContentAlignment.TopLeft;

					temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.Address[index], m_address_width );

					if( temp_sub_height > sub_height )
					{
						sub_height = temp_sub_height;
					}
				}

				// An empty error string selects the normal cells; inside, the plug-in flag picks
				// between value name, registers and data, or the plug-in text and data.
				if( (string) m_message_info.Error[index] == "" )
				{
					if( !m_message_info.PlugIns )
					{
						if( m_column_settings.ElementValueName )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopRight;

							temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.ValueName[index], m_val_name_width );

							if( temp_sub_height > sub_height )
							{
								sub_height = temp_sub_height;
							}
						}


						if( m_column_settings.ElementRegisters )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopRight;

							temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.Registers[index], m_val_registers_width);

							if( temp_sub_height > sub_height )
							{
								sub_height = temp_sub_height;
							}
						}

						if( m_column_settings.ElementData )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopLeft;

							temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.Data[index], m_val_data_width );

							if( temp_sub_height > sub_height )
							{
								sub_height = temp_sub_height;
							}
						}
					}
					else
					{
						if( m_column_settings.ElementData || m_column_settings.ElementValueName )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopRight;

							temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.PlugInsMessage[index], m_val_plugins_width );

							if( temp_sub_height > sub_height )
							{
								sub_height = temp_sub_height;
							}
						}

						if( m_column_settings.ElementData )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopLeft;

							temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.Data[index], m_val_data_width );

							if( temp_sub_height > sub_height )
							{
								sub_height = temp_sub_height;
							}
						}
					}
				}
				else
				{
					// The error is measured against the full error width, which spans every value
					// column.
					if( ( m_column_settings.ElementValueName || m_column_settings.ElementRegisters  || m_column_settings.ElementData ) &&
						(string) m_message_info.Error[index] != "" && m_error_visible )
					{
						mvlbl_temp.TextAlign = ContentAlignment.TopRight;

						temp_sub_height = mvlbl_temp.GetNeededHeight( (string) m_message_info.Error[index], m_val_error_width );

						if( temp_sub_height > sub_height )
						{
							sub_height = temp_sub_height;
						}
					}
				}
			}
			catch( Exception ex )
			{
				// A failed measurement is reported and the height found so far is still returned
				// with its padding.
				Framework.ExceptionHandler( ex, "Trace Function Window", "MessageViewerControl", "ValueElement.CalculateSubMessageHeight(...)", Framework.EExceptionPriority.MEDIUM );
			}

			return sub_height + 3;
		}

		/// <summary>
		/// Builds the header's column labels in place of the picture box: Controls.Clear removes
		/// m_pic_image, so a header shows only labels. The width table is created here, which makes
		/// the header its only creator.
		/// </summary>
		private void InitHeader()
		{
			if( !m_header )
			{
				return;
			}

			if( m_update_fields_active )
			{
				return;
			}

			m_update_fields_active = true;

            m_columns_max_with_list = new System.Collections.Hashtable();
            // With no icons assigned yet, this call returns at once and the widths used below are
            // the defaults from InitValueElementControls.
            this.CalcElementOrder();

			this.SuspendLayout();
			Controls.Clear();

			// The width passed only chooses automatic sizing for the labels given 0, here status
			// and direction; real label sizes are set later in UpdateColumnFields.
			m_col_number =       CreateAdvColumnLabel( m_number_width, "m_col_number", "Number" );
			m_col_msg_time =     CreateAdvColumnLabel( m_msg_time_width, "m_col_msg_time", "Msg. Time" );
			m_col_abs_time =     CreateAdvColumnLabel( m_abs_time_width, "m_col_abs_time", "Abs. Time" );
			m_col_idle_time =    CreateAdvColumnLabel( m_idle_time_width, "m_col_idle_time", "Idle Time" );
			m_col_data =         CreateAdvColumnLabel( m_val_data_width, "m_col_data", "Data" );
			m_col_status =       CreateAdvColumnLabel( 0, "m_col_status", "Status" );
			m_col_adr =          CreateAdvColumnLabel( 10, "m_col_adr", "Address" );
			m_col_direction =    CreateAdvColumnLabel( 00, "m_col_direction", "Dir" );
			m_col_val_name =     CreateAdvColumnLabel( 10, "m_col_val_name", "Value" );
			m_col_registers =    CreateAdvColumnLabel( m_val_registers_width, "m_col_registers", "Registers" );

			Controls.Add( m_col_number );
			Controls.Add( m_col_msg_time );
			Controls.Add( m_col_abs_time  );
			Controls.Add( m_col_idle_time );
			Controls.Add( m_col_data );
			Controls.Add( m_col_status );
			Controls.Add( m_col_adr );
			Controls.Add( m_col_direction );
			Controls.Add( m_col_val_name );
			Controls.Add( m_col_registers );

			this.ResumeLayout();

			m_update_fields_active = false;
		}

		/// <summary>
		/// The width argument is not applied as a size; zero turns on AutomaticSize and any other
		/// value turns it off.
		/// </summary>
		private AdvancedColumnLabel CreateAdvColumnLabel( int width, string name, string text )
		{
			AdvancedColumnLabel column;

			column = new AdvancedColumnLabel();
			column.BackColor = SystemColors.Control;
			column.Name = name;
			column.TextField = text;

			if( width == 0 )
			{
				column.AutomaticSize = true;
			}
			else
			{
				column.AutomaticSize = false;
			}

			return column;
		}

		/// <summary>
		/// Index is copied from the message before the column check, so the base Index used by
		/// selection, tooltip and visibility handling stays current even when the number column is
		/// hidden.
		/// </summary>
		private void DrawNumber( int height )
		{
			Index = m_message_info.Index;

			if( !m_column_settings.ElementNumber )
			{
				return;
			}

			MessageViewerLabel mvlbl_number = CreateMVLabel();

			mvlbl_number.TextAlign = ContentAlignment.TopRight;
			mvlbl_number.Visible   = true;
			// The number cell starts at x 0 and spans the full height of all entries,
			// right-aligned.
			mvlbl_number.Location  = new Point( 0, 0 );
			mvlbl_number.Size      = new Size( m_number_width, height );
			mvlbl_number.TextField = m_message_info.Index.ToString();
		}

		/// <summary>
		/// Draws the message time as one cell spanning all entries; the absolute and idle time
		/// methods below follow the same pattern at their own offsets.
		/// </summary>
		private void DrawMessageTime( int height )
		{
			if( !m_column_settings.ElementMsgTime )
			{
				return;
			}

			MessageViewerLabel mvlbl_number = CreateMVLabel();

			mvlbl_number.Visible    = true;
			mvlbl_number.Location   = new Point( this.m_location_x_msg_time, 0 );
			mvlbl_number.Size       = new Size( this.m_msg_time_width, height );
			mvlbl_number.TextField  = this.m_message_info.MsgTime;
		}

		private void DrawAbsoluteTime( int height )
		{
			if( !m_column_settings.ElementAbsTime )
			{
				return;
			}

			MessageViewerLabel mvlbl_number = CreateMVLabel();

			mvlbl_number.Visible    = true;
			mvlbl_number.Location   = new Point( this.m_location_x_abs_time, 0 );
			mvlbl_number.Size       = new Size( this.m_abs_time_width, height );
			mvlbl_number.TextField  = this.m_message_info.AbsoluteTime;
		}

		private void DrawIdleTime( int height )
		{
			if( !m_column_settings.ElementIdleTime )
			{
				return;
			}

			MessageViewerLabel mvlbl_number = CreateMVLabel();

			mvlbl_number.Visible    = true;
			mvlbl_number.Location   = new Point( this.m_location_x_idle_time, 0 );
			mvlbl_number.Size       = new Size( this.m_idle_time_width, height );
			mvlbl_number.TextField  = this.m_message_info.IdleTime;
		}

		/// <summary>
		/// Draws up to three icons side by side in the status cell, each 1 pixel apart: status at x
		/// 1, PEC status after an ImageOk width, range after a further PecOk width. With 16 pixel
		/// icons that gives x 1, 18 and 35. A string not matched by a case leaves its slot blank.
		/// </summary>
		private void DrawStatusIcons( int index, int y_location, int sub_height )
		{
			Point location;

			if( !m_column_settings.ElementIcons )
			{
				return;
			}

			MessageViewerPictureBox mvpic_status = CreateMVPicBox();

			mvpic_status.Visible  = true;
			mvpic_status.Location = new Point( this.m_location_x_status, y_location );
			mvpic_status.Size     = new Size( this.m_status_width, sub_height );
			mvpic_status.Clear();

		    location = new Point( 1, 1 );
			switch( (string) m_message_info.Status[index] )
			{
				case "OK":
                    mvpic_status.DrawImage( this.m_flags_icons.ImageOk, location );
					break;
				case "ERR":
                    mvpic_status.DrawImage( this.m_flags_icons.ImageErr, location );
					break;
				default:
					break;
			}

			// The PEC slot shows the error icon for both "ERR" and "NACK".
			location = new Point( 1 + m_flags_icons.ImageOk.Width  + 1, 1 );
			switch( (string) m_message_info.PEC_Status[index] )
			{
				case "OK":
                    mvpic_status.DrawImage( this.m_flags_icons.PecOk, location  );
					break;
				case "ERR":
				case "NACK":
                    mvpic_status.DrawImage( this.m_flags_icons.PecError, location );
					break;
				default:
					break;
			}

			location = new Point( 1 + m_flags_icons.ImageOk.Width  + 1 + m_flags_icons.PecOk.Width + 1, 1 );
			switch( (string) m_message_info.OutOfRange[index] )
			{
				case "OK":
                    mvpic_status.DrawImage( this.m_flags_icons.ImageRangeOK, location  );
					break;
				case "RANGE":
                    mvpic_status.DrawImage( this.m_flags_icons.ImageRangeErr, location );
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Shows the address type icon only on the first of consecutive entries with the same
		/// address, leaving the others cleared.
		/// </summary>
		private void DrawAddressIcon( int index, int y_location, int sub_height )
		{
			Point location;

			if( !m_column_settings.ElementAddress )
			{
				return;
			}

			MessageViewerPictureBox mvpic_status = CreateMVPicBox();

			// When the next entry has the same address, the cell keeps only its right border, so
			// the run of equal addresses reads as one merged cell.
			if( index < m_message_info.AddressType.Count - 1 && (string) m_message_info.Address[index] == (string) m_message_info.Address[index+1] )
			{
				mvpic_status.Border = AnchorStyles.Right;
			}


			mvpic_status.Visible  = true;
			mvpic_status.Location = new Point(this.m_location_x_i2c_adr_icon, y_location);
			// The icon cell is sized from the 7-bit icon plus 2 pixels, not from
			// m_address_icon_width.
			mvpic_status.Size     = new Size(m_flags_icons.Image7Bit.Width + 2, sub_height);
		
				
			location = new Point( 1, 1 );
			if( m_address != (string) m_message_info.Address[index] )
			{
				m_address_icon = (string) m_message_info.AddressType[index];

				switch( (string) m_message_info.AddressType[index] )
				{
					case "7":
                        mvpic_status.DrawImage( this.m_flags_icons.Image7Bit, location );
						break;
					case "8":
                        mvpic_status.DrawImage( this.m_flags_icons.Image8Bit, location );
						break;
					case "10":
                        mvpic_status.DrawImage( this.m_flags_icons.Image10Bit, location );
						break;
					default:
						mvpic_status.Clear();
						break;
				}
				return;
			}
			mvpic_status.Clear();
		}

		/// <summary>
		/// Writes the address only where it changes from the previous entry. For example, addresses
		/// 0x50, 0x50, 0x51 show text on entries 0 and 2; entry 0 has only a right border because
		/// entry 1 shares its address.
		/// </summary>
		private void DrawAddress( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementAddress )
			{
				return;
			}

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			if( index < m_message_info.Address.Count - 1 && (string) m_message_info.Address[index] == (string) m_message_info.Address[index+1] )
			{
				mvlbl_temp.Border = AnchorStyles.Right;
			}

			mvlbl_temp.Visible   = true;
			mvlbl_temp.Location  = new Point(this.m_location_x_i2c_adr, y_location ); 
			mvlbl_temp.Size      = new System.Drawing.Size( this.m_address_width, sub_height );
			// An empty address list writes an empty cell instead of indexing into it.
			if( m_message_info.Address.Count > 0 )
			{
				if( m_address != (string) m_message_info.Address[index] )
				{
					m_address = (string) m_message_info.Address[index];
					mvlbl_temp.TextField = m_address;
				}
				else
				{
					mvlbl_temp.TextField = "";
				}
			}
			else
			{
				mvlbl_temp.TextField = "";
			}
		}

		/// <summary>
		/// Shows a TX or RX icon for the entry, clearing the cell for any other direction string.
		/// </summary>
		private void DrawDirectionIcon( int index, int y_location, int sub_height )
		{
			Point location;

			if( !m_column_settings.ElementIcons )
			{
				return;
			}

			MessageViewerPictureBox mvpic_status = CreateMVPicBox();

			mvpic_status.Visible  = true;
			mvpic_status.Location = new Point(this.m_location_x_direction, y_location);
			mvpic_status.Size     = new Size(m_direction_width, sub_height );

			location = new Point( 1, 1 );
			switch( (string) m_message_info.Direction[index] )
			{
				case "TX":
                    mvpic_status.DrawImage( this.m_flags_icons.ImageTx, location );
					break;
				case "RX":
                    mvpic_status.DrawImage( this.m_flags_icons.ImageRx, location );
					break;
				default:
					mvpic_status.Clear();
					break;
			}
		}

		/// <summary>
		/// The error cell starts where the value name would and uses the error width, which
		/// CalcElementOrder sets to everything right of the direction column, so it covers all
		/// value cells.
		/// </summary>
		private void DrawError( int index, int y_line, int sub_height )
		{
			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible  = true;
			mvlbl_temp.Location = new Point(this.m_location_x_error, y_line);
			mvlbl_temp.Size     = new Size( this.m_val_error_width, sub_height );
			if( m_message_info.Error.Count > 0 )
			{
				mvlbl_temp.TextField = (string) m_message_info.Error[index];
			}
			else
			{
				mvlbl_temp.TextField = "";
			}
		}

		private void DrawValName( int index, int Y_Line, int sub_height )
		{
			if( !m_column_settings.ElementValueName )
			{
				return;
			}

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible  = true;
			mvlbl_temp.Location = new Point(this.m_location_x_val_name, Y_Line);
			mvlbl_temp.Size     = new Size(this.m_val_name_width, sub_height);
			// The non-empty check guards only against an empty list, not against an index beyond a
			// shorter list; the registers and data methods below use the same check.
			if(m_message_info.ValueName.Count > 0)
			{
				mvlbl_temp.TextField = (string) m_message_info.ValueName[index];
			}
			else
			{
				mvlbl_temp.TextField = "";
			}
		}

		private void DrawRegisters( int index, int y_location, int sub_height)
		{
			if( !m_column_settings.ElementRegisters )
			{
				return;
			}

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible  = true;
			mvlbl_temp.Location = new Point( this.m_location_x_registers, y_location ); 
			mvlbl_temp.Size     = new Size( this.m_val_registers_width, sub_height );
			if( m_message_info.Registers.Count > 0 )
			{
				mvlbl_temp.TextField = (string) m_message_info.Registers[index];
			}
			else
			{
				mvlbl_temp.TextField = "";
			}
		}
        
		/// <summary>
		/// Every cell gets a new label bound to the shared image, carrying the current background
		/// and selection state; the bottom and right borders form the grid lines between cells.
		/// </summary>
		private MessageViewerLabel CreateMVLabel()
		{
			MessageViewerLabel	mvlbl_temp = new MessageViewerLabel(m_mv_image);

			mvlbl_temp.BorderColor   = SystemColors.InactiveBorder;
			mvlbl_temp.Selected      = this.Selected;
			mvlbl_temp.BackColor     = m_curr_back_color;
			mvlbl_temp.Border        = AnchorStyles.Bottom | AnchorStyles.Right;
			mvlbl_temp.Font          = this.m_font; 
			mvlbl_temp.MinimalHeight = this.MinimalHeight;
			mvlbl_temp.TextAlign     = ContentAlignment.TopLeft;
			mvlbl_temp.TextColor1    = Color.Black;
			mvlbl_temp.TextColor2    = Color.Red;
			mvlbl_temp.TextStyle1    = FontStyle.Regular;
			mvlbl_temp.TextStyle2    = FontStyle.Regular;

			return mvlbl_temp;
		}

		/// <summary>
		/// Icon cells are built the same way as text cells, with the current background and bottom
		/// and right grid borders.
		/// </summary>
		private MessageViewerPictureBox CreateMVPicBox()
		{
			MessageViewerPictureBox mvpic_temp = new MessageViewerPictureBox(m_mv_image);

			mvpic_temp.BackColor  = m_curr_back_color;
			mvpic_temp.Border     = AnchorStyles.Bottom | AnchorStyles.Right;

			return mvpic_temp;
		}

		private void DrawData( int index, int y_line, int sub_height )
		{
			if( !m_column_settings.ElementData )
			{
				return;
			}

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible  = true;
			mvlbl_temp.Location = new Point(this.m_location_x_data, y_line); 
			mvlbl_temp.Size     = new Size(this.m_val_data_width, sub_height);
			if(m_message_info.Data.Count > 0)
			{
				mvlbl_temp.TextField = (string) m_message_info.Data[index];
			}
			else
			{
				mvlbl_temp.TextField = "";
			}
		}      

		/// <summary>
		/// Plug-in text is drawn when either the data or value name column is enabled, at the value
		/// name's x and with the plug-in width, which leaves room for the registers column.
		/// </summary>
		private void DrawPlugInsMessage( int index, int y_line, int sub_height )
		{
			if( !m_column_settings.ElementData && !m_column_settings.ElementValueName )
			{
				return;
			}

			MessageViewerLabel mvlbl_temp = CreateMVLabel();

			mvlbl_temp.Visible  = true;
			mvlbl_temp.Location = new Point(this.m_location_x_plugins, y_line); 
			mvlbl_temp.Size     = new Size(this.m_val_plugins_width, sub_height);
			// The emptiness check is made on Data, not on PlugInsMessage.
			if(m_message_info.Data.Count > 0)
			{
				mvlbl_temp.TextField = (string) m_message_info.PlugInsMessage[index];
			}
			else
			{
				mvlbl_temp.TextField = "";
			}
		}          

		/// <summary>
		/// Central layout step: sets the minimal height, obtains widths (computed on the header,
		/// copied from the table on rows) and accumulates the x offsets. With number 56, status 53,
		/// address icon 17, address 88, all times off and direction 19, status starts at 56, the
		/// address icon at 109, the address at 126, the direction at 214 and the value name at 233.
		/// </summary>
		private void CalcElementOrder()
		{
            if (m_flags_icons == null)
            {
                return;
            }

			// Rows showing icons need room for an icon plus 3 pixels; otherwise one text line plus
			// 1 pixel is enough.
			if( m_column_settings.ElementIcons || m_column_settings.ElementAddress )
			{
				this.MinimalHeight = m_flags_icons.ImageTx.Height + 3;
			}
			else
			{
				this.MinimalHeight = m_mvlbl_temp.FontHeight + 1;
			}

			if( !m_header )
			{
				this.SetElementColumnWidth();
			}
			else
			{
				this.CalcHeaderColumnWidth();
			}
			
			if( m_column_settings.ElementNumber )
			{
				m_location_x_status = m_number_width;
			}
			else
			{
				m_location_x_status = 0;
			}

			m_location_x_i2c_adr_icon    = m_location_x_status + m_status_width;
			m_location_x_i2c_adr         = m_location_x_i2c_adr_icon + m_address_icon_width;
			m_location_x_msg_time        = m_location_x_i2c_adr + m_address_width;
			m_location_x_abs_time        = m_location_x_msg_time + m_msg_time_width;
			m_location_x_idle_time       = m_location_x_abs_time + m_abs_time_width;
			m_location_x_direction       = m_location_x_idle_time + m_idle_time_width;
			
			if( m_header ) 
			{
				// The error column takes everything right of the direction column; plug-in text
				// takes the same minus the registers column.
				m_val_error_width            = Width - ( m_location_x_direction + m_direction_width );
				m_val_plugins_width          = Width - ( m_location_x_direction + m_direction_width + m_val_registers_width );


				// The value columns are refitted so that name, data and registers exactly fill the
				// error width, taking up pixels lost to truncation in CalcHeaderColumnWidth. For
				// example, an error width of 519 with name 150, data 200 and registers 168 makes
				// data 201. Data is adjusted first, then the name, then registers, whichever is
				// not 0.
				if( this.m_val_error_width != m_val_name_width + m_val_data_width + m_val_registers_width  )
				{
					if( m_val_data_width != 0 )
					{
						m_val_data_width = m_val_error_width - ( m_val_name_width + m_val_registers_width );
					}
					else if ( m_val_name_width != 0 )
					{
						m_val_name_width = m_val_error_width - ( m_val_data_width + m_val_registers_width );
					}
					else if( m_val_registers_width != 0 )
					{
						m_val_registers_width = m_val_error_width - ( m_val_data_width + m_val_name_width );
					}
				}

				// The same refit is done for plug-in mode so that name and data fill the plug-in
				// width; with the example above, 519 - 168 = 351 already equals 150 + 201, so
				// nothing changes.
				if( m_val_plugins_width != m_val_name_width + m_val_data_width )
				{
					if( m_val_data_width != 0 )
					{
						m_val_data_width = m_val_plugins_width - m_val_name_width;
					}
					else if ( m_val_name_width != 0 )
					{
						m_val_name_width = m_val_plugins_width - m_val_data_width;
					}
				}

                // These five keys complete the table that CalcHeaderColumnWidth cleared and
                // refilled with the other eight just before.
                m_columns_max_with_list.Add("ValName", m_val_name_width);
                m_columns_max_with_list.Add("ValData", m_val_data_width);
                m_columns_max_with_list.Add("ValRegister", m_val_registers_width);
                m_columns_max_with_list.Add("ValError", m_val_error_width);
                m_columns_max_with_list.Add("ValPlugIns", m_val_plugins_width);

			}

			// Value name, error and plug-in text share one start; data follows the value name and
			// registers follow data, so registers end up rightmost.
			m_location_x_val_name        = m_location_x_direction + m_direction_width;
			m_location_x_error           = m_location_x_direction + m_direction_width;
			m_location_x_plugins         = m_location_x_direction + m_direction_width;
			m_location_x_data            = m_location_x_val_name + m_val_name_width;
			m_location_x_registers       = m_location_x_data + m_val_data_width;

			// On rows this follows the error width copied from the header's table.
			if( m_val_error_width > 0 )
			{
				m_error_visible = true;
			}
			else
			{
				m_error_visible = false;
			}
		}

		/// <summary>
		/// Each enabled column starts at its minimal width and is then set to the Width that its
		/// header label's GetPreferredSize returns; disabled columns get 0. Space left over or
		/// missing is then spread over the address and value columns and the fixed widths are
		/// stored in the table.
		/// </summary>
		private void CalcHeaderColumnWidth()
		{
			if( m_column_settings.ElementNumber )
			{
				m_number_width = m_minimal_number_width;
			    m_number_width = m_col_number.GetPreferredSize(m_number_width,0).Width;
			}
			else
			{
				m_number_width = 0;
			}

			if( m_column_settings.ElementIcons )
			{
				// Room for three status icons with 1 pixel gaps and 2 pixels at the end, 3w + 5
				// for icon width w, for example 53 for 16 pixel icons.
				m_status_width = 1 + m_flags_icons.ImageOk.Width + 1 + m_flags_icons.ImageOk.Width + 1 + m_flags_icons.ImageOk.Width + 2;
                m_status_width = m_col_status.GetPreferredSize(m_status_width,0).Width;

				m_direction_width = m_flags_icons.ImageTx.Width + 3;
                m_direction_width = m_col_direction.GetPreferredSize(m_direction_width,0).Width;
            }
			else
			{
				m_status_width    = 0;
				m_direction_width = 0;
			}

			if( m_column_settings.ElementAddress )
			{
				m_address_icon_width = m_flags_icons.ImageOk.Width + 1;
                m_address_width = ADDRESS_WIDTH;
				m_address_width = m_col_direction.GetPreferredSize(m_address_width + m_address_icon_width,0).Width - this.m_address_icon_width;
			}
			else
			{
				m_address_icon_width = 0;
				m_address_width     = 0;
			}

			if( m_column_settings.ElementMsgTime )
			{
				m_msg_time_width = m_minimal_times_width;
                m_msg_time_width = m_col_msg_time.GetPreferredSize(m_msg_time_width,0).Width;
            }
			else
			{
				m_msg_time_width = 0;
			}

			if( m_column_settings.ElementAbsTime )
			{
				m_abs_time_width = m_minimal_times_width;
                m_abs_time_width = m_col_abs_time.GetPreferredSize(m_abs_time_width,0).Width;
            }
			else
			{
				m_abs_time_width = 0;
			}

			if( m_column_settings.ElementIdleTime )
			{
				m_idle_time_width = m_minimal_times_width;
                m_idle_time_width = m_col_idle_time.GetPreferredSize(m_idle_time_width,0).Width;
            }
			else
			{
				m_idle_time_width = 0;
			}

			if( m_column_settings.ElementValueName )
			{
				m_val_name_width = m_minimal_val_name_width;
                m_val_name_width = m_col_val_name.GetPreferredSize(m_val_name_width,0).Width;
            }
			else
			{
				m_val_name_width = 0;
			}

			if( m_column_settings.ElementData )
			{
				m_val_data_width = m_minimal_data_width;
                m_val_data_width = m_col_data.GetPreferredSize(m_val_data_width,0).Width;
            }
			else
			{
				m_val_data_width = 0;
			}

			if( m_column_settings.ElementRegisters )
			{
				m_val_registers_width = m_minimal_reg_name_width;
                m_val_registers_width = m_col_registers.GetPreferredSize(m_val_registers_width,0).Width;
            }
			else
			{
				m_val_registers_width = 0;
			}

			// Pixels left after every column's width; this can be negative when the row is
			// narrower than the enabled columns need.
			int free = Width - m_number_width - m_status_width - m_direction_width - m_address_icon_width - m_address_width - m_msg_time_width - m_abs_time_width - m_idle_time_width - m_val_name_width - m_val_data_width - m_val_registers_width;
			
			m_error_visible = true;

			// Setzen der Spalten
			if( free > m_minimal_data_width )
			{
				float     adr_split = 0;
				float     name_split = 0;
				float     reg_split = 0;

				// Each combination of enabled address, value name, registers and data columns gets
				// fixed shares of the free space; data receives whatever the three shares leave,
				// so when only data is on, or no combination matches, data gets it all.
				if( !m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split = 0;
					reg_split  = 0;
				}
				else if( !m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split = 0;
					reg_split  = 1; 
				}
				else if( !m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split = 0;
					reg_split  = 1.0f / 4.0f;
				}
				else if( !m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split = 1;
					reg_split  = 0;
				}
				else if( !m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split = 1.0f / 2.0f;
					reg_split  = 0;    
				}
				else if( !m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split =  3.0f / 4.0f;
					reg_split  = 1.0f / 4.0f;
				}
				else if( !m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0;
					name_split = 0.417f;
					reg_split  = 1.0f / 4.0f;
				}
				else if( m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )
				{
					adr_split  = 1.0f;
					name_split = 0;
					reg_split  = 0;
				}
				else if( m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 1.0f / 4.0f;
					name_split = 0;
					reg_split  = 0;     
				}
				else if( m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )                                       
				{
					adr_split  = 1.0f / 4.0f;
					name_split = 0;
					reg_split  = 3.0f / 4.0f;
				}
				else if( m_column_settings.ElementAddress &&
					!m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0.333f;
					name_split = 0;
					reg_split  = 1.0f / 4.0f;
				}
				else if( m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )
				{
					adr_split  = 1.0f / 4.0f;
					name_split = 3.0f / 4.0f;
					reg_split  = 0;           
				}
				else if( m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					!m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0.333f;
					name_split = 0.333f;
					reg_split  = 0; 
				}
				else if( m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					!m_column_settings.ElementData )
				{
					adr_split  = 0.333f;
					name_split = 0.417f;
					reg_split  = 1.0f / 4.0f;  
				}
				else if( m_column_settings.ElementAddress &&
					m_column_settings.ElementValueName &&
					m_column_settings.ElementRegisters &&
					m_column_settings.ElementData )
				{
					adr_split  = 0.1665f;
					name_split = 0.333f;
					reg_split  = 0.1665f;
				}

				// With free 400 and all four columns on, address gains 66, the value name 133,
				// registers 66 and data 133; the 2 pixels lost to truncation are taken up when
				// CalcElementOrder refits the value columns.
				m_address_width    += (int) ( free * adr_split );
				m_val_name_width   += (int) ( free * name_split );
				m_val_registers_width  += (int) ( free * reg_split );
				m_val_data_width   += (int) ( free - ( free * adr_split + free * name_split + free * reg_split ) );
			}
			else if( m_column_settings.ElementData && m_val_data_width + free > 0 )
			{
				m_val_data_width += free;
			}
			else
			{
				// Otherwise data is dropped and its width returned to the pool, then the value
				// name is tried the same way, then registers, and the address finally takes what
				// remains. For example, data 105 and free -150 drop data to 0 and leave -45, which
				// shrinks a value name of 112 to 67.
				free += m_val_data_width;
				m_val_data_width = 0;
				if( m_column_settings.ElementValueName && m_val_name_width + free > 0 )
				{
					m_val_name_width += free;
				}
				else
				{
					free += m_val_name_width;
					m_val_name_width = 0;
					if( m_column_settings.ElementRegisters && m_val_registers_width + free > 0 )
					{
						m_val_registers_width += free;
					}
					else
					{
						free += m_val_registers_width;
						m_val_registers_width = 0;
						if( m_column_settings.ElementAddress )
						{
							m_address_width += free;
						}
					}
				}
			}
			
            // The table is cleared before refilling because the value column keys are added again
            // by CalcElementOrder.
            m_columns_max_with_list.Clear();
            m_columns_max_with_list.Add("Number",m_number_width);
            m_columns_max_with_list.Add("Status",m_status_width);
            m_columns_max_with_list.Add("AddrIcon",m_address_icon_width);
            m_columns_max_with_list.Add("Address",m_address_width);
            m_columns_max_with_list.Add("MsgTime",m_msg_time_width);
            m_columns_max_with_list.Add("AbsTime",m_abs_time_width);
            m_columns_max_with_list.Add("IdleTime",m_idle_time_width);
            m_columns_max_with_list.Add("DirIcon",m_direction_width);
        }

        /// <summary>
        /// Copies all thirteen widths from the header's table; every key must be present, since
        /// unboxing the null returned for a missing key throws.
        /// </summary>
        private void SetElementColumnWidth()
        {
            m_number_width = (int)m_columns_max_with_list["Number"];
            m_status_width = (int)m_columns_max_with_list["Status"];
            m_direction_width = (int)m_columns_max_with_list["DirIcon"];
            m_address_icon_width = (int)m_columns_max_with_list["AddrIcon"];
            m_address_width = (int)m_columns_max_with_list["Address"];
            m_msg_time_width = (int)m_columns_max_with_list["MsgTime"];
            m_abs_time_width = (int)m_columns_max_with_list["AbsTime"];
            m_idle_time_width = (int)m_columns_max_with_list["IdleTime"];
            m_val_name_width = (int)m_columns_max_with_list["ValName"];
            m_val_data_width = (int)m_columns_max_with_list["ValData"];
            m_val_registers_width = (int)m_columns_max_with_list["ValRegister"];
            m_val_error_width = (int)m_columns_max_with_list["ValError"];
            m_val_plugins_width = (int)m_columns_max_with_list["ValPlugIns"];
        }

		/// <summary>
		/// Tooltip text made from the row's index, such as "Message: 12".
		/// </summary>
		private string BuildtoolTip()
		{
			string ret;

			ret = "Message: " + Index;

			return ret;
		}

		#endregion
		#region Eventhandler

		/// <summary>
		/// The tooltip is shown only when the content is taller than the element, that is when part
		/// of the row is cut off.
		/// </summary>
		private void m_pic_image_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( this.VirtualHeight > this.Height )
			{
				this.toolTip.SetToolTip( (System.Windows.Forms.Control) sender, this.BuildtoolTip() );
			}
			else
			{
				this.toolTip.SetToolTip( (System.Windows.Forms.Control) sender, "" );
			}
		}

		/// <summary>
		/// Focus moves to the parent list before the select event is raised with this row's index.
		/// </summary>
		private void SelectItem(object sender, System.EventArgs e)
		{
			m_select_args.Index = this.Index;
			this.Parent.Focus();
			this.OnSelectEvent( m_select_args );
		}

		private void ValueElement_DoubleClick(object sender, System.EventArgs e)
		{
			m_select_args.Index = this.Index;
			this.OnDoubleClickEvent( m_select_args );
		}

		/// <summary>
		/// The offscreen image follows the new size even while redraws are locked or the size is
		/// empty, so later drawing uses the right dimensions. Layout is then redone, and the header
		/// repositions and refreshes its labels while a row redraws its fields; m_update_active
		/// stops re-entry from size changes caused by that work.
		/// </summary>
		private void ValueElement_SizeChanged(object sender, System.EventArgs e)
		{
			m_mv_image.Size = this.Size;

			if( m_lock_redraw )
			{
				return;
			}

			if( this.Height == 0 || this.Width == 0 )
			{
				return;
			}

			if( m_update_active )
			{
				return;
			}

			m_update_active = true;

			CalcElementOrder();

			if( m_col_number != null && m_header )
			{
				UpdateColumnFields();
				m_col_number.UpdateLabel();
				m_col_msg_time.UpdateLabel();
				m_col_abs_time.UpdateLabel();
				m_col_idle_time.UpdateLabel();
				m_col_status.UpdateLabel();
				m_col_direction.UpdateLabel();
				m_col_adr.UpdateLabel();
				m_col_data.UpdateLabel();
				m_col_val_name.UpdateLabel();
				m_col_registers.UpdateLabel();
			}
			else
			{
				UpdateFields();
			}

			m_update_active = false;
		}

		/// <summary>
		/// Scrolling only re-copies the visible slice, and RedrawImage skips the copy when the
		/// slice is unchanged.
		/// </summary>
		private void ValueElement_VirtualLocationChanged( object sender )
		{
			RedrawImage();
		}

		/// <summary>
		/// A redraw put off while the element was hidden or locked is carried out when it becomes
		/// visible, provided a message index is set.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged (e);
			if( !this.Visible )
			{
				return;
			}

			if( m_update_necessary && Index != -1 )
			{
				m_update_necessary = false;

				if( m_col_number != null && m_header )
				{
					UpdateColumnFields();
					m_col_number.UpdateLabel();
					m_col_msg_time.UpdateLabel();
					m_col_abs_time.UpdateLabel();
					m_col_idle_time.UpdateLabel();
					m_col_status.UpdateLabel();
					m_col_direction.UpdateLabel();
					m_col_adr.UpdateLabel();
					m_col_data.UpdateLabel();
					m_col_val_name.UpdateLabel();
					m_col_registers.UpdateLabel();
				}
				else
				{
					UpdateFields();
				}
			}
		}

		#endregion
	} // class ValueElement

} // namespace brabevex.I2cStudio
