/*
 * Handles the player's 2D trigger contacts and the in-level HUD. Start reads the level number from
 * the scene name, caches HUD objects by name and resets per-level flags. OnTriggerEnter2D adds
 * coins to the PlayerPrefs score and sets static flags such as isLevelClear, isSpring and
 * starCount, which other scripts read. Update redraws score, lives and star sprites every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable()]
public class CollisionScript : MonoBehaviour {
	/// <summary>
	/// Static fields are shared by every instance, so other components read them without a
	/// reference.
	/// </summary>
	public static int coinCount;
	public Text showScore;
	public Text showLife;
	public bool isSuperPowered;
	public bool isBigger;
	public static bool isSuperSpeeded;
	public static bool isLevelClear;
	public GameObject starCollectSound;
	public GameObject coinCollectSound;
	public GameObject levelClearSound;
	public static bool isSpring;
	public bool isMagnetic ;
	public static bool touchedSpring;
	public int srpringCount;
	public static int starCount;

	public virtual void OnDestroy()
	{
	}


	//show star sprite
	public GameObject star1;
	public GameObject star2;
	public GameObject star3;


	public static int coinThisLevel;
	public float startGame;
	public bool isStartGame;

	public GameObject myPlayer;

	
public bool score200;

public int currentLevel;
public int maxLevelClear;

public GameObject coinEffect;
/// <summary>
/// Start overwrites this default with the stored CoinDeviderValue.
/// </summary>
public int coinDevider = 5;

public virtual void Start () {
		
		
		coinDevider = PlayerPrefs.GetInt("CoinDeviderValue");

		// "Level7" gives 7 from the text after the first five characters. Other scenes leave
		// currentLevel at its inspector value.
		if(Application.loadedLevelName.Contains("LevelSelection")==false && Application.loadedLevelName.Contains("Level"))currentLevel = UnityBuiltins.parseInt(Application.loadedLevelName.Substring(5));
		
		maxLevelClear = PlayerPrefs.GetInt("Unlock");
		
		
		
		//star show
		star1 = GameObject.Find("Star1");
		star2 = GameObject.Find("Star2");
		star3 = GameObject.Find("Star3");

		showScore = GameObject.Find("Score").GetComponent<Text>();
		showLife = GameObject.Find("LifeNum").GetComponent<Text>();

		coinThisLevel = 0;
		isSuperPowered = false;
		isSuperSpeeded = false;

		coinCount = PlayerPrefs.GetInt("PlayerScore");
		isLevelClear = false;

		startGame = 0;
		isStartGame = false;
		myPlayer = GameObject.Find("Player");
		
	}


	public virtual void Update () {

		int showLifeCount = PlayerPrefs.GetInt("Life");
		// Rereading PlayerPrefs each frame shows score changes made by any script.
		coinCount = PlayerPrefs.GetInt("PlayerScore");

		showScore.text = ": "+coinCount;
		showLife.text = ""+showLifeCount;

		// A starCount outside 0–3 matches no branch and leaves the stars unchanged.
		if(starCount ==0)
		{
			star1.gameObject.SetActive(false);
			star2.gameObject.SetActive(false);
			star3.gameObject.SetActive(false);
		}

		if(starCount ==1)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(false);
			star3.gameObject.SetActive(false);
		}

		if(starCount ==2)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(true);
			star3.gameObject.SetActive(false);

		}

		if(starCount ==3)
		{
			star1.gameObject.SetActive(true);
			star2.gameObject.SetActive(true);
			star3.gameObject.SetActive(true);
		}




	}

	public virtual void OnTriggerEnter2D(Collider2D colls)
	{

	

		if(colls.gameObject.tag == "Coin" && !JumpOnClick.isGameOver)
		{

		// Removing the collider at once stops the coin from triggering again before its delayed
		// destruction.
		Destroy(colls.gameObject.GetComponent<Collider2D>());
		colls.gameObject.tag = "PhysicsCoin";
		Destroy(colls.gameObject,0.3f);

		// Levels beyond the highest cleared pay the full CoinValue. Replays pay CoinValue /
		// coinDevider in integer division, e.g. 10/5 = 2 but 4/5 = 0.
		if(currentLevel>maxLevelClear)
		{

		PlayerPrefs.SetInt("PlayerScore",(PlayerPrefs.GetInt("PlayerScore"))+PlayerPrefs.GetInt("CoinValue"));
		coinThisLevel = coinThisLevel+PlayerPrefs.GetInt("CoinValue");
	
		  GameObject SoundInst = (GameObject)Instantiate(coinCollectSound, colls.gameObject.transform.position, colls.gameObject.transform.rotation);
		  Destroy(SoundInst,1f);
	  	
		}
		else if(currentLevel<=maxLevelClear)
		{
			PlayerPrefs.SetInt("PlayerScore",(PlayerPrefs.GetInt("PlayerScore"))+PlayerPrefs.GetInt("CoinValue")/coinDevider);
		coinThisLevel = coinThisLevel+PlayerPrefs.GetInt("CoinValue")/coinDevider;
	
		  GameObject SoundInst = (GameObject)Instantiate(coinCollectSound, colls.gameObject.transform.position, colls.gameObject.transform.rotation);
		  Destroy(SoundInst,1f);	
		}

		}

		if(colls.gameObject.tag == "StartFollow")
		{
			PlayerPrefs.SetInt("GameStart",1);
		}

		// Both spring branches play the animation and count the hit; only an airborne contact also
		// sets isSpring.
		if(colls.gameObject.tag == "Spring" && !JumpOnClick.isGrounded)
		{
			isSpring = true;
			SpringAnimation.playSpringAnim = true;
			touchedSpring = true;
			srpringCount = srpringCount+1;

		}

		if(colls.gameObject.tag == "Spring" && JumpOnClick.isGrounded)
		{
			SpringAnimation.playSpringAnim = true;
			touchedSpring = true;
			srpringCount = srpringCount+1;
		}

		if(colls.gameObject.tag == "Star")
		{
			starCount = starCount+1;
			// Retagging keeps the star from being counted twice before its delayed destruction.
			colls.gameObject.tag = "CollectedStar";

			GameObject SoundInst = (GameObject)Instantiate(starCollectSound, colls.gameObject.transform.position, colls.gameObject.transform.rotation);
			Destroy(SoundInst,2f);

			Destroy(colls.gameObject,0.1f);

		}

		if(colls.gameObject.tag == "Flag")
		{
			GameObject Flurry = GameObject.Find("Flurry");
			
			FlurryScript myFlurry = Flurry.GetComponent<FlurryScript>();	
			string[][] _parameters = new string[][]{new string[]{"Level", Application.loadedLevelName.Substring(5)},
				new string[]{"Score", ""+PlayerPrefs.GetInt("PlayerScore")}, new string[]{"STAR", ""+starCount}};			
			
			myFlurry.LogEvent("LEVEL_OVER_POPUP", _parameters);
		
			GameObject SoundInst = (GameObject)Instantiate(levelClearSound, colls.gameObject.transform.position, colls.gameObject.transform.rotation);
			// isLevelClear also blocks jump taps in DetectTouch and triggers the end message in
			// DynamicTextMsg.
			isLevelClear=true;
			MenuScript.SetLevelClear();
			
			Destroy(colls.gameObject);
		}
		
		if(colls.gameObject.tag == "SuperPower")
		{
			isSuperPowered = true;

			Destroy(colls.gameObject);
		}
	if(colls.gameObject.tag == "NonEnemy")
	{
			Destroy(colls.gameObject);
	}
	if(colls.gameObject.tag == "SuperSpeed")
	{
			Destroy(colls.gameObject);
			isSuperSpeeded = true;
	}



	if(colls.gameObject.tag == "Magnet")
	{
			Destroy(colls.gameObject);
			isMagnetic = true;
	}



	}


}
