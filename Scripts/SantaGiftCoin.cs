/*
 * Offers a random coin gift when the level is cleared. Start picks the amount from saved min and
 * max values and hides the SantaPopUp. After level clear, Update shows the popup until the gift is
 * accepted. Pressing Escape accepts: it adds the amount to PlayerScore, then plays the exit
 * animation and hides the popup.
 */
using UnityEngine;

public class SantaGiftCoin : MonoBehaviour
{
	public Animator giftPopUpAnim;
	public GameObject santaPopUpMenu;
	public static bool giftAccepted;
	public int santaGiftMin = 100;
	public int santaGiftMax = 500;
	public static int valueToAdd;
	// Use this for initialization
	public  void Start ()
	{
		santaGiftMin = PlayerPrefs.GetInt ("santaMinValue");
		santaGiftMax = PlayerPrefs.GetInt ("santaMaxValue");
		// The integer Random.Range excludes the max, so 100 and 500 give 100 to 499.
		valueToAdd = Random.Range (santaGiftMin, santaGiftMax);
		santaPopUpMenu = GameObject.Find ("SantaPopUp");
		giftPopUpAnim = (Animator)santaPopUpMenu.GetComponent ("Animator");
		santaPopUpMenu.SetActive (false);
		// The flag is static, so it is reset here for each new level.
		giftAccepted = false;
	}
	
	public  void InvokeGiftMenu ()
	{
		santaPopUpMenu.SetActive (true);	
	}
	public  void InvokeGiftMenuDeactive ()
	{
		santaPopUpMenu.SetActive (false);	
	}
	// Update is called once per frame
	public  void Update ()
	{
		// The check runs before the popup step, so an accepting frame does not schedule the popup
		// again.
		if (CollisionScript.isLevelClear && !giftAccepted && Input.GetKeyDown (KeyCode.Escape)) {
			PlayerPrefs.SetInt ("PlayerScore", PlayerPrefs.GetInt ("PlayerScore") + valueToAdd);
			giftAccepted = true;
		}
		if (CollisionScript.isLevelClear && !giftAccepted)
			Invoke ("InvokeGiftMenu", 0.1f);
		
		if (giftAccepted) {
			giftPopUpAnim.Play ("SantaGiftExit");
			Invoke ("InvokeGiftMenuDeactive", 1.0f);
		}
	}
}
