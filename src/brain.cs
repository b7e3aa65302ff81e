/*
 * Turns keyboard and touch-button input into poses and physics changes for a jointed figure built
 * from a controller component and a geth component on the coll object. Each pose method writes a
 * set of target values into controller fields and then calls con.implement(). A frame counter in
 * Update runs a startup sequence that stores two poses in the controller, shows the buttons and
 * enables input. FixedUpdate runs two timers: one applies the outt pose after R or l is released,
 * and one alternates two poses while s is 1. grab and release add or remove hinge joints between
 * both hands and a named bar, and the pp flag they keep decides what E, W and R do.
 */
using System;
using UnityEngine;

public class brain : MonoBehaviour
{
	private controller con;

	/// <summary>
	/// Number of FixedUpdate steps the alternating-pose loop compares t against before it switches
	/// pose.
	/// </summary>
	private float b = 13f;

	public GameObject replay;

	public GameObject cam;

	/// <summary>
	/// Keys and the e, w, l and q buttons act only while this is 0. It starts at 1 and is cleared
	/// at startup frame 170 and by reseter.
	/// </summary>
	public int inputenable = 1;

	/// <summary>
	/// Used only once while s is 1 and gotup is 0: the body is placed at this height plus 1.12. It
	/// is public and is not written in this class.
	/// </summary>
	public float hite;

	/// <summary>
	/// When this is 0, the next alternating-loop step places the body at hite + 1.12 and sets it
	/// back to 1. The T key and the r button also set it to 1.
	/// </summary>
	public int gotup = 1;

	/// <summary>
	/// Step counter for the alternating-pose loop. It is reset each time p flips and by reseter.
	/// </summary>
	private int t;

	/// <summary>
	/// Selects which of the two loop poses is applied: 0 is bhssetup and 1 is bhs.
	/// </summary>
	private int p;

	/// <summary>
	/// While this is 1, FixedUpdate runs the alternating-pose loop. A grounded E press and
	/// setandrun set it. An E release, W, R and reseter clear it.
	/// </summary>
	private int s;

	private int c;

	private int wp;

	/// <summary>
	/// Limits con.addup to one call per airborne R or l press cycle. It is cleared by a grounded E
	/// press, T, and the r button.
	/// </summary>
	private int did;

	/// <summary>
	/// Set to 1 on R or l release to start the 20-step countdown in FixedUpdate that applies outt.
	/// Q, T and a new R or l press cancel the countdown.
	/// </summary>
	private int timef;

	private int timerrr;

	/// <summary>
	/// Counts W, R, w and l presses. con.addup is called only while the count is below 3. It is
	/// public and only incremented here.
	/// </summary>
	public int stopfly;

	/// <summary>
	/// Counts Update frames since the scene started. It drives the staged startup sequence and
	/// keeps growing after startup ends.
	/// </summary>
	private int loading;

	public GameObject dot1;

	public GameObject dot2;

	public GameObject dot3;

	public GameObject backer;

	public Material mat;

	/// <summary>
	/// ss, dd, gg and tt each make one startup stage run once, even though its frame threshold
	/// stays true on later frames. tt also gates auto-stand, the T key and the r button.
	/// </summary>
	private int ss;

	private int tt;

	private int gg;

	private int dd;

	private float steprate = 20f;

	/// <summary>
	/// Marks the E touch button as held, so that a release is handled once whether the finger lifts
	/// or slides off the button.
	/// </summary>
	private int pressed;

	public string curfoot;

	/// <summary>
	/// Written from outside through ongroundd. Auto-stand, the grounded E branch and the height
	/// clamp in the loop all test it.
	/// </summary>
	private int onground = 1;

	public GameObject coll;

	private float spinexx;

	private float balx;

	private float balz;

	private float yy;

	/// <summary>
	/// 1 when seth has stored a height in yy that setter has not yet applied.
	/// </summary>
	private int d;

	/// <summary>
	/// grab attaches the hands only while this is 1. A press on E sets it. A release of E while
	/// hanging, or a W, R, w or l press while hanging, clears it.
	/// </summary>
	private int x = 1;

	/// <summary>
	/// Set by auto-stand and cleared by a grounded E press. It makes the controller reset and
	/// height snap in auto-stand happen once per E cycle.
	/// </summary>
	private int already;

	private int already2;

	/// <summary>
	/// 1 while the hands are hinged to a bar. It switches E to the bhsc/bhss poses and makes W and
	/// R let go instead of jumping.
	/// </summary>
	private int pp;

	private string barname;

	private GameObject cyl;

	/// <summary>
	/// The hinge joints that grab adds to the hands. release destroys them.
	/// </summary>
	private HingeJoint rhj;

	private HingeJoint lhj;

	/// <summary>
	/// These public fields are overwritten in Start by name lookups. Every object must exist and
	/// carry a GUITexture and a GUIText.
	/// </summary>
	public GameObject e;

	public GameObject r;

	public GameObject w;

	public GameObject q;

	public GameObject f;

	public GameObject m;

	public GameObject l;

	/// <summary>
	/// The three colors share alpha 0.1. ecolor marks a button at rest, rcolor marks E, W or R
	/// held, and wcolor marks the q or f button touched.
	/// </summary>
	private Color ecolor;

	private Color wcolor;

	private Color rcolor;

	/// <summary>
	/// Counts frames toward auto-stand. It is reset to 0 only when E is released.
	/// </summary>
	private int timerr;

	/// <summary>
	/// 0 arms auto-stand. Almost every action sets it to 1. An E release while neither W nor R is
	/// held clears it, and so does the end of startup.
	/// </summary>
	private int bstand;

	/// <summary>
	/// 1 after auto-stand has run; a grounded E press clears it. Q and R release, and the R and l
	/// press, pick their pose by it.
	/// </summary>
	private int isstanding;

	private void Start()
	{
		e = GameObject.Find("e");
		r = GameObject.Find("r");
		w = GameObject.Find("w");
		q = GameObject.Find("q");
		f = GameObject.Find("f");
		m = GameObject.Find("m");
		l = GameObject.Find("l");
		con = GetComponent<controller>();
		// The figure takes the standing pose before any startup stage runs.
		stand();
		ecolor = Color.white;
		ecolor.a = 0.1f;
		wcolor = Color.black;
		wcolor.a = 0.1f;
		rcolor = Color.yellow;
		rcolor.a = 0.1f;
		// Every button starts in the faint white rest color.
		e.guiTexture.color = ecolor;
		w.guiTexture.color = ecolor;
		r.guiTexture.color = ecolor;
		q.guiTexture.color = ecolor;
		f.guiTexture.color = ecolor;
		m.guiTexture.color = ecolor;
		l.guiTexture.color = ecolor;
	}

	private void Update()
	{
		// Auto-stand: after startup, with bstand armed and the figure on the ground, once timerr
		// reaches 20 frames the figure is stood up and flagged as standing. For example, releasing
		// E and staying grounded stands the figure 20 frames later.
		if (bstand == 0 && tt == 1 && onground == 1)
		{
			timerr++;
			if (timerr >= 20)
			{
				stand();
				con.nov();
				bstand = 1;
				isstanding = 1;
				if (already == 0)
				{
					con.nfree();
					con.stander();
					// When the body's z is past geth.zzz, it is lifted to geth.height + 1.25.
					// Otherwise con.free() is called after nfree and stander.
					if (gameObject.transform.position.z > coll.gameObject.GetComponent<geth>().zzz)
					{
						gameObject.transform.position = new Vector3(gameObject.transform.position.x, coll.gameObject.GetComponent<geth>().height + 1.25f, gameObject.transform.position.z);
					}
					else
					{
						con.free();
					}
				}
				already2 = 0;
				already = 1;
			}
		}
		// Restarts the figure: collision between layers 8 and 14 is turned back on, the outt
		// countdown is cancelled, reseter restores the pose and re-enables input, and the figure
		// is flagged as on the ground.
		if (Input.GetKeyDown(KeyCode.T) && tt == 1)
		{
			Physics.IgnoreLayerCollision(8, 14, false);
			timef = 0;
			timerrr = 0;
			con.angx = -11f;
			coll.gameObject.GetComponent<geth>().resize();
			gotup = 1;
			reseter();
			con.nfree();
			con.stander();
			bstand = 1;
			did = 0;
			coll.gameObject.GetComponent<geth>().fuckpee = 1;
			onground = 1;
		}
		if (inputenable == 0)
		{
			// Pressing E while hanging pulls in with bhsc. Otherwise it frees the controller and
			// resets geth. If the figure is on the ground, E also applies any pending seth height,
			// clears the standing flags and starts the alternating-pose loop through s and
			// con.addv.
			if (Input.GetKeyDown(KeyCode.E))
			{
				pressed = 1;
				coll.gameObject.GetComponent<geth>().bee = 0;
				coll.gameObject.GetComponent<geth>().resize();
				if (pp == 1)
				{
					bhsc();
					x = 1;
				}
				else
				{
					x = 1;
					con.free();
					Debug.Log(onground);
					coll.gameObject.GetComponent<geth>().resett();
					if (onground == 1)
					{
						coll.gameObject.GetComponent<geth>().fuckpee = 0;
						Debug.Log("onground");
						if (d == 1)
						{
							setter();
						}
						isstanding = 0;
						if (already2 == 0)
						{
						}
						// Layers 8 and 14 collide again; an airborne R or l press makes them
						// ignore each other.
						Physics.IgnoreLayerCollision(8, 14, false);
						already2 = 1;
						already = 0;
						bstand = 1;
						timef = 0;
						timerrr = 0;
						did = 0;
						s = 1;
						con.addv();
					}
					e.guiTexture.color = rcolor;
				}
			}
			// Releasing E while hanging swings into bhss. Otherwise it stops the loop, restarts
			// the auto-stand count, and arms auto-stand only when neither W nor R is held.
			if (Input.GetKeyUp(KeyCode.E))
			{
				pressed = 0;
				if (pp == 1)
				{
					bhss();
					x = 0;
				}
				else
				{
					s = 0;
					timerr = 0;
					if (wp == 0)
					{
						bstand = 0;
					}
				}
				e.guiTexture.color = ecolor;
			}
			// Pressing W while hanging lets go. Otherwise it stops the loop and applies rjump,
			// with con.addup only on the first two presses counted by stopfly. For example, with
			// stopfly at 2 the press makes it 3 and skips addup.
			if (Input.GetKeyDown(KeyCode.W))
			{
				wp = 1;
				coll.gameObject.GetComponent<geth>().bee = 1;
				con.free();
				bstand = 1;
				if (pp == 1)
				{
					release();
					x = 0;
				}
				else
				{
					s = 0;
					if (isstanding == 1)
					{
						stopfly++;
						if (stopfly < 3)
						{
							con.addup();
						}
						rjump();
					}
					else
					{
						stopfly++;
						if (stopfly < 3)
						{
							con.addup();
						}
						rjump();
					}
					w.guiTexture.color = rcolor;
				}
			}
			// Releasing W always applies extend, whether or not the figure is standing.
			if (Input.GetKeyUp(KeyCode.W))
			{
				wp = 0;
				if (isstanding == 1)
				{
					extend();
				}
				else
				{
					extend();
				}
				w.guiTexture.color = ecolor;
			}
			// R sets con.angx to 5.5 and cancels the outt countdown. From a stand it jumps like W.
			// In the air it turns off collision between layers 8 and 14, applies spread, and calls
			// addup at most once until did is cleared.
			if (Input.GetKeyDown(KeyCode.R))
			{
				wp = 1;
				timef = 0;
				timerrr = 0;
				con.angx = 5.5f;
				coll.gameObject.GetComponent<geth>().bee = 1;
				con.free();
				bstand = 1;
				if (pp == 1)
				{
					release();
					x = 0;
				}
				else
				{
					s = 0;
					if (isstanding == 1)
					{
						stopfly++;
						if (stopfly < 3)
						{
							con.addup();
						}
						rjump();
					}
					else
					{
						Physics.IgnoreLayerCollision(8, 14, true);
						stopfly++;
						if (stopfly < 3 && did == 0)
						{
							con.addup();
							did = 1;
						}
						spread();
					}
					// R shows its pressed color on the l button, the touch counterpart handled
					// below.
					l.guiTexture.color = rcolor;
				}
			}
			// Releasing R sets con.angx back to -11 and starts the countdown. After 20 physics
			// steps, FixedUpdate applies outt over whatever pose is applied here.
			if (Input.GetKeyUp(KeyCode.R))
			{
				con.angx = -11f;
				wp = 0;
				timef = 1;
				if (isstanding == 1)
				{
					extend();
				}
				else
				{
					corkout();
				}
				l.guiTexture.color = ecolor;
			}
			// Q tucks, turns collision between layers 8 and 14 back on, and cancels the outt
			// countdown. On release, a standing figure takes extend1 and any other takes extend.
			if (Input.GetKeyDown(KeyCode.Q))
			{
				bstand = 1;
				Physics.IgnoreLayerCollision(8, 14, false);
				tuck();
				timef = 0;
				timerrr = 0;
			}
			if (Input.GetKeyUp(KeyCode.Q))
			{
				if (isstanding == 1)
				{
					extend1();
				}
				else
				{
					extend();
				}
			}
			// Each arrow turns the figure to face one way, resets the controller with nfree and
			// stander, and snaps the body to 1.25 above geth.height when it is at or above that
			// height.
			if (Input.GetKeyDown(KeyCode.RightArrow))
			{
				right();
				con.nfree();
				con.stander();
				if (gameObject.transform.position.y >= coll.gameObject.GetComponent<geth>().height)
				{
					gameObject.transform.position = new Vector3(gameObject.transform.position.x, coll.gameObject.GetComponent<geth>().height + 1.25f, gameObject.transform.position.z);
				}
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow))
			{
				left();
				con.nfree();
				con.stander();
				if (gameObject.transform.position.y >= coll.gameObject.GetComponent<geth>().height)
				{
					gameObject.transform.position = new Vector3(gameObject.transform.position.x, coll.gameObject.GetComponent<geth>().height + 1.25f, gameObject.transform.position.z);
				}
			}
		}
		// Each touch is checked against every button. The Began phase mirrors a key press and the
		// Ended phase mirrors a key release. f responds even while inputenable is not 0.
		if (Input.touchCount > 0)
		{
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (inputenable == 0)
				{
					if (e.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							pressed = 1;
							coll.gameObject.GetComponent<geth>().bee = 0;
							coll.gameObject.GetComponent<geth>().resize();
							if (pp == 1)
							{
								bhsc();
								x = 1;
							}
							else
							{
								x = 1;
								con.free();
								Debug.Log(onground);
								coll.gameObject.GetComponent<geth>().resett();
								if (onground == 1)
								{
									coll.gameObject.GetComponent<geth>().fuckpee = 0;
									Debug.Log("onground");
									if (d == 1)
									{
										setter();
									}
									isstanding = 0;
									if (already2 == 0)
									{
									}
									already2 = 1;
									already = 0;
									timef = 0;
									timerrr = 0;
									bstand = 1;
									did = 0;
									Physics.IgnoreLayerCollision(8, 14, false);
									s = 1;
									con.addv();
								}
								e.guiTexture.color = rcolor;
							}
						}
					}
					else if (pressed == 1 && !Array.Exists(Input.touches, held => e.guiTexture.HitTest(held.position)))
					{
						// Reached when this touch is off e while E is held and no touch at all
						// lies over e. A finger that slid off the button counts as a release.
						pressed = 0;
						if (pp == 1)
						{
							bhss();
							x = 0;
						}
						else
						{
							s = 0;
							timerr = 0;
							if (wp == 0)
							{
								bstand = 0;
							}
						}
						e.guiTexture.color = ecolor;
					}
					if (e.guiTexture.HitTest(Input.touches[i].position))
					{
						// The pressed check keeps a lift on e from repeating a release that the
						// slide-off branch already handled.
						if (Input.GetTouch(i).phase == TouchPhase.Ended && pressed == 1)
						{
							pressed = 0;
							if (pp == 1)
							{
								bhss();
								x = 0;
							}
							else
							{
								s = 0;
								timerr = 0;
								if (wp == 0)
								{
									bstand = 0;
								}
							}
							e.guiTexture.color = ecolor;
						}
					}
					// The l button does what the R key does, and its Ended phase does what the R
					// release does.
					if (l.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							wp = 1;
							timef = 0;
							timerrr = 0;
							con.angx = 5.5f;
							coll.gameObject.GetComponent<geth>().bee = 1;
							con.free();
							bstand = 1;
							if (pp == 1)
							{
								release();
								x = 0;
							}
							else
							{
								s = 0;
								if (isstanding == 1)
								{
									stopfly++;
									if (stopfly < 3)
									{
										con.addup();
									}
									rjump();
								}
								else
								{
									Physics.IgnoreLayerCollision(8, 14, true);
									stopfly++;
									if (stopfly < 3 && did == 0)
									{
										con.addup();
										did = 1;
									}
									spread();
								}
								l.guiTexture.color = rcolor;
							}
						}
					}
					if (l.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							con.angx = -11f;
							wp = 0;
							timef = 1;
							if (isstanding == 1)
							{
								extend();
							}
							else
							{
								corkout();
							}
							l.guiTexture.color = ecolor;
						}
					}
					// The w button does what the W key does.
					if (w.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							wp = 1;
							coll.gameObject.GetComponent<geth>().bee = 1;
							con.free();
							bstand = 1;
							if (pp == 1)
							{
								release();
								x = 0;
							}
							else
							{
								s = 0;
								if (isstanding == 1)
								{
									stopfly++;
									if (stopfly < 3)
									{
										con.addup();
									}
									rjump();
								}
								else
								{
									stopfly++;
									if (stopfly < 3)
									{
										con.addup();
									}
									rjump();
								}
								w.guiTexture.color = rcolor;
							}
						}
					}
					if (w.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							wp = 0;
							if (isstanding == 1)
							{
								extend();
							}
							else
							{
								extend();
							}
							w.guiTexture.color = ecolor;
						}
					}
					// The q button does what the Q key does, and it also shows wcolor while
					// touched.
					if (q.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Began)
						{
							Physics.IgnoreLayerCollision(8, 14, false);
							bstand = 1;
							timef = 0;
							timerrr = 0;
							tuck();
							q.guiTexture.color = wcolor;
						}
					}
					if (q.guiTexture.HitTest(Input.touches[i].position))
					{
						if (Input.GetTouch(i).phase == TouchPhase.Ended)
						{
							if (isstanding == 1)
							{
								extend1();
							}
							else
							{
								extend();
							}
							q.guiTexture.color = ecolor;
						}
					}
				}
				// f calls geth.climb on touch-down, whether or not input is enabled.
				if (f.guiTexture.HitTest(Input.touches[i].position))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Began)
					{
						coll.gameObject.GetComponent<geth>().climb();
						f.guiTexture.color = wcolor;
					}
				}
				if (f.guiTexture.HitTest(Input.touches[i].position))
				{
					if (Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						f.guiTexture.color = ecolor;
					}
				}
			}
			// Only the first touch is tested for r and m. r does what the T key does, and m loads
			// scene 0.
			if (r.guiTexture.HitTest(Input.touches[0].position))
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began && tt == 1)
				{
					Physics.IgnoreLayerCollision(8, 14, false);
					con.angx = -11f;
					did = 0;
					coll.gameObject.GetComponent<geth>().resize();
					gotup = 1;
					timef = 0;
					timerrr = 0;
					reseter();
					con.nfree();
					con.stander();
					bstand = 1;
					coll.gameObject.GetComponent<geth>().fuckpee = 1;
					onground = 1;
				}
			}
			if (m.guiTexture.HitTest(Input.touches[0].position))
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					Application.LoadLevel(0);
				}
			}
		}
		// Startup timeline in frames: 50 applies pose and marks dot1, 100 stores the pose and
		// marks dot2, 150 applies pose2 and marks dot3, 170 stores the standing pose, enables
		// input and buttons and turns on the camera's AudioListener, and 250 destroys backer.
		loading++;
		if (loading >= 50 && ss == 0)
		{
			pose();
			dot1.gameObject.renderer.material = mat;
			ss = 1;
		}
		if (loading >= 100 && dd == 0)
		{
			storepose();
			dot2.gameObject.renderer.material = mat;
			dd = 1;
		}
		if (loading >= 150 && gg == 0)
		{
			pose2();
			dot3.gameObject.renderer.material = mat;
			gg = 1;
		}
		if (loading >= 170 && tt == 0)
		{
			storepose2();
			tt = 1;
			inputenable = 0;
			bstand = 0;
			visible();
			cam.gameObject.GetComponent<AudioListener>().enabled = true;
		}
		// A destroyed object tests false, so Destroy stops being requested once backer is gone.
		if (loading >= 250 && backer)
		{
			Destroy(backer.gameObject);
		}
	}

	private void FixedUpdate()
	{
		if (timef == 1)
		{
			// At 50 physics steps per second, 20 steps is 0.4 seconds. This rate is an assumption
			// based on Unity's default fixed timestep.
			timerrr++;
			if (timerrr >= 20)
			{
				outt();
				timerrr = 0;
				timef = 0;
			}
		}
		if (s == 1)
		{
			t++;
			// eulerAngles.x reads in 0..360, so a reading above 180 is a backward tilt. Pitch is held
			// between 1° and 6°, yaw is taken from con.yrot and roll is zeroed.
			if (gameObject.transform.rotation.eulerAngles.x < 1f || gameObject.transform.rotation.eulerAngles.x > 180f)
			{
				gameObject.transform.rotation = Quaternion.Euler(1f, con.yrot, 0f);
			}
			else if (gameObject.transform.rotation.eulerAngles.x > 6f)
			{
				gameObject.transform.rotation = Quaternion.Euler(6f, con.yrot, 0f);
			}
			// A pending gotup of 0 places the body at hite + 1.12 once. Otherwise a grounded body
			// at or above geth.height is held at geth.height + 1.12.
			if (gotup == 0)
			{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, hite + 1.12f, gameObject.transform.position.z);
				gotup = 1;
			}
			else if (gameObject.transform.position.y >= coll.gameObject.GetComponent<geth>().height && onground == 1)
			{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, coll.gameObject.GetComponent<geth>().height + 1.12f, gameObject.transform.position.z);
			}
			// The p == 1 check comes after the p == 0 block. The step that switches p to 1
			// therefore applies bhssetup and then bhs. With b = 13, each switch happens when t
			// reaches 14, so a full cycle is 28 steps.
			if (p == 0)
			{
				bhssetup();
				if (t > b)
				{
					p = 1;
					t = 0;
				}
			}
			if (p == 1)
			{
				bhs();
				if (t > b)
				{
					p = 0;
					t = 0;
				}
			}
		}
	}

	private void visible()
	{
		// Every button needs both a GUIText and a GUITexture, or these writes throw.
		e.guiText.enabled = true;
		e.guiTexture.enabled = true;
		w.guiText.enabled = true;
		w.guiTexture.enabled = true;
		r.guiText.enabled = true;
		r.guiTexture.enabled = true;
		q.guiText.enabled = true;
		q.guiTexture.enabled = true;
		f.guiText.enabled = true;
		f.guiTexture.enabled = true;
		m.guiText.enabled = true;
		m.guiTexture.enabled = true;
		l.guiText.enabled = true;
		l.guiTexture.enabled = true;
	}

	private void right()
	{
		// Facing right means yaw 180, a z velocity setting of -9 and angx 9 on the controller. The
		// camera's zcam and geth's leftorright are set to 1. left writes the mirror values 0, 9,
		// -11 and 0.
		gameObject.transform.rotation = Quaternion.Euler(0f, 180f, 0f);
		con.addvz = -9f;
		con.angx = 9f;
		con.yrot = 180f;
		cam.gameObject.GetComponent<camara>().zcam = 1;
		coll.gameObject.GetComponent<geth>().leftorright = 1;
	}

	private void left()
	{
		gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		con.addvz = 9f;
		con.angx = -11f;
		con.yrot = 0f;
		coll.gameObject.GetComponent<geth>().leftorright = 0;
		cam.gameObject.GetComponent<camara>().zcam = 0;
	}

	public void seth(float h)
	{
		// Stores a height without moving the body. setter applies it later, when E is pressed on
		// the ground or through resetandset.
		yy = h;
		d = 1;
	}

	/// <summary>
	/// Resets geth and then applies any height pending from seth.
	/// </summary>
	public void resetandset()
	{
		coll.gameObject.GetComponent<geth>().resett();
		if (d == 1)
		{
			setter();
		}
	}

	/// <summary>
	/// standing and notstanding give the feet, hands and body two sets of collider sizes and
	/// rigidbody masses. Standing uses heavier body parts and wider feet.
	/// </summary>
	private void standing()
	{
		con.footl.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 2f);
		con.footr.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 2f);
		gameObject.rigidbody.mass = 4f;
		con.head.rigidbody.mass = 0.5f;
		con.luarm.gameObject.rigidbody.mass = 1f;
		con.ruarm.gameObject.rigidbody.mass = 1f;
		con.llarm.gameObject.rigidbody.mass = 0.5f;
		con.rlarm.gameObject.rigidbody.mass = 0.5f;
		con.handl.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 3f);
		con.handr.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 3f);
	}

	private void notstanding()
	{
		con.footl.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 1f);
		con.footr.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 1f);
		gameObject.rigidbody.mass = 3f;
		con.head.rigidbody.mass = 0.8f;
		con.luarm.gameObject.rigidbody.mass = 0.5f;
		con.ruarm.gameObject.rigidbody.mass = 0.5f;
		con.llarm.gameObject.rigidbody.mass = 0.3f;
		con.rlarm.gameObject.rigidbody.mass = 0.3f;
		con.handl.gameObject.GetComponent<BoxCollider>().size = new Vector3(2f, 4f, 2f);
		con.handr.gameObject.GetComponent<BoxCollider>().size = new Vector3(2f, 4f, 2f);
		con.footl.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 1f);
		con.footr.gameObject.GetComponent<BoxCollider>().size = new Vector3(1f, 3f, 1f);
	}

	public void setter()
	{
		// Moves the body to the stored height, keeps x and z, and zeroes pitch and roll while
		// keeping con.yrot as yaw. d is cleared so the same height is not applied twice.
		d = 0;
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, yy, gameObject.transform.position.z);
		gameObject.transform.rotation = Quaternion.Euler(0f, con.yrot, 0f);
	}

	/// <summary>
	/// Does what setter does and then starts the alternating-pose loop with a con.addv call.
	/// </summary>
	public void setandrun()
	{
		d = 0;
		gameObject.transform.position = new Vector3(gameObject.transform.position.x, yy, gameObject.transform.position.z);
		gameObject.transform.rotation = Quaternion.Euler(0f, con.yrot, 0f);
		con.addv();
		s = 1;
	}

	public void ongroundd(int gro)
	{
		onground = gro;
	}

	/// <summary>
	/// Startup stage at frame 50: the body is made kinematic and posed with extendgrab.
	/// </summary>
	private void pose()
	{
		gameObject.rigidbody.isKinematic = true;
		extendgrab();
	}

	/// <summary>
	/// Startup stage at frame 100: con.setpos runs between nfree and free, and the figure is then
	/// stood.
	/// </summary>
	private void storepose()
	{
		con.nfree();
		con.setpos();
		con.free();
		stand();
	}

	private void pose2()
	{
		gameObject.rigidbody.isKinematic = true;
		stand();
	}

	/// <summary>
	/// Startup stage at frame 170: con.setstand runs between nfree and free.
	/// </summary>
	private void storepose2()
	{
		con.nfree();
		con.setstand();
		con.free();
		stand();
	}

	/// <summary>
	/// Resets the controller and pose, stops the alternating-pose loop, resets geth, and re-enables
	/// input by setting inputenable to 0.
	/// </summary>
	public void reseter()
	{
		con.reset();
		stand();
		t = 0;
		p = 0;
		s = 0;
		c = 0;
		con.free();
		coll.gameObject.GetComponent<geth>().resett();
		inputenable = 0;
	}

	/// <summary>
	/// Attaches only when not already hanging and when x is 1. Both hands get a hinge to the bar's
	/// rigidbody, anchored 1 unit below the hand. The bar-side anchors sit 0.3 apart on each side
	/// of the bar's local y, and both hinges swing about x. The bar must have a rigidbody, and this
	/// object needs an AudioSource for audio.Play.
	/// </summary>
	public void grab(string bar)
	{
		barname = bar;
		cyl = GameObject.Find(bar);
		if (pp == 0)
		{
			if (x == 1)
			{
				bhsc();
				con.handr.AddComponent<HingeJoint>();
				con.handl.AddComponent<HingeJoint>();
				rhj = con.handr.GetComponent<HingeJoint>();
				lhj = con.handl.GetComponent<HingeJoint>();
				rhj.connectedBody = cyl.rigidbody;
				lhj.connectedBody = cyl.rigidbody;
				rhj.autoConfigureConnectedAnchor = false;
				lhj.autoConfigureConnectedAnchor = false;
				rhj.anchor = new Vector3(0f, -1f, 0f);
				lhj.anchor = new Vector3(0f, -1f, 0f);
				rhj.connectedAnchor = new Vector3(-1f, -0.3f, 0f);
				lhj.connectedAnchor = new Vector3(-1f, 0.3f, 0f);
				rhj.axis = new Vector3(1f, 0f, 0f);
				lhj.axis = new Vector3(1f, 0f, 0f);
				audio.Play();
				pp = 1;
			}
		}
	}

	/// <summary>
	/// Destroying the hinges frees the hands. Clearing pp returns E, W and R to their non-hanging
	/// actions.
	/// </summary>
	private void release()
	{
		Destroy(rhj);
		Destroy(lhj);
		pp = 0;
		barname = string.Empty;
	}

	/// <summary>
	/// Each pose below overwrites the controller's targets and then calls con.implement(). Fields a
	/// pose does not write keep their previous values. spread, corkout, outt, frontback and extendd
	/// also zero sy, uray and ulay.
	/// </summary>
	public void spread()
	{
		con.lul = 0f;
		con.lulc = -30f;
		con.rul = 90f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -70f;
		con.lll = 0f;
		con.lllc = -50f;
		con.rf = 0f;
		con.rfc = 0f;
		con.lf = 0f;
		con.lfc = 0f;
		con.urah = 0f;
		con.ural = 0f;
		con.ulah = 0f;
		con.ulal = 0f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.urlegx = -15f;
		con.ullegx = 15f;
		con.lrlegx = 15f;
		con.lllegx = 15f;
		con.rfootx = -15f;
		con.lfootx = 0f;
		con.spine1x = 0f;
		con.ularmx = 0f;
		con.lllarmx = 0f;
		con.urarmx = 0f;
		con.lrarmx = 0f;
		con.ruarmy = 0f;
		con.luarmy = 0f;
		con.spine1y = 0f;
		con.sy = 0f;
		con.uray = 0f;
		con.ulay = 0f;
		con.implement();
	}

	/// <summary>
	/// corkout is the airborne pose for R or l release. outt replaces it 20 steps later unless the
	/// countdown is cancelled.
	/// </summary>
	public void corkout()
	{
		con.lul = 80f;
		con.lulc = 0f;
		con.rul = 0f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = 0f;
		con.lll = 0f;
		con.lllc = -34.6f;
		con.rf = 0f;
		con.rfc = -40f;
		con.lf = 0f;
		con.lfc = 0f;
		con.urah = 90f;
		con.ural = 0f;
		con.ulah = 90f;
		con.ulal = 0f;
		con.lrah = 91f;
		con.lral = 0f;
		con.llah = 91f;
		con.llal = 0f;
		con.sh = 20f;
		con.sl = 0f;
		con.urlegx = 20f;
		con.ullegx = -20f;
		con.lrlegx = -20f;
		con.lllegx = 20f;
		con.rfootx = 22f;
		con.lfootx = 0f;
		con.spine1x = -10f;
		con.ularmx = -10f;
		con.lllarmx = -10f;
		con.urarmx = -10f;
		con.lrarmx = -10f;
		con.ruarmy = 0f;
		con.luarmy = 0f;
		con.spine1y = 0f;
		con.sy = 0f;
		con.uray = 0f;
		con.ulay = 0f;
		con.implement();
	}

	public void outt()
	{
		con.lul = 90f;
		con.lulc = 0f;
		con.rul = 90f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -40f;
		con.lll = 0f;
		con.lllc = -40f;
		con.rf = 0f;
		con.rfc = 0f;
		con.lf = 0f;
		con.lfc = 0f;
		con.urah = 90f;
		con.ural = 15f;
		con.ulah = 90f;
		con.ulal = 15f;
		con.lrah = 91f;
		con.lral = 0f;
		con.llah = 91f;
		con.llal = 0f;
		con.sh = 20f;
		con.sl = 0f;
		con.urlegx = 10f;
		con.ullegx = 10f;
		con.lrlegx = 10f;
		con.lllegx = 10f;
		con.rfootx = 0f;
		con.lfootx = 0f;
		con.spine1x = -10f;
		con.ularmx = 10f;
		con.lllarmx = 10f;
		con.urarmx = 10f;
		con.lrarmx = 10f;
		con.ruarmy = 0f;
		con.luarmy = 0f;
		con.spine1y = 0f;
		con.sy = 0f;
		con.uray = 0f;
		con.ulay = 0f;
		con.implement();
	}

	/// <summary>
	/// bhsset and bhsss differ from the other hanging poses in their larger upper-arm and shoulder
	/// angles. Neither writes the y-axis fields.
	/// </summary>
	public void bhsset()
	{
		con.urlegx = -8f;
		con.ullegx = -8f;
		con.lrlegx = 8f;
		con.lllegx = 8f;
		con.rfootx = -8f;
		con.lfootx = -8f;
		con.urarmx = 10f;
		con.ularmx = 10f;
		con.lrarmx = 0f;
		con.lllarmx = 0f;
		con.spine1x = -10f;
		con.lul = 120f;
		con.lulc = 0f;
		con.rul = 120f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -120f;
		con.lll = 0f;
		con.lllc = -120f;
		con.rf = 30f;
		con.rfc = -45f;
		con.lf = 30f;
		con.lfc = -45f;
		con.urah = 120f;
		con.ural = 10f;
		con.ulah = 120f;
		con.ulal = 10f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 10f;
		con.sl = -10f;
		con.implement();
	}

	public void bhsss()
	{
		con.urlegx = 22f;
		con.ullegx = 22f;
		con.lrlegx = -20f;
		con.lllegx = -20f;
		con.rfootx = 12f;
		con.lfootx = 12f;
		con.urarmx = -8f;
		con.ularmx = -8f;
		con.lrarmx = 0f;
		con.lllarmx = 0f;
		con.spine1x = -20f;
		con.lul = 120f;
		con.lulc = 0f;
		con.rul = 120f;
		con.rulc = 0f;
		con.rll = -75f;
		con.rllc = -120f;
		con.lll = -75f;
		con.lllc = -120f;
		con.rf = 30f;
		con.rfc = -35f;
		con.lf = 30f;
		con.lfc = -35f;
		con.urah = 130f;
		con.ural = -30f;
		con.ulah = 130f;
		con.ulal = -30f;
		con.lrah = 40f;
		con.lral = 40f;
		con.llah = 40f;
		con.llal = 40f;
		con.sh = 45f;
		con.sl = -10f;
		con.implement();
	}

	/// <summary>
	/// Bends the spine to -30 and the knees to -60 with the hips at 120.
	/// </summary>
	public void frontback()
	{
		con.lul = 120f;
		con.lulc = -20f;
		con.rul = 120f;
		con.rulc = -20f;
		con.rll = -60f;
		con.rllc = -100f;
		con.lll = -60f;
		con.lllc = -100f;
		con.rf = 0f;
		con.rfc = -40f;
		con.lf = 0f;
		con.lfc = -40f;
		con.urah = 20f;
		con.ural = 0f;
		con.ulah = 20f;
		con.ulal = 0f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 30f;
		con.sl = 0f;
		con.urlegx = 18f;
		con.ullegx = 18f;
		con.lrlegx = -18f;
		con.lllegx = -18f;
		con.rfootx = 20f;
		con.lfootx = 20f;
		con.spine1x = -30f;
		con.ularmx = -5f;
		con.lllarmx = 0f;
		con.urarmx = -5f;
		con.lrarmx = 0f;
		con.ruarmy = 0f;
		con.luarmy = 0f;
		con.spine1y = 0f;
		con.sy = 0f;
		con.uray = 0f;
		con.ulay = 0f;
		con.implement();
	}

	/// <summary>
	/// Zeroes the leg, arm and spine x values and sets symmetric ±10 values for the upper and lower
	/// legs. It leaves sy, uray and ulay as they were.
	/// </summary>
	private void stand()
	{
		con.urlegx = 0f;
		con.ullegx = 0f;
		con.lrlegx = 0f;
		con.lllegx = 0f;
		con.rfootx = 0f;
		con.lfootx = 0f;
		con.urarmx = 0f;
		con.ularmx = 0f;
		con.lrarmx = 0f;
		con.lllarmx = 0f;
		con.spine1x = 0f;
		con.spine1y = 0f;
		con.ruarmy = 0f;
		con.luarmy = 0f;
		con.lul = 10f;
		con.lulc = 10f;
		con.rul = 10f;
		con.rulc = 10f;
		con.rll = -10f;
		con.rllc = -10f;
		con.lll = -10f;
		con.lllc = -10f;
		con.rf = 0f;
		con.rfc = 0f;
		con.lf = 0f;
		con.lfc = 0f;
		con.urah = 0f;
		con.ural = 0f;
		con.ulah = 0f;
		con.ulal = 0f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.implement();
	}

	/// <summary>
	/// bhssetup and bhs are the two alternating loop poses. They differ only in the signs of the
	/// leg, foot and upper-arm x values, which swing the limbs back and forth.
	/// </summary>
	public void bhssetup()
	{
		con.urlegx = 14f;
		con.ullegx = -14f;
		con.lrlegx = -14f;
		con.lllegx = 14f;
		con.rfootx = 10f;
		con.lfootx = -10f;
		con.urarmx = -10f;
		con.ularmx = 10f;
		con.lrarmx = -10f;
		con.lllarmx = -10f;
		con.spine1x = 0f;
		con.lul = 80f;
		con.lulc = -20f;
		con.rul = 80f;
		con.rulc = -20f;
		con.rll = -10f;
		con.rllc = -120f;
		con.lll = -10f;
		con.lllc = -120f;
		con.rf = 20f;
		con.rfc = -5f;
		con.lf = 20f;
		con.lfc = -5f;
		con.urah = 50f;
		con.ural = -50f;
		con.ulah = 50f;
		con.ulal = -50f;
		con.lrah = 90f;
		con.lral = 0f;
		con.llah = 90f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.implement();
	}

	private void bhs()
	{
		con.urlegx = -14f;
		con.ullegx = 14f;
		con.lrlegx = 14f;
		con.lllegx = -14f;
		con.rfootx = -10f;
		con.lfootx = 10f;
		con.urarmx = 10f;
		con.ularmx = -10f;
		con.lrarmx = -10f;
		con.lllarmx = -10f;
		con.spine1x = 0f;
		con.lul = 80f;
		con.lulc = -20f;
		con.rul = 80f;
		con.rulc = -20f;
		con.rll = -10f;
		con.rllc = -120f;
		con.lll = -10f;
		con.lllc = -120f;
		con.rf = 20f;
		con.rfc = -5f;
		con.lf = 20f;
		con.lfc = -5f;
		con.urah = 50f;
		con.ural = -50f;
		con.ulah = 50f;
		con.ulal = -50f;
		con.lrah = 90f;
		con.lral = 0f;
		con.llah = 90f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.implement();
	}

	/// <summary>
	/// leftup and rightup mirror each other: the raised side's upper leg goes to 120 and the other
	/// to 70.
	/// </summary>
	private void leftup()
	{
		con.urlegx = -14f;
		con.ullegx = -14f;
		con.lrlegx = -14f;
		con.lllegx = -14f;
		con.rfootx = 10f;
		con.lfootx = 10f;
		con.urarmx = -10f;
		con.ularmx = -10f;
		con.lrarmx = -10f;
		con.lllarmx = -10f;
		con.spine1x = -20f;
		con.lul = 120f;
		con.lulc = -10f;
		con.rul = 70f;
		con.rulc = -10f;
		con.rll = -20f;
		con.rllc = -120f;
		con.lll = -30f;
		con.lllc = -120f;
		con.rf = 20f;
		con.rfc = -5f;
		con.lf = 20f;
		con.lfc = -5f;
		con.urah = 50f;
		con.ural = -50f;
		con.ulah = 50f;
		con.ulal = -50f;
		con.lrah = 90f;
		con.lral = 0f;
		con.llah = 90f;
		con.llal = 0f;
		con.sh = 40f;
		con.sl = 15f;
		con.implement();
	}

	private void rightup()
	{
		con.urlegx = -14f;
		con.ullegx = 14f;
		con.lrlegx = -14f;
		con.lllegx = -14f;
		con.rfootx = -10f;
		con.lfootx = 10f;
		con.urarmx = 10f;
		con.ularmx = -10f;
		con.lrarmx = -10f;
		con.lllarmx = -10f;
		con.spine1x = -20f;
		con.lul = 70f;
		con.lulc = -10f;
		con.rul = 120f;
		con.rulc = -10f;
		con.rll = -30f;
		con.rllc = -120f;
		con.lll = -20f;
		con.lllc = -120f;
		con.rf = 20f;
		con.rfc = -5f;
		con.lf = 20f;
		con.lfc = -5f;
		con.urah = 50f;
		con.ural = -50f;
		con.ulah = 50f;
		con.ulal = -50f;
		con.lrah = 90f;
		con.lral = 0f;
		con.llah = 90f;
		con.llal = 0f;
		con.sh = 40f;
		con.sl = 15f;
		con.implement();
	}

	/// <summary>
	/// extend and extend1 differ only in foot values. extend1, used on Q release when standing,
	/// keeps the feet at 10 and 20/-20 rather than extend's 24, 22 and 40/-60.
	/// </summary>
	private void extend()
	{
		con.urlegx = 24f;
		con.ullegx = 22f;
		con.lrlegx = -24f;
		con.lllegx = -22f;
		con.rfootx = 24f;
		con.lfootx = 22f;
		con.urarmx = -13f;
		con.ularmx = -13f;
		con.lrarmx = -5f;
		con.lllarmx = -5f;
		con.spine1x = 10f;
		con.lul = 120f;
		con.lulc = 0f;
		con.rul = 120f;
		con.rulc = 0f;
		con.rll = -10f;
		con.rllc = -120f;
		con.lll = -10f;
		con.lllc = -120f;
		con.rf = 40f;
		con.rfc = -60f;
		con.lf = 40f;
		con.lfc = -60f;
		con.urah = 100f;
		con.ural = -30f;
		con.ulah = 100f;
		con.ulal = -30f;
		con.lrah = 45f;
		con.lral = 0f;
		con.llah = 45f;
		con.llal = 0f;
		con.sh = 40f;
		con.sl = -30f;
		con.implement();
	}

	private void extend1()
	{
		con.urlegx = 24f;
		con.ullegx = 22f;
		con.lrlegx = -24f;
		con.lllegx = -22f;
		con.rfootx = 10f;
		con.lfootx = 10f;
		con.urarmx = -13f;
		con.ularmx = -13f;
		con.lrarmx = -5f;
		con.lllarmx = -5f;
		con.spine1x = 10f;
		con.lul = 120f;
		con.lulc = 0f;
		con.rul = 120f;
		con.rulc = 0f;
		con.rll = -10f;
		con.rllc = -120f;
		con.lll = -10f;
		con.lllc = -120f;
		con.rf = 20f;
		con.rfc = -20f;
		con.lf = 20f;
		con.lfc = -20f;
		con.urah = 100f;
		con.ural = -30f;
		con.ulah = 100f;
		con.ulal = -30f;
		con.lrah = 45f;
		con.lral = 0f;
		con.llah = 45f;
		con.llal = 0f;
		con.sh = 40f;
		con.sl = -30f;
		con.implement();
	}

	/// <summary>
	/// Applied at startup frame 50, with the hips at 142 and the feet at 73.
	/// </summary>
	public void extendgrab()
	{
		con.urlegx = -10f;
		con.ullegx = -10f;
		con.lrlegx = 10f;
		con.lllegx = 10f;
		con.rfootx = 10f;
		con.lfootx = 10f;
		con.urarmx = -5f;
		con.ularmx = -5f;
		con.lrarmx = -5f;
		con.lllarmx = -5f;
		con.spine1x = 0f;
		con.lul = 142f;
		con.lulc = 0f;
		con.rul = 142f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -130f;
		con.lll = 0f;
		con.lllc = -130f;
		con.rf = 40f;
		con.rfc = 73f;
		con.lf = 40f;
		con.lfc = 73f;
		con.urah = 100f;
		con.ural = -30f;
		con.ulah = 100f;
		con.ulal = -30f;
		con.lrah = 45f;
		con.lral = 0f;
		con.llah = 45f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.implement();
	}

	private void ljump()
	{
		con.urlegx = 20f;
		con.ullegx = -14f;
		con.lrlegx = -20f;
		con.lllegx = 14f;
		con.rfootx = 15f;
		con.lfootx = -10f;
		con.urarmx = -10f;
		con.ularmx = 10f;
		con.lrarmx = -10f;
		con.lllarmx = -10f;
		con.spine1x = 0f;
		con.lul = 100f;
		con.lulc = 0f;
		con.rul = 100f;
		con.rulc = 0f;
		con.rll = -80f;
		con.rllc = -120f;
		con.lll = -100f;
		con.lllc = -120f;
		con.rf = 20f;
		con.rfc = -5f;
		con.lf = 20f;
		con.lfc = -5f;
		con.urah = 50f;
		con.ural = -50f;
		con.ulah = 50f;
		con.ulal = -50f;
		con.lrah = 90f;
		con.lral = 0f;
		con.llah = 90f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.implement();
	}

	/// <summary>
	/// The W jump pose. ljump is its opposite-leg counterpart with different arm and knee values.
	/// </summary>
	private void rjump()
	{
		con.urlegx = -14f;
		con.ullegx = 20f;
		con.lrlegx = 14f;
		con.lllegx = -20f;
		con.rfootx = -10f;
		con.lfootx = 15f;
		con.urarmx = -18f;
		con.ularmx = -18f;
		con.lrarmx = -15f;
		con.lllarmx = -15f;
		con.spine1x = 0f;
		con.lul = 30f;
		con.lulc = 0f;
		con.rul = 100f;
		con.rulc = 0f;
		con.rll = -100f;
		con.rllc = -120f;
		con.lll = -70f;
		con.lllc = -100f;
		con.rf = 20f;
		con.rfc = -20f;
		con.lf = 20f;
		con.lfc = -5f;
		con.urah = 120f;
		con.ural = -50f;
		con.ulah = 120f;
		con.ulal = -50f;
		con.lrah = 20f;
		con.lral = 0f;
		con.llah = 20f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.implement();
	}

	/// <summary>
	/// The Q tuck pose: hips at 100 and knees at -120.
	/// </summary>
	private void tuck()
	{
		con.urlegx = -15f;
		con.ullegx = -15f;
		con.lrlegx = 15f;
		con.lllegx = 15f;
		con.rfootx = -10f;
		con.lfootx = -10f;
		con.urarmx = 10f;
		con.ularmx = 10f;
		con.lrarmx = -10f;
		con.lllarmx = -10f;
		con.spine1x = 10f;
		con.lul = 100f;
		con.lulc = 0f;
		con.rul = 100f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -120f;
		con.lll = 0f;
		con.lllc = -120f;
		con.rf = 30f;
		con.rfc = -35f;
		con.lf = 30f;
		con.lfc = -35f;
		con.urah = 120f;
		con.ural = 0f;
		con.ulah = 120f;
		con.ulal = 0f;
		con.lrah = 90f;
		con.lral = 0f;
		con.llah = 90f;
		con.llal = 0f;
		con.sh = 30f;
		con.sl = -40f;
		con.implement();
	}

	/// <summary>
	/// bhscc is close to bhsc but has the hips at 130 and the upper arms at -30.
	/// </summary>
	public void bhscc()
	{
		con.urlegx = -10f;
		con.ullegx = -10f;
		con.lrlegx = 10f;
		con.lllegx = 10f;
		con.rfootx = -5f;
		con.lfootx = -5f;
		con.urarmx = -8f;
		con.ularmx = -8f;
		con.lrarmx = 0f;
		con.lllarmx = 0f;
		con.spine1x = -15f;
		con.lul = 130f;
		con.lulc = 0f;
		con.rul = 130f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -120f;
		con.lll = 0f;
		con.lllc = -120f;
		con.rf = 28f;
		con.rfc = -45f;
		con.lf = 28f;
		con.lfc = -45f;
		con.urah = 120f;
		con.ural = -30f;
		con.ulah = 120f;
		con.ulal = -30f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 30f;
		con.sl = -10f;
		con.implement();
	}

	public void extendd()
	{
		con.lul = 120f;
		con.lulc = 0f;
		con.rul = 120f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -120f;
		con.lll = 0f;
		con.lllc = -120f;
		con.rf = 0f;
		con.rfc = -60f;
		con.lf = 0f;
		con.lfc = -60f;
		con.urah = 120f;
		con.ural = 0f;
		con.ulah = 120f;
		con.ulal = 0f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 0f;
		con.sl = 0f;
		con.urlegx = 22f;
		con.ullegx = 22f;
		con.lrlegx = -22f;
		con.lllegx = -22f;
		con.rfootx = 20f;
		con.lfootx = 20f;
		con.spine1x = 0f;
		con.ularmx = -10f;
		con.lllarmx = 0f;
		con.urarmx = -10f;
		con.lrarmx = 0f;
		con.ruarmy = 0f;
		con.luarmy = 0f;
		con.spine1y = 0f;
		con.sy = 0f;
		con.uray = 0f;
		con.ulay = 0f;
		con.implement();
	}

	/// <summary>
	/// bhss and bhsc are the hanging poses for E release and E press. Their spine and upper-arm x
	/// values have opposite signs, ±12 and ±16.
	/// </summary>
	public void bhss()
	{
		con.urlegx = -5f;
		con.ullegx = -5f;
		con.lrlegx = -5f;
		con.lllegx = -5f;
		con.rfootx = 0f;
		con.lfootx = 0f;
		con.urarmx = 16f;
		con.ularmx = 16f;
		con.lrarmx = 0f;
		con.lllarmx = 0f;
		con.spine1x = 12f;
		con.lul = 50f;
		con.lulc = 0f;
		con.rul = 50f;
		con.rulc = 0f;
		con.rll = 0f;
		con.rllc = -120f;
		con.lll = 0f;
		con.lllc = -120f;
		con.rf = 30f;
		con.rfc = -35f;
		con.lf = 30f;
		con.lfc = -35f;
		con.urah = 120f;
		con.ural = 0f;
		con.ulah = 120f;
		con.ulal = 0f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 30f;
		con.sl = -30f;
		con.implement();
	}

	public void bhsc()
	{
		con.urlegx = 4f;
		con.ullegx = 4f;
		con.lrlegx = -5f;
		con.lllegx = -5f;
		con.rfootx = 5f;
		con.lfootx = 5f;
		con.urarmx = -16f;
		con.ularmx = -16f;
		con.lrarmx = 0f;
		con.lllarmx = 0f;
		con.spine1x = -12f;
		con.lul = 50f;
		con.lulc = 0f;
		con.rul = 50f;
		con.rulc = 0f;
		con.rll = -20f;
		con.rllc = -120f;
		con.lll = -20f;
		con.lllc = -120f;
		con.rf = 30f;
		con.rfc = -35f;
		con.lf = 30f;
		con.lfc = -35f;
		con.urah = 120f;
		con.ural = 0f;
		con.ulah = 120f;
		con.ulal = 0f;
		con.lrah = 0f;
		con.lral = 0f;
		con.llah = 0f;
		con.llal = 0f;
		con.sh = 30f;
		con.sl = -30f;
		con.implement();
	}

	public void balshort()
	{
	}
}
