using System.Windows.Forms;
using System.Drawing;


namespace brabevex.I2cStudio{
    /// <summary>
    /// inherited from ListView, new capabilities because of owner drawing and own keyhandling within the control
    /// </summary>
    public class MessageViewerListView : ListView{

        Font m_item_font;
        SizeF m_item_font_size;
        int m_rows;
        int[] m_column_width;
        bool m_on_resize_busy = false;
        bool m_key_down_raised = false;

        public MessageViewerListView(string[] columns){

            for (int i = 0; i < columns.Length; i++ ){
                // initial width 10 is replaced at once by SetColumnsWidth
                this.Columns.Add(columns[i], 10, System.Windows.Forms.HorizontalAlignment.Left);
            }

            Dock = DockStyle.Fill;
            GridLines = true;
            View = System.Windows.Forms.View.Details;
            // scrolling is disabled; the view shows a fixed number of rows sized to the control
            Scrollable = false;
            FullRowSelect = true;
            MultiSelect = false;
            HideSelection = false;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;

            m_item_font = new Font("Lucida Console", 9);
            CalculateFontSize();
            CalculateNumberOfRows();

            //adjust the column width
            m_column_width = new int[Columns.Count];
            for(int i=0; i<m_column_width.Length; i++){
                // default width of two characters per column until SetColumnWidth is called
                m_column_width[i] = 2;
            }
            SetColumnsWidth();
        }

        /// <summary>
        /// calculates the height of one line of text using the string length
        /// </summary>
        private void CalculateFontSize(){
            //get width of font
            Label label = new Label();
            // a temporary label supplies a window handle for measuring text before this control
            // has one
            Graphics graph = Graphics.FromHwnd(label.Handle);
            m_item_font_size = graph.MeasureString("XXXXXXXXXX", m_item_font);
            // average width of one character from ten, so a column width in letters converts to
            // pixels
            m_item_font_size.Width /= 10;
        }

        /// <summary>
        /// using the control size and the font size to calculate the number of lines
        /// </summary>
        private void CalculateNumberOfRows(){

            double height = ClientRectangle.Size.Height;
            double item_height = System.Math.Ceiling(m_item_font_size.Height);
            //set
            m_rows = (int)(height/item_height);

            //compensate for partly showing items
            if (m_rows > 0){
                // drops the last row, which may be only partly visible
                m_rows--;
            }
        }

        /// <summary>
        /// sets the width of all columns
        /// the width of a column depends on the font and a given maximum length
        /// </summary>
        public void SetColumnsWidth()
        {
            //set widths of all columns except last because its width should always be one line
            int i;
            int wid;
            int total_wid = 0;
            for (i = 0; i < m_column_width.Length-1; i++ ){
                // e.g. 4 letters at 7.2 px gives 29 px, plus 12 px padding; a width of zero stays
                // zero
                wid = (int)(System.Math.Ceiling((double)(m_column_width[i] * m_item_font_size.Width)));
                if (wid > 0){
                    wid += 12;
                }
                total_wid += wid;
                this.Columns[i].Width = wid;
            }

            //set width of last column
            this.Columns[i].Width = this.ClientSize.Width - total_wid;


            //force the column0 item to do a recalc within resize
            for (i = 0; i < Items.Count; i++ ){
                ((ListViewImageSubItem)Items[i].SubItems[0]).Recalc();
            }

        }

        /// <summary>
        /// add one new empty item
        /// </summary>
        private void AddEmptyItem(){
            ListViewItem item = new ListViewItem("");

            //create item with all subitems
            for (int i = 1; i < m_column_width.Length; i++ ){
                item.SubItems.Add("");
            }

            //replace item0 subitem
            ListViewImageSubItem item0 = new ListViewImageSubItem();
            // the image sub-item replaces the default first sub-item before the item is added to
            // the list
            item.SubItems[0] = item0;
            Items.Add(item);

            //add item
            item0.Add(item);
            item.Font = m_item_font;
        }

        /// <summary>
        /// fills the control with all new items
        /// </summary>
        public void CreateEmptyEntries(){
            Items.Clear();
            // the image sub-items can place child controls here, so those are removed along with
            // the rows
            Controls.Clear();

            //create new entries
            for (int i = 0; i < m_rows; i++ ){
                AddEmptyItem();
            }
        }

        /// <summary>
        /// clears a specifiend entry
        /// </summary>
        /// <param name="index">entry index</param>
        public void ClearEntry(int index){

            if (index >= Items.Count){
                return;
            }

            ListViewItem.ListViewSubItemCollection coll = Items[index].SubItems;

            //clear image
            if (coll.Count > 0){
                ((ListViewImageSubItem)coll[0]).Image = null;
            }
            //clear text
            for (int j = 1; j < coll.Count; j++ ){
                coll[j].Text = "";
            }

            //deselect
            Items[index].Selected = false;
        }

        /// <summary>
        /// sets new item sizes, calls SetColumnsWidth
        /// </summary>
        /// <param name="e">event type</param>
        protected override void OnResize(System.EventArgs e) {
            base.OnResize(e);

            // changing HeaderStyle below can raise another resize; the flag stops the recursion
            if (m_on_resize_busy){
                return;
            }
            m_on_resize_busy = true;

            CalculateNumberOfRows();
            SetColumnsWidth();

            //force a redraw
            HeaderStyle = ColumnHeaderStyle.None;
            HeaderStyle = ColumnHeaderStyle.Nonclickable;

            m_on_resize_busy = false;
        }

        /// <summary>
        /// notification header structure used within WndProc
        /// </summary>
        private struct NMHDR{
            public System.IntPtr hwndFrom;
            public System.IntPtr idFrom;
            public int code;
        }

        /// <summary>
        /// own window procedure which keeps the user from resizing the columns
        /// </summary>
        /// <param name="m">message</param>
        protected override void WndProc(ref Message m) {
            // WM_NOTIFY from the column header
            if (m.Msg == 0x4e){
                NMHDR hdr = (NMHDR)m.GetLParam(typeof(NMHDR));

                switch (hdr.code){
                    case -326: //HDN_BEGINTRACKW begin dragging a column divider
                        base.WndProc(ref m);
                        // after base handling a result of 1 cancels the drag, so column widths
                        // stay as set in code
                        m.Result = new System.IntPtr(1);
                        return;

                    case -325: //HDN_DIVIDERDBLCLICKW
                    case -305: //HDN_DIVIDERDBLCLICKA
                        // double-clicking a divider would auto-size the column; answering 1
                        // without base handling blocks it
                        m.Result = new System.IntPtr(1);
                        return;

                    default:
                        break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// set a specific column width
        /// </summary>
        /// <param name="column">column index</param>
        /// <param name="width"> width in letters</param>
        public void SetColumnWidth(int column, int width){
            m_column_width[column] = width;
            SetColumnsWidth();
        }

        /// <summary>
        /// get width of a specific column
        /// </summary>
        public int GetColumnWidth(int column){
            return m_column_width[column];
        }

        /// <summary>
        /// number of rows which can be shown in the current control size
        /// </summary>
        public int Rows{
            get{
                return m_rows;
            }
        }

        /// <summary>
        /// item font
        /// </summary>
        public System.Drawing.Font ItemFont{
            get{
                return m_item_font;
            }
            set{
                m_item_font = value;
                // rows are rebuilt so they use the new font; font size and row count are
                // recalculated here
                CalculateFontSize();
                CalculateNumberOfRows();
                CreateEmptyEntries();
                SetColumnsWidth();
            }
        }

        /// <summary>
        /// used for keys like enter, cursors, F5, home, delete
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys key_data){
            m_key_down_raised = false;

            // Tab goes straight to normal focus handling and is never passed to OnKeyDown
            if (((key_data & Keys.KeyCode) == Keys.Tab)){
                return base.ProcessCmdKey(ref msg, key_data);
            }

            KeyEventArgs args = new KeyEventArgs(key_data);
            args.Handled = false;
            // other command keys reach KeyDown handlers first; a handler that sets Handled
            // consumes the key
            OnKeyDown(args);

            if (args.Handled){
                return true;
            }
            m_key_down_raised = true;
            return base.ProcessCmdKey(ref msg, key_data);
        }

        /// <summary>
        /// skips KeyDown when it was already raised for this key within ProcessCmdKey
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e){
            if (m_key_down_raised){
                m_key_down_raised = false;
                return;
            }
            base.OnKeyDown(e);
        }
    }
}
