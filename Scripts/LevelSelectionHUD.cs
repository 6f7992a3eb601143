/*
 * Shows the saved score and life count on two UI Text objects, reading PlayerPrefs again every
 * frame so that changes made elsewhere show at once.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class LevelSelectionHUD : MonoBehaviour
{
    public Text showCoin, showLife;
    public int playerLife;
    
    public void Start()
    {
        showCoin = GameObject.Find("Score").GetComponent<Text>();
        showLife = GameObject.Find("LifeNum").GetComponent<Text>();
    }
 
    public void Update()
    {
        showCoin.text = PlayerPrefs.GetInt("PlayerScore").ToString();
        showLife.text = PlayerPrefs.GetInt("Life").ToString();
        playerLife = PlayerPrefs.GetInt("Life");
    }
}
