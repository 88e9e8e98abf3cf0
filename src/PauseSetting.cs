/*
 * Handles in-race pause, the quit prompt and scene navigation, and makes ad calls only while
 * "ADSUNLOCK" is 0. Pausing sets Time.timeScale to a tiny positive value and mutes the game
 * through AudioListener.volume. Every exit path sets timeScale back to 1, and all except
 * NextButton set the volume back to 1. NextButton sets the static levelbool, which
 * PlayScreen.Start reads so it can open the level list directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseSetting : MonoBehaviour {

	public Canvas RCCCanvas;
	public Canvas pauseCanvas;
	public Canvas QuitCanvas;
	public AudioSource button;
	/// <summary>
	/// MainMenu sets this to true only when an interstitial from the first ad provider was shown;
	/// nothing in this file reads it.
	/// </summary>
	public static bool AdmobSplash;
	/// <summary>
	/// Static so that it survives the scene load in NextButton; PlayScreen clears it after use.
	/// </summary>
	public static bool levelbool = false;



	// Update is called once per frame
	void Update () {

		// GetKeyDown is true only in the frame the key goes down, so this block runs once per press.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape slows time almost to a stop and shows the quit prompt, and NoBtn undoes both.
			// When ads are not unlocked, a native banner is shown, then one interstitial, falling
			// back to a second provider if none is ready.
			Time.timeScale = 0.0000001F;
			QuitCanvas.enabled = true;

			if(PlayerPrefs.GetInt("ADSUNLOCK") == 0){
				admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_RIGHT,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Native3");

				if(admob.Admob.Instance().isInterstitialReady()){
					admob.Admob.Instance().showInterstitial();
					// After an interstitial is shown, another one is requested so it can be ready
					// for the next show.
					admob.Admob.Instance().loadInterstitial();
				}
				else{
					StartApp.StartAppWrapper.loadAd();
					StartApp.StartAppWrapper.showAd();
				}
			}
	}


}


	void Start()
	{

		// AudioListener.volume is global and outlives scene loads, so it is reset here. Native
		// banners left over from an earlier scene are also removed by name.
		AudioListener.volume = 1;
		admob.Admob.Instance().removeNativeBanner("Native2");
		admob.Admob.Instance().removeNativeBanner("Native3");

	}

	//............................................pause............................................

	public void pause()
	{
		// Ads are handled first, then audio is muted and time is slowed. The default banner is
		// swapped for a native one, and an interstitial from whichever provider has one available
		// is shown.
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_RIGHT,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Native3");

			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				UnityEngine.Advertisements.Advertisement.Show ();
			}
			else if (Heyzap.HZInterstitialAd.IsAvailable ()) {
				Heyzap.HZInterstitialAd.fetch();
				Heyzap.HZInterstitialAd.show ();
			}
		}
		button.Play ();
		AudioListener.volume = 0;
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		// timeScale stays above 0, so time-scaled motion slows by a factor of about a million
		// instead of halting.
		Time.timeScale = 0.000001f;
		pauseCanvas.enabled = true;

	}

	//................................................. Restart .................................................

	public void Restart()
	{
		button.Play ();
		AudioListener.volume = 1;
		Time.timeScale = 1;
		// LoadLevel does not end this method, so the banner removal below still runs in the same
		// call.
		Application.LoadLevel (Application.loadedLevel);
		
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			admob.Admob.Instance().removeNativeBanner("Native2");
			admob.Admob.Instance().removeNativeBanner("Native3");
			
		}

	}

	//..............................................Resume ..................................... 

	public void Resume()
	{
		button.Play ();
		AudioListener.volume = 1;
		Time.timeScale = 1;
		pauseCanvas.enabled = false;

		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			admob.Admob.Instance().removeNativeBanner("Native2");
			admob.Admob.Instance().removeNativeBanner("Native3");
			// Restores the top banner that pause() removed.
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT,0,"defaultBanner");
		}
	}

	//..............................................Next Button ......................................


	public void NextButton()
	{
		button.Play ();
		Time.timeScale = 1f;
		Application.LoadLevel("playscreen");
		// The new scene's Start, which reads this flag, runs after this method returns, so setting
		// it after the load call still takes effect.
		levelbool = true;
		// NextButton, MainMenu and YesBtn each set "DestroyBackground" to 1 before leaving the
		// race.
		PlayerPrefs.SetInt ("DestroyBackground", 1);


		admob.Admob.Instance().removeNativeBanner("Native3");
		admob.Admob.Instance().removeNativeBanner("Native2");
	}

	//..........................................Main Menu .....................................

	public void MainMenu()
	{
		button.Play ();
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("DestroyBackground", 1);
		Application.LoadLevel ("loading");
		AudioListener.volume = 1;

		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			admob.Admob.Instance().removeBanner("defaultBanner");
			admob.Admob.Instance().removeNativeBanner("Native3");

			// AdmobSplash records which branch ran. If the first provider's interstitial was
			// shown, the flag becomes true; otherwise the fallback provider shows its splash. In
			// both cases a large native banner is then shown at the top.
			if(admob.Admob.Instance().isInterstitialReady()){
				admob.Admob.Instance().showInterstitial();
				admob.Admob.Instance().loadInterstitial();
				AdmobSplash =true;

			}
			else{
				StartApp.StartAppWrapper.init();
				StartApp.StartAppWrapper.showSplash();
			}

			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(600,280),admob.AdPosition.TOP_CENTER,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Native3");
		}

	}

	//............................... Yes Button ...................................

	public void YesBtn()
	{
		button.Play ();
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("DestroyBackground", 1);
		Application.LoadLevel ("playscreen");
		AudioListener.volume = 1;

	}

	//............................... No Button ...................................

	public void NoBtn()
	{
		button.Play ();
		AudioListener.volume = 1;
		Time.timeScale = 1;
		// Reverses the Escape handler: full speed, full volume and a hidden prompt, with the
		// native banners swapped back for the top banner.
		QuitCanvas.enabled = false;


		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			admob.Admob.Instance().removeNativeBanner("Native2");
			admob.Admob.Instance().removeNativeBanner("Native3");
			admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner,admob.AdPosition.TOP_LEFT,0,"defaultBanner");
		}
	}
}
