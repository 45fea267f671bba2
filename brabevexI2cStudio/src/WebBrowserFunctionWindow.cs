/*
 * Dockable function window that hosts a WebBrowser control and wires its File > Print item to the
 * control's print dialog. Navigations started through Url or FormPostData show a wait cursor and
 * raise DocumentCompleted once, from the control's Navigated event. DocumentChanged is raised from
 * every DocumentCompleted the control reports, whoever started the navigation.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
    public partial class WebBrowserFunctionWindow : FunctionWindow
    {
        /// <summary>
        /// Carries the control's current HtmlDocument to both events.
        /// </summary>
        public class DocumentCompletedEventArgs : EventArgs
        {
            public HtmlDocument HtmlDocument;
        }

        /// <summary>
        /// True from a navigation started in this class until its Navigated event; it gates
        /// DocumentCompleted so that navigations the page starts by itself do not raise it.
        /// </summary>
        private bool m_busy;

        public event EventHandler <DocumentCompletedEventArgs> DocumentCompleted;
        public event EventHandler <DocumentCompletedEventArgs> DocumentChanged;

        public WebBrowserFunctionWindow ()
        {
            InitializeComponent ();

            MenuStatus                                = new LocalMenuItemStatus ();
            // Print is the only local menu item enabled, matching the single case handled in
            // MenuItemClicked.
            MenuStatus.m_file_menu_items [LocalMenuItemStatus.FileMenuItems.PRINT].ItemState = MenuItemStatus.EnableState.ENABLED;

            StatusBarStatus                           = new StatusbarStatus ();

            m_busy = false;
        }

        [Browsable (false)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public override LocalMenuItemStatus MenuStatus
        {
            get;
            set;
        }

        [Browsable (false)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public override StatusbarStatus StatusBarStatus
        {
            get;
            set;
        }

        [Browsable (false)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public override WorkspaceStatus WorkspaceStatus
        {
            // This window keeps no workspace state: reads give null and writes are ignored.
            get { return null; }
            set {}
        }
        
        [Browsable (false)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public Uri Url
        {
            get
            {
                if (m_web_browser.Url == null)
                {
                    return null;
                }
                return m_web_browser.Url;
            }
            set
            {
                m_busy               = true;
                this.Cursor          = Cursors.WaitCursor;
                m_web_browser.Navigate (value);
            }
        }

        public void FormPostData (Uri url, String post_data)
        {
            m_busy = true;
            this.Cursor = Cursors.WaitCursor;
            // The post data is encoded as ASCII, so it must already be URL-encoded; characters
            // outside ASCII would be replaced.
            m_web_browser.Navigate (url, "", System.Text.Encoding.ASCII.GetBytes(post_data), "Content-Type: application/x-www-form-urlencoded\r\n");
        }


        private void m_web_browser_Navigated (object sender, WebBrowserNavigatedEventArgs e)
        {
            // Navigations not started through Url or FormPostData stop here, leaving the cursor
            // and DocumentCompleted untouched.
            if (!m_busy) return;

            m_busy               = false;
            this.Cursor          = Cursors.Default;

            OnDocumentCompleted (m_web_browser.Document);
        }

        private void m_web_browser_DocumentCompleted (object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Raised for every completion the control reports, without the m_busy gate.
            OnDocumentChanged (m_web_browser.Document);
        }

        protected virtual void OnDocumentCompleted (HtmlDocument document)
        {
            if (DocumentCompleted == null) return;

            DocumentCompletedEventArgs event_args = new DocumentCompletedEventArgs ();
            event_args.HtmlDocument               = document;
            DocumentCompleted (this, event_args);
        }

        protected virtual void OnDocumentChanged(HtmlDocument document)
        {
            if (DocumentChanged == null) return;

            DocumentCompletedEventArgs event_args = new DocumentCompletedEventArgs();
            event_args.HtmlDocument = document;
            DocumentChanged(this, event_args);
        }

        /**
         * Event Handling
         **/

        /// <summary>
        /// Occurs when a menu item was clicked.
        /// </summary>
        public override void MenuItemClicked(LocalItemClickedEventArgs status)
        {
            LocalMenuItemStatus.TopMenuItems      top_menu_item            = status.TopMenuItem;
            // Only File > Print is handled; every other item is ignored.
            switch (top_menu_item)
            {
                case LocalMenuItemStatus.TopMenuItems.FILE:
                    {
                        LocalMenuItemStatus.FileMenuItems file_menu_item   = status.MenuItemAsFileItem;
                        switch (file_menu_item)
                        {
                            case LocalMenuItemStatus.FileMenuItems.PRINT:
                                {
                                    m_web_browser.ShowPrintDialog ();
                                    break;
                                }
                        }
                        break;
                    }
            }
        }
    }
}
