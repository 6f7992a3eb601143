/*
 * Picks up a 3D collider tagged Draggable under the pointer on Fire1, then moves it along the
 * camera ray at its hit distance while keeping the grab offset. On release its z is set to 0 and
 * it is dropped. A Camera is required on the same object.
 */
using UnityEngine;

[System.Serializable()]
public class ClickAndDrag : MonoBehaviour {
private Transform Object;
private Vector3 offSet;
private float dist;

	public virtual void Update () {
    Ray Vector = this.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
    
    if (Input.GetButtonDown("Fire1"))
    {
            if(!Object)
            {
                RaycastHit hit;
                
                if(Physics.Raycast(Vector, out hit, Mathf.Infinity))
                {
                    if(hit.collider.tag == "Draggable")
                    {
                        Object = hit.transform;
                        dist = hit.distance;
                        offSet = Object.position - hit.point;
                    }
                }
            }
    }
    else if(Input.GetButtonUp("Fire1") && Object)
    {
            float tempPos = 0;
			Vector3 newPos = Object.position;
			newPos.z = tempPos;
			Object.position = newPos;
            Object = null;
    }
    
    if(Object)Object.position = Vector.GetPoint(dist) + offSet;
    }
}
