/*
 * Defines a component whose Start and Update methods are empty.
 */
using UnityEngine;

public class PuzzleSolve : MonoBehaviour
{
    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }
}
