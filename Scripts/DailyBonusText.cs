/*
 * Puts the text on its sorting layer at start, then shows DailyBonus.bonusAmount every frame.
 */
using UnityEngine;

public class DailyBonusText : MonoBehaviour
{
	public Renderer textRenderer;
	public  string SortingLayerName = "3DText";
	public int SortingOrder ;
	
	public   void Awake ()
	{
		textRenderer = (Renderer)(this.gameObject.GetComponent (typeof(Renderer)));
	}
	
	public  void Start ()
	{
		this.gameObject.GetComponent<MeshRenderer> ().sortingLayerName = SortingLayerName;
		this.gameObject.GetComponent<MeshRenderer> ().sortingOrder = SortingOrder;
	}
	
	public  void Update ()
	{
		// Rereads the value every frame, so the label follows any change to bonusAmount.
		TextMesh tm = (TextMesh)(this.gameObject.GetComponent (typeof(TextMesh)));
		tm.text = DailyBonus.bonusAmount.ToString ();
	}
}
