/*
 * Drives a jointed ragdoll. Start looks up body parts by object name, caches their
 * ConfigurableJoints and copies each joint's current angular limits into SoftJointLimit fields.
 * After that, implement pushes the public float fields into the joints as target angular
 * velocities and limit values, so those floats act as the control inputs. The other methods act on
 * every Rigidbody under this object at once: they switch kinematic mode, set velocities, and save
 * or restore two local poses that graber and stander replay by list index. reset zeroes the limit
 * inputs and returns the root to its start position.
 */
using UnityEngine;
using System.Collections;

public class controller : MonoBehaviour {

    /// <summary>
    /// Boxed local positions and Euler angles saved by setpos, one entry per non-hips Rigidbody in
    /// GetComponentsInChildren order; graber reads them back by that same index.
    /// </summary>
    private ArrayList childpos;
    private ArrayList childrot;
    /// <summary>
    /// Same layout as childpos and childrot, filled by setstand and read by stander.
    /// </summary>
    private ArrayList standpos;
    private ArrayList standrot;
    /// <summary>
    /// Yaw in degrees that stander gives the root before it applies the stand pose.
    /// </summary>
    public float yrot;

    /// <summary>
    /// World z speed that addv gives every body.
    /// </summary>
    public float addvz = 9;
    /// <summary>
    /// Angular speed about x that addup gives every body; Unity reads it as radians per second.
    /// </summary>
    public float angx = -11;

    public GameObject spine;
    public GameObject head;
    public GameObject luarm;
    public GameObject llarm;
    public GameObject ruarm;
    public GameObject rlarm;
    public GameObject ulegl;
    public GameObject ulegr;
    public GameObject llegr;
    public GameObject llegl;
    public GameObject footr;
    public GameObject footl;
    public GameObject handr;
    public GameObject handl;
    public CapsuleCollider luarmcap;
    public CapsuleCollider ruarmcap;
    public CapsuleCollider llarmcap;
    public CapsuleCollider rlarmcap;
    private ConfigurableJoint spinex;
    private ConfigurableJoint headx;
    private ConfigurableJoint luarmx;
    private ConfigurableJoint llarmx;
    private ConfigurableJoint ruarmx;
    private ConfigurableJoint rlarmx;
    private ConfigurableJoint uleglx;
    private ConfigurableJoint ulegrx;
    private ConfigurableJoint llegrx;
    private ConfigurableJoint lleglx;
    private ConfigurableJoint footrx;
    private ConfigurableJoint footlx;

    /// <summary>
    /// Root position captured in Start and restored by reset.
    /// </summary>
    private Vector3 startpos;

    public Transform footltransform;

    public Transform transformer;

    public HingeJoint rhand;
    public HingeJoint lhand;

    	void Start () {
        startpos = gameObject.transform.position;

        childpos = new ArrayList();
        childrot = new ArrayList();

        standpos = new ArrayList();
        standrot = new ArrayList();

        // GameObject.Find searches the scene by name and replaces any Inspector value; if a name
        // matches no active object, the GetComponent calls below throw NullReferenceException.
        spine = GameObject.Find("spine");
        ulegl = GameObject.Find("ulegl");
        ulegr = GameObject.Find("ulegr");
        llegr = GameObject.Find("llegr");
        llegl = GameObject.Find("llegl");
        footl = GameObject.Find("footl");
        footr = GameObject.Find("footr");
        ruarm = GameObject.Find("ruarm");
        luarm = GameObject.Find("luarm");
        rlarm = GameObject.Find("rlarm");
        llarm = GameObject.Find("llarm");
        handr = GameObject.Find("rhand");
        handl = GameObject.Find("lhand");
        head = GameObject.Find("head");
        luarmcap = luarm.gameObject.GetComponent<CapsuleCollider>();
        ruarmcap = ruarm.gameObject.GetComponent<CapsuleCollider>();
        llarmcap = llarm.gameObject.GetComponent<CapsuleCollider>();
        rlarmcap = rlarm.gameObject.GetComponent<CapsuleCollider>();
        spinex = spine.GetComponent<ConfigurableJoint>();
        uleglx = ulegl.GetComponent<ConfigurableJoint>();
        ulegrx = ulegr.GetComponent<ConfigurableJoint>();
        lleglx = llegl.GetComponent<ConfigurableJoint>();
        llegrx = llegr.GetComponent<ConfigurableJoint>();
        footrx = footr.GetComponent<ConfigurableJoint>();
        footlx = footl.GetComponent<ConfigurableJoint>();
        ruarmx = ruarm.GetComponent<ConfigurableJoint>();
        luarmx = luarm.GetComponent<ConfigurableJoint>();
        rlarmx = rlarm.GetComponent<ConfigurableJoint>();
        llarmx = llarm.GetComponent<ConfigurableJoint>();

        lulh = new SoftJointLimit();
        lull = new SoftJointLimit();
        rulh = new SoftJointLimit();
        rull = new SoftJointLimit();
        rllh = new SoftJointLimit();
        rlll = new SoftJointLimit();
        lllh = new SoftJointLimit();
        llll = new SoftJointLimit();
        rfh = new SoftJointLimit();
        rfl = new SoftJointLimit();
        lfh = new SoftJointLimit();
        lfl = new SoftJointLimit();
        urahs = new SoftJointLimit();
        urals = new SoftJointLimit();
        ulahs = new SoftJointLimit();
        ulals = new SoftJointLimit();
        lrahs = new SoftJointLimit();
        lrals = new SoftJointLimit();
        llahs = new SoftJointLimit();
        llals = new SoftJointLimit();
        shl = new SoftJointLimit();
        sll = new SoftJointLimit();
        syy = new SoftJointLimit();
        urayy = new SoftJointLimit();
        ulayy = new SoftJointLimit();

        // SoftJointLimit is a struct, so each field holds a copy of the joint's limit with its
        // other settings kept; implement edits a copy's limit and must assign it back for the
        // joint to change.
        lulh = uleglx.highAngularXLimit;
        lull = uleglx.lowAngularXLimit;
        rulh = ulegrx.highAngularXLimit;
        rull = ulegrx.lowAngularXLimit;
        rllh = llegrx.highAngularXLimit;
        rlll = llegrx.lowAngularXLimit;
        lllh = lleglx.highAngularXLimit;
        llll = lleglx.lowAngularXLimit;
        rfh = footrx.highAngularXLimit;
        rfl = footrx.lowAngularXLimit;
        lfh = footlx.highAngularXLimit;
        lfl = footlx.lowAngularXLimit;
        urahs = ruarmx.highAngularXLimit;
        urals = ruarmx.lowAngularXLimit;
        ulahs = luarmx.highAngularXLimit;
        ulals = luarmx.lowAngularXLimit;
        lrahs = rlarmx.highAngularXLimit;
        lrals = rlarmx.lowAngularXLimit;
        llahs = llarmx.highAngularXLimit;
        llals = llarmx.lowAngularXLimit;
        shl = spinex.highAngularXLimit;
        sll = spinex.lowAngularXLimit;
        // The spine's y limit and the two upper arms' z limits are copied as well; implement sets
        // them from sy, uray and ulay.
        syy = spinex.angularYLimit;
        urayy = ruarmx.angularZLimit;
        ulayy = luarmx.angularZLimit;

        footltransform = footl.GetComponent<Transform>();

        transformer = GetComponent<Transform>();

        rhand = handr.GetComponent<HingeJoint>();
        lhand = handl.GetComponent<HingeJoint>();

        // Leg and foot drives start with no target spin, while spine1x keeps whatever value the
        // Inspector gave it.
        urlegx = 0;
        ullegx = 0;
        lrlegx = 0;
        lllegx = 0;
        rfootx = 0;
        lfootx = 0;

        ulegrx.targetAngularVelocity = new Vector3(urlegx, 0, 0);
        uleglx.targetAngularVelocity = new Vector3(ullegx, 0, 0);
        llegrx.targetAngularVelocity = new Vector3(lrlegx, 0, 0);
        lleglx.targetAngularVelocity = new Vector3(lllegx, 0, 0);
        footrx.targetAngularVelocity = new Vector3(rfootx, 0, 0);
        footlx.targetAngularVelocity = new Vector3(lfootx, 0, 0);
        spinex.targetAngularVelocity = new Vector3(spine1x, 0, 0);

	}
    /// <summary>
    /// Target angular velocity components; implement copies them into the joints on each call, so
    /// changing a field has no effect until implement next runs.
    /// </summary>
    public float spine1x;
    public float spine1y;
    public float urlegx;
    public float ullegx;
    public float lrlegx;
    public float lllegx;
    public float rfootx;
    public float lfootx;

    /// <summary>
    /// urarmx and ruarmy go to ruarmx's x and z, ularmx and luarmy go to luarmx's x and z, and
    /// lrarmx and lllarmx go to the lower arm joints' x.
    /// </summary>
    public float urarmx;
    public float ularmx;

    public float lrarmx;
    public float lllarmx;
    public float ruarmy;
    public float luarmy;

    /// <summary>
    /// Each value becomes a leg or foot joint's high x limit, and the matching field ending in c
    /// becomes its low limit: lul goes to ulegl's joint as the high limit and lulc as the low.
    /// </summary>
    public float lul;
    public float rul;
    public float rll;
    public float lll;
    public float rf;
    public float lf;

    public float lulc;
    public float rulc;
    public float rllc;
    public float lllc;
    public float rfc;
    public float lfc;

    /// <summary>
    /// Each pair holds the high and then the low x limit of one arm joint; sh and sl are the
    /// spine's high and low x limits and sy its y limit.
    /// </summary>
    public float urah;
    public float ural;

    public float ulah;
    public float ulal;

    public float lrah;
    public float lral;

    public float llah;
    public float llal;

    public float sh;
    public float sl;
    public float sy;

    public float uray;
    public float ulay;

    /// <summary>
    /// Working copies of the joint limits taken in Start; implement changes their limit values and
    /// writes them back.
    /// </summary>
    public SoftJointLimit lulh;
    public SoftJointLimit lull;
    public SoftJointLimit rulh;
    public SoftJointLimit rull;
    public SoftJointLimit rllh;
    public SoftJointLimit rlll;
    public SoftJointLimit lllh;
    public SoftJointLimit llll;
    public SoftJointLimit rfh;
    public SoftJointLimit rfl;
    public SoftJointLimit lfh;
    public SoftJointLimit lfl;

    public SoftJointLimit urahs;
    public SoftJointLimit urals;
    public SoftJointLimit ulahs;
    public SoftJointLimit ulals;

    public SoftJointLimit lrahs;
    public SoftJointLimit lrals;
    public SoftJointLimit llahs;
    public SoftJointLimit llals;

    public SoftJointLimit shl;
    public SoftJointLimit sll;
    public SoftJointLimit syy;

    public SoftJointLimit urayy;
    public SoftJointLimit ulayy;

    /// <summary>
    /// Must run after Start, because it uses the joints cached there. Each call rewrites the drives
    /// and limits of all eleven cached joints from the current float fields, so a field that was
    /// never set pushes its present value, zero included.
    /// </summary>
    public void implement(){

        ulegrx.targetAngularVelocity = new Vector3(urlegx, 0, 0);
        uleglx.targetAngularVelocity = new Vector3(ullegx, 0, 0);
        llegrx.targetAngularVelocity = new Vector3(lrlegx, 0, 0);
        lleglx.targetAngularVelocity = new Vector3(lllegx, 0, 0);
        footrx.targetAngularVelocity = new Vector3(rfootx, 0, 0);
        footlx.targetAngularVelocity = new Vector3(lfootx, 0, 0);
        // Only the spine takes a y speed here; Start gave it zero on y.
        spinex.targetAngularVelocity = new Vector3(spine1x, spine1y, 0);

        luarmx.targetAngularVelocity = new Vector3(ularmx, 0, luarmy);
        llarmx.targetAngularVelocity = new Vector3(lllarmx, 0, 0);
        ruarmx.targetAngularVelocity = new Vector3(urarmx, 0, ruarmy);
        rlarmx.targetAngularVelocity = new Vector3(lrarmx, 0, 0);

        // Step one of two sets the limit on the stored copies. Example: lul = 30 and lulc = -20
        // give ulegl's joint a high x limit of 30 and a low of -20, but only once the copies are
        // assigned back below.
        lulh.limit = lul;
        lull.limit = lulc;
        rulh.limit = rul;
        rull.limit = rulc;
        rllh.limit = rll;
        rlll.limit = rllc;
        lllh.limit = lll;
        llll.limit = lllc;
        rfh.limit = rf;
        rfl.limit = rfc;
        lfh.limit = lf;
        lfl.limit = lfc;

        urahs.limit = urah;
        urals.limit = ural;

        ulahs.limit = ulah;
        ulals.limit = ulal;

        lrahs.limit = lrah;
        lrals.limit = lral;

        llahs.limit = llah;
        llals.limit = llal;

        shl.limit = sh;
        sll.limit = sl;
        syy.limit = sy;

        urayy.limit = uray;
        ulayy.limit = ulay;

        // Step two assigns the copies back. Without it the joints keep their old limits, because
        // the fields are value copies and not references.
        uleglx.highAngularXLimit = lulh;
        uleglx.lowAngularXLimit = lull;
        ulegrx.highAngularXLimit = rulh;
        ulegrx.lowAngularXLimit = rull;

        llegrx.highAngularXLimit = rllh;
        llegrx.lowAngularXLimit = rlll;

        lleglx.highAngularXLimit = lllh;
        lleglx.lowAngularXLimit = llll;

        footrx.highAngularXLimit = rfh;
        footrx.lowAngularXLimit = rfl;

        footlx.highAngularXLimit = lfh;
        footlx.lowAngularXLimit = lfl;

        ruarmx.highAngularXLimit = urahs;
        ruarmx.lowAngularXLimit = urals;

        luarmx.highAngularXLimit = ulahs;
        luarmx.lowAngularXLimit = ulals;

        rlarmx.highAngularXLimit = lrahs;
        rlarmx.lowAngularXLimit = lrals;

        llarmx.highAngularXLimit = llahs;
        llarmx.lowAngularXLimit = llals;

        spinex.highAngularXLimit = shl;
        spinex.lowAngularXLimit = sll;
        spinex.angularYLimit = syy;

        ruarmx.angularZLimit = urayy;
        luarmx.angularZLimit = ulayy;

    }
    /// <summary>
    /// GetComponentsInChildren also returns this object's own Rigidbody, so the root is switched
    /// too. Clearing isKinematic hands every body back to the physics simulation.
    /// </summary>
    public void free(){
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
            childBody.rigidbody.isKinematic = false;
        }
        
   }
    /// <summary>
    /// Makes every body kinematic: physics stops moving them, and only transform writes such as
    /// those in graber and stander move them.
    /// </summary>
    public void nfree()
    {
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
            childBody.rigidbody.isKinematic = true;
        }
    }
    /// <summary>
    /// Overwrites each body's whole velocity, so any fall speed is lost. With addvz = 9 every body
    /// moves at (0, 0, 9).
    /// </summary>
    public void addv()
    {
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
            childBody.rigidbody.velocity = new Vector3(0, 0, addvz);
        }
    }
    public void nov()
    {
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
        }
    }
    /// <summary>
    /// Needs a Rigidbody on this object, because it reads gameObject.rigidbody.
    /// </summary>
    public void addup()
    {
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
            // Keeps the root's horizontal velocity and replaces the vertical part with 1.5. The
            // root's own y may change during the loop, but only x and z are read from it, so every
            // body gets the same values.
            childBody.rigidbody.velocity = new Vector3(gameObject.rigidbody.velocity.x, 1.5F, gameObject.rigidbody.velocity.z);
            // With angx = -11 each body spins at -11 radians per second about world x, replacing
            // any spin it had.
            childBody.rigidbody.angularVelocity = new Vector3(angx, 0, 0);
        }
    }
    /// <summary>
    /// Each call replaces the pose that graber restores.
    /// </summary>
    public void setpos()
    {
        // Clearing first stops a second call from appending after the first pose, which would
        // leave graber reading the older entries.
        childpos.Clear();
        childrot.Clear();
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
            // The hips body is neither recorded nor restored, so it stays where physics put it
            // while the other bodies are posed by local offsets.
            if (childBody.gameObject.name == "hips")
            {
                continue;
            }
            // Euler angles are stored instead of quaternions and are rebuilt with Quaternion.Euler
            // when the pose is restored.
            childpos.Add(childBody.transform.localPosition);
            childrot.Add(childBody.transform.localEulerAngles);
        }
    }
    /// <summary>
    /// Same capture as setpos but into the stand lists, so the two poses are kept apart.
    /// </summary>
    public void setstand()
    {
        standpos.Clear();
        standrot.Clear();
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {
            // Skipping hips here keeps the indices aligned with stander's loop.
            if (childBody.gameObject.name == "hips")
            {
                continue;
            }
            standpos.Add(childBody.transform.localPosition);
            standrot.Add(childBody.transform.localEulerAngles);
        }
    }
    public void graber()
    {
        // aa counts only non-hips bodies, matching the index setpos used. This holds only while
        // the Rigidbodies under this object and their order are the same as when setpos ran. If
        // setpos never ran, childpos is empty and the first index throws
        // ArgumentOutOfRangeException.
        int aa = 0;
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody childBody in childrenBodies)
        {
            if (childBody.gameObject.name == "hips")
            {
                continue;
            }
            childBody.transform.localPosition = (Vector3)childpos[aa];
            childBody.transform.localRotation = Quaternion.Euler((Vector3)childrot[aa]);
            aa = aa + 1;
        }
        // Plays this object's AudioSource after the pose is applied.
        audio.Play();
    }
    public void stander()
    {
        int aa = 0;
        // The root gets pure yaw first; yrot = 90 gives rotation (0, 90, 0), so the local stand
        // pose below is laid out around that facing.
        gameObject.transform.rotation = Quaternion.Euler(0, yrot, 0);
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();
        foreach (Rigidbody childBody in childrenBodies)
        {
            if (childBody.gameObject.name == "hips")
            {
                continue;
            }
            // Same index rule as graber: standpos must come from setstand on the same set of
            // bodies.
            childBody.transform.localPosition = (Vector3)standpos[aa];
            childBody.transform.localRotation = Quaternion.Euler((Vector3)standrot[aa]);
            aa = aa + 1;
        }
    }
    public void reset()
    {
        // Only the limit inputs are zeroed. The drive speeds keep their values, and the joints
        // keep their old limits until implement next runs.
        lul = 0;
        rul = 0;
        rll = 0;
        lll = 0;
        rf = 0;
        lf = 0;

        lulc = 0;
        rulc = 0;
        rllc = 0;
        lllc = 0;
        rfc = 0;
        lfc = 0;

        urah = 0;
        ural = 0;

        ulah = 0;
        ulal = 0;

        lrah = 0;
        lral = 0;

        llah = 0;
        llal = 0;

        sh = 0;
        sl = 0;
        sy = 0;

        uray = 0;
        ulay = 0;
        // transformer is this object's Transform, so the whole hierarchy moves back to the start
        // position with a fixed 10 degree pitch about x.
        transformer.transform.position = startpos;
        transformer.transform.rotation = Quaternion.Euler(new Vector3(10, 0, 0));
        Rigidbody[] childrenBodies = GetComponentsInChildren<Rigidbody>();

        foreach (Rigidbody childBody in childrenBodies)
        {

        }
    }
}
