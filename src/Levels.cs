/*
 * Drives a level-select screen whose state lives entirely in PlayerPrefs. Start raises the stored
 * unlock count to the last played level number, then enables that many buttons minus one and hides
 * their lock overlays. Each LevelN handler plays a click unless sound is off, stores its level
 * number, shows the loading canvas, may show an ad, and loads the "armybridge" scene two seconds
 * later. The level number written here is the same key Start reads on the next visit, which is how
 * progress grows the unlock count.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
public class Levels : MonoBehaviour {

    public Canvas loading;
    /// <summary>
    /// btn and loc are parallel arrays: index i is a level button and its lock overlay, and both
    /// must hold at least lockNumb minus one entries for the loop in Start.
    /// </summary>
    public GameObject[] btn;
    public GameObject[] loc;
	
	public AudioSource button;
   
	
	void Start() {
		// The unlock count only ever rises: with lockNumb 3 and LevelNumber 5 it becomes 5, while
		// with lockNumb 5 and LevelNumber 2 it stays 5; missing keys read as 0.
		if(PlayerPrefs.GetInt("lockNumb")<PlayerPrefs.GetInt("LevelNumber")){
		PlayerPrefs.SetInt("lockNumb",PlayerPrefs.GetInt("LevelNumber"));
		}
		print("levelnumber "+PlayerPrefs.GetInt("LevelNumber"));
		print("lock "+PlayerPrefs.GetInt("lockNumb"));
		
		// Runs lockNumb minus one times, so lockNumb 5 unlocks indices 0 to 3; a count of 0 or 1
		// unlocks nothing and leaves every button as set in the scene.
		for(int i=0;i<(PlayerPrefs.GetInt("lockNumb")-1);i++){			
		btn[i].GetComponent<Button>().interactable=true;
		loc[i].SetActive(false);
		}
		
    }
	
	void Update()
    {
        
      

    }
	
    public void Level1()
    {
		// SoundOnOff 0 means sound is on, and a missing key also reads as 0, so the click plays by
		// default; any other value silences it.
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
		PlayerPrefs.SetInt("LevelNumber", 1);
        loading.enabled = true;
        // Invoke waits in scaled time, so if the game was paused with timeScale 0 the delayed
        // scene load would never fire without this reset.
        Time.timeScale = 1;
        adscall();
        // Invoke looks the method up by its string name, so renaming LoadArmyBridge stops the load
        // without any compile error.
        Invoke("LoadArmyBridge", 2);
    }

    /// <summary>
    /// Level2 through Level20 repeat Level1 exactly, differing only in the number stored under
    /// LevelNumber.
    /// </summary>
    public void Level2()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 2);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);
    }

    public void Level3()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 3);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);
    }

    public void Level4()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 4);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);
    }

    public void Level5()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 5);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }

    public void Level6()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 6);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level7()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 7);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level8()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 8);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level9()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 9);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level10()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 10);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level11()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 11);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level12()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 12);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level13()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 13);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level14()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 14);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level15()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 15);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level16()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 16);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level17()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 17);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level18()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 18);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void Level19()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 19);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }

    public void Level20()
    {
		if(PlayerPrefs.GetInt("SoundOnOff")==0){
        button.Play();
		}
        PlayerPrefs.SetInt("LevelNumber", 20);
        loading.enabled = true;
        Time.timeScale = 1;
        adscall();
        Invoke("LoadArmyBridge", 2);

    }
    public void LoadArmyBridge()
    {
		// Loads the scene by name, so a scene called "armybridge" must be in the build.
		Application.LoadLevel("armybridge");
    }
    public void adscall()
    {
        // Ads run only while ADSUNLOCK is 0, which includes a missing key; any other stored value
        // skips every ad call below.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {


            {
                //Check ad availability
                if (admob.Admob.Instance().isInterstitialReady())
                {
                    // After showing a ready interstitial, the next one is requested at once so a
                    // later level pick can find one ready.
                    admob.Admob.Instance().showInterstitial();
                    admob.Admob.Instance().loadInterstitial();
                }
                else
                {
                    // When no AdMob interstitial is ready, the StartApp ad is loaded and shown in
                    // its place.
                    StartApp.StartAppWrapper.loadAd();
                    StartApp.StartAppWrapper.showAd();
                }
            }


            // Clears any banner held under the name Native3 before a new one is shown with that
            // same name, so each level pick puts up one fresh banner at the top centre.
            admob.Admob.Instance().removeNativeBanner("Native3");
            admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(600, 280), admob.AdPosition.TOP_CENTER, 0, "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX", "Native3");
        }
    }
}
