/*
 * Keeps the black layer visible whenever UIScript reports the info page or the settings page as
 * open, and hidden otherwise, rechecked every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SetBlackForInfoSetting : MonoBehaviour
{
    public GameObject blackLayer;

    public virtual void Update()
    {
        if (!UIScript.isInfoPage && !UIScript.isSettingsPage)
            blackLayer.gameObject.SetActive(false);
        else
            blackLayer.gameObject.SetActive(true);
    }
}
