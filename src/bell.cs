/*
 * Plays a single or triple bell clip on this object's audio source, doing nothing while
 * gameMode.sound is off.
 */
using UnityEngine;

[System.Serializable]
public class bell
	: MonoBehaviour
{
	public AudioClip single;
	public AudioClip triple;
	public virtual void ring()
	{
		if (!(gameMode.sound))
		{
			return;
		}
		audio.clip = single;
		audio.Play();
	}
	public virtual void endBell()
	{
		if (!(gameMode.sound))
		{
			return;
		}
		audio.clip = triple;
		audio.Play();
	}
}
