/*
 * Receives coin and error callbacks from Java and logs them. The received coin count is not added
 * to any saved balance here.
 */
using UnityEngine;

namespace SydaTec
{
public class FyberObserver : AndroidJavaProxy
{
    public static AndroidJavaObject ad;

    public FyberObserver() : base("in.co.cc.nsdk.network.observers.FyberObserver")
    {
        Debug.Log("FyberObserver constructor");
    }

    public void onFyberCoinsReceived(int fyberCoins)
    {
        Debug.Log("Fyber Coins Received " + fyberCoins);
    }

    public void onFyberError(string error_message)
    {
        Debug.Log("Fyber Error " + error_message);
    
    }
}
}
