/*
 * Spins a display model by steering a hidden helper object instead of the model itself: touch or
 * mouse drags, or an idle spin when not dragging, turn the helper, and each frame the model slerps
 * part of the way toward it, so the turn looks smooth.
 */
using UnityEngine;

public class GunRotate : MonoBehaviour {

	public float speed;
	GameObject _obj;
	// Use this for initialization
	void Start () {
		
		_obj = new GameObject();
		
		// Zero speed from the inspector falls back to 2000, the idle spin rate in degrees per
		// second on mobile.
		if(speed == 0)
			speed  = 2000;
		_obj.transform.rotation = this.transform.rotation;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(StaticVariables.forMobile)
		{
			Touch[] _touches =Input.touches;
			if(_touches.Length > 0 && _touches[0].phase == TouchPhase.Moved)
			{
				_obj.transform.RotateAround(_obj.transform.position,-Vector3.up,_touches[0].deltaPosition.x);
                 
			}else{
		
		_obj.transform.Rotate(Vector3.up,Time.deltaTime * speed);
			}
		}
		else{
		if(Input.GetMouseButton(0)){
		_obj.transform.RotateAround(_obj.transform.position,-Vector3.up,Input.GetAxis("Mouse X") * 2);}
		else{
			_obj.transform.RotateAround(_obj.transform.position,-Vector3.up,Time.deltaTime * -5.0f);
		}}
		// A factor of deltaTime*4 at 60 fps closes about 6.7% of the remaining gap each frame.
		transform.rotation = Quaternion.Slerp(transform.rotation,_obj.transform.rotation,Time.deltaTime*4);
	}
}
