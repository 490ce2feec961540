// Stand-in for the touch-joystick asset's button. Its press and release send On_ButtonDown and
// On_ButtonUp(name) to its receiver object when one is set; without one, its release raises the
// static event On_ButtonUp(name).
using UnityEngine;

public class EasyButton : MonoBehaviour {
	public static event System.Action<string> On_ButtonUp;
	public GameObject receiverGameObject;

	void OnMouseDown () {
		if (receiverGameObject != null) receiverGameObject.SendMessage ("On_ButtonDown", gameObject.name);
	}

	void OnMouseUp () {
		if (receiverGameObject != null) receiverGameObject.SendMessage ("On_ButtonUp", gameObject.name);
		else On_ButtonUp?.Invoke (gameObject.name);
	}
}
