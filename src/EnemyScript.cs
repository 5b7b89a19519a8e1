/*
 * Drives one enemy. Start attaches the character model for the current theme, registers the enemy
 * with GameManager, holds the ragdoll rigidbodies kinematic and sets the animator states. Update
 * walks a back-and-forth patrol. ShootPlayer and KillPlayer schedule a level failure through
 * Invoke that only death or a won level stops. OnBulletHit ragdolls the body, alerts nearby
 * enemies and asks the level manager to check for a win.
 */
using UnityEngine;

public class EnemyScript : MonoBehaviour {


	public GameObject BloodEffect;

	public Vector3 _startPoint;
	public Vector3 startingVelocity = Vector3.zero;
	public bool walk;
	public bool kickDoor;
	public bool run;
	public bool sit;
	public Transform _endPoint;
	public GameObject _characterPrefab;
	public int walkspeed ;
	public Animator _parentAnimator;
	void OnEnable () 
	{
		RaycastHit hit;
		if(Physics.Raycast(transform.position, - Vector3.up, out hit))
		{
			Debug.DrawLine(transform.position, hit.point,Color.red,5);
			// Snaps the enemy onto the surface below it, 0.15 units up.
			transform.position = hit.point + new Vector3(0,0.15f,0);
		}
		
	}
	void Start()
	{
		_parentAnimator = transform.GetComponentInParent<Animator>();
		if(walkspeed == 0)
		{
			walkspeed = 4;
		}
		if(StaticVariables.ThemeName == "Theme_1")
		{
			_characterPrefab = Resources.Load("Theme1Character") as GameObject;
		}
		else if (StaticVariables.ThemeName == "Theme_4")
		{
			_characterPrefab = Resources.Load("Theme4Character") as GameObject;
		}
		else
		{
			_characterPrefab = Resources.Load("Theme2Character") as GameObject;
		}
		if(GameManager._manager != null)
		{
			GameManager._manager._enemys.Add(this);
		}
		// An enemy with no child gets a new model from the theme prefab, while an existing first
		// child is reused.
		if(transform.childCount == 0)
		{	
			
			_obj = Instantiate(_characterPrefab, transform.position,Quaternion.identity) as GameObject;
			
		}
		else
		{
			_obj = transform.GetChild (0).gameObject;
		}
		_obj.transform.parent 			= transform;
		_obj.transform.localRotation 		= Quaternion.Euler(Vector3.zero);
		
		// Kinematic bodies let the animator drive the skeleton until a hit turns the ragdoll on.
		foreach(Rigidbody rb in this.gameObject.GetComponentsInChildren<Rigidbody>())
		{
			rb.isKinematic = true;
		}
		_startPoint = transform.position;
		_Self = transform.GetChild(0).GetComponent<Animator>();
		if(walk)
		{
			startDis = Vector3.Distance (transform.position, _endPoint.position);
			_Self.SetBool("Walk",true);
		}
		if(run)
		{
			_Self.SetBool("Run",true);
		}
		if(kickDoor)
		{
			_Self.SetTrigger("KickDoor");
		}
		if(sit)
		{
			_Self.SetBool("Sit",true);
		}
	}
	bool moveBak;
	
	private bool destroyed;
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.D))
		{
			foreach(Rigidbody rb in this.gameObject.GetComponentsInChildren<Rigidbody>())
			{
				rb.isKinematic = false;
			}
			_Self.enabled = false;
		}
		if(walk)
		{
			// Patrol: walk toward _endPoint until within 5 units, then back toward the start until
			// the gap again reaches startDis, then repeat. Starting 20 away, it turns at 5 and
			// again at 20.
			if(Vector3.Distance(transform.position,_endPoint.position)> 5 && !moveBak )
			{
				Vector3 _tempEndPos = _endPoint.position;
				// Levelling the target's height keeps LookAt from tilting the enemy.
				_tempEndPos.y = transform.position.y;
				transform.LookAt(_tempEndPos);
				transform.Translate(Vector3.forward *Time.deltaTime*walkspeed);
			}
			else
			{
				moveBak = true;
				if(Vector3.Distance(transform.position,_endPoint.position)<startDis)
				{
					Vector3 _tempEndPos = _startPoint;
					_tempEndPos.y = transform.position.y;
					transform.LookAt(_tempEndPos);
					transform.Translate(Vector3.forward *Time.deltaTime*walkspeed);
				}
				else
				{
					moveBak = false;
				}
			}
			
		}
		if(dead)
		{
		
			Vector3 pos = Camera.main.WorldToViewportPoint(transform.position);
			// Once dead, the body is removed when it sits left of the view, or below it after
			// CallDestroyed has run.
			if(pos.x <= 0 || pos.y <= 0 && destroyed )
			{
				Destroy(gameObject);
			}
		}
		
	}
	
	public void DestroyCharacter()
	{
		walk = false;
		run = false;
		Destroy(gameObject);
	}
	
	float startDis;
	Animator _Self;
	bool dead;
	
	void SetIdleNumber()
	{
		Debug.Log("Called Idlenumber");
		int _rand = Random.Range(0,10);	
		_Self.SetInteger("IdleNumber", _rand);
	}
	
	/// <summary>
	/// CancelInvoke also drops any pending AfterWalk, AfterIdle or After on this component.
	/// </summary>
	public void StopWalk()
	{
		CancelInvoke();
		walk = false;
	}
	
	void CallDestroyed()
	{
		destroyed = true;
	}
	public void ShootPlayer()
	{
		// Running or sitting enemies never react.
		if(run || sit)
		{
			return;
		}
		_Self.SetTrigger("Alert");
		// A walking enemy pauses for 4 seconds and shoots only if _suspectLevels exceeds 100,
		// otherwise it resumes walking. An idle enemy always shoots after 3.3 seconds.
		if(walk)
		{
			walk = false;
			Invoke("AfterWalk",4);
		}
		else
		{
			Invoke("AfterIdle",3.3f);
		}
	}
	void AfterWalk()
	{
		if(StaticVariables._suspectLevels > 100)
		{
			KillPlayer();
		}
		else
		{
			walk = true;
		}
		
	}
	void AfterIdle()
	{
		KillPlayer();
	}
	public void KillPlayer()
	{
		if(dead)return;
		Vector3 tempPos =  GameManager._manager._cameraController.transform.position;
		tempPos.y = this.transform.position.y;
		// Only the child model turns, at the enemy's own height, toward the camera.
		transform.GetChild(0).LookAt(tempPos);
		_Self.SetBool("Walk",false);
		_Self.SetBool("Idle",false);
		_Self.SetBool("Shoot",true);
		walk = false;
		// The dead and levelWin checks in After give a one-second window to stop the failure.
		Invoke("After",1);
	}
	
	void After()
	{
		if(!dead && !GameManager._manager.levelWin)
		{
			StaticVariables.levelFailDetails = "You have been spoted";
			GameManager._manager.LevelFail();
		}
	}
	
	GameObject _obj;
	
	 public void OnBulletHit(Transform _pos, Rigidbody _hitRigidBody)
	{
		// The dead flag keeps a second bullet from repeating the effects, the alert and the win
		// check.
		if(dead)return;
		AudioSource.PlayClipAtPoint(SoundManager._soundManager._characterFall, Vector3.zero);
		GameObject _instantiateEffect = Instantiate(BloodEffect, _pos.position,Quaternion.identity) as GameObject;
		_instantiateEffect.transform.parent = _hitRigidBody.gameObject.transform;
		foreach(Rigidbody rb in this.gameObject.GetComponentsInChildren<Rigidbody>())
		{
			rb.isKinematic = false;
		}
		_Self.enabled = false;
		// Pushes the struck part at 50 units per second against the bullet's forward direction.
		_hitRigidBody.velocity = _pos.forward * -50;
		
		// CallDestroyed after 4 seconds enables the off-screen removal in Update.
		Invoke("CallDestroyed",4);
		Dead();
		dead = true;
		
		
		
		
		// Alerts the other enemies within a radius of 20 around this one.
		GameManager._manager.AlertAllEnemy(transform.position,20);
		walk = false;
	}
	
	void Dead()
	{
		GameManager._manager._enemys.Remove(this);
		GameManager._manager._levelManager.CheckWin(this.gameObject.name);
	}
}
