/*
 * Switches between the play screen and a level canvas, playing a button sound while the
 * "SoundOnOff" pref is 0. While "ADSUNLOCK" is 0, the "Native3" ad banner is shown at start and
 * when going back.
 */
using admob;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Bus_Selection : MonoBehaviour {
	public AudioSource button;

	public GameObject Selectbutton;
	public Canvas LevelCanvas;
	public Canvas playscreen;

	
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {		

			admob.Admob.Instance ().showNativeBannerRelative (new AdSize (280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native3");

		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void back()
	{
		// Hides the level canvas and shows the play screen again, reversing BusSelect.
		LevelCanvas.enabled = false;
		playscreen.enabled = true;
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().showNativeBannerRelative (new AdSize (280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native3");
		}
		

	}
	public void BusSelect(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		// Called without checking "ADSUNLOCK", so it runs even when ads are unlocked.
		admob.Admob.Instance ().removeNativeBanner ("Native3");
		LevelCanvas.enabled = true;
	}
}
