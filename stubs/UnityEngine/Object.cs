// Stand-in for Unity's object model (UnityEngine): objects, components, scripts and the engine's
// frame loop that runs them. Only what the game's scripts call, and what makes it run.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;

		public override string ToString () => name;

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.transform.position = position;
			copy.activeSelf = source.activeSelf;
			foreach (Component c in source.components.Where (c => !(c is Transform)))
				copy.Add ((Component) c.MemberwiseClone ());
			return copy;
		}

		// Removes the object after t seconds, or at the end of the frame; null does nothing.
		public static void Destroy (Object obj, float t = 0f) {
			if (obj is GameObject o) Engine.Destroy (o, t);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public override string ToString () => gameObject.name;
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
		public void Translate (Vector3 translation) { position += translation; }
	}

	public class GameObject : Object {
		public List<Component> components = new List<Component> ();
		public bool activeSelf { get; internal set; } = true;
		public Transform transform;
		public GameObject gameObject => this;

		// A new object joins the running scene.
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			Add (c);
			return c;
		}

		internal void Add (Component c) {
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour m) {
				m.Send ("Awake");
				m.Send ("OnEnable");
			}
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		// The object itself first, then its children (the objects whose transform's parent is this one).
		public T GetComponentInChildren<T> () {
			T found = GetComponent<T> ();
			foreach (GameObject child in Engine.objects.Where (o => o.transform.parent == transform).ToList ()) {
				if (found != null) break;
				found = child.GetComponentInChildren<T> ();
			}
			return found;
		}

		public void SetActive (bool value) { activeSelf = value; }

		// Calls the method of that name, private or not, on each script of the object.
		public void SendMessage (string methodName, object value = null) {
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToList ())
				m.Send (methodName, value);
		}
	}

	public class MonoBehaviour : Component {
		public AudioSource audio => GetComponent<AudioSource> ();
		public GUIText guiText => GetComponent<GUIText> ();
		public Camera camera => GetComponent<Camera> ();

		internal void Send (string methodName, object value = null) {
			MethodInfo m = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}

	// The engine's part: Start once before a script's first Update, then Update, LateUpdate and
	// OnGUI each frame for the active objects, then the objects whose Destroy time has come.
	public static class Engine {
		public static List<GameObject> objects = new List<GameObject> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float> ();
		static float now;

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			List<MonoBehaviour> live = objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour m in live)
				if (started.Add (m)) m.Send ("Start");
			foreach (MonoBehaviour m in live) m.Send ("Update");
			foreach (MonoBehaviour m in live) m.Send ("LateUpdate");
			GUI.drawn.Clear ();
			foreach (MonoBehaviour m in live) {
				GUI.matrix = Matrix4x4.Scale (new Vector3 (1, 1, 1));
				m.Send ("OnGUI");
			}
			GUI.click = null;
			Input.keysDown.Clear ();
			now += deltaTime;
			foreach (GameObject o in doomed.Where (d => d.Value <= now).Select (d => d.Key).ToList ())
				Remove (o);
		}

		internal static void Destroy (GameObject o, float t) {
			doomed[o] = doomed.TryGetValue (o, out float at) ? System.Math.Min (at, now + t) : now + t;
		}

		static void Remove (GameObject o) {
			doomed.Remove (o);
			if (!objects.Remove (o)) return;
			foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour> ()) {
				m.Send ("OnDisable");
				m.Send ("OnDestroy");
				started.Remove (m);
			}
		}

		// Unloads the scene: every object is destroyed at once.
		public static void Clear () {
			foreach (GameObject o in objects.ToList ()) Remove (o);
			doomed.Clear ();
			GUI.drawn.Clear ();
		}
	}
}
