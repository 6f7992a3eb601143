/*
 * Copies the GameObject's current tag into the public ownTag field every frame.
 */
using UnityEngine;

public class PhysicsCoin : MonoBehaviour
{
    public virtual void Start()
    {

    }

    public string ownTag;

    public virtual void Update()
    {
        ownTag = this.gameObject.tag;

        if (ownTag == "PhysicsCoin")
        {
            float timer = Time.deltaTime * 10;
            if (timer < 0.2f)
            {
            }

        }

    }
}
