// Stand-ins for Unity's components that hold data (UnityEngine), its blank assets and the attributes
// the scripts carry. The camera is orthographic.
using System.Linq;

namespace UnityEngine {
	public class Camera : Component {
		public Rect rect = new Rect (0, 0, 1, 1);
		public float orthographicSize = 5f;
		public float aspect = (float) Screen.width / Screen.height;

		public static Camera main => Engine.objects.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null);

		public Vector3 WorldToScreenPoint (Vector3 position) {
			Vector3 c = transform.position;
			float h = orthographicSize, w = h * aspect;
			return new Vector3 ((rect.x + rect.width * (position.x - c.x + w) / (2 * w)) * Screen.width,
				(rect.y + rect.height * (position.y - c.y + h) / (2 * h)) * Screen.height, position.z - c.z);
		}
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public int sortingOrder;
	}

	public class GUIText : Component {
		public string text;
	}

	// Keeps what plays: the looping clip, and the last one-shot clip.
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public AudioClip oneShot;
		public void PlayOneShot (AudioClip clip) { oneShot = clip; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Collider2D : Component { }

	public class Sprite : Object { }
	public class Texture2D : Object { }
	public class AudioClip : Object { }

	public class ExecuteInEditMode : System.Attribute { }
	public class RequireComponent : System.Attribute { public RequireComponent (System.Type type) { } }
	public class AddComponentMenu : System.Attribute { public AddComponentMenu (string menuName) { } }
}
