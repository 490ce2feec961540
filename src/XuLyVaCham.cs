using UnityEngine;

/// <summary>
/// On the crosshair. cham is the type (1 to 6) of the zombie under it, 0 for none, and zombie is
/// that zombie. sortlayer holds the sorting orders that live zombies use, 0 for a free slot.
/// </summary>
public class XuLyVaCham : MonoBehaviour {
	public static int cham;
	public static GameObject zombie;
	public static int[] sortlayer;
	void Start () {
		cham = 0;
		zombie = null;
		sortlayer = new int[100];
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.GetComponent<dichcontroller>() != null) {
			zombie = other.gameObject;
			cham = zombie.GetComponent<dichcontroller>().loai;
		}
	}
	void OnTriggerExit2D (Collider2D other) {
		if (other.gameObject == zombie) {
			cham = 0;
		}
	}
}
