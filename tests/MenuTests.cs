/*
 * Tests the menu scene "playscreen" and the LevelSetting screen. They cover the start, level,
 * setting and quit screens swapped by buttons; the SoundOnOff pref, where 1 means muted; the
 * "Native3" banner, seen through admob.Admob.Instance().banners; level unlocking from LevelNumber
 * and lockNumb; and the delayed load of the race scene. Console output captured by Printed is used
 * to see store links and ad calls.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene "playscreen": PlayScreen, Bus_Selection, Levels; and LevelSetting.</summary>
public class MenuTests : GameTest
{
    [Fact]
    public void MenuStartsOnTheStartCanvasAndItsButtonsSwapTheScreens()
    {
        Load("playscreen");
        var menu = Scenes.playScreen;
        Assert.True(menu.StartCanvas.enabled);
        Assert.False(menu.LevelCanvas.enabled);
        Assert.True(menu.soundon.activeSelf);
        Assert.False(menu.soundoff.activeSelf);
        menu.play();
        Assert.False(menu.StartCanvas.enabled);
        menu.seting();
        Assert.True(menu.SettingPanel.activeSelf);
        menu.setingback();
        Assert.False(menu.SettingPanel.activeSelf);
        menu.TruckbackBtn();
        Assert.True(menu.StartCanvas.enabled);
        menu.LevelCanvas.enabled = true;
        menu.levelbackBtn();
        Assert.False(menu.LevelCanvas.enabled);
    }

    [Fact]
    public void SavedSoundOffShowsTheMutedIconAndSilencesTheClicks()
    {
        // A saved SoundOnOff of 1 shows the muted icon, and later menu clicks leave the button
        // sound stopped.
        PlayerPrefs.SetInt("SoundOnOff", 1);
        Load("playscreen");
        var menu = Scenes.playScreen;
        Assert.False(menu.soundon.activeSelf);
        Assert.True(menu.soundoff.activeSelf);
        menu.play();
        Scenes.busSelection.BusSelect();
        Assert.False(menu.button.isPlaying);
        Scenes.levels.Level3();
        Assert.False(menu.button.isPlaying);
    }

    [Fact]
    public void NextFromARaceOpensTheMenuOnTheLevelCanvasOnce()
    {
        PlayerPrefs.SetInt("LevelNumber", 1);
        Load("armybridge");
        // NextButton from a race marks the menu to open on the level canvas. The flag is found
        // cleared afterwards, so a plain reload opens on the start canvas again.
        Scenes.pauseSetting.NextButton();
        Run(0.2f);
        Assert.True(Scenes.playScreen.LevelCanvas.enabled);
        Assert.False(Scenes.playScreen.StartCanvas.enabled);
        Assert.False(PauseSetting.levelbool);
        Load("playscreen");
        Assert.True(Scenes.playScreen.StartCanvas.enabled);
        Assert.False(Scenes.playScreen.LevelCanvas.enabled);
    }

    [Fact]
    public void ToggleSoundFlipsAndSavesSoundOnOffAndClicksOnlyWhenTurningSoundOn()
    {
        Load("playscreen");
        var menu = Scenes.playScreen;
        // From the default of 0, the first toggle saves 1, shows the muted icon and plays nothing;
        // the second saves 0 and plays the click.
        menu.ToggleSound();
        Assert.Equal(1, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.True(menu.soundoff.activeSelf);
        Assert.False(menu.soundon.activeSelf);
        Assert.False(menu.button.isPlaying);
        menu.ToggleSound();
        Assert.Equal(0, PlayerPrefs.GetInt("SoundOnOff"));
        Assert.True(menu.soundon.activeSelf);
        Assert.True(menu.button.isPlaying);
    }

    [Fact]
    public void EscapeShowsTheQuitDialogNoClosesItAndYesQuits()
    {
        Load("playscreen");
        var menu = Scenes.playScreen;
        // Escape is held for a single frame, which is enough to open the quit dialog.
        Input.SetKey(KeyCode.Escape, true);
        Application.RunFrame(0.1f);
        Input.SetKey(KeyCode.Escape, false);
        Assert.True(menu.QuitCanvas.enabled);
        Assert.False(menu.StartCanvas.enabled);
        menu.NoBtn();
        Assert.False(menu.QuitCanvas.enabled);
        Assert.True(menu.StartCanvas.enabled);
        // RunFrame returns true while the application keeps running and false once YesBtn has
        // quit.
        Assert.True(Application.RunFrame(0.1f));
        menu.YesBtn();
        Assert.False(Application.RunFrame(0.1f));
    }

    [Fact]
    public void RateAndMoreGamesOpenTheStoreAddresses()
    {
        Load("playscreen");
        // Rate and MoreGames each print an OpenURL line carrying a store address.
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.racinggame", Printed(Scenes.playScreen.Rate));
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", Printed(Scenes.playScreen.MoreGames));
    }

    [Fact]
    public void BusSelectOpensTheLevelCanvasAndBackReturns()
    {
        PlayerPrefs.SetInt("SoundOnOff", 1);
        Load("playscreen");
        // The same banners list is checked after BusSelect and after back: the level canvas hides
        // "Native3" and going back shows it again.
        var banners = admob.Admob.Instance().banners;
        Scenes.playScreen.play();
        Scenes.busSelection.BusSelect();
        Assert.True(Scenes.playScreen.LevelCanvas.enabled);
        Assert.DoesNotContain("Native3", banners);
        Scenes.busSelection.back();
        Assert.False(Scenes.playScreen.LevelCanvas.enabled);
        Assert.True(Scenes.busSelection.playscreen.enabled);
        Assert.Contains("Native3", banners);
    }

    [Fact]
    public void LevelButtonSavesTheLevelCallsTheAdsAndLoadsTheBridgeTwoSecondsLater()
    {
        Load("playscreen");
        // Time is zeroed first to show that the level button restores it. The bridge scene is
        // still not loaded at 1.8 seconds but is loaded by 2.1, and level 7 activates levels[6],
        // the level number minus one.
        Time.timeScale = 0;
        Scenes.levels.Level7();
        Assert.Equal(7, PlayerPrefs.GetInt("LevelNumber"));
        Assert.True(Scenes.levels.loading.enabled);
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("Native3", admob.Admob.Instance().banners);
        Run(1.8f);
        Assert.Equal(0, Application.loadedLevel);
        Run(0.3f);
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(Scenes.manage.levels[6].activeSelf);
    }

    [Fact]
    public void LevelButtonsUnlockUpToTheSavedProgressWhichNeverFalls()
    {
        // A saved level of 4 unlocks the first three buttons and shows the lock on the fourth.
        PlayerPrefs.SetInt("LevelNumber", 4);
        Load("playscreen");
        var levels = Scenes.levels;
        Assert.Equal(new[] { true, true, true, false }, levels.btn.Take(4).Select(b => b.GetComponent<Button>().interactable));
        Assert.False(levels.loc[2].activeSelf);
        Assert.True(levels.loc[3].activeSelf);
        // Lowering the saved level to 2 leaves lockNumb at 4 and the third button still unlocked,
        // so progress is kept.
        PlayerPrefs.SetInt("LevelNumber", 2);
        Load("playscreen");
        Assert.Equal(4, PlayerPrefs.GetInt("lockNumb"));
        Assert.True(Scenes.levels.btn[2].GetComponent<Button>().interactable);
    }

    [Fact]
    public void AdsUnlockedMenuShowsNoBanner()
    {
        // The banner is removed first, so with ADSUNLOCK set the assert shows that play does not
        // add it back.
        admob.Admob.Instance().removeNativeBanner("Native3");
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        Load("playscreen");
        Scenes.playScreen.play();
        Assert.DoesNotContain("Native3", admob.Admob.Instance().banners);
    }

    [Fact]
    public void RaceLevelFillsTheInstructionsAndStartRaceLoadsTheGame()
    {
        PlayerPrefs.SetInt("LevelNumber", 3);
        PlayerPrefs.SetInt("BusNumber", 3);
        var setting = Make<LevelSetting>();
        // Each level button gets a Button that starts non-interactable, so the unlocking done in
        // the first frame can be seen: level 3 unlocks btn[1] but not btn[2].
        setting.btn = setting.btn.Select(b => { b.AddComponent<Button>().interactable = false; return b; }).ToArray();
        setting.Map2Sprite = new Sprite();
        // The tag lets the test find the object again and see that StartRace removes it one frame
        // later.
        setting.gameObject.tag = "GameController";
        Application.RunFrame(0.1f);
        Assert.True(setting.btn[1].GetComponent<Button>().interactable);
        Assert.False(setting.btn[2].GetComponent<Button>().interactable);
        Assert.False(setting.LevelLockIcons[1].activeSelf);
        Assert.Equal("Lassiter", setting.carname.text);
        // Level8 saves level 8 and track 2, and fills the instructions with a time of "01:30" and
        // the second map sprite.
        setting.Level8();
        Assert.Equal(8, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(2, PlayerPrefs.GetInt("TrackNumber"));
        Assert.True(setting.instr.activeSelf);
        Assert.Equal("01:30", setting.lapknocktime.text);
        Assert.Same(setting.Map2Sprite, setting.maps.sprite);
        setting.HideInstructions();
        Assert.False(setting.instr.activeSelf);
        setting.StartRace();
        Assert.True(setting.loading.enabled);
        Application.RunFrame(0.1f);
        Assert.Null(GameObject.FindWithTag("GameController"));
    }
}
