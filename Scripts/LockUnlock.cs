/*
 * Records per-level star bests and advances the saved "Unlock" progress for the current level
 * scene. Start derives levelNum from the scene name, seeds missing PlayerPrefs keys with 0, resets
 * CollisionScript.starCount and caches the gate flags in statics. Update copies "Unlock" into the
 * static checkLock every frame, and LockDisplay reads that value.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class LockUnlock : MonoBehaviour
{
    public int levelNum;
    public static int checkLock;
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;
    public static int clearGate1;
    public static int clearGate2;
    public static int clearGate3;
    public virtual void Start()
    {
        // A scene named "Level7" gives levelNum 7 from the text after the first five characters;
        // other scenes keep the serialized value.
        if (!Application.loadedLevelName.Contains("LevelSelection") && Application.loadedLevelName.Contains("Level"))
            levelNum = UnityBuiltins.parseInt(Application.loadedLevelName.Substring(5));
        if (!PlayerPrefs.HasKey("Level" + levelNum))
            PlayerPrefs.SetInt("Level" + levelNum, 0);
        star1 = GameObject.Find("StarGlow1");
        star2 = GameObject.Find("StarGlow2");
        star3 = GameObject.Find("StarGlow3");
        CollisionScript.starCount = 0;
        if (!PlayerPrefs.HasKey("ClearGate1"))
            PlayerPrefs.SetInt("ClearGate1", 0);
        if (!PlayerPrefs.HasKey("ClearGate2"))
            PlayerPrefs.SetInt("ClearGate2", 0);
        if (!PlayerPrefs.HasKey("ClearGate3"))
            PlayerPrefs.SetInt("ClearGate3", 0);
        clearGate1 = PlayerPrefs.GetInt("ClearGate1");
        clearGate2 = PlayerPrefs.GetInt("ClearGate2");
        clearGate3 = PlayerPrefs.GetInt("ClearGate3");
    }
    public virtual void Update()
    {
        var highScore = PlayerPrefs.GetInt("Level" + levelNum);
        var totalStars = CollisionScript.starCount;
        var countDifference = (totalStars - highScore);
        // Saves the star count only when the level is clear and the count beats the saved best.
        if (countDifference > 0 && CollisionScript.isLevelClear)
            PlayerPrefs.SetInt("Level" + levelNum, totalStars);
        checkLock = PlayerPrefs.GetInt("Unlock");
        // The checkLock <= levelNum test keeps Unlock from dropping: with Unlock at 7, clearing
        // level 4 writes nothing. Levels 11 to 15 also need enough stars up to level 10 or
        // ClearGate1, and level 15 and above need the second gate. Level 15 is tested by both
        // blocks, and either one can write it.
        if ((checkLock <= levelNum) && (levelNum <= 10))
            if (CollisionScript.isLevelClear || UIScript.cheatTap >= 3)
            {
                PlayerPrefs.SetInt("Unlock", levelNum);
                PlayerPrefs.Save();
            }
        if ((checkLock <= levelNum) && ((levelNum >= 11) && (levelNum <= 15)))
            if (LevelStars.totalStarUpToL10 >= LevelStars.starForGate1 || PlayerPrefs.GetInt("ClearGate1") == 1)
                if (CollisionScript.isLevelClear || UIScript.cheatTap >= 3)
                {
                    PlayerPrefs.SetInt("Unlock", levelNum);
                    PlayerPrefs.Save();
                }
        if ((checkLock <= levelNum) && (levelNum >= 15))
            if (LevelStars.totalStarL11To15 >= LevelStars.starForGate2 || PlayerPrefs.GetInt("ClearGate2") == 1)
                if (CollisionScript.isLevelClear || UIScript.cheatTap >= 3)
                {
                    PlayerPrefs.SetInt("Unlock", levelNum);
                    PlayerPrefs.Save();
                }
    }
}
