/*
 * Draws a vertical spring-loaded thumb wheel that the user turns by dragging with the left mouse
 * button or by the mouse wheel, and reports how far it is turned from centre. Pointer input goes
 * through CalculatePosition, which moves CurrentAngle (90 is centre) and an unwrapped offset
 * together. A repeating timer raises ValueChanged at each interval while the wheel is off centre,
 * so holding it turned keeps producing values. Releasing, clicking, leaving the control or losing
 * focus starts a second timer that steps the angle back to 90. DrawCurrentWheel maps angles to
 * heights with a cosine, so ridges bunch near the ends like a cylinder seen edge-on, using brushes
 * rebuilt on each resize.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace brabevex.I2cStudio
{
    public class ThumbWheel : Control
    {
        public ThumbWheel()
        {
            InitializeComponent();

            DoubleBuffered = true;

            // The roll-back timer is started by the release, click, leave and focus-loss paths and
            // stops itself once the wheel is centred. Both timers take LINES (40) as their
            // interval, so they tick every 40 ms.
            m_roll_back_timer = new Timer();
            m_roll_back_timer.Interval = LINES;
            m_roll_back_timer.Tick += new EventHandler(this.m_roll_back_timer_Tick);

            m_scroll_value_timer = new Timer();
            m_scroll_value_timer.Interval = LINES;
            m_scroll_value_timer.Tick += new EventHandler(this.m_scroll_value_timer_Tick);
            // The value timer runs from construction onward; its ticks do nothing while the angle
            // is exactly 90.
            m_scroll_value_timer.Start();

            // Default value
            this.m_value_range = 1;
            // -1 means no travel limit. The MoveableAngels setter clamps to 0..360, so -1 can only
            // come from here.
            this.m_moveable_deg = -1;
            this.CurrentAngle = 90;
            this.m_internal_wheel_position = 0;
            this.m_scroll_wheel_back = false;
            this.m_mouse_left_button_pressed = false;
            this.m_last_y = -1;
        }

        /// <summary>
        /// Raised from the value timer at each interval while the wheel is off centre, not once per
        /// mouse movement.
        /// </summary>
        public event EventHandler<EventArgsThumbwheel> ValueChanged;

        /// <summary>
        /// Total travel in degrees, split evenly on both sides of centre: 120 allows angles
        /// 30..150, and 0 holds the wheel at 90 while dragging.
        /// </summary>
        public int MoveableAngels
        {
            get { return m_moveable_deg; }
            set
            {
                if (value > 360)
                {
                    m_moveable_deg = 360;
                }
                else if (value < 0)
                {
                    m_moveable_deg = 0;
                }
                else
                {
                    m_moveable_deg = value;
                }
            }
        }

        /// <summary>
        /// 90 is the rest position. CalculatePosition wraps the value into 0..360.
        /// </summary>
        public int CurrentAngle
        {
            get;
            private set;
        }

        /// <summary>
        /// Milliseconds between repeated ValueChanged events while the wheel is held off centre.
        /// </summary>
        public int EventTimer
        {
            get
            {
                return this.m_scroll_value_timer.Interval;
            }
            set
            {
                this.m_scroll_value_timer.Interval = value;
            }
        }

        /// <summary>
        /// Multiplier applied to the angle offset in the reported value, clamped to 1..100.
        /// </summary>
        public int ValueRange
        {
            get { return m_value_range; }
            set
            {
                if (value < 1)
                {
                    m_value_range = 1;
                }
                else if (value > 100)
                {
                    m_value_range = 100;
                }
                else
                {
                    m_value_range = value;
                }
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            // Ignores proposedSize and always asks for 22 by 190 pixels.
            return new Size(22, 190);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            DrawCurrentWheel(pe.Graphics);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // A zero-sized control gets no new brushes, and painting keeps the previous ones.
            if (this.Height > 0 && this.Width > 0)
            {
                m_pen_control = new Pen(SystemColors.Control);
                m_pen_control3 = new Pen(SystemColors.Control, 3);
                m_pen_control_dark_dark = new Pen(SystemColors.ControlDarkDark);

                m_linear_brush1 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2 + 2), Color.DarkBlue, Color.White);

                // At Height 1, Height / 2 is 0, so both gradient points would be (0,0). This guard
                // keeps them apart, here and for the two brushes below.
                if (this.Height > 1)
                {
                    m_linear_brush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2), Color.White, Color.DarkBlue);
                }

                m_linear_brush_up = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2 + 2), SystemColors.ControlDarkDark, SystemColors.ControlLightLight);
                m_linear_brush_up1 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height / 2 + 2), SystemColors.ControlDark, SystemColors.ControlLight);

                if (this.Height > 1)
                {
                    m_linear_brush_dw = new LinearGradientBrush(new Point(0, -2), new Point(0, Height / 2 - 2), SystemColors.ControlLightLight, SystemColors.ControlDarkDark);
                    m_linear_brush_dw1 = new LinearGradientBrush(new Point(0, -2), new Point(0, Height / 2 - 2), SystemColors.ControlLight, SystemColors.ControlDark);
                }

                // Brushes 3 to 5 fade a dark colour from opaque to transparent over a few pixels.
                // Through the three pens they draw inner shadows along the top, the left and the
                // right edges.
                m_linear_brush3 = new LinearGradientBrush(new Point(0, 0), new Point(5, 0), Color.FromArgb(200, 20, 20, 20), Color.FromArgb(0, 20, 20, 20));
                m_linear_brush4 = new LinearGradientBrush(new Point(0, 0), new Point(3, 0), Color.FromArgb(5, 20, 20, 20), Color.FromArgb(255, 20, 20, 20));
                m_linear_brush5 = new LinearGradientBrush(new Point(0, 0), new Point(0, 5), Color.FromArgb(255, 20, 20, 20), Color.FromArgb(0, 20, 20, 20));

                m_pen_linear1 = new Pen(m_linear_brush5, 10);
                m_pen_linear2 = new Pen(m_linear_brush3, 10);
                m_pen_linear3 = new Pen(m_linear_brush4, 3);
            }

            Invalidate();
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Taking focus on hover lets mouse-wheel messages reach this control.
            this.Select();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            if (e.Delta != 0)
            {
                this.m_scroll_wheel_back = false;
                // Only the sign of Delta is used, so each notch moves one degree, and scrolling up
                // lowers the angle. CalculatePosition stores the shifted y as m_last_y, so
                // successive notches add up.
                CalculatePosition(this.m_last_y + (e.Delta / Math.Abs(e.Delta)) * -1);
                Invalidate();
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // A left or middle click ends any drag and starts the spring-back.
            if (e.Button == System.Windows.Forms.MouseButtons.Middle || e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                this.m_mouse_left_button_pressed = false;
                this.m_scroll_wheel_back = true;
                this.m_roll_back_timer.Start();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            this.m_mouse_left_button_pressed = false;
            this.m_scroll_wheel_back = true;
            this.m_roll_back_timer.Start();
            // Hands focus back to the parent, undoing the Select taken on hover.
            this.Parent.Focus();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // This branch runs only when the released buttons do not include Left.
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == 0)
            {
                this.m_mouse_left_button_pressed = false;
                this.m_scroll_wheel_back = true;
                this.m_roll_back_timer.Start();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // With no button down, the pointer's y is only recorded, so a later drag measures from
            // here and the wheel does not jump.
            if (e.Button == 0 && !this.m_mouse_left_button_pressed)
            {
                this.m_last_y = e.Y;
            }
            else if (e.Button == MouseButtons.Left)
            {
                // Clearing this flag makes a running roll-back timer stop at its next tick, so
                // dragging overrides the spring-back.
                this.m_scroll_wheel_back = false;
                this.m_mouse_left_button_pressed = true;
                CalculatePosition(e.Y);
                Invalidate();
            }
            else
            {
                this.m_mouse_left_button_pressed = false;
                this.m_scroll_wheel_back = true;
                this.m_roll_back_timer.Start();
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            this.m_mouse_left_button_pressed = false;
            this.m_scroll_wheel_back = true;
            this.m_roll_back_timer.Start();
        }

        private void m_scroll_value_timer_Tick(object sender, EventArgs e)
        {
            // Nothing is reported while the wheel rests at centre.
            if (this.CurrentAngle != 90)
            {
                OnPositionChanged();
            }
        }

        private void m_roll_back_timer_Tick(object sender, EventArgs e)
        {
            // The timer stops once the wheel is centred or input has cleared the flag. The flag is
            // then set true again for the next release.
            if (this.CurrentAngle == 90 || !this.m_scroll_wheel_back)
            {
                this.m_roll_back_timer.Stop();
                this.m_scroll_wheel_back = true;
                return;
            }

            // Spring-back step is half the unwrapped offset, capped at 4 degrees per tick and at
            // least 1, so the wheel slows near centre. Offset 20 gives a step of 4; offset 6 gives
            // 3; offset 1 gives 1.
            int step = Math.Abs(m_internal_wheel_position / 2);
            if (step > 4) step = 4;
            if (step < 1) step = 1;

            // Example: angle 95, offset 5. The step is 2, giving 93 and 3. Then the step is 1,
            // giving 92 and 91. The next step would not stay above 90, so the angle snaps to
            // exactly 90 and the offset to 0.
            if (this.CurrentAngle > 90)
            {
                if (this.CurrentAngle - step > 90)
                {
                    this.CurrentAngle = CurrentAngle - step;
                    m_internal_wheel_position -= step;
                }
                else
                {
                    this.CurrentAngle = 90;
                    m_internal_wheel_position = 0;
                }
            }
            else if (this.CurrentAngle < 90)
            {
                if (this.CurrentAngle + step < 90)
                {
                    this.CurrentAngle = CurrentAngle + step;
                    m_internal_wheel_position += step;
                }
                else
                {
                    this.CurrentAngle = 90;
                    m_internal_wheel_position = 0;
                }
            }

            Invalidate();
        }

        private void OnPositionChanged()
        {
            if (ValueChanged != null)
            {
                // Stopping the timer while handlers run and restarting it afterwards makes the
                // interval count from the end of each handler.
                this.m_scroll_value_timer.Stop();
                EventArgsThumbwheel eventArgs = new EventArgsThumbwheel();

                if (!m_roll_back_timer.Enabled)
                {
                    // The offset from centre is negated and scaled. With range 5, angle 100 gives
                    // -50 and angle 80 gives 50.
                    eventArgs.m_value = ((CurrentAngle - 90) * m_value_range / (-1));
                }
                else
                {
                    // While springing back, listeners get 0 rather than the shrinking offset.
                    eventArgs.m_value = 0;
                }

                eventArgs.m_angle = this.CurrentAngle;

                ValueChanged(this, eventArgs);
                this.m_scroll_value_timer.Start();
            }
        }

        private void CalculatePosition(int y)
        {
            // Pixel movement equals degrees. With the last y at 100 and a new y of 90, the angle
            // drops by 10, so dragging up moves the marker up.
            if (m_last_y > y)
            {
                CurrentAngle -= (m_last_y - y);
                m_internal_wheel_position -= (m_last_y - y);
            }
            else if (m_last_y < y)
            {
                CurrentAngle += (y - m_last_y);
                m_internal_wheel_position += (y - m_last_y);
            }

            if (m_moveable_deg != -1)
            {
                // Set the wheel position limits
                int max = m_moveable_deg / 2;

                if (m_internal_wheel_position > max)
                {
                    CurrentAngle = 90 + max;
                    m_internal_wheel_position = max;
                }

                if (m_internal_wheel_position < -max)
                {
                    CurrentAngle = 90 - max;
                    m_internal_wheel_position = -max;
                }
            }

            // Reset the measurements
            if (CurrentAngle < 0)
            {
                // Wraps past the ends: -1 becomes 360 and 361 becomes 0. Only CurrentAngle wraps;
                // the offset keeps counting.
                CurrentAngle = 360;
            }

            if (CurrentAngle > 360)
            {
                CurrentAngle = 0;
            }

            // Saving y here makes the next call measure only the movement since this one.
            m_last_y = y;
        }

        private void DrawCurrentWheel(Graphics g)
        {
            int halfHeight;
            int lineY;
            double degree;
            double ridgeSpacing = 9;
            double ridgeAngle;
            // Ridges shift by the angle modulo their 9-degree spacing, so they appear to roll. At
            // angle 95 they sit at 5, 14, 23 and onward.
            double rollOffset = this.CurrentAngle % ridgeSpacing;

            g.FillRectangle(m_linear_brush1, 0, 0, Width, Height / 2 + 1);
            g.FillRectangle(m_linear_brush2, 0, Height / 2 + 1, Width, Height / 2);

            halfHeight = this.Height / 2;
            int left = 0;

            for (int i = 0; i < LINES; i++)
            {
                ridgeAngle = (ridgeSpacing * i) + rollOffset;

                // The 40 ridges reach past 351 degrees, but only those between 0 and 180, the
                // visible face, are drawn.
                if (ridgeAngle >= 0 && ridgeAngle <= 180)
                {
                    degree = Math.PI * ridgeAngle / 180;
                    // The cosine maps 0 degrees to the top, 90 to the middle and 180 to the
                    // bottom. At height 190, 60 degrees gives 95 - 47 = 48.
                    lineY = halfHeight - (int)(halfHeight * Math.Cos(degree));

                    // Ridges in the upper half use the "up" gradients and those in the lower half
                    // the "dw" gradients. Each ridge is two adjacent lines shaded as light and
                    // dark.
                    if (ridgeAngle <= 90)
                    {
                        using (Pen pen = new Pen(m_linear_brush_up)) g.DrawLine(pen, left, lineY, Width - 2, lineY);
                        using (Pen pen = new Pen(m_linear_brush_up1)) g.DrawLine(pen, left, lineY - 1, Width - 2, lineY - 1);
                    }
                    else
                    {
                        using (Pen pen = new Pen(m_linear_brush_dw1)) g.DrawLine(pen, left, lineY, Width - 2, lineY);
                        using (Pen pen = new Pen(m_linear_brush_dw)) g.DrawLine(pen, left, lineY - 1, Width - 2, lineY - 1);
                    }
                }
            }

            // The tomato-coloured marker shows CurrentAngle itself and is hidden when the angle is
            // past 180.
            if (this.CurrentAngle >= 0 && CurrentAngle <= 180)
            {
                degree = Math.PI * (CurrentAngle) / 180;
                lineY = halfHeight - (int)(halfHeight * Math.Cos(degree));
                g.DrawLine(Pens.Tomato, left, lineY, Width - 2, lineY);
            }

            g.DrawLine(m_pen_linear1, 1, 1, Width - 1, 1);
            g.DrawLine(m_pen_linear2, 1, 1, 1, Height - 2);
            g.DrawLine(m_pen_linear3, Width - 3, 2, Width - 3, Height - 2);
            g.DrawLine(m_pen_linear3, 0, 0, 0, Height - 1);

            // These lines draw a sunken bevel over the shadows, dark at the top and left and light
            // at the right and bottom.
            g.DrawLine(SystemPens.ControlDark, 0, 0, 0, Height - 1);
            g.DrawLine(SystemPens.ControlDarkDark, 1, 1, 1, Height - 1);
            g.DrawLine(SystemPens.ControlDark, 0, 0, Width - 1, 0);
            g.DrawLine(SystemPens.ControlDarkDark, 1, 1, Width - 1, 1);
            g.DrawLine(SystemPens.ControlDark, Width - 2, 0, Width - 2, Height - 1);
            g.DrawLine(SystemPens.ControlLight, Width - 1, 0, Width - 1, Height - 1);
            g.DrawLine(SystemPens.ControlDark, 0, Height - 2, Width - 1, Height - 2);
            g.DrawLine(SystemPens.ControlLight, 0, Height - 1, Width - 1, Height - 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The timers are disposed and nulled here, so their ticks stop with the control.
                if (m_roll_back_timer != null)
                {
                    m_roll_back_timer.Dispose();
                    m_roll_back_timer = null;
                }
                if (m_scroll_value_timer != null)
                {
                    m_scroll_value_timer.Dispose();
                    m_scroll_value_timer = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private const int LINES = 40;
        // Internal fields
        private Pen m_pen_control;
        private Pen m_pen_control3;
        private Pen m_pen_control_dark_dark;
        private Pen m_pen_linear1;
        private Pen m_pen_linear2;
        private Pen m_pen_linear3;
        private Brush m_linear_brush_up;
        private Brush m_linear_brush_dw;
        private Brush m_linear_brush_up1;
        private Brush m_linear_brush_dw1;
        private Brush m_linear_brush1;
        private Brush m_linear_brush2;
        private Brush m_linear_brush3;
        private Brush m_linear_brush4;
        private Brush m_linear_brush5;
        private Timer m_roll_back_timer;
        private Timer m_scroll_value_timer;
        private int m_moveable_deg;
        /// <summary>
        /// Signed offset from centre in degrees, which does not wrap. The travel limit and the
        /// spring-back step both use it.
        /// </summary>
        private int m_internal_wheel_position;
        /// <summary>
        /// True while spring-back is allowed. Drag and mouse-wheel input set it false.
        /// </summary>
        private bool m_scroll_wheel_back;
        private bool m_mouse_left_button_pressed;
        /// <summary>
        /// Last pointer y, or -1 before the pointer has first been seen over the control.
        /// </summary>
        private int m_last_y;
        private int m_value_range;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region EventArgs
        
        /// <summary>
        /// m_angle carries CurrentAngle unchanged, and m_value the scaled, negated offset from 90,
        /// or 0 during spring-back.
        /// </summary>
        public class EventArgsThumbwheel : EventArgs
        {
            public int m_angle;
            public int m_value;
        }
        #endregion
    }
}
