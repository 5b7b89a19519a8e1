/*
 * Fades this object's GUITexture out: Start schedules StartFadeOut after stayTime seconds, which
 * sets a flag, and from then on each Update moves the texture's alpha part of the way toward zero.
 */
using UnityEngine;

public class FadeMeOut : MonoBehaviour {
	
	public float stayTime;
	private bool startFadeout = false;
	private GUITexture myGuiTexture;
	private float alpha;
    float speed = 1.5f;
    NewInGameHelp newInGameHelp;
	// Use this for initialization
	void Start () {
		myGuiTexture = gameObject.guiTexture;
        newInGameHelp = GameObject.Find ( "InGameHelp" ).GetComponent<NewInGameHelp>(); 
		Invoke ("StartFadeOut", stayTime);
	}

	
	// Update is called once per frame
	void Update () {
		
		if(startFadeout){
			// Each frame alpha keeps a share of its current value; at 60 fps t is 0.025, so an
			// alpha of 1.0 drops to 0.975.
			alpha = Mathf.Lerp(myGuiTexture.color.a, 0, speed * Time.deltaTime);
			myGuiTexture.color = new Color(myGuiTexture.color.r, myGuiTexture.color.g, myGuiTexture.color.b, alpha);
			if(alpha < 0.2f)
            {
            }
		}
	}

	void StartFadeOut(){
		startFadeout = true;
	}
}
