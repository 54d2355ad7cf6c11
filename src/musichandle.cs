/*
 * Keeps the audio source alive across scenes. Each frame it plays the source while sound is on
 * outside fights, and stops it when fighting or muted.
 */
using UnityEngine;

public class musichandle : MonoBehaviour {
	
	static public bool music;
	static public bool fightBegin = false;
	
	public virtual void Awake() {
		DontDestroyOnLoad(this);
	}
	static public void musicOn(){
		music = true;
		fightBegin= false;
	}
	static public void musicOff(){
		music = false;
		fightBegin = true;
	}
	public virtual void Update () {
		if(!audio.isPlaying && gameMode.sound && !gameMode.fighting)
			audio.Play();
		if(audio.isPlaying && gameMode.fighting)
			audio.Stop();
		if(audio.isPlaying && !gameMode.sound)
			audio.Stop();
	}
}
