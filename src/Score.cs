using UnityEngine;

/// <summary>
/// isPause stops the health drain; gameover is set when the player's health runs out and finish
/// when the level's last zombie falls.
/// </summary>
public class Score {
	public static bool isPause;
	public static bool gameover;
	public static bool finish;
	/// <summary>
	/// Scales GUI.matrix so that a layout drawn for a width x height screen fills the real one.
	/// </summary>
	public static void AutoResize (int width, int height) {
		GUI.matrix = Matrix4x4.Scale (new Vector3 (Screen.width / (float) width, Screen.height / (float) height, 1));
	}
}
