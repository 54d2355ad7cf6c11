// Part of the Unity player stand-in: builds each scene's objects as the editor's scenes would,
// with names, tags and the scripts' fields set; textures and clips are blank named placeholders.
using System.Linq;
using UnityEngine;

public static class Scenes {
	static Texture2D Tex(string name) => new Texture2D { name = name };
	static Texture2D[] Ten(string name) => Enumerable.Range(0, 10).Select(i => Tex(name + " " + i)).ToArray();
	static GUIStyle Style(string name) => new GUIStyle { name = name };
	static AudioClip Clip(string name) => new AudioClip { name = name };
	static GUITexture Image(string texture, float x, float y, float width, float height) =>
		new GUITexture { texture = Tex(texture), pixelInset = new Rect(x, y, width, height) };
	static GUITexture Bar(string name) {
		GUITexture bar = Image(name, 0, 0, 0, 0);
		new GameObject(name, bar);
		return bar;
	}

	public static void Register() {
		PlayerLoop.scenes["intro"] = Intro;
		PlayerLoop.scenes["main_menu"] = MainMenu;
		PlayerLoop.scenes["character_select"] = CharacterSelect;
		PlayerLoop.scenes["career"] = Career;
		PlayerLoop.scenes["standings"] = Standings;
		PlayerLoop.scenes["achievements"] = Achievements;
		PlayerLoop.scenes["test ready"] = Fight;
	}

	static void Intro() {
		new GameObject("intro", new intro(), Image("intro", 0, 0, 600, 450));
		new GameObject("music", new musichandle(), new AudioSource { clip = Clip("menu music") });
		new GameObject("KongregateAPI", new kong());
	}

	static void MainMenu() {
		string[] buttons = { "quick play", "tournament", "career", "achievements", "options" };
		for (int i = 0; i < 5; i++) {
			new GameObject(buttons[i], new mainMenu {
				isQuickPlay = i == 0, isTournament = i == 1, isCareer = i == 2, isAchievement = i == 3, isOptions = i == 4,
				Lit = Tex(buttons[i] + " lit"), Unlit = Tex(buttons[i]),
				soundOn = Style("soundOn"), soundOff = Style("soundOff"), LOGO = Style("LOGO"),
			}, Image(buttons[i], 200, 120 + 50 * i, 200, 40));
		}
	}

	static void CharacterSelect() {
		for (int i = 0; i < 10; i++) {
			new GameObject("boxer " + i, new charselect {
				index = i, Lit = Tex("boxer " + i + " lit"), Unlit = Tex("boxer " + i),
				damageBar = Style("damageBar"), healthBar = Style("healthBar"), staminaBar = Style("staminaBar"),
				speedBar = Style("speedBar"), mstyle = Style("mstyle"), exitStyle = Style("exitStyle"),
			}, Image("boxer " + i, 50 + i % 5 * 100, 40 + i / 5 * 130, 90, 120));
		}
	}

	static void Career() {
		Texture2D[] portraits = Ten("portrait");
		foreach (bool player in new[] { true, false }) {
			new GameObject(player ? "player" : "opponent", new careerScreen {
				isPlayer = player, texs = portraits, beltStyle = Style("beltStyle"), belt = Tex("belt"),
				check = Tex("check"), checkD = Tex("checkD"), train = Tex("train"), trainD = Tex("trainD"),
				Close = Tex("Close"), CloseD = Tex("CloseD"), soundOn = Style("soundOn"), soundOff = Style("soundOff"),
				healthBar = Style("healthBar"), damageBar = Style("damageBar"), staminaBar = Style("staminaBar"),
				speedBar = Style("speedBar"), container = Style("container"), exitStyle = Style("exitStyle"),
				resetStyle = Style("resetStyle"),
			}, Image("portrait", player ? 20 : 360, 10, 100, 100));
		}
	}

	static void Standings() {
		for (int i = 0; i < 10; i++) {
			new GameObject("standing " + i, new standings {
				id = i, mtexture = Tex("boxer " + i + " in"), texturedry = Tex("boxer " + i + " out"),
				soundOn = Style("soundOn"), soundOff = Style("soundOff"), exitStyle = Style("exitStyle"), cont = Style("cont"),
			}, new GUITexture());
		}
	}

	static void Achievements() {
		new GameObject("achievements", new achievementsdisplay {
			champion = Tex("champion"), ironfist = Tex("ironfist"), king = Tex("king"), lastman = Tex("lastman"),
			vet = Tex("vet"), machine = Tex("machine"), onfire = Tex("onfire"), ingame = Tex("ingame"),
			blank = Tex("blank"), txtStyle = Style("txtStyle"), smallStyle = Style("smallStyle"), exitStyle = Style("exitStyle"),
		});
	}

	static void Fight() {
		GameObject blue = new GameObject("blue boxer", new boxerSimpleCtrl(), new meshControl { isPlayer = true, textures = Ten("skin") },
			new Renderer()) { tag = "blue" };
		GameObject red = new GameObject("red boxer", new boxerSimpleCtrl(), new meshControl { textures = Ten("skin") },
			new Renderer()) { tag = "red" };
		blue.transform.position = new Vector3(-1, 0, 0);
		red.transform.position = new Vector3(1, 0, 0);
		new GameObject("bell", new bell { single = Clip("bell"), triple = Clip("triple bell") }, new AudioSource()) { tag = "bell" };
		new GameObject("HUD", new GUIhealth {
			healthBar = Bar("health blue"), healthBarRed = Bar("health blue full"),
			healthBar2 = Bar("health red"), healthBarRed2 = Bar("health red full"),
			staminaBar = Bar("stamina blue"), staminaBarRed = Bar("stamina blue full"),
			staminaBar2 = Bar("stamina red"), staminaBarRed2 = Bar("stamina red full"),
			head = Ten("head"), TextStyle = Style("TextStyle"), TextRed = Style("TextRed"),
			soundOn = Style("soundOn"), soundOff = Style("soundOff"),
		});
		GameObject camera = new GameObject("Main Camera");
		new GameObject("cameraAim", new cameraAim { char1 = blue.transform, opp = red.transform, cam = camera.transform },
			new AudioSource { clip = Clip("crowd") });
		new GameObject("flashes", new flashplay(), new Animation());
		new GameObject("particles", new particle(), new ParticleEmitter());
	}
}
