using UnityEngine;
  
 /// <summary>
 /// Turns a particle object on or off when called by name, for example from an animation event.
 /// </summary>
 public class MenuLightParticle : MonoBehaviour { 
     public GameObject _particle; 
     // Use this for initialization 
     void Start() { 
  
     } 
  
     // Update is called once per frame 
     void Update() { 
  
     } 
     void SetParticleOn() { 
         _particle.SetActive(true); 
     } 
     void SetParticleOff() { 
         _particle.SetActive(false); 
     } 
 } 
