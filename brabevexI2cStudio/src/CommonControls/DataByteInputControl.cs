using System;
using System.Globalization;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio.CommonControls
{
	/// <summary>
	/// Entry for one trigger data byte. Each bit of m_triggerDontCare set to 1 marks the matching
	/// bit of m_triggerData as relevant, and 0 marks don't care.
	/// </summary>
	public class DataByteInputControl :  System.Windows.Forms.UserControl, ITriggerData
	{
		private const byte BIT_NO = 8;	//trigger byte has 8 bits
		private const string DONT_CARE = "XX";
		private const string DONT_CARE_PARTLY = "--";
		private const string HEX_PREFIX = "0x";
		
		//XX or 0 HexBox	->	<don't care in all bits>
		//--			->	<don't care will not change -> no trigger>
		




		private byte m_triggerData;
		private byte m_triggerDontCare;

		BinaryInputDialog binaryInputDialog;
		ArrayList m_valid_modify_keys_list;	// List of keys, provoking DataByte changes
		ArrayList m_valid_keys_list;		// all other keys will be ignored
		private bool m_lock_TextChanged = false;


		private System.Windows.Forms.Label m_lbl_data_byte;
		private System.Windows.Forms.TextBox m_txt_data_byte;
		private System.Windows.Forms.Button m_btn_binary_input;		
		private System.ComponentModel.Container components = null;





		//****************************** GLOBAL OBJECTS *************************************
		public  event TriggerDataEventType TriggerDataEntered;
		//**********************************************************************************





		//--------------------------------------------------------------------------------------
		public string DataByteLabel
		{
			get{ return this.m_lbl_data_byte.Text; }
			set{ this.m_lbl_data_byte.Text = value; }
		}

		public byte TriggerData
		{
			get{ return this.m_triggerData; }
		}

		public byte TriggerDontCare
		{
			get{ return this.m_triggerDontCare; }
		}

		


		public override bool Focused 
		{ 
			get
			{
				if( this.m_txt_data_byte.Focused || 
					this.m_btn_binary_input.Focused ||
					this.m_lbl_data_byte.Focused)
					return true;
				else
					return false;
			}
		}
		//--------------------------------------------------------------------------------------		



		public DataByteInputControl()
		{
			InitializeComponent();

			//fill the arrays of valid keys for m_textbox_dataByte
			m_valid_modify_keys_list = new ArrayList();	// provoke changes in DataByte
			m_valid_modify_keys_list.Add(Keys.Delete);
			m_valid_modify_keys_list.Add(Keys.Back);
			m_valid_modify_keys_list.Add(Keys.Down);
			m_valid_modify_keys_list.Add(Keys.Up);
			m_valid_modify_keys_list.Add(Keys.Left);
			m_valid_modify_keys_list.Add(Keys.Right);
			m_valid_modify_keys_list.Add(Keys.Return);
			m_valid_modify_keys_list.Add(Keys.PageDown);
			m_valid_modify_keys_list.Add(Keys.End);
			m_valid_modify_keys_list.Add(Keys.Home);
			m_valid_modify_keys_list.Add(Keys.Tab);
			
			m_valid_keys_list = new ArrayList();	// valid keys, but don't change DataByte
			m_valid_keys_list.Add(Keys.NumPad0);
			m_valid_keys_list.Add(Keys.NumPad1);
			m_valid_keys_list.Add(Keys.NumPad2);
			m_valid_keys_list.Add(Keys.NumPad3);
			m_valid_keys_list.Add(Keys.NumPad4);
			m_valid_keys_list.Add(Keys.NumPad5);
			m_valid_keys_list.Add(Keys.NumPad6);
			m_valid_keys_list.Add(Keys.NumPad7);
			m_valid_keys_list.Add(Keys.NumPad8);
			m_valid_keys_list.Add(Keys.NumPad9);
			
			m_valid_keys_list.Add(Keys.D0);
			m_valid_keys_list.Add(Keys.D1);
			m_valid_keys_list.Add(Keys.D2);
			m_valid_keys_list.Add(Keys.D3);
			m_valid_keys_list.Add(Keys.D4);
			m_valid_keys_list.Add(Keys.D5);
			m_valid_keys_list.Add(Keys.D6);
			m_valid_keys_list.Add(Keys.D7);
			m_valid_keys_list.Add(Keys.D8);
			m_valid_keys_list.Add(Keys.D9);
			
			m_valid_keys_list.Add(Keys.A);
			m_valid_keys_list.Add(Keys.B);
			m_valid_keys_list.Add(Keys.C);
			m_valid_keys_list.Add(Keys.D);
			m_valid_keys_list.Add(Keys.E);
			m_valid_keys_list.Add(Keys.F);
			m_valid_keys_list.Add(Keys.X);		// X marks a don't care nibble

			
			this.binaryInputDialog = new BinaryInputDialog();
			this.m_triggerData = 0x00;
			this.m_triggerDontCare = 0x00;

			this.UpdateTextBox();
		}





		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}





		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_lbl_data_byte = new System.Windows.Forms.Label();
			this.m_txt_data_byte = new System.Windows.Forms.TextBox();
			this.m_btn_binary_input = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// m_lbl_data_byte
			// 
			this.m_lbl_data_byte.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.m_lbl_data_byte.Location = new System.Drawing.Point(0, 0);
			this.m_lbl_data_byte.Name = "m_lbl_data_byte";
			this.m_lbl_data_byte.Size = new System.Drawing.Size(20, 20);
			this.m_lbl_data_byte.TabIndex = 24;
			this.m_lbl_data_byte.Text = "0";
			this.m_lbl_data_byte.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_txt_data_byte
			// 
			this.m_txt_data_byte.AcceptsReturn = true;
			this.m_txt_data_byte.AcceptsTab = true;
			this.m_txt_data_byte.Location = new System.Drawing.Point(24, 0);
			this.m_txt_data_byte.MaxLength = 4;
			this.m_txt_data_byte.Name = "m_txt_data_byte";
			this.m_txt_data_byte.Size = new System.Drawing.Size(32, 20);
			this.m_txt_data_byte.TabIndex = 1;
			this.m_txt_data_byte.Text = "0xFF";
			this.m_txt_data_byte.TextChanged += new System.EventHandler(this.m_txt_data_byte_TextChanged);
			this.m_txt_data_byte.Leave += new System.EventHandler(this.m_txt_data_byte_Leave);
			this.m_txt_data_byte.Enter += new System.EventHandler(this.m_textBox_DataByte_Enter);
			// 
			// m_btn_binary_input
			// 
			this.m_btn_binary_input.Location = new System.Drawing.Point(56, 0);
			this.m_btn_binary_input.Name = "m_btn_binary_input";
			this.m_btn_binary_input.Size = new System.Drawing.Size(20, 20);
			this.m_btn_binary_input.TabIndex = 2;
			this.m_btn_binary_input.Text = "#";
			this.m_btn_binary_input.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_btn_binary_input.Click += new System.EventHandler(this.m_button_DataByte_Click);
			// 
			// DataByteInputControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_lbl_data_byte,
																		  this.m_txt_data_byte,
																		  this.m_btn_binary_input});
			this.Name = "DataByteInputControl";
			this.Size = new System.Drawing.Size(80, 24);
			this.Enter += new System.EventHandler(this.DataByteInputControl_Enter);
			this.ResumeLayout(false);

		}
		#endregion


		
		
								   



		/// <summary>
		/// PRIVATE: Updates m_textBox_DataByte and generates a TriggerDataChanged event.
		/// NOTE: the data bytes are represented as a string.
		/// </summary>
		private void UpdateTextBox()
		{
			// Writing Text raises TextChanged; this flag keeps that handler from reparsing the
			// text and overwriting the mask, for example from 0xF0 back to 0xFF.
			if( this.m_lock_TextChanged )
				return;
			else
				this.m_lock_TextChanged = true;

			// for cross configuration
			string highByte = this.m_triggerDontCare.ToString("X2");
				   highByte = highByte.Remove(1,1);
			string lowByte  = this.m_triggerDontCare.ToString("X2");
				   lowByte  = lowByte.Remove(0,1);



			// The mask is split into nibbles. 0xF0 is shown as "0x5-" (high nibble relevant), 0x0F
			// as "0x-5". A mask with no whole nibble fixed is shown as "0x--".
			if( this.m_triggerDontCare == 0xff ) // all bits relevant -> "0xxy"
			{
				this.m_txt_data_byte.Text = "0x" + this.m_triggerData.ToString("X2");
			}
			else if( lowByte == "F" ) // low dontcare -> "0x-xy"
			{
								// get x and y
				string temp = this.m_triggerData.ToString("X2");
				temp = temp.Remove(0,1);
				this.m_txt_data_byte.Text = "0x-" + temp;
			}
			else if( highByte == "F" ) // high dontcare -> "0xxy-"
			{
								// get x and y
				string temp = this.m_triggerData.ToString("X2");
				temp = temp.Remove(1,1);
				this.m_txt_data_byte.Text = "0x" + temp + "-";
			}
			else if( this.m_triggerDontCare == 0x00 ) // dontcare -> "0xXX"
			{
				this.m_txt_data_byte.Text = "0xXX";
			}
			else
			{
			  this.m_txt_data_byte.Text = "0x--";
			}


			if( this.TriggerDataEntered != null )
				this.TriggerDataEntered(this, null);

			this.m_lock_TextChanged = false;
		}



		/// <summary>
		/// PUBLIC: Sets the databyte and the don't care byte.
		/// </summary>
		/// <param name="triggerData"></param>
		/// <param name="triggerDontCare"></param>
		public void SetDataByte(byte triggerData, byte triggerDontCare) 
		{
			this.m_triggerData = triggerData;
			this.m_triggerDontCare = triggerDontCare;
			UpdateTextBox();
		}





		//##############################################################################

		/// <summary>
		/// Shows the BinaryInputDialog, inserts the result into the Textbox for the input and
		/// generates a TriggerDataEntered event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_button_DataByte_Click(object sender, System.EventArgs e)
		{
			this.binaryInputDialog.SetBitValues(this.m_triggerData, this.m_triggerDontCare);
			this.binaryInputDialog.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;			
			this.binaryInputDialog.ShowDialog();

			// Fields change only when the dialog returns OK. Listeners are notified twice, once
			// inside UpdateTextBox and once here.
			if( binaryInputDialog.DialogResult == System.Windows.Forms.DialogResult.OK )
			{
				this.m_triggerData	   = this.binaryInputDialog.TriggerData;
				this.m_triggerDontCare = this.binaryInputDialog.TriggerDontCare;
				UpdateTextBox();

				if( this.TriggerDataEntered != null )
					this.TriggerDataEntered(this, null);
			}
		}

		
		
		
		/// <summary>
		/// On Enter: Generate TriggerDataEntered event with the sender-object (=this).
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_textBox_DataByte_Enter(object sender, System.EventArgs e)
		{
			if( this.TriggerDataEntered != null )
				this.TriggerDataEntered(this, null);
		}


		
		
		/// <summary>
		/// On leaving textbox: Updates trigger data.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_txt_data_byte_Leave(object sender, System.EventArgs e)
		{
			if( this.m_lock_TextChanged )
				return;
			else
				this.m_lock_TextChanged = true;

			
			string txtData = this.m_txt_data_byte.Text;
			txtData = txtData.Substring(HEX_PREFIX.Length, txtData.Length - HEX_PREFIX.Length);
			//===========================================================
			if( txtData.IndexOf("-") != -1  ||  txtData.IndexOf("X") != -1 )
			{	// there is a 'don't care'
				// The text still holds a marker that stands for the current mask, so the mask is
				// kept and not reset to all bits relevant.
				if( this.m_triggerDontCare != 0xFF )
				{
					this.m_lock_TextChanged = false;
					this.m_btn_binary_input.Focus();

					if( this.TriggerDataEntered != null )
						this.TriggerDataEntered(this, null);

					return;
				}
			}
			this.m_triggerDontCare = 0xFF;
			//===========================================================

			//	a single hex digit is padded with a leading 0
			if( this.m_txt_data_byte.Text.Length==3 )
			{
				this.m_txt_data_byte.Text = "0x0" + txtData;
			}			
			else if( this.m_txt_data_byte.Text == "0x" )
			{
				this.m_txt_data_byte.Text = "0xXX";
				this.m_triggerData = 0x00;
				this.m_triggerDontCare = 0x00;
				this.m_lock_TextChanged = false;
				this.m_btn_binary_input.Focus();

				if( this.TriggerDataEntered != null )
					this.TriggerDataEntered(this, null);

				return;
			}
			try
			{
				// A value that cannot be parsed falls back to 0x00 with all bits relevant.
				this.m_triggerData = byte.Parse( txtData, NumberStyles.HexNumber );
			}
			catch(System.Exception)
			{
				this.m_triggerData = 0x00;				
			}



			this.m_lock_TextChanged = false;
			this.m_btn_binary_input.Focus();

			if( this.TriggerDataEntered != null )
				this.TriggerDataEntered(this, null);
		}
		
		
		
		/// <summary>
		/// On text changed: Allow only valid strings.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_txt_data_byte_TextChanged(object sender, System.EventArgs e)
		{
			if( this.m_lock_TextChanged )
				return;
			else
				this.m_lock_TextChanged = true;

			int pos;
			string stringValue;
			string byteValue = "";			

			try
			{

				stringValue = this.m_txt_data_byte.Text;
				// The "-" markers come only from UpdateTextBox; typing removes them here, and the
				// lock keeps this Text write from calling the handler again.
				if( this.m_txt_data_byte.Text.IndexOf("-")!=-1 )
				{
					while (stringValue.IndexOf("-")!=-1)
						stringValue = stringValue.Remove(stringValue.IndexOf("-"), 1);

					pos = this.m_txt_data_byte.SelectionStart;
					this.m_txt_data_byte.Text = stringValue;
					this.m_txt_data_byte.SelectionStart = pos;
				}


				// This puts back a "0x" prefix that was removed by selection or paste, so the
				// Substring below always has at least two characters to skip.
				if( stringValue.Length==0 || stringValue.IndexOf(HEX_PREFIX)!=0 )
				{
					this.m_txt_data_byte.Text = "0x" + stringValue;
					this.m_txt_data_byte.SelectionStart = this.m_txt_data_byte.Text.Length;
				}


				stringValue = this.m_txt_data_byte.Text;
				stringValue = stringValue.Substring(HEX_PREFIX.Length, stringValue.Length-HEX_PREFIX.Length);
				stringValue = stringValue.ToUpper();	// allow lower case letters
				// Any edit starts from all bits relevant; the X branches below clear nibbles of
				// this mask again.
				this.m_triggerDontCare = 0xff;
			
				
				if (stringValue == DONT_CARE) // don't care - all bits will have condition "don't care"
				{
					this.m_triggerDontCare = 0x00;   
					pos = this.m_txt_data_byte.SelectionStart; // keep the current cursor position
					this.m_txt_data_byte.Text = HEX_PREFIX + stringValue.ToUpper(); 	// allow lower case letters
					this.m_txt_data_byte.SelectionStart = pos;
					
					if( this.TriggerDataEntered != null )
						this.TriggerDataEntered(this, null);

					this.m_lock_TextChanged = false;
					return;
				}

				byteValue = stringValue;
				// With "X5" the high nibble is dropped and "5" parses as 0x05; the mask 0x0F keeps
				// only the low nibble relevant.
				if (stringValue.IndexOf("X") == 0)	//erster Char ist ein X -> Don't care -> erste 4 Bits gelöscht
				{
					//'trigger on bit' stays with condition true, because its enough to test only the other bits
					//for sure trigger after;
					//outcome to the first 4 bits is dont care
					//if not take out this commands for false outcome(that the whole byte must be false for trigger)
					this.m_triggerDontCare &= 0x0f;
					byteValue = stringValue.Remove(0,1);
				}

				// With "1X" the X is replaced by "0", so the data byte becomes 0x10 and only the
				// high nibble is compared, because the mask is 0xF0.
				if (stringValue.IndexOf("X") == 1)	//zweiter Char ist ein X -> Don't care -> letzte 4 Bits gelöscht
				{
					//'trigger on bit' stays with condition true, because its enough to test only the other bits
					//for sure trigger after;
					//outcome to the last 4 bits is dont care
					//if not take out this commands for false outcome(that the whole byte must be false for trigger)
					this.m_triggerDontCare &= 0xf0;
					byteValue = stringValue.Remove(1,1);
					byteValue = byteValue + "0";
					
					
				}

				// Reached for a lone "X", which leaves nothing to parse, so the whole byte is set
				// to don't care (mask 0x00) instead of parsing an empty string.
				if( byteValue.Length == 0 )
				{
					this.m_triggerDontCare = 0x00;   
					pos = this.m_txt_data_byte.SelectionStart; // keep the current cursor position
					this.m_txt_data_byte.Text = HEX_PREFIX + stringValue.ToUpper(); 	// allow lower case letters
					this.m_txt_data_byte.SelectionStart = pos;
					
					if( this.TriggerDataEntered != null )
						this.TriggerDataEntered(this, null);

					this.m_lock_TextChanged = false;
					return;
				}

				try
				{
					this.m_triggerData = byte.Parse( byteValue, NumberStyles.HexNumber );
				}
				catch(System.Exception)
				{
					this.m_triggerData = 0x00;
				}

				pos = this.m_txt_data_byte.SelectionStart; // keep the current cursor position
				this.m_txt_data_byte.Text = HEX_PREFIX + stringValue.ToUpper(); 	// allow lower case letters
				this.m_txt_data_byte.SelectionStart = pos;

				if( this.TriggerDataEntered != null )
					this.TriggerDataEntered(this, null);
			}
			catch(System.Exception)
			{
			}


			this.m_lock_TextChanged = false;
		}

		
		
		/// <summary>
		/// On entered control focus on the textbox.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataByteInputControl_Enter(object sender, System.EventArgs e)
		{
			this.m_txt_data_byte.Focus();
		}







		# region ProcessCmdKey

		/// <summary>
		/// Filters the valid keys for the DataByte.
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			
			if( (this.m_valid_modify_keys_list.Contains( keyData & Keys.KeyCode )) 
				&& 
				(this.m_txt_data_byte.Focused) )
			{
				/*************************************************************
					The next 4 commands disable the deletion of the 'OX'-Prefix
				 *************************************************************/
				if((keyData & Keys.KeyCode) == Keys.Delete || 
					(keyData & Keys.KeyCode) == Keys.Back)	// deletion operation can not be undone, so don't do it
				{
					// Keeps the user from deleting into the "0x" prefix. Once only the prefix is
					// left, the key is swallowed.
					if( this.m_txt_data_byte.Text.Length <= HEX_PREFIX.Length )
						return true;
					else
						return base.ProcessCmdKey( ref msg, keyData );
				}
				if( (keyData & Keys.KeyCode) == Keys.Left  ||
						(keyData & Keys.KeyCode) == Keys.Up  ||
							(keyData & Keys.KeyCode) == Keys.Home)	// moves into the prefix are not allowed
				{
					// The caret is held right after the prefix, so typed digits always land after
					// "0x".
					if( this.m_txt_data_byte.SelectionStart <= HEX_PREFIX.Length ||
						(keyData & Keys.KeyCode) == Keys.Home )
					{ 
						this.m_txt_data_byte.SelectionStart = HEX_PREFIX.Length;
						return true;
					}
				}
				//============================================================
				return base.ProcessCmdKey( ref msg, keyData );

			}
			else if( this.m_txt_data_byte.Focused )
			{
				// With the text box focused, any key not in either list (for example G or
				// punctuation) is swallowed, so the text box never receives it.
				if(this.m_valid_keys_list.Contains( (keyData & Keys.KeyCode) ))
					return base.ProcessCmdKey( ref msg, keyData );
				else
					return true;
			}
			
			return base.ProcessCmdKey( ref msg, keyData );
		}

		# endregion
	}	// end of class DataByteInputControl

}	// end of namespace brabevex.I2cStudio.CommonControls
