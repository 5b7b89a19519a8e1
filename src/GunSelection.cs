/*
 * Drives the gun selection screen. On Start it loads the saved unlock string, parses it into
 * _unlockedGuns, shows the coin balance, and displays the selected gun with either a play button
 * or a buy button. SetGun activates only the gun at StaticVariables._selectedGunNumber, slides it
 * in and swaps the buttons based on that gun's unlock flag. BUYGUN spends coins, writes the
 * updated unlock string to PlayerPrefs and to the static copy, then runs CheckGunsStatus and
 * SetGun again. The first instance to start is exposed through the static _gunManager.
 */
using UnityEngine; 
 public class GunSelection : MonoBehaviour { 
  
     public GUITexture[] _gunNames; 
     public ButtonAnims gunPage; 
     public ButtonAnims storePage; 
     public GameObject gun3DModel; 
     public Texture[] _gunProperties; 
     public Texture[] _gunCostTextures; 
     public GUITexture _gunPropertieTarget; 
     public GUITexture _gunBuyTargetTexture; 
     /// <summary>
     /// Holds one 0/1 flag per gun, filled by CheckGunsStatus. Both this array and _guncosts are
     /// read at indices up to 4, so they keep five entries in the same order as _guns, _gunNames,
     /// _gunProperties and _gunCostTextures.
     /// </summary>
     public int[] _unlockedGuns=new int[5]; 
     public int[] _guncosts=new int[5]; 
     public GameObject[] _guns; 
     public GUIText _scoreText; 
     public MoveUIBase _playButton; 
     public MoveUIBase _gunBuyButton; 
     Color _defaultColor; 
     public static GunSelection _gunManager; 
     /// <summary>
     /// Set while the page transition started by OnGunSelectStoreClick runs; MovingFalse clears it
     /// one second later.
     /// </summary>
     bool movinig; 
     /// <summary>
     /// Coin balance cached from PlayerPrefs by CheckGunsStatus and lowered by BUYGUN before it is
     /// saved.
     /// </summary>
     int coins; 
  
      void Start() { 
      StaticVariables._unlockedGuns = PlayerPrefs.GetString("UnlockedGuns", "1_0_0_0_0_");
         _gunNames[0].color = Color.green; 
         // Read from entry 4 because entry 0 was just tinted green; SetGun restores this colour on
         // names that are not selected.
         _defaultColor = _gunNames[4].guiTexture.color; 
         StaticVariables._selectedGunNumber = 0; 
         print("jkjkjkjk"); 
          // CheckGunsStatus runs before SetGun so the unlock flags that decide between the play
          // and buy buttons are already loaded.
          CheckGunsStatus(); 
         print("llllllll"); 
          SetGun(); 
          gun3DModel.SetActive(true); 
          if (_gunManager == null) { 
              _gunManager = this; 
          } 
          // The counter cycles 1, 2, 3, 1 across visits: from 2 it becomes 3 and the unlock-all
          // prompt branch runs; from 3 it becomes 4 and is reset to 1.
          StaticVariables.upgradePage_NativeCounter++; 
          if (StaticVariables.upgradePage_NativeCounter > 3) { 
              StaticVariables.upgradePage_NativeCounter = 1; 
          } 
          if (StaticVariables.upgradePage_NativeCounter == 3 && StaticVariables._unlockedGuns != "1_1_1_1_1_1") { 
             MobileNativeDialog dialog = new MobileNativeDialog("Unlock All Guns", "Do you want to Unlock All Guns?");
             dialog.OnComplete += OnDialogClose1;
             Debug.Log("ShowUpgradeNativePopupHere");
          } 
          if (StaticVariables._unlockedGuns == "1_1_1_1_1_1") {  
              gunPage.transform.FindChild("AllGunsUnlock").gameObject.SetActive(false); 
          }  
      } 
  
      /// <summary>
      /// Handles the unlock-all dialog answer by logging which button was pressed.
      /// </summary>
      private void OnDialogClose1(MNDialogResult result) { 
          switch (result) 
          { 
              case MNDialogResult.YES: 
                  print("inapps purchase....."); 
                  Debug.Log("Yes button pressed"); 
                  break; 
              case MNDialogResult.NO: 
                  Debug.Log("No button pressed"); 
                  break; 
          } 
      } 
  
     void SetGun() { 
        // Nothing changes if the selected gun is already active, so a repeat call for the same gun
        // neither replays the slide nor updates the buttons.
        if(_guns[StaticVariables._selectedGunNumber].activeInHierarchy) {
            return;
        }
      // Every gun is snapped back to its local origin so the slide below ends at a known place.
      for(int i=0;i<_guns.Length;i++) {
        _guns[i].transform.localPosition = Vector3.zero;
      }
         for (int i = 0; i < _guns.Length; i++) {
             if (i == StaticVariables._selectedGunNumber) {
                 // MoveFrom places the gun at local x 0.8 and animates it back to x 0 over one
                 // second at constant speed.
                 if (_guns[StaticVariables._selectedGunNumber].activeInHierarchy == false)
                     iTween.MoveFrom(_guns[StaticVariables._selectedGunNumber], iTween.Hash("x", 0.8, "local", true, "time", 1, "easetype", iTween.EaseType.linear));
                 // A 0 flag means locked: show this gun's price and swap the play button for the
                 // buy button; otherwise do the reverse.
                 if (_unlockedGuns[i] == 0) {
                     _gunBuyTargetTexture.texture = _gunCostTextures[i]; 
                     _gunBuyTargetTexture.enabled = true; 
                     _playButton.Reverse(); 
                     _gunBuyButton.CallStart(); 
                 } else { 
                     _playButton.CallStart(); 
                     _gunBuyButton.Reverse(); 
                     _gunBuyTargetTexture.enabled = false; 
                 } 
                 _guns[i].SetActive(true); 
                 _gunNames[i].guiTexture.color = Color.green; 
                 _gunPropertieTarget.texture = _gunProperties[i]; 
             } else { 
                 _guns[i].SetActive(false); 
                 _gunNames[i].guiTexture.color = _defaultColor; 
             } 
         } 
     } 
  
     /// <summary>
     /// Start reads the saved string with the first-run default (gun 0 unlocked), since Split needs
     /// at least five numeric entries.
     /// </summary>
     void CheckGunsStatus() { 
          if(StaticVariables._unlockedGuns!=null) {
                 // A string such as 1_0_1_0_0_ splits into six parts because of the trailing
                 // separator; the loop only parses the first five.
                 string[] chGUns = StaticVariables._unlockedGuns.Split('_'); 
                 print(StaticVariables._unlockedGuns + " : StaticVariables_unlockedGuns"); 
                 print(_unlockedGuns.Length + " gunsunlocked " + chGUns.Length); 
  
                 for (int i = 0; i < 5; i++) { 
                     print(chGUns[i] + ":::::::"); 
                     print(_unlockedGuns[i] +"====="+ int.Parse(chGUns[i])); 
                     _unlockedGuns[i] = int.Parse(chGUns[i]); 
                 } 
             // Coins are read again on every call, so after BUYGUN saves a new balance the score
             // text shows it.
             coins = PlayerPrefs.GetInt(GameEnums.Coins); 
                 _scoreText.text = coins.ToString();
                 }
     } 
  
     public void OnGunSelectStoreClick() { 
         // Clicks within one second of the previous accepted click are ignored.
         if (!movinig) { 
             Invoke("MovingFalse", 1f); 
             gunPage.ReverseAll(); 
             storePage.CallAllAnims(); 
             gun3DModel.SetActive(false); 
             movinig = !movinig; 
         } 
     } 
  
     void BUYGUN() { 
         // Example: with 500 coins and a cost of 300 the purchase goes through and 200 is saved;
         // with 250 coins nothing changes.
         if (coins >= _guncosts[StaticVariables._selectedGunNumber]) { 
              
             coins -= _guncosts[StaticVariables._selectedGunNumber]; 
             PlayerPrefs.SetInt(GameEnums.Coins, coins); 
             _unlockedGuns[StaticVariables._selectedGunNumber] = 1; 
              
             string UnlockedGuns = string.Empty; 
              
             // Rebuilds the save string from the flags; for example, buying gun 2 with only gun 0
             // owned gives 1_0_1_0_0_.
             for (int i = 0; i < 5; i++) { 
                 UnlockedGuns = UnlockedGuns + _unlockedGuns[i] + "_"; 
             } 
             StaticVariables._unlockedGuns = UnlockedGuns; 
             PlayerPrefs.SetString("UnlockedGuns", StaticVariables._unlockedGuns);
              
             // The buttons are swapped here directly because SetGun returns early when the
             // selected gun is already active.
             _gunBuyButton.Reverse(); 
             _playButton.CallStart(); 
             _gunBuyTargetTexture.enabled = false; 
             CheckGunsStatus(); 
             SetGun(); 
         } else { 
             print("gun not buying"); 
         } 
     } 
  
     /// <summary>
     /// Called through Invoke from OnGunSelectStoreClick to reopen the click guard.
     /// </summary>
     public void MovingFalse() { 
         movinig = false; 
     } 
  
     // Update is called once per frame 
     void Update() { 
  
     } 
 } 
