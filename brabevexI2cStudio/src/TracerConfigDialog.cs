/*
 * Edits tracer settings: a trackbar sets a message-list size limit, check boxes set flags, and a
 * grid lists every I2C address from 7-bit 0 to 10-bit 1023, each with a pass box. On load,
 * InitFilter builds the rows with aliases from DorlenexMap, then ConfigToGui copies Values into
 * the controls. On close, GuiToConfig builds a new TracerValues from the controls and stores it in
 * Values. Changes from the trackbar, check boxes, grid and pass buttons go through
 * EnableDisableReset, which enables Reset only while the controls differ from Values. Bulk row
 * edits mute the binding list and then send one reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using brabevex.I2cApi.DotNet;
using System.Drawing;

namespace brabevex.I2cStudio
{
	public class TracerConfigDialog : Form
    {
        /// <summary>
        /// GBYTE is 1024^3 = 1,073,741,824, which still fits in an int (max 2,147,483,647).
        /// </summary>
        private const int KBYTE = 1024;
        /// <summary>
        /// MBYTE is 1,048,576. The trackbar conversions multiply by it, so 900 MB, the largest step
        /// below unlimited, is 943,718,400 and still fits in an int.
        /// </summary>
        private const int MBYTE = 1024 * KBYTE;
        private const int GBYTE = 1024 * MBYTE;

		/// <summary>
		/// CellPainting draws one of these two icons before the address text, picking it by
		/// IsTenBitAddress. Being static, they are shared by every instance of the dialog.
		/// </summary>
		private static readonly Bitmap BITMAP_TRACER_ADDR7 = brabevex.I2cStudio.Properties.Resources.tracer__addr7;
		private static readonly Bitmap BITMAP_TRACER_ADDR10 = brabevex.I2cStudio.Properties.Resources.tracer__addr10;

		/// <summary>
		/// Rows of the grid, one per address, in the order InitFilter adds them. The pass column
		/// binds to Use, the address column to Address and the alias column to Alias.
		/// </summary>
		private BindingList<AddressFilterItem> m_addr_filter_items;

		/// <summary>
		/// The list exists before InitializeComponent so that the grid can bind to it right after.
		/// </summary>
		public TracerConfigDialog()
		{
			m_addr_filter_items = new BindingList<AddressFilterItem>();

			InitializeComponent();

			m_table_filter.AutoGenerateColumns = false;
			// With AutoGenerateColumns off, only the three designer columns appear, each bound
			// through its DataPropertyName.
			m_table_filter.DataSource = m_addr_filter_items;
			// Called once by hand because EnabledChanged fires only on a change, so the first
			// colours would otherwise not match the grid's starting state.
			m_table_filter_EnabledChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Values and DorlenexMap must be set before the dialog is shown. InitFilter must run before
		/// ConfigToGui, which sets Use on the rows InitFilter builds.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// ConfigToGui and EnableDisableReset both read Values, so loading cannot go on without
			// it.
			if (Values == null)
			{
				Close();
				throw new Exception("The property \"Values\" must be set before opening the dialog.");
			}

			if (DorlenexMap == null)
			{
				Close();
				throw new Exception("The property \"DorlenexMap\" must be set before opening the dialog.");
			}

			InitFilter();
			ConfigToGui();
			// Reset starts disabled unless Values cannot be shown exactly, e.g. a 150 MB limit
			// reads back from the trackbar as 100 MB.
			EnableDisableReset(this, EventArgs.Empty);
		}

		/// <summary>
		/// Values is replaced on every close, whichever button closed the dialog.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);

			// GuiToConfig always creates a new object, so a TracerValues the caller held before
			// showing the dialog is not modified by it.
			Values = GuiToConfig();
		}

		public DorlenexMap DorlenexMap { get; set; }

		public TracerValues Values { get; set; }

		/// <summary>
		/// While true, per-row change events are muted. Setting it false sends one full reset, so
		/// the grid redraws once instead of once per row.
		/// </summary>
		private bool AddressTableUpdatesSuspended
		{
			set
			{
				if (value == true)
				{
					// Rows can still be changed while muted; the grid is just not told until
					// ResetBindings.
					m_addr_filter_items.RaiseListChangedEvents = false;
				}
				else
				{
					m_addr_filter_items.RaiseListChangedEvents = true;
					// ResetBindings raises one Reset change, and the grid rereads every row.
					m_addr_filter_items.ResetBindings();
				}
			}
		}

		/// <summary>
		/// The alias of an address, "" for an address the DORLENEX map has no entry for.
		/// </summary>
		private string AliasOf(I2cAddress addr)
		{
			try
			{
				// GetAlias can throw ExceptionDorlenexMap, which is caught below.
				return (DorlenexMap != null) ? DorlenexMap.GetAlias(addr) : "";
			}
			catch (ExceptionDorlenexMap)
			{
				return "";
			}
		}

		private void InitFilter()
		{
			// The rows run from address 0 up to and including the 10-bit address 1023, stepped by
			// I2cAddress's ++.
			I2cAddress addr = new I2cAddress(0, false);
			I2cAddress max = new I2cAddress(1023, true);

			AddressTableUpdatesSuspended = true;

			// Clearing first drops any rows from an earlier load, so repeated calls do not
			// duplicate addresses.
			m_addr_filter_items.Clear();

			while (true)
			{
				AddressFilterItem item = new AddressFilterItem();
				// Each row holds a clone rather than the instance the loop advances.
				item.Address = (I2cAddress) addr.Clone();
				item.Alias = AliasOf(addr);
				m_addr_filter_items.Add(item);

				// The exit test comes after Add, so max gets its own row.
				if (addr == max)
				{
					break;
				}

				// The loop has no other exit, so ++ must reach an address equal to max.
				++addr;
			}

			AddressTableUpdatesSuspended = false;
		}

		private void ConfigToGui()
		{
			// For example, a 30 MB limit gives 30 MB / 100 MB = 0, then 30 MB / 10 MB = 3, so
			// position 12.
			m_tb_trace_data_limit.Value = BytesToTrackbarPosition(Values.TracerMessageListSizeLimit);
			// Setting Value in code does not raise Scroll, so the label is updated here.
			m_tb_trace_data_limit_Scroll(this, EventArgs.Empty);
			// Setting Checked raises CheckedChanged, which calls EnableDisableReset; for the
			// filter box it also enables or disables the grid and pass buttons.
			m_chk_clear_at_start.Checked = Values.ClearDataListsAtStart;
			m_chk_trace_input_testpins.Checked = Values.TraceInputTestpins;
			m_chk_auto_scroll.Checked = Values.AutoScroll;
			m_chk_filter_enabled.Checked = Values.I2cAddressFilterEnabled;

			AddressTableUpdatesSuspended = true;

			foreach (AddressFilterItem item in m_addr_filter_items)
			{
				// Any address not in the list is passed, so an empty list passes every row.
				if (Values.I2cAddressesFilteredOut.Contains(item.Address))
				{
					item.Use = false;
				}
				else
				{
					item.Use = true;
				}
			}

			AddressTableUpdatesSuspended = false;
		}

		private TracerValues GuiToConfig()
		{
			TracerValues values = new TracerValues();

			// Position 29 stores Int32.MaxValue, which the label shows as unlimited.
			values.TracerMessageListSizeLimit = TrackbarPositionToBytes(m_tb_trace_data_limit.Value);
			values.ClearDataListsAtStart = m_chk_clear_at_start.Checked;
			values.TraceInputTestpins = m_chk_trace_input_testpins.Checked;
			values.AutoScroll = m_chk_auto_scroll.Checked;
			values.I2cAddressFilterEnabled = m_chk_filter_enabled.Checked;

			// Only unchecked rows are stored, giving the list of addresses filtered out.
			foreach (AddressFilterItem item in m_addr_filter_items)
			{
				if (!item.Use)
				{
					// The row's own I2cAddress instance goes into the list, not a copy.
					values.I2cAddressesFilteredOut.Add(item.Address);
				}
			}

			return values;
		}

		/// <summary>
		/// Position 1..9 gives 1..9 MB, 10..19 gives 10..100 MB in 10 MB steps, 20..28 gives
		/// 100..900 MB, and 29 gives Int32.MaxValue. For example, 12 gives 30 MB and 22 gives 300
		/// MB.
		/// </summary>
		private int TrackbarPositionToBytes(int pos)
		{
			if (pos < 10)
			{
				// For example, position 5 gives 5,242,880 bytes.
				return pos * 1 * MBYTE;
			}
			else if (pos < 20)
			{
				return (pos - 9) * 10 * MBYTE;
			}
			else if (pos < 29)
			{
				return (pos - 19) * 100 * MBYTE;
			}
			else
			{
				// Int32.MaxValue is at least GBYTE, so SizeLimitToString shows it as unlimited.
				return Int32.MaxValue;
			}
		}

		/// <summary>
		/// This is the inverse of TrackbarPositionToBytes and rounds down to a step. For example,
		/// 300 MB gives 22 and 150 MB gives 20.
		/// </summary>
		private int BytesToTrackbarPosition(int cnt)
		{
			// This must come first: Int32.MaxValue / 100 MB is 20, which would otherwise give
			// position 39.
			if (cnt == Int32.MaxValue)
			{
				return 29;
			}

			// Integer division truncates, which is what rounds a limit down to the step below it.
			int val = cnt / (100 * MBYTE);

			if (val > 0)
			{
				return val + 19;
			}
			else
			{
				val = cnt / (10 * MBYTE);
			}

			if (val > 0)
			{
				return val + 9;
			}
			else
			{
				// For example, 5 MB gives 0 and 0 in the checks above and ends here as position 5.
				val = cnt / (1 * MBYTE);
			}

			return val;
		}

		private string SizeLimitToString(int limit)
		{
			// The three trailing spaces stand where a unit such as " KB" would be.
			if (limit < KBYTE)
			{
				return string.Format("{0}   ", limit);
			}
			else if (limit < MBYTE)
			{
				return string.Format("{0} KB", limit / KBYTE);
			}
			else if (limit < GBYTE)
			{
				// For example, 314,572,800 bytes shows as "300 MB".
				return string.Format("{0} MB", limit / MBYTE);
			}
			else
			{
				// Only limits of at least GBYTE reach here, including Int32.MaxValue from position
				// 29.
				if (Language.IsGerman)
				{
					return "Unbegrenzt";
				}
				else
				{
					return "Unlimited";
				}
			}

		}

		private void EnableDisableReset(object sender, EventArgs e)
		{
			// This relies on TracerValues.Equals comparing by content. Reset is enabled only while
			// the form differs from Values.
			if (GuiToConfig().Equals(Values))
			{
				m_btn_reset.Enabled = false;
			}
			else
			{
				m_btn_reset.Enabled = true;
			}
		}

		private void m_tb_trace_data_limit_Scroll(object sender, EventArgs e)
		{
			int size_limit = TrackbarPositionToBytes(m_tb_trace_data_limit.Value);
			// This is the only place the label text is set, both for user scrolling and for the
			// call from ConfigToGui.
			m_lbl_trace_data_limit.Text = SizeLimitToString(size_limit);
		}

		private void m_chk_filter_enabled_CheckedChanged(object sender, EventArgs e)
		{
			// Changing Enabled raises EnabledChanged on the grid, which recolours it.
			if (m_chk_filter_enabled.Checked)
			{
				m_table_filter.Enabled = true;
				m_btn_pass_all.Enabled = true;
				m_btn_pass_none.Enabled = true;
			}
			else
			{
				m_table_filter.Enabled = false;
				m_btn_pass_all.Enabled = false;
				m_btn_pass_none.Enabled = false;
			}

			// The filter flag is part of TracerValues, so the Reset state is recomputed.
			EnableDisableReset(this, EventArgs.Empty);
		}

		private void m_table_filter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Only the pass column can be edited, because the address and alias columns are
			// read-only.
			EnableDisableReset(this, EventArgs.Empty);
		}

		private void m_table_filter_EnabledChanged(object sender, EventArgs e)
		{
			if (m_table_filter.Enabled)
			{
				// DefaultCellStyle feeds e.CellStyle in CellPainting, so the drawn address text
				// also turns grey when the grid is disabled.
				m_table_filter.DefaultCellStyle.ForeColor = SystemColors.ControlText;
				m_table_filter.DefaultCellStyle.BackColor = SystemColors.Window;
			}
			else
			{
				m_table_filter.DefaultCellStyle.ForeColor = SystemColors.GrayText;
				m_table_filter.DefaultCellStyle.BackColor = SystemColors.Control;
			}
		}

		private void m_table_filter_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// Header cells, where the row index is -1, keep the default painting.
			if (e.RowIndex < 0)
			{
				return;
			}

			// Index 1 is the address column, the second column in AddRange. Reordering the columns
			// breaks this check.
			if (e.ColumnIndex != 1)
			{
				return;
			}

			// The cell value is the row's Address object, because the column binds to Address.
			I2cAddress addr = (I2cAddress) e.Value;

			Bitmap image;
			string text;

			if (addr.IsTenBitAddress == false)
			{
				image = BITMAP_TRACER_ADDR7;
				// 7-bit addresses show two hex digits and 10-bit addresses three, as in 0x50 and
				// 0x150.
				text = string.Format("0x{0:X2}", addr.Address); 
			}
			else
			{
				image = BITMAP_TRACER_ADDR10;
				text = string.Format("0x{0:X3}", addr.Address);
 			}

			// Paint background
			e.PaintBackground(e.ClipBounds, true);

			Color clr;

			// Paint i2c icon
			Rectangle image_rect = new Rectangle();
			image_rect.X = e.CellBounds.X + 4;
			// The icon sits 4 px from the left, centred vertically and raised 1 px.
			image_rect.Y = e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2 - 1;
			image_rect.Width = image.Width;
			image_rect.Height = image.Height;

			if (m_table_filter.Enabled == true)
			{
				e.Graphics.DrawImage(image, image_rect);
			}
			else
			{
				// A disabled grid draws a greyed icon, blended against the cell's back colour.
				ControlPaint.DrawImageDisabled(
					e.Graphics,
					image,
					image_rect.X,
					image_rect.Y,
					e.CellStyle.BackColor);
			}

			// Paint address text
			if (e.State.HasFlag(DataGridViewElementStates.Selected) == true)
			{
				// Selected rows take the selection foreground so the text contrasts with the
				// selection background.
				clr = e.CellStyle.SelectionForeColor;
			}
			else
			{
				clr = e.CellStyle.ForeColor;
			}

			RectangleF text_rect = new RectangleF();
			// The text begins 1 px right of the icon and uses the full cell height, centred
			// vertically by the format below.
			text_rect.X = image_rect.X + image_rect.Width + 1;
			text_rect.Y = e.CellBounds.Y;
			// Clamped to 0 so that a very narrow cell never gives a negative width.
			text_rect.Width = Math.Max(e.CellBounds.Width - image_rect.Width - (image_rect.X - e.CellBounds.X) - 1, 0);
			text_rect.Height = e.CellBounds.Height;

			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Near;
			format.LineAlignment = StringAlignment.Center;

			using (Brush brush = new SolidBrush(clr))
			{
				e.Graphics.DrawString(text, e.CellStyle.Font, brush, text_rect, format);
			}

			// This stops the grid from also drawing its default text for the cell.
			e.Handled = true;
		}

		private void m_btn_pass_all_Click(object sender, EventArgs e)
		{
			AddressTableUpdatesSuspended = true;

			foreach (AddressFilterItem item in m_addr_filter_items)
			{
				// While list events are muted, each changed row's PropertyChanged is not passed to
				// the grid; the single reset after the loop redraws all rows.
				item.Use = true;
			}

			AddressTableUpdatesSuspended = false;

			EnableDisableReset(this, EventArgs.Empty);
		}

		private void m_btn_pass_none_Click(object sender, EventArgs e)
		{
			AddressTableUpdatesSuspended = true;

			foreach (AddressFilterItem item in m_addr_filter_items)
			{
				item.Use = false;
			}

			AddressTableUpdatesSuspended = false;

			EnableDisableReset(this, EventArgs.Empty);
		}

		private void m_btn_reset_Click(object sender, EventArgs e)
		{
			// Values is still what the dialog opened with, because only OnClosed replaces it.
			ConfigToGui();
			// After ConfigToGui the controls normally match Values, so this usually disables
			// Reset.
			EnableDisableReset(this, EventArgs.Empty);
		}

		/// <summary>
		/// This is a grid row. Each setter raises PropertyChanged only when the value really
		/// changes, and BindingList passes that on as an item change.
		/// </summary>
		private class AddressFilterItem : INotifyPropertyChanged
		{
			private bool m_use;
			private I2cAddress m_address;
			private string m_alias;

			public AddressFilterItem()
			{
				// No handler is attached yet, so these setters raise no change events.
				Use = false;
				Address = new I2cAddress();
				Alias = "";
			}

			public bool Use
			{
				get
				{
					return m_use;
				}
				set
				{
					if (value != m_use)
					{
						m_use = value;
						OnPropertyChanged("Use");
					}
				}
			}

			public I2cAddress Address
			{
				get
				{
					return m_address;
				}
				set
				{
					// This uses I2cAddress's != operator, the counterpart of the == that ends
					// InitFilter's loop.
					if (value != m_address)
					{
						m_address = value;
						OnPropertyChanged("Address");
					}
				}
			}

			public string Alias
			{
				get
				{
					return m_alias;
				}
				set
				{
					// String != compares content, so setting an equal alias raises no event.
					if (value != m_alias)
					{
						m_alias = value;
						OnPropertyChanged("Alias");
					}
				}
			}

			private void OnPropertyChanged(string property_name)
			{
				// The event is null until a listener such as the BindingList subscribes after the
				// item is added.
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(property_name));
				}
			}

			public event PropertyChangedEventHandler PropertyChanged;
		}

		/// <summary>
		/// Disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TrackBar m_tb_trace_data_limit;
		private System.Windows.Forms.Label m_lbl_trace_data_limit;
		private System.Windows.Forms.CheckBox m_chk_clear_at_start;
		private System.Windows.Forms.TableLayoutPanel m_tlp_trace_data;
		private System.Windows.Forms.GroupBox m_grp_trace_data;
		private System.Windows.Forms.TableLayoutPanel m_tlp_misc;
		private System.Windows.Forms.CheckBox m_chk_trace_input_testpins;
		private System.Windows.Forms.CheckBox m_chk_auto_scroll;
		private System.Windows.Forms.GroupBox m_grp_misc;
		private System.Windows.Forms.Button m_btn_pass_all;
		private System.Windows.Forms.TableLayoutPanel m_tlp_main;
		private System.Windows.Forms.Button m_btn_pass_none;
		private System.Windows.Forms.TableLayoutPanel m_tlp_filter_buttons;
		private System.Windows.Forms.TableLayoutPanel m_tlp_filter;
		private System.Windows.Forms.CheckBox m_chk_filter_enabled;
		private System.Windows.Forms.GroupBox m_grp_filter;
		private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
		private System.Windows.Forms.Button m_btn_reset;
		private System.Windows.Forms.Button m_btn_ok;
		private System.Windows.Forms.Button m_btn_cancel;
		private System.Windows.Forms.DataGridView m_table_filter;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_dgc_pass;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_dgc_address;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_dgc_alias;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls, applies texts and positions from the form's resources
		/// and attaches the event handlers. The trackbar range of 1 to 29 matches
		/// TrackbarPositionToBytes, and only the pass column is left editable.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TracerConfigDialog));
            this.m_tb_trace_data_limit = new System.Windows.Forms.TrackBar();
            this.m_lbl_trace_data_limit = new System.Windows.Forms.Label();
            this.m_chk_clear_at_start = new System.Windows.Forms.CheckBox();
            this.m_tlp_trace_data = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_trace_data = new System.Windows.Forms.GroupBox();
            this.m_tlp_misc = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_trace_input_testpins = new System.Windows.Forms.CheckBox();
            this.m_chk_auto_scroll = new System.Windows.Forms.CheckBox();
            this.m_grp_misc = new System.Windows.Forms.GroupBox();
            this.m_btn_pass_all = new System.Windows.Forms.Button();
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_grp_filter = new System.Windows.Forms.GroupBox();
            this.m_tlp_filter = new System.Windows.Forms.TableLayoutPanel();
            this.m_chk_filter_enabled = new System.Windows.Forms.CheckBox();
            this.m_tlp_filter_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_pass_none = new System.Windows.Forms.Button();
            this.m_table_filter = new System.Windows.Forms.DataGridView();
            this.m_dgc_pass = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_dgc_address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgc_alias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
            this.m_btn_reset = new System.Windows.Forms.Button();
            this.m_btn_ok = new System.Windows.Forms.Button();
            this.m_btn_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_tb_trace_data_limit)).BeginInit();
            this.m_tlp_trace_data.SuspendLayout();
            this.m_grp_trace_data.SuspendLayout();
            this.m_tlp_misc.SuspendLayout();
            this.m_grp_misc.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_filter.SuspendLayout();
            this.m_tlp_filter.SuspendLayout();
            this.m_tlp_filter_buttons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_table_filter)).BeginInit();
            this.m_tlp_buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tb_trace_data_limit
            // 
            resources.ApplyResources(this.m_tb_trace_data_limit, "m_tb_trace_data_limit");
            this.m_tb_trace_data_limit.Maximum = 29;
            this.m_tb_trace_data_limit.Minimum = 1;
            this.m_tb_trace_data_limit.Name = "m_tb_trace_data_limit";
            this.m_tb_trace_data_limit.Value = 1;
            this.m_tb_trace_data_limit.Scroll += new System.EventHandler(this.m_tb_trace_data_limit_Scroll);
            this.m_tb_trace_data_limit.ValueChanged += new System.EventHandler(this.EnableDisableReset);
            // 
            // m_lbl_trace_data_limit
            // 
            resources.ApplyResources(this.m_lbl_trace_data_limit, "m_lbl_trace_data_limit");
            this.m_lbl_trace_data_limit.Name = "m_lbl_trace_data_limit";
            // 
            // m_chk_clear_at_start
            // 
            resources.ApplyResources(this.m_chk_clear_at_start, "m_chk_clear_at_start");
            this.m_chk_clear_at_start.Name = "m_chk_clear_at_start";
            this.m_chk_clear_at_start.UseVisualStyleBackColor = true;
            this.m_chk_clear_at_start.CheckedChanged += new System.EventHandler(this.EnableDisableReset);
            // 
            // m_tlp_trace_data
            // 
            resources.ApplyResources(this.m_tlp_trace_data, "m_tlp_trace_data");
            this.m_tlp_trace_data.Controls.Add(this.m_tb_trace_data_limit, 0, 0);
            this.m_tlp_trace_data.Controls.Add(this.m_chk_clear_at_start, 0, 2);
            this.m_tlp_trace_data.Controls.Add(this.m_lbl_trace_data_limit, 0, 1);
            this.m_tlp_trace_data.Name = "m_tlp_trace_data";
            // 
            // m_grp_trace_data
            // 
            resources.ApplyResources(this.m_grp_trace_data, "m_grp_trace_data");
            this.m_grp_trace_data.Controls.Add(this.m_tlp_trace_data);
            this.m_grp_trace_data.Name = "m_grp_trace_data";
            this.m_grp_trace_data.TabStop = false;
            // 
            // m_tlp_misc
            // 
            resources.ApplyResources(this.m_tlp_misc, "m_tlp_misc");
            this.m_tlp_misc.Controls.Add(this.m_chk_trace_input_testpins, 0, 0);
            this.m_tlp_misc.Controls.Add(this.m_chk_auto_scroll, 0, 1);
            this.m_tlp_misc.Name = "m_tlp_misc";
            // 
            // m_chk_trace_input_testpins
            // 
            resources.ApplyResources(this.m_chk_trace_input_testpins, "m_chk_trace_input_testpins");
            this.m_chk_trace_input_testpins.Name = "m_chk_trace_input_testpins";
            this.m_chk_trace_input_testpins.UseVisualStyleBackColor = true;
            this.m_chk_trace_input_testpins.CheckedChanged += new System.EventHandler(this.EnableDisableReset);
            // 
            // m_chk_auto_scroll
            // 
            resources.ApplyResources(this.m_chk_auto_scroll, "m_chk_auto_scroll");
            this.m_chk_auto_scroll.Name = "m_chk_auto_scroll";
            this.m_chk_auto_scroll.UseVisualStyleBackColor = true;
            this.m_chk_auto_scroll.CheckedChanged += new System.EventHandler(this.EnableDisableReset);
            // 
            // m_grp_misc
            // 
            resources.ApplyResources(this.m_grp_misc, "m_grp_misc");
            this.m_grp_misc.Controls.Add(this.m_tlp_misc);
            this.m_grp_misc.Name = "m_grp_misc";
            this.m_grp_misc.TabStop = false;
            // 
            // m_btn_pass_all
            // 
            resources.ApplyResources(this.m_btn_pass_all, "m_btn_pass_all");
            this.m_btn_pass_all.Name = "m_btn_pass_all";
            this.m_btn_pass_all.UseVisualStyleBackColor = true;
            this.m_btn_pass_all.Click += new System.EventHandler(this.m_btn_pass_all_Click);
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_grp_filter, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_trace_data, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_misc, 0, 1);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_grp_filter
            // 
            resources.ApplyResources(this.m_grp_filter, "m_grp_filter");
            this.m_grp_filter.Controls.Add(this.m_tlp_filter);
            this.m_grp_filter.Name = "m_grp_filter";
            this.m_tlp_main.SetRowSpan(this.m_grp_filter, 2);
            this.m_grp_filter.TabStop = false;
            // 
            // m_tlp_filter
            // 
            resources.ApplyResources(this.m_tlp_filter, "m_tlp_filter");
            this.m_tlp_filter.Controls.Add(this.m_chk_filter_enabled, 0, 0);
            this.m_tlp_filter.Controls.Add(this.m_tlp_filter_buttons, 0, 2);
            this.m_tlp_filter.Controls.Add(this.m_table_filter, 0, 1);
            this.m_tlp_filter.Name = "m_tlp_filter";
            // 
            // m_chk_filter_enabled
            // 
            resources.ApplyResources(this.m_chk_filter_enabled, "m_chk_filter_enabled");
            this.m_chk_filter_enabled.Name = "m_chk_filter_enabled";
            this.m_chk_filter_enabled.UseVisualStyleBackColor = true;
            this.m_chk_filter_enabled.CheckedChanged += new System.EventHandler(this.m_chk_filter_enabled_CheckedChanged);
            // 
            // m_tlp_filter_buttons
            // 
            resources.ApplyResources(this.m_tlp_filter_buttons, "m_tlp_filter_buttons");
            this.m_tlp_filter_buttons.Controls.Add(this.m_btn_pass_all, 0, 0);
            this.m_tlp_filter_buttons.Controls.Add(this.m_btn_pass_none, 1, 0);
            this.m_tlp_filter_buttons.Name = "m_tlp_filter_buttons";
            // 
            // m_btn_pass_none
            // 
            resources.ApplyResources(this.m_btn_pass_none, "m_btn_pass_none");
            this.m_btn_pass_none.Name = "m_btn_pass_none";
            this.m_btn_pass_none.UseVisualStyleBackColor = true;
            this.m_btn_pass_none.Click += new System.EventHandler(this.m_btn_pass_none_Click);
            // 
            // m_table_filter
            // 
            resources.ApplyResources(this.m_table_filter, "m_table_filter");
            this.m_table_filter.AllowUserToAddRows = false;
            this.m_table_filter.AllowUserToDeleteRows = false;
            this.m_table_filter.AllowUserToResizeRows = false;
            this.m_table_filter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_table_filter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_dgc_pass,
            this.m_dgc_address,
            this.m_dgc_alias});
            this.m_table_filter.MultiSelect = false;
            this.m_table_filter.Name = "m_table_filter";
            this.m_table_filter.RowHeadersVisible = false;
            this.m_table_filter.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_table_filter_CellPainting);
            this.m_table_filter.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_table_filter_CellValueChanged);
            this.m_table_filter.EnabledChanged += new System.EventHandler(this.m_table_filter_EnabledChanged);
            // 
            // m_dgc_pass
            // 
            this.m_dgc_pass.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_dgc_pass.DataPropertyName = "Use";
            resources.ApplyResources(this.m_dgc_pass, "m_dgc_pass");
            this.m_dgc_pass.Name = "m_dgc_pass";
            // 
            // m_dgc_address
            // 
            this.m_dgc_address.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dgc_address.DataPropertyName = "Address";
            this.m_dgc_address.FillWeight = 45.38462F;
            resources.ApplyResources(this.m_dgc_address, "m_dgc_address");
            this.m_dgc_address.Name = "m_dgc_address";
            this.m_dgc_address.ReadOnly = true;
            // 
            // m_dgc_alias
            // 
            this.m_dgc_alias.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_dgc_alias.DataPropertyName = "Alias";
            this.m_dgc_alias.FillWeight = 54.61538F;
            resources.ApplyResources(this.m_dgc_alias, "m_dgc_alias");
            this.m_dgc_alias.Name = "m_dgc_alias";
            this.m_dgc_alias.ReadOnly = true;
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_main.SetColumnSpan(this.m_tlp_buttons, 2);
            this.m_tlp_buttons.Controls.Add(this.m_btn_reset, 0, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_ok, 1, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            // 
            // m_btn_reset
            // 
            resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_btn_reset.UseVisualStyleBackColor = true;
            this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
            // 
            // m_btn_ok
            // 
            resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
            this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_btn_ok.Name = "m_btn_ok";
            this.m_btn_ok.UseVisualStyleBackColor = true;
            // 
            // m_btn_cancel
            // 
            resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
            this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_btn_cancel.UseVisualStyleBackColor = true;
            // 
            // TracerConfigDialog
            // 
            this.AcceptButton = this.m_btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_btn_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TracerConfigDialog";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_tb_trace_data_limit)).EndInit();
            this.m_tlp_trace_data.ResumeLayout(false);
            this.m_tlp_trace_data.PerformLayout();
            this.m_grp_trace_data.ResumeLayout(false);
            this.m_grp_trace_data.PerformLayout();
            this.m_tlp_misc.ResumeLayout(false);
            this.m_tlp_misc.PerformLayout();
            this.m_grp_misc.ResumeLayout(false);
            this.m_grp_misc.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_filter.ResumeLayout(false);
            this.m_grp_filter.PerformLayout();
            this.m_tlp_filter.ResumeLayout(false);
            this.m_tlp_filter.PerformLayout();
            this.m_tlp_filter_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_table_filter)).EndInit();
            this.m_tlp_buttons.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
