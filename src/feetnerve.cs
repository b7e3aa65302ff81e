/*
 * Plays this object's sound when it strikes an object named ground at a relative speed above 13.
 */
using UnityEngine;

public class feetnerve : MonoBehaviour {
    public GameObject hips;

	// Use this for initialization
	void Start () {
	
	}
	 void OnCollisionEnter(Collision col) {
    	 if (col.gameObject.name == "ground") 
		 {
             if (col.relativeVelocity.magnitude > 13)
             {
                 audio.Play();
                 if (gameObject.name == "head")
                 {
                 }
             }
    	 }

   }
}
