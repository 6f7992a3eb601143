using UnityEngine;

public class RaycastEnemy : MonoBehaviour
{
    public Transform target;
    float distance = 0.0f;

    public virtual void FixedUpdate()
    {
        // calculate the distance from the object to the target

        Vector2 head = GetComponent<Rigidbody2D>().position;
        Ray ray = new Ray(head, target.position - (Vector3)head);

        RaycastHit hit = new RaycastHit();


        if (target.GetComponent<Collider>().Raycast(ray, out hit, Mathf.Infinity))
            distance = Vector3.Distance(head, hit.point);
    }

    public virtual void OnGUI()
    {
        // display the distance for debugging purposes
        GUI.Label(new Rect(10, 10, 120, 30), distance.ToString("F1"));
    }
}
