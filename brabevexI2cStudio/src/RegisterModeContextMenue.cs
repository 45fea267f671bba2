/*
 * Context menu for the register view, with one item per column of that view. The constructors only
 * create the designer component container, so the nine menu items exist only after Init runs. Init
 * builds them with localized texts, and its two flags enable or disable the message time and idle
 * time entries. It then passes the items to the base class through DisplaySubItems. Dispose
 * releases the container before the base class cleanup.
 */
using System;

namespace brabevex.I2cStudio
{
    public class RegisterModeContextMenue : MessageViewerBasicContextStrip
    {
        #region private Variables
        /// <summary>
        /// One item per column; the item's place in DisplaySubItems and its MergeIndex both follow
        /// column order 0 to 8.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_number;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_icons;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_adr;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_msg_time;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_abs_time;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_idle_time;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_direction;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_name;
        private System.Windows.Forms.ToolStripMenuItem m_men_reg_data;
        #endregion

        #region Constructors
        public RegisterModeContextMenue(System.ComponentModel.IContainer container)
            : base(container)
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        public RegisterModeContextMenue()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }
        #endregion

        #region Initilize
        /// <summary>
        /// Each call creates all nine items anew and replaces the DisplaySubItems array.
        /// </summary>
        public override void Init(bool idle_time, bool message_time)
        {
            string[] en_text = { "Number", "Status", "Address", 
                "Msg. Time", "Abs. Time", "Idle Time", "Direction", "Register Name", "Data" };
            string[] de_text = { "Nummer", "Status", "Adresse", 
                "Nachr. Dauer", "Abs. Zeit", "Leerlaufzeit", "Richtung", "Register Name", "Daten"};
            string[] text = new string[de_text.Length];
            // Language picks German or English texts, and both arrays share the column order.
            if (Language.IsGerman)
            {
                Array.Copy(de_text, text, de_text.Length);
            }
            else
            {
                Array.Copy(en_text, text, en_text.Length);
            }
            m_men_reg_number = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_number.MergeIndex = 0;
            this.m_men_reg_number.Text = text[0];

            m_men_reg_icons = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_icons.MergeIndex = 1;
            this.m_men_reg_icons.Text = text[1];

            m_men_reg_adr = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_adr.MergeIndex = 2;
            this.m_men_reg_adr.Text = text[2];

            m_men_reg_msg_time = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_msg_time.MergeIndex = 3;
            this.m_men_reg_msg_time.Text = text[3];
            // Only the message time and idle time entries depend on the arguments; all other
            // entries are left at their default enabled state.
            this.m_men_reg_msg_time.Enabled = message_time;

            m_men_reg_abs_time = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_abs_time.MergeIndex = 4;
            this.m_men_reg_abs_time.Text = text[4];

            m_men_reg_idle_time = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_idle_time.MergeIndex = 5;
            this.m_men_reg_idle_time.Text = text[5];
            this.m_men_reg_idle_time.Enabled = idle_time;

            m_men_reg_direction = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_direction.MergeIndex = 6;
            this.m_men_reg_direction.Text = text[6];

            m_men_reg_name = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_name.MergeIndex = 7;
            this.m_men_reg_name.Text = text[7];

            m_men_reg_data = new System.Windows.Forms.ToolStripMenuItem();
            this.m_men_reg_data.MergeIndex = 8;
            this.m_men_reg_data.Text = text[8];

            // Passed to the base class in column order, index 0 to 8, matching the MergeIndex
            // values above.
            this.DisplaySubItems = new System.Windows.Forms.ToolStripMenuItem[] 
            {
                this.m_men_reg_number, this.m_men_reg_icons, this.m_men_reg_adr, 
                this.m_men_reg_msg_time, this.m_men_reg_abs_time, this.m_men_reg_idle_time, 
                this.m_men_reg_direction, this.m_men_reg_name, this.m_men_reg_data         
            };
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container only on an explicit dispose; the base cleanup runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only creates the container that Dispose releases; the menu items themselves are built in
		/// Init.
		/// </summary>
		private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
