/*
 * Lays out three stacked input groups: a 16-bit hexadecimal word field and an 8-bit hexadecimal
 * byte field, each docked at the top, and a multiline scrolling text box that fills the remaining
 * space. Owners reach the inner inputs through the three Get methods. They hide groups through the
 * Visible properties, which also hide the whole control once all three groups are hidden.
 */
#region Namespaces
using System;
using System.ComponentModel;
using System.Drawing;
using brabevex.I2cApi.DotNet;
using brabevex.I2cApi.DotNet .Board ;
using System.Windows.Forms;
#endregion
namespace brabevex.I2cStudio  {     
    /// <summary>
    /// Input fields for a data word, a data byte and a data array.
    /// </summary>
    public class DataFields : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
	  private System.Windows.Forms.GroupBox groupBox1;
	  private System.Windows.Forms.GroupBox groupBox2;
	private System.Windows.Forms.GroupBox groupBox3;
	  private brabevex.I2cStudio.DataInputControl dataInputControl1;
	  private brabevex.I2cStudio.DataInputControl dataInputControl2;
	  private System.Windows.Forms.TextBox textBox1;

	  /// <summary>
	  /// All three flags start true to match the group boxes, which are visible after
	  /// InitializeComponent; each setter keeps its flag and its group box in step.
	  /// </summary>
	  bool m_byte_visible = true;
	  bool m_word_visible = true;
	  bool m_array_visible = true;

	  public DataFields()
	    {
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

	  private void setControlVisibility() 
	  {
		  // Hides the entire user control only when every group is hidden, and shows it again as
		  // soon as any one group is switched back on.
		  this.Visible = (m_byte_visible | m_word_visible | m_array_visible);
	  }

	  public bool WordVisible 
	  {

		  get { return m_word_visible; }
		  // The flag must be stored before setControlVisibility runs, because that method reads
		  // the flags rather than the group boxes.
		  set {
			  this.groupBox1.Visible = value;
			  m_word_visible = value;
			  setControlVisibility();
		  }
	  }

	  public bool ByteVisible 
	  {

		  get { return m_byte_visible; }
		  set {
			  this.groupBox2.Visible = value;
			  m_byte_visible = value;
			  setControlVisibility();
		  }
	  }

	  public bool ArrayVisible 
	  {

		  get { return m_array_visible; }
		  set {
			  this.groupBox3.Visible = value;
			  m_array_visible = value;
			  setControlVisibility();
		  }
	  }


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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
		  this.components = new System.ComponentModel.Container();
		  this.groupBox1 = new System.Windows.Forms.GroupBox();
		  this.dataInputControl1 = new brabevex.I2cStudio.DataInputControl();
		  this.groupBox2 = new System.Windows.Forms.GroupBox();
		  this.dataInputControl2 = new brabevex.I2cStudio.DataInputControl();
		  this.groupBox3 = new System.Windows.Forms.GroupBox();
		  this.textBox1 = new System.Windows.Forms.TextBox();
		  this.groupBox1.SuspendLayout();
		  this.groupBox2.SuspendLayout();
		  this.groupBox3.SuspendLayout();
		  this.SuspendLayout();
		  // 
		  // groupBox1
		  // 
          this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dataInputControl1});
          this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
          this.groupBox1.Location = new System.Drawing.Point(0, 0);
          this.groupBox1.Name = "groupBox1";
		  this.groupBox1.Size = new System.Drawing.Size(472, 40);
		  this.groupBox1.TabIndex = 0;
		  this.groupBox1.TabStop = false;
		  this.groupBox1.Text = "Data Word";
		  // 
		  // dataInputControl1
		  // 
		  this.dataInputControl1.BitWidth = DataBitWidth.BitWidth_16;
            this.dataInputControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataInputControl1.EnableDontCare = false;
          this.dataInputControl1.Format = brabevex.I2cApi.DotNet.Board.DataFormat.Hexadecimal;
          this.dataInputControl1.Location = new System.Drawing.Point(3, 16);
          this.dataInputControl1.Name = "dataInputControl1";
		  this.dataInputControl1.Size = new System.Drawing.Size(72, 21);
		  this.dataInputControl1.TabIndex = 0;
		  // 
		  // groupBox2
		  // 
          this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.dataInputControl2});
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupBox2.Location = new System.Drawing.Point(0, 40);
            this.groupBox2.Name = "groupBox2";
		  this.groupBox2.Size = new System.Drawing.Size(472, 40);
		  this.groupBox2.TabIndex = 1;
		  this.groupBox2.TabStop = false;
		  this.groupBox2.Text = "Data Byte";
		  // 
		  // dataInputControl2
		  // 
		  this.dataInputControl2.BitWidth = DataBitWidth.BitWidth_8;
            this.dataInputControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.dataInputControl2.EnableDontCare = false;
          this.dataInputControl2.Format = brabevex.I2cApi.DotNet.Board.DataFormat.Hexadecimal ;
          this.dataInputControl2.Location = new System.Drawing.Point(3, 16);
          this.dataInputControl2.Name = "dataInputControl2";
		  this.dataInputControl2.Size = new System.Drawing.Size(52, 21);
		  this.dataInputControl2.TabIndex = 0;
		  // 
		  // groupBox3
		  // 
          this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.textBox1});
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBox3.Location = new System.Drawing.Point(0, 80);
            this.groupBox3.Name = "groupBox3";
		  this.groupBox3.Size = new System.Drawing.Size(472, 224);
		  this.groupBox3.TabIndex = 2;
		  this.groupBox3.TabStop = false;
		  this.groupBox3.Text = "Data";
		  // 
		  // textBox1
		  // 
		  this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
          this.textBox1.Location = new System.Drawing.Point(3, 16);
          this.textBox1.Multiline = true;
		  this.textBox1.Name = "textBox1";
		  this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		  this.textBox1.Size = new System.Drawing.Size(466, 205);
		  this.textBox1.TabIndex = 0;
		  this.textBox1.Text = "textBox1";
		  // 
		  // DataFields
		  // 
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox3,
            this.groupBox2,
            this.groupBox1});
          this.Name = "DataFields";
          this.Size = new System.Drawing.Size(472, 304);
          this.groupBox1.ResumeLayout(false);
          this.groupBox2.ResumeLayout(false);
          this.groupBox3.ResumeLayout(false);
          this.ResumeLayout(false);
		}
	#endregion
    }
}
