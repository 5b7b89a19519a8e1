/*
 * Shows a looping dot animation, then after at least three seconds of game time loads the scene
 * named in the static levelname, or MenuPage if none is set, once that scene is fully streamed.
 */
using UnityEngine;
using System.Collections;

public class LoadingGame : MonoBehaviour
{
	
	public static string levelname;
	
	public GUIText _loadingText;
	
	private bool loadGame;
	// Use this for initialization
	void Start ()
	{
		// Invoke runs on scaled time, so a zero time scale would keep After from ever firing.
		Time.timeScale = 1;
		Invoke("After",3.0f);
		StartCoroutine("SetText","...");
	}
	
	private void After()
	{
		loadGame = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(levelname == null)
			levelname = "MenuPage";
		
		if(loadGame == true && Application.GetStreamProgressForLevel(levelname) == 1 )
		{
			Application.LoadLevel(levelname);
		}
		
		
	}
	
	IEnumerator SetText(string _text)
	{
		string  temp = string.Empty;
		
		for(int i = 0;i < _text.Length;i ++)
		{
			temp= temp.Insert(i,_text[i].ToString());
			_loadingText.text = temp;
			yield return new WaitForSeconds(0.2f);
		}
		
		// Restarts itself, so the dots keep typing out again.
		StartCoroutine("SetText","...");
	}
}
