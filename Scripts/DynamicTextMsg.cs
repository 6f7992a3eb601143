/*
 * Picks one end-of-level comment sprite, using shared flags from CollisionScript and JumpOnClick.
 */
using UnityEngine;

[System.Serializable()]
public class DynamicTextMsg : MonoBehaviour {
public Sprite[] commentTexture;
public bool showTextMsg ;

	public virtual void Start () {
		showTextMsg = false;

	}
	

	public virtual void Update () {
		int myStarCount = CollisionScript.starCount;
		int randTxtNum;
		if(!showTextMsg && CollisionScript.isLevelClear)
		{
			// Random.Range on ints excludes its upper bound. So 3 stars pick index 3–5, 1–2 stars
			// pick 1–2, none picks 0, and game over picks 0–1; commentTexture needs six sprites.
			if(myStarCount == 3){ randTxtNum = Random.Range(3,6); this.gameObject.GetComponent<SpriteRenderer>().sprite = commentTexture[randTxtNum];showTextMsg=true;}
			if(myStarCount == 2 || myStarCount == 1){ randTxtNum = Random.Range(1,3); this.gameObject.GetComponent<SpriteRenderer>().sprite = commentTexture[randTxtNum];showTextMsg=true;}
			if(myStarCount == 0){ randTxtNum = 0; this.gameObject.GetComponent<SpriteRenderer>().sprite = commentTexture[randTxtNum];showTextMsg=true;}
		}

		if(!showTextMsg && JumpOnClick.isGameOver){ randTxtNum=Random.Range(0,2); this.gameObject.GetComponent<SpriteRenderer>().sprite = commentTexture[randTxtNum];showTextMsg=true;}
	
	}
}
