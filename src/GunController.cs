using UnityEngine;

/// <summary>
/// Only caches the Animator of _currentGun; the cached value is not used here.
/// </summary>
public class GunController : MonoBehaviour {
	
	//All Guns
	public GameObject _currentGun;
	
	//Animator For This Gun
	private Animator _gunAnimator;
	
	
	// Use this for initialization
	void Start () {
	
		_gunAnimator = _currentGun.GetComponent<Animator>();
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
	}
}
