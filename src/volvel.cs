using UnityEngine;

public class volvel : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        // Volume rises with speed, e.g. 10 units per second gives 0.4; AudioSource clamps anything
        // over 1 at speed 25.
        audio.volume = (gameObject.rigidbody.velocity.magnitude * 2 / 50);
	}
}
