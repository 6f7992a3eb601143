/*
 * Refreshes a life-shop screen every frame from the shared life count and the stored PlayerScore
 * coins. It shows the current lives and coins, works out how many lives the coins pay for at 100
 * each, and enables one buy slot per affordable life, up to five. It also publishes static values
 * for other scripts: lifeCanBuy, lifeAvailable, minCoinAvailable and addToCart.
 */
using UnityEngine;
using UnityEngine.UI; // access component variables

public class QuickLife : MonoBehaviour
{
    public int lifeNow;
    public int coinNow;
    public GameObject beginPlayButton;
    public GameObject buyButton;
    public UnityEngine.UI.Text showTimeLeftForLife;
    public UnityEngine.UI.Text showstarCount;
    public static int lifeCanBuy;
    public UnityEngine.UI.Text lifeCanBuyText;
    public UnityEngine.UI.Text getLifeText;
    private int lifeCost;
    public static int getLife;
    public static int lifeAvailable;
    public static bool minCoinAvailable;
    public static int addToCart;
    public int buy;

    public GameObject buy1;
    public GameObject buy2;
    public GameObject buy3;
    public GameObject buy4;
    public GameObject buy5;

    public QuickLife()
    {
        lifeCost = 100;
    }

    public virtual void Start()
    {
        PlayerPrefs.SetInt("MaxBuy", lifeNow);
    }

    public virtual void Update()
    {
        // Stored before lifeNow is refreshed below, so MaxBuy holds the life count read on the
        // previous frame.
        PlayerPrefs.SetInt("MaxBuy", lifeNow);

        lifeNow = RegainLife.checkLifeCount;
        coinNow = PlayerPrefs.GetInt("PlayerScore");

        showTimeLeftForLife.text = "Life : " + lifeNow;
        showstarCount.text = "Coin : " + coinNow;
        showstarCount.text = "Coin : " + coinNow;
        getLifeText.text = "" + getLife;

        // Lives still missing from five, based on the stored Life preference rather than lifeNow.
        lifeAvailable = 5 - PlayerPrefs.GetInt("Life");
        // Integer division drops the remainder, e.g. 350 coins buy 3 lives; Mathf.Abs turns a
        // negative total such as -250 into 2.
        lifeCanBuy = Mathf.Abs(coinNow / lifeCost);

        addToCart = 5 - PlayerPrefs.GetInt("MaxBuy", lifeNow);

        // Slots 1 to lifeCanBuy are active and the rest inactive; five or more shows all five.
        if (lifeCanBuy == 0)
        {
            buy1.SetActive(false);
            buy2.SetActive(false);
            buy3.SetActive(false);
            buy4.SetActive(false);
            buy5.SetActive(false);
        }
        if (lifeCanBuy == 1)
        {
            buy1.SetActive(true);
            buy2.SetActive(false);
            buy3.SetActive(false);
            buy4.SetActive(false);
            buy5.SetActive(false);
        }
        if (lifeCanBuy == 2)
        {
            buy1.SetActive(true);
            buy2.SetActive(true);
            buy3.SetActive(false);
            buy4.SetActive(false);
            buy5.SetActive(false);
        }
        if (lifeCanBuy == 3)
        {
            buy1.SetActive(true);
            buy2.SetActive(true);
            buy3.SetActive(true);
            buy4.SetActive(false);
            buy5.SetActive(false);
        }
        if (lifeCanBuy == 4)
        {
            buy1.SetActive(true);
            buy2.SetActive(true);
            buy3.SetActive(true);
            buy4.SetActive(true);
            buy5.SetActive(false);
        }
        if (lifeCanBuy >= 5)
        {
            buy1.SetActive(true);
            buy2.SetActive(true);
            buy3.SetActive(true);
            buy4.SetActive(true);
            buy5.SetActive(true);
        }
        if (coinNow >= lifeCost)
            minCoinAvailable = true;
        else
            minCoinAvailable = false;
        // Caps the shown count at the missing lives, e.g. 700 coins with 3 stored lives shows
        // min(7, 2) = 2; with nothing affordable, the label keeps its last text.
        if (lifeCanBuy > 0)
            lifeCanBuyText.text = "Life Can Buy : " + Mathf.Min(lifeCanBuy, lifeAvailable);
        // The play button is only switched on here, never off.
        if (lifeNow > 0)
            beginPlayButton.SetActive(true);
        if (getLife > 0)
            buyButton.SetActive(true);
        else
            buyButton.SetActive(false);
    }
}
