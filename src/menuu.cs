/*
 * Menu touch handling: a touch that begins on e loads scene 1, and one that begins on w loads
 * scene 2. Both textures start tinted at 10% alpha.
 */
using UnityEngine;

public class menuu : MonoBehaviour
{
	private controller con;
	public GameObject replay;
	public GameObject e;
	public GameObject w;
	private Color ecolor;
	private Color wcolor;
	private Color rcolor;
	void Start ()
	{
		// Scene lookups by name replace any values assigned to e and w.
		e = GameObject.Find("e");
		w = GameObject.Find("w");
		con = GetComponent<controller>();
		ecolor = Color.white;
		ecolor.a = 0.1f;
		wcolor = Color.black;
		wcolor.a = 0.1f;
		rcolor = Color.yellow;
		rcolor.a = 0.1f;
		e.guiTexture.color = ecolor;
		w.guiTexture.color = wcolor;
	}

	void Update ()
	{
		if (Input.touchCount > 0){
			for(int i = 0; i < Input.touchCount; i++){
				if(e.guiTexture.HitTest(Input.touches[i].position)){
					// Only TouchPhase.Began counts, so a touch that starts elsewhere and then
					// moves onto a texture does nothing.
					if (Input.GetTouch(i).phase == TouchPhase.Began) {
						Application.LoadLevel(1);
					}
				}
				if(w.guiTexture.HitTest(Input.touches[i].position)){
					if (Input.GetTouch(i).phase == TouchPhase.Began) {
						Application.LoadLevel(2);
					}
				}
			}
		}
	}
}
