using UnityEngine;

public class LevelManager : MonoBehaviour
{
	//All levels
	public GameObject []_levels;
	
	//Player Positions
	public GameObject []_playerPos;
	
	
	///LightsObjects
	public GameObject _spotLights;
	public GameObject _LightsParent;
	
	//targetedCount
	public int targetedCount;
	
	//Text
	public string _text;
	
	void Awake()
	{
		
		
	}
	// Use this for initialization
	 void Start () 
	{
		
	}
	
	//Set the Current level
	public void SetLevel(int levelNumber)
	{
		// A -1 index selects element 30, so _levels needs at least 31 entries.
		if(levelNumber == -1)
			levelNumber = 30;
		
		_levels[levelNumber].SetActive(true);
		// _text is filled by LevelTextandtarget when the level object is enabled on the line
		// above.
		GameManager._manager._description.text = _text;
	}
	
	/// <summary>
	/// Only hits named Target count down. The Target that brings the count to zero schedules the
	/// win three seconds later, once.
	/// </summary>
	public void CheckWin(string name)
	{
		if(name =="Target")
		{
			targetedCount --;
		}
		
		if(name =="Target" && targetedCount ==0)
		{
		  Invoke("LevelWinCall",3);
		}
		GameManager._manager._targetVal.text = targetedCount.ToString();
	}
	
	public void LevelWinCall()
	{
		GameManager._manager.LevelWin();
	}
}
