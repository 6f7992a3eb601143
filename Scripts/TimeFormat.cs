/*
 * Counts time down each frame and writes it to the TextMesh as minutes:seconds:hundredths.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeFormat : MonoBehaviour
{
    public float time;

    public virtual void Update()
    {
        time -= Time.deltaTime;
        var minutes = (int)(time / 60);
        var seconds = (int)(time % 60);
        // A time of 75.25 shows as 01:15:25. Once time reaches zero, the text keeps its last
        // value.
        var hundredths = (int)(time * 100 % 100);
        if (!(time <= 0))
            ((TextMesh)GetComponent(typeof(TextMesh))).text = string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths);
    }
}
