/*
 * Rotates this transform when the first touch is dragged. At touch start it records the start
 * point and the current angles; each move adds the scaled finger offset to those angles and clamps
 * them. A small time-based sway is added before the rotation is written.
 */
using UnityEngine; 
  
 public class TestControlles : MonoBehaviour { 
  
  
     public float _minXAngle; 
     public float _maxXAngle; 
     public float _minYAngle; 
     public float _maxYAngle; 
     public float sensitivityX; 
     public float sensitivityY; 
     public GUITexture _tarsperent; 
     public GUITexture _pointerTexture; 
     public Transform _secondCam; 
     public Transform _gunEndPos;
     Vector3 _startPos;
     bool lookinginSecondCam; 
     public Camera _targetCamera; 
     public float _targetFieldOfView; 
     public GameObject _gun; 
     public GameObject fireEffect; 
     float rotationY = 0f; 
     float rotationX = 0f; 
     Vector3 positionTemp; 
     Vector3 firstPoint; 
     Vector3 secondPoint; 
     Transform rotationTemp; 
     float magnitude; 
     float extraXVal; 
     float extraYVal; 
     float xTemp; 
     float yTemp; 
     float fingerId; 
     float scopeVal; 
     float tempRotationX; 
     float tempRotationY; 
     
     // Update is called once per frame 
     void Update() { 
         // With no touch the method returns, so neither the rotation nor the sway is updated.
         if (Input.touchCount == 0) 
             return;	 
         if (Input.GetTouch(0).phase == TouchPhase.Began) { 
             fingerId = Input.GetTouch(0).fingerId; 
             firstPoint = Input.GetTouch(0).position; 
             // The angles are stored at touch start so each move is measured from the start point
             // rather than added up frame by frame.
             xTemp = rotationX; 
             yTemp = rotationY; 
         }  
         if (Input.GetTouch(0).phase == TouchPhase.Moved) { 
             // Moves from a finger other than the one that began the drag are ignored.
             if (fingerId == Input.GetTouch(0).fingerId) { 
                 secondPoint = Input.GetTouch(0).position; 
                 Debug.Log("VAL" + ((secondPoint.x - firstPoint.x)*180/Screen.width*(_targetFieldOfView/60))); 
                 // A drag across the full screen width maps to 180 degrees and the full height to
                 // 90, scaled by FOV/60. Example: at FOV 30, a 540 px drag on a 1080 px wide
                 // screen gives 540*180/1080*0.5 = 45 degrees.
                 float tempXAng = xTemp + (secondPoint.x - firstPoint.x)*180/Screen.width*(_targetFieldOfView/60); 
                 float tempYAng = yTemp + (secondPoint.y - firstPoint.y)*90/Screen.height*(_targetFieldOfView/60); 
                 // Each axis uses its own limits, shifted by FOV/30.
                 rotationX = Mathf.Clamp(tempXAng, _minXAngle + _targetFieldOfView/30, _maxXAngle + _targetFieldOfView / 30); 
                 rotationY = Mathf.Clamp(tempYAng, _minYAngle + _targetFieldOfView/30, _maxYAngle + _targetFieldOfView / 30); 
             } 
         } 
         // The sway amplitudes are 0.1 and 0.01 degrees.
         extraXVal = Mathf.Sin(Time.time) / 10; 
         extraYVal = Mathf.Cos(Time.time) / 100; 
         // rotationY drives the x (pitch) angle and the negated rotationX drives the y (yaw)
         // angle.
         transform.localEulerAngles = new Vector3( rotationY + extraXVal, -rotationX + extraYVal, 0.0f); 
     } 
 } 
