namespace brabevex.I2cStudio
{
    /// <summary>
    /// Translation between menu item and toolbar ID so enabling or disabling a toolbar
    /// is easier when a menu item changes
    /// </summary>
    public class MenuManagerToolbarTranslation
    {
        /// <summary>
        /// Pairs one menu item with its toolbar button so both can be enabled or disabled together.
        /// </summary>
        public EMenuItems m_menu_item_name;
        public ToolBarControl.EButtonIndex m_toolbar_item_name;

        public EMenuItems MenuItemName
        {
            get { return m_menu_item_name; }
            set { m_menu_item_name = value; }
        }
        public ToolBarControl.EButtonIndex ToolbarItemName
        {
            get { return m_toolbar_item_name; }
            set { m_toolbar_item_name = value; }
        }

        /// <summary>
        /// Both names are fixed at construction; the setters allow later reassignment.
        /// </summary>
        public MenuManagerToolbarTranslation( EMenuItems menu_name, ToolBarControl.EButtonIndex button_name)
        {
            MenuItemName = menu_name;
            ToolbarItemName = button_name;
        }
    }
}
