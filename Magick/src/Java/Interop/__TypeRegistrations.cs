/*
 * Registers Java package type lookups with TypeManager, here with empty lists, and resolves a Java
 * type name through a mapping array to a managed Type, or to null when no mapping exists.
 */
namespace Java.Interop {
	internal class __TypeRegistrations {
		
		public static void RegisterPackages ()
		{
			global::Java.Interop.TypeManager.RegisterPackages (
					new string[] {
					},
					new global::System.Converter<string, global::System.Type>[] {
					}
			);
		}

		static global::System.Type? Lookup (string[] mappings, string javaType)
		{
			var managedType = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);
			return managedType == null ? null : System.Type.GetType (managedType);
		}
	}
}
