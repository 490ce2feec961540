/*
 * Handles the player's shooting and the round's bookkeeping. Button callbacks start a shot. A
 * single-shot weapon deals damage at once, while the three automatic weapons set a flag that
 * Update turns into timed rounds through TimeHandleBan. Damage lowers the health bar of the zombie
 * that XuLyVaCham reports as hit; Update later removes that zombie, awards score and money, and
 * counts the kill. Update also drains the player's health while dichcontroller.checkPoint is set,
 * raises Score.gameover at zero health, and raises Score.finish when kills reach i.
 */
using UnityEngine;

public class Ban1 : MonoBehaviour {
	public GameObject no;
	public Sprite sNo;
	public GameObject ngam;
	public GameObject mautoe;
	public GameObject obj;
	Object _object;
	/// <summary>
	/// Score total, raised by 10 or 20 per kill; Start does not reset it, so as a static it keeps
	/// its value across instances.
	/// </summary>
	public static int diem;
	public GameObject Mau;
	/// <summary>
	/// Rounds fired: one per single shot and one per automatic round.
	/// </summary>
	public static int dan;
	/// <summary>
	/// Kills this round; Start resets it, and Update compares it with i to end the round.
	/// </summary>
	public static int sozb;
	/// <summary>
	/// Seconds the sNo sprite stays shown after a single shot; reset to 0.5 on button release.
	/// </summary>
	private float time = 0.5f;
	/// <summary>
	/// Countdown to the next automatic round; each weapon reloads it with its own interval after
	/// firing.
	/// </summary>
	private float _time = 0.1f;
	GameObject gameobj;
	/// <summary>
	/// True while an automatic weapon's fire button is held and the magazine has rounds.
	/// </summary>
	private bool down;
	/// <summary>
	/// Kill count that ends the round.
	/// </summary>
	public int i;
	public AudioClip luc;
	public AudioClip uzi;
	public AudioClip upm45;
	public AudioClip minigun;
	public AudioClip reload;
	/// <summary>
	/// Set by a single-shot press and cleared on release; while it is set, Update runs TimerHandle.
	/// </summary>
	public static bool _checked = false; 
	AndroidJavaClass jc;
	AndroidJavaObject jo;
	/// <summary>
	/// Limits the ad call to one per instance once health reaches zero.
	/// </summary>
	private bool isload;
	void Start () {
		sozb = 0;
		// Gets the current Android activity so Update can call its ad method through JNI.
		jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		isload = false;
	}
	
	void Update () {
		// Kill check for zombie kinds 1 to 5. Destroy is deferred to the end of the frame, so the
		// zombie's position and sorting order can still be read after the call.
		if (XuLyVaCham.cham == 1 || XuLyVaCham.cham == 2 || XuLyVaCham.cham == 3 || XuLyVaCham.cham == 4 || XuLyVaCham.cham == 5) {
			if (XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values <= 0) {
				Destroy(XuLyVaCham.zombie);
				sozb++;
				_object = Instantiate (obj, XuLyVaCham.zombie.transform.position, Quaternion.identity);
				Destroy (_object, 0.8f);
				XuLyVaCham.cham = 0;
				diem += 10;
				dichcontroller.checkPoint = false;
				// Frees every sortlayer slot that holds this zombie's sorting order by setting it
				// to 0.
				for (int i = 0; i < XuLyVaCham.sortlayer.Length; i++) {
					if (XuLyVaCham.sortlayer [i] == XuLyVaCham.zombie.GetComponent<SpriteRenderer>().sortingOrder) {
						XuLyVaCham.sortlayer [i] = 0;
					}
				}
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 5);
			}
		}
		// Kind 6 pays 20 score and 20 money, but it spawns no effect, frees no sortlayer slot and
		// leaves checkPoint unchanged.
		if (XuLyVaCham.cham == 6) {
			if (XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values <= 0) {
				Destroy(XuLyVaCham.zombie);
				XuLyVaCham.cham = 0;
				diem += 20;
				sozb++;
				PlayerPrefs.SetInt ("money", PlayerPrefs.GetInt ("money") + 20);
			}
		}
		if (_checked) {
			TimerHandle ();
		}
		// Drain per frame grows with SoVaCham.dem, capped at 5. With dem of 3 it takes 0.03 each
		// frame, about 1.8 per second at 60 frames per second. With dem of 0 it drains nothing.
		if (dichcontroller.checkPoint && !Score.isPause && !HomDo.homdo) {
			if (SoVaCham.dem >= 5) {
				Mau.GetComponentInChildren<SliderBar> ().values -= 0.05f;
			} else if (SoVaCham.dem == 4) {
				Mau.GetComponentInChildren<SliderBar> ().values -= 0.04f;
			} else if (SoVaCham.dem == 3) {
				Mau.GetComponentInChildren<SliderBar> ().values -= 0.03f;
			} else if (SoVaCham.dem == 2) {
				Mau.GetComponentInChildren<SliderBar> ().values -= 0.02f;
			} else if (SoVaCham.dem == 1) {
				Mau.GetComponentInChildren<SliderBar> ().values -= 0.01f;
			}
		}
		// Gameover is set on every frame while health is at or below zero, but isload limits the
		// ad to one call.
		if (Mau.GetComponentInChildren<SliderBar>().values <= 0) {
			if(!isload){
				jo.Call("showFullAdsNormal");
				isload = true;
			}
			Score.gameover = true;
		}
		// On reaching the target, the stored kill total is added to sozb, and the sum becomes the
		// new best if it is larger. With i of 20 and a stored 100, sozb becomes 120.
		if (sozb == i) {
			Score.finish = true;
			sozb += PlayerPrefs.GetInt ("sozombie_man");
			if(sozb > PlayerPrefs.GetInt("sozombie")){
			PlayerPrefs.SetInt("sozombie",sozb);
			}
		}
		// Automatic fire keeps the sNo sprite shown and fires rounds on a timer, stopping once the
		// magazine is empty.
		if (down) {
			no.GetComponent<SpriteRenderer>().sprite = sNo;
			TimeHandleBan ();
			if(Reload.bangdan == 0){
				down = false;
			}
		}
	}
	/// <summary>
	/// Called with the pressed button's name; only btnban acts, and only while the magazine has
	/// rounds.
	/// </summary>
	void On_ButtonDown(string buttonName){
		if (buttonName.Equals ("btnban") && Reload.bangdan > 0) {
			// Single-shot weapon: one press fires one round and damages at once. Damage is 0.25
			// for kinds 1, 3, 4 and 5, 0.2 for kind 2 and 0.1 for kind 6.
			if (HomDo.i == 0) {
				audio.PlayOneShot(luc);
				dan++;
				Reload.bangdan--;
				PlayerPrefs.SetInt ("bulletsluc", PlayerPrefs.GetInt ("bulletsluc")-1);
				_checked = true;
				if (XuLyVaCham.cham == 1) {
					gameobj = Instantiate (mautoe, ngam.transform.position, Quaternion.identity) as GameObject;
					Destroy (gameobj, 0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar> ().values -= 0.25f;
				}
				if (XuLyVaCham.cham == 2) {
					gameobj = Instantiate (mautoe, ngam.transform.position, Quaternion.identity) as GameObject;
					Destroy (gameobj, 0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar> ().values -= 0.2f;
				}
				if (XuLyVaCham.cham == 3) {
					gameobj = Instantiate (mautoe, ngam.transform.position, Quaternion.identity) as GameObject;
					Destroy (gameobj, 0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar> ().values -= 0.25f;
				}
				if (XuLyVaCham.cham == 4) {
					gameobj = Instantiate (mautoe, ngam.transform.position, Quaternion.identity) as GameObject;
					Destroy (gameobj, 0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar> ().values -= 0.25f;
				}
				if (XuLyVaCham.cham == 5) {
					gameobj = Instantiate (mautoe, ngam.transform.position, Quaternion.identity) as GameObject;
					Destroy (gameobj, 0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar> ().values -= 0.25f;
				}
				if (XuLyVaCham.cham == 6) {
					gameobj = Instantiate (mautoe, ngam.transform.position, Quaternion.identity) as GameObject;
					Destroy (gameobj, 0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar> ().values -= 0.1f;
				}
			}
			// Automatic weapons only start a looping sound and set down; TimeHandleBan, called
			// from Update, fires the rounds.
			if (HomDo.i == 1) {
				audio.loop = true;
				audio.clip = uzi;
				audio.Play();
				down = true;
			}
			if (HomDo.i == 2) {
				audio.loop = true;
				audio.clip = upm45;
				audio.Play();
				down = true;
			}
			if (HomDo.i == 3) {
				audio.loop = true;
				audio.clip = minigun;
				audio.Play();
				down = true;
			}
		}
	}
	/// <summary>
	/// Release ends both fire modes, hides the sprite and restores time, so the next single shot
	/// flashes for the full 0.5 seconds. _time is not reset, so a partly elapsed interval carries
	/// into the next burst.
	/// </summary>
	void On_ButtonUp(string buttonName){
		if (buttonName.Equals ("btnban")) {
			Destroy(gameobj,0.5f);
			down = false;
			no.GetComponent<SpriteRenderer>().sprite = null;
			_checked = false;
			time = 0.5f;
			if(HomDo.i == 1 || HomDo.i == 2 || HomDo.i == 3){
				audio.Stop();
			}
		}
	}
	/// <summary>
	/// Counts time down while the sprite is shown. Once time drops below zero, the sprite is hidden
	/// on every later frame until release resets time.
	/// </summary>
	void TimerHandle(){
		if (time >= 0) {
			time -= Time.deltaTime;
			no.GetComponent<SpriteRenderer>().sprite = sNo;
		} else {
			no.GetComponent<SpriteRenderer>().sprite = null;
		}
	}
	/// <summary>
	/// Fires one round each time _time runs out, with a different interval per weapon: 0.1 s for
	/// weapon 1, 0.07 s for 2 and 0.05 s for 3. The round fires on the frame after the countdown
	/// reaches zero. At 60 frames per second, a 0.1 s interval therefore leaves about seven frames
	/// between rounds.
	/// </summary>
	void TimeHandleBan(){
		if (_time > 0) {
			_time -= Time.deltaTime;
		} else if (_time <= 0) {
			if (HomDo.i == 1) {
				dan++;
				Reload.bangdan--;
				// The saved ammo count for this weapon is lowered only while it is positive, so it
				// stops at zero.
				if(PlayerPrefs.GetInt("bulletsUzi") > 0){
					PlayerPrefs.SetInt("bulletsUzi",PlayerPrefs.GetInt("bulletsUzi")-1);
				}
				if(XuLyVaCham.cham == 1){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 2){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 3){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				// Kind 6 takes 0.1 per round; kinds 1 to 5 take 0.25.
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}
				_time = 0.1f;
			}
			// Fires the same round as weapon 1, but with its own saved ammo key and a shorter
			// interval.
			if (HomDo.i == 2) {
				dan++;
				Reload.bangdan--;
				if(PlayerPrefs.GetInt("bulletsUPM45") > 0){
					PlayerPrefs.SetInt("bulletsUPM45",PlayerPrefs.GetInt("bulletsUPM45")-1);
				}
				if(XuLyVaCham.cham == 1){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 2){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 3){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}
				_time = 0.07f;
			}
			// Fires the same round again, with the shortest interval of the three automatic
			// weapons.
			if (HomDo.i == 3) {
				dan++;
				Reload.bangdan--;
				if(PlayerPrefs.GetInt("bulletsMINIGUN") > 0){
					PlayerPrefs.SetInt("bulletsMINIGUN",PlayerPrefs.GetInt("bulletsMINIGUN")-1);
				}
				if(XuLyVaCham.cham == 1){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 2){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 3){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}
				_time = 0.05f;
			}
		}
	}
}
