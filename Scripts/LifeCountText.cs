/*
 * Each frame, shows the largest life pack the saved PlayerScore can afford: 5, 3 or 1.
 */
using UnityEngine;

public class LifeCountText : MonoBehaviour
{
	public Renderer textRenderer;
	public  string SortingLayerName = "3DText";
	public int SortingOrder ;
	public int lifeNumber;
	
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
		// Checks tiers from most to least expensive. With score 250, CostLife5 500 and CostLife3
		// 200, it shows 3. A missing cost key reads as 0, which any non-negative score meets. If
		// no tier is affordable, the last value stays, starting at 0.
		if (scoreTemp >= PlayerPrefs.GetInt ("CostLife5"))
			lifeNumber = 5;
		else if (scoreTemp >= PlayerPrefs.GetInt ("CostLife3"))
			lifeNumber = 3;
		else if (scoreTemp >= PlayerPrefs.GetInt ("CostLife1"))
			lifeNumber = 1;
		TextMesh tm = (TextMesh)(this.gameObject.GetComponent (typeof(TextMesh)));
		tm.text = lifeNumber.ToString ();
	}
}
