/*
 * Makes this object's material and each direct child's material white at 30% opacity on start.
 */
using UnityEngine;

public class alpha : MonoBehaviour
{
    void Start()
    {
		gameObject.renderer.material.color=new Color(1,1,1,0.3f);
		foreach (Transform child in transform)
        {
            child.gameObject.renderer.material.color=new Color(1,1,1,0.3f);
        }
    }

}
