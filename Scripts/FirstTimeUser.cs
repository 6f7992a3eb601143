/*
 * On a first run, with ShowInfo set to "false", this waits one second, sets UIScript.loadLevelName
 * to Level1 and starts PlayAnimation.playAnim. It then sets FIRST_TIME so later runs skip this.
 */
using UnityEngine;

public class FirstTimeUser: MonoBehaviour{

	public virtual void LoadLevelIn ()
	{
		UIScript.loadLevelName = "Level1";
		StartCoroutine(PlayAnimation.playAnim());
		PlayerPrefs.SetInt("FIRST_TIME", 1);
	}

	public virtual void Start ()
	{
		if(PlayerPrefs.GetInt("FIRST_TIME") == 0 && PlayerPrefs.GetString("ShowInfo") == "false"){
			Invoke("LoadLevelIn", 1.0f);
		}
	}
}
