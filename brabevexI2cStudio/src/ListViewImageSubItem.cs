using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// A list view sub item that shows an image in a picture box.
    /// </summary>
    public class ListViewImageSubItem : ListViewItem.ListViewSubItem
    {
        private ListViewItem m_listview_item;
        private	PictureBox	m_box;

        public ListViewImageSubItem() : base ()
        {
            this.m_box = new PictureBox ();
        }

        /// <summary>
        /// Gets and sets our image.
        /// </summary>
        public Image Image
        {
            get	{ return this.m_box.Image;}
            set	{ this.m_box.Image = value;}
        }
		
        /// <summary>
        /// Adds the rendered image item somewhere in the controls collection of the owner.
        /// This thing should only be called by our new ListViewImageItem class.
        /// </summary>
        /// <param name="listview_item"></param>
        public void	Add(ListViewItem listview_item)
        {
            this.m_listview_item = listview_item;
            // The picture box becomes a child control of the ListView, so it has to be removed
            // through Remove. Recalc needs m_listview_item, so Add must be called before Recalc.
            this.m_listview_item.ListView.Controls.Add (this.m_box);
            this.Recalc ();
        }

        /// <summary>
        /// Removes the rendered image item.
        /// </summary>
        public void	Remove()
        {
            this.m_listview_item.ListView.Controls.Remove (this.m_box);
        }
		
        /// <summary>
        /// Resets the position off the controlled picture box.
        /// </summary>
        public void	Recalc() 
        {
            // The box spans column 0 with a 1 pixel inset on each side. For a row with a height of
            // 20 the box is 18 pixels high.
            m_box.SuspendLayout();
            this.m_box.Top		= this.m_listview_item.Bounds.Top + 1;
            this.m_box.Height	= this.m_listview_item.Bounds.Height - 2;
            this.m_box.Left		= 1;
            this.m_box.Width	= this.m_listview_item.ListView.Columns [0].Width - 2;
            m_box.ResumeLayout();
        }
    }
}
