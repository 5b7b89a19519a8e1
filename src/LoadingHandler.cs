/*
 * Shows a loading bar for the level named in LoadingGame.levelname: Update eases progress toward
 * 1, OnGUI draws the bar and works out the percentage, and once that percentage passes 99, Update
 * calls ChangeScene each frame until the level's stream progress reads 1.
 */
using UnityEngine;
using System;

public class LoadingHandler : MonoBehaviour {
	float progress = 0.0f;
	float endProgress = 1.0f;
	public GUIStyle fontStyle;
    public Texture[] LoadingBar;
	public int xpos; 
	public int ypos; 
	public int zpos;
    public int apos;
	public static int levelnumber;
	int proStatus ; // % 
	
	void Start()
	{
		proStatus = 0;
		endProgress = 1.0f;

		fontStyle.fontSize = 28;
		fontStyle.normal.textColor = Color.white;
		fontStyle.fontStyle =FontStyle.Normal;
	}

	
	void ChangeScene()
	{
		if (Application.GetStreamProgressForLevel (LoadingGame.levelname) == 1.0f) 
		{
			Application.LoadLevel (LoadingGame.levelname);
		}			
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Covers part of the remaining gap each frame, so progress approaches endProgress without
		// passing it.
		progress = Mathf.Lerp (progress, endProgress, Time.deltaTime * 0.8f); // lerp 
		if(proStatus > 99)
		{
			ChangeScene();
		}
			
	}
	
 
	
	void OnGUI()
	{
		if (LoadingBar [0] == null)
			return;
        setGUIScale();
        GUI.DrawTexture(new Rect(925, 757, 305, 16), LoadingBar[0]);
        // The group clips the full bar to a width that grows with progress, so more of
        // LoadingBar[1] shows over LoadingBar[0].
        GUI.BeginGroup(new Rect(925, 757, 305 * progress + 27, 16));
        GUI.DrawTexture(new Rect(0, 0, 305, 16), LoadingBar[1]);
		GUI.EndGroup();
        // Adding 9 makes proStatus pass 99 once progress exceeds 0.9; for example, progress 0.5
        // gives 59.
        proStatus = Convert.ToInt16(progress * 100 + 9);
        GUI.Label ( new Rect( 1118, 674, 100, 100), " "  + proStatus.ToString("0") + "%", fontStyle );
    }
    public static void setGUIScale ( )
    {
        // GUI coordinates in OnGUI are laid out for 1280x800 and stretched to the real screen on
        // each axis.
        GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 800f, 1f));
    }
}
