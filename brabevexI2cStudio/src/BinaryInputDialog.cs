/*
 * Shows a dialog where each of the eight bits of a byte is set to 1, 0 or don't care (X) through
 * its own drop-down list. The m_bit array holds the state of each bit and is shared by every
 * method. SetBitValues fills it from a data byte and a care mask and pushes it to the combo boxes,
 * the combo handlers copy user picks back into it, and the three Set buttons overwrite all eight
 * entries. Only the OK click turns m_bit back into TriggerData and TriggerDontCare through
 * GetBitValues, so callers read those properties after the dialog returns OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	/// <summary>
	/// Summary description for BinaryInputDialog.
	/// </summary>
	public class BinaryInputDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox m_groupBox_BinaryInput;
		private System.Windows.Forms.Button m_button_Cancel;
		private System.Windows.Forms.Button m_button_OK;
		private System.Windows.Forms.ToolTip m_toolTip_BinaryInput;
		private System.Windows.Forms.ComboBox m_comboBox_Bit7;
		private System.Windows.Forms.ComboBox m_comboBox_Bit6;
		private System.Windows.Forms.ComboBox m_comboBox_Bit4;
		private System.Windows.Forms.ComboBox m_comboBox_Bit3;
		private System.Windows.Forms.ComboBox m_comboBox_Bit2;
		private System.Windows.Forms.ComboBox m_comboBox_Bit1;
		private System.Windows.Forms.ComboBox m_comboBox_Bit0;
		private System.Windows.Forms.Label m_label_Bit7;
		private System.Windows.Forms.Label m_label_Bit6;
		private System.Windows.Forms.Label m_label_Bit4;
		private System.Windows.Forms.Label m_label_Bit3;
		private System.Windows.Forms.Label m_label_Bit2;
		private System.Windows.Forms.Label m_label_Bit1;
		private System.Windows.Forms.Label m_label_Bit0;
		private System.Windows.Forms.Label m_label_Bit5;
		private System.Windows.Forms.ComboBox m_comboBox_Bit5;
		private System.Windows.Forms.Button m_btn_all_dont_care;
		private System.Windows.Forms.Button m_btn_all_1;
		private System.Windows.Forms.Button m_btn_all_0;

		/// <summary>
		/// Sets the length of m_bit. The loops follow m_bit.Length, but UpdateComboBoxes and the
		/// handlers index bits 0 to 7 directly.
		/// </summary>
		private const int BIT_NO = 8;

		/// <summary>
		/// Handle to BitField component array.
		/// </summary>
		private EBinaryState[] m_bit; //EBinaryState
		
		private System.ComponentModel.IContainer components;


		// trigger byte that is generated from Bit values
		private byte m_triggerData;
		/// <summary>
		/// A set bit means that position must be 1. LOW and don't care bits both read 0 here, so
		/// this value only has meaning together with TriggerDontCare.
		/// </summary>
		public byte TriggerData
		{
			get
			{
				return m_triggerData;
			}
			set
			{
				m_triggerData = value;
			}
		}

		// trigger dont care byte that is generated from Bit values
		private byte m_triggerDontCare;
		/// <summary>
		/// A set bit marks a position that must match (1 or 0), and a clear bit marks don't care.
		/// SetBitValues and GetBitValues both read it this way.
		/// </summary>
		public byte TriggerDontCare
		{
			get
			{
				return m_triggerDontCare;
			}
			set
			{
				m_triggerDontCare = value;
			}
		}

		
		public BinaryInputDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Every bit starts as don't care, but the combo boxes are not updated here, so they
			// show no selection until SetBitValues or a Set button calls UpdateComboBoxes.
			m_bit = new EBinaryState[BIT_NO];
			for(byte i=0;i<BIT_NO;i++)
				m_bit[i] = EBinaryState.DONT_CARE;

			// These are the values a caller reads if the dialog is cancelled before OK ever ran
			// GetBitValues.
			TriggerData = 0x00;
			TriggerDontCare = 0x00;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the tooltip, so it is released only on an explicit dispose.
			if( disposing )
			{
				if( components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_groupBox_BinaryInput = new System.Windows.Forms.GroupBox();
			this.m_btn_all_0 = new System.Windows.Forms.Button();
			this.m_btn_all_1 = new System.Windows.Forms.Button();
			this.m_btn_all_dont_care = new System.Windows.Forms.Button();
			this.m_label_Bit5 = new System.Windows.Forms.Label();
			this.m_comboBox_Bit5 = new System.Windows.Forms.ComboBox();
			this.m_label_Bit0 = new System.Windows.Forms.Label();
			this.m_label_Bit1 = new System.Windows.Forms.Label();
			this.m_label_Bit2 = new System.Windows.Forms.Label();
			this.m_label_Bit3 = new System.Windows.Forms.Label();
			this.m_label_Bit4 = new System.Windows.Forms.Label();
			this.m_label_Bit6 = new System.Windows.Forms.Label();
			this.m_label_Bit7 = new System.Windows.Forms.Label();

			this.m_comboBox_Bit0 = new System.Windows.Forms.ComboBox();
			this.m_comboBox_Bit1 = new System.Windows.Forms.ComboBox();
			this.m_comboBox_Bit2 = new System.Windows.Forms.ComboBox();
			this.m_comboBox_Bit3 = new System.Windows.Forms.ComboBox();
			this.m_comboBox_Bit4 = new System.Windows.Forms.ComboBox();
			this.m_comboBox_Bit6 = new System.Windows.Forms.ComboBox();
			this.m_comboBox_Bit7 = new System.Windows.Forms.ComboBox();
			this.m_button_Cancel = new System.Windows.Forms.Button();
			this.m_button_OK = new System.Windows.Forms.Button();
			this.m_toolTip_BinaryInput = new System.Windows.Forms.ToolTip(this.components);

			this.m_groupBox_BinaryInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBox_BinaryInput
			// 

			this.m_groupBox_BinaryInput.Controls.Add(this.m_btn_all_0);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_btn_all_1);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_btn_all_dont_care);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit5);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit5);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit0);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit1);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit2);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit3);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit4);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit6);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_label_Bit7);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit0);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit1);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit2);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit3);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit4);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit6);
			this.m_groupBox_BinaryInput.Controls.Add(this.m_comboBox_Bit7);
			this.m_groupBox_BinaryInput.Location = new System.Drawing.Point(8, 8);
			this.m_groupBox_BinaryInput.Name = "m_groupBox_BinaryInput";
			this.m_groupBox_BinaryInput.Size = new System.Drawing.Size(328, 90);
			this.m_groupBox_BinaryInput.TabIndex = 0;
			this.m_groupBox_BinaryInput.TabStop = false;
			this.m_groupBox_BinaryInput.Text = "Binary Data Byte";
			// 
			// m_btn_all_0
			// 
			this.m_btn_all_0.Location = new System.Drawing.Point(160, 56);
			this.m_btn_all_0.Name = "m_btn_all_0";
			this.m_btn_all_0.Size = new System.Drawing.Size(64, 23);
			this.m_btn_all_0.TabIndex = 18;
			this.m_btn_all_0.Text = "Set 0x00";
			this.m_btn_all_0.Click += new System.EventHandler(this.m_btn_all_0_Click);
			// 
			// m_btn_all_1
			// 
			this.m_btn_all_1.Location = new System.Drawing.Point(88, 56);
			this.m_btn_all_1.Name = "m_btn_all_1";
			this.m_btn_all_1.Size = new System.Drawing.Size(64, 23);
			this.m_btn_all_1.TabIndex = 17;
			this.m_btn_all_1.Text = "Set 0xFF";
			this.m_btn_all_1.Click += new System.EventHandler(this.m_btn_all_1_Click);
			// 
			// m_btn_all_dont_care
			// 
			this.m_btn_all_dont_care.Location = new System.Drawing.Point(8, 56);
			this.m_btn_all_dont_care.Name = "m_btn_all_dont_care";
			this.m_btn_all_dont_care.Size = new System.Drawing.Size(72, 23);
			this.m_btn_all_dont_care.TabIndex = 16;
			this.m_btn_all_dont_care.Text = "Set 0xXX";
			this.m_btn_all_dont_care.Click += new System.EventHandler(this.m_btn_all_dont_care_Click);
			// 
			// m_label_Bit5
			// 
			this.m_label_Bit5.Location = new System.Drawing.Point(88, 16);
			this.m_label_Bit5.Name = "m_label_Bit5";
			this.m_label_Bit5.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit5.TabIndex = 15;
			this.m_label_Bit5.Text = "Bit 5";
			// 
			// m_comboBox_Bit5
			// 
			this.m_comboBox_Bit5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit5.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit5.Location = new System.Drawing.Point(88, 32);
			this.m_comboBox_Bit5.Name = "m_comboBox_Bit5";
			this.m_comboBox_Bit5.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit5.TabIndex = 2;
			this.m_comboBox_Bit5.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit5_SelectedIndexChanged);
			// 
			// m_label_Bit0
			// 
			this.m_label_Bit0.Location = new System.Drawing.Point(288, 16);
			this.m_label_Bit0.Name = "m_label_Bit0";
			this.m_label_Bit0.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit0.TabIndex = 13;
			this.m_label_Bit0.Text = "Bit 0";
			// 
			// m_label_Bit1
			// 
			this.m_label_Bit1.Location = new System.Drawing.Point(248, 16);
			this.m_label_Bit1.Name = "m_label_Bit1";
			this.m_label_Bit1.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit1.TabIndex = 12;
			this.m_label_Bit1.Text = "Bit 1";
			// 
			// m_label_Bit2
			// 
			this.m_label_Bit2.Location = new System.Drawing.Point(208, 16);
			this.m_label_Bit2.Name = "m_label_Bit2";
			this.m_label_Bit2.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit2.TabIndex = 11;
			this.m_label_Bit2.Text = "Bit 2";
			// 
			// m_label_Bit3
			// 
			this.m_label_Bit3.Location = new System.Drawing.Point(168, 16);
			this.m_label_Bit3.Name = "m_label_Bit3";
			this.m_label_Bit3.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit3.TabIndex = 10;
			this.m_label_Bit3.Text = "Bit 3";
			// 
			// m_label_Bit4
			// 
			this.m_label_Bit4.Location = new System.Drawing.Point(128, 16);
			this.m_label_Bit4.Name = "m_label_Bit4";
			this.m_label_Bit4.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit4.TabIndex = 9;
			this.m_label_Bit4.Text = "Bit 4";
			// 
			// m_label_Bit6
			// 
			this.m_label_Bit6.Location = new System.Drawing.Point(48, 16);
			this.m_label_Bit6.Name = "m_label_Bit6";
			this.m_label_Bit6.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit6.TabIndex = 8;
			this.m_label_Bit6.Text = "Bit 6";
			// 
			// m_label_Bit7
			// 
			this.m_label_Bit7.Location = new System.Drawing.Point(8, 16);
			this.m_label_Bit7.Name = "m_label_Bit7";
			this.m_label_Bit7.Size = new System.Drawing.Size(32, 16);
			this.m_label_Bit7.TabIndex = 7;
			this.m_label_Bit7.Text = "Bit 7";
			// 
			// m_comboBox_Bit0
			// 
			this.m_comboBox_Bit0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit0.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit0.Location = new System.Drawing.Point(288, 32);
			this.m_comboBox_Bit0.Name = "m_comboBox_Bit0";
			this.m_comboBox_Bit0.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit0.TabIndex = 7;
			this.m_comboBox_Bit0.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit0_SelectedIndexChanged);
			// 
			// m_comboBox_Bit1
			// 
			this.m_comboBox_Bit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit1.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit1.Location = new System.Drawing.Point(248, 32);
			this.m_comboBox_Bit1.Name = "m_comboBox_Bit1";
			this.m_comboBox_Bit1.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit1.TabIndex = 6;
			this.m_comboBox_Bit1.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit1_SelectedIndexChanged);
			// 
			// m_comboBox_Bit2
			// 
			this.m_comboBox_Bit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit2.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit2.Location = new System.Drawing.Point(208, 32);
			this.m_comboBox_Bit2.Name = "m_comboBox_Bit2";
			this.m_comboBox_Bit2.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit2.TabIndex = 5;
			this.m_comboBox_Bit2.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit2_SelectedIndexChanged);
			// 
			// m_comboBox_Bit3
			// 
			this.m_comboBox_Bit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit3.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit3.Location = new System.Drawing.Point(168, 32);
			this.m_comboBox_Bit3.Name = "m_comboBox_Bit3";
			this.m_comboBox_Bit3.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit3.TabIndex = 4;
			this.m_comboBox_Bit3.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit3_SelectedIndexChanged);
			// 
			// m_comboBox_Bit4
			// 
			this.m_comboBox_Bit4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit4.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit4.Location = new System.Drawing.Point(128, 32);
			this.m_comboBox_Bit4.Name = "m_comboBox_Bit4";
			this.m_comboBox_Bit4.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit4.TabIndex = 3;
			this.m_comboBox_Bit4.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit4_SelectedIndexChanged);
			// 
			// m_comboBox_Bit6
			// 
			this.m_comboBox_Bit6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit6.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit6.Location = new System.Drawing.Point(48, 32);
			this.m_comboBox_Bit6.Name = "m_comboBox_Bit6";
			this.m_comboBox_Bit6.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit6.TabIndex = 1;
			this.m_comboBox_Bit6.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit6_SelectedIndexChanged);
			// 
			// m_comboBox_Bit7
			// 
			this.m_comboBox_Bit7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBox_Bit7.Items.AddRange(new object[] {
																 "X",
																 "1",
																 "0"});
			this.m_comboBox_Bit7.Location = new System.Drawing.Point(8, 32);
			this.m_comboBox_Bit7.Name = "m_comboBox_Bit7";
			this.m_comboBox_Bit7.Size = new System.Drawing.Size(32, 21);
			this.m_comboBox_Bit7.TabIndex = 0;
			this.m_comboBox_Bit7.SelectedIndexChanged += new System.EventHandler(this.m_comboBox_Bit7_SelectedIndexChanged);
			// 
			// m_button_Cancel
			// 
			this.m_button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_button_Cancel.Location = new System.Drawing.Point(272, 104);
			this.m_button_Cancel.Name = "m_button_Cancel";
			this.m_button_Cancel.Size = new System.Drawing.Size(64, 24);
			this.m_button_Cancel.TabIndex = 9;
			this.m_button_Cancel.Text = "Cancel";
			// 
			// m_button_OK
			// 
			this.m_button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_button_OK.Location = new System.Drawing.Point(200, 104);
			this.m_button_OK.Name = "m_button_OK";
			this.m_button_OK.Size = new System.Drawing.Size(64, 24);
			this.m_button_OK.TabIndex = 8;
			this.m_button_OK.Text = "OK";
			this.m_button_OK.Click += new System.EventHandler(this.m_button_OK_Click);
			// 
			// BinaryInputDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 136);
			this.Controls.Add(this.m_button_OK);
			this.Controls.Add(this.m_button_Cancel);
			this.Controls.Add(this.m_groupBox_BinaryInput);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BinaryInputDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Binary Data Input";
			this.m_groupBox_BinaryInput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Update combo box state.
		/// </summary>
		/// <param name="triggerData"></param>
		/// <param name="triggerDontCare"></param>
		public void SetBitValues(byte triggerData, byte triggerDontCare )
		{
			byte mask;
			
			for(byte i = 0; i < m_bit.Length; i++ ) 
			{
				mask = (byte)(1 << i);
				// A clear care bit wins over the data byte. With triggerData 0x05 and
				// triggerDontCare 0x0F, bits 0 and 2 become HIGH, bits 1 and 3 become LOW, and
				// bits 4 to 7 become DONT_CARE whatever the data holds there.
				if( ( triggerDontCare & mask ) == 0 )
					m_bit[i] = EBinaryState.DONT_CARE;
				else if ( ( triggerData & mask ) == (1<<i ) ) 
					m_bit[i] = EBinaryState.HIGH;
				else
					m_bit[i] = EBinaryState.LOW;
			}

			
			// Only m_bit and the displayed lists change here; m_triggerData and m_triggerDontCare
			// stay as they were until OK is clicked.
			UpdateComboBoxes();
		}

		/// <summary>
		/// Computes current m_triggerData and m_triggerDontCare values.
		/// </summary>
		private void GetBitValues() 
		{
			
			// Both bytes are rebuilt by addition below, so they must start from zero.
			m_triggerData = 0x00;
			m_triggerDontCare = 0x00;
		
			
			for(byte i = 0; i < m_bit.Length ; i++ ) 
			{
				// Each bit is added at most once, so += acts like a bitwise OR and never carries.
				// A LOW bit sets only the care bit. Tracing the earlier example back gives a care
				// mask of 0x0F and data of 0x05.
				if( m_bit[i] != EBinaryState.DONT_CARE )
					m_triggerDontCare += (byte)(1 << i);
				if( m_bit[i] == EBinaryState.HIGH ) 
					m_triggerData += (byte)(1 << i);
			}
		}

		/// <summary>
		/// Update ComboBoxes.
		/// </summary>
		private void UpdateComboBoxes() 
		{
			// The state's numeric value is used directly as the item index, so each EBinaryState
			// value must equal the position of its label among "X", "1", "0". When an index
			// changes, the assignment raises that list's handler, which writes the same state back
			// into m_bit.
			m_comboBox_Bit7.SelectedIndex = (int)m_bit[7];
			m_comboBox_Bit6.SelectedIndex = (int)m_bit[6];
			m_comboBox_Bit5.SelectedIndex = (int)m_bit[5];
			m_comboBox_Bit4.SelectedIndex = (int)m_bit[4];

			m_comboBox_Bit3.SelectedIndex = (int)m_bit[3];
			m_comboBox_Bit2.SelectedIndex = (int)m_bit[2];
			m_comboBox_Bit1.SelectedIndex = (int)m_bit[1];
			m_comboBox_Bit0.SelectedIndex = (int)m_bit[0];
		}

		#region ComboBox functions

		/// <summary>
		/// Copies the user's pick for bit 7, the leftmost list, into m_bit. If SelectedIndex is -1
		/// or matches no case, m_bit[7] keeps its old state. The other seven handlers follow the
		/// same pattern for their own bit.
		/// </summary>
		private void m_comboBox_Bit7_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit7.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[7] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[7] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[7] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		private void m_comboBox_Bit6_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit6.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[6] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[6] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[6] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		private void m_comboBox_Bit5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit5.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[5] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[5] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[5] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		private void m_comboBox_Bit4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit4.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[4] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[4] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[4] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		private void m_comboBox_Bit3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit3.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[3] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[3] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[3] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		private void m_comboBox_Bit2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit2.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[2] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[2] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[2] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		private void m_comboBox_Bit1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit1.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[1] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[1] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[1] = EBinaryState.DONT_CARE;
					break;
					
			}
		}

		/// <summary>
		/// Bit 0 is the rightmost list and the least significant bit, mask 0x01.
		/// </summary>
		private void m_comboBox_Bit0_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(m_comboBox_Bit0.SelectedIndex)
			{
				case (int)EBinaryState.LOW:
					m_bit[0] = EBinaryState.LOW;
					break;
				case (int)EBinaryState.HIGH:
					m_bit[0] = EBinaryState.HIGH;
					break;
				case (int)EBinaryState.DONT_CARE:
					m_bit[0] = EBinaryState.DONT_CARE;
					break;
					
			}
		}
		#endregion

		/// <summary>
		/// Generate triggerData and triggerDondCare values.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_button_OK_Click(object sender, System.EventArgs e)
		{
			// The OK button's DialogResult closes the dialog after this Click runs, so the
			// properties are ready when ShowDialog returns OK. Cancel never reaches this, which
			// leaves the previous property values unchanged.
			GetBitValues();
		}

		/// <summary>
		///  Sets all combo boxes to 'Dont care' value.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btn_all_dont_care_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<m_bit.Length;i++)
				m_bit[i] = EBinaryState.DONT_CARE;

			// Syncs the display with m_bit; the handlers then write the same states back.
			UpdateComboBoxes();
		}

		/// <summary>
		///  Sets all combo boxes to '1' value.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btn_all_1_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<m_bit.Length;i++)
				m_bit[i] = EBinaryState.HIGH;

			// Afterwards GetBitValues would give a care mask of 0xFF and data of 0xFF.
			UpdateComboBoxes();
		}

		/// <summary>
		///  Sets all combo boxes to '0' value.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_btn_all_0_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<m_bit.Length;i++)
				m_bit[i] = EBinaryState.LOW;

			// Afterwards GetBitValues would give a care mask of 0xFF and data of 0x00.
			UpdateComboBoxes();
		}


	}
}
