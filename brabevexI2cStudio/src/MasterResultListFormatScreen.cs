/*
 * Screen form of the result list format. It builds a header control with one label per column type
 * and uses each label's preferred width as that column's recommended width. The header's width
 * serves as the row width that DATA is stretched to fill. After the base column pass, the labels
 * are moved and resized to match column widths and visibility. Padding is fixed at 3, and no page
 * break is reported.
 */
using brabevex.I2cApi.DotNet;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace brabevex.I2cStudio
{
    public class MasterResultListFormatScreen : MasterResultListFormat
    {
        #region Data

        private ListerElement m_header;
        /// <summary>
        /// Indexed by column type value, in the same order as Properties' columns.
        /// </summary>
        private AdvancedColumnLabel[] m_header_labels = new AdvancedColumnLabel[MasterResultColumn.GetColumnTypeCount()];

        #endregion

        public MasterResultListFormatScreen()
            :base()
        {
            m_header = new MasterResultListHeader();
            for (int i = 0; i < MasterResultColumn.GetColumnTypeCount(); i++)
            {
                m_header_labels[i] = new AdvancedColumnLabel();
                m_header_labels[i].TextField = this.Properties.GetColumn(i).Name;
                m_header.Controls.Add(m_header_labels[i]);
                // The header starts as tall as the tallest label's preferred height.
                if (m_header.Height < m_header_labels[i].GetPreferredSize(Size.Empty).Height)
                    m_header.Height = m_header_labels[i].GetPreferredSize(Size.Empty).Height;
            }
            m_header.BackColor = SystemColors.Control;

        }

        public override int GetFirstPageBreak(int y, int height)
        {
            // Returns 0; the image box only asks for page breaks when the target is presentation.
            return 0;
        }

        public override int CellPadding
        {
            get { return 3; }
        }

        protected override int RecommendedColumnWidth(int index)
        {
            return m_header_labels[index].GetPreferredSize(Size.Empty).Width;
        }

        public override void CalculateColumnFormat(DrawingContext context, List<MasterCellPainterGrid> items)
        {
            // Base widths must be final before the labels are laid out from them. RowWidth is read
            // during the base pass, so the stretch uses the header width from before this layout.
            base.CalculateColumnFormat(context, items);
            LayoutHeaderRow();
        }

        public ListerElement ListHeader
        {
            get
            {
                return m_header;
            }
        }

        public void LayoutHeaderRow()
        {
            int w = 0;
            // Batches the label moves and resizes into one layout pass; resumed at the end.
            m_header.SuspendLayout();

            int header_height = 0;
            // Header height is the tallest preferred height among visible labels, or 0 when none
            // are visible.
            for (int i = 0; i < m_header_labels.Length ; i++)
            {
                if (this.Properties.GetColumn(i).Visible)
                {
                    int h = m_header_labels[i].GetPreferredSize(Size.Empty).Height;
                    if (header_height < h)
                        header_height = h;
                }
            }

            for (int i = 0; i < m_header_labels.Length; i++)
            {
                m_header_labels[i].Visible = this.Properties.GetColumn(i).Visible;
                if (m_header_labels[i].Visible)
                {
                    int h = m_header_labels[i].Height;
                    int x = (m_header_labels[i]).Location.X;
                    int width = m_header_labels[i].Width;
                    int pref_w = this.Properties.GetColumn(i).Width;
                    // A label is moved or resized only when its width, x or height differs. For
                    // example, visible widths 80 and 200 place labels at x 0 and 80, and the
                    // header width becomes 280.
                    if (pref_w != width || x != w || h != header_height)
                    {
                        m_header_labels[i].Size = new Size(this.Properties.GetColumn(i).Width, header_height);
                        m_header_labels[i].Location = new Point(w, 0);
                    }
                    w += pref_w;
                }
            }
            m_header.Height = header_height;
            m_header.Width = w;
            m_header.ResumeLayout();
        }

        public override int RowWidth
        {
            get 
            { 
                // Equals the sum of visible column widths after LayoutHeaderRow has run.
                return m_header.Width;
            }
        }
    }
}
