using UnityEngine;

public class ManualControl : MonoBehaviour {

    public EasyJoystick Joystick;

    // Update is called once per frame
    void Update()
    {
        if (Joystick != null)
        {
            // Arrow keys drive the joystick as if it were touched.
            Joystick.On_Manual(new Vector2(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical")));
        }
    }
}
