// The obfuscator's start-up hooks that Form1 and XmlSettingsStore (Bootstrapper.Initialize) and
// XmlSettingsStore's constructor (StartupHook) call and no file defines. They return nothing
// and no code relies on anything they do, so they are empty.

namespace App.Startup
{
    internal static class Bootstrapper
    {
        internal static void Initialize()
        {
        }
    }
}

namespace DataStorage
{
    partial class XmlSettingsStore
    {
        static void StartupHook(object store)
        {
        }
    }
}
