/*
 * Moves the object along a spline through pathObject's children. Start copies their world
 * positions in child order, and Update passes them to Spline.MoveOnPath with t, which holds
 * progress between frames.
 */
using UnityEngine;

public class CustomPath : MonoBehaviour {

	public Vector3[] paths;

	float t;

	public GameObject pathObject;

	// Use this for initialization
	void Start () 
	{
		paths = new Vector3[pathObject.transform.childCount];

		for (int i = 0; i < pathObject.transform.childCount; i++) 
		{
			Debug.Log(pathObject.transform.GetChild(i).position);
			paths[i] = pathObject.transform.GetChild(i).position;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position = Spline.MoveOnPath(paths,transform.position,ref t,40f,100f,
		                                       EasingType.Linear, false, false);
	}
}
