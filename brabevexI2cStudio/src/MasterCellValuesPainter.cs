/*
 * Paints a table cell as a two-column grid, with names on the left and values on the right, or
 * paints a single error message instead when one is set. The constructor pairs each value box with
 * a name box built from that box's Name. Every sizing, height and drawing call first runs
 * CalculateRecommendedColumnLayout, which stores the two column widths in fields that the caller
 * then reads. The error box takes over every layout method as soon as its text is non-empty.
 * Clones copy the value boxes and the error text, and the name boxes are rebuilt from the copies.
 */
using System;
using System.Drawing;

namespace brabevex.I2cStudio
{
    public class MasterCellValuesPainter : MasterCellPainter
    {
        #region member vars

        /// <summary>
        /// Shared empty box returned by both GetDrawingBox overloads when nothing matches, so
        /// callers get an empty box instead of null.
        /// </summary>
        static private MasterDrawingBox m_dummy_box;
        private MasterSingleLineStringBox   m_error_box;
        private MasterDrawingBox[]          m_value_boxes;
        private MasterSingleLineStringBox[] m_name_boxes;
        /// <summary>
        /// Label and value column widths, overwritten by each call to
        /// CalculateRecommendedColumnLayout and read right after it by the caller.
        /// </summary>
        private int m_lable_col_width;
        private int m_value_col_width;
        #endregion

        static MasterCellValuesPainter()
        {
            m_dummy_box = new MasterSingleLineStringBox("");
        }


        /// <summary>
        /// The value boxes are copied through their own CreateDataClone. The new painter's
        /// constructor rebuilds the name boxes from the copies' names, so only the error text has
        /// to be copied by hand.
        /// </summary>
        public override MasterCellPainter CreateDataClone()
        {
            // clone the boxes
            MasterDrawingBox[] boxes = new MasterDrawingBox[m_value_boxes.Length];
            for ( int i = 0 ; i < boxes.Length ; i++ )
            {
                boxes[i] = m_value_boxes[i].CreateDataClone();
            }

            // create cellpainter
            MasterCellValuesPainter    p    = new MasterCellValuesPainter(boxes);
            p.ErrorMessage = this.ErrorMessage;

            return p;
        }


        /// <summary>
        /// Any index at or past the end returns the shared empty box instead of throwing.
        /// </summary>
        public MasterDrawingBox GetDrawingBox(int index)
        {
            if ( m_value_boxes.Length <= index )
                return m_dummy_box;
            else
                return m_value_boxes[index];
        }



        /// <summary>
        /// The whole array is scanned without stopping early, so if two boxes share a name the last
        /// one wins. With no match the shared empty box is returned.
        /// </summary>
        public MasterDrawingBox GetDrawingBox(string name)
        {
            MasterDrawingBox   b   = m_dummy_box;

            for ( int i = 0 ; i < m_value_boxes.Length ; i++ )
                if ( m_value_boxes[i].Name == name )
                    b = m_value_boxes[i];

            return b;
        }

        #region getter/setter

        public string ErrorMessage
        {
            get
            {
                return m_error_box.Text;
            }
            set
            {
                m_error_box.Text = value;
            }
        }

        /// <summary>
        /// Null and empty text both count as no message.
        /// </summary>
        private bool IsErrorMessageAvailable
        {
            get
            {
                if ( m_error_box.Text == null )
                    return false;

                if ( m_error_box.Text.Length == 0 )
                    return false;

                return true;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// The given array is kept, not copied, so replacing null entries below also changes the
        /// caller's array.
        /// </summary>
        public MasterCellValuesPainter(MasterDrawingBox[] value_boxes)
            : base()
        {
            // error message box
            m_error_box = new MasterSingleLineStringBox("");

            // create name boxes
            m_name_boxes = new MasterSingleLineStringBox[value_boxes.Length];
            
            // filed with value boxes
            m_value_boxes = value_boxes;

            for ( int i = 0 ; i < m_name_boxes.Length ; i++ )
            {
                if ( m_value_boxes[i] == null )
                    m_value_boxes[i] = new MasterSingleLineStringBox("");

                // The name box is built from the value box's Name and also gets it as Text, so the
                // left column shows each value's name.
                m_name_boxes[i] = new MasterSingleLineStringBox(m_value_boxes[i].Name);
                m_name_boxes[i].Text = m_value_boxes[i].Name;
            }
            
        }
        #endregion


        /// <summary>
        /// The label column is the widest name minimum width plus 8 px of padding, and the value
        /// column is the widest value maximum width. If the two don't fit, the label is capped at
        /// half the width and the value column gets the rest. For example, names 50 → 58, values
        /// 120, width 150: 178 &gt; 150, 58 ≤ 75 stays, value = 92. A label of 100 → 108 becomes
        /// 75, and the value column becomes 75.
        /// </summary>
        private void CalculateRecommendedColumnLayout(DrawingContext context, int width)
        {
            // rows
            m_lable_col_width = 0;
            m_value_col_width = 0;

            for ( int i = 0 ; i < m_name_boxes.Length ; i++ )
            {
                int w = 0;

                // sizes
                w = m_name_boxes[i].GetMinWidth(context);
                if ( w > m_lable_col_width )
                    m_lable_col_width = w;

                w = m_value_boxes[i].GetMaxWidth(context);
                if ( w > m_value_col_width )
                    m_value_col_width = w;
            }

            // plus space
            m_lable_col_width += 8;

            // check if both are fitting
            if ( ( m_value_col_width + m_lable_col_width ) > width )
            {
                if ( m_lable_col_width > width / 2 )
                    m_lable_col_width = width / 2;

                m_value_col_width = width - m_lable_col_width;
            }
        }


        /// <summary>
        /// Passing int.MaxValue means the fitting branch never shrinks anything, so the result is
        /// the natural width of both columns.
        /// </summary>
        protected override int GetMaximalContentWidth(DrawingContext context)
        {
            if ( m_error_box.Text.Length == 0 )
            {
                CalculateRecommendedColumnLayout(context, int.MaxValue);
                return m_lable_col_width + m_value_col_width;
            }
            else
            {
                return m_error_box.GetMaxWidth(context);
            }
        }


        protected override int GetMinimalContentWidth(DrawingContext context)
        {
            if ( m_error_box.Text.Length == 0 )
            {
                CalculateRecommendedColumnLayout(context, int.MaxValue);
                return m_lable_col_width + m_value_col_width;
            }
            else
            {
                return m_error_box.GetMinWidth(context);
            }
        }


        /// <summary>
        /// Each row is as tall as the taller of its name and value box, with 4 px between rows.
        /// This matches the 2 + 2 px that DrawBg spends around each separator line. The running
        /// height is added to the content Y so each box knows its vertical position.
        /// </summary>
        protected override int GetNeededContentHeight(DrawingContext context, int cell_width)
        {
            if ( m_error_box.Text.Length == 0 )
            {
                CalculateRecommendedColumnLayout(context, cell_width);

                int lw = m_lable_col_width;
                // The value width here is whatever is left of the cell after the label column.
                int vw = cell_width - m_lable_col_width;
                int height = 0;

                for ( int i = 0 ; i < m_name_boxes.Length ; i++ )
                {
                    int hn = m_name_boxes[i].GetBoxHeight(context, lw, this.LogicalCellContentArea(context.Format).Y + height );

                    int hv = m_value_boxes[i].GetBoxHeight(context, vw, this.LogicalCellContentArea(context.Format).Y + height );

                    // space between the boxes
                    if ( i > 0 )
                        height += 4;

                    if ( hn > hv )
                        height += hn;
                    else
                        height += hv;
                }

                return height;
            }
            else
            {
                return m_error_box.GetBoxHeight(context, cell_width, this.LogicalCellContentArea(context.Format).Y);
            }
        }


        /// <summary>
        /// The vertical border is drawn one pixel left of the value column and spans the whole cell
        /// area. Name boxes start at the content X, and value boxes start one label-column width to
        /// the right.
        /// </summary>
        protected override void DrawBg(DrawingContext context)
        {
            if ( m_error_box.Text.Length == 0 )
            {
                Rectangle r = LogicalCellContentArea(context.Format);
                CalculateRecommendedColumnLayout(context, r.Width);

                int val_box_x = r.X;
                int lab_box_x = val_box_x + m_lable_col_width;

                int lab_box_w = m_lable_col_width;
                int val_box_w = m_value_col_width;

                int row_y = r.Y;

                context.DrawBorderLine(lab_box_x - 1, LogicalCellArea.Top, lab_box_x - 1, LogicalCellArea.Bottom);

                for ( int i = 0 ; i < m_value_boxes.Length ; i++ )
                {
                    int hn = m_name_boxes[i].GetBoxHeight(context, lab_box_w, row_y );
                    int hv = m_value_boxes[i].GetBoxHeight(context, val_box_w, row_y );

                    // next row needed, draw line
                    if ( i > 0 )
                    {
                        row_y += 1;
                        row_y += 1; 
                        context.DrawBorderLine(LogicalCellArea.Left, row_y, LogicalCellArea.Right, row_y);

                        row_y += 1;
                        row_y += 1; 
                    }

                    // Both boxes of a row are drawn with the taller height, so the row stays
                    // aligned.
                    if ( hn > hv )
                    {
                        m_name_boxes[i].DrawBox(context, new Rectangle(val_box_x, row_y, lab_box_w, hn));
                        m_value_boxes[i].DrawBox(context, new Rectangle(lab_box_x, row_y, val_box_w, hn));

                        row_y += hn;
                    }
                    else
                    {
                        m_name_boxes[i].DrawBox(context, new Rectangle(val_box_x, row_y, lab_box_w, hv));
                        m_value_boxes[i].DrawBox(context, new Rectangle(lab_box_x, row_y, val_box_w, hv));

                        row_y += hv;
                    }
                }
            }
            else
            {
                m_error_box.DrawBox(context, LogicalCellContentArea(context.Format));
            }
        }


        /// <summary>
        /// The page-break position is converted into an offset inside the content area. Only the
        /// first row's name and value boxes are asked whether any content lies before it. With no
        /// rows, the answer is false.
        /// </summary>
        protected override bool IsPageBreakBeforeFirstLine(DrawingContext context, int page_break_location)
        {
            if ( m_value_boxes.Length == 0 )
                return false;

            int location_content = page_break_location - LogicalCellContentArea(context.Format).Y;

            return m_name_boxes[0].AnyContentBeforePageBreak(context, location_content) ||
                        m_value_boxes[0].AnyContentBeforePageBreak(context, location_content);
        }


        public override int GetPreferredPageBreakLocation(DrawingContext context, int end_of_page)
        {
            throw new System.Exception();
        }

    }
}
