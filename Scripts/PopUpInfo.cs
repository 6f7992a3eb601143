/*
 * Hides an info popup for good once the player dismisses it, using the ShowInfo preference string.
 * Pressing Escape while it is "false" sets it to "true". From then on, in this and later sessions,
 * Update makes the popup and its close button fully transparent every frame and disables their
 * colliders so they no longer take clicks.
 */
using UnityEngine;

public class PopUpInfo : MonoBehaviour
{
    public GameObject popUpInfoObj;
    public bool infoClose;
    public GameObject closeBtnObj;

    public virtual void Start()
    {
        if (!PlayerPrefs.HasKey("ShowInfo"))
        {
            PlayerPrefs.SetString("ShowInfo", "false");
        }

        popUpInfoObj = GameObject.Find("PopUpInfo");
        closeBtnObj = GameObject.Find("InfoClose");
    }

    /// <summary>
    /// Only makes the popup sprite transparent; its collider and the close button stay as they are.
    /// </summary>
    public virtual void popUpInfo()
    {
        float faded = 0;
        Color tempColor = popUpInfoObj.gameObject.GetComponent<SpriteRenderer>().color;
        tempColor.a = faded;
        popUpInfoObj.gameObject.GetComponent<SpriteRenderer>().color = tempColor;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && PlayerPrefs.GetString("ShowInfo") == "false")
            PlayerPrefs.SetString("ShowInfo", "true");

        if (PlayerPrefs.GetString("ShowInfo") == "true")
        {
            float faded = 0;
            Color tempColor = popUpInfoObj.gameObject.GetComponent<SpriteRenderer>().color;
            tempColor.a = faded;
            popUpInfoObj.gameObject.GetComponent<SpriteRenderer>().color = tempColor;

            faded = 0;
            Color tempColor1 = closeBtnObj.gameObject.GetComponent<SpriteRenderer>().color;
            tempColor1.a = faded;
            closeBtnObj.gameObject.GetComponent<SpriteRenderer>().color = tempColor1;

            closeBtnObj.gameObject.GetComponent<SphereCollider>().enabled = false;
            popUpInfoObj.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
    }
}
