/*
 * Shows or hides a button group each frame from the FBOnOff preference, which is read once at
 * Start. It works by setting sprite alphas and the button's BoxCollider. When the group is on, a
 * second pass dims the label and shows the no-network sprite if the Network preference is 0. A
 * coins label shows the FBLoginValue amount only while FacebookLogin is 0.
 */
using UnityEngine;

public class FacebookActiveInactive: MonoBehaviour{

	public GameObject facebookBtn;
	public GameObject facebookText;
	public GameObject coinsText;
	public GameObject noNetworkObj;
	public GameObject facebookBase;
	public GameObject facebookLogo;

	/// <summary>
	/// This value is cached at Start only, so a change to FBOnOff during the scene is not seen
	/// until the scene reloads. Any value other than 0 or 1 leaves every sprite untouched.
	/// </summary>
	public int isFBOnOrOff;

	public virtual void Start ()
	{
		isFBOnOrOff = PlayerPrefs.GetInt("FBOnOff");
		Debug.Log("===== Facebook "+isFBOnOrOff+" "+true+" "+false);
	}

	// Update is called once per frame
	public virtual void Update ()	{
		if(isFBOnOrOff == 0){
			print("Invisible");
			// Color is a struct, so the copy is edited and then assigned back. An alpha of zero
			// hides each sprite while it stays active.
			var aAlpha = 0;
			var colorA = facebookText.gameObject.GetComponent<SpriteRenderer>().color;
			colorA.a = aAlpha;
			var textAlpha = facebookText.gameObject.GetComponent<SpriteRenderer>().color = colorA;

			var iAlpha = 0;
			var colorI = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color;
			colorI.a = iAlpha;
			var noNetworkAlpha = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color = colorI;

			var aB = 0;
			var colorB = facebookBase.gameObject.GetComponent<SpriteRenderer>().color;
			colorB.a = aB;
			var alphaB = facebookBase.gameObject.GetComponent<SpriteRenderer>().color = colorB;

			var aL = 0;
			var colorL = facebookLogo.gameObject.GetComponent<SpriteRenderer>().color;
			colorL.a = aL;
			var alphaL = facebookLogo.gameObject.GetComponent<SpriteRenderer>().color = colorL;

			// Disabling the BoxCollider keeps the hidden button from being hit.
			facebookBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
			if(coinsText != null && coinsText.gameObject != null){
				coinsText.gameObject.GetComponent<TextMesh>().text = string.Empty;
			}
		}else if(isFBOnOrOff == 1){
			var aAlpha = 1.0f;
			var colorA = facebookText.gameObject.GetComponent<SpriteRenderer>().color;
			colorA.a = aAlpha;
			var textAlpha = facebookText.gameObject.GetComponent<SpriteRenderer>().color = colorA;

			var iAlpha = 1.0f;
			var colorI = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color;
			colorI.a = iAlpha;
			var noNetworkAlpha = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color = colorI;

			var aB = 1.0f;
			var colorB = facebookBase.gameObject.GetComponent<SpriteRenderer>().color;
			colorB.a = aB;
			var alphaB = facebookBase.gameObject.GetComponent<SpriteRenderer>().color = colorB;

			var aL = 1.0f;
			var colorL = facebookLogo.gameObject.GetComponent<SpriteRenderer>().color;
			colorL.a = aL;
			var alphaL = facebookLogo.gameObject.GetComponent<SpriteRenderer>().color = colorL;

			facebookBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
			// The reward amount shows only while FacebookLogin is 0; once it is nonzero the label
			// is cleared.
			if(PlayerPrefs.GetInt("FacebookLogin") == 0){
				if(coinsText != null && coinsText.gameObject != null){
					coinsText.gameObject.GetComponent<TextMesh>().text = PlayerPrefs.GetInt("FBLoginValue").ToString();
				}
			}else{
				if(coinsText != null && coinsText.gameObject != null){
					coinsText.gameObject.GetComponent<TextMesh>().text = string.Empty;
				}
			}
		}

		// This nested if has no braces, so the else below pairs with the Network test and runs
		// only when FBOnOff is 1. It then overrides the label and no-network alphas set above.
		if(isFBOnOrOff == 1)
		if(PlayerPrefs.GetInt("Network") == 0){
			// Offline: the label drops to 0.3 alpha and the no-network sprite shows, while the
			// collider stays enabled from the block above.
			var aAlpha = 0.3f;
			var colorA = facebookText.gameObject.GetComponent<SpriteRenderer>().color;
			colorA.a = aAlpha;
			var textAlpha = facebookText.gameObject.GetComponent<SpriteRenderer>().color = colorA;

			var iAlpha = 1.0f;
			var colorI = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color;
			colorI.a = iAlpha;
			var noNetworkAlpha = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color = colorI;
		}else{
			var aAlpha = 1.0f;
			var colorA = facebookText.gameObject.GetComponent<SpriteRenderer>().color;
			colorA.a = aAlpha;
			var textAlpha = facebookText.gameObject.GetComponent<SpriteRenderer>().color = colorA;

			var iAlpha = 0;
			var colorI = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color;
			colorI.a = iAlpha;
			var noNetworkAlpha = noNetworkObj.gameObject.GetComponent<SpriteRenderer>().color = colorI;

			facebookBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
	}
}
