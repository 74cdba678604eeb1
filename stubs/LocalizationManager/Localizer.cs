/*
 * Stand-in for the LocalizationManager library, compiled into the plug-in as source. Load reads the
 * English translation file embedded in the plug-in ("translations.English.yml", lines of
 * "key: text"), if there is one, and adds its words to the game's Localization.
 */
using System.IO;
using System.Linq;
using System.Reflection;

namespace LocalizationManager
{
    public static class Localizer
    {
        public static void Load()
        {
            Assembly assembly = typeof(Localizer).Assembly;
            string resource = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("translations.English.yml"));
            if (resource == null) return;
            using StreamReader reader = new(assembly.GetManifestResourceStream(resource));
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int colon = line.IndexOf(':');
                if (colon > 0) Localization.instance.AddWord(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim());
            }
        }
    }
}
