using UnityEngine;

public class Bullet : MonoBehaviour {

    float startTime;

	// Use this for initialization
	void Start () {
        startTime = Time.realtimeSinceStartup;
	}
	
	// Update is called once per frame
	void Update () {

        // Lifetime uses unscaled real time, so a bullet still expires while timeScale stops its
        // movement.
        if(Time.realtimeSinceStartup - startTime < 2f )
        {
            transform.Translate( new Vector3( 0, 0, 1 ) * 0.8f * Time.deltaTime );
        }
        else
        {
            Destroy( gameObject );
        }
	}
}
