/*
 * Shows the achievements screen as two rows of four 114-pixel cells spaced 144 pixels apart. Each
 * cell holds an earned icon, or a blank texture with progress text for a locked achievement. Start
 * refreshes the flags from the current counters, and both Escape and the exit button load
 * main_menu.
 */
using UnityEngine;

[System.Serializable]
public class achievementsdisplay
	: MonoBehaviour
{
	public Texture champion = new Texture();
	public Texture ironfist = new Texture();
	public Texture king = new Texture();
	public Texture lastman = new Texture();
	public Texture vet = new Texture();
	public Texture machine = new Texture();
	public Texture onfire = new Texture();
	public Texture ingame = new Texture();
	public Texture blank = new Texture();
	public GUIStyle txtStyle = new GUIStyle();
	public GUIStyle smallStyle = new GUIStyle();
	public GUIStyle exitStyle;
	/// <summary>
	/// Flags are recomputed only here, so counters that change while this screen is open unlock
	/// nothing until the screen loads again.
	/// </summary>
	public void Start()
	{
		achievements.achieve();
	}
	public void Update()
	{
		if (Input.GetKey("escape"))
		{
			Application.LoadLevel("main_menu");
		}
	}
	/// <summary>
	/// Writes progress such as "3/5 KOs" for locked achievements only, using the same rectangle as
	/// that cell's icon.
	/// </summary>
	public virtual void showConditions()
	{
		if (!(achievements.ironHand))
		{
			GUI.Label(new Rect(30, 30, 114, 114), (achievements.kos + "/5") + " KOs", smallStyle);
		}
		if (!(achievements.inthegame))
		{
			GUI.Label(new Rect((30 + 144), 30, 114, 114), (achievements.wins + "/5") + " victories", smallStyle);
		}
		if (!(achievements.veteran))
		{
			GUI.Label(new Rect(((144 + 144) + 30), 30, 114, 114), (achievements.fights + "/10") + " fights", smallStyle);
		}
		if (!(achievements.undisputed))
		{
			GUI.Label(new Rect((((144 + 144) + 144) + 30), 30, 114, 114), (achievements.titledefense + "/5") + " title defenses", smallStyle);
		}
		if (!(achievements.onfire))
		{
			GUI.Label(new Rect(30, (144 + 50), 114, 114), (achievements.streak + "/5") + " winning streak", smallStyle);
		}
		if (!(achievements.lastmanstanding))
		{
			GUI.Label(new Rect((30 + 144), (144 + 50), 114, 114), "win a tournament", smallStyle);
		}
		if (!(achievements.champion))
		{
			GUI.Label(new Rect(((144 + 144) + 30), (144 + 50), 114, 114), "win the title", smallStyle);
		}
		if (!(achievements.machine))
		{
			// The x value 30 + 3 * 144 = 462 places this cell in the fourth column, matching the
			// top row.
			GUI.Label(new Rect((((30 + 144) + 144) + 144), (144 + 50), 114, 114), (achievements.upgrades + "/10") + " stats upgrades", smallStyle);
		}
	}
	public void OnGUI()
	{
		if (GUI.Button(new Rect((600 - 50), (450 - 65), 45, 45), string.Empty, exitStyle))
		{
			Application.LoadLevel("main_menu");
		}
		// Progress text is drawn first, so each cell's blank or earned texture is layered over its
		// text in the same rectangle.
		showConditions();
		if (achievements.ironHand)
		{
			GUI.Label(new Rect(30, 30, 114, 114), ironfist);
		}
		else
		{
			GUI.Label(new Rect(30, 30, 114, 114), blank);
		}
		if (achievements.inthegame)
		{
			GUI.Label(new Rect((30 + 144), 30, 114, 114), ingame);
		}
		else
		{
			GUI.Label(new Rect((30 + 144), 30, 114, 114), blank);
		}
		if (achievements.veteran)
		{
			GUI.Label(new Rect(((144 + 144) + 30), 30, 114, 114), vet);
		}
		else
		{
			GUI.Label(new Rect(((144 + 144) + 30), 30, 114, 114), blank);
		}
		if (achievements.undisputed)
		{
			GUI.Label(new Rect((((144 + 144) + 144) + 30), 30, 114, 114), king);
		}
		else
		{
			GUI.Label(new Rect((((144 + 144) + 144) + 30), 30, 114, 114), blank);
		}
		if (achievements.onfire)
		{
			GUI.Label(new Rect(30, (144 + 50), 114, 114), onfire);
		}
		else
		{
			GUI.Label(new Rect(30, (144 + 50), 114, 114), blank);
		}
		if (achievements.lastmanstanding)
		{
			GUI.Label(new Rect((30 + 144), (144 + 50), 114, 114), lastman);
		}
		else
		{
			GUI.Label(new Rect((30 + 144), (144 + 50), 114, 114), blank);
		}
		if (achievements.champion)
		{
			GUI.Label(new Rect(((144 + 144) + 30), (144 + 50), 114, 114), champion);
		}
		else
		{
			GUI.Label(new Rect(((144 + 144) + 30), (144 + 50), 114, 114), blank);
		}
		if (achievements.machine)
		{
			GUI.Label(new Rect((((30 + 144) + 144) + 144), (144 + 50), 114, 114), machine);
		}
		else
		{
			GUI.Label(new Rect((((30 + 144) + 144) + 144), (144 + 50), 114, 114), blank);
		}
		GUI.Label(new Rect(300, 350, 200, 200), "ACHIEVEMENTS", txtStyle);
	}
}
