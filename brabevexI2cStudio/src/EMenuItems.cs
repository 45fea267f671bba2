/*
 * Names every menu entry, grouped by top-level menu: each group starts with the menu itself (FILE,
 * EDIT, VIEW and so on), followed by its items and numbered SEPARATE entries. Members take
 * implicit values counting up from 0, so MENU_ITEMS_COUNTER equals the number of entries before it
 * and can size arrays indexed by this enum. New items must go above it, and inserting one shifts
 * the values of all later members.
 */
namespace brabevex.I2cStudio
{
    public enum EMenuItems
    {
        FILE,
        FILE_NEW,
        FILE_OPEN,
        FILE_CLOSE,
        FILE_SAVE,
        FILE_SAVEAS,
        FILE_SAVEALL,
        FILE_IMPORT,
        FILE_1SEPARATE,
        FILE_WORKSPACE,
        FILE_WORKSPACE_NEW,
        FILE_WORKSPACE_OPEN,
        FILE_WORKSPACE_SAVE,
        FILE_WORKSPACE_SAVEAS,
        FILE_2SEPARATE,
        FILE_TRACEDATA,
        FILE_TRACEDATA_OPEN,
        FILE_TRACEDATA_CLOSE,
        FILE_TRACEDATA_SAVE,
        FILE_TRACEDATA_SAVEAS,
        FILE_TRACEDATA_EXPORT,
        FILE_TRACEDATA_IMPORT,
        FILE_3SEPARATE,
        FILE_RECENTWORKSPACES,
        FILE_RECENTFILES,
        FILE_4SEPARATE,
        FILE_PRINTSETUP,
        FILE_PRINTPREVIEW,
        FILE_PRINT,
        FILE_5SEPARATE,
        FILE_REGISTRATION,
        FILE_6SEPARATE,
        FILE_EXIT,

        EDIT,
        EDIT_CUT,
        EDIT_COPY,
        EDIT_PASTE,
        EDIT_FIND,

        VIEW,
        VIEW_TOOLBAR,
        VIEW_STATUSBAR,
        VIEW_WORKSPACE,
        VIEW_LAYOUT,
        VIEW_LAYOUT_SINGLE,
        VIEW_LAYOUT_COMBINED,

        OPTIONS,
        OPTIONS_GLOBAL,
        OPTIONS_WINDOW,
        OPTIONS_DORLENEX_MANAGER,
        OPTIONS_ADC,
        OPTIONS_TCPIP,
        OPTIONS_1SEPARATE,
        OPTIONS_ADDRESSALIAS,
        OPTIONS_PREFERENCES,

        RUN,
        RUN_START,
        RUN_STOP,
        RUN_CLEAR,

        ADC,
        ADC_START,
        ADC_START_MANUAL,
        ADC_STOP,
        ADC_CLEAR,

        TOOLS,
        TOOLS_I2C_BUS_SCAN,
        TOOLS_I2C_MEMORY_SLAVE,
        TOOLS_I2C_FLASHER,
        TOOLS_I2C_VESA_DDC,
        TOOLS_I2C_JEDEC_SPD,
        TOOLS_I2C_SMB_ARP,

        HELP,
        HELP_CONTENTS,
        HELP_INDEX,
        HELP_SEARCH,
        HELP_1SEPARATE,
        HELP_ONLINE,
        HELP_2SEPARATE,
        HELP_I2C_API,
        HELP_3SEPARATE,
        HELP_CHECK_FOR_UPDATES,
        HELP_4SEPARATE,
        HELP_ABOUT,

        // don't touch
        MENU_ITEMS_COUNTER
    }
}
