/*
 * Starts the SDK's Facebook sign-in; sign-out also stores 2 under FacebookLogin.
 */
using UnityEngine;
using SydaTec;

public class FBScript : MonoBehaviour
{
	public void FBLogin()
	{
		NAZARASDK.Facebook.login(new FacebookLoginObserver());
	}

	public void FBLogout()
	{
		NAZARASDK.Facebook.logout();
		PlayerPrefs.SetInt("FacebookLogin", 2);
	}
}
