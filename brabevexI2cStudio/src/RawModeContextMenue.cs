/*
 * Supplies the column toggle items of the raw display mode's context menu. Init builds nine menu
 * items with German or English text, chosen through Language.IsGerman. Each item's MergeIndex
 * equals its position, and the items are published through DisplaySubItems. The message-time and
 * idle-time items are enabled according to Init's flags. Both constructors only create the
 * component container, so the items exist only after Init has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
	public class RawModeContextMenue : MessageViewerBasicContextStrip
	{
		private ToolStripMenuItem m_men_raw_number;
		private ToolStripMenuItem m_men_raw_icons;
		private ToolStripMenuItem m_men_raw_adr;
        private ToolStripMenuItem m_men_raw_msg_time;
        private ToolStripMenuItem m_men_raw_abs_time;
        private ToolStripMenuItem m_men_raw_idle_time;
        private ToolStripMenuItem m_men_raw_length;
		private ToolStripMenuItem m_men_raw_direction;
        private ToolStripMenuItem m_men_raw_data;
        private IContainer components;

        public RawModeContextMenue(IContainer container)
            : base(container)
        {
            InitializeComponent();
        }

		public RawModeContextMenue()
		{
            InitializeComponent();
		}

        #region Disposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

		#region MessageControlBasicContextMenu overrides

        /// <summary>
        /// Each call creates new items and replaces the previous DisplaySubItems array. Items not
        /// listed in the flags are left enabled.
        /// </summary>
        public override void Init(bool idle_time, bool message_time)
        {
            string[] en_disp = new string[] { "Number", "Status", "Address", "Msg. Time", "Abs. Time", "Idle Time", "Direction", "Data Length", "Data" };
            string[] de_disp = new string[] { "Nummer", "Status", "Adresse", "Nachr. Dauer", "Abs. Zeit", "Leerlaufzeit", "Richtung", "Datenlänge", "Daten" };

            // The array is sized from the German list. Both lists hold nine entries, so indices 0
            // to 8 match the items below.
            string[] text = new string[de_disp.Length];

            if (Language.IsGerman)
            {
                Array.Copy(de_disp, text, de_disp.Length);
            }
            else
            {
                Array.Copy(en_disp, text, en_disp.Length);
            }


            m_men_raw_number = new ToolStripMenuItem();
            m_men_raw_number.MergeIndex = 0;
            m_men_raw_number.Text = text[0];

            m_men_raw_icons = new ToolStripMenuItem();
            m_men_raw_icons.MergeIndex = 1;
            m_men_raw_icons.Text = text[1];

            m_men_raw_adr = new ToolStripMenuItem();
            m_men_raw_adr.MergeIndex = 2;
            m_men_raw_adr.Text = text[2];

            m_men_raw_msg_time = new ToolStripMenuItem();
            m_men_raw_msg_time.MergeIndex = 3;
            m_men_raw_msg_time.Text = text[3];
            // Greyed out when message_time is false. Item 5 uses idle_time the same way.
            m_men_raw_msg_time.Enabled = message_time;

            m_men_raw_abs_time = new ToolStripMenuItem();
            m_men_raw_abs_time.MergeIndex = 4;
            m_men_raw_abs_time.Text = text[4];

            m_men_raw_idle_time = new ToolStripMenuItem();
            m_men_raw_idle_time.MergeIndex = 5;
            m_men_raw_idle_time.Text = text[5];
            m_men_raw_idle_time.Enabled = idle_time;

            m_men_raw_direction = new ToolStripMenuItem();
            m_men_raw_direction.MergeIndex = 6;
            m_men_raw_direction.Text = text[6];

            m_men_raw_length = new ToolStripMenuItem();
            m_men_raw_length.MergeIndex = 7;
            m_men_raw_length.Text = text[7];

            m_men_raw_data = new ToolStripMenuItem();
            m_men_raw_data.MergeIndex = 8;
            m_men_raw_data.Text = text[8];

            // The array order equals the MergeIndex values 0 to 8, so position and MergeIndex
            // agree.
            this.DisplaySubItems = new System.Windows.Forms.ToolStripMenuItem[] { 
                m_men_raw_number, 
                m_men_raw_icons, 
                m_men_raw_adr, 
                m_men_raw_msg_time, 
                m_men_raw_abs_time, 
                m_men_raw_idle_time, 
                m_men_raw_direction, 
                m_men_raw_length, 
                m_men_raw_data };
        }
		#endregion

        /// <summary>
        /// Only creates the container that Dispose releases. The menu items are built in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }		
	}
}
