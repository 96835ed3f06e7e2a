/*
 * Makes the rigidbody kinematic at start, so physics forces stop moving it.
 */
using UnityEngine;

public class DeerAnimator : MonoBehaviour
{
    protected void Start()
    {
        gameObject.rigidbody.isKinematic = true;
    }

    protected void Update()
    {
    }
}
