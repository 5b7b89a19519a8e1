/*
 * Fails the level when an Enemy- or Girl-tagged collider not named Target enters this trigger
 * before the level is won; CallLevelFail fails it without those checks, with the same message.
 */
using UnityEngine;

public class LevelFailTrigger : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider _obj)
	{
		Debug.Log("Triggeres Obj "+ _obj.tag);
		
		print(_obj.transform.position);
		if(GameManager._manager.levelWin == false)
		{
			if(_obj.transform.name != "Target")
			{
				if(_obj.transform.tag == "Enemy" ||_obj.transform.tag == "Girl")
				{
				StaticVariables.levelFailDetails = "You miss the shot";
				GameManager._manager.LevelFail();
                 
				}
			}
		}
		

	}
	
	public void CallLevelFail()
	{
		StaticVariables.levelFailDetails = "You miss the shot";
		GameManager._manager.LevelFail();
	}
}
