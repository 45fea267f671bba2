/*
 * Renders an I2C address as a report box made of an icon for the address width followed by
 * word-wrapped text. SetAddress fills the text and icon, and every later measure and draw call
 * reads them. Width is measured with the whole text on one line. Height comes from the wrapped
 * line count at a given width, and on printers it grows to push content past a page break that
 * would otherwise cut through it. Draw recomputes the same layout so that its placement matches
 * the measured height.
 */
using System.Drawing;
using brabevex.I2cApi.DotNet;
using DEICONTYPES = brabevex.I2cStudio.DrawingContext.EIconType;

namespace brabevex.I2cStudio {
  // -----------------------------------------------------------------------
  class MasterAddressBox : MasterDrawingBox {
    /// <summary>
    /// Copies only the displayed text and icon choice into a new box with the same name, so the
    /// clone draws the same content.
    /// </summary>
    public override MasterDrawingBox CreateDataClone() {
      MasterAddressBox clone = new MasterAddressBox(Name);
      clone.m_formatted_string.Text = this.m_formatted_string.Text;
      clone.m_image = this.m_image;
      return clone;
    }

    FormattedString m_formatted_string = new FormattedString();
    DEICONTYPES m_image = DEICONTYPES.NONE;

    public MasterAddressBox(string name) : base(name) {
    }

    /// <summary>
    /// Chooses the icon from the address width. Any other address type leaves the previous icon in
    /// place. The text is the mapped device's full name when a description exists, and the
    /// address's own string otherwise.
    /// </summary>
    public void SetAddress(I2cAddressValue address, MasterDorlenexInfo dorlenex_info) {
      switch (address.AddressType) {
        case I2cAddressValue.EAddressType.AddressLength_7:
          m_image = DEICONTYPES.ADR_7BIT;
          break;
        case I2cAddressValue.EAddressType.AddressLength_10:
          m_image = DEICONTYPES.ADR_10BIT;
          break;
      }
      if (dorlenex_info.IsDeviceDescriptionAvailable(address)) {
        MappedDeviceDescription device = dorlenex_info.GetMappedDevice(address);
        m_formatted_string.Text = device.FullName;
      } else {
        m_formatted_string.Text = address.ToString();
      }
    }

    /// <summary>
    /// Reports whether a break at this offset would cut through the box's first text line or its
    /// icon. A break at or above the top, meaning zero or less, touches nothing. A break past both
    /// heights leaves that first row whole.
    /// </summary>
    public override bool AnyContentBeforePageBreak(DrawingContext context, int page_break_location) {
      if (page_break_location <= 0) return false;
      if (page_break_location < context.FontSize.Height) return true;
      if (page_break_location < (context.GetImageSize(m_image).Height)) return true;
      return false;
    }
    /// <summary>
    /// Both width bounds assume the text sits on one line. For example, 10 characters at font width
    /// 8 with a 16-wide icon gives 8 * 10 + 16 = 96.
    /// </summary>
    protected override int GetMaxWidth_BG(DrawingContext context) {
      Size font_size = context.FontSize;
      return font_size.Width * m_formatted_string.Text.Length + context.GetImageSize(m_image).Width;
    }

    protected override int GetMinWidth_BG(DrawingContext context) {
      Size font_size = context.FontSize;
      return font_size.Width * m_formatted_string.Text.Length + context.GetImageSize(m_image).Width;
    }

    /// <summary>
    /// Applies only to printer output. When a page break falls strictly inside the span, the offset
    /// is the distance from the top to the break. For example, top 100, height 40 and break 120
    /// give an offset of 20, so the content starts on the next page.
    /// </summary>
    private int PageBreakOffset(DrawingContext context, int top, int height) {
      int result = 0;
      if (context.TargetDevice == DrawingContext.ETargetDevice.PRINTER) {
        int bottom = top + height;
        int next_pagebreak = context.Format.GetFirstPageBreak(top, height);
        if (next_pagebreak > top && next_pagebreak < bottom) {
          result = next_pagebreak - top;
        }
      }
      return result;
    }

    private int GetContentHeight(DrawingContext context, int width) {
      // The text column is the width left after the icon, counted in whole character cells. For
      // example, (200 - 16) / 8 = 23 characters per line.
      m_formatted_string.CharsPerLine = (width - context.GetImageSize(m_image).Width) / context.FontSize.Width;
      int text_height = context.FontSize.Height * m_formatted_string.Count;
      int icon_height = context.GetImageSize(m_image).Height;
      // The box is as tall as the taller of the wrapped text and the icon.
      int content_height = (text_height > icon_height) ? (text_height) : (icon_height);
      return content_height;
    }

    protected override int GetBoxHeight_BG(DrawingContext context, int width, int y) {
      int content_height = GetContentHeight(context, width);
      // The page-break offset is added as empty space above the content, so the box keeps its full
      // content height after moving down.
      int offset = PageBreakOffset(context, y, content_height);
      return (content_height + offset);
    }

    protected override void Draw(DrawingContext context, Rectangle logical_area) {
      // In floating mode, when the box's top has scrolled above the clip, the lines are pinned to
      // the clip's top edge. This happens only while the whole text still fits above the box's
      // bottom.
      if (context.Format.FloatingContent && context.Clip.Y > logical_area.Y) {
        int visible_y_off = context.Clip.Y;
        int image_height = m_formatted_string.Count * context.FontSize.Height;
        int bottom = logical_area.Y + logical_area.Height;

        if (visible_y_off + image_height < bottom) {
          for (int i = 0; i < m_formatted_string.Count; i++) {
            context.DrawFloatString(m_formatted_string[i], logical_area.X + context.GetImageSize(m_image).Width, context.Clip.Y + context.FontSize.Height * i);
            context.DrawImage(m_image, logical_area.X, context.Clip.Y);
          }
        }
        return;
      }

      // Repeats the layout used by GetBoxHeight_BG so that the text wraps and shifts by the same
      // page-break offset that was measured.
      int content_height = GetContentHeight(context, logical_area.Width);
      int pagebreak_offset = PageBreakOffset(context, logical_area.Y, content_height);
      for (int i = 0; i < m_formatted_string.Count; i++) {
        int icon_x = logical_area.X;
        int icon_y = logical_area.Y + pagebreak_offset;

        int text_x = logical_area.X + context.GetImageSize(m_image).Width;
        int text_y = logical_area.Y + pagebreak_offset;

        context.DrawString(m_formatted_string[i], text_x, text_y + context.FontSize.Height * i);
        context.DrawImage(m_image, icon_x, icon_y);
      }
    }

    /// <summary>
    /// A box narrower than one character cell cannot hold any text column.
    /// </summary>
    protected override bool CanDraw(DrawingContext context, Rectangle logical_area) {
      if (logical_area.Width < context.FontSize.Width) {
        return false;
      }
      return true;
    }
  
  }
}
