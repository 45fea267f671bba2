/*
 * A base user control for editing one negative-tester test case. It keeps the case in m_test_case
 * and gives derived controls virtual hooks to load the case into their fields, write the fields
 * back, reset to defaults and create cases. The base hooks do nothing, return the stored case or
 * return null. SetTestcase stores a case and then calls UpdateForm. Derived controls raise
 * ConfigChanged and SelectionChanged through the protected helpers, and can skip their change
 * handlers while m_initialized is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  public class NegativeTesterConfigControl : UserControl
  {
    /// <summary>
    /// This is set true once InitializeComponent has run. Derived controls clear it while they set
    /// field values in code, so their change handlers can ignore those updates.
    /// </summary>
    protected bool m_initialized = false;

    ///////////////////////////////////////////////////////////////////////////
    //constructor
    public NegativeTesterConfigControl()
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
      m_initialized = true;
    }

    ///////////////////////////////////////////////////////////////////////////
    //virtual properties
    public virtual string Caption { get { return ""; } }
    /// <summary>
    /// This is an auto-property, so it is false until a caller sets it.
    /// </summary>
    public bool ShowCaption { get; set; }
    public virtual string Description { get { return ""; } }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual HardwareInfo NegativeTester { get; set; }

    /// <summary>
    /// This holds the case being edited and stays null until Testcase or SetTestcase assigns one.
    /// </summary>
    protected NegativeTesterTestCase m_test_case;
    
    public virtual NegativeTesterValues ConfigValues { get; set; }

    public virtual NegativeTesterTestCase Testcase
    {
      get { return m_test_case; }
      set { m_test_case = value; }
    }

    ///////////////////////////////////////////////////////////////////////////
    //public methods
    public virtual void UpdateFormFromTestcase()
    {
    }

    /// <summary>
    /// The base returns the stored case unchanged, which may be null.
    /// </summary>
    public virtual NegativeTesterTestCase UpdateTestcaseFromForm()
    {
      return m_test_case;
    }

    public virtual void SetDefaultValue()
    {
    }

    /// <summary>
    /// The base returns null; derived controls build a case of their own type.
    /// </summary>
    public virtual NegativeTesterTestCase CreateTestCase(Board negative_tester, Board tracer)
    {
      return null;
    }

    public virtual NegativeTesterTestCase CreateTestCase()
    {
      return null;
    }

    public virtual void SetTestcase(NegativeTesterTestCase testcase)
    {
      // UpdateForm runs after the assignment, so an override already sees the new case.
      m_test_case = testcase;
      UpdateForm();
    }

    ///////////////////////////////////////////////////////////////////////////
    //helper methods
    protected void CheckIntInMin(ref int value, int min)
    {
      // This only ever raises the value to min; it never lowers it.
      if (value < min) value = min;
    }

    protected void CheckIntInMax(ref int value, int min, int max)
    {
      // This only ever lowers the value to max; the min argument is not read.
      if (value > max) value = max;
    }

    /// <summary>
    /// This clamps the value into min..max and returns false only when min &gt; max. For example,
    /// with min=1 and max=10, 15 becomes 10 and -3 becomes 1, and both return true. With min=10 and
    /// max=5, 7 becomes 5, then 10, and the call returns false, so min wins.
    /// </summary>
    protected bool CheckIntInRange(ref int value, int min, int max)
    {
      bool ret = false;
      if(value > max)
      {
        value = max;
      }
      if(value < min)
      {
        value = min;
        if (value <= max)
        {
          ret = true;
        }
      }
      else
      {
        ret = true;
      }
      return ret;
    }

    protected bool ConfirmResetDefault()
    {
      DialogResult dr = DialogResult.No;
      // The prompt language follows Language.IsGerman. Button2 makes No the default, so pressing
      // Enter declines.
      if (Language.IsGerman)  dr = MessageBox.Show("Zurücksetzen auf Defaultwerte?", "Warnung",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
      else                    dr = MessageBox.Show("Reset to default values?", "Warning",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
      return dr == DialogResult.Yes ? true : false;
    }

    protected void OnConfigChanged()
    {
      // With no subscribers, nothing is raised.
      if (ConfigChanged != null)
      {
        ConfigChanged(this, EventArgs.Empty);
      }
    }

    protected void OnSelectionChanged()
    {
      if (SelectionChanged != null)
      {
        SelectionChanged(this, EventArgs.Empty);
      }
    }

    ///////////////////////////////////////////////////////////////////////////
    //events
    public event EventHandler ConfigChanged;
    public event EventHandler SelectionChanged;    

    ///////////////////////////////////////////////////////////////////////////
    //protected methods
    protected virtual void UpdateForm()
    {
    }
    #region Vom Komponenten-Designer generierter Code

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
      // This releases the designer container only on explicit disposal.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // NegativeTesterConfigControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSize = true;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Name = "NegativeTesterConfigControl";
      this.Size = new System.Drawing.Size(0, 0);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
