/*
 * Puts this particle system on the GameLayer sorting layer, order 1, at start.
 */
using UnityEngine;

public class JumpParticleEffect : MonoBehaviour
{
	public  void Start ()
	{
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "GameLayer";
		GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 1;
	
	}
}
