/*
 * Provides a WinForms control that edits a tick count as five text boxes for hours, minutes,
 * seconds, milliseconds and microseconds, where the timebase gives the ticks per second. Typed
 * text flows through ProcessCmdKey, which lets through only digits and navigation keys, then
 * m_txt_changed, which moves focus on once a box is full, then m_txt_leave, which trims and clamps
 * the box and raises TimestampChanged. Raising the event first parses the boxes into m_timestamp
 * and then rewrites the boxes and the display string from it. Setting Timestamp takes only the
 * second step. The flag m_lock_txt_changes is shared by all of these, so that text written by code
 * does not act like user input.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio.CommonControls
{
	public class TimestampInput : System.Windows.Forms.UserControl
	{

		#region own data

		/// <summary>
		/// Set while code writes box texts, so m_txt_changed ignores the change and m_txt_leave
		/// takes its short path; every writer clears it again afterwards.
		/// </summary>
		bool	m_lock_txt_changes = false;
		ArrayList	m_valid_modify_keys_list;	// erlaubt Tasten
		ArrayList	m_valid_keys_list;			// erlaubt Ziffern
		/// <summary>
		/// The boxes in the order h, min, s, ms, us; the index i in ProcessCmdKey relies on this
		/// order for next and previous box navigation.
		/// </summary>
		ArrayList	m_txtbox_list;				// alle Textboxen in einer Liste verwalten
		bool		m_units_visible = true;

		/// <summary>
		/// Tick count; ParseTextBoxes derives it as total seconds times m_timestamp_timebase, so
		/// with the default timebase of 1 it counts whole seconds.
		/// </summary>
		ulong		m_timestamp = 0;
		string		m_time_str = "0 s";
		uint		m_timestamp_timebase = 1;

		private System.Windows.Forms.TextBox m_txt_h;
		private System.Windows.Forms.TextBox m_txt_min;
		private System.Windows.Forms.TextBox m_txt_s;
		private System.Windows.Forms.TextBox m_txt_ms;
		private System.Windows.Forms.Label m_lbl_h;
		private System.Windows.Forms.Label m_lbl_min;
		private System.Windows.Forms.Label m_lbl_s;
		private System.Windows.Forms.Label m_lbl_ms;
		private System.Windows.Forms.Label m_lbl_us;
		private System.Windows.Forms.TextBox m_txt_us;
		private System.Windows.Forms.Label m_lbl_3;
		private System.Windows.Forms.Label m_lbl_2;
		private System.Windows.Forms.Label m_lbl_1;
		private System.Windows.Forms.Label m_lbl_4;
		private System.ComponentModel.Container components = null;

		#endregion

		#region event
		
		/// <summary>
		/// Backing delegate for TimestampChanged, combined and removed under lock(this) in the
		/// accessors.
		/// </summary>
		private TimestampInputEventHandler be;
			
		public event TimestampInputEventHandler TimestampChanged
		{
			add
			{
				lock(this )
				{
					be = (TimestampInputEventHandler)Delegate.Combine(be, value);
				}
			}
			remove
			{
				lock(this )
				{
					be = (TimestampInputEventHandler)Delegate.Remove(be, value);
				}
			}
		}
		
		/// <summary>
		/// Parses the boxes into m_timestamp and then rewrites the boxes from it, so subscribers
		/// get the same rounded value the boxes now show.
		/// </summary>
		private void OnTimestampInputValueChangedEvent()
		{
			EventArgsTimestampInputValue ea = new EventArgsTimestampInputValue();
			
			ParseTextBoxes();			// m_timestamp wird gesetzt
			ParseTimestamp();			// Text + Zeit werden gesetzt
			ea.timestamp = m_timestamp;
			if ( be != null )
			{
				be(this, ea);
			}
		}
			
				
		#endregion

		#region Konstruktor

		/// <summary>
		/// The key lists and the box list must be filled after InitializeComponent, because the box
		/// fields are null before it runs.
		/// </summary>
		public TimestampInput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			m_valid_modify_keys_list = new ArrayList();
			
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Delete);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Back);
			
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Up);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Down);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Left);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Right);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Enter);

			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.PageDown);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.End);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Home);
			m_valid_modify_keys_list.Add(System.Windows.Forms.Keys.Tab);

			m_valid_keys_list = new ArrayList();
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad0);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad1);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad2);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad3);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad4);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad5);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad6);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad7);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad8);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.NumPad9);
			
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D0);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D1);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D2);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D3);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D4);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D5);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D6);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D7);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D8);
			m_valid_keys_list.Add(System.Windows.Forms.Keys.D9);

			m_txtbox_list = new ArrayList();
			
			m_txtbox_list.Add(m_txt_h);
			m_txtbox_list.Add(m_txt_min);
			m_txtbox_list.Add(m_txt_s);
			m_txtbox_list.Add(m_txt_ms);
			m_txtbox_list.Add(m_txt_us);
		}
			
		
		#endregion

		#region Window-Handler

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		

		#endregion

		#region Methods

		/// <summary>
		/// The lock is held while writing, so focus does not jump to the next box; m_timestamp is
		/// not changed until the next parse.
		/// </summary>
		public void ClearEntries()
		{
			m_lock_txt_changes = true;
			m_txt_h.Text = "0";
			m_txt_min.Text = "0";
			m_txt_s.Text = "0";
			m_txt_ms.Text = "0";
			m_txt_us.Text = "0";
			m_lock_txt_changes = false;
		}

		/// <summary>
		/// Writes the largest text each box accepts, 999:59:59:999:999, under the same lock as
		/// ClearEntries, without raising TimestampChanged.
		/// </summary>
		public void SetEntriesToMax()
		{
			m_lock_txt_changes = true;
			m_txt_h.Text = "999";
			m_txt_min.Text = "59";
			m_txt_s.Text = "59";
			m_txt_ms.Text = "999";
			m_txt_us.Text = "999";
			m_lock_txt_changes = false;

		}
		
		/// <summary>
		/// The separators are m_lbl_1 (between h and min), m_lbl_2 (min and s), m_lbl_3 (s and ms)
		/// and m_lbl_4 (ms and us), going by their designer positions.
		/// </summary>
		public bool SeperatorVisible
		{
			set
			{
				m_lbl_1.Visible = value;
				m_lbl_2.Visible = value;
				m_lbl_3.Visible = value;
				m_lbl_4.Visible = value;
			}
		}
		
		/// <summary>
		/// When all five boxes are hidden, this getter also hides the h, min, s and ms unit labels
		/// and all four separators before returning false.
		/// </summary>
		public bool InputVisible
		{
			get
			{
				if (!m_txt_h.Visible && !m_txt_min.Visible && !m_txt_s.Visible && !m_txt_ms.Visible && !m_txt_us.Visible)
				{
					m_lbl_h.Visible = false;
					m_lbl_min.Visible = false;
					m_lbl_s.Visible = false;
					m_lbl_ms.Visible = false;
					m_lbl_1.Visible = false;
					m_lbl_2.Visible = false;
					m_lbl_3.Visible = false;
					m_lbl_4.Visible = false;
					return false;
				}
				else
				{
					return true;
				}

			}
		}

		/// <summary>
		/// The stored flag is kept apart from the label state, because the *Visible setters read it
		/// to decide whether a unit label follows its box.
		/// </summary>
		public bool ShowUnits
		{
			get
			{
				return m_units_visible;
			}
			set
			{
				m_units_visible = value;
				m_lbl_h.Visible = value;
				m_lbl_min.Visible = value;
				m_lbl_s.Visible = value;
				m_lbl_ms.Visible = value;
				m_lbl_us.Visible = value;
				CalcHeightNew();
			}
		}
		
		/// <summary>
		/// Shows a unit label with its box only while ShowUnits is true; a separator is shown only
		/// when the boxes on both sides of it are visible, and the setters for the other boxes
		/// follow the same rule.
		/// </summary>
		public bool HourVisible
		{
			get
			{
				return m_txt_h.Visible;
			}
			set
			{
				m_txt_h.Visible = value;
				if ( m_units_visible)
					m_lbl_h.Visible = value;
				if (m_txt_min.Visible == true && m_txt_h.Visible == true)
					m_lbl_1.Visible = true;
				else
					m_lbl_1.Visible = false;
			}
		}

		public bool MinutesVisible
		{
			get
			{
				return m_txt_min.Visible;
			}
			set
			{
				m_txt_min.Visible = value;
				if ( m_units_visible)
					m_lbl_min.Visible = value;
				if (m_txt_min.Visible == true && m_txt_h.Visible == true)
					m_lbl_1.Visible = true;
				else
					m_lbl_1.Visible = false;
				if (m_txt_s.Visible == true && m_txt_min.Visible == true)
					m_lbl_2.Visible = true;
				else
					m_lbl_2.Visible = false;
			}
		}
		
		public bool SecondsVisible
		{
			get
			{
				return m_txt_s.Visible;
			}
			set
			{
				m_txt_s.Visible = value;
				if ( m_units_visible)
					m_lbl_s.Visible = value;
				if (m_txt_s.Visible == true && m_txt_min.Visible == true)
					m_lbl_2.Visible = true;
				else
					m_lbl_2.Visible = false;
				if (m_txt_ms.Visible == true && m_txt_s.Visible == true)
					m_lbl_3.Visible = true;
				else
					m_lbl_3.Visible = false;
			}
		}

		/// <summary>
		/// Millisecond has separators on both sides, so this setter updates m_lbl_3 against the
		/// seconds box and m_lbl_4 against the microseconds box.
		/// </summary>
		public bool MillisecondsVisible
		{
			get
			{
				return m_txt_ms.Visible;
			}
			set
			{
				m_txt_ms.Visible = value;
				if ( m_units_visible)
					m_lbl_ms.Visible = value;
				if (m_txt_us.Visible)
					m_lbl_4.Visible = value;
				if (m_txt_ms.Visible == true && m_txt_s.Visible == true)
					m_lbl_3.Visible = true;
				else
					m_lbl_3.Visible = false;
				if (m_txt_us.Visible == true && m_txt_ms.Visible == true)
					m_lbl_4.Visible = true;
				else
					m_lbl_4.Visible = false;
			}
		}

		public bool MicrosecondsVisible
		{
			get
			{
				return m_txt_us.Visible;
			}
			set
			{
				m_txt_us.Visible = value;
				if ( m_units_visible)
					m_lbl_us.Visible = value;
				if (m_txt_us.Visible == true && m_txt_ms.Visible == true)
					m_lbl_4.Visible = true;
				else
					m_lbl_4.Visible = false;
			}
		}
		
		// Wert steht fest, Zeit soll gesetzt werden
		public ulong Timestamp
		{
			get
			{
				return m_timestamp;
			}
			set
			{
				// Assigning the value rewrites the boxes and Time but does not raise
				// TimestampChanged; only a box losing focus does that.
				m_timestamp = value;
				ParseTimestamp();			// m_time_str u. Textboxen werden neu gesetzt
			}
		}

		public string Time
		{
			get
			{
				return m_time_str;
			}
		}

		/// <summary>
		/// Sets the ticks per second that are used by both parse directions; changing it leaves
		/// m_timestamp untouched, so the boxes are not rewritten until the next parse.
		/// </summary>
		public uint timebase
		{
			set
			{
				m_timestamp_timebase = value;
				// Below 10000000 ticks per second the microsecond box, its unit label and m_lbl_4
				// are hidden; for example, 1000000 hides them and 10000000 shows them.
				if ( m_timestamp_timebase < 10000000 )
				{
					m_lbl_us.Visible = false;
					m_txt_us.Visible = false;
					m_lbl_4.Visible = false;
				}
				else
				{
					m_lbl_us.Visible = true;
					m_txt_us.Visible = true;
					m_lbl_4.Visible = true;
				}
			}
		}
		/// <summary>
		/// Reports focus when any inner box has it, because focus normally sits in a child box and
		/// not in the user control itself.
		/// </summary>
		public override bool Focused
		{
			get
			{
				if (m_txt_h.Focused || m_txt_min.Focused	|| m_txt_s.Focused || m_txt_ms.Focused|| m_txt_us.Focused )
					return true;
				return false;
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_txt_h = new System.Windows.Forms.TextBox();
			this.m_txt_min = new System.Windows.Forms.TextBox();
			this.m_txt_s = new System.Windows.Forms.TextBox();
			this.m_txt_ms = new System.Windows.Forms.TextBox();
			this.m_txt_us = new System.Windows.Forms.TextBox();
			this.m_lbl_h = new System.Windows.Forms.Label();
			this.m_lbl_min = new System.Windows.Forms.Label();
			this.m_lbl_s = new System.Windows.Forms.Label();
			this.m_lbl_ms = new System.Windows.Forms.Label();
			this.m_lbl_us = new System.Windows.Forms.Label();
			this.m_lbl_3 = new System.Windows.Forms.Label();
			this.m_lbl_2 = new System.Windows.Forms.Label();
			this.m_lbl_1 = new System.Windows.Forms.Label();
			this.m_lbl_4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_txt_h
			// 
			this.m_txt_h.Location = new System.Drawing.Point(0, 14);
			this.m_txt_h.MaxLength = 3;
			this.m_txt_h.Name = "m_txt_h";
			this.m_txt_h.Size = new System.Drawing.Size(25, 20);
			this.m_txt_h.TabIndex = 0;
			this.m_txt_h.Text = "0";
			this.m_txt_h.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_txt_h.TextChanged += new System.EventHandler(this.m_txt_changed);
			this.m_txt_h.Leave += new System.EventHandler(this.m_txt_leave);
			// 
			// m_txt_min
			// 
			this.m_txt_min.Location = new System.Drawing.Point(32, 14);
			this.m_txt_min.MaxLength = 2;
			this.m_txt_min.Name = "m_txt_min";
			this.m_txt_min.Size = new System.Drawing.Size(25, 20);
			this.m_txt_min.TabIndex = 1;
			this.m_txt_min.Text = "0";
			this.m_txt_min.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_txt_min.TextChanged += new System.EventHandler(this.m_txt_changed);
			this.m_txt_min.Leave += new System.EventHandler(this.m_txt_leave);
			// 
			// m_txt_s
			// 
			this.m_txt_s.Location = new System.Drawing.Point(64, 14);
			this.m_txt_s.MaxLength = 2;
			this.m_txt_s.Name = "m_txt_s";
			this.m_txt_s.Size = new System.Drawing.Size(25, 20);
			this.m_txt_s.TabIndex = 2;
			this.m_txt_s.Text = "0";
			this.m_txt_s.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_txt_s.TextChanged += new System.EventHandler(this.m_txt_changed);
			this.m_txt_s.Leave += new System.EventHandler(this.m_txt_leave);
			// 
			// m_txt_ms
			// 
			this.m_txt_ms.Location = new System.Drawing.Point(96, 14);
			this.m_txt_ms.MaxLength = 3;
			this.m_txt_ms.Name = "m_txt_ms";
			this.m_txt_ms.Size = new System.Drawing.Size(25, 20);
			this.m_txt_ms.TabIndex = 3;
			this.m_txt_ms.Text = "0";
			this.m_txt_ms.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_txt_ms.TextChanged += new System.EventHandler(this.m_txt_changed);
			this.m_txt_ms.Leave += new System.EventHandler(this.m_txt_leave);
			// 
			// m_txt_us
			// 
			this.m_txt_us.Location = new System.Drawing.Point(128, 14);
			this.m_txt_us.MaxLength = 3;
			this.m_txt_us.Name = "m_txt_us";
			this.m_txt_us.Size = new System.Drawing.Size(25, 20);
			this.m_txt_us.TabIndex = 4;
			this.m_txt_us.Text = "0";
			this.m_txt_us.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.m_txt_us.TextChanged += new System.EventHandler(this.m_txt_changed);
			this.m_txt_us.Leave += new System.EventHandler(this.m_txt_leave);
			// 
			// m_lbl_h
			// 
			this.m_lbl_h.AutoSize = true;
			this.m_lbl_h.Location = new System.Drawing.Point(7, 0);
			this.m_lbl_h.Name = "m_lbl_h";
			this.m_lbl_h.Size = new System.Drawing.Size(10, 16);
			this.m_lbl_h.TabIndex = 5;
			this.m_lbl_h.Text = "h";
			// 
			// m_lbl_min
			// 
			this.m_lbl_min.AutoSize = true;
			this.m_lbl_min.Location = new System.Drawing.Point(33, 0);
			this.m_lbl_min.Name = "m_lbl_min";
			this.m_lbl_min.Size = new System.Drawing.Size(22, 16);
			this.m_lbl_min.TabIndex = 6;
			this.m_lbl_min.Text = "min";
			// 
			// m_lbl_s
			// 
			this.m_lbl_s.AutoSize = true;
			this.m_lbl_s.Location = new System.Drawing.Point(71, 0);
			this.m_lbl_s.Name = "m_lbl_s";
			this.m_lbl_s.Size = new System.Drawing.Size(10, 16);
			this.m_lbl_s.TabIndex = 7;
			this.m_lbl_s.Text = "s";
			// 
			// m_lbl_ms
			// 
			this.m_lbl_ms.AutoSize = true;
			this.m_lbl_ms.Location = new System.Drawing.Point(99, 0);
			this.m_lbl_ms.Name = "m_lbl_ms";
			this.m_lbl_ms.Size = new System.Drawing.Size(19, 16);
			this.m_lbl_ms.TabIndex = 8;
			this.m_lbl_ms.Text = "ms";
			// 
			// m_lbl_us
			// 
			this.m_lbl_us.AutoSize = true;
			this.m_lbl_us.Location = new System.Drawing.Point(132, 0);
			this.m_lbl_us.Name = "m_lbl_us";
			this.m_lbl_us.Size = new System.Drawing.Size(16, 16);
			this.m_lbl_us.TabIndex = 9;
			this.m_lbl_us.Text = "µs";
			// 
			// m_lbl_3
			// 
			this.m_lbl_3.AutoSize = true;
			this.m_lbl_3.Location = new System.Drawing.Point(89, 16);
			this.m_lbl_3.Name = "m_lbl_3";
			this.m_lbl_3.Size = new System.Drawing.Size(7, 16);
			this.m_lbl_3.TabIndex = 11;
			this.m_lbl_3.Text = ":";
			// 
			// m_lbl_2
			// 
			this.m_lbl_2.AutoSize = true;
			this.m_lbl_2.Location = new System.Drawing.Point(57, 16);
			this.m_lbl_2.Name = "m_lbl_2";
			this.m_lbl_2.Size = new System.Drawing.Size(7, 16);
			this.m_lbl_2.TabIndex = 12;
			this.m_lbl_2.Text = ":";
			// 
			// m_lbl_1
			// 
			this.m_lbl_1.AutoSize = true;
			this.m_lbl_1.Location = new System.Drawing.Point(25, 16);
			this.m_lbl_1.Name = "m_lbl_1";
			this.m_lbl_1.Size = new System.Drawing.Size(7, 16);
			this.m_lbl_1.TabIndex = 13;
			this.m_lbl_1.Text = ":";
			// 
			// m_lbl_4
			// 
			this.m_lbl_4.AutoSize = true;
			this.m_lbl_4.Location = new System.Drawing.Point(121, 16);
			this.m_lbl_4.Name = "m_lbl_4";
			this.m_lbl_4.Size = new System.Drawing.Size(7, 16);
			this.m_lbl_4.TabIndex = 14;
			this.m_lbl_4.Text = ":";
			// 
			// TimestampInput
			// 
			this.Controls.Add(this.m_lbl_4);
			this.Controls.Add(this.m_txt_us);
			this.Controls.Add(this.m_txt_ms);
			this.Controls.Add(this.m_txt_s);
			this.Controls.Add(this.m_txt_min);
			this.Controls.Add(this.m_txt_h);
			this.Controls.Add(this.m_lbl_1);
			this.Controls.Add(this.m_lbl_2);
			this.Controls.Add(this.m_lbl_3);
			this.Controls.Add(this.m_lbl_us);
			this.Controls.Add(this.m_lbl_ms);
			this.Controls.Add(this.m_lbl_s);
			this.Controls.Add(this.m_lbl_min);
			this.Controls.Add(this.m_lbl_h);
			this.Name = "TimestampInput";
			this.Size = new System.Drawing.Size(153, 34);
			this.Leave += new System.EventHandler(this.m_timestamp_input_leave);
			this.ResumeLayout(false);

		}
		#endregion

		#region I.A 3.	Process navigationkeys
		/// <summary>
		/// Filters key presses before the focused box receives them: Left and Right move across box
		/// borders, and other keys are allowed through only if they are navigation keys or plain
		/// digits.
		/// </summary>
		protected override bool	ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			TextBox	curr_tc = null;		// control currently having focus and containing input
			int		i;

			Keys	keyData_backup;

			keyData_backup = keyData;	// Copy for later Value-Check

			// Only key-down messages are filtered; all other messages and keys arriving while no
			// inner box has focus go straight to the base class.
			if ( msg.Msg == 0x0100 || msg.Msg == 0x0104)	// WM_KEYDOWN, WM_SYSKEYDOWN
			{
				if (m_txt_h.Focused)
				{
					i = 0;
				}
				else if (m_txt_min.Focused)
				{
					i = 1;
				}
				else if (m_txt_s.Focused)
				{
					i = 2;
				}
				else if (m_txt_ms.Focused)
				{
					i = 3;
				}
				else if (m_txt_us.Focused)
				{
					i = 4;
				}
				else
				{
					return base.ProcessCmdKey(ref msg, keyData);
				}

				curr_tc = (TextBox)m_txtbox_list[i];
					
				// Fall Pfeil rechts
				if ((int)keyData == (int)Keys.Right)
				{
					// Right with the caret after the last character moves to the start of the next
					// box; in the microsecond box it is swallowed, so the caret stays put.
					if (curr_tc.SelectionStart == curr_tc.Text.Length)
					{
						if (i < m_txtbox_list.Count - 1)			// Wenn wir noch nicht am Ende sind....
						{
							curr_tc = (TextBox)m_txtbox_list[i+1];
							curr_tc.Focus();
							curr_tc.Select(0,0);
						}
						return true;
					}
				}
				else if ((int)keyData == (int)Keys.Left)
				{
					// Left at position 0 moves to the end of the previous box when nothing is
					// selected; for example, the caret at the start of "12" in min goes to the end
					// of the h text.
					if (curr_tc.SelectionStart == 0)
					{
						if (i > 0)
						{
							if (curr_tc.SelectionLength == 0)				// nur gedrückt halten anstatt Select
							{
								curr_tc = (TextBox)m_txtbox_list[i-1];
								curr_tc.Focus();
								curr_tc.Select(curr_tc.Text.Length,0);			// wenn von rechts her kommend, Curser ganz an den Schluß stellen
							}
						}
						else if (curr_tc.SelectionLength != 0)		// beim nullten Feld, wenn Select dann durchlassen
						{
							// In the hours box with a selection, returning false lets the box
							// handle Left itself.
							return false;			// Control behandelt diese Events selbst
						}
						return true;
					}
				}
					
				
				// subsequent processing like "pos1", "end"...
				if (!m_valid_modify_keys_list.Contains((Keys)((int)keyData & 0x0000ffff)))
				{
					// "Normal" keys
					// check for special keys (strg, shift, alt); if pressed, do nothing!
					if ((((int)keyData_backup & (int)Keys.Shift) == (int)Keys.Shift) || (((int)keyData_backup & (int)Keys.Control) == (int)Keys.Control) || (((int)keyData_backup & (int)Keys.Alt) == (int)Keys.Alt))
						return true;
							
					// check for valid key
					if (!m_valid_keys_list.Contains ((Keys)((int)keyData & 0x0000ffff)))
						return true;
				}
					
				// Keys in the modify list reach this call even with modifiers, because the check
				// masks them off with 0xffff (Shift+Tab passes as Tab). For other keys, any Shift,
				// Control or Alt bit is swallowed, and so is anything that is not a digit:
				// Shift+D5 and the letter A are both dropped, while D5 or NumPad5 pass.
				return base.ProcessCmdKey(ref msg, keyData);		// all others keep their default state
			}
			else
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}
		#endregion
			
		#region I.A 4.1. process own entered data

		#region Eventhandler

		private void m_txt_leave(object sender, EventArgs e)
		{
			// Text was written by code while the lock was set, so no trimming or clamping is done
			// and only the event is raised.
			if ( m_lock_txt_changes == true )
			{
				OnTimestampInputValueChangedEvent();
				return;
			}
			m_lock_txt_changes = true;
			uint	number;
			// führende Nullen des aktuellen Controls weg schneiden
			TextBox curr_tc = (TextBox)sender;
			// Leading zeros are stripped, so "007" becomes "7" and "000" becomes empty, which the
			// next branch turns back into "0".
			curr_tc.Text = curr_tc.Text.TrimStart('0');
			// wenn nur Nullen eingegeben waren
			if (curr_tc.Text.Length == 0)
			{
				curr_tc.Text = "0";
				m_lock_txt_changes = false;
				OnTimestampInputValueChangedEvent();
				return;
			}
			// The box has already been trimmed and is non-empty. Text that is not a plain number,
			// for example pasted text, is reset to 0. MaxLength keeps the value at three digits or fewer.
			ushort parsed;
			// The value is parsed as a ushort so that pasted text or text that is too long falls
			// back to 0 instead of throwing.
			if (!UInt16.TryParse(curr_tc.Text, out parsed))
			{
				curr_tc.Text = "0";
				parsed = 0;
			}
			number = parsed;
			// Only the minute and second boxes are clamped, for example "75" becomes "59"; hours
			// and the sub-second boxes rely on MaxLength alone, so they can hold up to 999.
			if ( curr_tc.Name == "m_txt_min" || curr_tc.Name == "m_txt_s" )
			{
				if ( number > 59 )
				{
					curr_tc.Text = "59";
				}
			}
				
			m_lock_txt_changes = false;

			OnTimestampInputValueChangedEvent();

		}
		
		/// <summary>
		/// Moves focus to the next box once the current one holds its MaxLength digits, for example
		/// three in hours or two in minutes; the microsecond box has no successor.
		/// </summary>
		private void m_txt_changed(object sender, EventArgs e)
		{
			if ( m_lock_txt_changes == true )
			{
				return;
			}
			m_lock_txt_changes = true;
			// nach voller Stellenzahl gleich weiter in die nächste
			// Textbox springen
			TextBox curr_tc = (TextBox)sender;
			if (curr_tc.Name == "m_txt_h" && curr_tc.Text.Length == 3)
			{
				m_txt_min.Focus();
			}
			else if (curr_tc.Name == "m_txt_min" && curr_tc.Text.Length == 2)
			{
				m_txt_s.Focus();
			}
			else if (curr_tc.Name == "m_txt_s" && curr_tc.Text.Length == 2)
			{
				m_txt_ms.Focus();
			}
			else if (curr_tc.Name == "m_txt_ms" && curr_tc.Text.Length == 3)
			{
				m_txt_us.Focus();
			}
			m_lock_txt_changes = false;	
		}
			
		/// <summary>
		/// The control losing focus parses and rewrites the boxes without raising TimestampChanged;
		/// m_txt_leave on the focused box raises it.
		/// </summary>
		private void m_timestamp_input_leave(object sender, System.EventArgs e)
		{
			ParseTextBoxes();			// m_timestamp wird gesetzt
			ParseTimestamp();			// Text + Zeit werden gesetzt
		}
		#endregion

		// Einlesen der Texboxen... Angabe in Sekunden bzw. ms bzw us -> Timestamp
		private void ParseTextBoxes()
		{
			double	timestamp_temp = 0;

			timestamp_temp  = Convert.ToDouble(m_txt_h.Text	) * 60 * 60;
			timestamp_temp += Convert.ToDouble(m_txt_min.Text) * 60;
			timestamp_temp += Convert.ToDouble(m_txt_s.Text);
			timestamp_temp += Convert.ToDouble(m_txt_ms.Text) / 1000;
			timestamp_temp += Convert.ToDouble(m_txt_us.Text) / 1e6;
  
			// Rounds the seconds to whole ticks; for example, 0 h 1 min 2 s 345 ms 0 µs is 62.345
			// s, which at timebase 1000 gives 62345.
			m_timestamp = (ulong)Math.Round(timestamp_temp * m_timestamp_timebase);
		}
		#endregion

		#region calculate height and text locations

		/// <summary>
		/// Stacks the unit labels above the boxes, or moves the boxes to the top when units are
		/// hidden; the colons sit 2 px below the top of the boxes in both layouts.
		/// </summary>
		private void CalcHeightNew()
		{
			if (m_units_visible)
			{
				// If the labels keep the designer's height of 16 and the boxes 20, the control
				// becomes 36 high, with the boxes at y 16 and the colons at y 18.
				Height				= m_lbl_h.Height				+ m_txt_h.Height;		// Gesamtheigth neu berechnen
				m_txt_h.Location	= new Point(m_txt_h.Location.X,  m_lbl_h.Height );			// erste Zeile renormalisieren
				m_txt_min.Location	= new Point(m_txt_min.Location.X,  m_lbl_h.Height );
				m_txt_s.Location	= new Point(m_txt_s.Location.X,  m_lbl_h.Height );
				m_txt_ms.Location	= new Point(m_txt_ms.Location.X,  m_lbl_h.Height );
				m_txt_us.Location	= new Point(m_txt_us.Location.X,  m_lbl_h.Height );
				m_lbl_1.Location	= new Point(m_lbl_1.Location.X,  m_lbl_h.Height + 2 );		// nun zweite Zeile renormalisieren
				m_lbl_2.Location	= new Point(m_lbl_2.Location.X,  m_lbl_h.Height + 2 );
				m_lbl_3.Location	= new Point(m_lbl_3.Location.X,  m_lbl_h.Height + 2 );
				m_lbl_4.Location	= new Point(m_lbl_4.Location.X,  m_lbl_h.Height + 2 );
			}
			else
			{
				Height				= m_txt_h.Height;										// Gesamtheigth neu berechnen
				m_txt_h.Location	= new Point(m_txt_h.Location.X,  0 );						// normalisieren
				m_txt_min.Location	= new Point(m_txt_min.Location.X,  0 );
				m_txt_s.Location	= new Point(m_txt_s.Location.X,  0 );
				m_txt_ms.Location	= new Point(m_txt_ms.Location.X,  0 );
				m_txt_us.Location	= new Point(m_txt_us.Location.X,  0 );
				m_lbl_1.Location	= new Point(m_lbl_1.Location.X,  2 );
				m_lbl_2.Location	= new Point(m_lbl_2.Location.X,  2 );
				m_lbl_3.Location	= new Point(m_lbl_3.Location.X,  2 );
				m_lbl_4.Location	= new Point(m_lbl_4.Location.X,  2 );
			}
		}
		#endregion

		#region calculate m_timestamp, 

		// Wert kommt von der I2C bzw. wurde selbst eingetragen
		// Textboxen und Zeit sollen gesetzt werden
		private void ParseTimestamp()
		{
			// ParsedTimestamp splits the tick count using the same timebase as ParseTextBoxes, so
			// both directions agree on what one tick is.
			ParsedTimestamp p_time = new ParsedTimestamp( m_timestamp, m_timestamp_timebase );
				
			
			m_lock_txt_changes = true;
			// Days are folded into hours because no day box exists; for example, 1 day and 2 hours
			// shows "26".
			m_txt_h.Text	= (p_time.Hours + p_time.Days * 24 ).ToString();
			m_txt_min.Text	= p_time.Minutes.ToString();
			m_txt_s.Text	= p_time.Seconds.ToString();
			m_txt_ms.Text	= p_time.MilliSeconds.ToString();
			m_txt_us.Text	= p_time.MicroSeconds.ToString();
			m_lock_txt_changes = false;

			// The display string is made at microsecond resolution, with "u" replaced by "µ" to
			// match the unit label, and an empty result becomes "0 s".
			m_time_str = p_time.ToStringComplete (ParsedTimestamp.time_resolution.micro_sec);
			m_time_str = m_time_str.Replace("u", "µ");
			if (m_time_str.ToString() == "")
			m_time_str = "0 s";
			
		}
		#endregion

	}
}
