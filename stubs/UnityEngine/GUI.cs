// Stand-in for Unity's immediate-mode GUI (UnityEngine): what a frame draws is kept, with its text
// and screen rect, so the host can print the screen; a button is true in the frame whose click (set
// by the host, top left 0, 0) falls inside its rect after the group offset and the matrix.
using System.Collections.Generic;

namespace UnityEngine {
	public static class GUI {
		public static Matrix4x4 matrix;
		public static Vector2? click;
		public static List<(string kind, string text, Rect rect)> drawn = new List<(string kind, string text, Rect rect)> ();
		static Vector2 group;
		static Stack<Vector2> groups = new Stack<Vector2> ();

		internal static Rect Draw (string kind, Rect position, string text) {
			Vector3 s = matrix.scale;
			Rect screen = new Rect ((group.x + position.x) * s.x, (group.y + position.y) * s.y, position.width * s.x, position.height * s.y);
			drawn.Add ((kind, text, screen));
			return screen;
		}

		public static void Box (Rect position, string text) { Draw ("Box", position, text); }
		public static void Label (Rect position, string text, GUIStyle style) { Draw ("Label", position, text); }

		public static bool Button (Rect position, string text) {
			Rect screen = Draw ("Button", position, text);
			return click.HasValue && screen.Contains (click.Value);
		}

		public static bool Button (Rect position, Texture2D image, GUIStyle style) => Button (position, image.name);

		public static void BeginGroup (Rect position) {
			groups.Push (group);
			group = new Vector2 (group.x + position.x, group.y + position.y);
		}

		public static void EndGroup () { group = groups.Pop (); }
	}

	public static class GUILayout {
		public static void Label (string text) { GUI.Draw ("Label", new Rect (0, 0, 0, 0), text); }
	}

	public class GUIStyle { }
}
