/*
 * Builds each scene's objects for EngineLoop: Start registers Build, and every LoadScene clears
 * the object list and then calls Build with the scene's index. Build adds the menu handler for
 * scene 0 and the HUD handler otherwise, then uses reflection to fill each of its public fields
 * with an object from Make. Make picks components first by the field's type, then by the field's
 * name in the lists below. Each GameObject joins the current scene when it is constructed, so
 * Build has to run after the list is reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does what Unity's scene files do: builds scene 0, the main menu, and scenes 1 to 4, the
/// levels, with one object for each public field of the handler, wired as a scene would.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// Entry counts of array fields: "pauseTips" yields pauseTips[0] to pauseTips[8], while an
    /// unlisted array holds only [0].
    /// </summary>
    static readonly Dictionary<string, int> arraySizes = new Dictionary<string, int>
    {
        { "demoHands", 34 }, { "weaponsInfo", 8 }, { "BuyWeaponsItems", 8 }, { "BuyWeaponsConfirmationTexts", 8 },
        { "BuyShopItems", 5 }, { "BuyShopItemsConfirmationTexts", 5 }, { "EquipedItems", 7 }, { "weaponsLock", 7 },
        { "MissionSlcScreens", 4 }, { "MissionBtns", 4 }, { "soundMusicBtns", 4 }, { "LiveMenuScreenObjects", 2 },
        { "ProfileTexts", 5 }, { "ZombiesScreamingSound", 2 }, { "pauseTips", 9 }, { "currentWeapons", 6 },
        { "GoldPurchasedItemsBtns", 4 }, { "GoldPurchasedItemsCountText", 4 },
    };

    /// <summary>
    /// Fields whose GameObject gets a Button. Make reaches this check only for types it has not
    /// already returned for, such as GameObject.
    /// </summary>
    static readonly string[] buttons =
    {
        "settingBtn", "crossBtnOfStartMission1", "backBtnBuyDialog", "crossBtnOfBuyM1911", "equipForMission2Damo",
        "weaponForMission2Damo", "shopForMission2Damo", "profileForMission2Damo", "crossBtnOfStartMission2",
        "crossBtnOfBuyMP5", "m1911gunForBuyMP5", "katanaForBuyMP5", "mp5ForBuyMP5", "shotGunForBuyMP5",
        "ak45ForBuyMP5", "sniperForBuyMP5", "mp4ForBuyMP5", "mission1Icon", "mission2Icon", "backBtnShop",
        "shopZoomBuyBtn", "shopTimeSlowBuyBtn", "shopDummyBuyBtn", "buyMedikitCrossBtn",
    };

    /// <summary>
    /// These fields hold the GameObject with a Text added, not the Text itself; ReloadWeaponText is
    /// also closed, so it starts hidden.
    /// </summary>
    static readonly string[] texts = { "totalGameGold", "totalGameCash", "ReloadWeaponText", "timerText1Dummy", "timerText1TimeSlow" };

    /// <summary>
    /// Fields whose objects start inactive. In an array every entry is closed, except entry 0 of
    /// weaponsInfo and MissionBtns.
    /// </summary>
    static readonly string[] closed =
    {
        "settings", "QuitScreen", "WeaponsScreen", "ShopScreen", "EquipScreen", "ProfileScreen", "MissionSlcScreens",
        "BuyWeaponsItems", "BuyShopItems", "weaponsInfo", "demoHands", "lastHandDemo", "lastClickHereDemo",
        "CanvasLoadingWindow", "MissionBtns", "PauseDialog", "MissionFailed", "MissionComplete", "TapToContinue",
        "Welldone", "TimeUpMessage", "playerDeathMessage", "ReloadWeaponText", "AlertSkull", "pauseTips", "dummyPlayer",
        "timerText1Dummy", "timerText1TimeSlow", "zombieHitPlayerBloodTex", "zombieDogHitPlayerBloodTex",
    };

    /// <summary>Fields that name an entry of an array field; Build wires them to it.</summary>
    static readonly string[] aliases = { "startMission1Screen", "startMission2Screen", "buyDialogM1911", "buyDialogMP5" };

    /// <summary>Registers the builder with the engine's loop and loads scene 0.</summary>
    public static void Start()
    {
        // LoadScene calls this delegate at once, so it must be set before the first load.
        EngineLoop.SceneBuilder = Build;
        EngineLoop.LoadScene(0);
    }

    static void Build(int scene)
    {
        GameObject handlerObject = new GameObject(scene == 0 ? "Menu" : "HUD");
        handlerObject.AddComponent<AudioSource>();
        MonoBehaviour handler;
        if (scene == 0)
        {
            handler = handlerObject.AddComponent<MenuButtonsHandler>();
        }
        else
        {
            // The fade starts disabled, so EngineLoop runs neither its Start nor its Update until
            // something enables it.
            handlerObject.AddComponent<FadingBehaviour>().enabled = false;
            handler = handlerObject.AddComponent<GamePlayButtonsHandler>();
        }
        foreach (FieldInfo field in handler.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type type = field.FieldType;
            // Aliases get no object of their own here. They are pointed at existing array entries
            // after the loop, so making one would leave an extra object in the scene.
            if (aliases.Contains(field.Name))
            {
                continue;
            }
            if (type.IsArray)
            {
                int size = arraySizes.TryGetValue(field.Name, out int count) ? count : 1;
                Array entries = Array.CreateInstance(type.GetElementType(), size);
                for (int i = 0; i < size; i++)
                {
                    // MissionBtns has 4 entries: only [0] is open, and [1] to [3] start hidden.
                    // soundMusicBtns is not closed, so all 4 of its entries are open.
                    bool open = !closed.Contains(field.Name) || (i == 0 && (field.Name == "weaponsInfo" || field.Name == "MissionBtns"));
                    entries.SetValue(Make(type.GetElementType(), field.Name + "[" + i + "]", field.Name, open), i);
                }
                field.SetValue(handler, entries);
            }
            else
            {
                field.SetValue(handler, Make(type, field.Name, field.Name, !closed.Contains(field.Name)));
            }
        }
        if (handler is MenuButtonsHandler menu)
        {
            // Each alias shares its object with an array entry: buyDialogMP5 and
            // BuyWeaponsItems[6] are one GameObject, so activating either shows both.
            menu.startMission1Screen = menu.MissionSlcScreens[0];
            menu.startMission2Screen = menu.MissionSlcScreens[1];
            menu.buyDialogM1911 = menu.BuyWeaponsItems[0];
            menu.buyDialogMP5 = menu.BuyWeaponsItems[6];
            // Each confirmation text becomes a child of the buy item with the same index, so
            // Program.Shown hides it with that item. The bounds 8 and 5 must match arraySizes.
            for (int i = 0; i < 8; i++)
            {
                menu.BuyWeaponsConfirmationTexts[i].transform.parent = menu.BuyWeaponsItems[i].transform;
            }
            for (int i = 0; i < 5; i++)
            {
                menu.BuyShopItemsConfirmationTexts[i].transform.parent = menu.BuyShopItems[i].transform;
            }
        }
        // Built in every scene after the handler, so in the first frame the handler's Start runs
        // before PlaySound's. PlaySound's Start keeps this AudioSource and plays it if music is
        // on.
        GameObject music = new GameObject("Music");
        music.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
        music.AddComponent<PlaySound>();
    }

    static object Make(Type type, string name, string field, bool open)
    {
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = name };
        }
        if (type == typeof(Sprite))
        {
            return new Sprite { name = name };
        }
        GameObject obj = new GameObject(name);
        obj.SetActive(open);
        // For a Text field the Text component itself is returned, as the field's type requires.
        // Confirmation texts also get an Animator and a child holding an Image.
        if (type == typeof(Text))
        {
            if (field.EndsWith("ConfirmationTexts"))
            {
                obj.AddComponent<Animator>();
                Child(obj, name + " image").AddComponent<Image>();
            }
            return obj.AddComponent<Text>();
        }
        if (type == typeof(Slider))
        {
            return obj.AddComponent<Slider>();
        }
        if (type == typeof(Image))
        {
            return obj.AddComponent<Image>();
        }
        if (type == typeof(FPSPlayer))
        {
            return obj.AddComponent<FPSPlayer>();
        }
        if (type == typeof(PlayerWeapons))
        {
            // The player has one weapon, a child holding 30 bullets. childNum stays 0, so that
            // weapon is the one in hand.
            GameObject weapon = Child(obj, "weaponOrder[0]");
            weapon.AddComponent<WeaponBehavior>().bulletsLeft = 30;
            PlayerWeapons weapons = obj.AddComponent<PlayerWeapons>();
            weapons.weaponOrder = new[] { weapon };
            return weapons;
        }
        if (buttons.Contains(field))
        {
            obj.AddComponent<Button>();
        }
        if (texts.Contains(field))
        {
            obj.AddComponent<Text>();
        }
        if (field == "WeaponBtnAnim" || field == "btnReload")
        {
            obj.AddComponent<Animator>();
        }
        if (field == "shopScrolRect")
        {
            obj.AddComponent<ScrollRect>();
        }
        if (field == "rotationCamera")
        {
            obj.AddComponent<camRotateScript>().enabled = false;
        }
        if (field == "MissionComplete" || field == "MissionFailed")
        {
            Child(obj, "CashText").AddComponent<Text>();
            Child(obj, "TextTotalKills").AddComponent<Text>();
        }
        return obj;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }
}
