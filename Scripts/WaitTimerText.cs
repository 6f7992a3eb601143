/*
 * Each frame, shows RegainLife.waitTime as minutes and seconds on a sorted 3D text.
 */
using UnityEngine;

public class WaitTimerText : MonoBehaviour
{
	public Renderer textRenderer;
	public  string SortingLayerName = "3DText";
	public int SortingOrder ;
	public float time;
	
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
		time = RegainLife.waitTime;
		// Fractions of a second are truncated, so 125.7 seconds gives 2 and 5, shown as "02:05".
		int min = (int)(time / 60);
		int sec = (int)(time % 60);
		int mSec = (int)((time * 100) % 100);
		TextMesh tm = (TextMesh)(this.gameObject.GetComponent (typeof(TextMesh)));
		tm.text = string.Empty + string.Format ("{0:00}:{1:00}", min, sec) + string.Empty;
	}
}
