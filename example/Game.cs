// The start: a console program that plays the engine's part. It loads a scene, building its objects
// as the engine would load them, runs frames and passes touches, keys and contacts on, one command
// a line from standard input (see README.md).
using System;
using System.Linq;
using UnityEngine;

public class Game {
	/// <summary>
	/// Each Frame passes this to Engine.Frame as deltaTime, so game time moves 1/60 s per frame
	/// whatever the wall clock does: "frames 60" is one second of play, and Destroy delays count in
	/// these steps.
	/// </summary>
	public const float frame = 1 / 60f;
	// The game scenes of levels 1 to 12, and Ban's i for each: the zombie count on Level's panel.
	static readonly string[] levels = { "player 4", "player 5", "player 6", "player 7", "player", "player 1", "player 2", "player 3", "player 8", "player 9", "player 10", "player 11" };
	/// <summary>
	/// Indexed like levels: the scene at levels[k] gets zombies[k] zombies, so "player 4", at index
	/// 0, gets 5 and "player 5" gets 10.
	/// </summary>
	static readonly int[] zombies = { 5, 10, 15, 21, 10, 20, 25, 32, 30, 40, 50, 70 };
	/// <summary>
	/// Picks Ban1 instead of Ban as the gun that Player puts on the ban object.
	/// </summary>
	readonly bool ban1;

	public static void Main (string[] args) {
		// The second argument turns on Ban1 only when it is exactly "Ban1".
		Game game = new Game (args.Length > 0 ? args[0] : "levels", args.Length > 1 && args[1] == "Ban1");
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A failing command prints its exception's message and the loop goes on reading, so a
			// bad line does not end the run.
			try {
				game.Run (line);
			} catch (Exception e) {
				Console.WriteLine (e.Message);
			}
		}
	}

	// Opens the scene on an 800 x 480 screen and runs its first frame.
	public Game (string scene = "levels", bool ban1 = false) {
		this.ban1 = ban1;
		// Set before Load: each Camera computes its aspect from Screen when it is created, here
		// 800 / 480, about 1.667.
		Screen.width = 800;
		Screen.height = 480;
		// Input.axes is static, and only the "axis" command changes it, so without this an axis
		// held in an earlier Game would keep acting.
		Input.axes.Clear ();
		Load (scene);
	}

	/// <summary>
	/// Returns the first match in scene order; prefabs sit outside Engine.objects and cannot be
	/// found.
	/// </summary>
	public GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.name == name) ?? throw new ArgumentException ("no object " + name);

	public void Run (string line) {
		// Empty entries are dropped, so extra spaces do no harm and a blank line gives no words,
		// which the null case skips.
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault ()) {
		case "frames": for (int k = int.Parse (w[1]); k > 0; k--) Frame (); break;
		case "down": Find (w[1]).SendMessage ("OnMouseDown"); Frame (); break;
		case "up": Find (w[1]).SendMessage ("OnMouseUp"); Frame (); break;
		// A screen point, with 0, 0 at the top left, that GUI.Button tests in this frame's OnGUI;
		// Engine.Frame clears it afterwards, so a click lasts one frame.
		case "click": GUI.click = new Vector2 (float.Parse (w[1]), float.Parse (w[2])); Frame (); break;
		// Runs no frame: the value stays held through later frames until another axis command sets
		// it, to 0 to release.
		case "axis": Input.axes[w[1]] = float.Parse (w[2]); break;
		// Engine.Frame empties keysDown at its end, so GetKeyDown sees the key in this one frame
		// only.
		case "key": Input.keysDown.Add (Enum.Parse<KeyCode> (w[1])); Frame (); break;
		case "touch": Contact ("OnTriggerEnter2D", Find (w[1]), Find (w[2])); break;
		case "part": Contact ("OnTriggerExit2D", Find (w[1]), Find (w[2])); break;
		case "show": Show (); break;
		case null: break;
		default: throw new ArgumentException ("unknown command: " + line);
		}
	}

	/// <summary>
	/// Each side gets the other's collider: "touch ngam z1" lets the crosshair's XuLyVaCham record
	/// z1, and lets z1's scripts see ngam.
	/// </summary>
	void Contact (string message, GameObject a, GameObject b) {
		a.SendMessage (message, b.GetComponent<Collider2D> ());
		b.SendMessage (message, a.GetComponent<Collider2D> ());
		Frame ();
	}

	/// <summary>
	/// levelToLoad is cleared before Load because Load runs a frame of its own, which would
	/// otherwise find the same name and load it again without end; a scene asked for in that first
	/// frame is loaded in turn.
	/// </summary>
	void Frame () {
		Engine.Frame (frame);
		string scene = Application.levelToLoad;
		if (scene == null) return;
		Application.levelToLoad = null;
		Load (scene);
	}

	void Show () {
		foreach (GameObject o in Engine.objects) {
			Console.WriteLine ((o.activeSelf ? "" : "(inactive) ") + o.name + " " + o.transform.position);
			// Lists only the public instance fields declared on the component's own type, not
			// inherited ones, with their current values.
			foreach (Component c in o.components.Where (c => !(c is Transform)))
				Console.WriteLine ("  " + c.GetType ().Name + " " + string.Join (" ", c.GetType ().GetFields ().Where (f => !f.IsStatic && f.DeclaringType == c.GetType ()).Select (f => f.Name + "=" + f.GetValue (c))));
		}
		foreach (var d in GUI.drawn) Console.WriteLine ("gui " + d.kind + " \"" + d.text + "\" at " + d.rect);
		foreach (var p in PlayerPrefs.Load ()) Console.WriteLine ("pref " + p.Key + "=" + p.Value);
	}

	// Unloads the scene and loads the new one, then runs its first frame, in which its scripts start.
	// A scene the project does not hold leaves an empty scene.
	void Load (string scene) {
		Engine.Clear ();
		Console.WriteLine ("loaded " + scene);
		if (scene == "levels") Levels ();
		int level = Array.IndexOf (levels, scene);
		if (level >= 0) Player (zombies[level]);
		Frame ();
	}

	static GameObject Body (string name) {
		GameObject o = new GameObject (name);
		o.AddComponent<Collider2D> ();
		return o;
	}

	// Not in the scene: only copied by Instantiate.
	static GameObject Prefab (string name) {
		GameObject o = new GameObject (name);
		// The constructor adds every new object to Engine.objects; taking it out keeps
		// Engine.Frame from running its scripts.
		Engine.objects.Remove (o);
		return o;
	}

	static GameObject MainCamera () {
		GameObject camera = new GameObject ("Main Camera");
		camera.AddComponent<Camera> ();
		camera.transform.position = new Vector3 (0, 0, -10);
		return camera;
	}

	void Levels () {
		MainCamera ();
		GameObject o = new GameObject ("Level");
		o.AddComponent<AudioSource> ();
		Level level = o.AddComponent<Level> ();
		level.yes = new Texture2D { name = "Yes" };
		level.no = new Texture2D { name = "No" };
		level.button = new AudioClip { name = "button" };
		for (int k = 1; k <= 12; k++) {
			// Sets Level's public fields level1 to level12 by reflection, each to its own object,
			// so Level must declare all twelve.
			typeof (Level).GetField ("level" + k).SetValue (level, new GameObject ("level" + k));
			new GameObject ("button" + k).AddComponent<SelectLevel> ().level = k;
		}
	}

	void Player (int count) {
		GameObject camera = MainCamera ();
		CameraControl control = camera.AddComponent<CameraControl> ();
		EasyJoystick joystick = camera.AddComponent<EasyJoystick> ();
		// The joystick's receiver and target are the camera itself, so its messages reach the
		// camera's scripts and its movement pans the camera.
		joystick.receiverGameObject = camera;
		joystick.target = camera.transform;
		control._cameraMain = camera;
		control.myJoystick = joystick;
		camera.AddComponent<ManualControl> ().Joystick = joystick;

		GameObject ngam = Body ("ngam");
		ngam.AddComponent<XuLyVaCham> ();
		Body ("player").AddComponent<SoVaCham> ();
		for (int k = 1; k <= count; k++) {
			GameObject z = Body ("z" + k);
			// Ten to a row by integer division: z1 sits at (-4, 0), z10 at (-5, 1) and z23 at (-2,
			// 2).
			z.transform.position = new Vector3 (k % 10 - 5, k / 10, 0);
			z.AddComponent<SpriteRenderer> ();
			z.AddComponent<SliderBar> ();
			// Types cycle from 1 to 6: z1 is type 1, z6 type 6 and z7 type 1 again.
			z.AddComponent<dichcontroller> ().loai = (k - 1) % 6 + 1;
		}
		GameObject mau = new GameObject ("mau");
		mau.AddComponent<SliderBar> ();

		GameObject ban = new GameObject ("ban");
		ban.AddComponent<AudioSource> ();
		GameObject no = new GameObject ("no");
		no.AddComponent<SpriteRenderer> ();
		// Makes no a child of ban, the link that GetComponentInChildren follows when searched from
		// ban.
		no.transform.parent = ban.transform;
		// dynamic because Ban and Ban1 are unrelated types with like fields; each assignment below
		// binds at run time to whichever one was added.
		dynamic gun = ban1 ? ban.AddComponent<Ban1> () : ban.AddComponent<Ban> ();
		gun.no = no;
		gun.sNo = new Sprite { name = "no" };
		gun.ngam = ngam;
		gun.mautoe = Prefab ("mautoe");
		gun.obj = Prefab ("chet");
		gun.Mau = mau;
		gun.i = count;
		// Each audio field is found by name on the gun's runtime type and gets a clip of the same
		// name.
		foreach (string clip in new[] { "luc", "uzi", "upm45", "minigun", "reload" })
			gun.GetType ().GetField (clip).SetValue (gun, new AudioClip { name = clip });
		// With ban as receiver, pressing and releasing btnban send On_ButtonDown and On_ButtonUp
		// to ban's scripts; exit has no receiver, so its release raises the static
		// EasyButton.On_ButtonUp instead.
		new GameObject ("btnban").AddComponent<EasyButton> ().receiverGameObject = ban;
		GameObject exit = new GameObject ("exit");
		exit.AddComponent<EasyButton> ();
		exit.AddComponent<ExitButton> ();

		GameObject reload = new GameObject ("reload");
		reload.AddComponent<AudioSource> ();
		reload.AddComponent<GUIText> ();
		Reload r = reload.AddComponent<Reload> ();
		r.reload = new AudioClip { name = "reload" };
		r.muiten = new GameObject ("muiten");
		string[] icons = { "pistol", "uzi", "upm45", "minigun" };
		for (int k = 0; k < icons.Length; k++)
			new GameObject (icons[k]).AddComponent<HomDo> ().sung = k;
		new GameObject ("gui").AddComponent<GuiLayer> ();

		GameObject viewport = new GameObject ("viewport");
		viewport.AddComponent<Camera> ();
		UIViewport v = viewport.AddComponent<UIViewport> ();
		v.topLeft = new GameObject ("topleft").transform;
		// Through the main camera at x 0, y 0, size 5 and half width 5 x 1.667 = 8.333, topleft
		// maps to screen (160, 360) and bottomright to (640, 120): 0.2 to 0.8 of the width and
		// 0.25 to 0.75 of the height.
		v.topLeft.position = new Vector3 (-5, 2.5f, 0);
		v.bottomRight = new GameObject ("bottomright").transform;
		v.bottomRight.position = new Vector3 (5, -2.5f, 0);
		new GameObject ("bullet").AddComponent<Bullet> ();
	}
}
