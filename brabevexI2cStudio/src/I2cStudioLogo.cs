/*
 * Shows a fixed 520×320 splash panel: a stretched background image, a version label, an optional
 * expiration label, and an optional sticker image in the top-right corner. The constructor fills
 * the labels from I2cStudioVersionInfo after InitializeComponent has created them. The Sticker
 * setter sizes and places the picture box to fit each new image.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
  public class I2cStudioLogo : UserControl
  {
    private IContainer components = null;
    private PictureBox m_pbox;
    private Label m_version_label;
    private Label m_expires_label;

    public I2cStudioLogo()
    {
      InitializeComponent();

      m_version_label.Text = I2cStudioVersionInfo.VersionShort;

      string expires = I2cStudioVersionInfo.ExpirationDate;
      // An empty expiration string hides the label. The early return leaves its placeholder text
      // in place, unseen.
      if (expires == "")
      {
        m_expires_label.Visible = false;
        return;
      }
      m_expires_label.Text = expires;
    }

    /// <summary>
    /// The designer neither lists nor serializes this property, so forms hosting the control keep
    /// the image set in InitializeComponent.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override Image BackgroundImage
    {
      get
      {
        return base.BackgroundImage;
      }
      set
      {
        base.BackgroundImage = value;
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override ImageLayout BackgroundImageLayout
    {
      get
      {
        return base.BackgroundImageLayout;
      }
      set
      {
        base.BackgroundImageLayout = value;
      }
    }

    public Image Sticker
    {
      get
      {
        return m_pbox.Image;
      }
      set
      {
        // A null sticker is ignored, so this setter cannot clear an existing image.
        if (value == null)
          return;

        // The image is right-aligned with a 5 px margin on the fixed 520 px width. For example, a
        // 100×40 image lands at (415, 5).
        m_pbox.Location = new Point((this.Width - value.Width - 5), 5);
        m_pbox.Size = new Size(value.Width, value.Height);
        m_pbox.Image = value;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.m_pbox = new PictureBox();
      this.m_version_label = new Label();
      this.m_expires_label = new Label();
      ((ISupportInitialize)(this.m_pbox)).BeginInit();
      this.SuspendLayout();
      // 
      // m_pbox
      // 
      this.m_pbox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.m_pbox.InitialImage = null;
      this.m_pbox.Location = new Point(5, 5);
      this.m_pbox.Name = "m_pbox";
      this.m_pbox.Size = new Size(508, 308);
      this.m_pbox.TabIndex = 0;
      this.m_pbox.TabStop = false;
      // 
      // m_version_label
      // 
      this.m_version_label.BackColor = Color.White;
      this.m_version_label.Font = new Font("Impact", 24F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
      this.m_version_label.ForeColor = Color.FromArgb(0, 2, 2, 130);
      this.m_version_label.Location = new Point(232, 274);
      this.m_version_label.Name = "m_version_label";
      this.m_version_label.Size = new Size(278, 38);
      this.m_version_label.TabIndex = 1;
      this.m_version_label.Text = "version label";
      this.m_version_label.TextAlign = ContentAlignment.MiddleRight;
      // 
      // m_expires_label
      // 
      this.m_expires_label.Font = new Font("Impact", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.m_expires_label.ForeColor = Color.FromArgb(0, 2, 2, 130);
      this.m_expires_label.Location = new Point(264, 257);
      this.m_expires_label.Name = "m_expires_label";
      this.m_expires_label.Size = new Size(249, 17);
      this.m_expires_label.TabIndex = 2;
      this.m_expires_label.Text = "expires label";
      this.m_expires_label.TextAlign = ContentAlignment.MiddleRight;
      // 
      // I2cStudioLogo
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.Transparent;
      this.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.i2cstudio;
      this.BackgroundImageLayout = ImageLayout.Stretch;
      this.Controls.Add(this.m_expires_label);
      this.Controls.Add(this.m_version_label);
      this.Controls.Add(this.m_pbox);
      this.DoubleBuffered = true;
      this.ForeColor = Color.Transparent;
      this.MaximumSize = new Size(520, 320);
      this.MinimumSize = new Size(520, 320);
      this.Name = "I2cStudioLogo";
      this.Size = new Size(520, 320);
      ((ISupportInitialize)(this.m_pbox)).EndInit();
      this.ResumeLayout(false);
    }

  }
}
