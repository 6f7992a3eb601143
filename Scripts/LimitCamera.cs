using UnityEngine;

//	This script limits the position of that this script is attached to between a minimum and a maximum.
[System.Serializable]
public class LimitCamera : MonoBehaviour
{
    public int minX = -10;
    //	The minimum X position.
    public int maxX = 10;
    //	The maximum X position.
    public int minY = -10;
    //	The minimum Y position.
    public int maxY = 10;
    //	The maximum Y position.
    
    public void outofbounds()
    {
        //	If the x position is below the minimum...
        if (transform.position.x < minX)
        {
            //	revert the x position to the minimum.
            Vector3 position = transform.position;
            position.x = minX;
            transform.position = position;
        }

        //	If the x position is above the maximum...
        if (transform.position.x > maxX)
        {
            //	revert the x position to the maximum.
            Vector3 position = transform.position;
            position.x = maxX;
            transform.position = position;
        }

        //	If the y position is below the minimum...
        if (transform.position.y < minY)
        {
            //	revert the y position to the minimum.
            Vector3 position = transform.position;
            position.y = minY;
            transform.position = position;
        }

        //	If the y position is above the maximum...
        if (transform.position.y > maxY)
        {
            //	revert the y position to the maximum.
            Vector3 position = transform.position;
            position.y = maxY;
            transform.position = position;
        }
    }
    
public void Update()
    {
        outofbounds();
    }
}
