/*
 * Shows a sound icon on a GUITexture and sets the global audio volume from
 * StaticVariables.soundOff, at Start and whenever ChangeTexture is called.
 */
using UnityEngine;

public class SoundTextureChanger : MonoBehaviour {
	
	public Texture _soundOFF;
	public Texture _soundON;
	public GUITexture _target;
	
	void Start(){
		// The volume is 1 when sound is on and 0 when soundOff is true.
		AudioListener.volume = System.Convert.ToInt32(!StaticVariables.soundOff);
		ChangeTexture();
	}
	
	public void ChangeTexture()
	{
		if(_target)
		{
			if(!StaticVariables.soundOff)
			{
				_target.texture = _soundOFF;
			}
			else
			{
				_target.texture = _soundON;				
			}	
			
			AudioListener.volume = System.Convert.ToInt32(!StaticVariables.soundOff);
		}
	}
}
