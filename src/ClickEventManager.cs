/*
 * Routes clicks on Unity GUI elements to game actions by element name. Each frame, Update
 * hit-tests a released left mouse button or tap against the main camera's GUILayer and passes the
 * hit element's name to the two-argument CheckGUIClick. Its switch then calls a singleton manager,
 * flips a flag in StaticVariables or GameManager, sends a message to a scene object, or loads a
 * scene. Most scene changes go through "LoadingScene" after LoadingGame.levelname is set to the
 * target scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClickEventManager : MonoBehaviour {

	/// <summary>
	/// Only logs the name; the Update path calls the two-argument overload instead.
	/// </summary>
	public static void CheckGUIClick (string clickedGUI)
	{
		if(clickedGUI == null){
			return;
		}
		
		Debug.Log(clickedGUI);
		switch(clickedGUI)
		{
		case "Setting":
			Debug.Log("setting clicked");
			break;
			
		}
	}

	private static Dictionary<string,int> ax;
	private static Dictionary<string,int> ay;
	
	
	void  Update (){
		if(Input.GetKeyDown("escape")){
		}
		// A tap released on a GUI element goes to CheckGUIClick with that element's name, found as
		// Unity 4 finds it, through the main camera's GUILayer.
		if(Input.GetMouseButtonUp(0)){
			// HitTest returns null when the release point is over no GUI element, and the next
			// line filters that case out.
			GUIElement _element = Camera.main.GetComponent<GUILayer>().HitTest(Input.mousePosition);
			if(_element != null)
				CheckGUIClick(_element.name,_element.gameObject);
		}
	}
	
	/// <summary>
	/// Names match exactly and case-sensitively, spaces included ("NEXT MISSION"); a name with no
	/// matching case does nothing.
	/// </summary>
	public static void CheckGUIClick (string clickedGUI,GameObject _obj)
	{
		
		if(clickedGUI == null){
			return;
		}

		switch(clickedGUI)
		{
		case "SHARE":
		{
			Debug.Log("Share");
			IntegerMoreGames.Share();
			break;
		}
		case "MG":
		{
			Debug.Log("MG");
			print("moregames.....");
			PromiseAdsManager.Instance.ShowMoreGamesNew();
			break;
		}
		case "ZOOM":
		{			
			break;
		}
		case "ACCEL":
		{
			GameManager._manager.acclometer = !GameManager._manager.acclometer;
			break;
		}
		case "PLAYMISSION":
		{
			GameEnums.CanShowGameHelp = "true";
			GameManager._manager.OFFLevelDetails();
			break;
		}
		case "SHOOT":
		{
			GameManager._manager.BulletShoot();
			break;
		}
		case "STORE_HOME":
		{
			StoreManager._storeManager.ONStoreHomeClick();
			break;
		}
		case "GUNSELECTION_STORE":
		{
			Application.LoadLevel("StorePage");
			break;
		}
		case "GUN0":
		{
			// Each GUN case sets the index before SendMessage so the camera's SetGun handler reads
			// the new value; SendMessage logs an error if nothing on the camera has SetGun.
			StaticVariables._selectedGunNumber = 0;
			Camera.main.SendMessage("SetGun");
			break;
		}
		case "GUN1":
		{
			StaticVariables._selectedGunNumber = 1;
			Camera.main.SendMessage("SetGun");
			break;
		}
		case "GUN2":
		{
			StaticVariables._selectedGunNumber = 2;
			Camera.main.SendMessage("SetGun");
			break;
		}
		case "GUN3":
		{
		
			StaticVariables._selectedGunNumber = 3;
			Camera.main.SendMessage("SetGun");
			break;
		}
		case "GUN4":
		{
			StaticVariables._selectedGunNumber = 4;
			Camera.main.SendMessage("SetGun");
			break;
		}
		case "GUNSELECTION_BUY":
		{
			print("asfsaf");
			Camera.main.SendMessage("BUYGUN");
			break;
		}
		case "GUNSELECTION_HOME":
		{
			Application.LoadLevel("MenuPage");
			break;
		}
		case "GUNSELECTION_PLAY":
		{
			LevelManipulatorByObtavan();
			break;
		}
		case "PAUSE":
		{
			GameManager._manager.LevelPause();
			break;
		}
		case "SOUND" :
		{
			// Flips the flag first, then sends ChangeTexture to the object named "AudioEffect".
			StaticVariables.soundOff = !StaticVariables.soundOff;
			GameObject.Find("AudioEffect").SendMessage("ChangeTexture");
			break;
		}
		case "HOME" :
		{
			// Sets the target scene before loading "LoadingScene", unlike GUNSELECTION_HOME, which
			// loads "MenuPage" directly.
			LoadingGame.levelname = "MenuPage";
			Application.LoadLevel("LoadingScene");
			break;
		}
		
		case "NEXT MISSION":
		{
			GameManager._manager.NextMission();
			break;
		}
		case "RETRY" :
		{
			// Reuses the current scene's name, so a retry reloads the same level through
			// "LoadingScene".
			LoadingGame.levelname = Application.loadedLevelName;
			Application.LoadLevel("LoadingScene");
			break;
		}
		case "RETRY MISSION" :
		{
			LoadingGame.levelname = "GunSelection";
			Application.LoadLevel("LoadingScene");
			break;
		}
		
		
		case "STORE_NEXT":
		{
			StoreManager._storeManager.OnStoreNext();
			break;
		}
		case "STORE_PRE":
		{
			StoreManager._storeManager.OnStorePre();
			break;
		}

		#region buygun
		case "BUY 0":
		{
			Debug.Log("Buy 0");
			StoreManager._storeManager.OnStoreBuy(0);					
			break;
		}
		case "BUY 1":
		{
			Debug.Log("Buy 1");
			StoreManager._storeManager.OnStoreBuy(1);
			break;
		}
		case "BUY 2":
		{
			Debug.Log("Buy 2");
			StoreManager._storeManager.OnStoreBuy(2);
			break;
		}
		case "BUY 3":
		{
			Debug.Log("Buy 3");
			StoreManager._storeManager.OnStoreBuy(3);
			break;
		}
		case "BUY 4":
		{
			Debug.Log("Buy 4");
			StoreManager._storeManager.OnStoreBuy(4);
			break;
		}	
		#endregion
		case "RemoveAds":
		{
			print("noads........");
			print("RemoveAds");
			break;
		}
		case "UnlockAllLevels":
		{
			print("UnlockAllLevels.......");
			break;
		}
		case "AllGunsUnlock":
		{
			print("AllGunsUnlock..........");
			break;
		}
		case "Rateus":
		{
			print("Rateus");
			break;
		}
		case "P CODE":
		{
			break;
		}	
		}
	}
	
	static void  LevelManipulatorByObtavan (){
		
		// The level number is one-based: level 1 reads themeSetter[0], giving "Theme_" followed by
		// that entry, and that name is stored before "LoadingScene" loads.
		StaticVariables.ThemeName = "Theme_" + StaticVariables.themeSetter[StaticVariables._levelNumber -1];			
		LoadingGame.levelname = StaticVariables.ThemeName;
		Application.LoadLevel("LoadingScene");
	}
}
