// The example: does Unity's part and no more. It builds each scene's objects with their scripts and Inspector values,
// runs the frames, hands in the player's clicks, held mouse button and collisions read from the standard input,
// and prints what the screen shows. The scenes themselves are not in this repository: this is their layout.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public static class Host {
	/// <summary>
	/// Each Frame advances the clock this much, so Wait(5) runs 250 frames and Wait(0.06) runs 3.
	/// </summary>
	const float frameLength = 0.02f;

	/// <summary>
	/// Scenes drawn by a single menu script; any other name, such as level1 to level3, gets the
	/// game camera and the fighter instead.
	/// </summary>
	static Dictionary<string, Type> screens = new Dictionary<string, Type> {
		{ "main_menu", typeof(Main_Menu) }, { "levels", typeof(levels) }, { "top_score", typeof(Top_Score) }, { "help", typeof(Help) },
		{ "gameover1", typeof(Game_Over) }, { "Mission Complete", typeof(Mission_Complete) }, { "game_paused", typeof(Game_Paused) }
	};

	// What each script's guiStyles names, by index; "" where the script draws nothing with that index.
	static Dictionary<Type, string[]> styles = new Dictionary<Type, string[]> {
		{ typeof(Main_Menu), new[] { "play", "top_score", "", "help", "exit", "background", "", "store" } },
		{ typeof(levels), new[] { "level1", "level2", "level3", "back", "background", "level2_locked", "level3_locked" } },
		{ typeof(Top_Score), new[] { "back", "top_score_picture" } },
		{ typeof(Help), new[] { "back", "help_picture" } },
		{ typeof(Game_Over), new[] { "retry", "menu", "game_over_picture" } },
		{ typeof(Game_Paused), new[] { "resume", "menu", "game_paused_picture" } },
		{ typeof(Mission_Complete), new[] { "next", "mission_complete_picture" } },
		{ typeof(Play_Game), new[] { "pause", "sound_off", "picture", "resume", "sound_on", "frame", "", "", "", "restart" } },
		{ typeof(GetScores), new[] { "", "", "", "", "", "", "clock" } }
	};

	static Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();
	/// <summary>
	/// Objects that have had Start; cleared on Load so the new scene's objects get theirs.
	/// </summary>
	static HashSet<GameObject> started = new HashSet<GameObject>();

	/// <summary>
	/// Prefabs are built here, before any scene loads, so Spawn and the scripts' GameObject fields
	/// can find them by name.
	/// </summary>
	static Host () {
		Application.levels = new[] { "main_menu", "levels", "level1", "level2", "level3", "top_score", "help", "gameover1", "Mission Complete", "game_paused" };
		Screen.SetResolution(800, 480, true);
		foreach (string coin in new[] { "coin_a", "coin_b", "coin_c" }) {
			Asset(coin, typeof(rotation_of_coins), typeof(colliders_destroy_stones_planes));
		}
		Asset("health");
		foreach (string stone in new[] { "stone", "stone 1", "stone 2", "stone 3", "stone 4", "stone 5" }) {
			Asset(stone, typeof(colliders_coin_destroy_all));
		}
		Asset("airplane_a", typeof(Plane_destroy_all_coins_stones), typeof(Main_fighter_destroyer));
		Asset("Done_Enemy_Ship", typeof(Main_fighter_destroyer));
		Asset("Done_Bolt", typeof(Collides_destroyer), typeof(bullet_destroy_plane_and_add_scores), typeof(Coin_Splash));
		Asset("Done_Bolt-Enemy", typeof(Enemy_Bolt_destroy_all));
	}

	// A GameObject with its scripts, their GameObject fields given a blank placeholder prefab named after the field.
	static GameObject Make (string name, params Type[] scripts) {
		GameObject o = new GameObject(name);
		foreach (Type script in scripts) {
			Component component = o.AddComponent(script);
			// DeclaredOnly: only the script's own fields are filled, not those it inherits.
			foreach (FieldInfo field in script.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				if (field.FieldType == typeof(GameObject)) {
					// One prefab per field name, so every script's game_splash field gets the same
					// object.
					field.SetValue(component, assets.ContainsKey(field.Name) ? assets[field.Name] : Asset(field.Name));
				}
				if (field.Name == "guiStyles") {
					// A script with guiStyles must have an entry in styles, or this lookup throws.
					field.SetValue(component, styles[script]);
				}
			}
		}
		return o;
	}

	// A prefab: made like a scene's object, but kept out of the scene.
	static GameObject Asset (string name, params Type[] scripts) {
		GameObject o = Make(name, scripts);
		// The GameObject constructor puts it in the scene; taking it out keeps prefabs from
		// getting Start, Update or OnGUI and from being found by name.
		GameObject.scene.Remove(o);
		assets[name] = o;
		return o;
	}

	// Ends the scene's objects, builds the named scene and runs its first frame.
	public static void Load (string name) {
		int index = Array.IndexOf(Application.levels, name);
		// Throws before anything is cleared, so a bad name leaves the current scene as it was.
		if (index < 0) throw new ArgumentException("no scene " + name);
		Application.loadedLevel = index;
		// Drops any load asked for by the scene being left.
		Application.levelToLoad = -1;
		GameObject.scene.Clear();
		started.Clear();
		if (screens.ContainsKey(name)) {
			Make("Main Camera", screens[name]);
		} else {
			Make("Main Camera", typeof(Camera), typeof(AudioSource), typeof(Play_Game), typeof(Destroy_bullet), typeof(Destroy_Enemy_Bullet), typeof(Destroy_Enemy_Ship));
			Make("Main_Fighter", typeof(GetScores), typeof(fighter_destroy_plane_on_collision));
		}
		// The first frame runs Start and the first GUI pass, so Show has something to print.
		Frame();
	}

	// Start once for each object's scripts, then Update, then one OnGUI pass; a level asked for is loaded at the end.
	public static void Frame () {
		Time.Advance(frameLength);
		// A copy, as Start may add or destroy objects; an object added now gets Start in the next
		// frame.
		foreach (GameObject o in GameObject.scene.ToArray()) {
			if (started.Add(o)) o.SendMessage("Start");
		}
		Send("Update");
		GUI.drawn.Clear();
		Send("OnGUI");
		// A click that hit no button does not carry over to the next frame.
		GUI.clicked = false;
		// Loading only after the pass lets the old scene's other scripts finish it; the load then
		// runs the new scene's first frame.
		if (Application.levelToLoad >= 0) Load(Application.levels[Application.levelToLoad]);
	}

	static void Send (string message) {
		foreach (GameObject o in GameObject.scene.ToArray()) {
			// Skips objects destroyed earlier in the same pass.
			if (GameObject.scene.Contains(o)) o.SendMessage(message);
		}
	}

	public static void Click (float x, float y) {
		GUI.clicked = true;
		GUI.clickX = x;
		GUI.clickY = y;
		Frame();
	}

	public static void Hold (int frames) {
		Input.mouseButtonHeld = true;
		for (int i = 0; i < frames; i++) Frame();
		Input.mouseButtonHeld = false;
	}

	public static void Wait (float seconds) {
		// Rounded, not truncated: 0.06 / 0.02 can come out just under 3.
		int frames = (int)Math.Round(seconds / frameLength);
		for (int i = 0; i < frames; i++) Frame();
	}

	public static void Spawn (string name, Vector3 position) {
		if (!assets.ContainsKey(name)) throw new ArgumentException("no prefab " + name);
		UnityEngine.Object.Instantiate(assets[name], position, assets[name].transform.rotation);
	}

	// Each object gets OnCollisionEnter with the other, the contact point at b's position; then one frame.
	public static void Hit (string a, string b) {
		GameObject first = Find(a), second = Find(b);
		// Read before either message, so the point stays at b's position even if a's handler
		// destroys b.
		ContactPoint[] contacts = { new ContactPoint { point = second.transform.position } };
		// The second message is sent even if this handler has taken the other object out of the
		// scene.
		first.SendMessage("OnCollisionEnter", new Collision { gameObject = second, contacts = contacts });
		second.SendMessage("OnCollisionEnter", new Collision { gameObject = first, contacts = contacts });
		Frame();
	}

	static GameObject Find (string name) {
		GameObject o = GameObject.Find(name);
		if (o == null) throw new ArgumentException("no object " + name);
		return o;
	}

	static float Number (string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	public static void Main () {
		Load("main_menu");
		Show();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			// A quoted word may hold spaces: hit Main_Fighter "stone 1(Clone)" gives three words,
			// the quotes dropped.
			string[] words = Regex.Matches(line, "\"([^\"]*)\"|\\S+").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
			if (words.Length == 0) continue;
			try {
				switch (words[0]) {
				case "click": Click(Number(words[1]), Number(words[2])); break;
				case "hold": Hold(int.Parse(words[1])); break;
				case "wait": Wait(Number(words[1])); break;
				case "spawn": Spawn(words[1], new Vector3(Number(words[2]), Number(words[3]), Number(words[4]))); break;
				case "hit": Hit(words[1], words[2]); break;
				case "scene": Load(words[1]); break;
				default: throw new ArgumentException("unknown command " + words[0]);
				}
			} catch (Exception e) {
				Console.Error.WriteLine(e.Message);
			}
			Show();
		}
	}

	// What the screen shows: the scene, what the last OnGUI pass drew, and each object in the scene.
	static void Show () {
		Console.WriteLine("scene: " + Application.levels[Application.loadedLevel]);
		foreach (string drawn in GUI.drawn) Console.WriteLine("  " + drawn);
		foreach (GameObject o in GameObject.scene) {
			AudioSource audio = (AudioSource)o.GetComponent(typeof(AudioSource));
			Console.WriteLine("  object " + o.name + " at " + o.transform.position + " turned " + o.transform.rotation.eulerAngles.z
				+ (audio == null ? "" : " audio muted " + audio.mute + " played " + audio.isPlaying));
		}
	}
}
