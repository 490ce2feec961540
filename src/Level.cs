/*
 * Builds the level-select screen. On start it reads the saved "sozombie" count from PlayerPrefs,
 * deactivates one GameObject for each level whose threshold that count has reached, and records
 * the highest such level index in "molevel". Each GUI pass draws a confirmation panel for the
 * level number held in the static SelectLevel.click (1 to 12). Cancel sets click back to 0;
 * confirm writes that level's starting count into "sozombie_man" and loads the scene for that
 * level. Each threshold in Start equals the "sozombie_man" value that OnGUI writes for the same
 * level, so the two tables must change together.
 */
using System.Threading;
using UnityEngine;

/// <summary>
/// Set up through the Inspector: the twelve level objects, textures, styles and click sound are
/// assigned there, and an AudioSource on the same object plays the sound.
/// </summary>
public class Level : MonoBehaviour {
	
	/// <summary>
	/// Indexed by level number: Start deactivates levelN once "sozombie" reaches level N's
	/// threshold.
	/// </summary>
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	
	public Texture2D toggle;
	/// <summary>
	/// Static, so it belongs to the class rather than to one component, and Start sets it back to
	/// false every time the scene loads.
	/// </summary>
	private static bool togglelevel;
	
	/// <summary>
	/// stypletext is used for the panel title and the "Are you ready?" prompt; stypletext1 is used
	/// for the zombie, weapon and money lines.
	/// </summary>
	public GUIStyle stypletext;
	public GUIStyle stypletext1;
	
	/// <summary>
	/// These are drawn as the confirm and cancel button images. Each button uses an empty new
	/// GUIStyle, so only the texture shows, with no skin frame.
	/// </summary>
	public Texture2D yes;
	public Texture2D no;
	
	public AudioClip button;
	
	/// <summary>
	/// The checks run in ascending threshold order and are separate ifs, not else-ifs. Every
	/// threshold the count reaches deactivates its object, and the last one reached sets "molevel".
	/// For example, with sozombie = 40 the checks at 0, 5, 15 and 30 pass, so level1 to level4 are
	/// deactivated and "molevel" ends at 3.
	/// </summary>
	private void Start ()
	{
		togglelevel = false;
		// GetInt returns 0 for a missing key, so on a fresh save this check passes. level1 is then
		// deactivated and "molevel" becomes 0; only a stored negative count skips it.
		if (PlayerPrefs.GetInt("sozombie") >= 0) 
		{
			level1.SetActive(false);
			// "molevel" is zero-based: the value written is the level number minus one.
			PlayerPrefs.SetInt("molevel", 0);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 5) 
		{
			level2.SetActive(false);
			PlayerPrefs.SetInt("molevel", 1);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 15) 
		{
			level3.SetActive(false);
			PlayerPrefs.SetInt("molevel", 2);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 30) 
		{
			level4.SetActive(false);
			PlayerPrefs.SetInt("molevel", 3);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 50) 
		{
			level5.SetActive(false);
			PlayerPrefs.SetInt("molevel", 4);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 60) 
		{
			level6.SetActive(false);
			PlayerPrefs.SetInt("molevel", 5);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 80) 
		{
			level7.SetActive(false);
			PlayerPrefs.SetInt("molevel", 6);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 105) 
		{
			level8.SetActive(false);
			PlayerPrefs.SetInt("molevel", 7);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 135) 
		{
			level9.SetActive(false);
			PlayerPrefs.SetInt("molevel", 8);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 165) 
		{
			level10.SetActive(false);
			PlayerPrefs.SetInt("molevel", 9);
		}
		if (PlayerPrefs.GetInt("sozombie") >= 205) 
		{
			level11.SetActive(false);
			PlayerPrefs.SetInt("molevel", 10);
		}
		// The top threshold is 255. Any count at or above it leaves all twelve objects deactivated
		// and "molevel" at 11.
		if (PlayerPrefs.GetInt("sozombie") >= 255) 
		{
			level12.SetActive(false);
			PlayerPrefs.SetInt("molevel", 11);
		}
	}
	
	/// <summary>
	/// This runs every frame, so the aspect is set again even if something else changes it.
	/// </summary>
	private void Update ()
	{
		// 5/3 is the same ratio as the 800×480 reference size passed to Score.AutoResize in OnGUI,
		// so the camera view and the GUI layout share one shape.
		Camera.main.aspect = 5.0f / 3.0f;
		// GetKeyDown is true only on the frame the key is pressed, so one press triggers a single
		// scene load.
		if (Input.GetKeyDown (KeyCode.Escape))
			Application.LoadLevel("menu");
	}
	
	/// <summary>
	/// OnGUI can run several times per frame. The level blocks are separate ifs, but click holds
	/// one value at a time, so at most one panel is drawn. If click is 0, or any value outside 1 to
	/// 12, nothing is drawn.
	/// </summary>
	private void	OnGUI ()
	{
		// All rectangles below are written in 800×480 reference coordinates.
		Score.AutoResize (800, 480);
		// SelectLevel.click is static state on another class. A value from 1 to 12 opens that
		// level's panel, and the cancel button here writes 0 to close it.
		if (SelectLevel.click == 1)
		{
			// The 600×350 group is centred in the 800×480 reference space: (800 − 600) / 2 = 100
			// and (480 − 350) / 2 = 65. Every rectangle inside the group is relative to its
			// top-left corner.
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			// The same empty box is drawn four times over the whole group, one on top of the
			// other.
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 1", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 5", stypletext1);
			// GetString returns an empty string for a missing key. Any weapon not yet stored
			// therefore leaves an empty slot between commas, for example "Pistol, , , ".
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			// The zombie total and money shown are fixed text for each level and are not read from
			// saved data.
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 25 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			// GUI.Button returns true only during the event pass in which the click is released,
			// so each branch runs once per click.
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				// Sleep blocks the main thread for 200 ms, freezing rendering. This gives the
				// one-shot click sound time to play before click changes or the scene is unloaded.
				Thread.Sleep(200);
				// Setting click to 0 hides the panel from the next GUI pass; the level-select
				// scene stays loaded.
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				// The starting count written here is level 1's Start threshold (0). The next
				// level's threshold (5) is 5 higher, matching the "Total zombies: 5" label.
				PlayerPrefs.SetInt("sozombie_man", 0);
				// Scene names do not follow level numbers: levels 1 to 4 load "player 4" to
				// "player 7", level 5 loads "player", levels 6 to 8 load "player 1" to "player 3",
				// and levels 9 to 12 load "player 8" to "player 11".
				Application.LoadLevel("player 4");
			}
			GUI.EndGroup();
		}
		// Level 2 repeats the level 1 layout. Only the title, zombie and money text, the stored
		// starting count and the scene name differ.
		if (SelectLevel.click == 2)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 2", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 10", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 50 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				// This writes 5. In Start, 5 is the threshold for level2, and the next threshold
				// (15) is 10 higher, matching the "Total zombies: 10" label.
				PlayerPrefs.SetInt("sozombie_man", 5);
				Application.LoadLevel("player 5");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 3)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 3", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 15", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 75 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				PlayerPrefs.SetInt("sozombie_man", 15);
				Application.LoadLevel("player 6");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 4)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 4", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 21", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 120 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				// Level 4 writes 30, its threshold in Start. The next threshold, for level 5, is
				// 50.
				PlayerPrefs.SetInt("sozombie_man", 30);
				Application.LoadLevel("player 7");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 5)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 5", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 10", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 50 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				PlayerPrefs.SetInt("sozombie_man", 50);
				// Level 5 loads the scene named just "player", with no number.
				Application.LoadLevel("player");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 6)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 6", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 20", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 100 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				// Level 6 writes 60. In Start, a count of 60 or more deactivates level1 through
				// level6 and sets "molevel" to 5.
				PlayerPrefs.SetInt("sozombie_man", 60);
				Application.LoadLevel("player 1");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 7)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 7", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 25", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 125 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				PlayerPrefs.SetInt("sozombie_man", 80);
				Application.LoadLevel("player 2");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 8)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 8", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 32", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 190 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				PlayerPrefs.SetInt("sozombie_man", 105);
				Application.LoadLevel("player 3");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 9)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 9", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 30", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 150 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				// Level 9 writes 135, the same threshold Start uses to deactivate level9 and set
				// "molevel" to 8.
				PlayerPrefs.SetInt("sozombie_man", 135);
				Application.LoadLevel("player 8");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 10)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 10", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 40", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 200 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				PlayerPrefs.SetInt("sozombie_man", 165);
				Application.LoadLevel("player 9");
			}
			GUI.EndGroup();
		}
		if (SelectLevel.click == 11)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 11", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 50", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 250 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				PlayerPrefs.SetInt("sozombie_man", 205);
				Application.LoadLevel("player 10");
			}
			GUI.EndGroup();
		}
		// Level 12 is the last panel. Any click value above 12 matches no block and draws nothing.
		if (SelectLevel.click == 12)
		{
			GUI.BeginGroup(new Rect(100, 65, 600, 350));
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Box (new Rect(0,0,600,350), string.Empty);
			GUI.Label (new Rect(250, 20, 100, 50), "Level 12", stypletext);
			GUI.Label (new Rect(60, 100, 100, 50), "Total zombies: 70", stypletext1);
			GUI.Label (new Rect(60, 140, 100, 50), "Current weapons: Pistol, " + PlayerPrefs.GetString("Uzi") + ", " + PlayerPrefs.GetString("UPM45") + ", " + PlayerPrefs.GetString("MINIGUN"), stypletext1);
			GUI.Label (new Rect(60, 180, 100, 50), "Total money: 395 $", stypletext1);
			GUI.Label (new Rect(60, 220, 100, 50), "Are you ready?", stypletext);
			if (GUI.Button (new Rect(120, 280, 150, 60),  no, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				SelectLevel.click = 0;
			}
			if (GUI.Button (new Rect(350, 280, 150, 60), yes, new GUIStyle())) 
			{
				audio.PlayOneShot(button);
				Thread.Sleep(200);
				// 255 is the highest threshold in Start. Once the saved "sozombie" count reaches
				// it, all twelve level objects are deactivated on the next load.
				PlayerPrefs.SetInt("sozombie_man", 255);
				// This is the last scene in the non-sequential mapping. Loading it unloads this
				// screen, so click keeps the value 12 until other code changes it.
				Application.LoadLevel("player 11");
			}
			GUI.EndGroup();
		}
	}
}
