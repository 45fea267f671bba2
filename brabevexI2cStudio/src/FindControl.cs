/*
 * Hosts a find-case store above a rule manager, both created in InitializeComponent, and routes
 * data between them and the surrounding tracer window. Each data property overridden here is
 * write-only and passes its value straight to the rule manager, which also runs the search. When
 * the store changes case, the handler either loads that case into the rule manager or asks the
 * manager to build a new case and hands it back through the event arguments. When the manager asks
 * to save, the store records the case and a configuration change is reported upward.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using brabevex.I2cApi.DotNet;
using WeifenLuo.WinFormsUI;
using WeifenLuo.WinFormsUI.Docking;

namespace brabevex.I2cStudio
{
    public partial class FindControl : TracerOutputControl
    {
        /// <summary>
        /// Event arguments shared by the store and the rule manager: Fea carries the case, its name
        /// and the change reason, and handlers use Configuration to pass a result back to whoever
        /// raised the event.
        /// </summary>
        public class FindEventArgs : EventArgs
        {
            public FindEventArgs()
            {
            }
            /**
             * Combines event arguments that belong together. FindEventArgs in conjunction with
             * ConfigurationStorage
             */
            public brabevex.I2cStudio.FindEventArgs Fea { get; set; }
            /// <summary>
            /// Filled in by the handler, not the raiser: FindCaseChanged puts the newly built case
            /// here for NEW and null otherwise, and SaveConfiguration always sets it to null.
            /// </summary>
            public ConfigurationStorage Configuration { get; set; }
        }
        /// <summary>
        /// One storage instance reused for the control's lifetime; every read of Configuration
        /// refills and returns this same object.
        /// </summary>
        private ConfigurationStorage m_configuration;
        /// <summary>
        /// True only while SetConfiguration is applying a stored configuration, so case changes
        /// raised during loading do not report a configuration change.
        /// </summary>
        private bool m_do_not_save;

        public FindControl()
            : base()
        {
            // Must run first, because the child controls that every property and handler below
            // relies on are created here.
            InitializeComponent();
            m_configuration = new ConfigurationStorage("FindControl", new Version(1, 0));
            m_do_not_save = false;
        }

        /**
         * Sets the configuration data.
         * @property Configuration
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ConfigurationStorage Configuration
        {
            get
            {
                return GetConfiguration();
            }
            set
            {
                SetConfiguration(value);
            }
        }

        /**
         * Tells whether data has been acquired (output panel visible) or not.
         * @property DataAcquisitionRunning
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool DataAcquisitionRunning
        {
            set
            {
                // The control keeps no copy of any forwarded value; the rule manager alone holds
                // it.
                m_find_rule_manager.DataAcquisitionRunning = value;
            }
        }

        /**
         * Sets the hardware information object.
         * @property HardwareInfo
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override HardwareInfo HardwareInfo
        {
            set
            {
                m_find_rule_manager.HardwareInfo = value;
            }
        }

        /**
         * Sets input testpin messages.
         * @property InputTestpinsMessageList
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override InputTestpinsMessageList InputTestpinsMessageList
        {
            set
            {
                m_find_rule_manager.InputTestpinsMessageList = value;
            }
        }

        /**
         * Sets the internal reference to the DORLENEX Map class.
         * @property DorlenexMap
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DorlenexMap DorlenexMap
        {
            set
            {
                m_find_rule_manager.DorlenexMap = value;
            }
        }

        /**
         * Sets DORLENEX trace values.
         * @property DorlenexTraceValueList
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override DorlenexTraceValueList DorlenexTraceValueList
        {
            set
            {
                m_find_rule_manager.DorlenexTraceValueList = value;
            }
        }

        /**
         * Sets the list of parsed tracer messages.
         * @property ParsedTracerMessageList
         */
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override ParsedTracerMessageList ParsedTracerMessageList
        {
            set
            {
                m_find_rule_manager.ParsedTracerMessageList = value;
            }
        }

        /// <summary>
        /// Forwarded like the other data properties; only the rule manager receives the message
        /// list.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override TracerMessageList TracerMessageList
        {
            set
            {
                m_find_rule_manager.TracerMessageList = value;
            }
        }

        /**
         * Returns configuration of this form.
         * @return configuration array list
         */
        private ConfigurationStorage GetConfiguration()
        {
            // Only the case store is persisted here; the rule manager's rules reach storage
            // through the store in the SaveConfiguration handler.
            m_configuration.Values["find_case_store"] = m_find_case_store.Configuration;

            return m_configuration;
        }

        /**
         * Sets configuration of this form from configuration array list.
         * @param config configuration array list
         */
        private void SetConfiguration(ConfigurationStorage configuration)
        {
            // A null configuration leaves the store unchanged.
            if (configuration == null)
            {
                return;
            }

            // Raised before the store is loaded so that any FindCaseChanged fired during loading
            // skips OnConfigurationChanged; it is lowered again once loading is done.
            m_do_not_save = true;

            // If the key is missing, the store gets a fresh empty "FindCaseStore" storage.
            m_find_case_store.Configuration = configuration.GetValueWithDefault<ConfigurationStorage>(
                "find_case_store",
                new ConfigurationStorage("FindCaseStore", new Version(1, 0)));

            m_do_not_save = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Base handling runs first, then the rule manager receives the same sender and selection.
        /// </summary>
        public override void SetSelection(object sender, TracerOutputControl.SelectionEventArgs e)
        {
            base.SetSelection(sender, e);

            m_find_rule_manager.SetSelection(sender, e);
        }

        /**
         * Causes this form to perform a new search, based on the currently selected search criteria.
         */
        public override void TriggerTracerMessageList()
        {
            // The search is delegated entirely; this control holds no search state of its own.
            m_find_rule_manager.TriggerTracerMessageList();
        }

        private void m_find_rule_manager_SaveConfiguration(object sender, FindControl.FindEventArgs e)
        {
            // Raised by the rule manager: the case it carries is stored first, and only then is
            // the change reported, so listeners that read Configuration see the updated store.
            m_find_case_store.UpdateConfiguration(e.Fea.FindCase);

            OnConfigurationChanged();

            e.Configuration = null;
        }

        private void m_find_rule_manager_SelectionChanged(object sender, TracerOutputControl.SelectionEventArgs e)
        {
            // Only the timestamp of the selection is passed on to this control's own listeners.
            OnSelectionChanged(e.Timestamp);
        }

        private void m_find_case_store_FindCaseChanged(object sender, FindControl.FindEventArgs e)
        {
            // Stays null for CHANGE, so the store gets a result back only when a new case is
            // created.
            ConfigurationStorage configuration = null;

            switch (e.Fea.Change)
            {
                case brabevex.I2cStudio.FindEventArgs.ChangeReason.CHANGE:
                    // CHANGE: the case chosen in the store replaces the rule manager's current
                    // rules.
                    m_find_rule_manager.Configuration = e.Fea.FindCase;
                    break;
                case brabevex.I2cStudio.FindEventArgs.ChangeReason.NEW:
                    // NEW: the rule manager builds a case under the given name, and its
                    // configuration goes back to the store through e.Configuration.
                    configuration = m_find_rule_manager.NewFindCase( e.Fea.FindCaseName );
                    break;
            }

            // Suppressed while SetConfiguration is loading the store, so restoring a saved state
            // is not reported as a change.
            if (!m_do_not_save)
            {
                OnConfigurationChanged();
            }

            e.Configuration = configuration;
        }
    }
}
