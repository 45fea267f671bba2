namespace brabevex.I2cStudio
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    /// <summary>
    /// The function window for the start page.
    /// </summary>
    [SuppressMessage(
        "Microsoft.MSInternal",
        "CA903:InternalsShouldNotBeVisible",
        Justification = "Not applicable here")]
    public class StartPageFunctionWindow : FunctionWindow
    {
        /// <summary>
        /// expected result for checking proxy configuration
        /// </summary>
        private const string m_expected_result = "<div id=chk><!--ok--></div>";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The logo.
        /// </summary>
        private I2cStudioLogo m_logo;

        /// <summary>
        /// Panel for main tabel layout.
        /// </summary>
        private TableLayoutPanel m_tlp_main;

        /// <summary>
        /// The news ticker.
        /// </summary>
        private NewsTicker m_news_ticker;

        /// <summary>
        /// The news ticker URL.
        /// </summary>
        private readonly Uri m_news_ticker_url = new Uri("https://www.vendor.example/i2cstudio/newsticker.php");

        /// <summary>
        /// Initializes a new instance of the StartPageFunctionWindow class.
        /// </summary>
        public StartPageFunctionWindow()
        {
            InitializeComponent();
            // The start page supplies its own menu and status bar state objects.
            MenuStatus = new LocalMenuItemStatus();
            StatusBarStatus = new StatusbarStatus();

            // activate news ticker after window is initialized
            m_news_ticker.Url = m_news_ticker_url;
        }

        /// <summary>
        /// Arguments of the LinkClicked event.
        /// </summary>
        public class LinkClickedEventArgs : EventArgs
        {
            /// <summary>
            /// Link that has been clicked.
            /// </summary>
            public Uri Url;
        }

        /// <summary>
        /// Initialization of and by the local menu item status.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override LocalMenuItemStatus MenuStatus { get; set; }

        /// <summary>
        /// Initialization of and by the status bar status.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override StatusbarStatus StatusBarStatus { get; set; }

        /// <summary>
        /// Initialization of and by the workspace status.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override WorkspaceStatus WorkspaceStatus
        {
            get
            {
                // The start page keeps no workspace state. Assigned values are discarded.
                return null;
            }

            set
            {
            }
        }

        /// <summary>
        /// Check proper loading info.
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">event arguments</param>
        private void m_news_ticker_Loaded(object sender, NewsTicker.LoadedEventArgs e)
        {
            // do we have a valid network connection?
            if ((e.Document.Body != null) && (e.Document.Body.InnerHtml != null)
                && (e.Document.Body.InnerHtml.ToLowerInvariant().Contains(m_expected_result)))
            {
                // The ticker is shown only when the body contains the marker. A page that loads
                // without it, such as one served in its place by a proxy, leaves the ticker
                // hidden.
                m_news_ticker.Visible = true;
            }
            else
            {
                // A missing body or missing HTML also ends here, so the ticker is hidden whenever
                // the check cannot be made.
                m_news_ticker.Visible = false;
            }
        }

        /// <summary>
        /// A link has been clicked.
        /// </summary>
        /// <param name="sender">object sending the message</param>
        /// <param name="e">event arguments</param>
        private void m_news_ticker_LinkClicked(object sender, NewsTicker.LinkClickedEventArgs e)
        {
            // With no subscribers there is nobody to forward to.
            if (LinkClicked == null)
            {
                return;
            }

            /*  Forward event info.   */
            LinkClickedEventArgs eiw = new LinkClickedEventArgs();
            // The ticker's Uri is re-wrapped in this window's own argument type, so subscribers
            // receive this window as the sender.
            eiw.Url = e.Url;
            LinkClicked(this, eiw);
        }

        /// <summary>
        /// Emitted when when a Uri is clicked.
        /// </summary>
        public event EventHandler<LinkClickedEventArgs> LinkClicked;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. Child controls are disposed by the
            // base class through its Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPageFunctionWindow));
            this.m_tlp_main = new System.Windows.Forms.TableLayoutPanel();
            this.m_logo = new brabevex.I2cStudio.I2cStudioLogo();
            this.m_news_ticker = new brabevex.I2cStudio.NewsTicker();
            this.m_tlp_main.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlp_main
            // 
            resources.ApplyResources(this.m_tlp_main, "m_tlp_main");
            this.m_tlp_main.Controls.Add(this.m_logo, 1, 1);
            this.m_tlp_main.Controls.Add(this.m_news_ticker, 0, 2);
            this.m_tlp_main.Name = "m_tlp_main";
            // 
            // m_logo
            // 
            resources.ApplyResources(this.m_logo, "m_logo");
            this.m_logo.BackColor = System.Drawing.Color.Transparent;
            this.m_logo.ForeColor = System.Drawing.Color.Transparent;
            this.m_logo.Name = "m_logo";
            this.m_logo.Sticker = null;
            // 
            // m_news_ticker
            // 
            resources.ApplyResources(this.m_news_ticker, "m_news_ticker");
            this.m_news_ticker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(90)))));
            this.m_tlp_main.SetColumnSpan(this.m_news_ticker, 3);
            this.m_news_ticker.ForeColor = System.Drawing.Color.White;
            this.m_news_ticker.Name = "m_news_ticker";
            this.m_news_ticker.Url = new System.Uri("about:blank", System.UriKind.Absolute);
            this.m_news_ticker.Loaded += new System.EventHandler<brabevex.I2cStudio.NewsTicker.LoadedEventArgs>(this.m_news_ticker_Loaded);
            this.m_news_ticker.LinkClicked += new System.EventHandler<brabevex.I2cStudio.NewsTicker.LinkClickedEventArgs>(this.m_news_ticker_LinkClicked);
            // 
            // StartPageFunctionWindow
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.DarkBlue;
            this.ControlBox = false;
            this.Controls.Add(this.m_tlp_main);
            this.Name = "StartPageFunctionWindow";
            this.m_tlp_main.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
