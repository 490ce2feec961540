/*
 * Keeps a joystick-driven camera inside a box of about ±3.95 in x and ±2.35 in y. While the stick
 * moves, the move handler finds the quadrant of the stick axis. It sets the child joystick's speed
 * so that the component pushing past an edge already reached becomes 0, then records the camera
 * position in a static field. On touch up, the release handler re-enables both axes and snaps an
 * overshooting camera back to the edge, taking y from the recorded position when it snaps x.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour {
    public GameObject _cameraMain;
    /// <summary>
    /// Static, so every instance shares one recorded position; each move callback writes it last
    /// and the touch-up handler reads it.
    /// </summary>
    public static Vector3 _positionCamera;
    public EasyJoystick myJoystick;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Within each branch a later check overwrites an earlier one, so order matters: the
    /// single-edge limits come first and the corner check last, which zeroes both components.
    /// Example: axis (0.5, 0.7) with the camera at x 4.0, y 1.0 gives speed (0, 3), which stops
    /// rightward motion while vertical motion goes on.
    /// </summary>
    void On_JoystickMove(MovingJoystick move)
    {
        // An axis value of exactly 0 falls into the quadrant whose comparison includes 0, so every
        // axis, straight down included, picks one quadrant.
        if (myJoystick.JoystickAxis.x >= 0 && myJoystick.JoystickAxis.y >= 0)
        {
            // Full speed of 3 on both axes unless an edge in the pushed direction has been
            // reached.
            gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 3);
            if (_cameraMain.transform.position.x >= 3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 3);
            }
            if(_cameraMain.transform.position.y >= 2.35f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 0);
            }
            if(_cameraMain.transform.position.y >= 2.35f && _cameraMain.transform.position.x >= 3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 0);
            }
        }
        else if (myJoystick.JoystickAxis.x <= 0 && myJoystick.JoystickAxis.y > 0)
        {
            // Up-left quadrant: the left limit is the negative -3.95 while the top limit stays
            // 2.35.
            gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 3);
            if (_cameraMain.transform.position.x <= -3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 3);
            }
            if (_cameraMain.transform.position.y >= 2.35f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 0);
            }
            if (_cameraMain.transform.position.y >= 2.35f && _cameraMain.transform.position.x <= -3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 0);
            }
        }
        else if (myJoystick.JoystickAxis.x < 0 && myJoystick.JoystickAxis.y <= 0)
        {
            gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 3);
            if (_cameraMain.transform.position.x <= -3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 3);
            }
            if (_cameraMain.transform.position.y <= -2.35f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 0);
            }
            if (_cameraMain.transform.position.y <= -2.35f && _cameraMain.transform.position.x <= -3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 0);
            }
        }
        else if (myJoystick.JoystickAxis.x >= 0 && myJoystick.JoystickAxis.y < 0)
        {
            // Down-right quadrant: right limit positive, bottom limit negative.
            gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 3);
            if (_cameraMain.transform.position.x >= 3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 3);
            }
            if (_cameraMain.transform.position.y <= -2.35f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(3, 0);
            }
            if (_cameraMain.transform.position.y <= -2.35f && _cameraMain.transform.position.x >= 3.95f)
            {
                gameObject.GetComponentInChildren<EasyJoystick>().speed = new Vector2(0, 0);
            }
        }
        // Kept for the release handler, which takes y from here when it snaps x; the y snap keeps
        // the current x, so a corner keeps both snaps.
        _positionCamera = _cameraMain.transform.position;
    }
    void On_JoystickMoveEnd(MovingJoystick move)
    {
        
    }
    /// <summary>
    /// The snap runs only on release, so during a drag the camera can sit past the limits and is
    /// pulled back here.
    /// </summary>
    void On_JoystickTouchUp(MovingJoystick move)
    {
        gameObject.GetComponentInChildren<EasyJoystick>().enableXaxis = true;
        gameObject.GetComponentInChildren<EasyJoystick>().enableYaxis = true;
        // Example: a release at x -4.1 moves the camera to x -4, with y from the last move
        // callback and z forced to -10.
        if (_cameraMain.transform.position.x < -3.95)
        {
            _cameraMain.transform.position = new Vector3(-4, _positionCamera.y, -10);
        }
        if (_cameraMain.transform.position.x > 3.95)
        {
            _cameraMain.transform.position = new Vector3(4, _positionCamera.y, -10);
        }
        // Snaps to 2.4, just beyond the 2.35 trigger, like the x snap to 4 beyond 3.95.
        if (_cameraMain.transform.position.y > 2.35f)
        {
            _cameraMain.transform.position = new Vector3(_cameraMain.transform.position.x, 2.4f, -10);
        }
        if (_cameraMain.transform.position.y < -2.35f)
        {
            _cameraMain.transform.position = new Vector3(_cameraMain.transform.position.x, -2.4f, -10);
        }
    }
}
