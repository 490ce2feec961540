// Stand-in for the touch-joystick asset's joystick. Each frame its axis is not zero, it sends
// On_JoystickMove to its receiver object, then moves its target by axis x speed x deltaTime on the
// enabled axes; when the axis falls back to zero it sends On_JoystickMoveEnd and On_JoystickTouchUp.
using UnityEngine;

// The payload of the joystick's messages.
public class MovingJoystick { }

public class EasyJoystick : MonoBehaviour {
	public Vector2 JoystickAxis;
	public Vector2 speed;
	public bool enableXaxis = true;
	public bool enableYaxis = true;
	public GameObject receiverGameObject;
	public Transform target;
	bool moving;

	// Drives the joystick as a touch would.
	public void On_Manual (Vector2 movement) {
		JoystickAxis = movement;
	}

	void Update () {
		if (JoystickAxis.x != 0 || JoystickAxis.y != 0) {
			moving = true;
			receiverGameObject.SendMessage ("On_JoystickMove", new MovingJoystick ());
			target.position += new Vector3 (enableXaxis ? JoystickAxis.x * speed.x * Time.deltaTime : 0,
				enableYaxis ? JoystickAxis.y * speed.y * Time.deltaTime : 0, 0);
		} else if (moving) {
			moving = false;
			receiverGameObject.SendMessage ("On_JoystickMoveEnd", new MovingJoystick ());
			receiverGameObject.SendMessage ("On_JoystickTouchUp", new MovingJoystick ());
		}
	}
}
