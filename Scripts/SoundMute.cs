/*
 * Shows either the sound icon or the mute icon from the saved Mute setting, rechecked every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundMute : MonoBehaviour
{
    public GameObject soundObj;

    public GameObject muteObj;

    public virtual void Start()
    {
        // A first run sets Mute to 1, which shows the sound icon. Any value other than 0 or 1
        // leaves both icons as they were.
        if (!PlayerPrefs.HasKey("Mute"))
            PlayerPrefs.SetInt("Mute", 1);
    }

    public virtual void Update()
    {
        var muteSetting = PlayerPrefs.GetInt("Mute");
        if (muteSetting == 1)
        {
            soundObj.SetActive(true);
            muteObj.SetActive(false);
        }
        if (muteSetting == 0)
        {
            soundObj.SetActive(false);
            muteObj.SetActive(true);
        }
    }
}
