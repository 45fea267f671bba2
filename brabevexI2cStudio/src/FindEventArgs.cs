/*
 * Event arguments that name a find case and say whether it was changed or newly created.
 */
using System;
namespace brabevex.I2cStudio
{
    public class FindEventArgs : EventArgs
    {
        public enum ChangeReason
        {
            CHANGE,
            NEW
        }

        public FindEventArgs()
        {
            // Defaults describe a new case with no configuration and an empty name until the
            // raiser fills them in.
            Change = ChangeReason.NEW;
            FindCase = null;
            FindCaseName = string.Empty;
        }

        public ChangeReason Change { get; set; }
        public ConfigurationStorage FindCase { get; set; }
        public string FindCaseName { get; set; }
    }
}
