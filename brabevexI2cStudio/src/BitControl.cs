using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Class BitControl
    /// </summary>
    public class BitControl : UserControl
    {
        /// <summary>
        /// Enum BitVisualizationStyle
        /// </summary>
        public enum BitVisualizationStyle
        {
            /// <summary>
            /// The level
            /// </summary>
            LEVEL,
            /// <summary>
            /// The numeric
            /// </summary>
            NUMERIC
        }

        private BitVisualizationStyle m_style;
        private bool m_dont_care;
        private BitState m_status;
        /// <summary>
        /// m_state_index is the position of m_status in m_bit_states, kept in step by
        /// CheckBitState. m_max_index is 1 (HIGH and LOW only) or 2 (DONTCARE reachable).
        /// </summary>
        private int m_state_index;
        private int m_max_index;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_pnl_frame;
        private System.Windows.Forms.Label m_lbl_bit;

        #region Events
        /// <summary>
        /// Event BitStateChanged
        /// </summary>
        public event EventHandler<BitStateChangedEventArgs> BitStateChanged;
        /// <summary>
        /// Class BitStateChangedEventArgs
        /// </summary>
        public class BitStateChangedEventArgs : EventArgs  // delegate of Event give new type
        {
            /// <summary>
            /// Gets or sets the state.
            /// </summary>
            /// <value>The state.</value>
            public BitState State { get; set; }
        };
        #endregion Events

        /// <summary>
        /// Constructor BitControl
        /// </summary>
        public BitControl()
            : base()
        {
            InitializeComponent();

            GotFocus += new EventHandler(BitControl_GotFocus);
            LostFocus += new EventHandler(BitControl_LostFocus);

            m_max_index = 2;
            // Each setter here calls DisplayState, and the last two also go through CheckBitState.
            // That rewrites m_max_index and m_state_index and raises BitStateChanged, but nothing
            // can be subscribed yet during construction.
            BitStyle = BitVisualizationStyle.LEVEL;
            DontCareEnabled = true;
            Status = BitState.HIGH;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the bit style.
        /// </summary>
        /// <value>The bit style.</value>
        public BitVisualizationStyle BitStyle
        {
            get
            {
                return m_style;
            }
            set
            {
                m_style = value;
                DisplayState();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do not care is enabled].
        /// </summary>
        /// <value><c>true</c> if [do not care enabled]; otherwise, <c>false</c>.</value>
        public bool DontCareEnabled
        {
            get
            {
                return m_dont_care;
            }
            set
            {
                m_dont_care = value;

                CheckBitState();
                DisplayState();
            }
        }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        public BitState Status
        {
            get
            {
                return m_status;
            }
            set
            {
                m_status = value;

                CheckBitState();
                DisplayState();
            }
        }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>The font.</value>
        public override Font Font
        {
            get
            {
                return m_lbl_bit.Font;
            }
            set
            {
                base.Font = value;
                m_lbl_bit.Font = value;

                // A new font changes the preferred size, so the control resizes to match.
                CorrectSize();
            }
        }
        #endregion Properties

        /// <summary>
        /// Corrects the size.
        /// </summary>
        private void CorrectSize()
        {
            Size preferredSize = GetPreferredSize(Size.Empty);
            if (this.Size != preferredSize)
            {
                this.Size = preferredSize;
            }
        }

        /// <summary>
        /// The order defines the cycle: 0 HIGH, 1 LOW, 2 DONTCARE. The switch in CheckBitState must
        /// use the same positions.
        /// </summary>
        static BitState[] m_bit_states = { BitState.HIGH, BitState.LOW, BitState.DONTCARE };

        /// <summary>
        /// Increments the state of the bit.
        /// </summary>
        private void IncrementBitState()
        {
            m_state_index++;
            // Forward stepping wraps. With don't-care enabled it goes H, L, X, H; without it, H,
            // L, H.
            if (m_state_index > m_max_index)
            {
                m_state_index = 0;
            }
            m_status = m_bit_states[m_state_index];
            OnBitStateChanged();
        }

        /// <summary>
        /// Decrements the state of the bit.
        /// </summary>
        private void DecrementBitState()
        {
            m_state_index--;
            if (m_state_index < 0)
            {
                // Backward stepping wraps to the top allowed state. With don't-care enabled it
                // goes H, X, L, H.
                m_state_index = m_max_index;
            }
            m_status = m_bit_states[m_state_index];
            OnBitStateChanged();
        }

        /// <summary>
        /// Checks the state of the bit.
        /// </summary>
        private void CheckBitState()
        {
            if (m_dont_care)
            {
                m_max_index = 2;
            }
            else
            {
                m_max_index = 1;
                // Disabling don't-care turns a DONTCARE bit into LOW, so the status always stays
                // within the reachable states.
                if (m_status == BitState.DONTCARE)
                    m_status = BitState.LOW;
            }

            // The index is recomputed from the status so the next step starts from the current
            // state.
            switch (m_status)
            {
                case BitState.DONTCARE: m_state_index = 2; break;
                case BitState.HIGH: m_state_index = 0; break;
                case BitState.LOW: m_state_index = 1; break;
            }
            m_status = m_bit_states[m_state_index];
            // This fires on every Status or DontCareEnabled assignment, even when the value does
            // not change.
            OnBitStateChanged();
        }

        /// <summary>
        /// Displays the state.
        /// </summary>
        private void DisplayState()
        {
            // "X" is shown for DONTCARE and for any value the switch does not match.
            string txt = "X";

            switch (m_status)
            {
                case BitState.HIGH:
                    if (m_style == BitVisualizationStyle.LEVEL)
                    {
                        txt = "H";
                    }
                    else
                    {
                        txt = "1";
                    }
                    break;
                case BitState.LOW:
                    if (m_style == BitVisualizationStyle.LEVEL)
                    {
                        txt = "L";
                    }
                    else
                    {
                        txt = "0";
                    }
                    break;
            }
            m_lbl_bit.Text = txt;
        }

        /// <summary>
        /// Handles the MouseDown event of the m_lbl_bit control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs" /> instance containing the event data.</param>
        private void m_lbl_bit_MouseDown(object sender, MouseEventArgs e)
        {
            // The label reports disabled whenever this control or any parent is disabled.
            if (!m_lbl_bit.Enabled)
                return;

            // Clicking takes focus so Space and the arrow keys then act on this bit, and the focus
            // colour swap shows.
            Focus();

            if (e.Button == MouseButtons.Left)
            {
                IncrementBitState();
            }
            else if (e.Button == MouseButtons.Right)
            {
                DecrementBitState();
            }

            // The steps change m_status directly, bypassing the Status setter, so the label text
            // is refreshed here. Other buttons only redraw the same state.
            DisplayState();
        }

        /// <summary>
        /// Handles the KeyDown event of the BitControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void BitControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!m_lbl_bit.Enabled)
                return;

            Focus();

            // KeyData includes modifiers, so Shift+Up and similar combinations do not match these
            // cases.
            switch (e.KeyData)
            {
                case Keys.Space:
                case Keys.Up:
                    e.Handled = true;
                    IncrementBitState();
                    DisplayState();
                    break;
                case Keys.Down:
                    e.Handled = true;
                    DecrementBitState();
                    DisplayState();
                    break;
            }
        }

        /// <summary>
        /// Called when [bit state changed].
        /// </summary>
        private void OnBitStateChanged()
        {
            if (BitStateChanged != null)
            {
                BitStateChangedEventArgs e = new BitStateChangedEventArgs();
                e.State = m_status;
                BitStateChanged(this, e);
            }
        }

        /// <summary>
        /// Handles the EnabledChanged event of the BitControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BitControl_EnabledChanged(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                // These are the unfocused colours. The focus handlers swap foreground and
                // background from whatever is set here.
                m_lbl_bit.BackColor = SystemColors.Control;
                m_lbl_bit.ForeColor = SystemColors.InactiveCaptionText;
            }
            else
            {
                m_lbl_bit.BackColor = SystemColors.Window;
                m_lbl_bit.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Retrieves the size of a rectangular area into which a control can be fitted.
        /// </summary>
        /// <param name="proposedSize">The <see cref="T:System.Drawing.Size" /> proposed by the control.</param>
        /// <returns>An ordered pair of type <see cref="T:System.Drawing.Size" /> representing the width and height of a rectangle.</returns>
        public override Size GetPreferredSize(Size proposedSize)
        {
            // Sized from a single "X" in the control's own font, plus 4 px width and 6 px height
            // for the 3D frame and label padding.
            Size textSize = TextRenderer.MeasureText("X", base.Font);
            textSize.Height += 6;
            textSize.Width += 4;
            return textSize;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.Resize" /> event.
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Every resize is forced back to the preferred size, so layout cannot stretch the
            // control. CorrectSize only assigns Size when it differs, which ends the nested
            // resize.
            CorrectSize();
        }

        /// <summary>
        /// Handles the LostFocus event of the BitControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BitControl_LostFocus(object sender, EventArgs e)
        {
            Color c = m_lbl_bit.BackColor;
            // This swap marks focus and must stay paired with the one in GotFocus, or the colours
            // remain inverted.
            m_lbl_bit.BackColor = m_lbl_bit.ForeColor;
            m_lbl_bit.ForeColor = c;
        }

        /// <summary>
        /// Handles the GotFocus event of the BitControl control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void BitControl_GotFocus(object sender, EventArgs e)
        {
            Color c = m_lbl_bit.BackColor;
            m_lbl_bit.BackColor = m_lbl_bit.ForeColor;
            m_lbl_bit.ForeColor = c;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The frame and label are in Controls, and base.Dispose disposes them.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_pnl_frame = new System.Windows.Forms.Panel();
            this.m_lbl_bit = new System.Windows.Forms.Label();
            this.m_pnl_frame.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_pnl_frame
            // 
            this.m_pnl_frame.BackColor = System.Drawing.SystemColors.Window;
            this.m_pnl_frame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnl_frame.Controls.Add(this.m_lbl_bit);
            this.m_pnl_frame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnl_frame.Location = new System.Drawing.Point(0, 0);
            this.m_pnl_frame.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.m_pnl_frame.Name = "m_pnl_frame";
            this.m_pnl_frame.Size = new System.Drawing.Size(23, 25);
            this.m_pnl_frame.TabIndex = 0;
            this.m_pnl_frame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lbl_bit_MouseDown);
            // 
            // m_lbl_bit
            // 
            this.m_lbl_bit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_lbl_bit.Font = new System.Drawing.Font("Lucida Console", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lbl_bit.Location = new System.Drawing.Point(0, 0);
            this.m_lbl_bit.Margin = new System.Windows.Forms.Padding(1);
            this.m_lbl_bit.Name = "m_lbl_bit";
            this.m_lbl_bit.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.m_lbl_bit.Size = new System.Drawing.Size(19, 21);
            this.m_lbl_bit.TabIndex = 0;
            this.m_lbl_bit.Text = "X";
            this.m_lbl_bit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.m_lbl_bit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lbl_bit_MouseDown);
            // 
            // BitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pnl_frame);
            this.Font = new System.Drawing.Font("Lucida Console", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "BitControl";
            this.Size = new System.Drawing.Size(23, 25);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_lbl_bit_MouseDown);
            this.EnabledChanged += new System.EventHandler(this.BitControl_EnabledChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BitControl_KeyDown);
            this.m_pnl_frame.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
