using UnityEngine;

public class BheemSpine : MonoBehaviour
{
	public Animator animBheem;
	public static bool runAnim;
	public static  bool jumpAnim;

	// At the start of the game to automatically define the animator.
	public  void Start ()
	{
		animBheem = (Animator)GetComponent ("Animator");
	}

	// Handling the flags to play the animation.
	public  void Update ()
	{
		if (runAnim) {
			animBheem.Play ("walk");
		} else if (jumpAnim) {
			animBheem.Play ("jump");
		}
	}
}
