/*
 * Makes the player sprite flicker while the saved Spawn string is "yes", and restores full opacity
 * when it is "no". While flickering, it sets JumpOnClick.isSpawned and adds frame time to
 * reloadTime. Once three seconds have passed, it clears isSpawned.
 */
using System;
using UnityEngine;

[Serializable]
public class SpawnPlayer : MonoBehaviour
{
    public float flicker;

    public float reloadTime;

    public string checkSpawn;

    public SpawnPlayer()
    {
        flicker = 0.5f;
    }

    public virtual void Start()
    {
        checkSpawn = PlayerPrefs.GetString("Spawn");
    }

    public virtual void Update()
    {
        checkSpawn = PlayerPrefs.GetString("Spawn");
        if (checkSpawn == "yes")
        {
            JumpOnClick.isSpawned = true;
            for (var i = 0; i < 5; i++)
            {
                // The alpha is drawn between 0.5 and 1, so the sprite never drops below half
                // opacity.
                flicker = UnityEngine.Random.Range(0.5f, 1f);
                var flickerColor = gameObject.GetComponent<SpriteRenderer>().color;
                flickerColor.a = flicker;
                gameObject.GetComponent<SpriteRenderer>().color = flickerColor;
            }
            reloadTime += Time.deltaTime;
            // At 60 fps reloadTime passes 3 after about 180 frames; it starts again for the next spawn.
            if (!(reloadTime < 3))
            {
                JumpOnClick.isSpawned = false;
                reloadTime = 0;
                PlayerPrefs.SetString("Spawn", "no");
            }
        }
        // Any other Spawn value, including a missing key, leaves the alpha unchanged.
        if (checkSpawn == "no")
        {
            var solidColor = gameObject.GetComponent<SpriteRenderer>().color;
            solidColor.a = 1f;
            gameObject.GetComponent<SpriteRenderer>().color = solidColor;
        }
    }
}
