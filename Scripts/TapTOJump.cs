/*
 * Hides the tap-to-jump arrow and text once the saved Unlock count reaches 2, and hides only the
 * text when the game is over.
 */
using System;
using UnityEngine;

[Serializable]
public class TapTOJump : MonoBehaviour
{
    public GameObject arrowObj;

    public GameObject textObj;

    public virtual void Update()
    {
        var unlocked = PlayerPrefs.GetInt("Unlock");
        if (unlocked >= 2)
        {
            arrowObj.SetActive(false);
            textObj.SetActive(false);
        }
        if (JumpOnClick.isGameOver)
            textObj.SetActive(false);
    }
}
