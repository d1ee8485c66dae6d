// The game's tests: each loads a scene as the example builds it and plays it as a player would, through the UnityEngine stand-in.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// xUnit makes a new instance for each test, so this resets the static state a previous test
	/// can leave. That state is the preferences in memory (the PlayerPrefs.txt file is neither
	/// deleted nor read again), a paused time scale of 0, and a quit request.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.quitRequested = false;
	}

	static string Scene {
		get { return Application.levels[Application.loadedLevel]; }
	}

	/// <summary>
	/// The closing quote is part of the prefix, so the label must match exactly: "2:59" does not
	/// match a label "12:59".
	/// </summary>
	static void Shows (params string[] labels) {
		foreach (string label in labels) {
			Assert.True(GUI.drawn.Exists(d => d.StartsWith("Label \"" + label + "\"")), "the screen does not show " + label);
		}
	}

	/// <summary>
	/// Hit finds the first object of that name, so each pass relies on the clone being destroyed on
	/// contact before the next one is spawned.
	/// </summary>
	static void Coins (int count) {
		for (int i = 0; i < count; i++) {
			Host.Spawn("coin_a", new Vector3());
			Host.Hit("Main_Fighter", "coin_a(Clone)");
		}
	}

	/// <summary>
	/// Where the loaded scene equals the starting one, the row only shows that no other scene was
	/// loaded, since a reload gives the same name.
	/// </summary>
	[Theory]
	[InlineData("main_menu", 600, 120, "levels")]
	[InlineData("main_menu", 600, 200, "top_score")]
	[InlineData("main_menu", 600, 280, "help")]
	[InlineData("levels", 600, 120, "level1")]
	[InlineData("levels", 600, 350, "main_menu")]
	[InlineData("top_score", 350, 380, "main_menu")]
	[InlineData("help", 600, 420, "main_menu")]
	[InlineData("gameover1", 300, 340, "levels")]
	[InlineData("gameover1", 500, 340, "main_menu")]
	[InlineData("gameover1", 400, 240, "gameover1")]
	[InlineData("game_paused", 500, 340, "main_menu")]
	[InlineData("game_paused", 300, 340, "game_paused")]
	[InlineData("game_paused", 400, 240, "game_paused")]
	[InlineData("Mission Complete", 600, 410, "levels")]
	public void ScreenButtonsLoadTheirScenes (string scene, float x, float y, string loaded) {
		Host.Load(scene);
		Host.Click(x, y);
		Assert.Equal(loaded, Scene);
	}

	[Fact]
	public void MainMenuOpensTheStoreAndExits () {
		Host.Load("main_menu");
		// The store button only records the address, and quitting only sets a flag, so the test
		// can check both without leaving the program.
		Host.Click(50, 400);
		Assert.Equal("https://play.google.com/store/search?q=eltalix&c=apps&hl=en", Application.openedURL);
		Assert.False(Application.quitRequested);
		Host.Click(600, 350);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void LevelsTwoAndThreeStayShutUntilTheirFlagsAreSet () {
		Host.Load("levels");
		Host.Click(600, 200);
		Host.Click(600, 280);
		Assert.Equal("levels", Scene);
		PlayerPrefs.SetInt("Save Level 2", 1);
		PlayerPrefs.SetInt("Save Level 3", 1);
		// The levels scene prints two lines during the frame that Load runs, so only Load is
		// captured; the split leaves an empty string after the last newline.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		Host.Load("levels");
		Console.SetOut(console);
		Assert.Equal(new[] { "1", "1", "" }, printed.ToString().Split(Environment.NewLine));
		Host.Click(600, 200);
		Assert.Equal("level2", Scene);
		Host.Load("levels");
		Host.Click(600, 280);
		Assert.Equal("level3", Scene);
	}

	[Fact]
	public void TopScoreShowsTheSavedHighScore () {
		Host.Load("top_score");
		Shows("0");
		PlayerPrefs.SetInt("High Score", 2500);
		// One more frame so that a fresh OnGUI pass reads the new high score.
		Host.Frame();
		Shows("2500");
	}

	[Fact]
	public void PauseStopsTheClockAndSoundOffMutesTheCamera () {
		Host.Load("level1");
		// (750, 130) toggles pause. With timeScale 0, each frame adds 0 s, so 5 s (250 frames)
		// leave the clock at 2:59; after resuming, the same wait takes it to 2:54.
		Host.Click(750, 130);
		Assert.Equal(0, Time.timeScale);
		Host.Wait(5);
		Shows("2:59");
		Host.Click(750, 130);
		Assert.Equal(1, Time.timeScale);
		Host.Wait(5);
		Shows("2:54");
		AudioSource audio = (AudioSource)Camera.main.GetComponent(typeof(AudioSource));
		Host.Click(750, 220);
		Assert.True(audio.mute);
		Host.Click(750, 220);
		Assert.False(audio.mute);
	}

	[Fact]
	public void RestartLoadsTheSameLevelWithTheClockBack () {
		Host.Load("level2");
		Host.Wait(10);
		// The game is paused before the restart at (750, 40), so the reload must also bring
		// timeScale back to 1.
		Host.Click(750, 130);
		Host.Click(750, 40);
		Assert.Equal("level2", Scene);
		Assert.Equal(1, Time.timeScale);
		Shows("2:59");
	}

	[Fact]
	public void ACoinPickedUpScoresAddsTimeAndSavesTheHighScore () {
		Host.Load("main_menu");
		// The first click is Play on the main menu, and the second is Level 1 on the levels
		// screen.
		Host.Click(600, 120);
		Host.Click(600, 120);
		Shows("Bullets: 1000", "2:59", "Scores: 0", "Health: 100");
		Host.Spawn("coin_a", new Vector3(1, 2, 3));
		// The coin_a takes the score from 0 to 1000 and the clock from 2:59 to 4:59, and its
		// splash sits where the coin stood.
		Host.Hit("Main_Fighter", "coin_a(Clone)");
		Shows("Scores: 1000", "4:59");
		Assert.Null(GameObject.Find("coin_a(Clone)"));
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("scoreSplash1000(Clone)").transform.position);
		Assert.Equal(1000, PlayerPrefs.GetInt("High Score", 0));
	}

	[Theory]
	[InlineData("coin_b", "Scores: 500", "Bullets: 1100", "scoreSplash500(Clone)")]
	[InlineData("coin_c", "Scores: 100", "Bullets: 1000", "scoreSplash100(Clone)")]
	public void TheOtherCoinsScoreAndCoinBGivesBullets (string coin, string score, string bullets, string splash) {
		Host.Load("level1");
		Host.Spawn(coin, new Vector3(1, 2, 3));
		Host.Hit("Main_Fighter", coin + "(Clone)");
		Shows(score, bullets, "2:59");
		Assert.Null(GameObject.Find(coin + "(Clone)"));
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find(splash).transform.position);
	}

	[Fact]
	public void HealthPickupRestoresHealthAfterDamage () {
		Host.Load("level1");
		// Together the three hits take 30 health, and the pickup brings it back to 100, not 130.
		foreach (string hazard in new[] { "stone 4", "Done_Enemy_Ship", "airplane_a" }) {
			Host.Spawn(hazard, new Vector3());
			Host.Hit("Main_Fighter", hazard + "(Clone)");
		}
		Shows("Health: 70");
		Host.Spawn("health", new Vector3(1, 2, 3));
		Host.Hit("Main_Fighter", "health(Clone)");
		Shows("Health: 100");
		Assert.Null(GameObject.Find("health(Clone)"));
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("healthSplash(Clone)").transform.position);
	}

	[Fact]
	public void ALowerScoreLeavesTheHighScore () {
		PlayerPrefs.SetInt("High Score", 5000);
		Host.Load("level1");
		Coins(1);
		Assert.Equal(5000, PlayerPrefs.GetInt("High Score", 0));
	}

	[Fact]
	public void TheGameIsOverWhenTheClockBulletsOrHealthRunOut () {
		Host.Load("level1");
		// The clock starts at three minutes: 178 s (8900 frames) leave it running, and 2 s more
		// end it.
		Host.Wait(178);
		Assert.Equal("level1", Scene);
		Host.Wait(2);
		Assert.Equal("gameover1", Scene);

		Host.Load("level1");
		// Each held frame spends one bullet: 999 frames leave 1 of the 1000.
		Host.Hold(999);
		Shows("Bullets: 1");
		Host.Hold(1);
		Assert.Equal("gameover1", Scene);

		Host.Load("level1");
		for (int i = 0; i < 10; i++) {
			Host.Spawn("stone", new Vector3());
			Host.Hit("Main_Fighter", "stone(Clone)");
		}
		Assert.Equal("gameover1", Scene);
	}

	[Fact]
	public void FifteenAndTwentyMinutesUnlockALevelOnceAndThirtyCompletesTheMission () {
		// Each coin_a adds two minutes. Six reach 14:59, and the seventh passes 15 and sets Save
		// Level 2. That flag lasts through the next Load, so in the second run 16:59 does not end
		// the game (Hit would find no Main_Fighter), and the ninth coin (20:59) sets Save Level 3.
		// With both flags set, fourteen coins are needed to pass 30 minutes.
		Host.Load("level1");
		Coins(6);
		Shows("14:59");
		Coins(1);
		Assert.Equal("Mission Complete", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Save Level 2", 0));

		Host.Load("level1");
		Coins(9);
		Assert.Equal("Mission Complete", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Save Level 3", 0));

		Host.Load("level1");
		Coins(13);
		Shows("28:59");
		Coins(1);
		Assert.Equal("Mission Complete", Scene);
	}

	[Theory]
	[InlineData("Done_Bolt", "coin_a", "Done_Bolt(Clone) game_splash(Clone) scoreSplash1000(Clone)", true)]
	[InlineData("Done_Bolt", "coin_b", "Done_Bolt(Clone) game_splash(Clone) scoreSplash500(Clone)", true)]
	[InlineData("Done_Bolt", "coin_c", "Done_Bolt(Clone) game_splash(Clone) scoreSplash100(Clone)", true)]
	[InlineData("Done_Bolt", "Done_Enemy_Ship", "Done_Bolt(Clone) enemy_e1(Clone) game_splash(Clone)", true)]
	[InlineData("Done_Bolt", "airplane_a", "Done_Bolt(Clone) enemy_e2(Clone) game_splash(Clone) game_splash(Clone)", true)]
	[InlineData("Done_Bolt", "Main_Fighter", "Done_Bolt(Clone)", false)]
	[InlineData("Done_Bolt-Enemy", "stone 5", "Done_Bolt-Enemy(Clone) game_splash(Clone)", false)]
	[InlineData("Done_Bolt-Enemy", "health", "Done_Bolt-Enemy(Clone) health(Clone)", false)]
	[InlineData("airplane_a", "stone 2", "airplane_a(Clone) game_splash(Clone)", false)]
	[InlineData("airplane_a", "Done_Enemy_Ship", "airplane_a(Clone) Done_Enemy_Ship(Clone)", false)]
	[InlineData("stone", "stone 1", "game_splash(Clone) game_splash(Clone)", false)]
	[InlineData("stone", "coin_a", "stone(Clone) coin_a(Clone)", false)]
	[InlineData("coin_c", "coin_b", "game_splash(Clone) game_splash(Clone)", false)]
	[InlineData("Main_Fighter", "stone 3", "game_splash(Clone)", false)]
	[InlineData("Main_Fighter", "Done_Enemy_Ship", "game_splash(Clone) game_splash(Clone)", false)]
	public void CleanUpDestroysWhatHitsItFromItsListWithASplashAtTheContact (string a, string b, string left, bool plays) {
		// a starts at the origin and b at (1, 2, 3), so every new object at b's position shows the
		// splash used the contact point that Hit gives. Load's camera and fighter come first, and
		// the other objects follow in creation order. Each Load makes a new camera, so isPlaying
		// starts false.
		Host.Load("level1");
		string first = a == "Main_Fighter" ? a : a + "(Clone)";
		string second = b == "Main_Fighter" ? b : b + "(Clone)";
		if (a != "Main_Fighter") Host.Spawn(a, new Vector3());
		if (b != "Main_Fighter") Host.Spawn(b, new Vector3(1, 2, 3));
		Vector3 contact = GameObject.Find(second).transform.position;
		Host.Hit(first, second);
		Assert.Equal(new[] { "Main Camera", "Main_Fighter" }, GameObject.scene.Take(2).Select(o => o.name));
		Assert.Equal(left, string.Join(" ", GameObject.scene.Skip(2).Select(o => o.name)));
		Assert.All(GameObject.scene.Skip(2).Where(o => o.name != first && o.name != second), o => Assert.Equal(contact, o.transform.position));
		Assert.Equal(plays, ((AudioSource)Camera.main.GetComponent(typeof(AudioSource))).isPlaying);
	}

	[Fact]
	public void AnEnemyShotHittingTheFighterEndsTheGame () {
		Host.Load("level1");
		Host.Spawn("Done_Bolt-Enemy", new Vector3());
		Host.Hit("Done_Bolt-Enemy(Clone)", "Main_Fighter");
		Assert.Equal("gameover1", Scene);
	}

	[Theory]
	[InlineData("Done_Bolt", 1801, 1800)]
	[InlineData("Done_Bolt-Enemy", -1, 0)]
	[InlineData("Done_Enemy_Ship", -1, 0)]
	public void ShotsAndShipsPastTheScreenAreDestroyed (string name, float past, float inside) {
		Host.Load("level1");
		// A clone past the limit is gone after one frame, while a clone at the limit stays.
		Host.Spawn(name, new Vector3(0, 0, past));
		Host.Frame();
		Assert.Null(GameObject.Find(name + "(Clone)"));
		Host.Spawn(name, new Vector3(0, 0, inside));
		Host.Frame();
		Assert.NotNull(GameObject.Find(name + "(Clone)"));
	}

	[Fact]
	public void CoinsTurnFiveDegreesAFrame () {
		Host.Load("level1");
		Host.Spawn("coin_b", new Vector3());
		// 0.06 s rounds to three frames of 0.02 s, each with an Update of the clone: 3 × 5 = 15
		// degrees about z.
		Host.Wait(0.06f);
		Assert.Equal(15, GameObject.Find("coin_b(Clone)").transform.rotation.eulerAngles.z);
	}
}
