/*
 * Drives the level-selection map for levels 2 to 20 from saved progress. Start looks up each level
 * object and its lock object by name, hides the level objects, then schedules LockCheck, which
 * greys the island and lock sprites past the saved "Unlock" value. Every frame, Update reads
 * LockUnlock.checkLock, which LockUnlock refreshes from the same "Unlock" key, and reveals each
 * level and hides its lock once progress reaches it. Levels 11 to 15 also need "ClearGate1" set to
 * 1 and levels 16 to 20 need "ClearGate2". Update also restores full colour at indices 10 and 15
 * once those gates are cleared.
 */
using System;
using UnityEngine;

[Serializable]
public class LockDisplay : MonoBehaviour
{
    /// <summary>
    /// Level objects 2 to 20; anything assigned in the Inspector is overwritten in Start by looking
    /// up objects named "2" through "20".
    /// </summary>
    public GameObject levelNo2;
    public GameObject levelNo3;
    public GameObject levelNo4;
    public GameObject levelNo5;
    public GameObject levelNo6;
    public GameObject levelNo7;
    public GameObject levelNo8;
    public GameObject levelNo9;
    public GameObject levelNo10;
    public GameObject levelNo11;
    public GameObject levelNo12;
    public GameObject levelNo13;
    public GameObject levelNo14;
    public GameObject levelNo15;
    public GameObject levelNo16;
    public GameObject levelNo17;
    public GameObject levelNo18;
    public GameObject levelNo19;
    public GameObject levelNo20;
    /// <summary>
    /// Lock overlays for levels 2 to 20, also replaced in Start by lookup of "Lock2" through
    /// "Lock20"; Update hides each one as its level is revealed.
    /// </summary>
    public GameObject lockNo2;
    public GameObject lockNo3;
    public GameObject lockNo4;
    public GameObject lockNo5;
    public GameObject lockNo6;
    public GameObject lockNo7;
    public GameObject lockNo8;
    public GameObject lockNo9;
    public GameObject lockNo10;
    public GameObject lockNo11;
    public GameObject lockNo12;
    public GameObject lockNo13;
    public GameObject lockNo14;
    public GameObject lockNo15;
    public GameObject lockNo16;
    public GameObject lockNo17;
    public GameObject lockNo18;
    public GameObject lockNo19;
    public GameObject lockNo20;
    /// <summary>
    /// Assigned nowhere in this code, so it must be filled in the Inspector; LockCheck indexes it
    /// up to 19, so it needs at least 20 entries whenever the saved unlock value is below 19.
    /// </summary>
    public GameObject[] island;
    /// <summary>
    /// Parallel to island: the same index addresses an island and its lock, and both are tinted
    /// together.
    /// </summary>
    public GameObject[] levelLockNo;
    /// <summary>
    /// The lookups run before the level objects are hidden because GameObject.Find only returns
    /// active objects; a name missing from the scene leaves its field null and the matching
    /// SetActive call then throws.
    /// </summary>
    public virtual void Start()
    {
        levelNo2 = GameObject.Find("2");
        levelNo3 = GameObject.Find("3");
        levelNo4 = GameObject.Find("4");
        levelNo5 = GameObject.Find("5");
        levelNo6 = GameObject.Find("6");
        levelNo7 = GameObject.Find("7");
        levelNo8 = GameObject.Find("8");
        levelNo9 = GameObject.Find("9");
        levelNo10 = GameObject.Find("10");
        levelNo11 = GameObject.Find("11");
        levelNo12 = GameObject.Find("12");
        levelNo13 = GameObject.Find("13");
        levelNo14 = GameObject.Find("14");
        levelNo15 = GameObject.Find("15");
        levelNo16 = GameObject.Find("16");
        levelNo17 = GameObject.Find("17");
        levelNo18 = GameObject.Find("18");
        levelNo19 = GameObject.Find("19");
        levelNo20 = GameObject.Find("20");

        // Every level starts hidden; Update re-enables the ones the player has reached, starting
        // on its first frame.
        levelNo2.SetActive(false);
        levelNo3.SetActive(false);
        levelNo4.SetActive(false);
        levelNo5.SetActive(false);
        levelNo6.SetActive(false);
        levelNo7.SetActive(false);
        levelNo8.SetActive(false);
        levelNo9.SetActive(false);
        levelNo10.SetActive(false);
        levelNo11.SetActive(false);
        levelNo12.SetActive(false);
        levelNo13.SetActive(false);
        levelNo14.SetActive(false);
        levelNo15.SetActive(false);
        levelNo16.SetActive(false);
        levelNo17.SetActive(false);
        levelNo18.SetActive(false);
        levelNo19.SetActive(false);
        levelNo20.SetActive(false);

        // Lock objects are only looked up here, never hidden, so they stay visible until Update
        // deactivates them.
        lockNo2 = GameObject.Find("Lock2");
        lockNo3 = GameObject.Find("Lock3");
        lockNo4 = GameObject.Find("Lock4");
        lockNo5 = GameObject.Find("Lock5");
        lockNo6 = GameObject.Find("Lock6");
        lockNo7 = GameObject.Find("Lock7");
        lockNo8 = GameObject.Find("Lock8");
        lockNo9 = GameObject.Find("Lock9");
        lockNo10 = GameObject.Find("Lock10");
        lockNo11 = GameObject.Find("Lock11");
        lockNo12 = GameObject.Find("Lock12");
        lockNo13 = GameObject.Find("Lock13");
        lockNo14 = GameObject.Find("Lock14");
        lockNo15 = GameObject.Find("Lock15");
        lockNo16 = GameObject.Find("Lock16");
        lockNo17 = GameObject.Find("Lock17");
        lockNo18 = GameObject.Find("Lock18");
        lockNo19 = GameObject.Find("Lock19");
        lockNo20 = GameObject.Find("Lock20");

        // Invoke calls LockCheck by its string name after 0.01 seconds, so renaming the method
        // stops the call without a compile error; the delay makes the tint pass run after Start
        // has returned rather than inside it.
        Invoke("LockCheck", 0.01f);
    }
    /// <summary>
    /// Greys the island and lock at every index from Unlock + 1 to 19, setting r, g and b to 0.4
    /// and leaving alpha untouched. For example, Unlock = 12 dims indices 13 to 19 and leaves 0 to
    /// 12 at their existing colours. If Unlock is 19 or more, the loop body never runs and nothing
    /// is tinted.
    /// </summary>
    public virtual void LockCheck()
    {
        var checkLock = PlayerPrefs.GetInt("Unlock");
        for (var i = (checkLock + 1); i < 20; i++)
        {
            // When Unlock is exactly 10 or 15, the island at Unlock itself is dimmed while the
            // matching ClearGate key is 0 and set back to white when it is 1; any other stored
            // value leaves it unchanged. These checks sit inside the loop, so they repeat each
            // iteration with the same result and only run when the loop does.
            if ((checkLock == 10) && (PlayerPrefs.GetInt("ClearGate1") == 0))
            {
                // Color is a struct, so the copy is edited and then assigned back to the renderer;
                // changing the copy alone would have no visible effect.
                var islandColor = island[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                islandColor.r = 0.4f;
                islandColor.g = 0.4f;
                islandColor.b = 0.4f;
                island[checkLock].gameObject.GetComponent<SpriteRenderer>().color = islandColor;
                var lockColor = levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                lockColor.r = 0.4f;
                lockColor.g = 0.4f;
                lockColor.b = 0.4f;
                levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color = lockColor;
            }
            else if ((checkLock == 10) && (PlayerPrefs.GetInt("ClearGate1") == 1))
            {
                var islandColor = island[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                islandColor.r = 1;
                islandColor.g = 1;
                islandColor.b = 1;
                island[checkLock].gameObject.GetComponent<SpriteRenderer>().color = islandColor;
                var lockColor = levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                lockColor.r = 1;
                lockColor.g = 1;
                lockColor.b = 1;
                levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color = lockColor;
            }
            else if ((checkLock == 15) && (PlayerPrefs.GetInt("ClearGate2") == 0))
            {
                var islandColor = island[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                islandColor.r = 0.4f;
                islandColor.g = 0.4f;
                islandColor.b = 0.4f;
                island[checkLock].gameObject.GetComponent<SpriteRenderer>().color = islandColor;
                var lockColor = levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                lockColor.r = 0.4f;
                lockColor.g = 0.4f;
                lockColor.b = 0.4f;
                levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color = lockColor;
            }
            else if ((checkLock == 15) && (PlayerPrefs.GetInt("ClearGate2") == 1))
            {
                var islandColor = island[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                islandColor.r = 1;
                islandColor.g = 1;
                islandColor.b = 1;
                island[checkLock].gameObject.GetComponent<SpriteRenderer>().color = islandColor;
                var lockColor = levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color;
                lockColor.r = 1;
                lockColor.g = 1;
                lockColor.b = 1;
                levelLockNo[checkLock].gameObject.GetComponent<SpriteRenderer>().color = lockColor;
            }
            // Dims index i; because i starts one past Unlock, this step never dims the island of
            // the unlocked level itself.
            var nextIslandColor = island[i].gameObject.GetComponent<SpriteRenderer>().color;
            nextIslandColor.r = 0.4f;
            nextIslandColor.g = 0.4f;
            nextIslandColor.b = 0.4f;
            island[i].gameObject.GetComponent<SpriteRenderer>().color = nextIslandColor;
            var nextLockColor = levelLockNo[i].gameObject.GetComponent<SpriteRenderer>().color;
            nextLockColor.r = 0.4f;
            nextLockColor.g = 0.4f;
            nextLockColor.b = 0.4f;
            levelLockNo[i].gameObject.GetComponent<SpriteRenderer>().color = nextLockColor;
        }
    }
    /// <summary>
    /// Runs every frame, so everything here is reapplied continuously; if a ClearGate key becomes 1
    /// while Unlock sits at 10 or 15, the next frame undoes LockCheck's dimming at that index.
    /// </summary>
    public virtual void Update()
    {
        // Applies only while Unlock equals exactly 10 here, or 15 below; at any other Unlock value
        // these indices keep whatever LockCheck set.
        if ((PlayerPrefs.GetInt("Unlock") == 10) && (PlayerPrefs.GetInt("ClearGate1") == 1))
        {
            var islandColor = island[10].gameObject.GetComponent<SpriteRenderer>().color;
            islandColor.r = 1;
            islandColor.g = 1;
            islandColor.b = 1;
            island[10].gameObject.GetComponent<SpriteRenderer>().color = islandColor;
            var lockColor = levelLockNo[10].gameObject.GetComponent<SpriteRenderer>().color;
            lockColor.r = 1;
            lockColor.g = 1;
            lockColor.b = 1;
            levelLockNo[10].gameObject.GetComponent<SpriteRenderer>().color = lockColor;
        }
        if ((PlayerPrefs.GetInt("Unlock") == 15) && (PlayerPrefs.GetInt("ClearGate2") == 1))
        {
            var islandColor = island[15].gameObject.GetComponent<SpriteRenderer>().color;
            islandColor.r = 1;
            islandColor.g = 1;
            islandColor.b = 1;
            island[15].gameObject.GetComponent<SpriteRenderer>().color = islandColor;
            var lockColor = levelLockNo[15].gameObject.GetComponent<SpriteRenderer>().color;
            lockColor.r = 1;
            lockColor.g = 1;
            lockColor.b = 1;
            levelLockNo[15].gameObject.GetComponent<SpriteRenderer>().color = lockColor;
        }
        // Level N+1 is revealed and its lock hidden once LockUnlock.checkLock reaches N, so
        // checkLock = 4 shows levels 2 to 5. Nothing here hides a level again, so a later lower
        // value leaves earlier reveals in place.
        if (LockUnlock.checkLock >= 1)
        {
            levelNo2.SetActive(true);
            lockNo2.SetActive(false);
        }
        if (LockUnlock.checkLock >= 2)
        {
            levelNo3.SetActive(true);
            lockNo3.SetActive(false);
        }
        if (LockUnlock.checkLock >= 3)
        {
            levelNo4.SetActive(true);
            lockNo4.SetActive(false);
        }
        if (LockUnlock.checkLock >= 4)
        {
            levelNo5.SetActive(true);
            lockNo5.SetActive(false);
        }
        if (LockUnlock.checkLock >= 5)
        {
            levelNo6.SetActive(true);
            lockNo6.SetActive(false);
        }
        if (LockUnlock.checkLock >= 6)
        {
            levelNo7.SetActive(true);
            lockNo7.SetActive(false);
        }
        if (LockUnlock.checkLock >= 7)
        {
            levelNo8.SetActive(true);
            lockNo8.SetActive(false);
        }
        if (LockUnlock.checkLock >= 8)
        {
            levelNo9.SetActive(true);
            lockNo9.SetActive(false);
        }
        if (LockUnlock.checkLock >= 9)
        {
            levelNo10.SetActive(true);
            lockNo10.SetActive(false);
        }
        // From level 11 the first gate also applies: with checkLock = 12 and ClearGate1 = 0, only
        // levels 2 to 10 are revealed; once ClearGate1 is 1, levels 11 to 13 appear as well.
        if ((LockUnlock.checkLock >= 10) && (PlayerPrefs.GetInt("ClearGate1") == 1))
        {
            levelNo11.SetActive(true);
            lockNo11.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 11) && (PlayerPrefs.GetInt("ClearGate1") == 1))
        {
            levelNo12.SetActive(true);
            lockNo12.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 12) && (PlayerPrefs.GetInt("ClearGate1") == 1))
        {
            levelNo13.SetActive(true);
            lockNo13.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 13) && (PlayerPrefs.GetInt("ClearGate1") == 1))
        {
            levelNo14.SetActive(true);
            lockNo14.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 14) && (PlayerPrefs.GetInt("ClearGate1") == 1))
        {
            levelNo15.SetActive(true);
            lockNo15.SetActive(false);
        }
        // Levels 16 to 20 check only ClearGate2 alongside the progress value, not ClearGate1.
        if ((LockUnlock.checkLock >= 15) && (PlayerPrefs.GetInt("ClearGate2") == 1))
        {
            levelNo16.SetActive(true);
            lockNo16.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 16) && (PlayerPrefs.GetInt("ClearGate2") == 1))
        {
            levelNo17.SetActive(true);
            lockNo17.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 17) && (PlayerPrefs.GetInt("ClearGate2") == 1))
        {
            levelNo18.SetActive(true);
            lockNo18.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 18) && (PlayerPrefs.GetInt("ClearGate2") == 1))
        {
            levelNo19.SetActive(true);
            lockNo19.SetActive(false);
        }
        if ((LockUnlock.checkLock >= 19) && (PlayerPrefs.GetInt("ClearGate2") == 1))
        {
            levelNo20.SetActive(true);
            lockNo20.SetActive(false);
        }
    }
}
