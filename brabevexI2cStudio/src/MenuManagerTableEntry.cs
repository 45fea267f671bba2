/*
 * Pairs a menu ToolStripItem with a toolbar button index and a PopupEventSet flag that starts
 * false.
 */
using System;
using System.Windows.Forms;

namespace brabevex.I2cStudio
{
    public class MenuManagerTableEntry
    {
        private Boolean m_popup_event_set;

        public Boolean PopupEventSet
        {
            get { return m_popup_event_set; }
            set { m_popup_event_set = value; }
        }

        private ToolStripItem m_menu_item;

        public ToolStripItem MenuItem
        {
            get { return m_menu_item; }
            set { m_menu_item = value; }
        }

        /// <summary>
        /// Being an enum, this holds the enum's zero value when the parameterless constructor is
        /// used.
        /// </summary>
        private ToolBarControl.EButtonIndex m_toolbar_item_name;

        public ToolBarControl.EButtonIndex ToolbarItemName
        {
            get { return m_toolbar_item_name; }
            set { m_toolbar_item_name = value; }
        }

        public MenuManagerTableEntry()
        {
            this.PopupEventSet = false;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so PopupEventSet is false before the menu
        /// item and toolbar index are stored.
        /// </summary>
        public MenuManagerTableEntry(ToolStripItem menu_item, ToolBarControl.EButtonIndex toolbar_item)
            : this()
        {
            this.MenuItem = menu_item;
            this.ToolbarItemName = toolbar_item;
        }
    }
}
