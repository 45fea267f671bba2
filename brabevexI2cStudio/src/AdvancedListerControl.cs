/*
 * Shows a long list of items by laying out ListerElement child controls in a panel, with each
 * element's content and height supplied by an AdvancedListerParser, while a
 * SpecialVerticalScrollbar holds the item count, the top item index and that item's pixel offset.
 * Scrollbar change events go to one of two layout strategies. Without buffering, only enough
 * elements to cover the visible height exist: elements that scroll out are parked in m_remove_list
 * and refilled for new indices. With buffering, one element per item is created up front and
 * scrolling only moves them. Selection is kept as item indices rather than elements, so recycled
 * elements are re-marked as they are refilled. Resizes and visibility changes go through a timer
 * before a relayout, and the mouse wheel and keyboard feed pixel offsets into the scrollbar, which
 * drives the same layout code.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Most public members skip layout work while the control is hidden: ElementCount, Parser, Init
    /// and Redraw all check Visible. The VisibleChanged handler restarts the resize timer so the
    /// layout catches up once the control is shown.
    /// </summary>
    public class AdvancedListerControl : UserControl
    {
        /// <summary>
        /// Win32 key-down and system-key-down message ids; ProcessCmdKey only scrolls for these two
        /// messages.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_SYSKEYDOWN = 0x0104;

        /// <summary>
        /// Set around changes the control makes to the scrollbar itself, so the scroll handler
        /// ignores the change events those changes raise.
        /// </summary>
        private bool m_lock_scroll_events;
        /// <summary>
        /// Top index and pixel offset stored at the end of ScrollbarUpNew and ScrollbarDownNew.
        /// </summary>
        private int m_current_top_index;
        private long m_current_top_position;
        /// <summary>
        /// Horizontal offset given to every element's VirtualX; only Initialize assigns it, to 0.
        /// </summary>
        private long m_current_element_location_x;
        /// <summary>
        /// Index of the most recently selected item, or -1 for none; m_element_SelectEvent uses it
        /// to find and deselect the previous element.
        /// </summary>
        private int m_selected_element_index;
        private int m_old_x_size;
        private int m_old_y_size;
        /// <summary>
        /// Number of child elements currently showing an item. ClearRemoveList computes it as all
        /// children minus the pooled ones, and it is reported to the scrollbar when the scrollbar
        /// asks for a control count.
        /// </summary>
        private int m_used_elements;
        private bool m_keyboard_support;
        /// <summary>
        /// Reentrancy flag for m_resize_timer_Tick.
        /// </summary>
        private bool m_lock_resize;
        /// <summary>
        /// Set while a wheel or key scroll runs, so a nested wheel event is dropped and a nested
        /// key goes to the base class.
        /// </summary>
        private bool m_locked_update;
        /// <summary>
        /// Copied into each element's ControlActive when the selection changes.
        /// </summary>
        private bool m_active;
        /// <summary>
        /// Chooses the layout strategy: false recycles a small pool of elements, true keeps one
        /// element per item and only repositions them.
        /// </summary>
        private bool m_buffering;
        /// <summary>
        /// Set for the length of a scroll handler, so a change event raised from inside the layout
        /// code is not handled again.
        /// </summary>
        private bool m_lock_scr_update;
        /// <summary>
        /// Elements taken out of view during one layout pass, waiting to be reused by
        /// FillElementBelow or FillElementAbove. Visible ones are inserted at the front and already
        /// hidden ones are appended; reuse takes from the back; ClearRemoveList resets whatever is
        /// left.
        /// </summary>
        private ArrayList m_remove_list;
        /// <summary>
        /// Boxed item indices of selected items, kept in the order they were added.
        /// </summary>
        private ArrayList m_selected_list;
        /// <summary>
        /// Created once in InitAdvancedLister, so every element subscribes the same handler
        /// instance.
        /// </summary>
        private ListerElement.SelectEventHandler m_select_handler;
        private Timer m_resize_timer;
        private ListerElement.DoubleClickEventHandler m_double_click_select_handler;
        /// <summary>
        /// One args object is reused for every ElementDoubleClickEvent. Its Index is overwritten on
        /// each raise, so a subscriber that keeps the object will later see other values.
        /// </summary>
        private EventArgsAdvListerDoubleClick m_element_double_click_event_args;
        private IContainer components;
        private ListerElement m_column_header_control;
        private AdvancedListerParser m_parser;
        private TableLayoutPanel m_tab_layout_panel;
        private MyPanel m_pnl_main;
        private SpecialVerticalScrollbar m_special_vscrollbar;

        /// <summary>
        /// Raised with the item index whenever any element reports a double click.
        /// </summary>
        public event ElementDoubleClickEventHandler ElementDoubleClickEvent;

        /// <summary>
        /// The order of calls matters: InitializeComponent creates the panel and scrollbar, and
        /// InitAdvancedLister then reads the control's size and hooks the mouse wheel on that
        /// panel. Without a parser, Parser must be set before anything creates, fills or measures
        /// elements.
        /// </summary>
        public AdvancedListerControl()
        {
            InitializeComponent();
            Initialize();
            m_parser = null;
            InitAdvancedLister();
        }

        /// <summary>
        /// Same setup as the parameterless constructor, with the parser assigned before
        /// InitAdvancedLister runs.
        /// </summary>
        public AdvancedListerControl(AdvancedListerParser parser)
        {
            InitializeComponent();
            Initialize();
            m_parser = parser;
            InitAdvancedLister();
        }

        public bool Active
        {
            get { return m_active; }
            set { m_active = value; }
        }

        /// <summary>
        /// The count lives in the scrollbar. Setting the current value does nothing. A new value
        /// set while the control is visible and buffered creates elements for the added items
        /// through AddNewElementsBufferOn, which only ever adds elements.
        /// </summary>
        public int ElementCount
        {
            get { return m_special_vscrollbar.ElementCount; }
            set
            {
                if (ElementCount == value)
                {
                    return;
                }
                m_special_vscrollbar.ElementCount = value;
                if (!this.Visible)
                {
                    return;
                }
                if (m_buffering)
                {
                    AddNewElementsBufferOn(value);
                }
            }
        }

        /// <summary>
        /// Read from the scrollbar; the layout methods place the element with this index at
        /// TopElementPosition.
        /// </summary>
        public int TopElementIndex
        {
            get { return m_special_vscrollbar.CurrentTopElementIndex; }
        }

        /// <summary>
        /// Pixel offset of the top item's upper edge. SetTopElement clamps it to zero or less, and
        /// SetElementVisible passes negative values, so a negative offset means the top item is
        /// partly scrolled off.
        /// </summary>
        public long TopElementPosition
        {
            get { return m_special_vscrollbar.CurrentTopElementPosition; }
        }

        public bool Buffering
        {
            get { return m_buffering; }
            set { m_buffering = value; }
        }

        public int[] Selection
        {
            // Returns a fresh array, so changing it does not alter the selection.
            get
            {
                int[] selection = new int[m_selected_list.Count];
                for (int i = 0; i < m_selected_list.Count; i++)
                {
                    selection[i] = (int)m_selected_list[i];
                }
                return selection;
            }
        }

        public AdvancedListerParser Parser
        {
            get { return m_parser; }
            // Redraw runs only while the control is visible. Otherwise elements keep their old
            // content until the next relayout.
            set
            {
                m_parser = value;
                if (this.Visible)
                {
                    Redraw();
                }
            }
        }

        public bool KeyboardSupport
        {
            // When false, ProcessCmdKey passes every key straight to the base class.
            get { return m_keyboard_support; }
            set { m_keyboard_support = value; }
        }

        /// <summary>
        /// Routes scrollbar changes. Without buffering: a thumb drag rebuilds the layout from the
        /// scrollbar's current top through UpdateElements; a positive offset, which is what
        /// wheel-up and the Up key produce and means movement toward the start of the list, goes to
        /// ScrollbarUpNew; a negative offset goes to ScrollbarDownNew; a zero offset outside a
        /// thumb drag does nothing. With buffering, any non-zero offset only repositions elements,
        /// and a zero-offset thumb drag refills and restacks them.
        /// </summary>
        private void specialVerticalScrollbar1_ScrollbarChangedEvent(object sender, SpecialVerticalScrollbar.UsrScrollEventArgs e)
        {
            if (m_lock_scroll_events)
            {
                return;
            }
            if (m_lock_scr_update)
            {
                return;
            }
            // The finally block restores the guard flag, the layout and the cursor even when
            // layout code throws.
            m_lock_scr_update = true;
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            try
            {
                if (!m_buffering)
                {
                    if (e.ScrollType == ScrollEventType.ThumbTrack)
                    {
                        UpdateElements();
                    }
                    else if (e.PositionOffset > 0L)
                    {
                        ScrollbarUpNew(e);
                    }
                    else if (e.PositionOffset < 0L)
                    {
                        ScrollbarDownNew(e);
                    }
                }
                else if (e.PositionOffset != 0L)
                {
                    ScrollBufferOn(e);
                }
                else if (e.ScrollType == ScrollEventType.ThumbTrack)
                {
                    UpdateElementsBufferOn();
                }
            }
            finally
            {
                this.ResumeLayout();
                m_lock_scr_update = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Answers the scrollbar's two queries on one event. With GetControlsCount set, it reports
        /// the number of elements in use, with a negative count clamped to 0. Otherwise it asks the
        /// parser for the height of item GetTopIndex at the current panel width, so a parser must
        /// be set by then.
        /// </summary>
        private void specialVerticalScrollbar1_ScrollbarGetElementHeightEvent(object sender, SpecialVerticalScrollbar.UsrScrollEventArgs e)
        {
            if (e.GetControlsCount)
            {
                if (m_used_elements < 0)
                {
                    m_used_elements = 0;
                }
                e.ControlsCount = m_used_elements;
                return;
            }
            e.ElementHeight = m_parser.GetNeededElementHeight(e.GetTopIndex, m_pnl_main.Width);
        }

        /// <summary>
        /// Same dispatch as specialVerticalScrollbar1_ScrollbarChangedEvent, for AdvancedScrollbar
        /// event args and the overloads that take them.
        /// </summary>
        private void userVScrollbar1_UsrScrollbarChangedEvent(object sender, AdvancedScrollbar.UsrScrollEventArgs e)
        {
            if (m_lock_scroll_events)
            {
                return;
            }
            if (m_lock_scr_update)
            {
                return;
            }
            m_lock_scr_update = true;
            this.Cursor = Cursors.WaitCursor;
            this.SuspendLayout();
            try
            {
                if (!m_buffering)
                {
                    if (e.ScrollType == ScrollEventType.ThumbTrack)
                    {
                        UpdateElements();
                    }
                    else if (e.PositionOffset > 0L)
                    {
                        ScrollbarUpNew(e);
                    }
                    else if (e.PositionOffset < 0L)
                    {
                        ScrollbarDownNew(e);
                    }
                }
                else if (e.PositionOffset != 0L)
                {
                    ScrollBufferOn(e);
                }
                else if (e.ScrollType == ScrollEventType.ThumbTrack)
                {
                    UpdateElementsBufferOn();
                }
            }
            finally
            {
                this.ResumeLayout();
                m_lock_scr_update = false;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same two-way answer as specialVerticalScrollbar1_ScrollbarGetElementHeightEvent, for
        /// AdvancedScrollbar event args.
        /// </summary>
        private void userVScrollbar1_UsrScrollbarElementHeightEvent(object sender, AdvancedScrollbar.UsrScrollEventArgs e)
        {
            if (e.GetControlsCount)
            {
                if (m_used_elements < 0)
                {
                    m_used_elements = 0;
                }
                e.ControlsCount = m_used_elements;
                return;
            }
            e.ElementHeight = m_parser.GetNeededElementHeight(e.GetTopIndex, m_pnl_main.Width);
        }

        /// <summary>
        /// Does no layout itself, it only starts the 500 ms timer. Start on a timer that is already
        /// running leaves it running, so a burst of size changes leads to one relayout at the next
        /// tick. A zero width or height is ignored.
        /// </summary>
        private void AdvancedListerControl_SizeChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
            {
                return;
            }
            if (this.Height == 0 || this.Width == 0)
            {
                return;
            }
            m_resize_timer.Start();
        }

        /// <summary>
        /// Keeps a single selection. Among the current children, the loop deselects the element
        /// showing m_selected_element_index and selects the one showing e.Index, and it drops the
        /// previous index from m_selected_list. The break only fires once the previous element has
        /// been cleared, which sets the index to -1. Example: previous 4, click on 7, children show
        /// 3 to 9: element 4 is deselected, then element 7 is selected and the loop breaks, and the
        /// list becomes [7]. An item that is not shown is still recorded, and UpdateElement marks
        /// it once it is filled.
        /// </summary>
        private void m_element_SelectEvent(object sender, SelectEventArgs e)
        {
            for (int i = 0; i < m_pnl_main.Controls.Count; i++)
            {
                ListerElement element = (ListerElement)m_pnl_main.Controls[i];
                if (m_selected_element_index != -1)
                {
                    if (m_selected_list.Contains(m_selected_element_index))
                    {
                        m_selected_list.Remove(m_selected_element_index);
                    }
                    if (element.Index == m_selected_element_index)
                    {
                        element.ControlActive = m_active;
                        element.Selected = false;
                        m_selected_element_index = -1;
                    }
                }
                if (element.Index == e.Index)
                {
                    element.ControlActive = m_active;
                    element.Selected = true;
                    if (m_selected_element_index == -1)
                    {
                        break;
                    }
                }
            }
            if (!m_selected_list.Contains(e.Index))
            {
                m_selected_list.Add(e.Index);
            }
            m_selected_element_index = e.Index;
        }

        /// <summary>
        /// Forwards an element's double click as ElementDoubleClickEvent with the same item index.
        /// </summary>
        private void m_element_DoubleClickEvent(object sender, SelectEventArgs e)
        {
            OnElementDoubleClick(e.Index);
        }

        /// <summary>
        /// Ignored while the scrollbar is disabled or while another wheel or key scroll runs.
        /// Positive Delta passes +3 × SmallPositionChange, which is 45 with the designer value 15,
        /// and the scroll handler treats that as movement toward the start of the list. Update
        /// repaints the panel at once instead of waiting for the message loop.
        /// </summary>
        private void m_pnl_main_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!m_special_vscrollbar.Enabled)
            {
                return;
            }
            if (m_locked_update)
            {
                return;
            }
            m_locked_update = true;
            if (e.Delta > 0)
            {
                m_special_vscrollbar.SetNewTopElement(m_special_vscrollbar.SmallPositionChange * 3);
            }
            else
            {
                m_special_vscrollbar.SetNewTopElement(-m_special_vscrollbar.SmallPositionChange * 3);
            }
            m_pnl_main.Update();
            m_locked_update = false;
        }

        /// <summary>
        /// Defaults: no selection, keyboard on, active, non-buffered mode, all guard flags clear.
        /// </summary>
        private void Initialize()
        {
            m_lock_scroll_events = false;
            m_current_element_location_x = 0L;
            m_selected_element_index = -1;
            m_keyboard_support = true;
            m_lock_resize = false;
            m_locked_update = false;
            m_active = true;
            m_buffering = false;
            m_lock_scr_update = false;
        }

        private void OnElementDoubleClick(int index)
        {
            // Copying the event into a local means the null check and the call use the same
            // delegate list.
            ElementDoubleClickEventHandler handler = ElementDoubleClickEvent;
            if (handler != null)
            {
                m_element_double_click_event_args.Index = index;
                handler(this, m_element_double_click_event_args);
            }
        }

        /// <summary>
        /// Records the starting size, creates the lists, the shared handlers and the reused args
        /// object, and hooks the mouse wheel on the element panel.
        /// </summary>
        private void InitAdvancedLister()
        {
            m_current_top_index = 0;
            m_current_top_position = 0L;
            m_old_x_size = this.Width;
            m_old_y_size = this.Height;
            m_remove_list = new ArrayList();
            m_selected_list = new ArrayList();
            m_select_handler = new ListerElement.SelectEventHandler(m_element_SelectEvent);
            m_double_click_select_handler = new ListerElement.DoubleClickEventHandler(m_element_DoubleClickEvent);
            m_element_double_click_event_args = new EventArgsAdvListerDoubleClick();
            m_pnl_main.MouseWheel += new MouseEventHandler(m_pnl_main_MouseWheel);
            m_column_header_control = null;
        }

        /// <summary>
        /// Creates a pooled element for non-buffered mode: hidden, parked 100 px below the panel,
        /// handlers subscribed and added to the panel. The caller fills and positions it.
        /// </summary>
        private ListerElement CreateNewElement()
        {
            ListerElement element = m_parser.CreateElement();
            element.Visible = false;
            element.VirtualY = m_pnl_main.Height + 100;
            element.SelectEvent += m_select_handler;
            element.DoubleClickEvent += m_double_click_select_handler;
            m_pnl_main.Controls.Add(element);
            return element;
        }

        /// <summary>
        /// Drops every child element and the whole selection and sets the scrollbar's count to 0.
        /// </summary>
        private void ClearBufferOn()
        {
            m_selected_list.Clear();
            m_special_vscrollbar.ElementCount = 0;
            m_selected_element_index = -1;
            m_pnl_main.Controls.Clear();
        }

        /// <summary>
        /// Returns a separate list of the children ordered by Index: ascending when the argument is
        /// false, descending when it is true. Unused elements with Index -1 come first in ascending
        /// order and last in descending order. The panel's own collection order is unchanged.
        /// </summary>
        private ArrayList SortControls(bool less_first_order)
        {
            ArrayList sorted = new ArrayList();
            for (int i = 0; i < m_pnl_main.Controls.Count; i++)
            {
                ListerElement element = (ListerElement)m_pnl_main.Controls[i];
                sorted.Add(element);
            }
            Sorter sorter = new Sorter(less_first_order);
            sorted.Sort(sorter);
            return sorted;
        }

        /// <summary>
        /// Buffered mode: adds elements until the panel holds count children. It continues below
        /// the last child in panel order and numbers the new ones from that child's Index + 1. An
        /// equal or smaller count returns at once. Example: three children 0 to 2, the last at
        /// VirtualY 40 with height 20, and count 5: items 3 and 4 are created, item 3 at 60 and
        /// item 4 directly below it.
        /// </summary>
        private void AddNewElementsBufferOn(int count)
        {
            if (count == m_pnl_main.Controls.Count)
            {
                return;
            }
            int missing = count - m_pnl_main.Controls.Count;
            if (missing < 0)
            {
                return;
            }
            this.SuspendLayout();
            try
            {
                long positionY;
                int firstIndex;
                ListerElement element;
                if (m_pnl_main.Controls.Count == 0)
                {
                    positionY = 0L;
                    firstIndex = 0;
                }
                else
                {
                    element = (ListerElement)m_pnl_main.Controls[m_pnl_main.Controls.Count - 1];
                    positionY = element.VirtualY + element.VirtualHeight;
                    firstIndex = element.Index + 1;
                }
                for (int i = 0; i < missing; i++)
                {
                    element = m_parser.CreateElement();
                    element.SelectEvent += m_select_handler;
                    element.DoubleClickEvent += m_double_click_select_handler;
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = positionY;
                    UpdateElement(element, firstIndex + i);
                    m_pnl_main.Controls.Add(element);
                    positionY += element.VirtualHeight;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Binds an element to an item: width matched to the panel, made visible, content filled by
        /// the parser, Index set, and Selected taken from m_selected_list. Callers read
        /// VirtualHeight after this call to place the next element.
        /// </summary>
        private void UpdateElement(ListerElement element, int index)
        {
            if (element.VirtualWidth != m_pnl_main.Width)
            {
                element.VirtualWidth = m_pnl_main.Width;
            }
            element.Visible = true;
            m_parser.FillElement(index, element);
            element.Index = index;
            if (m_selected_list.Contains(element.Index))
            {
                element.Selected = true;
                return;
            }
            element.Selected = false;
        }

        /// <summary>
        /// Marks an element as unused: hidden, and Index -1 so layout passes treat it as free.
        /// </summary>
        private void ClearElement(ListerElement element)
        {
            element.Visible = false;
            element.Index = -1;
        }

        /// <summary>
        /// Releases every visible child that shows an item; errors go to Framework.ExceptionHandler
        /// instead of propagating.
        /// </summary>
        private void ClearElements()
        {
            try
            {
                for (int i = 0; i < m_pnl_main.Controls.Count; i++)
                {
                    ListerElement element = (ListerElement)m_pnl_main.Controls[i];
                    if (element.Visible && element.Index != -1)
                    {
                        ClearElement(element);
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.ClearElements(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Refills every visible element for its current index, for example after item data
        /// changed. Positions are not restacked, so a changed height is not passed on to the
        /// elements below.
        /// </summary>
        private void UpdateLister()
        {
            try
            {
                for (int i = 0; i < m_pnl_main.Controls.Count; i++)
                {
                    ListerElement element = (ListerElement)m_pnl_main.Controls[i];
                    if (element.Visible && element.Index != -1)
                    {
                        UpdateElement(element, element.Index);
                    }
                }
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.UpdateLister(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Full non-buffered layout from the scrollbar's current top index and offset. Children are
        /// visited in ascending index order. Nothing is placed until the child showing the top
        /// index is met. From then on, each child with a larger index below ElementCount is
        /// refilled and stacked directly under the previous one. All other children are pooled. If
        /// no child shows the top index, every child is pooled and the fill loop rebuilds from the
        /// top, because lastIndex starts at top − 1.
        /// </summary>
        private void UpdateElements()
        {
            int lastIndex = m_special_vscrollbar.CurrentTopElementIndex - 1;
            long positionY = m_special_vscrollbar.CurrentTopElementPosition;
            bool topFound = false;
            try
            {
                ArrayList sorted = SortControls(false);
                ListerElement element;
                for (int i = 0; i < sorted.Count; i++)
                {
                    element = (ListerElement)sorted[i];
                    // The first clause starts placement at the top item; the second continues it
                    // for later items once the top has been found. Both exclude indices at or past
                    // ElementCount, for example after the count shrank.
                    if (element.Index == m_special_vscrollbar.CurrentTopElementIndex && element.Index < ElementCount
                        || topFound && element.Index > m_special_vscrollbar.CurrentTopElementIndex && element.Index < ElementCount)
                    {
                        topFound = true;
                        UpdateElement(element, element.Index);
                        element.VirtualX = m_current_element_location_x;
                        element.VirtualY = positionY;
                        if (element.VirtualWidth != m_pnl_main.Width)
                        {
                            element.VirtualWidth = m_pnl_main.Width;
                        }
                        element.Visible = true;
                        positionY = element.VirtualY + element.VirtualHeight;
                        lastIndex = element.Index;
                    }
                    else if (element.Index < m_special_vscrollbar.CurrentTopElementIndex || element.Index >= ElementCount || !topFound)
                    {
                        if (element.Visible)
                        {
                            // Reuse takes from the back of the pool, so elements that were already
                            // hidden are reused before elements just taken off screen.
                            m_remove_list.Insert(0, sorted[i]);
                        }
                        else
                        {
                            m_remove_list.Add(sorted[i]);
                        }
                        element.Visible = false;
                    }
                }
                // Fills items after the last placed one until the control height is covered or the
                // list ends. Example: top 10 at −5, children showing 10 to 14 at height 20, so the
                // last ends at 95. With Height 150, items 15, 16 and 17 are filled at 95, 115 and
                // 135.
                while (positionY < this.Height && lastIndex < ElementCount - 1)
                {
                    lastIndex++;
                    element = FillElementBelow(lastIndex, positionY);
                    if (element == null)
                    {
                        break;
                    }
                    positionY += element.VirtualHeight;
                }
                // Resets the elements left in the pool and updates m_used_elements.
                ClearRemoveList();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.UpdateElements(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Incremental non-buffered layout for movement toward later items. Children showing an
        /// index ≥ e.TopElementIndex keep their content and are restacked from
        /// e.TopElementPosition. Smaller indices and unused elements go to the pool, and the gap at
        /// the bottom is filled with new items. Only the child showing the last item is refilled
        /// first, so its content is refreshed.
        /// </summary>
        private void ScrollbarDownNew(AdvancedScrollbar.UsrScrollEventArgs e)
        {
            int lastIndex = e.TopElementIndex - 1;
            long positionY = e.TopElementPosition;
            try
            {
                ArrayList sorted = SortControls(false);
                ListerElement element = (ListerElement)sorted[sorted.Count - 1];
                if (element.Index != -1 && element.Index == ElementCount - 1)
                {
                    UpdateElement(element, element.Index);
                }
                for (int i = 0; i < sorted.Count; i++)
                {
                    element = (ListerElement)sorted[i];
                    if (element.Index >= e.TopElementIndex)
                    {
                        element.VirtualX = m_current_element_location_x;
                        element.VirtualY = positionY;
                        if (element.VirtualWidth != m_pnl_main.Width)
                        {
                            element.VirtualWidth = m_pnl_main.Width;
                        }
                        element.Visible = true;
                        positionY = element.VirtualY + element.VirtualHeight;
                        lastIndex = element.Index;
                    }
                    else if (element.Index < e.TopElementIndex)
                    {
                        if (element.Visible)
                        {
                            m_remove_list.Insert(0, sorted[i]);
                        }
                        else
                        {
                            m_remove_list.Add(sorted[i]);
                        }
                        element.Visible = false;
                    }
                }
                while (positionY < this.Height && lastIndex < ElementCount - 1)
                {
                    lastIndex++;
                    element = FillElementBelow(lastIndex, positionY);
                    if (element == null)
                    {
                        break;
                    }
                    positionY += element.VirtualHeight;
                }
                // Stores the top the scrollbar reported, for reference.
                m_current_top_index = e.TopElementIndex;
                m_current_top_position = e.TopElementPosition;
                ClearRemoveList();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.ScrollChangesBufferOff(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Same layout as the AdvancedScrollbar overload above, for SpecialVerticalScrollbar args.
        /// </summary>
        private void ScrollbarDownNew(SpecialVerticalScrollbar.UsrScrollEventArgs e)
        {
            int lastIndex = e.TopElementIndex - 1;
            long positionY = e.TopElementPosition;
            try
            {
                ArrayList sorted = SortControls(false);
                ListerElement element = (ListerElement)sorted[sorted.Count - 1];
                // Refreshes the child showing the last item before restacking; the others keep
                // their current content.
                if (element.Index != -1 && element.Index == ElementCount - 1)
                {
                    UpdateElement(element, element.Index);
                }
                for (int i = 0; i < sorted.Count; i++)
                {
                    element = (ListerElement)sorted[i];
                    if (element.Index >= e.TopElementIndex)
                    {
                        element.VirtualX = m_current_element_location_x;
                        element.VirtualY = positionY;
                        if (element.VirtualWidth != m_pnl_main.Width)
                        {
                            element.VirtualWidth = m_pnl_main.Width;
                        }
                        element.Visible = true;
                        positionY = element.VirtualY + element.VirtualHeight;
                        lastIndex = element.Index;
                    }
                    else if (element.Index < e.TopElementIndex)
                    {
                        if (element.Visible)
                        {
                            m_remove_list.Insert(0, sorted[i]);
                        }
                        else
                        {
                            m_remove_list.Add(sorted[i]);
                        }
                        element.Visible = false;
                    }
                }
                while (positionY < this.Height && lastIndex < ElementCount - 1)
                {
                    lastIndex++;
                    element = FillElementBelow(lastIndex, positionY);
                    if (element == null)
                    {
                        break;
                    }
                    positionY += element.VirtualHeight;
                }
                m_current_top_index = e.TopElementIndex;
                m_current_top_position = e.TopElementPosition;
                ClearRemoveList();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.ScrollChangesBufferOff(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Incremental non-buffered layout for movement toward earlier items, built from the bottom
        /// up. Children are visited in descending index order. Each child showing an index ≤
        /// e.BottomElementIndex is placed so that its bottom edge meets the top of the one placed
        /// before, starting from e.BottomElementPosition. Other children are pooled. If the topmost
        /// placed element still starts below 0, earlier items are filled above it.
        /// </summary>
        private void ScrollbarUpNew(AdvancedScrollbar.UsrScrollEventArgs e)
        {
            // Starting one past the bottom index means that, when nothing is placed, the fill
            // loop's first decrement lands on the bottom item itself.
            int firstIndex = e.BottomElementIndex + 1;
            long positionY = e.BottomElementPosition;
            try
            {
                ArrayList sorted = SortControls(true);
                ListerElement element = (ListerElement)sorted[0];
                // In descending order an unused element comes first only when every child is
                // unused; placement is then skipped and the fill above starts from the bottom
                // item.
                if (element.Index != -1)
                {
                    if (element.Index == ElementCount - 1)
                    {
                        UpdateElement(element, element.Index);
                    }
                    for (int i = 0; i < sorted.Count; i++)
                    {
                        element = (ListerElement)sorted[i];
                        if (element.Index <= e.BottomElementIndex && element.Index != -1)
                        {
                            positionY -= element.VirtualHeight;
                            element.VirtualX = m_current_element_location_x;
                            element.VirtualY = positionY;
                            if (element.VirtualWidth != m_pnl_main.Width)
                            {
                                element.VirtualWidth = m_pnl_main.Width;
                            }
                            firstIndex = element.Index;
                            element.Visible = true;
                        }
                        else
                        {
                            if (element.Visible)
                            {
                                m_remove_list.Insert(0, sorted[i]);
                            }
                            else
                            {
                                m_remove_list.Add(sorted[i]);
                            }
                            element.Visible = false;
                        }
                    }
                }
                // Example: bottom item 20 ends at 100, and children show 17 to 20 at height 20, so
                // 17 starts at 20. Item 16, of height 20, is then filled at 0, and since 16 ≤
                // e.TopElementIndex (16) the loop stops. The stored top is 16 at offset 0.
                if (positionY > 0L)
                {
                    while (firstIndex > 0)
                    {
                        firstIndex--;
                        element = FillElementAbove(firstIndex, positionY);
                        if (element == null)
                        {
                            break;
                        }
                        positionY -= element.VirtualHeight;
                        if (firstIndex <= e.TopElementIndex)
                        {
                            break;
                        }
                    }
                }
                m_current_top_index = firstIndex;
                m_current_top_position = positionY;
                ClearRemoveList();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.ScrollChangesBufferOff(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Same bottom-up layout as the AdvancedScrollbar overload above, for
        /// SpecialVerticalScrollbar args.
        /// </summary>
        private void ScrollbarUpNew(SpecialVerticalScrollbar.UsrScrollEventArgs e)
        {
            int firstIndex = e.BottomElementIndex + 1;
            long positionY = e.BottomElementPosition;
            try
            {
                ArrayList sorted = SortControls(true);
                ListerElement element = (ListerElement)sorted[0];
                if (element.Index != -1)
                {
                    if (element.Index == ElementCount - 1)
                    {
                        UpdateElement(element, element.Index);
                    }
                    for (int i = 0; i < sorted.Count; i++)
                    {
                        element = (ListerElement)sorted[i];
                        if (element.Index <= e.BottomElementIndex && element.Index != -1)
                        {
                            positionY -= element.VirtualHeight;
                            element.VirtualX = m_current_element_location_x;
                            element.VirtualY = positionY;
                            if (element.VirtualWidth != m_pnl_main.Width)
                            {
                                element.VirtualWidth = m_pnl_main.Width;
                            }
                            firstIndex = element.Index;
                            element.Visible = true;
                        }
                        else
                        {
                            if (element.Visible)
                            {
                                m_remove_list.Insert(0, sorted[i]);
                            }
                            else
                            {
                                m_remove_list.Add(sorted[i]);
                            }
                            element.Visible = false;
                        }
                    }
                }
                // Fills above until index 0 or until the scrollbar's reported top index is
                // reached; a fill that returns null also ends the loop.
                if (positionY > 0L)
                {
                    while (firstIndex > 0)
                    {
                        firstIndex--;
                        element = FillElementAbove(firstIndex, positionY);
                        if (element == null)
                        {
                            break;
                        }
                        positionY -= element.VirtualHeight;
                        if (firstIndex <= e.TopElementIndex)
                        {
                            break;
                        }
                    }
                }
                m_current_top_index = firstIndex;
                m_current_top_position = positionY;
                ClearRemoveList();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.ScrollChangesBufferOff(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Buffered scroll: every item has its own element, so only positions change. The top item
        /// goes to e.TopElementPosition, later items are stacked below it, and earlier items are
        /// parked 100 px below the control. positionY starts at e.TopElementPosition +
        /// e.ElementHeight, so if no child shows the top index, the first later item starts where
        /// the top item would have ended.
        /// </summary>
        private void ScrollBufferOn(AdvancedScrollbar.UsrScrollEventArgs e)
        {
            long positionY = e.TopElementPosition + e.ElementHeight;
            ArrayList sorted = SortControls(false);
            for (int i = 0; i < sorted.Count; i++)
            {
                ListerElement element = (ListerElement)sorted[i];
                if (element.Index == e.TopElementIndex)
                {
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = e.TopElementPosition;
                    positionY = element.VirtualY + element.VirtualHeight;
                }
                else if (element.Index > e.TopElementIndex)
                {
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = positionY;
                    positionY = element.VirtualY + element.VirtualHeight;
                }
                else
                {
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = this.Height + 100;
                }
            }
        }

        /// <summary>
        /// Same repositioning as the AdvancedScrollbar overload above, for SpecialVerticalScrollbar
        /// args.
        /// </summary>
        private void ScrollBufferOn(SpecialVerticalScrollbar.UsrScrollEventArgs e)
        {
            long positionY = e.TopElementPosition + e.ElementHeight;
            ArrayList sorted = SortControls(false);
            for (int i = 0; i < sorted.Count; i++)
            {
                ListerElement element = (ListerElement)sorted[i];
                if (element.Index == e.TopElementIndex)
                {
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = e.TopElementPosition;
                    positionY = element.VirtualY + element.VirtualHeight;
                }
                else if (element.Index > e.TopElementIndex)
                {
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = positionY;
                    positionY = element.VirtualY + element.VirtualHeight;
                }
                else
                {
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = this.Height + 100;
                }
            }
        }

        /// <summary>
        /// Buffered refresh: refills every child and restacks them in ascending order from the
        /// current VirtualY of the lowest-index child, so new heights, for example after a width
        /// change, push later items down. An empty panel returns at once.
        /// </summary>
        private void UpdateElementsBufferOn()
        {
            try
            {
                if (m_pnl_main.Controls.Count == 0)
                {
                    return;
                }
                ArrayList sorted = SortControls(false);
                ListerElement element = (ListerElement)sorted[0];
                long positionY = element.VirtualY;
                for (int i = 0; i < sorted.Count; i++)
                {
                    element = (ListerElement)sorted[i];
                    UpdateElement(element, element.Index);
                    element.VirtualX = m_current_element_location_x;
                    element.VirtualY = positionY;
                    positionY = element.VirtualY + element.VirtualHeight;
                }
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.UpdateElementsBufferOn(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        /// <summary>
        /// Takes the last pooled element, creating one if the pool is empty, and places its top at
        /// location_y. It fills the element for index and removes it from the pool. The height
        /// comes from the fill, so callers add VirtualHeight afterwards. Returns null for an index
        /// at or past ElementCount.
        /// </summary>
        private ListerElement FillElementBelow(int index, long location_y)
        {
            ListerElement element;
            // A missing parser is reported through Framework.ExceptionHandler, and the method then
            // continues.
            if (m_parser == null)
            {
                Exception ex = new Exception("No parser set");
                Framework.ExceptionHandler(ex, "CommonControl", "AdvancedLister", "FillElementBelow", Framework.EExceptionPriority.HIGH);
            }
            if (index >= ElementCount)
            {
                return null;
            }
            if (m_remove_list.Count <= 0)
            {
                m_remove_list.Add(CreateNewElement());
            }
            this.SuspendLayout();
            try
            {
                element = (ListerElement)m_remove_list[m_remove_list.Count - 1];
                element.VirtualX = m_current_element_location_x;
                element.VirtualY = location_y;
                UpdateElement(element, index);
                m_remove_list.Remove(element);
            }
            finally
            {
                this.ResumeLayout();
            }
            return element;
        }

        /// <summary>
        /// Counterpart of FillElementBelow for placing an item above a given edge. The parser is
        /// asked for the height first, so the element's bottom lands exactly on location_offset.
        /// Example: offset 40 and height 25 give VirtualY 15.
        /// </summary>
        private ListerElement FillElementAbove(int index, long location_offset)
        {
            long height;
            ListerElement element;
            if (m_parser == null)
            {
                Exception ex = new Exception("No parser set");
                Framework.ExceptionHandler(ex, "CommonControl", "AdvancedLister", "FillElementAbove", Framework.EExceptionPriority.HIGH);
            }
            if (index >= ElementCount)
            {
                return null;
            }
            if (m_remove_list.Count <= 0)
            {
                m_remove_list.Add(CreateNewElement());
            }
            this.SuspendLayout();
            try
            {
                height = m_parser.GetNeededElementHeight(index, m_pnl_main.Width);
                element = (ListerElement)m_remove_list[m_remove_list.Count - 1];
                element.VirtualHeight = height;
                element.VirtualX = m_current_element_location_x;
                element.VirtualY = location_offset - height;
                UpdateElement(element, index);
                m_remove_list.Remove(element);
            }
            finally
            {
                this.ResumeLayout();
            }
            return element;
        }

        /// <summary>
        /// Buffered layout by child position, relying on Controls[i] showing item i, as
        /// AddNewElementsBufferOn adds them in index order. Items before the top are stacked upward
        /// from e.TopElementPosition and the rest downward; all are made visible.
        /// </summary>
        private void ThumbTrackBufferOn(AdvancedScrollbar.UsrScrollEventArgs e)
        {
            long positionY = e.TopElementPosition;
            ListerElement element;
            for (int i = e.TopElementIndex - 1; i >= 0; i--)
            {
                element = (ListerElement)m_pnl_main.Controls[i];
                positionY -= element.VirtualHeight;
                element.VirtualX = m_current_element_location_x;
                element.VirtualY = positionY;
                element.Visible = true;
            }
            positionY = e.TopElementPosition;
            for (int i = e.TopElementIndex; i < m_pnl_main.Controls.Count; i++)
            {
                element = (ListerElement)m_pnl_main.Controls[i];
                element.VirtualX = m_current_element_location_x;
                element.VirtualY = positionY;
                element.Visible = true;
                positionY += element.VirtualHeight;
            }
        }

        /// <summary>
        /// Leftover pooled elements are hidden, marked Index -1 and parked 100 px below the panel.
        /// m_used_elements is computed before the list is cleared, because the count subtracts the
        /// pool.
        /// </summary>
        private void ClearRemoveList()
        {
            for (int i = 0; i < m_remove_list.Count; i++)
            {
                ListerElement element = (ListerElement)m_remove_list[i];
                element.Visible = false;
                element.Index = -1;
                element.VirtualX = m_current_element_location_x;
                element.VirtualY = m_pnl_main.Height + 100;
            }
            m_used_elements = m_pnl_main.Controls.Count - m_remove_list.Count;
            m_remove_list.Clear();
        }

        /// <summary>
        /// Stopping the timer turns a burst of resize or visibility events into a single relayout.
        /// With no items, only the size is recorded. Buffered mode refills and restacks at the new
        /// width, otherwise Redraw rebuilds the layout. The scrollbar then recalculates for the new
        /// size.
        /// </summary>
        private void m_resize_timer_Tick(object sender, EventArgs e)
        {
            if (m_lock_resize)
            {
                return;
            }
            m_lock_resize = true;
            m_resize_timer.Stop();
            m_old_y_size = this.Height;
            m_old_x_size = this.Width;
            if (ElementCount <= 0)
            {
                m_lock_resize = false;
                return;
            }
            m_lock_scroll_events = true;
            m_lock_scroll_events = false;
            if (m_buffering)
            {
                UpdateElementsBufferOn();
            }
            else
            {
                Redraw();
            }
            m_special_vscrollbar.ResizeCalculation();
            m_lock_resize = false;
        }

        /// <summary>
        /// Reloads the list. It does nothing while hidden. The count is reset to 0 and the
        /// selection cleared with scroll events suppressed, so the drop to zero causes no layout
        /// pass. The new count is then set, which in buffered mode creates the elements, and with
        /// any items the scrollbar is moved to top_index at top_position.
        /// </summary>
        public void Init(int top_index, int top_position, int element_count)
        {
            if (!this.Visible)
            {
                return;
            }
            m_lock_scroll_events = true;
            if (m_special_vscrollbar.ElementCount > 0)
            {
                m_special_vscrollbar.ElementCount = 0;
                m_selected_list.Clear();
                m_selected_element_index = -1;
            }
            m_lock_scroll_events = false;
            ElementCount = element_count;
            if (ElementCount <= 0)
            {
                return;
            }
            m_special_vscrollbar.SetNewTopElement(top_index, (long)top_position);
        }

        /// <summary>
        /// Selects an item as if it were clicked, without scrolling it into view. Only the upper
        /// bound of index is checked.
        /// </summary>
        public void SelectElement(int index)
        {
            if (ElementCount <= 0 || index >= ElementCount)
            {
                return;
            }
            SelectEventArgs args = new SelectEventArgs();
            args.Index = index;
            m_element_SelectEvent(null, args);
        }

        /// <summary>
        /// Positive offsets are clamped to 0 so the top item never starts below the panel's top
        /// edge. Example: SetTopElement(5, 12) puts item 5 at offset 0.
        /// </summary>
        public void SetTopElement(int index, int position)
        {
            if (position > 0)
            {
                position = 0;
            }
            m_special_vscrollbar.SetNewTopElement(index, (long)position);
        }

        /// <summary>
        /// An item at or above the current top becomes the new top at offset 0. Otherwise it is
        /// looked up among the current children. If it is not shown, or its bottom already fits
        /// within the control height, nothing happens. If it does not fit, the top is moved so that
        /// its bottom edge meets the control's bottom edge.
        /// </summary>
        public void SetElementVisible(int index)
        {
            if (index <= m_special_vscrollbar.CurrentTopElementIndex)
            {
                m_special_vscrollbar.SetNewTopElement(index, 0L);
                return;
            }
            ArrayList sorted = SortControls(false);
            for (int i = 0; i < sorted.Count; i++)
            {
                ListerElement element = (ListerElement)sorted[i];
                if (element.Index == index)
                {
                    if (element.VirtualY + element.VirtualHeight < this.Height)
                    {
                        return;
                    }
                    // Walks back from the item subtracting heights from the control height.
                    // Example: Height 100, target height 30, then 40, then 50: the remaining
                    // height goes 70, 30, −20, so the 50-high item becomes the top at offset −20
                    // and 30 + 40 + 30 pixels fill the view.
                    long remaining = this.Height;
                    for (int j = i; j >= 0; j--)
                    {
                        element = (ListerElement)sorted[j];
                        remaining -= element.VirtualHeight;
                        if (remaining < 0L)
                        {
                            m_special_vscrollbar.SetNewTopElement(element.Index, remaining);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the scrollbar, then runs the non-buffered full layout; exceptions are
        /// reported, not thrown.
        /// </summary>
        public void Redraw()
        {
            try
            {
                if (!this.Visible)
                {
                    return;
                }
                m_special_vscrollbar.RefreshScrollbar();
                UpdateElements();
            }
            catch (Exception ex)
            {
                Framework.ExceptionHandler(ex, "Common Controls", "AdvancedLister", "AdvancedLister.Redraw(...)", Framework.EExceptionPriority.HIGH);
            }
        }

        public void TriggerEndScroll()
        {
            // Parent must be set when this is called.
            if (!this.Parent.Visible)
            {
                return;
            }
            m_special_vscrollbar.TriggerEndScroll();
        }

        /// <summary>
        /// Puts the header into row 0, column 0 of the table, an auto-sized row above the element
        /// panel, docked to fill that cell. Passing null only clears the field; the table's
        /// controls are not touched.
        /// </summary>
        public void SetColumnHeader(ListerElement column_header_control)
        {
            this.SuspendLayout();
            try
            {
                m_column_header_control = column_header_control;
                if (m_column_header_control != null)
                {
                    m_tab_layout_panel.Controls.Add(m_column_header_control, 0, 0);
                    m_column_header_control.Dock = DockStyle.Fill;
                    m_column_header_control.ResumeLayout();
                    m_tab_layout_panel.ResumeLayout();
                }
                else
                {
                    m_column_header_control = null;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Returning true marks a key as handled. Keys are passed to the base class when keyboard
        /// support is off, the scrollbar is disabled, or another wheel or key scroll is running.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!m_keyboard_support)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (!m_special_vscrollbar.Enabled)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            if (m_locked_update)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            m_locked_update = true;
            // Messages other than key-down and system-key-down are reported as handled without any
            // scrolling.
            if (msg.Msg != WM_KEYDOWN && msg.Msg != WM_SYSKEYDOWN)
            {
                return true;
            }
            try
            {
                // Keys whose value contains all of Tab's bits go to the base class.
                if ((keyData & Keys.Tab) == Keys.Tab)
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
                // keyData includes modifier bits, so combinations such as Shift+Up fall through to
                // default. Up and Down move by SmallPositionChange, PageUp (Prior) and PageDown
                // (Next) move by the scrollbar's pixel height, Home goes to item 0 at offset 0,
                // and End lets the scrollbar jump to the end.
                switch (keyData)
                {
                    case Keys.Up:
                        m_special_vscrollbar.SetNewTopElement(m_special_vscrollbar.SmallPositionChange);
                        break;
                    case Keys.Down:
                        m_special_vscrollbar.SetNewTopElement(-m_special_vscrollbar.SmallPositionChange);
                        break;
                    case Keys.Prior:
                        m_special_vscrollbar.SetNewTopElement(m_special_vscrollbar.Height);
                        break;
                    case Keys.Next:
                        m_special_vscrollbar.SetNewTopElement(-m_special_vscrollbar.Height);
                        break;
                    case Keys.Home:
                        m_special_vscrollbar.SetNewTopElement(0, 0L);
                        break;
                    case Keys.End:
                        m_special_vscrollbar.TriggerEndScroll();
                        break;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
                m_pnl_main.Update();
                return true;
            }
            finally
            {
                m_locked_update = false;
            }
        }

        private void AdvancedListerControl_VisibleChanged(object sender, EventArgs e)
        {
            // When the control is shown, the header is refreshed if the panel already has a width,
            // and the resize timer is started so the layout catches up with changes made while it
            // was hidden.
            if (!this.Visible)
            {
                return;
            }
            if (m_column_header_control != null && m_pnl_main.Width != 0)
            {
                m_column_header_control.Refresh();
            }
            m_resize_timer.Start();
        }

        private void m_pnl_main_GotFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer container, which owns the resize timer, before the base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a docked 2×2 table whose row 0 is auto-sized for the optional column
        /// header and whose row 1 takes the remaining height. Column 0 holds the white element
        /// panel at 100 % width, and column 1 holds the scrollbar, fixed at 17 px wide, with
        /// SmallPositionChange 15. The resize timer ticks every 500 ms. Only the
        /// SpecialVerticalScrollbar events are connected here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_tab_layout_panel = new TableLayoutPanel();
            this.m_pnl_main = new MyPanel();
            this.m_special_vscrollbar = new SpecialVerticalScrollbar();
            this.m_resize_timer = new Timer(this.components);
            this.m_tab_layout_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tab_layout_panel
            // 
            this.m_tab_layout_panel.BackColor = SystemColors.Control;
            this.m_tab_layout_panel.ColumnCount = 2;
            this.m_tab_layout_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.m_tab_layout_panel.ColumnStyles.Add(new ColumnStyle());
            this.m_tab_layout_panel.Controls.Add(this.m_pnl_main, 0, 1);
            this.m_tab_layout_panel.Controls.Add(this.m_special_vscrollbar, 1, 1);
            this.m_tab_layout_panel.Dock = DockStyle.Fill;
            this.m_tab_layout_panel.Location = new Point(0, 0);
            this.m_tab_layout_panel.Name = "m_tab_layout_panel";
            this.m_tab_layout_panel.RowCount = 2;
            this.m_tab_layout_panel.RowStyles.Add(new RowStyle());
            this.m_tab_layout_panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.m_tab_layout_panel.Size = new Size(521, 50);
            this.m_tab_layout_panel.TabIndex = 0;
            // 
            // m_pnl_main
            // 
            this.m_pnl_main.AutoSize = true;
            this.m_pnl_main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_pnl_main.BackColor = Color.White;
            this.m_pnl_main.Dock = DockStyle.Fill;
            this.m_pnl_main.ForeColor = SystemColors.Control;
            this.m_pnl_main.Location = new Point(3, 0);
            this.m_pnl_main.Margin = new Padding(3, 0, 0, 3);
            this.m_pnl_main.Name = "m_pnl_main";
            this.m_pnl_main.Size = new Size(498, 47);
            this.m_pnl_main.TabIndex = 0;
            this.m_pnl_main.GotFocus += new EventHandler(this.m_pnl_main_GotFocus);
            // 
            // m_special_vscrollbar
            // 
            this.m_special_vscrollbar.AutoSize = true;
            this.m_special_vscrollbar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_special_vscrollbar.Dock = DockStyle.Fill;
            this.m_special_vscrollbar.ElementCount = 0;
            this.m_special_vscrollbar.Location = new Point(501, 0);
            this.m_special_vscrollbar.Margin = new Padding(0, 0, 3, 3);
            this.m_special_vscrollbar.MaximumSize = new Size(17, 0);
            this.m_special_vscrollbar.MinimumSize = new Size(17, 0);
            this.m_special_vscrollbar.Name = "m_special_vscrollbar";
            this.m_special_vscrollbar.Size = new Size(17, 47);
            this.m_special_vscrollbar.SmallPositionChange = 15;
            this.m_special_vscrollbar.TabIndex = 3;
            this.m_special_vscrollbar.ScrollbarGetElementHeightEvent += new SpecialVerticalScrollbar.ScrollbarGetElementHeightEventHandler(this.specialVerticalScrollbar1_ScrollbarGetElementHeightEvent);
            this.m_special_vscrollbar.ScrollbarChangedEvent += new SpecialVerticalScrollbar.ScrollbarChangedEventHandler(this.specialVerticalScrollbar1_ScrollbarChangedEvent);
            // 
            // m_resize_timer
            // 
            this.m_resize_timer.Interval = 500;
            this.m_resize_timer.Tick += new EventHandler(this.m_resize_timer_Tick);
            // 
            // AdvancedListerControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveBorder;
            this.Controls.Add(this.m_tab_layout_panel);
            this.Name = "AdvancedListerControl";
            this.Size = new Size(521, 50);
            this.VisibleChanged += new EventHandler(this.AdvancedListerControl_VisibleChanged);
            this.SizeChanged += new EventHandler(this.AdvancedListerControl_SizeChanged);
            this.m_tab_layout_panel.ResumeLayout(false);
            this.m_tab_layout_panel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Orders ListerElement objects by Index for SortControls: direction false gives ascending
        /// order, true gives descending.
        /// </summary>
        private class Sorter : IComparer
        {
            private bool direction;

            public Sorter(bool dir)
            {
                direction = dir;
            }

            /// <summary>
            /// Equal indices compare as 0, and ArrayList.Sort is not stable, so several unused
            /// elements with Index -1 can come out in any order among themselves.
            /// </summary>
            public int Compare(object obj1, object obj2)
            {
                ListerElement first = (ListerElement)obj1;
                ListerElement second = (ListerElement)obj2;
                int firstIndex = first.Index;
                int secondIndex = second.Index;
                if (!direction)
                {
                    if (firstIndex < secondIndex)
                    {
                        return -1;
                    }
                    if (firstIndex > secondIndex)
                    {
                        return 1;
                    }
                    return 0;
                }
                if (firstIndex > secondIndex)
                {
                    return -1;
                }
                if (firstIndex < secondIndex)
                {
                    return 1;
                }
                return 0;
            }
        }
    }
}
