/*
 * Scrolls the renderer's main texture horizontally by scrollSpeed per second of game time; at 0.5
 * the offset reaches 1 after two seconds.
 */
using UnityEngine; 
  
 public class WaterMovement : MonoBehaviour { 
     public float scrollSpeed = 0.5f;
     void Update() { 
         float offset = Time.time * scrollSpeed; 
         renderer.material.mainTextureOffset = new Vector2(offset, 0);
     } 
 }
