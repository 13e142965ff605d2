/*
 * Copies a list by calling Clone on each element and casting back, so the copy is only as deep as
 * each element's Clone makes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace CyraRia.WinSvc.Extensions
{
    static class ListExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<T> CloneList<T>(this List<T> list) where T : ICloneable
        {
            return list.Select(item => (T)item.Clone()).ToList();
        }
    }
}
