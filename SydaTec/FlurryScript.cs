/*
 * Keeps one analytics object alive across scenes and, outside the editor, logs GAME_START 1.5
 * seconds after Start. The overloads pass an event, alone or with key-value parameters, to the
 * SDK's Analytics calls.
 */
using UnityEngine;

using SydaTec;
using System.Collections.Generic;

public class FlurryScript : MonoBehaviour
{
	private static string userID;
	public string apiKey;

	void Awake(){
		GameObject.DontDestroyOnLoad (this.gameObject);
	}

	void Start () 
	{    
		userID = "IMEI";
		
		if(!Application.isEditor){
			Invoke("initFlurry",1.5f);
		}
	}

	private void initFlurry(){
		LogEvent("GAME_START");
	}
	
	void OnApplicationQuit () 
	{
	}

	//#####################
	//##2.Flurry
	//#####################
	public void LogEvent(string flurryEvent)
	{
		NAZARASDK.Analytics.logEvent(flurryEvent);
	}

	public void LogEvent(string flurryEvent, string[][] param)
	{
		if(!Application.isEditor)
		{
			Dictionary<string, string> param1 = new Dictionary<string,string>();
			
			// Each inner array gives a key at index 0 and a value at index 1; a repeated key makes
			// Add throw.
			for(int i=0;i<param.Length;i++)
			{
				param1.Add(param[i][0],param[i][1]); 
			}
			
			NAZARASDK.Analytics.TDLogEvent(flurryEvent, param1);
		}
	}

	public void LogEvent(string flurryEvent, Dictionary<string, string> dictionary)
	{
		NAZARASDK.Analytics.TDLogEvent(flurryEvent, dictionary);
	}
}
