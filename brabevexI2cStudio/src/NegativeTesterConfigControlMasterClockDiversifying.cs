/*
 * A configuration panel for the master clock diversifying test case, with Start, Stop and Step
 * fields labelled in ms and a read-only description. UpdateFormFromTestcase copies limits from the
 * case's ConfigMinValue and ConfigMaxValue into the fields and then loads its values.
 * UpdateTestcaseFromForm writes the fields back and calls CheckTestcaseData. m_initialized is
 * cleared while loading, so the Start and Stop handlers neither adjust each other nor raise
 * ConfigChanged. When guarded, those handlers keep Start <= Stop. SetDefaultValue and the
 * two-argument CreateTestCase need m_test_case to be set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  public class NegativeTesterConfigControlMasterClockDiversifying : NegativeTesterConfigControl
  {
    ///////////////////////////////////////////////////////////////////////////
    //constructors
    public NegativeTesterConfigControlMasterClockDiversifying()
    {
      InitializeComponent();
      // TextInit runs only here, while ShowCaption still holds false, so the group caption starts
      // empty. Setting ShowCaption later does not refresh it.
      TextInit();
    }

    ///////////////////////////////////////////////////////////////////////////
    //overrides
    public override string Caption { get { return "Master Clock Diversifying"; } }
    public override string Description
    {
      get
      {
        string desc;
        desc =  "The \"master clock diversifying\" test transfers I2C messages to the I2C bus, which contain longer pauses between some of the bits.";
        desc += "\r\n\r\n";
        desc += "Using this test it is possible to check whether a slave works correctly with an asynchronous clock.";
        desc += "\r\n\r\n";
        desc += @"Supported Directions: TX, RX";
        return desc;
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override HardwareInfo NegativeTester { get; set; }

    public override void UpdateFormFromTestcase()
    {
      try
      {
        // This guard stops the Start and Stop handlers from reacting while limits and values are
        // assigned below.
        m_initialized = false;

        // The casts throw if the case is null or of another type, which sends control to the
        // catch.
        NegativeTesterTestCaseMasterClockDiversifying test_case = (NegativeTesterTestCaseMasterClockDiversifying)m_test_case;
        NegativeTesterTestCaseMasterClockDiversifying min_test_case = (NegativeTesterTestCaseMasterClockDiversifying)test_case.ConfigMinValue;
        NegativeTesterTestCaseMasterClockDiversifying max_test_case = (NegativeTesterTestCaseMasterClockDiversifying)test_case.ConfigMaxValue;

        // Limits are set before values because NumericUpDown rejects a Value outside
        // Minimum..Maximum.
        m_nud_start.Minimum = min_test_case.Start;
        m_nud_stop.Minimum = min_test_case.Stop;
        m_nud_step.Minimum = min_test_case.Step;

        m_nud_start.Maximum = max_test_case.Start;
        m_nud_stop.Maximum = max_test_case.Stop;
        m_nud_step.Maximum = max_test_case.Step;

        m_nud_start.Value = test_case.Start;
        m_nud_stop.Value = test_case.Stop;
        m_nud_step.Value = test_case.Step;

        m_initialized = true;
      }
      catch
      {
        // On any failure, the fields' current values are written into the case so that the case
        // matches what the form shows.
        UpdateTestcaseFromForm();
      }
      finally
      {
        // This re-enables the handlers on both the success and the failure path.
        m_initialized = true;
      }
    }

    public override NegativeTesterTestCase UpdateTestcaseFromForm()
    {
      // With no case, nothing is written and null is returned.
      if (m_test_case != null)
      {
        m_initialized = false;

        NegativeTesterTestCaseMasterClockDiversifying test_case = (NegativeTesterTestCaseMasterClockDiversifying)m_test_case;
        test_case.Start = (int)m_nud_start.Value;
        test_case.Stop = (int)m_nud_stop.Value;
        test_case.Step = (int)m_nud_step.Value;

        // The check runs only after all three fields are assigned, so it sees a complete set.
        test_case.CheckTestcaseData();
        m_initialized = true;
      }
      return m_test_case;
    }

    public override void SetDefaultValue()
    {
      // This builds a fresh default case and copies its values into the fields only; m_test_case
      // keeps its own values. The guard is on, so handlers run. For example, with Start=5 and
      // Stop=10, a default Start of 20 first pushes Stop to 20, and then Stop is set to the
      // default.
      NegativeTesterTestCaseMasterClockDiversifying default_test_case 
        = (NegativeTesterTestCaseMasterClockDiversifying)m_test_case.CreateTestCase(); 

      m_nud_start.Value = default_test_case.Start;
      m_nud_stop.Value = default_test_case.Stop;
      m_nud_step.Value = default_test_case.Step;
    }

    public override NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
    {
      NegativeTesterTestCaseMasterClockDiversifying test_case = new NegativeTesterTestCaseMasterClockDiversifying(negative_tester, tracer);

      // Clone is called on the current case with the new board-bound case as its argument, and the
      // new case then replaces the current one.
      m_test_case.Clone(test_case);
      m_test_case = test_case;

      return m_test_case;
    }

    public override NegativeTesterTestCase CreateTestCase()
    {
      // This returns a default case without storing it, unlike the other overload.
      return new NegativeTesterTestCaseMasterClockDiversifying();
    }

    ///////////////////////////////////////////////////////////////////////////
    //MasterClockDiversifying lib methods
    private void m_nud_start_ValueChanged(object sender, EventArgs e)
    {
      if (!m_initialized) return;

      // For example, with Start=25 and Stop=20, Stop becomes 25. Stop's handler then runs as well,
      // so one edit raises ConfigChanged twice.
      if (m_nud_start.Value > m_nud_stop.Value) m_nud_stop.Value = m_nud_start.Value;

      OnConfigChanged();
    }

    private void m_nud_stop_ValueChanged(object sender, EventArgs e)
    {
      if (!m_initialized) return;

      // Lowering Stop below Start pulls Start down to Stop.
      if(m_nud_stop.Value < m_nud_start.Value) m_nud_start.Value = m_nud_stop.Value;

      OnConfigChanged();
    }

    private void m_nud_step_ValueChanged(object sender, EventArgs e)
    {
      // Step has no guard, so it also raises ConfigChanged during UpdateFormFromTestcase and
      // SetDefaultValue.
      OnConfigChanged();
    }

    private void TextInit()
    {
      // The group title shows Caption only when ShowCaption is true.
      m_grp_caption.Text = ShowCaption ? Caption : "";
      m_txt_description.Text = Description;
    }

    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_grp_caption = new System.Windows.Forms.GroupBox();
      this.m_tlp_panel = new System.Windows.Forms.TableLayoutPanel();
      this.m_pnl_label2 = new System.Windows.Forms.Panel();
      this.m_lbl_step = new System.Windows.Forms.Label();
      this.m_pnl_label1 = new System.Windows.Forms.Panel();
      this.m_lbl_stop = new System.Windows.Forms.Label();
      this.m_pnl_label0 = new System.Windows.Forms.Panel();
      this.m_lbl_start = new System.Windows.Forms.Label();
      this.m_txt_description = new System.Windows.Forms.TextBox();
      this.m_nud_start = new System.Windows.Forms.NumericUpDown();
      this.m_nud_stop = new System.Windows.Forms.NumericUpDown();
      this.m_nud_step = new System.Windows.Forms.NumericUpDown();
      this.m_pnl_seperator0 = new System.Windows.Forms.Panel();
      this.m_grp_caption.SuspendLayout();
      this.m_tlp_panel.SuspendLayout();
      this.m_pnl_label2.SuspendLayout();
      this.m_pnl_label1.SuspendLayout();
      this.m_pnl_label0.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_start)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_stop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_step)).BeginInit();
      this.SuspendLayout();
      // 
      // m_grp_caption
      // 
      this.m_grp_caption.AutoSize = true;
      this.m_grp_caption.Controls.Add(this.m_tlp_panel);
      this.m_grp_caption.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_grp_caption.Location = new System.Drawing.Point(0, 0);
      this.m_grp_caption.Name = "m_grp_caption";
      this.m_grp_caption.Size = new System.Drawing.Size(251, 105);
      this.m_grp_caption.TabIndex = 1;
      this.m_grp_caption.TabStop = false;
      this.m_grp_caption.Text = "caption";
      // 
      // m_tlp_panel
      // 
      this.m_tlp_panel.AutoSize = true;
      this.m_tlp_panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_tlp_panel.ColumnCount = 3;
      this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.m_tlp_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.m_tlp_panel.Controls.Add(this.m_pnl_label2, 0, 2);
      this.m_tlp_panel.Controls.Add(this.m_pnl_label1, 0, 1);
      this.m_tlp_panel.Controls.Add(this.m_pnl_label0, 0, 0);
      this.m_tlp_panel.Controls.Add(this.m_txt_description, 2, 0);
      this.m_tlp_panel.Controls.Add(this.m_nud_start, 1, 0);
      this.m_tlp_panel.Controls.Add(this.m_nud_stop, 1, 1);
      this.m_tlp_panel.Controls.Add(this.m_nud_step, 1, 2);
      this.m_tlp_panel.Controls.Add(this.m_pnl_seperator0, 0, 3);
      this.m_tlp_panel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_tlp_panel.Location = new System.Drawing.Point(3, 16);
      this.m_tlp_panel.Name = "m_tlp_panel";
      this.m_tlp_panel.RowCount = 5;
      this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
      this.m_tlp_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.m_tlp_panel.Size = new System.Drawing.Size(245, 86);
      this.m_tlp_panel.TabIndex = 2;
      // 
      // m_pnl_label2
      // 
      this.m_pnl_label2.AutoSize = true;
      this.m_pnl_label2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_pnl_label2.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
      this.m_pnl_label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.m_pnl_label2.Controls.Add(this.m_lbl_step);
      this.m_pnl_label2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_pnl_label2.Location = new System.Drawing.Point(0, 53);
      this.m_pnl_label2.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
      this.m_pnl_label2.Name = "m_pnl_label2";
      this.m_pnl_label2.Size = new System.Drawing.Size(83, 25);
      this.m_pnl_label2.TabIndex = 23;
      // 
      // m_lbl_step
      // 
      this.m_lbl_step.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_step.AutoSize = true;
      this.m_lbl_step.BackColor = System.Drawing.Color.Transparent;
      this.m_lbl_step.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_step.Location = new System.Drawing.Point(10, 7);
      this.m_lbl_step.MinimumSize = new System.Drawing.Size(70, 0);
      this.m_lbl_step.Name = "m_lbl_step";
      this.m_lbl_step.Size = new System.Drawing.Size(70, 13);
      this.m_lbl_step.TabIndex = 2;
      this.m_lbl_step.Text = "Step (ms)";
      // 
      // m_pnl_label1
      // 
      this.m_pnl_label1.AutoSize = true;
      this.m_pnl_label1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_pnl_label1.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
      this.m_pnl_label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.m_pnl_label1.Controls.Add(this.m_lbl_stop);
      this.m_pnl_label1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_pnl_label1.Location = new System.Drawing.Point(0, 27);
      this.m_pnl_label1.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
      this.m_pnl_label1.Name = "m_pnl_label1";
      this.m_pnl_label1.Size = new System.Drawing.Size(83, 25);
      this.m_pnl_label1.TabIndex = 22;
      // 
      // m_lbl_stop
      // 
      this.m_lbl_stop.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_stop.AutoSize = true;
      this.m_lbl_stop.BackColor = System.Drawing.Color.Transparent;
      this.m_lbl_stop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_stop.Location = new System.Drawing.Point(10, 4);
      this.m_lbl_stop.MinimumSize = new System.Drawing.Size(70, 0);
      this.m_lbl_stop.Name = "m_lbl_stop";
      this.m_lbl_stop.Size = new System.Drawing.Size(70, 13);
      this.m_lbl_stop.TabIndex = 1;
      this.m_lbl_stop.Text = "Stop (ms)";
      // 
      // m_pnl_label0
      // 
      this.m_pnl_label0.AutoSize = true;
      this.m_pnl_label0.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.m_pnl_label0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
      this.m_pnl_label0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.m_pnl_label0.Controls.Add(this.m_lbl_start);
      this.m_pnl_label0.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_pnl_label0.Location = new System.Drawing.Point(0, 1);
      this.m_pnl_label0.Margin = new System.Windows.Forms.Padding(0, 1, 1, 0);
      this.m_pnl_label0.Name = "m_pnl_label0";
      this.m_pnl_label0.Size = new System.Drawing.Size(83, 25);
      this.m_pnl_label0.TabIndex = 21;
      // 
      // m_lbl_start
      // 
      this.m_lbl_start.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.m_lbl_start.AutoSize = true;
      this.m_lbl_start.BackColor = System.Drawing.Color.Transparent;
      this.m_lbl_start.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.m_lbl_start.Location = new System.Drawing.Point(10, 7);
      this.m_lbl_start.MinimumSize = new System.Drawing.Size(70, 0);
      this.m_lbl_start.Name = "m_lbl_start";
      this.m_lbl_start.Size = new System.Drawing.Size(70, 13);
      this.m_lbl_start.TabIndex = 0;
      this.m_lbl_start.Text = "Start (ms)";
      // 
      // m_txt_description
      // 
      this.m_txt_description.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_txt_description.Location = new System.Drawing.Point(173, 3);
      this.m_txt_description.Multiline = true;
      this.m_txt_description.Name = "m_txt_description";
      this.m_txt_description.ReadOnly = true;
      this.m_tlp_panel.SetRowSpan(this.m_txt_description, 3);
      this.m_txt_description.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.m_txt_description.Size = new System.Drawing.Size(69, 72);
      this.m_txt_description.TabIndex = 12;
      // 
      // m_nud_start
      // 
      this.m_nud_start.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.m_nud_start.AutoSize = true;
      this.m_nud_start.Location = new System.Drawing.Point(87, 3);
      this.m_nud_start.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.m_nud_start.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.m_nud_start.MinimumSize = new System.Drawing.Size(80, 0);
      this.m_nud_start.Name = "m_nud_start";
      this.m_nud_start.Size = new System.Drawing.Size(80, 20);
      this.m_nud_start.TabIndex = 3;
      this.m_nud_start.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.m_nud_start.ValueChanged += new System.EventHandler(this.m_nud_start_ValueChanged);
      // 
      // m_nud_stop
      // 
      this.m_nud_stop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.m_nud_stop.AutoSize = true;
      this.m_nud_stop.Location = new System.Drawing.Point(87, 29);
      this.m_nud_stop.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.m_nud_stop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.m_nud_stop.MinimumSize = new System.Drawing.Size(80, 0);
      this.m_nud_stop.Name = "m_nud_stop";
      this.m_nud_stop.Size = new System.Drawing.Size(80, 20);
      this.m_nud_stop.TabIndex = 4;
      this.m_nud_stop.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
      this.m_nud_stop.ValueChanged += new System.EventHandler(this.m_nud_stop_ValueChanged);
      // 
      // m_nud_step
      // 
      this.m_nud_step.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.m_nud_step.AutoSize = true;
      this.m_nud_step.Location = new System.Drawing.Point(87, 55);
      this.m_nud_step.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.m_nud_step.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.m_nud_step.MinimumSize = new System.Drawing.Size(80, 0);
      this.m_nud_step.Name = "m_nud_step";
      this.m_nud_step.Size = new System.Drawing.Size(80, 20);
      this.m_nud_step.TabIndex = 5;
      this.m_nud_step.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
      this.m_nud_step.ValueChanged += new System.EventHandler(this.m_nud_step_ValueChanged);
      // 
      // m_pnl_seperator0
      // 
      this.m_pnl_seperator0.AutoSize = true;
      this.m_pnl_seperator0.BackgroundImage = global::brabevex.I2cStudio.Properties.Resources.master__background_color_gradient1;
      this.m_pnl_seperator0.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.m_tlp_panel.SetColumnSpan(this.m_pnl_seperator0, 3);
      this.m_pnl_seperator0.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_pnl_seperator0.Location = new System.Drawing.Point(2, 80);
      this.m_pnl_seperator0.Margin = new System.Windows.Forms.Padding(2);
      this.m_pnl_seperator0.Name = "m_pnl_seperator0";
      this.m_pnl_seperator0.Size = new System.Drawing.Size(241, 4);
      this.m_pnl_seperator0.TabIndex = 13;
      // 
      // NegativeTesterConfigControlMasterClockDiversifying
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.m_grp_caption);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "NegativeTesterConfigControlMasterClockDiversifying";
      this.Size = new System.Drawing.Size(251, 105);
      this.m_grp_caption.ResumeLayout(false);
      this.m_grp_caption.PerformLayout();
      this.m_tlp_panel.ResumeLayout(false);
      this.m_tlp_panel.PerformLayout();
      this.m_pnl_label2.ResumeLayout(false);
      this.m_pnl_label2.PerformLayout();
      this.m_pnl_label1.ResumeLayout(false);
      this.m_pnl_label1.PerformLayout();
      this.m_pnl_label0.ResumeLayout(false);
      this.m_pnl_label0.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_start)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_stop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_nud_step)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox m_grp_caption;
    private System.Windows.Forms.TableLayoutPanel m_tlp_panel;
    private System.Windows.Forms.Label m_lbl_start;
    /// <summary>
    /// The designer range is 1 to 65535 with a default of 5. UpdateFormFromTestcase replaces these
    /// limits with the case's limits.
    /// </summary>
    private System.Windows.Forms.NumericUpDown m_nud_start;
    private System.Windows.Forms.Label m_lbl_stop;
    /// <summary>
    /// The designer default is 20, which keeps the initial Stop above Start.
    /// </summary>
    private System.Windows.Forms.NumericUpDown m_nud_stop;
    private System.Windows.Forms.Label m_lbl_step;
    private System.Windows.Forms.NumericUpDown m_nud_step;
    private System.Windows.Forms.TextBox m_txt_description;
    private System.Windows.Forms.Panel m_pnl_seperator0;
    private System.Windows.Forms.Panel m_pnl_label2;
    private System.Windows.Forms.Panel m_pnl_label1;
    private System.Windows.Forms.Panel m_pnl_label0;
  }
}
