/*
 * Draws this text mesh on the PopUps sorting layer at order 5. Once CollisionScript.isLevelClear
 * is set, it rewrites the text every frame to show SantaGiftCoin.valueToAdd coins.
 */
using UnityEngine;
using UnityEngine.UI; // access component variables

public class SantaDoubleCoinText : MonoBehaviour
{
    public Renderer textRenderer;
    string SortingLayerName;
    int SortingOrder;

    public SantaDoubleCoinText()
    {
        SortingLayerName = "PopUps";
        SortingOrder = 5;
    }

    public virtual void Awake()
    {
        textRenderer = (Renderer)gameObject.GetComponent(typeof(Renderer));
    }

    public virtual void Start()
    {
        this.gameObject.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName;
        this.gameObject.GetComponent<MeshRenderer>().sortingOrder = SortingOrder;
    }

    public virtual void Update()
    {

        if (CollisionScript.isLevelClear)
        {
            {
                // Rewritten every frame, so a later change to valueToAdd still appears.
                TextMesh tm = (TextMesh)gameObject.GetComponent(typeof(TextMesh));
                tm.text = "You Got " + SantaGiftCoin.valueToAdd + " Coins !!!";
            }

        }


    }
}
