/*
 * Lets Java class names under one package resolve to .NET types. RegisterPackages hands
 * TypeManager a converter for that package, and each call to the converter builds the name table
 * if needed, then resolves through Lookup.
 */
#pragma warning disable 1591

namespace Java.Interop {
	internal class __TypeRegistrations {
		static string[] package_com_getrenrevan_taptargetview_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new[]{"com/getrenrevan/taptargetview"}, new[]{
							new System.Converter<string, System.Type>(lookup_com_getrenrevan_taptargetview_package),
					});
		}

		static System.Type Lookup (string[] mappings, string javaType)
		{
			string t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Null means the table has no entry for the class; a found name can still yield null
			// if Type.GetType cannot load it.
			return t == null ? null : System.Type.GetType (t);
		}
		static System.Type lookup_com_getrenrevan_taptargetview_package (string klass)
		{
			// The table is built on the first lookup and reused after that.
			if (package_com_getrenrevan_taptargetview_mappings == null) {
				// Each entry pairs a Java class name with a managed type name, split by a colon.
				package_com_getrenrevan_taptargetview_mappings = new string[]{
					"com/getrenrevan/taptargetview/TapTarget:GetKeepSafe.TapTargetViewLib.TapTarget",
					"com/getrenrevan/taptargetview/TapTargetSequence:GetKeepSafe.TapTargetViewLib.TapTargetSequence",
					"com/getrenrevan/taptargetview/TapTargetView:GetKeepSafe.TapTargetViewLib.TapTargetView",
					"com/getrenrevan/taptargetview/TapTargetView$Listener:GetKeepSafe.TapTargetViewLib.TapTargetView/Listener",
					"com/getrenrevan/taptargetview/ToolbarTapTarget:GetKeepSafe.TapTargetViewLib.ToolbarTapTarget",
					"com/getrenrevan/taptargetview/ViewTapTarget:GetKeepSafe.TapTargetViewLib.ViewTapTarget",
				};
			}
			return Lookup (package_com_getrenrevan_taptargetview_mappings, klass);
		}
	}
}
