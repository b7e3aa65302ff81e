using UnityEngine;

public class camara : MonoBehaviour
{
	public GameObject hips;
	public int zcam=0;
	private Vector3 offset;
	void Start ()
	{
		offset=transform.position-hips.transform.position;
	}

	void Update ()
	{
		// zcam is 1 after a right turn: the camera moves to the other side along z.
		if(zcam==1)
		{
			transform.position=hips.transform.position+new Vector3(offset.x,offset.y,-offset.z);
		}
		else
		{
			transform.position=hips.transform.position+offset;
		}
	}
}
