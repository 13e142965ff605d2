namespace ProxyDelegates
{
	using System.Reflection;
	using System.Reflection.Emit;
	using System;

	/// <summary>
	/// Binds the static delegate fields of a type to the methods resolved from the manifest module.
	/// </summary>
	internal class ProxyDelegateInitializer
		{
		internal delegate void ObjectAction (object o);
		internal static object manifestModule;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ProxyDelegateInitializer()
			{
			manifestModule = typeof(ProxyDelegateInitializer).Assembly.ManifestModule;
			}

		/// <summary>
		/// Assigns each field of the given type a delegate to the method with the matching token.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeFields(int typemdt)
			{
			Module module = (Module)manifestModule;
			// 0x2000000 is the TypeDef token table, so typemdt is a row number. For example, 5
			// gives token 0x02000005.
			Type type = module.ResolveType(0x2000000 + typemdt);
			// GetFields() returns only public fields. Private ones are never bound.
			foreach (FieldInfo field in type.GetFields())
				{
				// Pairs each field with the MethodDef row that has the same row number as the
				// field's own token. This assumes the two tables line up row for row.
				MethodInfo trhowMethod = (MethodInfo)module.ResolveMethod(field.MetadataToken + 0x6000000);
				// The null target means the fields must be static.
				field.SetValue(null, (MulticastDelegate)Delegate.CreateDelegate(type, trhowMethod));
				}
			}
		}
	}
