// Stands in for the COM runtime's reference counting on the stand-ins' objects: Outlook and Redemption hand the add-in
// COM objects, on which Marshal.ReleaseComObject succeeds; the stand-ins' objects are managed ones, which Mono rejects
// ("Value must be a Com object"). A Harmony prefix answers 0 (no references left) for an object of stubs/Office or
// stubs/Redemption and leaves every other argument to the real method (null and any other managed object still throw).
using System.Reflection;
using System.Runtime.InteropServices;
using HarmonyLib;

namespace OfficeStandIn
{
	public static class ComRelease
	{
		static readonly object sync = new object();
		static bool installed;

		/// <summary>Patches Marshal.ReleaseComObject once per process (OutlookApplication's constructor calls it).</summary>
		public static void Install()
		{
			lock (sync)
			{
				if (installed) return;
				new Harmony("OfficeStandIn.ComRelease").Patch(typeof(Marshal).GetMethod("ReleaseComObject", new[] { typeof(object) }),
					prefix: new HarmonyMethod(typeof(ComRelease).GetMethod("Prefix", BindingFlags.Static | BindingFlags.NonPublic)));
				installed = true;
			}
		}

		/// <summary>True when o is one of the stand-ins' own objects (the Office and Redemption stand-in assemblies).</summary>
		public static bool IsStandIn(object o)
		{
			if (o == null) return false;
			var a = o.GetType().Assembly;
			return a == typeof(ComRelease).Assembly || a.GetName().Name == "Redemption";
		}

		static bool Prefix(object o, ref int __result)
		{
			if (!IsStandIn(o)) return true;
			__result = 0;
			return false;
		}
	}
}
