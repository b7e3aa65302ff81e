/*
 * Destroys its object after 200 Update calls, a frame count rather than seconds.
 */
using UnityEngine;

public class loading : MonoBehaviour
{
	int t=0;
	void Start ()
	{

	}
	
	void Update ()
	{
		t=t+1;
		if(t>=200)
		{
			Destroy(gameObject);
		}
	}
}
