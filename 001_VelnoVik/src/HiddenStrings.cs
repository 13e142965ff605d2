// The look-ups of hidden strings that GlbLibSrv (RL, ITTGen) calls and no file defines. The strings
// are hidden from a reader, so none is decoded here: each look-up returns the marker "hidden:" + its
// key, and a job whose SQL or names are hidden fails where the marker lands.

public partial class GlbLibSrv
{
    private static readonly HiddenStrings ITTGen = new HiddenStrings();

    private static string RL(string key)
    {
        return "hidden:" + key;
    }

    private class HiddenStrings
    {
        public string this[string key] => RL(key);
    }
}

// Form1's look-ups of its hidden strings (GetString, ResourceText, and ResourceLoader.GetString, which
// its helpers and XmlSettingsStore.LookupString use): none is decoded, each returns the marker
// "hidden:" + id.
namespace VelnoVik
{
    public partial class Form1
    {
        string GetString(int id)
        {
            return ResourceLoader.GetString(id);
        }

        string ResourceText(int id)
        {
            return ResourceLoader.GetString(id);
        }
    }

    static class ResourceLoader
    {
        internal static string GetString(int id)
        {
            return "hidden:" + id;
        }
    }
}
