/*
 * On a tap, casts a ray up to 10 units along the object's right axis and destroys an Enemy-tagged
 * collider within 2 units after 0.1 seconds. The static gadaHit flag is a shared cooldown: it is
 * set when a strike fires and cleared by FixedUpdate once more than 0.4 seconds have built up.
 */
using UnityEngine;

public class Raycast2D : MonoBehaviour
{
    public static bool noJumpKill;
    public static bool gadaHit;
    public float timerCount;

    public virtual void Start()
    {
        noJumpKill = true;
        gadaHit = false;
    }

    public virtual void FixedUpdate()
    {
        noJumpKill = true;
        RaycastHit hit = new RaycastHit();

        if (gadaHit)
        {
            // While the cooldown runs, FixedUpdate returns early; at a 0.02 s step it clears on
            // about the 21st step.
            timerCount += Time.deltaTime;

            if (timerCount <= 0.4f)
            {
                return;
            }
            else
            {
                gadaHit = false;
                timerCount = 0;
            }
        }

        // The mouse-button path runs only inside the editor.
        if (Application.isEditor && noJumpKill && (Input.GetButtonDown("Fire1")) && (!gadaHit))
        {
            gadaHit = true;

            if (Physics.Raycast(transform.position, transform.right, out hit, 10))
            {
                {
                    float distanceToGround;
                    distanceToGround = hit.distance;
                    if (hit.collider.tag == "Enemy" && !(hit.distance > 2))
                        Destroy(hit.collider.gameObject, 0.1f);
                }
            }
        }
    }

    public virtual void Update()
    {
        RaycastHit hit = new RaycastHit();
        // A touch strike needs a grounded, uncollided player, a pending touch, no pause and no
        // cooldown; the touch flag is then consumed, so each touch fires only once.
        if (noJumpKill && JumpOnClick.isGrounded && DetectTouch.onlyTouch && !JumpOnClick.isCollided && !UIScript.isPaused && !gadaHit)
        {
            gadaHit = true;
            if (Physics.Raycast(transform.position, transform.right, out hit, 10))
            {
                {
                    float distanceToGround;
                    distanceToGround = hit.distance;
                    if (hit.collider.tag == "Enemy" && !(hit.distance > 2))
                        Destroy(hit.collider.gameObject, 0.1f);
                }
            }
            DetectTouch.onlyTouch = false;
        }
    }
}
