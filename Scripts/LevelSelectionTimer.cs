/*
 * Shows a countdown to the next life while RegainLife reports fewer than one life, and clears the
 * text otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LevelSelectionTimer : MonoBehaviour
{
    public Text forFirstLife;
    
public void Update()
    {
        if (RegainLife.checkLifeCount < 1)
        {
            // For example, a miliSecond value of 42 shows 18.
            int secondLeftTillNextLife = 60 - RegainLife.miliSecond;
            forFirstLife.text = string.Empty + secondLeftTillNextLife + string.Empty;
        }
        else
            forFirstLife.text = string.Empty;
    }
}
