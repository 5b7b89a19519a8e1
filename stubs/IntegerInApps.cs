// Stand-in for the in-app plug-in's product list component: the scene fills allSkus as the
// inspector list would.
using System.Collections.Generic;
using UnityEngine;

namespace MarketPlace
{
	public class IntegerInApps : MonoBehaviour
	{
		public static IntegerInApps Instance;
		public List<string> allSkus = new List<string>();

		void Awake() { Instance = this; }
	}
}
