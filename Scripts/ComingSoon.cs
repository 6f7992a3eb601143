/*
 * Runs once at scene start. It shows the coming-soon object when MenuScript.mylevel is 20, and
 * unlocks the purchase button for gate 1 once 10 levels are cleared and for gate 2 once 15 are.
 * Unlocking enables the button's BoxCollider so 3D raycasts can hit it, and sets button and text
 * sprites to full opacity.
 */
using UnityEngine;

[System.Serializable()]
public class ComingSoon : MonoBehaviour {
public GameObject comingSoon;

public GameObject gate1PurchaseText;
public GameObject gate1PurchaseBtn;

public GameObject gate2PurchaseText;
public GameObject gate2PurchaseBtn;

	public virtual void Start () {
	
	
	int mylevel = MenuScript.mylevel;
		
	if(mylevel == 20)
	{
		comingSoon.SetActive(true);
	}


if(PlayerPrefs.GetInt("Unlock")>=10)
{
		Gate1PurchaseActive();
}


if(PlayerPrefs.GetInt("Unlock")>=15)
{
		Gate2PurchaseActive();
}


	}
	
	
	
	public virtual void Gate1PurchaseActive()
	{
		
		Color tempColor;
		// Only alpha changes; the sprite's RGB stays as set in the scene.
		gate1PurchaseBtn.gameObject.GetComponent<BoxCollider>().enabled = true;

		
		float alphaVal=1;
			tempColor = gate1PurchaseBtn.gameObject.GetComponent<SpriteRenderer>().color;
			tempColor.a = alphaVal;
			gate1PurchaseBtn.gameObject.GetComponent<SpriteRenderer>().color = tempColor;
			
			
			
			alphaVal =1;
			tempColor = gate1PurchaseText.gameObject.GetComponent<SpriteRenderer>().color;
			tempColor.a = alphaVal;
			gate1PurchaseText.gameObject.GetComponent<SpriteRenderer>().color = tempColor;
	}
	
	
	public virtual void Gate2PurchaseActive()
	{
		
		Color tempColor;
		gate2PurchaseBtn.gameObject.GetComponent<BoxCollider>().enabled = true;

		
		float alphaVal=1;
			tempColor = gate2PurchaseBtn.gameObject.GetComponent<SpriteRenderer>().color;
			tempColor.a = alphaVal;
			gate2PurchaseBtn.gameObject.GetComponent<SpriteRenderer>().color = tempColor;
			
			
			
			alphaVal =1;
			tempColor = gate2PurchaseText.gameObject.GetComponent<SpriteRenderer>().color;
			tempColor.a = alphaVal;
			gate2PurchaseText.gameObject.GetComponent<SpriteRenderer>().color = tempColor;
	}
}
