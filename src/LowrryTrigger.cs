/*
 * Moves a vehicle forward at 10 units per second once moveLowry is set, which happens at level 10
 * or when an Enemy-tagged collider enters the trigger and its enemy is destroyed.
 */
using UnityEngine;

public class LowrryTrigger : MonoBehaviour {

	public GameObject _lowrry;
	
	public bool moveLowry;
	
	// Use this for initialization
	void Start () 
	{
		if(StaticVariables._levelNumber == 10)
			moveLowry = true;
	}
	
	// Update is called once per frame
	void Update () {
	    if(moveLowry == true)
		{
			_lowrry.transform.Translate(Vector3.forward * Time.deltaTime * 10);
		}
		
	}
	
	void OnTriggerEnter(Collider _obj)
	{
		if(_obj.tag == "Enemy")
		{
			// Disabling the collider lets this trigger fire just once.
			collider.enabled = false;
			_obj.transform.GetComponentInParent<EnemyScript>().DestroyCharacter();
			moveLowry = true;
		}
	}
	
}
