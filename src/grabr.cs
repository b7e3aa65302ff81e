/*
 * Passes the name of any entered object starting with Cylinder to grab on the hips brain.
 */
using UnityEngine;

public class grabr : MonoBehaviour
{
	private brain bb;
	public GameObject hips;
	public string bars;
	void Start ()
	{
		bb = hips.GetComponent<brain>();
	}
	void OnTriggerEnter(Collider col)
	{
		bars=col.gameObject.name;
		if (bars.StartsWith("Cylinder"))
		{
			bb.grab(bars);
		}
	}
}
