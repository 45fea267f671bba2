/*
 * A modal dialog for editing one I2cDialogData object and for showing diagnostic text about the
 * program. The data constructor calls InitDialog. InitDialog copies the data into the controls and
 * records a baseline for each value. Every change handler then calls TestReset, which enables
 * Reset only while a control differs from its baseline. OK checks all four folder paths with
 * ToolMethods.CheckPath and writes the data back only when every path passes. The Info tab puts
 * together OS, product, assembly, scheduler, board and path sections, and can copy that text with
 * the exception log or post both to the feedback form URL.
 */
namespace brabevex.I2cStudio {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Data;
  using System.IO;

  /// <summary>
  /// Options and information dialog working on one I2cDialogData. OK writes the accepted values
  /// back into that same object, which GetNewData returns.
  /// </summary>
  public class I2cDialog : System.Windows.Forms.Form {
    #region Constructors and destructor.
    /// <summary>
    /// Only the data constructor calls InitDialog. With this constructor alone, m_data stays null
    /// and the controls keep their designer text.
    /// </summary>
    public I2cDialog() {
      InitializeComponent();
      // The designer code in InitializeComponent sets ValidationString to an empty string, so this
      // assignment has to come after that call or it would be overwritten.
      m_tbEMailAddress.ValidationString = EMailAddressInput.VALID_EMAIL_ADDRESS_SIGN;
    }

    /// <summary>
    /// InitDialog reads m_data, so it must be assigned before the call.
    /// </summary>
    public I2cDialog(I2cDialogData data) : this() {
      m_data = data;
      // This sets only the dialog's own cursor. The owner's wait cursor is handled separately in
      // the ShowDialog wrapper.
      this.Cursor = Cursors.Default;
      InitDialog();
    }
    #endregion

    #region Disposed.
    /// <summary>
    /// imageList1 was created with components as its container, so disposing components also
    /// releases the folder images. The child controls are released by the base Form.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing ) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// The designer code builds an Options tab and an Info tab, each inside its own suspended
    /// layout. AcceptButton and CancelButton map Enter to the OK handler and Escape to Cancel. The
    /// plug-in path box is read-only and its browse button is disabled, so in the shown code that
    /// path changes only through InitDialog and Reset. The "textBox1" placeholder texts are
    /// replaced in InitDialog.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(I2cDialog));
      this.m_tabControl = new System.Windows.Forms.TabControl();
      this.m_tabPageOptions = new System.Windows.Forms.TabPage();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.label4 = new System.Windows.Forms.Label();
      this.m_tbEMailAddress = new brabevex.I2cStudio.UserTextBox();
      this.chkUseIEProxySettings = new System.Windows.Forms.CheckBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.m_bPluginPath = new System.Windows.Forms.Button();
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.m_tbPluginPath = new brabevex.I2cStudio.UserTextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.m_bFilePath = new System.Windows.Forms.Button();
      this.m_tbFilePath = new brabevex.I2cStudio.UserTextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.m_bWorkspacePath = new System.Windows.Forms.Button();
      this.m_tbWorkspacePath = new brabevex.I2cStudio.UserTextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.m_bLogfilePath = new System.Windows.Forms.Button();
      this.m_tbLogfilePath = new brabevex.I2cStudio.UserTextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.m_cBLogFile = new System.Windows.Forms.CheckBox();
      this.m_buttonReset = new System.Windows.Forms.Button();
      this.m_buttonCancel = new System.Windows.Forms.Button();
      this.m_buttonOk = new System.Windows.Forms.Button();
      this.m_tabPageInfo = new System.Windows.Forms.TabPage();
      this.m_buttonSubmit = new System.Windows.Forms.Button();
      this.m_buttonOk2 = new System.Windows.Forms.Button();
      this.m_button = new System.Windows.Forms.Button();
      this.m_rbPrevious = new System.Windows.Forms.RadioButton();
      this.m_rBCurrent = new System.Windows.Forms.RadioButton();
      this.label6 = new System.Windows.Forms.Label();
      this.m_tbLogfile = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.m_tbInfo = new System.Windows.Forms.TextBox();
      this.m_tabControl.SuspendLayout();
      this.m_tabPageOptions.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.m_tabPageInfo.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tabControl
      // 
      this.m_tabControl.Controls.Add(this.m_tabPageOptions);
      this.m_tabControl.Controls.Add(this.m_tabPageInfo);
      this.m_tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tabControl.Location = new System.Drawing.Point(0, 0);
      this.m_tabControl.Name = "m_tabControl";
      this.m_tabControl.SelectedIndex = 0;
      this.m_tabControl.Size = new System.Drawing.Size(634, 455);
      this.m_tabControl.TabIndex = 0;
      this.m_tabControl.KeyUp += new KeyEventHandler(m_tabControl_KeyUp);
      // 
      // m_tabPageOptions
      // 
      this.m_tabPageOptions.Controls.Add(this.groupBox4);
      this.m_tabPageOptions.Controls.Add(this.groupBox2);
      this.m_tabPageOptions.Controls.Add(this.groupBox1);
      this.m_tabPageOptions.Controls.Add(this.m_buttonReset);
      this.m_tabPageOptions.Controls.Add(this.m_buttonCancel);
      this.m_tabPageOptions.Controls.Add(this.m_buttonOk);
      this.m_tabPageOptions.Location = new System.Drawing.Point(4, 22);
      this.m_tabPageOptions.Name = "m_tabPageOptions";
      this.m_tabPageOptions.Size = new System.Drawing.Size(626, 429);
      this.m_tabPageOptions.TabIndex = 0;
      this.m_tabPageOptions.Text = "Options";
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.label4);
      this.groupBox4.Controls.Add(this.m_tbEMailAddress);
      this.groupBox4.Controls.Add(this.chkUseIEProxySettings);
      this.groupBox4.Location = new System.Drawing.Point(16, 232);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(600, 88);
      this.groupBox4.TabIndex = 18;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = "Internet And EMail Settings";
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(16, 56);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(120, 16);
      this.label4.TabIndex = 14;
      this.label4.Text = "Reply EMail address";
      // 
      // m_tbEMailAddress
      // 
      this.m_tbEMailAddress.HexanumericInput = false;
      this.m_tbEMailAddress.I2cAddress10Bit = false;
      this.m_tbEMailAddress.I2cAddressInput = false;
      this.m_tbEMailAddress.Location = new System.Drawing.Point(144, 56);
      this.m_tbEMailAddress.Name = "m_tbEMailAddress";
      this.m_tbEMailAddress.OnlyHexanumericInput = false;
      this.m_tbEMailAddress.SelectAllGotFocus = false;
      this.m_tbEMailAddress.ShowI2cAddressDialog = false;
      this.m_tbEMailAddress.Size = new System.Drawing.Size(416, 20);
      this.m_tbEMailAddress.TabIndex = 13;
      this.m_tbEMailAddress.Text = "textBox1";
      this.m_tbEMailAddress.ValidationString = "";
      this.m_tbEMailAddress.ValidSigns = true;
      this.m_tbEMailAddress.WordWrap = false;
      this.m_tbEMailAddress.TextChanged += new System.EventHandler(this.m_tbEMailAddress_TextChanged);
      // 
      // chkUseIEProxySettings
      // 
      this.chkUseIEProxySettings.Location = new System.Drawing.Point(16, 24);
      this.chkUseIEProxySettings.Name = "chkUseIEProxySettings";
      this.chkUseIEProxySettings.Size = new System.Drawing.Size(360, 16);
      this.chkUseIEProxySettings.TabIndex = 0;
      this.chkUseIEProxySettings.Text = "Use Internet Explorer proxy settings for connections to the internet";
      this.chkUseIEProxySettings.CheckedChanged += new System.EventHandler(this.chkUseIEProxySettings_CheckedChanged);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.m_bPluginPath);
      this.groupBox2.Controls.Add(this.m_tbPluginPath);
      this.groupBox2.Controls.Add(this.label7);
      this.groupBox2.Controls.Add(this.m_bFilePath);
      this.groupBox2.Controls.Add(this.m_tbFilePath);
      this.groupBox2.Controls.Add(this.label3);
      this.groupBox2.Controls.Add(this.m_bWorkspacePath);
      this.groupBox2.Controls.Add(this.m_tbWorkspacePath);
      this.groupBox2.Controls.Add(this.label2);
      this.groupBox2.Controls.Add(this.m_bLogfilePath);
      this.groupBox2.Controls.Add(this.m_tbLogfilePath);
      this.groupBox2.Controls.Add(this.label1);
      this.groupBox2.Location = new System.Drawing.Point(16, 72);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(600, 152);
      this.groupBox2.TabIndex = 16;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Folder Options";
      // 
      // m_bPluginPath
      // 
      this.m_bPluginPath.Enabled = false;
      this.m_bPluginPath.ImageList = this.imageList1;
      this.m_bPluginPath.Location = new System.Drawing.Point(560, 120);
      this.m_bPluginPath.Name = "m_bPluginPath";
      this.m_bPluginPath.Size = new System.Drawing.Size(24, 24);
      this.m_bPluginPath.TabIndex = 22;
      this.m_bPluginPath.Click += new System.EventHandler(this.m_bPluginPath_Click);
      // 
      // imageList1
      // 
      this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // m_tbPluginPath
      // 
      this.m_tbPluginPath.HexanumericInput = false;
      this.m_tbPluginPath.I2cAddress10Bit = false;
      this.m_tbPluginPath.I2cAddressInput = false;
      this.m_tbPluginPath.Location = new System.Drawing.Point(144, 120);
      this.m_tbPluginPath.Name = "m_tbPluginPath";
      this.m_tbPluginPath.OnlyHexanumericInput = false;
      this.m_tbPluginPath.ReadOnly = true;
      this.m_tbPluginPath.SelectAllGotFocus = false;
      this.m_tbPluginPath.ShowI2cAddressDialog = false;
      this.m_tbPluginPath.Size = new System.Drawing.Size(416, 20);
      this.m_tbPluginPath.TabIndex = 21;
      this.m_tbPluginPath.Text = "textBox1";
      this.m_tbPluginPath.ValidationString = "";
      this.m_tbPluginPath.ValidSigns = true;
      this.m_tbPluginPath.TextChanged += new System.EventHandler(this.m_tbPluginPath_TextChanged);
      // 
      // label7
      // 
      this.label7.Location = new System.Drawing.Point(16, 120);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(112, 16);
      this.label7.TabIndex = 20;
      this.label7.Text = "Plug-in path";
      // 
      // m_bFilePath
      // 
      this.m_bFilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_bFilePath.ImageList = this.imageList1;
      this.m_bFilePath.Location = new System.Drawing.Point(560, 88);
      this.m_bFilePath.Name = "m_bFilePath";
      this.m_bFilePath.Size = new System.Drawing.Size(24, 24);
      this.m_bFilePath.TabIndex = 19;
      this.m_bFilePath.Click += new System.EventHandler(this.m_bFilePath_Click);
      // 
      // m_tbFilePath
      // 
      this.m_tbFilePath.HexanumericInput = false;
      this.m_tbFilePath.I2cAddress10Bit = false;
      this.m_tbFilePath.I2cAddressInput = false;
      this.m_tbFilePath.Location = new System.Drawing.Point(144, 88);
      this.m_tbFilePath.Name = "m_tbFilePath";
      this.m_tbFilePath.OnlyHexanumericInput = false;
      this.m_tbFilePath.SelectAllGotFocus = false;
      this.m_tbFilePath.ShowI2cAddressDialog = false;
      this.m_tbFilePath.Size = new System.Drawing.Size(416, 20);
      this.m_tbFilePath.TabIndex = 18;
      this.m_tbFilePath.Text = "textBox1";
      this.m_tbFilePath.ValidationString = "";
      this.m_tbFilePath.ValidSigns = true;
      this.m_tbFilePath.WordWrap = false;
      this.m_tbFilePath.TextChanged += new System.EventHandler(this.m_tbFilePath_TextChanged);
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(16, 88);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(88, 24);
      this.label3.TabIndex = 17;
      this.label3.Text = "Default file path";
      // 
      // m_bWorkspacePath
      // 
      this.m_bWorkspacePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_bWorkspacePath.ImageList = this.imageList1;
      this.m_bWorkspacePath.Location = new System.Drawing.Point(560, 56);
      this.m_bWorkspacePath.Name = "m_bWorkspacePath";
      this.m_bWorkspacePath.Size = new System.Drawing.Size(24, 24);
      this.m_bWorkspacePath.TabIndex = 16;
      this.m_bWorkspacePath.Click += new System.EventHandler(this.m_bWorkspacePath_Click);
      // 
      // m_tbWorkspacePath
      // 
      this.m_tbWorkspacePath.HexanumericInput = false;
      this.m_tbWorkspacePath.I2cAddress10Bit = false;
      this.m_tbWorkspacePath.I2cAddressInput = false;
      this.m_tbWorkspacePath.Location = new System.Drawing.Point(144, 56);
      this.m_tbWorkspacePath.Name = "m_tbWorkspacePath";
      this.m_tbWorkspacePath.OnlyHexanumericInput = false;
      this.m_tbWorkspacePath.SelectAllGotFocus = false;
      this.m_tbWorkspacePath.ShowI2cAddressDialog = false;
      this.m_tbWorkspacePath.Size = new System.Drawing.Size(416, 20);
      this.m_tbWorkspacePath.TabIndex = 15;
      this.m_tbWorkspacePath.Text = "textBox1";
      this.m_tbWorkspacePath.ValidationString = "";
      this.m_tbWorkspacePath.ValidSigns = true;
      this.m_tbWorkspacePath.WordWrap = false;
      this.m_tbWorkspacePath.TextChanged += new System.EventHandler(this.m_tbWorkspacePath_TextChanged);
      // 
      // label2
      // 
      this.label2.Location = new System.Drawing.Point(16, 56);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(128, 16);
      this.label2.TabIndex = 14;
      this.label2.Text = "Default workspace path";
      // 
      // m_bLogfilePath
      // 
      this.m_bLogfilePath.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_bLogfilePath.ImageList = this.imageList1;
      this.m_bLogfilePath.Location = new System.Drawing.Point(560, 24);
      this.m_bLogfilePath.Name = "m_bLogfilePath";
      this.m_bLogfilePath.Size = new System.Drawing.Size(24, 24);
      this.m_bLogfilePath.TabIndex = 13;
      this.m_bLogfilePath.Click += new System.EventHandler(this.m_bLogfilePath_Click);
      // 
      // m_tbLogfilePath
      // 
      this.m_tbLogfilePath.HexanumericInput = false;
      this.m_tbLogfilePath.I2cAddress10Bit = false;
      this.m_tbLogfilePath.I2cAddressInput = false;
      this.m_tbLogfilePath.Location = new System.Drawing.Point(144, 24);
      this.m_tbLogfilePath.Name = "m_tbLogfilePath";
      this.m_tbLogfilePath.OnlyHexanumericInput = false;
      this.m_tbLogfilePath.SelectAllGotFocus = false;
      this.m_tbLogfilePath.ShowI2cAddressDialog = false;
      this.m_tbLogfilePath.Size = new System.Drawing.Size(416, 20);
      this.m_tbLogfilePath.TabIndex = 9;
      this.m_tbLogfilePath.Text = "textBox1";
      this.m_tbLogfilePath.ValidationString = "";
      this.m_tbLogfilePath.ValidSigns = true;
      this.m_tbLogfilePath.WordWrap = false;
      this.m_tbLogfilePath.TextChanged += new System.EventHandler(this.m_tbLogfilePath_TextChanged);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(16, 24);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(104, 16);
      this.label1.TabIndex = 5;
      this.label1.Text = "Default logfile path";
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.m_cBLogFile);
      this.groupBox1.Location = new System.Drawing.Point(16, 16);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(600, 48);
      this.groupBox1.TabIndex = 15;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Logfile Contents";
      // 
      // m_cBLogFile
      // 
      this.m_cBLogFile.Location = new System.Drawing.Point(16, 16);
      this.m_cBLogFile.Name = "m_cBLogFile";
      this.m_cBLogFile.Size = new System.Drawing.Size(288, 24);
      this.m_cBLogFile.TabIndex = 4;
      this.m_cBLogFile.Text = "Display logfile contents with \'HIGH\' priority on startup";
      this.m_cBLogFile.Click += new System.EventHandler(this.m_cBLogFile_Click);
      // 
      // m_buttonReset
      // 
      this.m_buttonReset.Location = new System.Drawing.Point(192, 392);
      this.m_buttonReset.Name = "m_buttonReset";
      this.m_buttonReset.Size = new System.Drawing.Size(72, 24);
      this.m_buttonReset.TabIndex = 2;
      this.m_buttonReset.Text = "Reset";
      this.m_buttonReset.Click += new System.EventHandler(this.m_buttonReset_Click);
      // 
      // m_buttonCancel
      // 
      this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_buttonCancel.Location = new System.Drawing.Point(104, 392);
      this.m_buttonCancel.Name = "m_buttonCancel";
      this.m_buttonCancel.Size = new System.Drawing.Size(72, 24);
      this.m_buttonCancel.TabIndex = 1;
      this.m_buttonCancel.Text = "Cancel";
      this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
      // 
      // m_buttonOk
      // 
      this.m_buttonOk.Location = new System.Drawing.Point(16, 392);
      this.m_buttonOk.Name = "m_buttonOk";
      this.m_buttonOk.Size = new System.Drawing.Size(72, 24);
      this.m_buttonOk.TabIndex = 0;
      this.m_buttonOk.Text = "OK";
      this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
      // 
      // m_tabPageInfo
      // 
      this.m_tabPageInfo.Controls.Add(this.m_buttonSubmit);
      this.m_tabPageInfo.Controls.Add(this.m_buttonOk2);
      this.m_tabPageInfo.Controls.Add(this.m_button);
      this.m_tabPageInfo.Controls.Add(this.m_rbPrevious);
      this.m_tabPageInfo.Controls.Add(this.m_rBCurrent);
      this.m_tabPageInfo.Controls.Add(this.label6);
      this.m_tabPageInfo.Controls.Add(this.m_tbLogfile);
      this.m_tabPageInfo.Controls.Add(this.label5);
      this.m_tabPageInfo.Controls.Add(this.m_tbInfo);
      this.m_tabPageInfo.Location = new System.Drawing.Point(4, 22);
      this.m_tabPageInfo.Name = "m_tabPageInfo";
      this.m_tabPageInfo.Size = new System.Drawing.Size(626, 429);
      this.m_tabPageInfo.TabIndex = 1;
      this.m_tabPageInfo.Text = "Info";
      // 
      // m_buttonSubmit
      // 
      this.m_buttonSubmit.Location = new System.Drawing.Point(384, 400);
      this.m_buttonSubmit.Name = "m_buttonSubmit";
      this.m_buttonSubmit.Size = new System.Drawing.Size(112, 24);
      this.m_buttonSubmit.TabIndex = 9;
      this.m_buttonSubmit.Text = "Submit";
      this.m_buttonSubmit.Click += new System.EventHandler(this.m_buttonSubmit_Click);
      // 
      // m_buttonOk2
      // 
      this.m_buttonOk2.Location = new System.Drawing.Point(24, 400);
      this.m_buttonOk2.Name = "m_buttonOk2";
      this.m_buttonOk2.Size = new System.Drawing.Size(72, 23);
      this.m_buttonOk2.TabIndex = 8;
      this.m_buttonOk2.Text = "OK";
      this.m_buttonOk2.Click += new System.EventHandler(this.m_buttonOk2_Click);
      // 
      // m_button
      // 
      this.m_button.Location = new System.Drawing.Point(504, 400);
      this.m_button.Name = "m_button";
      this.m_button.Size = new System.Drawing.Size(112, 24);
      this.m_button.TabIndex = 7;
      this.m_button.Text = "Copy To Clipboard";
      this.m_button.Click += new System.EventHandler(this.m_button_Click);
      // 
      // m_rbPrevious
      // 
      this.m_rbPrevious.Location = new System.Drawing.Point(168, 216);
      this.m_rbPrevious.Name = "m_rbPrevious";
      this.m_rbPrevious.Size = new System.Drawing.Size(72, 16);
      this.m_rbPrevious.TabIndex = 5;
      this.m_rbPrevious.Text = "Previous";
      this.m_rbPrevious.Click += new System.EventHandler(this.m_rbPrevious_Click);
      // 
      // m_rBCurrent
      // 
      this.m_rBCurrent.Location = new System.Drawing.Point(104, 216);
      this.m_rBCurrent.Name = "m_rBCurrent";
      this.m_rBCurrent.Size = new System.Drawing.Size(64, 16);
      this.m_rBCurrent.TabIndex = 4;
      this.m_rBCurrent.Text = "Current";
      this.m_rBCurrent.Click += new System.EventHandler(this.m_rBCurrent_Click);
      // 
      // label6
      // 
      this.label6.Location = new System.Drawing.Point(16, 216);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(88, 16);
      this.label6.TabIndex = 3;
      this.label6.Text = "Logfile Contents";
      // 
      // m_tbLogfile
      // 
      this.m_tbLogfile.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_tbLogfile.Location = new System.Drawing.Point(16, 232);
      this.m_tbLogfile.Multiline = true;
      this.m_tbLogfile.Name = "m_tbLogfile";
      this.m_tbLogfile.ReadOnly = true;
      this.m_tbLogfile.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.m_tbLogfile.Size = new System.Drawing.Size(600, 160);
      this.m_tbLogfile.TabIndex = 2;
      this.m_tbLogfile.Text = "textBox1";
      this.m_tbLogfile.WordWrap = false;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(16, 8);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(104, 16);
      this.label5.TabIndex = 1;
      this.label5.Text = "Module Information";
      // 
      // m_tbInfo
      // 
      this.m_tbInfo.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.m_tbInfo.Location = new System.Drawing.Point(16, 24);
      this.m_tbInfo.MaxLength = 65536;
      this.m_tbInfo.Multiline = true;
      this.m_tbInfo.Name = "m_tbInfo";
      this.m_tbInfo.ReadOnly = true;
      this.m_tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.m_tbInfo.Size = new System.Drawing.Size(600, 184);
      this.m_tbInfo.TabIndex = 0;
      this.m_tbInfo.Text = "textBox1";
      this.m_tbInfo.WordWrap = false;
      // 
      // I2cDialog
      // 
      this.AcceptButton = this.m_buttonOk;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.m_buttonCancel;
      this.ClientSize = new System.Drawing.Size(634, 455);
      this.Controls.Add(this.m_tabControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "I2cDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "I2C Studio";
      this.Load += new System.EventHandler(this.I2cDialog_Load);
      this.m_tabControl.ResumeLayout(false);
      this.m_tabPageOptions.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.groupBox2.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.m_tabPageInfo.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region On load charge the center of the screen.
    /// <summary>
    /// The form is centred again through ToolMethods when it loads, in addition to the CenterScreen
    /// start position set in InitializeComponent.
    /// </summary>
    private void I2cDialog_Load(object sender, System.EventArgs e) {
      ToolMethods.CenterToScreen(this);
    }
    #endregion

    #region Option button handling.
    /// <summary>
    /// DialogResult starts as OK, and each failing path check resets it to None so the modal form
    /// stays open. All four paths are checked so that every error is listed in one message, and
    /// focus ends on the last failing field. Nothing is written to m_data unless all four paths
    /// pass.
    /// </summary>
    private void m_buttonOk_Click(object sender, System.EventArgs e) {
      string errorMessage;
      string errorList = "";
      // CheckPath returns null for an acceptable path and an error text otherwise. allValid is
      // computed before anything is written, so a partly valid set is never stored. For example,
      // with a good logfile path and a bad workspace path, allValid is false, the logfile value is
      // not stored, and only the workspace line appears in the message.
      bool allValid = (ToolMethods.CheckPath(m_tbLogfilePath.Text) == null) && (ToolMethods.CheckPath(m_tbWorkspacePath.Text) == null) && (ToolMethods.CheckPath(m_tbFilePath.Text) == null) && (ToolMethods.CheckPath(m_tbPluginPath.Text) == null);

      // The OK button has no DialogResult of its own, so it is set here. Setting it back to None
      // below is what keeps the modal form open after a failed check.
      this.DialogResult = DialogResult.OK;

      // Logfile contents.
      if (allValid) {
        m_data.DisplayOnStartup = m_cBLogFile.Checked;
      }

      // Logfile path.
      errorMessage = ToolMethods.CheckPath(m_tbLogfilePath.Text);
      if (errorMessage != null) {
        this.DialogResult = DialogResult.None;
        errorList = errorList + "Logfile error: " + errorMessage + "\r\n";
        m_tbLogfilePath.Focus();
      } else if (allValid) {
        // CheckPath sees the untrimmed text, but the trimmed text is stored. A missing trailing
        // backslash is appended, so "C:\Logs" becomes "C:\Logs\". An empty string is left
        // unchanged, because LastIndexOf returns -1, which equals Length - 1.
        m_data.DefaultLogFilePath = m_tbLogfilePath.Text.Trim();
        if (m_data.DefaultLogFilePath.LastIndexOf('\\') != m_data.DefaultLogFilePath.Length - 1) {
          m_data.DefaultLogFilePath = m_data.DefaultLogFilePath + "\\";
        }
      }

      // Workspace path.
      errorMessage = ToolMethods.CheckPath(m_tbWorkspacePath.Text);
      // The same trim and trailing-backslash rule as for the logfile path applies to this path and
      // the two that follow.
      if (errorMessage != null) {
        this.DialogResult = DialogResult.None;
        errorList = errorList + "Workspace error: " + errorMessage + "\r\n";
        m_tbWorkspacePath.Focus();
      } else if (allValid) {
        m_data.DefaultWorkspacePath = m_tbWorkspacePath.Text.Trim();
        if (m_data.DefaultWorkspacePath.LastIndexOf('\\') != m_data.DefaultWorkspacePath.Length - 1) {
          m_data.DefaultWorkspacePath = m_data.DefaultWorkspacePath + "\\";
        }
      }

      // Window path.
      errorMessage = ToolMethods.CheckPath(m_tbFilePath.Text);
      if (errorMessage != null) {
        this.DialogResult = DialogResult.None;
        errorList = errorList + "Window error: " + errorMessage + "\r\n";
        m_tbFilePath.Focus();
      } else if (allValid) {
        m_data.DefaultFilePath = m_tbFilePath.Text.Trim();
        if (m_data.DefaultFilePath.LastIndexOf('\\') != m_data.DefaultFilePath.Length - 1) {
          m_data.DefaultFilePath = m_data.DefaultFilePath + "\\";
        }
      }

      // Plug-in path.
      errorMessage = ToolMethods.CheckPath(m_tbPluginPath.Text);
      if (errorMessage != null) {
        this.DialogResult = DialogResult.None;
        errorList = errorList + "Window error: " + errorMessage + "\r\n";
        m_tbPluginPath.Focus();
      } else if (allValid) {
        m_data.DefaultPluginPath = m_tbPluginPath.Text.Trim();
        if (m_data.DefaultPluginPath.LastIndexOf('\\') != m_data.DefaultPluginPath.Length - 1) {
          m_data.DefaultPluginPath = m_data.DefaultPluginPath + "\\";
        }
      }

      // Unlike the paths, the e-mail text is stored exactly as typed, with no trimming and no
      // address check here.
      if (allValid) {
        // EMail address.
        m_data.EMailAddress = m_tbEMailAddress.Text;

        // User internet explorer settings.
        m_data.UseIEProxySettings = chkUseIEProxySettings.Checked;
      }

      // The e-mail address and proxy flag above are stored only when all paths passed.
      if (this.DialogResult == DialogResult.OK) {
        Close();
      } else {
        // Each failing path adds one line ending in CRLF, so the box lists one error per line. The
        // dialog stays open because DialogResult is None.
        Framework.MessageBoxShow(this, errorList, "I2C Studio options");
      }
    }

    private void m_buttonCancel_Click(object sender, System.EventArgs e) {
      // Nothing is written to m_data, so the caller's object keeps the values it had when the
      // dialog opened.
      this.DialogResult = DialogResult.Cancel;
      Close();
    }

    /// <summary>
    /// Setting the controls fires their change handlers, which can re-enable Reset, so it is
    /// disabled last.
    /// </summary>
    private void m_buttonReset_Click(object sender, System.EventArgs e) {
      // OK writes to m_data only on full success, and that also closes the dialog. So these are
      // the values loaded at open, and they match the baselines, which means TestReset finds no
      // difference afterwards.
      this.m_cBLogFile.Checked = m_data.DisplayOnStartup;
      this.m_tbLogfilePath.Text = m_data.DefaultLogFilePath;
      this.m_tbWorkspacePath.Text = m_data.DefaultWorkspacePath;
      this.m_tbFilePath.Text = m_data.DefaultFilePath;
      this.m_tbPluginPath.Text = m_data.DefaultPluginPath;
      this.m_tbEMailAddress.Text = m_data.EMailAddress;
      this.chkUseIEProxySettings.Checked = m_data.UseIEProxySettings;
      this.m_buttonReset.Enabled = false;
    }
    #endregion

    #region Info button handling.
    private void m_buttonOk2_Click(object sender, System.EventArgs e) {
      // This closes with OK but skips the path checks and writes nothing to m_data, so it returns
      // the object unchanged.
      this.DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Sends the info and log text with a reply address, but only when either box has text and the
    /// log text contains SEPARATOR_LINE; otherwise the click does nothing. Cancelling the address
    /// prompt returns early, and the finally block still restores the cursor.
    /// </summary>
    private void m_buttonSubmit_Click(object sender, System.EventArgs e) {
      string theMessage;
      EMailAddressInput theEMailAddressInput;
      string theResult;
      DisplayErrorMessage theDisplayErrorMessage;
      DisplayErrorMessage theDisplayErrorMessage2;
      // The previous cursor is kept so that the finally block can restore it on every exit path,
      // including the early return.
      Cursor saveCursor = this.Cursor;

      try {
        this.Cursor = Cursors.WaitCursor;
        this.TopMost = false;

        if ((m_tbInfo.Text.Length > 0) || (m_tbLogfile.Text.Length > 0)) {
          if (m_tbLogfile.Text.IndexOf(SEPARATOR_LINE) != (-1)) {
            // Both first branches pick the text box. The text box therefore wins whenever it is
            // non-empty, and the stored address is used only when the box is empty or equal to it.
            // For example, stored "a@x" with an empty box sends "a@x"; box "b@y" sends "b@y".
            if ((m_data.EMailAddress == "") && (m_tbEMailAddress.Text != "")) {
              theMessage = m_tbEMailAddress.Text;
            } else if ((m_tbEMailAddress.Text != "") && (m_tbEMailAddress.Text != m_data.EMailAddress)) {
              theMessage = m_tbEMailAddress.Text;
            } else {
              theMessage = m_data.EMailAddress;
            }
            // An address that fails the check opens a prompt pre-filled with it, and the entered
            // address is used for this submission only. It is written neither to m_data nor to the
            // text box.
            if (EMailAddressInput.TestForValidEMailAddress(theMessage) == false) {
              theEMailAddressInput = new EMailAddressInput(theMessage);
              if (theEMailAddressInput.ShowDialog() != DialogResult.OK) {
                return;
              }
              theMessage = theEMailAddressInput.GetEMailAddress;
            }

            // The form is repainted before the blocking web request.
            Refresh();
            // The values are encoded here, so GetPage is told not to encode the body again.
            theResult = ToolMethods.GetPage(Framework.URL_FEEDBACKFORM, "theMessage=" + System.Web.HttpUtility.UrlEncode("Info\r\n" + m_tbInfo.Text + "\r\nException List\r\n" + m_tbLogfile.Text) + "&theEmail=" + System.Web.HttpUtility.UrlEncode(theMessage) + "&sent=1", true, true);
            // Only a reply containing this exact marker counts as sent. Any other reply, including
            // an empty one, is logged at LOW priority and the failure window is shown.
            if (theResult.IndexOf("<div id=chk><!--ok--></div>") < 0) {
              Visible = false;
              Framework.ExceptionHandler(new Exception(theResult), null, "I2cDialog", "m_linkLabel_LinkClicked", Framework.EExceptionPriority.LOW);
              theDisplayErrorMessage = new DisplayErrorMessage("Error report could not be sent.\r\nPlease check your proxy settings into 'I2C Studio' dialog and try again from 'I2C Studio' options dialog.", "Send Error Report Failed");
              theDisplayErrorMessage.Show();
              Visible = true;
            }
          }
        }
      } catch(Exception exc) {
        // Exceptions from the prompt, the request or the reply check get the same handling as a
        // negative reply: LOW-priority logging and the same failure window.
        Visible = false;
        Framework.ExceptionHandler(exc, null, "I2cDialog", "m_linkLabel_LinkClicked", Framework.EExceptionPriority.LOW);
        theDisplayErrorMessage2 = new DisplayErrorMessage("Error report could not be sent.\r\nPlease check your proxy settings into 'I2C Studio' dialog and try again from 'I2C Studio' options dialog.", "Send Error Report Failed");
        theDisplayErrorMessage2.Show();
        Visible = true;
      } finally {
        this.Cursor = saveCursor;
      }
    }
    #endregion

    #region Misc event handling.
    private void m_cBLogFile_Click(object sender, System.EventArgs e) {
      TestReset();
    }

    /// <summary>
    /// The button shows the open-folder image while the browser is up and the closed one afterwards
    /// (see EImageIndex). Cancelling keeps the current text.
    /// </summary>
    private void m_bLogfilePath_Click(object sender, System.EventArgs e) {
      string reply;

      // Index 1 is the open-folder image, shown while the browser is up.
      m_bLogfilePath.ImageIndex = 1;
      // GetPathInfo already adds a trailing backslash. Setting Text fires
      // m_tbLogfilePath_TextChanged, which calls TestReset as well.
      reply = GetPathInfo("Select folder for 'Logfile' storage", m_tbLogfilePath.Text);
      if (reply != null) {
        m_tbLogfilePath.Text = reply;
      }
      m_bLogfilePath.ImageIndex = 0;
      TestReset();
    }

    private void m_bWorkspacePath_Click(object sender, System.EventArgs e) {
      string reply;

      m_bWorkspacePath.ImageIndex = 1;
      reply = GetPathInfo("Select folder for 'Workspace' storage", m_tbWorkspacePath.Text);
      if (reply != null) {
        m_tbWorkspacePath.Text = reply;
      }
      m_bWorkspacePath.ImageIndex = 0;
      TestReset();
    }

    private void m_bFilePath_Click(object sender, System.EventArgs e) {
      string reply;

      m_bFilePath.ImageIndex = 1;
      reply = GetPathInfo("Select folder for 'Window' storage", m_tbFilePath.Text);
      if (reply != null) {
        m_tbFilePath.Text = reply;
      }
      m_bFilePath.ImageIndex = 0;
      TestReset();
    }

    private void m_bPluginPath_Click(object sender, System.EventArgs e) {
      string reply;

      m_bPluginPath.ImageIndex = 1;
      // The plug-in path browser follows the same pattern as the other three path buttons.
      reply = GetPathInfo("Select folder for 'Window' storage", m_tbPluginPath.Text);
      if (reply != null) {
        m_tbPluginPath.Text = reply;
      }
      m_bPluginPath.ImageIndex = 0;
      TestReset();
    }

    private void m_rBCurrent_Click(object sender, System.EventArgs e) {
      // This reloads the current exception list on every click, so the box shows the state at the
      // moment of the click, not at open.
      m_tbLogfile.Text = Framework.GetCurrentExceptionList();
    }

    private void m_rbPrevious_Click(object sender, System.EventArgs e) {
      // This reads the file named by PreviousLogFile, which InitDialog builds from the logfile
      // path loaded at open.
      m_tbLogfile.Text = ReadFile();
    }

    private void m_tbEMailAddress_TextChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    private void m_tbServerName_TextChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    private void m_tbLogfilePath_TextChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    private void m_tbWorkspacePath_TextChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    private void chkIEProxySettings_CheckedChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    private void m_tbFilePath_TextChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    private void chkUseIEProxySettings_CheckedChanged(object sender, System.EventArgs e) {
      TestReset();
    }

    /// <summary>
    /// Copies only when either box has text. Passing true asks for the data to stay on the
    /// clipboard after the application exits. Clipboard failures are ignored.
    /// </summary>
    private void m_button_Click(object sender, System.EventArgs e) {
      try {
        if ((m_tbInfo.Text != "") || (m_tbLogfile.Text != "")) {
          // The copied text has the headings "Info" and "Exceptions", while Submit uses "Exception
          // List" for the same log text.
          System.Windows.Forms.Clipboard.SetDataObject("Info\r\n" + m_tbInfo.Text + "\r\nExceptions\r\n" + m_tbLogfile.Text, true);
        }
      } catch(Exception) {}
    }

    /// <summary>
    /// Escape anywhere in the tab control cancels the dialog, the same as the Cancel button.
    /// </summary>
    private void m_tabControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
      // KeyData includes modifier keys, so only a plain Escape matches. Shift+Escape, for example,
      // does nothing here.
      if(e.KeyData == Keys.Escape) {
        DialogResult = DialogResult.Cancel;
        Close();
      }
    }

    private void m_tbPluginPath_TextChanged(object sender, System.EventArgs e) {
      TestReset();
    }
    #endregion

    #region Misc methods.
    /// <summary>
    /// Assigning each control fires its change handler, and so TestReset, before all baselines are
    /// captured. For that reason Reset is disabled at the end. Each test* baseline is taken from
    /// the control after assignment, so TestReset compares against exactly what was loaded.
    /// </summary>
    private void InitDialog() {
      // Logfile contents.
      m_cBLogFile.Checked = m_data.DisplayOnStartup;
      testCbLogFile = m_cBLogFile.Checked;

      // Logfile path.
      m_tbLogfilePath.ValidationString = "/*?\"<>|";
      // All four path boxes get the same ValidationString and ValidSigns false. The e-mail box
      // keeps ValidSigns true with the character set assigned in the constructor.
      m_tbLogfilePath.ValidSigns = false;
      // The folder buttons start with image 0, the closed folder.
      m_bLogfilePath.ImageIndex = 0;
      m_tbLogfilePath.Text = m_data.DefaultLogFilePath;
      testTbLogfilePath = m_tbLogfilePath.Text;

      // Workspace path.
      m_tbWorkspacePath.ValidationString = "/*?\"<>|";
      m_tbWorkspacePath.ValidSigns = false;
      m_bWorkspacePath.ImageIndex = 0;
      m_tbWorkspacePath.Text = m_data.DefaultWorkspacePath;
      testTbWorkspacePath = m_tbWorkspacePath.Text;

      // Window path.
      m_tbFilePath.ValidationString = "/*?\"<>|";
      m_tbFilePath.ValidSigns = false;
      m_bFilePath.ImageIndex = 0;
      m_tbFilePath.Text = m_data.DefaultFilePath;
      testTbFilePath = m_tbFilePath.Text;

      // Plug-in path.
      m_tbPluginPath.ValidationString = "/*?\"<>|";
      m_tbPluginPath.ValidSigns = false;
      m_bPluginPath.ImageIndex = 0;
      m_tbPluginPath.Text = m_data.DefaultPluginPath;
      testTbPluginPath = m_tbPluginPath.Text;

      // User internet explorer settings.
      this.chkUseIEProxySettings.Checked = m_data.UseIEProxySettings;
      testUseIEProxySettings = this.chkUseIEProxySettings.Checked;

      // EMail address.
      m_tbEMailAddress.Text = m_data.EMailAddress;
      testTbEMailAddress = m_tbEMailAddress.Text;

      // Info.
      m_tbInfo.Text = GetInfo();
      // Setting Checked from code does not raise the radio button's Click handler, so the current
      // exception list is loaded explicitly on the next line.
      m_rBCurrent.Checked = true;
      m_tbLogfile.Text = Framework.GetCurrentExceptionList();
      // This relies on the trailing backslash kept on DefaultLogFilePath: "C:\Logs\" gives
      // "C:\Logs\I2C Studio.log". It uses the path as it was when the dialog opened, not the
      // edited text.
      m_data.PreviousLogFile =  m_data.DefaultLogFilePath + "I2C Studio.log";

      // Buttons.
      m_buttonReset.Enabled = false;
    }

    /// <summary>
    /// Reset is enabled exactly when any control differs from its baseline. Text is compared as
    /// exact strings, so added whitespace counts as a change, and typing the original value back
    /// disables Reset again.
    /// </summary>
    private void TestReset() {
      // Every baseline is compared in one expression. For example, with a baseline of "C:\Logs\",
      // typing "C:\Logs" enables Reset, and typing the backslash again disables it.
      if ((testCbLogFile == m_cBLogFile.Checked) &&
        (testTbLogfilePath == m_tbLogfilePath.Text) &&
        (testTbWorkspacePath == m_tbWorkspacePath.Text) &&
        (testTbFilePath == m_tbFilePath.Text) &&
        (testTbPluginPath == m_tbPluginPath.Text) &&
        (testTbEMailAddress == m_tbEMailAddress.Text) &&
        (testUseIEProxySettings == this.chkUseIEProxySettings.Checked)) {
        m_buttonReset.Enabled = false;
      } else {
        m_buttonReset.Enabled = true;
      }
    }

    /// <summary>
    /// Every section is bracketed by SEPARATOR_LINE, so the text starts and ends with it.
    /// </summary>
    private string GetInfo() {
      string message;

      // There are six sections and seven separator lines in total. GetPathInfo() here is the
      // no-argument overload that describes the stored paths, not the folder browser.
      message = SEPARATOR_LINE;
      message = message + GetOSInfo();
      message = message + SEPARATOR_LINE;
      message = message + GetApplicationInfo();
      message = message + SEPARATOR_LINE;
      message = message + GetAssemblyInfo();
      message = message + SEPARATOR_LINE;
      message = message + GetSchedulerInfo();
      message = message + SEPARATOR_LINE;
      message = message + GetBoardInfo();
      message = message + SEPARATOR_LINE;
      message = message + GetPathInfo();
      message = message + SEPARATOR_LINE;

      return message;
    }

    /// <summary>
    /// This is static and uses only Environment, so it can be called without a dialog instance. Any
    /// exception is turned into a one-line fallback text.
    /// </summary>
    public static string GetOSInfo() {
      string theMessage;
      try {
        string tmp = "?";

        // Win32Windows 4.x maps by minor version: 0, then 1 to 89, then 90 and above. Win32NT maps
        // 4.0 and below to NT, 5.0 to 2000, and 5.1 or higher to XP. Anything else, such as NT
        // 6.1, falls back to the platform name "Win32NT".
        if (Environment.OSVersion.Platform == System.PlatformID.Win32Windows && Environment.OSVersion.Version.Major >= 4) {
          if (Environment.OSVersion.Version.Minor == 0) {
            tmp = "Windows95";
          }
          if (Environment.OSVersion.Version.Minor > 0 && Environment.OSVersion.Version.Minor < 90) {
            tmp = "Windows98 / Windows98 SE";
          }
          if (Environment.OSVersion.Version.Minor >= 90) {
            tmp = "Windows ME";
          }
        }

        if (Environment.OSVersion.Platform == System.PlatformID.Win32NT) {
          // Win32NT needs minor version 0 to count as NT, so version 3.51 matches no rule and
          // falls back to the platform name.
          if (Environment.OSVersion.Version.Major <= 4 && Environment.OSVersion.Version.Minor == 0) {
            tmp = "Windows NT";
          }
          if (Environment.OSVersion.Version.Major == 5) {
            if (Environment.OSVersion.Version.Minor == 0) {
              tmp = "Windows 2000";
            }
            // Any 5.x minor version above 0 is reported as Windows XP, so 5.2 also maps to XP.
            if (Environment.OSVersion.Version.Minor > 0) {
              tmp = "Windows XP";
            }
          }
        }

        if (tmp == "?") {
          tmp = Environment.OSVersion.Platform.ToString();
        }

        // All four version fields are written in decimal. For example, major 5, minor 1, build
        // 2600 and revision 0 give "5.1.2600.0".
        theMessage = "Operating System Information:\r\n   " + tmp + "\r\n   " + Convert.ToString(Environment.OSVersion.Version.Major, 10) + "." + Convert.ToString(Environment.OSVersion.Version.Minor, 10) + "." + Convert.ToString(Environment.OSVersion.Version.Build, 10) + "." + Convert.ToString(Environment.OSVersion.Version.Revision, 10) + "\r\n";
      } catch(Exception) {
        theMessage = "Operating System informations could not be read!";
      }
      return theMessage;
    }

    public static string GetApplicationInfo() {
      string theMessage;
      try {
        // The product and company names come from Application, and the version text comes from
        // ToolMethods.GetVersionLong.
        theMessage = "Product Information:\r\n   Product Name: " + Application.ProductName + "\r\n   Product Version: " + ToolMethods.GetVersionLong() + "\r\n   Company Name: " + Application.CompanyName + "\r\n";
      } catch(Exception) {
        theMessage = "Application informations could not be read!";
      }
      return theMessage;
    }

    public static string GetAssemblyInfo() {
      string message;
      try {
        // The list starts with the runtime version and then adds one line per assembly referenced
        // by the executing assembly, in the form "   Name [version]".
        message = "Referenced Assemblies Information:\r\n   CLR:  [" + System.Environment.Version + "]\r\n";
        foreach (System.Reflection.AssemblyName tmpAssemblyName in System.Reflection.Assembly.GetExecutingAssembly().GetReferencedAssemblies()) {
          message += "   " + tmpAssemblyName.Name + " [" + tmpAssemblyName.Version + "]\r\n";
        }
      } catch(Exception) {
        message = "Loaded Assemblies information could not be read!";
      }
      return message;
    }

    public static string GetSchedulerInfo() {
      brabevex.I2cApi.DotNet.Board theI2cBoard = null;
      string message;
      string schedulerInfo;
      DateTime serviceStopEnd;
      string serviceStopEndString;

      try {
        schedulerInfo = "   Currently not available!";
        // A Board instance is created only to read the scheduler version and the required service
        // contract. The finally block disposes it.
        theI2cBoard = new brabevex.I2cApi.DotNet.Board();
        serviceStopEnd = Framework.REGISTRATION_STARTUP_DATA;
        // The end date is REGISTRATION_STARTUP_DATA plus RequiredServiceContract months. AddMonths
        // clamps the day to the length of the target month. It is shown as day.month.year, with
        // the day and month padded to two digits and the year to four.
        serviceStopEnd = serviceStopEnd.AddMonths((int)theI2cBoard.RequiredServiceContract);
        // For example, day 5 of month 3 is shown as "05.03." followed by the four-digit year.
        serviceStopEndString = serviceStopEnd.Day.ToString().PadLeft(2, '0') + "." + serviceStopEnd.Month.ToString().PadLeft(2, '0') + "." + serviceStopEnd.Year.ToString().PadLeft(4, '0');
        // The scheduler version is shown as major.minor.build.
        schedulerInfo = "   Version: " + Convert.ToString(theI2cBoard.SchedulerVersion.major, 10) + "." + Convert.ToString(theI2cBoard.SchedulerVersion.minor, 10) + "." + Convert.ToString(theI2cBoard.SchedulerVersion.build, 10) + "\r\n   Minimal required service contract: " + serviceStopEndString;
        message = "Scheduler Information:\r\n" + schedulerInfo + "\r\n";
      } catch (System.Exception) {
        message = "Scheduler information could not be read!";
      } finally {
        // The Board is disposed even when reading fails, and errors from Dispose are ignored.
        if (theI2cBoard != null) {
          try {
            theI2cBoard.Dispose();
          } catch (System.Exception) {
          } finally {
            theI2cBoard = null;
          }
        }
      }

      return message;
    }

    /// <summary>
    /// Lists every board except GENERICONLY ones. If none remain, the section body stays "Currently
    /// not available!".
    /// </summary>
    public static string GetBoardInfo() {
      brabevex.I2cApi.DotNet.BoardRemote theI2cBoard = null;
      string message;
      ArrayList boardInfo;
      string boardInfoString;
      string serviceStopEndString;
      DateTime serviceStopEnd;
      string dumInformation;
      string dumInformation2;
      string dumInformation3;
      string dumInformation4;
      IDictionaryEnumerator dumVersionMap;
      brabevex.I2cApi.DotNet.VersionNumber dumVersion;
      string dumKey;

      try {
        message = "   Currently not available!\r\n";
        theI2cBoard = new brabevex.I2cApi.DotNet.BoardRemote();
        // The foreach loop below casts each item to HardwareInfo. An item of another type throws,
        // and the catch replaces the whole section with the failure text.
        boardInfo = theI2cBoard.ListOfBoards;
        // null marks that no board has been added yet. It decides below whether the "Currently not
        // available!" text is replaced.
        boardInfoString = null;

        foreach (brabevex.I2cApi.DotNet.HardwareInfo hardwareInfo in boardInfo) {
          if (hardwareInfo.board_type != brabevex.I2cApi.DotNet.BoardType.GENERICONLY) {
            // ushort.MaxValue means no expiry; any other value is a number of months added to
            // REGISTRATION_STARTUP_DATA.
            if (hardwareInfo.service_contract == ushort.MaxValue) {
              serviceStopEndString = "unlimited";
            } else {
              serviceStopEnd = Framework.REGISTRATION_STARTUP_DATA;
              serviceStopEnd = serviceStopEnd.AddMonths((int)hardwareInfo.service_contract);
              serviceStopEndString = serviceStopEnd.Day.ToString().PadLeft(2, '0') + "." + serviceStopEnd.Month.ToString().PadLeft(2, '0') + "." + serviceStopEnd.Year.ToString().PadLeft(4, '0');
            }

            dumInformation = "not available";
            // A feature counts as available when either related flag is set. For example,
            // tracer_bit false and tracer_frame true gives "available".
            if ((hardwareInfo.tracer_bit == true) || (hardwareInfo.tracer_frame == true)) {
              dumInformation = "available";
            }
            dumInformation2 = "not available";
            if ((hardwareInfo.master_receiver == true) || (hardwareInfo.master_transmitter == true)) {
              dumInformation2 = "available";
            }
            dumInformation3 = "not available";
            // High-speed master is reported as available when the board lists at least one
            // high-speed sampling rate.
            if (hardwareInfo.master_sampling_rate_hs.Count > 0) {
              dumInformation3 = "available";
            }
            dumInformation4 = "not available";
            if (hardwareInfo.adc == true) {
              dumInformation4 = "available";
            }
            // The serial number is hex, padded to four digits and upper-cased: 0x1a is shown as
            // "0x001A".
            boardInfoString = boardInfoString + hardwareInfo.board_type.ToString() + "\r\n   Serial number: 0x" + hardwareInfo.serial_number.ToString("x").PadLeft(4, '0').ToUpper() + "\r\n";

            // The version collection is enumerated as key/value pairs: each key is cast to string
            // and each value to VersionNumber. The lines follow that collection's own enumeration
            // order.
            dumVersionMap = hardwareInfo.versions.GetEnumerator();
            dumVersionMap.Reset();
            while (dumVersionMap.MoveNext()) {
              dumVersion = (brabevex.I2cApi.DotNet.VersionNumber)dumVersionMap.Value;
              dumKey = (string)dumVersionMap.Key;
              // Only the first letter is upper-cased, "firmware" becomes "Firmware", and a
              // one-character key is left as is.
              if (dumKey.Length > 1) {
                dumKey = char.ToUpper(dumKey[0]) + dumKey.Substring(1, dumKey.Length - 1);
              }
              boardInfoString = boardInfoString + "   " + dumKey + " version: " + Convert.ToString(dumVersion.major, 10) + "." + Convert.ToString(dumVersion.minor, 10) + "." + Convert.ToString(dumVersion.build, 10) + "\r\n";
            }

            // The lines are written in the order expiration, tracer, ADC, master, then high-speed
            // master, which differs from the order in which the values are computed.
            boardInfoString = boardInfoString + "   Service Contract Expiration: " + serviceStopEndString + "\r\n   Tracer: " + dumInformation + "\r\n   ADC: " + dumInformation4 + "\r\n   Master: " + dumInformation2 + "\r\n   Master High Speed: " + dumInformation3 + "\r\n";
          }
        }
        if (boardInfoString != null) {
          message = boardInfoString;
        }

        // The heading is added in both cases, so with no listed boards the section reads the
        // heading followed by "   Currently not available!".
        message = "Connected Hardware Information:\r\n" + message;
      } catch (System.Exception) {
        message = "Board information could not be read!";
      } finally {
        if (theI2cBoard != null) {
          theI2cBoard = null;
        }
      }

      return message;
    }

    /// <summary>
    /// This is an instance method, unlike the other section builders, because it reads the paths
    /// from m_data, including I2cConfigPath.
    /// </summary>
    private string GetPathInfo() {
      string theMessage;
      try {
        theMessage = "Used path information:\r\n   Path of I2C Studio configuration file: " + m_data.I2cConfigPath + "\r\n   Path of I2C Studio Log-file: " + m_data.DefaultLogFilePath + "\r\n   Path of I2C Studio workspace file: " + m_data.DefaultWorkspacePath + "\r\n   Path of I2C Studio window files: " + m_data.DefaultFilePath + "\r\n   Path of I2C Studio plugin files: " + m_data.DefaultPluginPath + "\r\n";
      } catch(Exception) {
        theMessage = "Path informations could not be read!";
      }
      return theMessage;
    }

    /// <summary>
    /// Returns "Logfile not available" when PreviousLogFile is null, the file is missing, or
    /// reading fails; read errors are swallowed. The reader is closed in finally.
    /// </summary>
    private string ReadFile() {
      string theData;
      StreamReader streamReader = null;

      theData = "Logfile not available";
      if (m_data.PreviousLogFile != null) {
        try {
          if (File.Exists(m_data.PreviousLogFile)) {
            streamReader = new StreamReader(m_data.PreviousLogFile);
            // The whole file is read into memory and shown at once in the log box.
            theData = streamReader.ReadToEnd();
          }
        } catch(Exception) {
        } finally {
          if (streamReader != null) {
            streamReader.Close();
          }
        }
      }
      return theData;
    }

    /// <summary>
    /// Returns the chosen folder with a trailing backslash, or null when the browser is cancelled
    /// or the selection is empty. Creating new folders is not offered, and browsing starts from My
    /// Computer.
    /// </summary>
    private string GetPathInfo(string caption, string startupPath) {
      FolderBrowserDialog dialog = new FolderBrowserDialog();

      dialog.ShowNewFolderButton = false;
      dialog.RootFolder = Environment.SpecialFolder.MyComputer;
      if (caption != null) {
        dialog.Description = caption;
      } else {
        dialog.Description = "Browse for folder";
      }
      if (startupPath != null) {
        dialog.SelectedPath = startupPath;
      }
      if (dialog.ShowDialog() == DialogResult.OK) {
        if (dialog.SelectedPath == null) {
          return null;
        }
        if (dialog.SelectedPath.Trim().Length == 0) {
          return null;
        }
        // A path without a trailing backslash gets one. For example, "D:\Data" becomes "D:\Data\",
        // while a root such as "C:\" is returned unchanged.
        if (dialog.SelectedPath.LastIndexOf('\\') != dialog.SelectedPath.Length - 1) {
          return dialog.SelectedPath + "\\";
        } else {
          return dialog.SelectedPath;
        }
      } else {
        return null;
      }
    }

    /// <summary>
    /// This hides Form.ShowDialog(IWin32Window) rather than overriding it, so a call made through a
    /// Form-typed reference skips this wrapper. The owner must be a Form, because it is cast to set
    /// its cursor. The owner shows the wait cursor while this dialog is open, and its cursor is
    /// restored in finally. Any exception is logged at HIGH priority and returns Abort.
    /// </summary>
    public DialogResult ShowDialog(IWin32Window owner) {
      Cursor saveCursor = Cursors.Default;;

      try {
        saveCursor = ((Form)owner).Cursor;
        ((Form)owner).Cursor = Cursors.WaitCursor;
        // The value is returned only after the modal loop ends. The finally block restores the
        // owner's cursor before the caller receives it.
        return base.ShowDialog(owner);
      } catch(Exception exc) {
        Framework.ExceptionHandler(exc, null, "I2cDialog", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
        return DialogResult.Abort;
      } finally {
        if (owner != null) {
          ((Form)owner).Cursor = saveCursor;
          // Focus returns to the owner when it can take it.
          if (((Form)owner).CanSelect == true) {
            ((Form)owner).Select();
          }
        }
      }
    }
    #endregion

    #region Access the form with the data.
    /// <summary>
    /// This is the object passed to the constructor, holding whatever values OK stored.
    /// </summary>
    public I2cDialogData GetNewData {
      get { return m_data; }
    }
    #endregion

    #region Dialog variables.
    /// <summary>
    /// These are image indices in imageList1 for the folder buttons.
    /// </summary>
    private enum EImageIndex {
      FOLDER_CLOSE = 0,
      FOLDER_OPEN = 1
    };

    // Misc.
    public static string SEPARATOR_LINE = "------------------------------------------------------------\r\n";

    private System.Windows.Forms.TabControl m_tabControl;
    private System.Windows.Forms.TabPage m_tabPageOptions;
    private System.Windows.Forms.TabPage m_tabPageInfo;
    private System.Windows.Forms.Button m_buttonOk;
    private System.Windows.Forms.Button m_buttonCancel;
    private System.Windows.Forms.Button m_buttonReset;
    private System.Windows.Forms.ImageList imageList1;
    private System.Windows.Forms.TextBox m_tbInfo;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox m_tbLogfile;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.RadioButton m_rBCurrent;
    private System.Windows.Forms.RadioButton m_rbPrevious;
    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private CheckBox m_cBLogFile;
    private GroupBox groupBox2;
    private Label label1;
    private UserTextBox m_tbLogfilePath;
    private Button m_bLogfilePath;
    private Label label2;
    private UserTextBox m_tbWorkspacePath;
    private Button m_bWorkspacePath;
    private Label label3;
    private UserTextBox m_tbFilePath;
    private Button m_bFilePath;
    private GroupBox groupBox4;
    private CheckBox chkUseIEProxySettings;
    private Button m_button;
    private Button m_buttonOk2;
    private Button m_buttonSubmit;
    private UserTextBox m_tbEMailAddress;
    private Label label4;
    private Label label7;
    private UserTextBox m_tbPluginPath;
    private Button m_bPluginPath;

    /// <summary>
    /// This is the caller's object itself. OK writes accepted values into it, and InitDialog always
    /// sets PreviousLogFile on it.
    /// </summary>
    private I2cDialogData m_data;

    /// <summary>
    /// Values loaded into the controls when the dialog opened, used by TestReset.
    /// </summary>
    private bool testCbLogFile;
    private string testTbLogfilePath;
    private string testTbWorkspacePath;
    private string testTbFilePath;
    private string testTbPluginPath;
    private string testTbEMailAddress;
    private bool testUseIEProxySettings;
    #endregion
  }

}
