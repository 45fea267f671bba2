/*
 * Context menu for the value view mode, with one menu item per view column: ten in all, from
 * number through registers. The items are built by Init, not the constructors, with texts in
 * German or English by the user interface language. They are handed to the base strip through
 * DisplaySubItems, whose array order gives each item's column index. The constructors only create
 * the components container, which Dispose releases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// This context menu class support the column selection.
    /// </summary>
    public class ValueModeContextMenue : MessageViewerBasicContextStrip
    {
        /// <summary>
        /// One item per column, matching their MergeIndex values 0 to 9; all stay null until Init
        /// runs.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_men_val_number;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_icons;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_adr;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_msg_time;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_abs_time;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_idle_time;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_direction;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_name;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_data;
        private System.Windows.Forms.ToolStripMenuItem m_men_val_registers;
        /// <summary>
        /// Container created by InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The container overload passes the container to the base strip. Both constructors only
        /// call InitializeComponent, so Init must still run to build the menu items.
        /// </summary>
        public ValueModeContextMenue(System.ComponentModel.IContainer container) : base(container)
        {
            InitializeComponent();
        }

        public ValueModeContextMenue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// idle_time and message_time enable or disable only the idle time and message time items;
        /// the other eight keep their default enabled state. Calling Init again replaces every item
        /// with a new one.
        /// </summary>
        public override void Init(bool idle_time, bool message_time)
        {
            string[] column_names_english = new string[] 
                                              { "Number",
                                                "Status", 
                                                "Address", 
                                                "Msg. Time", 
                                                "Abs. Time",
                                                "Idle Time",
                                                "Direction", 
                                                "Value Name",
                                                "Data",
                                                "Registers" };
            string[] column_names_german = new string[]
                                             {  "Nummer",
                                                "Status", 
                                                "Adresse", 
                                                "Nachr. Dauer",
                                                 "Abs. Zeit",
                                                "Leerlaufzeit",
                                                "Richtung", 
                                                "Register Name",
                                                "Daten",
                                                "Register" };
            // Both name arrays hold ten entries in column order; the German set is used when
            // Language.IsGerman is true, otherwise the English set.
            string[] column_names = new string[column_names_german.Length];
            if (Language.IsGerman)
                Array.Copy(column_names_german, column_names, column_names_german.Length);
            else
                Array.Copy(column_names_english, column_names, column_names_english.Length);

            m_men_val_number = new ToolStripMenuItem();
            // MergeIndex matches the item's position in DisplaySubItems and in the name arrays.
            m_men_val_number.MergeIndex = 0;
            m_men_val_number.Text = column_names[0];
            
            m_men_val_icons = new ToolStripMenuItem();
            m_men_val_icons.MergeIndex = 1;
            m_men_val_icons.Text = column_names[1];

            m_men_val_adr = new ToolStripMenuItem();
            m_men_val_adr.MergeIndex = 2;
            m_men_val_adr.Text = column_names[2];

            m_men_val_msg_time = new ToolStripMenuItem();
            m_men_val_msg_time.MergeIndex = 3;
            m_men_val_msg_time.Text = column_names[3];
            // Disabled when the board cannot provide message time.
            m_men_val_msg_time.Enabled = message_time;

            m_men_val_abs_time = new ToolStripMenuItem();
            m_men_val_abs_time.MergeIndex = 4;
            m_men_val_abs_time.Text = column_names[4];

            m_men_val_idle_time = new ToolStripMenuItem();
            m_men_val_idle_time.MergeIndex = 5;
            m_men_val_idle_time.Text = column_names[5];
            // Disabled when the board cannot provide idle time.
            m_men_val_idle_time.Enabled = idle_time;

            m_men_val_direction = new ToolStripMenuItem();
            m_men_val_direction.MergeIndex = 6;
            m_men_val_direction.Text = column_names[6];

            m_men_val_name = new ToolStripMenuItem();
            m_men_val_name.MergeIndex = 7;
            m_men_val_name.Text = column_names[7];

            m_men_val_data = new ToolStripMenuItem();
            m_men_val_data.MergeIndex = 8;
            m_men_val_data.Text = column_names[8];

            m_men_val_registers = new ToolStripMenuItem();
            m_men_val_registers.MergeIndex = 9;
            m_men_val_registers.Text = column_names[9];

            // Array order defines the column order for the base strip, so adding or moving a
            // column means changing both name arrays and this list together.
            this.DisplaySubItems = new ToolStripMenuItem[] {    m_men_val_number,
                                                                m_men_val_icons,
                                                                m_men_val_adr,
                                                                m_men_val_msg_time,
                                                                m_men_val_abs_time,
                                                                m_men_val_idle_time,
                                                                m_men_val_direction,
                                                                m_men_val_name,
                                                                m_men_val_data,
                                                                m_men_val_registers};
        }
        
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Releases the container from InitializeComponent before the base strip disposes
            // itself.
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        
    }
}
