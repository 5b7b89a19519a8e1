// Stand-in for the ad service plug-in, not rebuilt: it only logs what the game asked for.
using UnityEngine;

public enum GameState { MENU, GAME_PLAY, LEVEL_COMPLETE }

public class PromiseAdsManager
{
	static PromiseAdsManager instance;
	public static PromiseAdsManager Instance { get { return instance ?? (instance = new PromiseAdsManager()); } }

	public void ShowAd(GameState state) { Debug.Log("[ads] ShowAd " + state); }
	public void ShowMoreGamesNew() { Debug.Log("[ads] more games"); }
}
