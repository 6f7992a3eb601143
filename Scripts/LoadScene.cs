/*
 * Seeds first-run values in PlayerPrefs: Awake sets ShowInfo, and Start sets LastTime and Life,
 * each only when its key is missing, so later launches keep the saved values.
 */
using UnityEngine;

[System.Serializable]
public class LoadScene : MonoBehaviour
{
    public string level;
		private int delay;
    public System.DateTime LastTime;
    public int numOfLife;
    
public LoadScene()
    {
        level = "SplashScreen";
        delay = 1;
        numOfLife = 10;
    }
    
public void Load()
    {
    }
    
public void Awake()
    {
        //let auto pause game popup to be false once went back from splash scene
        if (!PlayerPrefs.HasKey("ShowInfo"))
            PlayerPrefs.SetString("ShowInfo", "false");
    }
    
public void Start()
    {
        // A saved LifeCountNum replaces the default of 10, and that number seeds Life only on a
        // first run.
        numOfLife = PlayerPrefs.GetInt("LifeCountNum", numOfLife);
        if (!PlayerPrefs.HasKey("LastTime"))
        {
            LastTime = System.DateTime.Now;
            PlayerPrefs.SetString("LastTime", LastTime.ToString());
        }
        if (!PlayerPrefs.HasKey("Life"))
            PlayerPrefs.SetInt("Life", numOfLife);
    }
}
