/*
 * Picks the path sprite from the level number in the scene name and stores the matching colour
 * under the PathColor preference key.
 */
using UnityEngine;

public class DynamicTextureLoad: MonoBehaviour{

	public Sprite brown;
	public Sprite green;

	public virtual void Start ()
	{
		if(!PlayerPrefs.HasKey("PathColor"))
			PlayerPrefs.SetString("PathColor", "Brown");
		// A scene named Level12 gives 12, so it is green; levels up to 10 and from 16 up are
		// brown.
		var level = int.Parse(Application.loadedLevelName.Substring(5));
		if(level <= 10){
			PlayerPrefs.SetString("PathColor", "Brown");
			gameObject.GetComponent<SpriteRenderer>().sprite = brown;
		}else if(level > 10 && level <= 15){
			PlayerPrefs.SetString("PathColor", "Green");
			gameObject.GetComponent<SpriteRenderer>().sprite = green;
		}else if(level > 15){
			PlayerPrefs.SetString("PathColor", "Brown");
			gameObject.GetComponent<SpriteRenderer>().sprite = brown;
		}
	}
}
