/*
 * Renders a list of parsed message items (rectangles with two-colour text, vertical lines, areas
 * and not-drawable spans) as one horizontal bar into an off-screen bitmap, plus a separate bitmap
 * holding a channel label. Every public draw entry point either paints all items in one pass or,
 * when a selection is active, paints fills first, then the selection rectangle, then outlines and
 * text, so the highlight sits between them. Each per-item routine returns the item's right x
 * coordinate, and the dispatch loops stop once that exceeds the bar width. The shared brushes are
 * recoloured for every item, so items must be drawn one after another, and every coordinate passes
 * through CheckCoord first.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace brabevex.I2cStudio.TimeViewer {
	//
	// TimeViewerMessageDraw
	//

	public class TimeViewerMessageDraw {

		// Private constant
		private const int m_pen_width=3;
		/// <summary>
		/// Clamp bounds used by CheckCoord; every x, width and height handed to GDI+ is forced into
		/// this range.
		/// </summary>
		private const int m_max_pos=8388607;
		private const int m_min_pos=-8388607;

		// Private fields
		private int m_label_font_width=0;
		private int m_label_font_height=0;
		/// <summary>
		/// Selection edges in pixels; DrawSelectionMove keeps start no greater than end.
		/// </summary>
		private int m_selection_start=0, m_selection_end=0;
		/// <summary>
		/// Picks the three-pass drawing path (background, selection, foreground); set by
		/// DrawSelectionMove and cleared by SelectionOff.
		/// </summary>
		private bool m_draw_selection=false;
		/// <summary>
		/// True when the last paint drew items or the bitmap was just recreated; DrawList uses it
		/// to clear an empty list only once instead of on every call.
		/// </summary>
		private bool m_clear_draw=true;
		private bool m_monochrome=false;

		// The picture box that would display the message in pre-parsed format.
		private TimeViewerPictureBox m_message_picturebox;
		private TimeViewerPictureBox m_label_picturebox;
		private MeasureFont m_measure_font;
		private Bitmap m_data_bitmap;
		private Bitmap m_label_bitmap;
		/// <summary>
		/// Caller-owned list; each entry is cast to ParsedMessageItem and then to its concrete type
		/// according to Type.
		/// </summary>
		private ArrayList m_draw_data_list;

		// Selection parameters
		private Color m_background_color=Color.White;
		private Color m_idle_color=Color.DarkGray;
		private Color m_selection_color=SystemColors.Highlight;

		private SolidBrush m_selection_brush;
		private SolidBrush m_background_brush;
		/// <summary>
		/// These brushes are recoloured from each item before drawing, so their colours from init
		/// are only placeholders.
		/// </summary>
		private SolidBrush m_string1_brush;
		private SolidBrush m_string2_brush;
		private SolidBrush m_brush;
		private Pen m_default_pen;

		// Private fields with public get/set
		private int m_data_height; 
	    private int m_label_width;
		private int m_label_height; 
		private int m_char_width;
		private int m_char_height;
		private Font m_font;
		private int m_data_width;

		// Channel lebeling
		private string m_label_text="Frame";
		private Color m_label_color=Color.Black; // Default color
		private Color m_label_background_color=Color.White; //Default background color
		private Font m_label_font;
		private Font m_label_text_font;

		// Constructor
		public TimeViewerMessageDraw(ArrayList draw_data_list, TimeViewerPictureBox message_picturebox, TimeViewerPictureBox label_picturebox) {
			m_draw_data_list=draw_data_list;
			m_message_picturebox=message_picturebox;
			m_label_picturebox=label_picturebox;
			m_data_bitmap=new Bitmap(m_message_picturebox.Width, m_message_picturebox.Height);
			m_data_width=m_message_picturebox.Width;
			m_data_height=m_message_picturebox.Height;
			m_measure_font=new MeasureFont();
			m_label_bitmap=new Bitmap(label_picturebox.Width, label_picturebox.Height);
			m_label_width=m_label_picturebox.Width;
			m_label_height=m_label_picturebox.Height;
			init();
		}
		/// <summary>
		/// No picture boxes or bitmaps are set here, so DrawList and DrawLabelPic return at once;
		/// drawing goes through DrawGraph and DrawLabelGraph onto a Graphics supplied by the
		/// caller.
		/// </summary>
		public TimeViewerMessageDraw(ArrayList draw_data_list, int width, int height) {
			m_measure_font=new MeasureFont();
			m_draw_data_list=draw_data_list;
			m_data_width=width;
			m_data_height=height;
			m_label_width=width;
			m_label_height=height;
			init();
		}
		/// <summary>
		/// Measures the fixed-pitch data font once, because rectangle text is laid out as character
		/// count times m_char_width rather than being measured per string.
		/// </summary>
		private void init() {
			m_font=new Font("Lucida Console", 9);
			m_label_text_font=new Font("Arial", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
			m_label_font_height=m_measure_font.Height(m_label_text_font, "X");
			m_char_width=m_measure_font.Width(m_font);
			m_char_height=m_measure_font.Height(m_font);
			m_background_brush=new SolidBrush(m_background_color);
			m_selection_brush=new SolidBrush(m_selection_color);
			m_string1_brush=new SolidBrush(m_background_color);
			m_string2_brush=new SolidBrush(m_background_color);
			m_brush=new SolidBrush(m_background_color);
			m_default_pen=new Pen(Color.Black, 1);
		}

		// Functions to draw selection
		public void SelectionOff() {
			m_draw_selection=false;
			m_selection_start=0;
			m_selection_end=0;
			if(m_data_width==0 || m_data_height==0) return;

			Graphics graphics_image=Graphics.FromImage(m_data_bitmap);
			graphics_image.Clear(m_idle_color);
			if(m_draw_data_list.Count>0) UpdateMessagePicture(graphics_image, m_data_width);
			graphics_image.Dispose();
			m_message_picturebox.Image=m_data_bitmap;
		}
		/// <summary>
		/// Orders the two pixel positions so a drag to the left works, e.g. start 120 and end 40
		/// give a selection from 40 to 120, 80 pixels wide. Equal positions return early and leave
		/// any earlier selection unchanged.
		/// </summary>
		public void DrawSelectionMove(int selection_start_pixel, int selection_end) {
			if(selection_start_pixel==selection_end) return;
			if(m_data_width==0 || m_data_height==0) return;

			if(selection_start_pixel>selection_end) {
				m_selection_start=selection_end;
				m_selection_end=selection_start_pixel;
			} else {
				m_selection_start=selection_start_pixel;
				m_selection_end=selection_end;
			}
			m_draw_selection=true;
	
			Graphics graphics_image=Graphics.FromImage(m_data_bitmap);
			graphics_image.Clear(m_idle_color);
			if(m_draw_data_list.Count>0) UpdateMessagePictureBG(graphics_image, m_data_width);
			// Filled after the background pass and before the foreground pass, so item fills are
			// covered while outlines, lines and text stay visible on top.
			graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end-m_selection_start, m_data_height-1);
			if(m_draw_data_list.Count>0) UpdateMessagePictureFG(graphics_image, m_data_width);
			graphics_image.Dispose();
			m_message_picturebox.Image=m_data_bitmap;
		}

		// Public parameters
		public System.Drawing.Font Font {
			get { return m_font; }
			set { 
				m_font=value; 
				m_char_width=m_measure_font.Width(m_font);
			}
		}
		public bool Monochrome {
			get { return m_monochrome; }
			set { m_monochrome=value;}
		}
		public int DataWidth {
			get { return m_data_width; }
			set { m_data_width=value; }
		}
		public int MinHeight {
			// Height of the data font plus an 8-pixel margin.
			get { return m_measure_font.Height(m_font)+8; }
		}
		public int Height {
			// One less than the bitmap height, matching the bar height used by the draw routines.
			get { return m_data_height-1; }
		}
		public System.Drawing.Color BGColor {
			get { return m_background_color; }
			set { m_background_color=value; }
		}
		public System.Drawing.Color IdleColor {
			get { return m_idle_color; }
			set { m_idle_color=value; }
		}
		public System.Drawing.Color SelectionColor {
			get { return m_selection_color; }
			set { 
				m_selection_color=value;
				// The brush is recoloured at once, so the next selection draw uses the new colour.
				m_selection_brush.Color=value;
			}
		}
		public string ChannelLabel {
			get { return m_label_text; }
			set { 
				m_label_text=value; 
				// Measures the label text in the label text font whenever the text changes.
				m_label_font_width=m_measure_font.Width(m_label_text_font, m_label_text);
			}
		}
		public Color LabelColor {
			get { return m_label_color; }
			set { m_label_color=value;}
		}
		public Color LabelBackgroundColor {
			get { return m_label_background_color; }
			set { m_label_background_color=value;}
		}
		public Font FontLabel {
			get { return m_label_font; }
			set { 
				m_label_font=value;
				m_label_font_height=m_measure_font.Height(m_label_text_font, "X");
			}
		}
		public Font LabelFont {
			get { return m_label_text_font; }
			set { 
				m_label_text_font=value;
				m_label_font_height=m_measure_font.Height(m_label_text_font, "X");
			}
		}

		// Draw the picturebox image using m_draw_data_list
		public void DrawList() {
			if(m_message_picturebox==null) return;
			if(m_message_picturebox.Width==0 || m_message_picturebox.Height==0) return;
			Size size=m_data_bitmap.Size;
			if(size.Width!=m_message_picturebox.Width || size.Height!=m_message_picturebox.Height) {
				m_data_bitmap=new Bitmap(m_message_picturebox.Width, m_message_picturebox.Height);
				m_data_width=m_message_picturebox.Width;
				m_data_height=m_message_picturebox.Height;
				m_clear_draw=true;
			}
			// With an empty list and a paint that already cleared the bitmap, nothing has changed,
			// so the bitmap is left untouched.
			if(!m_clear_draw && m_draw_data_list.Count<=0) return;

			Graphics graphics_image=Graphics.FromImage(m_data_bitmap);
			graphics_image.Clear(m_idle_color);
			// Without a selection, items are drawn in a single pass.
			if(!m_draw_selection && m_draw_data_list.Count>0) {
				UpdateMessagePicture(graphics_image, m_data_width);
				m_clear_draw=true;
			} else {
				if(m_draw_data_list.Count>0) { 
					UpdateMessagePictureBG(graphics_image, m_data_width);
					m_clear_draw=true;
				} else {
					// An empty list still gets the selection rectangle drawn, but marks the bitmap
					// as cleared so later empty calls are skipped.
					m_clear_draw=false;
				}
				graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end-m_selection_start, m_data_height-1);
				if(m_draw_data_list.Count>0) UpdateMessagePictureFG(graphics_image, m_data_width);
			}
			graphics_image.Dispose();
			m_message_picturebox.Image=m_data_bitmap;
		}
		/// <summary>
		/// Draws onto the caller's Graphics without clearing it first. Only the single-pass path
		/// reports whether an item ran past the width; the selection path always returns false.
		/// </summary>
		public bool DrawGraph(Graphics graphics_image) {
			bool limit_over=false;
			if(!m_draw_selection && m_draw_data_list.Count>0) {
				limit_over=UpdateMessagePicture(graphics_image, m_data_width);
			} else { // Draw selection
				if(m_draw_data_list.Count>0) UpdateMessagePictureBG(graphics_image, m_data_width);
				graphics_image.FillRectangle(m_selection_brush, m_selection_start, 0, m_selection_end-m_selection_start, m_data_height-1);
				if(m_draw_data_list.Count>0) UpdateMessagePictureFG(graphics_image, m_data_width);
			}
			return limit_over;
		}
		// For normal drawing (No selection)
		private bool UpdateMessagePicture(Graphics graphics_image, int width) {
			int last_coord=0;
			bool limit_over=false;
			// Records whether this paint drew anything, which DrawList uses to decide on its next
			// early return.
			if(m_draw_data_list.Count==0)  m_clear_draw=false;
			else m_clear_draw=true;
			for(int c=0; c<m_draw_data_list.Count; c++) {
				ParsedMessageItem item=(ParsedMessageItem) m_draw_data_list[c];
				switch(item.Type) {
					case MessageItemType.Rect:
						last_coord=drawRect((Rect)(object)item, graphics_image);
						break;
					case MessageItemType.Line:
						last_coord=drawLine((Line)(object)item, graphics_image);
						break;
					case MessageItemType.Area:
						last_coord=drawArea((Area)(object)item, graphics_image);
						break;
					case MessageItemType.NotDrawable:
						last_coord=drawNotDrawable((NotDrawable)(object)item, graphics_image);
						break;
				}
				if(last_coord>width) {
					limit_over=true;
					break;
				}
			}
			return limit_over;
		}
		// To draw background for selection
		private void UpdateMessagePictureBG(Graphics graphics_image, int width) {
			int last_coord=0;
			for(int c=0; c<m_draw_data_list.Count; c++) {
				ParsedMessageItem item=(ParsedMessageItem) m_draw_data_list[c];
				switch(item.Type) {
					case MessageItemType.Rect:
						last_coord=drawRectBG((Rect)(object)item, graphics_image);
						break;
					case MessageItemType.Area:
						last_coord=drawAreaBG((Area)(object)item, graphics_image);
						break;
					case MessageItemType.NotDrawable:
						last_coord=drawNotDrawableBG((NotDrawable)(object)item, graphics_image);
						break;
					case MessageItemType.intArea: // Not used
						break;
				}
				if(last_coord>width) break;
			}
		}
		// To write TEXT on the BAR
		private void UpdateMessagePictureFG(Graphics graphics_image, int width) {
			int last_coord=0;
			for(int c=0; c<m_draw_data_list.Count; c++) {
				ParsedMessageItem item=(ParsedMessageItem) m_draw_data_list[c];
				switch(item.Type) {
					case MessageItemType.Rect:
						last_coord=drawRectFG((Rect)(object)item, graphics_image);
						break;
					case MessageItemType.Line:
						last_coord=drawLine((Line)(object)item, graphics_image);
						break;
					case MessageItemType.Area:
						last_coord=drawAreaFG((Area)(object)item, graphics_image);
						break;
					case MessageItemType.NotDrawable:
						last_coord=drawNotDrawableFG((NotDrawable)(object)item, graphics_image);
						break;
				}
				if(last_coord>width)break;
			}
		}

		// Draw the rectangle representing selected block
		private int drawRect(Rect rectangle, Graphics graphics_image) {
			int width, posX, posText;
			int len_str1=0, len_str2=0;
			int x1=rectangle.X1Coord;
			int x2=rectangle.X2Coord;
			int y=m_data_height-1;

			m_string1_brush.Color=rectangle.Color1;
			m_string2_brush.Color=rectangle.Color2;
			m_background_brush.Color=rectangle.BGColor;

			if(x1<0) {
				x1=0;
				width=x2;
			} else {
				width=x2-x1;
			}

			if((x1+width)>m_data_width) {
				width=m_data_width-x1;
			}

			x1=CheckCoord(x1);
			width=CheckCoord(width);
			y=CheckCoord(y);
			graphics_image.FillRectangle(m_background_brush, x1, 0, width, y);
			graphics_image.DrawRectangle(m_default_pen, x1, 0, width, y);
			if(rectangle.StrData1.Length!=0) {
				// len_str1 is where the second string starts (first string's width plus 2 pixels);
				// len_str2 is the width of both strings together, e.g. 7-pixel characters with
				// "AB" and "CD" give 16 and 28.
				len_str1=2+rectangle.StrData1.Length*m_char_width;
				len_str2=(rectangle.StrData1.Length+rectangle.StrData2.Length)*m_char_width;
				// A rectangle that fills the whole bitmap centres its text on the visible width;
				// otherwise the text is centred on the unclipped rectangle, e.g. 100..200 with
				// len_str2 28 gives 100+(100-28)/2=136, which may lie off-screen.
				if(width==m_data_width && x1==0) {
					posText=(width-len_str2)/2; // Center the text in the rectangle
				} else {
					// Put at the origin of th box (Can be negative
					width=x2-rectangle.X1Coord;
					posText=rectangle.X1Coord+(width-len_str2)/2; 
				}
				// Vertical text position that centres one line of the data font in the bar.
				posX=(m_data_height-m_char_height)/2;
				// Text is drawn only if it starts right of the rectangle's own left edge and at
				// least part of it falls inside the bitmap.
				if(posText>rectangle.X1Coord && posText<m_data_width &&(posText+len_str2)>0) {
					graphics_image.DrawString(rectangle.StrData1, m_font, m_string1_brush, posText, posX);
					graphics_image.DrawString(rectangle.StrData2, m_font, m_string2_brush, posText+len_str1, posX);
				}
			}
			return x2;
		} // End of drawRect
		/// <summary>
		/// Applies the same clipping as drawRect but only fills, for the background pass.
		/// </summary>
		private int drawRectBG(Rect rectangle, Graphics graphics_image) {
			int width;
			int x1=rectangle.X1Coord;
			int x2=rectangle.X2Coord;
			int y=m_data_height-1;

			m_background_brush.Color=rectangle.BGColor;

			if(x1<0) {
				x1 = 0;
				width = x2;
			} else {
				width = x2-x1;
			}

			if((x1+width) > m_data_width) {
				width = m_data_width-x1;
			}

			x1 = CheckCoord(x1);
			width = CheckCoord(width);
			y = CheckCoord(y);
			graphics_image.FillRectangle(m_background_brush, x1, 0, width, y);
			return x2;
		}
		/// <summary>
		/// Foreground counterpart of drawRect: draws the outline and text but no fill, using the
		/// same clipping and text placement.
		/// </summary>
		private int drawRectFG(Rect rectangle, Graphics graphics_image) {
			int width, posX, posText;
			int len_str1=0, len_str2=0;
			int x1=rectangle.X1Coord;
			int x2=rectangle.X2Coord;
			int y=m_data_height-1;

			m_string1_brush.Color=rectangle.Color1;
			m_string2_brush.Color=rectangle.Color2;
			m_background_brush.Color=rectangle.BGColor;

			if (x1<0) {
				x1=0;
				width=x2;
			} else {
				width=x2-x1;
			}

			if((x1+width)>m_data_width) {
				width=m_data_width-x1;
			}

			x1 = CheckCoord(x1);
			width = CheckCoord(width);
			y = CheckCoord(y);
			graphics_image.DrawRectangle(m_default_pen, x1, 0, width, y);
			if(rectangle.StrData1.Length!=0) {
				len_str1=2+rectangle.StrData1.Length*m_char_width;
				len_str2=(rectangle.StrData1.Length+rectangle.StrData2.Length)*m_char_width;
				if(width==m_data_width && x1==0) {
					posText=(width-len_str2)/2;
				} else {
					width=x2-rectangle.X1Coord;
					posText=rectangle.X1Coord+(width-len_str2)/2;
				}
				posX=(m_data_height-m_char_height)/2;
				if(posText>rectangle.X1Coord && posText<m_data_width && (posText+len_str2)>0) {
					graphics_image.DrawString(rectangle.StrData1, m_font, m_string1_brush, posText, posX);
					graphics_image.DrawString(rectangle.StrData2, m_font, m_string2_brush, posText+len_str1, posX);
					posText=CheckCoord(posText);
					y=CheckCoord(y);
					// Paints the rectangle's background colour over the parts of the text that
					// fall left of x 0 or right of the data width.
					if(posText<0) graphics_image.FillRectangle(m_background_brush, posText, 0, -posText, y);
					if(posText+len_str2>m_data_width) graphics_image.FillRectangle(m_background_brush, m_data_width, 0, len_str2, y);
				}
			}
			return x2;
		} // End of drawRectFG

		// Draw a vertical line
		private int drawLine(Line line, Graphics graphics_image) {
			m_brush.Color=line.Color;

			int posX=line.X1Coord;
			if(posX<0) {
				return posX;
			}

			posX=CheckCoord(posX-m_pen_width);
			int height=CheckCoord(m_data_height);
			// In monochrome mode the item's own hatch brush replaces the solid colour, so lines
			// can be told apart without colour.
			if(m_monochrome) {
				HatchBrush brush=line.Brush;
				graphics_image.FillRectangle(brush, posX, 0, m_pen_width, height);
			} else {
				graphics_image.FillRectangle(m_brush, posX, 0, m_pen_width, height);
			}
			return posX;
		} // End of drawLine

		// Draw a coloured backgtround to represent a desgnation
		private int drawArea(Area area, Graphics graphics_image) {
			int width=area.X2Coord-area.X1Coord;

			area.X1Coord=CheckCoord(area.X1Coord);

			width=CheckCoord(width);
			int height=CheckCoord(m_data_height-1);
			graphics_image.FillRectangle(area.Brush, area.X1Coord, 0, width, height);
			graphics_image.DrawRectangle(m_default_pen, area.X1Coord, 0, width, height);
			return area.X2Coord;
		} // End of drawArea

		// Draw a coloured backgtround to represent a desgnation
		private int drawAreaBG(Area area, Graphics graphics_image) {
			int width=area.X2Coord-area.X1Coord;

			area.X1Coord=CheckCoord(area.X1Coord);

			width=CheckCoord(width);
			int height=CheckCoord(m_data_height-1);
			graphics_image.FillRectangle(area.Brush, area.X1Coord, 0, width, height);
			return area.X2Coord;
		} // End of drawArea
		/// <summary>
		/// Outline-only half of drawArea, used in the foreground pass.
		/// </summary>
		private int drawAreaFG(Area area, Graphics graphics_image) {
			int width=area.X2Coord-area.X1Coord;

			area.X1Coord=CheckCoord(area.X1Coord);

			width=CheckCoord(width);
			int height=CheckCoord(m_data_height-1);
			graphics_image.DrawRectangle(m_default_pen, area.X1Coord, 0, width, height);
			return area.X2Coord;
		} // End of drawArea

		// Draw a coloured backgtround to represent a document
		private int drawNotDrawable(NotDrawable NotDrawable, Graphics graphics_image) {
			int x1=NotDrawable.X1Coord;
			int x2=NotDrawable.X2Coord;
			int width=x2-x1;

			x1=CheckCoord(x1);

			width=CheckCoord(width);
			int height=CheckCoord(m_data_height-1);
			graphics_image.FillRectangle(NotDrawable.Brush, x1, 0, width, height);
			graphics_image.DrawRectangle(m_default_pen, x1, 0, width, height);
			return x2;
		} // End of NotDrawable
		private int drawNotDrawableBG(NotDrawable NotDrawable, Graphics graphics_image) {
			int x1=NotDrawable.X1Coord;
			int x2=NotDrawable.X2Coord;
			int width=x2-x1;

			x1=CheckCoord(x1);

			width=CheckCoord(width);
			int height=CheckCoord(m_data_height-1);
			graphics_image.FillRectangle(NotDrawable.Brush, x1, 0, width, height);
			return x2;
		} // End of NotDrawable
		private int drawNotDrawableFG(NotDrawable NotDrawable, Graphics graphics_image) {
			int x1=NotDrawable.X1Coord;
			int x2=NotDrawable.X2Coord;
			int width=x2-x1;

			x1=CheckCoord(x1);

			width=CheckCoord(width);
			int height=CheckCoord(m_data_height-1);
			graphics_image.DrawRectangle(m_default_pen, x1, 0, width, height);
			return x2;
		} // End of NotDrawable

		// Draw the label image
		public void DrawLabelPic() {
			if(m_label_picturebox==null) return;
			if(m_label_picturebox.Width==0 || m_label_picturebox.Height==0) return;
			Size size=m_label_bitmap.Size;
			if(size.Width!=m_label_picturebox.Width || size.Height!=m_label_picturebox.Height) {
				m_label_bitmap=new Bitmap(m_label_picturebox.Width, m_label_picturebox.Height);
				m_label_width=m_label_picturebox.Width;
				m_label_height=m_label_picturebox.Height;
			}

			Graphics graphics_image=Graphics.FromImage(m_label_bitmap);
			graphics_image.Clear(m_label_background_color);
			DrawLabelGraph(graphics_image);
			graphics_image.Dispose();
			m_label_picturebox.Image=m_label_bitmap;
		}
		/// <summary>
		/// Draws the label text at x 1 and idle-coloured lines along the top and bottom edges. The
		/// text's vertical position centres the label font height and adds 2 pixels, e.g. height 30
		/// and font height 14 give y 10.
		/// </summary>
		public void DrawLabelGraph(Graphics graphics_image) {
			int posY=0;
			Pen pen=new Pen(m_idle_color, 1);
			m_brush.Color=m_label_color;
			posY=(m_label_height-m_label_font_height)/2+2; // Text drawing pos using TEXT font
			graphics_image.DrawString(m_label_text, m_label_text_font, m_brush, 1, (float) posY);

			// Draw line at top and bottom
			graphics_image.DrawLine(pen, 0, 0, m_label_width, 0);
			graphics_image.DrawLine(pen, 0, m_label_height-1, m_label_width, m_label_height-1);
		}

		// Private function
		private int CheckCoord(int coord) {
			if(coord<m_min_pos) return m_min_pos;
			if(coord>m_max_pos) return  m_max_pos;
			return coord;
		}
	}
}
