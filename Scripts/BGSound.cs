/*
 * Keeps the BGSound and Flurry objects across scene loads and applies the saved Mute setting to
 * all audio.
 */
using UnityEngine;

public class BGSound : MonoBehaviour
{
	public static string musicStatus;	

	public   void Awake ()
	{
		DontDestroyOnLoad (GameObject.Find ("BGSound").gameObject);
		DontDestroyOnLoad (GameObject.Find ("Flurry").gameObject);
	}
	// Use this for initialization
	public  void Start ()
	{	
		int muteValue = PlayerPrefs.GetInt("Mute");
		// Any value other than 0 or 1 leaves AudioListener.pause unchanged.
		if(muteValue == 1)
			AudioListener.pause = false;// play audio
		if(muteValue == 0)
			AudioListener.pause = true;//mute
	}
}
