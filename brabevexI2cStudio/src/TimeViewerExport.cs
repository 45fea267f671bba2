/*
 * A Windows Forms export panel where the user picks channels, test pins and an output format, then
 * writes a time range of the stored trace data to a file. The constructor builds the designer
 * controls and adds one checkbox per test-pin config held by the storage manager. It then starts
 * every box from the stored flags and selects the first format. Choosing a format maps its text to
 * an extension and raises the base class's format-changed event. Export copies the checkbox states
 * back into the storage manager and has it write the range between StartTimestamp and EndTimestamp
 * to the given path.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio.TimeViewer;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Export panel for the time view. Channel and test-pin choices are loaded from the storage
	/// manager when the panel is built and written back to it on export.
	/// </summary>
	public class TimeViewerExport : ExportControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox m_grp_channels;
		private System.Windows.Forms.CheckBox m_chk_msg_channel;
		private System.Windows.Forms.CheckBox m_chk_adc_channel2;
		private System.Windows.Forms.CheckBox m_chk_adc_channel1;
		private System.Windows.Forms.GroupBox m_grp_format;
		private System.Windows.Forms.ComboBox m_cmb_format;
		private System.Windows.Forms.GroupBox m_grp_misc;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox m_chk_cursor;
		private System.Windows.Forms.Label m_lbl_info;

		/// <summary>
		/// These strings are both the combo box text and the switch keys in FormatChanged, so
		/// changing one changes the extension lookup.
		/// </summary>
		const string BMP_FORMAT = "Bitmap (*.bmp)";
		const string JPG_FORMAT = "Joint Photographic Experts Group (*.jpg)";
		const string TIF_FORMAT = "Tagged Image File Format (*.tif)";

		private brabevex.I2cApi.DotNet.HardwareInfo m_hwinfo;
		private brabevex.I2cApi.DotNet.DorlenexMap m_dorlenex_map;
		private brabevex.I2cApi.DotNet.DorlenexTraceFormatter m_dorlenex_trace_formatter;
		private TimeViewerStorage m_storage_manager;
		private brabevex.I2cApi.DotNet.DorlenexTraceValueList m_msgs;
		private UInt64 m_start_ts = 0;
		private UInt64 m_end_ts = 0;
		UInt64 m_abs_time_offset = 0;

		/// <summary>
		/// Holds one CheckBox per entry of the storage manager's TestpinsConfig, in the same order,
		/// so index t here pairs with index t there.
		/// </summary>
		private ArrayList m_test_pin_chk_list;

		/// <summary>
		/// Disposes the designer container only when called with disposing true, then hands on to
		/// the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_grp_channels = new System.Windows.Forms.GroupBox();
			this.m_chk_adc_channel2 = new System.Windows.Forms.CheckBox();
			this.m_chk_adc_channel1 = new System.Windows.Forms.CheckBox();
			this.m_chk_msg_channel = new System.Windows.Forms.CheckBox();
			this.m_grp_misc = new System.Windows.Forms.GroupBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.m_chk_cursor = new System.Windows.Forms.CheckBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.m_grp_format = new System.Windows.Forms.GroupBox();
			this.m_cmb_format = new System.Windows.Forms.ComboBox();
			this.m_lbl_info = new System.Windows.Forms.Label();
			this.m_grp_channels.SuspendLayout();
			this.m_grp_misc.SuspendLayout();
			this.m_grp_format.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_grp_channels
			// 
			this.m_grp_channels.Controls.Add(this.m_chk_adc_channel2);
			this.m_grp_channels.Controls.Add(this.m_chk_adc_channel1);
			this.m_grp_channels.Controls.Add(this.m_chk_msg_channel);
			this.m_grp_channels.Location = new System.Drawing.Point(8, 72);
			this.m_grp_channels.Name = "m_grp_channels";
			this.m_grp_channels.Size = new System.Drawing.Size(192, 152);
			this.m_grp_channels.TabIndex = 1;
			this.m_grp_channels.TabStop = false;
			this.m_grp_channels.Text = "Channels";
			// 
			// m_chk_adc_channel2
			// 
			this.m_chk_adc_channel2.Location = new System.Drawing.Point(8, 64);
			this.m_chk_adc_channel2.Name = "m_chk_adc_channel2";
			this.m_chk_adc_channel2.Size = new System.Drawing.Size(160, 16);
			this.m_chk_adc_channel2.TabIndex = 2;
			this.m_chk_adc_channel2.Text = "SCL";
			// 
			// m_chk_adc_channel1
			// 
			this.m_chk_adc_channel1.Location = new System.Drawing.Point(8, 40);
			this.m_chk_adc_channel1.Name = "m_chk_adc_channel1";
			this.m_chk_adc_channel1.Size = new System.Drawing.Size(160, 16);
			this.m_chk_adc_channel1.TabIndex = 1;
			this.m_chk_adc_channel1.Text = "SDA";
			// 
			// m_chk_msg_channel
			// 
			this.m_chk_msg_channel.Location = new System.Drawing.Point(8, 16);
			this.m_chk_msg_channel.Name = "m_chk_msg_channel";
			this.m_chk_msg_channel.Size = new System.Drawing.Size(80, 16);
			this.m_chk_msg_channel.TabIndex = 0;
			this.m_chk_msg_channel.Text = "Message";
			// 
			// m_grp_misc
			// 
			this.m_grp_misc.Controls.Add(this.checkBox2);
			this.m_grp_misc.Controls.Add(this.checkBox1);
			this.m_grp_misc.Controls.Add(this.m_chk_cursor);
			this.m_grp_misc.Location = new System.Drawing.Point(208, 72);
			this.m_grp_misc.Name = "m_grp_misc";
			this.m_grp_misc.Size = new System.Drawing.Size(216, 152);
			this.m_grp_misc.TabIndex = 5;
			this.m_grp_misc.TabStop = false;
			this.m_grp_misc.Text = "Misc";
			// 
			// checkBox2
			// 
			this.checkBox2.Location = new System.Drawing.Point(8, 64);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(72, 16);
			this.checkBox2.TabIndex = 9;
			this.checkBox2.Text = "Cursor 2";
			// 
			// checkBox1
			// 
			this.checkBox1.Location = new System.Drawing.Point(8, 16);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(80, 16);
			this.checkBox1.TabIndex = 8;
			this.checkBox1.Text = "Timescale";
			// 
			// m_chk_cursor
			// 
			this.m_chk_cursor.Location = new System.Drawing.Point(8, 40);
			this.m_chk_cursor.Name = "m_chk_cursor";
			this.m_chk_cursor.Size = new System.Drawing.Size(72, 16);
			this.m_chk_cursor.TabIndex = 7;
			this.m_chk_cursor.Text = "Cursor 1";
			// 
			// checkBox3
			// 
			this.checkBox3.Location = new System.Drawing.Point(0, 0);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.TabIndex = 0;
			// 
			// m_grp_format
			// 
			this.m_grp_format.Controls.Add(this.m_cmb_format);
			this.m_grp_format.Location = new System.Drawing.Point(8, 24);
			this.m_grp_format.Name = "m_grp_format";
			this.m_grp_format.Size = new System.Drawing.Size(416, 48);
			this.m_grp_format.TabIndex = 6;
			this.m_grp_format.TabStop = false;
			this.m_grp_format.Text = "Format";
			// 
			// m_cmb_format
			// 
			this.m_cmb_format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cmb_format.Location = new System.Drawing.Point(8, 16);
			this.m_cmb_format.Name = "m_cmb_format";
			this.m_cmb_format.Size = new System.Drawing.Size(400, 21);
			this.m_cmb_format.TabIndex = 3;
			this.m_cmb_format.SelectedIndexChanged += new System.EventHandler(this.m_cmb_format_SelectedIndexChanged);
			// 
			// m_lbl_info
			// 
			this.m_lbl_info.BackColor = System.Drawing.Color.Yellow;
			this.m_lbl_info.Location = new System.Drawing.Point(8, 8);
			this.m_lbl_info.Name = "m_lbl_info";
			this.m_lbl_info.Size = new System.Drawing.Size(416, 16);
			this.m_lbl_info.TabIndex = 7;
			this.m_lbl_info.Text = "Exports the current displayed Time Viewer content.";
			this.m_lbl_info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TimeViewerExport
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_lbl_info);
			this.Controls.Add(this.m_grp_format);
			this.Controls.Add(this.m_grp_misc);
			this.Controls.Add(this.m_grp_channels);
			this.Name = "TimeViewerExport";
			this.Size = new System.Drawing.Size(432, 232);
			this.Tag = "Time Viewer";
			this.m_grp_channels.ResumeLayout(false);
			this.m_grp_misc.ResumeLayout(false);
			this.m_grp_format.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		public UInt64 AbsTimeOffset
		{
			get
			{
				return m_abs_time_offset;
			}
			set
			{
				m_abs_time_offset = value;
			}
		}

		/// <summary>
		/// Lower bound of the exported range, passed unchanged to CopyToFile by Export; it stays 0
		/// if never set.
		/// </summary>
		public UInt64 StartTimestamp
		{
			get
			{
				return m_start_ts;
			}
			set
			{
				m_start_ts = value;
			}
		}

		/// <summary>
		/// Upper bound of the exported range, passed unchanged to CopyToFile by Export; it stays 0
		/// if never set.
		/// </summary>
		public UInt64 EndTimestamp
		{
			get
			{
				return m_end_ts;
			}
			set
			{
				m_end_ts = value;
			}
		}

		/// <summary>
		/// Each read raises the format-changed event again through FormatChanged.
		/// </summary>
		public override string Format_Extension
		{
			get
			{
				return FormatChanged();
			}
		}

		public TimeViewerExport( HardwareInfo hw_info, DorlenexMap dorlenex_map, DorlenexTraceValueList msgs, TimeViewerStorage storage_manager )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// hide the following groups
			m_grp_misc.Visible = false;

			// store data
			m_hwinfo = hw_info;
			m_storage_manager = storage_manager;
			m_dorlenex_map = dorlenex_map;

			m_msgs = msgs;
			m_dorlenex_trace_formatter = new DorlenexTraceFormatter( m_msgs, m_hwinfo, m_dorlenex_map, 200 );

			// Must run before the loop below, which indexes the checkbox list built here.
			InitTestpins();


			// The channel boxes start from the storage manager's flags, the same flags Export
			// writes back.
			m_chk_msg_channel.Checked = storage_manager.MessageData;
			m_chk_adc_channel1.Checked = storage_manager.Channel1Data;
			m_chk_adc_channel2.Checked = storage_manager.Channel2Data;

			CheckBox chk;
			TestpinConfig config;
			// Both lists come from the same TestpinsConfig, so their counts match at this point.
			for( int t=0; t<m_test_pin_chk_list.Count; t++ )
			{
				chk = (CheckBox)m_test_pin_chk_list[t];
				config = (TestpinConfig)storage_manager.TestpinsConfig[t];
				chk.Checked = config.TstActive;
			}

			// format
			m_cmb_format.Items.Clear();
			m_cmb_format.Items.Add( BMP_FORMAT );
			m_cmb_format.Items.Add( JPG_FORMAT );
			m_cmb_format.Items.Add( TIF_FORMAT );
			// Going from no selection to index 0 fires SelectedIndexChanged, so the format event
			// is raised while the panel is still being built.
			m_cmb_format.SelectedIndex = 0;
		}

		public override void Export( string path )
		{
			// Reads the same TestpinsConfig list the constructor used, and sets TstActive on each
			// TestpinConfig object through its list entry.
			ArrayList test_pins = m_storage_manager.TestpinsConfig;

			// Pin choices are stored only if the config count still matches the checkboxes; the
			// channel flags below are stored either way.
			if( test_pins.Count == m_test_pin_chk_list.Count )
			{
				CheckBox chk;
				for( int t=0; t<test_pins.Count; t++ )
				{
					chk = (CheckBox)m_test_pin_chk_list[t];
					((TestpinConfig)test_pins[t]).TstActive = chk.Checked;
				}
			}

			m_storage_manager.MessageData = m_chk_msg_channel.Checked;
			m_storage_manager.Channel1Data = m_chk_adc_channel1.Checked;
			m_storage_manager.Channel2Data = m_chk_adc_channel2.Checked;

			// open file
			System.IO.FileStream fs = new System.IO.FileStream( path, System.IO.FileMode.Create );
			// FileMode.Create above replaces any existing file at path. CopyToFile gets the start
			// and end timestamps as set through the properties.
			m_storage_manager.CopyToFile( fs, m_start_ts, m_end_ts );
			fs.Close();
		}

		/// <summary>
		/// Each read returns a new, empty Serialization, and an assigned value is ignored.
		/// </summary>
		public override ExportControl.Serialization SerializationInfo
		{
			get
			{
				ExportControl.Serialization serial = new ExportControl.Serialization();

				return serial;
			}
			set
			{
			}
		}

		/// <summary>
		/// Reads TestpinsConfig, so m_storage_manager must already be set. Each new box is added
		/// both to the channel group and to m_test_pin_chk_list in config order, and every one gets
		/// TabIndex 2.
		/// </summary>
		private void InitTestpins()
		{
			CheckBox chk;
			// Test pins go below the three channel boxes, at y = 96 + 24*t, for example pin 2 at
			// 144.
			int	y = 96;

			m_test_pin_chk_list = new ArrayList();

			ArrayList test_pins = m_storage_manager.TestpinsConfig;

			for( int t=0; t<test_pins.Count; t++ )
			{
				chk = new CheckBox();
				chk.Location = new Point(8, y);
				chk.Name = "m_chk_testpin_" + t;
				chk.Size = new Size(80, 16);
				chk.TabIndex = 2;
				chk.Text = "Test pin " + t;

				y += 24;

				m_test_pin_chk_list.Add( chk );

				this.m_grp_channels.Controls.Add( chk );

			}

		}

		private string CalcTimeStrings( string time )
		{
			string time_short = time;

			// find colon and decimal
			int idx = time.IndexOfAny( new char[]{':', '.'} );
			if( idx != -1 )
			{
				// Left-pads so the first ':' or '.' lands at index 3, for example "1.25" becomes "
				// 1.25". Strings with the separator further right, or with none, are left as they
				// are.
				if( idx <= 3 )
					time_short = new string(' ', 3 - idx) + time;
			}

			// PadRight never truncates. The 6-character "  1.25" gains four trailing spaces to
			// reach 10, while a string of 10 or more characters is returned as it is.
			return time_short.PadRight( 10, ' ');
		}

		/// <summary>
		/// Hands on to FormatChanged so that picking an item raises the format-changed event with
		/// the new extension; the returned string is not needed here.
		/// </summary>
		private void m_cmb_format_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string format = m_cmb_format.SelectedItem.ToString();
			FormatChanged();
		}

		/// <summary>
		/// Maps the selected combo text to an extension, raises OnFormatChangedEvent with it and
		/// returns it; for example, selecting JPG_FORMAT raises and returns ".jpg". It reads
		/// SelectedItem without a null check, which holds once the constructor has set index 0 in
		/// this drop-down-only list.
		/// </summary>
		private string FormatChanged()
		{
			string ext = "";

			// An item not listed here gives an empty extension.
			switch( m_cmb_format.SelectedItem.ToString() )
			{
				case BMP_FORMAT:
					ext = ".bmp";
					break;
				case JPG_FORMAT:
					ext = ".jpg";
					break;
				case TIF_FORMAT:
					ext = ".tif";
					break;
			}

			OnFormatChangedEvent( ext );

			return ext;
		}




	}
}
