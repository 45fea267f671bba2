using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Extended MenuItem.This class extends Microsoft .Net System.Windows.Forms.MenuItem functionality.
    /// This class adds an Image property and owner drawing to the MenuItem.
    /// </summary>
    public class ExtMenuItem : System.Windows.Forms.MenuItem
    {
        //Private Constants for the MenuItem Drawing
        private const int SEPERATOR_HEIGHT = 8;
        /// <summary>
        /// SBORDER_WIDTH, BORDER_SIZE, LBUFFER_WIDTH, SHORTCUT_BUFFER_SIZE and ARROW_WIDTH are not
        /// used by any drawing method in this class.
        /// </summary>
        private const int SBORDER_WIDTH = 1;
        private const int BORDER_SIZE = 2;

        private const int SBUFFER_WIDTH = 5;
        private const int LBUFFER_WIDTH = 15;
        private const int SHORTCUT_BUFFER_SIZE = 20;
        private const int ARROW_WIDTH = 15;

        // Private Fields
        private Font m_font; //The font of this menu item
        private Image m_image; //The Icon of this menu item
        /// <summary>
        /// The Graphics from the latest OnDrawItem. It is only valid during that paint call, so the
        /// Draw* methods must not be called outside it.
        /// </summary>
        private Graphics m_graphics;

        //accessor for icon member
        public Image MenuItemImage
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }
        /// <summary>
        /// Icons are drawn at the system small-icon size, and text begins 10 pixels past that icon
        /// column.
        /// </summary>
        private int IMAGE_WIDTH = SystemInformation.SmallIconSize.Width;
        private int IMAGE_HEIGHT = SystemInformation.SmallIconSize.Height;
        private int IMAGE_BUFFER_SIZE = SystemInformation.SmallIconSize.Width + 10;

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtMenuItem()
        {
            this.m_font = SystemInformation.MenuFont;
            this.OwnerDraw = true;
        }
        /// <summary>
        /// Constructor with Text 
        /// </summary>
        /// <param name="itemText">Text for the MenuItem</param>
        public ExtMenuItem(string itemText)
        {
            this.Text = itemText;
            this.m_font = SystemInformation.MenuFont;
            this.OwnerDraw = true;
        }
        /// <summary>
        /// Constructor with image 
        /// </summary>
        /// <param name="image">MenuItem's Image</param>
        public ExtMenuItem(Image image)
        {
            // This constructor supplies placeholder text, because an empty text would measure to
            // zero width.
            this.Text = "Menu item";
            this.m_image = image;
            this.m_font = SystemInformation.MenuFont;
            this.OwnerDraw = true;
        }
        /// <summary>
        /// Constructor with item text and image
        /// </summary>
        /// <param name="itemText">Text for the MenuItem</param>
        /// <param name="image">MenuItem's Image</param>
        public ExtMenuItem(string itemText, Image image)
        {
            this.Text = itemText;
            this.m_image = image;
            this.m_font = SystemInformation.MenuFont;
            this.OwnerDraw = true;
        }
        /// <summary>
        /// Constructor with Text,OnClick Handler and Image
        /// </summary>
        /// <param name="itemText">Text for the MenuItem</param>
        /// <param name="OnClick">OnClick Handler</param>
        /// <param name="image">MenuItem's Image</param>
        public ExtMenuItem(string itemText, EventHandler OnClick, Image image)
        {
            this.Text = itemText;
            this.Click += OnClick;
            this.m_image = image;
            this.m_font = SystemInformation.MenuFont;
            this.OwnerDraw = true;
        }
        /// <summary>
        /// Constructor with Text,OnClick Handler and Image
        /// </summary>
        /// <param name="itemText">Text for the MenuItem</param>
        /// <param name="OnClick">OnClick Handler</param>
        /// <param name="shortCut">Shortcut for MenuItem</param>
        /// <param name="image">MenuItem's Image</param>
        public ExtMenuItem(string itemText, EventHandler OnClick, Shortcut shortCut, Image image)
        {
            this.Text = itemText;
            this.Click += OnClick;
            this.Shortcut = shortCut;
            this.m_image = image;
            this.m_font = SystemInformation.MenuFont;
            this.OwnerDraw = true;
        }

        /// <summary>
        /// Converts an Image to an Icon.
        /// </summary>
        /// <param name="image">The image to convert to an icon.</param>
        /// <returns>The icon from the specified image.</returns>
        private Icon Image2Icon(Image image)
        {
            // GetHicon creates an unmanaged icon handle, and Icon.FromHandle does not take
            // ownership of it.
            Bitmap bitmap = new Bitmap(image);
            return Icon.FromHandle(bitmap.GetHicon());
        }


        /// <summary>
        /// Converts an Icon to an Image.
        /// </summary>
        /// <param name="icon">The icon to convert to an image.</param>
        /// <returns>The image from the specified icon.</returns>
        private Image Icon2Image(Icon icon)
        {
            Bitmap bitmap = icon.ToBitmap();
            return System.Drawing.Image.FromHbitmap(bitmap.GetHbitmap());
        }

        /// <summary>
        /// Appends the Shortcut text to the text of this object.
        /// </summary>
        private string AppendShortcut()
        {
            string menuItemText = this.Text;

            if (this.ShowShortcut == true && this.Shortcut != Shortcut.None)
            {
                Keys key = (Keys)this.Shortcut;
                // (char)9 is a tab, which separates the shortcut text for measuring. The converter
                // gives the key name, such as "Ctrl+S".
                menuItemText = menuItemText + (char)9 + TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(key);
            }
            return menuItemText;
        }


        /// <summary>
        /// Determines the Width and Height of this instance.
        /// </summary>
        /// <param name="e">Provides data for the MeasureItem event.</param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            StringFormat stringFormat = new StringFormat();
            // An item built without an image is measured from its text alone.
            int imageHeight = m_image != null ? m_image.Height : 0;
            int imageWidth = m_image != null ? m_image.Width : 0;
            if (imageHeight > m_font.Height)
            {
                e.ItemHeight = imageHeight;
            }
            else
            {
                e.ItemHeight = m_font.Height;
            }
            // Width is the text plus shortcut, with a layout width of at most 1000, plus the image
            // width and a 5-pixel gap. Text is drawn after IMAGE_BUFFER_SIZE, so the two widths
            // can differ.
            e.ItemWidth = (int)e.Graphics.MeasureString(AppendShortcut(), m_font, 1000, stringFormat).Width + imageWidth + SBUFFER_WIDTH;
            stringFormat.Dispose();
        }


        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            m_graphics = e.Graphics;
            // The Checked state is passed as "selected", so a checked item is drawn highlighted,
            // and hover selection in e.State is not used.
            DrawBackground(e.Bounds, Checked);
            DrawMenu(e.Bounds, Checked);
        }

        /// <summary>
        /// Draws the Menu Item onto the Graphics Device with the given bounds
        /// and Selection status.
        /// </summary>
        /// <param name="bounds">The Drawing bounds for the Menu Item.</param>
        public void DrawMenu(Rectangle bounds, bool selected)
        {
            this.DrawMenuText(bounds, selected);

            // Either the image or the check box is drawn in the icon column, never both.
            if (this.Checked == false)
            {
                this.DrawImage(m_image, bounds);
            }
            else
            {
                this.DrawCheckBox(bounds);
            }
        }

        /// <summary>
        /// Draws the background of Menu Item onto the Graphics Device with the given bounds
        /// and Selection status.
        /// </summary>
        /// <param name="bounds">The Drawing bounds for the Background.</param>
        /// <param name="selected">Boolean flag for checking whether to highlight the background or not</param>
        public void DrawBackground(Rectangle bounds, bool selected)
        {
            if (selected)
            {
                m_graphics.FillRectangle(SystemBrushes.Highlight, bounds);
            }
            else
            {
                m_graphics.FillRectangle(SystemBrushes.Menu, bounds);
            }
        }

        /// <summary>
        /// Draws the Separator with the given bounds onto the Graphics Device.
        /// </summary>
        /// <param name="bounds">The bounds of the Menu Item to position the Separator.</param>
        public void DrawSeparator(Rectangle bounds)
        {
            Pen separatorPen = new Pen(SystemColors.ControlDark);
            int left = bounds.Left + IMAGE_BUFFER_SIZE;
            // The line starts past the icon column and runs the full bounds width, so it
            // overshoots the right edge by IMAGE_BUFFER_SIZE.
            int right = left + bounds.Width;
            int middle = bounds.Top + (bounds.Height / 2);
            m_graphics.DrawLine(separatorPen, left, middle, right, middle);
        }

        /// <summary>
        /// Draws the Menu Text onto the Graphics Device.
        /// </summary>
        /// <param name="bounds">The bounds to position the text within.</param>
        /// <param name="selected"><CODE>true</CODE> if this Menu Item is selected.</param>
        public void DrawMenuText(Rectangle bounds, bool selected)
        {
            Font menuFont = SystemInformation.MenuFont;
            SolidBrush textBrush = null;
            if (this.Enabled == false)
            {
                textBrush = new SolidBrush(SystemColors.GrayText);
            }
            else if (selected == true)
            {
                textBrush = new SolidBrush(SystemColors.HighlightText);
            }
            else
            {
                textBrush = new SolidBrush(SystemColors.MenuText);
            }
            StringFormat stringFormat = new StringFormat();
            // Show makes '&' render as an underlined mnemonic instead of a literal ampersand.
            stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
            // The text is drawn without the shortcut, although OnMeasureItem includes the shortcut
            // in the width.
            m_graphics.DrawString(this.Text, menuFont, textBrush, (bounds.Left) + IMAGE_BUFFER_SIZE, bounds.Top + (bounds.Height - menuFont.Height) / 2, stringFormat);
        }

        private void DrawImage(Image menuImage, Rectangle bounds)
        {
            if (menuImage == null)
            {
                return;
            }
            if (this.Enabled != true)
            {
                // Disabled images are drawn at their own size, while enabled ones are scaled to
                // the small-icon size.
                ControlPaint.DrawImageDisabled(m_graphics, menuImage, bounds.Left+1, bounds.Top + (bounds.Height - IMAGE_HEIGHT) / 2, SystemColors.Menu);
            }
            else
            {
                m_graphics.DrawImage(menuImage, bounds.Left + 1, bounds.Top + (bounds.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT);
            }
        }

        /// <summary>
        /// Draws the CheckBox onto the Graphics Device.
        /// </summary>
        /// <param name="bounds">The bounds to position the CheckBox within.</param>
        private void DrawCheckBox(Rectangle bounds)
        {
            ButtonState state = ButtonState.Flat;
            // DrawCheckBox is only called when Checked is true, so this test always passes there.
            if (this.Checked == true)
            {
                state |= System.Windows.Forms.ButtonState.Checked;
            }
            if (this.Enabled == false)
            {
                state |= ButtonState.Inactive;
            }
            ControlPaint.DrawCheckBox(m_graphics,bounds.Left+1, bounds.Top + (bounds.Height - IMAGE_HEIGHT) / 2, IMAGE_WIDTH, IMAGE_HEIGHT, state);
        }
    }//ExtMenuItem
}
