using UnityEngine;

/// <summary>
/// On each weapon icon; sung is its weapon. Tapping it makes i that weapon (0 pistol, 1 Uzi, 2 UPM45,
/// 3 Minigun) and sets gan, so that Reload fills the magazine from its stock. homdo is set while the
/// chest is open, and stops the health drain.
/// </summary>
public class HomDo : MonoBehaviour {
	public int sung;
	public static int i;
	public static bool gan;
	public static bool homdo;
	void Start () {
		i = 0;
		gan = false;
	}
	void OnMouseDown () {
		i = sung;
		gan = true;
	}
}
