/*
 * Runs one level of a Unity driving scene from the vehicle that carries an RCC_CarControllerV3: a
 * countdown shown as mm:ss, zone triggers that reveal buttons once the vehicle has stood still,
 * one end canvas for failure or success, and interstitial and banner ads. The PlayerPrefs key
 * LevelNumber decides which objects Start activates, which arrays the lvlone handlers step
 * through, whether Update ends the level on timeout, and how much time reward12 grants. Update
 * drives two clocks: timer counts down while levelManager.timestart is set, and timeincr counts up
 * while TimerBool is set. OnTriggerStay sets TimerBool, and OnTriggerExit and the button handlers
 * clear it, so after five still seconds a zone button or the win path appears. EndCan and WinCan
 * share the Ads flag, so each scene load gets at most one ad round.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GamePoint : MonoBehaviour
{
    /// <summary>
    /// Enabled by EndCan and WinCan and disabled by reward12. One canvas serves both outcomes;
    /// which of tryBtn or nextBtn and imageFailed or imageComplete is active tells them apart.
    /// </summary>
    public Canvas EndCanvas;
    public GameObject[] lvlcube;
    Renderer rendering;

    public Text timing;
    /// <summary>
    /// Seconds left on the countdown. Start sets 600, which displays as "10:00". Update subtracts
    /// frame time only while levelManager.timestart is true, and reward12 replaces the value per
    /// level.
    /// </summary>
    float timer;
    /// <summary>
    /// Recomputed from timer on every counting frame and truncated toward zero; they feed only the
    /// timing label.
    /// </summary>
    int minutes, seconds;

    bool rendererHidden;
    /// <summary>
    /// True while the vehicle waits in a zone trigger. While it is true, Update adds frame time to
    /// timeincr and shows the slider. While it is false, Update hides the slider and zeroes
    /// timeincr, so every clear restarts the five-second wait.
    /// </summary>
    public bool TimerBool;
    /// <summary>
    /// Seconds spent waiting in the current zone. OnTriggerStay compares it with 5, and mainSlider
    /// receives it every frame, so the slider's range decides how full it looks when the button
    /// appears.
    /// </summary>
    public float timeincr;

    /// <summary>
    /// Two pairs: EndCan shows tryBtn and imageFailed and hides the others, and WinCan does the
    /// opposite.
    /// </summary>
    public GameObject tryBtn,nextBtn,imageFailed,imageComplete;

    public GameObject badMoveTxt;

    /// <summary>
    /// Start sets it to false, and the first ad round in EndCan or WinCan sets it to true. No code
    /// in the class clears it again, so reward12 and later end screens in the same scene show no
    /// further interstitial.
    /// </summary>
    bool Ads;

    /// <summary>
    /// Index-aligned pairs for truck levels: stage handler k turns dumbef[k] off and dumafter[k]
    /// on. Start activates all four dumbef entries on levels 1, 5 and 13, so each array needs at
    /// least four entries on those levels.
    /// </summary>
    public GameObject[] dumbef, dumafter;
    /// <summary>
    /// The lvlone handlers move these to fixed local poses. The truck is used on levels 1, 5, 7,
    /// 11, 13, 14 and 18, and the tank on levels 6, 12, 19 and 20.
    /// </summary>
    public GameObject truck, tank;


    /// <summary>
    /// Each lvlN array holds five stage objects: lvlone1 hides index 4 and shows 0, and each
    /// following handler hides the previous index and shows the next. ridbtn holds five buttons,
    /// ridbtn[0] for the zone tagged lvl11 through ridbtn[4] for lvl15, so OnTriggerExit and
    /// OnTriggerStay need all five entries.
    /// </summary>
    public GameObject[] lvl1, ridbtn;
    /// <summary>
    /// OnTriggerEnter shows these for tags door, door1 and door2. Nothing in the class hides them,
    /// so they stay up after the vehicle leaves.
    /// </summary>
    public GameObject doorbtn,doorbtn1,doorbtn2;

    public GameObject[] lvl5;
    /// <summary>
    /// Only level 5 moves this. Each of lvlone1 to lvlone4 puts it back at the same pose, (88.65,
    /// 0.95, 70.64) with a yaw of 83 degrees.
    /// </summary>
    public GameObject dummytrucks;
    public GameObject[] lvl6;
    /// <summary>
    /// Start activates entries 0 to 3 on levels 6, 12, 19 and 20, the same levels whose handlers
    /// move the tank.
    /// </summary>
    public GameObject[] tanks;
    /// <summary>
    /// These play the role of dumbef and dumafter on the tank levels 6, 12, 19 and 20, again
    /// indexed by stage.
    /// </summary>
    public GameObject[] dumbef1, dumafter1;

    public GameObject[] lvl7;
    public GameObject[] lvl11;

    public GameObject[] lvl12;

    public GameObject[] lvl13;
    public GameObject[] lvl14;

    public GameObject[] lvl18;
    public GameObject[] lvl19,lvl20;

    /// <summary>
    /// Update shows and hides the slider object together with TimerBool, and writes timeincr into
    /// mainSlider every frame.
    /// </summary>
    public GameObject slider;
    public Slider mainSlider;
    /// <summary>
    /// Only the mine collision in OnCollisionEnter turns this camera on.
    /// </summary>
    public GameObject crashcam;

    /// <summary>
    /// Only its timestart flag is read here; while it is false the countdown and its label stay
    /// frozen.
    /// </summary>
    public manage levelManager;

    /// <summary>
    /// The mine collision turns these four off and turns minetxt on.
    /// </summary>
    public GameObject rcccam1,rcccam2,rcccanvas1,extracanvas;
    public GameObject minetxt;


    void Start()
    {
        // An ADSUNLOCK value of 0 means ads are on. Native banners named Native2 and Native3 are
        // removed and a top-left banner named defaultBanner is shown. EndCan and WinCan later
        // remove defaultBanner and show Native3 in its place.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            admob.Admob.Instance().removeNativeBanner("Native2");
            admob.Admob.Instance().removeNativeBanner("Native3");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "defaultBanner");
        }

        Invoke("canvason", 2);

        print("leeeeeeee" + PlayerPrefs.GetInt("LevelNumber"));
        // Every level starts at ten minutes whatever LevelNumber is. Only reward12 gives
        // level-specific times.
        timer = 600;

        // Levels 1, 5 and 13 start with all four dumbef objects active, and levels 6, 12, 19 and
        // 20 with all four tanks. All other levels leave these objects as the scene has them.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            dumbef[0].SetActive(true);
            dumbef[1].SetActive(true);
            dumbef[2].SetActive(true);
            dumbef[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            dumbef[0].SetActive(true);
            dumbef[1].SetActive(true);
            dumbef[2].SetActive(true);
            dumbef[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            tanks[0].SetActive(true);
            tanks[1].SetActive(true);
            tanks[2].SetActive(true);
            tanks[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            tanks[0].SetActive(true);
            tanks[1].SetActive(true);
            tanks[2].SetActive(true);
            tanks[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            dumbef[0].SetActive(true);
            dumbef[1].SetActive(true);
            dumbef[2].SetActive(true);
            dumbef[3].SetActive(true);
        }

        if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            tanks[0].SetActive(true);
            tanks[1].SetActive(true);
            tanks[2].SetActive(true);
            tanks[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            tanks[0].SetActive(true);
            tanks[1].SetActive(true);
            tanks[2].SetActive(true);
            tanks[3].SetActive(true);
        }




        // The bad-move text always starts hidden.
        badMoveTxt.SetActive(false);

        // Cleared so that the first end screen of this scene may show an ad.
        Ads = false;
    }

    void canvason()
    {

    }

    void Update()
    {
        // This zeroing and the assignment below mean the slider reads 0 whenever no zone wait is
        // running.
        if (!TimerBool)
        {
            mainSlider.value = 0;
        }

        // Worked example: timer 125.7 gives minutes (int)2.095 = 2 and seconds (int)5.7 = 5, shown
        // as "02:05". At -0.3 both values truncate to 0, so just after expiry the label reads
        // "00:00".
        if (levelManager.timestart)
        {
            timer -= Time.deltaTime;
            minutes = (int)(timer / 60);
            seconds = (int)(timer % 60);
            timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        }

        // Frame time accumulates only while a zone wait runs; OnTriggerStay reads the total to
        // decide when five seconds have passed.
        if (TimerBool==true)
        {
            timeincr += Time.deltaTime;
            mainSlider.value = timeincr;
            slider.SetActive(true);
        }

        // Zeroing here means leaving a zone, or any handler clearing TimerBool, restarts the wait
        // from 0 instead of resuming it.
        if (TimerBool == false)
        {
            slider.SetActive(false);
            timeincr = 0;
        }

        // The same check runs for each level from 1 to 20. Once timer is at or below zero, EndCan
        // runs on every frame and keeps re-enabling the end canvas, while the Ads flag limits it
        // to one ad. Any other LevelNumber never ends on time.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            if (timer <= 0)
            {
                EndCan();
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
        print(other.gameObject.name);

        // An object tagged mine switches the view from the RCC cameras and canvases to crashcam
        // and minetxt, freezes this body, and shows the fail canvas four seconds later. Each such
        // hit schedules its own EndCan call.
        if (other.gameObject.tag == "mine")
        {
            rcccam1.SetActive(false);
            rcccam2.SetActive(false);
            rcccanvas1.SetActive(false);
            extracanvas.SetActive(false);
            minetxt.SetActive(true);

            crashcam.SetActive(true);
            Rigidbody rb = GetComponent<Rigidbody>();

            // FreezeAll locks position and rotation on every axis, so the vehicle holds still
            // while crashcam runs. Nothing in the class lifts the constraint again.
            rb.constraints = RigidbodyConstraints.FreezeAll;


            Invoke("EndCan", 4);
        }

        // A solid gameend object also fails the level, after four seconds. The trigger version in
        // OnTriggerEnter waits one second.
        if (other.gameObject.tag == "gameend")
        {
            Invoke("EndCan", 4);
        }
    }

    void badmov()
    {
        badMoveTxt.SetActive(false);
    }

    public void EndCan()
    {
        // Fail layout: retry button and failure image on, next button and completion image off.
        EndCanvas.enabled = true;
        tryBtn.SetActive(true);
        nextBtn.SetActive(false);
        imageFailed.SetActive(true);
        imageComplete.SetActive(false);

        // The game is muted while the canvas is up; reward12 sets the volume back to 1.
        AudioListener.volume = 0;

        // Ads run only while ADSUNLOCK is 0, and only on the first end screen of this scene.
        // Providers are tried in order: Heyzap if an interstitial is available, otherwise Unity
        // Ads if ready, otherwise an admob interstitial, which is reloaded right after it is
        // shown. If none is ready, no interstitial appears, but the banner swap below still
        // happens and Ads still becomes true.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (!Ads)
            {
                if (Heyzap.HZInterstitialAd.IsAvailable())
                {
                    Heyzap.HZInterstitialAd.fetch();
                    Heyzap.HZInterstitialAd.show();
                }
                else if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    admob.Admob.Instance().loadInterstitial();
                }

                // The top banner from Start is replaced by a 280 by 250 native banner named
                // Native3 at the bottom right. On the next scene load, Start removes Native3
                // again.
                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "Native3");

                Ads = true;
            }
        }
    }

    void WinCan()
    {
        // Success layout, the mirror of EndCan: next button and completion image on, retry and
        // failure image off, and audio muted.
        EndCanvas.enabled = true;
        tryBtn.SetActive(false);
        nextBtn.SetActive(true);
        imageFailed.SetActive(false);
        imageComplete.SetActive(true);
        AudioListener.volume = 0;

        // This uses the same once-per-scene gate as EndCan and shares its Ads flag, so if a fail
        // screen already used it, no ad follows a win. The order differs: Unity Ads first, then
        // admob, and StartApp as the fallback, which loads and shows without a readiness check.
        if (PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            if (!Ads)
            {
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (admob.Admob.Instance().isInterstitialReady())
                {
                    admob.Admob.Instance().showInterstitial();
                    admob.Admob.Instance().loadInterstitial();
                }
                else
                {
                    StartApp.StartAppWrapper.loadAd();
                    StartApp.StartAppWrapper.showAd();
                }

                admob.Admob.Instance().removeBanner("defaultBanner");
                admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280, 250), admob.AdPosition.BOTTOM_RIGHT, 0, "YOUR_ADMOB_NATIVE_AD_UNIT_ID", "Native3");

                Ads = true;
            }
        }
    }

    public void EndCanWin()
    {
        // Below 20, the saved level is raised before WinCan, so from here on this scene reads the
        // next number. For example, finishing level 7 stores 8, and Update's timeout and reward12
        // then follow level 8's rules. Numbers of zero or below also take this branch.
        if (PlayerPrefs.GetInt("LevelNumber") < 20)
        {
            PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
            WinCan();
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            // At level 20, the number is not raised and WinCan is not shown. Two seconds later
            // lastLevel loads playscreen.
            Invoke("lastLevel", 2);
        }
        // Cleared in every branch, so the zone slider hides and timeincr returns to 0 on the next
        // frame.
        TimerBool = false;
    }

    /// <summary>
    /// Each call flips the renderer's visibility; rendererHidden is true while it is hidden.
    /// </summary>
    void showGogo()
    {
        if (rendererHidden == false)
        {
            rendering.enabled = false;
            rendererHidden = true;
        }
        else
        {
            rendering.enabled = true;
            rendererHidden = false;
        }
    }

    void OnTriggerExit(Collider other)
    {
        // Leaving a zone tagged lvl11 to lvl15 hides that zone's ridbtn entry and clears
        // TimerBool. Update then zeroes timeincr, so coming back means another full five-second
        // wait.
        if (other.gameObject.tag == "lvl11")
        {
            ridbtn[0].SetActive(false);
            TimerBool = false;
        }
        if (other.gameObject.tag == "lvl12")
        {
            ridbtn[1].SetActive(false);
            TimerBool = false;
        }
        if (other.gameObject.tag == "lvl13")
        {
            ridbtn[2].SetActive(false);
            TimerBool = false;
        }
        if (other.gameObject.tag == "lvl14")
        {
            ridbtn[3].SetActive(false);
            TimerBool = false;
        }
        if (other.gameObject.tag == "lvl15")
        {
            ridbtn[4].SetActive(false);
            TimerBool = false;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // A gameend trigger fails the level after one second, sooner than the four-second delay
        // for a gameend collision.
        if (other.gameObject.tag == "gameend")
        {
            Invoke("EndCan", 1f);
        }

        // Objects tagged aim, aim1 or aim2 are deactivated on first contact, so each can be passed
        // through only once.
        if (other.gameObject.tag=="aim")
        {
            other.gameObject.SetActive(false);
        }
        if (other.gameObject.tag == "aim1")
        {
            other.gameObject.SetActive(false);
        }
        if (other.gameObject.tag == "aim2")
        {
            other.gameObject.SetActive(false);
        }

        // The matching door button appears on entry and stays active afterward.
        if (other.gameObject.tag == "door")
        {
            doorbtn.SetActive(true);
        }

        if (other.gameObject.tag == "door1")
        {
            doorbtn1.SetActive(true);
        }

        if (other.gameObject.tag == "door2")
        {
            doorbtn2.SetActive(true);
        }

    }

    void OnTriggerStay(Collider other)
    {
        // The zone logic runs only while the RCC_CarControllerV3 on this same object reports a
        // speed below 1, and it requires that component to be present. At higher speed nothing
        // here changes TimerBool, so driving on inside a zone keeps the count running until an
        // exit or a handler clears it.
        if (this.gameObject.GetComponent<RCC_CarControllerV3>().speed < 1f)
        {
            // Example: the vehicle stops in the lvl11 zone. Each stay sets TimerBool, Update adds
            // frame time, and once timeincr passes 5, ridbtn[0] appears. It stays up until
            // OnTriggerExit or a handler hides it.
            if (other.gameObject.tag == "lvl11")
            {
                TimerBool = true;
                if (timeincr > 5f)
                {
                    ridbtn[0].SetActive(true);
                }
            }
            if (other.gameObject.tag == "lvl12")
            {
                TimerBool = true;
                if (timeincr > 5f)
                {
                    ridbtn[1].SetActive(true);
                }
            }
            if (other.gameObject.tag == "lvl13")
            {
                TimerBool = true;

                if (timeincr > 5f)
                {
                    ridbtn[2].SetActive(true);
                }
            }
            if (other.gameObject.tag == "lvl14")
            {
                TimerBool = true;
                if (timeincr > 5f)
                {
                    ridbtn[3].SetActive(true);
                }
            }
            if (other.gameObject.tag == "lvl15")
            {
                TimerBool = true;
                if (timeincr > 5f)
                {
                    ridbtn[4].SetActive(true);
                }
            }

            else if (other.gameObject.tag == "EndBox")
            {
                // This else binds only to the lvl15 check, so the branch runs for any tag other
                // than lvl15, EndBox included. After five still seconds, EndCanWin is scheduled
                // for the next frame and the box is deactivated, so it cannot fire twice.
                TimerBool = true;
                if (timeincr > 5f)
                {
                    Debug.Log("WinCan");
                    Invoke("EndCanWin", 0f);
                    other.gameObject.SetActive(false);
                }
            }
        }
    }

    void lastLevel()
    {
        // Scheduled by EndCanWin when the finished level is 20. It replaces the current scene with
        // the one named playscreen.
        SceneManager.LoadScene("playscreen");
    }

    public void lvlone1()
    {
        // TimerBool is cleared now and again half a second later by ResetTimerFlag. If
        // OnTriggerStay sets it in between while the vehicle still stands in a zone, the second
        // clear zeroes timeincr once more and restarts the wait.
        TimerBool = false;
        Invoke("ResetTimerFlag", 0.5f);

        // Each level block performs stage 1. It hides ridbtn[0] and the last stage object lvlN[4],
        // swaps dumbef[0] for dumafter[0] (dumbef1 and dumafter1 on tank levels), puts the truck
        // or tank at that level's fixed local pose, then shows lvlN[0]. Levels with no block get
        // only the TimerBool clear.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            ridbtn[0].SetActive(false);
            lvl1[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            // The pose is in the parent's space: position (72.19, 0.7, -4.49) with a yaw of -90.7
            // degrees. Level 5 below uses the same pose.
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -4.49f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl1[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            // Level 5 also puts dummytrucks back at its fixed pose before the common stage step.
            dummytrucks.transform.localPosition = new Vector3(88.65f, 0.95f, 70.64f);
            dummytrucks.transform.localEulerAngles = new Vector3(0, 83f, 0);
            ridbtn[0].SetActive(false);
            lvl5[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -4.49f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl5[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            TimerBool = false;
            ridbtn[0].SetActive(false);
            lvl6[4].SetActive(false);
            dumafter1[0].SetActive(true);
            dumbef1[0].SetActive(false);
            tank.transform.localPosition = new Vector3(72.19f, 0.7f, -4.49f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl6[0].SetActive(true);
            Debug.Log(TimerBool);

        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            ridbtn[0].SetActive(false);
            lvl7[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -17.57f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl7[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            ridbtn[0].SetActive(false);
            lvl11[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -17.57f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl11[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            ridbtn[0].SetActive(false);
            lvl12[4].SetActive(false);
            dumafter1[0].SetActive(true);
            dumbef1[0].SetActive(false);
            tank.transform.localPosition = new Vector3(366.05f, 0.12f, -12.56f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl12[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            ridbtn[0].SetActive(false);
            lvl13[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            truck.transform.localPosition = new Vector3(357.61f, 0.7f, 735.03f);
            truck.transform.localEulerAngles = new Vector3(0f, -177.05f, 0);
            lvl13[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            ridbtn[0].SetActive(false);
            lvl14[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            truck.transform.localPosition = new Vector3(360.2f, 0.62f, 223.75f);
            truck.transform.localEulerAngles = new Vector3(0f, 356.74f, 0);
            lvl14[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            ridbtn[0].SetActive(false);
            lvl18[4].SetActive(false);
            dumafter[0].SetActive(true);
            dumbef[0].SetActive(false);
            truck.transform.localPosition = new Vector3(219.98f, 0.62f, 416.63f);
            truck.transform.localEulerAngles = new Vector3(0f, 258.39f, 0f);
            lvl18[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            ridbtn[0].SetActive(false);
            lvl19[4].SetActive(false);
            dumafter1[0].SetActive(true);
            dumbef1[0].SetActive(false);
            tank.transform.localPosition = new Vector3(372.05f, 0.3f, 746.4f);
            tank.transform.localEulerAngles = new Vector3(0f, 182.95f, -8f);
            lvl19[0].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            ridbtn[0].SetActive(false);
            lvl20[4].SetActive(false);
            dumafter1[0].SetActive(true);
            dumbef1[0].SetActive(false);
            tank.transform.localPosition = new Vector3(361.85f, 0.23f, 219.5f);
            tank.transform.localEulerAngles = new Vector3(0f, 353.7f, 0f);
            lvl20[0].SetActive(true);
        }
    }

    public void lvlone2()
    {
        // Stage 2 has the same shape as lvlone1 with index 1: it hides ridbtn[1] for zone lvl12
        // and the lvlN[0] that lvlone1 showed, swaps dumbef[1] or dumbef1[1], and shows lvlN[1].
        TimerBool = false;
        Invoke("ResetTimerFlag", 0.5f);
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            ridbtn[1].SetActive(false);
            lvl1[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            // On level 1 the truck keeps its yaw and moves along local z from -4.49 in stage 1 to
            // -9.96 here, a step of 5.47.
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -9.96f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl1[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            dummytrucks.transform.localPosition = new Vector3(88.65f, 0.95f, 70.64f);
            dummytrucks.transform.localEulerAngles = new Vector3(0, 83f, 0);
            ridbtn[1].SetActive(false);
            lvl5[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -9.96f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl5[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            ridbtn[1].SetActive(false);
            lvl6[0].SetActive(false);
            dumafter1[1].SetActive(true);
            dumbef1[1].SetActive(false);
            tank.transform.localPosition = new Vector3(72.19f, 0.7f, -9.49f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl6[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            ridbtn[1].SetActive(false);
            lvl7[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -23.57f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl7[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            ridbtn[1].SetActive(false);
            lvl11[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -23.57f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl11[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            ridbtn[1].SetActive(false);
            lvl12[0].SetActive(false);
            dumafter1[1].SetActive(true);
            dumbef1[1].SetActive(false);
            tank.transform.localPosition = new Vector3(366.05f, 0.12f, -12.56f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl12[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            ridbtn[1].SetActive(false);
            lvl13[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            truck.transform.localPosition = new Vector3(364.61f, 0.7f, 735.03f);
            truck.transform.localEulerAngles = new Vector3(0f, -177.05f, 0);
            lvl13[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            ridbtn[1].SetActive(false);
            lvl14[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            truck.transform.localPosition = new Vector3(354.2f, 0.62f, 223.75f);
            truck.transform.localEulerAngles = new Vector3(0f, 356.74f, 0);
            lvl14[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            ridbtn[1].SetActive(false);
            lvl18[0].SetActive(false);
            dumafter[1].SetActive(true);
            dumbef[1].SetActive(false);
            truck.transform.localPosition = new Vector3(220.3f, 0.62f, 411.63f);
            truck.transform.localEulerAngles = new Vector3(0f, 258.39f, 0f);
            lvl18[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            ridbtn[1].SetActive(false);
            lvl19[0].SetActive(false);
            dumafter1[1].SetActive(true);
            dumbef1[1].SetActive(false);
            tank.transform.localPosition = new Vector3(380.22f, 0.34f, 746f);
            tank.transform.localEulerAngles = new Vector3(0f, 182.95f, -8f);
            lvl19[1].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            ridbtn[1].SetActive(false);
            lvl20[0].SetActive(false);
            dumafter1[1].SetActive(true);
            dumbef1[1].SetActive(false);
            tank.transform.localPosition = new Vector3(351.85f, 0.23f, 219.5f);
            tank.transform.localEulerAngles = new Vector3(0f, 353.7f, 0f);
            lvl20[1].SetActive(true);
        }
    }

    public void lvlone3()
    {
        // Stage 3 uses index 2: it hides ridbtn[2] for zone lvl13 and lvlN[1], swaps the third
        // dumbef or dumbef1 entry, and shows lvlN[2].
        TimerBool = false;
        Invoke("ResetTimerFlag", 0.5f);

        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            ridbtn[2].SetActive(false);
            lvl1[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -16.32f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl1[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            dummytrucks.transform.localPosition = new Vector3(88.65f, 0.95f, 70.64f);
            dummytrucks.transform.localEulerAngles = new Vector3(0, 83f, 0);
            ridbtn[2].SetActive(false);
            lvl5[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -16.32f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl5[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            ridbtn[2].SetActive(false);
            lvl6[1].SetActive(false);
            dumafter1[2].SetActive(true);
            dumbef1[2].SetActive(false);
            tank.transform.localPosition = new Vector3(72.19f, 0.7f, -16.49f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl6[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            ridbtn[2].SetActive(false);
            lvl7[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -31f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl7[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            ridbtn[2].SetActive(false);
            lvl11[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -31f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl11[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            ridbtn[2].SetActive(false);
            lvl12[1].SetActive(false);
            dumafter1[2].SetActive(true);
            dumbef1[2].SetActive(false);
            tank.transform.localPosition = new Vector3(365.05f, 0.23f, -35.29f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl12[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            ridbtn[2].SetActive(false);
            lvl13[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(370.61f, 0.7f, 735.03f);
            truck.transform.localEulerAngles = new Vector3(0f, -177.05f, 0);
            lvl13[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            ridbtn[2].SetActive(false);
            lvl14[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(347.2f, 0.62f, 223.75f);
            truck.transform.localEulerAngles = new Vector3(0f, 356.74f, 0);
            lvl14[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            ridbtn[2].SetActive(false);
            lvl18[1].SetActive(false);
            dumafter[2].SetActive(true);
            dumbef[2].SetActive(false);
            truck.transform.localPosition = new Vector3(221.3f, 0.62f, 405.5f);
            truck.transform.localEulerAngles = new Vector3(0f, 258.39f, 0f);
            lvl18[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            ridbtn[2].SetActive(false);
            lvl19[1].SetActive(false);
            dumafter1[2].SetActive(true);
            dumbef1[2].SetActive(false);
            tank.transform.localPosition = new Vector3(387.25f, 0.34f, 745.64f);
            tank.transform.localEulerAngles = new Vector3(0f, 182.95f, -8f);
            lvl19[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            ridbtn[2].SetActive(false);
            lvl20[1].SetActive(false);
            dumafter1[2].SetActive(true);
            dumbef1[2].SetActive(false);
            tank.transform.localPosition = new Vector3(344.59f, 0.23f, 219.5f);
            tank.transform.localEulerAngles = new Vector3(0f, 353.7f, 0f);
            lvl20[2].SetActive(true);
        }
    }

    public void lvlone4()
    {
        // Stage 4 uses index 3: it hides ridbtn[3] for zone lvl14 and lvlN[2], and shows lvlN[3].
        // After all four stages, each dumbef or dumbef1 entry that Start activated has been
        // replaced by its dumafter counterpart.
        TimerBool = false;
        Invoke("ResetTimerFlag", 0.5f);

        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            ridbtn[3].SetActive(false);
            lvl1[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -16.32f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl1[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            dummytrucks.transform.localPosition = new Vector3(88.65f, 0.95f, 70.64f);
            dummytrucks.transform.localEulerAngles = new Vector3(0, 83f, 0);
            ridbtn[3].SetActive(false);
            lvl5[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(72.19f, 0.7f, -16.32f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl5[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            ridbtn[3].SetActive(false);
            lvl6[2].SetActive(false);
            dumafter1[3].SetActive(true);
            dumbef1[3].SetActive(false);
            tank.transform.localPosition = new Vector3(72.19f, 0.7f, -16.32f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl6[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            ridbtn[3].SetActive(false);
            lvl7[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -32.57f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl7[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            ridbtn[3].SetActive(false);
            lvl11[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(372.18f, 0.7f, -32.57f);
            truck.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl11[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            ridbtn[3].SetActive(false);
            lvl12[2].SetActive(false);
            dumafter1[3].SetActive(true);
            dumbef1[3].SetActive(false);
            tank.transform.localPosition = new Vector3(365.05f, 0.23f, -35.29f);
            tank.transform.localEulerAngles = new Vector3(0, -90.7f, 0);
            lvl12[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            ridbtn[3].SetActive(false);
            lvl13[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(377.61f, 0.7f, 735.03f);
            truck.transform.localEulerAngles = new Vector3(0f, -177.05f, 0);
            lvl13[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            ridbtn[3].SetActive(false);
            lvl14[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(341.2f, 0.62f, 223.75f);
            truck.transform.localEulerAngles = new Vector3(0f, 356.74f, 0);
            lvl14[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            ridbtn[3].SetActive(false);
            lvl18[2].SetActive(false);
            dumafter[3].SetActive(true);
            dumbef[3].SetActive(false);
            truck.transform.localPosition = new Vector3(221.3f, 0.62f, 405.5f);
            truck.transform.localEulerAngles = new Vector3(0f, 258.39f, 0f);
            lvl18[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            ridbtn[3].SetActive(false);
            lvl19[2].SetActive(false);
            dumafter1[3].SetActive(true);
            dumbef1[3].SetActive(false);
            tank.transform.localPosition = new Vector3(387.25f, 0.34f, 745.64f);
            tank.transform.localEulerAngles = new Vector3(0f, 182.95f, -8f);
            lvl19[3].SetActive(true);
        }
        if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            ridbtn[3].SetActive(false);
            lvl20[2].SetActive(false);
            dumafter1[3].SetActive(true);
            dumbef1[3].SetActive(false);
            tank.transform.localPosition = new Vector3(336.59f, 0.23f, 219.5f);
            tank.transform.localEulerAngles = new Vector3(0f, 353.7f, 0f);
            lvl20[3].SetActive(true);
        }
    }

    public void lvlone5()
    {
        // The fifth stage has no per-level branch. It always hides ridbtn[4], lvl1[3] and lvl5[3],
        // so both arrays need at least four entries on every level. It then goes through
        // EndCanWin, which either advances the level and shows WinCan or, at 20, loads playscreen.
        TimerBool = false;
        Invoke("ResetTimerFlag", 0.5f);
        ridbtn[4].SetActive(false);
        lvl1[3].SetActive(false);
        lvl5[3].SetActive(false);
        EndCanWin();
    }

    public void ResetTimerFlag()
    {
        // Each lvlone handler invokes this half a second after it runs; it only clears TimerBool
        // and logs the value.
        TimerBool = false;
        Debug.Log(TimerBool);
    }
    /// <summary>
    /// Resumes play after the end screen. It restores time scale and volume, hides the canvas and sets
    /// a new level-specific time: 151 shows "02:31", 211 shows "03:31" and 271 shows "04:31".
    /// Levels outside 1 to 20 keep the current timer value. The Ads flag stays true, so no further
    /// interstitial appears in this scene.
    /// </summary>
    public void reward12()
    {
        // Restores normal time scale and undoes the mute from EndCan and WinCan.
        Time.timeScale = 1;
        AudioListener.volume = 1;
        // Hiding the canvas leaves the buttons and images in their last state; the next EndCan or
        // WinCan sets them again.
        EndCanvas.enabled = false;

        // Raising timer above zero is what stops Update from calling EndCan on every frame and
        // reopening the canvas. For example, 151 seconds on level 1 restarts the countdown,
        // provided levelManager.timestart is still set.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            timer = 211;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            timer = 211;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            timer = 151;
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            timer = 211;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            timer = 151;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            timer = 151;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            timer = 151;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            timer = 211;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            timer = 151;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            timer = 151;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            timer = 151;

        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            timer = 271;

        }
    }
}
