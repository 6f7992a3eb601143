/*
 * Chooses what the splash screen shows from the saved FacebookLogin value. A value of 0 shows the
 * object with the coin sprite, 1 hides it, and 2 shows it with the connect sprite.
 */
using System;
using UnityEngine;

[Serializable]
public class SplashScreenFacebook : MonoBehaviour
{
    public GameObject facebookObj;

    public GameObject textObject;

    public Sprite fbConnect;

    public Sprite coinTexture;

    public virtual void Update()
    {
        // GetInt returns 0 for a missing key, so a first run takes the coin-sprite branch. Values
        // other than 0, 1 or 2 change nothing.
        if (PlayerPrefs.GetInt("FacebookLogin") == 0)
        {
            facebookObj.SetActive(true);
            textObject.gameObject.GetComponent<SpriteRenderer>().sprite = coinTexture;
        }
        else
        {
            if (PlayerPrefs.GetInt("FacebookLogin") == 1)
                facebookObj.SetActive(false);
            else if (PlayerPrefs.GetInt("FacebookLogin") == 2)
            {
                facebookObj.SetActive(true);
                textObject.gameObject.GetComponent<SpriteRenderer>().sprite = fbConnect;
            }
        }
    }
}
