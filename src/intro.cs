using UnityEngine;

public class intro : MonoBehaviour {
	
	public float waiting;
	// Use this for initialization
	public virtual void Start () {
		gameMode.sound = false;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Keeps sound off for the whole intro, then turns it on after about 3 seconds.
		gameMode.sound = false;
		if(waiting > 3){
			gameMode.sound = true;
			 Application.LoadLevel("main_menu");
		}
		waiting += Time.deltaTime;
	}
	public virtual void OnMouseDown(){
		Application.OpenURL("http://www.samplestudio.example/");
	}
}
