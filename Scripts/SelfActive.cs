/*
 * Shows the countdown object every frame while ActiveInactive.isTimer is false, and hides it while
 * the flag is true.
 */
using System;
using UnityEngine;

[Serializable]
public class SelfActive : MonoBehaviour
{
    public GameObject countDown;

    public virtual void Update()
    {
        if (!ActiveInactive.isTimer)
            countDown.SetActive(true);
        else
            countDown.SetActive(false);
    }
}
