/*
 * Each call to the instance constructor passes the new object to StartupHook. Initialize and the
 * static constructor have empty bodies, and NoInlining keeps each of these methods from being
 * inlined.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport {
    internal partial class ModuleInitializer
    {
        private static bool initialized;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleInitializer()
        {
            StartupHook(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ModuleInitializer()
        {
        }
    }
}
