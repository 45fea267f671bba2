/*
 * Implements a "Check For Updates" dialog. It first gathers details of every recognised connected
 * board, plus the application version and beta flag, into a URL-style query string. It then hands
 * that string to ToolMethods.GetPage for the configured update URL and shows the returned HTML in
 * an embedded web browser. The parameterised constructor does all of this work, so an instance is
 * ready to show as soon as it is built. Failures are reported in a message box or the framework
 * exception handler, and they set Error for the caller to check. The class also holds a chunked
 * file download helper with a progress bar, dotted version-string parsers, and the C# source text
 * of a standalone uninstall-then-install helper.
 */
using System;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Web;
using System.Collections.Generic;
using brabevex.I2cApi.DotNet;
using brabevex.I2cStudio;
using System.Security.Permissions;
using System.Reflection;


namespace brabevex.I2cStudio
{
	public class WebUpdate : System.Windows.Forms.Form
	{
		#region fields

		private System.Windows.Forms.GroupBox m_groupBox_webupdate;
    private System.Windows.Forms.Button m_button_ok;
    private LinkLabel m_label_progress;
    private ProgressBar m_progressbar_down;
    /// <summary>
    /// Starts false and is set true by the page-fetch and version-gathering failure paths; callers
    /// read it through Error after construction.
    /// </summary>
    private bool m_error;
    private bool m_navigate_start;
    private WebBrowser m_web_browser;
    /// <summary>
    /// Path or URL opened by the progress link's click handler through the shell.
    /// </summary>
    private string m_location;


    /// <summary>
    /// Default proxy choice, replaced by the constructor argument; it is passed to both GetPage and
    /// SetProxy.
    /// </summary>
    private bool m_use_ie_proxy_settings = true;
    /// <summary>
    /// Fallback update address, used only when the registry lookup in the parameterless constructor
    /// does not replace it.
    /// </summary>
    private string m_update_url = "https://updates.example/update/index2.php";

    
    
    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

    #region properties

    public bool Error
    {
      get
      {
        return m_error;
      }
    }

    #endregion

    #region construction and destruction

    public WebUpdate()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      try
      {
        // If the key or the UpdateURL value is missing, the resulting exception is swallowed by
        // the empty catch and the default address stays in use.
        Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\" + "brabevex EDV Systementwicklung GmbH" + "\\" + "I2C Studio");
        m_update_url = regKey.GetValue("UpdateURL").ToString();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so the controls exist and the registry URL is
    /// already resolved before the query is sent.
    /// </summary>
    public WebUpdate(bool UseIEProxySettings) : this()
		{
      string info = "";

      m_use_ie_proxy_settings = UseIEProxySettings;

      // On false, GetVersionInfos has already logged the problem and set Error, so no page is
      // requested and the browser stays empty.
      if(GetVersionInfos(ref info))
      {
        try 
        {
          Encoding encoding = System.Text.Encoding.ASCII;
          byte[] send_bytes = encoding.GetBytes(info);

          Uri uri = new Uri(m_update_url);
          // The returned page text is displayed directly as the browser's document instead of
          // navigating to a URL.
          string actual_webpage = ToolMethods.GetPage(uri.ToString(), info, m_use_ie_proxy_settings);
          m_navigate_start = true;
          m_web_browser.DocumentText = actual_webpage;
        }
        catch(Exception ex)
        {
          // Any fetch or URI failure leaves the dialog usable but empty, with Error set for the
          // caller.
          Framework.MessageBoxShow(this, "Error while looking for updates", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
          m_error = true;
        }
      }

		}
		#endregion

		#region methods

    /// <summary>
    /// Collects the file location of each assembly loaded in the current application domain, in the
    /// order the runtime reports them.
    /// </summary>
    private List<string> GetAssemblies()
    {
      Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
      List<string> files = new List<string>();

      foreach (Assembly assembly in assemblies)
      {
        files.Add(assembly.Location);
      }
      return files;
    }

    /// <summary>
    /// Reads the source file from the internet/intranet and saves it on the local file system
    /// </summary>
    /// <param name="source">Source of the file on the internet/intranet</param>
    /// <param name="target">Local target</param>
    private void DoDownload(String source, String target)
     {
      // Create a byte array to store bytes read from the file.
      byte[] temp = new byte[1024];

      // Create a integer variable to keep track of bytes that is read
      // from the file.
      int bytesRead = 1;

      // Create instances of classes that provide the functionality we need here.
      HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(source);
      // SetProxy takes its request by ref as a WebRequest, so a base-typed variable pointing at
      // the same request object is needed.
      WebRequest webrequest = webRequest;

      ToolMethods.SetProxy(ref webrequest, m_use_ie_proxy_settings);

      // Exceptions from sending the request or getting the response occur outside the try below,
      // so they propagate to the caller.
      HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

      // The bar's maximum is the Content-Length header, and each chunk advances the value by its
      // byte count, so the bar fills as the bytes received reach the header total.
      m_progressbar_down.Maximum = (Int32)webResponse.ContentLength;
      m_progressbar_down.Value = 0;

      FileStream localFileStream = null;
      BinaryReader webFileStreamReader = null;
      BinaryWriter localFileStreamWriter = null;

      try
      {
        // Create the stream class that we will use to write to the local file system.
        localFileStream =
          new FileStream(target, FileMode.Create);

        // Create bynary reader and writer that will be used to read the data from
        // the remote file, and to write it to the local file system.
        webFileStreamReader = new BinaryReader(webResponse.GetResponseStream());
        localFileStreamWriter = new BinaryWriter(localFileStream);

        // bytesRead starts at 1 only so that the loop body runs at least once; a zero-length read
        // ends the copy.
        while (bytesRead > 0)
        {
          // Perform the read
          bytesRead =
            webFileStreamReader.Read(temp, 0, 1024);

          if (bytesRead == 0)
          {// We reached the end of the stream. No need to perfor
            // further reads.
            break;
          }
          // Write the bites read
          localFileStreamWriter.Write(temp,
            0, bytesRead);


          // Update the downloaded bytes.
          m_progressbar_down.Value += bytesRead;

        }
      }
      catch(Exception ex)
      {
        // Read and write failures are logged at low priority and not rethrown, so the caller
        // cannot tell a failed download from a complete one.
        Framework.ExceptionHandler(ex, "Error Webupdate", "WebUpdate", "DoDownload(...)", Framework.EExceptionPriority.LOW);
      }
      finally
      {
        // Close everything that was opened.
        // Closing the local writer will also close the opened stream.
        if (webFileStreamReader != null)
        {
          webFileStreamReader.Close();
        }
        if (localFileStreamWriter != null)
        {
          // Closing the BinaryWriter also closes localFileStream, and closing an already closed
          // stream does nothing, so the following Close is harmless.
          localFileStreamWriter.Close();
        }

        if (localFileStream != null)
        {
          localFileStream.Close();
        }
      }
    }

    /// <summary>
    /// Builds an ampersand-joined query with indexed keys, for example
    /// "serial_number[0]=1&amp;board_type[0]=...&amp;firmware_version[0]=1.2.3&amp;...". It returns
    /// false with an empty string if anything outside the host lookup throws.
    /// </summary>
    private bool GetVersionInfos(ref string info)
    {
      //serial_number[0]=1&board_type[0]=3
      BoardRemote br = null;
      StringBuilder str;

      try
      {
        br = new BoardRemote();
        List<HardwareInfo> allBoards = null;

        try
        {
          // The board list is read inside try/finally so the BoardRemote is disposed even when the
          // read throws, before any formatting begins.
          allBoards = br.ListOfBoards;
        }
        finally
        {
          if(br != null)
          {
            br.Dispose();
            br = null;
          }
        }
        str = new StringBuilder();

        // The counter advances only for boards whose type is known, so indices stay contiguous: if
        // only boards 0 and 2 are recognised, they are sent as [0] and [1].
        int boardCounter = 0;
        for(int i = 0; i < allBoards.Count; i++)
        {
          HardwareInfo hw_i2cstudio = allBoards[i];
          if(hw_i2cstudio.board_type != BoardType.UNKNOWN)
          {
            str.Append("serial_number[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.serial_number);
            str.Append("&");
            str.Append("board_type[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.board_type.ToString());
            str.Append("&");
            str.Append("firmware_version[");
            str.Append(boardCounter);
            str.Append("]=");

            // A board that reports no "firmware" entry is sent as "0.0.0" instead of leaving the
            // field empty.
            if (hw_i2cstudio.versions.ContainsKey("firmware"))
            {
              str.Append(((VersionNumber) hw_i2cstudio.versions["firmware"]).major);
              str.Append(".");
              str.Append(((VersionNumber) hw_i2cstudio.versions["firmware"]).minor);
              str.Append(".");
              str.Append(((VersionNumber) hw_i2cstudio.versions["firmware"]).build);
              str.Append("&");
            }
            else
            {
              str.Append("0.0.0&");
            }
            str.Append("master[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.master);
            str.Append("&");
            str.Append("master_highspeed[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.master_hs);
            str.Append("&");
            str.Append("tracer[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.tracer);
            str.Append("&");
            str.Append("adc[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.adc);
            str.Append("&");
            str.Append("negative_tester[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.negative_tester);
            str.Append("&");
            str.Append("labview[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.labview);
            str.Append("&");
            str.Append("dorlenex[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.dorlenex);
            str.Append("&");
            str.Append("flasher[");
            str.Append(boardCounter);
            str.Append("]=");
            str.Append(hw_i2cstudio.service_contract.flasher);
            str.Append("&");
            boardCounter++;
          }
        }

        // Every field ends with "&", so the string ends with "&" unless the host-name field is
        // appended last.
        str.Append("i2cstudio=");
        str.Append(System.Windows.Forms.Application.ProductVersion);
        str.Append("&");
        str.Append("is_beta=");
        str.Append(ToolMethods.IsBetaVersion());
        str.Append("&");
        try
        {
          // Host lookup is wrapped separately so that a DNS failure only drops the optional host
          // field and still returns the rest of the query.
          String strHostName = Dns.GetHostName();
          IPHostEntry ipHostEntry = Dns.GetHostEntry(strHostName);

          // The host name is added only when the resolved name contains the domain marker after
          // its first character, or contains the address prefix anywhere.
          if((ipHostEntry.HostName.IndexOf("corp.example") > 0) || (ipHostEntry.HostName.IndexOf("203.0.113") >= 0))
          {
            str.Append("telosintra=");
            str.Append(strHostName);
          }
        }
        catch
        {
        }
      }
      catch(Exception ex)
      {
        // Reached, for example, when BoardRemote creation or the board list read throws; the query
        // is discarded and Error is set.
        Framework.ExceptionHandler(ex, "Error Webupdate", "WebUpdate", "GetVersionInfos", Framework.EExceptionPriority.NORMAL);
        info = "";
        m_error = true;
        return false;
      }
      info = str.ToString();
      return true;
    }

    /// <summary>
    /// These wrappers pick dot-separated fields 0 to 3 of a version string through GetVersion.
    /// </summary>
    private string GetMajorVersion(string version)
    {
      return GetVersion(version, 0);
    }

    private string GetMinorVersion(string version)
    {
      return GetVersion(version, 1);
    }

    private string GetBuildVersion(string version)
    {
      return GetVersion(version, 2);
    }

	  private string GetHRef(string html_line)
	  {
	    int startpos = html_line.IndexOf("http://");
      int endpos = html_line.IndexOf(">");
	    return html_line.Substring(startpos, endpos - startpos - 1);
	  }

	  private string GetRevisionVersion(string version)
    {
      return GetVersion(version, 3);
    }

    private string GetVersion(string version, int index)
    {
      if(version == null)
        return "0";

      // Strings shorter than five characters, such as "1.2", are treated as unknown and yield "0"
      // for every field. An empty selected field, or an index beyond the last dot, also yields
      // "0".
      if(version.Length < 5)
        return "0";

      int version_num = 0;
      string ret = "";
      for(int i=0; i < version.Length; i++)
      {
        if(version[i] == '.')
        {
          version_num++;
        }
        else
        {
          if(version_num == index)
          {
            if(version[i] == '.')
              break;
            ret += version[i];
          }
        }
      }
      if(ret.Length > 0)
        return ret;
      return "0";
    }

    #endregion

    #region events

    private void WebUpdate_Load(object sender, System.EventArgs e)
    {
      ToolMethods.CenterToScreen(this);
    }

    /// <summary>
    /// Marks the link visited first, then opens m_location through the shell; launch failures are
    /// ignored.
    /// </summary>
    private void m_label_progress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      ((LinkLabel)sender).LinkVisited = true;
      try
      {
        ProcessStartInfo p_info = new ProcessStartInfo(m_location);
        Process.Start(p_info);
      }
      catch(Exception ex)
      {
      }
    }



    private void m_web_browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
    }


    /// <summary>
    /// Hides Form.ShowDialog so the owner shows a wait cursor while this dialog is modal. The
    /// finally block restores the owner's previous cursor and reselects the owner when it can be
    /// selected. Exceptions are logged at high priority, and Abort is returned instead.
    /// </summary>
    public new DialogResult ShowDialog(IWin32Window owner)
    {
      Cursor oldCursor = Cursors.Default;
      try
      {
        if(owner != null)
        {
          // The owner is cast to Form, so only form owners are supported here.
          oldCursor = ((Form)owner).Cursor;
          ((Form)owner).Cursor = Cursors.WaitCursor;
        }
        return base.ShowDialog(owner);
      }
      catch(Exception ex)
      {
        Framework.ExceptionHandler(ex, "Error Webupdate", "WebUpdate", "ShowDialog(...)", Framework.EExceptionPriority.HIGH);
        return DialogResult.Abort;
      }
      finally
      {
        if(owner != null)
        {
          ((Form)owner).Cursor = oldCursor;
          if(((Form)owner).CanSelect == true)
            ((Form)owner).Select();
        }
      }
    }

    #endregion

    #region WindowsFormDesignerGenerated

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose call, not from a finaliser; the
			// base class always runs afterwards.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebUpdate));
      this.m_button_ok = new System.Windows.Forms.Button();
      this.m_groupBox_webupdate = new System.Windows.Forms.GroupBox();
      this.m_web_browser = new System.Windows.Forms.WebBrowser();
      this.m_progressbar_down = new System.Windows.Forms.ProgressBar();
      this.m_label_progress = new System.Windows.Forms.LinkLabel();
      this.m_groupBox_webupdate.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_button_ok
      // 
      this.m_button_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_button_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_button_ok.Location = new System.Drawing.Point(487, 386);
      this.m_button_ok.Name = "m_button_ok";
      this.m_button_ok.Size = new System.Drawing.Size(80, 24);
      this.m_button_ok.TabIndex = 0;
      this.m_button_ok.Text = "OK";
      // 
      // m_groupBox_webupdate
      // 
      this.m_groupBox_webupdate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_groupBox_webupdate.Controls.Add(this.m_web_browser);
      this.m_groupBox_webupdate.Controls.Add(this.m_progressbar_down);
      this.m_groupBox_webupdate.Controls.Add(this.m_label_progress);
      this.m_groupBox_webupdate.Location = new System.Drawing.Point(8, 0);
      this.m_groupBox_webupdate.Name = "m_groupBox_webupdate";
      this.m_groupBox_webupdate.Size = new System.Drawing.Size(565, 380);
      this.m_groupBox_webupdate.TabIndex = 3;
      this.m_groupBox_webupdate.TabStop = false;
      this.m_groupBox_webupdate.Text = "Web Update";
      // 
      // m_web_browser
      // 
      this.m_web_browser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_web_browser.Location = new System.Drawing.Point(8, 14);
      this.m_web_browser.MinimumSize = new System.Drawing.Size(20, 20);
      this.m_web_browser.Name = "m_web_browser";
      this.m_web_browser.Size = new System.Drawing.Size(551, 298);
      this.m_web_browser.TabIndex = 7;
      this.m_web_browser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.m_web_browser_DocumentCompleted);
      // 
      // m_progressbar_down
      // 
      this.m_progressbar_down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_progressbar_down.Location = new System.Drawing.Point(6, 358);
      this.m_progressbar_down.Name = "m_progressbar_down";
      this.m_progressbar_down.Size = new System.Drawing.Size(553, 16);
      this.m_progressbar_down.TabIndex = 6;
      this.m_progressbar_down.Visible = false;
      // 
      // m_label_progress
      // 
      this.m_label_progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_label_progress.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
      this.m_label_progress.Location = new System.Drawing.Point(6, 315);
      this.m_label_progress.Name = "m_label_progress";
      this.m_label_progress.Size = new System.Drawing.Size(553, 40);
      this.m_label_progress.TabIndex = 5;
      this.m_label_progress.Text = "Progress:\r\nlocation: C:\\...";
      this.m_label_progress.Visible = false;
      this.m_label_progress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_label_progress_LinkClicked);
      // 
      // WebUpdate
      // 
      this.AcceptButton = this.m_button_ok;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(585, 413);
      this.Controls.Add(this.m_groupBox_webupdate);
      this.Controls.Add(this.m_button_ok);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(320, 200);
      this.Name = "WebUpdate";
      this.ShowInTaskbar = false;
      this.Text = "Check For Updates";
      this.Load += new System.EventHandler(this.WebUpdate_Load);
      this.m_groupBox_webupdate.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #endregion

    #region SubWCs
    /// <summary>
    /// Source text for a console program that joins its arguments with spaces and splits them on
    /// ';' into at most three non-empty parts. It acts only when exactly three parts exist, the
    /// first starts with MSIEXEC.EXE, the second contains I2CSTUDIO_SETUP and ends in .EXE, and the
    /// third ends in .EXE. It then runs MSIEXEC.EXE with the rest of the first part and polls every
    /// second until that process exits. On exit code 0 it starts the second part and waits for it
    /// the same way. With fewer than three parts, or with the checks failing, it does nothing and
    /// swallows all errors.
    /// </summary>
    private static String I2C_UNINSTALLER_CODE = 
      @"using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
namespace brabevex.I2cStudio
{
	class I2cStudio_UnInstaller
	{
		[STAThread]
		static void Main(string[] args)
		{
      I2cStudio_UnInstaller unInstaller = new I2cStudio_UnInstaller(args);
		}
    public I2cStudio_UnInstaller(string[] input)
    {
      try
      {
        if(input != null)
        {
          string arg = string.Empty;
          for(int i = 0; i < input.Length; i++)
            arg += input[i] + "" "";
          arg = arg.Trim();
          string[] args = this.BuildCommandLine(arg);
          if(args.Length == 3)
          {
            string uninstallCommand = ""MSIEXEC.EXE"";
            if(   (args[0].ToUpper().IndexOf(uninstallCommand) == 0)
               && (args[1].ToUpper().IndexOf(""I2CSTUDIO_SETUP"") != -1)
               && (args[1].ToUpper().IndexOf("".EXE"") == (args[1].Length - "".EXE"".Length))
               && (args[2].ToUpper().IndexOf("".EXE"") == (args[2].Length - "".EXE"".Length)))
            {
              Process uninstallProcess = new Process();
              uninstallProcess.StartInfo.FileName = uninstallCommand;
              uninstallProcess.StartInfo.Arguments = args[0].Substring(uninstallCommand.Length, args[0].Length - uninstallCommand.Length);
              uninstallProcess.StartInfo.UseShellExecute = false;
              uninstallProcess.Start();
              while(uninstallProcess.HasExited == false)
              {
                Thread.Sleep(1000);
              }
              if(uninstallProcess.ExitCode == 0)
              {
                Process installProcess = new Process();
                installProcess.StartInfo.FileName = (string)args[1];
                installProcess.StartInfo.UseShellExecute = false;
                installProcess.Start();
                while(installProcess.HasExited == false)
                {
                  Thread.Sleep(1000);
                }
              }
            }
          }
        }
      }
      catch(System.Exception)
      {
      }
    }
    private string[] BuildCommandLine(string arg)
    {
      if(arg == null)
        return null;
      if(arg.Length == 0)
        return null;
      string[] result = null;
      if(arg.IndexOf(';') != -1)
      {
        result = new String[3];
        int resultPos = 0;
        string part = string.Empty;
        for(int j = 0; j < arg.Length; j++)
        {
          if(arg[j] != ';')
            part += arg[j];
          else
          {
            if(part != string.Empty)
              result[resultPos++] = part;
            if(resultPos > 2)
              return result;
            part = string.Empty;
          }
        }
        if(part != string.Empty)
          result[resultPos] = part;
      }
      else
      {
        result = new string[1];
        result[0] = arg;
      }
      return result;
    }
	}
}
";
    #endregion
  }//endclass
}//endnamespace
