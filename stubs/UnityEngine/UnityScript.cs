// Stand-in for the UnityScript runtime (Boo.Lang.Runtime, UnityScript.Lang) that MMO_new_game was compiled
// against; no registry serves it. It enumerates a GameObject's children and turns each into its GameObject.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object source)
		{
			return ((IEnumerable)(source is UnityEngine.GameObject g ? g.transform : source)).GetEnumerator();
		}
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return value is UnityEngine.Component c && toType == typeof(UnityEngine.GameObject) ? c.gameObject : Convert.ChangeType(value, toType);
		}
	}
}
