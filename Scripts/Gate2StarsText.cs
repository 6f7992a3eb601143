/*
 * At start, shows LevelStars' stars for levels 11 to 15 over Gate 2's requirement, for example
 * "8/20". The text is not refreshed afterward, and the sorting order stays at 0.
 */
using UnityEngine;

public class Gate2StarsText : MonoBehaviour
{
	public Renderer textRenderer;
	 string SortingLayerName = "3DTextLow";
	 int SortingOrder ;
	public TextMesh tm;
	int priceCharged;
	
	public   void Awake ()
	{
		textRenderer = (Renderer)(this.gameObject.GetComponent (typeof(Renderer)));
	}
	
	public  void Start ()
	{
		this.gameObject.GetComponent<MeshRenderer> ().sortingLayerName = SortingLayerName;
		this.gameObject.GetComponent<MeshRenderer> ().sortingOrder = SortingOrder;
		tm = (TextMesh)(this.gameObject.GetComponent (typeof(TextMesh)));
		
		tm.text = LevelStars.totalStarL11To15.ToString () + "/" + LevelStars.starForGate2.ToString ();
	}
}
