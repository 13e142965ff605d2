// Stand-in for Stimulsoft Reports.Net's licence, font and localization settings (NuGet does not
// serve the library). Written from 001's callers: each call only keeps the value it is given.
// The licence key unlocks nothing: this stand-in has nothing to unlock.
using System.Collections.Generic;

namespace Stimulsoft.Base
{
    public static class StiLicense
    {
        static string licenseFile;

        public static string Key { get; set; }

        public static void LoadFromFile(string file)
        {
            licenseFile = file;
        }
    }

    public static class StiFontCollection
    {
        static readonly List<string> fontFiles = new List<string>();

        public static void AddFontFile(string file)
        {
            fontFiles.Add(file);
        }
    }
}

namespace Stimulsoft.Base.Localization
{
    public static class StiLocalization
    {
        public static string Localization { get; set; }
        public static string DirectoryLocalization { get; set; }
        public static string CultureName { get; set; }

        public static void Load(string file)
        {
            Localization = file;
        }
    }
}

namespace Stimulsoft.Report
{
    public static class StiConfig
    {
        public static void LoadLocalization(string file)
        {
            Base.Localization.StiLocalization.Load(file);
        }
    }
}
