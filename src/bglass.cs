/*
 * Plays its sound and turns off its collider when hit at relative speed above 13 or by a body
 * spinning faster than 20.
 */
using UnityEngine;

public class bglass : MonoBehaviour {


	void Start () {

	}

	void OnCollisionEnter(Collision col)
	{
		Vector3 force = col.relativeVelocity;
		if(force.magnitude>13||col.rigidbody.angularVelocity.magnitude>20)
		{
			audio.Play();
			gameObject.collider.enabled=false;
		}

	}
}
