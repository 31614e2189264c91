/*
 * Runs the in-game HUD and mission flow of a zombie level. Each frame, Update reads static flags
 * shared with the zombie AI and weapon scripts, plus saved PlayerPrefs values, and uses them to
 * drive the hit overlays, health bar, wave counter, weapon icon, reload prompt and purchased-item
 * buttons. Start resets those statics, because static fields outlive scene loads, and stores the
 * scene index as the current level. Kill counts, player death or the level-2 countdown start
 * chains of delayed Invoke calls that end on the mission-complete or mission-failed panel and
 * write rewards to PlayerPrefs. Pause, resume, restart and menu handlers set Time.timeScale and
 * clear shared counters before scenes load.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePlayButtonsHandler : MonoBehaviour
{
    public GameObject PauseDialog;
    public GameObject GUIBtns;
    public GameObject pausebtn;
    /// <summary>
    /// Static pause flag. Update and every delayed HUD routine here check it before showing alerts
    /// or prompts.
    /// </summary>
    public static bool isPause = false;
    public GameObject MissionFailed;
    public Slider healthSlider;
    public GameObject MissionComplete;
    public GameObject Zombies;

    private bool isMissionComplete = false;
    /// <summary>
    /// Static and set true when a mission is won or the player dies. Start clears it again, because
    /// static fields keep their values across scene reloads.
    /// </summary>
    public static bool MissionCompleted = false;
    public GameObject TapToContinue;
    /// <summary>
    /// Full-screen rectangle. Once isRectMissionCompleted is set, Update rebuilds it every frame
    /// and uses it as the tap-to-continue area.
    /// </summary>
    Rect rectMissionComplete;
    public GameObject btnReload;

    public AudioClip MissionCompleteSound;
    public AudioClip AlertSound;
    public AudioClip ZombieScreamSound;
    public AudioClip[] ZombiesScreamingSound;
    public Text AlertMessage;
    public GameObject AlertSkull;
    public GameObject[] gameplayObjects;
    private bool isAlert = false;
    public GameObject ReloadWeaponText;
    private bool isReloadText = false;
    public GameObject[] pauseTips;
    /// <summary>
    /// Index of the pause tip to show. It is drawn from Random.Range(0, 9), so pauseTips needs at
    /// least nine entries.
    /// </summary>
    private int randomTipsGenerator;
    /// <summary>
    /// Toggles between 0 and 1 on each scream tick, so the two scream clips alternate.
    /// </summary>
    private int screamSoundIndex;
    public GameObject Welldone;
    public AudioClip WelldoneSound;

    public Text wavesMission;
    /// <summary>
    /// Lets the well-done sound play only once per scene, even if welldoneMessage runs more than
    /// once.
    /// </summary>
    private bool IsWellDone = true;
    bool MissionFailedOccured = false;
    /// <summary>
    /// 0 or 1, and it picks which of two fixed colors the reload prompt gets on the next blink.
    /// </summary>
    private int currentReloadTextColor;

    public GameObject playerDeathMessage;
    public AudioClip playerDeathSound;
    /// <summary>
    /// Keeps the death sound and the delayed death message to one run, even though Update sees the
    /// death flag on every frame after the player dies.
    /// </summary>
    private bool isPlayerDied = false;

    /// <summary>
    /// Weapon icons. Update selects one by the saved "currentweapon" value through a fixed mapping,
    /// so the array needs at least six entries.
    /// </summary>
    public GameObject[] currentWeapons;
    public GameObject GunChangerBtn;
    /// <summary>
    /// Set two seconds after the mission-complete panel opens. From then on, Update treats any
    /// left-button press on the screen as "continue".
    /// </summary>
    bool isRectMissionCompleted = false;

    public GameObject rotationCamera;

    public GameObject zombieHitPlayerBloodTex;
    public GameObject zombieDogHitPlayerBloodTex;

    /// <summary>
    /// Level-2 countdown in seconds. timer2 holds its whole-second part, used for the minute
    /// digits.
    /// </summary>
    private float timer1;
    private int timer2;
    private string timeshow;
    public Text timerText;
    public GameObject TimeUpMessage;

    /// <summary>
    /// These three flags make sure each mission-complete Invoke is scheduled only once, even though
    /// its kill threshold stays met on later frames.
    /// </summary>
    private bool isMission1status = false;
    private bool isMission2status = false;
    private bool isMission3status = false;
    private bool isCamRotate = true;
    bool timerColorChanger = true;
    /// <summary>
    /// Stops the time-up sequence from firing again on later frames once the countdown reaches
    /// zero.
    /// </summary>
    bool isDeathByTimeFinish = true;

    public static bool isDemoScecondMission;

    public GameObject[] GoldPurchasedItemsBtns;
    public Text[] GoldPurchasedItemsCountText;

    private float hitPoints;
    /// <summary>
    /// Full health. The slider shows playerHitValueCount divided by this.
    /// </summary>
    private float playerHitValue = 100;
    /// <summary>
    /// Current health, shared as a static. The medikit resets it to 100, and Update clamps it at 0
    /// before filling the slider.
    /// </summary>
    public static float playerHitValueCount=100;

    public PlayerWeapons playerWeapon;

    public GameObject dummyPlayer;
    bool dummyPurchased;
    /// <summary>
    /// Seconds left on the decoy player. A new activation starts it at 21, and each further use
    /// while it is running adds 20.
    /// </summary>
    private float timer11Dummy;
    private int timer21Dummy;
    private string timeshow1Dummy;
    public GameObject timerText1Dummy;

    bool TimeSlowPurchased;
    /// <summary>
    /// Seconds left on the time-slow effect, counted down the same way as the decoy timer.
    /// </summary>
    private float timer11TimeSlow;
    private int timer21TimeSlow;
    private string timeshow1TimeSlow;
    public GameObject timerText1TimeSlow;

    public Text coinRewaredOnMissionComplete;

    /// <summary>
    /// Becomes true once the mission ends by panel or by player death. It stops the level-2
    /// countdown and blocks pausing with Escape.
    /// </summary>
    public static bool MF_MC;
    public FPSPlayer fpsPlayer;
    public static bool sightDisappear;
    /// <summary>
    /// One-shot signal. Update clears it and schedules the mission-failed panel seven seconds
    /// later.
    /// </summary>
    public static bool zombieKilledPlayer;
    public AudioClip buttonClickSound;

    /// <summary>
    /// Resets the static flags from the last run, starts the repeating alert and scream timers,
    /// resets health and item timers, and records which level is loaded.
    /// </summary>
    void Start()
    {
        ZombiesAI.checkattack = false;
        ZombiesDogAI.checkDogAttack = false;

        zombieHitPlayerBloodTex.SetActive(false);
        zombieDogHitPlayerBloodTex.SetActive(false);

        isRectMissionCompleted = false;

        isReloadText = false;

        isPause = false;
        isMissionComplete = false;
        MissionCompleted = false;


       
        // Invoke and InvokeRepeating run on scaled time, so these timers all but stop while the
        // near-zero pause time scale is in effect.
        InvokeRepeating("alertMessageSound", 30f, 30f);
        InvokeRepeating("ZombiesScreaming", 5f, 7f);

        playerHitValueCount = 100;
        playerHitValue = 100;
        isCamRotate = true;

        timer1 = 121f;
        timer11Dummy = 21f;
        timer11TimeSlow = 21f;

        sightDisappear = false;
        MF_MC = false;

        // Only scene indices 1 to 3 write "currentGameLevel". In any other scene the saved value
        // from an earlier level stays, and Update keys its level logic on it.
        if (Application.loadedLevel==1)
        {
            PlayerPrefs.SetInt("currentGameLevel", 1);
        }
        else if (Application.loadedLevel == 2)
        {
            PlayerPrefs.SetInt("currentGameLevel", 2);
        }
        else if (Application.loadedLevel == 3)
        {
            PlayerPrefs.SetInt("currentGameLevel", 3);
        }
        dummyPurchased = false;
        TimeSlowPurchased = false;

        // The triggers are shared with the zombie scripts. Clearing them here keeps a decoy or
        // time slow from a previous run from carrying into the new scene.
        ZombiesAI.dummyPlayerTriger=0;
        ZombiesDogAI.dummyPlayerTriger=0;
        ZombiesAI.timeSlowTriger=0;
        ZombiesDogAI.timeSlowTriger=0;

       
    }

    /// <summary>
    /// Each frame this runs the item timers and the level-2 countdown, mirrors the attack flags to
    /// the blood overlays, refreshes health, weapon, wave and item widgets, and detects mission
    /// end, player death and Escape presses.
    /// </summary>
    void Update()
    {
         // Decoy countdown. When it reaches zero, it hides the decoy and its timer and clears the
         // shared triggers, and the flag stops further runs.
         if(dummyPurchased)
        {
            if (timer11Dummy > 0)
            {
                timerText1Dummy.SetActive(true);
                timer11Dummy -= Time.deltaTime;
                timer21Dummy = (int)timer11Dummy;
            }
            else
            {
                timerText1Dummy.SetActive(false);
                ZombiesAI.dummyPlayerTriger = 0;
                ZombiesDogAI.dummyPlayerTriger = 0;
                dummyPlayer.SetActive(false);
                dummyPurchased = false;

            }
            // Minutes come from the whole seconds and seconds from the remainder. For example,
            // 20.7 left gives min 0 and sec 20, which shows as "00:20".
            int dummysec = (int)(timer11Dummy % 60 == 60 ? 0 : timer11Dummy % 60);
            int dummyMin = timer21Dummy / 60;
            timeshow1Dummy = string.Format("{0:00}:{1:00}", dummyMin, dummysec);

            timerText1Dummy.GetComponent<Text>().text = timeshow1Dummy;
           

        }


        // Time-slow countdown, which works like the decoy block but has no object to hide.
        if (TimeSlowPurchased)
        {
            if (timer11TimeSlow > 0)
            {
                timerText1TimeSlow.SetActive(true);
                timer11TimeSlow -= Time.deltaTime;
                timer21TimeSlow = (int)timer11TimeSlow;
            }
            else
            {
                timerText1TimeSlow.SetActive(false);
                ZombiesAI.timeSlowTriger = 0;
                ZombiesDogAI.timeSlowTriger = 0;
                TimeSlowPurchased = false;

            }
            int Tsec = (int)(timer11TimeSlow % 60 == 60 ? 0 : timer11TimeSlow % 60);
            int Tmin = timer21TimeSlow / 60;
            timeshow1TimeSlow = string.Format("{0:00}:{1:00}", Tmin, Tsec);

            timerText1TimeSlow.GetComponent<Text>().text = timeshow1TimeSlow;


        }



        if (PlayerPrefs.GetInt("currentGameLevel") == 2)
        {
           // The countdown stops once MF_MC is set, so a win or a death freezes the timer where it
           // is.
           if(!MF_MC)
            {
                if (timer1 >= 0)
                {
                    timer1 -= Time.deltaTime;
                    timer2 = (int)timer1;
                }
                // Worked example: with timer1 at 95.4, timer2 is 95, min is 1 and sec is 35, so
                // the timer shows "01:35". On the first frame after Start, 121 minus deltaTime
                // shows "02:00".
                int sec = (int)(timer1 % 60 == 60 ? 0 : timer1 % 60);
                int min = timer2 / 60;
                timeshow = string.Format("{0:00}:{1:00}", min, sec);

                timerText.GetComponent<Text>().text = timeshow;

                // In the last 30 seconds the timer text alternates each second between a fixed
                // color on even seconds and white on odd ones.
                if (sec <= 30 && min <= 0 & timerColorChanger == true)
                {
                    if (sec % 2 == 0)
                    {
                        Invoke("timerclockcolor", 0f);
                    }
                    else
                    {
                        Invoke("timercolorchange2", 0f);
                    }
                }

                // Time-up path: hide the sight, show the time-up message, fade for 2.5 seconds,
                // then open the failed panel when the fade ends.
                if (sec <= 0 && min <= 0 && isDeathByTimeFinish == true)
                {
                    isDeathByTimeFinish = false;
                    sightDisappear = true;
                    TimeUpMessage.SetActive(true);
                    gameObject.GetComponent<FadingBehaviour>().enabled = true;
                    gameObject.GetComponent<FadingBehaviour>().duration = 2.5F;
                    Invoke("appearMiisionFailedDialog", 2.5f);

                }

            }
        }

        // Only levels 2 and 3 drive the dog overlay, and it shows only for attacks with
        // playerIndex 0.
        if (PlayerPrefs.GetInt("currentGameLevel") == 2 || PlayerPrefs.GetInt("currentGameLevel") == 3)
        {
                     
            if (ZombiesDogAI.checkDogAttack==true && ZombiesDogAI.playerIndex==0)
            {
                zombieDogHitPlayerBloodTex.SetActive(true);
            }

            if(ZombiesDogAI.checkDogAttack==false)
            {
                zombieDogHitPlayerBloodTex.SetActive(false);
            }
        }

        if (ZombiesAI.checkattack == true)
        {
            zombieHitPlayerBloodTex.SetActive(true);
        }
        else
        {
            zombieHitPlayerBloodTex.SetActive(false);
        }


       

        // Negative health is shown as an empty bar. For example, a count of 45 fills the slider to
        // 0.45.
        hitPoints = playerHitValueCount < 0 ? 0 : playerHitValueCount;

        healthSlider.value = hitPoints / playerHitValue;


        // In level 2, once zombieIndex reaches 6 and 8 kills are in, the camera rotation script is
        // enabled three seconds later. isCamRotate limits this to one run.
        if (isCamRotate == true && PlayerPrefs.GetInt("currentGameLevel") == 2 && WeaponBehavior.zombieIndex >= 6 && zombieDeath.NumOfZombiesKilled >= 8)
        {
            Invoke("camerarotateFrstPoint", 3f);
            isCamRotate = false;
        }

      

        // The weapon-switch button appears once any one of the five weapons is equipped.
        if (PlayerPrefs.GetInt("equippedAK47") == 1 || PlayerPrefs.GetInt("equippedSnipperGun") == 1 ||
            PlayerPrefs.GetInt("equippedShotGun") == 1 || PlayerPrefs.GetInt("equippedKatanaSword") == 1 ||
            PlayerPrefs.GetInt("equippedMP5")==1)
        {
            GunChangerBtn.SetActive(true);

        }
        else
        {
            GunChangerBtn.SetActive(false);

        }

        // Saved weapon numbers 1 to 6 map to icon indices 4, 0, 3, 5, 1 and 2. Any other value
        // leaves the icons as they are.
        if (PlayerPrefs.GetInt("currentweapon") == 1)
        {
            currentWeapons[4].SetActive(true);
            currentWeapons[1].SetActive(false);
            currentWeapons[2].SetActive(false);
            currentWeapons[3].SetActive(false);
            currentWeapons[5].SetActive(false);
            currentWeapons[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("currentweapon") == 2)
        {
            currentWeapons[0].SetActive(true);
            currentWeapons[1].SetActive(false);
            currentWeapons[2].SetActive(false);
            currentWeapons[3].SetActive(false);
            currentWeapons[4].SetActive(false);
            currentWeapons[5].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("currentweapon") == 3)
        {
            currentWeapons[3].SetActive(true);
            currentWeapons[1].SetActive(false);
            currentWeapons[2].SetActive(false);
            currentWeapons[5].SetActive(false);
            currentWeapons[4].SetActive(false);
            currentWeapons[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("currentweapon") == 4)
        {
            currentWeapons[5].SetActive(true);
            currentWeapons[1].SetActive(false);
            currentWeapons[2].SetActive(false);
            currentWeapons[3].SetActive(false);
            currentWeapons[4].SetActive(false);
            currentWeapons[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("currentweapon") == 5)
        {
            currentWeapons[1].SetActive(true);
            currentWeapons[5].SetActive(false);
            currentWeapons[2].SetActive(false);
            currentWeapons[3].SetActive(false);
            currentWeapons[4].SetActive(false);
            currentWeapons[0].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("currentweapon") == 6)
        {
            currentWeapons[2].SetActive(true);
            currentWeapons[5].SetActive(false);
            currentWeapons[1].SetActive(false);
            currentWeapons[3].SetActive(false);
            currentWeapons[4].SetActive(false);
            currentWeapons[0].SetActive(false);
        }




        // With the active weapon's magazine empty, the reload button animation is damped toward
        // 0.2 and the blinking prompt chain starts once. Refilling sets isReloadText false, which
        // ends that chain.
        if (playerWeapon.weaponOrder[playerWeapon.childNum].GetComponent<WeaponBehavior>().bulletsLeft <= 0)
        {
            btnReload.GetComponent<Animator>().SetFloat("reload", 0.2f, 0.2f, Time.deltaTime);

            if(isReloadText==false)
            {
                Invoke("ReloadTextAppear", 0f);
                isReloadText = true;
            }

            


        }
        else
        {
            btnReload.GetComponent<Animator>().SetFloat("reload", 0,0, Time.deltaTime);
            ReloadWeaponText.SetActive(false);
            isReloadText = false;

        }



        // Wave number shown from kills: under 6 shows "0", 6 to 11 shows "1", and 12 or more shows
        // "2".
        if (zombieDeath.NumOfZombiesKilled < 6)
        {
            wavesMission.GetComponent<Text>().text = "0";
        }
        else if (zombieDeath.NumOfZombiesKilled >= 6 && zombieDeath.NumOfZombiesKilled < 12)
        {
            wavesMission.GetComponent<Text>().text = "1";
        }
        else if (zombieDeath.NumOfZombiesKilled >= 12)
        {
            wavesMission.GetComponent<Text>().text = "2";
        }

       


        if (isRectMissionCompleted)
        {

            rectMissionComplete = new Rect();
            rectMissionComplete.x = 0;
            rectMissionComplete.y = 0;
            rectMissionComplete.width = Screen.width;
            rectMissionComplete.height = Screen.height;

            // The rectangle covers the whole screen, so any held left button counts. Static
            // counters are cleared before the menu scene loads because they would otherwise carry
            // over.
            if (rectMissionComplete.Contains(Input.mousePosition) && Input.GetMouseButton(0))
            {
                zombieDeath.counterzombiedeath = 0;
                zombieDeath.NumOfZombiesKilled = 0;
                WeaponBehavior.HeadShots = 0;
                Application.LoadLevel(0);
                MissionCompleted = false;
            }

        }




        // Kill thresholds are 12, 16 and 20 for levels 1, 2 and 3. The matching handler runs 1.5
        // seconds after the threshold is reached.
        if (PlayerPrefs.GetInt("currentGameLevel") == 1 && isMissionComplete == false && zombieDeath.NumOfZombiesKilled >= 12 & isMission1status == false)
        {
            Invoke("mission1completed", 1.5f);
            isMission1status = true;

        }


        if (PlayerPrefs.GetInt("currentGameLevel") == 2 && isMissionComplete == false && zombieDeath.NumOfZombiesKilled >= 16 & isMission2status == false)
        {
            Invoke("mission2completed", 1.5f);
            isMission2status = true;
        }



        if (PlayerPrefs.GetInt("currentGameLevel") == 3 && isMissionComplete == false  && zombieDeath.NumOfZombiesKilled >= 20 & isMission3status == false)
        {
            Invoke("mission3completed", 1.5f);
            isMission3status = true;
        }





        // The pause is scheduled with Invoke, so isPause is still false when the resume check
        // below runs. This keeps one key press from both pausing and resuming in the same frame.
        if (Input.GetKeyDown(KeyCode.Escape) && isPause == false && !ZombiesAI.isMissionFailed)
        {
            Invoke("gamePauseThroughEscape", 0f);
            
        }


        if (Input.GetKeyDown(KeyCode.Escape) && isPause == true)
        {
            Invoke("gameResumeThroughEscape", 0f);

        }



        // While the death flag is set, this hides the HUD and gameplay objects on every frame. The
        // sound and the one-second death message are limited to one run by isPlayerDied.
        if (ZombiesAI.isPlayerDeathOccured)
        {
            if (isPlayerDied == false)
            {
                MF_MC = true;
                Invoke("youdDiedMessage", 1.0f);

                if (MyAudioSettings.soundEffects == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(playerDeathSound, 2f);
                }
                isPlayerDied = true;
            }

            MissionCompleted = true;

            pausebtn.SetActive(false);
            GUIBtns.SetActive(false);

            for (int i = 0; i < gameplayObjects.Length; i++)
            {
                gameplayObjects[i].SetActive(false);
            }


        }

        if(zombieKilledPlayer == true)
        {
            zombieKilledPlayer = false;
            Invoke("appearMiisionFailedDialog", 7.0f);
        }


        // Purchased-item buttons use indices 0 to 3 for medikit, time slow, decoy and scope. Each
        // appears only when its purchase flag is 1 and shows the saved count; only the scope count
        // has no "+" prefix.
        if (PlayerPrefs.GetInt("MedikitPurchase") == 1)
        {
            GoldPurchasedItemsBtns[0].SetActive(true);
            GoldPurchasedItemsCountText[0].GetComponent<Text>().text =  "+" + PlayerPrefs.GetInt("MedikitCounter");
        }
        else
        {
            GoldPurchasedItemsBtns[0].SetActive(false);
        }

        if (PlayerPrefs.GetInt("TimeSlowPurchase") == 1)
        {
            GoldPurchasedItemsBtns[1].SetActive(true);
            GoldPurchasedItemsCountText[1].GetComponent<Text>().text = "+" + PlayerPrefs.GetInt("TimeSlowCounter");
        }
        else
        {
            GoldPurchasedItemsBtns[1].SetActive(false);
        }

        if (PlayerPrefs.GetInt("DummyPurchase") == 1)
        {
            GoldPurchasedItemsBtns[2].SetActive(true);
            GoldPurchasedItemsCountText[2].GetComponent<Text>().text = "+" + PlayerPrefs.GetInt("DummyCounter"); 
        }
        else
        {
            GoldPurchasedItemsBtns[2].SetActive(false);
        }

        if (PlayerPrefs.GetInt("ScopePurchase") == 1)
        {
            GoldPurchasedItemsBtns[3].SetActive(true);
            GoldPurchasedItemsCountText[3].GetComponent<Text>().text = string.Empty + PlayerPrefs.GetInt("ScopeCounter");
        }
        else
        {
            GoldPurchasedItemsBtns[3].SetActive(false);
        }


    }

    #region ProtectionMedKitScript
    /// <summary>
    /// Refills health to 100 and uses up one medikit, but only when at least one is held and health
    /// is below 100. Otherwise only the click sound plays.
    /// </summary>
    public void OnMedikitClickBtn()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        if (PlayerPrefs.GetInt("MedikitCounter") >= 1 && playerHitValueCount<100)
        {
            playerHitValueCount = 100;
            PlayerPrefs.SetInt("MedikitCounter",PlayerPrefs.GetInt("MedikitCounter")-1);
        }
    }

    /// <summary>
    /// Turns on time slow in both zombie scripts and spends one charge. A first use sets 21
    /// seconds, and using it again while active adds 20, so two quick uses give about 41 seconds.
    /// </summary>
    public void OnTimeSlowClickBtn()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        if (PlayerPrefs.GetInt("TimeSlowCounter") >= 1)
        {
            ZombiesAI.timeSlowTriger = 1;
            ZombiesDogAI.timeSlowTriger = 1;

            if (TimeSlowPurchased==true)
            {
                timer11TimeSlow += 20;
            }
            else
            {
                TimeSlowPurchased = true;
                timer11TimeSlow = 21f;
            }

            PlayerPrefs.SetInt("TimeSlowCounter", PlayerPrefs.GetInt("TimeSlowCounter") - 1);
        }
    }

    /// <summary>
    /// Works like the time-slow button but also shows the decoy object, which Update hides again
    /// when its timer runs out.
    /// </summary>
    public void OnDummyClickBtn()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        if (PlayerPrefs.GetInt("DummyCounter") >= 1)
        {
            ZombiesAI.dummyPlayerTriger = 1;
            ZombiesDogAI.dummyPlayerTriger = 1;
            dummyPlayer.SetActive(true);

            if (dummyPurchased==true)
            {
                timer11Dummy += 20;
            }
            else
            {
                dummyPurchased = true;
                timer11Dummy = 21f;
            }

            PlayerPrefs.SetInt("DummyCounter", PlayerPrefs.GetInt("DummyCounter") - 1);
        }
    }

    /// <summary>
    /// Flips the player's zoom flag on each press.
    /// </summary>
    public void OnScopeClickBtn()
    {
        if (fpsPlayer.zoomButton == false)
        {
            fpsPlayer.zoomButton = true;
        }
        else
        {
            fpsPlayer.zoomButton = false;
        }
    }

    void TimeSlowFalse()
    {
        ZombiesAI.timeSlowTriger = 0;
        ZombiesDogAI.timeSlowTriger = 0;
    }

    /// <summary>
    /// Clears the decoy only when less than one second remains, and does nothing otherwise.
    /// </summary>
    void DummyPlayerFalse()
    {
        if (timer11Dummy < 1f)
        {
            ZombiesAI.dummyPlayerTriger = 0;
            ZombiesDogAI.dummyPlayerTriger = 0;
            dummyPlayer.SetActive(false);
            dummyPurchased = false;
        }
    }


#endregion

    /// <summary>
    /// Shared win sequence: well-done message after 1 second, sound after 3, and panel after 4.
    /// Rewards are also saved right away: the first clear gives 300 cash and 5 gold and records
    /// progress, and replays give 300 cash and 3 gold.
    /// </summary>
    void mission1completed()
    {
        MissionCompleted = true;
        Invoke("welldoneMessage", 1f);
        gameObject.GetComponent<FadingBehaviour>().enabled = true;
        Invoke("missionCompleteSound", 3f);
        Invoke("missionCompleteDialog", 4f);
        isMissionComplete = true;

        if(PlayerPrefs.GetInt("isMission1CompletedReward") == 0)
        {
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 300);
            PlayerPrefs.SetInt("isMission1CompletedReward",1);
            PlayerPrefs.SetInt("WavesCompleted", 2);
            PlayerPrefs.SetInt("MissionsCompleted", 1);
            PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") + 5);
            coinRewaredOnMissionComplete.text = "5";
            PlayerPrefs.SetString("Mission1Complete", "True");
        }
        else
        {
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 300);
            PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") + 3);
            coinRewaredOnMissionComplete.text = "3";
        }

    }

    /// <summary>
    /// Same as mission 1, but the first clear records 4 waves and 2 missions.
    /// </summary>
    void mission2completed()
    {
        MissionCompleted = true;
        Invoke("welldoneMessage", 1f);
        gameObject.GetComponent<FadingBehaviour>().enabled = true;
        Invoke("missionCompleteSound", 3f);
        Invoke("missionCompleteDialog", 4f);
        isMissionComplete = true;


        if (PlayerPrefs.GetInt("isMission2CompletedReward") == 0)
        {
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 300);
            PlayerPrefs.SetInt("isMission2CompletedReward", 1);
            PlayerPrefs.SetInt("WavesCompleted", 4);
            PlayerPrefs.SetInt("MissionsCompleted", 2);
            PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") + 5);
            coinRewaredOnMissionComplete.text = "5";
            PlayerPrefs.SetString("Mission2Complete", "True");
        }
        else
        {
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 300);
            PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") + 3);
            coinRewaredOnMissionComplete.text = "3";
        }
    }

    /// <summary>
    /// The first clear pays more here, with 500 cash and 6 gold, and records 7 waves and 3
    /// missions. Replays give 300 cash and 4 gold.
    /// </summary>
    void mission3completed()
    {
        MissionCompleted = true;
        Invoke("welldoneMessage", 1f);
        gameObject.GetComponent<FadingBehaviour>().enabled = true;
        Invoke("missionCompleteSound", 3f);
        Invoke("missionCompleteDialog", 4f);
        isMissionComplete = true;

        if (PlayerPrefs.GetInt("isMission3CompletedReward") == 0)
        {
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 500);
            PlayerPrefs.SetInt("isMission3CompletedReward", 1);
            PlayerPrefs.SetInt("WavesCompleted", 7);
            PlayerPrefs.SetInt("MissionsCompleted", 3);
            PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") + 6);
            coinRewaredOnMissionComplete.text = "6";
            PlayerPrefs.SetString("Mission3Complete", "True");
        }
        else
        {
            PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") + 300);
            PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") + 4);
            coinRewaredOnMissionComplete.text = "4";
        }
    }

    void timerclockcolor()
    {
        timerText.GetComponent<Text>().color = new Color32(0xB6, 0x2D, 0x2D, 0xff);
    }

    void timercolorchange2()
    {
        timerText.GetComponent<Text>().color = Color.white;
    }

    void camerarotateFrstPoint()
    {
        rotationCamera.GetComponent<camRotateScript>().enabled = true;
    }

    /// <summary>
    /// Runs one second after death. It hides the sight and shows the death message; the failed
    /// panel comes later through zombieKilledPlayer.
    /// </summary>
    void youdDiedMessage()
    {
        sightDisappear = true;
        playerDeathMessage.SetActive(true);
    }

    void welldoneMessage()
    {
        sightDisappear = true;
        Welldone.SetActive(true);
        if (IsWellDone)
        {
            if (MyAudioSettings.soundEffects == 1)
            {
                GetComponent<AudioSource>().PlayOneShot(WelldoneSound, 2f);
            }
            IsWellDone = false;
        }
    }

    /// <summary>
    /// Alternates between the first two clips, so ZombiesScreamingSound needs at least two
    /// entries.
    /// </summary>
    void ZombiesScreaming()
    {
        // All conditions must hold: the saved "SoundOn" string is "True", and the mission is not
        // failed, won or paused, and the player is alive. The clip index still toggles when sound
        // effects are off, so the alternation continues.
        if (PlayerPrefs.GetString("SoundOn") == "True" && ZombiesAI.isMissionFailed == false && isMissionComplete==false
            && isPause==false && ZombiesAI.isPlayerDeathOccured==false)
        {
            if(screamSoundIndex == 0)
            {
                if (MyAudioSettings.soundEffects == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(ZombiesScreamingSound[0], 2f);
                }
                screamSoundIndex = 1;
            }
            else
            {
                if (MyAudioSettings.soundEffects == 1)
                {
                    GetComponent<AudioSource>().PlayOneShot(ZombiesScreamingSound[1], 2f);
                }
                screamSoundIndex = 0; 
            }
        }
    }

    /// <summary>
    /// One half of a blink loop with ReloadTextDisappear, 0.3 seconds apart. Each pass here sets
    /// the color and then flips currentReloadTextColor, so the color changes every 0.6 seconds
    /// while ammo stays empty.
    /// </summary>
    void ReloadTextAppear()
    {
        if (ZombiesAI.isMissionFailed == false && isMissionComplete == false && isPause == false && ZombiesAI.isPlayerDeathOccured == false)
        {
            ReloadWeaponText.SetActive(true);
        }


        if(currentReloadTextColor == 1)
        {
            ReloadWeaponText.GetComponent<Text>().color = new Color32(0x5e, 0x0e, 0x0e, 0xff);
        }

        if(currentReloadTextColor == 0)
        {
            ReloadWeaponText.GetComponent<Text>().color = new Color32(0xff, 0xff, 0xff, 0xff);
        }


        // The loop goes on only while isReloadText is true. Update clears that flag on refill, and
        // a mission end or pause hides the text instead of scheduling the next step.
        if (isReloadText == true)
        {
            if (currentReloadTextColor == 1)
            {
                currentReloadTextColor = 0;
            }
            else
            {
                currentReloadTextColor = 1; 
            }

            if (ZombiesAI.isMissionFailed == false && isMissionComplete == false && isPause == false && ZombiesAI.isPlayerDeathOccured == false)
            {
                Invoke("ReloadTextDisappear", 0.3f);
            }
            else
            {
                ReloadWeaponText.SetActive(false);
            }
        }
       

    }


    void ReloadTextDisappear()
    {
        if (isReloadText == true)
        {
            if (ZombiesAI.isMissionFailed == false && isMissionComplete == false && isPause == false)
            {
                Invoke("ReloadTextAppear", 0.3f);
            }
            else
            {
                ReloadWeaponText.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Runs every 30 seconds. The ALERT text starts on a deferred Invoke, after isAlert is set
    /// here, so its 0.5-second blink loop sees the flag. disappearAlert ends the blinking 3.5
    /// seconds later.
    /// </summary>
    void alertMessageSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            if (ZombiesAI.isMissionFailed == false && isMissionComplete == false && isPause == false && ZombiesAI.isPlayerDeathOccured == false)
            {
                GetComponent<AudioSource>().PlayOneShot(AlertSound, 2f);
            }
        }

        Invoke("alertTextAppear", 0f);
        isAlert = true;
        Invoke("disappearAlert", 3.5f);
    }

    /// <summary>
    /// Clearing isAlert stops the next alertTextAppear or alertTextDisappear from scheduling
    /// another step.
    /// </summary>
    void disappearAlert()
    {
        AlertMessage.GetComponent<Text>().text = string.Empty;
        AlertSkull.SetActive(false);
        isAlert = false;
    }


    /// <summary>
    /// This and alertTextDisappear call each other every 0.5 seconds, showing and hiding the skull
    /// and text until isAlert is cleared or the mission or pause state blocks them.
    /// </summary>
    void alertTextAppear()
    {
        if (ZombiesAI.isMissionFailed == false && isMissionComplete == false && isPause == false && ZombiesAI.isPlayerDeathOccured == false)
        {
            AlertSkull.SetActive(true);
            AlertMessage.GetComponent<Text>().text = "ALERT";
            if (isAlert)
            { 
                Invoke("alertTextDisappear", 0.5f);
            }
        }
    }

    void alertTextDisappear()
    {
        AlertSkull.SetActive(false);
        AlertMessage.GetComponent<Text>().text = string.Empty;
        if (ZombiesAI.isMissionFailed == false && isMissionComplete == false && isPause == false && ZombiesAI.isPlayerDeathOccured == false && isAlert)
        {
            Invoke("alertTextAppear", 0.5f);
        }
        
    }
    void missionCompleteSound()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(MissionCompleteSound, 10f);
        }
    }

    /// <summary>
    /// Endless 0.5-second show and hide loop with hideTapToContinue. It ends only when the scene
    /// changes.
    /// </summary>
    void showTapToContinue()
    {
        TapToContinue.SetActive(true);
        Invoke("hideTapToContinue", 0.5f);
    }

    void hideTapToContinue()
    {
        TapToContinue.SetActive(false);
        Invoke("showTapToContinue", 0.5f);
    }

    /// <summary>
    /// Opens the win panel. It resets the shared spawn counters, stops attack overlays, hides
    /// zombies, HUD and gameplay objects, and fills in cash and kill totals. The panel needs child
    /// objects named "CashText" and "TextTotalKills".
    /// </summary>
    void missionCompleteDialog()
    {
        WeaponBehavior.zombieIndex = 0;
        WeaponBehavior.ZombiesLeftCounter = 12;
        for (int i = 0; i < gameplayObjects.Length; i++)
        {
            gameplayObjects[i].SetActive(false);
        }
        ZombiesAI.checkattack = false;
        ZombiesDogAI.checkDogAttack = false;
        Zombies.SetActive(false);

        gameObject.GetComponent<FadingBehaviour>().enabled = false;
        pausebtn.SetActive(false);
        GUIBtns.SetActive(false);

      

        MissionComplete.SetActive(true);

        MissionComplete.transform.FindChild("CashText").GetComponent<Text>().text  = "$ " + zombieDeath.counterzombiedeath;
        MissionComplete.transform.FindChild("TextTotalKills").GetComponent<Text>().text = string.Empty + zombieDeath.NumOfZombiesKilled;

        // The blink starts after 1.5 seconds, but input is read only after 2 seconds, so a press
        // still held from gameplay is less likely to skip the panel.
        Invoke("showTapToContinue", 1.5f);
        Invoke("rectMissionCompleted", 2f);
        MF_MC = true;
    }

    void rectMissionCompleted()
    {
        isRectMissionCompleted = true;
    }

    /// <summary>
    /// Opens the failed panel with the same clean-up as the win panel. It adds one to the saved
    /// "TotalPlayerKill" counter and sets the fade duration back to 4 after the time-up path set it
    /// to 2.5.
    /// </summary>
    void appearMiisionFailedDialog()
    {
        GUIBtns.SetActive(false);
        Zombies.SetActive(false);
        playerDeathMessage.SetActive(false);
        WeaponBehavior.zombieIndex = 0;
        WeaponBehavior.ZombiesLeftCounter = 12;
        for (int i = 0; i < gameplayObjects.Length; i++)
        {
            gameplayObjects[i].SetActive(false);
        }
        ZombiesAI.checkattack = false;
        ZombiesDogAI.checkDogAttack = false;
        gameObject.GetComponent<FadingBehaviour>().enabled = false;
        gameObject.GetComponent<FadingBehaviour>().duration = 4f;
        MissionFailed.SetActive(true);
        PlayerPrefs.SetInt("TotalPlayerKill", PlayerPrefs.GetInt("TotalPlayerKill") + 1);


        MissionFailed.transform.FindChild("CashText").GetComponent<Text>().text = "$ " + zombieDeath.counterzombiedeath;
        MissionFailed.transform.FindChild("TextTotalKills").GetComponent<Text>().text = string.Empty + zombieDeath.NumOfZombiesKilled;
        MF_MC = true;
    }

    /// <summary>
    /// Sets the same near-zero time scale the pause handlers use.
    /// </summary>
    void timescaling()
    {
        Time.timeScale = 0.0000001f;
    }

    /// <summary>
    /// Restores normal time, clears the kill and headshot counters, and sets the spawn counter to
    /// match the reloaded scene: 12, 16 or 20, the same as the mission kill thresholds.
    /// </summary>
    public void onGamePauseRestartBtnClick()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        Time.timeScale = 1f;
        zombieDeath.counterzombiedeath = 0;
        zombieDeath.NumOfZombiesKilled = 0;
        WeaponBehavior.HeadShots = 0;

        if (Application.loadedLevel == 1)
        {
            WeaponBehavior.ZombiesLeftCounter = 12;
        }
        else if (Application.loadedLevel == 2)
        {
            WeaponBehavior.ZombiesLeftCounter = 16;
        }
        else if (Application.loadedLevel == 3)
        {
            WeaponBehavior.ZombiesLeftCounter = 20;
        }

        

        Application.LoadLevel(Application.loadedLevel);
        MissionFailed.SetActive(false);
        MissionCompleted = false;
        WeaponBehavior.zombieIndex = 0;
        ZombiesAI.checkattack = false;
        ZombiesDogAI.checkDogAttack = false;

    }

    /// <summary>
    /// Undoes the pause: normal time, HUD and gameplay objects shown again, and every pause tip
    /// hidden, whichever one was picked.
    /// </summary>
    public void onGamePauseResumeBtnClick()
    {
        PlaySound.BgMusicCheck();

        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        Time.timeScale = 1f;
        PauseDialog.SetActive(false);
        isPause = false;
        GUIBtns.SetActive(true);
        pausebtn.SetActive(true);
        for (int i = 0; i < gameplayObjects.Length; i++)
        {
            gameplayObjects[i].SetActive(true);
        }
        for (int i = 0; i < pauseTips.Length; i++)
        {
            pauseTips[i].SetActive(false);
        }
    }

    /// <summary>
    /// Same counter reset as restart, except it always sets the spawn counter to 12 and loads scene
    /// 0.
    /// </summary>
    public void onGamePauseMenuBtnClick()
    {
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        Time.timeScale = 1f;
        zombieDeath.counterzombiedeath = 0;
        zombieDeath.NumOfZombiesKilled = 0;
        WeaponBehavior.HeadShots = 0;
        WeaponBehavior.zombieIndex = 0;
        WeaponBehavior.ZombiesLeftCounter = 12;
        ZombiesAI.checkattack = false;
        ZombiesDogAI.checkDogAttack = false;
        Application.LoadLevel(0);

    }

    /// <summary>
    /// Shows an interstitial ad and pauses the music even when the mission has failed. The pause
    /// itself, including the near-zero time scale, the dialog and one random tip, happens only
    /// while the mission is still running.
    /// </summary>
    public void onGamePauseBtnClick()
    {
        AdsManager.ShowAdmobInterstitial();
        if (MyAudioSettings.soundEffects == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(buttonClickSound, 1f);
        }
        PlaySound.PauseBgMusic();
        if (ZombiesAI.isMissionFailed == false)
        {
            if (ZombiesAI.checkattack == true)
            {
                ZombiesAI.checkattack = false;
            }
            Time.timeScale = 0.0000001f;
            PauseDialog.SetActive(true);
            GUIBtns.SetActive(false);
            pausebtn.SetActive(false);
            isPause = true;
            for (int i = 0; i < gameplayObjects.Length; i++)
            {
                gameplayObjects[i].SetActive(false);
            }
            randomTipsGenerator = Random.Range(0, 9);
            pauseTips[randomTipsGenerator].SetActive(true);
        }
    }

    /// <summary>
    /// Escape pause does not show an ad and is skipped once MF_MC is set. It sets a time scale of
    /// 0.000001, which is larger than the button path's 0.0000001.
    /// </summary>
    void gamePauseThroughEscape()
    {
        if (MF_MC == false)
        {
            PlaySound.PauseBgMusic();
            Time.timeScale = 0.000001f;
            PauseDialog.SetActive(true);
            GUIBtns.SetActive(false);
            pausebtn.SetActive(false);
            isPause = true;
            for (int i = 0; i < gameplayObjects.Length; i++)
            {
                gameplayObjects[i].SetActive(false);
            }
            randomTipsGenerator = Random.Range(0, 9);
            pauseTips[randomTipsGenerator].SetActive(true);
        }
    }

    /// <summary>
    /// Same steps as the resume button but without the click sound.
    /// </summary>
    void gameResumeThroughEscape()
    {
        PlaySound.BgMusicCheck();
        Time.timeScale = 1f;
        PauseDialog.SetActive(false);
        GUIBtns.SetActive(true);
        pausebtn.SetActive(true);
        isPause = false;
        for (int i = 0; i < gameplayObjects.Length; i++)
        {
            gameplayObjects[i].SetActive(true);
        }
        for (int i = 0; i < pauseTips.Length; i++)
        {
            pauseTips[i].SetActive(false);
        }
    }

  
}
