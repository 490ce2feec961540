/*
 * Keeps a magazine count (bangdan) and a reserve count (sodan) for four weapons selected by
 * HomDo.i, and shows them as "magazine/reserve" each frame. When HomDo.gan is raised, Update loads
 * the weapon's stored total from PlayerPrefs once and splits it by that weapon's magazine size.
 * OnMouseDown plays the reload sound and moves rounds from reserve to magazine, using Ban.dan.
 */
using UnityEngine;

public class Reload : MonoBehaviour {

	private float time = 0.2f;
	public AudioClip reload;
	public GameObject muiten;
	/// <summary>
	/// Static, so other scripts read and change the same counts.
	/// </summary>
	public static int bangdan, sodan;
	// Use this for initialization
	void Start () {
		// Seeds the index 0 total, and 7/35 matches the split Update would make of 42.
		PlayerPrefs.SetInt ("bulletsluc", 42);
		bangdan = 7;
		sodan  = 35;
	
	}
	
	// Update is called once per frame
	void Update () {
		 	guiText.text = bangdan.ToString () + "/" + sodan.ToString ();
	
			// The muiten object is shown only when the magazine is empty and reserve remains; with
			// both at zero it keeps its last state.
			if (bangdan == 0 && sodan > 0) {
				muiten.SetActive (true);
			} else if (bangdan > 0) {
					muiten.SetActive (false);
				} 			 
			// Capacities are 7, 10, 15 and 20 for indices 0 to 3; 42 stored gives 7/35, while 5
			// stored gives 5/0. A negative stored total changes nothing.
			if (HomDo.i == 0 && HomDo.gan) {
				if (PlayerPrefs.GetInt ("bulletsluc") >= 7) {
					bangdan = 7;
					sodan = PlayerPrefs.GetInt ("bulletsluc") - 7;
				} else if (PlayerPrefs.GetInt ("bulletsluc") >= 0) {
						bangdan = PlayerPrefs.GetInt ("bulletsluc");
						sodan = 0;
					}
				// Clearing the flag makes the load happen once per switch instead of every frame.
				HomDo.gan = false;
			}			
		 
			if (HomDo.i == 1 && HomDo.gan) {
				if (PlayerPrefs.GetInt ("bulletsUzi") >= 10) {
					bangdan = 10;
					sodan = PlayerPrefs.GetInt ("bulletsUzi") - 10;
				} else if (PlayerPrefs.GetInt ("bulletsUzi") >= 0) {
						bangdan = PlayerPrefs.GetInt ("bulletsUzi");
						sodan = 0;
					}
				HomDo.gan = false;
			}			
			if (HomDo.i == 2 && HomDo.gan) {
				if (PlayerPrefs.GetInt ("bulletsUPM45") >= 15) {
					bangdan = 15;
					sodan = PlayerPrefs.GetInt ("bulletsUPM45") - 15;
				} else if (PlayerPrefs.GetInt ("bulletsUPM45") >= 0) {
						bangdan = PlayerPrefs.GetInt ("bulletsUPM45");
						sodan = 0;
					}
				HomDo.gan = false;
			}			
			if (HomDo.i == 3 && HomDo.gan) {
				if (PlayerPrefs.GetInt ("bulletsMINIGUN") >= 20) {
					bangdan = 20;
					sodan = PlayerPrefs.GetInt ("bulletsMINIGUN") - 20;
				} else if (PlayerPrefs.GetInt ("bulletsMINIGUN") >= 0) {
						bangdan = PlayerPrefs.GetInt ("bulletsMINIGUN");
						sodan = 0;
					}
				HomDo.gan = false;
			}			
	}
		
	
		private void OnMouseDown ()
		{
			audio.PlayOneShot (reload);
			if (HomDo.i == 0) {
				if (sodan == 0) {
				} else if (sodan >= bangdan) {
						bangdan = 7;
						sodan -= Ban.dan;
						Ban.dan = 0;
					}	 
				// Example: reserve 2, magazine 3, Ban.dan 4 skips the first branch and ends here
				// as 5/0.
				if (sodan >= Ban.dan) {
					bangdan = 7;
					sodan -= Ban.dan;
					Ban.dan = 0;
				} else {	
						bangdan += sodan;
						sodan = 0;
					}
			}	  
			if (HomDo.i == 1) {
				if (sodan == 0) {
				} else if (sodan >= bangdan) {
						bangdan = 10;
						sodan -= Ban.dan;
						Ban.dan = 0;
					}	 
				if (sodan >= Ban.dan) {
					bangdan = 10;
					sodan -= Ban.dan;
					Ban.dan = 0;
				} else {	
						bangdan += sodan;
						sodan = 0;
					}
			}	  
			if (HomDo.i == 2) {
				if (sodan == 0) {
				} else if (sodan >= bangdan) {
						bangdan = 15;
						sodan -= Ban.dan;
						Ban.dan = 0;
					}	 
				if (sodan >= Ban.dan) {
					bangdan = 15;
					sodan -= Ban.dan;
					Ban.dan = 0;
				} else {	
						bangdan += sodan;
						sodan = 0;
					}
			}	  
			if (HomDo.i == 3) {
				if (sodan == 0) {
				} else if (sodan >= bangdan) {
						bangdan = 20;
						sodan -= Ban.dan;
						Ban.dan = 0;
					}	 
				if (sodan >= Ban.dan) {
					bangdan = 20;
					sodan -= Ban.dan;
					Ban.dan = 0;
				} else {	
						bangdan += sodan;
						sodan = 0;
					}
			}	  
		}
	
}
