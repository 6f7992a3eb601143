/*
 * Defines a component with an empty Start method.
 */
using UnityEngine;

public class PauseButton : MonoBehaviour
{
    public virtual void Start()
    {

    }
}
