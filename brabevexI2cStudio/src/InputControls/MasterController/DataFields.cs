/*
 * A user control that groups a 16-bit hex word input, an 8-bit hex byte input and a multiline
 * array text box, each in its own group box, and hands them out through getters. Each visibility
 * property shows or hides its group box and stores its flag.
 */
using System.ComponentModel;
using System.Windows.Forms;
using brabevex.I2cStudio.InputControls.MasterController;
using brabevex.I2cStudio.CommonControls.DataInputControl;

namespace brabevex.I2cStudio.InputControls.MasterController
{
	public partial class DataFields : System.Windows.Forms.UserControl
	{
		#region Variables

		private bool m_byte_visible = true;
		private bool m_word_visible = true;
		private bool m_array_visible = true;
		#endregion
		public DataFields()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public DataInputControl GetWordControl()
		{
			return this.dataInputControl1;
		}
		public DataInputControl GetByteControl()
		{
			return this.dataInputControl2;
		}
		public TextBox GetArrayControl()
		{
			return this.textBox1;
		}

		/// <summary>
		/// The control is the OR of the three flags: with the word and byte hidden and the array
		/// shown, it stays visible, and it hides only when all three are hidden.
		/// </summary>
		private void setControlVisibility()
		{
			this.Visible =  m_byte_visible | m_word_visible | m_array_visible;
		}
		public bool WordVisible
		{
			get {return this.m_word_visible;}
			set 
			{
				this.groupBox1.Visible = value;
				this.m_word_visible = value;
				setControlVisibility();
			}
		}
		public bool ByteVisible
		{
			get {return this.m_byte_visible;}
			set 
			{
				this.groupBox2.Visible = value;
				this.m_byte_visible = value;
				setControlVisibility();
			}
		}
		public bool ArrayVisible
		{
			get {return this.m_array_visible;}
			set 
			{
				this.groupBox3.Visible = value;
				this.m_array_visible = value;
				setControlVisibility();
			}
		}
	}
}
