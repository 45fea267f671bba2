/*
 * Draws rows of the master result list onto a Graphics for either the screen or a printer,
 * choosing colors, brushes and pens through a MasterResultListFormat picked by the target. Icon
 * bitmaps are loaded once into static fields shared by all instances, while the printer path draws
 * a few icons through IconGdiCollection instead. A Graphics must be supplied through SetGraphics
 * or CalculatePrintOutput before any clear or draw call, and SetItemIndex selects the row whose
 * colors apply. Text, image and line positions are shifted by adding Offset and subtracting the
 * Clip origin.
 */
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace brabevex.I2cStudio
{
    public class DrawingContext
    {
        public enum ETargetDevice
        {
            PRINTER,
            SCREEN
        };
        static protected Image m_img_ok;
        static protected Image m_img_err;
        static protected Image m_img_tx;
        static protected Image m_img_rx;
        static protected Image m_img_valid_hi;
        static protected Image m_img_valid_lo;
        static protected Image m_img_invalid_hi;
        static protected Image m_img_invalid_lo;
        static protected Image m_img_dontcare_hi;
        static protected Image m_img_dontcare_lo;
        static protected Image m_img_out_hi;
        static protected Image m_img_out_lo;
        static protected Image m_img_tp_timeout;
        static protected Image m_img_adr_10bit;
        static protected Image m_img_adr_7bit;
        static protected Image m_img_vcc_err;
        static protected Image m_img_adr_nack;
        static protected Image m_img_data_nack;
        static protected Image m_img_pec_err;

        /// <summary>
        /// Runs once before the class is first used, so every context shares the same Image objects
        /// from the single IconBitmapCollection; GetImage hands out these references on the screen
        /// path.
        /// </summary>
        static DrawingContext()
        {
            IconBitmapCollection icons = IconBitmapCollection.Collection;
            DrawingContext.m_img_ok = icons.ImageOk;
            DrawingContext.m_img_err = icons.ImageErr;
            DrawingContext.m_img_vcc_err = icons.ImageI2cVccDown;
            DrawingContext.m_img_tx = icons.ImageTx;
            DrawingContext.m_img_rx = icons.ImageRx;
            DrawingContext.m_img_valid_hi = icons.TestpinValidHi;
            DrawingContext.m_img_valid_lo = icons.TestpinValidLo;
            DrawingContext.m_img_invalid_hi = icons.TestpinInvalidHi;
            DrawingContext.m_img_invalid_lo = icons.TestpinInvalidLo;
            DrawingContext.m_img_dontcare_hi = icons.TestpinDontcareHi;
            DrawingContext.m_img_dontcare_lo = icons.TestpinDontcareLo;
            DrawingContext.m_img_out_hi = icons.TestpinOutputHi;
            DrawingContext.m_img_out_lo = icons.TestpinOutputLo;
            DrawingContext.m_img_tp_timeout = icons.ImageTimeout;
            DrawingContext.m_img_adr_7bit = icons.Image7Bit;
            DrawingContext.m_img_adr_10bit = icons.Image10Bit;
            DrawingContext.m_img_data_nack = icons.ImageNack;
            DrawingContext.m_img_adr_nack = icons.ImageNackAddr;
            DrawingContext.m_img_pec_err = icons.PecError;
        }

        private Point m_drawing_offset = new Point(0,0);
        /// <summary>
        /// Only the X and Y of the clip take part in the transform: with zero offset and a clip
        /// origin at y=200, logical y=200 is drawn at device y=0.
        /// </summary>
        private Rectangle m_clip = new Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Stays 2x2 until the constructor (screen) or CalculatePrintOutput (printer) measures the
        /// format's font.
        /// </summary>
        private Size m_single_character_size = new Size(2, 2);
        private ETargetDevice m_target_device;
        /// <summary>
        /// Created only for PRINTER targets, the only path that reaches DrawImageViaGdi.
        /// </summary>
        private IconGdiCollection m_gdi_icons;
        private MasterResultListFormat m_format;
        private int m_lower_border;
        /// <summary>
        /// Row index passed to every format lookup for background, brush and border pen.
        /// </summary>
        private int m_item_index;
        /// <summary>
        /// Not owned by the context; it comes from SetGraphics or CalculatePrintOutput and every
        /// draw call uses it.
        /// </summary>
        private Graphics m_graphics;

        /// <summary>
        /// PRINTER gets the printer format and the GDI icons, and its character size is measured
        /// later in CalculatePrintOutput once the printer Graphics exists. SCREEN gets the screen
        /// format and measures the font at once with a Graphics taken from the reference control's
        /// window handle, passing null when no control is given.
        /// </summary>
        public DrawingContext(ETargetDevice target, Control reference)
        {
            this.m_target_device = target;
            switch (target)
            {
                case ETargetDevice.PRINTER:
                    this.m_format = new MasterResultListFormatPrinter();
                    m_gdi_icons = new IconGdiCollection(true);
                    break;
                case ETargetDevice.SCREEN:
                    this.m_format = new MasterResultListFormatScreen();
                    Graphics graphics = null;
                    if (reference != null)
                       graphics = Graphics.FromHwnd(reference.Handle);
                    m_single_character_size = MasterResultListFormat.CalculateCharacterSize(
                        m_format.TextFont, graphics);
                    break;
                default:
                    break;
            }
        }

        public ETargetDevice TargetDevice
        {
            get { return m_target_device; }
        }

        public MasterResultListFormat Format
        {
            get { return m_format; }
        }

        public Point Offset
        {
            set { this.m_drawing_offset = value; }
            get { return this.m_drawing_offset; }
        }

        public Rectangle Clip
        {
            get { return this.m_clip; }
            set { this.m_clip = value; }
        }

        public Size FontSize
        {
            get { return m_single_character_size; }
        }

        /// <summary>
        /// Fills the whole surface with the current row's background color; Offset and Clip do not
        /// apply.
        /// </summary>
        public void ClearImage()
        {
            this.m_graphics.Clear(this.m_format.GetBackgroundColor(this.m_item_index));
        }

        public void DrawFloatString(string s, int X, int Y)
        {
            Brush b = m_format.GetFloatBrush(this.m_item_index);
            DrawText(s, X, Y, b);
        }

        public void DrawString(string s, int X, int Y)
        {
            Brush b = m_format.GetBrush(this.m_item_index);
            DrawText(s, X, Y, b);
        }

        /// <summary>
        /// For a horizontal line (ya == yb) only the x ends are clamped to 0..64335, and for a
        /// vertical one only the y ends; diagonal lines are drawn unclamped. Example: x1=10,
        /// Clip.X=50, Offset.X=0 gives xa=-40, which is clamped to 0.
        /// </summary>
        public void DrawBorderLine(int x1, int y1, int x2, int y2)
        {
            int xa = x1 - m_clip.X + m_drawing_offset.X;
            int xb = x2 - m_clip.X + m_drawing_offset.X;
            int ya = y1 - m_clip.Y + m_drawing_offset.Y;
            int yb = y2 - m_clip.Y + m_drawing_offset.Y;
            if (ya == yb)
            {
                if (xa < 0) xa = 0;
                if (xa > 64335) xa = 64335;
                if (xb < 0) xb = 0;
                if (xb > 64335) xb = 64335;
            }
            else if (xa == xb)
            {
                if (ya < 0) ya = 0;
                if (ya > 64335) ya = 64335;
                if (yb < 0) yb = 0;
                if (yb > 64335) yb = 64335;
            }
            m_graphics.DrawLine(m_format.GetBorderPen(m_item_index), xa, ya, xb, yb);
        }

        /// <summary>
        /// PRINTER draws through the GDI icons, which handle only OK, ERR, TX and RX, so other
        /// types leave the page blank. SCREEN draws the shared bitmap at its own size and skips
        /// types that have no bitmap, such as NONE.
        /// </summary>
        public void DrawImage(EIconType img, int x, int y)
        {
            Point transformed = TransformLogicalToPhysicalLocation(new Point(x, y), m_drawing_offset, m_clip);
            switch (this.m_target_device)
            {
                case ETargetDevice.PRINTER:
                    DrawImageViaGdi(img, transformed.X, transformed.Y);
                    break;
                case ETargetDevice.SCREEN:
                    Image img1 = GetImage(img);
                    if(img1 != null) m_graphics.DrawImage(GetImage(img), transformed);
                    break;
                default:
                    break;
            }
        }

        /* returns size of bitmap image */
        public Size GetImageSize(EIconType img)
        {
            // For PRINTER every type, NONE included, reports IconGdiCollection.NormalIconSize; for
            // SCREEN the result is the bitmap's size, or 0x0 when GetImage finds none.
            switch (this.m_target_device)
            {
                case ETargetDevice.PRINTER:
                    return IconGdiCollection.NormalIconSize;
                case ETargetDevice.SCREEN:
                    Image image = GetImage(img);
                    if (image != null) return image.Size;
                    else return new Size(0, 0);
                default:
                    return new Size(0, 0);
            }
        }

        /// <summary>
        /// Example: logical (10, 300) with offset (5, 0) and clip origin (0, 250) gives device (15,
        /// 50).
        /// </summary>
        static private Point TransformLogicalToPhysicalLocation(Point logical_location, Point offset, Rectangle clip)
        {
            int xt = logical_location.X + offset.X - clip.X;
            int yt = logical_location.Y + offset.Y - clip.Y;
            return new Point(xt, yt);
        }

        /// <summary>
        /// Skips the draw when the vertical span from yt to yt plus the font height lies wholly
        /// outside the Graphics' ClipBounds; x is not checked. Example: yt=100 with a 13-pixel font
        /// gives ytotal=113, and a ClipBounds top of 120 skips it.
        /// </summary>
        private void DrawText(string s, int X, int Y, Brush brush)
        {
            Point transformed = TransformLogicalToPhysicalLocation(new Point(X, Y), m_drawing_offset, m_clip);
            int xt = transformed.X;
            int yt = transformed.Y;
            int ytotal = yt + m_format.TextFont.Height;

            RectangleF cb = m_graphics.ClipBounds;
            if (cb.Bottom < yt) return; // Text is above clipping rectangle
            if (m_graphics.ClipBounds.Top > ytotal) return; // Text is below clipping rectangle

            m_graphics.DrawString(s, m_format.TextFont, brush, xt, yt);
        }

        public enum EIconType
        {
            OK,
            ERR,
            VCC_ERR,
            TX,
            RX,
            HI_OK,
            LO_OK,
            HI_ERR,
            LO_ERR,
            HI_DONTCARE,
            LO_DONTCARE,
            HI_OUT,
            LO_OUT,
            TIMEOUT,
            CMD_I2C,
            CMD_DORLENEX,
            CMD_SMB,
            CMD_PAUSE,
            CMD_INPUT,
            CMD_OUTPUT,
            CMD_FOLDER,
            ADR_10BIT,
            ADR_7BIT,
            DATA_NACK,
            ADR_NACK,
            PEC_ERR,
            NONE
        };

        /// <summary>
        /// Status, address and test pin types return the static bitmaps, and CMD_* types return
        /// MasterExplorer's image for the matching command class. NONE and any other value return
        /// null, which DrawImage treats as nothing to draw and GetImageSize as size 0x0.
        /// </summary>
        static private Image GetImage(EIconType type)
        {
            switch (type)
            {
                /* grafische Darstellung fuer Datenbits */
                case EIconType.DATA_NACK: return DrawingContext.m_img_data_nack;
                case EIconType.ADR_NACK: return DrawingContext.m_img_adr_nack;
                case EIconType.PEC_ERR: return DrawingContext.m_img_pec_err;

                case EIconType.OK: return DrawingContext.m_img_ok;
                case EIconType.ERR: return DrawingContext.m_img_err;
                case EIconType.TX: return DrawingContext.m_img_tx;
                case EIconType.RX: return DrawingContext.m_img_rx;
                case EIconType.VCC_ERR: return DrawingContext.m_img_vcc_err;
                case EIconType.TIMEOUT: return DrawingContext.m_img_tp_timeout;
                case EIconType.HI_OK: return DrawingContext.m_img_valid_hi;
                case EIconType.HI_ERR: return DrawingContext.m_img_invalid_hi;
                case EIconType.HI_DONTCARE: return DrawingContext.m_img_dontcare_hi;
                case EIconType.HI_OUT: return DrawingContext.m_img_out_hi;
                case EIconType.LO_OK: return DrawingContext.m_img_valid_lo;
                case EIconType.LO_ERR: return DrawingContext.m_img_invalid_lo;
                case EIconType.LO_DONTCARE: return DrawingContext.m_img_dontcare_lo;
                case EIconType.LO_OUT: return DrawingContext.m_img_out_lo;
                case EIconType.CMD_FOLDER: return MasterExplorer.GetCommandImage(typeof(MasterDataFolder));
                case EIconType.CMD_I2C: return MasterExplorer.GetCommandImage(typeof(MasterDataCommandI2c));
                case EIconType.CMD_DORLENEX: return MasterExplorer.GetCommandImage(typeof(MasterDataCommandDorlenex));
                case EIconType.CMD_SMB: return MasterExplorer.GetCommandImage(typeof(MasterDataCommandSmb));
                case EIconType.CMD_OUTPUT: return MasterExplorer.GetCommandImage(typeof(MasterDataCommandOutputTestpins));
                case EIconType.CMD_INPUT: return MasterExplorer.GetCommandImage(typeof(MasterDataCommandTestpinCondition));
                case EIconType.CMD_PAUSE: return MasterExplorer.GetCommandImage(typeof(MasterDataCommandPause));
                case EIconType.ADR_10BIT: return DrawingContext.m_img_adr_10bit;
                case EIconType.ADR_7BIT: return DrawingContext.m_img_adr_7bit;
                default: return null;
            }
        }

        /// <summary>
        /// Relies on m_gdi_icons, which only the PRINTER constructor creates.
        /// </summary>
        private void DrawImageViaGdi(EIconType type, int x, int y)
        {
            switch (type)
            {
                case EIconType.OK: m_gdi_icons.DrawOk(m_graphics, x, y); break;
                case EIconType.ERR: m_gdi_icons.DrawErr(m_graphics, x, y); break;
                case EIconType.TX: m_gdi_icons.DrawTx(m_graphics, x, y); break;
                case EIconType.RX: m_gdi_icons.DrawRx(m_graphics, x, y); break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Call only on a PRINTER context: the format is cast with as, so a screen format gives
        /// null here. Stores g for the draw calls that follow, measures one character of the
        /// printer font with it, then hands row_width, page_height and this context to the format's
        /// ArrangePrintItems and returns the document height it reports.
        /// </summary>
        public int CalculatePrintOutput(Graphics g,  
            List<MasterCellPainterGrid> item_list, int row_width, int page_height)
        {
            m_graphics = g;
            MasterResultListFormatPrinter fmt = m_format as MasterResultListFormatPrinter;
            m_single_character_size = MasterResultListFormat.CalculateCharacterSize(
                fmt.TextFont, m_graphics);
            int document_height = fmt.ArrangePrintItems(m_single_character_size, item_list, row_width, this, page_height);
            return document_height;
        }

        // used for screen output
        public void SetGraphics(Graphics g)
        {
            // Only the reference is kept; it must be set before ClearImage or any Draw call.
            m_graphics = g;
        }

        /// <summary>
        /// Set this before drawing a row so that the format lookups use that row's colors.
        /// </summary>
        public void SetItemIndex(int item_index)
        {
            m_item_index = item_index;
        }
    }
}
