// Stand-in for the share plug-in, not rebuilt: it only logs the request.
using UnityEngine;

public static class IntegerMoreGames
{
	public static void Share() { Debug.Log("[share] share requested"); }
}
