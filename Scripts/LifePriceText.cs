using UnityEngine;

public class LifePriceText : MonoBehaviour
{
	public Renderer textRenderer;
	public  string SortingLayerName = "3DText";
	public int SortingOrder ;
	int priceCharged;
	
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
		int scoreTemp = PlayerPrefs.GetInt ("PlayerScore");
		// With score 250, CostLife5 500 and CostLife3 200, it shows ": 200". If no tier is
		// affordable, the previous price stays, starting at 0.
		if (scoreTemp >= PlayerPrefs.GetInt ("CostLife5"))
			priceCharged = PlayerPrefs.GetInt ("CostLife5");
		else if (scoreTemp >= PlayerPrefs.GetInt ("CostLife3"))
			priceCharged = PlayerPrefs.GetInt ("CostLife3");
		else if (scoreTemp >= PlayerPrefs.GetInt ("CostLife1"))
			priceCharged = PlayerPrefs.GetInt ("CostLife1");
		TextMesh tm = (TextMesh)(this.gameObject.GetComponent (typeof(TextMesh)));
		tm.text = ": " + priceCharged.ToString ();
	}
}
