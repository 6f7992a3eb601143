/*
 * Draws this particle system on the GameLayer sorting layer and stops new emission once
 * JumpOnClick reports game over.
 */
using UnityEngine;

public class BheemBodyParticle : MonoBehaviour
{
	public  void Start ()
	{
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "GameLayer";
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 1;
	}
	public  void Update ()
	{
		if (JumpOnClick.isGameOver) {
			gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
		}
	}
}
