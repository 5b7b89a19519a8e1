/*
 * Aims a first-person gun camera. Start takes the theme number from the loaded scene's name after
 * its first six characters, picks the base field of view, registers this controller and the muzzle
 * points with GameManager, and shows only the selected gun. Each frame, Update turns mouse,
 * accelerometer or one-finger swipe input into clamped target angles. It eases the camera toward
 * them, adds a stability-based sway, and steps the field of view toward _targetFieldOfView.
 * ZoomClicked toggles scope mode behind a fading overlay, and After swaps the camera position one
 * second later.
 */
using UnityEngine;

public class CameraRotationController : MonoBehaviour
{
	public float _minXAngle;
	public float _maxXAngle;
	public float _minYAngle;
	public float _maxYAngle;
	
	public float sensitivityX, sensitivityY;

	public GUITexture _tarsperent,_pointerTexture;
	
	public Transform _secondCam, _gunEndPos, _gunEndPos2;
	public Camera _targetCamera;
	[HideInInspector]
	public float _targetFieldOfView;
	
	public GameObject _gun, fireEffect;
	public GameObject[] _guns;

	public float rotationY, rotationX;
	
	/// <summary>
	/// Both tables are indexed by themeNo-1, so themeNo must be 1 to 5 or the lookup throws.
	/// </summary>
	int[] fieldOfViews ={50,50,50,50,60};
	int[] multipyFactors ={40,40,40,40,50};


	public Animator _gunAnim;
	void Start()
	{
		if(StaticVariables._levelNumber == 28)
		{
			_maxXAngle = 180;
		}
		GameManager._manager._state = GunStateProp.idle;
		string _themeName = Application.loadedLevelName.Substring(6);
		themeNo = int.Parse(_themeName);
		_targetFieldOfView = fieldOfViews[themeNo-1];
		// The sway terms are still zero here, so the first pose is the exact inspector angles.
		transform.localEulerAngles = new Vector3((-rotationY + extraXVal),rotationX + extraYVal,0);	
		_startPos = transform.position;
		positionTemp = transform.position ;
		rotationTemp = transform;
		_tarsperent = GameObject.Find("TRANSPERENT").guiTexture;
		_pointerTexture = GameObject.Find("SCOPE").guiTexture;

		GameManager._manager._cameraController = this;
		GameManager._manager._gunEndPos = _gunEndPos.gameObject;
		GameManager._manager._gunEndPos2 = _gunEndPos2.gameObject;
		GameManager._manager._gun = _gun;
		_pointerTexture.pixelInset = new Rect(0,0, Screen.width, Screen.height);
		// Gun data is indexed by StaticVariables._selectedGunNumber, the same index SetGuns uses
		// to pick the visible model in _guns.
		scopeVal = GameManager._manager._GunsPropertie[StaticVariables._selectedGunNumber]._maxScopeVal;
		_currentGun = GameManager._manager._GunsPropertie[StaticVariables._selectedGunNumber];
		GameManager._manager.sliderMaxValue = _currentGun._range;
		SetGuns();
	}
	
	/// <summary>
	/// Each element of _guns is expected to have its muzzle as child 0.
	/// </summary>
	void SetGuns()
	{
		if(StaticVariables.ThemeName =="Theme_3" || StaticVariables.ThemeName =="Theme_4"|| StaticVariables.ThemeName =="Theme_5")
		{
				_pointerTexture.texture = GameManager._manager._scope1;
		}
		else
		{
				_pointerTexture.texture = GameManager._manager._scope2;
		}
		for(int i = 0; i<_guns.Length ;i++)
		{
			if(i == StaticVariables._selectedGunNumber)
			{
				_guns[i].SetActive(true);
				// The selected gun's first child becomes the muzzle point, replacing the value
				// set in Start, so the muzzle flash follows the active gun.
				GameManager._manager._gunEndPos = _guns[i].transform.GetChild(0).gameObject;
				fireEffect.transform.position = GameManager._manager._gunEndPos.transform.position;
			}
			else
			{
				_guns[i].SetActive(false);
			}
		}
	}

	float magnitude;

	Vector3 positionTemp;
	Vector3 firstPoint;
	Vector3 secondPoint;
	float extraXVal,extraYVal ;
	float xTemp,yTemp;
	float downTime;
	float fingerId;
	float scopeVal;
	
	Transform rotationTemp;
	void Update()
	{
		// Aim input is read while idle or reloading and ignored while a shot is in flight; the sway
		// and field of view still update below.
		if(GameManager._manager._state == GunStateProp.idle  ||  GameManager._manager._state == GunStateProp.reloading)
		{
				if(GameManager._manager.zoomMode && StaticVariables._sliderValue != 0)
				{
					// A larger slider value narrows the view: theme 1, sliderMinHeight 1 and
					// slider 2 give 40*0.5-2.5-scopeVal, or 12.5 with a scopeVal of 5.
					_targetFieldOfView = (multipyFactors[themeNo-1] *(GameManager._manager.sliderMinHeight/StaticVariables._sliderValue)) - 2.5f -  scopeVal;
				}

			if(!GameManager._manager.forMobile)
			{
				float x = transform.localEulerAngles.y + Input.GetAxis("Mouse X") * sensitivityX ;
				// Vertical mouse input is summed separately so the clamp does not fight with euler
				// wrap-around; the sum keeps the clamped value so reversing acts at once.
				tempRotationY  += Input.GetAxis("Mouse Y") * sensitivityY ;
				
					rotationX =  Mathf.Clamp (x, _minXAngle,  _maxXAngle);
					rotationY = tempRotationY =  Mathf.Clamp (tempRotationY, _minYAngle, _maxYAngle);
				
				// Sensitivity is recomputed after use, so it takes effect next frame: 5 at a field
				// of view of 60, 2.5 at 30.
				sensitivityX = 5 * _targetFieldOfView/60;
  				sensitivityY = 5 * _targetFieldOfView/60;
			}
			else if(GameManager._manager.acclometer)
			{
				sensitivityX = 5 * _targetFieldOfView/400;
  				sensitivityY = 5 * _targetFieldOfView/300;
				// The yaw is read as -180..180 so a view turned left does not wrap to 300-odd degrees.
				rotationX = Mathf.Clamp(Mathf.DeltaAngle(0, transform.localEulerAngles.y) + Input.acceleration.x * sensitivityX, _minXAngle, _maxXAngle);
				// The 0.35 offset makes an acceleration.y of -0.35 the neutral tilt that leaves
				// the pitch unchanged.
				rotationY = Mathf.Clamp(rotationY + (Input.acceleration.y + 0.35f) * sensitivityY, _minYAngle, _maxYAngle);
			}
			else if(!GameManager._manager.slideBarTouch  &&  Input.touchCount != 0)
			{
				// Began stores the anchor point and base angles, and Moved measures the whole drag
				// from that anchor rather than from frame to frame.
				if(Input.GetTouch(0).phase == TouchPhase.Began)
					{
						
						fingerId = Input.GetTouch(0).fingerId;
						firstPoint = Input.GetTouch(0).position;
						xTemp = rotationX;
						yTemp = rotationY;
					}
					if(Input.GetTouch(0).phase == TouchPhase.Moved)
					{
						if(fingerId == Input.GetTouch(0).fingerId )
						{
						secondPoint = Input.GetTouch(0).position;
							// A swipe across the full width turns 180 degrees at a field of view
							// of 60; half the width at 30 turns 180*0.5*0.5 = 45.
							float x = xTemp +  ((secondPoint.x - firstPoint.x) * 180/Screen.width) * (_targetFieldOfView/60);
							float y = yTemp +  ((secondPoint.y - firstPoint.y) * 90/Screen.height) *  (_targetFieldOfView/60);
							
								// Swipe limits are shifted by a thirtieth of the field of view,
								// e.g. 2 degrees at 60.
								rotationX =  Mathf.Clamp (x, _minXAngle + _targetFieldOfView/30f,  _maxXAngle + _targetFieldOfView/30f);
								rotationY =  Mathf.Clamp (y, _minYAngle + _targetFieldOfView/30f, _maxYAngle + _targetFieldOfView/30f);
						}
					}
			 }	
		 }
		
		// The sway grows as _statbility nears the divisor: a stability of 5 gives 1/5 = 0.2
		// degrees of pitch swing.
		extraXVal = (Mathf.Sin(Time.time))/(10 - _currentGun._statbility);
		extraYVal = (Mathf.Cos(Time.time))/(100 - _currentGun._statbility);
		// Lerping by deltaTime*2 closes about 3% of the gap per frame at 60 fps, which smooths
		// sudden input jumps.
		FinalRotWithLerp.x = Mathf.Lerp(FinalRotWithLerp.x,rotationX ,Time.deltaTime *2);
		FinalRotWithLerp.y = Mathf.Lerp(FinalRotWithLerp.y,rotationY ,Time.deltaTime *2);
		FinalRotWithLerp.z = 0;
		if( (GameManager._manager._state == GunStateProp.idle  ||  GameManager._manager._state == GunStateProp.reloading) &&  !GameManager._manager.levelWin &&  !GameManager._manager.levelFail)
		{
			// The camera holds still while a shot is in flight and once the level is won or lost.
			transform.localEulerAngles = new Vector3((-FinalRotWithLerp.y + extraXVal),FinalRotWithLerp.x + extraYVal,0);	
		}
		SetFieldOfView();
	}

	private Vector3 _startPos;
	
	
	
	/// <summary>
	/// Called from outside to re-anchor a drag, and only when exactly one finger is down.
	/// </summary>
	public void SetTouchPosition()
	{
		if(Input.touchCount == 1)
		{
			firstPoint = Input.GetTouch(0).position;
			xTemp = rotationX;
			yTemp = rotationY;
			downTime = Time.time;
		}
	}

	Vector3 FinalRotWithLerp;
	
	bool lookinginSecondCam;
	float tempRotationY;
	/// <summary>
	/// Moves 20 degrees per second until within one degree of the target, then snaps: going from 50
	/// to 30 takes about a second.
	/// </summary>
	void SetFieldOfView()
	{
		if(_targetFieldOfView != _targetCamera.fieldOfView)
		{
		   if(_targetCamera.fieldOfView >  _targetFieldOfView + 1)
		   {
				_targetCamera.fieldOfView -=  Time.deltaTime*20;
		   }
		   else if( _targetCamera.fieldOfView < _targetFieldOfView - 1)
		   {
				_targetCamera.fieldOfView +=  Time.deltaTime *20;
		   }
		   else
		   {
				_targetCamera.fieldOfView = _targetFieldOfView;
				
		   }
		}
	}
	
	Gunproperties _currentGun ; 
	/// <summary>
	/// Fades the overlay to opaque over one second, and After runs as that fade ends, so the
	/// position swap happens while the view is covered.
	/// </summary>
	public void ZoomClicked()
	{

		GameManager._manager.zoomMode = !GameManager._manager.zoomMode;
		iTween.FadeTo(_tarsperent.gameObject, iTween.Hash("alpha",1,"time",1));
		if(!lookinginSecondCam)
		{
			lookinginSecondCam = true;
			_targetFieldOfView = 30;
			_gunAnim.SetTrigger("LookAtScope");
		}
		else
		{	_gunAnim.SetTrigger("LookAtScopeBack");
			lookinginSecondCam = false;
			_targetFieldOfView = fieldOfViews[themeNo-1];
			
		}
		Invoke("After",1);
	}

	int themeNo;

	/// <summary>
	/// Entering the scope shows the scope texture and moves the camera to _secondCam, while leaving
	/// hides it and returns the camera to its parent's origin.
	/// </summary>
	void After()
	{
		iTween.FadeTo(_tarsperent.gameObject, iTween.Hash("alpha",0,"time",0.4));
		if(lookinginSecondCam)
		{
			_pointerTexture.enabled = true;
			_targetCamera.transform.position = _secondCam.transform.position;
			GameManager._manager.SetPlayAreaUI(true);
		}
		else
		{
			_pointerTexture.enabled = false;
			_targetCamera.transform.localPosition = Vector3.zero;
		}
	}
}
