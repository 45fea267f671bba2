/*
 * Context menu for a message viewer: fixed combo boxes and items built from resources, plus a
 * display submenu whose column toggle items a derived class supplies at runtime through
 * DisplaySubItems. Clicking a toggle flips its check mark and raises ColumnsVisibleStatusEv with
 * the states read back through ColumnsVisibleStatus. It then disables the single remaining checked
 * column, so the last visible column cannot be hidden. The message-time and idle-time toggles are
 * recognised only by their text, which follows Language.IsGerman, and they count as unchecked
 * while MessageTimeEnable or IdleTimeEnable is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class MessageViewerBasicContextStrip : ContextMenuStrip
    {
        /// <summary>
        /// Carries one flag per display submenu item, in submenu order.
        /// </summary>
        public class ColumnsVisibleStatusEventArgs : EventArgs
        {
            public bool[] ColumnsStatus { get; set; }
        }
        public event EventHandler<ColumnsVisibleStatusEventArgs> ColumnsVisibleStatusEv;

        /// <summary>
        /// These texts must equal the submenu item texts exactly, since items are matched with
        /// case-sensitive string Equals.
        /// </summary>
        private string m_menu_item_text_msg_e = "Msg. Time";
        private string m_menu_item_text_msg_g = "Nachr. Dauer";
        private string m_menu_item_text_idle_e = "Idle Time";
        private string m_menu_item_text_idle_g = "Leerlaufzeit";

        /// <summary>
        /// Constructor with a component container
        /// </summary>
        /// <param name="container"></param>
        public MessageViewerBasicContextStrip(System.ComponentModel.IContainer container) : base(container)
        {
            // Both flags default to true, so the time columns behave like any other column until a
            // caller clears them.
            MessageTimeEnable = true;
            IdleTimeEnable = true;
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            this.InitializeComponent();
            //
            // Events...
            //
            m_cnx_men_display = new EventHandler(m_context_menu_display_Click);
            //
            // Control updates...
            //
            m_men_cmb_radix.SelectedIndex = 0;
            // Index 0 picks the first resource-loaded entry; each combo box holds two or three
            // entries, so index 0 always exists.
            m_men_cmb_adr.SelectedIndex = 0;
            m_men_cmb_abs_time.SelectedIndex = 0;
  
        }

        /// <summary>
        /// Same setup as the container constructor; both create the click handler before
        /// DisplaySubItems can attach it.
        /// </summary>
        public MessageViewerBasicContextStrip()
        {
            MessageTimeEnable = true;
            IdleTimeEnable = true;
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            this.InitializeComponent();
            //
            // Events...
            //
            m_cnx_men_display = new EventHandler(m_context_menu_display_Click);
            //
            // Control updates...
            //
            m_men_cmb_radix.SelectedIndex = 0;
            m_men_cmb_adr.SelectedIndex = 0;
            m_men_cmb_abs_time.SelectedIndex = 0;

        }

        /// <summary>
        /// Derived classes must override this before calling it, since the base version only
        /// throws.
        /// </summary>
        public virtual void Init(bool idle_time, bool message_time)
        {
            throw new Exception("The Init method is not implemented in this class derived.");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Property to enable the message time column item
        /// </summary>
        public bool MessageTimeEnable
        {
            get; set;
        }

        /// <summary>
        /// Property to enable the idle time column item
        /// </summary>
        public bool IdleTimeEnable
        {
            get; set;
        }

        /// <summary>
        /// Property to set and get the columns visible status
        /// </summary>
        public bool[] ColumnsVisibleStatus
        {
            // The language texts are refreshed on every read because the getter may run before any
            // click has set them.
            get
            {
                if (Language.IsGerman)
                {
                    m_menu_item_text_msg = m_menu_item_text_msg_g;
                    m_menu_item_text_idle = m_menu_item_text_idle_g;
                }
                else
                {
                    m_menu_item_text_msg = m_menu_item_text_msg_e;
                    m_menu_item_text_idle = m_menu_item_text_idle_e;
                }
                ToolStripMenuItem it = (ToolStripMenuItem)(this.Items["m_men_itm_display"]);
                // Builds a new array sized to the submenu, so an empty submenu yields an empty
                // array; every submenu entry must be a ToolStripMenuItem or the casts throw.
                m_columns_checked = new bool[it.DropDownItems.Count];
                for (int loop = 0; loop < it.DropDownItems.Count; loop++)
                {
                    if (((ToolStripMenuItem)(it.DropDownItems[loop])).Text.Equals(m_menu_item_text_msg))
                    {
                        // A checked message-time item reads as false while MessageTimeEnable is
                        // false, so callers never see that column as visible.
                        m_columns_checked[loop] = ((((ToolStripMenuItem)(it.DropDownItems[loop])).Checked) && MessageTimeEnable);     // Msg.time requires the addins..
                    }
                    else if(((ToolStripMenuItem)(it.DropDownItems[loop])).Text.Equals(m_menu_item_text_idle))
                    {
                        m_columns_checked[loop] = ((((ToolStripMenuItem)(it.DropDownItems[loop])).Checked) && IdleTimeEnable);          // Idle time
                    }
                    else
                    {
                        m_columns_checked[loop] = ((ToolStripMenuItem)(it.DropDownItems[loop])).Checked;
                    }
                }
                return m_columns_checked;
            }
            // Stores the caller's array reference and checks items by position; a longer array
            // than the submenu throws, a shorter one leaves the remaining items unchanged.
            set 
            {
                ToolStripMenuItem it = (ToolStripMenuItem)(this.Items["m_men_itm_display"]);
                m_columns_checked = value;
                for (int loop = 0; loop < m_columns_checked.Length; loop++)
                {
                    ((ToolStripMenuItem)(it.DropDownItems[loop])).Checked = m_columns_checked[loop];
                }
            }
        }
        
        // The following are items of the display submenu that are generated at runtime. 
        // The strings are language dependant (english, german)

        /// <summary>
        /// Property to set the items of the display sub Menu
        /// </summary>
        protected ToolStripMenuItem[] DisplaySubItems
        {
            // Replaces the whole submenu, then attaches the shared click handler to each new item
            // so every toggle runs m_context_menu_display_Click.
            set
            {
                (((ToolStripMenuItem)(this.Items["m_men_itm_display"])).DropDownItems).Clear();
                ((ToolStripMenuItem)(this.Items["m_men_itm_display"])).DropDownItems.AddRange(value);
                foreach (ToolStripMenuItem item in value)
                {
                    item.Click += m_cnx_men_display;
                }
                
            }
        }
        
        public ToolStripMenuItem CopyToClipboardItem
        {
            get { return m_men_itm_copy; }
        }

        public ToolStripMenuItem CopyRowToClipboardItem
        {
            get { return m_men_itm_copy_row; }
        }

        public ToolStripMenuItem GoToMessageItem
        {
            get { return m_men_itm_goto_msg; }
        }

        public ToolStripComboBox AbsTimeCmbItem
        {
            get { return m_men_cmb_abs_time; }
        }

        #region Variable declaration

        /// <summary>
        /// Delegate created once in the constructors; DisplaySubItems attaches this same instance
        /// to each item.
        /// </summary>
        private EventHandler m_cnx_men_display;
        private bool[] m_columns_checked;
        private string m_menu_item_text_msg;
        private string m_menu_item_text_idle;
        
        #endregion

        #region Events

        /// <summary>
        /// Handles clicks on any display submenu item; the event is raised after the toggle but
        /// before the enabled states are recalculated.
        /// </summary>
        private void m_context_menu_display_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Toggles by hand, so the menu items themselves need no automatic check-on-click
            // setting.
            item.Checked = !item.Checked;
            if (ColumnsVisibleStatusEv!=null)
            {
                ColumnsVisibleStatusEv(this, new ColumnsVisibleStatusEventArgs() { ColumnsStatus = ColumnsVisibleStatus});
            }

            //
            // Init local vars
            //
            if (Language.IsGerman)
            {
                m_menu_item_text_msg = m_menu_item_text_msg_g;
                m_menu_item_text_idle = m_menu_item_text_idle_g;
            }
            else
            {
                m_menu_item_text_msg = m_menu_item_text_msg_e;
                m_menu_item_text_idle = m_menu_item_text_idle_e;
            }

            // cnt keeps the index of the last checked eligible item; activeitems counts checked
            // eligible items.
            int cnt = 0;
            int activeitems = 0;
            // The loop bound is the number of items in the display submenu.
            for (int loop = 0; loop < ((ToolStripMenuItem)(this.Items["m_men_itm_display"])).DropDownItems.Count; loop++)
            {
                item = (ToolStripMenuItem)((ToolStripMenuItem)(this.Items["m_men_itm_display"])).DropDownItems[loop];
                // An item is eligible if it is an enabled time column or any non-time column; a
                // time column whose flag is false is skipped, so it is neither counted nor
                // re-enabled.
                if (((item.Text.Equals(m_menu_item_text_msg)) && MessageTimeEnable) ||
                    ((item.Text.Equals(m_menu_item_text_idle)) && IdleTimeEnable) ||
                     (!item.Text.Equals(m_menu_item_text_msg) && !item.Text.Equals(m_menu_item_text_idle)))
                {
                    if (item.Checked)
                    {
                        cnt = loop;
                        activeitems++;
                    }
                    // Re-enables every eligible item, undoing an earlier lock from the block
                    // below.
                    item.Enabled = true;
                }
            }
            // Example: items A checked, B unchecked, C checked; clicking C unchecks it, leaving
            // activeitems 1 and cnt 0, so A is disabled; checking B later re-enables A.
            if (activeitems == 1)
            {
                ((ToolStripMenuItem)(this.Items["m_men_itm_display"])).DropDownItems[cnt].Enabled = false;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewerBasicContextStrip));
            this.m_men_cmb_radix = new System.Windows.Forms.ToolStripComboBox();
            this.m_men_separator_1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_men_cmb_adr = new System.Windows.Forms.ToolStripComboBox();
            this.m_men_separator_2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_men_itm_copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_itm_copy_row = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_cmb_abs_time = new System.Windows.Forms.ToolStripComboBox();
            this.m_men_separator_3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_men_itm_goto_msg = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_separator_4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_men_itm_display = new System.Windows.Forms.ToolStripMenuItem();
            this.SuspendLayout();
            // 
            // m_men_cmb_radix
            // 
            resources.ApplyResources(this.m_men_cmb_radix, "m_men_cmb_radix");
            this.m_men_cmb_radix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_men_cmb_radix.Items.AddRange(new object[] {
            resources.GetString("m_men_cmb_radix.Items"),
            resources.GetString("m_men_cmb_radix.Items1")});
            this.m_men_cmb_radix.Name = "m_men_cmb_radix";
            // 
            // m_men_separator_1
            // 
            resources.ApplyResources(this.m_men_separator_1, "m_men_separator_1");
            this.m_men_separator_1.Name = "m_men_separator_1";
            // 
            // m_men_cmb_adr
            // 
            resources.ApplyResources(this.m_men_cmb_adr, "m_men_cmb_adr");
            this.m_men_cmb_adr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_men_cmb_adr.Items.AddRange(new object[] {
            resources.GetString("m_men_cmb_adr.Items"),
            resources.GetString("m_men_cmb_adr.Items1")});
            this.m_men_cmb_adr.Name = "m_men_cmb_adr";
            // 
            // m_men_separator_2
            // 
            resources.ApplyResources(this.m_men_separator_2, "m_men_separator_2");
            this.m_men_separator_2.Name = "m_men_separator_2";
            // 
            // m_men_itm_copy
            // 
            resources.ApplyResources(this.m_men_itm_copy, "m_men_itm_copy");
            this.m_men_itm_copy.Name = "m_men_itm_copy";
            // 
            // m_men_itm_copy_row
            // 
            resources.ApplyResources(this.m_men_itm_copy_row, "m_men_itm_copy_row");
            this.m_men_itm_copy_row.Name = "m_men_itm_copy_row";
            // 
            // m_men_cmb_abs_time
            // 
            resources.ApplyResources(this.m_men_cmb_abs_time, "m_men_cmb_abs_time");
            this.m_men_cmb_abs_time.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_men_cmb_abs_time.Items.AddRange(new object[] {
            resources.GetString("m_men_cmb_abs_time.Items"),
            resources.GetString("m_men_cmb_abs_time.Items1"),
            resources.GetString("m_men_cmb_abs_time.Items2")});
            this.m_men_cmb_abs_time.Name = "m_men_cmb_abs_time";
            // 
            // m_men_separator_3
            // 
            resources.ApplyResources(this.m_men_separator_3, "m_men_separator_3");
            this.m_men_separator_3.Name = "m_men_separator_3";
            // 
            // m_men_itm_goto_msg
            // 
            resources.ApplyResources(this.m_men_itm_goto_msg, "m_men_itm_goto_msg");
            this.m_men_itm_goto_msg.Name = "m_men_itm_goto_msg";
            // 
            // m_men_separator_4
            // 
            resources.ApplyResources(this.m_men_separator_4, "m_men_separator_4");
            this.m_men_separator_4.Name = "m_men_separator_4";
            // 
            // m_men_itm_display
            // 
            resources.ApplyResources(this.m_men_itm_display, "m_men_itm_display");
            this.m_men_itm_display.Name = "m_men_itm_display";
            // 
            // MessageViewerBasicContextStrip
            // 
            resources.ApplyResources(this, "$this");
            this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_men_cmb_radix,
            this.m_men_separator_1,
            this.m_men_cmb_adr,
            this.m_men_separator_2,
            this.m_men_cmb_abs_time,
            this.m_men_separator_3,
            this.m_men_itm_goto_msg,
            this.m_men_itm_copy,
            this.m_men_itm_copy_row,
            this.m_men_separator_4,
            this.m_men_itm_display});
            this.ResumeLayout(false);

        }
        #endregion

        #region Component Designer generated members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripComboBox m_men_cmb_radix;
        private System.Windows.Forms.ToolStripSeparator m_men_separator_1;
        private System.Windows.Forms.ToolStripComboBox m_men_cmb_adr;
        private System.Windows.Forms.ToolStripSeparator m_men_separator_2;
        private System.Windows.Forms.ToolStripComboBox m_men_cmb_abs_time;
        private System.Windows.Forms.ToolStripSeparator m_men_separator_3;
        private System.Windows.Forms.ToolStripMenuItem m_men_itm_goto_msg;
        private System.Windows.Forms.ToolStripMenuItem m_men_itm_copy;
        private System.Windows.Forms.ToolStripMenuItem m_men_itm_copy_row;
        private System.Windows.Forms.ToolStripSeparator m_men_separator_4;
        /// <summary>
        /// Parent of the runtime column items, looked up by this name through Items.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_men_itm_display;
        #endregion

    }
}
