/*
 * Sets the background music volume every frame by scene name, muting it on scenes whose name
 * contains LevelSelection or OnAppQuit.
 */
using UnityEngine;

[System.Serializable]
public class LevelSelectionSound : MonoBehaviour
{
    public GameObject BGSoundOff;
    public float timer;
    
public void Start()
    {
        BGSoundOff = GameObject.Find("BGSound");
        timer = 0;
    }
    
public void Update()
    {
        timer += Time.deltaTime;
        // After one second this runs every frame, but the scene check below runs later in the same
        // Update, so its volume is the one that stays.
        if(timer > 1)
        {
            GameObject BGSound = GameObject.Find("BGSound");
            BGSound.GetComponent<AudioSource>().volume = 1f;
        }

        if (Application.loadedLevelName.Contains("LevelSelection") || Application.loadedLevelName.Contains("OnAppQuit"))
            BGSoundOff.gameObject.GetComponent<AudioSource>().volume = 0f;
        else
            BGSoundOff.gameObject.GetComponent<AudioSource>().volume = 1f;

    }
}
