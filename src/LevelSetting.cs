/*
 * Runs the level-select screen. Start unlocks level buttons up to a progress counter kept in
 * PlayerPrefs, and Update labels the chosen vehicle every frame. Each of the twelve LevelN
 * handlers stores the picked level and track, then fills an instructions panel; StartRace then
 * loads the race scene. Levels come in groups of three that share a mode, and within each group
 * the track cycles 1, 2, 3 with the matching map sprite. All state passes through PlayerPrefs:
 * "LevelNumber" and "TrackNumber" are written here for the race scene, and "lockNumb" keeps unlock
 * progress between sessions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelSetting : MonoBehaviour {

	int LevelNumber;
	int lockNumb;
	int levelNumberDesert;
	int lockNumbDesert;

	/// <summary>
	/// btn and LevelLockIcons are indexed in parallel: entry i is the button and lock icon for
	/// level i+1. Start needs at least lockNumb-1 entries in each array.
	/// </summary>
	public GameObject[] btn;
	public GameObject[] LevelLockIcons;
	public AudioSource button;
	public AudioSource RaceButton;
	public Canvas loading;
  public GameObject instr;
  /// <summary>
  /// The mode, LapImage, lapknocktime, racernum, maps and Descr fields are the instructions panel
  /// widgets. Every LevelN handler overwrites all of them.
  /// </summary>
  public Image mode;
  public Sprite clasmode;
	public Sprite knockmode;
	public Sprite timemode;
	public Sprite onemode;
  public Image LapImage;
  public Sprite laps;
	public Sprite knocks;
	public Sprite time;
  public Text lapknocktime;
  public Text racernum;
	public Text carname;
  public Image maps;
  public Sprite Map1Sprite;
  public Sprite Map2Sprite;
  public Sprite Map3Sprite;
  public Text Descr;

  // Use this for initialization
  void Start() {

    // Raises the stored unlock counter to the last selected level when that level is higher, so
    // progress never moves backward. Both keys read 0 when they were never set, which leaves the
    // counter at 0.
    if (PlayerPrefs.GetInt("lockNumb") < PlayerPrefs.GetInt("LevelNumber"))
    {

      PlayerPrefs.SetInt("lockNumb", PlayerPrefs.GetInt("LevelNumber"));

    }
    print("lock level " + PlayerPrefs.GetInt("LevelNumber"));
    print("lock " + PlayerPrefs.GetInt("lockNumb"));
    // Unlocks the first lockNumb-1 buttons and hides their lock icons. For example, lockNumb 4
    // enables indices 0, 1 and 2, which are levels 1 to 3. With lockNumb 0 or 1 the loop does not
    // run, and buttons past the count keep the state the scene gave them.
    for (int i = 0; i < PlayerPrefs.GetInt("lockNumb") - 1; i++)
    {
      btn[i].GetComponent<Button>().interactable = true;
      LevelLockIcons[i].SetActive(false);

    }

    // Resets the "winning" flag to 0 each time this screen starts; PlayScreen.func1 branches on
    // this key.
    PlayerPrefs.SetInt("winning", 0);
  }

/// <summary>
/// Re-reads "BusNumber" every frame, so the name label follows a selection made elsewhere. Values 0
/// to 4 map to fixed names; any other value leaves the previous text in place.
/// </summary>
void Update(){
	if (PlayerPrefs.GetInt ("BusNumber") == 0) {
	
			carname.text = "Mercedes";
		}


	else if (PlayerPrefs.GetInt ("BusNumber") == 1) {
	
			carname.text = "Shubert";
		}


	else if (PlayerPrefs.GetInt ("BusNumber") == 2) {
	
			carname.text = "Jafeerson";
		}


	else if (PlayerPrefs.GetInt ("BusNumber") == 3) {
	
			carname.text = "Lassiter";
		}



	else if (PlayerPrefs.GetInt ("BusNumber") == 4) {
	
			carname.text = "SmithCoupe";
		}
}
  /// <summary>
  /// Every LevelN handler takes the same steps. It plays the click only when "SoundOnOff" is 0,
  /// records LevelNumber and TrackNumber, and then opens the instructions panel with the mode icon,
  /// goal icon and value, racer count, map and description. Level1 is the classic mode on track 1,
  /// with one lap and six racers.
  /// </summary>
  public void Level1()
  {

    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    // Start compares this number against "lockNumb" on the next visit to this screen, so selecting
    // a level can raise the unlock counter.
    PlayerPrefs.SetInt("LevelNumber", 1);

    // Across all twelve handlers, TrackNumber equals (LevelNumber - 1) % 3 + 1. For example, level
    // 8 gives 7 % 3 + 1 = 2, which matches Map2Sprite.
    PlayerPrefs.SetInt("TrackNumber", 1);

    instr.SetActive(true);
    mode.sprite = clasmode;
    LapImage.sprite = laps;
    lapknocktime.text = "1";
    racernum.text = "6";
    maps.sprite = Map1Sprite;
    Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";

  }


  public void Level2()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 2);

    PlayerPrefs.SetInt("TrackNumber", 2);

    instr.SetActive(true);
    mode.sprite = clasmode;
    LapImage.sprite = laps;
    lapknocktime.text = "1";
    racernum.text = "6";
    maps.sprite = Map2Sprite;
    Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
  }

  public void Level3()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 3);

    PlayerPrefs.SetInt("TrackNumber", 3);

    instr.SetActive(true);
    mode.sprite = clasmode;
    LapImage.sprite = laps;
    lapknocktime.text = "1";
    racernum.text = "6";
    maps.sprite = Map3Sprite;
    Descr.text = "Classic is the usual race mode, where the player races against a number of other racers try to cross the finish line first and the number of racers are always 6.";
  }


  /// <summary>
  /// Levels 4 to 6 switch to the knockout mode and knocks icon, with 5 shown as the goal, on tracks
  /// 1 to 3.
  /// </summary>
  public void Level4()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 4);

    PlayerPrefs.SetInt("TrackNumber", 1);

    instr.SetActive(true);
    mode.sprite = knockmode;
    LapImage.sprite = knocks;
    lapknocktime.text = "5";
    racernum.text = "6";
    maps.sprite = Map1Sprite;
    Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";

  }


  public void Level5()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 5);

    PlayerPrefs.SetInt("TrackNumber", 2);

    instr.SetActive(true);
    mode.sprite = knockmode;
    LapImage.sprite = knocks;
    lapknocktime.text = "5";
    racernum.text = "6";
    maps.sprite = Map2Sprite;
    Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
  }

  public void Level6()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 6);

    PlayerPrefs.SetInt("TrackNumber", 3);

    instr.SetActive(true);
    mode.sprite = knockmode;
    LapImage.sprite = knocks;
    lapknocktime.text = "5";
    racernum.text = "6";
    maps.sprite = Map3Sprite;
    Descr.text = "In Elimination mode, the player faces off against other racer. The targets are other cars that are traveling the track. The event ends when the Player runs out or the maximum number of Checkpoints has been achieved.";
  }


  /// <summary>
  /// Levels 7 to 9 use the time icon and show "01:30" as a fixed label. The label is not computed
  /// from any timer value.
  /// </summary>
  public void Level7()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 7);

    PlayerPrefs.SetInt("TrackNumber", 1);

    instr.SetActive(true);
    mode.sprite = timemode;
    LapImage.sprite = time;
    lapknocktime.text = "01:30";
    racernum.text = "6";
    maps.sprite = Map1Sprite;
    Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
  }



  public void Level8()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 8);

    PlayerPrefs.SetInt("TrackNumber", 2);

    instr.SetActive(true);
    mode.sprite = timemode;
    LapImage.sprite = time;
    lapknocktime.text = "01:30";
    racernum.text = "6";
    maps.sprite = Map2Sprite;
    Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
  }


  public void Level9()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 9);

    PlayerPrefs.SetInt("TrackNumber", 3);

    instr.SetActive(true);
    mode.sprite = timemode;
    LapImage.sprite = time;
    lapknocktime.text = "01:30";
    racernum.text = "6";
    maps.sprite = Map3Sprite;
    Descr.text = "In Time Trail mode, Track is on for 100 Seconds, where the player races against a number of other racers. Try to cross the finish line first.";
  }

  /// <summary>
  /// Levels 10 to 12 reuse the lap icon and one lap but show 1 in the racer count.
  /// </summary>
  public void Level10()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 10);

    PlayerPrefs.SetInt("TrackNumber", 1);

    instr.SetActive(true);
    mode.sprite = onemode;
    LapImage.sprite = laps;
    lapknocktime.text = "1";
    racernum.text = "1";
    maps.sprite = Map1Sprite;
    Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
  }

  public void Level11()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 11);

    PlayerPrefs.SetInt("TrackNumber", 2);

    instr.SetActive(true);
    mode.sprite = onemode;
    LapImage.sprite = laps;
    lapknocktime.text = "1";
    racernum.text = "1";
    maps.sprite = Map2Sprite;
    Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
  }


  public void Level12()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    PlayerPrefs.SetInt("LevelNumber", 12);

    PlayerPrefs.SetInt("TrackNumber", 3);

    instr.SetActive(true);
    mode.sprite = onemode;
    LapImage.sprite = laps;
    lapknocktime.text = "1";
    racernum.text = "1";
    maps.sprite = Map3Sprite;
    Descr.text = "One Versus One is exactly the same as Classic, except that the player faces off against just one racer using a different car. Try to cross the finish line first.";
  }




  /// <summary>
  /// Plays the race click when sound is on, shows the loading canvas, and loads the scene named
  /// "Game" by name. That scene must be included in the build.
  /// </summary>
  public void StartRace()
  {
    if(PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      RaceButton.Play();
    }

    loading.enabled = true;
    Application.LoadLevel("Game");

  }
  /// <summary>
  /// Closes the panel opened by any LevelN handler without clearing the stored level or track.
  /// Picking another level simply overwrites them.
  /// </summary>
  public void HideInstructions()
  {
    if (PlayerPrefs.GetInt("SoundOnOff") == 0)
    {
      button.Play();
    }

    instr.SetActive(false);
    
    
  }
}
