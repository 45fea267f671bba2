/*
 * Edits a FindRuleHeader held in m_header on a single row, with a rule name text box and an
 * occurrence spinner. The spinner and its label are shown only when the header's OccurrenceVisible
 * is set. Edits flow from the controls into m_header through their change handlers. Every property
 * setter pushes m_header back to the controls through ShowHeader.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// Edits the header every find rule has (FindRuleHeader): the rule name and, where the rule
  /// allows it, how many occurrences to match.
  /// </summary>
  public class FindRuleInputRuleHeader : UserControl
  {
    private FindRuleHeader m_header;
    private TextBox m_txt_rulename;
    private Label m_lbl_occurrence;
    private NumericUpDown m_nud_occurrence;

    public FindRuleInputRuleHeader()
    {
      InitializeComponent();
      m_header = new FindRuleHeader();
      // The handlers are hooked only after m_header exists. Raising the spinner's Minimum to 1 in
      // InitializeComponent already changes its value, and this hookup comes later, so the
      // handlers never run against a missing header.
      m_txt_rulename.TextChanged += new EventHandler(m_txt_rulename_TextChanged);
      m_nud_occurrence.ValueChanged += new EventHandler(m_nud_occurrence_ValueChanged);
      ShowHeader();
    }

    /// <summary>
    /// Gets / sets the configuration of the header (see FindRuleHeader).
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ConfigurationStorage Configuration
    {
      get { return m_header.Configuration; }
      set
      {
        // A null configuration is ignored, and the shown header stays as it is.
        if (value == null)
          return;
        m_header.Configuration = value;
        ShowHeader();
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Rulename
    {
      get { return m_header.Rulename; }
      set
      {
        m_header.Rulename = value;
        ShowHeader();
      }
    }

    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool OccurrenceVisible
    {
      get { return m_header.OccurrenceVisible; }
      set
      {
        m_header.OccurrenceVisible = value;
        ShowHeader();
      }
    }

    private void ShowHeader()
    {
      m_txt_rulename.Text = m_header.Rulename;
      // The stored occurrence is clamped into the spinner's range of 1 to int.MaxValue, so an
      // occurrence of 0 is shown as 1.
      m_nud_occurrence.Value = Math.Max(m_nud_occurrence.Minimum, Math.Min(m_nud_occurrence.Maximum, m_header.Occurrence));
      m_lbl_occurrence.Visible = m_header.OccurrenceVisible;
      m_nud_occurrence.Visible = m_header.OccurrenceVisible;
    }

    private void m_txt_rulename_TextChanged(object sender, EventArgs e)
    {
      m_header.Rulename = m_txt_rulename.Text;
    }

    private void m_nud_occurrence_ValueChanged(object sender, EventArgs e)
    {
      m_header.Occurrence = (int)m_nud_occurrence.Value;
    }

    private void InitializeComponent()
    {
      TableLayoutPanel layout = new TableLayoutPanel();
      Label lbl_rulename = new Label();
      m_txt_rulename = new TextBox();
      m_lbl_occurrence = new Label();
      m_nud_occurrence = new NumericUpDown();

      layout.ColumnCount = 4;
      layout.RowCount = 1;
      layout.Dock = DockStyle.Fill;
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

      lbl_rulename.AutoSize = true;
      lbl_rulename.Anchor = AnchorStyles.Left;
      lbl_rulename.Text = Language.IsGerman ? "Regelname:" : "Rule name:";
      m_txt_rulename.Dock = DockStyle.Fill;
      m_lbl_occurrence.AutoSize = true;
      m_lbl_occurrence.Anchor = AnchorStyles.Left;
      m_lbl_occurrence.Text = Language.IsGerman ? "Vorkommen:" : "Occurrence:";
      m_nud_occurrence.Minimum = 1;
      m_nud_occurrence.Maximum = int.MaxValue;
      m_nud_occurrence.Width = 80;

      layout.Controls.Add(lbl_rulename, 0, 0);
      layout.Controls.Add(m_txt_rulename, 1, 0);
      layout.Controls.Add(m_lbl_occurrence, 2, 0);
      layout.Controls.Add(m_nud_occurrence, 3, 0);

      this.Controls.Add(layout);
      this.Name = "FindRuleInputRuleHeader";
      this.Size = new System.Drawing.Size(350, 28);
    }
  }
}
