/*
 * Fades this sprite out once DailyBonus.isBlackOff becomes true, starting from the full alpha that
 * Start sets.
 */
using System;
using UnityEngine;

[Serializable]
public class SetBlackOff : MonoBehaviour
{
    public float alphaZero;

    public virtual void Start()
    {
        alphaZero = 1f;
    }

    public virtual void Update()
    {
        if (DailyBonus.isBlackOff)
        {
            // Alpha falls by one per second of frame time, so the sprite reaches zero after about
            // a second.
            alphaZero -= Time.deltaTime;
            var color = gameObject.GetComponent<SpriteRenderer>().color;
            color.a = alphaZero;
            gameObject.GetComponent<SpriteRenderer>().color = color;
        }
    }
}
