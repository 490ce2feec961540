/*
 * Draws a title bar and a Main menu button in a 1024 by 768 layout scaled to the screen; the
 * button loads StartMenu.
 */
using UnityEngine;

public class GuiLayer : MonoBehaviour {
	
    void OnGUI()
	{
		// Draw a title
		GUI.matrix = Matrix4x4.Scale( new Vector3( Screen.width/1024f, Screen.height/768f, 1 ) ); // Scaling GUI
		GUI.Box( new Rect( 0, -4, 1024, 30 ), string.Empty );
		GUILayout.Label( "Multi layers/camera example and reserved area" );
		if ( GUI.Button( new Rect (412, 700, 200, 50), "Main menu" ) )
		{
            Application.LoadLevel("StartMenu");
        }
	}
}
