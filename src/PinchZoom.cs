/*
 * Turns a two-finger pinch into zoom while GameManager._manager.zoomMode is on. It compares the
 * distance between the fingers now with the distance one frame earlier, then changes either the
 * orthographic size or the camera controller's target field of view.
 */
using UnityEngine; 
  
 public class PinchZoom : MonoBehaviour { 
     public float perspectiveZoomSpeed = 0.1f; 
     public float orthoZoomSpeed = 0.5f; 
  
     void Update() { 
         if (GameManager._manager.zoomMode && Input.touchCount == 2) { 
             Touch touchZero = Input.GetTouch(0); 
             Touch touchOne = Input.GetTouch(1); 
  
             Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition; 
             Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition; 
  
             float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude; 
             float touchDeltaMag = (touchZero.position - touchOne.position).magnitude; 
  
             // Positive when the fingers move together. Example: 200 px apart before and 150 now
             // gives 50, which adds 25 to an orthographic size at speed 0.5 or 5 degrees of field
             // of view at speed 0.1.
             float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag; 
  
             if (camera.isOrthoGraphic) { 
                 camera.orthographicSize += deltaMagnitudeDiff * orthoZoomSpeed; 
                // Keeps the size at 0.1 or more; the perspective branch sets no limit here.
                camera.orthographicSize = Mathf.Max(camera.orthographicSize, 0.1f);  
             } else { 
                 GameManager._manager._cameraController._targetFieldOfView += deltaMagnitudeDiff * perspectiveZoomSpeed; 
             } 
         }  
     } 
 }
