// The missing hidden-string decoder: the program hides its strings behind these calls. Nothing is
// decoded here; each call returns only the marker "hidden:" + id.
namespace varXyde2tsrO9nSnZP
{
    internal static class kuHtgIhjuiPcHbyRAB
    {
        internal static string Q43HbqjM5F(int id)
        {
            return "hidden:" + id;
        }
    }
}

namespace CyraRia.WinSvc
{
    public partial class LorvilioLibSrv
    {
        private static string AddComma(int id)
        {
            return "hidden:" + id;
        }
    }
}

// The obfuscator's start-up hooks, which return nothing: empty.
namespace oHWTKy9iapJj3aYPFF
{
    internal static class s6p6hTndNnpRwXnPlY
    {
        internal static void qnBXEdDzpoFdG()
        {
        }
    }
}

namespace CyraRia.WinSvc
{
    internal partial class WindowsService
    {
        private static void LOqEkjUVnr3p0KvqJkq(object service)
        {
        }
    }
}
