/*
 * Shows the star ratings of twenty level-selection entries from saved progress. Start loads the
 * rating of each unlocked level into gotStar, sums the ratings into three static totals for levels
 * 1 to 10, 11 to 15 and 16 to 20, and then calls StarCheck. StarCheck hides the star holder of
 * every level above the unlocked one by shrinking it to zero scale, and turns on one to three star
 * objects per level according to its rating. The Unlock key sets how many levels are loaded, and
 * the LevelN keys hold each rating.
 */
using UnityEngine;

[System.Serializable]
public class LevelStars : MonoBehaviour
{
    /// <summary>
    /// Indexed by level number, so indices 1 to 20 are read and the array needs at least 21
    /// elements; index 0 is unused. Entries above Unlock keep whatever the inspector set.
    /// </summary>
    public int[] gotStar;
    public GameObject showStarObj;
    /// <summary>
    /// Each trio starL1 to starL3 belongs to level L, as the checks in StarCheck pair them; since
    /// they are only ever switched on here, they must start inactive for a lower rating to show
    /// fewer stars.
    /// </summary>
    public GameObject star11, star12, star13, star21, star22, star23, star31, star32,star33,star41, star42, star43,star51,star52,star53,
                    star61,star62,star63,star71,star72,star73,star81,star82,star83,star91,star92,star93,
                    star101,star102,star103,star111,star112,star113,star121,star122,star123,star131,star132,star133,
                    star141,star142,star143,star151,star152,star153,star161,star162,star163,star171,star172,star173,
                    star181,star182,star183,star191,star192,star193,star201,star202,star203;
    /// <summary>
    /// These totals are static so other scripts can read them; Start sets them and StarCheck does
    /// not.
    /// </summary>
    public static int totalStarUpToL10;
    public static int totalStarL11To15;
    public static int totalStarL16ToL20;

    /// <summary>
    /// Start replaces starForGate1 and starForGate2 with saved values, which read as 0 when their
    /// keys are missing; starForGate3 keeps 1.
    /// </summary>
    static public int starForGate1 = 30, starForGate2 = 15, starForGate3 = 1;
    public int checkLevelUnlock = 0;

    
public void Start()
    {
        starForGate1 = PlayerPrefs.GetInt("Gate1Star");
        starForGate2 = PlayerPrefs.GetInt("Gate2Star");

            // Levels 1 to Unlock are loaded; with Unlock at 5, entries 1 to 5 come from storage.
            checkLevelUnlock = PlayerPrefs.GetInt("Unlock");

        for (int i = 1; i < checkLevelUnlock + 1; i++)
        {
            gotStar[i] = PlayerPrefs.GetInt("Level" + i);
            totalStarUpToL10 = totalStarUpToL10 + gotStar[i];
        }
        // These fixed sums set the final totals, and levels above Unlock add whatever their
        // entries already hold.
        totalStarUpToL10 = gotStar[1] + gotStar[2] + gotStar[3] + gotStar[4] + gotStar[5] + gotStar[6] + gotStar[7] + gotStar[8] + gotStar[9] + gotStar[10];
        totalStarL11To15 = gotStar[11] + gotStar[12] + gotStar[13] + gotStar[14] + gotStar[15];
        totalStarL16ToL20 = gotStar[16] + gotStar[17] + gotStar[18] + gotStar[19] + gotStar[20];

        // StarCheck reads Unlock and the ratings again itself, so it can also be called later
        // after progress changes.
        StarCheck();
    }
    
public void StarCheck()
    {
        checkLevelUnlock = PlayerPrefs.GetInt("Unlock");

        // With Unlock at 5, ShowStar6 to ShowStar20 are hidden; with 20 or more the loop does not
        // run. Each ShowStar object must be active, since GameObject.Find skips inactive ones and
        // a null result would throw when transform is read.
        for (int j = (checkLevelUnlock + 1); j <= 20; j++)
        {
            showStarObj = GameObject.Find("ShowStar" + j);
            Vector3 hiddenScale = showStarObj.transform.localScale;
            hiddenScale.x = 0;
            hiddenScale.y = 0;
            showStarObj.transform.localScale = hiddenScale;
		}
        // Ratings are loaded again so they match storage even when StarCheck runs apart from
        // Start.
        for (int i = 1; i < (checkLevelUnlock + 1); i++)
        gotStar[i] = PlayerPrefs.GetInt("Level" + i);

		// For each level, a rating of 3, 2 or 1 turns on that many of its star objects, starting
		// from the first; any other value, such as 0, turns on none. Stars are never switched off
		// here, so a lower rating on a later call leaves the earlier stars showing.
		if (gotStar[1] == 3)
        {
		star11.SetActive(true);
            star12.SetActive(true);
            star13.SetActive(true);
        }
        if (gotStar[1] == 2)
        {
            star11.SetActive(true);
            star12.SetActive(true);
        }
        if (gotStar[1] == 1)
            star11.SetActive(true);

        if (gotStar[2] == 3)
        {
            star21.SetActive(true);
            star22.SetActive(true);
            star23.SetActive(true);
        }
        if (gotStar[2] == 2)
        {
            star21.SetActive(true);
            star22.SetActive(true);
        }
        if (gotStar[2] == 1)
            star21.SetActive(true);

        if (gotStar[3] == 3)
        {
            star31.SetActive(true);
            star32.SetActive(true);
            star33.SetActive(true);
        }
        if (gotStar[3] == 2)
        {
		star31.SetActive(true);
            star32.SetActive(true);
        }
        if (gotStar[3] == 1)
		star31.SetActive(true);

        if (gotStar[4] == 3)
        {
            star41.SetActive(true);
            star42.SetActive(true);
            star43.SetActive(true);
        }
        if (gotStar[4] == 2)
        {
            star41.SetActive(true);
            star42.SetActive(true);
        }
        if (gotStar[4] == 1)
            star41.SetActive(true);

        if (gotStar[5] == 3)
        {
            star51.SetActive(true);
            star52.SetActive(true);
            star53.SetActive(true);
        }
        if (gotStar[5] == 2)
        {
            star51.SetActive(true);
            star52.SetActive(true);
        }
        if (gotStar[5] == 1)
            star51.SetActive(true);

        if (gotStar[6] == 3)
        {
            star61.SetActive(true);
            star62.SetActive(true);
            star63.SetActive(true);
        }
        if (gotStar[6] == 2)
        {
            star61.SetActive(true);
            star62.SetActive(true);
        }
        if (gotStar[6] == 1)
            star61.SetActive(true);

        if (gotStar[7] == 3)
        {
            star71.SetActive(true);
            star72.SetActive(true);
            star73.SetActive(true);
        }
        if (gotStar[7] == 2)
        {
            star71.SetActive(true);
            star72.SetActive(true);
        }
        if (gotStar[7] == 1)
            star71.SetActive(true);

        if (gotStar[7] == 3)
        {
            star71.SetActive(true);
            star72.SetActive(true);
            star73.SetActive(true);
        }
        if (gotStar[7] == 2)
        {
            star71.SetActive(true);
            star72.SetActive(true);
        }
        if (gotStar[7] == 1)
            star71.SetActive(true);

        if (gotStar[8] == 3)
        {
            star81.SetActive(true);
            star82.SetActive(true);
            star83.SetActive(true);
        }
        if (gotStar[8] == 2)
        {
            star81.SetActive(true);
            star82.SetActive(true);
        }
        if (gotStar[8] == 1)
            star81.SetActive(true);

        if (gotStar[9] == 3)
        {
            star91.SetActive(true);
            star92.SetActive(true);
            star93.SetActive(true);
        }
        if (gotStar[9] == 2)
        {
            star91.SetActive(true);
            star92.SetActive(true);
        }
        if (gotStar[9] == 1)
            star91.SetActive(true);

        // Level 10 ends the group summed into totalStarUpToL10.
        if (gotStar[10] == 3)
        {
            star101.SetActive(true);
            star102.SetActive(true);
            star103.SetActive(true);
        }
        if (gotStar[10] == 2)
        {
            star101.SetActive(true);
            star102.SetActive(true);
        }
        if (gotStar[10] == 1)
            star101.SetActive(true);

        // Levels 11 to 15 are the ones summed into totalStarL11To15.
        if (gotStar[11] == 3)
        {
            star111.SetActive(true);
            star112.SetActive(true);
            star113.SetActive(true);
        }
        if (gotStar[11] == 2)
        {
            star111.SetActive(true);
            star112.SetActive(true);
        }
        if (gotStar[11] == 1)
            star111.SetActive(true);

        if (gotStar[12] == 3)
        {
            star121.SetActive(true);
            star122.SetActive(true);
            star123.SetActive(true);
        }
        if (gotStar[12] == 2)
        {
            star121.SetActive(true);
            star122.SetActive(true);
        }
        if (gotStar[12] == 1)
            star121.SetActive(true);

        if (gotStar[13] == 3)
        {
            star131.SetActive(true);
            star132.SetActive(true);
            star133.SetActive(true);
        }
        if (gotStar[13] == 2)
        {
            star131.SetActive(true);
            star132.SetActive(true);
        }
        if (gotStar[13] == 1)
            star131.SetActive(true);

        if (gotStar[14] == 3)
        {
            star141.SetActive(true);
            star142.SetActive(true);
            star143.SetActive(true);
        }
        if (gotStar[14] == 2)
        {
            star141.SetActive(true);
            star142.SetActive(true);
        }
        if (gotStar[14] == 1)
            star141.SetActive(true);

        if (gotStar[15] == 3)
        {
            star151.SetActive(true);
            star152.SetActive(true);
            star153.SetActive(true);
        }
        if (gotStar[15] == 2)
        {
            star151.SetActive(true);
            star152.SetActive(true);
        }
        if (gotStar[15] == 1)
            star151.SetActive(true);

        // Levels 16 to 20 are summed into totalStarL16ToL20.
        if (gotStar[16] == 3)
        {
            star161.SetActive(true);
            star162.SetActive(true);
            star163.SetActive(true);
        }
        if (gotStar[16] == 2)
        {
            star161.SetActive(true);
            star162.SetActive(true);
        }
        if (gotStar[16] == 1)
            star161.SetActive(true);

        if (gotStar[17] == 3)
        {
            star171.SetActive(true);
            star172.SetActive(true);
            star173.SetActive(true);
        }
        if (gotStar[17] == 2)
        {
            star171.SetActive(true);
            star172.SetActive(true);
        }
        if (gotStar[17] == 1)
            star171.SetActive(true);

        if (gotStar[18] == 3)
        {
            star181.SetActive(true);
            star182.SetActive(true);
            star183.SetActive(true);
        }
        if (gotStar[18] == 2)
        {
            star181.SetActive(true);
            star182.SetActive(true);
        }
        if (gotStar[18] == 1)
            star181.SetActive(true);

        if (gotStar[19] == 3)
        {
            star191.SetActive(true);
            star192.SetActive(true);
            star193.SetActive(true);
        }
        if (gotStar[19] == 2)
        {
            star191.SetActive(true);
            star192.SetActive(true);
        }
        if (gotStar[19] == 1)
            star191.SetActive(true);

        // Level 20 is the last index read and also the upper end of the hiding loop.
        if (gotStar[20] == 3)
        {
            star201.SetActive(true);
            star202.SetActive(true);
            star203.SetActive(true);
        }
        if (gotStar[20] == 2)
        {
            star201.SetActive(true);
            star202.SetActive(true);
        }
            if (gotStar[20] == 1)
            star201.SetActive(true);
    }
}
