using UnityEngine;

/// <summary>
/// A health bar's fill: 1 when full, empty at 0 or below.
/// </summary>
public class SliderBar : MonoBehaviour {
	public float values = 1f;
}
