/*
 * Drives the settings-page background animation from UIScript's shared page flags, and blacks out
 * the back button while either page is open. Start clears the settings flags and finds the button
 * by the name BackBtn, so that object must exist in the scene when Start runs. Each frame, Update
 * plays the forward clip while the settings page is open. It plays the reverse clip only once
 * settingPageBack is set and the page has closed.
 */
using System;
using UnityEngine;

[Serializable]
public class SettingsPageEntry : MonoBehaviour
{
    public Animator settingAnim;

    public GameObject blackLayer;

    public GameObject backBtn;

    public virtual void Start()
    {
        settingAnim = (Animator)GetComponent("Animator");
        UIScript.isSettingsPage = false;
        UIScript.settingPageBack = false;
        backBtn = GameObject.Find("BackBtn");
    }

    public virtual void Update()
    {
        if (UIScript.isInfoPage || UIScript.isSettingsPage)
        {
            // Each channel is zeroed in turn, which leaves the back button as a fully transparent
            // black sprite.
            var backColor = backBtn.gameObject.GetComponent<SpriteRenderer>().color;
            backColor.r = 0;
            backBtn.gameObject.GetComponent<SpriteRenderer>().color = backColor;
            backColor = backBtn.gameObject.GetComponent<SpriteRenderer>().color;
            backColor.g = 0;
            backBtn.gameObject.GetComponent<SpriteRenderer>().color = backColor;
            backColor = backBtn.gameObject.GetComponent<SpriteRenderer>().color;
            backColor.b = 0;
            backBtn.gameObject.GetComponent<SpriteRenderer>().color = backColor;
            backColor = backBtn.gameObject.GetComponent<SpriteRenderer>().color;
            backColor.a = 0;
            backBtn.gameObject.GetComponent<SpriteRenderer>().color = backColor;
        }
        else
            backBtn.gameObject.GetComponent<SpriteRenderer>().color = Color.white;
        if (UIScript.isSettingsPage)
        {
            settingAnim.Play("SettingsBG");
            // Opening settings clears infoPageBack on every frame that the settings page stays
            // open.
            UIScript.infoPageBack = false;
        }
        else
        {
            // With both flags false, no clip is started here, so the animator stays on whatever it
            // last played.
            if (UIScript.settingPageBack)
                settingAnim.Play("SettingsBGReverse");
        }
    }
}
