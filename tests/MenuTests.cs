/*
 * Exercises the main-menu handler, MenuButtonsHandler, by loading scene 0 through Play with chosen
 * saves and calling its click handlers, each followed by one frame. The tests check that the menu
 * tracks saved progress every frame and that screens and dialogs swap visibility. They also check
 * that weapon and shop purchases charge cash or gold once and record ownership, and that starting
 * a mission passes through a loading window into the level. Finally, the second-mission tutorial
 * moves a saved step counter forward only when the hinted button is pressed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Loads the menu with saves and statics cleared, runs saved before the scene starts, and
    /// returns the current handler cast to the menu type.
    /// </summary>
    static MenuButtonsHandler Menu(Action saved = null)
    {
        Play.Load(0, saved);
        return Play.Handler<MenuButtonsHandler>();
    }

    [Fact]
    public void LiveMenuFollowsTheSavesEveryFrame()
    {
        // Mission 1 complete, 450 cash and 7 kills are seeded to check the cash texts, the profile
        // and the mission list.
        MenuButtonsHandler menu = Menu(() =>
        {
            PlayerPrefs.SetString("Mission1Complete", "True");
            PlayerPrefs.SetInt("totalGameCash", 450);
            PlayerPrefs.SetInt("TotalZombiesKill", 7);
        });

        Assert.Equal("$450", Play.Text("totalGameCash"));
        Assert.Equal("$450", Play.Text("AllMenuCashTexts[0]"));
        Assert.Equal("7", Play.Text("ProfileTexts[4]"));
        // With one mission complete the profile bar reads 0.32, the level reads 2, and mission
        // buttons up to index 1 are open.
        Assert.Equal(0.32f, menu.ProfileHealthBarSlider.value);
        Assert.Equal("2", menu.MissioncurrentLevel.text);
        Assert.True(Play.Shown("MissionBtns[1]"));
        Assert.False(Play.Shown("MissionBtns[2]"));

        // A second completion saved mid-run is picked up on the next frame without a reload: the
        // mission bar reads 0.48, the level 3, and button 3 opens.
        PlayerPrefs.SetString("Mission2Complete", "True");
        Play.Frames(1);
        Assert.Equal(0.48f, menu.MissionHealthBarSlider.value);
        Assert.Equal("3", menu.profileCurrentLevel.text);
        Assert.True(Play.Shown("MissionBtns[3]"));

        // Opening settings hides all four mission buttons.
        Play.Click(menu.onSettingsClick);
        for (int i = 0; i < 4; i++)
        {
            Assert.False(Play.Shown("MissionBtns[" + i + "]"));
        }
    }

    [Fact]
    public void EscapeOpensTheQuitDialog()
    {
        MenuButtonsHandler menu = Menu();

        // Escape swaps the title for the quit screen and stops the music; cancel restores both.
        Program.Escape();
        Assert.True(Play.Shown("QuitScreen"));
        Assert.False(Play.Shown("Title"));
        Assert.False(Play.Find("Music").GetComponent<AudioSource>().isPlaying);
        Play.Click(menu.onQiutCancelBtnClick);
        Assert.False(Play.Shown("QuitScreen"));
        Assert.True(Play.Shown("Title"));
        Assert.True(Play.Find("Music").GetComponent<AudioSource>().isPlaying);

        // A second Escape closes the screen again, and while settings are open Escape does not
        // open it.
        Program.Escape();
        Program.Escape();
        Assert.False(Play.Shown("QuitScreen"));
        Play.Click(menu.onSettingsClick);
        Program.Escape();
        Assert.False(Play.Shown("QuitScreen"));
        Play.Click(menu.onSettingsCrossClick);

        // No closes the dialog and opens exactly one URL, a store details page.
        Program.Escape();
        Play.Click(menu.onQiutNoBtnClick);
        Assert.False(Play.Shown("QuitScreen"));
        Assert.Contains("store/apps/details", Assert.Single(EngineLoop.OpenedURLs));

        // Yes asks the engine to quit.
        Program.Escape();
        Play.Click(menu.onQiutYesBtnClick);
        Assert.True(EngineLoop.HasQuit);
    }

    [Fact]
    public void SettingsOpenAndClose()
    {
        MenuButtonsHandler menu = Menu();

        Play.Click(menu.onSettingsClick);
        Assert.True(Play.Shown("settings"));
        Assert.False(Play.Shown("MissionBtns[0]"));
        Play.Click(menu.onSettingsCrossClick);
        Assert.False(Play.Shown("settings"));
        Assert.True(Play.Shown("MissionBtns[0]"));
    }

    [Fact]
    public void SoundToggleSavesAndSilencesClicks()
    {
        MenuButtonsHandler menu = Menu();

        // The sound-on handler saves SoundOn as False and shows the fourth toggle button, and
        // later clicks are silent. The sound-off handler saves True, and the next click plays
        // clickSound.
        Play.Click(menu.onSoundOnClick);
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Play.Shown("soundMusicBtns[2]"));
        Play.Click(menu.onSettingsClick);
        Assert.Empty(EngineLoop.SoundsHeard);

        Play.Click(menu.onSoundOffClick);
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
        Play.Click(menu.onSettingsCrossClick);
        Assert.Equal("clickSound", Assert.Single(EngineLoop.SoundsHeard));
    }

    [Fact]
    public void MusicTogglePausesAndPlaysTheMusic()
    {
        MenuButtonsHandler menu = Menu();
        AudioSource music = Play.Find("Music").GetComponent<AudioSource>();
        Assert.True(music.isPlaying);

        // The music-on handler pauses the music and saves MusicOn as False; the music-off handler
        // plays it and saves True.
        Play.Click(menu.onMusicOnClick);
        Assert.False(music.isPlaying);
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.True(Play.Shown("soundMusicBtns[3]"));

        Play.Click(menu.onMusicOffClick);
        Assert.True(music.isPlaying);
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
    }

    [Fact]
    public void HeaderScreensOpenAndBackReturns()
    {
        MenuButtonsHandler menu = Menu();
        // Each header button hides the menu screen and shows its own screen; back undoes it.
        var screens = new (Action open, string screen)[]
        {
            (menu.onEquipClick, "EquipScreen"), (menu.onWeaponsClick, "WeaponsScreen"),
            (menu.onShopClick, "ShopScreen"), (menu.onProfileClick, "ProfileScreen"),
        };
        foreach (var (open, screen) in screens)
        {
            Play.Click(open);
            Assert.True(Play.Shown(screen));
            Assert.False(Play.Shown("MenuScreen"));
            Play.Click(menu.onBackClick);
            Assert.False(Play.Shown(screen));
            Assert.True(Play.Shown("MenuScreen"));
        }

        // With the buy panel open inside Weapons, back closes only the panel; a second back
        // returns to the menu.
        Play.Click(menu.onWeaponsClick);
        Play.Click(menu.OnBuyWeaponsBtnClick);
        Play.Click(menu.onBackClick);
        Assert.False(Play.Shown("BuyWeaponsItems[0]"));
        Assert.True(Play.Shown("WeaponsScreen"));
        Play.Click(menu.onBackClick);
        Assert.True(Play.Shown("MenuScreen"));
    }

    [Fact]
    public void EachWeaponButtonShowsItsOwnInfoAndSelectsIt()
    {
        MenuButtonsHandler menu = Menu();
        // Weapon selectors in slot order 0 to 7; each must show only its own info panel and its
        // own buy panel.
        Action[] weapons =
        {
            menu.onM1911weaponbtnClick, menu.onKnifeweaponbtnClick, menu.onAK47weaponbtnClick, menu.onSniperGunweaponbtnClick,
            menu.onShotGunweaponbtnClick, menu.onKatanaSwordweaponbtnClick, menu.onMP5weaponbtnClick, menu.onMP4weaponbtnClick,
        };
        Play.Click(menu.onWeaponsClick);
        for (int weapon = 0; weapon < 8; weapon++)
        {
            Play.Click(weapons[weapon]);
            Play.Click(menu.OnBuyWeaponsBtnClick);
            for (int i = 0; i < 8; i++)
            {
                Assert.Equal(i == weapon, Play.Shown("weaponsInfo[" + i + "]"));
                Assert.Equal(i == weapon, Play.Shown("BuyWeaponsItems[" + i + "]"));
            }
            Play.Click(menu.OnBuyWeaponscloseBtnClick);
        }
    }

    [Fact]
    public void BuyingAWeaponChargesItsPriceOnce()
    {
        MenuButtonsHandler menu = Menu();
        // Weapons in slots 1 to 7 with their owned flag and price; slot 0, the M1911, is checked
        // after the loop.
        var weapons = new (Action select, string owned, int price)[]
        {
            (menu.onKnifeweaponbtnClick, "equippedKnife", 100000), (menu.onAK47weaponbtnClick, "equippedAK47", 3000),
            (menu.onSniperGunweaponbtnClick, "equippedSnipperGun", 4000), (menu.onShotGunweaponbtnClick, "equippedShotGun", 1500),
            (menu.onKatanaSwordweaponbtnClick, "equippedKatanaSword", 300), (menu.onMP5weaponbtnClick, "equippedMP5", 600),
            (menu.onMP4weaponbtnClick, "equippedMP4", 30000),
        };
        Play.Click(menu.onWeaponsClick);
        for (int weapon = 0; weapon < weapons.Length; weapon++)
        {
            var (select, owned, price) = weapons[weapon];
            // The confirmation text index is the tuple index plus one, because slot 0 is the
            // M1911.
            Text result = menu.BuyWeaponsConfirmationTexts[weapon + 1];
            Play.Click(select);
            Play.Click(menu.OnBuyWeaponsBtnClick);
            // Cash one below the price refuses the sale and leaves the weapon unowned. Cash of
            // price + 50 pays exactly the price and leaves 50, and a repeat reports ALREADY
            // EQUIPPED without charging.
            PlayerPrefs.SetInt("totalGameCash", price - 1);
            Play.Click(menu.OnBuyConfirmationWeaponsClick);
            Assert.Equal("NOT ENOUGH CASH", result.text);
            Assert.Equal(0, PlayerPrefs.GetInt(owned));

            PlayerPrefs.SetInt("totalGameCash", price + 50);
            Play.Click(menu.OnBuyConfirmationWeaponsClick);
            Assert.Equal("SUCCESSFULL", result.text);
            Assert.Equal(50, PlayerPrefs.GetInt("totalGameCash"));
            Assert.Equal(1, PlayerPrefs.GetInt(owned));

            Play.Click(menu.OnBuyConfirmationWeaponsClick);
            Assert.Equal("ALREADY EQUIPPED", result.text);
            Assert.Equal(50, PlayerPrefs.GetInt("totalGameCash"));
            Play.Click(menu.OnBuyWeaponscloseBtnClick);
            Assert.False(Play.Shown("BuyWeaponsItems[" + (weapon + 1) + "]"));
        }

        // On a fresh save the M1911 reports ALREADY EQUIPPED and charges nothing.
        Play.Click(menu.onM1911weaponbtnClick);
        Play.Click(menu.OnBuyWeaponsBtnClick);
        Play.Click(menu.OnBuyConfirmationWeaponsClick);
        Assert.Equal("ALREADY EQUIPPED", menu.BuyWeaponsConfirmationTexts[0].text);
        Assert.Equal(50, PlayerPrefs.GetInt("totalGameCash"));
    }

    [Fact]
    public void ShopItemsChargeGoldAndCount()
    {
        MenuButtonsHandler menu = Menu();
        // Shop items with their gold price and saved counter and purchase keys; the grenade has no
        // keys to check.
        var items = new (Action open, int price, string counter, string purchase)[]
        {
            (menu.onBuyMedikitClick, 5, "MedikitCounter", "MedikitPurchase"), (menu.onBuyZoomClick, 5, "ScopeCounter", "ScopePurchase"),
            (menu.onBuyTimeSlowClick, 7, "TimeSlowCounter", "TimeSlowPurchase"), (menu.onBuyDummyCorpseClick, 10, "DummyCounter", "DummyPurchase"),
            (menu.onBuyGrenadeClick, 10, null, null),
        };
        Play.Click(menu.onShopClick);
        for (int item = 0; item < items.Length; item++)
        {
            var (open, price, counter, purchase) = items[item];
            Text result = menu.BuyShopItemsConfirmationTexts[item];
            Play.Click(open);
            Assert.True(Play.Shown("BuyShopItems[" + item + "]"));
            // Gold one short refuses the sale. Price + 5 leaves 5 after paying and sets the item's
            // counter and purchase flag to 1.
            PlayerPrefs.SetInt("totalGameGold", price - 1);
            Play.Click(menu.OnBuyConfirmationItemsClick);
            Assert.Equal("NOT ENOUGH GOLD", result.text);

            PlayerPrefs.SetInt("totalGameGold", price + 5);
            Play.Click(menu.OnBuyConfirmationItemsClick);
            Assert.Equal("SUCCESSFULL", result.text);
            Assert.Equal(5, PlayerPrefs.GetInt("totalGameGold"));
            if (counter != null)
            {
                Assert.Equal(1, PlayerPrefs.GetInt(counter));
                Assert.Equal(1, PlayerPrefs.GetInt(purchase));
            }

            // Opening the next item, which wraps from the grenade back to the medikit, leaves the
            // current dialog shown; the cross closes it and clears its result text.
            Play.Click(items[(item + 1) % items.Length].open);
            Assert.True(Play.Shown("BuyShopItems[" + item + "]"));
            Play.Click(menu.onShopItemsCrossClick);
            Assert.False(Play.Shown("BuyShopItems[" + item + "]"));
            Assert.Equal("", result.text);
        }
    }

    [Fact]
    public void MissionScreensOpenCloseAndResetTheZombiesLeft()
    {
        // With mission 2 saved complete, each mission button replaces the title with its screen
        // and sets ZombiesLeftCounter to 12, 16, 20 and 20.
        MenuButtonsHandler menu = Menu(() => PlayerPrefs.SetString("Mission2Complete", "True"));
        var missions = new (Action open, Action close, int zombiesLeft)[]
        {
            (menu.onMission1btnClick, menu.onMissionClosebtnClick, 12), (menu.onMission2btnClick, menu.onMission2ClosebtnClick, 16),
            (menu.onMission3btnClick, menu.onMission3ClosebtnClick, 20), (menu.onMission4btnClick, menu.onMission4ClosebtnClick, 20),
        };
        for (int mission = 0; mission < 4; mission++)
        {
            // The counter is zeroed first, so the check shows that opening the mission set it.
            WeaponBehavior.ZombiesLeftCounter = 0;
            Play.Click(missions[mission].open);
            Assert.True(Play.Shown("MissionSlcScreens[" + mission + "]"));
            Assert.False(Play.Shown("Title"));
            Assert.Equal(missions[mission].zombiesLeft, WeaponBehavior.ZombiesLeftCounter);
            Play.Click(missions[mission].close);
            Assert.False(Play.Shown("MissionSlcScreens[" + mission + "]"));
            Assert.True(Play.Shown("Title"));
        }
    }

    [Fact]
    public void MissionStartShowsTheLoadingWindowThenLoadsTheLevel()
    {
        MenuButtonsHandler menu = Menu();

        // Start saves level 1 as current and shows the loading window with Loading.; a frame later
        // the slider is at 0.25 and a second dot is added.
        Play.Click(menu.onMission1btnClick);
        Play.Click(menu.onMission1StartbtnClick);
        Assert.True(Play.Shown("CanvasLoadingWindow"));
        Assert.Equal("Loading.", menu.loadingText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("currentGameLevel"));
        Play.Frames(1);
        Assert.Equal(0.25f, menu.loadingWindowSlider.value);
        Assert.Equal("Loading..", menu.loadingText.text);
        // Four more frames later level 1 is running under the HUD, with full health.
        Play.Frames(4);
        Assert.Equal(1, Application.loadedLevel);
        Assert.IsType<GamePlayButtonsHandler>(Program.Handler());
        Assert.Equal(1f, Play.Handler<GamePlayButtonsHandler>().healthSlider.value);

        // Owning the MP5 makes the mission 2 start save weapon 4 as current and level 2 as the
        // current level.
        menu = Menu(() => PlayerPrefs.SetInt("equippedMP5", 1));
        Play.Click(menu.onMission2StartbtnClick);
        Assert.Equal(4, PlayerPrefs.GetInt("currentweapon"));
        Assert.Equal(2, PlayerPrefs.GetInt("currentGameLevel"));
        Play.Frames(5);
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void SecondMissionTutorialLeadsThroughEachStep()
    {
        // Mission 1 complete with 600 cash starts the second-mission tutorial: hint hands 14 and
        // 18 show and the shop button is locked.
        MenuButtonsHandler menu = Menu(() =>
        {
            PlayerPrefs.SetString("Mission1Complete", "True");
            PlayerPrefs.SetInt("totalGameCash", 600);
        });
        Play.Frames(1);
        Assert.True(Play.Shown("demoHands[14]") && Play.Shown("demoHands[18]"));
        Assert.False(menu.shopForMission2Damo.GetComponent<Button>().interactable);

        // During the tutorial, starting mission 2 does not load the level; it moves the hints to
        // the weapons path and locks the AK-47 button.
        Play.Click(menu.onMission2btnClick);
        Play.Click(menu.onMission2StartbtnClick);
        Play.Frames(5);
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(Play.Shown("demoHands[4]") && Play.Shown("demoHands[1]"));
        Assert.False(menu.ak45ForBuyMP5.GetComponent<Button>().interactable);

        // The weapons screen opens on the MP5 info, slot 6, and confirming buys it.
        Play.Click(menu.onWeaponsClick);
        Assert.True(Play.Shown("weaponsInfo[6]"));
        Play.Click(menu.OnBuyWeaponsBtnClick);
        Assert.True(Play.Shown("demoHands[2]"));
        Play.Click(menu.OnBuyConfirmationWeaponsClick);
        Assert.Equal(1, PlayerPrefs.GetInt("equippedMP5"));
        Assert.True(Play.Shown("demoHands[20]") && Play.Shown("demoHands[21]"));

        // The remaining tutorial steps: the button to press, and the first of the two hint hands
        // shown after it, from 22 and 23 up to 32 and 33.
        var steps = new (Action click, int hint)[]
        {
            (menu.OnBuyWeaponscloseBtnClick, 22), (menu.onBackClick, 24), (menu.onShopClick, 26),
            (menu.onBuyMedikitClick, 28), (menu.OnBuyConfirmationItemsClick, 30), (menu.onShopItemsCrossClick, 32),
        };
        for (int step = 1; step <= steps.Length; step++)
        {
            Play.Click(steps[step - 1].click);
            // The saved step counter equals the number of steps done, 1 to 6, and of hints 22 to
            // 33 only the current pair is active.
            Assert.Equal(step, PlayerPrefs.GetInt("isbackfromsecondmission"));
            for (int hint = 22; hint <= 33; hint++)
            {
                bool current = hint == steps[step - 1].hint || hint == steps[step - 1].hint + 1;
                Assert.Equal(current, Play.Shown("demoHands[" + hint + "]"));
            }
        }
        Assert.True(Play.Shown("lastHandDemo"));

        // Back after the last step sets the counter to 7, hides the hints, and unlocks the mission
        // icon and shop scrolling; opening mission 2 then sets it to 8.
        Play.Click(menu.onBackClick);
        Assert.Equal(7, PlayerPrefs.GetInt("isbackfromsecondmission"));
        Assert.False(Play.Shown("demoHands[32]") || Play.Shown("lastHandDemo"));
        Assert.True(menu.mission1Icon.GetComponent<Button>().interactable && menu.shopScrolRect.GetComponent<ScrollRect>().vertical);
        Play.Click(menu.onMission2btnClick);
        Assert.Equal(8, PlayerPrefs.GetInt("isbackfromsecondmission"));

        // Once the counter is 8, going through the buy panel again leaves it unchanged.
        Play.Click(menu.onMission2ClosebtnClick);
        Play.Click(menu.onWeaponsClick);
        Play.Click(menu.OnBuyWeaponsBtnClick);
        Play.Click(menu.OnBuyWeaponscloseBtnClick);
        Assert.Equal(8, PlayerPrefs.GetInt("isbackfromsecondmission"));
    }

    [Fact]
    public void MoreGamesOpensTheDevelopersStorePage()
    {
        MenuButtonsHandler menu = Menu();

        // More games opens exactly one URL, a store developer page.
        Play.Click(menu.moreButtonClicked);
        Assert.Contains("store/apps/developer", Assert.Single(EngineLoop.OpenedURLs));
    }
}
