/*
 * Runs the daily-bonus screen before the splash scene. Awake seeds a first-run timestamp and a day
 * counter in PlayerPrefs. Start compares the stored time with now, picks the bonus for the
 * counter, shows the menu and schedules the sound, coin and prompt with Invoke, or loads
 * SplashScreen when no bonus is due. Update waits for a tap on TapToContinue, counts down
 * loadTime, then adds bonusAmount to the stored score and loads the splash scene.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

[System.Serializable()]
public class DailyBonus : MonoBehaviour {
	public DateTime currentTimeStamp;
    public DateTime InstallTime;
	public int timeDifference;
	public static int bonusAmount;
	public GameObject[] tick;
	public GameObject[] bonusCoins;
	public GameObject bonusMenu;
	public GameObject blackLayer;
	public GameObject tapToContinue;

	public Vector2 startPosition;
	public Vector2 endPosition;
	public float dist;

	public float loadTime;

	public static bool tapToLoad;
	public static bool isBlackOff;
	public GameObject bonusSound;
	public GameObject tapSound;
	public object BonusSound;

	public int lastDailyBonusAmt=1000;
	
	public  virtual  void  Awake (){
		if(!PlayerPrefs.HasKey("DailyBonusTime"))
		{
			InstallTime = DateTime.Now;
			PlayerPrefs.SetString("DailyBonusTime",InstallTime.ToString());
		}
	
		if(!PlayerPrefs.HasKey("DailyBonusCount"))PlayerPrefs.SetInt("DailyBonusCount",1);
		// Other scripts compare ShowInfo with the string "true".
		if(!PlayerPrefs.HasKey("ShowInfo"))PlayerPrefs.SetString("ShowInfo","false");
	}
	
	
	public virtual void  PlayBonusSound (){
		BonusSound = Instantiate(bonusSound, transform.position, transform.rotation);
	}
	
	public virtual void  PointZoomEffect1 (){
		bonusCoins[0].SetActive(true);
		
	}
	
	public virtual void  PointZoomEffect2 (){
		bonusCoins[1].SetActive(true);
		
	}
	
	public virtual void  PointZoomEffect3 (){
		bonusCoins[2].SetActive(true);
		
	}
	
	public virtual void  PointZoomEffect4 (){
		bonusCoins[3].SetActive(true);
		
	}
	
	public virtual void  PointZoomEffect5 (){
		bonusCoins[4].SetActive(true);
		
	}
	
	public virtual void  TapToContinueObj (){
		tapToContinue.SetActive(true);
		
	}
	
	public virtual void  SetBlackOff (){
		isBlackOff = true;
	}
	
	
	
	public virtual void  Start (){
		lastDailyBonusAmt = PlayerPrefs.GetInt("DailyBonusAmt");
		loadTime = 3.5f;
		tapToLoad = false;
		InstallTime = Convert.ToDateTime(PlayerPrefs.GetString("DailyBonusTime"));
		currentTimeStamp = DateTime.Now;
		TimeSpan span=currentTimeStamp-InstallTime;
		// This is whole seconds since the stored time; a time stored 25 hours ago gives 90000.
		timeDifference = (int)span.TotalSeconds;

		int dailyCount = PlayerPrefs.GetInt("DailyBonusCount");
		// Count 1 marks the first run. It pays 50, moves the counter to 2 and keeps the stored
		// time, so the next bonus needs 24 hours from first launch. With timeDifference near zero
		// and dailyCount 1, neither later branch runs.
		if (dailyCount == 1) {
			bonusAmount = 50;
			bonusMenu.SetActive(true);
			blackLayer.SetActive(true);
			PlayerPrefs.SetInt("DailyBonusCount",PlayerPrefs.GetInt("DailyBonusCount")+1);
			PlayerPrefs.SetString("DailyBonusTime",InstallTime.ToString());

			tick[0].SetActive(true);
			Invoke("PointZoomEffect1", 2f);
			// The staggered delays play the sound at 1.5 s, show the coin at 2 s and show the
			// prompt at 3 s.
			Invoke("PlayBonusSound", 1.5f);
			Invoke("TapToContinueObj", 3f);
		}
		//calculate the differecen in the time stamp 
		
		if(timeDifference >=86400)
		{
			bonusMenu.SetActive(true);
			blackLayer.SetActive(true);
			
			PlayerPrefs.SetInt("DailyBonusCount",PlayerPrefs.GetInt("DailyBonusCount")+1);
			InstallTime = DateTime.Now;
			PlayerPrefs.SetString("DailyBonusTime",InstallTime.ToString());
			
			// The bonus uses the counter read before the increment: 2 pays 100, 3 pays 300, 4 pays
			// 500, and 5 or more pay the stored DailyBonusAmt.
			if(dailyCount == 2)
			{
				bonusAmount = 100;
				Invoke("PointZoomEffect2",2f);
				tick[0].SetActive(true);
				tick[1].SetActive(true);
				// Earlier ticks have their Animator turned off so only the newest tick animates.
				tick[0].gameObject.GetComponent<Animator>().enabled=false;
				
				Invoke("PlayBonusSound",1.5f);
				Invoke("TapToContinueObj",3f);
				
			}
			if(dailyCount == 3)
			{
				bonusAmount = 300;
				Invoke("PointZoomEffect3",2f);
				tick[0].SetActive(true);
				tick[1].SetActive(true);
				tick[2].SetActive(true);
				tick[0].gameObject.GetComponent<Animator>().enabled=false;
				tick[1].gameObject.GetComponent<Animator>().enabled=false;
				Invoke("PlayBonusSound",1.5f);
				Invoke("TapToContinueObj",3f);
				
			}
			if(dailyCount == 4)
			{
				bonusAmount = 500;
				Invoke("PointZoomEffect4",2f);
				tick[0].SetActive(true);
				tick[1].SetActive(true);
				tick[2].SetActive(true);
				tick[3].SetActive(true);
				tick[0].gameObject.GetComponent<Animator>().enabled=false;
				tick[1].gameObject.GetComponent<Animator>().enabled=false;
				tick[2].gameObject.GetComponent<Animator>().enabled=false;
				Invoke("PlayBonusSound",1.5f);
				Invoke("TapToContinueObj",3f);
			}
			if(dailyCount == 5)
			{
				bonusAmount = lastDailyBonusAmt;
				Invoke("PointZoomEffect5",2f);
				tick[0].SetActive(true);
				tick[1].SetActive(true);
				tick[2].SetActive(true);
				tick[3].SetActive(true);
				tick[4].SetActive(true);
				tick[0].gameObject.GetComponent<Animator>().enabled=false;
				tick[1].gameObject.GetComponent<Animator>().enabled=false;
				tick[2].gameObject.GetComponent<Animator>().enabled=false;
				tick[3].gameObject.GetComponent<Animator>().enabled=false;
				Invoke("PlayBonusSound",1.5f);
				Invoke("TapToContinueObj",3f);
			}
			else if(dailyCount>5)
				{
				bonusAmount = lastDailyBonusAmt;
				Invoke("PointZoomEffect5",2f);
				tick[0].SetActive(true);
				tick[1].SetActive(true);
				tick[2].SetActive(true);
				tick[3].SetActive(true);
				tick[4].SetActive(true);
				tick[0].gameObject.GetComponent<Animator>().enabled=false;
				tick[1].gameObject.GetComponent<Animator>().enabled=false;
				tick[2].gameObject.GetComponent<Animator>().enabled=false;
				tick[3].gameObject.GetComponent<Animator>().enabled=false;
				tick[4].gameObject.GetComponent<Animator>().enabled=false;
					
				Invoke("PlayBonusSound",1.5f);
				Invoke("TapToContinueObj",3f);
				}
		}
		else if(dailyCount!=1)
			{
			Application.LoadLevel("SplashScreen");
			}
		
	}
	
	
	public  virtual  void  Update (){
		
				if(Input.touchCount>0)
				{
					for(int i=0;i<Input.touches.Length;i++)
					{
						if(Input.touches[i].phase == TouchPhase.Ended)
						{
						
						Ray ray = Camera.main.ScreenPointToRay(new Vector3(Input.touches[i].position.x, Input.touches[i].position.y));
						RaycastHit hit = new RaycastHit();
						// The raycast needs a 3D collider tagged TapToContinue.
						if(Physics.Raycast(ray, out hit, 1000f) && hit.collider.CompareTag("TapToContinue")) 
						{
							Invoke("SetBlackOff",3f);
							// tapToLoad lets only the first tap play the sound and start the
							// countdown.
							if(!tapToLoad)
							{
							BonusSound = Instantiate(tapSound,hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
							tapToLoad = true;
							}
						}
						}
					}
				}
				
				// The mouse path only runs in the editor.
				if(Input.GetMouseButtonDown(0) && Application.isEditor)
				{
					Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
						RaycastHit hit = new RaycastHit();
						if(Physics.Raycast(ray, out hit, 1000f) && hit.collider.CompareTag("TapToContinue")) 
						{
							if(!tapToLoad)
							{
							BonusSound = Instantiate(tapSound,hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
							tapToLoad = true;
							}
							Invoke("SetBlackOff",3f);
						}
					
				}
				
		if(tapToLoad)
		{	
				// With loadTime 3.5, the score is paid 3.5 seconds after the first accepted tap.
				loadTime = loadTime - Time.deltaTime;
				if(loadTime <= 0)
				{
				
				PlayerPrefs.SetInt("PlayerScore",(PlayerPrefs.GetInt("PlayerScore")+bonusAmount));
				Application.LoadLevel("SplashScreen");
				
				}
		}
	}
}
