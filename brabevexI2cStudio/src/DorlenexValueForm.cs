/*
 * One table row for editing a value, with a name label in column 0, a value editor in column 1 and
 * a combo box in column 2. The Show*Panel methods pick which editor is visible. Text changes in
 * the character and string boxes, and changes reported by the numeric controller, all raise the
 * single DataChanged event with the row as its argument. Handlers that raise it pass any exception
 * to Framework.ExceptionHandler instead of letting it escape. The layout constructor hands the
 * three column panels to a TableRowLayouter, which IsLastRow needs.
 */
namespace brabevex.I2cStudio
{
	# region use
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	# endregion

	/// <summary>
	/// Summary description for DorlenexValueForm.
	/// </summary>
	public class DorlenexValueForm : System.Windows.Forms.UserControl
	{
		# region member variables
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Wraps the numeric text box and the combo box. It is exposed through NumericValueControl,
		/// and its own DataChanged is forwarded as this row's DataChanged.
		/// </summary>
		private NamedValueInputController m_named_value_controller;
		private System.Windows.Forms.Panel m_col0_panel;
		private System.Windows.Forms.Panel m_col1_panel;
		private System.Windows.Forms.Panel m_col2_panel;
		private System.Windows.Forms.ComboBox m_numeric_value_combo_box;
		private System.Windows.Forms.TextBox m_numeric_value_up_down;
		private System.Windows.Forms.TextBox m_string_value_text_box;
		private System.Windows.Forms.TextBox	m_character_value_text_box;
		private System.Windows.Forms.Label	m_info_text_label;
		private System.Windows.Forms.Label m_value_name_label;
		/// <summary>
		/// Stays null unless the TableColumnLayout constructor ran.
		/// </summary>
		private TableRowLayouter m_layouter;
		/// <summary>
		/// Only stored and returned by Reference. Nothing in this control reads it.
		/// </summary>
		private DorlenexValuePath m_reference;
		# endregion members

		# region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		# endregion windows code

		# region Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Name = "DorlenexValueForm";	
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		# endregion Designer generated

		# region event_handlers_declarations

		/// <summary>
		/// The row itself is passed, so one listener can serve many rows and tell them apart.
		/// </summary>
		public delegate void DataChangedEvent(DorlenexValueForm source);
		public event DataChangedEvent DataChanged;
		# endregion eventhandlers

		public DorlenexValueForm()
		{			
			// Runs first so the components container exists before the child controls are built.
			this.InitializeComponent();

			// create panels
			this.m_col0_panel = new System.Windows.Forms.Panel();
			this.m_col1_panel = new System.Windows.Forms.Panel();
			this.m_col2_panel = new System.Windows.Forms.Panel();
			// The numeric box and the combo box must exist before the controller that receives
			// them is created.
			this.m_numeric_value_up_down = new System.Windows.Forms.TextBox();
			this.m_numeric_value_combo_box = new System.Windows.Forms.ComboBox();
			this.m_string_value_text_box = new System.Windows.Forms.TextBox();
			this.m_character_value_text_box = new System.Windows.Forms.TextBox();
			this.m_info_text_label = new System.Windows.Forms.Label();
			this.m_value_name_label = new System.Windows.Forms.Label();
			// The controller drives the up-down and the combo box together, which is why the
			// numeric panel always shows both.
			this.m_named_value_controller = new NamedValueInputController(this.m_numeric_value_up_down, this.m_numeric_value_combo_box);
			
			# region setup_panel_dockings
			m_value_name_label.Dock = DockStyle.Fill;
			m_numeric_value_up_down.Dock	= DockStyle.Fill;
			m_numeric_value_combo_box.Dock	= DockStyle.Fill;
			m_string_value_text_box.Dock = DockStyle.Fill;
			m_character_value_text_box.Dock = DockStyle.Fill;
			m_info_text_label.Dock = DockStyle.Fill;
		
			m_character_value_text_box.Multiline = false;
			m_character_value_text_box.ScrollBars = ScrollBars.None;
			// The character editor accepts at most one character.
			m_character_value_text_box.MaxLength = 1;

			// Multiline with a vertical scroll bar and no practical length limit, unlike the
			// one-character editor.
			m_string_value_text_box.Multiline = true;
			m_string_value_text_box.ScrollBars = ScrollBars.Vertical;
			m_string_value_text_box.MaxLength = int.MaxValue;

			// DropDownList lets the user pick only listed entries, with no free typing.
			m_numeric_value_combo_box.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;

			m_numeric_value_up_down.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			m_character_value_text_box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			m_string_value_text_box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;

			// load panels into resizing mechanism
			m_col0_panel.Controls.Add(m_value_name_label);
			// The four value editors share column 1, all docked to Fill. The Show*Panel methods
			// make exactly one of them visible, or none.
			m_col1_panel.Controls.Add(m_numeric_value_up_down);
			m_col1_panel.Controls.Add(m_info_text_label);
			m_col1_panel.Controls.Add(m_character_value_text_box);
			m_col1_panel.Controls.Add(m_string_value_text_box);
			// The combo box sits alone in column 2. Only ShowNumericPanel makes it visible, so
			// every other panel leaves column 2 empty.
			m_col2_panel.Controls.Add(m_numeric_value_combo_box);
			# endregion setup_panel_dockings

			# region event_registration

			// Label text colour follows the row's back colour, so a caller that highlights the row
			// by changing BackColor gets readable text.
			this.BackColorChanged += new EventHandler(DorlenexValueForm_BackColorChanged);

			// Clicks on the labels or empty panel areas focus the whole row, so the row can be
			// selected outside the editors.
			m_value_name_label.Click += new EventHandler(m_value_name_label_Click);
			m_info_text_label.Click += new EventHandler(m_value_name_label_Click);
			m_col0_panel.Click += new EventHandler(m_value_name_label_Click);
			m_col1_panel.Click += new EventHandler(m_value_name_label_Click);
			m_col2_panel.Click += new EventHandler(m_value_name_label_Click);

			// Raised whenever the combo box is laid out, for example on a resize, so the drop-down
			// width tracks the current box width.
			this.m_numeric_value_combo_box.Layout += new LayoutEventHandler(m_numeric_value_combo_box_Layout);

			// Every keystroke in either text box raises DataChanged.
			this.m_character_value_text_box.TextChanged += new EventHandler(m_character_value_text_box_TextChanged);
			this.m_string_value_text_box.TextChanged += new EventHandler(m_string_value_text_box_TextChanged);
			// Numeric changes reach DataChanged through the controller, not through TextChanged on
			// the numeric box.
			m_named_value_controller.DataChanged += new NamedValueInputController.DataChangedEvent(m_named_valueChanged);
			# endregion

		}

		public bool IsLastRow
		{
			get
			{
				// m_layouter is only created by the constructor taking a TableColumnLayout. On a
				// row built with the parameterless constructor this throws.
				return m_layouter.DrawBottomLine; 
			}
			set
			{
				m_layouter.DrawBottomLine = value;
			}
		}

		/// <summary>
		/// this() builds and docks all the controls first. The panels are then assigned to layouter
		/// columns 0, 1 and 2 in order.
		/// </summary>
		public DorlenexValueForm(TableColumnLayout layout)
			:
			this()
		{
			// construct column-layouter
			m_layouter = new TableRowLayouter(layout, this);
		
			// add controls to column-layouter
			m_layouter[0] = m_col0_panel;
			m_layouter[1] = m_col1_panel;
			m_layouter[2] = m_col2_panel;
		}

		/// <summary>
		/// Does nothing when there are no subscribers. It is public, so outside code can raise the
		/// event as well.
		/// </summary>
		public void OnDataChanged()
		{
			if (DataChanged != null)
				DataChanged(this);
		}

		/// <summary>
		/// An exception thrown by a DataChanged subscriber is reported here and does not propagate
		/// back into the controller.
		/// </summary>
		private void m_named_valueChanged(NamedValueInputController selector)
		{
			try
			{
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Data update failed.", GetType().FullName, "private void namedValueSelector1_DataChanged(brabevex.I2cStudio.NamedValueSelector selector)", Framework.EExceptionPriority.NORMAL);
			}
		}

		# region wafer IO ctrl

		/// <summary>
		/// Returns the label itself, so callers can change more than its Text, such as font or
		/// colour.
		/// </summary>
		public Label InfoOutputControl
		{
			get
			{
				return m_info_text_label;
			}
		}

		// PANELS AVAILABLE
		public void ShowNumericPanel()
		{
			// The only panel that uses two columns: the numeric box in column 1 and the combo box
			// in column 2.
			m_numeric_value_up_down.Visible = true;
			m_numeric_value_combo_box.Visible = true;
			m_character_value_text_box.Visible = false;
			m_string_value_text_box.Visible = false;
			m_info_text_label.Visible = false;
		}

		public void ShowCharacterPanel()
		{
			m_numeric_value_up_down.Visible = false;
			m_numeric_value_combo_box.Visible = false;
			m_character_value_text_box.Visible = true;
			m_string_value_text_box.Visible = false;
			m_info_text_label.Visible = false;
		}

		public void ShowStringPanel()
		{
			m_numeric_value_up_down.Visible = false;
			m_numeric_value_combo_box.Visible = false;
			m_character_value_text_box.Visible = false;
			m_string_value_text_box.Visible = true;
			m_info_text_label.Visible = false;
		}

		public void ShowInfoPanel()
		{
			m_numeric_value_up_down.Visible = false;
			m_numeric_value_combo_box.Visible = false;
			m_character_value_text_box.Visible = false;
			m_string_value_text_box.Visible = false;
			m_info_text_label.Visible = true;
		}

		/// <summary>
		/// Leaves only the name label visible. Column 1 and column 2 show their empty panels.
		/// </summary>
		public void HideAllPanels()
		{
			m_numeric_value_up_down.Visible = false;
			m_numeric_value_combo_box.Visible = false;
			m_character_value_text_box.Visible = false;
			m_string_value_text_box.Visible = false;
			m_info_text_label.Visible = false;
		}

		// FUNCTIONALITY PROVIDERS
		public string InfoText
		{
			get
			{
				return this.m_info_text_label.Text;
			}
			set
			{
				m_info_text_label.Text = value;
			}
		}

		public string CharacterControlText
		{
			get
			{
				return this.m_character_value_text_box.Text;
			}
			set
			{
				// Assigning Text in code also fires TextChanged, so setting this property raises
				// DataChanged. MaxLength restricts only typed input, so a longer string assigned
				// here is kept in full.
				m_character_value_text_box.Text = value;
			}
		}

		public string StringControlText
		{
			get
			{
				return this.m_string_value_text_box.Text;
			}
			set
			{
				// Assigning Text in code also fires TextChanged, so a programmatic update notifies
				// listeners the same way typing does.
				m_string_value_text_box.Text = value;
			}
		}

		public NamedValueInputController NumericValueControl
		{
			get
			{
				return m_named_value_controller;
			}
		}

		public DorlenexValuePath Reference
		{
			get
			{
				return m_reference;
			}
			set
			{
				// Stored as given. A null reference is accepted.
				m_reference = value;
			}
		}

		public string ValueName
		{
			get
			{
				return m_value_name_label.Text;
			}
			set
			{
				// Changes only the label's text. It raises no DataChanged.
				m_value_name_label.Text = value;
			}
		}
		#endregion

		#region eventHandlers

		private void m_ascii_value_text_box_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Data update failed.", GetType().FullName, "private void namedValueSelector1_DataChanged(brabevex.I2cStudio.NamedValueSelector selector)", Framework.EExceptionPriority.NORMAL);
			}
		}

		private void DorlenexValueForm_BackColorChanged(object sender, System.EventArgs e)
		{
			// White text keeps the labels readable while the row uses the highlight color. Any
			// other back color gets black text.
			if (this.BackColor.Equals(SystemColors.Highlight))
			{
				m_info_text_label.ForeColor = Color.White;
				m_value_name_label.ForeColor = Color.White;
			}
			else
			{
				m_info_text_label.ForeColor = Color.Black;
				m_value_name_label.ForeColor = Color.Black;
			}
		}

		private void m_value_name_label_Click(object sender, EventArgs e)
		{
			// Focus goes to the row control, because a Label cannot take focus itself.
			this.Focus();
		}

		private void m_numeric_value_combo_box_Layout(object sender, LayoutEventArgs e)
		{
			// The comparison is strict, so a width of exactly 10 takes the fixed 30-pixel branch.
			if (m_numeric_value_combo_box.Width > 10)
			{
				// The drop-down list is three times the box width, so a 80 pixel box opens a 240
				// pixel list. Boxes of 10 pixels or less get a fixed 30 pixel list.
				m_numeric_value_combo_box.DropDownWidth = m_numeric_value_combo_box.Width * 3;
			}
			else
			{
				m_numeric_value_combo_box.DropDownWidth = 30;
			}
		}

		private void m_character_value_text_box_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Same reporting path as m_named_valueChanged, so a failing subscriber does not
				// break typing in the character box.
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Data update failed.", GetType().FullName, "private void namedValueSelector1_DataChanged(brabevex.I2cStudio.NamedValueSelector selector)", Framework.EExceptionPriority.NORMAL);
			}
		}

		private void m_string_value_text_box_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Fires on every change to the multiline text, including pasted blocks, so
				// subscribers may run often while the user types.
				OnDataChanged();
			}
			catch (Exception err)
			{
				Framework.ExceptionHandler(err, "Data update failed.", GetType().FullName, "private void namedValueSelector1_DataChanged(brabevex.I2cStudio.NamedValueSelector selector)", Framework.EExceptionPriority.NORMAL);
			}
		}
		#endregion

	}
}
