/*
 * Builds a Game in process for each test, feeds it command lines through Run, and checks the
 * results in the scripts' static fields, in components looked up by object name, in the prefs file
 * and in the console text it captures. Scenes, prefs and many script fields are global, so the
 * constructor resets them and the assembly attribute keeps tests from running in parallel. Opening
 * a second scene mid-test starts over with the save as it then stands.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Drives the game through the start's own scenes and commands, on a fresh save each time.
public class GameTests {
	StringWriter output = new StringWriter ();
	Game game;

	/// <summary>
	/// xUnit builds a new instance per test, so this runs before each one; Ban.dan and the Score
	/// flags are static and may still hold a previous test's values.
	/// </summary>
	public GameTests () {
		File.Delete (PlayerPrefs.file);
		Console.SetOut (output);
		Ban.dan = 0;
		Score.finish = Score.gameover = false;
	}

	void Open (string scene, bool ban1 = false) { game = new Game (scene, ban1); }
	void Run (params string[] lines) { foreach (string line in lines) game.Run (line); }
	/// <summary>
	/// One shot is a press and a release of the fire button, each running one frame.
	/// </summary>
	void Shoot (int times) { for (; times > 0; times--) Run ("down btnban", "up btnban"); }
	T Get<T> (string name) => game.Find (name).GetComponent<T> ();
	float Health (string name) => Get<SliderBar> (name).values;
	Vector3 Position (string name) => game.Find (name).transform.position;
	static bool Exists (string name) => Engine.objects.Any (o => o.name == name);
	static bool Drawn (string text) => GUI.drawn.Any (d => d.text == text);
	int Loads (string scene) => output.ToString ().Split ('\n').Count (l => l == "loaded " + scene);

	void Kill (params string[] zombies) {
		foreach (string z in zombies) {
			// The bar is emptied before the contact frame, so touching the crosshair is all it
			// takes for the game to count the zombie as killed.
			Get<SliderBar> (z).values = 0;
			Run ("touch ngam " + z);
		}
	}

	[Fact]
	public void LevelStartUnlocksLevelsFromSavedKills () {
		// molevel 3 lets SelectLevel take buttons 1 to 4, since it accepts level - 1 <= molevel.
		// The figures fit Game's counts: levels 1 to 3 hold 5 + 10 + 15 = 30 zombies, and level
		// 4's 21 more would make 51.
		PlayerPrefs.SetInt ("sozombie", 40);
		Open ("levels");
		Assert.All (new[] { "level1", "level2", "level3", "level4" }, l => Assert.False (game.Find (l).activeSelf));
		Assert.True (game.Find ("level5").activeSelf);
		Assert.Equal (3, PlayerPrefs.GetInt ("molevel"));
	}

	[Fact]
	public void LevelPanelOpensForUnlockedLevelsClosesOnNoAndLoadsOnYes () {
		Open ("levels");
		// A fresh save has molevel 0, so button2 fails 2 - 1 <= 0 and no panel is drawn.
		Run ("down button2");
		Assert.False (Drawn ("Level 2"));
		Run ("down button1");
		Assert.True (Drawn ("Level 1") && Drawn ("Total zombies: 5"));
		// GUI.drawn still holds what the click frame drew before the panel closed, so one more
		// frame is needed to redraw without it.
		Run ("click 300 370", "frames 1");
		Assert.False (Drawn ("Level 1"));
		// The Yes click loads levels[0], "player 4", at the end of its own frame; sozombie_man
		// then holds the fresh save's 0.
		Run ("down button1", "click 500 370");
		Assert.Equal (1, Loads ("player 4"));
		Assert.Equal ("0", PlayerPrefs.GetString ("sozombie_man"));
		Open ("levels");
		// "menu" is not one of Game's scenes, so Escape leaves an empty scene that shows only
		// through its "loaded" line.
		Run ("key Escape");
		Assert.Equal (1, Loads ("menu"));
	}

	[Fact]
	public void PistolFiresOneRoundAPress () {
		Open ("player 4");
		// The press frame fires one pistol round at z1, which is type 1: the magazine drops from 7
		// to 6 and the bar from 1 to 0.75.
		Run ("touch ngam z1", "down btnban");
		Assert.Equal (6, Reload.bangdan);
		Assert.Equal (41, PlayerPrefs.GetInt ("bulletsluc"));
		Assert.Equal (0.75f, Health ("z1"));
		Assert.Equal (Position ("ngam"), game.Find ("mautoe(Clone)").transform.position);
		Assert.NotNull (Get<SpriteRenderer> ("no").sprite);
		Run ("frames 30");
		Assert.Null (Get<SpriteRenderer> ("no").sprite);
		// part clears XuLyVaCham.cham, so the next shot misses: health stays at 0.75 while the
		// stock still falls by one.
		Run ("up btnban", "part ngam z1");
		Shoot (1);
		Assert.Equal (0.75f, Health ("z1"));
		Assert.Equal (40, PlayerPrefs.GetInt ("bulletsluc"));
		// With the magazine empty, a shot spends nothing.
		Reload.bangdan = 0;
		Shoot (1);
		Assert.Equal (40, PlayerPrefs.GetInt ("bulletsluc"));
	}

	[Fact]
	public void AutomaticFireShootsAtTheWeaponsIntervalWhileHeld () {
		Open ("player 4");
		PlayerPrefs.SetInt ("bulletsUzi", 25);
		Run ("down uzi");
		// Tapping the Uzi icon fills its magazine of 10 from the 25 in stock, leaving 15.
		Assert.Equal ((10, 15), (Reload.bangdan, Reload.sodan));
		Run ("touch ngam z1", "down btnban", "frames 20");
		Assert.True (Get<AudioSource> ("ban").isPlaying);
		Assert.Equal (8, Reload.bangdan);
		Assert.Equal (23, PlayerPrefs.GetInt ("bulletsUzi"));
		Assert.Equal (0.5f, Health ("z1"), 3);
		Run ("up btnban", "frames 30");
		Assert.Equal (8, Reload.bangdan);
		PlayerPrefs.SetInt ("bulletsUzi", 1);
		Run ("down btnban", "frames 100");
		Assert.Equal (0, Reload.bangdan);
		Assert.Equal (0, PlayerPrefs.GetInt ("bulletsUzi"));
	}

	[Fact]
	public void KillRemovesTheZombieAndPays () {
		Open ("player 5");
		// Ban.diem is static and the constructor does not reset it, so the test reads its starting
		// value first.
		int diem = Ban.diem;
		Run ("touch ngam z1");
		// Four hits at 0.25 each empty z1's bar, which pays 10 points and 5 money and frees
		// sorting slot 1. z6, type 6, set to 0.1, then dies in one hit and pays 20 of each, for 30
		// points and 25 money in all.
		Shoot (4);
		Assert.False (Exists ("z1"));
		Assert.True (Exists ("chet(Clone)"));
		Assert.Equal ((diem + 10, 5), (Ban.diem, PlayerPrefs.GetInt ("money")));
		Assert.DoesNotContain (1, XuLyVaCham.sortlayer);
		Get<SliderBar> ("z6").values = 0.1f;
		Run ("touch ngam z6");
		Shoot (1);
		Assert.False (Exists ("z6"));
		Assert.Equal ((diem + 30, 25), (Ban.diem, PlayerPrefs.GetInt ("money")));
	}

	[Fact]
	public void TouchingZombiesDrainHealthUntilGameOver () {
		Open ("player 5");
		Run ("touch z1 player", "touch z2 player", "frames 10");
		// The contact comes before each touch frame, so that frame already drains: 0.01 with one
		// zombie, 0.02 with two, then ten frames at 0.02, which leaves 1 - 0.23 = 0.77.
		Assert.Equal (0.77f, Health ("mau"), 3);
		foreach (string z in new[] { "z3", "z4", "z5", "z6" }) {
			Run ("touch " + z + " player");
			float before = Health ("mau");
			Run ("frames 1");
			// Each frame takes 0.01 per touching zombie, capped at five, so z6, the sixth, still
			// gives a step of 0.05.
			Assert.Equal (Math.Min (SoVaCham.dem, 5) * 0.01f, before - Health ("mau"), 3);
		}
		// From about 0.43 at 0.05 a frame, the bar empties well within these 60 frames, and the ad
		// is asked for only once.
		Run ("frames 60");
		Assert.True (Score.gameover);
		Assert.Single (output.ToString ().Split ('\n'), l => l == "ad call: showFullAdsNormal");
	}

	[Fact]
	public void LastKillFinishesTheLevelAndKeepsTheBestTotal () {
		PlayerPrefs.SetInt ("sozombie", 5);
		Open ("levels");
		// Five saved kills open level 2: Yes loads "player 5" with its ten zombies, and
		// sozombie_man takes the saved 5.
		Run ("down button2", "click 500 370");
		Assert.Equal (5, PlayerPrefs.GetInt ("sozombie_man"));
		Kill ("z1", "z2", "z3", "z4", "z5", "z6", "z7", "z8", "z9");
		Assert.False (Score.finish);
		Kill ("z10");
		Assert.True (Score.finish);
		// Finishing adds the level's 10 kills to the 5 saved.
		Assert.Equal (15, PlayerPrefs.GetInt ("sozombie"));
		Open ("player 4");
		Kill ("z1", "z2", "z3", "z4", "z5");
		Assert.Equal (15, PlayerPrefs.GetInt ("sozombie"));
		Open ("levels");
		// 15 kills match levels 1 and 2 (5 + 10), and level3 is inactive here just as level1 to
		// level4 are with 40.
		Assert.False (game.Find ("level3").activeSelf);
	}

	[Fact]
	public void Ban1HasItsOwnDamageTable () {
		Open ("player 4", ban1: true);
		Run ("touch ngam z2");
		Shoot (1);
		// Ban1's pistol takes 0.2 from a type-2 zombie; its Uzi takes 0.25 from type-3 z3 over the
		// press frame and seven more.
		Assert.Equal (0.8f, Health ("z2"), 3);
		PlayerPrefs.SetInt ("bulletsUzi", 25);
		Run ("down uzi", "touch ngam z3", "down btnban", "frames 7");
		Assert.Equal (0.75f, Health ("z3"), 3);
	}

	[Fact]
	public void ReloadRefillsFromSpareOrMovesAllThatIsLeft () {
		Open ("player 4");
		Assert.Equal ("7/35", Get<GUIText> ("reload").text);
		Shoot (7);
		Assert.Equal ("0/35", Get<GUIText> ("reload").text);
		Assert.True (game.Find ("muiten").activeSelf);
		Run ("down reload");
		Assert.Equal ("7/28", Get<GUIText> ("reload").text);
		Assert.False (game.Find ("muiten").activeSelf);
		Shoot (7);
		Reload.sodan = 3;
		// With less in spare than a full magazine, reload moves all 3 and leaves 0.
		Run ("down reload");
		Assert.Equal ("3/0", Get<GUIText> ("reload").text);
	}

	[Fact]
	public void JoystickPansTheCameraStopsAtTheEdgeAndSnapsOnRelease () {
		Open ("player 4");
		// 120 frames are two seconds of game time at full right; the camera ends near x 4 and
		// stays there while the axis is still held.
		Run ("axis Horizontal 1", "frames 120");
		float x = Position ("Main Camera").x;
		Assert.InRange (x, 3.95f, 4.05f);
		Run ("frames 10");
		Assert.Equal (x, Position ("Main Camera").x);
		Run ("axis Horizontal 0", "frames 2");
		Assert.Equal (4f, Position ("Main Camera").x);
		Open ("player 4");
		Run ("axis Vertical 1", "frames 100", "axis Horizontal 0.7", "frames 113", "axis Horizontal 0", "axis Vertical 0", "frames 2");
		Assert.Equal ((4f, 2.4f), (Position ("Main Camera").x, Position ("Main Camera").y));
	}

	[Fact]
	public void DownArrowMovesTheCameraDownFromTheTopEdge () {
		Open ("player 4");
		Run ("axis Vertical 1", "frames 100");
		Assert.InRange (Position ("Main Camera").y, 2.35f, 2.45f);
		// 200 frames at -1 carry the camera from the top edge to about the bottom one.
		Run ("axis Vertical -1", "frames 200");
		Assert.InRange (Position ("Main Camera").y, -2.45f, -2.35f);
	}

	[Fact]
	public void ReleasingExitLoadsStartMenuAndReleasingFireDoesNot () {
		Open ("player 4");
		// btnban's release goes to its receiver, so unlike exit's release it does not raise the
		// static EasyButton.On_ButtonUp.
		Run ("down btnban", "up btnban");
		Assert.Equal (0, Loads ("StartMenu"));
		Run ("down exit", "up exit");
		Assert.Equal (1, Loads ("StartMenu"));
	}

	[Fact]
	public void GuiLayerDrawsItsTitleAndMainMenuLoadsStartMenu () {
		Open ("player 4");
		Assert.True (Drawn ("Multi layers/camera example and reserved area"));
		Run ("click 400 450");
		Assert.Equal (1, Loads ("StartMenu"));
	}

	[Fact]
	public void ViewportFollowsItsMarkers () {
		Open ("player 4");
		Camera viewport = Get<Camera> ("viewport");
		// These are the markers' screen fractions through the main camera, traced in Game.Player:
		// x from 0.2 to 0.8 and y from 0.25 to 0.75.
		Assert.Equal (new[] { 0.2f, 0.25f, 0.6f, 0.5f, 0.5f }, new[] { viewport.rect.x, viewport.rect.y, viewport.rect.width, viewport.rect.height, viewport.orthographicSize }, (a, b) => Math.Abs (a - b) < 0.001f);
	}

	[Fact]
	public void BulletMovesForwardAndIsGoneAfterTwoSeconds () {
		Open ("player 4");
		Assert.True (Position ("bullet").z > 0);
		// This waits in real time: the frames add only 2/60 s of game time, and
		// Time.realtimeSinceStartup reads a stopwatch.
		Thread.Sleep (2000);
		Run ("frames 1");
		Assert.False (Exists ("bullet"));
	}
}
