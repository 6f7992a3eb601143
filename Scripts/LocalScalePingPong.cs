/*
 * Exposes two amplitude values and a scale vector for the inspector.
 */
using UnityEngine;

[System.Serializable]
public class LocalScalePingPong : MonoBehaviour
{
    public float maxAmp = 1, minAmp = 1;
    public Vector3 scale;
    
public void Update()
    {
    }
}
