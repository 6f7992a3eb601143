/*
 * Sets up the in-level HUD when a level scene starts. Start resets the timer and the static
 * isTimer flag, then schedules GetSetGo to run two seconds later; other scripts such as
 * BheemSounds read isTimer to tell whether play has begun. Start also looks up the life, coin,
 * score, pause and player objects by name, hides the Start object, and writes the level number
 * into the LevelNo text.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActiveInactive : MonoBehaviour
{
	public Text showLevelNum;
	public int levelNum;
	public GameObject lifeBase;
	public GameObject bheem;
	public GameObject coinBase;
	public GameObject levelBase;
	public GameObject pauseButton;
	public GameObject life1Obj;
	public GameObject life2Obj;
	public GameObject life3Obj;
	public GameObject life4Obj;
	public GameObject life5Obj;
	public GameObject NumObj;
	public GameObject starIcon;
	public GameObject scoreObj;
	public float timer;
	public GameObject camObject;
	public GameObject startPlay;
	/// <summary>
	/// False from Start until GetSetGo runs two seconds later, then true for the rest of the scene.
	/// </summary>
	public static bool isTimer;
	public   GameObject startFlag;
	public   void GetSetGo ()
	{
		isTimer = true;
	}
	
	// Use this for initialization
	public  void Start ()
	{
		if (!PlayerPrefs.HasKey ("GameStart"))
			PlayerPrefs.SetInt ("GameStart", 0);
		timer = 0;
		isTimer = false;
		PlayerPrefs.SetInt ("GameStart", 0);
		// Invoke calls by method name, so renaming GetSetGo breaks this silently.
		Invoke ("GetSetGo", 2);
		life5Obj = GameObject.Find ("Life5");
		life4Obj = GameObject.Find ("Life4");
		life3Obj = GameObject.Find ("Life3");
		life2Obj = GameObject.Find ("Life2");
		life1Obj = GameObject.Find ("Life1");
		lifeBase = GameObject.Find ("Life");
		bheem = GameObject.Find ("Bheem");
		coinBase = GameObject.Find ("CoinBase");
		scoreObj = GameObject.Find ("Score");
		levelBase = GameObject.Find ("LevelBase");
		starIcon = GameObject.Find ("StarUI");
		NumObj = GameObject.Find ("LevelNo");
		pauseButton = GameObject.Find ("Pause");
		startFlag = GameObject.Find ("Start");
		// GameObject.Find returns null when no active object has that name, and this line would
		// then throw.
		startFlag.SetActive (false);
		showLevelNum = GameObject.Find ("LevelNo").GetComponent<Text> ();
		camObject = GameObject.FindWithTag ("MainCamera");
		startPlay = GameObject.Find ("Player");

		// Drops the first five characters of the scene name, so a scene named "Level7" shows
		// "LEVEL : 7"; a name shorter than five characters makes Substring throw.
		showLevelNum.text = "LEVEL : " + Application.loadedLevelName.Substring (5);
	}
}
