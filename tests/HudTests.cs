/*
 * Exercises the in-level HUD handler, GamePlayButtonsHandler, through the Play helpers. Each test
 * loads a level with saves and the game's writable statics cleared, and can seed them through a
 * callback before the scene starts. It then advances fixed frames, calls click handlers and checks
 * object visibility, PlayerPrefs values and static fields. Play.Load resets the statics, so flags
 * set in one test do not carry into the next. Play.Wait turns seconds into a rounded count of
 * whole frames, so each timed check sits a fraction of a second before or after the threshold it
 * probes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests
{
    /// <summary>
    /// Loads the level, runs saved after the reset but before the scene starts, and casts the
    /// program's current handler to the HUD; the cast throws if the current handler is of another
    /// type.
    /// </summary>
    static GamePlayButtonsHandler Hud(int level, Action saved = null)
    {
        Play.Load(level, saved);
        return Play.Handler<GamePlayButtonsHandler>();
    }

    [Fact]
    public void StartSavesTheLevelAndClearsTheZombiesState()
    {
        // The callback raises attack, trigger and pause flags after the reset, so the checks below
        // show that starting the level clears them, not the reset.
        Hud(2, () =>
        {
            ZombiesAI.checkattack = true;
            ZombiesAI.timeSlowTriger = 1;
            ZombiesDogAI.checkDogAttack = true;
            ZombiesDogAI.dummyPlayerTriger = 1;
            GamePlayButtonsHandler.isPause = true;
        });

        // Starting level 2 records it in the saves as the current level.
        Assert.Equal(2, PlayerPrefs.GetInt("currentGameLevel"));
        Assert.False(ZombiesAI.checkattack || ZombiesDogAI.checkDogAttack || GamePlayButtonsHandler.isPause);
        Assert.Equal(0, ZombiesAI.timeSlowTriger + ZombiesDogAI.dummyPlayerTriger);
    }

    [Fact]
    public void HealthBarFollowsTheHitsAndStopsAtZero()
    {
        GamePlayButtonsHandler hud = Hud(1);

        // The slider follows playerHitValueCount over 100: 35 gives 0.35 after one frame, compared
        // to three decimals.
        GamePlayButtonsHandler.playerHitValueCount = 35;
        Play.Frames(1);
        Assert.Equal(0.35f, hud.healthSlider.value, 3);
        // A negative count leaves the slider at 0, not below it.
        GamePlayButtonsHandler.playerHitValueCount = -10;
        Play.Frames(1);
        Assert.Equal(0f, hud.healthSlider.value);
    }

    [Fact]
    public void PauseResumeRestartAndMenu()
    {
        GamePlayButtonsHandler hud = Hud(1);

        // Pause shows the dialog and one of the nine pause tips, hides the controls and the first
        // gameplay object, drops timeScale to near zero and stops the music.
        Play.Click(hud.onGamePauseBtnClick);
        Assert.True(Play.Shown("PauseDialog"));
        Assert.Equal(1, CountShown("pauseTips[", 9));
        Assert.False(Play.Shown("GUIBtns") || Play.Shown("pausebtn") || Play.Shown("gameplayObjects[0]"));
        Assert.True(Time.timeScale < 0.001f);
        Assert.False(Play.Find("Music").GetComponent<AudioSource>().isPlaying);
        // Resume undoes each of those changes and restores timeScale to 1.
        Play.Click(hud.onGamePauseResumeBtnClick);
        Assert.False(Play.Shown("PauseDialog"));
        Assert.Equal(0, CountShown("pauseTips[", 9));
        Assert.True(Play.Shown("GUIBtns") && Play.Shown("pausebtn") && Play.Shown("gameplayObjects[0]"));
        Assert.Equal(1f, Time.timeScale);

        // Escape toggles the pause dialog: the first press opens it, the second closes it, and
        // time runs again.
        Program.Escape();
        Assert.True(Play.Shown("PauseDialog"));
        Program.Escape();
        Assert.False(Play.Shown("PauseDialog"));
        Assert.Equal(1f, Time.timeScale);

        // The expected ZombiesLeftCounter after restarting levels 1, 2 and 3.
        int[] zombiesLeft = { 12, 16, 20 };
        for (int level = 1; level <= 3; level++)
        {
            hud = Hud(level);
            // The kill counters are set to nonzero values first, so the check below shows that
            // restart zeroes them.
            zombieDeath.NumOfZombiesKilled = 5;
            zombieDeath.counterzombiedeath = 100;
            Play.Click(hud.onGamePauseBtnClick);
            Play.Click(hud.onGamePauseRestartBtnClick);
            // Restart reloads the same level, so the program's handler is a new instance and not
            // the one that was clicked.
            Assert.NotSame(hud, Program.Handler());
            Assert.Equal(level, Application.loadedLevel);
            Assert.Equal(0, zombieDeath.NumOfZombiesKilled + zombieDeath.counterzombiedeath);
            Assert.Equal(zombiesLeft[level - 1], WeaponBehavior.ZombiesLeftCounter);
            Assert.Equal(1f, Time.timeScale);
        }

        // After the loop the current handler is level 3's new HUD, and its menu button loads scene
        // 0, the menu.
        Play.Click(Play.Handler<GamePlayButtonsHandler>().onGamePauseMenuBtnClick);
        Assert.Equal(0, Application.loadedLevel);
    }

    /// <summary>
    /// Reads the Text of a named child of a result dialog, such as its cash or kill label.
    /// </summary>
    static string DialogText(GameObject dialog, string child)
    {
        return dialog.transform.FindChild(child).GetComponent<Text>().text;
    }

    /// <summary>
    /// Counts the active objects named prefix plus 0 to count - 1 plus ']': with pauseTips[ and 9
    /// it checks pauseTips[0] to pauseTips[8].
    /// </summary>
    static int CountShown(string prefix, int count)
    {
        int shown = 0;
        for (int i = 0; i < count; i++)
        {
            shown += Play.Shown(prefix + i + "]") ? 1 : 0;
        }
        return shown;
    }

    [Fact]
    public void LevelTwoCountdownEndsInMissionFailed()
    {
        // Level 2 runs a two-minute countdown; 40 cash and 3 kills are seeded so the failure
        // dialog can be checked for them.
        GamePlayButtonsHandler hud = Hud(2, () =>
        {
            zombieDeath.counterzombiedeath = 40;
            zombieDeath.NumOfZombiesKilled = 3;
        });
        // The warning colour the timer text takes near the end.
        Color red = new Color32(0xB6, 0x2D, 0x2D, 0xff);

        Assert.Equal("02:00", hud.timerText.text);
        // After 45.5 s, 74.5 s remain, and the timer shows 01:15 in white.
        Play.Wait(45.5f);
        Assert.Equal("01:15", hud.timerText.text);
        Assert.Equal(Color.white, hud.timerText.color);
        // At 90.5 s, 29.5 s remain: the timer shows 00:30 in red and turns white again a second
        // later.
        Play.Wait(45f);
        Assert.Equal("00:30", hud.timerText.text);
        Assert.Equal(red, hud.timerText.color);
        Play.Wait(1f);
        Assert.Equal(Color.white, hud.timerText.color);

        // At about 120.5 s time is up: the time-up message shows and the handler's fade is set to
        // 2.5 s, and the failure dialog appears only after that fade.
        Play.Wait(29f);
        Assert.True(Play.Shown("TimeUpMessage"));
        Assert.Equal(2.5f, hud.GetComponent<FadingBehaviour>().duration);
        Assert.False(Play.Shown("MissionFailed"));
        Play.Wait(2.5f);
        Assert.True(Play.Shown("MissionFailed"));
        Assert.Equal("$ 40", DialogText(hud.MissionFailed, "CashText"));
        Assert.Equal("3", DialogText(hud.MissionFailed, "TextTotalKills"));
        // A failed mission adds one to TotalPlayerKill, which starts at zero after the reset.
        Assert.Equal(1, PlayerPrefs.GetInt("TotalPlayerKill"));
    }

    [Fact]
    public void MissionCompletePaysTheRewardAndATapReturnsToTheMenu()
    {
        // Seeding 12 kills wins level 1 at once; 250 is the cash amount expected on the result
        // dialog.
        GamePlayButtonsHandler hud = Hud(1, () =>
        {
            zombieDeath.NumOfZombiesKilled = 12;
            zombieDeath.counterzombiedeath = 250;
        });
        // By about 1.6 s the reward is saved: 300 total cash, 5 gold shown on the HUD, and mission
        // 1 marked complete with the string True.
        Play.Wait(1.6f);
        Assert.Equal(300, PlayerPrefs.GetInt("totalGameCash"));
        Assert.Equal(5, PlayerPrefs.GetInt("totalGameGold"));
        Assert.Equal("5", hud.coinRewaredOnMissionComplete.text);
        Assert.Equal("True", PlayerPrefs.GetString("Mission1Complete"));
        // The well done banner shows a second later and the complete dialog by about 5.6 s, with
        // the well done sound heard before the mission complete sound.
        Play.Wait(1f);
        Assert.True(Play.Shown("Welldone"));
        Play.Wait(3f);
        Assert.Equal(new[] { "WelldoneSound", "MissionCompleteSound" }, EngineLoop.SoundsHeard);
        Assert.True(Play.Shown("MissionComplete"));
        Assert.Equal("$ 250", DialogText(hud.MissionComplete, "CashText"));
        Assert.Equal("12", DialogText(hud.MissionComplete, "TextTotalKills"));
        // TapToContinue appears 1.5 s later. The first tap stays in level 1 and hides the prompt
        // within 0.4 s; the second tap loads the menu and zeroes the kill counters.
        Play.Wait(1.5f);
        Assert.True(Play.Shown("TapToContinue"));
        Program.Tap();
        Assert.Equal(1, Application.loadedLevel);
        Play.Wait(0.4f);
        Assert.False(Play.Shown("TapToContinue"));
        Program.Tap();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(0, zombieDeath.NumOfZombiesKilled + zombieDeath.counterzombiedeath);

        // Reward per level after reaching its kill target. With isMission1CompletedReward already
        // 1, level 1 pays 3 gold instead of 5, and its cash stays 300.
        var rewards = new (int level, int kills, int cash, int gold, bool repeat)[] { (1, 12, 300, 3, true), (2, 16, 300, 5, false), (3, 20, 500, 6, false) };
        foreach (var (level, kills, cash, gold, repeat) in rewards)
        {
            hud = Hud(level, () =>
            {
                zombieDeath.NumOfZombiesKilled = kills;
                PlayerPrefs.SetInt("isMission1CompletedReward", repeat ? 1 : 0);
            });
            Play.Wait(1.6f);
            Assert.Equal(cash, PlayerPrefs.GetInt("totalGameCash"));
            Assert.Equal(gold, PlayerPrefs.GetInt("totalGameGold"));
            Assert.Equal(gold.ToString(), hud.coinRewaredOnMissionComplete.text);
        }
    }

    [Fact]
    public void PlayerDeathHidesTheControlsThenFailsTheMission()
    {
        // Four kills are seeded so the failure dialog can be checked for them.
        GamePlayButtonsHandler hud = Hud(1, () => zombieDeath.NumOfZombiesKilled = 4);

        // The death flag hides the controls and plays the death sound on the next frame; the death
        // message appears about a second later.
        ZombiesAI.isPlayerDeathOccured = true;
        Play.Frames(1);
        Assert.False(Play.Shown("GUIBtns") || Play.Shown("pausebtn") || Play.Shown("playerDeathMessage"));
        Assert.Contains("playerDeathSound", EngineLoop.SoundsHeard);
        Play.Wait(1.1f);
        Assert.True(Play.Shown("playerDeathMessage"));

        // Once a zombie is marked as the killer, the failure dialog appears between 6.9 and 7.1 s
        // later and hides the death message.
        GamePlayButtonsHandler.zombieKilledPlayer = true;
        Play.Wait(6.9f);
        Assert.False(Play.Shown("MissionFailed"));
        Play.Wait(0.2f);
        Assert.True(Play.Shown("MissionFailed"));
        Assert.False(Play.Shown("playerDeathMessage"));
        Assert.Equal("4", DialogText(hud.MissionFailed, "TextTotalKills"));
        Assert.Equal(1, PlayerPrefs.GetInt("TotalPlayerKill"));
    }

    [Fact]
    public void PowerUpsShowTheirCountsAndRunTheirTimers()
    {
        // All four gold items are marked purchased with a count of 2, so all four item buttons
        // show.
        GamePlayButtonsHandler hud = Hud(1, () =>
        {
            foreach (string item in new[] { "Medikit", "TimeSlow", "Dummy", "Scope" })
            {
                PlayerPrefs.SetInt(item + "Purchase", 1);
                PlayerPrefs.SetInt(item + "Counter", 2);
            }
        });
        Assert.Equal(4, CountShown("GoldPurchasedItemsBtns[", 4));
        // The count labels differ by slot: slot 0 shows +2 and slot 3 shows the bare count.
        Assert.Equal("+2", Play.Text("GoldPurchasedItemsCountText[0]"));
        Assert.Equal("2", Play.Text("GoldPurchasedItemsCountText[3]"));

        // The medikit raises playerHitValueCount from 40 to 100.
        GamePlayButtonsHandler.playerHitValueCount = 40;
        Play.Click(hud.OnMedikitClickBtn);
        Assert.Equal(100f, GamePlayButtonsHandler.playerHitValueCount);
        Play.Click(hud.OnMedikitClickBtn);
        Assert.Equal(1, PlayerPrefs.GetInt("MedikitCounter"));

        // Time slow sets the trigger on both zombie types and starts a 20 s timer; a second click
        // adds another 20 s, to 00:40.
        Play.Click(hud.OnTimeSlowClickBtn);
        Assert.Equal(2, ZombiesAI.timeSlowTriger + ZombiesDogAI.timeSlowTriger);
        Assert.Equal("00:20", Play.Text("timerText1TimeSlow"));
        Play.Click(hud.OnTimeSlowClickBtn);
        Assert.Equal("00:40", Play.Text("timerText1TimeSlow"));
        // The dummy shows the decoy and its timer and sets the dummy trigger on the plain zombies.
        Play.Click(hud.OnDummyClickBtn);
        Assert.True(Play.Shown("dummyPlayer") && Play.Shown("timerText1Dummy"));
        Assert.Equal(1, ZombiesAI.dummyPlayerTriger);

        // About 21 s later the dummy and its timer are gone and both dummy triggers are cleared,
        // while the dogs' time slow is still set; it ends by about 41 s.
        Play.Wait(21.1f);
        Assert.False(Play.Shown("dummyPlayer") || Play.Shown("timerText1Dummy"));
        Assert.Equal(0, ZombiesAI.dummyPlayerTriger + ZombiesDogAI.dummyPlayerTriger);
        Assert.Equal(1, ZombiesDogAI.timeSlowTriger);
        Play.Wait(20f);
        Assert.False(Play.Shown("timerText1TimeSlow"));
        Assert.Equal(0, ZombiesAI.timeSlowTriger + ZombiesDogAI.timeSlowTriger);

        // Each scope click toggles the player's zoom flag.
        Play.Click(hud.OnScopeClickBtn);
        Assert.True(hud.fpsPlayer.zoomButton);
        Play.Click(hud.OnScopeClickBtn);
        Assert.False(hud.fpsPlayer.zoomButton);
    }

    [Fact]
    public void EmptyMagazineBlinksTheReloadTextUntilRefilled()
    {
        GamePlayButtonsHandler hud = Hud(1);
        // The magazine of the first weapon in the player's weapon order is emptied.
        WeaponBehavior weapon = hud.playerWeapon.weaponOrder[0].GetComponent<WeaponBehavior>();
        Text reload = Play.Find("ReloadWeaponText").GetComponent<Text>();
        Animator animator = hud.btnReload.GetComponent<Animator>();

        // An empty magazine shows the reload text in white and starts the reload button's animator
        // float rising, still under 0.19 after one frame.
        weapon.bulletsLeft = 0;
        Play.Frames(1);
        Assert.True(Play.Shown("ReloadWeaponText"));
        Assert.Equal(Color.white, reload.color);
        Assert.InRange(animator.GetFloat("reload"), 0.001f, 0.19f);
        // At about 0.7 s the text is dark red and at about 1.3 s white again, with the float
        // between 0.19 and 0.2.
        Play.Wait(0.7f);
        Assert.Equal((Color)new Color32(0x5e, 0x0e, 0x0e, 0xff), reload.color);
        Play.Wait(0.6f);
        Assert.Equal(Color.white, reload.color);
        Assert.InRange(animator.GetFloat("reload"), 0.19f, 0.2f);

        // A refilled magazine hides the text and sets the float back to 0.
        weapon.bulletsLeft = 30;
        Play.Frames(1);
        Assert.False(Play.Shown("ReloadWeaponText"));
        Assert.Equal(0f, animator.GetFloat("reload"));
    }

    [Fact]
    public void AlertsBlinkEveryThirtySecondsAndZombiesScream()
    {
        // With sound on, the first scream is heard by 5.1 s and a second scream by 12.1 s.
        GamePlayButtonsHandler hud = Hud(1, () => PlayerPrefs.SetString("SoundOn", "True"));

        Play.Wait(5.1f);
        Assert.Equal(new[] { "ZombiesScreamingSound[0]" }, EngineLoop.SoundsHeard);
        Play.Wait(7f);
        Assert.Equal("ZombiesScreamingSound[1]", EngineLoop.SoundsHeard[1]);
        // By about 30 s the alert sound plays and ALERT shows with the skull. The text is empty at
        // 30.6 s and back at 31.1 s, and the text and the skull are both gone by 34.1 s.
        Play.Wait(18f);
        Assert.Contains("AlertSound", EngineLoop.SoundsHeard);
        Assert.Equal("ALERT", hud.AlertMessage.text);
        Assert.True(Play.Shown("AlertSkull"));
        Play.Wait(0.5f);
        Assert.Equal("", hud.AlertMessage.text);
        Play.Wait(0.5f);
        Assert.Equal("ALERT", hud.AlertMessage.text);
        Play.Wait(3f);
        Assert.Equal("", hud.AlertMessage.text);
        Assert.False(Play.Shown("AlertSkull"));

        // With SoundOn saved as False, no sound is recorded in the first 12.2 s.
        Hud(1, () => PlayerPrefs.SetString("SoundOn", "False"));
        Play.Wait(12.2f);
        Assert.Empty(EngineLoop.SoundsHeard);
    }

    [Fact]
    public void SavedWeaponPicksTheShownSlotAndTheGunChanger()
    {
        // With weapon 4 saved, only slot 5 of the six weapon slots shows, and the gun changer
        // stays hidden until equippedAK47 is set.
        Hud(2, () => PlayerPrefs.SetInt("currentweapon", 4));
        Assert.Equal(1, CountShown("currentWeapons[", 6));
        Assert.True(Play.Shown("currentWeapons[5]"));
        Assert.False(Play.Shown("GunChangerBtn"));

        PlayerPrefs.SetInt("equippedAK47", 1);
        Play.Frames(1);
        Assert.True(Play.Shown("GunChangerBtn"));
    }

    [Fact]
    public void WaveTextFollowsTheKills()
    {
        GamePlayButtonsHandler hud = Hud(1);
        // Kills of 5, 6 and 12 show waves 0, 1 and 2.
        int[] kills = { 5, 6, 12 };
        for (int wave = 0; wave < 3; wave++)
        {
            zombieDeath.NumOfZombiesKilled = kills[wave];
            Play.Frames(1);
            Assert.Equal(wave.ToString(), hud.wavesMission.text);
        }
    }

    [Fact]
    public void BloodOverlaysFollowTheAttacks()
    {
        // On level 2 each attack flag shows its blood overlay, and clearing the flags hides them.
        // On level 1 the dog overlay stays hidden.
        Hud(2);
        ZombiesAI.checkattack = true;
        ZombiesDogAI.checkDogAttack = true;
        Play.Frames(1);
        Assert.True(Play.Shown("zombieHitPlayerBloodTex") && Play.Shown("zombieDogHitPlayerBloodTex"));
        ZombiesAI.checkattack = false;
        ZombiesDogAI.checkDogAttack = false;
        Play.Frames(1);
        Assert.False(Play.Shown("zombieHitPlayerBloodTex") || Play.Shown("zombieDogHitPlayerBloodTex"));

        Hud(1);
        ZombiesDogAI.checkDogAttack = true;
        Play.Frames(1);
        Assert.False(Play.Shown("zombieDogHitPlayerBloodTex"));
    }

    [Fact]
    public void LevelTwoCameraTurnsThreeSecondsAfterItsThreshold()
    {
        GamePlayButtonsHandler hud = Hud(2);
        // On level 2, with zombieIndex 6 and 8 kills, the camera rotation script is enabled
        // between 2.9 and 3.1 s later.
        WeaponBehavior.zombieIndex = 6;
        zombieDeath.NumOfZombiesKilled = 8;
        Play.Wait(2.9f);
        Assert.False(hud.rotationCamera.GetComponent<camRotateScript>().enabled);
        Play.Wait(0.2f);
        Assert.True(hud.rotationCamera.GetComponent<camRotateScript>().enabled);
    }
}
