/*
 * Lets a single finger drag any object whose collider is tagged Bee7. The object keeps its
 * original depth from the camera and the same offset from the finger as where it was grabbed. A
 * touch count other than one ends the drag.
 */
using UnityEngine;

public class DragObject : MonoBehaviour
{
    private Transform toDrag;
    private float dist;
    private Vector3 offset;
    private bool dragging;

    public GameObject bee7BtnObject;
    public static bool goToPos1;
    public static bool goToPos2;
    public static bool goToPos3;
    public static bool goToPos4;

    void Update()
    {
        if (Input.touchCount != 1)
        {
            dragging = false;
            return;
        }

        Vector3 v3;
        Touch touch = Input.touches[0];
        Vector3 pos = touch.position;

        if (touch.phase == TouchPhase.Began)
        {
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(pos);
            if (Physics.Raycast(ray, out hit) && hit.collider.tag == "Bee7")
            {
                toDrag = hit.transform;

                // Depth along z from the camera to the object, for example 10 for a camera at z
                // -10 and an object at z 0. ScreenToWorldPoint uses it to place the screen point
                // on the object's plane.
                dist = hit.transform.position.z - Camera.main.transform.position.z;
                v3 = new Vector3(pos.x, pos.y, dist);
                v3 = Camera.main.ScreenToWorldPoint(v3);
                offset = toDrag.position - v3;
                dragging = true;
            }
        }

        if (dragging && touch.phase == TouchPhase.Moved)
        {
            v3 = new Vector3(Input.mousePosition.x, Input.mousePosition.y, dist);
            v3 = Camera.main.ScreenToWorldPoint(v3);
            toDrag.position = v3 + offset;
        }

        if (dragging && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled))
        {
            dragging = false;
        }
    }
}
