using UnityEngine;

/// <summary>
/// On each zombie; loai is its type, 1 to 6. On Start it takes the first free slot of
/// XuLyVaCham.sortlayer for its sorting order. Touching the player's zone sets checkPoint, which lets
/// Ban drain the player's health.
/// </summary>
public class dichcontroller : MonoBehaviour {
	public int loai;
	public static bool checkPoint;
	void Start () {
		checkPoint = false;
		for (int i = 0; i < XuLyVaCham.sortlayer.Length; i++) {
			if (XuLyVaCham.sortlayer[i] == 0) {
				XuLyVaCham.sortlayer[i] = i + 1;
				GetComponent<SpriteRenderer>().sortingOrder = i + 1;
				break;
			}
		}
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.GetComponent<SoVaCham>() != null) {
			checkPoint = true;
		}
	}
}
