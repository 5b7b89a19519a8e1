using UnityEngine;

/// <summary>
/// When enabled, passes this level's target count and description to the manager and level manager.
/// GameManager._manager must already be set.
/// </summary>
public class LevelTextandtarget : MonoBehaviour {

	
	public string _levelDescriptionText;
	public int _levelTargetCount;
	public int _fontSize;
	
	void OnEnable(){
	
		After();
	}
	void After() 
	{
		if(_fontSize != 0)
			GameManager._manager._description.fontSize = _fontSize;
		
		// Without a '-' the whole text is one line.
		string [] _splittedText = new string[]{_levelDescriptionText};
		
		if(_levelDescriptionText.Contains("-"))
			_splittedText = _levelDescriptionText.Split('-');// if text have '-' then the string will be spltted
		
		GameManager._manager._levelManager.targetedCount = _levelTargetCount;
		
		GameManager._manager._targetVal.text = _levelTargetCount.ToString();
		
		string _temp = string.Empty;
		
		for(int i = 0;i < _splittedText.Length; i++)
		{
			_temp += _splittedText[i] + "\n";
		}
		
		GameManager._manager._levelManager._text = _temp;
	}
}
