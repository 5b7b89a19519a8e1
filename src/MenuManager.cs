/*
 * Seeds first-run PlayerPrefs defaults for distance, coins, keys, unlocked missions, gun unlocks
 * and the help flag. Each value is written only when its key is absent, so saved progress is kept.
 * The static level number is reset to 1 on every Start.
 */
using UnityEngine;
  
 public class MenuManager : MonoBehaviour { 
     public static MenuManager _menuManager; 
  
      void Start() { 
         if (!PlayerPrefs.HasKey(GameEnums.Distance)) { 
             PlayerPrefs.SetInt(GameEnums.Distance, 0); 
         }
         if (!PlayerPrefs.HasKey(GameEnums.Coins)) { 
             PlayerPrefs.SetInt(GameEnums.Coins, 0); 
         } 
         if (!PlayerPrefs.HasKey(GameEnums.Keys)) { 
             PlayerPrefs.SetInt(GameEnums.Keys, 3); 
         } 
         if (!PlayerPrefs.HasKey(GameEnums.missionsUnlocked)) { 
             PlayerPrefs.SetInt(GameEnums.missionsUnlocked, 1); 
         } 
         if (!PlayerPrefs.HasKey("UnlockedGuns")) { 
             // Gun 0 unlocked and the other four locked, in the format GunSelection.BUYGUN writes.
             PlayerPrefs.SetString("UnlockedGuns", "1_0_0_0_0_"); 
         } 
         if (!PlayerPrefs.HasKey(GameEnums.ShownGameHelp)) { 
             PlayerPrefs.SetInt(GameEnums.ShownGameHelp, 0); 
             // The static help flag is set to the string false only on the run that creates the
             // key.
             GameEnums.CanShowGameHelp = "false"; 
         } 
  
          StaticVariables._levelNumber = 1; 
  
      } 
  
 } 
