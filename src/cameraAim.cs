using UnityEngine;
[System.Serializable]
public class cameraAim : MonoBehaviour {
	public Transform char1;
	public Transform cam;
	public Transform opp;
	public float camdist;
	public Vector3 fightCenter;
	public GameObject boxer;
	public object bs;
	public GameObject boxer2;
	public object bs2;
	
	
	/// <summary>
	/// Finds both fighters by their "blue" and "red" tags; the scene must contain both or Start
	/// throws.
	/// </summary>
	void Start ()
	{
		particle.emiting=false;
		boxer=GameObject.FindWithTag("blue");
		bs=boxer.GetComponent("boxerSimpleCtrl");
		boxer2=GameObject.FindWithTag("red");
		bs2=boxer2.GetComponent("boxerSimpleCtrl");
		
	}

	void Update ()
	{
		// Casting every frame assumes both fighters carry a boxerSimpleCtrl component.
		boxerSimpleCtrl ctrl = (boxerSimpleCtrl)bs;
		boxerSimpleCtrl ctrl2 = (boxerSimpleCtrl)bs2;
		
		//if not muted set the audio on
		if(gameMode.sound)
		audio.mute=false;
		else
		audio.mute=true;
		
		//if either player has been knocked out or the fight is over raise the volume
		if (ctrl.KO || ctrl2.KO||
			ctrl.fightOver ||ctrl2.fightOver||ctrl.celebrate)
		
			audio.volume = 1.0f;
		else if (ctrl.accuDamage < (ctrl.health -(ctrl.health/4)))//player 1
			audio.volume = .4f;
		else if (ctrl2.accuDamage < (ctrl2.health -(ctrl2.health/4)))//player 2
			audio.volume = .4f;
		else if (audio.volume> .1f)//set the volume
			audio.volume -= 0.1f*Time.deltaTime;
		else
		audio.volume=.1f;
	
		//this block of code keeps the camera aimed at the fight
		if (!gameMode.celebration)
		{
			//first position the end of the pointer as the center between the players
			fightCenter.x = (char1.position.x + opp.position.x)/2;
			fightCenter.z = (char1.position.z + opp.position.z)/2;
			fightCenter.y = 0;
			
			//set a distance to zoom the camera according to wide the stance is
			camdist = Vector3.Distance(char1.position, opp.position)/4;
			// A quarter of the distance between fighters is clamped to 0.6 to 1.2; for example a
			// gap of 6 gives 1.5, which clamps to 1.2.
			if (camdist > 1.2f) camdist = 1.2f;
			if (camdist < 0.6f) camdist = 0.6f;
			//set the aim pointers scale to the distance value
			Vector3 scale = transform.localScale;
			scale.x = camdist;
			transform.localScale = scale;
			
			//set the pointer center position on the fight center (point between the characters)
			transform.position = fightCenter;
			//and aim it at the player
			transform.LookAt(char1);
			//aim the camera at the center of the aim pointer
			cam.LookAt(transform);
			//change the camera x angle
			Vector3 angles = cam.eulerAngles;
			// The pitch is forced to 15 degrees after LookAt so the camera tilt stays fixed
			// whatever the fighters' height.
			angles.x= 15;
			cam.eulerAngles = angles;
			}
			else //if there has been a knockout or a the fight is over
			{	//position the pointer on the player then move the camera around the ring
				if(bs!=null)
				transform.position=ctrl.transform.position;
				
				// Turns 5 degrees per second around the player, orbiting the camera during the
				// celebration.
				transform.Rotate(0,Time.deltaTime*5,0);
				cam.LookAt(transform);
				Vector3 angles = cam.eulerAngles;
				angles.x=15;
				cam.eulerAngles = angles;
				Vector3 scale = transform.localScale;
				scale.x =.9f;
				transform.localScale = scale;
				particle.emiting=true;
			} 
}
}
