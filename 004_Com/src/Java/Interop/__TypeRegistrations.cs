/*
 * Registers an empty set of package mappings. Lookup turns a Java type name into a managed Type
 * and gives null when either step finds nothing.
 */
using System;

namespace Java.Interop {

	partial class __TypeRegistrations {
		public static void RegisterPackages () {
			TypeManager.RegisterPackages (
					new string[] {
					},
					new Converter<string, Type>[] {
					}
			);
		}
		static Type Lookup (string[] mappings, string javaType)
		{
			var type = TypeManager.LookupTypeMapping (mappings, javaType);
			return type != null ? System.Type.GetType (type) : null;
		}
	}
}
