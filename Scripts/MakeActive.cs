/*
 * When an object tagged Player enters the trigger, this activates objToActivate and destroys its
 * own object, so it fires only once.
 */
using System;
using UnityEngine;

[Serializable]
public class MakeActive : MonoBehaviour
{
    public GameObject objToActivate;
    public virtual void Start()
    {

    }
    public virtual void Update()
    {

    }
    public virtual void OnTriggerEnter2D(Collider2D colls)
    {
        if (colls.gameObject.tag == "Player")
        {
            objToActivate.SetActive(true);
            Destroy(gameObject);
        }
    }
}
