/*
 * Hosts a WebBrowser between two labels and shows a news page requested by POST, with the product
 * version, CPU, Windows info and UI language as form data. Each Url assignment starts a new
 * request. When the document completes, the page title becomes the top caption and Loaded is
 * raised. Navigation to any other address is cancelled and handed to the host through LinkClicked.
 * Script errors are logged, and the view is reset to about:blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Web;

namespace brabevex.I2cStudio
{
  public class NewsTicker : UserControl
  {

    public class LoadedEventArgs : EventArgs
    {
      public HtmlDocument Document;
    }

    public class LinkClickedEventArgs : EventArgs
    {
      public Uri Url;
    }

    public event EventHandler<LoadedEventArgs> Loaded;
    public event EventHandler<LinkClickedEventArgs> LinkClicked;

    /// <summary>
    /// Holds the address last assigned through Url. Navigating lets only this exact address load
    /// inside the control.
    /// </summary>
    Uri m_url;
    /// <summary>
    /// Built once by InitPostData. The constructor must run InitPostData before the first Url
    /// assignment, because every navigation sends this body.
    /// </summary>
    string m_post_data;

    private IContainer components = null;
    private TableLayoutPanel m_tlp_main;
    private WebBrowser m_web_browser;
    private Label m_lbl_top;
    private Label m_lbl_bottom;

    public NewsTicker()
    {
      InitializeComponent();
      ForeColor = Color.White;
      BackColor = Color.Black;
      InitPostData();
      Url = new Uri("about:blank");
    }

    private void InitPostData()
    {
      CustomerSetupInfo css = new CustomerSetupInfo();

      // Each value is URL-encoded and the pairs are joined with '&', giving
      // "i2cstudio=…&pc_cpu=…&pc_win=…&language=EN" for a non-German UI.
      m_post_data = string.Format("i2cstudio={0}&", HttpUtility.UrlEncode(Application.ProductVersion));
      m_post_data += string.Format("pc_cpu={0}&", HttpUtility.UrlEncode(css.Processor));
      m_post_data += string.Format("pc_win={0}&", HttpUtility.UrlEncode(css.WindowsInfo));
      string language = Language.IsGerman ? "DE" : "EN";
      m_post_data += string.Format("language={0}", HttpUtility.UrlEncode(language));
    }

    /// <summary>
    /// Forwards the colour to both labels as well. This overrides the SystemColors that
    /// InitializeComponent gives them, so it only works after that method has run.
    /// </summary>
    public override Color ForeColor
    {
      get
      {
        return base.ForeColor;
      }
      set
      {
        base.ForeColor = value;
        m_lbl_top.ForeColor = value;
        m_lbl_bottom.ForeColor = value;
      }
    }

    public override Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set
      {
        base.BackColor = value;
        m_lbl_top.BackColor = value;
        m_lbl_bottom.BackColor = value;
      }
    }

    public Uri Url
    {
      get
      {
        return m_url;
      }
      set
      {
        m_url = value;
        // Even about:blank is requested with the ASCII-encoded form body and the urlencoded
        // content-type header.
        m_web_browser.Navigate(value, "", Encoding.ASCII.GetBytes(m_post_data), "Content-Type: application/x-www-form-urlencoded\r\n");
      }
    }

    private void m_web_browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // use document title as caption
      if (m_web_browser.Document != null && !String.IsNullOrEmpty(m_web_browser.Document.Title))
      {
        m_lbl_top.Text = m_web_browser.Document.Title;
      }
      else
      {
        m_lbl_top.Text = "News";
      }

      if (Loaded == null)
        return;

      LoadedEventArgs ea = new LoadedEventArgs();
      ea.Document = m_web_browser.Document;
      Loaded(this, ea);
    }

    private void m_web_browser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
    {
      // Uri equality is value-based. Because m_url is set before Navigate, the requested page
      // (including about:blank) passes, while clicked links do not.
      if (e.Url == m_url)
        return;

      e.Cancel = true;

      if (LinkClicked == null)
        return;

      LinkClickedEventArgs ea = new LinkClickedEventArgs();
      ea.Url = e.Url;
      LinkClicked(this, ea);
    }

    /// <summary>
    /// Attaches the error handler to the window of each newly navigated document.
    /// </summary>
    private void m_web_browser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
    {
      // handle error event as Window.Error event is not fired when using
      // HtmlDocument.Navigate(url, headers, post_data) api
      if (m_web_browser.Document != null && m_web_browser.Document.Window != null)
        m_web_browser.Document.Window.Error += new HtmlElementErrorEventHandler(m_web_browser_Window_Error);
    }

    /// <summary>
    /// Handled suppresses the browser's own error dialog. Assigning Url afterwards also updates
    /// m_url, so the reset to about:blank passes the Navigating check.
    /// </summary>
    private void m_web_browser_Window_Error(object sender, HtmlElementErrorEventArgs e)
    {
      e.Handled = true;
      ExceptionHandling.HandleError(
        string.Format("Failed to load \"{0}\": {1} (line {2})", e.Url, e.Description, e.LineNumber),
        ExceptionHandling.OutputMode.LOG
      );
      // clear error page
      Url = new Uri("about:blank");
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.m_tlp_main = new TableLayoutPanel();
      this.m_web_browser = new WebBrowser();
      this.m_lbl_top = new Label();
      this.m_lbl_bottom = new Label();
      this.m_tlp_main.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_tlp_main
      // 
      this.m_tlp_main.AutoSize = true;
      this.m_tlp_main.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.m_tlp_main.ColumnCount = 1;
      this.m_tlp_main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
      this.m_tlp_main.Controls.Add(this.m_web_browser, 0, 1);
      this.m_tlp_main.Controls.Add(this.m_lbl_top, 0, 0);
      this.m_tlp_main.Controls.Add(this.m_lbl_bottom, 0, 2);
      this.m_tlp_main.Dock = DockStyle.Fill;
      this.m_tlp_main.Location = new Point(0, 0);
      this.m_tlp_main.Name = "m_tlp_main";
      this.m_tlp_main.RowCount = 3;
      this.m_tlp_main.RowStyles.Add(new RowStyle());
      this.m_tlp_main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
      this.m_tlp_main.RowStyles.Add(new RowStyle());
      this.m_tlp_main.Size = new Size(471, 207);
      this.m_tlp_main.TabIndex = 0;
      // 
      // m_web_browser
      // 
      this.m_web_browser.AllowWebBrowserDrop = false;
      this.m_web_browser.Dock = DockStyle.Fill;
      this.m_web_browser.IsWebBrowserContextMenuEnabled = false;
      this.m_web_browser.Location = new Point(3, 18);
      this.m_web_browser.MinimumSize = new Size(20, 20);
      this.m_web_browser.Name = "m_web_browser";
      this.m_web_browser.Size = new Size(465, 171);
      this.m_web_browser.TabIndex = 1;
      this.m_web_browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.m_web_browser_DocumentCompleted);
      this.m_web_browser.Navigated += new WebBrowserNavigatedEventHandler(this.m_web_browser_Navigated);
      this.m_web_browser.Navigating += new WebBrowserNavigatingEventHandler(this.m_web_browser_Navigating);
      // 
      // m_lbl_top
      // 
      this.m_lbl_top.Anchor = AnchorStyles.Left;
      this.m_lbl_top.AutoSize = true;
      this.m_lbl_top.BackColor = SystemColors.Control;
      this.m_lbl_top.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.m_lbl_top.ForeColor = SystemColors.ControlText;
      this.m_lbl_top.Location = new Point(3, 0);
      this.m_lbl_top.Name = "m_lbl_top";
      this.m_lbl_top.Size = new Size(42, 15);
      this.m_lbl_top.TabIndex = 0;
      this.m_lbl_top.Text = "News";
      // 
      // m_lbl_bottom
      // 
      this.m_lbl_bottom.AutoSize = true;
      this.m_lbl_bottom.BackColor = SystemColors.Control;
      this.m_lbl_bottom.Dock = DockStyle.Top;
      this.m_lbl_bottom.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
      this.m_lbl_bottom.ForeColor = SystemColors.ControlText;
      this.m_lbl_bottom.Location = new Point(3, 192);
      this.m_lbl_bottom.Name = "m_lbl_bottom";
      this.m_lbl_bottom.Size = new Size(465, 15);
      this.m_lbl_bottom.TabIndex = 2;
      // 
      // NewsTicker
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.m_tlp_main);
      this.Name = "NewsTicker";
      this.Size = new Size(471, 207);
      this.m_tlp_main.ResumeLayout(false);
      this.m_tlp_main.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

  }
}
