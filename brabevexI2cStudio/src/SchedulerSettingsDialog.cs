/*
 * Edits two sets of scheduler settings. The first is this computer's scheduler port, remote-access
 * flag and password, read from and written to Board. The second is a list of remote schedulers
 * held by a BoardRemote. The constructor creates the BoardRemote, runs discovery and builds the
 * controls. OnLoad copies the local settings and the working list into the controls and records
 * the baseline that Reset is measured against. Every Add, Remove and Remove All edits the working
 * list, which starts as a clone of the caller's list. On OK, changed local settings are written by
 * compiling and elevating a generated program, and the edited list becomes the result; on any
 * close the BoardRemote is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
  /// <summary>
  /// The caller sets SchedulerList before showing the dialog and reads it back after it closes.
  /// </summary>
  public class SchedulerSettingsDialog : Form
  {
    /// <summary>
    /// Holds the working scheduler list and raises status events. It is created in the constructor,
    /// then disposed and set to null in OnClosing; handlers return early once it is null.
    /// </summary>
    private BoardRemote                    m_board_remote;
    /// <summary>
    /// Holds the caller's list, which serves as the Reset baseline and as the result on Cancel. On
    /// OK it is replaced by the edited list.
    /// </summary>
    private BoardRemote.Schedulers         m_external_scheduler_list;
    /// <summary>
    /// Filled once in the constructor with this computer's entries removed. The combo box items
    /// follow its order, so a combo index addresses the same entry here.
    /// </summary>
    private BoardRemote.Schedulers         m_discovered_scheduler_list;

    /// <summary>
    /// Baseline local settings, recorded by ToGuiLocalScheduler and compared by
    /// EnableDisableResetButton.
    /// </summary>
    private bool                           m_external_remote_access_enabled;
    private int                            m_external_port;
    private string                         m_external_password;

    /// <summary>
    /// Container for the designer-created image list and tool tip; it is disposed in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel m_tlp_local;
    private System.Windows.Forms.CheckBox m_chk_remote_access;
    private System.Windows.Forms.Label m_lbl_local_port;
    private System.Windows.Forms.NumericUpDown m_nmb_local_port;
    private System.Windows.Forms.Label m_lbl_local_password;
    private System.Windows.Forms.TextBox m_txt_local_password;
    private System.Windows.Forms.GroupBox m_grp_local;
    private System.Windows.Forms.TableLayoutPanel m_tlp_remote;
    private System.Windows.Forms.ListView m_lv_status;
    private System.Windows.Forms.Label m_lbl_remote_address;
    private System.Windows.Forms.Label m_lbl_remote_port;
    private System.Windows.Forms.Label m_lbl_remote_password;
    private System.Windows.Forms.TextBox m_txt_remote_address;
    private System.Windows.Forms.TextBox m_txt_remote_password;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private System.Windows.Forms.ColumnHeader columnHeader3;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.Label m_lbl_remote_status;
    private System.Windows.Forms.Button m_btn_add;
    private System.Windows.Forms.Button m_btn_remove;
    private System.Windows.Forms.Button m_btn_remove_all;
    private System.Windows.Forms.TableLayoutPanel m_tlp_remote_buttons;
    private System.Windows.Forms.GroupBox m_grp_remote;
    private System.Windows.Forms.TableLayoutPanel m_tlp_buttons;
    private System.Windows.Forms.Button m_btn_reset;
    private System.Windows.Forms.Button m_btn_ok;
    private System.Windows.Forms.Button m_btn_cancel;
    private System.Windows.Forms.TableLayoutPanel m_tlp_main;
    private System.Windows.Forms.NumericUpDown m_nmb_remote_port;
    private System.Windows.Forms.ImageList m_img_list;
    private System.Windows.Forms.TextBox m_txt_remote_status;
    private System.Windows.Forms.ToolTip m_tool_tip;
    private System.Windows.Forms.TableLayoutPanel m_tlp_local_sub1;
    private System.Windows.Forms.Label m_lbl_local_address;
    private System.Windows.Forms.TextBox m_txt_local_address;
    private System.Windows.Forms.TableLayoutPanel m_tlp_local_sub2;
    private System.Windows.Forms.TabControl m_tc_remote;
    private System.Windows.Forms.TabPage m_tp_remote_manual;
    private System.Windows.Forms.TableLayoutPanel m_tlp_remote_manual;
    private System.Windows.Forms.TabPage m_tp_remote_auto;
    private System.Windows.Forms.TableLayoutPanel m_tlp_remote_auto;
    private System.Windows.Forms.Label m_lbl_remote_auto_address;
    private System.Windows.Forms.Label m_lbl_remote_auto_password;
    private System.Windows.Forms.ComboBox m_cmb_remote_auto_address;
    private System.Windows.Forms.TextBox m_txt_remote_auto_password;
    
    /// <summary>
    /// m_board_remote must exist before anything sets SchedulerList, because the setter writes a
    /// clone into it. The constructor waits for discovery to return.
    /// </summary>
    public SchedulerSettingsDialog ()
    {
      m_board_remote = new BoardRemote ();
      // Subscribed before any list is set, so status changes from the start reach the handler.
      m_board_remote.SchedulerStatusChanged += new EventHandler (m_board_remote_OnSchedulerStatusChanged);
      DiscoverSchedulers ();

      InitializeComponent ();
    }

    /// <summary>
    /// The controls are filled here rather than in the constructor, so a SchedulerList set after
    /// construction is what gets shown.
    /// </summary>
    protected override void OnLoad (System.EventArgs e)
    {
      base.OnLoad (e);

      // The local settings go first because they record the baseline that
      // ToGuiRemoteSchedulersStatus then compares against when it enables Reset.
      ToGuiLocalScheduler ();
      ToGuiRemoteSchedulersStatus ();
    }

    /// <summary>
    /// Runs for every close. Only OK applies changes, while the board connection is released in
    /// every case.
    /// </summary>
    protected override void OnClosing (System.ComponentModel.CancelEventArgs e)
    {
      base.OnClosing (e);

      // The OK and Cancel buttons carry DialogResult values from InitializeComponent, so this test
      // tells which of them closed the dialog.
      if (DialogResult == DialogResult.OK)
      {
        FromGuiLocalScheduler ();

        // Taken before the Dispose below; on Cancel the list set by the caller is returned
        // unchanged.
        m_external_scheduler_list = m_board_remote.SchedulerList;
      }

      // The board connection is released here, not in Dispose.
      if (m_board_remote != null)
      {
        m_board_remote.Dispose ();
        m_board_remote = null;
      }
    }

    /// <summary>
    /// Gets or sets the caller's scheduler list.
    /// </summary>
    public BoardRemote.Schedulers SchedulerList
    {
      get
      {
        // Returns the caller's own list until OK is pressed; after that it returns the edited
        // list.
        return m_external_scheduler_list;
      }
      set
      {
        m_external_scheduler_list = value;
        // The caller's list is kept as the baseline for Reset and for the result on Cancel, while
        // edits go to a clone, so the caller's object stays as it was until OK. The value must not
        // be null and must be set before the dialog loads, since the Reset check reads its Count.
        m_board_remote.SchedulerList = (BoardRemote.Schedulers)value.Clone ();
      }
    }

    /// <summary>
    /// Rebuilds the status list whenever BoardRemote reports a change in a scheduler's state.
    /// </summary>
    private void m_board_remote_OnSchedulerStatusChanged (object sender, EventArgs e)
    {
      // Status changes can arrive off the UI thread; the handler re-enters itself on the UI thread
      // before touching controls.
      if (InvokeRequired)
      {
        BeginInvoke (new EventHandler (m_board_remote_OnSchedulerStatusChanged), new object[] {sender, e});
        return;
      }

      // A call queued through BeginInvoke can still run after OnClosing has disposed and cleared
      // the board; this test stops it there.
      if (m_board_remote == null)
        return;

      ToGuiRemoteSchedulersStatus ();
    }

    /// <summary>
    /// Fills m_discovered_scheduler_list through BoardRemote and then strips out any entries that
    /// point at this computer.
    /// </summary>
    private void DiscoverSchedulers ()
    {
      // Runs before InitializeComponent, so the list already exists when OnLoad fills the combo.
      m_discovered_scheduler_list = m_board_remote.DiscoverSchedulers (1);

      // Discards the scheduler of this computer
      try
      {
        // If the host lookup throws, the empty catch below leaves the discovered list as it is,
        // including any entries for this computer.
        IPHostEntry ipentry = Dns.GetHostEntry (Dns.GetHostName ());

        // FindIndexByRemoteAddress yields one index, so each host name, alias and address removes
        // at most one entry.
        int pos = m_discovered_scheduler_list.FindIndexByRemoteAddress (ipentry.HostName);
        if (pos != -1){
          m_discovered_scheduler_list.RemoveAt (pos);
        }

        foreach (string alias in ipentry.Aliases)
        {
          pos = m_discovered_scheduler_list.FindIndexByRemoteAddress (alias);
          if (pos != -1){
            m_discovered_scheduler_list.RemoveAt (pos);
          }
        }

        foreach (IPAddress address in ipentry.AddressList)
        {
          pos = m_discovered_scheduler_list.FindIndexByRemoteAddress (address.ToString ());
          if (pos != -1){
            m_discovered_scheduler_list.RemoveAt (pos);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Shows the host name and the local scheduler settings read from Board, then records them as
    /// the baseline. Each control assignment fires LocalSchedulerSettingsChanged against the old
    /// baseline; the final Reset state is set afterwards by ToGuiRemoteSchedulersStatus.
    /// </summary>
    private void ToGuiLocalScheduler ()
    {
      bool remote_access_enabled = false;
      IPHostEntry ipentry;
      string password = "";

      try
      {
        // Only a SocketException becomes "Unknown"; any other exception from the lookup propagates
        // out of this method.
        ipentry = Dns.GetHostEntry (Dns.GetHostName ());
        m_txt_local_address.Text = ipentry.HostName;
      }
      catch (System.Net.Sockets.SocketException)
      {
        m_txt_local_address.Text = "Unknown";
      }


      // A port above the control's Maximum of 9999 makes this assignment throw.
      m_nmb_local_port.Value = Board.GetSchedulerIpPort ();
      Board.GetSchedulerRemoteAccess (ref remote_access_enabled, ref password);

      m_chk_remote_access.Checked = remote_access_enabled;
      m_txt_local_password.Text = password;

      // These values are the baseline against which Reset is enabled.
      m_external_remote_access_enabled = m_chk_remote_access.Checked;
      // The port baseline is read back from the control as an int, so it compares exactly with the
      // control's Value in EnableDisableResetButton.
      m_external_port = (int)m_nmb_local_port.Value;
      m_external_password = password;
    }

    /// <summary>
    /// Rebuilds the status list and the discovery combo from scratch, then refreshes button states.
    /// It is called on load, after Add, after Reset and on every status event.
    /// </summary>
    private void ToGuiRemoteSchedulersStatus ()
    {
      // BeginUpdate and EndUpdate hold off redrawing while the list is cleared and refilled.
      m_lv_status.BeginUpdate ();
      m_lv_status.Items.Clear ();

      string img_key;
      ListViewItem lv_item;
      foreach (BoardRemote.Scheduler scheduler in m_board_remote.SchedulerList)
      {
        // The local-host entry is never shown; Remove All keeps it.
        if (!scheduler.IsRemoteAddressLocalHost)
        {
          // Image keys must match the names given to m_img_list in InitializeComponent; any status
          // other than "Unknown" or "OK" shows the error icon.
          if (scheduler.Status == "Unknown")
            img_key = "status_unknown.png";
          else if (scheduler.Status == "OK")
            img_key = "status_ok.png";
          else
            img_key = "status_error.png";

          // The first column shows only the status icon. The sub-items fill the address, port and
          // password columns in that order.
          lv_item = new ListViewItem ("", img_key);
          lv_item.SubItems.Add (scheduler.RemoteAddress);
          lv_item.SubItems.Add (scheduler.RemotePort.ToString());
          lv_item.SubItems.Add (scheduler.Password);
          // The selection handler reads the scheduler back from Tag.
          lv_item.Tag = scheduler;
          m_lv_status.Items.Add (lv_item);
        }
      }

      m_lv_status.EndUpdate ();

      // Because the combo is refilled each time, its selection resets to the first discovered
      // entry.
      m_cmb_remote_auto_address.Items.Clear ();
      foreach (BoardRemote.Scheduler scheduler in m_discovered_scheduler_list)
      {
        // Example: address "host1" and port 3000 give "host1/3000".
        m_cmb_remote_auto_address.Items.Add (scheduler.RemoteAddress + '/' + scheduler.RemotePort);
      }

      if (m_cmb_remote_auto_address.Items.Count > 0)
      {
        // Setting SelectedIndex fires RemoteSchedulerSettingsChanged through the handler wired in
        // InitializeComponent.
        m_cmb_remote_auto_address.SelectedIndex = 0;
        m_cmb_remote_auto_address.Enabled = true;
        m_txt_remote_auto_password.Enabled = true;
      }
      else
      {
        m_cmb_remote_auto_address.Enabled = false;
        m_txt_remote_auto_password.Enabled = false;
      }

      EnableDisableRemoteSchedulerButtons ();
      EnableDisableResetButton ();

      // Refreshes the detail fields and buttons from the rebuilt list.
      m_lv_status_SelectedIndexChanged (this, EventArgs.Empty);
    }

    /// <summary>
    /// Called only on OK. It writes the local settings and then pushes the working list back to
    /// BoardRemote.
    /// </summary>
    private void FromGuiLocalScheduler ()
    {
      try
      {
        // A failure is logged and shown, but the dialog still closes and the list is still
        // reassigned below.
        SetSchedulerConfig ();
      }
      catch (Exception ex)
      {
        ExceptionHandling.HandleException (ex, ExceptionHandling.OutputMode.LOG_AND_SHOW);
      }

      // This forces the scheduler client to reconnect with the server
      BoardRemote.Schedulers schedulers = m_board_remote.SchedulerList;
      m_board_remote.SchedulerList = schedulers;
    }

    /// <summary>
    /// Returns the full C# source of a small program with a Main method that writes the port and
    /// remote-access settings through Board.
    /// </summary>
    private string CreateProgramForSettingSchedulerConfig (bool remote_enabled, ushort ip_port, string password)
    {
      // The password is passed as Base64 so that no character of it can alter the generated code
      string password_base64 = Convert.ToBase64String (System.Text.Encoding.UTF8.GetBytes (password ?? ""));

      // bool.ToString gives "True" or "False", so ToLower makes a C# literal. Example: false, 3000
      // and "ab" give SetSchedulerIpPort (3000) and SetSchedulerRemoteAccess (false, ...
      // ("YWI="))). Errors inside the generated program appear in its own message box and do not
      // reach this dialog.
      return "using System;\r\n"
            +"using System.Windows.Forms;\r\n"
            +"using brabevex.I2cApi.DotNet;\r\n\r\n"
            +"namespace MyNamespace\r\n"
            +"{\r\n"
            +"  public class MyClass\r\n"
            +"  {\r\n"
            +"    [STAThread]\r\n"
            +"    public static void Main()\r\n"
            +"    {\r\n"
            +"      try\r\n"
            +"      {\r\n"
            +"        Board.SetSchedulerIpPort (" + ip_port + ");\r\n"
            +"        Board.SetSchedulerRemoteAccess (" + remote_enabled.ToString().ToLower () + ", System.Text.Encoding.UTF8.GetString (Convert.FromBase64String (\"" + password_base64 + "\")));\r\n"
            +"      }\r\n"
            +"      catch (System.Exception ex)\r\n"
            +"      {\r\n"
            +"        MessageBox.Show (ex.Message, \"Error\", MessageBoxButtons.OK, MessageBoxIcon.Error);\r\n"
            +"      }\r\n"
            +"    }\r\n"
            +"  }\r\n"
            +"}\r\n";
    }

    /// <summary>
    /// Writes the local settings by generating, compiling and running an elevated program. Compile
    /// errors are thrown to FromGuiLocalScheduler.
    /// </summary>
    private void SetSchedulerConfig ()
    {
      ScriptCompilerExecutor compiler;

      bool remote_enabled = m_chk_remote_access.Checked;
      // The port control's Maximum of 9999 keeps this cast within ushort.
      ushort ip_port = (ushort)m_nmb_local_port.Value;
      string password = m_txt_local_password.Text;

      
      bool old_remote_enabled = false;
      // The current values are read again from Board rather than taken from the baseline, so the
      // comparison below reflects the board's present state.
      ushort old_ip_port = Board.GetSchedulerIpPort ();
      string old_password = "";
      Board.GetSchedulerRemoteAccess (ref old_remote_enabled, ref old_password);

      // Unchanged settings skip the elevated run of a compiled program.
      if (remote_enabled == old_remote_enabled &&
          ip_port == old_ip_port &&
          password == old_password)
      {
        // No changes ==> nothing to do
        return;
      }

      // SourceCode and ReferenceAssemblies must both be set before Compile, and Compile must run
      // before ExecuteElevated and Delete.
      compiler = new ScriptCompilerExecutor ();
      compiler.SourceCode = CreateProgramForSettingSchedulerConfig (remote_enabled, ip_port, password);

      // Determine assemblies to reference

      string i2capi_assembly = null;
      string system_assembly = null;
      // The loop stops once both assemblies are found; names are matched by prefix.
      foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies ())
      {
        if (a.FullName.StartsWith ("i2capi"))
        {
          i2capi_assembly = a.Location;
          if (system_assembly != null)
            break;
        }

        if (a.FullName.StartsWith ("System.Windows.Forms"))
        {
          system_assembly = a.Location;
          if (i2capi_assembly != null)
            break;
        }
      }
     
      // The generated code uses Board from the API assembly and MessageBox from Windows Forms, so
      // these are the two references it needs.
      compiler.ReferenceAssemblies = new string[] {i2capi_assembly, system_assembly};

      // Compile and then execute

      compiler.Compile ();

      // Only the first compile error is reported.
      if (compiler.Error != null && compiler.Error.Length != 0)
      {
        // FromGuiLocalScheduler catches this exception, logs it and shows it.
        throw new Exception (compiler.Error[0]);
      }

      try
      {
        compiler.ExecuteElevated ();
      }
      finally
      {
        // The compiled program is deleted even when the elevated run throws.
        compiler.Delete ();
      }
    }

    /// <summary>
    /// Add depends on the active tab, Remove on a manual-tab match, and Remove All on whether the
    /// status list has any rows.
    /// </summary>
    private void EnableDisableRemoteSchedulerButtons ()
    {
      if (m_tc_remote.SelectedTab == m_tp_remote_manual)
      {
        // Any non-empty address enables Add; the address format is not checked here.
        if (m_txt_remote_address.Text == "")
          m_btn_add.Enabled = false;
        else
          m_btn_add.Enabled = true;

        bool onlist = false;
        foreach (BoardRemote.Scheduler s in m_board_remote.SchedulerList)
        {
          // The password is not compared, so Remove is enabled for a matching address and port
          // whatever password is typed.
          if ((m_txt_remote_address.Text == s.RemoteAddress) &&
              (m_nmb_remote_port.Value == s.RemotePort) &&
              !s.IsRemoteAddressLocalHost)
          {
            onlist = true;
            break;
          }
        }
        m_btn_remove.Enabled = onlist;
      }
      else
      {
        if (m_cmb_remote_auto_address.Items.Count == 0)
          m_btn_add.Enabled = false;
        else
          m_btn_add.Enabled = true;
        
        // Removal works from the manual fields only, so it is never offered on the discovery tab.
        m_btn_remove.Enabled = false;
      }

      // The list view leaves out the local-host entry, so Remove All is disabled when only that
      // entry remains in the scheduler list.
      if (m_lv_status.Items.Count == 0)
      {
        m_btn_remove_all.Enabled = false;
        return;
      }

      m_btn_remove_all.Enabled = true;
    }

    /// <summary>
    /// Enables Reset when any local setting differs from the baseline or the working list differs
    /// from the caller's list.
    /// </summary>
    private void EnableDisableResetButton ()
    {
      bool modification = false;

      if (m_chk_remote_access.Checked != m_external_remote_access_enabled)
      {
        modification = true;
      }

      if (m_nmb_local_port.Value != m_external_port)
      {
        modification = true;
      }

      if (m_txt_local_password.Text != m_external_password)
      {
        modification = true;
      }

      // Comparing counts first keeps the index loop below within the bounds of both lists.
      if (m_board_remote.SchedulerList.Count != m_external_scheduler_list.Count)
      {
        modification = true;
      }
      else
      {
        // The comparison is by position, so the same schedulers in another order, such as after a
        // re-add, still enable Reset.
        for (int i = 0; i < m_board_remote.SchedulerList.Count; i++)
        {
          if (!m_board_remote.SchedulerList[i].Equals (m_external_scheduler_list[i]))
          {
            modification = true;
            break;
          }
        }
      }

      m_btn_reset.Enabled = modification;
    }
    
    /// <summary>
    /// Wired to the remote-access check box, the local port and the local password.
    /// </summary>
    private void LocalSchedulerSettingsChanged(object sender, System.EventArgs e)
    {
      EnableDisableResetButton ();
    }

    /// <summary>
    /// Wired to the tab control, the manual address, port and password fields, the discovery combo
    /// and its password field.
    /// </summary>
    private void RemoteSchedulerSettingsChanged (object sender, System.EventArgs e)
    {
      EnableDisableRemoteSchedulerButtons ();
      EnableDisableResetButton ();
    }
    
    /// <summary>
    /// Adds a scheduler either from the manual fields or from the selected discovered entry. An
    /// entry with the same address and port is replaced, and the status list is then rebuilt.
    /// </summary>
    private void m_btn_add_Click(object sender, System.EventArgs e)
    {
      BoardRemote.Scheduler scheduler;

      if (m_tc_remote.SelectedTab == m_tp_remote_manual)
      {
        // The port control's Maximum of 9999 keeps this cast within ushort.
        scheduler = new BoardRemote.Scheduler (m_txt_remote_address.Text,
                                               (ushort)m_nmb_remote_port.Value,
                                               m_txt_remote_password.Text);
      }
      else
      {
        // Combo entries were added in the order of m_discovered_scheduler_list, so the selected
        // index addresses the same scheduler. Cloning keeps the typed password off the discovered
        // entry.
        scheduler = (BoardRemote.Scheduler)m_discovered_scheduler_list[m_cmb_remote_auto_address.SelectedIndex].Clone ();
        scheduler.Password = m_txt_remote_auto_password.Text;
      }

      // Not allowed to add scheduler of this computer
      if (scheduler.IsRemoteAddressLocalHost)
        return;

      BoardRemote.Schedulers schedulers = m_board_remote.SchedulerList;
      
      // Remove scheduler if already in the list
      foreach (BoardRemote.Scheduler s in schedulers)
      {
        // Matching on address and port only means a changed password replaces the old entry. For
        // example, re-adding host1/3000 with a new password drops the old host1/3000 and appends
        // the new one at the end.
        if ((scheduler.RemoteAddress == s.RemoteAddress) &&
            (scheduler.RemotePort == s.RemotePort))
        {
          // The break right after Remove keeps the loop from advancing over the modified
          // collection.
          schedulers.Remove (s);
          break;
        }
      }

      // Add and set
      schedulers.Add (scheduler);
      // The edited list is assigned back so that BoardRemote takes up the change.
      m_board_remote.SchedulerList = schedulers;

      ToGuiRemoteSchedulersStatus ();
      EnableDisableRemoteSchedulerButtons ();
    }

    /// <summary>
    /// Removes the first scheduler whose address and port equal the manual fields.
    /// </summary>
    private void m_btn_remove_Click(object sender, System.EventArgs e)
    {
      BoardRemote.Scheduler scheduler;
      BoardRemote.Schedulers schedulers = m_board_remote.SchedulerList;

      for (int pos = 0; pos < schedulers.Count; pos++)
      {
        scheduler = schedulers[pos];
        if ((m_txt_remote_address.Text == scheduler.RemoteAddress) &&
            (m_nmb_remote_port.Value == scheduler.RemotePort))
        {
          schedulers.Remove (scheduler);
          break;
        }
      }

      m_board_remote.SchedulerList = schedulers;

      EnableDisableRemoteSchedulerButtons ();
    }

    /// <summary>
    /// Empties the working list but keeps the local-host entry, which the status list never shows.
    /// </summary>
    private void m_btn_remove_all_Click(object sender, System.EventArgs e)
    {
      BoardRemote.Scheduler local_scheduler = null;
      BoardRemote.Schedulers schedulers = m_board_remote.SchedulerList;

      // Find local host scheduler to keep it
      foreach (BoardRemote.Scheduler s in schedulers)
      {
        if (s.IsRemoteAddressLocalHost)
        {
          local_scheduler = s;
          break;
        }
      }
      
      // local_scheduler is held in a local variable, so it survives Clear and is added back below.
      schedulers.Clear ();
      
      // Clear and keep only local host scheduler
      if (local_scheduler != null)
        schedulers.Add (local_scheduler);
      
      m_board_remote.SchedulerList = schedulers;

      EnableDisableRemoteSchedulerButtons ();
    }

    /// <summary>
    /// Restores the caller's list and reloads the local settings.
    /// </summary>
    private void m_btn_reset_Click(object sender, System.EventArgs e)
    {
      // ToGuiLocalScheduler then reloads the local settings from the board and records them again
      // as the baseline.
      m_board_remote.SchedulerList = m_external_scheduler_list;

      ToGuiLocalScheduler ();
      ToGuiRemoteSchedulersStatus ();
    }

    /// <summary>
    /// Copies the selected scheduler into the manual fields and status box, then refreshes the
    /// button states.
    /// </summary>
    private void m_lv_status_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      BoardRemote.Scheduler scheduler;
      foreach (ListViewItem item in m_lv_status.SelectedItems)
      {
        // Only the first selected item is used; switching to the manual tab makes Remove act on
        // it.
        scheduler = item.Tag as BoardRemote.Scheduler;
        m_txt_remote_address.Text = scheduler.RemoteAddress;
        // Assigning a port above the control's Maximum of 9999 throws here, just as it does for
        // the local port.
        m_nmb_remote_port.Value = scheduler.RemotePort;
        m_txt_remote_password.Text = scheduler.Password;
        m_txt_remote_status.Text = scheduler.Status;
        // Changing the tab also fires RemoteSchedulerSettingsChanged through the tab control's
        // handler.
        m_tc_remote.SelectedTab = m_tp_remote_manual;

        RemoteSchedulerSettingsChanged (this, EventArgs.Empty);

        return;
      }

      // With no selection the manual fields keep their last values.
      m_txt_remote_status.Text = "";
      // ToGuiRemoteSchedulersStatus also reaches this path after each rebuild, since a rebuilt
      // list has no selection.
      RemoteSchedulerSettingsChanged (this, EventArgs.Empty);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          // components holds m_img_list and m_tool_tip.
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Builds and lays out the controls, applies localized resources and tool tips, and wires the
    /// change handlers. It also gives the images the keys that ToGuiRemoteSchedulersStatus uses,
    /// caps both port controls at 9999 with a starting value of 3000, and assigns the OK and Cancel
    /// results that OnClosing tests.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerSettingsDialog));
      this.m_tlp_local = new System.Windows.Forms.TableLayoutPanel();
      this.m_chk_remote_access = new System.Windows.Forms.CheckBox();
      this.m_tlp_local_sub1 = new System.Windows.Forms.TableLayoutPanel();
      this.m_nmb_local_port = new System.Windows.Forms.NumericUpDown();
      this.m_lbl_local_port = new System.Windows.Forms.Label();
      this.m_txt_local_address = new System.Windows.Forms.TextBox();
      this.m_lbl_local_address = new System.Windows.Forms.Label();
      this.m_tlp_local_sub2 = new System.Windows.Forms.TableLayoutPanel();
      this.m_lbl_local_password = new System.Windows.Forms.Label();
      this.m_txt_local_password = new System.Windows.Forms.TextBox();
      this.m_grp_local = new System.Windows.Forms.GroupBox();
      this.m_tlp_remote = new System.Windows.Forms.TableLayoutPanel();
      this.m_tlp_remote_buttons = new System.Windows.Forms.TableLayoutPanel();
      this.m_btn_add = new System.Windows.Forms.Button();
      this.m_btn_remove_all = new System.Windows.Forms.Button();
      this.m_btn_remove = new System.Windows.Forms.Button();
      this.m_lv_status = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.m_img_list = new System.Windows.Forms.ImageList(this.components);
      this.m_lbl_remote_status = new System.Windows.Forms.Label();
      this.m_txt_remote_status = new System.Windows.Forms.TextBox();
      this.m_tc_remote = new System.Windows.Forms.TabControl();
      this.m_tp_remote_manual = new System.Windows.Forms.TabPage();
      this.m_tlp_remote_manual = new System.Windows.Forms.TableLayoutPanel();
      this.m_lbl_remote_address = new System.Windows.Forms.Label();
      this.m_txt_remote_address = new System.Windows.Forms.TextBox();
      this.m_txt_remote_password = new System.Windows.Forms.TextBox();
      this.m_lbl_remote_password = new System.Windows.Forms.Label();
      this.m_lbl_remote_port = new System.Windows.Forms.Label();
      this.m_nmb_remote_port = new System.Windows.Forms.NumericUpDown();
      this.m_tp_remote_auto = new System.Windows.Forms.TabPage();
      this.m_tlp_remote_auto = new System.Windows.Forms.TableLayoutPanel();
      this.m_lbl_remote_auto_address = new System.Windows.Forms.Label();
      this.m_lbl_remote_auto_password = new System.Windows.Forms.Label();
      this.m_cmb_remote_auto_address = new System.Windows.Forms.ComboBox();
      this.m_txt_remote_auto_password = new System.Windows.Forms.TextBox();
      this.m_grp_remote = new System.Windows.Forms.GroupBox();
      this.m_tlp_buttons = new System.Windows.Forms.TableLayoutPanel();
      this.m_btn_reset = new System.Windows.Forms.Button();
      this.m_btn_ok = new System.Windows.Forms.Button();
      this.m_btn_cancel = new System.Windows.Forms.Button();
      this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
      this.m_tool_tip = new System.Windows.Forms.ToolTip(this.components);
      this.m_tlp_local.SuspendLayout();
      this.m_tlp_local_sub1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nmb_local_port)).BeginInit();
      this.m_tlp_local_sub2.SuspendLayout();
      this.m_grp_local.SuspendLayout();
      this.m_tlp_remote.SuspendLayout();
      this.m_tlp_remote_buttons.SuspendLayout();
      this.m_tc_remote.SuspendLayout();
      this.m_tp_remote_manual.SuspendLayout();
      this.m_tlp_remote_manual.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nmb_remote_port)).BeginInit();
      this.m_tp_remote_auto.SuspendLayout();
      this.m_tlp_remote_auto.SuspendLayout();
      this.m_grp_remote.SuspendLayout();
      this.m_tlp_buttons.SuspendLayout();
      this.m_tlp_main.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tlp_local
      // 
      resources.ApplyResources(this.m_tlp_local, "m_tlp_local");
      this.m_tlp_local.Controls.Add(this.m_chk_remote_access, 0, 0);
      this.m_tlp_local.Controls.Add(this.m_tlp_local_sub1, 1, 0);
      this.m_tlp_local.Controls.Add(this.m_tlp_local_sub2, 1, 1);
      this.m_tlp_local.Name = "m_tlp_local";
      this.m_tool_tip.SetToolTip(this.m_tlp_local, resources.GetString("m_tlp_local.ToolTip"));
      // 
      // m_chk_remote_access
      // 
      resources.ApplyResources(this.m_chk_remote_access, "m_chk_remote_access");
      this.m_chk_remote_access.Name = "m_chk_remote_access";
      this.m_tool_tip.SetToolTip(this.m_chk_remote_access, resources.GetString("m_chk_remote_access.ToolTip"));
      this.m_chk_remote_access.UseVisualStyleBackColor = true;
      this.m_chk_remote_access.CheckedChanged += new System.EventHandler(this.LocalSchedulerSettingsChanged);
      // 
      // m_tlp_local_sub1
      // 
      resources.ApplyResources(this.m_tlp_local_sub1, "m_tlp_local_sub1");
      this.m_tlp_local_sub1.Controls.Add(this.m_nmb_local_port, 3, 0);
      this.m_tlp_local_sub1.Controls.Add(this.m_lbl_local_port, 2, 0);
      this.m_tlp_local_sub1.Controls.Add(this.m_txt_local_address, 1, 0);
      this.m_tlp_local_sub1.Controls.Add(this.m_lbl_local_address, 0, 0);
      this.m_tlp_local_sub1.Name = "m_tlp_local_sub1";
      this.m_tool_tip.SetToolTip(this.m_tlp_local_sub1, resources.GetString("m_tlp_local_sub1.ToolTip"));
      // 
      // m_nmb_local_port
      // 
      resources.ApplyResources(this.m_nmb_local_port, "m_nmb_local_port");
      this.m_nmb_local_port.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.m_nmb_local_port.Name = "m_nmb_local_port";
      this.m_tool_tip.SetToolTip(this.m_nmb_local_port, resources.GetString("m_nmb_local_port.ToolTip"));
      this.m_nmb_local_port.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.m_nmb_local_port.ValueChanged += new System.EventHandler(this.LocalSchedulerSettingsChanged);
      // 
      // m_lbl_local_port
      // 
      resources.ApplyResources(this.m_lbl_local_port, "m_lbl_local_port");
      this.m_lbl_local_port.Name = "m_lbl_local_port";
      this.m_tool_tip.SetToolTip(this.m_lbl_local_port, resources.GetString("m_lbl_local_port.ToolTip"));
      // 
      // m_txt_local_address
      // 
      resources.ApplyResources(this.m_txt_local_address, "m_txt_local_address");
      this.m_txt_local_address.Name = "m_txt_local_address";
      this.m_txt_local_address.ReadOnly = true;
      this.m_tool_tip.SetToolTip(this.m_txt_local_address, resources.GetString("m_txt_local_address.ToolTip"));
      // 
      // m_lbl_local_address
      // 
      resources.ApplyResources(this.m_lbl_local_address, "m_lbl_local_address");
      this.m_lbl_local_address.Name = "m_lbl_local_address";
      this.m_tool_tip.SetToolTip(this.m_lbl_local_address, resources.GetString("m_lbl_local_address.ToolTip"));
      // 
      // m_tlp_local_sub2
      // 
      resources.ApplyResources(this.m_tlp_local_sub2, "m_tlp_local_sub2");
      this.m_tlp_local_sub2.Controls.Add(this.m_lbl_local_password, 0, 0);
      this.m_tlp_local_sub2.Controls.Add(this.m_txt_local_password, 1, 0);
      this.m_tlp_local_sub2.Name = "m_tlp_local_sub2";
      this.m_tool_tip.SetToolTip(this.m_tlp_local_sub2, resources.GetString("m_tlp_local_sub2.ToolTip"));
      // 
      // m_lbl_local_password
      // 
      resources.ApplyResources(this.m_lbl_local_password, "m_lbl_local_password");
      this.m_lbl_local_password.Name = "m_lbl_local_password";
      this.m_tool_tip.SetToolTip(this.m_lbl_local_password, resources.GetString("m_lbl_local_password.ToolTip"));
      // 
      // m_txt_local_password
      // 
      resources.ApplyResources(this.m_txt_local_password, "m_txt_local_password");
      this.m_txt_local_password.Name = "m_txt_local_password";
      this.m_tool_tip.SetToolTip(this.m_txt_local_password, resources.GetString("m_txt_local_password.ToolTip"));
      this.m_txt_local_password.TextChanged += new System.EventHandler(this.LocalSchedulerSettingsChanged);
      // 
      // m_grp_local
      // 
      resources.ApplyResources(this.m_grp_local, "m_grp_local");
      this.m_grp_local.Controls.Add(this.m_tlp_local);
      this.m_grp_local.Name = "m_grp_local";
      this.m_grp_local.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_local, resources.GetString("m_grp_local.ToolTip"));
      // 
      // m_tlp_remote
      // 
      resources.ApplyResources(this.m_tlp_remote, "m_tlp_remote");
      this.m_tlp_remote.Controls.Add(this.m_tlp_remote_buttons, 0, 4);
      this.m_tlp_remote.Controls.Add(this.m_lv_status, 0, 0);
      this.m_tlp_remote.Controls.Add(this.m_lbl_remote_status, 0, 2);
      this.m_tlp_remote.Controls.Add(this.m_txt_remote_status, 0, 3);
      this.m_tlp_remote.Controls.Add(this.m_tc_remote, 0, 1);
      this.m_tlp_remote.Name = "m_tlp_remote";
      this.m_tool_tip.SetToolTip(this.m_tlp_remote, resources.GetString("m_tlp_remote.ToolTip"));
      // 
      // m_tlp_remote_buttons
      // 
      resources.ApplyResources(this.m_tlp_remote_buttons, "m_tlp_remote_buttons");
      this.m_tlp_remote_buttons.Controls.Add(this.m_btn_add, 0, 0);
      this.m_tlp_remote_buttons.Controls.Add(this.m_btn_remove_all, 2, 0);
      this.m_tlp_remote_buttons.Controls.Add(this.m_btn_remove, 1, 0);
      this.m_tlp_remote_buttons.Name = "m_tlp_remote_buttons";
      this.m_tool_tip.SetToolTip(this.m_tlp_remote_buttons, resources.GetString("m_tlp_remote_buttons.ToolTip"));
      // 
      // m_btn_add
      // 
      resources.ApplyResources(this.m_btn_add, "m_btn_add");
      this.m_btn_add.Name = "m_btn_add";
      this.m_tool_tip.SetToolTip(this.m_btn_add, resources.GetString("m_btn_add.ToolTip"));
      this.m_btn_add.UseVisualStyleBackColor = true;
      this.m_btn_add.Click += new System.EventHandler(this.m_btn_add_Click);
      // 
      // m_btn_remove_all
      // 
      resources.ApplyResources(this.m_btn_remove_all, "m_btn_remove_all");
      this.m_btn_remove_all.Name = "m_btn_remove_all";
      this.m_tool_tip.SetToolTip(this.m_btn_remove_all, resources.GetString("m_btn_remove_all.ToolTip"));
      this.m_btn_remove_all.UseVisualStyleBackColor = true;
      this.m_btn_remove_all.Click += new System.EventHandler(this.m_btn_remove_all_Click);
      // 
      // m_btn_remove
      // 
      resources.ApplyResources(this.m_btn_remove, "m_btn_remove");
      this.m_btn_remove.Name = "m_btn_remove";
      this.m_tool_tip.SetToolTip(this.m_btn_remove, resources.GetString("m_btn_remove.ToolTip"));
      this.m_btn_remove.UseVisualStyleBackColor = true;
      this.m_btn_remove.Click += new System.EventHandler(this.m_btn_remove_Click);
      // 
      // m_lv_status
      // 
      resources.ApplyResources(this.m_lv_status, "m_lv_status");
      this.m_lv_status.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
      this.m_lv_status.FullRowSelect = true;
      this.m_lv_status.GridLines = true;
      this.m_lv_status.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
      this.m_lv_status.HideSelection = false;
      this.m_lv_status.Name = "m_lv_status";
      this.m_lv_status.SmallImageList = this.m_img_list;
      this.m_tool_tip.SetToolTip(this.m_lv_status, resources.GetString("m_lv_status.ToolTip"));
      this.m_lv_status.UseCompatibleStateImageBehavior = false;
      this.m_lv_status.View = System.Windows.Forms.View.Details;
      this.m_lv_status.SelectedIndexChanged += new System.EventHandler(this.m_lv_status_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      resources.ApplyResources(this.columnHeader1, "columnHeader1");
      // 
      // columnHeader2
      // 
      resources.ApplyResources(this.columnHeader2, "columnHeader2");
      // 
      // columnHeader3
      // 
      resources.ApplyResources(this.columnHeader3, "columnHeader3");
      // 
      // columnHeader4
      // 
      resources.ApplyResources(this.columnHeader4, "columnHeader4");
      // 
      // m_img_list
      // 
      this.m_img_list.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_img_list.ImageStream")));
      this.m_img_list.TransparentColor = System.Drawing.Color.Transparent;
      this.m_img_list.Images.SetKeyName(0, "status_ok.png");
      this.m_img_list.Images.SetKeyName(1, "status_error.png");
      this.m_img_list.Images.SetKeyName(2, "status_unknown.png");
      // 
      // m_lbl_remote_status
      // 
      resources.ApplyResources(this.m_lbl_remote_status, "m_lbl_remote_status");
      this.m_lbl_remote_status.Name = "m_lbl_remote_status";
      this.m_tool_tip.SetToolTip(this.m_lbl_remote_status, resources.GetString("m_lbl_remote_status.ToolTip"));
      // 
      // m_txt_remote_status
      // 
      resources.ApplyResources(this.m_txt_remote_status, "m_txt_remote_status");
      this.m_txt_remote_status.Name = "m_txt_remote_status";
      this.m_txt_remote_status.ReadOnly = true;
      this.m_tool_tip.SetToolTip(this.m_txt_remote_status, resources.GetString("m_txt_remote_status.ToolTip"));
      // 
      // m_tc_remote
      // 
      resources.ApplyResources(this.m_tc_remote, "m_tc_remote");
      this.m_tc_remote.Controls.Add(this.m_tp_remote_manual);
      this.m_tc_remote.Controls.Add(this.m_tp_remote_auto);
      this.m_tc_remote.Name = "m_tc_remote";
      this.m_tc_remote.SelectedIndex = 0;
      this.m_tool_tip.SetToolTip(this.m_tc_remote, resources.GetString("m_tc_remote.ToolTip"));
      this.m_tc_remote.SelectedIndexChanged += new System.EventHandler(this.RemoteSchedulerSettingsChanged);
      // 
      // m_tp_remote_manual
      // 
      resources.ApplyResources(this.m_tp_remote_manual, "m_tp_remote_manual");
      this.m_tp_remote_manual.Controls.Add(this.m_tlp_remote_manual);
      this.m_tp_remote_manual.Name = "m_tp_remote_manual";
      this.m_tool_tip.SetToolTip(this.m_tp_remote_manual, resources.GetString("m_tp_remote_manual.ToolTip"));
      this.m_tp_remote_manual.UseVisualStyleBackColor = true;
      // 
      // m_tlp_remote_manual
      // 
      resources.ApplyResources(this.m_tlp_remote_manual, "m_tlp_remote_manual");
      this.m_tlp_remote_manual.Controls.Add(this.m_lbl_remote_address, 0, 0);
      this.m_tlp_remote_manual.Controls.Add(this.m_txt_remote_address, 0, 1);
      this.m_tlp_remote_manual.Controls.Add(this.m_txt_remote_password, 2, 1);
      this.m_tlp_remote_manual.Controls.Add(this.m_lbl_remote_password, 2, 0);
      this.m_tlp_remote_manual.Controls.Add(this.m_lbl_remote_port, 1, 0);
      this.m_tlp_remote_manual.Controls.Add(this.m_nmb_remote_port, 1, 1);
      this.m_tlp_remote_manual.Name = "m_tlp_remote_manual";
      this.m_tool_tip.SetToolTip(this.m_tlp_remote_manual, resources.GetString("m_tlp_remote_manual.ToolTip"));
      // 
      // m_lbl_remote_address
      // 
      resources.ApplyResources(this.m_lbl_remote_address, "m_lbl_remote_address");
      this.m_lbl_remote_address.Name = "m_lbl_remote_address";
      this.m_tool_tip.SetToolTip(this.m_lbl_remote_address, resources.GetString("m_lbl_remote_address.ToolTip"));
      // 
      // m_txt_remote_address
      // 
      resources.ApplyResources(this.m_txt_remote_address, "m_txt_remote_address");
      this.m_txt_remote_address.Name = "m_txt_remote_address";
      this.m_tool_tip.SetToolTip(this.m_txt_remote_address, resources.GetString("m_txt_remote_address.ToolTip"));
      this.m_txt_remote_address.TextChanged += new System.EventHandler(this.RemoteSchedulerSettingsChanged);
      // 
      // m_txt_remote_password
      // 
      resources.ApplyResources(this.m_txt_remote_password, "m_txt_remote_password");
      this.m_txt_remote_password.Name = "m_txt_remote_password";
      this.m_tool_tip.SetToolTip(this.m_txt_remote_password, resources.GetString("m_txt_remote_password.ToolTip"));
      this.m_txt_remote_password.TextChanged += new System.EventHandler(this.RemoteSchedulerSettingsChanged);
      // 
      // m_lbl_remote_password
      // 
      resources.ApplyResources(this.m_lbl_remote_password, "m_lbl_remote_password");
      this.m_lbl_remote_password.Name = "m_lbl_remote_password";
      this.m_tool_tip.SetToolTip(this.m_lbl_remote_password, resources.GetString("m_lbl_remote_password.ToolTip"));
      // 
      // m_lbl_remote_port
      // 
      resources.ApplyResources(this.m_lbl_remote_port, "m_lbl_remote_port");
      this.m_lbl_remote_port.Name = "m_lbl_remote_port";
      this.m_tool_tip.SetToolTip(this.m_lbl_remote_port, resources.GetString("m_lbl_remote_port.ToolTip"));
      // 
      // m_nmb_remote_port
      // 
      resources.ApplyResources(this.m_nmb_remote_port, "m_nmb_remote_port");
      this.m_nmb_remote_port.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
      this.m_nmb_remote_port.Name = "m_nmb_remote_port";
      this.m_tool_tip.SetToolTip(this.m_nmb_remote_port, resources.GetString("m_nmb_remote_port.ToolTip"));
      this.m_nmb_remote_port.Value = new decimal(new int[] {
            3000,
            0,
            0,
            0});
      this.m_nmb_remote_port.ValueChanged += new System.EventHandler(this.RemoteSchedulerSettingsChanged);
      // 
      // m_tp_remote_auto
      // 
      resources.ApplyResources(this.m_tp_remote_auto, "m_tp_remote_auto");
      this.m_tp_remote_auto.Controls.Add(this.m_tlp_remote_auto);
      this.m_tp_remote_auto.Name = "m_tp_remote_auto";
      this.m_tool_tip.SetToolTip(this.m_tp_remote_auto, resources.GetString("m_tp_remote_auto.ToolTip"));
      this.m_tp_remote_auto.UseVisualStyleBackColor = true;
      // 
      // m_tlp_remote_auto
      // 
      resources.ApplyResources(this.m_tlp_remote_auto, "m_tlp_remote_auto");
      this.m_tlp_remote_auto.Controls.Add(this.m_lbl_remote_auto_address, 0, 0);
      this.m_tlp_remote_auto.Controls.Add(this.m_lbl_remote_auto_password, 1, 0);
      this.m_tlp_remote_auto.Controls.Add(this.m_cmb_remote_auto_address, 0, 1);
      this.m_tlp_remote_auto.Controls.Add(this.m_txt_remote_auto_password, 1, 1);
      this.m_tlp_remote_auto.Name = "m_tlp_remote_auto";
      this.m_tool_tip.SetToolTip(this.m_tlp_remote_auto, resources.GetString("m_tlp_remote_auto.ToolTip"));
      // 
      // m_lbl_remote_auto_address
      // 
      resources.ApplyResources(this.m_lbl_remote_auto_address, "m_lbl_remote_auto_address");
      this.m_lbl_remote_auto_address.Name = "m_lbl_remote_auto_address";
      this.m_tool_tip.SetToolTip(this.m_lbl_remote_auto_address, resources.GetString("m_lbl_remote_auto_address.ToolTip"));
      // 
      // m_lbl_remote_auto_password
      // 
      resources.ApplyResources(this.m_lbl_remote_auto_password, "m_lbl_remote_auto_password");
      this.m_lbl_remote_auto_password.Name = "m_lbl_remote_auto_password";
      this.m_tool_tip.SetToolTip(this.m_lbl_remote_auto_password, resources.GetString("m_lbl_remote_auto_password.ToolTip"));
      // 
      // m_cmb_remote_auto_address
      // 
      resources.ApplyResources(this.m_cmb_remote_auto_address, "m_cmb_remote_auto_address");
      this.m_cmb_remote_auto_address.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_cmb_remote_auto_address.FormattingEnabled = true;
      this.m_cmb_remote_auto_address.Name = "m_cmb_remote_auto_address";
      this.m_tool_tip.SetToolTip(this.m_cmb_remote_auto_address, resources.GetString("m_cmb_remote_auto_address.ToolTip"));
      this.m_cmb_remote_auto_address.SelectedIndexChanged += new System.EventHandler(this.RemoteSchedulerSettingsChanged);
      // 
      // m_txt_remote_auto_password
      // 
      resources.ApplyResources(this.m_txt_remote_auto_password, "m_txt_remote_auto_password");
      this.m_txt_remote_auto_password.Name = "m_txt_remote_auto_password";
      this.m_tool_tip.SetToolTip(this.m_txt_remote_auto_password, resources.GetString("m_txt_remote_auto_password.ToolTip"));
      this.m_txt_remote_auto_password.TextChanged += new System.EventHandler(this.RemoteSchedulerSettingsChanged);
      // 
      // m_grp_remote
      // 
      resources.ApplyResources(this.m_grp_remote, "m_grp_remote");
      this.m_grp_remote.Controls.Add(this.m_tlp_remote);
      this.m_grp_remote.Name = "m_grp_remote";
      this.m_grp_remote.TabStop = false;
      this.m_tool_tip.SetToolTip(this.m_grp_remote, resources.GetString("m_grp_remote.ToolTip"));
      // 
      // m_tlp_buttons
      // 
      resources.ApplyResources(this.m_tlp_buttons, "m_tlp_buttons");
      this.m_tlp_buttons.Controls.Add(this.m_btn_reset, 0, 0);
      this.m_tlp_buttons.Controls.Add(this.m_btn_ok, 1, 0);
      this.m_tlp_buttons.Controls.Add(this.m_btn_cancel, 2, 0);
      this.m_tlp_buttons.Name = "m_tlp_buttons";
      this.m_tool_tip.SetToolTip(this.m_tlp_buttons, resources.GetString("m_tlp_buttons.ToolTip"));
      // 
      // m_btn_reset
      // 
      resources.ApplyResources(this.m_btn_reset, "m_btn_reset");
      this.m_btn_reset.Name = "m_btn_reset";
      this.m_tool_tip.SetToolTip(this.m_btn_reset, resources.GetString("m_btn_reset.ToolTip"));
      this.m_btn_reset.UseVisualStyleBackColor = true;
      this.m_btn_reset.Click += new System.EventHandler(this.m_btn_reset_Click);
      // 
      // m_btn_ok
      // 
      resources.ApplyResources(this.m_btn_ok, "m_btn_ok");
      this.m_btn_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_btn_ok.Name = "m_btn_ok";
      this.m_tool_tip.SetToolTip(this.m_btn_ok, resources.GetString("m_btn_ok.ToolTip"));
      this.m_btn_ok.UseVisualStyleBackColor = true;
      // 
      // m_btn_cancel
      // 
      resources.ApplyResources(this.m_btn_cancel, "m_btn_cancel");
      this.m_btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_btn_cancel.Name = "m_btn_cancel";
      this.m_tool_tip.SetToolTip(this.m_btn_cancel, resources.GetString("m_btn_cancel.ToolTip"));
      this.m_btn_cancel.UseVisualStyleBackColor = true;
      // 
      // m_tlp_main
      // 
      resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
      this.m_tlp_main.Controls.Add(this.m_tlp_buttons, 0, 2);
      this.m_tlp_main.Controls.Add(this.m_grp_local, 0, 0);
      this.m_tlp_main.Controls.Add(this.m_grp_remote, 0, 1);
      this.m_tlp_main.Name = "m_tlp_main";
      this.m_tool_tip.SetToolTip(this.m_tlp_main, resources.GetString("m_tlp_main.ToolTip"));
      // 
      // SchedulerSettingsDialog
      // 
      this.AcceptButton = this.m_btn_ok;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_btn_cancel;
      this.Controls.Add(this.m_tlp_main);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "SchedulerSettingsDialog";
      this.ShowInTaskbar = false;
      this.m_tool_tip.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.m_tlp_local.ResumeLayout(false);
      this.m_tlp_local.PerformLayout();
      this.m_tlp_local_sub1.ResumeLayout(false);
      this.m_tlp_local_sub1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nmb_local_port)).EndInit();
      this.m_tlp_local_sub2.ResumeLayout(false);
      this.m_tlp_local_sub2.PerformLayout();
      this.m_grp_local.ResumeLayout(false);
      this.m_grp_local.PerformLayout();
      this.m_tlp_remote.ResumeLayout(false);
      this.m_tlp_remote.PerformLayout();
      this.m_tlp_remote_buttons.ResumeLayout(false);
      this.m_tlp_remote_buttons.PerformLayout();
      this.m_tc_remote.ResumeLayout(false);
      this.m_tp_remote_manual.ResumeLayout(false);
      this.m_tp_remote_manual.PerformLayout();
      this.m_tlp_remote_manual.ResumeLayout(false);
      this.m_tlp_remote_manual.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_nmb_remote_port)).EndInit();
      this.m_tp_remote_auto.ResumeLayout(false);
      this.m_tp_remote_auto.PerformLayout();
      this.m_tlp_remote_auto.ResumeLayout(false);
      this.m_tlp_remote_auto.PerformLayout();
      this.m_grp_remote.ResumeLayout(false);
      this.m_grp_remote.PerformLayout();
      this.m_tlp_buttons.ResumeLayout(false);
      this.m_tlp_buttons.PerformLayout();
      this.m_tlp_main.ResumeLayout(false);
      this.m_tlp_main.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
