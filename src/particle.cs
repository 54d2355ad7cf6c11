using UnityEngine;

/// <summary>
/// Mirrors the static emiting flag onto each emitter, writing only when it differs.
/// </summary>
public class particle : MonoBehaviour {
	static public bool emiting= false;
	// Update is called once per frame
	public virtual void Update () {
		if(emiting && !particleEmitter.emit)
			particleEmitter.emit = true;
		else 
			if(!emiting && particleEmitter.emit)
				particleEmitter.emit = false;
	}
}
