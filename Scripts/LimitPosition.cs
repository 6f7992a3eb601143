using UnityEngine;

//	This script limits the position of that this script is attached to between a minimum and a maximum.
[System.Serializable]
public class LimitPosition : MonoBehaviour
{
    public float yMin = -2.0f;
    //	The minimum y position.
    public float yMax = 2.5f;
    //	The maximum y position.
    public float xMin = -3.0f;
    //	The minimum x position.
    public float xMax = 3.25f;
    //	The maximum x position.
    

    
    public void Update()
    {
    }
}
