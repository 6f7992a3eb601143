/*
 * Plays the BtnAnimLoop Animator state every frame while the public AnimationPlayed flag is true;
 * Start clears the flag and fetches the Animator.
 */
using UnityEngine;

public class QAnimation1 : MonoBehaviour
{
    public Animator anim;
    public bool AnimationPlayed;

    public virtual void Start()
    {
        AnimationPlayed = false;
        anim = GetComponent("Animator") as Animator;
    }

    public virtual void Update()
    {
        if (AnimationPlayed)
        {
            anim.Play("BtnAnimLoop");
        }
    }
}
