/*
 * Sets the static onlyTouch flag when a touch begins on a 3D collider tagged JumpCaller. Touches
 * are ignored while paused, after level clear or after a collision, and this class only clears the
 * flag in Start.
 */
using UnityEngine;

[System.Serializable()]
public class DetectTouch : MonoBehaviour {
	public GameObject touchObject;
	//Detect Tap
	public static bool onlyTouch;
	public static int	lastTapTime;
	private float tapSpeed = 0.8f;
	public static bool doubleTap;

	public virtual void Start () {
		onlyTouch = false;
		touchObject = this.gameObject;
		touchObject.SetActive(true);
		lastTapTime = 0;
	}


	public virtual void Update () {
		
	for(int i=0;i<Input.touchCount;i++)
	{	
		if(Input.GetTouch(i).phase==TouchPhase.Began)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			RaycastHit hit = new RaycastHit();

			if(Physics.Raycast(ray,out hit,1000) && (!onlyTouch) && hit.collider.tag == "JumpCaller" && !UIScript.isPaused && !CollisionScript.isLevelClear && !JumpOnClick.isCollided)
			{
				onlyTouch = true;
			}
		}
	}
	
	}
}
