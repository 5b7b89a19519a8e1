/*
 * Keeps this object across scene loads unless dontDes is set, applies the mute setting, and keeps
 * only the first object tagged AudioSource.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	public bool dontDes;
	void Awake ()
	{
		if(!dontDes)
		{
			DontDestroyOnLoad(transform.gameObject);
		}
	}
	
	void Start () {
		
		// Converting the bool gives 1 or 0, so volume is full or muted.
		AudioListener.volume = System.Convert.ToInt32(!StaticVariables.soundOff);
		GameObject[] objs = GameObject.FindGameObjectsWithTag("AudioSource");
		if(objs.Length >1)
		{
			for(int i =0;i<objs.Length;i++)
			{
				if(i != 0)
				{
					Destroy(objs[i].gameObject);
				}
			}
		}
	}
}
