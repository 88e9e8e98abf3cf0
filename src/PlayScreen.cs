/*
 * Runs the main menu. Start sets the sound icons from "SoundOnOff" and opens either the level
 * canvas or the start canvas, depending on PauseSetting.levelbool, which it then clears. The
 * buttons switch canvases, open store pages, toggle sound and quit, and each click plays only when
 * "SoundOnOff" is 0. Escape shows the quit prompt, and NoBtn returns to the start canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayScreen : MonoBehaviour {

	public Canvas StartCanvas;
	public Canvas LevelCanvas;
	public Canvas QuitCanvas;
	public Canvas LoadingCanvas;
	public Canvas TruckCanvas;
	static int SoundOnOff;

	public AudioSource button;
	public GameObject soundon;
	public GameObject soundoff;
	static int winning;

	public GameObject SettingPanel;
	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance().removeNativeBanner("Native3");
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_RIGHT,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Native3");

		}

		if (AudioListener.volume != 1) {
			AudioListener.volume = 1;
		}




		SoundOnOff = 0;
		// Writes back the value it reads, so the key ends up stored with its current value, or 0
		// when it was never set.
		PlayerPrefs.SetInt ("SoundOnOff", PlayerPrefs.GetInt("SoundOnOff"));

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			soundon.SetActive (true);
			soundoff.SetActive (false);


		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
		}

		// After NextButton in the race scene, the menu opens on the level list. Clearing the flag
		// makes a later visit open normally.
		if (PauseSetting.levelbool) {
			LevelCanvas.enabled = true;
			PauseSetting.levelbool = false;

		} else {
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = true;
			LevelCanvas.enabled = false;

			QuitCanvas.enabled = false;
		}
		



	}





	// Update is called once per frame
	void Update () 
	{
		// GetKey is true on every frame the key is held, so the canvases are reset each frame
		// until the key is released.
		if (Input.GetKey (KeyCode.Escape)) { 		
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			QuitCanvas.enabled = true;

		}

	}

	void func1()
	{
		// Branches on "winning", which LevelSetting.Start resets to 0. With 0 the loading canvas
		// is hidden and the start canvas shown; with 1 only loading is hidden; any other value
		// changes nothing.
		if (PlayerPrefs.GetInt ("winning") == 0) {
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = true;

		} 

		if (PlayerPrefs.GetInt ("winning") == 1) {
			LoadingCanvas.enabled = false;
		}

	
	}


	public void YesBtn()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}

		Application.Quit();
	}

	public void NoBtn()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}

		QuitCanvas.enabled = false;
		StartCanvas.enabled = true;
	}

	public void play()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}

		StartCanvas.enabled = false;
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250),admob.AdPosition.BOTTOM_RIGHT,0,"ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX","Native3");
		}

	}


	public void TruckbackBtn()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		StartCanvas.enabled = true;
	}

	public void levelbackBtn()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		LevelCanvas.enabled = false;
	}

	public void Rate()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.racinggame");
	}

	public void MoreGames()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void seting(){
		
		SettingPanel.SetActive (true);
	}
	public void setingback(){
		SettingPanel.SetActive (false);
	}
	public void ToggleSound(){
		
		// Flips the stored flag between 0 (sound on) and 1 (sound off) and swaps the icons. The
		// click plays only when switching sound on, and any value other than 0 or 1 leaves
		// everything unchanged.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {			
			soundon.SetActive(false);
			soundoff.SetActive (true);
			PlayerPrefs.SetInt ("SoundOnOff", 1);
		} 
		
		else if(PlayerPrefs.GetInt("SoundOnOff") == 1) {
			button.Play ();
			soundon.SetActive(true);
			soundoff.SetActive(false);
			PlayerPrefs.SetInt ("SoundOnOff", 0);
		}
		
	}
	
	
	void palyername(){
		
		SettingPanel.SetActive (true);
	}





}
