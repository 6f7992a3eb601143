/*
 * Zooms the attached camera with a two-finger pinch, changing the orthographic size or, for a
 * perspective camera, the field of view.
 */
using UnityEngine;

public class PinchZoom : MonoBehaviour
{
    public float perspectiveZoomSpeed;
    public float orthoZoomSpeed;

    public PinchZoom()
    {
        perspectiveZoomSpeed = 0.5f;
        orthoZoomSpeed = 0.5f;
    }

    public virtual void Update()
    {
        if (Input.touchCount == 2)
        {
            Touch touchZero = Input.GetTouch(0);
            Touch touchOne = Input.GetTouch(1);
            // Subtracting each touch's movement this frame gives its previous position, so the two
            // distances compare the finger spread before and after the frame.
            Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
            Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
            float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
            float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
            // Positive when the fingers close, which zooms out; e.g. a spread that shrinks from
            // 200 to 180 pixels gives 20, which adds 10 to the size at speed 0.5.
            float deltaMagnitudeDiff = prevTouchDeltaMag - touchDeltaMag;
            if (GetComponent<Camera>().orthographic)
            {
                GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize + deltaMagnitudeDiff * orthoZoomSpeed;
                // Keeps the orthographic size at least 0.1; the field of view is clamped to 40–130
                // below.
                GetComponent<Camera>().orthographicSize = Mathf.Max(GetComponent<Camera>().orthographicSize, 0.1f);
            }
            else
            {
                GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView + deltaMagnitudeDiff * perspectiveZoomSpeed;
                GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView, 40f, 130f);
            }
        }
    }
}
