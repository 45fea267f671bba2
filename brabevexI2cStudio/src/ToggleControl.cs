/*
 * Shows a row of bit boxes, each LOW, HIGH or don't-care, and lets the user edit them with the
 * mouse or keyboard. Per-bit state lives in three parallel arrays that the Count setter keeps the
 * same length. A bit can only be selected and edited while it is enabled, and DONTCARE is
 * reachable by user input only where it is allowed for that bit. Each edit of a bit value raises
 * BitToggled through OnBitToggled, and DrawControl shows the change by rendering a whole new
 * bitmap into the docked picture box. The control's size follows the bit count.
 */
namespace brabevex.I2cStudio 
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for ToggleControl.
    /// </summary>
    public class ToggleControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Handlers receive the control and the position of the bit whose value changed, so one
        /// handler can serve several controls.
        /// </summary>
        public delegate void BitToggledEvent(ToggleControl sender, int index);
        public event BitToggledEvent BitToggled;

        /// <summary>
        /// Chooses the glyphs GetValueSymbol draws: L/H/X for LEVEL and 0/1/X for NUMERIC.
        /// </summary>
        public enum ValueVisualizationStyle { LEVEL, NUMERIC }

        /// <summary>
        /// Position of the selected bit, or -1 when nothing is selected, which is the state outside
        /// focus and when no bit is enabled.
        /// </summary>
        private int m_current_index = -1;
        #region BITSTATES
        /// <summary>
        /// Indexed by bit position, as are the two arrays below; the Count setter resizes all three
        /// together so any index valid for one is valid for all.
        /// </summary>
        private TestPinState[] m_bit_states = new TestPinState[0];
        /// <summary>
        /// Per bit, whether DONTCARE may be reached through the arrow keys, the X key or a click.
        /// </summary>
        private bool[] m_dontcare_allowed = new bool[0];
        /// <summary>
        /// Only enabled bits can be selected by focus, arrows or mouse; bits added by Count start
        /// disabled, so SetEnableBit must be called before they are editable.
        /// </summary>
        private bool[] m_enabled = new bool[0];
        #endregion
                
        #region GUI stuff
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Padding in pixels around the row and between boxes; it feeds both GetRectangle and
        /// GetNeededSize.
        /// </summary>
        private int m_border = 5;
        private System.Drawing.Brush m_foreground_brush_normal = new SolidBrush(Color.Black);
        private System.Drawing.Brush m_foreground_brush_disabled = new SolidBrush(Color.Gray);
        private System.Drawing.Brush m_foreground_brush_focused = new SolidBrush(SystemColors.HighlightText);
        /// <summary>
        /// Used for the dotted frame DrawControl draws while the control has focus.
        /// </summary>
        private System.Drawing.Brush m_box_brush = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DottedGrid, SystemColors.WindowFrame, SystemColors.Control);
        private System.Windows.Forms.PictureBox pictureBox1;
        private ValueVisualizationStyle m_value_visualization = ValueVisualizationStyle.LEVEL;
        #endregion

        private void InitializeComponent()
        {          
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox1.BackColor = SystemColors.Control;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(280, 32);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // ToggleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Name = "ToggleControl";
            this.Size = new System.Drawing.Size(280, 32);
            this.Enter += new System.EventHandler(this.ToggleControl_Enter);
            this.Load += new System.EventHandler(this.ToggleControl_Load);
            this.Leave += new System.EventHandler(this.ToggleControl_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
        #region SIZING
        /// <summary>
        /// The default, minimum and maximum sizes all return the computed grid size, so the control
        /// always fits its boxes exactly.
        /// </summary>
        protected override Size DefaultMaximumSize
        {
            get
            {
                return GetNeededSize();
            }
        }

        protected override Size DefaultMinimumSize
        {
            get
            {
                return GetNeededSize();
            }
        }
        protected override Size DefaultSize
        {
            get
            {
                return GetNeededSize();
            }
        }
        /// <summary>
        /// The getter ignores any stored value and returns the computed size, so assigning
        /// MinimumSize or MaximumSize does not change the limits the control reports.
        /// </summary>
        public override Size MinimumSize
        {
            get
            {
                return 	DefaultSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        public override Size MaximumSize
        {
            get
            {
                return 	DefaultSize;
            }
            set
            {
                base.MaximumSize = value;
            }

        }
        #endregion
        #region SYMBOLS
        /// <summary>
        /// Maps a bit state to its one-character label for the current style; an unknown style
        /// falls back to LEVEL symbols, and a state outside the three known values yields "?".
        /// </summary>
        private String GetValueSymbol(TestPinState bit)
        {
            switch(m_value_visualization)
            {
                case ValueVisualizationStyle.LEVEL:
                    switch(bit)
                    {                        
                        case TestPinState.LOW:
                            return "L";
                        case TestPinState.HIGH:
                            return "H";
                        case TestPinState.DONTCARE:
                            return "X";
                    }
                    break;
                case ValueVisualizationStyle.NUMERIC:
                    switch (bit)
                    {
                        case TestPinState.LOW:
                            return "0";
                        case TestPinState.HIGH:
                            return "1";
                        case TestPinState.DONTCARE:
                            return "X";
                    }
                    break;
                default:
                    switch (bit)
                    {
                        case TestPinState.LOW:
                            return "L";
                        case TestPinState.HIGH:
                            return "H";
                        case TestPinState.DONTCARE:
                            return "X";
                    }
                    break;
            }            
            return "?";
        }
        #endregion
        #region PUBLIC PROPERTIES
        /// <summary>
        /// Single point for raising BitToggled; nothing is raised while there are no subscribers.
        /// </summary>
        private void OnBitToggled(int index)
        {
            if(BitToggled!=null)
                BitToggled(this, index);
        }

        /// <summary>
        /// Setting the same value does nothing; a different value is stored, redrawn and then
        /// reported through BitToggled. The index must be within Count.
        /// </summary>
        public TestPinState this[int index]
        {
            get
            {
                return m_bit_states[index];
            }
            set
            {
                if(m_bit_states[index]!=value)
                {
                    m_bit_states[index] = value;
                    DrawControl();
                    OnBitToggled(index);
                }
            }
        }
        /// <summary>
        /// Resizing keeps the first min(old, new) bits unchanged; new bits start LOW, disabled and
        /// without don't-care. For example, going from 2 to 4 keeps bits 0 and 1 and adds two
        /// disabled LOW bits.
        /// </summary>
        public int Count
        {
            get
            {
                return m_bit_states.Length;
            }
            set
            {
                TestPinState[] temp_bits = new TestPinState[value];
                bool[] temp_cares = new bool[value];
                bool[] temp_enables = new bool[value];
                int stop = 0;
                if(value>m_bit_states.Length)
                {
                    stop = m_bit_states.Length; 
                }
                else
                {
                    stop = value;
                }
                for(int i=0;i<stop;i++)
                {
                    temp_bits[i] = m_bit_states[i];
                    temp_cares[i] = m_dontcare_allowed[i];
                    temp_enables[i] = m_enabled[i];
                }
                for(int i=stop;i<value;i++)
                {
                    temp_bits[i] = TestPinState.LOW;
                    temp_cares[i] = false;
                    temp_enables[i] = false;
                }
                m_bit_states = temp_bits;
                m_dontcare_allowed = temp_cares;
                m_enabled = temp_enables;

                // Keeps the selection inside the new range; shrinking to zero leaves -1, meaning
                // no selection.
                if(m_current_index >= m_bit_states.Length)
                    m_current_index = m_bit_states.Length-1;

                // Tells layout that the size has changed, since the size properties depend on the
                // bit count.
                this.OnAutoSizeChanged(new EventArgs());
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
                if(m_value_visualization != value)
                {
                    m_value_visualization = value;
                    DrawControl();
                }
            }
        }
        #endregion
        #region PUBLIC FUNCTIONS
        /// <summary>
        /// Changes only whether the bit can be selected; it does not move the current selection.
        /// </summary>
        public void SetEnableBit(int index, bool val)
        {
            m_enabled[index] = val;
            DrawControl();
        }

        /// <summary>
        /// Disallowing don't-care on a bit that currently holds DONTCARE forces it to LOW and
        /// reports the change; in every other case the stored value stays and no redraw occurs.
        /// </summary>
        public void DontCareAllowed(int index, bool allow)
        {
            m_dontcare_allowed[index] = allow;
            if(allow==false && m_bit_states[index]==TestPinState.DONTCARE)
            {
                m_bit_states[index]=TestPinState.LOW;
                DrawControl();
                OnBitToggled(index);
            }
        }
        #endregion

        #region DEFAULT AND DISPOSE
        /// <summary>
        /// True while the control has focus; DrawControl then adds the dotted frame.
        /// </summary>
        private bool draw_control_clue;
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


        #endregion
        /// <summary>
        /// Redraws when Enabled changes, because a disabled control draws every bit in the disabled
        /// colour.
        /// </summary>
        public ToggleControl()
        {
            InitializeComponent();
            this.EnabledChanged+=new EventHandler(ToggleControl_EnabledChanged);
        }

        private void ToggleControl_EnabledChanged(object sender, EventArgs e)
        {
            DrawControl();
        }
        #region FOREGROUND CONTROL FUNCTIONS
        /// <summary>
        /// Paints one bit box. A selected box uses the focused colour whatever its enabled state,
        /// and a highlighted box gets a 2-pixel outline instead of 1.
        /// </summary>
        private void DrawBox( Rectangle target, Graphics context, TestPinState state, bool high_light, bool enabled, bool selected)
        {
            Brush tmp_foreground = null;
            if(enabled)
                tmp_foreground = m_foreground_brush_normal;
            else
                tmp_foreground = m_foreground_brush_disabled;

            if(selected)
                tmp_foreground = m_foreground_brush_focused;

            Pen p = new Pen(tmp_foreground, (high_light?2:1));
            
            Brush b = new SolidBrush((selected ? SystemColors.Highlight : SystemColors.ControlLightLight));
            context.FillRectangle(b, target);
            

            Font f = new Font("Arial", 10, FontStyle.Bold);
            Point p2 = target.Location;
            p2.Offset(2,0);
            
            context.DrawString(GetValueSymbol(state), f, tmp_foreground ,target.Location);
            
            target.Location.Offset(-2,0);
            context.DrawRectangle(p, target);
        }

        /// <summary>
        /// Size of the whole row, taken from the last box's right and bottom edges plus the border.
        /// With 2 bits the last box starts at x=25, giving 25+13+5=43 by 5+16+5=26; with no bits
        /// GetRectangle(-1) gives x=-15, so the size is 3 by 26.
        /// </summary>
        private Size GetNeededSize()
        {
            Rectangle r = GetRectangle(m_bit_states.Length-1);
            int width = r.X+r.Width+m_border;
            int height = r.Y+r.Height+m_border;
            return new Size(width, height);
        }

        /// <summary>
        /// Boxes are 13 by 16 pixels on a stride of 15+border, which is 20, so bit 0 sits at x=5
        /// and bit 3 at x=65, all at y=5. Mouse hit testing uses the same geometry.
        /// </summary>
        private Rectangle GetRectangle(int index)
        {
            return new Rectangle( index*(15+m_border) +m_border, m_border, 13, 16);
        }

        /// <summary>
        /// Builds a fresh bitmap on every call instead of painting incrementally, so any state
        /// change only needs this one call to become visible.
        /// </summary>
        private void DrawControl()
        {
            Size image_size = GetNeededSize();
            Image control_image = new Bitmap(image_size.Width, image_size.Height);
            Graphics main_image = Graphics.FromImage(control_image);

            Rectangle r = new Rectangle(new Point(0,0), image_size);

            main_image.FillRectangle(new SolidBrush(SystemColors.Control), r );

            // The dotted focus frame is drawn only while focused and hosted on a form.
            if(this.ParentForm!=null && draw_control_clue)            
                main_image.DrawRectangle(new Pen(m_box_brush, 1), r.X, r.Y, r.X+r.Width-3, r.Y+r.Height-2);

            for(int i=0; i<m_bit_states.Length; i++)            
            {                                
                // The selected bit is both highlighted and drawn as selected; a bit appears
                // enabled only when it and the control are enabled.
                DrawBox(GetRectangle(i), main_image, m_bit_states[i], i==m_current_index , m_enabled[i] && this.Enabled, i==m_current_index);                
            }
            pictureBox1.Image = control_image;
        }
        #endregion
        #region INTERACTIVE READING
        /// <summary>
        /// Steps the bit value upward: LOW to DONTCARE to HIGH to LOW when don't-care is allowed,
        /// otherwise LOW to HIGH to LOW. It only changes the array and raises the event; the caller
        /// redraws.
        /// </summary>
        private void IncreaseBit(int index)
        {            
            if(m_current_index>=0 && m_current_index<m_bit_states.Length)
            {
                switch (m_bit_states[index])
                {
                    case TestPinState.HIGH:
                        m_bit_states[index]=TestPinState.LOW;
                        OnBitToggled(index);
                        break;
                    case TestPinState.LOW:
                        if(m_dontcare_allowed[index])
                            m_bit_states[index]=TestPinState.DONTCARE;
                        else
                            m_bit_states[index]=TestPinState.HIGH;
                        OnBitToggled(index);
                        break;
                    case TestPinState.DONTCARE:
                        m_bit_states[index]=TestPinState.HIGH;
                        OnBitToggled(index);
                        break;
                }
            }
        }

        /// <summary>
        /// Steps the bit value in the reverse order: HIGH to DONTCARE to LOW to HIGH when
        /// don't-care is allowed, otherwise HIGH to LOW to HIGH. The caller redraws.
        /// </summary>
        private void DecreaseBit(int index)
        {
            if(m_current_index>=0 && m_current_index<m_bit_states.Length)
            {
                switch (m_bit_states[index])
                {
                    case TestPinState.HIGH:
                        if(m_dontcare_allowed[index])
                            m_bit_states[index]=TestPinState.DONTCARE;
                        else
                            m_bit_states[index]=TestPinState.LOW;
                        OnBitToggled(index);
                        break;
                    case TestPinState.LOW:
                        m_bit_states[index]=TestPinState.HIGH;
                        OnBitToggled(index);
                        break;
                    case TestPinState.DONTCARE:
                        m_bit_states[index]=TestPinState.LOW;
                        OnBitToggled(index);
                        break;                
                }
            }
        }

        /// <summary>
        /// Handles direct value keys: X sets DONTCARE where allowed, H or 1 sets HIGH, and L or 0
        /// sets LOW. It returns true for these keys whenever a bit is selected, even if the value
        /// was already set or X was not allowed, so the caller still advances; any other key, or no
        /// selection, returns false.
        /// </summary>
        private bool SetBit(Keys key, int index)
        {
            if(m_current_index>=0 && m_current_index<m_bit_states.Length)
            {                
                if(key==Keys.X)
                {
                    if(this.m_dontcare_allowed[m_current_index] && this.m_bit_states[m_current_index]!=TestPinState.DONTCARE)
                    {
                        m_bit_states[m_current_index]=TestPinState.DONTCARE;
                        OnBitToggled(m_current_index);
                    }
                    return true;
                }
                else if(key==Keys.H || key == Keys.D1)
                {
                    if(m_bit_states[m_current_index]!=TestPinState.HIGH)
                    {
                        m_bit_states[m_current_index]=TestPinState.HIGH;
                        OnBitToggled(m_current_index);
                    }
                    return true;
                }
                else if(key==Keys.L || key == Keys.D0)
                {
                    if(m_bit_states[m_current_index]!=TestPinState.LOW)
                    {
                        m_bit_states[m_current_index]=TestPinState.LOW;
                        OnBitToggled(m_current_index);
                    }
                    return true;
                }
            }
            return false;
        }        

        /// <summary>
        /// A value key moves the selection to the next enabled bit, letting the user type a pattern
        /// such as 1,0,1 in sequence. Every key ends with a redraw and returns true, so no key
        /// reaches other handlers while this control is focused.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if(SetBit(keyData, m_current_index))
            {
                MoveToNext();
                DrawControl();
                return true;
            }

            // Tab has to be handled here because every key is consumed, so focus moves forward
            // explicitly.
            if(keyData == Keys.Tab)
            {
                Form f = this.ParentForm;
                f.SelectNextControl(this, true, true, true, true);
            }
            else if(keyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {

                Form f = this.ParentForm;
                f.SelectNextControl(this, false, true, true, true);
            }
            else if(keyData==Keys.Up)          
                IncreaseBit(m_current_index);
            else if(keyData==Keys.Down || keyData == Keys.Space)
                DecreaseBit(m_current_index);
            else if(keyData==Keys.Left)
                MoveToPrevious();
            else if(keyData==Keys.Right)
                MoveToNext();

            DrawControl();
            return true;
        }

        /// <summary>
        /// Walks forward with wrap-around to the next enabled bit. If no other bit is enabled, the
        /// loop returns to the start and the selection stays. For example, with enabled
        /// [true,false,true] and current 2, the search wraps to 0 and selects it.
        /// </summary>
        private void MoveToNext()
        {
            if(m_current_index==-1) return;
            int temp_index = m_current_index+1;
            if(temp_index>=m_enabled.Length)
                temp_index = 0;
            while(temp_index!=m_current_index)
            {
                if(m_enabled[temp_index])
                {
                    m_current_index = temp_index;
                    break;
                }
                temp_index++;
                if(temp_index>=m_enabled.Length)
                    temp_index = 0;
            }

        }

        /// <summary>
        /// Mirror of MoveToNext, walking backward with wrap-around; with no selection (-1) nothing
        /// moves.
        /// </summary>
        private void MoveToPrevious()
        {
            if(m_current_index==-1) return;
            int temp_index = m_current_index-1;
            if(temp_index<0)
                temp_index = m_enabled.Length-1;
            while(temp_index!=m_current_index)
            {
                if(m_enabled[temp_index])
                {
                    m_current_index = temp_index;
                    break;
                }
                temp_index--;
                if(temp_index<0)
                    temp_index = m_enabled.Length-1;
            }

        }
        #endregion
        
        /// <summary>
        /// Entering the control selects the first enabled bit, or none if no bit is enabled, and
        /// shows the focus frame.
        /// </summary>
        private void ToggleControl_Enter(object sender, EventArgs e)
        {
            draw_control_clue = true;
            this.m_current_index = -1;
            for(int i=0; i<m_enabled.Length; i++)
            {
                if(m_enabled[i])
                {
                    m_current_index = i;
                    break;
                }
            }
            DrawControl();
        }

        /// <summary>
        /// Leaving clears the selection and the frame, so the selection does not carry over to the
        /// next visit.
        /// </summary>
        private void ToggleControl_Leave(object sender, EventArgs e)
        {
            draw_control_clue = false;
            this.m_current_index = -1;
            DrawControl();
        }

        private void ToggleControl_Load(object sender, System.EventArgs e)
        {
            DrawControl();
        }

        /// <summary>
        /// Focus may raise Enter, which selects the first enabled bit; the loop then selects the
        /// clicked box instead and steps its value up once. Clicks on disabled boxes or on the
        /// border change nothing.
        /// </summary>
        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Focus();
            for (int i = 0; i < m_bit_states.Length; ++i )
            {
                if (GetRectangle(i).Contains(e.X, e.Y) && m_enabled[i])
                {
                    m_current_index = i;
                    IncreaseBit(m_current_index);
                    DrawControl();
                }
            }
        }

        
    }    
}
