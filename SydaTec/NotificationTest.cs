using UnityEngine;

public class NotificationTest : MonoBehaviour
{
    private int lifeCount;
    private int lifeRegainTime = 600;

	void OnApplicationFocus ()
	{
	}

	// Use this for initialization
	void Start () {}

	void OnApplicationQuit()
	{
		//Player life logic
		lifeCount = PlayerPrefs.GetInt ("Life");
		if (lifeCount < 5)
		{
		}
	}

	void OnApplicationPause()
	{
		//Player life logic
		lifeCount = PlayerPrefs.GetInt ("Life");
		if (lifeCount < 5)
		{
		}
	}
}
