/*
 * Drives the coin status line on the end-of-level and pause screens. Start puts the text on its
 * sorting layer. Each frame, Update checks level clear first, then game over, then pause, so level
 * clear wins if more than one flag is set. Game over and pause both hide the LevelScoreCoin icon
 * by zeroing its alpha. They also shrink the font to 25 and move the text to local x 0 before
 * writing their message.
 */
using UnityEngine;

public class CoinStatusText : MonoBehaviour
{
	public Renderer textRenderer;
	public  string SortingLayerName = "3DText";
	public int SortingOrder ;
	public float positionX; 
	public GameObject coinIcon;
	public GameObject textPosRef;	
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
		// Shows this level's coins, for example ": 12" when CollisionScript.coinThisLevel is 12.
		if (CollisionScript.isLevelClear) {
			TextMesh tm = (TextMesh)(this.gameObject.GetComponent (typeof(TextMesh)));
			tm.text = ": " + CollisionScript.coinThisLevel.ToString ();}
		else
		if (JumpOnClick.isGameOver) {
			// The icon is looked up by name every frame, so it must exist and be active whenever
			// game over is set.
			coinIcon = GameObject.Find ("LevelScoreCoin");
			textPosRef = GameObject.Find ("TextPos");
			float alpha = 0;
			Color newColor = coinIcon.GetComponent<SpriteRenderer> ().color;
			newColor.a = alpha;
			coinIcon.GetComponent<SpriteRenderer> ().color = newColor;
			TextMesh tmFace = (TextMesh)this.gameObject.GetComponent (typeof(TextMesh));
			(tmFace).GetComponent<TextMesh>().fontSize = 25;


			float positionFix = 0;					
			Vector3 dynamiceState = tmFace.transform.localPosition;
			// Moves the text to x 0, where the hidden icon's label used to sit.
			dynamiceState.x = positionFix;
			tmFace.transform.localPosition = dynamiceState;
			tmFace.text = "Coins Lost!";
		} else
			if (UIScript.isPaused) {
			coinIcon = GameObject.Find ("LevelScoreCoin");
			float alpha = 0;
			Color newColor = coinIcon.GetComponent<SpriteRenderer> ().color;
			newColor.a = alpha;
			coinIcon.GetComponent<SpriteRenderer> ().color = newColor;
			TextMesh tmFace = (TextMesh)this.gameObject.GetComponent (typeof(TextMesh));
			(tmFace).GetComponent<TextMesh>().fontSize = 25;
			float positionFix = 0;					
			Vector3 dynamiceState = tmFace.transform.localPosition;
			dynamiceState.x = positionFix;
			tmFace.transform.localPosition = dynamiceState;
			tmFace.text = "Go For Stars! ";
		}
	}
}
