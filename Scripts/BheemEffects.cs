/*
 * Spawns a short-lived landing effect under the player, in a green or brown variant picked by the
 * saved PathColor string. A spawn only happens while grounded in normal play. It also needs the
 * static isLanded flag to be false; BheemSounds resets that flag whenever the player is airborne.
 */
using UnityEngine;

public class BheemEffects : MonoBehaviour
{
	public GameObject landingEffectGreen;
	public GameObject landingEffectBrown;
	public string pathColor;
	/// <summary>
	/// Makes one effect fire per landing: set here after spawning, cleared by BheemSounds.
	/// </summary>
	public static bool isLanded;
	// Use this for initialization
	public  void Start ()
	{
		// Read once at start; any value other than "Green" or "Brown" spawns nothing.
		pathColor = PlayerPrefs.GetString ("PathColor");
	}
	// Update is called once per frame
	public  void Update ()
	{
		if (JumpOnClick.isGrounded && !isLanded && !CollisionScript.isLevelClear && !JumpOnClick.showTimeToWait && !JumpOnClick.isGameOver) {
			if (pathColor == "Green") {
				GameObject effectGreen = Instantiate (landingEffectGreen, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
				isLanded = true;
				Destroy (effectGreen, 0.4f);
			} else if (pathColor == "Brown") {
				GameObject effectBrown = Instantiate (landingEffectBrown, gameObject.transform.position, gameObject.transform.rotation) as GameObject;
				isLanded = true;
				Destroy (effectBrown, 0.4f);
			}
		}
	}
}
