/*
 * Recomputes levelScore every frame: the coin value, plus 10% of it per star, minus 10% per lost
 * life.
 */
using UnityEngine;

public class ScoringLogic : MonoBehaviour
{
    public int coinCollected;
    public int coinPrice;
    public int starCollected;
    public int lostLives;
    public int levelScore;

    int lifePecentage;
    int starPercentage;

    public ScoringLogic()
    {
        lifePecentage = 10;
        starPercentage = 10;
    }

    public virtual void Update()
    {
        // E.g. 20 coins at 5 make 100; 3 stars add 30 and 2 lost lives take 20, giving 110;
        // integer division truncates each share.
        levelScore = ((coinCollected * coinPrice) + (starCollected * (coinCollected * coinPrice * starPercentage / 100)) - (lostLives * (coinCollected * coinPrice * lifePecentage / 100)));
    }
}
