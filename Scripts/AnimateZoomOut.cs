/*
 * Each frame eases the main camera's field of view toward TargetFOV, or toward 30 once
 * CollisionScript reports the level cleared.
 */
using UnityEngine;

public class AnimateZoomOut : MonoBehaviour
{
	public float TargetFOV = 60.0f;
	 float levelClearZoom = 30.0f;
	public float Speed = 1.0f;
	public   void Update ()
	{
		if (!CollisionScript.isLevelClear)
			Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, TargetFOV, Speed * Time.deltaTime);
		
		// On level clear zoom on bheem
		if (CollisionScript.isLevelClear)
			Camera.main.fieldOfView = Mathf.Lerp (Camera.main.fieldOfView, levelClearZoom, Speed * Time.deltaTime);
	}
}
