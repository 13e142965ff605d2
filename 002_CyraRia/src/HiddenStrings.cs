// The missing hidden-string decoder: the program hides its strings behind these calls. Nothing is
// decoded here; each call returns only the marker "hidden:" + id.
namespace CyraRia.WinSvc
{
    internal static class HiddenStrings
    {
        internal static string Get(int id)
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
            return HiddenStrings.Get(id);
        }
    }
}

// The obfuscator's start-up hook of WindowsService's constructor, which returns nothing: empty.
namespace CyraRia.WinSvc
{
    internal partial class WindowsService
    {
        private static void StartupHook(object service)
        {
        }
    }
}
