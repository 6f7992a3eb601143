/*
 * Positions and scrolls the level-selection camera horizontally, using PlayerPrefs both as input
 * and as one-shot flags. Start places the camera at the next level to unlock, or at a level-pack
 * marker while a gate is pending. Each frame, Update can pan 0.4 units toward a cleared gate's
 * marker, glide after a fast swipe, and follow finger drags; gliding and dragging only run while
 * ShowInfo is "true".
 */
using UnityEngine;

[System.Serializable()]
public class CameraScroll : MonoBehaviour {
public Vector2 startPosition;
public float startTime;
public float dist;
public float directionDist;
public float angle;
public float duration;
public float speed;


public Vector3 moveCamera;
public int direction;
public GameObject level11Pos;
public GameObject level16Pos;


	public virtual void Start () {
	//start pos code
		if(!PlayerPrefs.HasKey("CamMoveTo11"))PlayerPrefs.SetInt("CamMoveTo11",0);
		if(!PlayerPrefs.HasKey("CamMoveTo16"))PlayerPrefs.SetInt("CamMoveTo16",0);

		int maxLevelClear = PlayerPrefs.GetInt("Unlock");
		int nextLevelToUnlock = maxLevelClear+1;
		// "Unlock" holds the highest cleared level, and 0 keeps the scene position. Example:
		// Unlock 10 gives 11, which targets InAppLevelPack1 while Continue1Clicked and ClearGate1
		// are both 0, and otherwise Level11.
		if(maxLevelClear!=0)
		{
			float trPosX;
			if(nextLevelToUnlock==11 && PlayerPrefs.GetInt("Continue1Clicked")==0 && PlayerPrefs.GetInt("ClearGate1")==0)trPosX = GameObject.Find("InAppLevelPack1").transform.position.x;
			else if(nextLevelToUnlock==16 && PlayerPrefs.GetInt("Continue2Clicked")==0 && PlayerPrefs.GetInt("ClearGate2")==0)trPosX = GameObject.Find("InAppLevelPack2").transform.position.x;
			else trPosX = GameObject.Find("Level"+nextLevelToUnlock).transform.position.x;

			Vector3 tempPos = this.gameObject.transform.position;
			tempPos.x = trPosX;
			this.gameObject.transform.position = tempPos;

		}
	}


	public virtual void Update () {
	
if(PlayerPrefs.GetInt("CamMoveTo11")==0 && PlayerPrefs.GetInt("ClearGate1")==1)
{

	// The flag is set on the first frame the camera reaches the marker, but that frame still adds
	// its 0.4 step.
	if(this.gameObject.transform.position.x<level11Pos.transform.position.x){}
		else PlayerPrefs.SetInt("CamMoveTo11",1);




	float tempPos = (this.gameObject.transform.position.x + 0.4f);
			Vector3 newPos = this.gameObject.transform.position;
			newPos.x = tempPos;
			this.gameObject.transform.position = newPos;
}

		
if(PlayerPrefs.GetInt("CamMoveTo16")==0 && PlayerPrefs.GetInt("ClearGate2")==1)
{
	if(this.gameObject.transform.position.x<level16Pos.transform.position.x){}
		else PlayerPrefs.SetInt("CamMoveTo16",1);


	float tempPos = (this.gameObject.transform.position.x + 0.4f);
			Vector3 newPos = this.gameObject.transform.position;
			newPos.x = tempPos;
			this.gameObject.transform.position = newPos;
}


if(PlayerPrefs.GetString("ShowInfo")=="true") {
	if(direction!=0)
	{
		if(speed>0)
		{
		if(direction==1)
		{
			// Each frame moves speed×0.001 units and then lowers speed by 100, so a speed of 600
			// glides 0.6+0.5+0.4+0.3+0.2+0.1 = 2.1 units.
			transform.position+=(Vector3)(Vector2.left*speed*0.001f);
			speed-=100;
		}
		else if(direction==2)
		{
			transform.position+=(Vector3)(Vector2.right*speed*0.001f);
			speed-=100;
		}
	}
}
}



	if(PlayerPrefs.GetString("ShowInfo")=="true"){
		for(int i=0;i<Input.touchCount;i++)
		{
			if(Input.GetTouch(i).phase==TouchPhase.Moved)
			{
			Vector2 touchDeltaPosition = Input.GetTouch(i).deltaPosition;
			transform.Translate(-touchDeltaPosition.x * 10f * Time.deltaTime, 0, 0);
			
			Vector2 endPos = Input.GetTouch(i).position;
			// This is measured from the Began point on every Moved event. Over 50 pixels at over
			// 500 pixels per second sets direction: 1 when the finger moves right (glide left), 2
			// when it moves left.
			Vector2 dif = (endPos-startPosition);
				
				dist = Mathf.Sqrt(Mathf.Pow(dif.x,2)+Mathf.Pow(dif.y,2));
				angle = Mathf.Atan(dif.y/dif.x)*57.29578f;
				duration = Time.time - startTime;
				speed = dist / duration;
				if(startPosition.x<endPos.x){
					if(angle<0)angle*=1;
					if(dist>50 && speed>500) direction = 1;
				}
				if(startPosition.x>endPos.x){
					if(angle<0)angle*=1;
					if(dist>50 && speed>500) direction = 2;
				}	
			}

			if(Input.GetTouch(i).phase==TouchPhase.Began)
			{
				startPosition=Input.GetTouch(i).position;
				startTime = Time.time;
			}
		}
	}
	
	}
}
