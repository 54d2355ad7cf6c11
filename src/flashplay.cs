using UnityEngine;

public class flashplay : MonoBehaviour {
	public float interval = 5f;
	// Use this for initialization
	public virtual void Start () {
		Main();
	}
	/// <summary>
	/// Sets the camera flash animation's speed; Start calls it.
	/// </summary>
	public virtual void Main(){
		animation["flashcam"].speed = 1.5f;
	}
	
	// Update is called once per frame
	public virtual void FixedUpdate () {
		// Counts down at twice real time. Celebration gives shorter gaps between flashes.
		interval -= 2*Time.deltaTime;
		if(interval <=0.1f){
			gameObject.animation.Play("flashcam");
			if(!gameMode.celebration)
			    interval = 4 + Random.Range(1,4);
			else
				interval = 2 + Random.Range(1,2);
			}
	}
}
