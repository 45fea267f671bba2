/*
 * Carries a click on a local tab's menu item to the handler of the LocalItemClicked event. The
 * clicked item is stored untyped together with the LocalMenuItemStatus top menu it belongs to.
 * Each MenuItemAs...Item property first checks that top menu and throws ArgumentException if it
 * differs, with German or English wording chosen by Language.IsGerman. When the check passes, the
 * property unboxes the item to that page's enum.
 */
using System;

namespace brabevex.I2cStudio
{
    /// <summary>
    /// Event arguments for the LocalItemClicked event of the local tab item owning the local menu item.
    /// </summary>
    public class LocalItemClickedEventArgs : EventArgs
    {
        /// <summary>
        /// The parameterless form leaves ClickedMenuItem null and TopMenuItem at the zero value of
        /// LocalMenuItemStatus.TopMenuItems until the properties are set.
        /// </summary>
        public LocalItemClickedEventArgs()
        { }

        /// <summary>
        /// clicked_menu_item should box a member of the enum that belongs to clicked_top_menu; the
        /// pairing is not checked here, only when an accessor is read.
        /// </summary>
        public LocalItemClickedEventArgs(
            Object clicked_menu_item,
            LocalMenuItemStatus.TopMenuItems clicked_top_menu
            )
        {
            ClickedMenuItem = clicked_menu_item;
            TopMenuItem = clicked_top_menu;
        }

        /// <summary>
        /// Kept as Object so one class can carry an item from any local menu page; read it through
        /// the accessor that matches TopMenuItem.
        /// </summary>
        public Object ClickedMenuItem { get; set; }
        public LocalMenuItemStatus.TopMenuItems TopMenuItem { get; set; }


        /// <summary>
        /// Return the clicked item explicitely as a Master menu item.
        /// </summary>
        public LocalMenuItemStatus.MasterMenuItems MenuItemAsMasterItem
        {
            get
            {
                // The top menu must be MASTER before the cast is tried, so a click from another
                // page gives an ArgumentException rather than a cast error.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.MASTER)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Master'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Master'.");
                    }
                }
                else
                {
                    // Unboxing: a null ClickedMenuItem throws NullReferenceException, and a boxed
                    // value of an unrelated type throws InvalidCastException.
                    return (LocalMenuItemStatus.MasterMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as an ADC menu item.
        /// </summary>
        public LocalMenuItemStatus.AdcMenuItems MenuItemAsAdcItem
        {
            get
            {
                // Same guard pattern, requiring TopMenuItems.ADC.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.ADC)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'ADC'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'ADC'.");
                    }
                }
                else
                {
                    return (LocalMenuItemStatus.AdcMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a Tracer menu item.
        /// </summary>
        public LocalMenuItemStatus.TracerMenuItems MenuItemAsTracerItem
        {
            get
            {
                // Same guard pattern, requiring TopMenuItems.TRACER.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.TRACER)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Tracer'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Tracer'.");
                    }
                }
                else
                {
                    return (LocalMenuItemStatus.TracerMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as an Edit menu item.
        /// </summary>
        public LocalMenuItemStatus.EditMenuItems MenuItemAsEditItem 
        {
            get
            {
                // The check requires EDIT; the German message names this menu 'Bearbeiten', and
                // only the wording differs from the English text.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.EDIT)
                {
                    if (Language.IsGerman)
                    {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Bearbeiten'.");
                    }
                    else
                    {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Edit'.");
                    }
                }
                else
                {
                    return (LocalMenuItemStatus.EditMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a File menu item.
        /// </summary>
        public LocalMenuItemStatus.FileMenuItems MenuItemAsFileItem
        {
            get
            {
                // Same guard pattern, requiring the local TopMenuItems.FILE, which is a separate
                // enum from the global File menu.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.FILE)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Datei'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'File'.");
                    }
                }
                else
                {
                    return (LocalMenuItemStatus.FileMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a 'Negative Tester' menu item.
        /// </summary>
        public LocalMenuItemStatus.NegTesterMenuItems MenuItemAsNegTesterItem
        {
            get
            {
                // The top menu member is NEGATIVE_TESTER, while the value is returned as
                // NegTesterMenuItems.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.NEGATIVE_TESTER)
                {
                    if (Language.IsGerman) {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Negativ Tester'.");
                    }
                    else {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Negative Tester'.");
                    }
                }
                else
                {
                    return (LocalMenuItemStatus.NegTesterMenuItems)ClickedMenuItem;
                }
            }
        }

        /// <summary>
        /// Return the clicked item explicitely as a 'Script' menu item.
        /// </summary>
        public LocalMenuItemStatus.ScriptMenuItems MenuItemAsScriptItem
        {
            get
            {
                // Same guard pattern, requiring TopMenuItems.SCRIPT; the German message names the
                // menu 'Skript'.
                if (this.TopMenuItem != LocalMenuItemStatus.TopMenuItems.SCRIPT)
                {
                    if (Language.IsGerman)
                    {
                        throw new ArgumentException("Angeklickter Menüpunkt ist kein Mitglied des Hauptmenüs 'Skript'.");
                    }
                    else
                    {
                        throw new ArgumentException("Clicked menu item is not member of top menu 'Script'.");
                    }
                }
                else
                {
                    // Same unboxing rules as the other accessors: the stored object must box a
                    // ScriptMenuItems value.
                    return (LocalMenuItemStatus.ScriptMenuItems)ClickedMenuItem;
                }
            }
        }
    }
}
