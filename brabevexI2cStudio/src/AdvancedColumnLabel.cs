/*
 * Renders a text label into an off-screen bitmap that a docked picture box displays, framing it
 * with light border lines and a white left edge. Changing the text, font or colour redraws the
 * bitmap through UpdateLabel. Resizing the picture box triggers the same redraw and, when
 * automatic sizing is on, widens the control to fit the measured text. The bitmap and its Graphics
 * are kept between redraws and replaced only when the picture box size changes.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

#endregion




namespace brabevex.I2cStudio
{
    public class AdvancedColumnLabel : UserControl
    {
        private IContainer components;
        private PictureBox m_picture;
        /// <summary>
        /// Re-entrancy guard, set while the SizeChanged handler runs, so that resizing the control
        /// from inside the handler doesn't recurse.
        /// </summary>
        private bool m_update_active;

        protected override void  Dispose(bool disposing)
        {
 	        if (disposing && components != null) {components.Dispose();}
            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
            this.m_picture = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_picture)).BeginInit();
            this.SuspendLayout();
            // 
            // m_picture
            // 
            this.m_picture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_picture.Location = new System.Drawing.Point(0, 0);
            this.m_picture.Margin = new System.Windows.Forms.Padding(0);
            this.m_picture.Name = "m_picture";
            this.m_picture.Size = new System.Drawing.Size(40, 20);
            this.m_picture.TabIndex = 0;
            this.m_picture.TabStop = false;
            this.m_picture.SizeChanged += new System.EventHandler(this.m_picture_SizeChanged);
            // 
            // AdvancedColumnLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.m_picture);
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.MaximumSize = new System.Drawing.Size(2000, 2000);
            this.Name = "AdvancedColumnLabel";
            this.Size = new System.Drawing.Size(40, 20);
            ((System.ComponentModel.ISupportInitialize)(this.m_picture)).EndInit();
            this.ResumeLayout(false);

        }
        
        public override Size GetPreferredSize(Size proposedSize)
        {
            SizeF s;
            using (Graphics draw = Graphics.FromHwnd(this.Handle))
            {
                s = draw.MeasureString(m_text,this.Font,new SizeF(),StringFormat.GenericDefault);
            }
            // The proposed size is ignored: the result is the measured text plus 6 pixels on each
            // axis, so text measuring 33.7 x 13.2 gives 39 x 19.
            return new Size((int)s.Width+6,(int)s.Height+6);
        }

        public Size GetPreferredSize(int width,int height)
        {
            SizeF s;
            using (Graphics draw = Graphics.FromHwnd(this.Handle))
            {
                s = draw.MeasureString(m_text, this.Font, new SizeF(), StringFormat.GenericDefault);
            }
            // Same measurement as above, but each dimension is then raised to the given minimum,
            // so 39 x 19 with width 60 and height 20 returns 60 x 20.
            Size e = new Size((int)s.Width + 6, (int)s.Height + 6);
            if (e.Width < width) { e.Width = width;}
            if (e.Height < height) { e.Height = height;}
            return e;
        }


        // Fields (for designer)

        private string m_text;
        public string TextField 
        {
            get { return(m_text); }
            set 
            {
                // Since we only want to show unique values, quit if the same
                if ((value == m_text)&&(value != "")) { return; }
                // An empty string is never skipped by the check above, so assigning "" again still
                // redraws.
                m_text = value;
                UpdateLabel();
            }
        }
        public Font TextFont
        {
            get { return (this.Font); }
            set
            {
                this.Font = value;
                UpdateLabel();
            }
        }

        private bool m_auto_size;
        public bool AutomaticSize
        {
            get { return (m_auto_size);}
            set
            {
                m_auto_size = value;
                // The override ignores the size passed in, so the control takes exactly the
                // measured text size, which can also shrink it.
                if (m_auto_size) { this.Size = GetPreferredSize(this.Size);}
            }
        }


        private Pen m_pen;
        private SolidBrush m_brush;
        public Color TextColor 
        {
            get { return(m_brush.Color); }
            set
            {
                // The brush is reused by every redraw, so the new colour applies from the next
                // DrawString on.
                m_brush.Color = value;
                UpdateLabel();
            }
        }


        private Bitmap m_image;
        private Graphics m_graphics;

        public AdvancedColumnLabel()
        {
            m_text = "";
            m_pen = new Pen(SystemColors.InactiveBorder);
            m_brush = new SolidBrush(Color.Black);
            m_auto_size = false;
            m_update_active = false;
            InitializeComponent();
        }

        public void UpdateLabel()
        {
            bool init = false;
            Bitmap oldImage = null;
            // Handle the start up
            if ((this.Width <= 0) || (this.Height <= 0)) { return; }
            if ((m_picture.Width <= 0) || (m_picture.Height <= 0)) { return; }

            // See if the image is null or the the wrong size
            if ((m_image == null) || (m_image.Size != m_picture.Size))
            {
                if (m_graphics != null) { m_graphics.Dispose(); }
                // The old bitmap may still be shown by the picture box, so it is disposed only
                // after the new one is installed below.
                oldImage = m_image;
                m_image = new Bitmap(m_picture.Width, m_picture.Height);
                m_graphics = Graphics.FromImage(m_image);
                init = true;
            }


            // Fill the background
            m_graphics.Clear(this.BackColor);

            // Add the title 
            m_graphics.DrawString(m_text, this.Font, m_brush, 2, 2);

            
            // Draw the lines
            m_pen.Color = SystemColors.InactiveBorder;
            m_pen.Width = 1;
            m_graphics.DrawLine(m_pen, 0, 0, Width - 1,0);
            m_graphics.DrawLine(m_pen,Width-1, 2, Width - 1, Height - 3);
            m_graphics.DrawLine(m_pen, 0, Height - 1, Width-1,Height-1);
            m_pen.Color = Color.White;
            m_graphics.DrawLine(m_pen,0, 2, 0, Height - 3);

            // Install the image
            if (init)
            {
                m_picture.Image = m_image;
                if (oldImage != null) { oldImage.Dispose(); }
            }
            else
            {
                // A reused bitmap was changed in place, so the picture box must be invalidated to
                // repaint it.
                m_picture.Invalidate();
            }
        }

        private void m_picture_SizeChanged(object sender, EventArgs e)
        {
           if (m_update_active) { return; }
            m_update_active = true;
            
            // Adjust just for number of characters
            if (m_auto_size)
            {
                Size newsize = GetPreferredSize(this.Size);
                // Only grows the width; setting Size here resizes the docked picture box and
                // raises SizeChanged again, which the guard turns into an immediate return.
                if ((this.Size.Width < newsize.Width))
                    this.Size = newsize;
            }
            UpdateLabel();
            
            m_update_active = false;
        }
    }
}
