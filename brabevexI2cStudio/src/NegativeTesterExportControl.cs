using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// This is the control for customizing the export via dialog,
  /// </summary>
	public partial class NegativeTesterExportControl : TracerExportConfigControl
	{
		#region Constants

		#endregion

		#region Variables

    public struct FILEDATA
    {
      public NegativeTesterControl.ENegativeTesterExportType format;
      public string separator_char;
      public string full_path;
    }

    /// <summary>
    /// Committed settings, exposed through FileFormat, FileFullPath and Separator and written by
    /// WriteConfiguration.
    /// </summary>
    private FILEDATA m_org_file_data;

    /// <summary>
    /// Working copy edited by the combo box handlers; Finish compares it with m_org_file_data and
    /// copies it over only on Accept, and Init copies the other way so a discarded dialog starts
    /// again from the saved values.
    /// </summary>
    private FILEDATA m_file_data;

    private MatrixLine m_caption_line;
    private MatrixLine m_last_caption_line;

    #endregion

    #region Members

    /// <summary>
    /// Set by Finish when accepted settings or column visibility differ from the last snapshot, and
    /// cleared again by every Init.
    /// </summary>
    public bool NewData
    {
      get;
      set;
    }

    /// <summary>
    /// Contains the data of the column headers.
    /// </summary>
    public MatrixLine CaptionLine
    {
      get
      {
        return m_caption_line;
      }

      set
      {
        m_caption_line = value;
        // Snapshot of the captions as handed in; Finish compares cell by cell against it to decide
        // whether NewData must be raised.
        m_last_caption_line = new MatrixLine(m_caption_line);
      }
    }

    /// <summary>
    /// Contains the file format.
    /// </summary>
    public NegativeTesterControl.ENegativeTesterExportType FileFormat
    {
      get
      {
        return m_org_file_data.format;
      }

      set
      {
        m_org_file_data.format = value;
      }
    }

    /// <summary>
    /// Contains the file path but is implemented on the TraceExportConfigControl at the moment.
    /// </summary>
    public string FileFullPath
    {
      get
      {
        return m_org_file_data.full_path;
      }

      set
      {
        m_org_file_data.full_path = value;
      }
    }

    /// <summary>
    /// Contains the file separator.
    /// </summary>
    public string Separator
    {
      get
      {
        return m_org_file_data.separator_char;
      }

      set
      {
        m_org_file_data.separator_char = value;
      }
    }

    /// <summary>
    /// Contains the filter of the file to be stored.
    /// </summary>
    public override string SaveDialogFilter
    {
      get
      {
        int idx = m_cmb_format.SelectedIndex;

        // Builds a save dialog filter from the selected combo entry, e.g. "ASCII (*.txt)|*.txt|All
        // files (*.*)|*.*". Needs a selected format entry, otherwise Items[-1] throws.
        return m_cmb_format.Items[idx] + "|*" + GetFormatExtention() + "|All files (*.*)|*.*";
      }
    }

    #endregion

    #region ConstructorDestructor

    /// <summary>
    /// Standard constructor.
    /// The org member variables will be permanent overwritten from data
    /// in this class and if the user wants to export after saving the settings
    /// this data is applied.
    /// </summary>
    public NegativeTesterExportControl()
		{
      m_file_data.format = NegativeTesterControl.ENegativeTesterExportType.ASCII;

      m_org_file_data.format = NegativeTesterControl.ENegativeTesterExportType.ASCII;
      // This replaces the whole struct, so the format set just above is lost; Init copies the
      // saved values over it anyway.
      m_file_data = new FILEDATA();

      m_org_file_data.full_path = "";
      m_org_file_data.separator_char = "";

      NewData = false;

      InitializeComponent();

      // Init runs here and again in OnLoad, so settings read after construction are shown once the
      // control is loaded.
      Init();

      if (false == Language.IsGerman)
      {
        this.Name = "NegativeTester View";
      }
      else
      {
        this.Name = "NegativeTester-Ansicht";
      }
		}

    #endregion

    #region Methods

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);

      Init();
    }

    /// <summary>
    /// Is executed after the export dialog control is closed. It triggers
    /// the cache mechanism of the I2cStudios if the export for a specific
    /// capture should be done automatically on certain events.
    /// </summary>
    /// <param name="config_changes"></param>
    public override void Finish(TracerExportConfigControl.AcceptDiscard config_changes)
    {
      base.Finish(config_changes);

      // check if new data must be calculated in TracerTableOverview class
      if (config_changes == AcceptDiscard.ACCEPT_CONFIG_CHANGES)
      {
        GetCheckBoxData();

        // GetMaxCell is the last valid index, hence the inclusive bound; m_last_caption_line must
        // have at least as many cells for GetCell(i) to line up.
        for (int i = 0, last_caption_index = m_caption_line.GetMaxCell(); i <= last_caption_index; i++)
        {
          MatrixCell cell = m_caption_line.GetCell(i);
          MatrixCell last_cell = m_last_caption_line.GetCell(i);

          if (false == cell.Compare(last_cell))
          {
            NewData = true;
          }
        }

        if (null != Configuration)
        {
          // The path is taken from the base class field, which the user may have edited; without a
          // Configuration the working path keeps the value set by Init.
          m_file_data.full_path = this.Path;
        }

        if (m_org_file_data.format != m_file_data.format ||
            m_org_file_data.full_path != m_file_data.full_path ||
            m_org_file_data.separator_char != m_file_data.separator_char)
        {
          NewData = true;
        }

        // update the member variables
        m_org_file_data.format = m_file_data.format;
        // Copied field by field only after the comparison above, otherwise every change would
        // compare equal to itself.
        m_org_file_data.full_path = m_file_data.full_path;
        m_org_file_data.separator_char = m_file_data.separator_char;

      }
    }

    /// <summary>
    /// Is called when the checkbox status has changed for the displayed columns.
    /// The data of the corresponding column will be shown or not.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_chk_msg_number_text_CheckedChanged(object sender, EventArgs e)
    {
      CheckBox chkbox = (CheckBox)sender;
      bool bSet;
      for (int i = 0, last_caption_index = m_caption_line.GetMaxCell(); i <= last_caption_index; i++)
      {
        CheckBox cb = GetCheckBoxFromIndex(i);
        MatrixCell cell = m_caption_line.GetCell(i);
        if (null != cb)
        {
          // Checkboxes are matched to caption cells by their text, so two columns with the same
          // header toggle together.
          if (chkbox.Text == cell.StringValue)
          {
            // A cleared checkbox hides the column, a checked one shows it.
            bSet = !cb.Checked;
            cell.HideCell = bSet;
          }
        }
      }
    }

    /// <summary>
    /// Is called when the file format changed.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_cmb_format_SelectedIndexChanged(object sender, EventArgs e)
    {
      GetCheckBoxData();

      string current_item = m_cmb_format.SelectedItem.ToString();

      string file_path;
      string file;

      bool enable_separator = false;

      // Indices must follow the order of the items added in Init: 0 ASCII, 1 CSV, 2 HTML. Any
      // other index leaves the format unchanged.
      switch (m_cmb_format.SelectedIndex)
      {
        case 0:
          m_file_data.format = NegativeTesterControl.ENegativeTesterExportType.ASCII;
          break;
        case 1:
          m_file_data.format = NegativeTesterControl.ENegativeTesterExportType.CSV;
          // Only the CSV format shows the separator selection.
          enable_separator = true;
          break;
        case 2:
          m_file_data.format = NegativeTesterControl.ENegativeTesterExportType.HTML;
          break;
      }

      m_cmb_separator.Visible = enable_separator;
      m_lbl_separator.Visible = enable_separator;

      // no graphic export at the moment
      m_cmb_graphic.Enabled = false;
      m_grp_columns_settings_graph.Enabled = false;

      if (null != Configuration)
      {
        file_path = this.Path;
        // Replaces only the extension of the current path, e.g. "C:\x\log.txt" with CSV becomes
        // "C:\x\log.csv". An empty path is left empty.
        file = System.IO.Path.GetFileNameWithoutExtension(file_path);
        if (file_path.Length > 0)
        {
          file_path = System.IO.Path.GetDirectoryName(file_path);
          // A bare file name has no directory part, so Combine is skipped and the name is kept
          // alone.
          if(file_path.Length > 0)
          {
            file = System.IO.Path.Combine(file_path, file);
          }

          this.Path = file + GetFormatExtention();
        }
      }
    }
  
    /// <summary>
    /// Is called when the user select a new separator string for csv file format.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_cmb_separator_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only index 0 (",") and 1 (";") are handled; the list order must match these cases.
      switch(m_cmb_separator.SelectedIndex)
      {
        case 0:
           m_file_data.separator_char = ",";
           break;

        case 1:
            m_file_data.separator_char = ";";
          break;
      }
    }

    /// <summary>
    /// Is called when the user has changed the graphics option which
    /// must be saved.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_cmb_graphic_SelectedIndexChanged(object sender, EventArgs e)
    {
        GetCheckBoxData();
    }

    /// <summary>
    /// Initializes all components from the member variables.
    /// </summary>
    private void Init()
    {
      // Reset the working copy so edits from a dialog that was not accepted are dropped.
      m_file_data.format = m_org_file_data.format;
      m_file_data.full_path = m_org_file_data.full_path;
      m_file_data.separator_char = m_org_file_data.separator_char;

      if (null == m_caption_line)
      {
        m_caption_line = new MatrixLine();
      }

      if (null == m_last_caption_line)
      {
        m_last_caption_line = new MatrixLine();
      }

      m_cmb_separator.Visible = false;

      // The designer items are replaced here; the switch below and the format handler rely on this
      // order.
      m_cmb_format.Items.Clear();
      m_cmb_format.Items.Add("ASCII (*.txt)");
      m_cmb_format.Items.Add("Character Separated Values (*.csv)");
      m_cmb_format.Items.Add("HyperText Markup Language (*.html)");

      // Setting SelectedIndex fires the format handler, which rewrites m_file_data.format and the
      // path extension, so the format is restored right after.
      switch(m_file_data.format)
      {
        case NegativeTesterControl.ENegativeTesterExportType.ASCII:
          m_cmb_format.SelectedIndex = 0;
          break;
        case NegativeTesterControl.ENegativeTesterExportType.CSV:
          m_cmb_format.SelectedIndex = 1;
          break;
        case NegativeTesterControl.ENegativeTesterExportType.HTML:
          m_cmb_format.SelectedIndex = 2;
          break;
      }

      m_file_data.format = m_org_file_data.format;

      // An empty saved path falls back to a file in the documents folder; this default is stored
      // in the committed settings as well.
      if(m_org_file_data.full_path == "")
      {
        // initialize with a default path for the export file
        m_org_file_data.full_path = System.IO.Path.Combine(I2cStudioFiles.DocumentFolder, "NegativeTester_view.txt");
      }

      // initialize the path and file name for the export
      if (null != Configuration)
      {
        this.Path = m_org_file_data.full_path;
      }

      // Copied after the default path is applied, so the working copy and the committed path agree
      // before NewData is cleared.
      m_file_data.full_path = m_org_file_data.full_path;
      m_file_data.separator_char = m_org_file_data.separator_char;

      NewData = false;

      // Any separator other than ";" (including empty or ",") selects the comma entry; the handler
      // then sets the working separator to match.
      if (m_org_file_data.separator_char == ";")
      {
        m_cmb_separator.SelectedIndex = 1;
      }
      else
      {
        // default
        m_cmb_separator.SelectedIndex = 0;
      }

      InitColumnData();
    }

    /// <summary>
    /// Initializes the data of the column headers if available.
    /// </summary>
    private void InitColumnData()
    {
      CheckBox cb = null;

      // no further check if packets has changed ( new packet available )
      // is done, because this function is only called from
      // within the dialog and it should be initialized every time
      // the dialog is opened.

      try
      {
        int i = 0;
        // Hide all ten checkboxes first; SetCheckBoxData shows only those with a caption cell, so
        // leftover boxes from a longer caption line stay hidden.
        for (cb = GetCheckBoxFromIndex(i); null != cb; cb = GetCheckBoxFromIndex(++i))
        {
          cb.Visible = false;
        }

        SetCheckBoxData();

        // no graphic export at the moment
        m_cmb_graphic.Visible = false;
        m_grp_columns_settings_graph.Visible = false;

        m_cmb_graphic.Items.Clear();
      }
      catch (System.Exception exception)
      {
        ExceptionHandling.HandleException(exception, ExceptionHandling.OutputMode.LOG_AND_SHOW);
      }

    }

    /// <summary>
    /// Sets the checkbox data
    /// </summary>
    /// <returns>true if no error occur, otherwise false</returns>
    private bool SetCheckBoxData()
    {
      /*
       * The mechanism of hide/show columns in the TracerTableOverview uses the TableColumnControl
       * class to filter the columns with the checkbox states. This must be kept in mind if
       * there is an easier way to accomplish this export mechanism.
       * 
       * The header names of the columns are always identical with the matrix line entries.
       * If these names are changed by the user, then the export mode will export the
       * changed names.
       */

      for (int i = 0, last_caption_index = m_caption_line.GetMaxCell(); i <= last_caption_index; i++)
      {
        CheckBox cb = GetCheckBoxFromIndex(i);
        MatrixCell cell = m_caption_line.GetCell(i);

        if (null != cb)
        {
          // Captions beyond the ten checkboxes get no box and keep their current hide state.
          cb.Visible = true;
          cb.Text = cell.StringValue;
          cb.Checked = !cell.HideCell;
        }
      }

      return (true);
    }

    /// <summary>
    /// Gets the checkbox data like all members and stores (copies) them
    /// to the saved member variables.
    /// </summary>
    /// <returns></returns>
    private bool GetCheckBoxData()
    {
      // check all text columns first how many available and how
      // many are checked.
      for (int i = 0, last_caption_index = m_caption_line.GetMaxCell(); i <= last_caption_index; i++)
      {
        CheckBox cb = GetCheckBoxFromIndex(i);
        MatrixCell cell = m_caption_line.GetCell(i);

        if (null != cb)
        {
          // Pushes the cell state back to the checkboxes, which fires the CheckedChanged handler;
          // it sets HideCell to the same value, so nothing changes.
          cb.Checked = !cell.HideCell;
        }
      }

      m_last_caption_line = new MatrixLine(m_last_caption_line);

      return (true);
    }

    /// <summary>
    /// Gets the format extension (like *.csv for the csv format)
    /// </summary>
    /// <returns>the file extension</returns>
    private string GetFormatExtention()
    {
      string file_extention = "";

      switch (m_file_data.format)
      {
        case NegativeTesterControl.ENegativeTesterExportType.ASCII:
          file_extention = ".txt";
         break;

        case NegativeTesterControl.ENegativeTesterExportType.CSV:
          file_extention = ".csv";
          break;

        case NegativeTesterControl.ENegativeTesterExportType.HTML:
          file_extention = ".html";
          break;
      }
      return (file_extention);
    }

    /// <summary>
    /// Gets the current active checkbox for the text.
    /// </summary>
    /// <param name="idx">the index from the checkbox</param>
    /// <returns>pointer to the checkbox, otherwise null</returns>
    private CheckBox GetCheckBoxFromIndex(int idx)
    {
      CheckBox cb = null;
      // Index i maps to checkbox i+1; this order must match the caption cell order.
      CheckBox[] arr = {
                          m_chk_msg_number_text1,
                          m_chk_msg_number_text2,
                          m_chk_msg_number_text3,
                          m_chk_msg_number_text4,
                          m_chk_msg_number_text5,
                          m_chk_msg_number_text6,
                          m_chk_msg_number_text7,
                          m_chk_msg_number_text8,
                          m_chk_msg_number_text9,
                          m_chk_msg_number_text10
                       };

      // Out of range indices give null, which every loop treats as "no checkbox for this column".
      if (idx >= 0 && idx <= (arr.Length - 1))
      {
        cb = arr[idx];
      }

      return (cb);
    }

    /// <summary>
    /// Stores all configuration data to the config parameter to be able
    /// to save it on portable format.
    /// </summary>
    /// <param name="config">the configuration pointer</param>
    /// <param name="prefix">the prefix which should be used to store it</param>
    /// <returns>true if successful, otherwise false</returns>
    public bool WriteConfiguration(ConfigurationStorage config, String prefix)
    {
      if(null == config)
      {
        return (false);
      }

      // Keeps the storage so Finish and the format handler can reach the path through the base
      // class.
      this.Configuration = config;

      config.SetOrAddValue(prefix + "_path", this.FileFullPath);
      config.SetOrAddValue(prefix + "_separator", this.Separator);
      // The format is stored as its integer value; ReadConfiguration casts it back, defaulting to
      // 0.
      config.SetOrAddValue(prefix + "_format", (int)this.FileFormat);

      return (true);
    }

    /// <summary>
    /// Reads all configuration data from the config parameter to be able
    /// to read it from portable format.
    /// </summary>
    /// <param name="config">the configuration pointer</param>
    /// <param name="prefix">the prefix which should be used to read it</param>
    /// <returns>true if successful, otherwise false</returns>
    public bool ReadConfiguration(ConfigurationStorage config, String prefix)
    {
      if (null == config)
      {
        return (false);
      }

      this.FileFullPath = config.GetValueWithDefault(prefix + "_path", "");
      // A missing separator entry defaults to ",", which matches the comma entry chosen in Init.
      this.Separator = config.GetValueWithDefault(prefix + "_separator", ",");
      this.FileFormat = (NegativeTesterControl.ENegativeTesterExportType)config.GetValueWithDefault(prefix + "_format", 0);

      return (true);
    }

    #endregion


  }
}
