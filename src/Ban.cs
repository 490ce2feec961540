/*
 * Runs the player's shooting in a zombie game: each frame Update checks whether the zombie stored
 * in XuLyVaCham.zombie has run out of health, and if so removes it, awards score and money and
 * counts the kill. Update also drains the player's health bar while dichcontroller.checkPoint is
 * set, and flags game over or level finish. The "btnban" button callbacks start and stop firing:
 * weapon 0 (HomDo.i) fires once per press with a timed muzzle sprite from TimerHandle, while
 * weapons 1 to 3 loop their clip and fire repeatedly through TimeHandleBan while down is set.
 * Shared state lives in statics of other classes (XuLyVaCham.cham, Reload.bangdan) and in
 * PlayerPrefs keys for money, ammo and kill records.
 */
using UnityEngine;

public class Ban : MonoBehaviour {
	public GameObject no;
	public Sprite sNo;
	public GameObject ngam;
	public GameObject mautoe;
	public GameObject obj;
	private Object _object;
	/// <summary>
	/// Score total: plus 10 for killing a cham 1 to 5 zombie, plus 20 for cham 6.
	/// </summary>
	public static int diem;
	/// <summary>
	/// Set on a weapon 0 press and cleared on release; while true, Update runs TimerHandle every
	/// frame.
	/// </summary>
	public static bool _checked = false;
	/// <summary>
	/// Count of shots fired; it goes up on every shot and is never reset here.
	/// </summary>
	public static int dan;
	/// <summary>
	/// Kills this level; reset in Start and compared with i in Update.
	/// </summary>
	public static int sozb;
	/// <summary>
	/// Muzzle-sprite countdown for weapon 0; On_ButtonUp restores it to 0.5 so every press gets the
	/// full flash.
	/// </summary>
	float time = 0.5f;
	/// <summary>
	/// Time left until the next automatic shot; after each shot it is reset to 0.1, 0.07 or 0.05
	/// depending on the weapon.
	/// </summary>
	float _time = 0.1f;
	private GameObject gameobj;
	public GameObject Mau;
	bool down = false;
	/// <summary>
	/// Kill count that finishes the level.
	/// </summary>
	public int i;
	public AudioClip luc;
	public AudioClip uzi;
	public AudioClip upm45;
	public AudioClip minigun;
	public AudioClip reload;
	AndroidJavaClass jc;
	AndroidJavaObject jo;
	/// <summary>
	/// Keeps the full-screen ad call to a single time per run of this object.
	/// </summary>
	bool isload;
	void Start (){
		sozb = 0;
		// Gets the current Android activity so Update can call showFullAdsNormal on it when the
		// player's health runs out.
		jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jo = jc.GetStatic<AndroidJavaObject> ("currentActivity");
		isload = false;
	}
	void Update () {
		// Values 1 to 5 are ordinary zombies. A kill spawns obj for 0.8 s and adds 5 money. It
		// also clears checkPoint, which stops the player's health drain.
		if(XuLyVaCham.cham == 1 || XuLyVaCham.cham == 2 || XuLyVaCham.cham == 3
		   || XuLyVaCham.cham ==4 || XuLyVaCham.cham == 5){
			if(XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values <= 0){
				Destroy(XuLyVaCham.zombie.gameObject);
				sozb ++;
				// Destroy only takes effect at the end of the frame, so the zombie's position and
				// sorting order can still be read here and below.
				_object = Instantiate(obj,XuLyVaCham.zombie.transform.position,Quaternion.identity);
				Destroy(_object,0.8f);
				XuLyVaCham.cham = 0;
				diem += 10;
				dichcontroller.checkPoint = false;
				// Every sortlayer slot that holds this zombie's sorting order is set back to 0,
				// freeing it for reuse.
				for(int _i = 0; _i < XuLyVaCham.sortlayer.Length; _i++){
					if (XuLyVaCham.sortlayer[_i] == XuLyVaCham.zombie.GetComponent<SpriteRenderer>().sortingOrder){
						XuLyVaCham.sortlayer[_i] = 0;
					}
				}
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money") + 5);
			}
		}
		// Type 6 pays 20 money, spawns no effect and leaves sortlayer and checkPoint untouched.
		if (XuLyVaCham.cham == 6){
			if(XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values <= 0){
				Destroy(XuLyVaCham.zombie.gameObject);
				XuLyVaCham.cham = 0;
				diem += 20;
				sozb ++;
				PlayerPrefs.SetInt("money",PlayerPrefs.GetInt("money")+20);
			}
		}

		if(_checked == true){
			TimerHandle();
		}

		// The drain is per frame and grows with SoVaCham.dem, capped at 0.05 for 5 or more; dem 0
		// drains nothing. Example: a bar at 1 with dem 3 loses 0.03 each frame and is empty after
		// 34 frames.
		if(dichcontroller.checkPoint == true && Score.isPause == false && HomDo.homdo == false){
			if(SoVaCham.dem >= 5){
				Mau.GetComponentInChildren<SliderBar>().values -= 0.05f;
			}
			else if(SoVaCham.dem == 4){
				Mau.GetComponentInChildren<SliderBar>().values -= 0.04f;
			}
			else if(SoVaCham.dem == 3){
				Mau.GetComponentInChildren<SliderBar>().values -= 0.03f;
			}
			else if(SoVaCham.dem == 2){
				Mau.GetComponentInChildren<SliderBar>().values -= 0.02f;
			}
			else if(SoVaCham.dem == 1){
				Mau.GetComponentInChildren<SliderBar>().values -= 0.01f;
			}
		}

		// Game over is set on every frame the bar stays at or below 0, but the ad is shown only
		// once.
		if(Mau.GetComponentInChildren<SliderBar>().values <= 0){
			if(isload == false){
				jo.Call("showFullAdsNormal");
				isload = true;
			}
			Score.gameover = true;//biến gameover đổi thành true
		}
		// On reaching the target, the stored sozombie_man is added and the total kept in sozombie
		// if it is a new best. Example: i 10 and sozombie_man 30 give 40. Afterwards sozb no
		// longer equals i unless sozombie_man is 0, so this block normally runs only once.
		if(sozb == i){
			Score.finish = true;
			sozb += PlayerPrefs.GetInt("sozombie_man");
			if(sozb > PlayerPrefs.GetInt("sozombie")){
				PlayerPrefs.SetInt("sozombie",sozb);
			}
		}
		// While an automatic weapon is held, the muzzle sprite stays on and shots come from
		// TimeHandleBan until the magazine hits 0.
		if(down){
			no.GetComponent<SpriteRenderer>().sprite = sNo;
			TimeHandleBan();
			if(Reload.bangdan == 0){
				down = false;
			}
		}

	}
	void On_ButtonDown(string buttonName){

		// Nothing happens with an empty magazine.
		if(buttonName.Equals("btnban") && Reload.bangdan > 0){
			if(HomDo.i == 0){
				audio.PlayOneShot(luc);
				dan++;//so vien dan dan di
				Reload.bangdan --;//vien dan bi tru di
				PlayerPrefs.SetInt("bulletsluc",PlayerPrefs.GetInt("bulletsluc")-1);
				_checked = true;//bien checked true dung cho ham TimeHandle
				// Damage per zombie type on a bar at 1: types 1 and 2 lose 0.25 (four hits), 3
				// loses 0.34 (three hits), 4 and 5 lose 0.5 (two hits), and 6 loses 0.1 (about ten
				// hits). Each hit also shows mautoe at ngam for 0.5 s.
				if(XuLyVaCham.cham == 1){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;//mỗi lần bị đánh trừ máu đi 0.25
				}
				if(XuLyVaCham.cham == 2){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.25f;
				}
				if(XuLyVaCham.cham == 3){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.34f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}

			}
			// Automatic weapons do not shoot here; they only start the looping sound and set down.
			// _time is not reset, so the first shot comes when the current countdown runs out.
			if(HomDo.i == 1){
				audio.loop = true;
				audio.clip = uzi;
				audio.Play();
				down = true;
			}
			if(HomDo.i == 2){
				audio.loop = true;
				audio.clip = upm45;
				audio.Play();
				down = true;
			}
			if(HomDo.i == 3){
				audio.loop = true;
				audio.clip = minigun;
				audio.Play();
				down = true;
			}
		}
	}
	void On_ButtonUp(string buttonName){
		if(buttonName.Equals("btnban")){
			// Releasing stops all firing, hides the muzzle sprite and rearms the flash timer. Only
			// looping weapons need audio.Stop, because the weapon 0 one-shot plays out by itself.
			Destroy(gameobj,0.5f);
			down = false;
			no.GetComponent<SpriteRenderer>().sprite = null;// tắt qua lửa cháy
			_checked = false;//bien checked false dung cho ham TimeHandle
			time = 0.5f;
			if(HomDo.i == 1 || HomDo.i == 2 || HomDo.i == 3){
				audio.Stop();
			}

		}
	}
	void TimerHandle(){
		// The sprite shows for the first 0.5 s of a hold, then stays hidden until release resets
		// time.
		if(time >= 0){//nếu thời gian bắn của viên đạn luc lớn hơn 0 thì cho hiển thị qua lửa cháy....chờ cho thời gian lớn hơn 0
			time -= Time.deltaTime;
			no.GetComponent<SpriteRenderer>().sprite = sNo;// cho hiển thị qua lửa cháy
		}
		else{
			no.GetComponent<SpriteRenderer>().sprite = null;// tắt qua lửa cháy
		}
	}
	void TimeHandleBan(){
		// Fires at most one shot per frame, and the interval is reset to its full value, so any
		// leftover time is dropped.
		if(_time > 0){
			_time -= Time.deltaTime;
		}
		else if(_time <= 0){
			// Stored ammo is lowered only while above 0, but the magazine is lowered on every
			// shot. The damage table matches the single shot.
			if(HomDo.i == 1){
				dan++;
				Reload.bangdan --;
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
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.34f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}
				// 0.1 s gives about 10 shots per second.
				_time = 0.1f;
			}
			if(HomDo.i == 2){
				dan++;
				Reload.bangdan --;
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
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.34f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}
				// 0.07 s gives about 14 shots per second.
				_time = 0.07f;
			}
			if(HomDo.i == 3){
				dan++;
				Reload.bangdan --;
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
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.34f;
				}
				if(XuLyVaCham.cham == 4){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 5){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.5f;
				}
				if(XuLyVaCham.cham == 6){
					gameobj = Instantiate(mautoe,ngam.transform.position,Quaternion.identity) as GameObject;
					Destroy(gameobj,0.5f);
					XuLyVaCham.zombie.GetComponentInChildren<SliderBar>().values -= 0.1f;
				}
				// 0.05 s gives about 20 shots per second, if the frame rate keeps up.
				_time = 0.05f;
			}
		}
	}
}
