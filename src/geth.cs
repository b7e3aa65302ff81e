/*
 * Trigger sensor for ledge grabbing. On entering an object named "ground", it works out that box's
 * top height and z faces, tells the brain on hips it is grounded, and calls grabledge when a foot
 * hangs just below the top near the face chosen by leftorright. If grabledge runs with bee at 1,
 * it sets s and fuck, and the next Update pins hips to the ledge once. Pressing key 4, or calling
 * climb, while fuck is 1 releases the hold through getup.
 */
using UnityEngine;

public class geth : MonoBehaviour
{
	private Vector3 floorpos;
	private Vector3 floorscale;
	private Vector3 target;
	public int bee =0;
	public GameObject feet1;
	public GameObject feet2;
	public GameObject hand1;
	public GameObject hand2;
	public int fuckpee=0;
	public int fuck=0;
	private int hascol=0;
	private float hy;
	public float zz=0;
	public float zzz;
	public float height=0;
	public float height2=0;
	public int leftorright;
	public GameObject hips;
	public int s = 0;
	void Start ()
	{

	}


	void Update ()
	{
		// grabledge sets s and this block clears it, so the snap runs on a single frame per grab.
		if(s==1)
		{
			Debug.Log("grabbed");
			hips.gameObject.GetComponent<brain>().extendgrab();
			hips.gameObject.GetComponent<brain>().hite=height;
			if(leftorright==0)
			{
				// Hangs hips 1 below the top and 0.6 outside the face; with zz at 8, z becomes
				// 7.4.
				hips.gameObject.transform.position=new Vector3(hips.gameObject.transform.position.x,height-1,zz-0.6f);
			}
			else if(leftorright==1)
			{
				hips.gameObject.transform.position=new Vector3(hips.gameObject.transform.position.x,height-1,zz+0.6f);
			}
			hips.gameObject.transform.rotation=Quaternion.Euler(0,hips.gameObject.GetComponent<controller>().yrot,0);
			hips.gameObject.GetComponent<controller>().nov();
			hips.gameObject.GetComponent<controller>().nfree();
			hips.gameObject.GetComponent<controller>().graber();
			hips.gameObject.GetComponent<brain>().inputenable=1;
			s=0;
		}
		// Same release as climb, except bee keeps its value.
		if(Input.GetKeyDown(KeyCode.Alpha4)&&fuck==1)
		{
			s=0;
			getup();
			hips.gameObject.GetComponent<brain>().inputenable=0;
			hips.gameObject.GetComponent<brain>().resetandset();
			hand1.gameObject.GetComponent<handnerve>().done=0;
			hand2.gameObject.GetComponent<handnerve>().done=0;
		}
	}
	public void climb()
	{
		if(fuck==1)
		{
			s=0;
			getup();
			bee=0;
			hips.gameObject.GetComponent<brain>().inputenable=0;
			hips.gameObject.GetComponent<brain>().resetandset();
			hand1.gameObject.GetComponent<handnerve>().done=0;
			hand2.gameObject.GetComponent<handnerve>().done=0;
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name=="ground")
		{
			hips.gameObject.GetComponent<brain>().stopfly=0;
			floorpos = col.gameObject.transform.position;
			floorscale = col.gameObject.transform.localScale;
			// Near (-z) face of the floor box: position z 10 with scale z 4 gives 8.
			zzz=floorpos.z-(floorscale.z/2);
			if(hips.gameObject.GetComponent<brain>().gotup==1)
			{
				height2=floorpos.y + (floorscale.y/2);
			}
			// While s is 1, height keeps the ledge top found at grab time.
			if(s==0)
			{
				height=floorpos.y + (floorscale.y/2);
			}
			// With floor center y 0 and scale y 2, the top is 1 and hy is 2.3.
			hy=floorpos.y + (floorscale.y/2)+1.3f;
			if(hips.gameObject.transform.position.y>=height)
			{
				hips.gameObject.GetComponent<brain>().seth(hy);
			}
			hips.gameObject.GetComponent<brain>().ongroundd(1);
			// A foot must be more than 0.1 below the top, and a foot less than 3 below it;
			// different feet may meet the two tests.
			if(feet1.gameObject.transform.position.y<height-0.1f ||feet2.gameObject.transform.position.y<height-0.1f)
			{
				if(feet1.gameObject.transform.position.y>height-3f ||feet2.gameObject.transform.position.y>height-3f)
				{
					if(leftorright==0)
					{
						zz=floorpos.z-(floorscale.z/2);
						// Hips must be less than 1 unit past the face; fuck at 0 blocks a new grab
						// while already hanging.
						if(hips.gameObject.transform.position.z<zz+1&&s==0&&fuck==0)
						{
							grabledge();
						}
					}
					else if(leftorright==1)
					{
						zz=floorpos.z+(floorscale.z/2);
						if(hips.gameObject.transform.position.z>zz-1&&s==0&&fuck==0)
						{
							grabledge();
						}
					}
				}
			}
		}
	}




	void OnTriggerExit(Collider col)
	{
		// In this class only grabledge sets fuckpee, after which leaving ground is no longer
		// reported here.
		if (fuckpee==0&&col.gameObject.name=="ground")
		{
			Debug.Log("exit");
			hips.gameObject.GetComponent<brain>().ongroundd(0);
		}
	}
	public void grabledge()
	{
		if(bee==1)
		{
			Debug.Log("ff");
			hips.gameObject.GetComponent<brain>().seth(hy);
			fuck=1;
			s=1;
			// Thins the trigger box to 0.1 high while hanging; resize restores it to 1,1,1.
			gameObject.GetComponent<BoxCollider>().size=new Vector3(1,0.1f,1);
			hips.gameObject.GetComponent<brain>().gotup=0;
		}
		else
		{
			fuckpee=1;
			hips.gameObject.GetComponent<brain>().ongroundd(1);
		}
	}
	public void handcol()
	{
		hascol=1;
	}
	public void resize()
	{
		gameObject.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
	}
	public void resett()
	{
		hascol=0;
		s=0;
		fuck=0;
	}
	void getup()
	{
		hips.gameObject.GetComponent<brain>().ongroundd(0);
		hips.gameObject.GetComponent<controller>().free();
				hips.gameObject.GetComponent<brain>().setandrun();
				// Clearing s and fuck lets OnTriggerEnter grab again.
				resett();
	}



}
