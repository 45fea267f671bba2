/*
 * A Windows Forms dialog that edits one AdcValues object within the limits of a HardwareInfo
 * object, and both must be set before the dialog is shown. OnLoad first fits the controls to the
 * hardware features, then copies the values into the controls, draws the pretrigger bar and shows
 * only the tab page of the selected trigger. After loading, each control change rebuilds a fresh
 * AdcValues from the controls and compares it with the original to enable or disable Reset. When
 * the dialog closes with OK, the control values are written back into the caller's AdcValues
 * object. The enhanced trigger is kept as two parallel byte lists, a pattern and a don't-care
 * mask: entry 0 is the address byte with its R/W bit, and entries 1 to 36 come from the byte input
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using brabevex.I2cApi.DotNet;
using System.Collections.Generic;


namespace brabevex.I2cStudio
{
    /// <summary>
    /// The dialog works on the caller's AdcValues object in place, and changes it only in OnClosed
    /// after OK. Until then that object serves as the reference for Reset and for the Reset-button
    /// comparison.
    /// </summary>
    public class AdcConfigDialog : Form
    {
        /// <summary>List of all <see cref="ByteInputControl"/> objects.</summary>
        List<ByteInputControl> m_byte_input_controls;
        /// <summary>If true, the file was fully loaded (if initialization was completed).</summary>
        private bool m_loaded;		

        /// <summary>
        /// InitializeComponent must run first because CreateListOfByteInputControls reads the
        /// designer-created fields. If the order were swapped, the list would hold nulls.
        /// </summary>
        public AdcConfigDialog()
        {
            InitializeComponent();
            CreateListOfByteInputControls();
        }

        #region Properties

        /// <summary>Info about the current hardware.</summary>
        public HardwareInfo HardwareInfo { get; set; }
        /// <summary>Map with all I2C-addresses.</summary>
        public DorlenexMap DorlenexMap { set { m_adr_enh.DORLENEXMap = value; } }
        
        /// <summary>The original ADC values.</summary>
        public AdcValues AdcValues { get; set; }

        #endregion

        #region Initialization

        /// <summary>Create a list with all <see cref="ByteInputControl"/> objects. This list is needed to access the
        /// entries in a for loop instead of accessing the explicit object (e.g. <see cref="m_din_2">m_din_2</see>).</summary>
        private void CreateListOfByteInputControls()
        {
            // List index i holds m_din_(i+1), which is pattern byte i+1, since byte 0 is the
            // address. ToEnhancedTrigger, FromEnhancedTrigger and InitEnhancedTrigger all rely on
            // this order.
            m_byte_input_controls = new List<ByteInputControl>();
            m_byte_input_controls.Add( m_din_1 );
            m_byte_input_controls.Add( m_din_2 );
            m_byte_input_controls.Add( m_din_3 );
            m_byte_input_controls.Add( m_din_4 );
            m_byte_input_controls.Add( m_din_5 );
            m_byte_input_controls.Add( m_din_6 );
            m_byte_input_controls.Add( m_din_7 );
            m_byte_input_controls.Add( m_din_8 );
            m_byte_input_controls.Add( m_din_9 );
            m_byte_input_controls.Add( m_din_10 );
            m_byte_input_controls.Add( m_din_11 );
            m_byte_input_controls.Add( m_din_12 );
            m_byte_input_controls.Add( m_din_13 );
            m_byte_input_controls.Add( m_din_14 );
            m_byte_input_controls.Add( m_din_15 );
            m_byte_input_controls.Add( m_din_16 );
            m_byte_input_controls.Add( m_din_17 );
            m_byte_input_controls.Add( m_din_18 );
            m_byte_input_controls.Add( m_din_19 );
            m_byte_input_controls.Add( m_din_20 );
            m_byte_input_controls.Add( m_din_21 );
            m_byte_input_controls.Add( m_din_22 );
            m_byte_input_controls.Add( m_din_23 );
            m_byte_input_controls.Add( m_din_24 );
            m_byte_input_controls.Add( m_din_25 );
            m_byte_input_controls.Add( m_din_26 );
            m_byte_input_controls.Add( m_din_27 );
            m_byte_input_controls.Add( m_din_28 );
            m_byte_input_controls.Add( m_din_29 );
            m_byte_input_controls.Add( m_din_30 );
            m_byte_input_controls.Add( m_din_31 );
            m_byte_input_controls.Add( m_din_32 );
            m_byte_input_controls.Add( m_din_33 );
            m_byte_input_controls.Add( m_din_34 );
            m_byte_input_controls.Add( m_din_35 );
            m_byte_input_controls.Add( m_din_36 );
        }

		/// <summary>Update the image that shows the pretrigger relation.</summary>
		private void UpdatePretriggerImage()
		{
			// With no rate selected there is no time base, so the labels and the bar keep their
			// old content. The return also stops index -1 from reaching the rate array.
			if (m_cmb_samplerate.SelectedIndex == -1)
				return;
			// The combo items were added in array order by InitSamplingRate, so the combo index is
			// also the array index.
			uint sr = HardwareInfo.AdcSamplingrate[m_cmb_samplerate.SelectedIndex];
			// The pre time is the pretrigger samples divided by the rate. For example, 500 samples
			// at 1,000,000 Hz gives 0.0005 s, shown as "500.00 µs". The post time uses the full
			// sampling depth: 1000 samples at 1 MHz gives 0.001 s, shown as "1.00 ms".
			double pre = (1d / sr) * (double)m_nmb_pretrigger.Value;
			double post = (1d / sr) * HardwareInfo.AdcSamplingDepth;
			// The unit is picked by size: 1 s or more is shown in s, from 1 ms upward in ms, and
			// anything smaller in µs, always with two decimals.
			if (pre >= 1)
				m_lbl_pretrigger_pre.Text = string.Format("{0:F2} s", pre);
			else if (pre >= 0.001)
				m_lbl_pretrigger_pre.Text = string.Format("{0:F2} ms", pre * 1000);
			else
				m_lbl_pretrigger_pre.Text = string.Format("{0:F2} µs", pre * 1000 * 1000);
			if (post >= 1)
				m_lbl_pretrigger_post.Text = string.Format("{0:F2} s", post);
			else if (post >= 0.001)
				m_lbl_pretrigger_post.Text = string.Format("{0:F2} ms", post * 1000);
			else
				m_lbl_pretrigger_post.Text = string.Format("{0:F2} µs", post * 1000 * 1000);

			// This works out to pretrigger / depth. For example, depth 1000 and pretrigger 250
			// give 1 - 750/1000 = 0.25, so a 200 px picture gets 50 px of red on the left.
			double red = 1;
			red -= (HardwareInfo.AdcSamplingDepth - (double)m_nmb_pretrigger.Value) / (double)HardwareInfo.AdcSamplingDepth;
			Image bm = new Bitmap(m_pic_pretrigger.Width, m_pic_pretrigger.Height);
			Graphics g = Graphics.FromImage(bm);
			g.FillRectangle(Brushes.Red, 0, 0, (int)((double)m_pic_pretrigger.Width * red), m_pic_pretrigger.Height);
			// Green starts where red ends and takes the rest of the width (150 px in the example),
			// so the two bars always cover the whole picture.
			g.FillRectangle(Brushes.Green, (int)((double)m_pic_pretrigger.Width * red), 0,
				m_pic_pretrigger.Width - (int)(m_pic_pretrigger.Width * red), m_pic_pretrigger.Height);
			m_pic_pretrigger.Image = bm;
		}

		/// <summary>Only display the tabpage with the currently selecteted trigger.</summary>
		private void ActivateOneTabPage(object sender, EventArgs e)
		{
			// All pages are removed and only the one for the checked radio button is added back.
			// The pages stay alive as fields, so they can be re-added later. If no radio button is
			// checked, the tab control stays empty.
			m_tab_trigger.TabPages.Clear();
			if (m_rd_event_trigger.Checked)
				m_tab_trigger.TabPages.Add(m_tab_page_event);
			else if (m_rd_msg_trigger.Checked)
				m_tab_trigger.TabPages.Add(m_tab_page_msg);
			else if(m_rd_enh_tigger.Checked)
				m_tab_trigger.TabPages.Add(m_tab_page_enhanced);
			// The trigger type is part of the compared values, so switching it can change whether
			// Reset is enabled.
			EnableDisableReset(sender, e);
		}

		/// <summary>Enable or disable the reset-button.</summary>
		private void EnableDisableReset(object sender, EventArgs e)
		{
			// m_loaded stays false while OnLoad fills the controls. The many change events fired
			// during filling therefore don't build values from half-set controls.
			if (!m_loaded)
				return;
			// A new object is filled so that the caller's AdcValues stays unchanged. Reset is
			// enabled exactly when AdcValues.Equals finds a difference.
			AdcValues adc = new AdcValues();
			ValuesFromGui( adc );
			
			if (adc.Equals(this.AdcValues))
				m_btn_reset.Enabled = false;
			else
				m_btn_reset.Enabled = true;
		}

		/// <summary>Initialize the control for the event-trigger.</summary>
		private void InitEventTrigger()
		{
			// This only enables or disables each event checkbox by hardware support. The checked
			// state is set later by ToEventTrigger.
			m_chk_start.Enabled = HardwareInfo.AdcTriggerStart;
			m_chk_stop.Enabled = HardwareInfo.AdcTriggerStop;
			m_chk_ack.Enabled = HardwareInfo.AdcTriggerAck;
			m_chk_nack.Enabled = HardwareInfo.AdcTriggerNack;
			m_chk_err.Enabled = HardwareInfo.AdcTriggerError;
			m_chk_tst_1.Enabled = HardwareInfo.AdcTriggerTestpin1;
			m_chk_tst_2.Enabled = HardwareInfo.AdcTriggerTestpin2;
		}

		/// <summary>Initialize the control for the message-trigger.</summary>
		private void InitMessageTrigger()
		{
			// When the message count is supported, the range is 1..255, which fits the byte cast
			// in FromMessageTrigger. When it is not supported, the range 0..0 forces the value to
			// 0, and ToMessageTrigger then throws unless MessageCountTrigger is 0.
			m_lbl_msg_count.Enabled = HardwareInfo.AdcTriggerMsgCnt;
			if (HardwareInfo.AdcTriggerMsgCnt)
			{
				m_nmb_msg_count.Enabled = true;
				m_nmb_msg_count.Minimum = 1;
				m_nmb_msg_count.Maximum = 255;
			}
			else
			{
				m_nmb_msg_count.Enabled = false;
				m_nmb_msg_count.Minimum = 0;
				m_nmb_msg_count.Maximum = 0;
			}
			m_chk_msg_err.Enabled = HardwareInfo.AdcTriggerError;
			m_chk_msg_tst_1.Enabled = HardwareInfo.AdcTriggerTestpin1;
			m_chk_msg_tst_2.Enabled = HardwareInfo.AdcTriggerTestpin2;
		}

		/// <summary>Initialize the control for the enhanced-trigger.</summary>
		private void InitEnhancedTrigger()
		{
			// disable address- and data-pattern if not supported by the device
			if (HardwareInfo.AdcTriggerData == 0)
			{
				// An AdcTriggerData of 0 means no pattern trigger, so both the address and the
				// data panels are disabled.
				m_tlp_enh_adr_trigger.Enabled = false;
				m_tlp_enh_data_trigger.Enabled = false;
			}
			else
			{
				m_tlp_enh_adr_trigger.Enabled = true;
				m_tlp_enh_data_trigger.Enabled = true;
			}

			// disable data-pattern-input-controls if the size is not supported by the device
			for (int i = 0; i < m_byte_input_controls.Count; i++)
			{
				// Pattern byte 0 is the address, so only AdcTriggerData - 1 data controls are
				// usable. For example, AdcTriggerData 5 enables list entries 0..3
				// (m_din_1..m_din_4) and disables the rest.
				if (i < HardwareInfo.AdcTriggerData - 1)
					m_byte_input_controls[i].Enabled = true;
				else
					m_byte_input_controls[i].Enabled = false;
			}
		}

		/// <summary>Initialize the control for the sampling-rate.</summary>
		private void InitSamplingRate()
		{
			string txt;
			// Rates below 1000 are shown as whole Hz, rates below 1,000,000 in kHz and larger ones
			// in MHz. For example, 500 becomes "500 Hz", 400000 becomes "400.00 kHz" and 2000000
			// becomes "2.00 MHz".
			foreach (uint sr in HardwareInfo.AdcSamplingrate)
			{
				if (sr < 1000)
					txt = string.Format("{0} Hz", sr);
				else if (sr < 1000 * 1000)
					txt = string.Format("{0:F2} kHz", sr / 1000.0);
				else
					txt = string.Format("{0:F2} MHz", sr / (1000.0 * 1000.0));
				m_cmb_samplerate.Items.Add(txt);
			}
			if (m_cmb_samplerate.Items.Count > 0)
				m_cmb_samplerate.Enabled = true;
			else
				m_cmb_samplerate.Enabled = true;
		}
		
		/// <summary>Initialize the control for the pretrigger-option.</summary>
		private void InitPretrigger()
		{
			// disable pretrigger if not supported
			if (HardwareInfo.AdcMaxPretrigger > 0)
			{
				// The numeric box and the trackbar get the same maximum so that each can mirror
				// the other's value without going out of range. The tick spacing is a tenth of the
				// maximum by integer division, so a maximum of 1000 gives a tick every 100.
				m_nmb_pretrigger.Maximum = HardwareInfo.AdcMaxPretrigger;
				m_trk_pretrigger.Maximum = (int)HardwareInfo.AdcMaxPretrigger;
				m_trk_pretrigger.TickFrequency = m_trk_pretrigger.Maximum / 10;
				m_tlp_pretrigger.Enabled = true;
			}
			else
			{
				// Only the panel is disabled here. FromPretrigger still reads the numeric value,
				// so PreTrigger is still written back.
				m_tlp_pretrigger.Enabled = false;
			}
		}

		#endregion

		#region Values-Transformation

		// values -> gui

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to those GUI-elements that control the event-trigger.</summary>
		private void ToEventTrigger()
		{
			// Setting these boxes fires their CheckedChanged handlers, which copy the error and
			// test-pin states to the twin boxes on the message tab.
			m_chk_start.Checked = this.AdcValues.UseStartAsTrigger;
			m_chk_stop.Checked = this.AdcValues.UseStopAsTrigger;
			m_chk_ack.Checked = this.AdcValues.UseAckAsTrigger;
			m_chk_nack.Checked = this.AdcValues.UseNackAsTrigger;
			m_chk_err.Checked = this.AdcValues.UseErrorAsTrigger;
			m_chk_tst_1.Checked = this.AdcValues.UseTestpin1AsTrigger;
			m_chk_tst_2.Checked = this.AdcValues.UseTestpin2AsTrigger;
		}

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to those GUI-elements that control the message-trigger.</summary>
		private void ToMessageTrigger()
		{
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside
			// Minimum..Maximum. MessageCountTrigger must therefore fit the range set in
			// InitMessageTrigger.
			m_nmb_msg_count.Value = this.AdcValues.MessageCountTrigger;
		}

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to those GUI-elements that control the enhanced-trigger.</summary>
		private void ToEnhancedTrigger()
		{
			// addresss-trigger
			if (this.AdcValues.DataTrigger.Count > 0)
			{
				// A mask of 0x00 for byte 0 means the address is not compared. This mirrors
				// FromEnhancedTrigger, which writes 0x00/0x00 when the address checkbox is off.
				if (this.AdcValues.DataTriggerDontCare[0] == 0x00)
				{
					m_chk_adr_enable.Checked = false;
					m_adr_enh.Address = new I2cAddress();
					m_cmb_enh_adr_rw.SelectedIndex = 0;
				}
				else
				{
					m_chk_adr_enable.Checked = true;
					// The pattern byte holds the 7-bit address shifted left with the R/W bit in
					// bit 0. For example, 0xA1 gives address 0xA1 >> 1 = 0x50.
					m_adr_enh.Address = new I2cAddress((ushort)(this.AdcValues.DataTrigger[0] >> 1), false);
					// Mask bit 0 clear means R/W is ignored (combo index 0). Otherwise pattern bit
					// 0 chooses index 1 for 0 and index 2 for 1, so 0xA1 with mask 0xFF selects
					// index 2.
					if ((this.AdcValues.DataTriggerDontCare[0] & 0x01) == 0x00)
						m_cmb_enh_adr_rw.SelectedIndex = 0;
					else if ((this.AdcValues.DataTrigger[0] & 0x01) == 0x00)
						m_cmb_enh_adr_rw.SelectedIndex = 1;
					else
						m_cmb_enh_adr_rw.SelectedIndex = 2;
				}
			}
			else
			{
				m_chk_adr_enable.Checked = false;
				m_adr_enh.Address = new I2cAddress();
				m_cmb_enh_adr_rw.SelectedIndex = 0;
			}

			// data-trigger
			for (int i = 1; i < this.AdcValues.DataTrigger.Count; i++)
			{
				// Pattern entry i goes to control i - 1, since entry 0 is the address. The
				// don't-care list must be at least as long as the pattern list, and the pattern
				// can hold at most 37 entries.
				m_byte_input_controls[i - 1].Value = this.AdcValues.DataTrigger[i];
				m_byte_input_controls[i - 1].DontCare = this.AdcValues.DataTriggerDontCare[i];
			}
			// Controls past the stored pattern are cleared. Math.Max covers an empty pattern,
			// where Count - 1 is -1 and every control gets cleared. For example, Count 4 fills
			// controls 0..2 and clears 3..35.
			for (int i = Math.Max(this.AdcValues.DataTrigger.Count - 1, 0); i < m_byte_input_controls.Count; i++)
			{
				m_byte_input_controls[i].Value = 0x00;
				m_byte_input_controls[i].DontCare = 0x00;
			}
		}

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to the GUI-elements that control the sampling-rate.</summary>
		private void ToSamplingRate()
		{
			// Only an exact rate match selects an item. If no rate matches, the previous selection
			// stays, which may be -1 on first load, and then FromSamplingRate leaves SamplingRate
			// untouched.
			for(int i = 0; i < HardwareInfo.AdcSamplingrate.Length; i++ )
				if (HardwareInfo.AdcSamplingrate[i] == this.AdcValues.SamplingRate)
				{
					m_cmb_samplerate.SelectedIndex = i;
					break;
				}
		}

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to the GUI-elements that control the pretrigger-option.</summary>
		private void ToPretrigger()
		{
			// Like the message count, PreTrigger must lie within the numeric box's
			// Minimum..Maximum, whose upper end InitPretrigger sets from AdcMaxPretrigger when
			// that value is positive.
			m_nmb_pretrigger.Value = this.AdcValues.PreTrigger;
		}

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to the GUI-elements that control the type-of-trigger-option.</summary>
		private void ToTypeOfTrigger()
		{
			// A TypeOfTrigger that matches none of the three cases leaves the radio buttons as
			// they are.
			switch (this.AdcValues.TypeOfTrigger)
			{
				case AdcValues.TriggerType.EVENT_TRIGGER:
					m_rd_event_trigger.Select();
					break;
				case AdcValues.TriggerType.MESSAGE_COUNT_TRIGGER:
					m_rd_msg_trigger.Select();
					break;
				case AdcValues.TriggerType.ENHANCED_TRIGGER:
					m_rd_enh_tigger.Select();
					break;
			}
		}

		/// <summary>Transfer the values from the <see cref="AdcValues">ADC-data</see> to other GUI-elements.</summary>
		private void ToOtherOptions()
		{
			m_chk_automatic_restart.Checked = this.AdcValues.AutomaticRestart;
		}

		/// <summary>Transfer all values from the <see cref="AdcValues">ADC-data</see> to the GUI.</summary>
		private void ValuesToGui()
		{
			// These steps fire the controls' change handlers. During OnLoad, the m_loaded guard
			// silences them. When called from Reset after loading, each step re-evaluates the
			// Reset button, so its final state reflects the fully restored controls.
			ToEventTrigger();
			ToMessageTrigger();
			ToEnhancedTrigger();
			ToSamplingRate();
			ToPretrigger();
			ToTypeOfTrigger();
			ToOtherOptions();
		}

		// gui -> values

		/// <summary>Transfer the values from the GUI-elements that control the event-trigger into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromEventTrigger(AdcValues v)
		{
			// Checked is read even from disabled boxes, so a state set while a feature was
			// unsupported is still written back.
			v.UseStartAsTrigger = m_chk_start.Checked;
			v.UseStopAsTrigger = m_chk_stop.Checked;
			v.UseAckAsTrigger = m_chk_ack.Checked;
			v.UseNackAsTrigger = m_chk_nack.Checked;
			v.UseErrorAsTrigger = m_chk_err.Checked;
			v.UseTestpin1AsTrigger = m_chk_tst_1.Checked;
			v.UseTestpin2AsTrigger = m_chk_tst_2.Checked;
		}

		/// <summary>Transfer the values from the GUI-elements that control the message-trigger into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromMessageTrigger(AdcValues v)
		{
			// The byte cast is in range because InitMessageTrigger limits the box to 0..255.
			v.MessageCountTrigger = (byte)m_nmb_msg_count.Value;
		}

		/// <summary>Transfer the values from the GUI-elements that control the enhanced-trigger into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromEnhancedTrigger(AdcValues v)
		{
			int address = 0;
			int dont_care = 0xFF;
			// Both lists are cleared first because v may be the caller's existing object (from
			// OnClosed). Without this step the new pattern would be appended to the old one.
			v.DataTrigger.Clear();
			v.DataTriggerDontCare.Clear();

			// address-trigger
			if (!m_chk_adr_enable.Checked)
			{
				address = 0x00;
				dont_care = 0x00;
			}
			else
			{
				// The 7-bit address is shifted into bits 7..1. For example, 0x50 becomes 0xA0.
				// Index 0 uses mask 0xFE, which ignores the R/W bit. Index 1 compares R/W as 0.
				// Index 2 sets bit 0 (0xA1) and compares it. With no selection, the mask stays at
				// its 0xFF default.
				address = m_adr_enh.Address.Address << 1;
				switch (m_cmb_enh_adr_rw.SelectedIndex)
				{
					case 0: dont_care = 0xFE; break;
					case 1: dont_care = 0xFF; break;
					case 2:
						address |= 0x01;
						dont_care = 0xFF;
						break;
				}
			}
			// Byte 0 is always added, even when the address is disabled (0x00 with mask 0x00), so
			// the data bytes keep their positions 1..36.
			v.DataTrigger.Add((byte)address);
			v.DataTriggerDontCare.Add((byte)dont_care);

			// data-trigger
			for (int i = 0; i < m_byte_input_controls.Count; i++)
			{
				// All 36 controls are appended, including those disabled for the hardware. Their
				// values count if their masks are nonzero.
				v.DataTrigger.Add(m_byte_input_controls[i].Value);
				v.DataTriggerDontCare.Add(m_byte_input_controls[i].DontCare);
			}
			// remove all trailing dont-care bytes
			for (int i = v.DataTrigger.Count - 1; i >= 0; i--)
			{
				if (v.DataTriggerDontCare[i] != 0x00)
					break;
				v.DataTrigger.RemoveAt(v.DataTrigger.Count - 1);
				v.DataTriggerDontCare.RemoveAt(v.DataTriggerDontCare.Count - 1);
			}
		}

		/// <summary>Transfer the values from the GUI-elements that control the sampling-rate into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromSamplingRate(AdcValues v)
		{
			// With no selection, v.SamplingRate keeps whatever it already holds: the default of a
			// fresh object, or the caller's original value.
			if (m_cmb_samplerate.SelectedIndex == -1)
				return;
			v.SamplingRate = (int)HardwareInfo.AdcSamplingrate[m_cmb_samplerate.SelectedIndex];
		}

		/// <summary>Transfer the values from the GUI-elements that control the pretrigger-option into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromPretrigger(AdcValues v)
		{
			v.PreTrigger = (int)m_nmb_pretrigger.Value;
		}

		/// <summary>Transfer the values from the GUI-elements that control the type-of-trigger-option into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromTypeOfTrigger(AdcValues v)
		{
			// Enhanced is the fallback whenever neither the event nor the message button is
			// checked.
			if (m_rd_event_trigger.Checked)
				v.TypeOfTrigger = AdcValues.TriggerType.EVENT_TRIGGER;
			else if (m_rd_msg_trigger.Checked)
				v.TypeOfTrigger = AdcValues.TriggerType.MESSAGE_COUNT_TRIGGER;
			else
				v.TypeOfTrigger = AdcValues.TriggerType.ENHANCED_TRIGGER;
		}

		/// <summary>Transfer the values from the GUI-elements that control other options into the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void FromOtherOptions(AdcValues v)
		{
			v.AutomaticRestart = m_chk_automatic_restart.Checked;
		}

		/// <summary>Transfer all values from the GUI to the <see cref="AdcValues">ADC-data</see>.</summary>
		/// <param name="v">The <see cref="AdcValues">ADC-data</see> that receive the new values.</param>
		private void ValuesFromGui(AdcValues v)
		{
			FromEventTrigger(v);
			FromMessageTrigger(v);
			FromEnhancedTrigger(v);
			FromSamplingRate(v);
			FromPretrigger(v);
			FromTypeOfTrigger(v);
			FromOtherOptions(v);
		}

		#endregion

		#region Control-Events

		/// <summary>User wants to clear the data-trigger-pattern.</summary>
		private void m_btn_enh_clear_Click(object sender, EventArgs e)
		{
			// Setting every mask to 0 means FromEnhancedTrigger trims all data bytes away, leaving
			// at most the address byte.
			foreach (ByteInputControl c in m_byte_input_controls)
			{
				c.Value = 0x00;
				c.DontCare = 0x00;
			}
		}

		/// <summary>User wants to resest all options to the state at loading.</summary>
		private void m_btn_reset_Click(object sender, EventArgs e)
		{
			// The original AdcValues has not been changed while the dialog is open, so copying it
			// back restores the state at loading.
			ValuesToGui();
		}

		/// <summary>Event-trigger: testpin 1 changed.</summary>
		private void m_chk_tst_1_CheckedChanged(object sender, EventArgs e)
		{
			// The event-tab box and the message-tab box are kept equal. Setting Checked to its
			// current value raises no CheckedChanged, so the mirroring stops after one round trip.
			m_chk_msg_tst_1.Checked = m_chk_tst_1.Checked;
			EnableDisableReset(sender, e);
		}

		/// <summary>Event-trigger: testpin 2 changed.</summary>
		private void m_chk_tst_2_CheckedChanged(object sender, EventArgs e)
		{
			m_chk_msg_tst_2.Checked = m_chk_tst_2.Checked;
			EnableDisableReset(sender, e);
		}

		/// <summary>Message-trigger: testpin 1 changed.</summary>
		private void m_chk_msg_tst_1_CheckedChanged(object sender, EventArgs e)
		{
			// Only the event-tab handlers call EnableDisableReset. A change made on the message
			// tab reaches the Reset check through the mirrored event-tab box.
			m_chk_tst_1.Checked = m_chk_msg_tst_1.Checked;
		}

		/// <summary>Message-trigger: testpin 2 changed.</summary>
		private void m_chk_msg_tst_2_CheckedChanged(object sender, EventArgs e)
		{
			m_chk_tst_2.Checked = m_chk_msg_tst_2.Checked;
		}

		/// <summary>Event-trigger: error option changed.</summary>
		private void m_chk_err_CheckedChanged(object sender, EventArgs e)
		{
			m_chk_msg_err.Checked = m_chk_err.Checked;
			EnableDisableReset(sender, e);
		}

		/// <summary>Message-trigger: error option changed.</summary>
		private void m_chk_msg_err_CheckedChanged(object sender, EventArgs e)
		{
			m_chk_err.Checked = m_chk_msg_err.Checked;
		}

		/// <summary>Enhanched-trigger: address changed.</summary>
		private void m_adr_enh_AddressInputChanged(object sender, AddressInputControl.EventArgsAddressInput e)
		{
			// The address control's event has its own argument type, so EnableDisableReset is
			// called with EventArgs.Empty.
			EnableDisableReset(sender, EventArgs.Empty);
		}

		/// <summary>Enhanched-trigger: data-pattern changed.</summary>
		private void m_din_ValueChanged(object sender, ByteInputControl.EventArgsByteInput e)
		{
			EnableDisableReset(sender, EventArgs.Empty);
		}

		/// <summary>User has changed the selected item in the samling-rate combobox.</summary>
		private void m_cmb_samplerate_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The pre and post times depend on the rate, so the bar and labels are redrawn.
			UpdatePretriggerImage();
			EnableDisableReset(sender, e);
		}

		/// <summary>User has changed the value of the pretrigger edit-element.</summary>
		private void m_nmb_pretrigger_ValueChanged(object sender, EventArgs e)
		{
			// The trackbar follows the numeric box. Both share the maximum set in InitPretrigger,
			// so the int cast stays within the trackbar range.
			m_trk_pretrigger.Value = (int)m_nmb_pretrigger.Value;
			UpdatePretriggerImage();
			EnableDisableReset(sender, e);
		}

		/// <summary>User has changed the value of the pretrigger trackbar-element.</summary>
		private void m_trk_pretrigger_ValueChanged(object sender, EventArgs e)
		{
			// Writing the numeric box fires its ValueChanged handler, which redraws the bar and
			// checks Reset. When the values are already equal, no further event follows.
			m_nmb_pretrigger.Value = m_trk_pretrigger.Value;
		}

		/// <summary>Finalize storage management via <see cref="IDisposable"/>.</summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created non-control components, such as the tooltip.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#endregion

        #region Overrides

        /// <summary>Overrides the standard implementation, so that its possible to initialize the dialog different.</summary>
        protected override void OnLoad(EventArgs e)
        {
            // Both properties are preconditions. The dialog is closed and an exception is thrown
            // before any control is touched, so no initialization runs with missing data.
            if (this.HardwareInfo == null)
            {
                this.Close();
                throw new Exception("The property \"HardwareInfo\" must be set before opening the dialog.");
            }
            if (this.AdcValues == null)
            {
                this.Close();
                throw new Exception("The property \"AdcValues\" must be set before opening the dialog.");
            }
            // The base call raises the Load event before the controls are fitted to the hardware.
            base.OnLoad(e);

            // initialize controls depending on the supported features
            InitEventTrigger();
            InitMessageTrigger();
            InitEnhancedTrigger();
            InitSamplingRate();
            InitPretrigger();

            // transfer values from the spezified values into the gui
            ValuesToGui();
            // This call is explicit because the rate and pretrigger handlers fire only on a
            // change. Without it, the bar could be left undrawn or computed before the pretrigger
            // value was set.
            UpdatePretriggerImage();

            // only display the tabpage with the selected option
            ActivateOneTabPage(this, EventArgs.Empty);

            // Change handling is armed only now. The first comparison usually disables Reset, but
            // it can leave Reset enabled when the values don't round-trip, for example when
            // SamplingRate is not in the hardware list.
            this.m_loaded = true;
            EnableDisableReset(this, EventArgs.Empty);
        }

        /// <summary>Overrides the standard implementation, so that its possible to make settings before the dialog gets closed.</summary>
        protected override void OnClosed(EventArgs e)
        {
            // DialogResult is OK only through m_btn_ok, which is also the AcceptButton. Cancel and
            // the window's close box leave the caller's object unchanged.
            if (DialogResult == DialogResult.OK)
            {
                ValuesFromGui(this.AdcValues);
            }
            base.OnClosed(e);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The container is created in InitializeComponent, passed to the tooltip, and disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RadioButton m_rd_enh_tigger;
        private RadioButton m_rd_msg_trigger;
        private RadioButton m_rd_event_trigger;
        private TabControl m_tab_trigger;
        private TabPage m_tab_page_event;
        private TabPage m_tab_page_msg;
        private TabPage m_tab_page_enhanced;
        private GroupBox m_grp_pretrigger;
        private PictureBox m_pic_pretrigger;
        private NumericUpDown m_nmb_pretrigger;
        private Label m_lbl_pretrigger;
        private TrackBar m_trk_pretrigger;
        private GroupBox m_grp_samplerate;
        private ComboBox m_cmb_samplerate;
        private Button m_btn_cancel;
        private Button m_btn_ok;
        private Button m_btn_reset;
        private GroupBox m_grp_trigger_sel;
        private Panel m_pnl_enhanced;
        private GroupBox m_grp_enh_adr_trigger;
        private CheckBox m_chk_adr_enable;
        private AddressInputControl m_adr_enh;
        private ComboBox m_cmb_enh_adr_rw;
        private GroupBox m_grp_enh_data_trigger;
        private Button m_btn_enh_clear;
        /// <summary>
        /// m_din_1 to m_din_36 are the data-pattern editors. The code reaches them in order through
        /// m_byte_input_controls, not by name.
        /// </summary>
        private ByteInputControl m_din_2;
        private ByteInputControl m_din_3;
        private ByteInputControl m_din_4;
        private ByteInputControl m_din_5;
        private ByteInputControl m_din_6;
        private ByteInputControl m_din_7;
        private ByteInputControl m_din_8;
        private ByteInputControl m_din_9;
        private ByteInputControl m_din_10;
        private ByteInputControl m_din_11;
        private ByteInputControl m_din_12;
        private ByteInputControl m_din_13;
        private ByteInputControl m_din_14;
        private ByteInputControl m_din_15;
        private ByteInputControl m_din_16;
        private ByteInputControl m_din_17;
        private ByteInputControl m_din_18;
        private ByteInputControl m_din_19;
        private ByteInputControl m_din_20;
        private ByteInputControl m_din_21;
        private ByteInputControl m_din_22;
        private ByteInputControl m_din_23;
        private ByteInputControl m_din_24;
        private ByteInputControl m_din_25;
        private ByteInputControl m_din_26;
        private ByteInputControl m_din_27;
        private ByteInputControl m_din_28;
        private ByteInputControl m_din_29;
        private ByteInputControl m_din_30;
        private ByteInputControl m_din_31;
        private ByteInputControl m_din_32;
        private ByteInputControl m_din_33;
        private ByteInputControl m_din_34;
        private ByteInputControl m_din_35;
        private ByteInputControl m_din_36;
        private Panel m_pnl_msg;
        private GroupBox m_grp_msg_trigger;
        private Label m_lbl_msg_count;
        private Panel m_pnl_events;
        private GroupBox m_grp_tst;
        private CheckBox m_chk_tst_2;
        private CheckBox m_chk_tst_1;
        private GroupBox m_grp_i2c_event;
        private CheckBox m_chk_err;
        private CheckBox m_chk_nack;
        private CheckBox m_chk_ack;
        private CheckBox m_chk_stop;
        private CheckBox m_chk_start;
        private GroupBox m_grp_msg_events;
        private GroupBox m_grp_tst_events;
        private CheckBox m_chk_msg_tst_2;
        private CheckBox m_chk_msg_tst_1;
        private CheckBox m_chk_msg_err;
        private NumericUpDown m_nmb_msg_count;
        /// <summary>
        /// These labels sit beside the byte editors in the grid. They are only laid out and never
        /// read or changed by the code.
        /// </summary>
        private Label m_lbl_byte0;
        private Label m_lbl_byte1;
        private Label m_lbl_byte2;
        private Label m_lbl_byte3;
        private Label m_lbl_byte4;
        private Label m_lbl_byte5;
        private Label m_lbl_byte6;
        private Label m_lbl_byte7;
        private Label m_lbl_byte8;
        private Label m_lbl_byte9;
        private Label m_lbl_byte10;
        private Label m_lbl_byte11;
        private Label m_lbl_byte12;
        private Label m_lbl_byte13;
        private Label m_lbl_byte14;
        private Label m_lbl_byte15;
        private Label m_lbl_byte16;
        private Label m_lbl_byte17;
        private Label m_lbl_byte18;
        private Label m_lbl_byte19;
        private Label m_lbl_byte20;
        private Label m_lbl_byte21;
        private Label m_lbl_byte22;
        private Label m_lbl_byte23;
        private Label m_lbl_byte24;
        private Label m_lbl_byte25;
        private Label m_lbl_byte26;
        private Label m_lbl_byte27;
        private Label m_lbl_byte28;
        private Label m_lbl_byte29;
        private Label m_lbl_byte30;
        private Label m_lbl_byte31;
        private Label m_lbl_byte32;
        private Label m_lbl_byte33;
        private Label m_lbl_byte34;
        private Label m_lbl_byte35;
        private ByteInputControl m_din_1;
        private TableLayoutPanel m_tlp_pretrigger_axis;
        private Label m_lbl_pretrigger_post;
        private Label m_lbl_pretrigger_pre;
        private Label m_lbl_pretrigger_start;
        private TableLayoutPanel m_tlp_tst;
        private TableLayoutPanel m_tlp_i2c_event;
        private TableLayoutPanel m_tlp_event_trigger;
        private TableLayoutPanel m_tlp_tst_events;
        private TableLayoutPanel m_tlp_msg_trigger;
        private TableLayoutPanel m_tlp_message_trigger;
        private TableLayoutPanel m_tlp_enh_data_trigger_int;
        private TableLayoutPanel m_tlp_enh_data_trigger;
        private TableLayoutPanel m_tlp_enhanced_trigger;
        private TableLayoutPanel m_tlp_enh_adr_trigger;
        private TableLayoutPanel m_tlp_trigger_sel;
        private TableLayoutPanel m_tlp_pretrigger;
        private TableLayoutPanel m_tlp_buttons;
        private TableLayoutPanel m_tlp_main;
        private ToolTip m_tooltip_adc;
        private GroupBox m_grp_misc;
        private CheckBox m_chk_automatic_restart;

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdcConfigDialog));
            this.m_tab_trigger = new TabControl();
            this.m_tab_page_event = new TabPage();
            this.m_pnl_events = new Panel();
            this.m_tlp_event_trigger = new TableLayoutPanel();
            this.m_grp_i2c_event = new GroupBox();
            this.m_tlp_i2c_event = new TableLayoutPanel();
            this.m_chk_nack = new CheckBox();
            this.m_chk_start = new CheckBox();
            this.m_chk_stop = new CheckBox();
            this.m_chk_err = new CheckBox();
            this.m_chk_ack = new CheckBox();
            this.m_grp_tst = new GroupBox();
            this.m_tlp_tst = new TableLayoutPanel();
            this.m_chk_tst_2 = new CheckBox();
            this.m_chk_tst_1 = new CheckBox();
            this.m_tab_page_msg = new TabPage();
            this.m_pnl_msg = new Panel();
            this.m_tlp_message_trigger = new TableLayoutPanel();
            this.m_grp_msg_trigger = new GroupBox();
            this.m_tlp_msg_trigger = new TableLayoutPanel();
            this.m_nmb_msg_count = new NumericUpDown();
            this.m_lbl_msg_count = new Label();
            this.m_grp_tst_events = new GroupBox();
            this.m_tlp_tst_events = new TableLayoutPanel();
            this.m_chk_msg_tst_2 = new CheckBox();
            this.m_chk_msg_tst_1 = new CheckBox();
            this.m_grp_msg_events = new GroupBox();
            this.m_chk_msg_err = new CheckBox();
            this.m_tab_page_enhanced = new TabPage();
            this.m_pnl_enhanced = new Panel();
            this.m_tlp_enhanced_trigger = new TableLayoutPanel();
            this.m_grp_enh_data_trigger = new GroupBox();
            this.m_tlp_enh_data_trigger = new TableLayoutPanel();
            this.m_tlp_enh_data_trigger_int = new TableLayoutPanel();
            this.m_lbl_byte35 = new Label();
            this.m_lbl_byte0 = new Label();
            this.m_lbl_byte34 = new Label();
            this.m_lbl_byte33 = new Label();
            this.m_lbl_byte1 = new Label();
            this.m_lbl_byte32 = new Label();
            this.m_lbl_byte2 = new Label();
            this.m_lbl_byte31 = new Label();
            this.m_lbl_byte30 = new Label();
            this.m_lbl_byte3 = new Label();
            this.m_lbl_byte29 = new Label();
            this.m_lbl_byte28 = new Label();
            this.m_lbl_byte4 = new Label();
            this.m_lbl_byte27 = new Label();
            this.m_lbl_byte26 = new Label();
            this.m_lbl_byte5 = new Label();
            this.m_lbl_byte25 = new Label();
            this.m_lbl_byte24 = new Label();
            this.m_lbl_byte6 = new Label();
            this.m_lbl_byte23 = new Label();
            this.m_lbl_byte22 = new Label();
            this.m_lbl_byte7 = new Label();
            this.m_lbl_byte21 = new Label();
            this.m_lbl_byte20 = new Label();
            this.m_lbl_byte8 = new Label();
            this.m_lbl_byte19 = new Label();
            this.m_lbl_byte18 = new Label();
            this.m_lbl_byte9 = new Label();
            this.m_lbl_byte17 = new Label();
            this.m_lbl_byte16 = new Label();
            this.m_lbl_byte10 = new Label();
            this.m_lbl_byte15 = new Label();
            this.m_lbl_byte14 = new Label();
            this.m_lbl_byte11 = new Label();
            this.m_lbl_byte13 = new Label();
            this.m_lbl_byte12 = new Label();
            this.m_btn_enh_clear = new Button();
            this.m_grp_enh_adr_trigger = new GroupBox();
            this.m_tlp_enh_adr_trigger = new TableLayoutPanel();
            this.m_chk_adr_enable = new CheckBox();
            this.m_cmb_enh_adr_rw = new ComboBox();
            this.m_grp_pretrigger = new GroupBox();
            this.m_tlp_pretrigger = new TableLayoutPanel();
            this.m_lbl_pretrigger = new Label();
            this.m_nmb_pretrigger = new NumericUpDown();
            this.m_trk_pretrigger = new TrackBar();
            this.m_tlp_pretrigger_axis = new TableLayoutPanel();
            this.m_lbl_pretrigger_post = new Label();
            this.m_lbl_pretrigger_pre = new Label();
            this.m_lbl_pretrigger_start = new Label();
            this.m_grp_samplerate = new GroupBox();
            this.m_cmb_samplerate = new ComboBox();
            this.m_btn_cancel = new Button();
            this.m_btn_ok = new Button();
            this.m_btn_reset = new Button();
            this.m_grp_trigger_sel = new GroupBox();
            this.m_tlp_trigger_sel = new TableLayoutPanel();
            this.m_rd_event_trigger = new RadioButton();
            this.m_rd_enh_tigger = new RadioButton();
            this.m_rd_msg_trigger = new RadioButton();
            this.m_tlp_buttons = new TableLayoutPanel();
            this.m_tlp_main = new TableLayoutPanel();
            this.m_grp_misc = new GroupBox();
            this.m_chk_automatic_restart = new CheckBox();
            this.m_tooltip_adc = new ToolTip(this.components);
            this.m_pic_pretrigger = new PictureBox();
            this.m_din_36 = new ByteInputControl();
            this.m_din_1 = new ByteInputControl();
            this.m_din_35 = new ByteInputControl();
            this.m_din_34 = new ByteInputControl();
            this.m_din_2 = new ByteInputControl();
            this.m_din_33 = new ByteInputControl();
            this.m_din_3 = new ByteInputControl();
            this.m_din_32 = new ByteInputControl();
            this.m_din_31 = new ByteInputControl();
            this.m_din_4 = new ByteInputControl();
            this.m_din_30 = new ByteInputControl();
            this.m_din_29 = new ByteInputControl();
            this.m_din_5 = new ByteInputControl();
            this.m_din_28 = new ByteInputControl();
            this.m_din_27 = new ByteInputControl();
            this.m_din_6 = new ByteInputControl();
            this.m_din_26 = new ByteInputControl();
            this.m_din_25 = new ByteInputControl();
            this.m_din_7 = new ByteInputControl();
            this.m_din_24 = new ByteInputControl();
            this.m_din_23 = new ByteInputControl();
            this.m_din_8 = new ByteInputControl();
            this.m_din_22 = new ByteInputControl();
            this.m_din_21 = new ByteInputControl();
            this.m_din_9 = new ByteInputControl();
            this.m_din_20 = new ByteInputControl();
            this.m_din_19 = new ByteInputControl();
            this.m_din_10 = new ByteInputControl();
            this.m_din_18 = new ByteInputControl();
            this.m_din_17 = new ByteInputControl();
            this.m_din_11 = new ByteInputControl();
            this.m_din_16 = new ByteInputControl();
            this.m_din_15 = new ByteInputControl();
            this.m_din_12 = new ByteInputControl();
            this.m_din_14 = new ByteInputControl();
            this.m_din_13 = new ByteInputControl();
            this.m_adr_enh = new AddressInputControl();
            this.m_tab_trigger.SuspendLayout();
            this.m_tab_page_event.SuspendLayout();
            this.m_pnl_events.SuspendLayout();
            this.m_tlp_event_trigger.SuspendLayout();
            this.m_grp_i2c_event.SuspendLayout();
            this.m_tlp_i2c_event.SuspendLayout();
            this.m_grp_tst.SuspendLayout();
            this.m_tlp_tst.SuspendLayout();
            this.m_tab_page_msg.SuspendLayout();
            this.m_pnl_msg.SuspendLayout();
            this.m_tlp_message_trigger.SuspendLayout();
            this.m_grp_msg_trigger.SuspendLayout();
            this.m_tlp_msg_trigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmb_msg_count)).BeginInit();
            this.m_grp_tst_events.SuspendLayout();
            this.m_tlp_tst_events.SuspendLayout();
            this.m_grp_msg_events.SuspendLayout();
            this.m_tab_page_enhanced.SuspendLayout();
            this.m_pnl_enhanced.SuspendLayout();
            this.m_tlp_enhanced_trigger.SuspendLayout();
            this.m_grp_enh_data_trigger.SuspendLayout();
            this.m_tlp_enh_data_trigger.SuspendLayout();
            this.m_tlp_enh_data_trigger_int.SuspendLayout();
            this.m_grp_enh_adr_trigger.SuspendLayout();
            this.m_tlp_enh_adr_trigger.SuspendLayout();
            this.m_grp_pretrigger.SuspendLayout();
            this.m_tlp_pretrigger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmb_pretrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trk_pretrigger)).BeginInit();
            this.m_tlp_pretrigger_axis.SuspendLayout();
            this.m_grp_samplerate.SuspendLayout();
            this.m_grp_trigger_sel.SuspendLayout();
            this.m_tlp_trigger_sel.SuspendLayout();
            this.m_tlp_buttons.SuspendLayout();
            this.m_tlp_main.SuspendLayout();
            this.m_grp_misc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_pretrigger)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tab_trigger
            // 
            resources.ApplyResources(this.m_tab_trigger, "m_tab_trigger");
            this.m_tab_trigger.Controls.Add(this.m_tab_page_event);
            this.m_tab_trigger.Controls.Add(this.m_tab_page_msg);
            this.m_tab_trigger.Controls.Add(this.m_tab_page_enhanced);
            this.m_tab_trigger.Name = "m_tab_trigger";
            this.m_tlp_main.SetRowSpan(this.m_tab_trigger, 5);
            this.m_tab_trigger.SelectedIndex = 0;
            this.m_tooltip_adc.SetToolTip(this.m_tab_trigger, resources.GetString("m_tab_trigger.ToolTip"));
            // 
            // m_tab_page_event
            // 
            resources.ApplyResources(this.m_tab_page_event, "m_tab_page_event");
            this.m_tab_page_event.Controls.Add(this.m_pnl_events);
            this.m_tab_page_event.Name = "m_tab_page_event";
            this.m_tooltip_adc.SetToolTip(this.m_tab_page_event, resources.GetString("m_tab_page_event.ToolTip"));
            this.m_tab_page_event.UseVisualStyleBackColor = true;
            // 
            // m_pnl_events
            // 
            resources.ApplyResources(this.m_pnl_events, "m_pnl_events");
            this.m_pnl_events.Controls.Add(this.m_tlp_event_trigger);
            this.m_pnl_events.Name = "m_pnl_events";
            this.m_tooltip_adc.SetToolTip(this.m_pnl_events, resources.GetString("m_pnl_events.ToolTip"));
            // 
            // m_tlp_event_trigger
            // 
            resources.ApplyResources(this.m_tlp_event_trigger, "m_tlp_event_trigger");
            this.m_tlp_event_trigger.Controls.Add(this.m_grp_i2c_event, 0, 0);
            this.m_tlp_event_trigger.Controls.Add(this.m_grp_tst, 0, 1);
            this.m_tlp_event_trigger.Name = "m_tlp_event_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_event_trigger, resources.GetString("m_tlp_event_trigger.ToolTip"));
            // 
            // m_grp_i2c_event
            // 
            resources.ApplyResources(this.m_grp_i2c_event, "m_grp_i2c_event");
            this.m_grp_i2c_event.Controls.Add(this.m_tlp_i2c_event);
            this.m_grp_i2c_event.Name = "m_grp_i2c_event";
            this.m_grp_i2c_event.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_i2c_event, resources.GetString("m_grp_i2c_event.ToolTip"));
            // 
            // m_tlp_i2c_event
            // 
            resources.ApplyResources(this.m_tlp_i2c_event, "m_tlp_i2c_event");
            this.m_tlp_i2c_event.Controls.Add(this.m_chk_nack, 1, 1);
            this.m_tlp_i2c_event.Controls.Add(this.m_chk_start, 0, 0);
            this.m_tlp_i2c_event.Controls.Add(this.m_chk_stop, 1, 0);
            this.m_tlp_i2c_event.Controls.Add(this.m_chk_err, 0, 2);
            this.m_tlp_i2c_event.Controls.Add(this.m_chk_ack, 0, 1);
            this.m_tlp_i2c_event.Name = "m_tlp_i2c_event";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_i2c_event, resources.GetString("m_tlp_i2c_event.ToolTip"));
            // 
            // m_chk_nack
            // 
            resources.ApplyResources(this.m_chk_nack, "m_chk_nack");
            this.m_chk_nack.Name = "m_chk_nack";
            this.m_tooltip_adc.SetToolTip(this.m_chk_nack, resources.GetString("m_chk_nack.ToolTip"));
            this.m_chk_nack.CheckedChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_chk_start
            // 
            resources.ApplyResources(this.m_chk_start, "m_chk_start");
            this.m_chk_start.Name = "m_chk_start";
            this.m_tooltip_adc.SetToolTip(this.m_chk_start, resources.GetString("m_chk_start.ToolTip"));
            this.m_chk_start.CheckedChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_chk_stop
            // 
            resources.ApplyResources(this.m_chk_stop, "m_chk_stop");
            this.m_chk_stop.Name = "m_chk_stop";
            this.m_tooltip_adc.SetToolTip(this.m_chk_stop, resources.GetString("m_chk_stop.ToolTip"));
            this.m_chk_stop.CheckedChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_chk_err
            // 
            resources.ApplyResources(this.m_chk_err, "m_chk_err");
            this.m_chk_err.Name = "m_chk_err";
            this.m_tooltip_adc.SetToolTip(this.m_chk_err, resources.GetString("m_chk_err.ToolTip"));
            this.m_chk_err.CheckedChanged += new EventHandler(this.m_chk_err_CheckedChanged);
            // 
            // m_chk_ack
            // 
            resources.ApplyResources(this.m_chk_ack, "m_chk_ack");
            this.m_chk_ack.Name = "m_chk_ack";
            this.m_tooltip_adc.SetToolTip(this.m_chk_ack, resources.GetString("m_chk_ack.ToolTip"));
            this.m_chk_ack.CheckedChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_grp_tst
            // 
            resources.ApplyResources(this.m_grp_tst, "m_grp_tst");
            this.m_grp_tst.Controls.Add(this.m_tlp_tst);
            this.m_grp_tst.Name = "m_grp_tst";
            this.m_grp_tst.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_tst, resources.GetString("m_grp_tst.ToolTip"));
            // 
            // m_tlp_tst
            // 
            resources.ApplyResources(this.m_tlp_tst, "m_tlp_tst");
            this.m_tlp_tst.Controls.Add(this.m_chk_tst_2, 1, 0);
            this.m_tlp_tst.Controls.Add(this.m_chk_tst_1, 0, 0);
            this.m_tlp_tst.Name = "m_tlp_tst";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_tst, resources.GetString("m_tlp_tst.ToolTip"));
            // 
            // m_chk_tst_2
            // 
            resources.ApplyResources(this.m_chk_tst_2, "m_chk_tst_2");
            this.m_chk_tst_2.Name = "m_chk_tst_2";
            this.m_tooltip_adc.SetToolTip(this.m_chk_tst_2, resources.GetString("m_chk_tst_2.ToolTip"));
            this.m_chk_tst_2.CheckedChanged += new EventHandler(this.m_chk_tst_2_CheckedChanged);
            // 
            // m_chk_tst_1
            // 
            resources.ApplyResources(this.m_chk_tst_1, "m_chk_tst_1");
            this.m_chk_tst_1.Name = "m_chk_tst_1";
            this.m_tooltip_adc.SetToolTip(this.m_chk_tst_1, resources.GetString("m_chk_tst_1.ToolTip"));
            this.m_chk_tst_1.CheckedChanged += new EventHandler(this.m_chk_tst_1_CheckedChanged);
            // 
            // m_tab_page_msg
            // 
            resources.ApplyResources(this.m_tab_page_msg, "m_tab_page_msg");
            this.m_tab_page_msg.Controls.Add(this.m_pnl_msg);
            this.m_tab_page_msg.Name = "m_tab_page_msg";
            this.m_tooltip_adc.SetToolTip(this.m_tab_page_msg, resources.GetString("m_tab_page_msg.ToolTip"));
            this.m_tab_page_msg.UseVisualStyleBackColor = true;
            // 
            // m_pnl_msg
            // 
            resources.ApplyResources(this.m_pnl_msg, "m_pnl_msg");
            this.m_pnl_msg.Controls.Add(this.m_tlp_message_trigger);
            this.m_pnl_msg.Name = "m_pnl_msg";
            this.m_tooltip_adc.SetToolTip(this.m_pnl_msg, resources.GetString("m_pnl_msg.ToolTip"));
            // 
            // m_tlp_message_trigger
            // 
            resources.ApplyResources(this.m_tlp_message_trigger, "m_tlp_message_trigger");
            this.m_tlp_message_trigger.Controls.Add(this.m_grp_msg_trigger, 0, 0);
            this.m_tlp_message_trigger.Controls.Add(this.m_grp_tst_events, 0, 2);
            this.m_tlp_message_trigger.Controls.Add(this.m_grp_msg_events, 0, 1);
            this.m_tlp_message_trigger.Name = "m_tlp_message_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_message_trigger, resources.GetString("m_tlp_message_trigger.ToolTip"));
            // 
            // m_grp_msg_trigger
            // 
            resources.ApplyResources(this.m_grp_msg_trigger, "m_grp_msg_trigger");
            this.m_grp_msg_trigger.Controls.Add(this.m_tlp_msg_trigger);
            this.m_grp_msg_trigger.Name = "m_grp_msg_trigger";
            this.m_grp_msg_trigger.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_msg_trigger, resources.GetString("m_grp_msg_trigger.ToolTip"));
            // 
            // m_tlp_msg_trigger
            // 
            resources.ApplyResources(this.m_tlp_msg_trigger, "m_tlp_msg_trigger");
            this.m_tlp_msg_trigger.Controls.Add(this.m_nmb_msg_count, 1, 0);
            this.m_tlp_msg_trigger.Controls.Add(this.m_lbl_msg_count, 0, 0);
            this.m_tlp_msg_trigger.Name = "m_tlp_msg_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_msg_trigger, resources.GetString("m_tlp_msg_trigger.ToolTip"));
            // 
            // m_nmb_msg_count
            // 
            resources.ApplyResources(this.m_nmb_msg_count, "m_nmb_msg_count");
            this.m_nmb_msg_count.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.m_nmb_msg_count.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_nmb_msg_count.Name = "m_nmb_msg_count";
            this.m_tooltip_adc.SetToolTip(this.m_nmb_msg_count, resources.GetString("m_nmb_msg_count.ToolTip"));
            this.m_nmb_msg_count.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.m_nmb_msg_count.ValueChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_lbl_msg_count
            // 
            resources.ApplyResources(this.m_lbl_msg_count, "m_lbl_msg_count");
            this.m_lbl_msg_count.Name = "m_lbl_msg_count";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_msg_count, resources.GetString("m_lbl_msg_count.ToolTip"));
            // 
            // m_grp_tst_events
            // 
            resources.ApplyResources(this.m_grp_tst_events, "m_grp_tst_events");
            this.m_grp_tst_events.Controls.Add(this.m_tlp_tst_events);
            this.m_grp_tst_events.Name = "m_grp_tst_events";
            this.m_grp_tst_events.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_tst_events, resources.GetString("m_grp_tst_events.ToolTip"));
            // 
            // m_tlp_tst_events
            // 
            resources.ApplyResources(this.m_tlp_tst_events, "m_tlp_tst_events");
            this.m_tlp_tst_events.Controls.Add(this.m_chk_msg_tst_2, 1, 0);
            this.m_tlp_tst_events.Controls.Add(this.m_chk_msg_tst_1, 0, 0);
            this.m_tlp_tst_events.Name = "m_tlp_tst_events";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_tst_events, resources.GetString("m_tlp_tst_events.ToolTip"));
            // 
            // m_chk_msg_tst_2
            // 
            resources.ApplyResources(this.m_chk_msg_tst_2, "m_chk_msg_tst_2");
            this.m_chk_msg_tst_2.Name = "m_chk_msg_tst_2";
            this.m_tooltip_adc.SetToolTip(this.m_chk_msg_tst_2, resources.GetString("m_chk_msg_tst_2.ToolTip"));
            this.m_chk_msg_tst_2.CheckedChanged += new EventHandler(this.m_chk_msg_tst_2_CheckedChanged);
            // 
            // m_chk_msg_tst_1
            // 
            resources.ApplyResources(this.m_chk_msg_tst_1, "m_chk_msg_tst_1");
            this.m_chk_msg_tst_1.Name = "m_chk_msg_tst_1";
            this.m_tooltip_adc.SetToolTip(this.m_chk_msg_tst_1, resources.GetString("m_chk_msg_tst_1.ToolTip"));
            this.m_chk_msg_tst_1.CheckedChanged += new EventHandler(this.m_chk_msg_tst_1_CheckedChanged);
            // 
            // m_grp_msg_events
            // 
            resources.ApplyResources(this.m_grp_msg_events, "m_grp_msg_events");
            this.m_grp_msg_events.Controls.Add(this.m_chk_msg_err);
            this.m_grp_msg_events.Name = "m_grp_msg_events";
            this.m_grp_msg_events.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_msg_events, resources.GetString("m_grp_msg_events.ToolTip"));
            // 
            // m_chk_msg_err
            // 
            resources.ApplyResources(this.m_chk_msg_err, "m_chk_msg_err");
            this.m_chk_msg_err.Name = "m_chk_msg_err";
            this.m_tooltip_adc.SetToolTip(this.m_chk_msg_err, resources.GetString("m_chk_msg_err.ToolTip"));
            this.m_chk_msg_err.CheckedChanged += new EventHandler(this.m_chk_msg_err_CheckedChanged);
            // 
            // m_tab_page_enhanced
            // 
            resources.ApplyResources(this.m_tab_page_enhanced, "m_tab_page_enhanced");
            this.m_tab_page_enhanced.Controls.Add(this.m_pnl_enhanced);
            this.m_tab_page_enhanced.Name = "m_tab_page_enhanced";
            this.m_tooltip_adc.SetToolTip(this.m_tab_page_enhanced, resources.GetString("m_tab_page_enhanced.ToolTip"));
            this.m_tab_page_enhanced.UseVisualStyleBackColor = true;
            // 
            // m_pnl_enhanced
            // 
            resources.ApplyResources(this.m_pnl_enhanced, "m_pnl_enhanced");
            this.m_pnl_enhanced.Controls.Add(this.m_tlp_enhanced_trigger);
            this.m_pnl_enhanced.Name = "m_pnl_enhanced";
            this.m_tooltip_adc.SetToolTip(this.m_pnl_enhanced, resources.GetString("m_pnl_enhanced.ToolTip"));
            // 
            // m_tlp_enhanced_trigger
            // 
            resources.ApplyResources(this.m_tlp_enhanced_trigger, "m_tlp_enhanced_trigger");
            this.m_tlp_enhanced_trigger.Controls.Add(this.m_grp_enh_data_trigger, 0, 1);
            this.m_tlp_enhanced_trigger.Controls.Add(this.m_grp_enh_adr_trigger, 0, 0);
            this.m_tlp_enhanced_trigger.Name = "m_tlp_enhanced_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_enhanced_trigger, resources.GetString("m_tlp_enhanced_trigger.ToolTip"));
            // 
            // m_grp_enh_data_trigger
            // 
            resources.ApplyResources(this.m_grp_enh_data_trigger, "m_grp_enh_data_trigger");
            this.m_grp_enh_data_trigger.Controls.Add(this.m_tlp_enh_data_trigger);
            this.m_grp_enh_data_trigger.Name = "m_grp_enh_data_trigger";
            this.m_grp_enh_data_trigger.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_enh_data_trigger, resources.GetString("m_grp_enh_data_trigger.ToolTip"));
            // 
            // m_tlp_enh_data_trigger
            // 
            resources.ApplyResources(this.m_tlp_enh_data_trigger, "m_tlp_enh_data_trigger");
            this.m_tlp_enh_data_trigger.Controls.Add(this.m_tlp_enh_data_trigger_int, 0, 0);
            this.m_tlp_enh_data_trigger.Controls.Add(this.m_btn_enh_clear, 0, 1);
            this.m_tlp_enh_data_trigger.Name = "m_tlp_enh_data_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_enh_data_trigger, resources.GetString("m_tlp_enh_data_trigger.ToolTip"));
            // 
            // m_tlp_enh_data_trigger_int
            // 
            resources.ApplyResources(this.m_tlp_enh_data_trigger_int, "m_tlp_enh_data_trigger_int");
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte35, 6, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte0, 0, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte34, 4, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_36, 7, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_1, 1, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte33, 2, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_35, 5, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte1, 2, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte32, 0, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_34, 3, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_2, 3, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte2, 4, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_33, 1, 8);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte31, 6, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_3, 5, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte30, 4, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_32, 7, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte3, 6, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte29, 2, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_31, 5, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_4, 7, 0);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte28, 0, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_30, 3, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte4, 0, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte27, 6, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_29, 1, 7);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_5, 1, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte26, 4, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_28, 7, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte5, 2, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte25, 2, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_27, 5, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_6, 3, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte24, 0, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_26, 3, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte6, 4, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte23, 6, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_25, 1, 6);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_7, 5, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte22, 4, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_24, 7, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte7, 6, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte21, 2, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_23, 5, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_8, 7, 1);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte20, 0, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_22, 3, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte8, 0, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte19, 6, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_21, 1, 5);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_9, 1, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte18, 4, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_20, 7, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte9, 2, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte17, 2, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_19, 5, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_10, 3, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte16, 0, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_18, 3, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte10, 4, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte15, 6, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_17, 1, 4);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_11, 5, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte14, 4, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_16, 7, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte11, 6, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte13, 2, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_15, 5, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_12, 7, 2);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_lbl_byte12, 0, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_14, 3, 3);
            this.m_tlp_enh_data_trigger_int.Controls.Add(this.m_din_13, 1, 3);
            this.m_tlp_enh_data_trigger_int.Name = "m_tlp_enh_data_trigger_int";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_enh_data_trigger_int, resources.GetString("m_tlp_enh_data_trigger_int.ToolTip"));
            // 
            // m_lbl_byte35
            // 
            resources.ApplyResources(this.m_lbl_byte35, "m_lbl_byte35");
            this.m_lbl_byte35.Name = "m_lbl_byte35";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte35, resources.GetString("m_lbl_byte35.ToolTip"));
            // 
            // m_lbl_byte0
            // 
            resources.ApplyResources(this.m_lbl_byte0, "m_lbl_byte0");
            this.m_lbl_byte0.Name = "m_lbl_byte0";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte0, resources.GetString("m_lbl_byte0.ToolTip"));
            // 
            // m_lbl_byte34
            // 
            resources.ApplyResources(this.m_lbl_byte34, "m_lbl_byte34");
            this.m_lbl_byte34.Name = "m_lbl_byte34";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte34, resources.GetString("m_lbl_byte34.ToolTip"));
            // 
            // m_lbl_byte33
            // 
            resources.ApplyResources(this.m_lbl_byte33, "m_lbl_byte33");
            this.m_lbl_byte33.Name = "m_lbl_byte33";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte33, resources.GetString("m_lbl_byte33.ToolTip"));
            // 
            // m_lbl_byte1
            // 
            resources.ApplyResources(this.m_lbl_byte1, "m_lbl_byte1");
            this.m_lbl_byte1.Name = "m_lbl_byte1";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte1, resources.GetString("m_lbl_byte1.ToolTip"));
            // 
            // m_lbl_byte32
            // 
            resources.ApplyResources(this.m_lbl_byte32, "m_lbl_byte32");
            this.m_lbl_byte32.Name = "m_lbl_byte32";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte32, resources.GetString("m_lbl_byte32.ToolTip"));
            // 
            // m_lbl_byte2
            // 
            resources.ApplyResources(this.m_lbl_byte2, "m_lbl_byte2");
            this.m_lbl_byte2.Name = "m_lbl_byte2";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte2, resources.GetString("m_lbl_byte2.ToolTip"));
            // 
            // m_lbl_byte31
            // 
            resources.ApplyResources(this.m_lbl_byte31, "m_lbl_byte31");
            this.m_lbl_byte31.Name = "m_lbl_byte31";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte31, resources.GetString("m_lbl_byte31.ToolTip"));
            // 
            // m_lbl_byte30
            // 
            resources.ApplyResources(this.m_lbl_byte30, "m_lbl_byte30");
            this.m_lbl_byte30.Name = "m_lbl_byte30";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte30, resources.GetString("m_lbl_byte30.ToolTip"));
            // 
            // m_lbl_byte3
            // 
            resources.ApplyResources(this.m_lbl_byte3, "m_lbl_byte3");
            this.m_lbl_byte3.Name = "m_lbl_byte3";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte3, resources.GetString("m_lbl_byte3.ToolTip"));
            // 
            // m_lbl_byte29
            // 
            resources.ApplyResources(this.m_lbl_byte29, "m_lbl_byte29");
            this.m_lbl_byte29.Name = "m_lbl_byte29";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte29, resources.GetString("m_lbl_byte29.ToolTip"));
            // 
            // m_lbl_byte28
            // 
            resources.ApplyResources(this.m_lbl_byte28, "m_lbl_byte28");
            this.m_lbl_byte28.Name = "m_lbl_byte28";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte28, resources.GetString("m_lbl_byte28.ToolTip"));
            // 
            // m_lbl_byte4
            // 
            resources.ApplyResources(this.m_lbl_byte4, "m_lbl_byte4");
            this.m_lbl_byte4.Name = "m_lbl_byte4";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte4, resources.GetString("m_lbl_byte4.ToolTip"));
            // 
            // m_lbl_byte27
            // 
            resources.ApplyResources(this.m_lbl_byte27, "m_lbl_byte27");
            this.m_lbl_byte27.Name = "m_lbl_byte27";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte27, resources.GetString("m_lbl_byte27.ToolTip"));
            // 
            // m_lbl_byte26
            // 
            resources.ApplyResources(this.m_lbl_byte26, "m_lbl_byte26");
            this.m_lbl_byte26.Name = "m_lbl_byte26";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte26, resources.GetString("m_lbl_byte26.ToolTip"));
            // 
            // m_lbl_byte5
            // 
            resources.ApplyResources(this.m_lbl_byte5, "m_lbl_byte5");
            this.m_lbl_byte5.Name = "m_lbl_byte5";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte5, resources.GetString("m_lbl_byte5.ToolTip"));
            // 
            // m_lbl_byte25
            // 
            resources.ApplyResources(this.m_lbl_byte25, "m_lbl_byte25");
            this.m_lbl_byte25.Name = "m_lbl_byte25";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte25, resources.GetString("m_lbl_byte25.ToolTip"));
            // 
            // m_lbl_byte24
            // 
            resources.ApplyResources(this.m_lbl_byte24, "m_lbl_byte24");
            this.m_lbl_byte24.Name = "m_lbl_byte24";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte24, resources.GetString("m_lbl_byte24.ToolTip"));
            // 
            // m_lbl_byte6
            // 
            resources.ApplyResources(this.m_lbl_byte6, "m_lbl_byte6");
            this.m_lbl_byte6.Name = "m_lbl_byte6";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte6, resources.GetString("m_lbl_byte6.ToolTip"));
            // 
            // m_lbl_byte23
            // 
            resources.ApplyResources(this.m_lbl_byte23, "m_lbl_byte23");
            this.m_lbl_byte23.Name = "m_lbl_byte23";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte23, resources.GetString("m_lbl_byte23.ToolTip"));
            // 
            // m_lbl_byte22
            // 
            resources.ApplyResources(this.m_lbl_byte22, "m_lbl_byte22");
            this.m_lbl_byte22.Name = "m_lbl_byte22";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte22, resources.GetString("m_lbl_byte22.ToolTip"));
            // 
            // m_lbl_byte7
            // 
            resources.ApplyResources(this.m_lbl_byte7, "m_lbl_byte7");
            this.m_lbl_byte7.Name = "m_lbl_byte7";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte7, resources.GetString("m_lbl_byte7.ToolTip"));
            // 
            // m_lbl_byte21
            // 
            resources.ApplyResources(this.m_lbl_byte21, "m_lbl_byte21");
            this.m_lbl_byte21.Name = "m_lbl_byte21";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte21, resources.GetString("m_lbl_byte21.ToolTip"));
            // 
            // m_lbl_byte20
            // 
            resources.ApplyResources(this.m_lbl_byte20, "m_lbl_byte20");
            this.m_lbl_byte20.Name = "m_lbl_byte20";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte20, resources.GetString("m_lbl_byte20.ToolTip"));
            // 
            // m_lbl_byte8
            // 
            resources.ApplyResources(this.m_lbl_byte8, "m_lbl_byte8");
            this.m_lbl_byte8.Name = "m_lbl_byte8";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte8, resources.GetString("m_lbl_byte8.ToolTip"));
            // 
            // m_lbl_byte19
            // 
            resources.ApplyResources(this.m_lbl_byte19, "m_lbl_byte19");
            this.m_lbl_byte19.Name = "m_lbl_byte19";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte19, resources.GetString("m_lbl_byte19.ToolTip"));
            // 
            // m_lbl_byte18
            // 
            resources.ApplyResources(this.m_lbl_byte18, "m_lbl_byte18");
            this.m_lbl_byte18.Name = "m_lbl_byte18";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte18, resources.GetString("m_lbl_byte18.ToolTip"));
            // 
            // m_lbl_byte9
            // 
            resources.ApplyResources(this.m_lbl_byte9, "m_lbl_byte9");
            this.m_lbl_byte9.Name = "m_lbl_byte9";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte9, resources.GetString("m_lbl_byte9.ToolTip"));
            // 
            // m_lbl_byte17
            // 
            resources.ApplyResources(this.m_lbl_byte17, "m_lbl_byte17");
            this.m_lbl_byte17.Name = "m_lbl_byte17";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte17, resources.GetString("m_lbl_byte17.ToolTip"));
            // 
            // m_lbl_byte16
            // 
            resources.ApplyResources(this.m_lbl_byte16, "m_lbl_byte16");
            this.m_lbl_byte16.Name = "m_lbl_byte16";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte16, resources.GetString("m_lbl_byte16.ToolTip"));
            // 
            // m_lbl_byte10
            // 
            resources.ApplyResources(this.m_lbl_byte10, "m_lbl_byte10");
            this.m_lbl_byte10.Name = "m_lbl_byte10";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte10, resources.GetString("m_lbl_byte10.ToolTip"));
            // 
            // m_lbl_byte15
            // 
            resources.ApplyResources(this.m_lbl_byte15, "m_lbl_byte15");
            this.m_lbl_byte15.Name = "m_lbl_byte15";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte15, resources.GetString("m_lbl_byte15.ToolTip"));
            // 
            // m_lbl_byte14
            // 
            resources.ApplyResources(this.m_lbl_byte14, "m_lbl_byte14");
            this.m_lbl_byte14.Name = "m_lbl_byte14";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte14, resources.GetString("m_lbl_byte14.ToolTip"));
            // 
            // m_lbl_byte11
            // 
            resources.ApplyResources(this.m_lbl_byte11, "m_lbl_byte11");
            this.m_lbl_byte11.Name = "m_lbl_byte11";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte11, resources.GetString("m_lbl_byte11.ToolTip"));
            // 
            // m_lbl_byte13
            // 
            resources.ApplyResources(this.m_lbl_byte13, "m_lbl_byte13");
            this.m_lbl_byte13.Name = "m_lbl_byte13";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte13, resources.GetString("m_lbl_byte13.ToolTip"));
            // 
            // m_lbl_byte12
            // 
            resources.ApplyResources(this.m_lbl_byte12, "m_lbl_byte12");
            this.m_lbl_byte12.Name = "m_lbl_byte12";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_byte12, resources.GetString("m_lbl_byte12.ToolTip"));
            // 
            // m_btn_enh_clear
            // 
            resources.ApplyResources(this.m_btn_enh_clear, "m_btn_enh_clear");
            this.m_btn_enh_clear.Name = "m_btn_enh_clear";
            this.m_tooltip_adc.SetToolTip(this.m_btn_enh_clear, resources.GetString("m_btn_enh_clear.ToolTip"));
            this.m_btn_enh_clear.Click += new EventHandler(this.m_btn_enh_clear_Click);
            // 
            // m_grp_enh_adr_trigger
            // 
            resources.ApplyResources(this.m_grp_enh_adr_trigger, "m_grp_enh_adr_trigger");
            this.m_grp_enh_adr_trigger.Controls.Add(this.m_tlp_enh_adr_trigger);
            this.m_grp_enh_adr_trigger.Name = "m_grp_enh_adr_trigger";
            this.m_grp_enh_adr_trigger.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_enh_adr_trigger, resources.GetString("m_grp_enh_adr_trigger.ToolTip"));
            // 
            // m_tlp_enh_adr_trigger
            // 
            resources.ApplyResources(this.m_tlp_enh_adr_trigger, "m_tlp_enh_adr_trigger");
            this.m_tlp_enh_adr_trigger.Controls.Add(this.m_chk_adr_enable, 0, 0);
            this.m_tlp_enh_adr_trigger.Controls.Add(this.m_cmb_enh_adr_rw, 2, 0);
            this.m_tlp_enh_adr_trigger.Controls.Add(this.m_adr_enh, 1, 0);
            this.m_tlp_enh_adr_trigger.Name = "m_tlp_enh_adr_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_enh_adr_trigger, resources.GetString("m_tlp_enh_adr_trigger.ToolTip"));
            // 
            // m_chk_adr_enable
            // 
            resources.ApplyResources(this.m_chk_adr_enable, "m_chk_adr_enable");
            this.m_chk_adr_enable.Name = "m_chk_adr_enable";
            this.m_tooltip_adc.SetToolTip(this.m_chk_adr_enable, resources.GetString("m_chk_adr_enable.ToolTip"));
            this.m_chk_adr_enable.CheckedChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_cmb_enh_adr_rw
            // 
            resources.ApplyResources(this.m_cmb_enh_adr_rw, "m_cmb_enh_adr_rw");
            this.m_cmb_enh_adr_rw.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmb_enh_adr_rw.Items.AddRange(new object[] {
                resources.GetString("m_cmb_enh_adr_rw.Items"),
                resources.GetString("m_cmb_enh_adr_rw.Items1"),
                resources.GetString("m_cmb_enh_adr_rw.Items2")});
            this.m_cmb_enh_adr_rw.Name = "m_cmb_enh_adr_rw";
            this.m_tooltip_adc.SetToolTip(this.m_cmb_enh_adr_rw, resources.GetString("m_cmb_enh_adr_rw.ToolTip"));
            this.m_cmb_enh_adr_rw.SelectedIndexChanged += new EventHandler(this.EnableDisableReset);
            // 
            // m_grp_pretrigger
            // 
            resources.ApplyResources(this.m_grp_pretrigger, "m_grp_pretrigger");
            this.m_grp_pretrigger.Controls.Add(this.m_tlp_pretrigger);
            this.m_grp_pretrigger.Name = "m_grp_pretrigger";
            this.m_grp_pretrigger.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_pretrigger, resources.GetString("m_grp_pretrigger.ToolTip"));
            // 
            // m_tlp_pretrigger
            // 
            resources.ApplyResources(this.m_tlp_pretrigger, "m_tlp_pretrigger");
            this.m_tlp_pretrigger.Controls.Add(this.m_pic_pretrigger, 0, 2);
            this.m_tlp_pretrigger.Controls.Add(this.m_lbl_pretrigger, 1, 0);
            this.m_tlp_pretrigger.Controls.Add(this.m_nmb_pretrigger, 0, 0);
            this.m_tlp_pretrigger.Controls.Add(this.m_trk_pretrigger, 0, 1);
            this.m_tlp_pretrigger.Controls.Add(this.m_tlp_pretrigger_axis, 0, 3);
            this.m_tlp_pretrigger.Name = "m_tlp_pretrigger";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_pretrigger, resources.GetString("m_tlp_pretrigger.ToolTip"));
            // 
            // m_lbl_pretrigger
            // 
            resources.ApplyResources(this.m_lbl_pretrigger, "m_lbl_pretrigger");
            this.m_lbl_pretrigger.Name = "m_lbl_pretrigger";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_pretrigger, resources.GetString("m_lbl_pretrigger.ToolTip"));
            // 
            // m_nmb_pretrigger
            // 
            resources.ApplyResources(this.m_nmb_pretrigger, "m_nmb_pretrigger");
            this.m_nmb_pretrigger.Name = "m_nmb_pretrigger";
            this.m_tooltip_adc.SetToolTip(this.m_nmb_pretrigger, resources.GetString("m_nmb_pretrigger.ToolTip"));
            this.m_nmb_pretrigger.ValueChanged += new EventHandler(this.m_nmb_pretrigger_ValueChanged);
            // 
            // m_trk_pretrigger
            // 
            resources.ApplyResources(this.m_trk_pretrigger, "m_trk_pretrigger");
            this.m_tlp_pretrigger.SetColumnSpan(this.m_trk_pretrigger, 2);
            this.m_trk_pretrigger.Name = "m_trk_pretrigger";
            this.m_trk_pretrigger.Tag = "";
            this.m_tooltip_adc.SetToolTip(this.m_trk_pretrigger, resources.GetString("m_trk_pretrigger.ToolTip"));
            this.m_trk_pretrigger.ValueChanged += new EventHandler(this.m_trk_pretrigger_ValueChanged);
            // 
            // m_tlp_pretrigger_axis
            // 
            resources.ApplyResources(this.m_tlp_pretrigger_axis, "m_tlp_pretrigger_axis");
            this.m_tlp_pretrigger.SetColumnSpan(this.m_tlp_pretrigger_axis, 2);
            this.m_tlp_pretrigger_axis.Controls.Add(this.m_lbl_pretrigger_post, 0, 0);
            this.m_tlp_pretrigger_axis.Controls.Add(this.m_lbl_pretrigger_pre, 0, 0);
            this.m_tlp_pretrigger_axis.Controls.Add(this.m_lbl_pretrigger_start, 0, 0);
            this.m_tlp_pretrigger_axis.Name = "m_tlp_pretrigger_axis";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_pretrigger_axis, resources.GetString("m_tlp_pretrigger_axis.ToolTip"));
            // 
            // m_lbl_pretrigger_post
            // 
            resources.ApplyResources(this.m_lbl_pretrigger_post, "m_lbl_pretrigger_post");
            this.m_lbl_pretrigger_post.Name = "m_lbl_pretrigger_post";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_pretrigger_post, resources.GetString("m_lbl_pretrigger_post.ToolTip"));
            // 
            // m_lbl_pretrigger_pre
            // 
            resources.ApplyResources(this.m_lbl_pretrigger_pre, "m_lbl_pretrigger_pre");
            this.m_lbl_pretrigger_pre.Name = "m_lbl_pretrigger_pre";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_pretrigger_pre, resources.GetString("m_lbl_pretrigger_pre.ToolTip"));
            // 
            // m_lbl_pretrigger_start
            // 
            resources.ApplyResources(this.m_lbl_pretrigger_start, "m_lbl_pretrigger_start");
            this.m_lbl_pretrigger_start.Name = "m_lbl_pretrigger_start";
            this.m_tooltip_adc.SetToolTip(this.m_lbl_pretrigger_start, resources.GetString("m_lbl_pretrigger_start.ToolTip"));
            // 
            // m_grp_samplerate
            // 
            resources.ApplyResources(this.m_grp_samplerate, "m_grp_samplerate");
            this.m_grp_samplerate.Controls.Add(this.m_cmb_samplerate);
            this.m_grp_samplerate.Name = "m_grp_samplerate";
            this.m_grp_samplerate.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_samplerate, resources.GetString("m_grp_samplerate.ToolTip"));
            // 
            // m_cmb_samplerate
            // 
            resources.ApplyResources(this.m_cmb_samplerate, "m_cmb_samplerate");
            this.m_cmb_samplerate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cmb_samplerate.Name = "m_cmb_samplerate";
            this.m_tooltip_adc.SetToolTip(this.m_cmb_samplerate, resources.GetString("m_cmb_samplerate.ToolTip"));
            this.m_cmb_samplerate.SelectedIndexChanged += new EventHandler(this.m_cmb_samplerate_SelectedIndexChanged);
            // 
            // m_btn_cancel
            // 
            resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
            this.m_btn_cancel.DialogResult = DialogResult.Cancel;
            this.m_btn_cancel.Name = "m_btn_cancel";
            this.m_tooltip_adc.SetToolTip(this.m_btn_cancel, resources.GetString("m_btn_cancel.ToolTip"));
            // 
            // m_btn_ok
            // 
            resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
            this.m_btn_ok.DialogResult = DialogResult.OK;
            this.m_btn_ok.Name = "m_btn_ok";
            this.m_tooltip_adc.SetToolTip(this.m_btn_ok, resources.GetString("m_btn_ok.ToolTip"));
            // 
            // m_btn_reset
            // 
            resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
            this.m_btn_reset.Name = "m_btn_reset";
            this.m_tooltip_adc.SetToolTip(this.m_btn_reset, resources.GetString("m_btn_reset.ToolTip"));
            this.m_btn_reset.Click += new EventHandler(this.m_btn_reset_Click);
            // 
            // m_grp_trigger_sel
            // 
            resources.ApplyResources(this.m_grp_trigger_sel, "m_grp_trigger_sel");
            this.m_grp_trigger_sel.Controls.Add(this.m_tlp_trigger_sel);
            this.m_grp_trigger_sel.Name = "m_grp_trigger_sel";
            this.m_grp_trigger_sel.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_trigger_sel, resources.GetString("m_grp_trigger_sel.ToolTip"));
            // 
            // m_tlp_trigger_sel
            // 
            resources.ApplyResources(this.m_tlp_trigger_sel, "m_tlp_trigger_sel");
            this.m_tlp_trigger_sel.Controls.Add(this.m_rd_event_trigger, 0, 0);
            this.m_tlp_trigger_sel.Controls.Add(this.m_rd_enh_tigger, 0, 2);
            this.m_tlp_trigger_sel.Controls.Add(this.m_rd_msg_trigger, 0, 1);
            this.m_tlp_trigger_sel.Name = "m_tlp_trigger_sel";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_trigger_sel, resources.GetString("m_tlp_trigger_sel.ToolTip"));
            // 
            // m_rd_event_trigger
            // 
            resources.ApplyResources(this.m_rd_event_trigger, "m_rd_event_trigger");
            this.m_rd_event_trigger.Checked = true;
            this.m_rd_event_trigger.Name = "m_rd_event_trigger";
            this.m_rd_event_trigger.TabStop = true;
            this.m_tooltip_adc.SetToolTip(this.m_rd_event_trigger, resources.GetString("m_rd_event_trigger.ToolTip"));
            this.m_rd_event_trigger.CheckedChanged += new EventHandler(this.ActivateOneTabPage);
            // 
            // m_rd_enh_tigger
            // 
            resources.ApplyResources(this.m_rd_enh_tigger, "m_rd_enh_tigger");
            this.m_rd_enh_tigger.Name = "m_rd_enh_tigger";
            this.m_tooltip_adc.SetToolTip(this.m_rd_enh_tigger, resources.GetString("m_rd_enh_tigger.ToolTip"));
            this.m_rd_enh_tigger.CheckedChanged += new EventHandler(this.ActivateOneTabPage);
            // 
            // m_rd_msg_trigger
            // 
            resources.ApplyResources(this.m_rd_msg_trigger, "m_rd_msg_trigger");
            this.m_rd_msg_trigger.Name = "m_rd_msg_trigger";
            this.m_tooltip_adc.SetToolTip(this.m_rd_msg_trigger, resources.GetString("m_rd_msg_trigger.ToolTip"));
            this.m_rd_msg_trigger.CheckedChanged += new EventHandler(this.ActivateOneTabPage);
            // 
            // m_tlp_buttons
            // 
            resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
            this.m_tlp_buttons.Controls.Add(this.m_btn_ok, 1, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
            this.m_tlp_buttons.Controls.Add(this.m_btn_reset, 0, 0);
            this.m_tlp_buttons.Name = "m_tlp_buttons";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_buttons, resources.GetString("m_tlp_buttons.ToolTip"));
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_tab_trigger, 0, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_samplerate, 1, 0);
            this.m_tlp_main.Controls.Add(this.m_grp_trigger_sel, 1, 2);
            this.m_tlp_main.Controls.Add(this.m_grp_pretrigger, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 1, 4);
            this.m_tlp_main.Controls.Add(this.m_grp_misc, 1, 3);
            this.m_tlp_main.Name = "m_tlp_main";
            this.m_tooltip_adc.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
            // 
            // m_grp_misc
            // 
            resources.ApplyResources(this.m_grp_misc, "m_grp_misc");
            this.m_grp_misc.Controls.Add(this.m_chk_automatic_restart);
            this.m_grp_misc.Name = "m_grp_misc";
            this.m_grp_misc.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_grp_misc, resources.GetString("m_grp_misc.ToolTip"));
            // 
            // m_chk_automatic_restart
            // 
            resources.ApplyResources(this.m_chk_automatic_restart, "m_chk_automatic_restart");
            this.m_chk_automatic_restart.Name = "m_chk_automatic_restart";
            this.m_tooltip_adc.SetToolTip(this.m_chk_automatic_restart, resources.GetString("m_chk_automatic_restart.ToolTip"));
            this.m_chk_automatic_restart.UseVisualStyleBackColor = true;
            // 
            // m_pic_pretrigger
            // 
            resources.ApplyResources(this.m_pic_pretrigger, "m_pic_pretrigger");
            this.m_pic_pretrigger.BorderStyle = BorderStyle.Fixed3D;
            this.m_tlp_pretrigger.SetColumnSpan(this.m_pic_pretrigger, 2);
            this.m_pic_pretrigger.Name = "m_pic_pretrigger";
            this.m_pic_pretrigger.TabStop = false;
            this.m_tooltip_adc.SetToolTip(this.m_pic_pretrigger, resources.GetString("m_pic_pretrigger.ToolTip"));
            // 
            // m_din_36
            // 
            resources.ApplyResources(this.m_din_36, "m_din_36");
            this.m_din_36.AllowBinary = true;
            this.m_din_36.AllowDecimal = true;
            this.m_din_36.AllowHexadecimal = true;
            this.m_din_36.DontCare = 0;
            this.m_din_36.DontCareEnabled = true;
            this.m_din_36.Format = DataFormat.Hexadecimal;
            this.m_din_36.Name = "m_din_36";
            this.m_tooltip_adc.SetToolTip(this.m_din_36, resources.GetString("m_din_36.ToolTip"));
            this.m_din_36.Value = 0;
            this.m_din_36.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_1
            // 
            resources.ApplyResources(this.m_din_1, "m_din_1");
            this.m_din_1.AllowBinary = true;
            this.m_din_1.AllowDecimal = true;
            this.m_din_1.AllowHexadecimal = true;
            this.m_din_1.DontCare = 0;
            this.m_din_1.DontCareEnabled = true;
            this.m_din_1.Format = DataFormat.Hexadecimal;
            this.m_din_1.Name = "m_din_1";
            this.m_tooltip_adc.SetToolTip(this.m_din_1, resources.GetString("m_din_1.ToolTip"));
            this.m_din_1.Value = 0;
            this.m_din_1.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_35
            // 
            resources.ApplyResources(this.m_din_35, "m_din_35");
            this.m_din_35.AllowBinary = true;
            this.m_din_35.AllowDecimal = true;
            this.m_din_35.AllowHexadecimal = true;
            this.m_din_35.DontCare = 0;
            this.m_din_35.DontCareEnabled = true;
            this.m_din_35.Format = DataFormat.Hexadecimal;
            this.m_din_35.Name = "m_din_35";
            this.m_tooltip_adc.SetToolTip(this.m_din_35, resources.GetString("m_din_35.ToolTip"));
            this.m_din_35.Value = 0;
            this.m_din_35.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_34
            // 
            resources.ApplyResources(this.m_din_34, "m_din_34");
            this.m_din_34.AllowBinary = true;
            this.m_din_34.AllowDecimal = true;
            this.m_din_34.AllowHexadecimal = true;
            this.m_din_34.DontCare = 0;
            this.m_din_34.DontCareEnabled = true;
            this.m_din_34.Format = DataFormat.Hexadecimal;
            this.m_din_34.Name = "m_din_34";
            this.m_tooltip_adc.SetToolTip(this.m_din_34, resources.GetString("m_din_34.ToolTip"));
            this.m_din_34.Value = 0;
            this.m_din_34.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_2
            // 
            resources.ApplyResources(this.m_din_2, "m_din_2");
            this.m_din_2.AllowBinary = true;
            this.m_din_2.AllowDecimal = true;
            this.m_din_2.AllowHexadecimal = true;
            this.m_din_2.DontCare = 0;
            this.m_din_2.DontCareEnabled = true;
            this.m_din_2.Format = DataFormat.Hexadecimal;
            this.m_din_2.Name = "m_din_2";
            this.m_tooltip_adc.SetToolTip(this.m_din_2, resources.GetString("m_din_2.ToolTip"));
            this.m_din_2.Value = 0;
            this.m_din_2.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_33
            // 
            resources.ApplyResources(this.m_din_33, "m_din_33");
            this.m_din_33.AllowBinary = true;
            this.m_din_33.AllowDecimal = true;
            this.m_din_33.AllowHexadecimal = true;
            this.m_din_33.DontCare = 0;
            this.m_din_33.DontCareEnabled = true;
            this.m_din_33.Format = DataFormat.Hexadecimal;
            this.m_din_33.Name = "m_din_33";
            this.m_tooltip_adc.SetToolTip(this.m_din_33, resources.GetString("m_din_33.ToolTip"));
            this.m_din_33.Value = 0;
            this.m_din_33.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_3
            // 
            resources.ApplyResources(this.m_din_3, "m_din_3");
            this.m_din_3.AllowBinary = true;
            this.m_din_3.AllowDecimal = true;
            this.m_din_3.AllowHexadecimal = true;
            this.m_din_3.DontCare = 0;
            this.m_din_3.DontCareEnabled = true;
            this.m_din_3.Format = DataFormat.Hexadecimal;
            this.m_din_3.Name = "m_din_3";
            this.m_tooltip_adc.SetToolTip(this.m_din_3, resources.GetString("m_din_3.ToolTip"));
            this.m_din_3.Value = 0;
            this.m_din_3.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_32
            // 
            resources.ApplyResources(this.m_din_32, "m_din_32");
            this.m_din_32.AllowBinary = true;
            this.m_din_32.AllowDecimal = true;
            this.m_din_32.AllowHexadecimal = true;
            this.m_din_32.DontCare = 0;
            this.m_din_32.DontCareEnabled = true;
            this.m_din_32.Format = DataFormat.Hexadecimal;
            this.m_din_32.Name = "m_din_32";
            this.m_tooltip_adc.SetToolTip(this.m_din_32, resources.GetString("m_din_32.ToolTip"));
            this.m_din_32.Value = 0;
            this.m_din_32.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_31
            // 
            resources.ApplyResources(this.m_din_31, "m_din_31");
            this.m_din_31.AllowBinary = true;
            this.m_din_31.AllowDecimal = true;
            this.m_din_31.AllowHexadecimal = true;
            this.m_din_31.DontCare = 0;
            this.m_din_31.DontCareEnabled = true;
            this.m_din_31.Format = DataFormat.Hexadecimal;
            this.m_din_31.Name = "m_din_31";
            this.m_tooltip_adc.SetToolTip(this.m_din_31, resources.GetString("m_din_31.ToolTip"));
            this.m_din_31.Value = 0;
            this.m_din_31.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_4
            // 
            resources.ApplyResources(this.m_din_4, "m_din_4");
            this.m_din_4.AllowBinary = true;
            this.m_din_4.AllowDecimal = true;
            this.m_din_4.AllowHexadecimal = true;
            this.m_din_4.DontCare = 0;
            this.m_din_4.DontCareEnabled = true;
            this.m_din_4.Format = DataFormat.Hexadecimal;
            this.m_din_4.Name = "m_din_4";
            this.m_tooltip_adc.SetToolTip(this.m_din_4, resources.GetString("m_din_4.ToolTip"));
            this.m_din_4.Value = 0;
            this.m_din_4.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_30
            // 
            resources.ApplyResources(this.m_din_30, "m_din_30");
            this.m_din_30.AllowBinary = true;
            this.m_din_30.AllowDecimal = true;
            this.m_din_30.AllowHexadecimal = true;
            this.m_din_30.DontCare = 0;
            this.m_din_30.DontCareEnabled = true;
            this.m_din_30.Format = DataFormat.Hexadecimal;
            this.m_din_30.Name = "m_din_30";
            this.m_tooltip_adc.SetToolTip(this.m_din_30, resources.GetString("m_din_30.ToolTip"));
            this.m_din_30.Value = 0;
            this.m_din_30.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_29
            // 
            resources.ApplyResources(this.m_din_29, "m_din_29");
            this.m_din_29.AllowBinary = true;
            this.m_din_29.AllowDecimal = true;
            this.m_din_29.AllowHexadecimal = true;
            this.m_din_29.DontCare = 0;
            this.m_din_29.DontCareEnabled = true;
            this.m_din_29.Format = DataFormat.Hexadecimal;
            this.m_din_29.Name = "m_din_29";
            this.m_tooltip_adc.SetToolTip(this.m_din_29, resources.GetString("m_din_29.ToolTip"));
            this.m_din_29.Value = 0;
            this.m_din_29.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_5
            // 
            resources.ApplyResources(this.m_din_5, "m_din_5");
            this.m_din_5.AllowBinary = true;
            this.m_din_5.AllowDecimal = true;
            this.m_din_5.AllowHexadecimal = true;
            this.m_din_5.DontCare = 0;
            this.m_din_5.DontCareEnabled = true;
            this.m_din_5.Format = DataFormat.Hexadecimal;
            this.m_din_5.Name = "m_din_5";
            this.m_tooltip_adc.SetToolTip(this.m_din_5, resources.GetString("m_din_5.ToolTip"));
            this.m_din_5.Value = 0;
            this.m_din_5.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_28
            // 
            resources.ApplyResources(this.m_din_28, "m_din_28");
            this.m_din_28.AllowBinary = true;
            this.m_din_28.AllowDecimal = true;
            this.m_din_28.AllowHexadecimal = true;
            this.m_din_28.DontCare = 0;
            this.m_din_28.DontCareEnabled = true;
            this.m_din_28.Format = DataFormat.Hexadecimal;
            this.m_din_28.Name = "m_din_28";
            this.m_tooltip_adc.SetToolTip(this.m_din_28, resources.GetString("m_din_28.ToolTip"));
            this.m_din_28.Value = 0;
            this.m_din_28.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_27
            // 
            resources.ApplyResources(this.m_din_27, "m_din_27");
            this.m_din_27.AllowBinary = true;
            this.m_din_27.AllowDecimal = true;
            this.m_din_27.AllowHexadecimal = true;
            this.m_din_27.DontCare = 0;
            this.m_din_27.DontCareEnabled = true;
            this.m_din_27.Format = DataFormat.Hexadecimal;
            this.m_din_27.Name = "m_din_27";
            this.m_tooltip_adc.SetToolTip(this.m_din_27, resources.GetString("m_din_27.ToolTip"));
            this.m_din_27.Value = 0;
            this.m_din_27.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_6
            // 
            resources.ApplyResources(this.m_din_6, "m_din_6");
            this.m_din_6.AllowBinary = true;
            this.m_din_6.AllowDecimal = true;
            this.m_din_6.AllowHexadecimal = true;
            this.m_din_6.DontCare = 0;
            this.m_din_6.DontCareEnabled = true;
            this.m_din_6.Format = DataFormat.Hexadecimal;
            this.m_din_6.Name = "m_din_6";
            this.m_tooltip_adc.SetToolTip(this.m_din_6, resources.GetString("m_din_6.ToolTip"));
            this.m_din_6.Value = 0;
            this.m_din_6.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_26
            // 
            resources.ApplyResources(this.m_din_26, "m_din_26");
            this.m_din_26.AllowBinary = true;
            this.m_din_26.AllowDecimal = true;
            this.m_din_26.AllowHexadecimal = true;
            this.m_din_26.DontCare = 0;
            this.m_din_26.DontCareEnabled = true;
            this.m_din_26.Format = DataFormat.Hexadecimal;
            this.m_din_26.Name = "m_din_26";
            this.m_tooltip_adc.SetToolTip(this.m_din_26, resources.GetString("m_din_26.ToolTip"));
            this.m_din_26.Value = 0;
            this.m_din_26.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_25
            // 
            resources.ApplyResources(this.m_din_25, "m_din_25");
            this.m_din_25.AllowBinary = true;
            this.m_din_25.AllowDecimal = true;
            this.m_din_25.AllowHexadecimal = true;
            this.m_din_25.DontCare = 0;
            this.m_din_25.DontCareEnabled = true;
            this.m_din_25.Format = DataFormat.Hexadecimal;
            this.m_din_25.Name = "m_din_25";
            this.m_tooltip_adc.SetToolTip(this.m_din_25, resources.GetString("m_din_25.ToolTip"));
            this.m_din_25.Value = 0;
            this.m_din_25.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_7
            // 
            resources.ApplyResources(this.m_din_7, "m_din_7");
            this.m_din_7.AllowBinary = true;
            this.m_din_7.AllowDecimal = true;
            this.m_din_7.AllowHexadecimal = true;
            this.m_din_7.DontCare = 0;
            this.m_din_7.DontCareEnabled = true;
            this.m_din_7.Format = DataFormat.Hexadecimal;
            this.m_din_7.Name = "m_din_7";
            this.m_tooltip_adc.SetToolTip(this.m_din_7, resources.GetString("m_din_7.ToolTip"));
            this.m_din_7.Value = 0;
            this.m_din_7.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_24
            // 
            resources.ApplyResources(this.m_din_24, "m_din_24");
            this.m_din_24.AllowBinary = true;
            this.m_din_24.AllowDecimal = true;
            this.m_din_24.AllowHexadecimal = true;
            this.m_din_24.DontCare = 0;
            this.m_din_24.DontCareEnabled = true;
            this.m_din_24.Format = DataFormat.Hexadecimal;
            this.m_din_24.Name = "m_din_24";
            this.m_tooltip_adc.SetToolTip(this.m_din_24, resources.GetString("m_din_24.ToolTip"));
            this.m_din_24.Value = 0;
            this.m_din_24.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_23
            // 
            resources.ApplyResources(this.m_din_23, "m_din_23");
            this.m_din_23.AllowBinary = true;
            this.m_din_23.AllowDecimal = true;
            this.m_din_23.AllowHexadecimal = true;
            this.m_din_23.DontCare = 0;
            this.m_din_23.DontCareEnabled = true;
            this.m_din_23.Format = DataFormat.Hexadecimal;
            this.m_din_23.Name = "m_din_23";
            this.m_tooltip_adc.SetToolTip(this.m_din_23, resources.GetString("m_din_23.ToolTip"));
            this.m_din_23.Value = 0;
            this.m_din_23.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_8
            // 
            resources.ApplyResources(this.m_din_8, "m_din_8");
            this.m_din_8.AllowBinary = true;
            this.m_din_8.AllowDecimal = true;
            this.m_din_8.AllowHexadecimal = true;
            this.m_din_8.DontCare = 0;
            this.m_din_8.DontCareEnabled = true;
            this.m_din_8.Format = DataFormat.Hexadecimal;
            this.m_din_8.Name = "m_din_8";
            this.m_tooltip_adc.SetToolTip(this.m_din_8, resources.GetString("m_din_8.ToolTip"));
            this.m_din_8.Value = 0;
            this.m_din_8.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_22
            // 
            resources.ApplyResources(this.m_din_22, "m_din_22");
            this.m_din_22.AllowBinary = true;
            this.m_din_22.AllowDecimal = true;
            this.m_din_22.AllowHexadecimal = true;
            this.m_din_22.DontCare = 0;
            this.m_din_22.DontCareEnabled = true;
            this.m_din_22.Format = DataFormat.Hexadecimal;
            this.m_din_22.Name = "m_din_22";
            this.m_tooltip_adc.SetToolTip(this.m_din_22, resources.GetString("m_din_22.ToolTip"));
            this.m_din_22.Value = 0;
            this.m_din_22.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_21
            // 
            resources.ApplyResources(this.m_din_21, "m_din_21");
            this.m_din_21.AllowBinary = true;
            this.m_din_21.AllowDecimal = true;
            this.m_din_21.AllowHexadecimal = true;
            this.m_din_21.DontCare = 0;
            this.m_din_21.DontCareEnabled = true;
            this.m_din_21.Format = DataFormat.Hexadecimal;
            this.m_din_21.Name = "m_din_21";
            this.m_tooltip_adc.SetToolTip(this.m_din_21, resources.GetString("m_din_21.ToolTip"));
            this.m_din_21.Value = 0;
            this.m_din_21.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_9
            // 
            resources.ApplyResources(this.m_din_9, "m_din_9");
            this.m_din_9.AllowBinary = true;
            this.m_din_9.AllowDecimal = true;
            this.m_din_9.AllowHexadecimal = true;
            this.m_din_9.DontCare = 0;
            this.m_din_9.DontCareEnabled = true;
            this.m_din_9.Format = DataFormat.Hexadecimal;
            this.m_din_9.Name = "m_din_9";
            this.m_tooltip_adc.SetToolTip(this.m_din_9, resources.GetString("m_din_9.ToolTip"));
            this.m_din_9.Value = 0;
            this.m_din_9.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_20
            // 
            resources.ApplyResources(this.m_din_20, "m_din_20");
            this.m_din_20.AllowBinary = true;
            this.m_din_20.AllowDecimal = true;
            this.m_din_20.AllowHexadecimal = true;
            this.m_din_20.DontCare = 0;
            this.m_din_20.DontCareEnabled = true;
            this.m_din_20.Format = DataFormat.Hexadecimal;
            this.m_din_20.Name = "m_din_20";
            this.m_tooltip_adc.SetToolTip(this.m_din_20, resources.GetString("m_din_20.ToolTip"));
            this.m_din_20.Value = 0;
            this.m_din_20.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_19
            // 
            resources.ApplyResources(this.m_din_19, "m_din_19");
            this.m_din_19.AllowBinary = true;
            this.m_din_19.AllowDecimal = true;
            this.m_din_19.AllowHexadecimal = true;
            this.m_din_19.DontCare = 0;
            this.m_din_19.DontCareEnabled = true;
            this.m_din_19.Format = DataFormat.Hexadecimal;
            this.m_din_19.Name = "m_din_19";
            this.m_tooltip_adc.SetToolTip(this.m_din_19, resources.GetString("m_din_19.ToolTip"));
            this.m_din_19.Value = 0;
            this.m_din_19.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_10
            // 
            resources.ApplyResources(this.m_din_10, "m_din_10");
            this.m_din_10.AllowBinary = true;
            this.m_din_10.AllowDecimal = true;
            this.m_din_10.AllowHexadecimal = true;
            this.m_din_10.DontCare = 0;
            this.m_din_10.DontCareEnabled = true;
            this.m_din_10.Format = DataFormat.Hexadecimal;
            this.m_din_10.Name = "m_din_10";
            this.m_tooltip_adc.SetToolTip(this.m_din_10, resources.GetString("m_din_10.ToolTip"));
            this.m_din_10.Value = 0;
            this.m_din_10.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_18
            // 
            resources.ApplyResources(this.m_din_18, "m_din_18");
            this.m_din_18.AllowBinary = true;
            this.m_din_18.AllowDecimal = true;
            this.m_din_18.AllowHexadecimal = true;
            this.m_din_18.DontCare = 0;
            this.m_din_18.DontCareEnabled = true;
            this.m_din_18.Format = DataFormat.Hexadecimal;
            this.m_din_18.Name = "m_din_18";
            this.m_tooltip_adc.SetToolTip(this.m_din_18, resources.GetString("m_din_18.ToolTip"));
            this.m_din_18.Value = 0;
            this.m_din_18.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_17
            // 
            resources.ApplyResources(this.m_din_17, "m_din_17");
            this.m_din_17.AllowBinary = true;
            this.m_din_17.AllowDecimal = true;
            this.m_din_17.AllowHexadecimal = true;
            this.m_din_17.DontCare = 0;
            this.m_din_17.DontCareEnabled = true;
            this.m_din_17.Format = DataFormat.Hexadecimal;
            this.m_din_17.Name = "m_din_17";
            this.m_tooltip_adc.SetToolTip(this.m_din_17, resources.GetString("m_din_17.ToolTip"));
            this.m_din_17.Value = 0;
            this.m_din_17.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_11
            // 
            resources.ApplyResources(this.m_din_11, "m_din_11");
            this.m_din_11.AllowBinary = true;
            this.m_din_11.AllowDecimal = true;
            this.m_din_11.AllowHexadecimal = true;
            this.m_din_11.DontCare = 0;
            this.m_din_11.DontCareEnabled = true;
            this.m_din_11.Format = DataFormat.Hexadecimal;
            this.m_din_11.Name = "m_din_11";
            this.m_tooltip_adc.SetToolTip(this.m_din_11, resources.GetString("m_din_11.ToolTip"));
            this.m_din_11.Value = 0;
            this.m_din_11.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_16
            // 
            resources.ApplyResources(this.m_din_16, "m_din_16");
            this.m_din_16.AllowBinary = true;
            this.m_din_16.AllowDecimal = true;
            this.m_din_16.AllowHexadecimal = true;
            this.m_din_16.DontCare = 0;
            this.m_din_16.DontCareEnabled = true;
            this.m_din_16.Format = DataFormat.Hexadecimal;
            this.m_din_16.Name = "m_din_16";
            this.m_tooltip_adc.SetToolTip(this.m_din_16, resources.GetString("m_din_16.ToolTip"));
            this.m_din_16.Value = 0;
            this.m_din_16.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_15
            // 
            resources.ApplyResources(this.m_din_15, "m_din_15");
            this.m_din_15.AllowBinary = true;
            this.m_din_15.AllowDecimal = true;
            this.m_din_15.AllowHexadecimal = true;
            this.m_din_15.DontCare = 0;
            this.m_din_15.DontCareEnabled = true;
            this.m_din_15.Format = DataFormat.Hexadecimal;
            this.m_din_15.Name = "m_din_15";
            this.m_tooltip_adc.SetToolTip(this.m_din_15, resources.GetString("m_din_15.ToolTip"));
            this.m_din_15.Value = 0;
            this.m_din_15.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_12
            // 
            resources.ApplyResources(this.m_din_12, "m_din_12");
            this.m_din_12.AllowBinary = true;
            this.m_din_12.AllowDecimal = true;
            this.m_din_12.AllowHexadecimal = true;
            this.m_din_12.DontCare = 0;
            this.m_din_12.DontCareEnabled = true;
            this.m_din_12.Format = DataFormat.Hexadecimal;
            this.m_din_12.Name = "m_din_12";
            this.m_tooltip_adc.SetToolTip(this.m_din_12, resources.GetString("m_din_12.ToolTip"));
            this.m_din_12.Value = 0;
            this.m_din_12.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_14
            // 
            resources.ApplyResources(this.m_din_14, "m_din_14");
            this.m_din_14.AllowBinary = true;
            this.m_din_14.AllowDecimal = true;
            this.m_din_14.AllowHexadecimal = true;
            this.m_din_14.DontCare = 0;
            this.m_din_14.DontCareEnabled = true;
            this.m_din_14.Format = DataFormat.Hexadecimal;
            this.m_din_14.Name = "m_din_14";
            this.m_tooltip_adc.SetToolTip(this.m_din_14, resources.GetString("m_din_14.ToolTip"));
            this.m_din_14.Value = 0;
            this.m_din_14.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_din_13
            // 
            resources.ApplyResources(this.m_din_13, "m_din_13");
            this.m_din_13.AllowBinary = true;
            this.m_din_13.AllowDecimal = true;
            this.m_din_13.AllowHexadecimal = true;
            this.m_din_13.DontCare = 0;
            this.m_din_13.DontCareEnabled = true;
            this.m_din_13.Format = DataFormat.Hexadecimal;
            this.m_din_13.Name = "m_din_13";
            this.m_tooltip_adc.SetToolTip(this.m_din_13, resources.GetString("m_din_13.ToolTip"));
            this.m_din_13.Value = 0;
            this.m_din_13.ValueChanged += new EventHandler<ByteInputControl.EventArgsByteInput>(this.m_din_ValueChanged);
            // 
            // m_adr_enh
            // 
            resources.ApplyResources(this.m_adr_enh, "m_adr_enh");
            this.m_adr_enh.AddressType = AddressType.I2C_SMB;
            this.m_adr_enh.BackColor = SystemColors.Control;
            this.m_adr_enh.Name = "m_adr_enh";
            this.m_adr_enh.TenBitAddressEnabled = false;
            this.m_tooltip_adc.SetToolTip(this.m_adr_enh, resources.GetString("m_adr_enh.ToolTip"));
            this.m_adr_enh.AddressInputChanged += new EventHandler<AddressInputControl.EventArgsAddressInput>(this.m_adr_enh_AddressInputChanged);
            // 
            // AdcConfigDialog
            // 
            this.AcceptButton = this.m_btn_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.m_btn_cancel;
            this.Controls.Add(this.m_tlp_main);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdcConfigDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.m_tooltip_adc.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.m_tab_trigger.ResumeLayout(false);
            this.m_tab_page_event.ResumeLayout(false);
            this.m_pnl_events.ResumeLayout(false);
            this.m_pnl_events.PerformLayout();
            this.m_tlp_event_trigger.ResumeLayout(false);
            this.m_tlp_event_trigger.PerformLayout();
            this.m_grp_i2c_event.ResumeLayout(false);
            this.m_grp_i2c_event.PerformLayout();
            this.m_tlp_i2c_event.ResumeLayout(false);
            this.m_tlp_i2c_event.PerformLayout();
            this.m_grp_tst.ResumeLayout(false);
            this.m_grp_tst.PerformLayout();
            this.m_tlp_tst.ResumeLayout(false);
            this.m_tlp_tst.PerformLayout();
            this.m_tab_page_msg.ResumeLayout(false);
            this.m_pnl_msg.ResumeLayout(false);
            this.m_pnl_msg.PerformLayout();
            this.m_tlp_message_trigger.ResumeLayout(false);
            this.m_tlp_message_trigger.PerformLayout();
            this.m_grp_msg_trigger.ResumeLayout(false);
            this.m_grp_msg_trigger.PerformLayout();
            this.m_tlp_msg_trigger.ResumeLayout(false);
            this.m_tlp_msg_trigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmb_msg_count)).EndInit();
            this.m_grp_tst_events.ResumeLayout(false);
            this.m_grp_tst_events.PerformLayout();
            this.m_tlp_tst_events.ResumeLayout(false);
            this.m_tlp_tst_events.PerformLayout();
            this.m_grp_msg_events.ResumeLayout(false);
            this.m_grp_msg_events.PerformLayout();
            this.m_tab_page_enhanced.ResumeLayout(false);
            this.m_pnl_enhanced.ResumeLayout(false);
            this.m_pnl_enhanced.PerformLayout();
            this.m_tlp_enhanced_trigger.ResumeLayout(false);
            this.m_tlp_enhanced_trigger.PerformLayout();
            this.m_grp_enh_data_trigger.ResumeLayout(false);
            this.m_grp_enh_data_trigger.PerformLayout();
            this.m_tlp_enh_data_trigger.ResumeLayout(false);
            this.m_tlp_enh_data_trigger.PerformLayout();
            this.m_tlp_enh_data_trigger_int.ResumeLayout(false);
            this.m_tlp_enh_data_trigger_int.PerformLayout();
            this.m_grp_enh_adr_trigger.ResumeLayout(false);
            this.m_grp_enh_adr_trigger.PerformLayout();
            this.m_tlp_enh_adr_trigger.ResumeLayout(false);
            this.m_tlp_enh_adr_trigger.PerformLayout();
            this.m_grp_pretrigger.ResumeLayout(false);
            this.m_grp_pretrigger.PerformLayout();
            this.m_tlp_pretrigger.ResumeLayout(false);
            this.m_tlp_pretrigger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_nmb_pretrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_trk_pretrigger)).EndInit();
            this.m_tlp_pretrigger_axis.ResumeLayout(false);
            this.m_tlp_pretrigger_axis.PerformLayout();
            this.m_grp_samplerate.ResumeLayout(false);
            this.m_grp_trigger_sel.ResumeLayout(false);
            this.m_grp_trigger_sel.PerformLayout();
            this.m_tlp_trigger_sel.ResumeLayout(false);
            this.m_tlp_trigger_sel.PerformLayout();
            this.m_tlp_buttons.ResumeLayout(false);
            this.m_tlp_buttons.PerformLayout();
            this.m_tlp_main.ResumeLayout(false);
            this.m_tlp_main.PerformLayout();
            this.m_grp_misc.ResumeLayout(false);
            this.m_grp_misc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pic_pretrigger)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
