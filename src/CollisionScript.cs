/*
 * Holds the object in place while it touches something. Update records the position only while no
 * collision is active; during a collision it snaps back to that spot before the usual one-unit
 * forward step.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour
{
	private bool isColliding;

	private Vector3 lastPosition;

	private void Start()
	{
	}

	private void Update()
	{
		if (!isColliding)
		{
			lastPosition = transform.position;
		}
		else
		{
			transform.position = lastPosition;
		}
		transform.Translate(Vector3.forward);
		print(lastPosition);
	}

	private void OnCollisionEnter(Collision collision)
	{
		if (!isColliding)
		{
			isColliding = true;
		}
		foreach (ContactPoint current in collision.contacts)
		{
		}
	}

	private void OnCollisionExit(Collision collisionInfo)
	{
		if (isColliding)
		{
			isColliding = false;
		}
	}
}
