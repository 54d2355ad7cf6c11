/*
 * Skins the model from the selected player or CPU index at start and hides the CPU renderer once
 * celebration starts.
 */
using UnityEngine;

public class meshControl : MonoBehaviour {

	public bool isPlayer;// identify which character
	public Texture[] textures;
	public int iSkin;
	
	public virtual void Start () {
		if(isPlayer)
			iSkin = gameMode.playerChar;
		else
			iSkin = gameMode.cpuChar;
		renderer.material.mainTexture = textures[iSkin];
	}
	public virtual void Update () {
		if(!isPlayer && gameMode.celebration)
			renderer.enabled = false;
	}
}
