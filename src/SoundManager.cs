/*
 * Keeps one registered sound player in the static _soundManager. It applies the global mute
 * setting on Start, destroys every object tagged AudioSource, and plays the fail or win clip once
 * on request.
 */
using UnityEngine;
  
 public class SoundManager : MonoBehaviour { 
     public static SoundManager _soundManager; 
     public AudioClip _levelFail; 
     public AudioClip _levelWin; 
     public AudioClip _shoot; 
     public AudioClip _reload; 
     public AudioClip _shellFall; 
     public AudioClip _characterFall; 
  
     void OnEnable() { 
         if (_soundManager == null) 
             _soundManager = this; 
     } 
     void OnDisable() { 
         // Clears the static only if this instance is the registered one, so disabling a second
         // copy leaves the first in place.
         if (_soundManager == this) 
             _soundManager = null; 
     }  
     void Start() { 
         // Converting the bool gives a volume of 1 when sound is on and 0 when it is off.
         AudioListener.volume = System.Convert.ToInt32((StaticVariables.soundOff == false)); 
  
         GameObject[] taggedObjects=GameObject.FindGameObjectsWithTag("AudioSource"); 
         for (int i = 0; i < taggedObjects.Length; i++) { 
             Destroy(taggedObjects[i].gameObject); 
         } 
     } 
  
     public void OnLevelFail() { 
         audio.clip = _levelFail; 
        audio.Play();  
        audio.loop = false;  
     } 
     public void OnLevelComplete() { 
         audio.clip = _levelWin; 
         audio.Play();
         audio.loop = false;  
     } 
 }
