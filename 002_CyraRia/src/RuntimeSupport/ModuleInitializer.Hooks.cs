// The obfuscator's start-up hook that ModuleInitializer's constructor calls; it returns nothing: empty.
namespace RuntimeSupport
{
    internal partial class ModuleInitializer
    {
        private static void StartupHook(object initializer)
        {
        }
    }
}
