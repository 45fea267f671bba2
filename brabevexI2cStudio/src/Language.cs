/*
 * Holds the process-wide current UI language and reports whether it is German or English.
 */
namespace brabevex.I2cStudio
{
    public static class Language
    {
        static Language()
        {
        }
        /// <summary>
        /// Static and unsynchronised, so every reader sees whatever value was set last.
        /// </summary>
        public static LanguageId CurrentLanguageId
        {
            get;
            set;
        }
        public static bool IsGerman
        {
            get
            {
                return (CurrentLanguageId == LanguageId.GERMAN);
            }
        }
        public static bool IsEnglish
        {
            get
            {
                return (CurrentLanguageId == LanguageId.ENGLISH);
            }
        }
    }
}
