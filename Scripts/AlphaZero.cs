using UnityEngine;

public class AlphaZero : MonoBehaviour {

//sets the alpha of the specified object to Zero from 1, on the load of a level.
	public float alphaZero; 

	public  void Start ()
	{
		//sets alpha to 1.		
		alphaZero = 1.0f;		
	}
	public  void Update ()
	{
		if(!DailyBonus.tapToLoad){
		if (alphaZero < 1.0f)
			alphaZero += Time.deltaTime;
		
		float newColor = alphaZero;
		Color temp = gameObject.GetComponent<SpriteRenderer> ().color;
		temp.a = newColor;
		gameObject.GetComponent<SpriteRenderer> ().color = temp;
		}
		if(DailyBonus.tapToLoad){				
			
			alphaZero -= Time.deltaTime;
			float newColor2 = alphaZero;
			Color temp2 = gameObject.GetComponent<SpriteRenderer> ().color;
			temp2.a = newColor2;
			gameObject.GetComponent<SpriteRenderer> ().color = temp2;
		}
	}
	
}
