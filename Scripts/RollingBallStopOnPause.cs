/*
 * Makes the Rigidbody2D kinematic, halting physics motion, while ActiveInactive.isTimer is false,
 * and dynamic otherwise.
 */
using UnityEngine;

public class RollingBallStopOnPause : MonoBehaviour
{
    public virtual void Update()
    {
        if (!ActiveInactive.isTimer)
            this.gameObject.GetComponent<Rigidbody2D>().isKinematic = true;

        else
            this.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
    }
}
