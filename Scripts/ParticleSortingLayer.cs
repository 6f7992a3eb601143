/*
 * Puts this particle system's renderer on the PopUps sorting layer at start.
 */
using UnityEngine;

public class ParticleSortingLayer : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "PopUps"; // Particle Renderer Component accessed
    }
}
