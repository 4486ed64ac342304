/*
 * Shows two toggle buttons, one for Google Play Games sign-in and one for Facebook login through
 * Soomla Profile. Each button swaps its image between sign-in and sign-out sprites. Start sets
 * both sprites from the current state, and the click handlers flip that state. The Google sprite
 * changes inside the authentication callback, while the Facebook sprite changes straight after the
 * Login or Logout call.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using Soomla.Profile;

public class Google_Sign_In : MonoBehaviour 
{
	public Sprite sSignIn;
	public Sprite sSignOut;
	public Sprite sLogIn;
	public Sprite sLogOut;
	public Image uiGoogle;
	public Image uiFB;

	void Start()
	{
		if(Social.localUser.authenticated)
		{
			uiGoogle.sprite = sSignOut;
		}
		else
		{
			uiGoogle.sprite = sSignIn;
		}

		if(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK))
		{
			uiFB.sprite = sLogOut;
		}
		else
		{
			uiFB.sprite = sLogIn;
		}
	}

	public void GoogleClicked()
	{
		if(Social.localUser.authenticated)
		{
			PlayGamesPlatform.Instance.SignOut();
			uiGoogle.sprite = sSignIn;
		}
		else
		{
			Social.localUser.Authenticate((bool success) => 
			{
				if(success)
				{
					uiGoogle.sprite = sSignOut;
				}
				else
				{
					uiGoogle.sprite = sSignIn;
				}
			});
		}
	}

	public void FBClicked()
	{
		if(SoomlaProfile.IsLoggedIn(Provider.FACEBOOK))
		{
			SoomlaProfile.Logout(Provider.FACEBOOK);
			uiFB.sprite = sLogIn;
		}
		else
		{
			SoomlaProfile.Login(Provider.FACEBOOK, string.Empty);
			uiFB.sprite = sLogOut;
		}
	}
}
