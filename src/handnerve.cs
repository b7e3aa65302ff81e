/*
 * On contact with an object named ground, works out that object's top height and near z edge from
 * its position and half its scale. If this object is just below the top and near that edge, and
 * geth's flag field is 0, it passes both values to the geth component on coll, calls grabledge,
 * and sets done so this fires only once.
 */
using UnityEngine;

public class handnerve : MonoBehaviour {
    private controller con;
    public GameObject hips;
    public GameObject coll;
    private Vector3 floorpos;
    private Vector3 floorscale;
    private float height;
    private float zz;
    private float hy;
    public int done;

	// Use this for initialization
	void Start () {
        con = hips.GetComponent<controller>();
	}
	
   void OnCollisionEnter(Collision col) {

       if (col.gameObject.name == "ground")
       {
           floorpos = col.gameObject.transform.position;
           floorscale = col.gameObject.transform.localScale;
           
           hy = floorpos.y + floorscale.y/2 + 1.3f;
           height = floorpos.y + floorscale.y / 2;
           zz =  floorpos.z - floorscale.z/2;

           // Example: ground at y 0 with y scale 2 gives a height of 1, so y must lie between -2
           // and 0.8 and z must be below zz + 0.2.
           if (transform.position.y < height - 0.2f)
           {
            if (transform.position.z < zz+0.2f)
            {
                if (gameObject.transform.position.y > height - 3)
                {
                   if(done == 0)
                   {
                        if (coll.gameObject.GetComponent<geth>().fuck == 0)
                        {
                            coll.gameObject.GetComponent<geth>().height = height;
                            coll.gameObject.GetComponent<geth>().zz = zz;
                            coll.gameObject.GetComponent<geth>().grabledge();
                            done = 1;
                        }
                   }
                }
             }
           }
       }
    }
}
