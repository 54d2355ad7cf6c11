/*
 * Holds static state shared across scenes: selected characters, the quick-play pick step, fight
 * and celebration flags, sound, and the mode values that game is compared against (1 quick, 2
 * tournament, 3 career).
 */
using UnityEngine;

	public class gameMode : MonoBehaviour {
		
	static public int mMenu;
	static public bool second;
	
	static public int playerChar;
	static public int cpuChar;
	static public int hoverChar;
	
	static public bool celebration =false;
	static public bool fighting =false;
	
	//menu modes
	static public int selection =1;
	static public int train =2;
	static public int ranking =3;
	static public int brackets =4;
	static public int records =5;
	
	// game modes
	static public int quick =1;
	static public int tournament =2;
	static public int career =3;
	static public int game =1;
	
	static public bool playmode =true;
	
	static public int alex =1;
	static public int menuMode =9;	
	static public bool sound =true;//sound state
	
	static public int timeSpeed =1;
}
