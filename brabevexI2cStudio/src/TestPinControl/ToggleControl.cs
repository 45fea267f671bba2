/*
 * Renders a row of tri-state bit boxes (high, low, don't care) into one PictureBox bitmap and lets
 * the user edit them by keyboard or mouse. State lives in three parallel arrays that the Count
 * setter resizes together, plus a current index that marks the selected box, or -1 when the
 * control has no focus. Edits from the indexer, DontCareAllowed, keys in ProcessCmdKey and mouse
 * clicks write the state array, raise BitToggled when a value changes, and are followed by a full
 * redraw through DrawControl. Count must be set before any index is read, enabled or edited.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TestPinControl
{
	public partial class ToggleControl : UserControl
	{
		/// <summary>
		/// Receives the control and the position of the bit whose value changed.
		/// </summary>
		public delegate void BitToggledEvent(ToggleControl sender,int index );
		/// <summary>
		/// -1 means no box is selected; Enter, Leave, mouse clicks and arrow keys move it, and the
		/// Count setter clamps it.
		/// </summary>
		private int m_current_index=-1;
		
		public enum BitValue
		{
			DONT_CARE,HIGH,LOW
		}
		public enum ValueVisualizationStyle
		{
			LEVEL,NUMERIC
		}
		/// <summary>
		/// These three arrays always share one length, because only the Count setter replaces them,
		/// and it replaces all three at once.
		/// </summary>
		private BitValue [] m_bit_states=new BitValue[0];
		private bool[] m_dontcare_allowed=new bool[0];
		private bool[] m_enabled=new bool[0];

		public event BitToggledEvent BitToggled;

		private ValueVisualizationStyle m_value_visualization;

		public ToggleControl()
		{
			InitializeComponent();

			
		}

		/// <summary>
		/// Pixel gap used by GetRectangle and GetNeededSize both as the outer margin and as the
		/// spacing between boxes.
		/// </summary>
		private int m_border=5;

		/// <summary>
		/// Fills the box with the highlight color when selected, draws the value symbol at its
		/// top-left corner, then outlines it with a 2-pixel pen when highlighted. The focused brush
		/// takes priority over the enabled and disabled brushes.
		/// </summary>
		private void DrawBox(Rectangle target, Graphics context,
										 BitValue state, bool high_light,bool enabled,bool selected)
		{

			Pen p;

			

			Brush m_foreground_brush=(enabled?m_foreground_brush_normal:m_foreground_brush_disabled );
			
			if (selected)
				m_foreground_brush = m_foreground_brush_focused;

			p=new Pen(m_foreground_brush);
			p.Width=high_light?2:1;

			Brush back = new SolidBrush(selected?SystemColors.Highlight:SystemColors.ControlLightLight);
			context.FillRectangle(back, target);
			Font ax = new Font("Arial", 10, FontStyle.Bold);
			Point fx = target.Location;
			fx.Offset(2, 0);
			context.DrawString(GetValueSymbol(state), ax, m_foreground_brush, target.Location);
			target.Location.Offset(-2, 0);
			context.DrawRectangle(p,target);



		}

		/// <summary>
		/// LEVEL gives L/H/X and NUMERIC gives 0/1/X; any other style falls back to the level
		/// letters, and "?" is returned only for a value outside BitValue.
		/// </summary>
		private string GetValueSymbol(BitValue bit)
		{
			switch(m_value_visualization)
			{
				case ValueVisualizationStyle.LEVEL:
					switch(bit)
					{
						case BitValue.LOW:
							return "L";

						case BitValue.HIGH:
							return "H";

						case BitValue.DONT_CARE:
							return "X";
					}

					break;
				case ValueVisualizationStyle.NUMERIC:

					switch (bit)
					{
						case BitValue.LOW:
							return "0";

						case BitValue.HIGH:
							return "1";

						case BitValue.DONT_CARE:
							return "X";
					}
					break;
				default:
					switch (bit)
					{
						case BitValue.LOW:
							return "L";

						case BitValue.HIGH:
							return "H";

						case BitValue.DONT_CARE:
							return "X";
					}
					break;
			}
			return "?";
		}
		void OnBitToggled(int index)
		{
			if(BitToggled!=null)
				BitToggled(this,index);
		}

		/// <summary>
		/// The setter redraws and raises BitToggled only when the value really changes, and it does
		/// not check the enable or don't-care flags. An index outside 0..Count-1 throws from the
		/// array access.
		/// </summary>
		public BitValue this[int index]
		{
			get
			{
				return m_bit_states[index];
			}
			set
			{
				if(m_bit_states[index]!=value)
				{
					m_bit_states[index]=value;
					DrawControl();
					OnBitToggled(index);
				}


			}
		}

		public int Count
		{
			get
			{
				return m_bit_states.Length;
			}

			// Existing entries up to the smaller length are kept, and new ones start as LOW, with
			// don't-care off and disabled. For example, growing from 3 to 5 copies indices 0-2 and
			// fills 3 and 4; shrinking to 2 keeps 0 and 1.
			set
			{
				BitValue [] bit_states= new BitValue[value];
				bool [] use_dontcare=new bool[value];
				bool[] enable = new bool[value];
				int to_copy=0;
				if(value>m_bit_states.Length)
				{
					to_copy=m_bit_states.Length;
				}
				else
				{
					to_copy=value;
				}

				for(int i=0;i<to_copy;i++)
				{
					bit_states[i]=m_bit_states[i];
					use_dontcare[i] = m_dontcare_allowed[i];
					enable[i] = m_enabled[i];

				}

				for (int i = to_copy; i < value; i++)
				{
					bit_states[i] = BitValue.LOW;
					use_dontcare[i] = false;
					enable[i] = false;

				}


				m_bit_states=bit_states;
				m_dontcare_allowed = use_dontcare;
				m_enabled = enable;
				// Keeps the selection inside the new range; shrinking to zero leaves it at -1.
				if(m_current_index>=m_bit_states.Length)
				{
					m_current_index=m_bit_states.Length-1;

				}




				DrawControl();
			}
		}


		public ValueVisualizationStyle ValueVisualization
		{
			get
			{
				return m_value_visualization;
			}

			set
			{
				if(m_value_visualization!=value)
				{
					m_value_visualization = value;
				DrawControl();
			}
		}
		}

		/// <summary>
		/// Disabled bits are skipped by navigation and ignore clicks; this redraws but raises no
		/// event.
		/// </summary>
		public void SetEnableBit(int index,bool val)
		{
			m_enabled[index] = val;
			DrawControl();
		}


		/// <summary>
		/// Turning don't-care off while the bit holds DONT_CARE forces it to LOW and raises
		/// BitToggled; otherwise nothing is redrawn.
		/// </summary>
		public void DontCareAllowed(int index,bool allow)
		{
			m_dontcare_allowed[index] = allow;
			if (allow == false && m_bit_states[index] == BitValue.DONT_CARE)
			{
				m_bit_states[index] = BitValue.LOW;
				DrawControl();
				OnBitToggled(index);
			}

		}

		/// <summary>
		/// Boxes are 13x16 on a 20-pixel pitch: index 2 gives x = (15+5)*2+5 = 45, y = 5.
		/// </summary>
		private Rectangle GetRectangle(int index)
		{
			int base_x = (15 + m_border)*index;
			int base_y = m_border;

			Rectangle r = new Rectangle(base_x + m_border, base_y, 13, 16);

			return r;
		}

		
		private Brush m_foreground_brush_normal = new SolidBrush(Color.Black);
		private Brush m_foreground_brush_disabled = new SolidBrush(Color.Gray);
		private Brush m_foreground_brush_focused = new SolidBrush(SystemColors.HighlightText );
		private Brush m_box_brush = new HatchBrush(HatchStyle.DottedGrid, SystemColors.WindowFrame, 
			SystemColors.Control);

		/// <summary>
		/// Right and bottom edges of the last box plus the border; with 14 bits the last box is at
		/// x = 265, so the size is 283 x 26.
		/// </summary>
		private Size GetNeededSize()
		{
			Rectangle  lastrect=GetRectangle(m_bit_states.Length-1);
			int width=lastrect.X+lastrect.Width+m_border;
			int height=lastrect.Y+lastrect.Height+m_border;
			return new Size(width,height);
		}


		/// <summary>
		/// Builds a fresh bitmap the size of the picture box on every call, clears the area the
		/// boxes need, and draws a dotted frame only while this control is the parent form's active
		/// control. It then draws each box and swaps in the bitmap.
		/// </summary>
		private void DrawControl()
		{
			Size s = pictureBox1.ClientSize;

			Image tmp = new Bitmap(s.Width,pictureBox1.ClientSize.Height);
			Graphics g=Graphics.FromImage (tmp );

			Rectangle r= new Rectangle (new Point(0,0),GetNeededSize());
			g.FillRectangle(new SolidBrush(SystemColors.Control), r);

			if (ParentForm != null)
			{
				if (ParentForm.ActiveControl == this)
				{
					g.DrawRectangle(new Pen(m_box_brush, 1), r.X, r.Y, r.X + r.Width - 3, r.Y + r.Height - 2);
				}
			}


			for(int i=0;i<m_bit_states.Length ;i++)
			{
				// The current index drives both the thicker outline and the selected colors.
				DrawBox(GetRectangle(i),g,m_bit_states[i],(i==m_current_index),m_enabled[i],i==m_current_index);
			}



			
			pictureBox1.Image=tmp;

		}

		/// <summary>
		/// Cycles LOW -&gt; DONT_CARE -&gt; HIGH -&gt; LOW when don't-care is allowed, otherwise
		/// LOW &lt;-&gt; HIGH. It does not redraw; callers do. The guard tests the current index,
		/// which is what every caller passes.
		/// </summary>
		private void IncreaseBit(int index)
		{
			if (m_current_index >= 0 && m_current_index < m_bit_states.Length)
			{
				switch (m_bit_states[index])
				{
					case BitValue.DONT_CARE:
						m_bit_states[index] = BitValue.HIGH;
						OnBitToggled(index);
						break;
					case BitValue.HIGH:
						m_bit_states[index] = BitValue.LOW;
						OnBitToggled(index);
						break;
					case BitValue.LOW:
						if (m_dontcare_allowed[index] == true)
						{
							m_bit_states[index] = BitValue.DONT_CARE;
						}
						else
						{
							m_bit_states[index] = BitValue.HIGH;
						}
						OnBitToggled(index);
						break;
				}
			}

		}

		/// <summary>
		/// Reverse cycle of IncreaseBit: HIGH -&gt; DONT_CARE -&gt; LOW -&gt; HIGH, or HIGH
		/// &lt;-&gt; LOW without don't-care.
		/// </summary>
		private void DecreaseBit(int index)
		{
			if (m_current_index >= 0 && m_current_index < m_bit_states.Length)
			{
				switch (m_bit_states[index])
				{
					case BitValue.DONT_CARE :
						m_bit_states[index] = BitValue.LOW;
						OnBitToggled(index);
						break;
					case BitValue.HIGH :
						if (m_dontcare_allowed[index] == true)
						{
							m_bit_states[index] = BitValue.DONT_CARE;
						}
						else
						{
							m_bit_states[index] = BitValue.LOW;
						}
						OnBitToggled(index);
						break;
					case BitValue.LOW :
						m_bit_states[index] = BitValue.HIGH;
						OnBitToggled(index);
						break;
				}
			}
		}


		/// <summary>
		/// X, H/1 and L/0 set the current bit directly. Returns true for any of these keys, even
		/// when X is refused because don't-care is not allowed, so the caller still advances.
		/// </summary>
		private bool SetBit(Keys key, int index)
		{
			if (m_current_index >= 0 && m_current_index < m_bit_states.Length)
			{
				if (key == Keys.X)
				{
					if (m_dontcare_allowed[m_current_index] == true)
					{
						if (m_bit_states[m_current_index] != BitValue.DONT_CARE)
						{
							m_bit_states[m_current_index] = BitValue.DONT_CARE;
							this.OnBitToggled(m_current_index);
						}
					}
					return true;
				}

				if (key == Keys.H || key == Keys.D1)
				{
					if (m_bit_states[m_current_index] != BitValue.HIGH)
					{
						m_bit_states[m_current_index] = BitValue.HIGH;
						this.OnBitToggled(m_current_index);
					}

					return true;
				}

				if (key == Keys.L || key == Keys.D0)
				{
					if (m_bit_states[m_current_index] != BitValue.LOW)
					{
						m_bit_states[m_current_index] = BitValue.LOW;
						this.OnBitToggled(m_current_index);
					}
					return true;
				}

				return false;

			}
			return false;
		}

		/// <summary>
		/// A value key sets the bit and advances to the next enabled box. Tab and Shift+Tab pass
		/// focus among the form's controls; Up, Down/Space, Left and Right change or move the
		/// selection. Every key is reported as handled, so none reach default processing.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (SetBit(keyData, m_current_index))
			{
				MoveToNext();
				DrawControl();
				return true;
			}

			if (keyData == Keys.Tab)
			{
				this.ParentForm.SelectNextControl(this, true, true, true, true);

			}
			else if (keyData == (Keys.Shift | Keys.Tab))
			{
				this.ParentForm.SelectNextControl(this, false, true, true, true);
			}
			else if (keyData == (Keys.Up))
			{
				IncreaseBit(m_current_index);
			}
			else if (keyData == (Keys.Down) || keyData == (Keys.Space))
			{
				DecreaseBit(m_current_index);
			}
			else if (keyData == Keys.Left)
			{
				MoveToPrevious();
			}
			else if (keyData == Keys.Right)
			{
				MoveToNext();
			}



			DrawControl();
			return true;
		}

		/// <summary>
		/// Scans forward with wrap-around for the next enabled box and stops when it returns to the
		/// start, leaving the selection as it was. For example, with enabled {T,F,F,T} and current
		/// 3, candidate 0 is enabled, so it is selected.
		/// </summary>
		private void MoveToNext()
		{
			if (m_current_index == -1)
				return;

			int candidate = m_current_index + 1;
			if (candidate >= m_enabled.Length)
				candidate = 0;

			do
			{
				if (m_enabled[candidate] == true)
				{
					m_current_index = candidate;
					return;
				}
				candidate++;
				if (candidate >= m_enabled.Length)
				candidate = 0;

			} while (candidate != m_current_index);
		}

		/// <summary>
		/// Mirror of MoveToNext: scans backward and wraps from 0 to the last index.
		/// </summary>
		private void MoveToPrevious()
		{
			if (m_current_index == -1)
				return;

			int candidate = m_current_index - 1;
			if (candidate < 0)
				candidate = m_enabled.Length-1;

			do
			{
				if (m_enabled[candidate] == true)
				{
					m_current_index = candidate;
					return;
				}
				candidate--;
				if (candidate < 0)
					candidate = m_enabled.Length-1;

			} while (candidate != m_current_index);
		}

		/// <summary>
		/// Selects the first enabled box, or leaves -1 when none is enabled, so key edits then do
		/// nothing.
		/// </summary>
		private void ToggleControl_Enter(object sender, EventArgs e)
		{
			m_current_index = -1;

			for (int j = 0; j < m_enabled.Length; j++)
			{
				if (m_enabled[j] == true)
				{
					m_current_index = j;
					break;
				}
			}

			DrawControl();
		}

		/// <summary>
		/// Clearing the selection makes the redraw show no box as selected.
		/// </summary>
		private void ToggleControl_Leave(object sender, EventArgs e)
		{
			m_current_index = -1;

			DrawControl();
		}

		private void ToggleControl_Load(object sender, EventArgs e)
		{
			DrawControl();
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// A click on an enabled box selects it and steps its value once, as Up does; clicks on
		/// disabled boxes or gaps change nothing.
		/// </summary>
		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			this.Focus();
			
			for (int j = 0; j < m_bit_states.Length;j++)
			{
				if (GetRectangle(j).Contains(e.X, e.Y) && m_enabled[j] == true)
				{
					m_current_index = j;
					IncreaseBit(m_current_index);
					DrawControl();
				}
			}
		}

		
		
	}
}
