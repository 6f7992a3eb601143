/*
 * Each frame sets footstep volume and toggles the dust and bang effects from shared game-state
 * flags. Only the first matching branch runs.
 */
using UnityEngine;

public class BheemSounds : MonoBehaviour
{
	public GameObject dust;
	public GameObject bang;

	//Manage bheem sound on different scenes
	public  void Update ()
	{
		// Before ActiveInactive's start delay ends, a grounded player stays silent with no dust.
		if (!ActiveInactive.isTimer && JumpOnClick.isGrounded) {  
			gameObject.GetComponent<AudioSource> ().volume = 0;
			dust.SetActive (false);
		} else if (JumpOnClick.isGrounded && !CollisionScript.isLevelClear && !JumpOnClick.showTimeToWait && !JumpOnClick.isGameOver && !UIScript.isPaused) {
			gameObject.GetComponent<AudioSource>().volume = 1.0f;
			dust.SetActive (true);
			bang.SetActive (false);

		} else if (JumpOnClick.isGrounded && !CollisionScript.isLevelClear && !JumpOnClick.showTimeToWait && JumpOnClick.isGameOver) {
			bang.SetActive (true);
			dust.SetActive (false);
			gameObject.GetComponent<AudioSource>().volume = 0;
		} 
		else if (!ActiveInactive.isTimer || !JumpOnClick.isGrounded || CollisionScript.isLevelClear || JumpOnClick.showTimeToWait || JumpOnClick.isGameOver) {

			gameObject.GetComponent<AudioSource>().volume = 0;
			dust.SetActive(false);
			bang.SetActive(false);

			//to stop instantiation of effect when bheem is in air
			BheemEffects.isLanded = false; 
		} 
	}
}
