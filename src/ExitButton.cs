/*
 * Loads the StartMenu scene when any EasyButton raises its button-up event, subscribing only while
 * enabled.
 */
using UnityEngine;

// Demonstrates the button pressed event

public class ExitButton : MonoBehaviour {
	
	void OnEnable()
	{
		EasyButton.On_ButtonUp += On_ButtonUp;
	}
	
	void OnDisable()
	{
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}
	
	void OnDestroy()
	{
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}

	void On_ButtonUp (string buttonName)
	{
        Application.LoadLevel("StartMenu");
    }
}
