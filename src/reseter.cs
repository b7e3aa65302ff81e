/*
 * Any collision with this object calls reseter on the hips brain.
 */
using UnityEngine;

public class reseter : MonoBehaviour
{
	public GameObject hips;
	void Start ()
	{

	}
	
	void OnCollisionEnter (Collision col)
	{
		hips.gameObject.GetComponent<brain>().reseter();
	}
}
