using UnityEngine;
using System.Collections;
using System;
using System.Security.Cryptography;
using System.Collections.Generic;

/// <summary>
/// Central controller for one level: scope slider, firing, reloading, bullet cameras, pause and the
/// win/fail screens. Other scripts reach it through the static _manager.
/// </summary>
public class GameManager : MonoBehaviour
{
	private bool startUiButtonAnimations;
	#region public Variable
	public static GameManager _manager;
	public GunStateProp _state;
	public GameObject _gun;              //actual Gun model reference
	public GameObject _gunEndPos;        //actual Gun model Collider part of bullet Position
	public GameObject _gunEndPos2;		 //actual Gun model Rigidbody part of bullet Position
	public GameObject _player;			 // this is the Player parent model
	public GameObject _levelDetailsUI;   //All levelTitles and the details
	public GameObject _levelFail;		 //if the player fail to kill target
	public GameObject _levelPause;       // game details pause and resume
	public GameObject[] _bulletPrefabs;  //bulletPrefebs which are used in render
	public Bullet _currentBullet;		 //current Bullet
	public CameraRotationController _cameraController;
	
	public BulletCamera[] _camerasForBulltes; // BulletCameras
	public int selectedCam;
	
	
	//bool values
	public bool forMobile;		// if it is false then the game is running on PC
	public bool acclometer;
	public bool zoomMode; // if it is true then player is seeing through scope
	// Variables for touch functionalities
	private float _downTime;
	private float tempScoreVAl;
	public bool slideBarTouch;
	public bool levelWin;
	public bool levelFail;
	// essesntian Ui variables
	public GUITexture _zoomButton;
	public GUITexture _accelButton;
	public GUITexture _sliderBar;
	public GUITexture _slider;
	public GUITexture _shootButton;
	public GUITexture _pause;
	public GUITexture _nextMission;
	public GUITexture _targetBG;
	public List<EnemyScript> _enemys;
	// levelManager reference
	
	public LevelManager _levelManager;
	//level starting details
	public GUIText _details;
	public GUIText _description;
	public GUIText _levelNumber;
	public GUIText _totalScore;
	public GUIText _headShots;
	public GUIText _missionReward;
	public GUIText _scopeValText;
	//bulets tHat are in shop this index is used
	public Gunproperties[] _GunsPropertie;
	
	public ButtonAnims _levelComplete;
	#endregion
	private string _scopeText;
	private bool levelPaused;
	private float prevTimeScale;
	private float headShotCount;
	private float bulletsCount;
	private float tempSliderVal;
  public float sliderMinHeight; // min Value For The scope Level
  public float sliderMaxHeight; // max Level for Scop
  public float sliderMaxValue;   // max Value of the below scop Text
  public int tempLevelNumber;

	//Lights Objects
  public GameObject _spotLights;
  public GameObject _normalLights;
  public Texture _scope1;
  public Texture _scope2;
  public GUIText _targetVal;// targeted Enemys count in this level
  public GUIText _reload;
  public AudioSource _shellFall;
  public AudioSource _shoot;
	private int totalScore;
   public int indexForHelp = -1;
 

	#region EnableDisable Block

	/// <summary>
	/// Only the first enabled instance becomes _manager; its OnDisable clears it, so any access after
	/// the scene unloads gets null.
	/// </summary>
	private void OnEnable(){
		if(_manager == null)
			_manager = this;
		
		// Forced to true here, so the mouse branch in Shoot never runs unless this line changes.
		forMobile = true;// THIS MEANS ITS RUNING ON MOBILE
		StaticVariables.forMobile = forMobile;
	}
	private void OnDisable(){
		if(_manager == this)
			_manager = null;
	}
	
	#endregion

	#region START Update Block
	void Start ()
	{
		PromiseAdsManager.Instance.ShowAd(GameState.GAME_PLAY);
	    if (PlayerPrefs.GetInt(GameEnums.ShownGameHelp)  == 1)// it means the game controls are already shown
        {
            indexForHelp = -1; //means dont show the helps
		}
		_reload.text = string.Empty;
		
		Screen.lockCursor = true;
		
		// Level numbers are 1-based; a zero value means none was chosen yet, so level 1 is used
		// and index 0 is passed below.
		if(StaticVariables._levelNumber == 0)
			StaticVariables._levelNumber = 1;
		
		_player = GameObject.FindGameObjectWithTag("Player");
		
		_levelManager = GetComponent<LevelManager>();
		_levelManager.SetLevel(StaticVariables._levelNumber-1);
		
		SetPlayerCamera(StaticVariables._levelNumber - 1);
		//camera values off
		for(int i = 0 ;i < _camerasForBulltes.Length;i++)
		{
			_camerasForBulltes[i].gameObject.SetActive(false);
		}
		zoomMode = false;
		
		
		_levelNumber.text = StaticVariables._levelNumber +"/30";
		_details.text = "Target";
		
		
		SetPlayAreaUI(false);
		// Time is frozen while the level details panel shows; OFFLevelDetails sets it back to 1.
		Time.timeScale =0f;

	
		
		// Starting in shooting makes Shoot and BulletShoot ignore input until OFFLevelDetails sets
		// idle.
		_state = GunStateProp.shooting;
		
		_levelPause.SetActive(false);
		
		_levelFail.SetActive(false);
		// The slider runs from 18.75% to 75% of screen height, e.g. 192 to 768 pixels on a
		// 1024-pixel screen.
		sliderMinHeight = (Screen.height) * .1875f;
		sliderMaxHeight = (Screen.height) * .75f;
		
		StaticVariables._sliderValue = sliderMinHeight;
		
 	    headShotCount = 0;
		levelWin = false;
		levelFail = false;
		// The magazine is filled from the selected gun's properties;
		// StaticVariables._selectedGunNumber must index into _GunsPropertie.
		bulletsCount = _GunsPropertie[StaticVariables._selectedGunNumber]._bulletsCount;
	}	
	private void SetPlayerCamera(int number)
	{
		// A -1 index is treated as the first player position.
		if(number ==-1)
			number = 0;
		
		_levelManager._playerPos[number].SetActive(true);
		_player.transform.parent = _levelManager._playerPos[number].transform;
		_player.transform.localPosition = Vector3.zero;
		_player.transform.localRotation =  Quaternion.Euler(Vector3.zero);
	}
	/// <summary>
	/// Scope zoom follows the slider. The 5-pixel margin above the minimum keeps the view from
	/// toggling at rest, and ZoomClicked only runs when zoomMode disagrees with the slider.
	/// </summary>
	void Update ()
	{
		Shoot();
		
		if(StaticVariables._sliderValue  > (sliderMinHeight+5)&& zoomMode == false){
		
			_cameraController.ZoomClicked();
			
		}
		
		else if(StaticVariables._sliderValue <= (sliderMinHeight+5) && zoomMode == true){
						
			_cameraController.ZoomClicked();
		
		}
       
		   // Maps the slider to a magnification, e.g. min 192, max 768, value 480 and
		   // sliderMaxValue 8 give 0.5 * 8 = 4 X.
		   float value = ((StaticVariables._sliderValue - sliderMinHeight) /(sliderMaxHeight - sliderMinHeight))* sliderMaxValue;
			_scopeText = System.Math.Round(value,2).ToString() +" X";
		
			if(Input.GetKeyDown(KeyCode.A))
			{
				Screen.lockCursor = true;
			}
			if(Input.GetKeyDown(KeyCode.F))
			{
				BulletShoot();
			}
			
	}	
	#endregion
	
	#region Shoot Block	
   #region Shoot() Method And BulletShoot() Method Block
	/// <summary>
	/// Reads slider input. It is skipped while a shot is in flight or during reload, so the scope
	/// cannot move in those states.
	/// </summary>
	private void Shoot()
	{
		if(_state == GunStateProp.shooting || _manager._state == GunStateProp.reloading) 
			return;

		if(forMobile == false)// if it is running on PC
		{
			
			// SLIDER BALL TOUCH DOWN
			if (Input.GetMouseButtonDown(0)&& _sliderBar.HitTest(Input.mousePosition))
			{
			     if(indexForHelp != 0|| indexForHelp != 2 ||indexForHelp==3)
                 {
					slideBarTouch = true;
				}
			}
			
			//SLIDER BAR TOUCH MOVE
			if (Input.GetMouseButton(0) && slideBarTouch == true && _state != GunStateProp.reloading )
			{
				_scopeValText.text = _scopeText;
				
				Rect _temp = _sliderBar.pixelInset;
				StaticVariables._sliderValue = Mathf.Clamp(Input.mousePosition.y,sliderMinHeight,sliderMaxHeight);

        // Keeps the bar graphic in step with the clamped value. The offset scales with value /
        // sliderMinHeight, so at the minimum the bar sits at Screen.height / 10.
        _temp.y = StaticVariables._sliderValue - (sliderMinHeight - Screen.height/10 ) * (StaticVariables._sliderValue /sliderMinHeight);
				
				_sliderBar.pixelInset = _temp;
			}
			
			//SLIDE BAR TOUCH END
			if (Input.GetMouseButtonUp(0))
			{
				slideBarTouch = false;
			}
			
		}
		else if(Input.touchCount ==1 && _state != GunStateProp.reloading)
		{
			Touch _touch = Input.GetTouch(0);
			if (_touch.phase == TouchPhase.Began)
			{
				// Stored when a touch begins but never read in this class.
				_downTime = Time.time;
				if(_sliderBar.HitTest(_touch.position))
				{
					slideBarTouch = true;
				}
			}
			
			// SLIDING TO CALCULATE THE SCOP VALUE
			if (_touch.phase == TouchPhase.Moved || _touch.phase == TouchPhase.Stationary)
			{
				
				if(slideBarTouch == true)
				{
					_scopeValText.text = _scopeText;
				
					Rect _temp = _sliderBar.pixelInset;
					StaticVariables._sliderValue = Mathf.Clamp(_touch.position.y,sliderMinHeight,sliderMaxHeight);

          _temp.y = StaticVariables._sliderValue - (sliderMinHeight - Screen.height/10 ) * (StaticVariables._sliderValue /sliderMinHeight);

					_sliderBar.pixelInset = _temp;
					
				}
			}
			
			//CHECKING TOUCH UP
			if (_touch.phase == TouchPhase.Ended)
			{
				slideBarTouch = false;
				StaticVariables._sliderValue = Mathf.Clamp(StaticVariables._sliderValue,sliderMinHeight,sliderMaxHeight);
			}
			
		}
		else
		{
			slideBarTouch = false;
		}
		
	}
	
	/// <summary>
	/// Fires a raycast from the scope camera. Only active when zoomed in and the gun is neither
	/// shooting nor reloading. Help steps 0 to 2 block firing.
	/// </summary>
	public  void BulletShoot()
	{
		if(_state != GunStateProp.shooting && _state != GunStateProp.reloading)
		{
		if(zoomMode == true){
			if(indexForHelp ==0||indexForHelp ==1 || indexForHelp==2)
            { }
			else{
			RaycastHit hit;
			// Nothing happens on a miss beyond 10000 units. No bullet is used and the state does
			// not change.
			if(Physics.Raycast(_cameraController._targetCamera.transform.position,_cameraController._targetCamera.transform.forward,out hit,10000))
			{
				
				bool headShots = false;
				bulletsCount --;
				
				// Point where the bullet will be initailly instantited
				Vector3  _pos = Vector3.zero;	
				
				//bullet which is ejected	
				_state = GunStateProp.shooting;
				
				//if it is head the it is initamiated depending on the Instntieted bullet 
				if(hit.transform.tag =="Enemy" && hit.transform.name == "head")
				{					
					_pos = _gunEndPos.transform.position;
				}
				
				else
				{
					_pos = _gunEndPos2.transform.position; // no need just in case
				}
				
				_gun.GetComponent<Animator>().SetTrigger("Shoot");
				
				// create bullet
				GameObject _tempBullet = Instantiate( _bulletPrefabs[StaticVariables._selectedGunNumber],_pos,Quaternion.identity) as GameObject;
				
				// bind the bullet to the  bullet which was instantiated
				_currentBullet = _tempBullet.GetComponent<Bullet>();
				
				// and gave the target position
				_currentBullet.target = hit.point;

				//checking whether the hit is on enemy or not
				if(hit.transform.tag == "Enemy"){
					
					// Headshots use a slow bullet (speed 200), a lower-pitched sound and the
					// bullet camera. A reload then waits for BulletCameraOff.
					if(hit.transform.name == "head")
					{
						_shoot.pitch = 0.4f;
						_shoot.Play();
						
						headShots = true;
						headShotCount++;

						_currentBullet.Shoot(hit.point,200,false);
						//headshot camers to be called

						SetBulletCamera();
					}
					else
					{
						_shoot.pitch = 1;
						_shoot.Play();
						_shellFall.pitch = 1;
						_shellFall.Play();
						_currentBullet.Shoot(hit.point,1000,true);
						
						//reload logic in other case
						if(bulletsCount == 0 &&_state != GunStateProp.reloading)
						{
							_state = GunStateProp.reloading;
							Invoke("Reload",1);
						}
						
						
					}
					//call Target girl hit
					hit.transform.GetComponent<EnemyChild>().BulletHit(headShots);
				}
				else{
					
					_shoot.pitch = 1;
					_shoot.Play();
					_shellFall.pitch = 1;
					_shellFall.Play();
					_currentBullet.Shoot(hit.point,1200,true);
					// On a non-enemy hit there is no bullet camera, so After restores the idle
					// state after one second.
					Invoke("After",1);
					if(bulletsCount == 0 &&_state != GunStateProp.reloading)
						{
							_state = GunStateProp.reloading;
							Invoke("Reload",1);
						}
					
				}
				
				float height = Camera.main.transform.position.y;
				// Short camera kick: the camera starts 4 units higher and moves back to its
				// current height.
				iTween.MoveFrom(Camera.main.gameObject,iTween.Hash("y",height + 4,"easetype",iTween.EaseType.linear,"local",false));
			}
			}}}
		
		}
		
	
	#endregion

	#region Reload() Method And SetText() And ReloadSound() And AfterReload() Methods Block
	
	/// <summary>
	/// Drops the slider to its minimum, which unzooms the scope through Update. The value is saved
	/// so AfterReload can restore the previous zoom.
	/// </summary>
	private void Reload(){
		
				StartCoroutine("SetText","Reloading...");
		
				_state = GunStateProp.reloading;
				
				tempSliderVal =	StaticVariables._sliderValue;
				StaticVariables._sliderValue = sliderMinHeight;
				
				_cameraController._gunAnim.SetBool("ReloadGun",true);
				
				// The sound plays halfway through the gun's _reloadTIme, and AfterReload runs at
				// its end.
				Invoke("ReloadSound",_GunsPropertie[StaticVariables._selectedGunNumber]._reloadTIme/2);
				Invoke("AfterReload",_GunsPropertie[StaticVariables._selectedGunNumber]._reloadTIme); 
		
		
	}
	
	/// <summary>
	/// Types the text one character every 0.2 seconds of scaled time.
	/// </summary>
	IEnumerator SetText(string _text)
	{
		 
		string temp = string.Empty;
		for(int i = 0;i < _text.Length;i ++)
		{
			temp= temp.Insert(i,_text[i].ToString());
			
			_reload.text = temp;
			
			yield return new WaitForSeconds(0.2f);
		}
		
	}
	
	private void ReloadSound()
	{
	 AudioSource.PlayClipAtPoint(SoundManager._soundManager._reload,Vector3.zero);
	}
	
	/// <summary>
	/// After Reload Function finished Reloading This function Will be called for the stat Changes 
	/// </summary>
	private void AfterReload()
	{
		_reload.text = string.Empty;
		_state = GunStateProp.idle;
		
		bulletsCount = _GunsPropertie[StaticVariables._selectedGunNumber]._bulletsCount;
		
		StaticVariables._sliderValue = tempSliderVal;
		_cameraController._gunAnim.SetBool("ReloadGun",false);
		
	}
	
	#endregion

	/// <summary>
	/// Alert All enemy This method Called When You shoot An enemy at some distance All enemy in the area alert
	/// and Start shooting On player
	/// </summary>
	/// <param name="_pos">bullet position</param>
	/// <param name="_dis">distance for Alert</param>
	public void AlertAllEnemy(Vector3 _pos,float _dis)
	{
		
		foreach(EnemyScript temp in _enemys)
		{
			if(temp != null)
			{
				if(Vector3.Distance(temp.gameObject.transform.position,_pos) < _dis)
				{
					temp.ShootPlayer();
				}
			}
		}
	}
	
	 
	
	/// <summary>
	/// After Collsion selcted Camera will be activeted This method calls the activation methods(Method from BulletCamera.cs)
	/// </summary>
	public void SetBulletCamera()
	{
		selectedCam = 0;
		_camerasForBulltes[selectedCam].gameObject.SetActive(true);
		_camerasForBulltes[selectedCam].SendMessage("SetTheValues");
		_cameraController._pointerTexture.enabled = false;
		_cameraController.fireEffect.SetActive(true);
		iTween.ScaleFrom(_cameraController.fireEffect.gameObject,iTween.Hash("x",.01,"y",.01,"time",.8f,"local",true));
		
		Invoke("OffEffect",2);
	}
	void OffEffect() { _cameraController.fireEffect.SetActive(false); }
	
	/// <summary>
	/// Closes the headshot camera and starts a reload if the magazine is empty. This is the only
	/// reload path for headshots.
	/// </summary>
	public void BulletCameraOff()
	{
		Debug.Log("Bullet Camera Called");
				_camerasForBulltes[selectedCam].SendMessage("SetBackValues");
		
		_cameraController.fireEffect.SetActive(false);
		if(bulletsCount == 0 &&_state != GunStateProp.reloading)
						{
							_state = GunStateProp.reloading;
							Invoke("Reload",1);
						}
	}

   #endregion

	#region Triggeres Block

	/// <summary>
	/// Only acts if the state is not idle, so repeated Invoke calls are harmless. Inside the inner
	/// block the state was just set to idle, so the reload check always passes when bullets are
	/// gone.
	/// </summary>
	public void After()
	{
		
		if(_state != GunStateProp.idle)
		{
			
			_state = GunStateProp.idle;
			if(_camerasForBulltes[selectedCam].gameObject.activeInHierarchy)
			{
				_camerasForBulltes[selectedCam].SendMessage("SetBackValues");
	
				if(bulletsCount == 0 &&_state != GunStateProp.reloading)
						{
							_state = GunStateProp.reloading;
							Invoke("Reload",1);
						}
						
		
	
			}
			_cameraController.SetTouchPosition();
			
			if(zoomMode == true)
				_cameraController._pointerTexture.enabled = true;
		}
		
	}

	#endregion

	#region LevelSetUp Block

	/// <summary>
	/// Level Set Up Method For Playable or Not Playable Area 
	/// </summary>
	/// <param name="on">if it is treu then game started</param>
	public  void SetPlayAreaUI(bool on)
	{
		// After a win or a loss the play UI stays as it was, so later calls cannot show it again.
		if(levelWin || levelFail) return;
		
		_slider.gameObject.SetActive(on);
		_sliderBar.gameObject.SetActive(on);
		_pause.gameObject.SetActive(on);
		_shootButton.gameObject.SetActive(on);
		_targetBG.gameObject.SetActive(on);
		
		Rect _temp = _sliderBar.pixelInset;
		// Clamps the stored slider value and re-places the bar before it is shown.
		StaticVariables._sliderValue = Mathf.Clamp(StaticVariables._sliderValue,sliderMinHeight,sliderMaxHeight);
				 _temp.y = StaticVariables._sliderValue - (sliderMinHeight - Screen.height/10 ) * (StaticVariables._sliderValue /sliderMinHeight);
				
				_sliderBar.pixelInset = _temp;
		
		
		if(on == false)
		{
			_scopeValText.text = string.Empty;
			_targetVal.text = string.Empty;
		}
		else
		{
			_scopeValText.text = _scopeText;
			_targetVal.text =_levelManager.targetedCount.ToString();
		}
	}

	#endregion

	#region LevelWIn() And Scoring Methods Block

	//level Wining Logic
	public void LevelWin()
	{
		_reload.text = string.Empty;
		if(levelFail == true){
			return;
		}
			_state = GunStateProp.shooting;
			
	        SetPlayAreaUI(false);

			_levelComplete.CallAllAnims();
			levelWin = true;
	       	SoundManager._soundManager.OnLevelComplete();
			StartCoroutine("SetScoreOfMissionReward",(5000));
			print(StaticVariables._unlockedLevels+"Level Number");
		
			if(StaticVariables._levelNumber == StaticVariables._unlockedLevels)
			{
				StaticVariables._unlockedLevels +=1;
				PlayerPrefs.SetInt(GameEnums.missionsUnlocked,StaticVariables._unlockedLevels);
				PlayerPrefs.SetInt("unLockedLevelsCount",StaticVariables._unlockedLevels);
			}
			
			if(StaticVariables._levelNumber == 30)
			{
				//logic for If the player plays through all the levels
				_nextMission.enabled = false;
			}
		//score will be updated in Playerprefs
        	StaticVariables._scoreVal += ((int)(5000+5000*headShotCount));
        	PlayerPrefs.SetInt(GameEnums.Coins,PlayerPrefs.GetInt(GameEnums.Coins)+(int)(5000+5000*headShotCount) );

		// The small delay lets the win UI activate before the ad is requested.
		Invoke("AdLevelWin",.01f);
	}
	
	public void AdLevelWin()
	{
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		if(Application.platform == RuntimePlatform.Android)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
		else{
			print("AdLevelWin is Calling In PC");
		}
		print("Level complet adds........");
		}
		
	//fail adds
	public void AdLevelFail()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
		else{
			print("AdLevelFail is Calling In PC");
		}
		PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		
		print("Level fail adds........");
		// Freezes the game behind the fail screen; the loading scene sets time back to 1.
		Time.timeScale = 0;
	}
	
	//Called if The Player Switches to Next level;
	public void NextMission()
	{
		// Capped at 30, the last level; the game goes back through gun selection.
		if(StaticVariables._levelNumber < 30)
			StaticVariables._levelNumber ++;
	
		Application.LoadLevel("GunSelection");
	}

	#endregion

	#region Level Failing Logic
	//level Failing
	public void LevelFail()
	{
		_reload.gameObject.SetActive(false);
		SetPlayAreaUI(false);
		
		_levelFail.SetActive(true);
		
		Invoke("AdLevelFail",.01f);
		levelFail = true;
		SoundManager._soundManager.OnLevelFail();
		
	}
	#endregion

	#region LevelPauseResume Block
	/// <summary>
	/// Toggles pause. Resuming always sets time scale to 1, which replaces the stored
	/// prevTimeScale.
	/// </summary>
	public void LevelPause()
	{
        if(levelPaused == false)
        {
            levelPaused = true;

            _levelPause.SetActive(true);
            startUiButtonAnimations = true;
            SetPlayAreaUI(false);
            prevTimeScale = Time.timeScale;
            Time.timeScale = 0;
        }
        else
        {
            levelPaused = false;

            _levelPause.SetActive(false);
            startUiButtonAnimations = false;
            SetPlayAreaUI(true);
            Time.timeScale = prevTimeScale;

            Time.timeScale = 1;
        }
	}

	#endregion

	#region Score Update Block

	public void OFFLevelDetails()
	{
		_shootButton.enabled = true;
		Time.timeScale = 1;
		_levelDetailsUI.SetActive(false);
		SetPlayAreaUI(true);
		_state = GunStateProp.idle;
	}

	/// <summary>
	/// In Las Scene the Scores will be updated with this method
	/// </summary>
	/// <param name="val">score Value to be changed</param>
	/// <returns></returns>
	private IEnumerator SetScoreOfMissionReward(int val)
	{
		
		yield return new WaitForSeconds(1);
		
		while(val > tempScoreVAl)
		{
			tempScoreVAl = tempScoreVAl + Time.deltaTime * val ;
			_missionReward.text = ((int)tempScoreVAl).ToString();
			yield return new WaitForSeconds(0.01f);
		}
		tempScoreVAl = 0;
		_missionReward.text = val.ToString();
		
		StartCoroutine("SetScoreOfHeadShots",(int)(headShotCount*5000));
	}
	
	private IEnumerator SetScoreOfHeadShots(int val)
	{
		yield return new WaitForSeconds(0.5f);
		
		while(val > tempScoreVAl)
		{
			tempScoreVAl = tempScoreVAl + Time.deltaTime * val;
			_headShots.text = ((int)tempScoreVAl).ToString();
			yield return new WaitForSeconds(0.01f);
		}
		tempScoreVAl = 0;
		_headShots.text = val.ToString();
		StartCoroutine("SetScoreOfTotal",(int)((5000)+(5000*headShotCount)));
	}
	
	private IEnumerator SetScoreOfTotal(int val)
	{
		yield return new WaitForSeconds(0.5f);
		
		while(val > tempScoreVAl)
		{
			tempScoreVAl = tempScoreVAl + Time.deltaTime * val;
			_totalScore.text = ((int)tempScoreVAl).ToString();
			yield return new WaitForSeconds(0.01f);
		}
		tempScoreVAl = 0;
		_totalScore.text = val.ToString();
		
	}

	#endregion
}
