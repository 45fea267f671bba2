/*
 * Holds two plain data carriers. MenuDescription is one row of MenuManager's static menu table.
 * MenuManager builds one ToolStrip item per row and hangs it under the row whose alias equals this
 * row's TreeName. A row named "-" becomes a separator, and one Enabled flag per row is chosen by
 * window type when a window's state table is created. APIThreadEventArgs carries a board list and
 * optional start/stop states; a state left null is one that the constructor or caller did not set.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using brabevex.ExceptionForms;
using brabevex.I2cApi.DotNet;

#endregion

namespace brabevex.I2cStudio
{
  /// <summary>
  /// MenuManager writes back only ItemName, from MenuItemName, so a renamed text is used whenever
  /// the table is read again; the other fields are read as constructed.
  /// </summary>
  public class MenuDescription
  {
    private bool m_visible;
    private bool m_check;
    /// <summary>
    /// When true, MenuManager hooks DropDownOpening on the parent item named by TreeName, at most
    /// once per parent, and forwards each opening to the registered popup handlers.
    /// </summary>
    private bool m_popup_event_needed;
    private bool m_enabled_framework;
    private bool m_enabled_workspace;
    private bool m_enabled_startpage;
    private bool m_enabled_tracer;
    private bool m_enabled_tracer_log;
    private bool m_enabled_master;
    private bool m_enabled_negative_tester;
    private bool m_enabled_slave;
    private bool m_enabled_script;
    /// <summary>
    /// A value of "-" makes MenuManager create a separator instead of a clickable item; "&amp;"
    /// marks the WinForms access key and "&amp;&amp;" shows a literal ampersand.
    /// </summary>
    private string m_item_name;

    private EMenuItems m_item_alias;
    /// <summary>
    /// Parent item; a row whose TreeName equals its own ItemAlias is a top-level menu.
    /// </summary>
    private EMenuItems m_tree_name;

    /// <summary>
    /// Routes clicks in MenuManager: OwnerFunctionWindow items go to every registered window
    /// numbered above 1, and any item also goes to the window whose number equals the owner's
    /// integer value.
    /// </summary>
    private EMenuOwner m_owner;
    public bool Check
    {
      get
      {
        return m_check;
      }

      set
      {
        m_check = value;
      }
    }
    public bool EnabledFramework
    {
      get
      {
        return m_enabled_framework;
      }

      set
      {
        m_enabled_framework = value;
      }
    }
    public bool EnabledMaster
    {
      get
      {
        return m_enabled_master;
      }

      set
      {
        m_enabled_master = value;
      }
    }
    public bool EnabledNegativeTester
    {
      get
      {
        return m_enabled_negative_tester;
      }

      set
      {
        m_enabled_negative_tester = value;
      }
    }
    public bool EnabledScript
    {
      get
      {
        return m_enabled_script;
      }

      set
      {
        m_enabled_script = value;
      }
    }
    public bool EnabledSlave
    {
      get
      {
        return m_enabled_slave;
      }

      set
      {
        m_enabled_slave = value;
      }
    }
    public bool EnabledStartpage
    {
      get
      {
        return m_enabled_startpage;
      }

      set
      {
        m_enabled_startpage = value;
      }
    }
    public bool EnabledTracer
    {
      get
      {
        return m_enabled_tracer;
      }

      set
      {
        m_enabled_tracer = value;
      }
    }
    public bool EnabledTracerLog
    {
      get
      {
        return m_enabled_tracer_log;
      }

      set
      {
        m_enabled_tracer_log = value;
      }
    }
    public bool EnabledWorkspace
    {
      get
      {
        return m_enabled_workspace;
      }

      set
      {
        m_enabled_workspace = value;
      }
    }
    public EMenuItems ItemAlias
    {
      get
      {
        return m_item_alias;
      }

      set
      {
        m_item_alias = value;
      }
    }
    public string ItemName
    {
      get
      {
        return m_item_name;
      }

      set
      {
        m_item_name = value;
      }
    }

    public EMenuOwner Owner
    {
      get
      {
        return m_owner;
      }

      set
      {
        m_owner = value;
      }
    }
    public bool PopupEventNeeded
    {
      get
      {
        return m_popup_event_needed;
      }

      set
      {
        m_popup_event_needed = value;
      }
    }
    public EMenuItems TreeName
    {
      get
      {
        return m_tree_name;
      }

      set
      {
        m_tree_name = value;
      }
    }

    public bool Visible
    {
      get
      {
        return m_visible;
      }

      set
      {
        m_visible = value;
      }
    }

    #region CONSTRUCTORS =========================================================================

    /// <summary>
    /// Arguments follow the column order of MenuManager's table, so the twelve bools after the text
    /// must stay in this order: visible, check, popup, then enable flags for framework, workspace,
    /// start page, tracer, tracer log, master, negative tester, slave and script.
    /// </summary>
    public MenuDescription( EMenuItems alias, EMenuItems tree, string item, bool visible_state, bool check,
      bool popup_event_needed, bool enabled_framework, bool enabled_workspace, bool enabled_startpage,
      bool enabled_tracer, bool enabled_tracer_log, bool enabled_master, bool enabled_negative_tester,
      bool enabled_slave, bool enabled_script, EMenuOwner owner )
    {
      ItemAlias               = alias;
      TreeName                = tree;
      ItemName                = item;
      Visible                 = visible_state;
      Check                   = check;
      PopupEventNeeded        = popup_event_needed;

      // MenuManager.CreateMenuTable copies one of these flags, chosen by the window's EMenuType,
      // into each item's Enabled state.
      EnabledFramework        = enabled_framework;
      EnabledWorkspace        = enabled_workspace;
      EnabledStartpage        = enabled_startpage;
      EnabledTracer           = enabled_tracer;
      EnabledTracerLog        = enabled_tracer_log;
      EnabledMaster           = enabled_master;
      EnabledNegativeTester   = enabled_negative_tester;
      EnabledSlave            = enabled_slave;
      EnabledScript           = enabled_script;

      Owner = owner;
    }

    #endregion
  }

  /// <summary>
  /// State fields start null, AdcManual false and the list and manager unset; each constructor
  /// fills only the values it takes.
  /// </summary>
  public class APIThreadEventArgs: EventArgs
  {
    private List<HardwareInfo> m_list_of_boards;
    private MenuManager m_menu_control;

    private EStartStop? m_adc = null;
    private bool m_adc_manual;
    private EStartStop? m_master = null;
    private EStartStop? m_negative_tester = null;
    private EStartStop? m_script = null;
    private EStartStop? m_tracer = null;
    private int? m_window_number = null;

    public bool AdcManual
    {
      get
      {
        return m_adc_manual;
      }
      set
      {
        m_adc_manual = value;
      }
    }
    public EStartStop? AdcState
    {
      get
      {
        return m_adc;
      }
      set
      {
        m_adc = value;
      }
    }
    public EStartStop? MasterState
    {
      get
      {
        return m_master;
      }
      set
      {
        m_master = value;
      }
    }
    public EStartStop? NegativeTesterState
    {
      get
      {
        return m_negative_tester;
      }
      set
      {
        m_negative_tester = value;
      }
    }
    public EStartStop? ScriptState
    {
      get
      {
        return m_script;
      }
      set
      {
        m_script = value;
      }
    }
    public EStartStop? TracerState
    {
      get
      {
        return m_tracer;
      }
      set
      {
        m_tracer = value;
      }
    }

    public List<HardwareInfo> ListOfRemoteBoards
    {
      get
      {
        return m_list_of_boards;
      }
      set
      {
        m_list_of_boards = value;
      }
    }

    public MenuManager MenuControl
    {
      get
      {
        return m_menu_control;
      }

      set
      {
        m_menu_control = value;
      }
    }

    public int? WindowNumber
    {
      get
      {
        return m_window_number;
      }

      set
      {
        m_window_number = value;
      }
    }

    #region CONSTRUCTORS =========================================================================

    /// <summary>
    /// Leaves every state null; callers fill values through the properties.
    /// </summary>
    public APIThreadEventArgs() {}
    
    public APIThreadEventArgs( List<HardwareInfo> list_of_boards )
    {
      m_list_of_boards = list_of_boards;
    }

    /// <summary>
    /// The only overload taking a nullable master state, so null can be passed straight through.
    /// </summary>
    public APIThreadEventArgs( List<HardwareInfo> list_of_boards, EStartStop? master_state )
    {
      m_list_of_boards = list_of_boards;
      m_master = master_state;
    }

    /// <summary>
    /// Tracer comes first and ADC second; both have the same type, so swapped arguments swap the
    /// two states without a compile error.
    /// </summary>
    public APIThreadEventArgs( EStartStop tracer_state, EStartStop adc_state )
    {
      m_adc = adc_state;
      m_tracer = tracer_state;
    }

    public APIThreadEventArgs( EStartStop tracer_state, EStartStop adc_state, bool adc_manual )
    {
      m_adc = adc_state;
      m_adc_manual = adc_manual;
      m_tracer = tracer_state;
    }

    public APIThreadEventArgs( List<HardwareInfo> list_of_boards, EStartStop tracer_state, EStartStop adc_state )
    {
      m_list_of_boards = list_of_boards;
      m_adc = adc_state;
      m_tracer = tracer_state;
    }

    public APIThreadEventArgs( List<HardwareInfo> list_of_boards, EStartStop tracer_state, EStartStop adc_state, bool adc_manual )
    {
      m_list_of_boards = list_of_boards;
      m_adc = adc_state;
      m_adc_manual = adc_manual;
      m_tracer = tracer_state;
    }

    #endregion
  }
}
