// Stand-in for Unity's Android bridge, through which the game calls its ad service. There is no
// Android activity here: a call is printed, and nothing is shown.
namespace UnityEngine {
	public class AndroidJavaObject {
		public void Call (string methodName) { System.Console.WriteLine ("ad call: " + methodName); }
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) { }
		public T GetStatic<T> (string fieldName) where T : AndroidJavaObject, new () => new T ();
	}
}
