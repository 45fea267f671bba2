namespace brabevex.I2cStudio
{
  partial class NegativeTesterConfig
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      MatrixLine matrixLine1 = new MatrixLine();
      MatrixScreen matrixScreen1 = new MatrixScreen();
      MatrixLine matrixLine2 = new MatrixLine();
      this.m_tool_tip_testcase = new System.Windows.Forms.ToolTip( this.components );
      this.m_pnl_main = new System.Windows.Forms.TableLayoutPanel();
      this.m_tab_config_data = new System.Windows.Forms.TabControl();
      this.m_tab_testcase = new System.Windows.Forms.TabPage();
      this.m_uc_config_all = new NegativeTesterConfigAll();
      this.m_uc_test4_config = new NegativeTesterConfigControlMasterSpike();
      this.m_tab_message = new System.Windows.Forms.TabPage();
      this.m_uc_config_all_message = new NegativeTesterConfigAllMessage();
      this.m_tab_message_bits = new System.Windows.Forms.TabPage();
      this.m_uc_config_all_message_bits = new NegativeTesterConfigAllMessageBits();
      this.m_tab_config = new System.Windows.Forms.TabPage();
      this.m_uc_config_all_bitrate = new NegativeTesterConfigAllBitrate();
      this.m_grp_messages = new System.Windows.Forms.GroupBox();
      this.m_uc_matrix = new MatrixControl();
      this.m_pnl_main.SuspendLayout();
      this.m_tab_config_data.SuspendLayout();
      this.m_tab_testcase.SuspendLayout();
      this.m_tab_message.SuspendLayout();
      this.m_tab_message_bits.SuspendLayout();
      this.m_tab_config.SuspendLayout();
      this.m_grp_messages.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tool_tip_testcase
      // 
      this.m_tool_tip_testcase.AutoPopDelay = 20000;
      this.m_tool_tip_testcase.InitialDelay = 200;
      this.m_tool_tip_testcase.ReshowDelay = 100;
      // 
      // m_pnl_main
      // 
      this.m_pnl_main.AutoSize = true;
      this.m_pnl_main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_pnl_main.ColumnCount = 1;
      this.m_pnl_main.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
      this.m_pnl_main.Controls.Add( this.m_tab_config_data, 0, 0 );
      this.m_pnl_main.Controls.Add( this.m_grp_messages, 0, 1 );
      this.m_pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_pnl_main.Location = new System.Drawing.Point( 0, 0 );
      this.m_pnl_main.Name = "m_pnl_main";
      this.m_pnl_main.RowCount = 2;
      this.m_pnl_main.RowStyles.Add( new System.Windows.Forms.RowStyle() );
      this.m_pnl_main.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
      this.m_pnl_main.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 16F ) );
      this.m_pnl_main.Size = new System.Drawing.Size( 1107, 562 );
      this.m_pnl_main.TabIndex = 0;
      // 
      // m_tab_config_data
      // 
      this.m_tab_config_data.Controls.Add( this.m_tab_testcase );
      this.m_tab_config_data.Controls.Add( this.m_tab_message );
      this.m_tab_config_data.Controls.Add( this.m_tab_message_bits );
      this.m_tab_config_data.Controls.Add( this.m_tab_config );
      this.m_tab_config_data.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tab_config_data.Location = new System.Drawing.Point( 2, 2 );
      this.m_tab_config_data.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_tab_config_data.Name = "m_tab_config_data";
      this.m_tab_config_data.SelectedIndex = 0;
      this.m_tab_config_data.Size = new System.Drawing.Size( 1103, 244 );
      this.m_tab_config_data.TabIndex = 0;
      // 
      // m_tab_testcase
      // 
      this.m_tab_testcase.Controls.Add( this.m_uc_config_all );
      this.m_tab_testcase.Controls.Add( this.m_uc_test4_config );
      this.m_tab_testcase.Location = new System.Drawing.Point( 4, 22 );
      this.m_tab_testcase.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_tab_testcase.Name = "m_tab_testcase";
      this.m_tab_testcase.Padding = new System.Windows.Forms.Padding( 2 );
      this.m_tab_testcase.Size = new System.Drawing.Size( 1095, 218 );
      this.m_tab_testcase.TabIndex = 0;
      this.m_tab_testcase.Text = "Testcase";
      this.m_tab_testcase.UseVisualStyleBackColor = true;
      // 
      // m_uc_config_all
      // 
      this.m_uc_config_all.AutoSize = true;
      this.m_uc_config_all.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_uc_config_all.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_uc_config_all.Location = new System.Drawing.Point( 2, 2 );
      this.m_uc_config_all.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_uc_config_all.Name = "m_uc_config_all";
      this.m_uc_config_all.NegativeTester = null;
      this.m_uc_config_all.Size = new System.Drawing.Size( 1091, 214 );
      this.m_uc_config_all.TabIndex = 9;
      // 
      // m_uc_test4_config
      // 
      this.m_uc_test4_config.AutoSize = true;
      this.m_uc_test4_config.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_uc_test4_config.ConfigValues = null;
      this.m_uc_test4_config.Location = new System.Drawing.Point( 8, 4 );
      this.m_uc_test4_config.Margin = new System.Windows.Forms.Padding( 5 );
      this.m_uc_test4_config.Name = "m_uc_test4_config";
      this.m_uc_test4_config.ShowCaption = false;
      this.m_uc_test4_config.Size = new System.Drawing.Size( 0, 0 );
      this.m_uc_test4_config.TabIndex = 5;
      this.m_uc_test4_config.Testcase = null;
      // 
      // m_tab_message
      // 
      this.m_tab_message.Controls.Add( this.m_uc_config_all_message );
      this.m_tab_message.Location = new System.Drawing.Point( 4, 22 );
      this.m_tab_message.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_tab_message.Name = "m_tab_message";
      this.m_tab_message.Padding = new System.Windows.Forms.Padding( 2 );
      this.m_tab_message.Size = new System.Drawing.Size( 1095, 218 );
      this.m_tab_message.TabIndex = 1;
      this.m_tab_message.Text = "Message";
      this.m_tab_message.UseVisualStyleBackColor = true;
      // 
      // m_uc_config_all_message
      // 
      this.m_uc_config_all_message.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_uc_config_all_message.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_uc_config_all_message.ConfigValues = null;
      this.m_uc_config_all_message.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_uc_config_all_message.Location = new System.Drawing.Point( 2, 2 );
      this.m_uc_config_all_message.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_uc_config_all_message.Name = "m_uc_config_all_message";
      this.m_uc_config_all_message.ShowCaption = false;
      this.m_uc_config_all_message.Size = new System.Drawing.Size( 1091, 214 );
      this.m_uc_config_all_message.TabIndex = 10;
      this.m_uc_config_all_message.Testcase = null;
      this.m_uc_config_all_message.TestcaseType = NegativeTesterConfigAllMessage.ControlMessageType.MASTER;
      // 
      // m_tab_message_bits
      // 
      this.m_tab_message_bits.Controls.Add( this.m_uc_config_all_message_bits );
      this.m_tab_message_bits.Location = new System.Drawing.Point( 4, 22 );
      this.m_tab_message_bits.Name = "m_tab_message_bits";
      this.m_tab_message_bits.Padding = new System.Windows.Forms.Padding( 3 );
      this.m_tab_message_bits.Size = new System.Drawing.Size( 1095, 218 );
      this.m_tab_message_bits.TabIndex = 2;
      this.m_tab_message_bits.Text = "Message";
      this.m_tab_message_bits.UseVisualStyleBackColor = true;
      // 
      // m_uc_config_all_message_bits
      // 
      this.m_uc_config_all_message_bits.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_uc_config_all_message_bits.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_uc_config_all_message_bits.ConfigValues = null;
      this.m_uc_config_all_message_bits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_uc_config_all_message_bits.Location = new System.Drawing.Point( 3, 3 );
      this.m_uc_config_all_message_bits.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_uc_config_all_message_bits.Name = "m_uc_config_all_message_bits";
      this.m_uc_config_all_message_bits.ShowCaption = false;
      this.m_uc_config_all_message_bits.Size = new System.Drawing.Size( 1089, 212 );
      this.m_uc_config_all_message_bits.TabIndex = 0;
      this.m_uc_config_all_message_bits.Testcase = null;
      // 
      // m_tab_config
      // 
      this.m_tab_config.Controls.Add( this.m_uc_config_all_bitrate );
      this.m_tab_config.Location = new System.Drawing.Point( 4, 22 );
      this.m_tab_config.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_tab_config.Name = "m_tab_config";
      this.m_tab_config.Padding = new System.Windows.Forms.Padding( 2 );
      this.m_tab_config.Size = new System.Drawing.Size( 1095, 218 );
      this.m_tab_config.TabIndex = 3;
      this.m_tab_config.Text = "Configuration";
      this.m_tab_config.UseVisualStyleBackColor = true;
      // 
      // m_uc_config_all_bitrate
      // 
      this.m_uc_config_all_bitrate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_uc_config_all_bitrate.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.m_uc_config_all_bitrate.ConfigValues = null;
      this.m_uc_config_all_bitrate.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_uc_config_all_bitrate.Location = new System.Drawing.Point( 2, 2 );
      this.m_uc_config_all_bitrate.Margin = new System.Windows.Forms.Padding( 4 );
      this.m_uc_config_all_bitrate.Name = "m_uc_config_all_bitrate";
      this.m_uc_config_all_bitrate.ShowCaption = false;
      this.m_uc_config_all_bitrate.Size = new System.Drawing.Size( 1091, 214 );
      this.m_uc_config_all_bitrate.TabIndex = 10;
      this.m_uc_config_all_bitrate.Testcase = null;
      // 
      // m_grp_messages
      // 
      this.m_grp_messages.Controls.Add( this.m_uc_matrix );
      this.m_grp_messages.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_grp_messages.Location = new System.Drawing.Point( 2, 250 );
      this.m_grp_messages.Margin = new System.Windows.Forms.Padding( 2 );
      this.m_grp_messages.Name = "m_grp_messages";
      this.m_grp_messages.Padding = new System.Windows.Forms.Padding( 2 );
      this.m_grp_messages.Size = new System.Drawing.Size( 1103, 310 );
      this.m_grp_messages.TabIndex = 9;
      this.m_grp_messages.TabStop = false;
      this.m_grp_messages.Text = "Message Data";
      // 
      // m_uc_matrix
      // 
      this.m_uc_matrix.Address8Bit = false;
      this.m_uc_matrix.AddressDecimal = false;
      this.m_uc_matrix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      matrixLine1.Address8Bit = false;
      matrixLine1.AddressDecimal = false;
      matrixLine1.BackColor = System.Drawing.Color.White;
      matrixLine1.EnhancedWidth = 0;
      matrixLine1.Font = new System.Drawing.Font( "Lucida Console", 8F );
      matrixLine1.ForeColor = System.Drawing.Color.Black;
      matrixLine1.GraphColor = System.Drawing.Color.Gray;
      matrixLine1.LanguageFormat = MatrixCell.ELanguageFormat.AUTO;
      matrixLine1.LineColor = System.Drawing.Color.FromArgb( 208, 208, 208 );
      matrixLine1.Position = new System.Drawing.Point( 0, 0 );
      matrixLine1.StatusValid = false;
      matrixLine1.ValueRatio = 1000000000UL;
      matrixLine1.ZoomSelected = false;
      this.m_uc_matrix.CaptionLine = matrixLine1;
      this.m_uc_matrix.CreateProgress = 0D;
      this.m_uc_matrix.DataLineTemplate = null;
      this.m_uc_matrix.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_uc_matrix.EnableMoveCursor = false;
      this.m_uc_matrix.EnableStatusLine = false;
      this.m_uc_matrix.EnableZoomSelected = false;
      this.m_uc_matrix.FirstDisplayLine = -1;
      this.m_uc_matrix.Location = new System.Drawing.Point( 2, 15 );
      this.m_uc_matrix.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 3 );
      this.m_uc_matrix.MatrixType = MatrixControl.MatrixDisplayType.TEST_SIGNALS;
      this.m_uc_matrix.Name = "m_uc_matrix";
      matrixScreen1.Address8Bit = false;
      matrixScreen1.AddressDecimal = false;
      matrixScreen1.BackColor = System.Drawing.Color.White;
      matrixScreen1.BackColorOddLine = System.Drawing.Color.White;
      matrixScreen1.ClientRect = new System.Drawing.Rectangle( 0, 0, 1425, 234 );
      matrixLine2.Address8Bit = false;
      matrixLine2.AddressDecimal = false;
      matrixLine2.BackColor = System.Drawing.Color.White;
      matrixLine2.EnhancedWidth = 0;
      matrixLine2.Font = new System.Drawing.Font( "Lucida Console", 8F );
      matrixLine2.ForeColor = System.Drawing.Color.Black;
      matrixLine2.GraphColor = System.Drawing.Color.Gray;
      matrixLine2.LanguageFormat = MatrixCell.ELanguageFormat.AUTO;
      matrixLine2.LineColor = System.Drawing.Color.FromArgb( 208, 208, 208 );
      matrixLine2.Position = new System.Drawing.Point( 0, 0 );
      matrixLine2.StatusValid = false;
      matrixLine2.ValueRatio = 1000000000UL;
      matrixLine2.ZoomSelected = false;
      matrixScreen1.ColumnProperties = matrixLine2;
      matrixScreen1.CurrentLineIndex = -1;
      matrixScreen1.FirstDisplayLine = 0;
      matrixScreen1.Font = new System.Drawing.Font( "Lucida Console", 8F );
      matrixScreen1.ForeColor = System.Drawing.Color.Black;
      matrixScreen1.FullFill = false;
      matrixScreen1.GraphColor = System.Drawing.Color.Gray;
      matrixScreen1.HasStatusLine = false;
      matrixScreen1.LanguageFormat = MatrixCell.ELanguageFormat.AUTO;
      matrixScreen1.LineColor = System.Drawing.Color.FromArgb( 208, 208, 208 );
      matrixScreen1.MatrixRect = new System.Drawing.Rectangle( 0, 0, 0, 0 );
      matrixScreen1.MatrixTextSize = new System.Drawing.Size( 1, 1 );
      matrixScreen1.StatusText = "";
      matrixScreen1.ValueRatio = 12000000UL;
      this.m_uc_matrix.Screen = matrixScreen1;
      this.m_uc_matrix.ScrollLastLine = false;
      this.m_uc_matrix.Size = new System.Drawing.Size( 1099, 293 );
      this.m_uc_matrix.StatusNumberFail = 0;
      this.m_uc_matrix.StatusNumberPass = 0;
      this.m_uc_matrix.TabIndex = 7;
      this.m_uc_matrix.UpdateInProgress = false;
      // 
      // NegativeTesterConfig
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.m_pnl_main );
      this.Margin = new System.Windows.Forms.Padding( 2 );
      this.Name = "NegativeTesterConfig";
      this.Size = new System.Drawing.Size( 1107, 562 );
      this.ClientSizeChanged += new System.EventHandler( this.NegativeTesterConfig_ClientSizeChanged );
      this.m_pnl_main.ResumeLayout( false );
      this.m_tab_config_data.ResumeLayout( false );
      this.m_tab_testcase.ResumeLayout( false );
      this.m_tab_testcase.PerformLayout();
      this.m_tab_message.ResumeLayout( false );
      this.m_tab_message_bits.ResumeLayout( false );
      this.m_tab_config.ResumeLayout( false );
      this.m_grp_messages.ResumeLayout( false );
      this.ResumeLayout( false );
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ToolTip m_tool_tip_testcase;
    private System.Windows.Forms.TableLayoutPanel m_pnl_main;
    private System.Windows.Forms.GroupBox m_grp_messages;
    private MatrixControl m_uc_matrix;
    private System.Windows.Forms.TabControl m_tab_config_data;
    private System.Windows.Forms.TabPage m_tab_testcase;
    private NegativeTesterConfigAll m_uc_config_all;
    private NegativeTesterConfigControlMasterSpike m_uc_test4_config;
    private System.Windows.Forms.TabPage m_tab_config;
    private NegativeTesterConfigAllBitrate m_uc_config_all_bitrate;
    private System.Windows.Forms.TabPage m_tab_message;
    private NegativeTesterConfigAllMessage m_uc_config_all_message;
    private System.Windows.Forms.TabPage m_tab_message_bits;
    private NegativeTesterConfigAllMessageBits m_uc_config_all_message_bits;
  }
}
