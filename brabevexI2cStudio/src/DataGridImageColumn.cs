using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Grid column whose cells show an Image stored in the bound data row instead of text.
    /// </summary>
    public class DataGridImageColumn : DataGridTextBoxColumn
    {

        private  ImageList icons;

        public DataGridImageColumn() : base()
        {
            icons = new ImageList();

        }

        public  DataGridImageColumn(PropertyDescriptor prop) : this()
        {


        }

        /// <summary>
        /// Easy to use Method for allowing the setting of an image into the grid at any location the
        /// user desires. 
        /// </summary>
        /// <param name="row"> The DatarRow we wish to add an Image to. This is a System.Data.DataRow object.</param>
        /// <param name="image"> The Image the user wishes to use. This is a System.Drawing.Image object.</param>
        public  void SetImage(DataRow row, Image image)
        {

            // The row field named by MappingName must accept an Image; Paint casts the stored
            // value back to Image.
            row[this.MappingName] = image;

        }

        /// <summary>
        /// Left empty so no text editor opens over an image cell.
        /// </summary>
        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            // Do Nothing.
        }

        protected override void Paint(System.Drawing.Graphics g, System.Drawing.Rectangle bounds, System.Windows.Forms.CurrencyManager source, int rowNum, System.Drawing.Brush backBrush, System.Drawing.Brush foreBrush, bool alignToRight)
        {
            // The background is filled first so an empty or smaller image leaves no old pixels
            // behind.
            g.FillRectangle(backBrush, bounds);
            try
            {
                DataRowView view = (DataRowView)source.Current;
                Image image = this.GetColumnValueAtRow(source, rowNum) as Image;

                if (image != null)
                {
                    // The image is drawn at full size from the cell's top-left corner; larger
                    // images are clipped by the cell.
                    g.DrawImageUnscaled(image, bounds);
                }
            }
            catch{}
        }
    }
}
