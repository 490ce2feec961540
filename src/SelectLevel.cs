using UnityEngine;

/// <summary>
/// On each level button. Tapping it sets click to its level, which opens that level's panel, once
/// Level.Start has unlocked it: "molevel" is the highest unlocked level, 0 for level 1.
/// </summary>
public class SelectLevel : MonoBehaviour {
	public int level;
	public static int click;
	void Start () {
		click = 0;
	}
	void OnMouseDown () {
		if (level - 1 <= PlayerPrefs.GetInt("molevel")) {
			click = level;
		}
	}
}
