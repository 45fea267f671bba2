/*
 * Fixed-size, non-scrolling details list that fills its parent with blank rows, one per text line
 * that fits, and shows data in a monospace font. Column widths are given in characters and turned
 * into pixels from the measured character size of the font, with the last column taking the
 * remaining width. A resize recomputes the row count and widths. Header messages are intercepted
 * so users cannot drag or double-click column dividers. ProcessCmdKey raises KeyDown itself before
 * normal key handling, and a flag suppresses the second KeyDown that would follow.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace brabevex.I2cStudio
{
    class MasterDataListView : ListView
    {

        /// <summary>
        /// Layout of the Win32 notification header read from the WM_NOTIFY lParam, so the
        /// notification code can be checked.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct NMHDR
        {
            public IntPtr   hwndFrom;
            public IntPtr   idFrom;
            public int      code;
        };


        private Font    m_item_font;
        /// <summary>
        /// Width is per character (ten X's measured, then divided by 10), and height is one line of
        /// the item font.
        /// </summary>
        private SizeF   m_item_font_size;
        private int     m_rows;
        private int[]   m_column_width;
        /// <summary>
        /// Guards OnResize against re-entering itself while it recalculates and toggles the header
        /// style.
        /// </summary>
        private bool    m_on_resize_busy;
        /// <summary>
        /// Set by ProcessCmdKey after it has already raised KeyDown, so the next OnKeyDown is
        /// skipped once.
        /// </summary>
        private bool    m_key_down_raised;

        public MasterDataListView( string[] columns )
            : base()
        {
            // add columns
            for ( int i = 0 ; i < columns.Length ; i++ )
            {
                Columns.Add(
                    columns[i],
                    10,
                    HorizontalAlignment.Left );
            }

            Dock                = DockStyle.Fill;
            GridLines           = true;
            View                = System.Windows.Forms.View.Details;
            Scrollable          = false;
            FullRowSelect       = true;
            MultiSelect         = false;
            HideSelection       = false;
            HeaderStyle         = ColumnHeaderStyle.Nonclickable;

            m_item_font         = new Font("Lucida Console", 9);

            CalculateFontSize();
            CalculateNumberOfRows();

            // Each SetColumnWidth call re-lays out every column. During this loop the later
            // columns are still 0, which makes them 0 px with no padding until their turn comes.
            m_column_width = new int[Columns.Count ];

            for ( int i = 0 ; i < m_column_width.Length ; i++ )
            {
                SetColumnWidth(i, 2);
            }
        }


        private void CalculateFontSize()
        {
            // A throwaway Label supplies a window handle to get a Graphics for measuring.
            Label   _label  = new Label();
            Graphics grf    = Graphics.FromHwnd( _label.Handle);

            // maximum size
            m_item_font_size = grf.MeasureString("XXXXXXXXXX", m_item_font);

            // max width for one char
            m_item_font_size.Width /= 10;
        }


        /// <summary>
        /// Example: client height 200 and font height 12.4 → ceil 13 → 15 rows, minus the partly
        /// hidden last one gives 14. A height smaller than one line gives 0.
        /// </summary>
        private void CalculateNumberOfRows()
        {

            double   h   = ClientRectangle.Size.Height;
            double   itf_h  = Math.Ceiling(m_item_font_size.Height);


            m_rows = (int)(h / itf_h);

            // there is one that we cant see
            if ( m_rows > 0 )
                m_rows--;
        }


        /// <summary>
        /// Each column except the last is its character count times the character width, rounded
        /// up, plus 12 px when non-zero. For example, 2 chars at 7.2 px give ceil(14.4) = 15 + 12 =
        /// 27. The last column fills whatever client width is left. Each row's first sub-item is
        /// then recalculated for the new widths.
        /// </summary>
        public void SetColumnsWidth()
        {
            int total_width = 0;
            int act_width;
            int i;

            // => columns width
            for ( i = 0 ; i < m_column_width.Length - 1; i++ )
            {
                act_width = (int)Math.Ceiling(m_column_width[i] * m_item_font_size.Width);
                if (act_width>0)
                    act_width += 12;

                total_width += act_width;

                Columns[i].Width = act_width;
            }

            // After the loop, i indexes the last column.
            Columns[i].Width = this.ClientSize.Width - total_width;
            
            
            for ( i = 0 ; i < Items.Count ; i++ )
                ((ListViewImageSubItem)Items[i].SubItems[0]).Recalc();
        }


        /// <summary>
        /// The first sub-item is swapped for a ListViewImageSubItem before the row is added. Only
        /// after the row is in the list is the row passed to that sub-item's Add.
        /// </summary>
        public void AddEmptyItem()
        {
            ListViewItem _item = new ListViewItem("");

            // set rest of labels
            for ( int i = 1 ; i < m_column_width.Length ; i++ )
                _item.SubItems.Add("");

            // masterpics
            ListViewImageSubItem _sub_item = new ListViewImageSubItem();
            _item.SubItems[0] = _sub_item;

            Items.Add(_item);
            _sub_item.Add(_item);

            _item.Font = m_item_font;
        }


        /// <summary>
        /// Clears both the rows and any child controls, then rebuilds exactly Rows blank rows, so
        /// any shown data is dropped.
        /// </summary>
        public void CreateEmptyEntries()
        {
            Items.Clear();
            Controls.Clear();
            for ( int i = 0 ; i < m_rows ; i++ )
            {
                AddEmptyItem();
            }
        }


        /// <summary>
        /// Indexes at or past the row count are ignored. The first sub-item must be a
        /// ListViewImageSubItem, as AddEmptyItem creates it, so its image is cleared instead of its
        /// text.
        /// </summary>
        public void ClearEntry(int index)
        {
            if ( index >= Items.Count )
                return;

            ListViewItem.ListViewSubItemCollection _item_content = Items[index].SubItems;

            if ( _item_content.Count > 0 )
                ((ListViewImageSubItem)_item_content[0]).Image = null;

            for ( int i = 1 ; i < _item_content.Count ; i++ )
                _item_content[i].Text = "";

            Items[index].Selected = false;
        }



        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);
            if ( m_on_resize_busy ) 
                return;

            m_on_resize_busy = true;

            CalculateNumberOfRows();
            SetColumnsWidth();

            // remove resizable flag.. .resizable should be off
            HeaderStyle = ColumnHeaderStyle.Clickable;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;

            m_on_resize_busy = false;
        }


        protected override void WndProc( ref Message m )
        {
            if ( m.Msg == 0x4e ) // WM_NOTIFY, so this message is sent from the ListView Control
            {
                NMHDR nmhdr = (NMHDR)m.GetLParam( typeof(NMHDR));
                switch( nmhdr.code )
                {
                    // Returning 1 for a divider double-click swallows it, so the header does not
                    // auto-size the column.
                    case -325: //HDN_DIVIDERDBLCLICKW
                    case -305: //HDN_DIVIDERDBLCLICKA
                        m.Result = new IntPtr(1); 
                        return;
                    // The message is processed normally first, then reported as 1, which for a
                    // begin-track notification stops the column drag.
                    case -326: //HDN_BEGINTRACKW
                        base.WndProc (ref m);
                        m.Result = new IntPtr(1); 
                        return;
                }
            }


            base.WndProc (ref m);
        }



        public void SetColumnWidth( int column, int width )
        {
            if ( column >= m_column_width.Length )
                return;

            m_column_width[column] = width;

            SetColumnsWidth();
        }


        public int GetColumnWidth( int column )
        {
            if ( column >= m_column_width.Length )
                return -1;
            else
                return m_column_width[column];
        }

        public int Rows
        {
            get { return m_rows; }
        }

        public System.Drawing.Font  ItemFont
        {
            get
            {
                return m_item_font;
            }
            set
            {
                // Changing the font rebuilds all rows, so any data shown is lost. The character
                // size is measured again here.
                m_item_font = value;
                CalculateFontSize();
                CalculateNumberOfRows();
                CreateEmptyEntries();
                SetColumnsWidth();
            }
        }


        /// <summary>
        /// Tab keeps its normal handling. Any other key is sent to OnKeyDown first. If a handler
        /// marks it Handled, the key is consumed. Otherwise the flag is set so the KeyDown that
        /// normal processing would raise again is skipped.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys key_data)
        {
            m_key_down_raised = false;

            if ( ( key_data & Keys.KeyCode ) == Keys.Tab )
            {
                return base.ProcessCmdKey(ref msg, key_data);
            }

            // event key
            KeyEventArgs   ea   = new KeyEventArgs(key_data);
            ea.Handled          = false;

            OnKeyDown(ea);

            if ( ea.Handled )
                return true;

            m_key_down_raised = true;
            return base.ProcessCmdKey (ref msg, key_data);
        }

        /// <summary>
        /// skips KeyDown when it was already raised for this key within ProcessCmdKey
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if ( m_key_down_raised )
            {
                m_key_down_raised = false;
                return;
            }
            base.OnKeyDown(e);
        }



        /// <summary>
        /// Write-only switch that maps onto the ListView's Scrollable setting.
        /// </summary>
        public bool Scroll
        {
            set
            {
                Scrollable  = value;
            }
        }
    };
}
