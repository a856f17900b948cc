// Stand-in for Unity's Localization package: the project's locales and string tables, read from
// Localization.csv beside the program. Its header row is Table,Key, then one column a locale, in
// order; each other row is one entry of a table. The first locale is selected until one is set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine.Localization
{
    public class Locale { }
}

namespace UnityEngine.Localization.Settings
{
    public class LocalesProvider
    {
        public List<Locale> Locales { get; } = new();
    }

    public class LocalizedStringDatabase
    {
        internal readonly Dictionary<(string, string), string[]> Entries = new();

        public string GetLocalizedString(string table, string entry) =>
            Entries[(table, entry)][LocalizationSettings.AvailableLocales.Locales.IndexOf(LocalizationSettings.SelectedLocale)];
    }

    public static class LocalizationSettings
    {
        public static LocalesProvider AvailableLocales { get; } = new();
        public static LocalizedStringDatabase StringDatabase { get; } = new();
        public static Locale SelectedLocale { get; set; }

        static LocalizationSettings()
        {
            var rows = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.csv"))
                .Select(line => line.Split(',')).ToArray();
            AvailableLocales.Locales.AddRange(rows[0].Skip(2).Select(name => new Locale()));
            foreach (var row in rows.Skip(1)) StringDatabase.Entries[(row[0], row[1])] = row[2..];
            SelectedLocale = AvailableLocales.Locales[0];
        }
    }
}
