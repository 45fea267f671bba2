/*
 * Shows a window of returned master messages in a list view with a fixed number of rows, paged by
 * a separate vertical scroll bar whose value is the index of the message in the top row.
 * UpdateListview refills the rows from that index, restores the selection and resizes the number
 * and name columns. Clicks, keys and the mouse wheel move the selection or the window through
 * ChangePosition and ListViewSetSelection, and clicked messages are reported as selection events.
 * SYNC selections from the tree view scroll to the matching message. A delayed trigger and the
 * resize handler recompute the scroll range, and a context menu hides columns or switches the
 * address between hex and decimal.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.XPTable.EventArgs;
using brabevex.XPTable.Events;
using brabevex.XPTable.Models;
using brabevex.XPTable.Sorting;
using brabevex.I2cApi.DotNet.Board;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for MasterDataListViewControl.
	/// </summary>
	public partial class MasterDataListViewControl : MasterDataInputControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Lucida Console is monospaced, which lets the character padding in the fill methods line
		/// the cells up.
		/// </summary>
		private Font m_item_font;

		/// <summary>
		/// Working widths for Flags, No., Name, Addr., Length and Data. Each serves both as the pad
		/// length of a cell's text and, through CalculateListviewColumnWidth, as the column width.
		/// Entries 1 and 2 grow with the message list.
		/// </summary>
		private int[] m_column_width;
		/// <summary>
		/// Starting widths, which AutoSizeColumnMessageNoAndName also uses as minimums.
		/// </summary>
		private int[] m_column_width_default;
		/// <summary>
		/// Absolute message indices of the first and last filled rows after the last ListViewFill.
		/// int.MaxValue means nothing has been filled yet, so ChangePosition sees any target as
		/// above the window and scrolls it to the top.
		/// </summary>
		private int m_listview_first_row;
		private int m_listview_last_row;
		/// <summary>
		/// Scroll bar value at the last UpdateListview, used to turn a selected row index back into
		/// a message index.
		/// </summary>
		private int m_scrollbar_old_value;
		private bool m_address_hex;
		/// <summary>
		/// When set, each list trigger scrolls to the last page.
		/// </summary>
		private bool m_autoscroll;
		/// <summary>
		/// True while the scroll thumb is being dragged. OnTriggerMessageList does nothing
		/// meanwhile.
		/// </summary>
		private bool m_scrollbar_busy;

		/// <summary>
		/// Runs OnTriggerMessageList 300 ms after it is enabled. It keeps ticking until a run gets
		/// past the early checks and stops it.
		/// </summary>
		private System.Windows.Forms.Timer m_trigger_list_timer;
		/// <summary>
		/// Delays only the first size change. SizeChangedEventBackend sets it to null, after which
		/// size changes are handled at once and OnTriggerMessageList is allowed to run.
		/// </summary>
		private System.Windows.Forms.Timer m_resize_timer;

		private VScrollBar m_scrollbar;
		private ContextMenu m_context_menu;

		/// <summary>
		/// The messages shown, addressed by absolute index.
		/// </summary>
		private MasterDataReturnedMessageList m_returned_msgs;
		private MasterDataListView m_listview;

		private IconBitmapCollection m_flags_icons;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				if (m_trigger_list_timer != null)
				{
					m_trigger_list_timer.Stop();
					m_trigger_list_timer.Dispose();
				}
				if (m_resize_timer != null)
				{
					m_resize_timer.Stop();
					m_resize_timer.Dispose();
				}
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion

		/// <summary>
		/// Absolute index of the selected message, or -1 for none. ListViewSetSelection keeps it
		/// within 0..scroll bar Maximum.
		/// </summary>
		private int m_selected_value = -1;

		public MasterDataListViewControl(MasterDataReturnedMessageList returned_msgs)
		{
			this.SuspendLayout();

			m_returned_msgs = returned_msgs;
			// No rows are filled yet; see the field comment.
			m_listview_first_row = int.MaxValue;
			m_listview_last_row = int.MaxValue;

			// timer for delayed list update
			m_trigger_list_timer = new System.Windows.Forms.Timer();
			m_trigger_list_timer.Interval = 300;
			m_trigger_list_timer.Stop();
			// The timer is created stopped; OnVisibleChanged enables it.
			m_trigger_list_timer.Tick += new System.EventHandler(this.OnTriggerMessageList);

			// timer for list update after resize event
			m_resize_timer = new System.Windows.Forms.Timer();
			m_resize_timer.Interval = 70;
			m_resize_timer.Stop();
			m_resize_timer.Tick += new System.EventHandler(this.SizeChangedEventBackend);

			m_item_font = new Font("Lucida Console", 9);

			m_flags_icons = IconBitmapCollection.Collection;

			m_address_hex = true;
			m_autoscroll = false;
			m_scrollbar_busy = false;

			// The list view is created before the context menu, which is assigned to it
			// afterwards.
			this.CreateListView();
			this.Controls.Add(m_listview);

			this.CreateScrollBar();
			this.Controls.Add(m_scrollbar);

			this.CreateContextMenu();
			m_listview.ContextMenu = m_context_menu;

			// Rows start blank and get content on the first trigger or resize.
			m_listview.CreateEmptyEntries();

			this.SizeChanged += new System.EventHandler(this.SizeChangedEvent);
			this.TabStop = true;
			this.Enter += new System.EventHandler(this.EnterEvent);
            
			// Ends the layout suspensions begun in CreateListView and CreateScrollBar.
			m_listview.ResumeLayout();
			m_scrollbar.ResumeLayout();
			this.ResumeLayout();
		}

		private void CreateScrollBar()
		{
			m_scrollbar = new VScrollBar();
			m_scrollbar.SuspendLayout();
			m_scrollbar.Dock = DockStyle.Right;

			// The bar has no range and stays disabled until OnTriggerMessageList sets Maximum from
			// the message count.
			m_scrollbar.Maximum = 0;
			m_scrollbar.Enabled = false;

			// ValueChanged refills the list; Scroll only tracks dragging through m_scrollbar_busy.
			m_scrollbar.ValueChanged += new System.EventHandler(this.ScrollBarValueChangedEvent);
			m_scrollbar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBarScrollEvent);

			m_scrollbar.TabStop = false;
		}

		private void CreateListView()
		{
			m_listview = new MasterDataListView(new string[] {
																 "Flags",        // Flags
																 "No.",         // No
																 "Name",        // Name
																 "Addr.",       // Address
																 "Length",      // Length
																 "Data"         // Data
															 });
			m_listview.SuspendLayout();

			m_column_width_default = new int[] {11,  6, 16,  4,  6, 10 };
			// Cloning lets the working widths grow while the defaults stay as minimums.
			m_column_width         = (int[])m_column_width_default.Clone();

			m_listview.SetColumnWidth(0, m_column_width[0]);
			// No. and Name start hidden, matching their unchecked menu items. Data's width is not
			// set here or in CalculateListviewColumnWidth.
			m_listview.SetColumnWidth(1,  0);
			m_listview.SetColumnWidth(2,  0);
			m_listview.SetColumnWidth(3, m_column_width[3]);
			m_listview.SetColumnWidth(4, m_column_width[4]);
			m_listview.ItemFont = m_item_font;

			m_listview.Click        += new System.EventHandler(this.ListViewClickEvent);
			m_listview.DoubleClick  += new System.EventHandler(this.ListViewDoubleClickEvent);
			m_listview.TabStop       = false;
			m_listview.MouseWheel   += new System.Windows.Forms.MouseEventHandler(this.ListViewMouseWheelEvent);
			m_listview.KeyDown      += new System.Windows.Forms.KeyEventHandler(this.ListViewKeyDownEvent);
		}

		private void CreateContextMenu()
		{
			m_context_menu = new ContextMenu();

			// flags
			m_context_menu.MenuItems.Add("Flags");
			// Items are read back by position: 0 Flags, 1 numbers, 2 names, 3 address (sub-item 0
			// enabled, 1 hex), 4 length. Inserting or reordering items needs matching changes in
			// the handlers and in CalculateListviewColumnWidth.
			m_context_menu.MenuItems[0].Checked = true;
			m_context_menu.MenuItems[0].Click += new System.EventHandler(this.ContextMenuFlagsEvent);

			// message number
			m_context_menu.MenuItems.Add("Message Numbers");
			m_context_menu.MenuItems[1].Checked = false;
			m_context_menu.MenuItems[1].Click += new System.EventHandler(this.ContextMenuMessageNoEvent);

			// message name
			m_context_menu.MenuItems.Add("Message Names");
			m_context_menu.MenuItems[2].Checked = false;
			m_context_menu.MenuItems[2].Click += new System.EventHandler(this.ContextMenuMessageNameEvent);

			// address
			m_context_menu.MenuItems.Add("Address");

			m_context_menu.MenuItems[3].MenuItems.Add("Enabled");
			m_context_menu.MenuItems[3].MenuItems[0].Checked = true;
			m_context_menu.MenuItems[3].MenuItems[0].Click += new System.EventHandler(this.ContextMenuAddressEvent);

			m_context_menu.MenuItems[3].MenuItems.Add("Hexadecimal");
			m_context_menu.MenuItems[3].MenuItems[1].Checked = true;
			m_context_menu.MenuItems[3].MenuItems[1].Click += new System.EventHandler(this.ContextMenuAddressHexEvent);

			// length
			m_context_menu.MenuItems.Add("Length");
			m_context_menu.MenuItems[4].Checked = true;
			m_context_menu.MenuItems[4].Click += new System.EventHandler(this.ContextMenuLengthEvent);
            
			this.ContextMenu = m_context_menu;
		}

		/// <summary>
		/// Toggles the Flags item and reapplies every column width from the menu state. The
		/// numbers, names, address-enabled and length handlers below do the same for their items.
		/// </summary>
		private void ContextMenuFlagsEvent(object sender, System.EventArgs e)
		{
			if (!m_context_menu.MenuItems[0].Checked)
			{
				m_context_menu.MenuItems[0].Checked = true;
			}
			else
			{
				m_context_menu.MenuItems[0].Checked = false;
			}

			CalculateListviewColumnWidth();
		}

		private void ContextMenuMessageNoEvent(object sender, System.EventArgs e)
		{
			if (!m_context_menu.MenuItems[1].Checked)
			{
				m_context_menu.MenuItems[1].Checked = true;
			}
			else
			{
				m_context_menu.MenuItems[1].Checked = false;
			}

			CalculateListviewColumnWidth();
		}

		private void ContextMenuMessageNameEvent(object sender, System.EventArgs e)
		{
			if (!m_context_menu.MenuItems[2].Checked)
			{
				m_context_menu.MenuItems[2].Checked = true;
			}
			else
			{
				m_context_menu.MenuItems[2].Checked = false;
			}

			CalculateListviewColumnWidth();
		}

		private void ContextMenuAddressEvent(object sender, System.EventArgs e)
		{
			if (!m_context_menu.MenuItems[3].MenuItems[0].Checked)
			{
				m_context_menu.MenuItems[3].MenuItems[0].Checked = true;
			}
			else
			{
				m_context_menu.MenuItems[3].MenuItems[0].Checked = false;
			}
			
			CalculateListviewColumnWidth();
		}

		/// <summary>
		/// The hex setting changes cell text, not width, so the visible rows are refilled at the
		/// current scroll position.
		/// </summary>
		private void ContextMenuAddressHexEvent(object sender, System.EventArgs e)
		{
			if (!m_context_menu.MenuItems[3].MenuItems[1].Checked)
			{
				m_context_menu.MenuItems[3].MenuItems[1].Checked = true;
				m_address_hex = true;
			}
			else
			{
				m_context_menu.MenuItems[3].MenuItems[1].Checked = false;
				m_address_hex = false;
			}

			m_listview_last_row = int.MaxValue;
			ListViewFill(m_scrollbar.Value);
		}

		private void ContextMenuLengthEvent(object sender, System.EventArgs e)
		{
			if (!m_context_menu.MenuItems[4].Checked)
			{
				m_context_menu.MenuItems[4].Checked = true;
			}
			else
			{
				m_context_menu.MenuItems[4].Checked = false;
			}
			
			CalculateListviewColumnWidth();
		}

		public void ListViewClickEventBackend(bool double_click)
		{
			System.Windows.Forms.ListView.SelectedIndexCollection indicies = m_listview.SelectedIndices;

			// Only a single selected row is acted on.
			if (indicies.Count != 1)
			{
				return;
			}

			// Row index plus the window start of the last fill gives the message index. For
			// example, row 3 with the window at 40 is message 43.
			int index = indicies[0] + m_scrollbar_old_value;

			bool pos_changed = false;
			lock (this)
			{
				this.ListViewSetSelection(index);

				// Rows past the last message are blank entries. Selecting one stores no selection
				// and raises no event.
				if (index < m_returned_msgs.Count)
				{
					pos_changed = true;
				}
			}

			if (pos_changed)
			{
				// A single click reports CURRENT_POS; a double click, Enter or Space reports SYNC.
				// Either way the message's leaf node is passed along.
				if (!double_click)
				{
					this.OnMasterDataSetSelection(new MasterDataSelectionEventArgs(MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_LISTVIEW,
						                                                           MasterDataSelectionEventArgs.MasterDataSelectionType.CURRENT_POS,
																				   (MyTreeNode)(m_returned_msgs.GetLeafAt(index))));
				}
				else
				{
					this.OnMasterDataSetSelection(new MasterDataSelectionEventArgs(MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_LISTVIEW,
																				   MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC,
																				   (MyTreeNode)(m_returned_msgs.GetLeafAt(index))));
				}
			}
		}

		public void ListViewClickEvent(object sender, System.EventArgs e)
		{
			this.ListViewClickEventBackend(false);
		}

		public void ListViewDoubleClickEvent(object sender, System.EventArgs e)
		{
			this.ListViewClickEventBackend(true);
		}

		private void ListViewMouseWheelEvent(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lock (this)
			{
				// One wheel notch (120) moves one row. An upward roll gives a positive delta,
				// which moves toward lower indices. Deltas under 120 divide to 0 and only refresh
				// the list.
				this.ChangePosition(e.Delta / 120);
			}
		}

		private void ListViewKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			lock (this)
			{
				// Positive deltas move toward message 0: Down is -1, Up +1, and PageUp/PageDown
				// move a page (LargeChange). Home and End pass int.MaxValue and int.MinValue,
				// which ChangePosition maps to the first and last message.
				switch (e.KeyData)
				{
					case Keys.Down: 
						this.ChangePosition(-1);
						e.Handled = true;
						break;
					case Keys.Up:
						this.ChangePosition(+1);
						e.Handled = true;
						break;
					case Keys.PageUp:
						this.ChangePosition(+m_scrollbar.LargeChange);
						e.Handled = true;
						break;
					case Keys.PageDown:
						this.ChangePosition(-m_scrollbar.LargeChange);
						e.Handled = true;
						break;
					case Keys.Home:
						this.ChangePosition(int.MaxValue);
						e.Handled = true;
						break;
					case Keys.End:
						this.ChangePosition(int.MinValue);
						e.Handled = true;
						break;
					case Keys.Enter:
					case Keys.Space:
						this.ListViewDoubleClickEvent(this, null);
						e.Handled = true;
						break;
					// Marked handled with no action, so the list view does not move its own
					// selection.
					case Keys.Left:
					case Keys.Right:
					case Keys.Shift | Keys.Up:
					case Keys.Shift | Keys.Down:
					case Keys.Control | Keys.Up:
					case Keys.Control | Keys.Down:
						e.Handled = true;
						break;
				}
			}
		}

		private void UpdateListview()
		{
			// After refilling, a single selected row is converted with the previous window start,
			// so the selection follows its message when the window moves. Otherwise the stored
			// m_selected_value is re-applied.
			this.ListViewFill(m_scrollbar.Value);

			System.Windows.Forms.ListView.SelectedIndexCollection indicies = m_listview.SelectedIndices;
			if (indicies.Count == 1)
			{
				this.ListViewSetSelection(indicies[0] + m_scrollbar_old_value);
			}
			else
			{
				this.ListViewSetSelection(m_selected_value);
			}

			// Widths computed here take effect for cell padding on the next fill.
			this.AutoSizeColumnMessageNoAndName();
			// Must come last: it records the window just filled for the next row-to-message
			// conversion.
			m_scrollbar_old_value = m_scrollbar.Value;
		}

		/// <summary>
		/// Moves the selection by delta messages (positive toward 0), clamped to 0..Maximum, and
		/// scrolls only when the target is outside the filled window. A target above the window
		/// becomes the top row. One below becomes the bottom row: with LargeChange 20, target 45
		/// gives Value 26, showing 26 to 45, capped at Maximum - LargeChange + 1.
		/// </summary>
		private void ChangePosition(int delta)
		{
			int new_selection;

			if (delta == int.MinValue)
			{
				new_selection = m_scrollbar.Maximum;
			}
			else if (delta == int.MaxValue)
			{
				new_selection = 0;
			}
			else
			{
				// With no selection, the move starts from the top row.
				if (m_selected_value != -1)
				{
					new_selection = m_selected_value - delta;
				}
				else
				{
					new_selection = m_scrollbar.Value - delta;
				}

				if (new_selection < 0)
				{
					new_selection = 0;
				}
				else if (new_selection > m_scrollbar.Maximum)
				{
					new_selection = m_scrollbar.Maximum;
				}
			}

			if (new_selection < m_listview_first_row)
			{
				// Setting Value raises ValueChanged, which refreshes the list inside the same
				// thread's re-entered lock.
				m_scrollbar.Value = new_selection;
			}
			else if (new_selection > m_listview_last_row)
			{
				int value = new_selection - m_scrollbar.LargeChange + 1;
				m_scrollbar.Value = Math.Min(value, m_scrollbar.Maximum - m_scrollbar.LargeChange + 1);
			}

			// Clearing the row selection first makes UpdateListview restore m_selected_value
			// instead of a stale row.
			ListViewSetSelection(-1);
			m_selected_value = new_selection;

			UpdateListview();
		}

		public override void MasterDataSetSelection(object sender, MasterDataSelectionEventArgs e)
		{
			// check if this is a change for us
			if (e.GetSelectionType() != MasterDataSelectionEventArgs.MasterDataSelectionType.SYNC ||
				e.GetSelectionSender() != MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_TREEVIEW)
			{
				return;
			}

			// Only SYNC selections sent by the tree view are handled, and only if aimed at the
			// list view or at no particular control.
			if (e.GetSelectionTarget() != MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_VOID)
			{
				if (e.GetSelectionTarget() != MasterDataSelectionEventArgs.MasterDataSelectionControl.MASTER_LISTVIEW)
				{
					return;
				}
			}

			// get the id of the selected message in the message list
			int selected_message = m_returned_msgs.GetIndexByLeaf(e.GetSelectedNode() as MsgLeaf);
			// Negative when the node is not a message in this list.
			if (selected_message < 0)
			{
				return;
			}

			lock (this)
			{
				// Puts the message in the top row but no lower than the start of the last full
				// page. For example, Maximum 99, LargeChange 20 and message 90 give 80.
				int scrollvalue = Math.Min(m_scrollbar.Maximum - m_scrollbar.LargeChange + 1, selected_message);

				this.ListViewSetSelection(-1);
				if (selected_message <= m_scrollbar.Maximum)
				{
					m_selected_value = selected_message;
				}

				// Negative when the list is shorter than a page, in which case the scroll position
				// is left alone.
				if (scrollvalue >= 0)
				{
					m_scrollbar.Value = scrollvalue;
				}

				this.UpdateListview();
			}
		}

		public override void MasterDataGetSelection(object sender, MasterDataSelectionEventArgs e)
		{
		}

		public override BusTypes BusType
		{
			// The bus type is accepted and ignored.
			set
			{
			}
		}

		public bool ScrollAutomatically
		{
			get
			{
				return m_autoscroll;
			}

			set
			{
				m_autoscroll = value;
			}
		}

		/// <summary>
		/// Stores the selection as an absolute index; anything outside 0..Maximum, such as -1,
		/// means none. The row is highlighted only if the index lies in the displayed window: with
		/// Value 40, selection 43 highlights row 3.
		/// </summary>
		private void ListViewSetSelection(int selection)
		{
			m_listview.SelectedItems.Clear();
			if (selection >= 0 && selection <= m_scrollbar.Maximum)
			{
				m_selected_value = selection;
			}
			else
			{
				m_selected_value = -1;
			}

			if ((m_selected_value >= m_scrollbar.Value) && (m_selected_value < (m_scrollbar.Value + m_listview.Items.Count)))
			{
				m_listview.Items[m_selected_value - m_scrollbar.Value].Selected = true;
			}
		}

		private void ListViewFill(int start)
		{
			m_listview_first_row = start;
			// For example, start 10, 20 rows and 25 messages give last row 24, and rows 15 to 19
			// are cleared.
			m_listview_last_row = Math.Min(start + m_listview.Rows - 1, m_returned_msgs.Count - 1);

			m_listview.BeginUpdate();

			for (int i = 0; i < m_listview.Rows; i++)
			{
				if (start + i < m_returned_msgs.Count)
				{
					// Both fillers get every message, and MsgHasFatalError decides which of them
					// actually writes the row.
					this.ListViewFillItem(i, start + i);
					this.ListViewFillItemError(i, start + i);
				}
				else
				{
					m_listview.ClearEntry(i);
				}
			}
			
			m_listview.EndUpdate();
		}

		private void ListViewFillItem(int listview_pos, int msg_pos)
		{
			if (msg_pos >= m_returned_msgs.Count) 
			{
				return;
			}

			if (msg_pos < 0)
			{
				// Out-of-range positions are clamped rather than rejected.
				msg_pos = 0;
			}

			uint data_length = 0;
			MasterDataReturnedMessage msg = m_returned_msgs[msg_pos];

			if (msg == null)
			{
				return;
			}

			// has this message a fatal protocol or board error ?
			if (this.MsgHasFatalError(msg))
			{
				// yes - do not fill values, error will be filled by ListViewFillItemError(...)
				return;
			}

			if (listview_pos < 0)
			{
				listview_pos = 0;
			}
			else if (listview_pos >= m_listview.Items.Count)
			{
				listview_pos = m_listview.Items.Count - 1;
			}

			// Cells are padded to their column's character width: number, address and length to
			// the right, name to the left.
			ListViewItem item = m_listview.Items[listview_pos];

			// flags
			((ListViewImageSubItem)item.SubItems[0]).Image = this.Flags2Image(msg);
	
			// message no.
			item.SubItems[1].Text = msg_pos.ToString("").PadLeft(m_column_width[1], ' ');

			// name
			item.SubItems[2].Text = ((string)msg.Name.Clone()).PadRight(m_column_width[2], ' ');

			// address
			item.SubItems[3].Text = this.Address2String(msg).PadLeft(m_column_width[3], ' ');

			// length
			data_length = msg.DataItemsTransferred;
			// Counts of a million or more are shown as ">= 1 M".
			if (data_length < 1000000)
			{
				item.SubItems[4].Text = msg.DataItemsTransferred.ToString().PadLeft(m_column_width[4], ' ');
			}
			else
			{
				item.SubItems[4].Text = ">= 1 M".PadLeft(m_column_width[4], ' ');
			}

			// data
			if (data_length > 0)
			{
				item.SubItems[5].Text = this.Data2String(msg);
			}
			else
			{
				item.SubItems[5].Text = "";
			}
		}
		
		/// <summary>
		/// Row writer for messages with a board, I2C protocol or missing-VCC result. It shows the
		/// matching error icon with the number and name, and blanks the address, length and data
		/// cells.
		/// </summary>
		private void ListViewFillItemError(int listview_pos, int msg_pos)
		{
			if (msg_pos >= m_returned_msgs.Count) 
			{
				return;
			}

			if (msg_pos < 0)
			{
				msg_pos = 0;
			}

			MasterDataReturnedMessage msg = m_returned_msgs[msg_pos];
			if (msg == null)
			{
				return;
			}

			// does this message have a fatal protocol or board error ?
			if (!this.MsgHasFatalError(msg))
			{
				return;
			}

			ListViewItem item = m_listview.Items[listview_pos];

			// error flags
			switch (msg.Result)
			{
				case EMasterResult.ERROR:
					((ListViewImageSubItem)item.SubItems[0]).Image = m_flags_icons.ImageBoardError; 
					break;
				case EMasterResult.I2C_PROTOCOL_ERROR:
					((ListViewImageSubItem)item.SubItems[0]).Image = m_flags_icons.ImageI2cProtocolError; 
					break;
				case EMasterResult.NO_I2C_VCC:
					((ListViewImageSubItem)item.SubItems[0]).Image = m_flags_icons.ImageI2cVccDown; 
					break;
				default:
					((ListViewImageSubItem)item.SubItems[0]).Image = null; 
					break;
			}

			// message no.
			item.SubItems[1].Text = msg_pos.ToString("").PadLeft(m_column_width[1], ' ');
			
			// name
			item.SubItems[2].Text = msg.Name.Clone().ToString().PadRight(m_column_width[2], ' ');

			// address
			item.SubItems[3].Text = "";

			// length
			item.SubItems[4].Text = "";

			// data
			item.SubItems[5].Text = "";
		}

		/// <summary>
		/// These three results count as fatal and send the row to ListViewFillItemError instead of
		/// ListViewFillItem.
		/// </summary>
		private bool MsgHasFatalError(MasterDataReturnedMessage msg)
		{
			return ((msg.Result == EMasterResult.I2C_PROTOCOL_ERROR) || 
					(msg.Result == EMasterResult.NO_I2C_VCC) || 
					(msg.Result == EMasterResult.ERROR));
		}

		/// <summary>
		/// The number column fits the digits of the message count, at least 6: 1234567 messages
		/// give 7, 500 give 6. The name column fits the longest name, at least 16.
		/// </summary>
		private void AutoSizeColumnMessageNoAndName()
		{
			int padding;
	
			// message no.
			padding = m_returned_msgs.Count.ToString().Length;
			m_column_width[1] = Math.Max(padding, m_column_width_default[1]);
			
			// name
			m_column_width[2] = Math.Max(m_returned_msgs.NameMaxLen, m_column_width_default[2]);
			
			CalculateListviewColumnWidth();
		}

		/// <summary>
		/// Skips a hidden or zero-sized control. OnVisibleChanged re-arms the trigger timer when
		/// the control becomes visible.
		/// </summary>
		public void TriggerMessageList()
		{
			if (this.Disposing)
			{
				return;
			}
			if (!this.Visible || (this.Height == 0 && this.Width == 0))
			{
				return;
			}

			this.OnTriggerMessageList(this, EventArgs.Empty);
		}

		/// <summary>
		/// Resets the scroll range to the message count and adjusts the position, then refills.
		/// Runs from the trigger timer or directly from TriggerMessageList. Any exception in the
		/// update is swallowed and the list stays as it was.
		/// </summary>
		private void OnTriggerMessageList(object obj, System.EventArgs args)
		{
			try
			{
				if (this.Disposing)
				{
					return;
				}
				// These returns come before the timer is stopped, so timer-driven runs retry every
				// 300 ms until dragging ends and the first resize has been handled.
				if (m_scrollbar_busy)
				{
					return;
				}
				if (m_resize_timer != null)
				{
					return;
				}

				m_trigger_list_timer.Stop();

				if (!this.Visible || (this.Height == 0 && this.Width == 0))
				{
					return;
				}

				lock (this)
				{
					int old_largechange = m_scrollbar.LargeChange;

					// Maximum is the last message index (0 for an empty list). The following line
					// moves Value back so that a full last page stays in range.
					m_scrollbar.Maximum = Math.Max(m_returned_msgs.Count - 1, 0);

					// fallback to save old value
					m_scrollbar.Value = Math.Min(m_scrollbar.Maximum - m_scrollbar.LargeChange + 1, m_scrollbar.Value);

					// Pins to the last page: 100 messages and LargeChange 20 give Maximum 99 and
					// Value 80, showing 80 to 99.
					if (m_autoscroll)
					{
						m_scrollbar.Value = Math.Max(m_scrollbar.Maximum - m_scrollbar.LargeChange + 1, 0);
					}

					// With no messages nothing is shown, so the window bounds return to their
					// unfilled state.
					if (m_returned_msgs.Count == 0)
					{
						m_listview_first_row = int.MaxValue;
						m_listview_last_row = int.MaxValue;
					}

					// The whole list fits on screen, so the view goes to the top and the bar is
					// disabled.
					if (m_returned_msgs.Count <= m_listview.Rows)
					{
						m_scrollbar.Value = m_scrollbar.Minimum;
						m_scrollbar.Enabled = false;
					}
					else
					{
						// value_diff is any change in LargeChange seen across the Maximum update.
						// A positive change smaller than Value shifts the window up by it, any
						// other non-zero change jumps to the top, and zero keeps the position.
						int value_diff = m_scrollbar.LargeChange - old_largechange;

						if (value_diff < m_scrollbar.Value &&
							value_diff > m_scrollbar.Minimum)
						{
							m_scrollbar.Value = m_scrollbar.Value - value_diff;
						}
						else if (value_diff != 0)
						{
							m_scrollbar.Value = m_scrollbar.Minimum;
						}

						m_scrollbar.Enabled = true;
					}

					UpdateListview();
				}
			}
			catch (Exception)
			{}
		}

		/// <summary>
		/// The first size change only starts the 70 ms timer; further changes before it ticks leave
		/// it running. After the backend has run the timer is null, and every change is handled at
		/// once.
		/// </summary>
		private void SizeChangedEvent(object sender, System.EventArgs e)
		{
			if (m_resize_timer != null)
			{
				m_resize_timer.Start();
				return;
			}

			this.SizeChangedEventBackend(sender, e);
		}

		private void SizeChangedEventBackend(object sender, System.EventArgs e)
		{
			// Discarding the timer ends the delayed-resize phase and unblocks
			// OnTriggerMessageList.
			if (m_resize_timer != null)
			{
				m_resize_timer.Stop();
			}
			m_resize_timer = null;

			if (!this.Created)
			{
				return;
			}
			if (this.Height == 0) 
			{
				return;
			}
			
			lock (this)
			{
				try
				{
					int old_largechange = m_scrollbar.LargeChange;
					// One scroll page equals the rows that fit at the new height.
					m_scrollbar.LargeChange = m_listview.Rows;
					
					m_listview.BeginUpdate();
					// Rebuilds the blank rows for the new height before they are refilled.
					m_listview.CreateEmptyEntries();
					m_listview.EndUpdate();

					// Forces ChangePosition to treat the window as stale until the refill sets it
					// again.
					m_listview_last_row = int.MaxValue;

					if (m_returned_msgs.Count <= m_listview.Rows)
					{
						m_scrollbar.Value = m_scrollbar.Minimum;
						m_scrollbar.Enabled = false;
					}
					else
					{
						int value_diff = m_scrollbar.LargeChange - old_largechange;

						if (value_diff < m_scrollbar.Value &&
							value_diff > m_scrollbar.Minimum)
						{
							m_scrollbar.Value = m_scrollbar.Value - value_diff;
						}
						else
						{
							// Unlike OnTriggerMessageList, a zero change in LargeChange also lands
							// here and resets to the top.
							m_scrollbar.Value = m_scrollbar.Minimum;
						}

						m_scrollbar.Enabled = true;
					}

					UpdateListview();
				}
				catch (Exception)
				{}
			}
		}

		private void EnterEvent(object sender, System.EventArgs e)
		{
			m_listview.Focus();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (this.Visible)
			{
				// The trigger timer refreshes the list 300 ms after the control becomes visible.
				m_trigger_list_timer.Enabled = true;
			}
		}

		private void ScrollBarScrollEvent(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			switch (e.Type)
			{
				// Dragging the thumb blocks the list trigger until EndScroll, which also returns
				// focus to the list view.
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.ThumbTrack:
					m_scrollbar_busy = true;
					break;
				case ScrollEventType.EndScroll:
					m_scrollbar_busy = false;
					m_listview.Focus();
					break;
			}
		}

		/// <summary>
		/// Any Value change, from dragging, keys or code, refills the list here, even while the
		/// busy flag blocks the trigger.
		/// </summary>
		private void ScrollBarValueChangedEvent(object sender, System.EventArgs e)
		{
			lock (this)
			{
				this.UpdateListview();
			}
		}
		
		/// <summary>
		/// Only blanks the rows; the scroll range, selection and message list are untouched.
		/// </summary>
		public void ClearMessageList()
		{
			m_listview.CreateEmptyEntries();
		}

		/// <summary>
		/// Builds a new 94x14 bitmap of up to three icons: the result, the data direction and the
		/// 7/10-bit address mark, left to right and 2 px apart. Results without an icon, such as
		/// EXECUTION_IN_PROGRESS, leave that slot out.
		/// </summary>
		private System.Drawing.Image Flags2Image(MasterDataReturnedMessage msg)
		{
			float x;

			Image result_image = null;

			// result
			switch(msg.Result)
			{
				case EMasterResult.SUCCESS:
					result_image = m_flags_icons.ImageOk;
					break;
				case EMasterResult.ADDRESS_NOT_ACKNOWLEDGED:
				case EMasterResult.SMB_ADDRESS_ERROR:
					result_image = m_flags_icons.ImageNackAddr;
					break;
				case EMasterResult.ARBITRATION_LOST:
				case EMasterResult.INCOMPLETE_RX:
				case EMasterResult.INCOMPLETE_TX:
				case EMasterResult.SMB_INVALID_SIZE:
					result_image = m_flags_icons.ImageNack;
					break;
				case EMasterResult.TIMEOUT:
					result_image = m_flags_icons.ImageTimeout;
					break;
				case EMasterResult.SMB_PACKET_ERROR:
					result_image = m_flags_icons.PecError;
					break;
				case EMasterResult.EXECUTION_IN_PROGRESS:
				case EMasterResult.COMMAND_INTERRUPTED:
				case EMasterResult.NO_I2C_VCC:
					// no action
					break;
			}

			Image img_rwop = null;
			Graphics g;

			// message
			switch(MasterMessageSupport.GetMessageDataDirection(msg.Message))
			{
				case MasterMessageSupport.EMessageDataDirection.DIRECTION_RX:
					img_rwop = m_flags_icons.ImageRx;
					break;
				case MasterMessageSupport.EMessageDataDirection.DIRECTION_TX:
					img_rwop = m_flags_icons.ImageTx;
					break;
				case MasterMessageSupport.EMessageDataDirection.DIRECTION_TX_RX:
					// create combined image
					img_rwop = new Bitmap(36, 14);
					g = Graphics.FromImage(img_rwop);
					g.DrawImage(m_flags_icons.ImageTx, 0, 0);
					g.DrawImage(m_flags_icons.ImageRx, 18, 0);
					break;
				case MasterMessageSupport.EMessageDataDirection.DIRECTION_RX_TX:
					// create combined image
					img_rwop = new Bitmap(36, 14);
					g = Graphics.FromImage(img_rwop);
					g.DrawImage(m_flags_icons.ImageRx, 0, 0);
					g.DrawImage(m_flags_icons.ImageTx, 18, 0);
					break;
				default:
					// no action
					break;
			}

			Image img_address = null;

			// address
			if (msg.IsTenBitAddress == false)
			{
				img_address = m_flags_icons.Image7Bit;
			}
			else
			{
				img_address = m_flags_icons.Image10Bit;
			}

			// result image
			Image img_result = new Bitmap(94, 14);
			g = Graphics.FromImage(img_result);

			x = 0;
			if (result_image != null)
			{
				g.DrawImage(result_image, x, 0);
				x += result_image.Width + 2;
			}
			if (img_rwop != null)
			{
				g.DrawImage(img_rwop, x, 0);
				x += img_rwop.Width + 2;
			}
			if (img_address != null)
			{
				g.DrawImage(img_address, x, 0);
				x += 18;
			}
			return img_result;
		}
		
		/// <summary>
		/// 7-bit addresses print as 2 hex or 3 decimal digits, 10-bit ones as 3 hex or 4 decimal.
		/// For example, 0x50 gives "50" or "080", and 0x2A5 gives "2A5" or "0677".
		/// </summary>
		private string Address2String(MasterDataReturnedMessage msg)
		{
			string result = "";

			# region Address
			if (m_address_hex)
			{
				if (msg.IsTenBitAddress == false)
				{
					result = msg.Address.Address.ToString("X2");
				}
				else
				{
					result = msg.Address.Address.ToString("X3");
				}
			}
			else
			{
				if (msg.IsTenBitAddress == false)
				{
					result = msg.Address.Address.ToString("D3");
				}
				else
				{
					result = msg.Address.Address.ToString("D4");
				}
			}
			#endregion

			return result;
		}

		/// <summary>
		/// Each column shown by its menu item gets its working width; an unchecked one is hidden
		/// with width 0.
		/// </summary>
		private void CalculateListviewColumnWidth()
		{
			if (m_context_menu.MenuItems[0].Checked)
			{
				m_listview.SetColumnWidth(0, m_column_width[0]);
			}
			else
			{
				m_listview.SetColumnWidth(0, 0);
			}

			if (m_context_menu.MenuItems[1].Checked)
			{
				m_listview.SetColumnWidth(1, m_column_width[1]);
			}
			else
			{
				m_listview.SetColumnWidth(1, 0);
			}

			if (m_context_menu.MenuItems[2].Checked)
			{
				m_listview.SetColumnWidth(2, m_column_width[2]);
			}
			else
			{
				m_listview.SetColumnWidth(2, 0);
			}

			if (m_context_menu.MenuItems[3].MenuItems[0].Checked)
			{
				m_listview.SetColumnWidth(3, m_column_width[3]);
			}
			else
			{
				m_listview.SetColumnWidth(3, 0);
			}

			if (m_context_menu.MenuItems[4].Checked)
			{
				m_listview.SetColumnWidth(4, m_column_width[4]);
			}
			else
			{
				m_listview.SetColumnWidth(4, 0);
			}
		}

		public bool Scrollable
		{
			set
			{
				// Forwarded to the list view's Scroll property.
				m_listview.Scroll = value;
			}
		}
	}
}
