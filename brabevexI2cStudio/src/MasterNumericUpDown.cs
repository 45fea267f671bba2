/*
 * Extends NumericUpDown to keep the raw text of its inner TextBox as the user types. Each edit is
 * stored and announced through NumericUpDownTextChanged. StringValue and IntegerValue read this
 * text rather than Value. The minus keys are swallowed, so a sign cannot be typed.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	internal class MasterNumericUpDown : NumericUpDown
	{		
		public delegate void NumericUpDownTextChangedEvent(object sender);		
		private NumericUpDownTextChangedEvent m_NumericUpDownTextChanged=null;
		
			public event NumericUpDownTextChangedEvent
				 NumericUpDownTextChanged {
			 add{m_NumericUpDownTextChanged += value;}			 
			 remove{m_NumericUpDownTextChanged -= value;}
			 }
		public string StringValue
		{
			get
			{
				// Empty text reads as "0", so IntegerValue gives 0 for a cleared box.
				if(m_TextBoxContent.Length==0)
				{
					return "0";
				}
				return m_TextBoxContent;
			}
		}

		/// <summary>
		/// Text that int.Parse rejects yields int.MaxValue. For example, "12a" or "3000000000",
		/// which is beyond int range, both read as 2147483647.
		/// </summary>
		public int IntegerValue
		{
			get
			{
				int rVal=0;
				try
				{
					rVal=int.Parse(StringValue);
				}
				catch
				{
					rVal=int.MaxValue;
				}
				return rVal;
			}
		}


		/// <summary>
		/// Starts empty, so StringValue reads "0" until the first edit.
		/// </summary>
		private string m_TextBoxContent="";
		public MasterNumericUpDown()
		{
			TextBox tb = null;
			// Takes the first TextBox among the control's child controls, which is the box the
			// user types into.
			for(int i=0;i<this.Controls.Count;i++)
			{
				if(this.Controls[i] is TextBox)
				{	
					tb = (TextBox)this.Controls[i];
					break;
				}

			}
			tb.TextChanged += new EventHandler(tb_TextChanged);
		}

		private void tb_TextChanged(object sender, EventArgs e)
		{
			try
			{
				m_TextBoxContent = ((TextBox)sender).Text;
				if(m_NumericUpDownTextChanged != null)
				{
					m_NumericUpDownTextChanged(this);	
				}
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Data update failed.", this.GetType().FullName, "private void tb_TextChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
			}
		}


		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			bool res;
			try
			{
				// keyData includes modifiers, so only the bare Subtract and OemMinus keys match.
				// They are reported as handled and never reach the text box.
				switch (keyData)
				{
					case Keys.Subtract:
					case Keys.OemMinus:
					res = true;
					break;
					default:
					res = base.ProcessCmdKey(ref msg, keyData);
					break;
				}
			}
			catch(Exception exc)
			{
				Framework.ExceptionHandler(exc, "Keyboard operation failed.", this.GetType().FullName, "private void tb_TextChanged(object sender, EventArgs e)", Framework.EExceptionPriority.HIGH);
				res = base.ProcessCmdKey(ref msg, keyData);
			}
			return res;
		}
	}
}
