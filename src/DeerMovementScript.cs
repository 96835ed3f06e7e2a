/*
 * Starts each deer moving in a straight line to its target. After the delay, each deers[i] stops
 * its first child's animation and tweens to movePos[i] at two units per second.
 */
using UnityEngine;
using System.Collections;

public class DeerMovementScript : MonoBehaviour {
	
	public Transform[] deers;
	
	public Vector3[] movePos;
	
	public Transform[] fleePoint;

	public  bool doAlert=false;

	
	// Use this for initialization
	void Start () 
	{
		StartCoroutine (startMoving (0.0f));
	}
	
	/// <summary>
	/// Pairs deers and movePos by index, so movePos needs at least as many entries as deers.
	/// </summary>
	IEnumerator startMoving(float delay)
	{
		yield return new WaitForSeconds(delay);

		for (int i=0; i<deers.Length; i++) 
		{
			Transform deer=deers[i];

			deer.GetChild(0).animation.Stop();
			Vector3 pos=movePos[i];
			
			float dist=Vector3.Distance(deer.position,pos);
			
			float velocity=2f;
			
			// Time is distance over 2, so 10 units gives a 5 second linear move.
			float moveTime=dist/velocity;

			iTween.MoveTo(deer.gameObject,iTween.Hash("position",pos,"time",moveTime,"easetype",iTween.EaseType.linear));
		}
	}
	
	void startDeerRunning()
	{
		doAlert=false;
	}

	void gameOver()
	{
	}

}
