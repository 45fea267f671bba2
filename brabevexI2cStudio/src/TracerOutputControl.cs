/*
 * Defines a base user control for tracer output views. The host pushes data lists, settings and
 * selection into it through virtual setters and methods, which this base ignores, so a derived
 * view overrides only what it shows. Export, clipboard and print hooks return null or do nothing,
 * except Export, CopyToClipboard and PrintPage, which throw unless overridden. Derived views
 * report configuration, selection, clipboard and progress changes back to the host through
 * protected On... methods, each of which returns early when nothing is subscribed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;

namespace brabevex.I2cStudio
{
    public class TracerOutputControl : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose, so it holds any designer
        /// components added to the control.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public TracerOutputControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, when disposing is true, and
            // never from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #region properties
        /// <summary>
        /// Every data setter below is empty here, so assigning to an unsupported view is simply
        /// ignored and nothing is stored.
        /// </summary>
        public virtual TracerMessageList TracerMessageList
        {
            set { ; }
        }
        public virtual ParsedTracerMessageList ParsedTracerMessageList
        {
            set { ; }
        }
        public virtual DorlenexTraceValueList DorlenexTraceValueList
        {
            set { ; }
        }
        public virtual DorlenexTraceFormatter DorlenexTraceFormatter
        {
            set { ; }
        }
        public virtual AdcDataList AdcDataList
        {
            set { ; }
        }
        public virtual InputTestpinsMessageList InputTestpinsMessageList
        {
            set { ; }
        }
        public virtual HardwareInfo HardwareInfo
        {
            set { ; }
        }
        public virtual DorlenexMap DorlenexMap
        {
            set { ; }
        }
        public virtual bool ScrollAutomatically
        {
            set { ; }
        }
        public virtual Board.BusTypes BusType
        {
            set { ; }
        }

        /// <summary>
        /// These notify the view that the matching list has new entries; the base view has nothing
        /// to refresh.
        /// </summary>
        public virtual void TriggerTracerMessageList() { ; }
        public virtual void TriggerAdcDataList() { ; }
        public virtual void TriggerInputTestpinsMessageList() { ; }

        public virtual string FileName
        {
            set { ; }
        }

        public virtual bool DataAcquisitionRunning
        {
            set { ; }
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the designer never
        /// writes this value into InitializeComponent; the base view has no configuration and
        /// returns null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ConfigurationStorage Configuration
        {
            get { return null; }
            set { ; }
        }

        public event System.EventHandler ConfigurationChanged;

        /// <summary>
        /// The null check skips raising when no handler is attached.
        /// </summary>
        protected void OnConfigurationChanged()
        {
            if (ConfigurationChanged == null) return;
            ConfigurationChanged(this, EventArgs.Empty);
        }
        #endregion    // properties

        #region selection
        public event System.EventHandler<SelectionEventArgs> SelectionChanged;

        /// <summary>
        /// Carries only the timestamp of the selected point, so views of different data can line up
        /// on the same moment.
        /// </summary>
        public class SelectionEventArgs : EventArgs
        {
            public SelectionEventArgs(ulong timestamp)
            {
                Timestamp = timestamp;
            }

            public ulong Timestamp { get; private set; }
        }

        protected void OnSelectionChanged(ulong timestamp)
        {
            if (SelectionChanged == null) return;
            SelectionChanged(this, new SelectionEventArgs(timestamp));
        }

        /// <summary>
        /// Its signature matches EventHandler&lt;SelectionEventArgs&gt;, so it can be subscribed
        /// directly to another view's SelectionChanged to keep selections in step.
        /// </summary>
        public virtual void SetSelection(object sender, SelectionEventArgs e) { ; }
        #endregion    // selection

        #region export
        /// <summary>
        /// Null means the view offers no export settings panel.
        /// </summary>
        [Browsable(false)]
        public virtual TracerExportConfigControl TracerExportControl
        {
            get { return null; }
        }
        
        /// <summary>
        /// Callers must check for support first, because the base view throws a plain Exception.
        /// </summary>
        public virtual void Export()
        {
            throw new System.Exception("This output control has not implemented Export().");
        }


        /// <summary>
        /// Null means the view offers no clipboard settings panel.
        /// </summary>
        [Browsable(false)]
        public virtual TracerExportConfigControl TracerCopyToClipboardControl
        {
            get { return null; }
        }

        public virtual void CopyToClipboard()
        {
            throw new System.Exception("This output control has not implemented CopyToClipboard().");
        }

        public event System.EventHandler CopyToClipboardRequested;

        protected void OnCopyToClipboardRequested()
        {
            if (CopyToClipboardRequested == null) return;
            CopyToClipboardRequested(this, EventArgs.Empty);
        }
        #endregion    // export

        #region print
        /// <summary>
        /// Null means the view offers no print settings panel.
        /// </summary>
        [Browsable(false)]
        public virtual PrintConfigControl PrintConfigControl
        {
            get { return null; }
        }

        /// <summary>
        /// These hooks take the PrintDocument event arguments, so a host can forward its print
        /// events straight to the view; only PrintPage must be overridden, since the base throws
        /// there.
        /// </summary>
        public virtual void BeginPrint(PrintEventArgs e)
        {
            return;
        }

        public virtual void QueryPageSettings(QueryPageSettingsEventArgs e)
        {
            return;
        }

        public virtual void PrintPage(PrintPageEventArgs e)
        {
            throw new System.Exception("This output control has not implemented PrintPage().");
        }

        public virtual void EndPrint(PrintEventArgs e)
        {
            return;
        }
        #endregion    // print

        #region progress
        /// <summary>
        /// Cancel starts false; a ProgressChanged handler sets it to ask the running operation to
        /// stop.
        /// </summary>
        public class ProgressEventArgs : EventArgs
        {
            public ProgressEventArgs(string description, int progress, System.TimeSpan eta)
            {
                Description = description;
                Progress = progress;
                ETA = eta;
                Cancel = false;
            }

            public string Description { get; private set; }
            public int Progress { get; private set; }
            public System.TimeSpan ETA { get; private set; }
            public bool Cancel { get; set; }

            /// <summary>
            /// For example, "Export", 40 and TimeSpan.MaxValue give "Export: 40%", while an ETA of
            /// 00:01:30 gives "Export: 40% (ETA: 00:01:30)".
            /// </summary>
            public override string ToString()
            {
                string retval = string.Format("{0}: {1}%", Description, Progress);
                if (ETA != TimeSpan.MaxValue) retval += string.Format(" (ETA: {0})", ETA);
                return retval;
            }
        }

        public event System.EventHandler<ProgressEventArgs> ProgressChanged;

        /// <summary>
        /// Returns true to continue; it is false only when a handler set Cancel, and true when
        /// nothing is subscribed.
        /// </summary>
        protected bool OnProgressChanged(string description, int percent, System.TimeSpan eta)
        {
            if (ProgressChanged == null) return true;
            var args = new ProgressEventArgs(description, percent, eta);
            ProgressChanged(this, args);
            return !args.Cancel;
        }

        /// <summary>
        /// Passes TimeSpan.MaxValue as the "no ETA" marker, which ToString leaves out of the text.
        /// </summary>
        protected bool OnProgressChanged(string description, int percent)
        {
            return OnProgressChanged(description, percent, TimeSpan.MaxValue);
        }
        #endregion    // progress
    }
}
