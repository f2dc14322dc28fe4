// Stand-in for the I2 Localization asset's manager: no text is translated; it holds the game's
// languages (set by the host's part) and the current one.
using System.Collections.Generic;

namespace I2.Loc
{
    public static class LocalizationManager
    {
        public static readonly List<string> languages = new List<string>();

        public static string CurrentLanguage { get; set; }

        public static List<string> GetAllLanguages()
        {
            return new List<string>(languages);
        }
    }
}
