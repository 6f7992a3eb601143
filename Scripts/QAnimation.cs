/*
 * Plays the PlayBtnScale Animator state every frame while the public AnimationPlayed flag is true;
 * Start clears the flag and fetches the Animator.
 */
using UnityEngine;

public class QAnimation : MonoBehaviour
{
    public Animator animShadow;
    public bool AnimationPlayed;

    public virtual void Start()
    {
        AnimationPlayed = false;
        animShadow = GetComponent("Animator") as Animator;
    }

    public virtual void Update()
    {
        if (AnimationPlayed)
        {
            animShadow.Play("PlayBtnScale");
        }
    }
}
