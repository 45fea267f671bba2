/*
 * Wraps one XPTable row of the Live Viewer that shows a value's status icon, name, access
 * direction and formatted text. Init builds the four cells once and keeps references to them, so
 * later calls change what the table already displays. UpdateRow and CurrentValue write the value
 * text and turn it bold when it differs from the previous update, then back to normal when it does
 * not, so a change stands out for one refresh. The click handlers raise AddQuickWatchEvent and
 * RemoveQuickWatchEvent carrying m_row_number and, for removal, m_i2c_address.
 */
using System;
using XPTable.Models;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.Properties;
using System.ComponentModel;



namespace brabevex.I2cStudio
{
    /// <summary>
    /// A row class for a Live Viewer. The class contains the following cell types.
    /// - status LED
    /// - value name
    /// - value direction
    /// - value 
    /// </summary>
    class LiveViewerRow
    {
        #region Vars

        // row mode for the value control
        public LiveViewerControl.VALUE_DISPLAY_MODE DisplayMode { private get; set; }

        /// <summary>
        /// These are the cells inside GetRow, so writing their Text, Font, Image or ToolTipText
        /// changes the displayed row directly.
        /// </summary>
        private Cell m_cell_status;
        private Cell m_cell_name;
        private Cell m_cell_direction;
        private Cell m_cell_value;

        /// <summary>
        /// Each icon is loaded from the resources once and shared by every row. GetError chooses
        /// among the first three for the status cell, and GetDirection among the last three for the
        /// direction cell.
        /// </summary>
        private static readonly Bitmap BITMAP_TRACER_OK = Resources.tracer__ok;
        private static readonly Bitmap BITMAP_TRACER_ERR = Resources.tracer__err;
        private static readonly Bitmap BITMAP_TRACER_RANGE_ERR = Resources.tracer__range_err;
        private static readonly Bitmap BITMAP_TRACER_RW = Resources.tracer__rw;
        private static readonly Bitmap BITMAP_TRACER_RO = Resources.tracer__ro;
        private static readonly Bitmap BITMAP_TRACER_WO = Resources.tracer__wo;

        /// <summary>
        /// Passed as Index in both quick-watch event args so handlers can tell which row was
        /// clicked.
        /// </summary>
        public int m_row_number;

        /// <summary>
        /// Set only by the constructor that takes an address. Rows built with the other constructor
        /// keep null here and send a null Address on removal.
        /// </summary>
        public I2cAddress m_i2c_address;

        /// <summary>
        /// The normal font marks an unchanged value and the bold font a changed one. Init derives
        /// both from a default Label, and LabelFont can replace them after construction.
        /// </summary>
        private Font m_font_normal;
        private Font m_font_bold;

        private DorlenexDevice.Value.Direction m_direction;
        #endregion

        #region Publics      

        // set the label font
        public Font LabelFont
        {
            // The bold variant is rebuilt from the given family and size, so the two fonts stay
            // the same size. For example, a 9 pt font yields a 9 pt bold font.
            set 
            { 
                m_font_normal = value;
                m_font_bold = new Font(m_font_normal.FontFamily, m_font_normal.Size, FontStyle.Bold);
            }
        }

        public string ValueId { get; private set; }

        /// <summary>
        /// If the text differs, the cell shows the new text in bold; if it is the same, the cell
        /// returns to normal. For example, "5" followed by "6" turns bold, and setting "6" again
        /// turns it normal.
        /// </summary>
        public string CurrentValue
        {
            set
            {
                if (m_cell_value.Text != value)
                {
                    // hvalue has changed
                    m_cell_value.Font = m_font_bold;
                    m_cell_value.Text = value;
                }
                else
                {
                    m_cell_value.Font = m_font_normal;
                }
            }
        }

        public XPTable.Models.Row GetRow { get; private set; }
        #endregion

        #region CTOR

        /// <summary>
        /// Constructor used by the user defined values
        /// </summary>
        public LiveViewerRow(int row_number, string value_id, string value_name, DorlenexDevice.Value.Direction direction)
        {
            // User-defined values have no device address, so m_i2c_address keeps its default of
            // null.
            m_row_number = row_number;
            ValueId = value_id;
            m_direction = direction;
            Init(value_name, m_direction);
        }

        /// <summary>
        /// Constructor used by the device values
        /// </summary>
        public LiveViewerRow(int row_number, I2cAddress i2c_address, string value_id, string value_name, DorlenexDevice.Value.Direction direction)
        {
            // Device rows keep their address so that removal events can name the device.
            m_i2c_address = i2c_address;
            m_row_number = row_number;
            ValueId = value_id;
            m_direction = direction;
            Init(value_name, m_direction);

        }
        #endregion

        #region Publics

        /// <summary>
        /// Update row
        /// </summary>
        public void Update()
        {
            // Clears any bold highlight without touching the text or the icons.
            m_cell_value.Font = m_font_normal;
        }

        /// <summary>
        /// Update item
        /// </summary>
        public void UpdateItem(string value_id, string value_name, DorlenexDevice.Value.Direction direction)
        {
            // Points the row at another value: the name, tooltip and direction icon change, while
            // the value text and status icon stay until the next UpdateRow.
            ValueId = value_id;
            m_cell_name.Text = value_name;
            m_cell_name.ToolTipText = value_name;
            m_cell_direction.Image = this.GetDirection(direction);
            m_cell_value.Font = m_font_normal;
        }

        /// <summary>
        /// Row Update - called continously by the timer
        /// </summary>
        public void UpdateRow(LiveViewerValueItem old_item, LiveViewerValueItem new_item)
        {
            // LiveViewerValueItem.Equals compares type, status and only the field that matches the
            // type. On a difference the value turns bold and UpdateValueLabel also refreshes the
            // status icon; otherwise the status icon keeps its last image.
            if (!old_item.Equals(new_item))
            {
                m_cell_value.Font = m_font_bold;
                m_cell_value.Text = UpdateValueLabel(new_item);
                m_cell_value.ToolTipText = m_cell_value.Text;
            }
            else
            {
                // This is a reference check on the font instance; the font is reset when it is
                // anything other than the normal instance.
                if (m_cell_value.Font != m_font_normal)
                {
                    m_cell_value.Font = m_font_normal;
                }
            }
        }

        /// <summary>
        /// Row Update - called continously by the timer
        /// </summary>
        public void UpdateRow(LiveViewerValueItem new_item)
        {
            // Items with no reading show the placeholder text and an empty status cell. This
            // overload never changes the font.
            if (new_item.val_status == LiveViewerValueItem.STATUS.UNKNOWN)
            {
                m_cell_value.Text = "Unknown Value";
                m_cell_value.ToolTipText = "";
                m_cell_status.Image = null;
                m_cell_name.ToolTipText = m_cell_name.Text;
            }
            else
            {
                m_cell_value.Text = UpdateValueLabel(new_item);
                m_cell_value.ToolTipText = m_cell_value.Text;
                m_cell_name.ToolTipText = m_cell_name.Text;
            }
        }

        /// <summary>
        /// Clones the row
        /// </summary>
        public object Clone()
        {
            // Built through the device constructor, so the copy starts with "Unknown Value", a
            // blank status bitmap and default fonts, whatever this row currently shows.
            return new LiveViewerRow(m_row_number, (brabevex.I2cApi.DotNet.I2cAddress)m_i2c_address.Clone(), ValueId, m_cell_name.Text, m_direction);
        }
        #endregion

        #region Privates

        /// <summary>
        /// Update value labels
        /// </summary>
        private string UpdateValueLabel(LiveViewerValueItem lv_value_item)
        {
            // Sets the status icon as a side effect and returns val_complete as the text to
            // display.
            this.m_cell_status.Image = this.GetError(lv_value_item.val_error_type);
            return lv_value_item.val_complete;
        }
        /// <summary>
        /// Gets the direction bitmap
        /// </summary>
        private Image GetDirection(DorlenexDevice.Value.Direction direction)
        {
            // Any direction outside the three cases gives null, which leaves the cell without an
            // image.
            Image img = null;
            switch (direction)
            {
                case DorlenexDevice.Value.Direction.READ_ONLY:
                    img = BITMAP_TRACER_RO;
                    break;
                case DorlenexDevice.Value.Direction.WRITE_ONLY:
                    img = BITMAP_TRACER_WO;
                    break;
                case DorlenexDevice.Value.Direction.READ_WRITE:
                    img = BITMAP_TRACER_RW;
                    break;
            }
            return img;
        }
        /// <summary>
        /// Gets the error type
        /// </summary>
        private Image GetError(LiveViewerValueItem.ERROR_TYPE err_type)
        {
            // Any other error type yields null, which clears the status icon.
            Image img = null;
            switch (err_type)
            {
                case LiveViewerValueItem.ERROR_TYPE.ERROR:
                    img = BITMAP_TRACER_ERR;
                    break;

                case LiveViewerValueItem.ERROR_TYPE.OK:
                    img = BITMAP_TRACER_OK;
                    break;

                case LiveViewerValueItem.ERROR_TYPE.OUT_OF_RANGE:
                    img = BITMAP_TRACER_RANGE_ERR;
                    break;
            }
            return img;
        }

       /// <summary>
       /// Inits the row
       /// </summary>
        private void Init(string value_name, DorlenexDevice.Value.Direction direction)
        {
            // by default a complete representation 
            this.DisplayMode = LiveViewerControl.VALUE_DISPLAY_MODE.COMPLETE;
            // A clone of a Label's default font, so changing it does not affect the label;
            // LabelFont can override it later.
            m_font_normal = (Font)new Label().Font.Clone();
            m_font_bold = new Font(m_font_normal.FontFamily, m_font_normal.Size, FontStyle.Bold);

            // The status LED
            Bitmap bmp = new Bitmap(16, 12);
            Graphics gfx = Graphics.FromImage(bmp);
            // A blank 16 by 12 bitmap fills the status cell until UpdateValueLabel sets an icon.
            m_cell_status = new Cell("", (Image)bmp);
            // Cell view item name
            m_cell_name = new Cell(value_name);
            m_cell_name.Editable = false;
            m_cell_name.ToolTipText = value_name;

            // Cell for the value direction
            m_cell_direction = new Cell("", this.GetDirection(direction));

            // Cell view item value
            m_cell_value = new Cell("Unknown Value"); // set an initial value !

            m_cell_value.Editable = false;
            m_cell_value.ToolTipText = "";

            // The order of the cells here sets the column order: status, name, direction, value.
            GetRow = new Row(new Cell[] { m_cell_status, m_cell_name, m_cell_direction, m_cell_value });
        }
     #endregion

        /// <summary>
        /// Event handling for LV
        /// </summary>
        public event EventHandler<AddQuickWatchEventArgs> AddQuickWatchEvent;

        /// <summary>
        /// Event Args for the event handler
        /// </summary>
        public class AddQuickWatchEventArgs : EventArgs
        {
            public int Index
            {
                get;
                set;
            }
        }

        private void m_context_men_strip_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void m_add_quick_watch_men_item_Click(object sender, EventArgs e)
        {
            if (AddQuickWatchEvent != null)
            {
                // With no subscribers nothing is raised; the menu item's sender is forwarded
                // unchanged.
                AddQuickWatchEvent(sender, new AddQuickWatchEventArgs() { Index = m_row_number });
            }
        }
        

      ///<summary>
      /// Event handling for LV
      /// </summary>
      public event EventHandler<RemoveQuickWatchEventArgs> RemoveQuickWatchEvent;

      /// <summary>
      /// Event Args for the event handler
      /// </summary>
      public class RemoveQuickWatchEventArgs : EventArgs
      {
          public int Index
          {
              get;
              set;
          }

          public brabevex.I2cApi.DotNet.I2cAddress Address
          {
              get;
              set;
          }
      }

      private void m_remove_quick_watch_men_item_Click(object sender, EventArgs e)
      {
          if (RemoveQuickWatchEvent != null)
          {
              // Address is null for rows created with the user-defined constructor.
              RemoveQuickWatchEvent(sender, new RemoveQuickWatchEventArgs() { Index = m_row_number, Address = m_i2c_address });
          }
      }

   } // class LiveViewerRow

} // namespace
