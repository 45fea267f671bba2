/*
 * Hosts the configuration of one negative test case: tab pages of sub-controls edit the test case,
 * and a matrix control lists the messages it generates. SetTestcase installs a test case, keeps a
 * copy for resetting, picks the message tab and column layout by the test case's exact type, and
 * fills the sub-controls. Edits come back through m_uc_ConfigChanged and UpdateTestcaseFromForm.
 * Edits, resizes and scrolling only mark the matrix stale through UpdateGraph; the rebuild runs
 * when an outside caller next calls CreateTestcase, and its progress handler can cancel it part
 * way. UpdateTimer is also driven from outside and reapplies the byte marker once lines exist.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace brabevex.I2cStudio
{
  /// <summary>
  /// This user control
  ///   - allows the configuration of the matrix
  /// </summary>
  public partial class NegativeTesterConfig : UserControl
  {
    #region types

    /// <summary>
    /// Rebuild state of the matrix lines: UpdateGraph advances it on each change and CreateTestcase
    /// consumes it, so a change during creation cancels that run and queues another.
    /// </summary>
    private enum UpdateStatus
    {
      /// <summary>
      /// The matrix shows the current test case's lines; the next UpdateGraph call queues a
      /// rebuild.
      /// </summary>
      UP_TO_DATE,
      /// <summary>
      /// A rebuild is queued; CreateTestcase starts it on its next call, provided a test case is
      /// set.
      /// </summary>
      CREATING_TESTCASES_PENDING,
      /// <summary>
      /// CreateExecute is running inside CreateTestcase; another UpdateGraph call turns this into
      /// the stop state.
      /// </summary>
      CREATING_TESTCASES_IN_PROGRESS,
      /// <summary>
      /// A change arrived during creation: TestcaseCreateUpdateHandler sets Cancel on each progress
      /// event, and CreateTestcase afterwards queues a fresh run.
      /// </summary>
      CREATING_TESTCASES_STOP
    }


     #endregion

    #region members

    /// <summary>
    /// Cleared by UpdateFormFromTestcase while it writes into the sub-controls, so the change
    /// events raised by those writes are not read back into the test case.
    /// </summary>
    private Boolean m_enable_update_events;
    /// <summary>
    /// False until UpdateTimer finds generated lines; it then applies the byte marker once and sets
    /// this, so later ticks skip it until the lines are emptied or SetTestcase clears it.
    /// </summary>
    private Boolean graphic_up_to_date;

    /// <summary>
    /// The current test case
    /// </summary>
    private NegativeTesterTestCase m_testcase;

    /// <summary>
    /// Snapshot taken by SetTestcase and by the update button; the reset button restores a copy of
    /// it.
    /// </summary>
    private NegativeTesterTestCase m_org_testcase;

    private UpdateStatus m_update_status;

    /// <summary>
    /// Last progress fraction seen during creation, used to redraw only when progress crosses a 5%
    /// step; set back to 0 after each run.
    /// </summary>
    private double m_last_create_progress;

    #endregion

    #region constructor

    /// <summary>
    /// InitializeComponent must run first because InitConfigControls subscribes to events of the
    /// controls it creates. The caption starts with the loop column layout.
    /// </summary>
    public NegativeTesterConfig()
    {
      InitializeComponent();

      InitConfigControls();

      NegativeTester = new brabevex.I2cApi.DotNet.HardwareInfo();

      m_uc_matrix.Screen.InitMaxValue();

      SetColumnListToMatrix( true, m_uc_matrix );
      m_enable_update_events = true;
      m_testcase = null;
      m_org_testcase = null;
      m_last_create_progress = 0.0;
      m_update_status = UpdateStatus.UP_TO_DATE;
      this.RunStopState = NegativeTesterControl.State.STOPPED;
      this.graphic_up_to_date = false;
    }


    #endregion

    #region properties

    public NegativeTesterValues Configuration
    {
      set;
      get;
    }

    /// <summary>
    /// Passed to m_uc_config_all each time UpdateFormFromTestcase runs.
    /// </summary>
    public brabevex.I2cApi.DotNet.HardwareInfo NegativeTester
    {
      set;
      get;
    }

    /// <summary>
    /// While this is anything other than STOPPED, TestcaseCreateUpdateHandler cancels each creation
    /// run.
    /// </summary>
    public NegativeTesterControl.State RunStopState
    {
      set;
      get;
    }
    #endregion

    #region methods


    /// <summary>
    /// With copy false the caller gets the live object this control keeps editing; with true it
    /// gets the result of m_uc_config_all.CopyTestcase.
    /// </summary>
    public NegativeTesterTestCase GetTestcase( Boolean copy )
    {
      if (copy == false)
      {
        return m_testcase;
      } else
      { 
        return m_uc_config_all.CopyTestcase( m_testcase );
      }
    }


    /// <summary>
    /// A null argument is ignored. Otherwise the test case is stored, set to partial message
    /// creation and snapshotted for reset, and the tabs and matrix columns are chosen by exact
    /// type. NegativeTesterTestCaseMasterBits gets the bits tab and the layout without a loop
    /// column. Any other type gets the message tab and the loop layout; a subclass counts as
    /// another type, since GetType is compared. The matrix is then marked stale.
    /// </summary>
    public void SetTestcase( NegativeTesterTestCase testcase )
    {
      if (testcase != null)
      {
        m_testcase = testcase;
        // Stays false until the first vertical scroll, or a ConfigChanged with subscribers, turns
        // it on.
        m_testcase.CreateAllMessages = false;
        m_org_testcase = m_uc_config_all.CopyTestcase( m_testcase );
        // Clearing and re-adding keeps only the pages for this type, with the testcase page first.
        m_tab_config_data.Controls.Clear();
        m_tab_config_data.Controls.Add( m_tab_testcase );
        if (testcase.GetType() == typeof( NegativeTesterTestCaseMasterBits ))
        {
          m_tab_config_data.Controls.Add( m_tab_message_bits );
          SetColumnListToMatrix( false, m_uc_matrix );
        } else
        { 
          m_tab_config_data.Controls.Add( m_tab_message );
          SetColumnListToMatrix( true, m_uc_matrix );
        }

        UpdateFormFromTestcase( m_testcase );
        /* don't remove the ordering dependence here! */
        m_tab_config_data.Controls.Add( m_tab_config );
        m_uc_matrix.ShowMarkedByte = (testcase.GetType() == typeof( NegativeTesterTestCaseMasterBits )) ? true : false;


        // Makes UpdateTimer reapply the byte marker once the new lines exist.
        this.graphic_up_to_date = false;
        UpdateGraph();
      }
    }


    /// <summary>
    /// An empty line list marks the marker stale. The first tick that finds lines marks the current
    /// byte, passing -1 as the bit, and queues a rebuild. The bits control gets its own tick even
    /// when no test case is set.
    /// </summary>
    public void UpdateTimer()
    {
      if (m_testcase != null)
      {
        if (m_testcase.GetMatrixLines().Count == 0)
        {
          this.graphic_up_to_date = false;
        } else
        { 
          if (this.graphic_up_to_date == false)
          {
            this.graphic_up_to_date = true;
            UpdateGraphSignals( m_uc_config_all_message_bits.CurrentByte, -1 );
          }
        }
      }
      m_uc_config_all_message_bits.UpdateTimer();
    }


    /// <summary>
    /// Does work only when a rebuild is queued and a test case is set, so repeated calls cost
    /// little. If UpdateGraph is called while CreateExecute runs, IN_PROGRESS becomes STOP and the
    /// handler cancels. The check after Draw then sees a state other than IN_PROGRESS and queues
    /// again. A failed Draw or any exception also leaves the rebuild queued for the next call.
    /// </summary>
    public void CreateTestcase()
    {
      try
      {
        if ((m_update_status == UpdateStatus.CREATING_TESTCASES_PENDING) && (m_testcase != null))
        {
          m_update_status = UpdateStatus.CREATING_TESTCASES_IN_PROGRESS;
          List<MatrixLine> lines = m_testcase.GetMatrixLines();
          // The line list is emptied and handed to the matrix before generation starts, with the
          // line index back at 0.
          lines.Clear();
          m_uc_matrix.DataLines = lines;
          // The handler is attached only for this run; removing a freshly built delegate works
          // because delegates compare equal by target and method.
          m_testcase.TestcaseCreateUpdate += new EventHandler<NegativeTesterTestCase.EventArgs>( TestcaseCreateUpdateHandler );
          m_testcase.LineIndex = 0;
          m_testcase.CreateExecute( false );
          m_testcase.TestcaseCreateUpdate -= new EventHandler<NegativeTesterTestCase.EventArgs>( TestcaseCreateUpdateHandler );
          // Progress 0 makes the status line show the defined test count, and the next run's 5%
          // steps start from zero.
          m_last_create_progress = 0.0;
          SetMatrixStatusLineText( 0.0, 0, m_testcase );
          // Only a successful draw with the state still IN_PROGRESS ends in UP_TO_DATE.
          if (m_uc_matrix.Draw( true ))
          {
            if (m_update_status == UpdateStatus.CREATING_TESTCASES_IN_PROGRESS)
            {
              m_update_status = UpdateStatus.UP_TO_DATE;
            } else
            {
              m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
            }
          } else
          {
            m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
          }
        }
      } catch (Exception)
      {
        m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
      }
    }


    /// <summary>
    /// Event sent, if the configuration of the testcase is changed from the user controls
    /// under some circumstances the configuration can be overwritten, without creating an
    /// event! SEE: UpdateFormFromTestcase which is executed every time the testcase is set,
    /// i.e. also at the start of a test 
    /// </summary>
    public event EventHandler ConfigChanged;


    #endregion

    #region eventhandler

    /// <summary>
    /// Restores a copy, not the snapshot itself, so later edits cannot alter the snapshot and the
    /// reset can be repeated.
    /// </summary>
    private void m_btn_reset_Click( object sender, EventArgs e )
    {
      if (m_testcase != null)
      {
        m_testcase = m_uc_config_all.CopyTestcase( m_org_testcase );
        UpdateFormFromTestcase( m_testcase );
        UpdateGraph();
      }
    }


    /// <summary>
    /// Makes the current settings the new reset point.
    /// </summary>
    private void m_btn_update_Click( object sender, EventArgs e )
    {
      if (m_testcase != null)
      {
        m_org_testcase = m_uc_config_all.CopyTestcase( m_testcase );
      }
    }

   
    /// <summary>
    /// Handles ConfigChanged of all four config sub-controls. It is ignored while
    /// UpdateFormFromTestcase fills them or when no test case is set. m_uc_config_all may return a
    /// test case of another type; in that case, after listeners have been told, SetTestcase
    /// rebuilds the tabs and columns for it.
    /// </summary>
    void m_uc_ConfigChanged( object sender, EventArgs e )
    {
      if (m_enable_update_events && (m_testcase != null))
      {
        // Kept so the type can be compared after the form has been read.
        NegativeTesterTestCase last_testcase = m_testcase;
        UpdateTestcaseFromForm();
        this.UpdateGraph();
        OnConfigChanged();
        if (last_testcase.GetType() != m_testcase.GetType())
        {
          /* the type of the testcase has changed -> re-create forms for dedicated configuration of new type */
          this.SetTestcase( m_testcase );
        }
      }
    }


    /// <summary>
    /// Reads the form, then marks from the signal index chosen in the bitrate control; the end
    /// index is left as it was.
    /// </summary>
    void m_uc_MessageBitrate_SelectionChanged( object sender, EventArgs e )
    {
      if (m_enable_update_events)
      {
        UpdateTestcaseFromForm();
        int signal_index = m_uc_config_all_bitrate.GetSignalIndex();
        m_uc_matrix.GraphicProperties.MarkedSignalStartIndex = signal_index;
        UpdateGraph();
      }
    }


    /// <summary>
    /// Only the bits test case gets a byte and bit marker; for other types the markers are left
    /// alone.
    /// </summary>
    void m_uc_MessageBits_SelectionChanged( object sender, EventArgs e )
    {
      if (m_enable_update_events)
      {
        UpdateTestcaseFromForm();
        if (m_testcase != null)
        {
          if (m_testcase.GetType() == typeof( NegativeTesterTestCaseMasterBits ))
          {
            /* no marker for  current byte -> message bit is not marked but byte */
            this.UpdateGraphSignals( m_uc_config_all_message_bits.CurrentByte, m_uc_config_all_message_bits.CurrentBit );
          }
        }
      }
    }


    /// <summary>
    /// Keeps the test case's line index and the bits control's current byte in step with the row
    /// and byte selected in the matrix.
    /// </summary>
    void m_uc_Matrix_SelectionChanged( object sender, EventArgs e )
    {
      if (m_enable_update_events)
      {
        if (m_testcase != null)
        {
          m_testcase.LineIndex = m_uc_matrix.CurrentLineIndex;
          m_uc_config_all_message_bits.CurrentByte = m_uc_matrix.MarkedByteIndex;
        }
      }
    }

    void m_uc_Matrix_HScrollingChanged( object sender, EventArgs e )
    {
    }


    /// <summary>
    /// Only the first vertical scroll switches to creating all messages and queues a rebuild; later
    /// scrolls find the flag set and do nothing.
    /// </summary>
    void m_uc_Matrix_VScrollingChanged( object sender, EventArgs e )
    {
      if (m_testcase != null)
      {
        if (m_testcase.CreateAllMessages == false)
        {
          m_testcase.CreateAllMessages = true;
          m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
        }
      }
    }


    /// <summary>
    /// Without subscribers the test case keeps whatever CreateAllMessages value it had.
    /// </summary>
    private void OnConfigChanged()
    {
      /* if event-handler is propagated -> create full matrix */
      if (this.ConfigChanged != null)
      {
        m_testcase.CreateAllMessages = true;
        ConfigChanged( this, EventArgs.Empty );
      }
    }


    /// <summary>
    /// </summary>
    /// <param name="current_byte"></param>
    /// <param name="current_bit"></param>
    private void UpdateGraphSignals( int current_byte, int current_bit )
    {
      // Requires m_testcase to be set; its callers check this. For the bits test case, the matrix
      // looks up the signal range of the byte and bit, and the markers change only if a range is
      // found. For other types, markers are cleared to -1 and the byte to 0. A rebuild is queued
      // in both cases.
      int start = 0;
      int end = 0;

      /* labels must be configured before */
      if (m_testcase.GetType() == typeof( NegativeTesterTestCaseMasterBits ))
      {
        if (m_uc_matrix.GetCurrentMessageSignalIndex( current_byte, current_bit, ref start, ref end ) == true)
        {
          m_uc_matrix.MarkedByteIndex = current_byte;
          m_uc_matrix.GraphicProperties.MarkedSignalStartIndex = start;
          m_uc_matrix.GraphicProperties.MarkedSignalEndIndex = end;
        }
      } else
      {
        m_uc_matrix.MarkedByteIndex = 0;
        m_uc_matrix.GraphicProperties.MarkedSignalStartIndex = -1;
        m_uc_matrix.GraphicProperties.MarkedSignalEndIndex = -1;
      }

      UpdateGraph();
    }

    /// <summary>
    /// A resize queues a rebuild unless the form is being filled.
    /// </summary>
    private void NegativeTesterConfig_ClientSizeChanged( object sender, EventArgs e )
    {
      if (m_enable_update_events)
      {
        UpdateGraph();
      }
    }


    /// <summary>
    /// Only moves the state; no lines are built here. UP_TO_DATE and STOP become PENDING, and
    /// PENDING stays. IN_PROGRESS becomes STOP, so the running creation is cancelled at its next
    /// progress event.
    /// </summary>
    private void UpdateGraph()
    {
      switch (m_update_status)
      {
        case UpdateStatus.UP_TO_DATE:
          m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
          break;
        case UpdateStatus.CREATING_TESTCASES_IN_PROGRESS:
          m_update_status = UpdateStatus.CREATING_TESTCASES_STOP;
          break;
        case UpdateStatus.CREATING_TESTCASES_STOP:
          m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
          break;
        case UpdateStatus.CREATING_TESTCASES_PENDING:
          m_update_status = UpdateStatus.CREATING_TESTCASES_PENDING;
          break;
      }
    }


    /// <summary>
    /// Runs during CreateExecute. It always shows progress, then cancels the run if a new change
    /// was queued (STOP) or the run state is anything but STOPPED.
    /// </summary>
    private void TestcaseCreateUpdateHandler( object sender, NegativeTesterTestCase.EventArgs e )
    {
      if (sender != null)
      {
        NegativeTesterTestCase source = (NegativeTesterTestCase)sender;
        double progress = source.CurrentCreateProgress;
        int current_testcase = source.GetNumberCreatedTestcases();

        this.SetMatrixStatusLineText( progress, current_testcase, source );
      }

      if ((m_update_status == UpdateStatus.CREATING_TESTCASES_STOP) ||
          (this.RunStopState != NegativeTesterControl.State.STOPPED))
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// At progress 0, or at 1 and above, shows the defined test count and redraws fully at 1. In
    /// between it shows a percentage, e.g. 0.237 as "23.7%" with the current culture's decimal
    /// sign. It redraws partly when progress crosses a 5% step: 0.22 and 0.237 both give step 4,
    /// while 0.25 gives 5.
    /// </summary>
    private void SetMatrixStatusLineText( double progress, int current_testcase, NegativeTesterTestCase testcase )
    {
      if (testcase != null)
      {
        if ((progress == 0.0) || (progress >= 1.0))
        {
          m_uc_matrix.EnableStatusLine = true;
          m_uc_matrix.SetStatusLineCaption( new string[] { "Messages: " } );
          int number_defined = testcase.NumberOfTests;
          int number_created = m_uc_matrix.DataLines.Count;
          m_uc_matrix.SetStatusLineText( new string[] { number_defined.ToString() } );
          if (progress >= 1.0)
          {
            m_uc_matrix.Draw( true );
          }
        } else
        {
          m_uc_matrix.SetStatusLineCaption( new string[] { "updating: " } );
          String text = String.Format( "{0:F1}%", progress * 100.0 );
          m_uc_matrix.SetStatusLineText( new string[] { text } );
          int progress_steps = (int)(progress * 20.0);
          int old_progress_steps = (int)(m_last_create_progress * 20.0);
          /* update matrix first time after 10 created testcases or after 
             100 created testcases these are two points, where the time for testcase creation increases */
          if ((current_testcase == 10) || (current_testcase == 100))
          {
            m_uc_matrix.Draw( true );
          }


          if (progress_steps != old_progress_steps)
          {
            m_uc_matrix.Draw( false );
          }
          m_last_create_progress = progress;
        }
      }
    }


    /// <summary>
    /// Order matters: m_uc_config_all builds the test case first, possibly as a new object of
    /// another type, and the bitrate and type-specific message controls then write their parts into
    /// that object.
    /// </summary>
    private void UpdateTestcaseFromForm()
    {
      if (m_testcase != null)
      {
        // The returned object replaces m_testcase, so references taken before this call may still
        // point to the previous test case.
        m_testcase = m_uc_config_all.UpdateTestcaseFromForm();

        m_uc_config_all_bitrate.Testcase = m_testcase;
        m_uc_config_all_bitrate.UpdateTestcaseFromForm();
        uint clock = m_uc_config_all_bitrate.Testcase.Configuration.Clock;

        if (m_testcase.GetType() == typeof( NegativeTesterTestCaseMasterBits ))
        {
          m_uc_config_all_message_bits.Testcase = m_testcase;
          m_uc_config_all_message_bits.UpdateTestcaseFromForm();
        } else
        {
          m_uc_config_all_message.Testcase = m_testcase;
          m_uc_config_all_message.UpdateTestcaseFromForm();
        }
      }
    }


    /// <summary>
    /// </summary>
    /// <param name="current_testcase"></param>
    private void UpdateFormFromTestcase( NegativeTesterTestCase current_testcase )
    {
      // Events stay off while filling and are switched back on at the end. The sub-controls are
      // filled only if the m_testcase field (not the argument) is set; otherwise only
      // NegativeTester is passed on.
      m_enable_update_events = false;

      m_uc_config_all.NegativeTester = this.NegativeTester;

      if (m_testcase != null)
      {
        m_testcase = current_testcase;
        m_uc_config_all.SetTestcase( current_testcase );
        m_uc_config_all.UpdateFormFromTestcase();
        m_uc_config_all_bitrate.Testcase = current_testcase;
        m_uc_config_all_bitrate.UpdateFormFromTestcase();

        if (current_testcase.GetType() == typeof( NegativeTesterTestCaseMasterBits ))
        {
          m_uc_config_all_message_bits.Testcase = current_testcase;
          m_uc_config_all_message_bits.UpdateFormFromTestcase();
        }
        else
        {
          m_uc_config_all_message.Testcase = current_testcase;
          m_uc_config_all_message.UpdateFormFromTestcase();
        }
      }
      m_enable_update_events = true;
    }

    /// <summary>
    /// Called once from the constructor; subscribing again would run each handler twice per event.
    /// </summary>
    private void InitConfigControls()
    {
      this.m_uc_config_all.ConfigChanged += new EventHandler( m_uc_ConfigChanged );
      this.m_uc_config_all_bitrate.ConfigChanged += new EventHandler( m_uc_ConfigChanged );
      this.m_uc_config_all_bitrate.SelectionChanged += new EventHandler( m_uc_MessageBitrate_SelectionChanged );
      this.m_uc_config_all_message.ConfigChanged += new EventHandler( m_uc_ConfigChanged );
      this.m_uc_config_all_message_bits.ConfigChanged += new EventHandler( m_uc_ConfigChanged );
      this.m_uc_config_all_message_bits.SelectionChanged += new EventHandler( m_uc_MessageBits_SelectionChanged );

      this.m_uc_matrix.ScrollingVChanged += new EventHandler( this.m_uc_Matrix_VScrollingChanged );
      this.m_uc_matrix.ScrollingHChanged += new EventHandler( this.m_uc_Matrix_HScrollingChanged );
      this.m_uc_matrix.SelectionChanged += new EventHandler( this.m_uc_Matrix_SelectionChanged );
    }


    /// <summary>
    /// </summary>
    /// <param name="matrix"></param>
    private void SetColumnListToMatrix( Boolean loop, MatrixControl matrix )
    {
      // Builds the caption row. With loop true the columns are No, Loop, Addr, Dir, Len Send, Len
      // Rec and Data Send; otherwise No, Addr, Dir, Length and Data. Each layout ends with a
      // signal-scale cell. One text cell object is relabelled between AddCell calls, so the left
      // alignment, once set on it, stays set for later labels.
      MatrixCell col;
      MatrixLine line = new MatrixLine();

      if (loop == true)
      {
        col = new MatrixCell( 1, MatrixCell.ECellType.TEXT );
        col.ValFormat = CellValue.EValueFormat.FLOAT_TEXT;
        col.Text = "No";
        line.AddCell( col );

        col.Text = "Loop";
        line.AddCell( col );

        col.Text = "Addr";
        line.AddCell( col );

        col.Text = "Dir";
        line.AddCell( col );

        col.Text = "Len Send";
        col.AlignX = MatrixCell.EAlignX.LEFT;
        line.AddCell( col );

        col.Text = "Len Rec";
        col.AlignX = MatrixCell.EAlignX.LEFT;
        line.AddCell( col );

        col.Text = "Data Send";
        col.FixedWidth = 200;
        line.AddCell( col );

        /* add empty line (left border needed) */
        col = new MatrixCell( 1, MatrixCell.ECellType.SCALE_SIGNAL );
        col.ValFormat = CellValue.EValueFormat.FLOAT_TEXT;
        line.AddCell( col );
      } else
      {
        col = new MatrixCell( 1, MatrixCell.ECellType.TEXT );
        col.ValFormat = CellValue.EValueFormat.FLOAT_TEXT;
        col.Text = "No";
        line.AddCell( col );
        col.Text = "Addr";
        line.AddCell( col );
        col.Text = "Dir";
        line.AddCell( col );
        col.Text = "Length";
        col.AlignX = MatrixCell.EAlignX.LEFT;
        line.AddCell( col );

        col.Text = "Data";
        col.FixedWidth = 200;
        line.AddCell( col );

        /* add empty line (left border needed) */
        col = new MatrixCell( 1, MatrixCell.ECellType.SCALE_SIGNAL );
        col.ValFormat = CellValue.EValueFormat.FLOAT_TEXT;
        line.AddCell( col );
      }

      // Replaces the whole caption, so SetTestcase can switch layouts by calling this again.
      matrix.CaptionLine = line;
    }


    #endregion

  }
}
