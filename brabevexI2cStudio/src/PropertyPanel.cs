/*
 * Shows a scrollable two-column grid of labelled editor controls. Each PropertyPanelItem pairs an
 * editor with a name label inside a gradient panel, or lets the editor span the whole row when it
 * is built without a name. PropertyPanel places every item's controls on one PictureBox inside a
 * main panel. Scrolling moves that PictureBox up by the scroll bar value, and its bitmap draws the
 * border, the column separator and the row lines. Callers add items to Items and then call
 * RefreshView, which attaches new controls, measures the name column, stacks the rows, and updates
 * the bitmap and scroll range; resizing and focusing an editor repeat parts of that work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
	#region PropertyPanelItem
	/// <summary>
	/// Holds one row's controls. Visible is only a flag that PropertyPanel reads when arranging
	/// rows; setting it does not hide the controls by itself.
	/// </summary>
	public class PropertyPanelItem
	{
		private bool m_visible;
		private Label m_name_label;
		private Panel m_name_panel;
		private Control m_editor;
		private bool m_full_row_span_editor;
		private bool m_highlighted;
		private Font m_normal_font;
		private Font m_highlight_font;
		private string m_name;

		public DorlenexValuePath DorlenexReference;

		public NamedValueInputController InputControllerReference;

		public PropertyPanelItem (string name, Control editor)
		{
			m_visible = true;
			m_editor = editor;
			m_name_label = new Label ();
			m_name_label.AutoSize = true;
			m_name_label.TextAlign = ContentAlignment.MiddleLeft;
			m_name_label.Location = new Point (0, 0);
			m_name_label.BackColor = Color.Transparent;
			m_name_label.SizeChanged += new EventHandler (m_name_label_SizeChanged);
			this.Name = name;
			m_name_panel = new Panel ();
			m_name_panel.Controls.Add (m_name_label);
			m_name_panel.SizeChanged += new EventHandler (m_name_panel_SizeChanged);
			m_name_panel.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
			m_name_panel.BackgroundImageLayout = ImageLayout.Stretch;
			// The label's starting font is kept so Highlighted can switch back to it after
			// underlining.
			m_normal_font = m_name_label.Font;
			m_highlight_font = new Font(m_normal_font, FontStyle.Underline);

			m_editor.KeyDown += new KeyEventHandler (m_editor_KeyDown);

		}

		/// <summary>
		/// An item made this way has an empty name and its editor takes the whole row width; the
		/// layout then hides its name panel.
		/// </summary>
		public PropertyPanelItem (Control editor) : this (String.Empty, editor)
		{
			m_full_row_span_editor = true;
		}

		/// <summary>
		/// Moves focus to the next child on enter 
		/// </summary>
		private void m_editor_KeyDown (object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) {
				// SelectNextControl is called with wrap-around, so Return in the last tabbable
				// control moves focus back to the first one.
				this.Editor.FindForm ().SelectNextControl (this.Editor, true, true, true, true);
			}
		}

		private void m_name_label_SizeChanged (object sender, EventArgs e)
		{
			this.LabelLayout ();
		}

		private void m_name_panel_SizeChanged (object sender, EventArgs e)
		{
			LabelLayout ();
		}

		private void LabelLayout ()
		{
			// Centres the label vertically in its panel; a 20 pixel panel with a 13 pixel label
			// puts the label at y 3, because 7 divided by 2 is rounded down.
			int vertical_padding = m_name_panel.Height - m_name_label.Height;

			m_name_panel.SuspendLayout ();
			m_name_label.Location = new Point (m_name_label.Location.X, vertical_padding / 2);
			m_name_panel.ResumeLayout ();
		}

		public bool Highlighted
		{
			get { return m_highlighted; }
			set
			{ 
				m_highlighted = value;
				if (m_highlighted) m_name_label.Font = m_highlight_font;
				else m_name_label.Font = m_normal_font;
			}
		}

		public bool EditorSpansFullRow
		{
			get { return m_full_row_span_editor; }
		}		

		public string Name
		{
			set
			{
				if (null != value)
					m_name = value;
				else
					m_name = String.Empty;

				// The two trailing spaces widen the auto-sized label, and because
				// RecomendedNamePanelSize is the label size, they leave a gap before the column
				// line.
				m_name_label.Text = m_name + "  ";
			}

			get { return m_name; }
		}

		/// <summary>
		/// The layout uses this size to set the name column width and the row height.
		/// </summary>
		public Size RecomendedNamePanelSize
		{
			get { return m_name_label.Size; }
		}

		public Panel NamePanel
		{
			get { return m_name_panel; }
		}

		public bool Visible
		{
			set
			{
				m_visible = value;
			}

			get { return m_visible; }
		}

		public Control Editor
		{
			get { return m_editor; }
		}
	}
	#endregion

	public class PropertyPanel: UserControl
	{
		private IContainer components = null;
		List<PropertyPanelItem> m_items;
		private VScrollBar m_scroll_bar_vertical;
		private Panel m_pnl_main;
		/// <summary>
		/// Parent of every item control. Its height is the full content height, and a negative
		/// Location.Y is the scroll offset.
		/// </summary>
		private PictureBox m_background_control;
		/// <summary>
		/// Pen for the border, the separator and the row lines.
		/// </summary>
		private Pen m_grid_pen = new Pen (System.Drawing.SystemColors.InactiveBorder);
		private Color m_picture_bg = Color.Transparent;
		/// <summary>
		/// X position of the line between the name and editor columns, set by RefreshView to the
		/// widest visible name plus 2.
		/// </summary>
		private int m_vertical_separator_line;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		private void InitializeComponent ()
		{
			this.m_scroll_bar_vertical = new VScrollBar ();
			this.m_pnl_main = new Panel ();
			this.SuspendLayout ();
			// 
			// m_scroll_bar_vertical
			// 
			this.m_scroll_bar_vertical.Dock = DockStyle.Right;
			this.m_scroll_bar_vertical.Location = new Point (464, 0);
			this.m_scroll_bar_vertical.Name = "m_scroll_bar_vertical";
			this.m_scroll_bar_vertical.Size = new Size (16, 270);
			this.m_scroll_bar_vertical.TabIndex = 0;
			this.m_scroll_bar_vertical.ValueChanged += new EventHandler (m_scroll_bar_vertical_ValueChanged);
			// 
			// m_pnl_main
			// 
			this.m_pnl_main.AutoSize = true;
			this.m_pnl_main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.m_pnl_main.BackColor = SystemColors.ControlLightLight;
			this.m_pnl_main.Dock = DockStyle.Fill;
			this.m_pnl_main.Location = new Point (0, 0);
			this.m_pnl_main.Name = "m_pnl_main";
			this.m_pnl_main.Size = new Size (464, 270);
			this.m_pnl_main.TabIndex = 1;
			// Size changes of the main panel, not of the UserControl, drive the relayout.
			this.m_pnl_main.ClientSizeChanged += new EventHandler (PropertyPanel_ClientSizeChanged);
			// 
			// PropertyPanel
			// 

			this.AutoScaleDimensions = new SizeF (6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add (this.m_pnl_main);
			this.Controls.Add (this.m_scroll_bar_vertical);
			this.DoubleBuffered = true;
			this.MinimumSize = new Size (100, 100);
			this.Name = "PropertyPanel";
			this.Size = new Size (480, 270);
			this.ResumeLayout (false);
			this.PerformLayout ();
		}

		public PropertyPanel ()
		{
			m_items = new List<PropertyPanelItem> ();
			// Created before InitializeComponent and added to m_pnl_main after it; the 1 by 1
			// bitmap gives UpdateBackgroundImage an image to compare sizes with.
			m_background_control = new PictureBox ();
			m_background_control.Location = new Point (0, 0);
			m_background_control.SendToBack ();
			m_background_control.Image = new Bitmap (1, 1);
			InitializeComponent ();
			m_pnl_main.Controls.Add (m_background_control);
		}

		#region Private Methods
		/// <summary>
		/// Adds all the new controls to the panel 
		/// </summary>
		private void AddNewControls ()
		{
			// Each control is added once, hidden until ArrangeControls places it, and given
			// Editor_Enter so that focusing it scrolls it into view; the Contains checks keep
			// repeated RefreshView calls from adding a control or its handler twice.
			int count = m_items.Count;
			for (int i = 0; i < count; i++) {
				// Adding edit box 
				if (false == m_background_control.Controls.Contains (m_items[i].Editor)) {
					m_background_control.Controls.Add (m_items[i].Editor);
					m_items[i].Editor.Visible = false;
					m_items[i].Editor.Enter += new EventHandler (Editor_Enter);
				}

				// Name label 
				if (false == m_background_control.Controls.Contains (m_items[i].NamePanel)) {
					m_background_control.Controls.Add (m_items[i].NamePanel);
					m_items[i].NamePanel.Visible = false;
					m_items[i].NamePanel.Enter += new EventHandler (Editor_Enter);

				}
			}
		}

		/// <summary>
		/// Stacks the visible items from the top and returns the total height. Each row is as tall
		/// as the taller of its editor and label, starts one pixel below the row top, and is
		/// followed by row_padding. With split 82 and width 400, a named row gets its name panel at
		/// x 1 with width 80 and its editor at x 83 with width 316, while a full-row editor starts
		/// at x 1 with width 398. Hidden items are made invisible and take no space.
		/// </summary>
		private int ArrangeControls (int vertical_split_location, int total_width, int row_padding)
		{
			int left_margin = 1;
			int right_editors = vertical_split_location + 1;
			// extra one is the border
			int editor_width_standard = vertical_split_location - 1 - left_margin;
			int current_y = 0;

			int count = m_items.Count;
			for (int i = 0; i < count; i++) {
				PropertyPanelItem item = m_items[i];
				if (true == item.Visible) {
					// Initialise positions
					Point name_location = item.NamePanel.Location;
					Point editor_location = item.Editor.Location;
					Size name_size = new Size ();
					bool name_visible = item.NamePanel.Visible;

					// find tallest control and make both the same height
					int editor_height = item.Editor.Height;
					int title_height = item.RecomendedNamePanelSize.Height;
					int row_height = editor_height > title_height ? editor_height : title_height;

					// Setup the left hand control first, if it exists
					name_location = new Point (left_margin, current_y + 1);

					// This is for setting the edit box if the name is set to null
					if (item.EditorSpansFullRow) {
						editor_location = new Point (left_margin, current_y + 1);
						// The hidden name panel still gets this row's position and an empty size,
						// and UpdateBackgroundImage uses that position to draw the row line.
						name_visible = false;
					} else {
						editor_location = new Point (right_editors, current_y + 1);
						name_visible = true;
						name_size = new Size (editor_width_standard, row_height);
					}

					Size editor_size = new Size (CalculateEditorWidth (item, vertical_split_location, total_width), row_height);
					// Apply all changes to the item
					this.LayoutControlConditionally (item.Editor, true, editor_size, editor_location);
					this.LayoutControlConditionally (item.NamePanel, name_visible, name_size, name_location);
					current_y += row_height;
					current_y += row_padding;
				} else {
					this.LayoutControlConditionally (item.Editor, false, item.Editor.Size, item.Editor.Location);
					this.LayoutControlConditionally (item.NamePanel, false, item.NamePanel.Size, item.NamePanel.Location);
				}
			}
			return current_y;
		}

		/// <summary>
		/// Only visible items count; with none visible it returns 0, so the separator ends up at x
		/// 2.
		/// </summary>
		private int GetLeftColumnWidth ()
		{
			int count = m_items.Count;
			int max_width = 0;
			for (int i = 0; i < count; i++) {
				if (max_width < m_items[i].RecomendedNamePanelSize.Width && true == m_items[i].Visible)  {
                  max_width = m_items[i].RecomendedNamePanelSize.Width;
				}
			}
			return max_width;
		}

		/// <summary>
		/// Assigns only the properties that differ, so unchanged controls get no redundant
		/// visibility, resize or move changes; a null control is ignored.
		/// </summary>
		private void LayoutControlConditionally (Control control, bool visible, Size sz, Point location)
		{
			if (null != control) {
				control.SuspendLayout ();
				if (visible != control.Visible)
					control.Visible = visible;
				if ((sz.Width != control.Size.Width) || (sz.Height != control.Size.Height))
					control.Size = sz;
				if ((location.X != control.Location.X) || (location.Y != control.Location.Y))
					control.Location = location;
				control.ResumeLayout ();
			}
		}

		private void RefreshPropertyPanelItems ()
		{
			for (int i = 0; i < m_items.Count; i++) {
				m_items[i].NamePanel.Refresh ();
			}
		}

		private void UpdateBackgroundImage ()
		{
			// The bitmap is reused unless the PictureBox has grown past it, so it never shrinks;
			// it is cleared to the background colour and redrawn in full each time.
			Image image = m_background_control.Image;
			Size background_control_size = m_background_control.Size;

			#region Optimise the image
			//Specify a larger area if currently drawing on a smaller area
			int desired_width = image.Width > background_control_size.Width
				? image.Width : background_control_size.Width;
			int desired_height = image.Height > background_control_size.Height
				? image.Height : background_control_size.Height;

			//Create a larger bitmap if we need to draw on a larger area
			if ((desired_width > image.Width) || (desired_height > image.Height)) {
				image = new Bitmap (desired_width, desired_height);
			}

			#endregion

			// Create background 
			Graphics back_buffer = Graphics.FromImage (image);
			back_buffer.Clear (m_picture_bg);

			// Outer border 
			Rectangle tmp_rect = new Rectangle (0, 0, m_background_control.Width - 1, m_background_control.Height - 1);
			back_buffer.DrawRectangle (m_grid_pen, tmp_rect);

			// Draw the vertical separator lines between columns 
			back_buffer.DrawLine (m_grid_pen, m_vertical_separator_line, 0, m_vertical_separator_line, desired_height - 1);
			#region
			//  Line above the row 
			for (int i = 0; i < m_items.Count; i++) {
				// Draws a line just above each visible row's name panel, which ArrangeControls
				// places one pixel below the row top.
				int y = m_items[i].NamePanel.Location.Y - 1;
				if (m_items[i].Visible) {
					back_buffer.DrawLine (m_grid_pen, 0, y, m_background_control.Width, y);
				}
			}
			#endregion
			//We have completed drawing, so update the bitmap field
			m_background_control.Image = image;

			//Request that the surface be redrawn so the new bitmap shows (triggers Paint event)
			m_background_control.Refresh ();
		}

		private void UpdateBackgroundContainerLocation ()
		{
			// Content shorter than the viewport is pinned to the top. Otherwise, a gap under the
			// content is closed by aligning its bottom with the viewport: content 500 high in a
			// 270 viewport at Y -300 moves to Y -230.
			if (m_background_control.Height < m_pnl_main.ClientSize.Height) {
				m_background_control.Location = new Point (0, 0);
			} else {
				if (m_background_control.Location.Y + m_background_control.Height < m_pnl_main.ClientSize.Height) {
					m_background_control.Location = new Point (0, m_pnl_main.ClientSize.Height - m_background_control.Height);
				}
			}
		}

		private void UpdateScrollbarRange ()
		{
			// Setup scroll bar
			int min = 0;
			// Maximum is the content height and LargeChange is the viewport height, so the largest
			// value a user can reach by scrolling is Maximum minus LargeChange plus one.
			int max = m_background_control.Height;
			int page_height = m_pnl_main.ClientRectangle.Height;

			if (m_scroll_bar_vertical.Minimum != min)
				m_scroll_bar_vertical.Minimum = min;
			if (m_scroll_bar_vertical.Maximum != max)
				m_scroll_bar_vertical.Maximum = max;
			if (m_scroll_bar_vertical.LargeChange != page_height)
				m_scroll_bar_vertical.LargeChange = page_height;

			// Keeps the thumb in step with the current offset; both callers run
			// UpdateBackgroundContainerLocation first.
			m_scroll_bar_vertical.Value = -m_background_control.Location.Y;
		}

		/// <summary>
		/// Re-arranges with the current separator and the same one-pixel padding as RefreshView,
		/// but only when the width has changed.
		/// </summary>
		private void UpdateWidth ()
		{
			// Set the width to the client rectangle if it's changed
			if (m_background_control.Width != m_pnl_main.ClientRectangle.Width) {
				m_background_control.Width = m_pnl_main.ClientRectangle.Width;
				ArrangeControls (m_vertical_separator_line, m_background_control.Width, 1);
			}
		}

		/// <summary>
		/// A named editor runs from one pixel past the separator to one pixel before the right
		/// border; a full-row editor gets the total width minus 2.
		/// </summary>
		private static int CalculateEditorWidth (PropertyPanelItem item, int vertical_split_location,
			int total_width)
		{
			int right_editors = vertical_split_location + 1;
			int editor_width_standard = total_width - 1 - right_editors;
			int editor_width_full = total_width - 2;

			// If editor spans full row, use full row for sizing 
			int editor_width = editor_width_full;
			if (false == item.EditorSpansFullRow)
				editor_width = editor_width_standard;
			return editor_width;
		}

		#endregion

		#region Public Properties
		public List<PropertyPanelItem> Items
		{
			get { return m_items; }
		}

		/// <summary>
		/// Disabling the PictureBox disables every item control inside it, since WinForms controls
		/// take their Enabled state from their parent.
		/// </summary>
		public bool ReadOnly
		{
			get { return false == m_background_control.Enabled; }
			set { m_background_control.Enabled = !value; }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Must be called after Items changes for the change to show.
		/// </summary>
		public void RefreshView ()
		{
			this.SuspendLayout ();
			try {
				AddNewControls ();

				int left_column_width = GetLeftColumnWidth ();

				// Calculate left and right side controls
				int left_column_right_padding = 2;
				m_vertical_separator_line = left_column_width + left_column_right_padding;

				// apply the vertical separator 
				int desired_height = ArrangeControls (m_vertical_separator_line, m_background_control.Width, 1);
				// calculate the heights twice, once actually arranging the items with their new sizes, then again to find the true desired height
				desired_height = ArrangeControls (m_vertical_separator_line, m_background_control.Width, 1);
				desired_height++;
				// Update control widths 
				m_background_control.Width = m_pnl_main.ClientRectangle.Width;

				// The size handler runs before the new height is set, so its location and scroll
				// updates use the old height; the calls after this block repeat them with the new
				// height.
				if (m_background_control.Height != desired_height) {
					PropertyPanel_ClientSizeChanged (null, null);
					m_background_control.Height = desired_height;
				}
				UpdateBackgroundContainerLocation ();
				UpdateBackgroundImage ();
				UpdateScrollbarRange ();
			} finally {
				this.ResumeLayout ();
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// Scrolls the entered control into view. If its bottom is below the viewport, its bottom
		/// is aligned with the viewport's bottom; if its top is above the viewport, its top is
		/// aligned with the top. For example, an editor at y 300 that is 20 high, in a 270 high
		/// panel at offset 0, moves the content to y -50 and sets the scroll value to 50. The
		/// panel's Height is used here rather than its client height.
		/// </summary>
		private void Editor_Enter (object sender, EventArgs e)
		{
			Control editor = (Control) sender;

			// It was having trouble with controls at the bottom
			// of the PropertyPanel so added height for consistency.
			int visible_area_top, editor_top, editor_bottom;
			editor_top = editor.Location.Y;
			editor_bottom = editor.Location.Y + editor.Height;
			visible_area_top = -m_background_control.Location.Y;

			// Check to see if the bottom of the editor is out of view
			int visible_area_bottom = visible_area_top + m_pnl_main.Height;
			if (visible_area_bottom < editor_bottom) {
				m_background_control.Location = new Point 
					(0, m_pnl_main.Height - editor_bottom);
			} else if (editor_top < visible_area_top) {
				// Scroll the editor into visibility if it's out
				m_background_control.Location = new Point (0, -editor_top);
			}
			m_scroll_bar_vertical.Value = -m_background_control.Location.Y;
		}

		/// <summary>
		/// Runs when the main panel is resized, and RefreshView also calls it directly with null
		/// arguments.
		/// </summary>
		private void PropertyPanel_ClientSizeChanged (object sender, EventArgs e)
		{
			// m_background_control is the background picture box 
			// that contains the items
			UpdateBackgroundContainerLocation ();
			UpdateScrollbarRange ();

			m_pnl_main.SuspendLayout ();

			UpdateWidth ();
			UpdateBackgroundImage ();
			RefreshPropertyPanelItems ();

			m_pnl_main.ResumeLayout ();
		}

		/// <summary>
		/// The scroll bar value is the number of pixels the content is moved up.
		/// </summary>
		private void m_scroll_bar_vertical_ValueChanged (object sender, EventArgs e)
		{
			m_background_control.Location = new Point (0, -m_scroll_bar_vertical.Value);
		}
		#endregion
	}

}
