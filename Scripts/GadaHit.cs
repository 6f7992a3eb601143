/*
 * Clears the shared Raycast2D.gadaHit flag once it has stayed set for just over one second, then
 * rearms the timer.
 */
using UnityEngine;

public class GadaHit: MonoBehaviour{

	float timerCount;
	float timerMax = 1.0f;

	public virtual void Start ()
	{
		timerCount = timerMax;
	}

	// Update is called once per frame
	public virtual void Update ()	{
		if(timerCount < 0){
			Raycast2D.gadaHit = false;
			timerCount = timerMax;
		}
		if(Raycast2D.gadaHit){
			timerCount -= Time.deltaTime;
		}
	}
}
