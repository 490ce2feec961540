using UnityEngine;

/// <summary>
/// On the player's zone: dem counts the zombies touching it.
/// </summary>
public class SoVaCham : MonoBehaviour {
	public static int dem;
	void Start () {
		dem = 0;
	}
	void OnTriggerEnter2D (Collider2D other) {
		if (other.GetComponent<dichcontroller>() != null) {
			dem++;
		}
	}
	void OnTriggerExit2D (Collider2D other) {
		if (other.GetComponent<dichcontroller>() != null) {
			dem--;
		}
	}
}
