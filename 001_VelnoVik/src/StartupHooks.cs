// The obfuscator's start-up hooks that Form1 (Bootstrapper.Initialize) and XmlSettingsStore
// (Bootstrapper.gxanag8zJMB38, eCr465gg7MakQZgMlhA) call and no file defines. They return nothing
// and no code relies on anything they do, so they are empty.

namespace App.Startup
{
    internal static class Bootstrapper
    {
        internal static void Initialize()
        {
        }

        internal static void gxanag8zJMB38()
        {
        }
    }
}

namespace DataStorage
{
    partial class XmlSettingsStore
    {
        static void eCr465gg7MakQZgMlhA(object store)
        {
        }
    }
}
