/*
 * Plays a fade on a shared Animator and, half a second later, loads the next scene. playAnim is a
 * static coroutine, so it runs only when some MonoBehaviour starts it, and it uses the Animator
 * from the most recent PlayAnimation Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayAnimation : MonoBehaviour
{
    public static Animator anims;

    public virtual void Start()
    {
        anims = GetComponent("Animator") as Animator;

        // Seeds ShowInfo as the string "false" so the splash branches below find a known value.
        if (!PlayerPrefs.HasKey("ShowInfo"))
        {
            PlayerPrefs.SetString("ShowInfo", "false");
        }
    }

    public static IEnumerator playAnim()
    {
        anims.Play("AlphaToOpaque");

        yield return new WaitForSeconds(0.5f);

        // On the splash screen, "true" loads UIScript.loadLevelName and "false" loads Level1.
        // LevelSelection loads loadLevelName directly. Elsewhere, LevelRefresh reloads the current
        // build index, Next loads the following index, and Menu or LevelSelection load
        // LevelSelection; any other value loads nothing.
        if (Application.loadedLevelName.Contains("SplashScreen") && (PlayerPrefs.GetString("ShowInfo") == "true"))
            Application.LoadLevel(UIScript.loadLevelName);
        else if (Application.loadedLevelName.Contains("SplashScreen") && (PlayerPrefs.GetString("ShowInfo") == "false"))
            Application.LoadLevel("Level1");
        else if (Application.loadedLevelName.Contains("LevelSelection"))
            Application.LoadLevel(UIScript.loadLevelName);
        else if (UIScript.loadLevelName == "LevelRefresh")
            Application.LoadLevel(Application.loadedLevel);
        else if (UIScript.loadLevelName == "LevelSelection")
            Application.LoadLevel("LevelSelection");
        else if (UIScript.loadLevelName == "Next")
            Application.LoadLevel(Application.loadedLevel + 1);
        else if (UIScript.loadLevelName == "Menu")
            Application.LoadLevel("LevelSelection");
    }
}
