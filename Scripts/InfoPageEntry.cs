/*
 * Plays the info-page entry animation every frame while UIScript.isInfoPage is set, and otherwise
 * the reverse animation while infoPageBack is set. Start clears both flags.
 */
using UnityEngine;

public class InfoPageEntry: MonoBehaviour{

	public Animator settingAnim;
	public GameObject blackLayer;

	public virtual void Start ()
	{
		settingAnim = GetComponent("Animator") as Animator;
		UIScript.isInfoPage = false;
		UIScript.infoPageBack = false;
	}

	public virtual void Update ()	{
		if(UIScript.isInfoPage){
			settingAnim.Play("InfoPageEntry");
		}else if(UIScript.infoPageBack){
			settingAnim.Play("InfoPageReverse");
		}
	}
}
