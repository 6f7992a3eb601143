/*
 * Puts this object's mesh renderer on a sorting layer, GameLayer by default, using the order set
 * in the Inspector.
 */
using UnityEngine;

public class GameLayerTextSorter : MonoBehaviour
{
	public Renderer textRenderer;
	public  string SortingLayerName = "GameLayer";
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
}
