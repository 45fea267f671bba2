/*
 * Renders one row of a message list or, when constructed with header true, the column header above
 * such rows. The header creates column label controls and computes every column width from its own
 * width and the ColumnSettings flags. It stores those widths in a Hashtable exposed through
 * ColumnMaxWidth, and a row reads its widths from the same keys, so a row needs that table and the
 * icon collection before its columns can be laid out. A row paints each sub-message of its
 * RegisterMessageInfo into an offscreen MessageViewerImage through short-lived cell helpers, then
 * copies only the currently visible strip into its single PictureBox. BeginUpdate/EndUpdate, the
 * m_update_necessary flag and visibility changes postpone repainting, and the
 * m_update_fields_active and m_update_active flags drop re-entrant layout passes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// The constructor argument fixes whether this is a header or a data row. Most drawing paths
	/// return early for the header, and the column-label paths return early for rows.
	/// </summary>
	public class RegisterElement : ListerElement
	{
		#region Constants
		/// <summary>
		/// Starting width of the address column: 11 times 8 = 88 pixels. The header may widen it
		/// through the address label's preferred size and through spare width.
		/// </summary>
		private const int ADDRESS_WIDTH = 11 * 8;
		private const int ELEMENT_COUNT = 7;
		#endregion

		#region Components
		private System.ComponentModel.IContainer components;
		private PictureBox m_pic_image;
		private System.Windows.Forms.ToolTip toolTip;
		#endregion

		#region Fields
		/// <summary>
		/// Offscreen bitmap holding the whole row at its full virtual height. Every cell helper is
		/// created over it, and RedrawImage shows a strip of it.
		/// </summary>
		private MessageViewerImage m_mv_image;
		/// <summary>
		/// Visible strip last copied to m_pic_image. The starting value -1 never matches a real
		/// location, so the first RedrawImage always copies.
		/// </summary>
		private int m_old_visible_y_location;
		private int m_old_visible_height;
		/// <summary>
		/// Minimum column widths in pixels, derived from the font's character width in
		/// InitRegisterElementControls.
		/// </summary>
		private int m_minimal_number_width;
		private int m_minimal_times_width;
		private int m_minimal_reg_name_width;
		private int m_minimal_data_width;
		private RegisterMessageInfo m_message_info;
		private RegisterElementColumns m_column_settings;
		/// <summary>
		/// Re-entrancy guard for RegisterElement_SizeChanged.
		/// </summary>
		private bool m_update_active;
		/// <summary>
		/// Re-entrancy guard shared by UpdateFields, UpdateColumnFields and InitHeader, so a layout
		/// pass started from inside another one is dropped.
		/// </summary>
		private bool m_update_fields_active;
		/// <summary>
		/// Set by BeginUpdate. While it is true, UpdateFields only records m_update_necessary and
		/// RegisterElement_SizeChanged skips layout.
		/// </summary>
		private bool m_lock_redraw;
		/// <summary>
		/// A repaint is pending. EndUpdate, or the element becoming visible, clears it and performs
		/// the repaint.
		/// </summary>
		private bool m_update_necessary;
		private bool m_header;
		/// <summary>
		/// Forces RedrawImage to copy even when the visible strip has not moved, because the
		/// offscreen content has changed.
		/// </summary>
		private bool m_redraw_image;
		/// <summary>
		/// Column widths in pixels. The header computes them, and rows copy them from
		/// m_columns_max_with_list.
		/// </summary>
		private int m_number_width;
		private int m_status_width;
		private int m_address_icon_width;
		private int m_address_width;
		private int m_idle_time_width;
		private int m_abs_time_width;
		private int m_msg_time_width;
		private int m_direction_width;
		private int m_reg_name_width;
		private int m_reg_data_width;
		private int m_reg_error_width;
		private int m_reg_plugins_width;
		/// <summary>
		/// Left x of each column, recomputed in CalcElementOrder as a running sum of the widths to
		/// its left.
		/// </summary>
		private int m_location_x_status;
		private int m_location_x_i2c_adr_icon;
		private int m_location_x_i2c_adr;
		private int m_location_x_msg_time;
		private int m_location_x_abs_time;
		private int m_location_x_idle_time;
		private int m_location_x_direction;
		private int m_location_x_reg_name;
		private int m_location_x_data;
		private int m_location_x_error;
		private int m_location_x_plugins;
		/// <summary>
		/// Address of the previous sub-message during one UpdateFields pass, so a repeated address
		/// is printed and given an icon only once.
		/// </summary>
		private string m_address;
		private string m_address_icon;
		private Color m_bg_color1;
		private Color m_bg_color2;
		private Color m_sel_color;
		/// <summary>
		/// Effective background: BackColor, or m_sel_color while selected. New cell helpers and the
		/// image Clear both use it.
		/// </summary>
		private Color m_curr_back_color;
		private Font m_font;
		private IconBitmapCollection m_flags_icons;
		private SelectEventArgs m_select_args;
		private AdvancedColumnLabel m_col_number;
		private AdvancedColumnLabel m_col_status;
		private AdvancedColumnLabel m_col_adr;
		private AdvancedColumnLabel m_col_msg_time;
		private AdvancedColumnLabel m_col_abs_time;
		private AdvancedColumnLabel m_col_idle_time;
		private AdvancedColumnLabel m_col_direction;
		private AdvancedColumnLabel m_col_reg_name;
		private AdvancedColumnLabel m_col_data;
		/// <summary>
		/// Kept only as a source of font metrics: its FontWidth sets the minimal widths, and its
		/// FontHeight sets the minimal height when no icons are shown.
		/// </summary>
		private MessageViewerLabel m_mvlbl_temp;
		/// <summary>
		/// Map from column name to width. The header creates and fills it, rows receive it through
		/// ColumnMaxWidth, and SetElementColumnWidth reads it.
		/// </summary>
		private Hashtable m_columns_max_with_list;
		#endregion

		/// <summary>
		/// <para>Dispose</para>
		/// <para>Bereinigen aller verwendeten Ressourcen.</para>
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container, which owns the tooltip, is disposed here before the
			// base class.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generierter Code
		/// <summary>
		/// <para>InitializeComponent-Methode</para>
		/// Initialisieren der Designer-Komponenten
		/// Benötigte Methode für die Designerunterstützung
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.toolTip = new System.Windows.Forms.ToolTip( this.components );
			this.m_pic_image = new System.Windows.Forms.PictureBox();

			( (System.ComponentModel.ISupportInitialize)( this.m_pic_image ) ).BeginInit();
			this.SuspendLayout();
			// 
			// m_pic_image
			// 
			this.m_pic_image.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.m_pic_image.Location = new System.Drawing.Point( 0, 0 );
			this.m_pic_image.Name = "m_pic_image";
			this.m_pic_image.Size = new System.Drawing.Size( 752, 20 );
			this.m_pic_image.TabIndex = 12;
			this.m_pic_image.TabStop = false;
			this.m_pic_image.Click += new System.EventHandler( this.SelectItem );
			this.m_pic_image.DoubleClick += new System.EventHandler( this.RegisterElement_DoubleClick );
			this.m_pic_image.MouseMove += new System.Windows.Forms.MouseEventHandler( this.m_pic_image_MouseMove );

			// 
			// RegisterElement
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6, 13 );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add( this.m_pic_image );
			this.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 0 );
			this.Name = "RegisterElement";
			this.Size = new System.Drawing.Size( 752, 20 );
			this.VirtualLocationChanged += new brabevex.I2cStudio.ListerElement.VirtualLocationChangedHandler( this.RegisterElement_VirtualLocationChanged );
			this.SizeChanged += new System.EventHandler( this.RegisterElement_SizeChanged );

			( (System.ComponentModel.ISupportInitialize)( this.m_pic_image ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion
		#region Properties
		/// <summary>
		/// Chooses the selection colour: highlight while the containing control is active, gray
		/// otherwise. The new colour reaches m_curr_back_color only when UpdateElementColors next
		/// runs, through Selected or UpdateMessage.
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

				if( this.ControlActive )
					m_sel_color = System.Drawing.SystemColors.Highlight;
				else
					m_sel_color = System.Drawing.Color.Gray;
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
				// Setting the same value returns at once. A real change recolours the background
				// and repaints the row; UpdateFields ignores the header.
				if( this.Selected == value )
					return;

				base.Selected = value;

				this.UpdateElementColors();
				this.UpdateFields();
			}
		}

		public RegisterElementColumns ColumnSettings
		{
			get
			{
				return m_column_settings;
			}
			set
			{
				// Replacing the settings recomputes the column positions. A row postpones its
				// repaint by setting m_update_necessary, while the header, whose m_message_info
				// stays null, lays out its labels at once.
				m_column_settings = value;

				CalcElementOrder();

				if( m_message_info != null )
					m_update_necessary = true;
				else
					this.UpdateColumnFields();
			}
		}
		public RegisterMessageInfo RegisterMessageInfos
		{
			// Setting this does not repaint; UpdateMessage and UpdateFields read the object later.
			set
			{
				m_message_info = value;
			}
			get
			{
				return m_message_info;
			}
		}

		/// <summary>
		/// <para>RecalcHeight-Methode</para>
		/// <para>Gibt die Höhe zurück die benötigt wird, um das RegisterElement darzustellen</para>
		/// </summary>
		public int RecalcHeight
		{
			get
			{
				// Sums CalculateSubMessageHeight over every entry of Data, with a fresh measuring
				// label each time, and never returns less than MinimalHeight. Two sub-messages of
				// 22 and 35 give 57; no entries give MinimalHeight. It needs a row, because the
				// header has no message info.
				int needed_height = 0;

				this.CalcElementOrder();

				for( int i = 0; i < m_message_info.Data.Count; i++ )
				{
					needed_height += this.CalculateSubMessageHeight( i, CreateMVLabel() );
				}

				if( needed_height < this.MinimalHeight )
					needed_height = this.MinimalHeight;

				return needed_height;
			}
		}
		/// <summary>
		/// Must be set before any width layout, because CalcElementOrder does nothing while it is
		/// null.
		/// </summary>
		public IconBitmapCollection IconsCollection { set { m_flags_icons = value; } }
		/// <summary>
		/// Only the header hands out its table (rows return null), and only rows accept one (the
		/// header ignores the setter). A row's widths can therefore only come from a table handed
		/// in from outside.
		/// </summary>
		public Hashtable ColumnMaxWidth
		{
			get
			{
				if( !m_header )
					return null;
				else
					return m_columns_max_with_list;
			}
			set
			{
				if( m_header )
					return;

				m_columns_max_with_list = value;
			}
		}
		#endregion

		/// <summary>
		/// <para>RegisterElement-Konstruktor</para>
		/// <para>Konstruktor for RegisterElement</para>
		/// </summary>
		public RegisterElement( bool header )
		{
			// The offscreen image starts at the control's default size, and
			// RegisterElement_SizeChanged resizes it later.
			m_mv_image = new MessageViewerImage( this.Size );
			m_header = header;

			this.Init();

			// Rows get an empty RegisterMessageInfo. The header keeps null, which the
			// ColumnSettings setter uses to tell the two kinds apart.
			if( !m_header )
				m_message_info = new RegisterMessageInfo();

			//
			// Erforderlich für die Windows Form-Designer-Unterstützung
			//
			this.InitializeComponent();

			// Both kinds need InitRegisterElementControls for the settings, font metrics and
			// default widths. The header then replaces its children with column labels and
			// positions them.
			if( !m_header )
				this.InitRegisterElementControls();
			else
			{
				this.InitRegisterElementControls();
				this.InitHeader();
				UpdateColumnFields();
			}
		}

		#region private Functions
		/// <summary>
		/// <para>Init-Methode</para>
		/// <para>Initialisiert alle privaten Felder dieser Klasse und Basisklasse</para>
		/// </summary>
		private void Init()
		{
			m_old_visible_y_location = -1;
			m_old_visible_height = -1;

			m_update_active = false;
			m_update_fields_active = false;
			m_lock_redraw = false;
			m_update_necessary = false;
			m_redraw_image = false;

			m_location_x_status = 0;
			m_location_x_i2c_adr_icon = 0;
			m_location_x_i2c_adr = 0;
			m_location_x_msg_time = 0;
			m_location_x_abs_time = 0;
			m_location_x_idle_time = 0;
			m_location_x_direction = 0;
			m_location_x_reg_name = 0;
			m_location_x_data = 0;
			m_location_x_error = 0;
			m_location_x_plugins = 0;

			m_address = "";
			m_address_icon = "";

			// Odd-indexed rows use beige. m_bg_color1 (white) is set in
			// InitRegisterElementControls.
			m_bg_color2 = System.Drawing.Color.Beige;
			m_sel_color = System.Drawing.SystemColors.Highlight;
		}
		/// <summary>
		/// <para>BeginUpdate-Methode</para>
		/// <para>Verhindert das aktuallisieren dieser Etikette</para>
		/// </summary>
		public void BeginUpdate()
		{
			// Only raises the lock. Repaints requested in the meantime are replayed once by
			// EndUpdate.
			m_lock_redraw = true;
		}
		/// <summary>
		/// <para>EndUpdate-Methode</para>
		/// <para>Ermöglicht das aktualisieren dieser Etikette</para>
		/// </summary>
		public void EndUpdate()
		{
			// Without a preceding BeginUpdate this returns immediately, and any pending repaint is
			// not flushed.
			if( !m_lock_redraw )
				return;

			m_lock_redraw = false;

			// At most one UpdateFields runs, however many repaints were requested during the lock.
			if( m_update_necessary )
			{
				m_update_necessary = false;
				this.UpdateFields();
			}
		}
		/// <summary>
		/// <para>UpdateMessage-Methode</para>
		/// <para>Skin-FunktionAktualisiert die Nachrichten</para>
		/// </summary>
		public void UpdateMessage()
		{
			// Only marks the repaint as due (when Updateable) and sets colours. Drawing happens
			// later, through EndUpdate or OnVisibleChanged.
			m_update_necessary = m_message_info.Updateable;

			// Alternating stripes: an even Index gets m_bg_color1 and an odd one gets m_bg_color2,
			// so message 4 is white and message 5 beige.
			if( m_message_info.Index % 2 == 0 )
				this.BackColor = m_bg_color1;
			else
				this.BackColor = m_bg_color2;

			UpdateElementColors();
		}
		/// <summary>
		/// <para>UpdateColumnFields-Methode</para>
		/// <para>Skin-Funktion für die UpdateColumnFields</para>
		/// </summary>
		private void UpdateColumnFields()
		{
			// Runs for the header only, and only after InitHeader has created the labels.
			if( !m_header )
				return;
			if( m_col_number == null )
				return;
			if( m_col_data == null )
				return;

			if( m_update_fields_active )
				return;

			m_update_fields_active = true;

			// Layout is suspended while the nine labels move. The finally block resumes it and
			// clears the guard even after an exception has been reported.
			this.SuspendLayout();

			try
			{
				// Each label takes its x and width from the last CalcElementOrder pass and the
				// full element height. A hidden column keeps its geometry but is made invisible.
				m_col_number.Location = new Point( 0, 0 );
				m_col_number.Size = new Size( m_number_width, this.Height );
				m_col_number.Visible = m_column_settings.ElementNumber;

				m_col_msg_time.Location = new Point( m_location_x_msg_time, 0 );
				m_col_msg_time.Size = new Size( m_msg_time_width, this.Height );
				m_col_msg_time.Visible = m_column_settings.ElementMsgTime;


				m_col_abs_time.Location = new Point( m_location_x_abs_time, 0 );
				m_col_abs_time.Size = new Size( m_abs_time_width, this.Height );
				m_col_abs_time.Visible = m_column_settings.ElementAbsTime;

				m_col_idle_time.Location = new Point( m_location_x_idle_time, 0 );
				m_col_idle_time.Size = new Size( m_idle_time_width, this.Height );
				m_col_idle_time.Visible = m_column_settings.ElementIdleTime;

				m_col_data.Location = new Point( m_location_x_data, 0 );
				m_col_data.Size = new Size( m_reg_data_width, this.Height );
				m_col_data.Visible = m_column_settings.ElementData;

				m_col_status.Location = new Point( m_location_x_status, 0 );
				m_col_status.Size = new Size( m_status_width, this.Height );
				m_col_status.Visible = m_column_settings.ElementIcons;

				// The address header spans both the address icon column and the address text
				// column.
				m_col_adr.Location = new Point( m_location_x_i2c_adr_icon, 0 );
				m_col_adr.Size = new Size( m_address_icon_width + m_address_width, this.Height );
				m_col_adr.Visible = m_column_settings.ElementAddress;

				m_col_direction.Location = new Point( m_location_x_direction, 0 );
				m_col_direction.Size = new Size( m_direction_width, this.Height );
				// The direction header shares the ElementIcons flag with the status column.
				m_col_direction.Visible = m_column_settings.ElementIcons;

				m_col_reg_name.Location = new Point( m_location_x_reg_name, 0 );
				m_col_reg_name.Size = new Size( m_reg_name_width, this.Height );
				m_col_reg_name.Visible = m_column_settings.ElementRegisterName;

			}
			catch( Exception e )
			{
				Framework.ExceptionHandler(
					e,
					"Trace Function Window",
					"MessageViewerControl",
					"RegisterElement.UpdateColumnFields(...)",
					Framework.EExceptionPriority.MEDIUM
				);
			}
			finally
			{
				this.ResumeLayout();
				m_update_fields_active = false;
			}
		}
		/// <summary>
		/// <para>UpdateFields-Methode</para>
		/// <para>Skin-Function. Aktualisiert die Felder des RegisterElements</para>
		/// </summary>
		private void UpdateFields()
		{
			int curr_height = 0;
			int sub_height, i;

			// While BeginUpdate is active nothing is drawn; the update is marked in
			// m_update_necessary instead.
			if( m_lock_redraw )
			{
				m_update_necessary = true;
				return;
			}

			// The header has no message content, and Index -1 marks a row without a message yet.
			if( m_header )
				return;
			if( m_message_info.Index == -1 )
				return;
			if( m_update_fields_active )
				return;
			m_update_fields_active = true;

			// Forces RedrawImage to copy even if the visible strip has not moved, since the
			// offscreen content is about to change.
			m_redraw_image = true;

			this.CalcElementOrder();

			try
			{
				m_mv_image.Clear( m_curr_back_color );
				// Resetting the remembered address makes the first sub-message always print its
				// address and icon.
				m_address = "";
				m_address_icon = "";

				// Each sub-message is a horizontal band stacked downwards, and curr_height is the
				// band's top y. The band height is computed before drawing, so every cell in the
				// band uses the same height.
				for( i = 0; i < m_message_info.Data.Count; i++ )
				{
					sub_height = this.CalculateSubMessageHeight( i, CreateMVLabel() );

					// Error text replaces the register name and data cells, and a PlugIns message
					// replaces them too. When both text columns are hidden, none of these is
					// drawn.
					if( m_column_settings.ElementRegisterName || m_column_settings.ElementData )
					{
						if( (string)m_message_info.Error[i] != "" )
						{
							DrawError( i, curr_height, sub_height );
						}
						else if( !m_message_info.PlugIns )
						{
							DrawRegName( i, curr_height, sub_height );
							DrawData( i, curr_height, sub_height );
						}
						else
						{
							DrawPlugInsMessage( i, curr_height, sub_height );
						}
					}

					// DrawAddressIcon must run before DrawAddress, because it compares against
					// m_address before DrawAddress updates it. For addresses A, A, B, the icon and
					// the text appear on bands 0 and 2 only.
					DrawStatusIcons( i, curr_height, sub_height );
					DrawAddressIcon( i, curr_height, sub_height );
					DrawAddress( i, curr_height, sub_height );
					DrawDirectionIcon( i, curr_height, sub_height );

					curr_height += sub_height;
				}

				// VirtualHeight becomes the total of the stacked bands, which may exceed the
				// visible Height. It is assigned only when it differs.
				if( this.VirtualHeight != curr_height )
					this.VirtualHeight = curr_height;

				// The number and the three time columns are drawn once, spanning all bands, so
				// they take the total height.
				DrawNumber( curr_height );
				DrawMessageTime( curr_height );
				DrawAbsoluteTime( curr_height );
				DrawIdleTime( curr_height );
				RedrawImage();
			}
			catch( Exception e )
			{
				Framework.ExceptionHandler(
					e,
					"Trace Function Window",
					"MessageViewerControl",
					"RegisterElement.UpdateFields(...)",
					Framework.EExceptionPriority.MEDIUM
				);
			}
			finally
			{
				m_update_fields_active = false;
			}
		}

		/// <summary>
		/// <para>RedrawImage-Methode</para>
		/// <para>Redraws the Image of the RegisterElement</para>
		/// </summary>
		private void RedrawImage()
		{
			//
			// no parent means no redraw
			//

			if( this.Parent == null )
				return;

			//
			// recalculate visible location and size
			//
			int loc_y = (int)this.VisibleLocation;
			int height = this.VisibleHeight;

			//
			// exit if size has not changed
			//
			if( loc_y == m_old_visible_y_location && height == m_old_visible_height && !m_redraw_image )
				return;

			//
			// exit if size is out of range
			//
			if( height <= 0 )
				return;

			//
			// redraw image
			//

			this.SuspendLayout();

			// The picture box is resized to the visible height and receives the matching strip of
			// the offscreen image at offset loc_y. For example, loc_y 40 and height 60 show image
			// rows 40 to 99.
			m_pic_image.Size = new Size( this.Size.Width, height );
			m_pic_image.Image = m_mv_image.GetVisibleArea( new Rectangle( 0, loc_y, this.Size.Width, height ) );

			this.ResumeLayout();

			// The cache is updated only after a copy. An early return with height <= 0 leaves
			// m_redraw_image set for the next call.
			m_old_visible_y_location = loc_y;
			m_old_visible_height = height;
			m_redraw_image = false;
		}

		/// <summary>
		/// <para>UpdateElementColors-Methode</para>
		/// <para>Setzt die Farben des RegisterElements, falls es Selected ist</para>
		/// </summary>
		private void UpdateElementColors()
		{
			if( !this.Selected )
			{
				// Unselected rows draw on their stripe colour, and selected rows draw on the
				// highlight or gray chosen by ControlActive.
				m_curr_back_color = this.BackColor;
			}
			else
			{
				m_curr_back_color = m_sel_color;
			}
		}
		/// <summary>
		/// <para>InitRegisterElementControls-Methode</para>
		/// <para>Skin-Methode initialisiert spezifische controls dieses elements</para>
		/// </summary>
		private void InitRegisterElementControls()
		{
			m_bg_color1 = System.Drawing.Color.White;

			m_select_args = new SelectEventArgs();
			m_column_settings = new RegisterElementColumns();
			// The 8-point font used by every cell label and for the character metrics below.
			m_font = new Font( "Lucida Console", 8 );

			/*
			 * Create temporary MessageViewerLabel in order to infomration how large one
			 * letter needs to be
			 */

			m_mvlbl_temp = this.CreateMVLabel();
			// Widths are counted in characters of the label font: 11 for times, 8 for the number,
			// 10 for the register name and 24 for data. With a 7-pixel character that gives 77,
			// 56, 70 and 168 pixels.
			m_minimal_times_width = m_mvlbl_temp.FontWidth * 11;
			m_minimal_number_width = m_mvlbl_temp.FontWidth * 8;
			m_minimal_reg_name_width = m_mvlbl_temp.FontWidth * 10;
			m_minimal_data_width = m_mvlbl_temp.FontWidth * 24;

			// At construction m_flags_icons is still null, so this returns at once, and the
			// assignments below supply the defaults instead.
			this.CalcElementOrder();

			m_number_width = m_minimal_number_width;
			// The icon column widths start at 0 and get real values only in the header's
			// CalcHeaderColumnWidth.
			m_status_width = 0;
			m_address_icon_width = 0;
			m_address_width = ADDRESS_WIDTH;
			m_idle_time_width = m_minimal_times_width;
			m_abs_time_width = m_minimal_times_width;
			m_msg_time_width = m_minimal_times_width;
			m_direction_width = 0;
			m_reg_name_width = m_minimal_reg_name_width;
			m_reg_data_width = m_minimal_data_width;
			m_reg_error_width = 0;
			m_reg_plugins_width = 0;
		}
		/// <summary>
		/// <para>CalculateSubMessageHeight-Methode</para>
		/// <para>Calculates the height a subMessage needs</para>
		/// </summary>
		private int CalculateSubMessageHeight( int index, MessageViewerLabel mvlbl_temp )
		{
			// Band height is the tallest text among the visible address, register name, data,
			// plugin or error cells at their column widths, at least MinimalHeight, plus 3. For
			// example, MinimalHeight 19 and data needing 26 pixels give 29.
			int needed_height = this.MinimalHeight;

			try
			{
				int local_needed_height;

				if( m_column_settings.ElementAddress )
				{
					mvlbl_temp.TextAlign = ContentAlignment.TopLeft;
					local_needed_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.Address[index], m_address_width );

					if( local_needed_height > needed_height )
						needed_height = local_needed_height;
				}

				// Follows UpdateFields' branching so the cells measured are the ones drawn: the
				// error text, otherwise name and data, otherwise the plugin message.
				if( (string)m_message_info.Error[index] == "" )
				{
					if( !m_message_info.PlugIns )
					{
						if( m_column_settings.ElementRegisterName )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopRight;
							local_needed_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.RegisterName[index], m_reg_name_width );

							if( local_needed_height > needed_height )
								needed_height = local_needed_height;
						}
						if( m_column_settings.ElementData )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopLeft;
							local_needed_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.Data[index], m_reg_data_width );

							if( local_needed_height > needed_height )
								needed_height = local_needed_height;
						}
					}
					else
					{
						if( m_column_settings.ElementData )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopLeft;
							local_needed_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.PlugInsMessage[index], m_reg_plugins_width );

							if( local_needed_height > needed_height )
								needed_height = local_needed_height;
						}
					}
				}
				else
				{
					if( m_column_settings.ElementRegisterName || m_column_settings.ElementData )
					{
						if( (string)m_message_info.Error[index] != "" )
						{
							mvlbl_temp.TextAlign = ContentAlignment.TopRight;
							// The error is measured at the combined name-plus-data width it is
							// drawn with.
							local_needed_height = mvlbl_temp.GetNeededHeight( (string)m_message_info.Error[index], m_reg_error_width );

							if( local_needed_height > needed_height )
								needed_height = local_needed_height;
						}
					}
				}
			}
			catch( Exception e )
			{
				// On failure the largest height found so far is kept, so the band still gets at
				// least MinimalHeight + 3.
				Framework.ExceptionHandler(
					e,
					"Trace Function Window",
					"MessageViewerControl",
					"RegisterElement.CalculateSubMessageHeight(...)",
					Framework.EExceptionPriority.MEDIUM
				);
			}

			// The extra 3 pixels are added on every path.
			return needed_height + 3;
		}
		/// <summary>
		/// <para>InitHeader-Methode</para>
		/// <para>Skin-Methode initialisiert den Header des RegisterElements</para>
		/// </summary>
		private void InitHeader()
		{
			if( !m_header )
				return;
			if( m_update_fields_active )
				return;
			m_update_fields_active = true;

			// A new table each time, which CalcHeaderColumnWidth fills.
			m_columns_max_with_list = new Hashtable();

			// The constructor is the only caller, and m_flags_icons is still null there, so this
			// returns without computing widths.
			this.CalcElementOrder();

			this.SuspendLayout();
			// Removes the designer's m_pic_image, so the header shows column labels only.
			this.Controls.Clear();

			m_col_number = this.CreateAdvColumnLabel( m_number_width, "m_col_number", "Number" );
			this.Controls.Add( m_col_number );

			/* Msg Time Label  */
			m_col_msg_time = this.CreateAdvColumnLabel( m_msg_time_width, "m_col_msg_time", "Msg. Time" );
			this.Controls.Add( m_col_msg_time );

			/* Abs. Time Label */
			m_col_abs_time = this.CreateAdvColumnLabel( m_abs_time_width, "m_col_abs_time", "Abs. Time" );
			this.Controls.Add( m_col_abs_time );

			/* Idle Time */
			m_col_idle_time = this.CreateAdvColumnLabel( m_idle_time_width, "m_col_idle_time", "Idle Time" );
			this.Controls.Add( m_col_idle_time );

			/* Data Label */
			m_col_data = this.CreateAdvColumnLabel( m_reg_data_width, "m_col_data", "Data" );
			this.Controls.Add( m_col_data );

			/* Status Icons Label */
			m_col_status = this.CreateAdvColumnLabel( 0, "m_col_status", "Status" );
			this.Controls.Add( m_col_status );

			/* Address Label */
			m_col_adr = this.CreateAdvColumnLabel( 10, "m_col_adr", "Address" );
			this.Controls.Add( m_col_adr );

			/* Direction Label */
			m_col_direction = this.CreateAdvColumnLabel( 0, "m_col_direction", "Dir" );
			this.Controls.Add( m_col_direction );

			/* RegisterName */
			m_col_reg_name = this.CreateAdvColumnLabel( 10, "m_col_reg_name", "Register" );
			this.Controls.Add( m_col_reg_name );

			this.ResumeLayout();
			m_update_fields_active = false;
		}
		/// <summary>
		/// <para>CreateAdvColumnLabel-Methode</para>
		/// <para>Erstellt ein AdvancedColumnLabel und gibt ein Objekt zurück</para>
		/// </summary>
		private AdvancedColumnLabel CreateAdvColumnLabel( int width, string name, string text )
		{
			AdvancedColumnLabel temp_label = new AdvancedColumnLabel();

			temp_label.BackColor = System.Drawing.SystemColors.Control;
			temp_label.Name = name;
			temp_label.TextField = text;

			// The width argument only chooses between automatic and fixed sizing.
			if( width == 0 )
				temp_label.AutomaticSize = true;
			else
				temp_label.AutomaticSize = false;

			return temp_label;
		}
		/// <summary>
		/// <para>CreateMVLabel-Methode</para>
		/// <para>Erstellt ein MessageViewerLabel und gibt ein Objekt zurück</para>
		/// </summary>
		private MessageViewerLabel CreateMVLabel()
		{
			// Each call yields a new helper bound to m_mv_image with the row's current background
			// and selection state. Callers set its location, size and TextField, and it is not
			// added to Controls.
			MessageViewerLabel temp_mvlbl = new MessageViewerLabel( m_mv_image );

			temp_mvlbl.BackColor = m_curr_back_color;
			temp_mvlbl.Selected = this.Selected;
			// Only the bottom and right borders are drawn for each cell.
			temp_mvlbl.Border = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			temp_mvlbl.BorderColor = System.Drawing.SystemColors.InactiveBorder;
			temp_mvlbl.Font = m_font;
			temp_mvlbl.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			temp_mvlbl.TextColor1 = System.Drawing.Color.Black;
			temp_mvlbl.TextColor2 = System.Drawing.Color.Red;
			temp_mvlbl.TextStyle1 = System.Drawing.FontStyle.Regular;
			temp_mvlbl.TextStyle2 = System.Drawing.FontStyle.Regular;

			return temp_mvlbl;
		}
		/// <summary>
		/// <para>CreateMVPicBox-Methode</para>
		/// <para>Erstellt ein MessageViewerPictureBox</para>
		/// </summary>
		private MessageViewerPictureBox CreateMVPicBox()
		{
			// Picture counterpart of CreateMVLabel, bound to the same offscreen image and
			// background.
			MessageViewerPictureBox temp_mvpib = new MessageViewerPictureBox( m_mv_image );

			temp_mvpib.BackColor = m_curr_back_color;
			temp_mvpib.Border = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );

			return temp_mvpib;
		}

		/// <summary>
		/// <para>DrawNumber-Methode</para>
		/// <para>Skin-Methode für zeichnen der Nummer des RegisterElements</para>
		/// </summary>
		private void DrawNumber( int height )
		{
			// Index is copied from the message even when the number column is hidden. The
			// selection events, the tooltip and OnVisibleChanged read it.
			this.Index = m_message_info.Index;

			if( !m_column_settings.ElementNumber )
				return;

			var label_number = CreateMVLabel();

			//
			// set layout
			//
			label_number.TextAlign = ContentAlignment.TopRight;
			label_number.Visible = true;
			label_number.Location = new System.Drawing.Point( 0, 0 );
			label_number.Size = new Size( m_number_width, height );
			label_number.TextField = m_message_info.Index.ToString();
		}
		/// <summary>
		/// <para>DrawMessageTime-Methode</para>
		/// <para>Skin-Methode für das Zeichnen der Zeit seit der letzten Nachricht</para>
		/// </summary>
		private void DrawMessageTime( int height )
		{
			if( !m_column_settings.ElementMsgTime )
				return;

			var label_msg_time = CreateMVLabel();

			label_msg_time.Visible = true;
			label_msg_time.Location = new System.Drawing.Point( m_location_x_msg_time, 0 );
			label_msg_time.Size = new Size( m_msg_time_width, height );
			// Time columns show the message's preformatted strings unchanged.
			label_msg_time.TextField = m_message_info.MsgTime;
		}
		/// <summary>
		/// <para>DrawAbsoluteTime-Methode</para>
		/// <para>Skin-Methode für das Zeichnen der gesamten Zeit</para>
		/// </summary>
		private void DrawAbsoluteTime( int height )
		{
			if( !m_column_settings.ElementAbsTime )
				return;

			var label_abs_time = CreateMVLabel();

			label_abs_time.Visible = true;
			label_abs_time.Location = new System.Drawing.Point( m_location_x_abs_time, 0 );
			label_abs_time.Size = new Size( m_abs_time_width, height );
			label_abs_time.TextField = m_message_info.AbsoluteTime;
		}
		/// <summary>
		/// <para>DrawIdleTime-Methode</para>
		/// <para>Skin-Methode für das Zeichnen der Idle-Time</para>
		/// </summary>
		private void DrawIdleTime( int height )
		{
			if( !m_column_settings.ElementIdleTime )
				return;

			var label_idle_time = CreateMVLabel();

			label_idle_time.Visible = true;
			label_idle_time.Location = new System.Drawing.Point( m_location_x_idle_time, 0 );
			label_idle_time.Size = new Size( m_idle_time_width, height );
			label_idle_time.TextField = m_message_info.IdleTime;
		}
		/// <summary>
		/// <para>DrawStatusIcons-Methode</para>
		/// <para>Skin-Methode zum zeichnen der Status-Symbole</para>
		/// </summary>
		private void DrawStatusIcons( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementIcons )
				return;

			Point draw_point;
			var pic_status = CreateMVPicBox();

			pic_status.Visible = true;
			pic_status.Location = new System.Drawing.Point( m_location_x_status, y_location );
			pic_status.Size = new Size( m_status_width, sub_height );
			pic_status.Clear();

			// The status icon sits at (1,1). The PEC icon follows after the OK icon's width and a
			// 1-pixel gap, at x = 18 for a 16-pixel icon. An unknown string leaves its slot blank
			// after Clear.
			draw_point = new Point( 1, 1 );
			switch( (string)m_message_info.Status[index] )
			{
				case "OK":
					pic_status.DrawImage( m_flags_icons.ImageOk, draw_point );
					break;
				case "NACK":
					pic_status.DrawImage( m_flags_icons.ImageNack, draw_point );
					break;
				case "ERR":
					pic_status.DrawImage( m_flags_icons.ImageErr, draw_point );
					break;
			}

			draw_point = new Point( 1 + m_flags_icons.ImageOk.Width + 1, 1 );
			switch( (string)m_message_info.PEC_Status[index] )
			{
				case "OK":
					pic_status.DrawImage( m_flags_icons.PecOk, draw_point );
					break;
				case "ERR":
				// NACK and ERR both show the PEC error icon.
				case "NACK":
					pic_status.DrawImage( m_flags_icons.PecError, draw_point );
					break;
			}
		}
		/// <summary>
		/// <para>DrawAddressIcon-Methode</para>
		/// <para>Skin-Methode zum Zeichnen des Address-Icons</para>
		/// </summary>
		private void DrawAddressIcon( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementAddress )
				return;

			Point draw_point;
			var pic_address_icon = CreateMVPicBox();

			// When the next sub-message has the same address, only the right border is drawn, so
			// the two bands read as one address cell. The bound uses AddressType's count.
			if( ( index < m_message_info.AddressType.Count - 1 ) &&
				(string)m_message_info.Address[index] == (string)m_message_info.Address[index + 1] )
				pic_address_icon.Border = AnchorStyles.Right;

			pic_address_icon.Visible = true;
			pic_address_icon.Location = new System.Drawing.Point( m_location_x_i2c_adr_icon, y_location );

			// The width comes from the 7-bit icon plus 2, not from m_address_icon_width.
			pic_address_icon.Size = new Size( m_flags_icons.Image7Bit.Width + 2, sub_height );

			draw_point = new Point( 1, 1 );
			// The icon is drawn only when the address differs from the previous band's;
			// DrawAddress updates m_address afterwards. An unknown type string clears the cell.
			if( m_address != (string)m_message_info.Address[index] )
			{
				m_address_icon = (string)m_message_info.AddressType[index];

				switch( m_address_icon )
				{
					case "7":
						pic_address_icon.DrawImage( m_flags_icons.Image7Bit, draw_point );
						break;
					case "8":
						pic_address_icon.DrawImage( m_flags_icons.Image8Bit, draw_point );
						break;
					case "10":
						pic_address_icon.DrawImage( m_flags_icons.Image10Bit, draw_point );
						break;
					default:
						pic_address_icon.Clear();
						break;
				}
			}
			else
			{
				pic_address_icon.Clear();
			}

		}
		/// <summary>
		/// <para>DrawAddress-Methode</para>
		/// <para>Skin-Methode zum zeichnen der Address</para>
		/// </summary>
		private void DrawAddress( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementAddress )
				return;

			var label_address = CreateMVLabel();

			// Same border merging as the icon cell, bounded by Address's count.
			if( ( index < m_message_info.Address.Count - 1 ) &&
				(string)m_message_info.Address[index] == (string)m_message_info.Address[index + 1] )
				label_address.Border = AnchorStyles.Right;

			label_address.Visible = true;
			label_address.Location = new System.Drawing.Point( m_location_x_i2c_adr, y_location );
			label_address.Size = new Size( m_address_width, sub_height );

			// An empty Address list, or a repeat of the previous address, leaves the text blank. A
			// new address is printed and remembered for the next band.
			if( m_message_info.Address.Count > 0 )
			{
				if( m_address != (string)m_message_info.Address[index] )
				{
					m_address = (string)m_message_info.Address[index];
					label_address.TextField = m_address;
				}
				else
				{
					label_address.TextField = "";
				}
			}
			else
			{
				label_address.TextField = "";
			}
		}
		/// <summary>
		/// <para>DrawDirectionIcon-Methode</para>
		/// <para>Skin-Methode zum Zeichnen des Richtungssymbols</para>
		/// </summary>
		private void DrawDirectionIcon( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementIcons )
				return;

			Point draw_point;
			var pic_direction = CreateMVPicBox();

			pic_direction.Visible = true;
			pic_direction.Location = new System.Drawing.Point( m_location_x_direction, y_location );
			pic_direction.Size = new Size( m_direction_width, sub_height );

			draw_point = new Point( 1, 1 );
			// Combined TX/RX shows the transmit icon, and anything else clears the cell.
			switch( (string)m_message_info.Direction[index] )
			{
				case "TX":
				case "TX/RX":
					pic_direction.DrawImage( m_flags_icons.ImageTx, draw_point );
					break;
				case "RX":
					pic_direction.DrawImage( m_flags_icons.ImageRx, draw_point );
					break;
				default:
					pic_direction.Clear();
					break;
			}
		}
		/// <summary>
		/// <para>DrawError-Methode</para>
		/// <para>Skin-Methode zum Zeichnen der Errors</para>
		/// </summary>
		private void DrawError( int index, int y_location, int sub_height )
		{
			// Drawn without a column check, since UpdateFields calls it only while a text column
			// is visible. It starts at the register name's x and spans the name plus data width.
			var label_error = CreateMVLabel();

			label_error.Visible = true;
			label_error.Location = new System.Drawing.Point( m_location_x_error, y_location );
			label_error.Size = new Size( m_reg_error_width, sub_height );
			if( m_message_info.Error.Count > 0 )
				label_error.TextField = (string)m_message_info.Error[index];
			else
				label_error.TextField = "";
		}
		/// <summary>
		/// <para>DrawRegName-Methode</para>
		/// <para>Skin-Methode zum Zeichnen des Registernames</para>
		/// </summary>
		private void DrawRegName( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementRegisterName )
				return;

			var label_reg_name = CreateMVLabel();

			label_reg_name.Visible = true;
			label_reg_name.Location = new System.Drawing.Point( m_location_x_reg_name, y_location );
			label_reg_name.Size = new Size( m_reg_name_width, sub_height );
			if( m_message_info.RegisterName.Count > 0 )
				label_reg_name.TextField = (string)m_message_info.RegisterName[index];
			else
				label_reg_name.TextField = "";
		}
		/// <summary>
		/// <para>DrawData-Methode</para>
		/// <para>Skin-Methode zum Zeichnen der Daten</para>
		/// </summary>
		private void DrawData( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementData )
				return;

			var label_data = CreateMVLabel();

			label_data.Visible = true;
			label_data.Location = new System.Drawing.Point( m_location_x_data, y_location );
			label_data.Size = new Size( m_reg_data_width, sub_height );
			if( m_message_info.Data.Count > 0 )
				label_data.TextField = (string)m_message_info.Data[index];
			else
				label_data.TextField = "";
		}
		/// <summary>
		/// <para>DrawPlugInsMessage-Methode</para>
		/// <para>Skin-Methode zum Zeichnen der Diagnosemeldungen</para>
		/// </summary>
		private void DrawPlugInsMessage( int index, int y_location, int sub_height )
		{
			if( !m_column_settings.ElementData )
				return;

			var label_plugins = CreateMVLabel();

			label_plugins.Visible = true;
			// Placed like the error cell: from the register name's x across the name plus data
			// width.
			label_plugins.Location = new System.Drawing.Point( m_location_x_plugins, y_location );
			label_plugins.Size = new Size( m_reg_plugins_width, sub_height );
			if( m_message_info.Data.Count > 0 )
				label_plugins.TextField = (string)m_message_info.PlugInsMessage[index];
			else
				label_plugins.TextField = "";
		}

		/// <summary>
		/// <para>CalcElementOrder-Methode</para>
		/// <para>Berechnet die Breite der einzelnen Elemente</para>
		/// </summary>
		private void CalcElementOrder()
		{
			//
			// Error handling
			//

			if( m_flags_icons == null )
				return;

			/*
			// Calculates the minimal height of the Register Contents
			*/
			if( m_column_settings.ElementIcons || m_column_settings.ElementAddress )
				this.MinimalHeight = this.m_flags_icons.ImageTx.Height + 3;
			else
				this.MinimalHeight = this.m_mvlbl_temp.FontHeight + 1;


			//
			// calc header
			//

			if( !m_header )
				this.SetElementColumnWidth();
			else
				this.CalcHeaderColumnWidth();

			//
			// Calc fix variables
			//
			if( m_column_settings.ElementNumber )
				m_location_x_status = m_number_width;
			else
				m_location_x_status = 0;

			// Each x is the previous column's x plus its width, in the order number, status,
			// address icon, address, message time, absolute time, idle time, direction, register
			// name, data. Hidden columns have width 0. For example, number 56, status 40 and icon
			// 17 put the address icon at 96 and the address at 113.
			m_location_x_i2c_adr_icon = m_location_x_status + m_status_width;
			m_location_x_i2c_adr = m_location_x_i2c_adr_icon + m_address_icon_width;
			m_location_x_msg_time = m_location_x_i2c_adr + m_address_width;
			m_location_x_abs_time = m_location_x_msg_time + m_msg_time_width;
			m_location_x_idle_time = m_location_x_abs_time + m_abs_time_width;
			m_location_x_direction = m_location_x_idle_time + m_idle_time_width;
			m_location_x_reg_name = m_location_x_direction + m_direction_width;
			// Error and plugin cells start where the register name starts, because they replace
			// the name and data.
			m_location_x_error = m_location_x_direction + m_direction_width;
			m_location_x_plugins = m_location_x_direction + m_direction_width;
			m_location_x_data = m_location_x_reg_name + m_reg_name_width;

			if( m_header )
			{
				// The header gives the data column everything to the right of its x, overriding
				// the value from CalcHeaderColumnWidth. Width 900 with data at 620 gives 280.
				if( m_column_settings.ElementData )
					m_reg_data_width = this.Width - m_location_x_data;

				m_reg_error_width = m_reg_name_width + m_reg_data_width;
				m_reg_plugins_width = m_reg_name_width + m_reg_data_width;

				// These three keys are added after CalcHeaderColumnWidth has cleared and refilled
				// the table, so Add meets no duplicate key.
				m_columns_max_with_list.Add( "RegData", m_reg_data_width );
				m_columns_max_with_list.Add( "RegError", m_reg_error_width );
				m_columns_max_with_list.Add( "RegPlugIns", m_reg_plugins_width );
			}
		}
		/// <summary>
		/// <para>CalcHeaderColumnWidth-Methode</para>
		/// <para>Calculates the width of every single column</para>
		/// </summary>
		private void CalcHeaderColumnWidth()
		{
			//
			// calc number column
			//
			if( m_column_settings.ElementNumber )
			{
				// Each shown column starts from its minimum and takes the Width that its header
				// label's GetPreferredSize returns for it. Hidden columns get 0.
				m_number_width = m_minimal_number_width;
				m_number_width = m_col_number.GetPreferredSize( m_number_width, 0 ).Width;
			}
			else
				m_number_width = 0;

			//
			// calc status icons and direction icon
			//
			if( m_column_settings.ElementIcons )
			{
				// Two icons with 1-pixel margins and 2 extra pixels: 1+16+1+16+2 = 36 for 16-pixel
				// icons.
				m_status_width = 1 +
					m_flags_icons.ImageOk.Width + 1 +
					m_flags_icons.PecOk.Width + 2;
				m_status_width = m_col_status.GetPreferredSize( m_status_width, 0 ).Width;

				// Direction is one transmit icon plus 3 pixels, then widened by its label's
				// preferred size.
				m_direction_width = m_flags_icons.ImageTx.Width + 3;
				m_direction_width = m_col_direction.GetPreferredSize( m_direction_width, 0 ).Width;
			}
			else
			{
				m_status_width = 0;
				m_direction_width = 0;
			}

			//
			// calc address column
			//
			if( m_column_settings.ElementAddress )
			{
				// The address icon width uses the OK status icon's width plus 1. The label is
				// sized for icon plus text, and the icon part is subtracted back out.
				m_address_icon_width = m_flags_icons.ImageOk.Width + 1;
				m_address_width = ADDRESS_WIDTH;
				m_address_width = m_col_adr.GetPreferredSize(
						m_address_icon_width + m_address_width, 0 ).Width - m_address_icon_width;
			}
			else
			{
				m_address_icon_width = 0;
				m_address_width = 0;
			}

			//
			// calc times and register name
			//
			if( m_column_settings.ElementMsgTime )
			{
				m_msg_time_width = m_minimal_times_width;
				m_msg_time_width = m_col_msg_time.GetPreferredSize( m_msg_time_width, 0 ).Width;
			}
			else
				m_msg_time_width = 0;

			if( m_column_settings.ElementAbsTime )
			{
				m_abs_time_width = m_minimal_times_width;
				m_abs_time_width = m_col_abs_time.GetPreferredSize( m_abs_time_width, 0 ).Width;
			}
			else
				m_abs_time_width = 0;

			if( m_column_settings.ElementIdleTime )
			{
				m_idle_time_width = m_minimal_times_width;
				m_idle_time_width = m_col_idle_time.GetPreferredSize( m_idle_time_width, 0 ).Width;
			}
			else
				m_idle_time_width = 0;

			if( m_column_settings.ElementRegisterName )
			{
				m_reg_name_width = m_minimal_reg_name_width;
				m_reg_name_width = m_col_reg_name.GetPreferredSize( m_reg_name_width, 0 ).Width;
			}
			else
				m_reg_name_width = 0;

			if( m_column_settings.ElementData )
			{
				m_reg_data_width = m_minimal_data_width;
				m_reg_data_width = m_col_data.GetPreferredSize( m_reg_data_width, 0 ).Width;
			}
			else
				m_reg_data_width = 0;

			//
			// calc remaining width for address, register name, and data column
			//
			int remaining_width = this.Width -
				m_number_width - m_status_width - m_direction_width - m_address_icon_width -
				m_address_width - m_msg_time_width - m_abs_time_width - m_idle_time_width -
				m_reg_name_width - m_reg_data_width;

			// Spare width is what remains after all columns. When it exceeds the minimal data
			// width, it is shared among the visible address, register name and data columns by
			// fixed ratios.
			if( remaining_width > m_minimal_data_width )
			{
				float addr_ratio = 0f;
				float reg_name_ratio = 0f;
				float data_ratio = 0f;
				if( m_column_settings.ElementAddress &&
					m_column_settings.ElementRegisterName &&
					m_column_settings.ElementData )
				{
					// With all three shown the split is 25/50/25 percent, so 400 spare pixels add
					// 100, 200 and 100.
					addr_ratio = 0.25f;
					reg_name_ratio = 0.5f;
					data_ratio = 0.25f;
				}
				else if( m_column_settings.ElementAddress &&
					m_column_settings.ElementRegisterName &&
					!m_column_settings.ElementData )
				{
					// With two shown, the register name, or the data when the name is hidden, gets
					// two thirds and the other column one third.
					addr_ratio = 0.333f;
					reg_name_ratio = 0.667f;
					data_ratio = 0f;
				}
				else if( m_column_settings.ElementAddress &&
					!m_column_settings.ElementRegisterName &&
					m_column_settings.ElementData )
				{
					addr_ratio = 0.333f;
					reg_name_ratio = 0f;
					data_ratio = 0.667f;
				}
				else if( !m_column_settings.ElementAddress &&
					m_column_settings.ElementRegisterName &&
					m_column_settings.ElementData )
				{
					addr_ratio = 0f;
					reg_name_ratio = 0.667f;
					data_ratio = 0.333f;
				}
				else if( m_column_settings.ElementAddress &&
					!m_column_settings.ElementRegisterName &&
					!m_column_settings.ElementData )
				{
					// A single shown column takes all of the spare width.
					addr_ratio = 1f;
					reg_name_ratio = 0f;
					data_ratio = 0f;
				}
				else if( !m_column_settings.ElementAddress &&
					!m_column_settings.ElementRegisterName &&
					m_column_settings.ElementData )
				{
					addr_ratio = 0f;
					reg_name_ratio = 0f;
					data_ratio = 1f;
				}
				else if( !m_column_settings.ElementAddress &&
					m_column_settings.ElementRegisterName &&
					!m_column_settings.ElementData )
				{
					addr_ratio = 0f;
					reg_name_ratio = 1f;
					data_ratio = 0f;
				}

				// The casts truncate, so a few pixels may stay unassigned. With none of the three
				// shown, all ratios stay 0 and the spare is not used.
				m_address_width += (int)( remaining_width * addr_ratio );
				m_reg_name_width += (int)( remaining_width * reg_name_ratio );
				m_reg_data_width += (int)( remaining_width * data_ratio );
			}
			else
			{
				// With too little spare, when data is shown and its width plus remaining_width
				// stays positive, the data width becomes remaining_width. Otherwise data is zeroed
				// and its width joins the remainder, which the register name absorbs if the result
				// stays positive; if not, the name is zeroed too.
				if( m_column_settings.ElementData && m_reg_data_width + remaining_width > 0 )
				{
					m_reg_data_width = remaining_width;
				}
				else
				{
					remaining_width += m_reg_data_width;
					m_reg_data_width = 0;
					if( m_column_settings.ElementRegisterName && m_reg_name_width + remaining_width > 0 )
					{
						m_reg_name_width += remaining_width;
					}
					else
					{
						remaining_width += m_reg_name_width;
						m_reg_name_width = 0;
					}
				}
			}

			//
			// fill out hashtable
			//
			m_columns_max_with_list.Clear();
			// Nine keys are written here, and CalcElementOrder adds RegData, RegError and
			// RegPlugIns afterwards.
			m_columns_max_with_list.Add( "Number", m_number_width );
			m_columns_max_with_list.Add( "Status", m_status_width );
			m_columns_max_with_list.Add( "AddrIcon", m_address_icon_width );
			m_columns_max_with_list.Add( "Address", m_address_width );
			m_columns_max_with_list.Add( "MsgTime", m_msg_time_width );
			m_columns_max_with_list.Add( "AbsTime", m_abs_time_width );
			m_columns_max_with_list.Add( "IdleTime", m_idle_time_width );
			m_columns_max_with_list.Add( "DirIcon", m_direction_width );
			m_columns_max_with_list.Add( "RegName", m_reg_name_width );
		}
		/// <summary>
		/// <para>SetElementColumnWidth-Methode</para>
		/// <para>Sets the width of every single column</para>
		/// </summary>
		private void SetElementColumnWidth()
		{
			// Unboxes twelve entries. A missing key yields null and the int cast throws, so a row
			// needs a complete header table before any layout with icons set. The values are
			// re-read on every layout pass.
			m_number_width = (int)m_columns_max_with_list["Number"];
			m_status_width = (int)m_columns_max_with_list["Status"];
			m_direction_width = (int)m_columns_max_with_list["DirIcon"];
			m_address_icon_width = (int)m_columns_max_with_list["AddrIcon"];
			m_address_width = (int)m_columns_max_with_list["Address"];
			m_msg_time_width = (int)m_columns_max_with_list["MsgTime"];
			m_abs_time_width = (int)m_columns_max_with_list["AbsTime"];
			m_idle_time_width = (int)m_columns_max_with_list["IdleTime"];
			m_reg_name_width = (int)m_columns_max_with_list["RegName"];
			m_reg_data_width = (int)m_columns_max_with_list["RegData"];
			m_reg_error_width = (int)m_columns_max_with_list["RegError"];
			m_reg_plugins_width = (int)m_columns_max_with_list["RegPlugIns"];
		}
		/// <summary>
		/// <para>BuildtoolTip-Methode</para>
		/// <para>Erstellt den Tooltipinhalt</para>
		/// </summary>
		private string BuildtoolTip()
		{
			// The tooltip text is the message index alone.
			string strTip = "Message: " + this.Index.ToString();
			return strTip;
		}
		#endregion


		#region Events
		#region overwritten Events
		/// <summary>
		/// <para>OnVisibleChanged</para>
		/// <para>If the Visibility of the RegisterElement is changed, the event handler is called</para>
		/// </summary>
		protected override void OnVisibleChanged( EventArgs e )
		{
			//
			// base class visibility changed event
			//
			base.OnVisibleChanged( e );

			//
			// if element is updated, because its not redrawn while invisible
			//
			try
			{
				// A hidden element returns at once. A repaint postponed while hidden or locked
				// runs when the element becomes visible, provided Index is not -1.
				if( !this.Visible )
					return;

				if( m_update_necessary && Index != -1 )
				{
					m_update_necessary = false;

					// The header lays out and refreshes its column labels, and a row repaints its
					// image.
					if( m_col_number != null && m_header )
					{
						this.UpdateColumnFields();
						m_col_number.UpdateLabel();
						m_col_msg_time.UpdateLabel();
						m_col_abs_time.UpdateLabel();
						m_col_idle_time.UpdateLabel();
						m_col_status.UpdateLabel();
						m_col_direction.UpdateLabel();
						m_col_adr.UpdateLabel();
						m_col_data.UpdateLabel();
						m_col_reg_name.UpdateLabel();
					}
					else
					{
						this.UpdateFields();
					}
				}
			}
			catch( Exception ) { }
		}
		#endregion
		#region private or inner Events
		/// <summary>
		/// Inner Events
		/// </summary>
		private void m_pic_image_MouseMove( object sender, MouseEventArgs e )
		{
			// The tooltip is attached only when the content is taller than the element, that is,
			// when part of it is cut off.
			if( this.VirtualHeight > this.Height )
				toolTip.SetToolTip( (Control)sender, this.BuildtoolTip() );
		}
		/// <summary>
		/// Private Events for internal use only
		/// </summary>
		private void SelectItem( object sender, System.EventArgs e )
		{
			// One SelectEventArgs instance is reused for every click, and the parent gets focus
			// before the select event is raised.
			m_select_args.Index = this.Index;
			this.Parent.Focus();
			this.OnSelectEvent( m_select_args );
		}
		private void RegisterElement_DoubleClick( object sender, System.EventArgs e )
		{
			m_select_args.Index = this.Index;
			this.OnDoubleClickEvent( m_select_args );
		}
		private void RegisterElement_SizeChanged( object sender, System.EventArgs e )
		{
			// The offscreen image follows the control size even while locked, so later draws use
			// the current size.
			m_mv_image.Size = this.Size;

			if( m_lock_redraw )
				return;

			// A zero size, a size pass already running, or a BeginUpdate lock skips relayout.
			if( this.Height == 0 || this.Width == 0 )
				return;
			if( m_update_active )
				return;
			m_update_active = true;

			this.CalcElementOrder();
			// Same split as in OnVisibleChanged: the header relayouts its labels, and a row
			// recomputes and repaints its image.
			if( m_col_number != null && m_header )
			{
				this.UpdateColumnFields();
				m_col_number.UpdateLabel();
				m_col_msg_time.UpdateLabel();
				m_col_abs_time.UpdateLabel();
				m_col_idle_time.UpdateLabel();
				m_col_status.UpdateLabel();
				m_col_direction.UpdateLabel();
				m_col_adr.UpdateLabel();
				m_col_data.UpdateLabel();
				m_col_reg_name.UpdateLabel();
			}
			else
			{
				this.UpdateFields();
			}

			m_update_active = false;
		}
		private void RegisterElement_VirtualLocationChanged( object sender )
		{
			// Scrolling only moves the visible strip. RedrawImage copies a new strip only when the
			// location or height has changed.
			this.RedrawImage();
		}
		#endregion
		#endregion
	}
}
