/*
 * On touching a "ground" object while below its top surface, disables collision with that ground;
 * Update turns it back on once this object reaches that height.
 */
using UnityEngine;

public class ignore : MonoBehaviour
{
	private Vector3 floorpos;
	private Vector3 floorscale;
	private float height;
	private Collider otherr;


	void Start ()
	{

	}
	
	void Update ()
	{
		if(gameObject.transform.position.y>=height)
		{
			stop();
		}
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name=="ground")
		{
			floorpos = col.gameObject.transform.position;
			floorscale = col.gameObject.transform.localScale;
			// Top surface y: center 2 with scale 2 gives 3.
			height = floorpos.y + (floorscale.y/2);
			if(gameObject.transform.position.y<height)
			{
				otherr=col.collider;
				Physics.IgnoreCollision(gameObject.collider,col.collider,true);
			}
		}
	}
	public void stop()
	{
		// Skips the call when no ground was ever ignored.
		if(otherr)
		{
			Physics.IgnoreCollision(gameObject.collider,otherr,false);
		}
	}
}
