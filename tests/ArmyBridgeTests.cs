/*
 * Drives the "armybridge" race scene the way a player would. Each test saves a LevelNumber, loads
 * the scene, sends collision and trigger messages to the player's car, advances time, calls button
 * handlers, and then checks the objects exposed by Scenes.manage, Scenes.gamePoint and
 * Scenes.pauseSetting. The level has to be saved before loading, because the setup asserts show
 * that the scene reads it when its scripts start. LoadLevel and Stay wrap the two steps that most
 * tests repeat: loading a level, and keeping the car still inside a tagged zone.
 */
using UnityEngine;
using Xunit;

/// <summary>The game scene "armybridge": manage, GamePoint on the player's car, PauseSetting.</summary>
public class ArmyBridgeTests : GameTest
{
    /// <summary>
    /// The pref is written before Load, because Load runs the frames that start the scene's
    /// scripts, and level-dependent setup happens in those frames.
    /// </summary>
    static void LoadLevel(int level)
    {
        PlayerPrefs.SetInt("LevelNumber", level);
        Load("armybridge");
    }

    /// <summary>
    /// Keeps the player's car inside the collider tagged tag for the given seconds. The scene's own
    /// tagged object is preferred, so its stage logic is the one under test; a bare box zone with
    /// that tag is built only when none exists.
    /// </summary>
    static void Stay(string tag, float seconds)
    {
        var zone = GameObject.FindWithTag(tag) ? GameObject.FindWithTag(tag).GetComponent<Collider>() : Zone(tag);
        Scenes.Stay(Scenes.gamePoint.gameObject, zone, seconds);
    }

    [Fact]
    public void LevelSetupPlacesTheLevelAndTheDriveControlsShowOnlyAfterTheInstructions()
    {
        PlayerPrefs.SetInt("LevelNumber", 1);
        // Runs only one zero-length frame after the load, so the state from setup is checked
        // before any time passes and before the instructions are dismissed.
        Application.LoadLevel("armybridge");
        Application.RunFrame(0);
        var manage = Scenes.manage;
        Assert.True(manage.levels[0].activeSelf);
        Assert.True(manage.instructions[0].activeSelf);
        Assert.True(manage.truck.activeSelf);
        Assert.Equal(72.13f, manage.truck.transform.localPosition.x);
        Assert.True(manage.rcccam.activeSelf);
        // The drive canvas is switched on by hand so the next frame can show that the scene turns
        // it off again while the instructions are up.
        manage.RemoteControlCanvas.enabled = true;
        Application.RunFrame(0.1f);
        Assert.False(manage.RemoteControlCanvas.enabled);
        // Time is zeroed first, so the later assert proves that instremove restores time to 1 and
        // does not merely leave it unchanged.
        Time.timeScale = 0;
        manage.instremove();
        Assert.False(manage.instructions[0].activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(manage.timestart);
        Assert.True(manage.RemoteControlCanvas.enabled);
    }

    [Theory]
    [InlineData(6, true, false, false, false)]
    [InlineData(7, false, true, false, true)]
    [InlineData(20, false, false, true, false)]
    [InlineData(0, false, false, false, false)]
    public void ScenerySwitchesByLevelRange(int level, bool env1, bool env2, bool env3, bool rain)
    {
        LoadLevel(level);
        var manage = Scenes.manage;
        // The expected array repeats env3 because the snow object is expected to follow the third
        // environment. For example, level 7 gives ENV2 with rain, level 20 gives ENV3 with snow,
        // and level 0 leaves all five objects off.
        Assert.Equal(new[] { env1, env2, env3, rain, env3 }, new[] { manage.ENV1.activeSelf, manage.ENV2.activeSelf, manage.ENV3.activeSelf, manage.rain1.activeSelf, manage.snow1.activeSelf });
    }

    [Fact]
    public void SoldierLevelsUseTheStickAndNeverTheDriveControls()
    {
        // Level 3 is a soldier level, with armyman and the stick on. Unlike level 1, the drive
        // canvas stays off even after instremove.
        LoadLevel(3);
        Assert.True(Scenes.manage.armyman.activeSelf);
        Assert.True(Scenes.manage.stick.enabled);
        Scenes.manage.instremove();
        Assert.False(Scenes.manage.RemoteControlCanvas.enabled);
    }

    [Fact]
    public void CountdownRunsFromTenMinutesFailsAtZeroAndRewardResumes()
    {
        LoadLevel(4);
        // For one second before the instructions are dismissed, the timer text is never written.
        Run(1);
        Assert.Null(Scenes.gamePoint.timing.text);
        Scenes.manage.instremove();
        Run(1);
        // "09:59" after one second shows that the countdown starts at ten minutes and only runs
        // once the instructions are gone.
        Assert.Equal("09:59", Scenes.gamePoint.timing.text);
        // Sixty frames of 10 seconds add up to exactly the 600 seconds left, which brings the
        // clock to zero and fails the level.
        for (int i = 0; i < 60; i++) Application.RunFrame(10);
        Assert.True(Scenes.gamePoint.EndCanvas.enabled);
        Assert.True(Scenes.gamePoint.tryBtn.activeSelf);
        Assert.True(Scenes.gamePoint.imageFailed.activeSelf);
        Assert.Equal(0, AudioListener.volume);
        Scenes.gamePoint.reward12();
        Assert.False(Scenes.gamePoint.EndCanvas.enabled);
        Assert.Equal(1, AudioListener.volume);
        Application.RunFrame(1);
        // By the same one-second step that took 10:00 to 09:59, the reward restarts the clock at 3
        // minutes 31 seconds.
        Assert.Equal("03:30", Scenes.gamePoint.timing.text);
    }

    [Fact]
    public void LevelsBeyondTwentyNeverTimeOut()
    {
        LoadLevel(21);
        Scenes.manage.instremove();
        // Sixty-one frames of 10 seconds make 610 seconds, past the 600 that ends level 4, yet
        // level 21 shows no end canvas.
        for (int i = 0; i < 61; i++) Application.RunFrame(10);
        Assert.False(Scenes.gamePoint.EndCanvas.enabled);
    }

    [Fact]
    public void MineHitFreezesTheCarSwapsToTheCrashCameraAndFailsFourSecondsLater()
    {
        LoadLevel(1);
        var point = Scenes.gamePoint;
        // A collision with a mine-tagged object is sent straight to the car's handler, so no
        // physics step is needed.
        point.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Zone("mine").gameObject });
        Assert.False(point.rcccam1.activeSelf);
        Assert.True(point.crashcam.activeSelf);
        Assert.True(point.minetxt.activeSelf);
        Assert.Equal(RigidbodyConstraints.FreezeAll, point.GetComponent<Rigidbody>().constraints);
        // The 3.9-second and 0.2-second steps bracket the four-second delay before the end canvas
        // appears.
        Run(3.9f);
        Assert.False(point.EndCanvas.enabled);
        Run(0.2f);
        Assert.True(point.EndCanvas.enabled);
    }

    [Fact]
    public void GameEndTriggerFailsAfterOneSecondAndCollisionAfterFour()
    {
        LoadLevel(1);
        var point = Scenes.gamePoint;
        // Entering a "gameend" trigger fails the level after one second. The scene is reloaded
        // before the collision case, so the first failure does not carry over.
        point.gameObject.SendMessage("OnTriggerEnter", Zone("gameend"));
        Run(1.1f);
        Assert.True(point.EndCanvas.enabled);
        LoadLevel(1);
        Scenes.gamePoint.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = Zone("gameend").gameObject });
        Run(3.9f);
        Assert.False(Scenes.gamePoint.EndCanvas.enabled);
        Run(0.2f);
        Assert.True(Scenes.gamePoint.EndCanvas.enabled);
    }

    [Fact]
    public void StandingStillInAStopZoneShowsItsStageButtonAndTheStageMovesTheTruck()
    {
        LoadLevel(1);
        var point = Scenes.gamePoint;
        // 4.9 seconds of standing still is not enough; a further 0.3 seconds (5.2 in all) shows
        // the first stage button, so the wait is about five seconds.
        Stay("lvl11", 4.9f);
        Assert.False(point.ridbtn[0].activeSelf);
        Stay("lvl11", 0.3f);
        Assert.True(point.ridbtn[0].activeSelf);
        // lvlone1 is the first stop's stage: it swaps dumbef for dumafter, shows the stage object
        // and moves the truck to z = -4.49.
        point.lvlone1();
        Assert.False(point.ridbtn[0].activeSelf);
        Assert.True(point.dumafter[0].activeSelf);
        Assert.False(point.dumbef[0].activeSelf);
        Assert.True(point.lvl1[0].activeSelf);
        Assert.Equal(-4.49f, Scenes.manage.truck.transform.localPosition.z);
        Stay("lvl12", 5.2f);
        // Leaving the second stop zone hides its button and clears TimerBool, so the wait starts
        // again on the next entry.
        point.gameObject.SendMessage("OnTriggerExit", GameObject.FindWithTag("lvl12").GetComponent<Collider>());
        Assert.False(point.ridbtn[1].activeSelf);
        Assert.False(point.TimerBool);
    }

    [Fact]
    public void MovingCarDoesNotCountInAStopZone()
    {
        LoadLevel(1);
        // The car is given a speed and one frame runs so that its motion is seen before the stay;
        // six seconds in the zone then show no button.
        Scenes.gamePoint.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 1);
        Application.RunFrame(0.1f);
        Stay("lvl11", 6);
        Assert.False(Scenes.gamePoint.ridbtn[0].activeSelf);
    }

    [Fact]
    public void TankLevelStagesMoveTheTank()
    {
        // Level 6 shows a tank, and its stage moves the tank rather than the truck, to z = -9.49.
        LoadLevel(6);
        var point = Scenes.gamePoint;
        Assert.True(point.tanks[3].activeSelf);
        point.lvlone2();
        Assert.True(point.dumafter1[1].activeSelf);
        Assert.True(point.lvl6[1].activeSelf);
        Assert.Equal(-9.49f, Scenes.manage.tank.transform.localPosition.z);
    }

    [Fact]
    public void WinningRaisesTheLevelShowsTheWinScreenAndUnlocksTheNextLevel()
    {
        LoadLevel(1);
        var point = Scenes.gamePoint;
        // Five seconds in the EndBox plus one frame wins level 1: the saved level rises to 2, the
        // win screen shows and the EndBox is removed.
        Stay("EndBox", 5.2f);
        Application.RunFrame(0.1f);
        Assert.Equal(2, PlayerPrefs.GetInt("LevelNumber"));
        Assert.True(point.EndCanvas.enabled);
        Assert.True(point.nextBtn.activeSelf);
        Assert.True(point.imageComplete.activeSelf);
        Assert.Null(GameObject.FindWithTag("EndBox"));
        // NextButton opens the menu, where a saved level of 2 leaves the first level button usable
        // and the second still locked.
        Scenes.pauseSetting.NextButton();
        Run(0.2f);
        Assert.True(Scenes.levels.btn[0].GetComponent<UnityEngine.UI.Button>().interactable);
        Assert.False(Scenes.levels.btn[1].GetComponent<UnityEngine.UI.Button>().interactable);
    }

    [Fact]
    public void LastStageOfLevelTwentyReturnsToTheMenuWithoutAWinScreen()
    {
        LoadLevel(20);
        // The last stage of level 20 leaves the saved level at 20 and shows no end canvas; just
        // over two seconds later, scene 0 (the menu) is loaded.
        Scenes.gamePoint.lvlone5();
        Assert.Equal(20, PlayerPrefs.GetInt("LevelNumber"));
        Assert.False(Scenes.gamePoint.EndCanvas.enabled);
        Run(2.1f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void MarkersVanishOnContactAndDoorZonesShowTheirButtons()
    {
        LoadLevel(1);
        var point = Scenes.gamePoint;
        var marker = Zone("aim1");
        // A marker is hidden as soon as the car touches it, and a "door2" zone shows only its own
        // door button.
        point.gameObject.SendMessage("OnTriggerEnter", marker);
        Assert.False(marker.gameObject.activeSelf);
        point.gameObject.SendMessage("OnTriggerEnter", Zone("door2"));
        Assert.True(point.doorbtn2.activeSelf);
        Assert.False(point.doorbtn.activeSelf);
    }

    [Fact]
    public void PauseResumeAndTheQuitDialogSetTimeAndVolume()
    {
        LoadLevel(1);
        var pause = Scenes.pauseSetting;
        // Pausing uses a time scale of 0.000001 instead of zero and mutes the audio; Resume
        // restores both to 1.
        pause.pause();
        Assert.True(pause.pauseCanvas.enabled);
        Assert.Equal(0.000001f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        pause.Resume();
        Assert.False(pause.pauseCanvas.enabled);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        // Holding Escape for 0.3 seconds opens the quit dialog with a time scale of 0.0000001.
        // Splitting the output into two parts shows that the ad line was printed exactly once.
        Input.SetKey(KeyCode.Escape, true);
        var printed = Printed(() => Run(0.3f));
        Input.SetKey(KeyCode.Escape, false);
        Assert.Equal(2, printed.Split("startapp: ad shown").Length);
        Assert.True(pause.QuitCanvas.enabled);
        Assert.Equal(0.0000001f, Time.timeScale);
        pause.NoBtn();
        Assert.False(pause.QuitCanvas.enabled);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RestartMainMenuAndYesLeaveTheRaceWithTimeRestored()
    {
        LoadLevel(1);
        var first = Scenes.gamePoint;
        // A time scale of 0.5 is set first, so the asserts show that Restart resets it to 1;
        // NotSame shows that the scene really reloaded.
        Time.timeScale = 0.5f;
        Scenes.pauseSetting.Restart();
        Application.RunFrame(0.1f);
        Assert.NotSame(first, Scenes.gamePoint);
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
        // The volume is zeroed so the test can see YesBtn turn it back up while it returns to the
        // menu.
        AudioListener.volume = 0;
        Scenes.pauseSetting.YesBtn();
        Run(0.2f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Scenes.playScreen.StartCanvas.enabled);
        Assert.Equal(1, AudioListener.volume);
        LoadLevel(1);
        // MainMenu saves DestroyBackground at once but loads the menu only after a short delay,
        // which is why Run follows.
        Scenes.pauseSetting.MainMenu();
        Assert.Equal(1, PlayerPrefs.GetInt("DestroyBackground"));
        Run(0.3f);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Scenes.playScreen.StartCanvas.enabled);
    }
}
