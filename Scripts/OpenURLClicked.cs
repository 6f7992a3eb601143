/*
 * Hides the CrossPromo popup. Start finds it, keeps its Animator and deactivates it; whenever the
 * static openURLMenu flag is set, Update plays the exit animation and deactivates the popup two
 * seconds later.
 */
using UnityEngine;
using UnityEngine.UI; // access component variables

public class OpenURLClicked : MonoBehaviour
{
    public Animator promoPopUpAnim;
    public static bool openURLMenu;
    public GameObject promoPopUpMenu;

    public virtual void Start()
    {
        promoPopUpMenu = GameObject.Find("CrossPromo");
        promoPopUpAnim = promoPopUpMenu.GetComponent("Animator") as Animator;
        promoPopUpMenu.SetActive(false);
    }

    public virtual void InvokePromoMenuDeactive()
    {
        promoPopUpMenu.SetActive(false);
        openURLMenu = false;
    }

    public virtual void Update()
    {
        if (openURLMenu)
        {
            promoPopUpAnim.Play("SantaGiftExit");
            // Repeats every frame until the first scheduled call clears the flag, so several calls
            // can be queued.
            Invoke("InvokePromoMenuDeactive", 2);
        }
    }
}
