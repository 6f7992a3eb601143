/*
 * Eases this object toward startPos while DailyBonus.tapToLoad is false; once it is true, each
 * physics step schedules DelayPlay two seconds later, which steps the object toward endPos.
 */
using UnityEngine;

public class ReverseAnimDaily : MonoBehaviour
{
    public Transform startPos;
    public Transform endPos;
    public Vector3 startP;

    public ReverseAnimDaily()
    {
        startP = Vector3.down * 5f;
    }

    public virtual void DelayPlay()
    {
        this.transform.position = Vector3.Lerp(this.transform.position, endPos.position, Time.deltaTime * 8);
    }

    public virtual void FixedUpdate()
    {
        if(!DailyBonus.tapToLoad)
            this.transform.position = Vector3.Lerp(this.transform.position, startPos.position, Time.deltaTime * 5);

        if (DailyBonus.tapToLoad)
            Invoke("DelayPlay", 2);
    }
}
