/*
 * Opens and closes a quit prompt with the Escape key, and quits the application once the static
 * gameQuit flag is set.
 */
using UnityEngine;

public class ExitGame: MonoBehaviour{

	public GameObject quitOption;

	public static bool isQuiting;
	public static bool gameQuit;

	public virtual void Start ()
	{
		quitOption.SetActive(false);
		isQuiting = false;
		gameQuit = false;
		JumpOnClick.isGameOver = false;
	}

	void  Update (){
		var Bee = PlayerPrefs.GetInt("Bee7WallShowing");
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Escape opens the prompt only when FBbonus is not 1 and Bee7WallShowing is 0; in
			// every other case it closes the prompt.
			if(!isQuiting && PlayerPrefs.GetInt("FBbonus") != 1 && Bee == 0){
				PlayerPrefs.Save();
				isQuiting = true;
				quitOption.SetActive(true);
			}else{
				isQuiting = false;
				quitOption.SetActive(false);
			}
		}else{
			if(!isQuiting){
				quitOption.SetActive(false);
			}
			if(gameQuit){
				AdsOnQuit();
			}
		}
	}

	public virtual void AdsOnQuit (){
		Application.Quit();
	}
}
