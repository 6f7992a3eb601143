using UnityEngine;

public class ConnectJavaScripts : MonoBehaviour {
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void CallCoinPurchaseDone(int coins)
	{
	}
}
