using UnityEngine;
using System;         // to access time 

public class RegainLife : MonoBehaviour
{
    public DateTime currentTimeStamp;
    public DateTime LastTime;
    public static int miliSecond;
    public static int checkLifeCount;
    public int LifeToAdd;
    public int RegenActive;
    public GameObject waitMenu;
    public GameObject waitTimeRemain;
    public int eachLifeTime;
    public static int waitTime;
    public int numOfLifeSet;

    public RegainLife()
    {
        eachLifeTime = 300;
        numOfLifeSet = 10;
    }

    public virtual void Start()
    {
        // set all variable as you wanted //
        numOfLifeSet = PlayerPrefs.GetInt("LifeCountNum");
        eachLifeTime = PlayerPrefs.GetInt("LifeTimer");

        // for showing time left on GUI
        waitTimeRemain = GameObject.Find("WaitTime");

        // For showing popup whenever the player has no lifes
        waitMenu = GameObject.Find("CheckForLife");

        if (!PlayerPrefs.HasKey("LastTime"))
        {
            LastTime = DateTime.Now;
            PlayerPrefs.SetString("LastTime", LastTime.ToString());
        }
    }

    // if the application goes to pause mode or stops
    public virtual void OnApplicationPause()
    {
        PlayerPrefs.SetInt("T", 1); // condition checkkkk
    }

    public virtual void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("T", 1); // condition checkkkk
    }

    public virtual void Update()
    {
        RegenActive = PlayerPrefs.GetInt("T");    // condition check

        checkLifeCount = PlayerPrefs.GetInt("Life"); // get stored life !!!

        currentTimeStamp = DateTime.Now;    // get the today's current local time

        // get that time which is stored as string type and converted as DateTime type
        LastTime = Convert.ToDateTime(PlayerPrefs.GetString("LastTime"));

        miliSecond = (int)(currentTimeStamp - LastTime).TotalSeconds;   // Seconds passed since the last stored time

        if (RegenActive == 1 && !UIScript.isPurchasing)
            LifeToAdd = Mathf.Abs(miliSecond / eachLifeTime);  // Life to be added

        if (checkLifeCount < numOfLifeSet && RegenActive == 0)
        {
            LastTime = DateTime.Now;
            PlayerPrefs.SetString("LastTime", LastTime.ToString()); // Saving today's Date into System Memory
            PlayerPrefs.SetInt("T", 1);
        }

        if (LifeToAdd > 0)
        {
            PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life") + LifeToAdd); // saving the life, added after more time!!
            LastTime = DateTime.Now;
            PlayerPrefs.SetString("LastTime", LastTime.ToString()); // Saving today's Date into System Memory                                              
        }

        if (checkLifeCount >= numOfLifeSet)
            PlayerPrefs.SetInt("T", 0);

        if (checkLifeCount >= numOfLifeSet)
        {
            PlayerPrefs.SetInt("Life", numOfLifeSet);
            PlayerPrefs.SetInt("T", 0);
        }

        if (checkLifeCount == 0)
        {
        }

        if (checkLifeCount < numOfLifeSet)
            waitTime = eachLifeTime - miliSecond;   // Waiting time remains to get next life

    }
}
