/*
 * At start, draws on layer 3DTextLow at order 5 and shows LevelStars' stars for levels up to 10
 * over the stars Gate 1 needs. With 12 and 30 it shows "12/30". The text is set only once, so
 * later changes do not show.
 */
using UnityEngine;

public class Gate1StarsText : MonoBehaviour
{
	public Renderer textRenderer;
	 string SortingLayerName = "3DTextLow";
		
	
	 int SortingOrder = 5;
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
	
		tm.text = LevelStars.totalStarUpToL10.ToString () + "/" + LevelStars.starForGate1.ToString ();

	
	}
}
