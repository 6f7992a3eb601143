/*
 * Plays spring or idle clips for the path colour saved in PathColor, switching on the static
 * playSpringAnim flag that other scripts can raise. Start reads the colour once and clears the
 * flag. Each frame, Update picks a clip; while the flag is up it schedules MakeBoolVarOff one second
 * later to drop the flag back to false, and while idle it cancels what is still scheduled.
 */
using System;
using UnityEngine;

[Serializable]
public class SpringAnimation : MonoBehaviour
{
    public Animator anim;

    [NonSerialized]
    public static bool playSpringAnim;

    public string pathColor;

    static SpringAnimation()
    {
        playSpringAnim = false;
    }

    public virtual void MakeBoolVarOff()
    {
        playSpringAnim = false;
    }

    public virtual void Start()
    {
        anim = (Animator)GetComponent("Animator");
        playSpringAnim = false;
        // The colour is read only here, so a change saved later takes effect the next time Start
        // runs.
        pathColor = PlayerPrefs.GetString("PathColor");
        Debug.Log("PathColor :" + pathColor);
    }

    public virtual void Update()
    {
        // Only "Green" and "Brown" are matched, and any other colour plays no clip.
        if (playSpringAnim && pathColor== "Green")
        {
            anim.Play("SpringMotion");
            Invoke("MakeBoolVarOff", 1f);
        }
        if (!playSpringAnim && pathColor== "Green")
        {
            anim.Play("IdleSpring");
            CancelInvoke("MakeBoolVarOff");
        }
        if (playSpringAnim && pathColor== "Brown")
        {
            anim.Play("SpringBrown");
            Invoke("MakeBoolVarOff", 1f);
        }
        if (!playSpringAnim && pathColor== "Brown")
        {
            anim.Play("IdleBrown");
            CancelInvoke("MakeBoolVarOff");
        }
    }
}
