/*
 * Defines a component whose Start, Update and ShowExitAds do nothing.
 */
using UnityEngine;
public class OnExitAdd : MonoBehaviour
{
    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void ShowExitAds()
    {

    }
}
