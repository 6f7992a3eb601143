/*
 * Once this star carries the CollectedStar tag, it glides each frame toward the object tagged
 * MoveStar, and its Animator is switched off.
 */
using System;
using UnityEngine;

[Serializable]
public class StarCollect : MonoBehaviour
{
    public GameObject[] CollectedStars;

    public string myTag;

    public virtual void Update()
    {
        myTag = gameObject.tag;
        var moveStar = GameObject.FindGameObjectWithTag("MoveStar");
        if (myTag == "CollectedStar")
        {
            // Lerp by 2.5 × deltaTime closes about 4% of the remaining gap per frame at 60 fps, so
            // the star slows as it nears the target.
            transform.position = Vector3.Lerp(transform.position, moveStar.transform.position, 2.5f * Time.deltaTime);
            gameObject.GetComponent<Animator>().enabled = false;
        }
    }
}
