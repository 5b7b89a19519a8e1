// Stand-in for the plug-in vendor's logging helper: logs an object, listing a collection's items
// (by productId where an item has one).
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj)
		{
			IEnumerable list = obj as IEnumerable;
			if (list == null || obj is string) { Debug.Log(obj ?? "null"); return; }
			List<string> items = new List<string>();
			foreach (object o in list)
			{
				FieldInfo f = o == null ? null : o.GetType().GetField("productId");
				items.Add(o == null ? "null" : f != null ? "" + f.GetValue(o) : o.ToString());
			}
			Debug.Log("[" + string.Join(", ", items) + "]");
		}
	}
}
