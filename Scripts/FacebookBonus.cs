/*
 * Shows or hides a bonus popup every frame, depending on whether the FBbonus preference equals 1.
 * It fades the message, button and backdrop sprites by alpha and toggles the button's
 * SphereCollider. Start sets FBbonus to 0 on the first run, so the popup begins hidden.
 */
using UnityEngine;

public class FacebookBonus : MonoBehaviour {

	public GameObject bonusMsg;
	public GameObject bonusBtn;
	public GameObject blackLayer;
	public GameObject coinsText;

	public virtual void Start ()
	{
		if(!PlayerPrefs.HasKey("FBbonus")){
			PlayerPrefs.SetInt("FBbonus", 0);
		}
	}
	// Update is called once per frame
	public virtual void Update ()	{
		if(PlayerPrefs.GetInt("FBbonus") == 1){
			var aABM = 1.0f;
			var colorABM = bonusMsg.gameObject.GetComponent<SpriteRenderer>().color;
			colorABM.a = aABM;
			var allABM = bonusMsg.gameObject.GetComponent<SpriteRenderer>().color = colorABM;
			
			var aAB = 1.0f;
			var colorAB = bonusBtn.gameObject.GetComponent<SpriteRenderer>().color;
			colorAB.a = aAB;
			var allAB = bonusBtn.gameObject.GetComponent<SpriteRenderer>().color = colorAB;
			
			var aABL = 1.0f;
			var colorABL = blackLayer.gameObject.GetComponent<SpriteRenderer>().color;
			colorABL.a = aABL;
			var allABL = blackLayer.gameObject.GetComponent<SpriteRenderer>().color = colorABL;
			bonusBtn.gameObject.GetComponent<SphereCollider>().enabled = true;

			// For an FBLoginValue of 50 the label reads "You have earned 50 coins!". The else
			// branch hides the label by turning off its MeshRenderer rather than by clearing the
			// text.
			coinsText.gameObject.GetComponent<TextMesh>().text = "You have earned "+PlayerPrefs.GetInt("FBLoginValue")+" coins!";
			coinsText.gameObject.GetComponent<MeshRenderer>().enabled = true;
		}else{
			coinsText.gameObject.GetComponent<MeshRenderer>().enabled = false;
			
			var aABM = 0;
			var colorABM = bonusMsg.gameObject.GetComponent<SpriteRenderer>().color;
			colorABM.a = aABM;
			var allABM = bonusMsg.gameObject.GetComponent<SpriteRenderer>().color = colorABM;
			
			var aAB = 0;
			var colorAB = bonusBtn.gameObject.GetComponent<SpriteRenderer>().color;
			colorAB.a = aAB;
			var allAB = bonusBtn.gameObject.GetComponent<SpriteRenderer>().color = colorAB;
			
			var aABL = 0;
			var colorABL = blackLayer.gameObject.GetComponent<SpriteRenderer>().color;
			colorABL.a = aABL;
			var allABL = blackLayer.gameObject.GetComponent<SpriteRenderer>().color = colorABL;
			// Turning off the collider keeps the invisible button from being hit while the popup
			// is hidden.
			bonusBtn.gameObject.GetComponent<SphereCollider>().enabled = false;
		}
	}
}
