/*
 * Runs the main menu of a Unity game. It opens and closes the weapon, shop, equip, profile,
 * settings, quit and mission panels from UI button callbacks, and it handles weapon purchases paid
 * with cash and item purchases paid with gold, with both balances kept in PlayerPrefs. Update
 * rebuilds most of the visible state every frame from PlayerPrefs keys and private flags: which
 * buttons can be pressed, the tutorial hand pointers in demoHands, weapon locks, currency and
 * profile texts, level bars and mission buttons. The guided tutorial is spread over flags set by
 * click handlers and over the saved integer "isbackfromsecondmission", which handlers move forward
 * one step at a time from 0 to 8 while Update shows the pointers for the current step. Mission
 * start buttons begin an asynchronous scene load, and Update draws its progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuButtonsHandler : MonoBehaviour {
	
	//--------Public Variables/Menu+Load Settings ---------//
	public  GameObject settings;
	/// <summary>
	/// Root of the main menu. Header handlers hide it when they open one of the four screens below,
	/// and the final branch of onBackClick shows it again.
	/// </summary>
	public  GameObject MenuScreen;	
	public  GameObject WeaponsScreen;
	public  GameObject ShopScreen;
	public  GameObject EquipScreen;
	public  GameObject ProfileScreen;
	public  GameObject QuitScreen;
	
	/// <summary>
	/// Weapon detail panels indexed by weaponNum, 0 to 7. Each weapon button shows its own entry
	/// and hides the other seven, so the array must hold at least eight entries.
	/// </summary>
	public  GameObject[] weaponsInfo;
	/// <summary>
	/// Buy dialogs indexed by weaponNum. OnBuyWeaponsBtnClick shows one of them and
	/// OnBuyWeaponscloseBtnClick hides all eight.
	/// </summary>
	public  GameObject[] BuyWeaponsItems;
	/// <summary>
	/// Shop dialogs indexed by BuyShopItemsCounter: 0 medikit, 1 zoom, 2 time slow, 3 dummy corpse,
	/// 4 grenade.
	/// </summary>
	public  GameObject[] BuyShopItems;
	/// <summary>
	/// Per-weapon markers. Update keeps index 0 and indices 2 to 6 active while the matching
	/// "equipped..." key is 0 and hides them once it is 1.
	/// </summary>
	public  GameObject[] EquipedItems;
	/// <summary>
	/// Mission detail panels. The index is the mission number minus one, and each
	/// onMissionNbtnClick and its close handler toggle their own entry.
	/// </summary>
	public  GameObject[] MissionSlcScreens;
	/// <summary>
	/// Mission buttons at the end of Update are revealed by progress: only the first with no
	/// mission complete, the first two after Mission1Complete, and all of them after
	/// Mission2Complete.
	/// </summary>
	public  GameObject[] MissionBtns;
	/// <summary>
	/// The two entries here are hidden while the quit screen is up and shown again when it closes.
	/// </summary>
	public  GameObject[] LiveMenuScreenObjects;
	/// <summary>
	/// Index 0 is shown when sound is on and 2 when it is off. Index 1 is shown when music is on
	/// and 3 when it is off. Start and the sound and music handlers always switch one pair
	/// together.
	/// </summary>
	public  GameObject[] soundMusicBtns;
	/// <summary>
	/// Lock overlays. Update hides an entry once its weapon is owned: index 0 for the M1911 and
	/// indices 2 to 6 for the weapons checked in the equip block.
	/// </summary>
	public  GameObject[] weaponsLock;
	public  GameObject Title;

	public AudioClip clickSound;  

	public  GameObject totalGameGold;
	public  GameObject totalGameCash;

	public  Slider MissionHealthBarSlider;
	public  Slider WeaponHealthBarSlider;
	public  Slider ShopHealthBarSlider;
	public  Slider EquipHealthBarSlider;
	public  Slider ProfileHealthBarSlider;
	public  Text MissioncurrentLevel;
	public  Text weaponCurrentLevel;
	public  Text shopCurrentLevel;
	public  Text equipCurrentLevel;
	public  Text profileCurrentLevel;
	
	/// <summary>
	/// Five profile stat texts, in order: MissionsCompleted, WavesCompleted, TotalHeadshots,
	/// TotalPlayerKill and TotalZombiesKill. Update refreshes them every frame.
	/// </summary>
	public  Text[] ProfileTexts;
	/// <summary>
	/// Every cash text in the menu. Update rewrites each one every frame as "$" followed by
	/// totalGameCash, so a missing key shows "$0".
	/// </summary>
	public  Text[] AllMenuCashTexts;
	public  Text[] AllMenuGoldTexts;
	/// <summary>
	/// Result labels for the shop dialogs, indexed like BuyShopItems. Each one carries a Text, an
	/// Animator and a child Image that the purchase code turns on and off.
	/// </summary>
	public  Text[] BuyShopItemsConfirmationTexts;
	/// <summary>
	/// Result labels for the weapon buy dialogs, indexed by weaponNum. The structure is the same as
	/// the shop labels: Text, Animator and child Image.
	/// </summary>
	public  Text[] BuyWeaponsConfirmationTexts;
	
	public  GameObject CanvasLoadingWindow;
	public  Slider loadingWindowSlider;
	/// <summary>
	/// Stays null until a mission start handler calls Application.LoadLevelAsync. From then on
	/// Update reads its progress every frame.
	/// </summary>
	AsyncOperation asyncLoadingOperation;
	
	/// <summary>
	/// Selected weapon, 0 to 7. From the handler names: 0 M1911, 1 knife, 2 AK47, 3 sniper, 4
	/// shotgun, 5 katana, 6 MP5, 7 MP4. OnBuyWeaponsBtnClick and OnBuyConfirmationWeaponsClick
	/// branch on it, and the tutorial blocks in Update test it for 0 and 6.
	/// </summary>
	private  int weaponNum;		
	/// <summary>
	/// True while the quit screen is open. Together with isSettings it blocks the header handlers
	/// and changes what Escape does in Update.
	/// </summary>
	private  bool isQuit;
	private  bool isSettings;	
	/// <summary>
	/// Which shop dialog is open. OnBuyConfirmationItemsClick uses it to pick the item and price,
	/// and onShopItemsCrossClick uses it to pick the Animator to stop.
	/// </summary>
	private  int BuyShopItemsCounter;
	/// <summary>
	/// True while a shop dialog is open, so a second item can't be opened over it. Only
	/// onShopItemsCrossClick and the shop branch of onBackClick set it back to false.
	/// </summary>
	private  bool isCancelShopItems;
	/// <summary>
	/// Set to true when a purchase succeeds or the weapon is already owned, and to false when there
	/// is not enough gold or cash. This class never reads it.
	/// </summary>
	public  static bool IsImageState;
	
	public  GameObject settingBtn;
	
	
	public  GameObject[] demoHands;
	
	
	public  GameObject buyDialogM1911; 
	public  GameObject backBtnBuyDialog;
	public  GameObject crossBtnOfBuyM1911;
	
	/// <summary>
	/// True from opening the M1911 buy dialog until it is confirmed or closed. The first-mission
	/// tutorial in Update uses it to move the pointer from the weapon button to the confirm button.
	/// </summary>
	private bool isBuyM1911HandAnim;
	/// <summary>
	/// Same as the flag above, for the MP5 dialog during the second-mission tutorial.
	/// </summary>
	private bool isBuyMP5HandAnim;
	
	public  GameObject startMission1Screen;
	public  GameObject crossBtnOfStartMission1;
	
	public  GameObject equipForMission2Damo;
	public  GameObject weaponForMission2Damo;
	public  GameObject shopForMission2Damo;
	public  GameObject profileForMission2Damo;
	
	public GameObject WeaponBtnAnim;
	
	/// <summary>
	/// Static, so it survives while this object is replaced. onMission2StartbtnClick sets it when
	/// mission 2 is started without the MP5, which switches Update and onWeaponsClick into the MP5
	/// purchase tutorial.
	/// </summary>
	public static bool isDemoScecondMission;
	/// <summary>
	/// Set by onMission1StartbtnClick when the M1911 isn't owned. The M1911 branch of
	/// OnBuyConfirmationWeaponsClick clears it after any confirm, whether or not the purchase
	/// succeeded.
	/// </summary>
	private bool isDemoFrstMission;
	/// <summary>
	/// True while the weapon, shop, equip or profile screen is open. In Update it sends Escape to
	/// onBackClick instead of the quit screen.
	/// </summary>
	private bool isOtherScreens;
	/// <summary>
	/// True while a mission panel is open. Equip, shop, profile and the non-tutorial weapon path do
	/// nothing while it is set.
	/// </summary>
	private bool isMissionScreen;
	
	public  GameObject startMission2Screen;
	public GameObject crossBtnOfStartMission2;
	
	public  GameObject buyDialogMP5;
	public  GameObject crossBtnOfBuyMP5;
	
	public  GameObject m1911gunForBuyMP5;
	public  GameObject katanaForBuyMP5;
	public  GameObject mp5ForBuyMP5;
	public  GameObject shotGunForBuyMP5;
	public  GameObject ak45ForBuyMP5;
	public  GameObject sniperForBuyMP5;
	public  GameObject mp4ForBuyMP5;
	
	public  GameObject buyMP5Button;
	
	public  GameObject mission1Icon;
	public  GameObject mission2Icon;
	
	public  GameObject backBtnShop;
	public  GameObject shopScrolRect;
	public  GameObject shopZoomBuyBtn;
	public  GameObject shopTimeSlowBuyBtn;
	public  GameObject shopDummyBuyBtn;
	
	public  GameObject buyMedikitCrossBtn;
	public  GameObject buyMP5CrossBtn;
	public  GameObject lastHandDemo;
	public  GameObject lastClickHereDemo;
	
	/// <summary>
	/// Goes up by one for each medikit bought, in step with the saved MedikitCounter key.
	/// </summary>
	public static	int medikitCount;
	public static	int timeSlowCount;
	public static	int dummyCorpseCount;
	public static   int zoomCount;
	
	public  GameObject buyBtn;
	
	/// <summary>
	/// Starts true, so the first-mission menu tutorial is armed on the first frame.
	/// onMission1btnClick and onMission1StartbtnClick clear it, and onBackClick sets it again.
	/// </summary>
	private bool isDemoMissionBtnHand = true;
	private bool isDemobackButtonHand;
	private bool isDemoMissionStartBtnHand;
	bool isDemoSecondMissionBtnHandAnim = true;
	bool isDemoSecondMissionStartBtnAnim = true;
	bool isDemoCancelConfirmDialog;
	/// <summary>
	/// Latch for the deferred tutorial calls in Update. A block that clears it is followed by one
	/// that sets it and invokes, so each invoke happens once per clear instead of every frame.
	/// </summary>
	private bool startMissionDamoDone = true;
	
	/// <summary>
	/// Static one-shot flag. onShopItemsCrossClick sets it when it shows the last tutorial pointer,
	/// and after that Update hides the step 1 to 5 pointers for good within this run.
	/// </summary>
	private static bool lastDemoDone;
	/// <summary>
	/// Set the first time the medikit confirm is pressed and consumed by onShopItemsCrossClick.
	/// This makes closing that dialog the moment the final pointer appears.
	/// </summary>
	private static bool isBackFromAllDemo;
	
	public Sprite purchaseDoneImge;
	public Sprite purchaseErrorImg;
	public  Image purchaseMedikitImgResult;
	public  Image purchaseScopeImgResult;
	public  Image purchaseDummyImgResult;
	public  Image purchaseTimeSlowImgResult;
	
    /// <summary>
    /// Five animation frames for the loading label. Update moves through them one per frame while a
    /// load is running.
    /// </summary>
    private string[] loadingTextArr = new string[] {"Loading","Loading.","Loading..","Loading...","Loading...."};
	public  Text loadingText;
	private int loadingIndex;
	
	/// <summary>
	/// Set by Update as soon as the M1911 is owned and never cleared here. It turns the
	/// first-mission button pointer block into a branch that only marks its steps done.
	/// </summary>
	private bool mission1HandsDisable;
	private bool isBackBtnFirstTimeDone;
	private bool isStartMissionBtnDone;
	private bool isMission1DamoForWeaponHands;


	private bool medikitFirstTime;
	/// <summary>
	/// True while the quit screen or the mission 3 panel is open. Update keeps the settings button
	/// non-interactable while it is set.
	/// </summary>
	private bool isEscape;
	/// <summary>
	/// True while a weapon buy dialog is open, so that onBackClick closes the dialog first instead
	/// of leaving the screen.
	/// </summary>
	private bool weaponItemShow;
	/// <summary>
	/// True while a shop dialog is open. It gives onBackClick the same close-the-dialog-first
	/// behaviour for the shop.
	/// </summary>
	private bool shopItemShow;

	public static bool soundcheck = false;

	/// <summary>
	/// Runs once when the menu loads. It resets the weapon selection, brings the saved sound and
	/// music switches into line with the toggle buttons, and writes three startup keys.
	/// </summary>
	void Start () {
		
		weaponNum = 0;		
	
		//Menu Sound, Music and first time Purchases Settings...
		if (PlayerPrefs.GetString ("MusicOn") == "False") 
		{
			PlayerPrefs.SetString ("MusicOn", "False");
			PlayerPrefs.Save ();
			soundMusicBtns [3].SetActive (true);
			soundMusicBtns [1].SetActive (false);
		}
		else 
		{
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
			soundMusicBtns [1].SetActive (true);
			soundMusicBtns [3].SetActive (false);
		}
		if (PlayerPrefs.GetString ("SoundOn") == "False") 
		{
			PlayerPrefs.SetString ("SoundOn", "False");
			PlayerPrefs.Save ();
			soundMusicBtns [0].SetActive (false);
			soundMusicBtns [2].SetActive (true);
		} 
		else 
		{
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
			soundMusicBtns [0].SetActive (true);
			soundMusicBtns [2].SetActive (false);
		}
		// These three keys are written on every Start, so the M1911 counts as owned and the weapon
		// button is enabled from the first menu frame. Update's tests against equippedM1911 and
		// demoweaponsbtnstatus read these values.
		PlayerPrefs.SetInt ("gameStartupReward", 1);
		PlayerPrefs.SetInt ("equippedM1911", 1);
		PlayerPrefs.SetInt ("demoweaponsbtnstatus", 1);
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Loading Operation ...
		if(asyncLoadingOperation != null)
		{
			// AsyncOperation.progress runs from 0 to 1, so the slider needs a 0 to 1 range to fill
			// completely.
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			// The index moves one step per frame and wraps at the last frame. For example, index 3
			// moves to 4 and shows "Loading....", and on the next frame it wraps to 0 and shows
			// "Loading".
			if(loadingIndex !=4)
			{
				loadingIndex++;
				loadingText.text = loadingTextArr[loadingIndex];
			}
			else
			{
				loadingIndex=0;
				loadingText.text = loadingTextArr[loadingIndex];
			}
		}
		
		
		// While a start-mission panel is open, settings can't be opened. The mission 1 panel's
		// close button stays disabled until the M1911 is owned, so the tutorial can't be left
		// before buying it.
		if(startMission1Screen.activeSelf == true || startMission2Screen.activeSelf == true)
		{
			settingBtn.GetComponent<Button>().interactable =false;
			if(PlayerPrefs.GetInt("equippedM1911") == 0)
			{
				crossBtnOfStartMission1.GetComponent<Button>().interactable =false;
			}
			else
			{
				crossBtnOfStartMission1.GetComponent<Button>().interactable =true;
			}
		}
		else
		{
			// With no start-mission panel open, the settings button follows isEscape, so it stays
			// disabled while the quit screen or the mission 3 panel is up.
			if(!isEscape)
				settingBtn.GetComponent<Button>().interactable =true;
			else
				settingBtn.GetComponent<Button>().interactable =false;
		}
		
		
		// The buy dialog's back button is blocked while either tutorial buy dialog is open. Its
		// close button waits for M1911 ownership, in the same way as the start-mission panel
		// above.
		if(buyDialogM1911.activeSelf == true || buyDialogMP5.activeSelf == true)
		{
			backBtnBuyDialog.GetComponent<Button>().interactable =false;
			if(PlayerPrefs.GetInt("equippedM1911") == 0)
			{
				crossBtnOfBuyM1911.GetComponent<Button>().interactable =false;
			}
			else
			{
				crossBtnOfBuyM1911.GetComponent<Button>().interactable =true;
			}
		}
		else
		{
			backBtnBuyDialog.GetComponent<Button>().interactable =true;
		}
		
		
		// While the weapon-button pointer (index 4) is shown, the mission 2 button pointer is
		// hidden. A later block in this frame can activate 14 and 15 again, and the last SetActive
		// call in the frame decides what is shown.
		if(demoHands[4].activeSelf == true)
		{
			demoHands[14].SetActive(false);
			demoHands[15].SetActive(false);
		}
		
		// First-mission tutorial, entered when mission 1 was started without the M1911. It points
		// at the weapons header button, makes that button pressable and starts its Animator.
		if(PlayerPrefs.GetInt("equippedM1911") == 0 && isDemoFrstMission == true)
		{
			demoHands[0].SetActive(true);
			demoHands[4].SetActive(true);
			weaponForMission2Damo.GetComponent<Button>().interactable =true;
			WeaponBtnAnim.GetComponent<Animator>().enabled =true;
			
			// The M1911 is selected and its dialog isn't open yet. Only the M1911 button stays
			// pressable, which steers the player to it, and the dialog back button is locked.
			if(weaponNum == 0 && isBuyM1911HandAnim ==false)
			{
				demoHands[1].SetActive(true);
				demoHands[3].SetActive(true);
				m1911gunForBuyMP5.GetComponent<Button>().interactable =true;
				katanaForBuyMP5.GetComponent<Button>().interactable =false;
				mp5ForBuyMP5.GetComponent<Button>().interactable =false;
				shotGunForBuyMP5.GetComponent<Button>().interactable =false;
				ak45ForBuyMP5.GetComponent<Button>().interactable =false;
				sniperForBuyMP5.GetComponent<Button>().interactable =false;
				mp4ForBuyMP5.GetComponent<Button>().interactable =false;
				backBtnBuyDialog.GetComponent<Button>().interactable =false;
			}
			else
			{
				demoHands[1].SetActive(false);
				demoHands[3].SetActive(false);				
			}
			
			// Once the M1911 dialog is open, the latch lets the confirm-pointer call through only
			// once until something clears startMissionDamoDone. Invoke finds the method by its
			// name string, so the compiler does not check that name.
			if(weaponNum == 0  && isBuyM1911HandAnim == true)
			{
				if(startMissionDamoDone == true)
				{
					startMissionDamoDone = false;
					Invoke("DemoHandsConfrmHandAnim",0.0f);
				}
				
			}
			else
			{
				demoHands[2].SetActive(false);
				demoHands[11].SetActive(false);
			}
			
			EquipedItems[0].SetActive(true);
		}
		
		// Once the M1911 is owned, and outside the MP5 tutorial, the weapons pointer is removed
		// and the button animation stops.
		if(PlayerPrefs.GetInt("equippedM1911") == 1 && isDemoScecondMission ==false)
		{
			demoHands[0].SetActive(false);
			demoHands[4].SetActive(false);
			WeaponBtnAnim.GetComponent<Animator>().enabled =false;
		}
		
		// Owning the M1911 removes its lock and sets mission1HandsDisable. Because this block runs
		// before the mission-button block below, that block takes its else path in the same frame.
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			weaponsLock[0].SetActive(false);
			mission1HandsDisable = true;
		}
		
		// After the M1911 confirm (which clears isDemoFrstMission and sets
		// isDemoCancelConfirmDialog), pointers 5 and 12 point at closing the result.
		// OnBuyWeaponscloseBtnClick clears the flag again.
		if( isDemoFrstMission == false && isDemoCancelConfirmDialog == true)
		{
			demoHands[5].SetActive(true);
			demoHands[12].SetActive(true);
		}
		else
		{
			demoHands[5].SetActive(false);
			demoHands[12].SetActive(false);
		}
		
		// After the buy dialog is closed, and before mission 1 has ever been started
		// (isDemoStausMission1 0), pointers 6 and 13 point at the back button. The four header
		// buttons are enabled again here.
		if( isDemoFrstMission == false && isDemobackButtonHand == true && PlayerPrefs.GetInt("isDemoStausMission1") == 0 && isBackBtnFirstTimeDone == false)
		{
			demoHands[6].SetActive(true);
			demoHands[13].SetActive(true);
			equipForMission2Damo.GetComponent<Button>().interactable =true;
			weaponForMission2Damo.GetComponent<Button>().interactable =true;
			shopForMission2Damo.GetComponent<Button>().interactable =true;
			profileForMission2Damo.GetComponent<Button>().interactable =true;			
		}
		else
		{
			demoHands[6].SetActive(false);
			demoHands[13].SetActive(false);
		}
		
		// The mission-button pointer runs only before mission 1 has been started. If the M1911 is
		// not owned yet, the header buttons are locked through firstMissionDemoHands; if it is
		// owned, this only marks the back and start steps as done.
		if( isDemoFrstMission == false && isDemoMissionBtnHand == true && PlayerPrefs.GetInt("isDemoStausMission1") == 0)
		{
			if(mission1HandsDisable == false)
			{
				startMissionDamoDone =false;
				Invoke("firstMissionDemoHands",0.0f);
			}
			else
			{
				isBackBtnFirstTimeDone = true;
				isStartMissionBtnDone =true;
			}
		}
		else
		{
			demoHands[7].SetActive(false);
			demoHands[9].SetActive(false);
		}
		
		// The startMissionDamoDone latch set here flips back only when a block above clears it,
		// so the deferred call is not repeated every frame.
		if( isDemoFrstMission == false && isDemoMissionStartBtnHand == true && PlayerPrefs.GetInt("isDemoStausMission1") == 0)
		{
			if(startMissionDamoDone == false)
			{
				startMissionDamoDone = true;
				Invoke("firstMissionStartDemoHands",0.0f);
			}
			
		}
		else
		{
			demoHands[8].SetActive(false);
			demoHands[10].SetActive(false);
		}
		
		
		/*******************Mission 1 End***********************/
		/*******************Mission 2 Start*********************/
		if(PlayerPrefs.GetInt("equippedMP5") == 1)
		{
			weaponsLock[6].SetActive(false);
		}
		
		
		// isMission1DamoForWeaponHands is set further down in this method once Mission1Complete is
		// "True", so this block starts one frame after that. It runs the MP5 tutorial up to the
		// purchase.
		if(PlayerPrefs.GetInt("equippedMP5") == 0 && isMission1DamoForWeaponHands == true)
		{
			// Points at the mission 2 button and locks every header button and the mission 1 icon,
			// until onMission2btnClick clears isDemoSecondMissionBtnHandAnim.
			if(isDemoSecondMissionBtnHandAnim == true )
			{
				demoHands[14].SetActive(true);
				demoHands[15].SetActive(true);
				equipForMission2Damo.GetComponent<Button>().interactable =false;
				weaponForMission2Damo.GetComponent<Button>().interactable =false;
				shopForMission2Damo.GetComponent<Button>().interactable =false;
				profileForMission2Damo.GetComponent<Button>().interactable =false;
				mission1Icon.GetComponent<Button>().interactable =false;
			}
			
			if(isDemoSecondMissionStartBtnAnim==true && PlayerPrefs.GetInt("DemoDone") == 0)
			{
				demoHands[16].SetActive(true);
				demoHands[17].SetActive(true);
				crossBtnOfStartMission2.GetComponent<Button>().interactable =false;
				// DemoDone 0 to 1 makes this start-button hint fire once per save. The block
				// below uses 2 for the same purpose when the MP5 is already owned.
				PlayerPrefs.SetInt("DemoDone",1);
			}
			
			// Pointers 18 and 19 stay up, and the buy and start close buttons stay locked, until
			// the MP5 is owned. A successful MP5 confirm hides these pointers and enables the buy
			// close button.
			demoHands[18].SetActive(true);
			demoHands[19].SetActive(true);
			crossBtnOfBuyMP5.GetComponent<Button>().interactable =false;
			crossBtnOfStartMission2.GetComponent<Button>().interactable =false;
		}
		
		if(PlayerPrefs.GetInt("equippedMP5") == 1 && PlayerPrefs.GetInt("DemoDone") == 0)
		{
			demoHands[16].SetActive(true);
			demoHands[17].SetActive(true);
			PlayerPrefs.SetInt("DemoDone",2);
		}
		
		// Mission 2 was started without the MP5. This is the M1911 flow again, but only the MP5
		// weapon button is left pressable.
		if(isDemoScecondMission == true && PlayerPrefs.GetInt("equippedMP5") == 0)
		{
			demoHands[0].SetActive(true);
			demoHands[4].SetActive(true);
			WeaponBtnAnim.GetComponent<Animator>().enabled =true;
			weaponForMission2Damo.GetComponent<Button>().interactable =true;
			if(isBuyMP5HandAnim == false)
			{
				demoHands[1].SetActive(true);
				demoHands[3].SetActive(true);
				m1911gunForBuyMP5.GetComponent<Button>().interactable =false;
				katanaForBuyMP5.GetComponent<Button>().interactable =false;
				mp5ForBuyMP5.GetComponent<Button>().interactable =true;
				shotGunForBuyMP5.GetComponent<Button>().interactable =false;
				ak45ForBuyMP5.GetComponent<Button>().interactable =false;
				sniperForBuyMP5.GetComponent<Button>().interactable =false;
				mp4ForBuyMP5.GetComponent<Button>().interactable =false;
				backBtnBuyDialog.GetComponent<Button>().interactable =false;
			}
			else
			{
				demoHands[1].SetActive(false);
				demoHands[3].SetActive(false);
			}
			
			// The confirm pointer appears only while the MP5 is selected and its buy dialog is
			// open.
			if(weaponNum == 6  && isBuyMP5HandAnim == true)
			{
				demoHands[2].SetActive(true);
			}
			else
			{
				demoHands[2].SetActive(false);
			}
		}
		
		// Tutorial steps after the MP5 is owned. Each value of "isbackfromsecondmission" shows its
		// own pair of pointers and hides the others. Steps 1 to 5 also need lastDemoDone false,
		// and step 7 enables again everything the earlier steps locked.
		if(PlayerPrefs.GetInt("equippedMP5") == 1)
		{
			demoHands[0].SetActive(false);
			demoHands[4].SetActive(false);
			WeaponBtnAnim.GetComponent<Animator>().enabled =false;
			EquipedItems[6].SetActive(false);  
			
			// Step 1 is set by OnBuyWeaponscloseBtnClick. onBackClick moves it to 2.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==1 && PlayerPrefs.GetInt("isDemoMission2status") ==0 && lastDemoDone != true)
			{
				demoHands[22].SetActive(true);
				demoHands[23].SetActive(true);
			}
			else
			{
				demoHands[22].SetActive(false);
				demoHands[23].SetActive(false);
			}
			
			// Step 2 leaves only the shop header pressable. onShopClick moves it to 3.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==2 && PlayerPrefs.GetInt("isDemoMission2status") ==0 && lastDemoDone != true)
			{
				demoHands[24].SetActive(true);
				demoHands[25].SetActive(true);
				equipForMission2Damo.GetComponent<Button>().interactable =false;
				weaponForMission2Damo.GetComponent<Button>().interactable =false;
				shopForMission2Damo.GetComponent<Button>().interactable =true;
				profileForMission2Damo.GetComponent<Button>().interactable =false;
				mission1Icon.GetComponent<Button>().interactable =false;
				mission2Icon.GetComponent<Button>().interactable =false;
			}
			else
			{
				demoHands[24].SetActive(false);
				demoHands[25].SetActive(false);
			}
			
			// Step 3 locks the shop back button, the scrolling and the other three buy buttons,
			// which leaves the medikit. onBuyMedikitClick moves it to 4.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==3 && PlayerPrefs.GetInt("isDemoMission2status") ==0 && lastDemoDone != true)
			{
				demoHands[26].SetActive(true);				
				demoHands[27].SetActive(true);
				backBtnShop.GetComponent<Button>().interactable =false;
				shopScrolRect.GetComponent<ScrollRect>().vertical =false;		
				shopDummyBuyBtn.GetComponent<Button>().interactable=false;	
				shopTimeSlowBuyBtn.GetComponent<Button>().interactable =false;	
				shopZoomBuyBtn.GetComponent<Button>().interactable =false;			
			}
			else
			{
				demoHands[26].SetActive(false);				
				demoHands[27].SetActive(false);
			}
			
			// Step 4 locks the medikit dialog's close button until confirm is pressed, and the
			// confirm moves it to 5.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==4 && PlayerPrefs.GetInt("isDemoMission2status") ==0 && lastDemoDone != true)
			{
				demoHands[28].SetActive(true);				
				demoHands[29].SetActive(true);
				buyMedikitCrossBtn.GetComponent<Button>().interactable =false;
			}
			else
			{
				demoHands[28].SetActive(false);				
				demoHands[29].SetActive(false);
				
			}

			// Step 5 enables the close button again. onShopItemsCrossClick moves it to 6.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==5 && PlayerPrefs.GetInt("isDemoMission2status") ==0 && lastDemoDone != true)
			{
				demoHands[30].SetActive(true);				
				demoHands[31].SetActive(true);
				buyMedikitCrossBtn.GetComponent<Button>().interactable =true;
			}
			else
			{
				demoHands[30].SetActive(false);				
				demoHands[31].SetActive(false);
			}

			// Steps 6 and 7 don't test lastDemoDone, so they still run after the final pointer has
			// been shown. onBackClick moves 6 to 7.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==6 && PlayerPrefs.GetInt("isDemoMission2status") ==0 )
			{
				demoHands[32].SetActive(true);				
				demoHands[33].SetActive(true);
			}
			else
			{
				demoHands[32].SetActive(false);				
				demoHands[33].SetActive(false);
			}

			// Step 7 enables again every button the tutorial locked and hides the final pointer.
			// onMission2btnClick moves it to 8.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==7 && PlayerPrefs.GetInt("isDemoMission2status") ==0 )
			{
				equipForMission2Damo.GetComponent<Button>().interactable =true;
				weaponForMission2Damo.GetComponent<Button>().interactable =true;
				shopForMission2Damo.GetComponent<Button>().interactable =true;
				profileForMission2Damo.GetComponent<Button>().interactable =true;
				mission1Icon.GetComponent<Button>().interactable =true;
				mission2Icon.GetComponent<Button>().interactable =true;
				m1911gunForBuyMP5.GetComponent<Button>().interactable =true;
				katanaForBuyMP5.GetComponent<Button>().interactable =true;
				mp5ForBuyMP5.GetComponent<Button>().interactable =true;
				shotGunForBuyMP5.GetComponent<Button>().interactable =true;
				ak45ForBuyMP5.GetComponent<Button>().interactable =true;
				sniperForBuyMP5.GetComponent<Button>().interactable =true;
				mp4ForBuyMP5.GetComponent<Button>().interactable =true;
				backBtnBuyDialog.GetComponent<Button>().interactable =true;
				backBtnShop.GetComponent<Button>().interactable =true;
				shopScrolRect.GetComponent<ScrollRect>().vertical =true;		
				shopZoomBuyBtn.GetComponent<Button>().interactable =true;	
				shopTimeSlowBuyBtn.GetComponent<Button>().interactable =true;	
				shopDummyBuyBtn.GetComponent<Button>().interactable =true;	
				lastHandDemo.SetActive(false);	
				lastClickHereDemo.SetActive(false);	
			}

			if(PlayerPrefs.GetInt("isbackfromsecondmission")==8 && PlayerPrefs.GetInt("equippedMP5") == 0)
			{
				demoHands[16].SetActive(false);				
				demoHands[17].SetActive(false);
			}			
		}
		
		//-----------Equip Items---------------//
		if(PlayerPrefs.GetInt("equippedAK47") == 0)
		{
			EquipedItems[2].SetActive(true);
		}
		else
		{
			EquipedItems[2].SetActive(false);
			weaponsLock[2].SetActive(false);
		}
		if(PlayerPrefs.GetInt("equippedSnipperGun") == 0)
		{
			EquipedItems[3].SetActive(true);
		}
		else
		{
			EquipedItems[3].SetActive(false);
			weaponsLock[3].SetActive(false);
		}
		if(PlayerPrefs.GetInt("equippedShotGun") == 0)
		{
			EquipedItems[4].SetActive(true);
		}
		else
		{
			EquipedItems[4].SetActive(false);
			weaponsLock[4].SetActive(false);
		}
		if(PlayerPrefs.GetInt("equippedKatanaSword") == 0)
		{
			EquipedItems[5].SetActive(true);
		}
		else
		{
			EquipedItems[5].SetActive(false);
			weaponsLock[5].SetActive(false);
		}
		if(PlayerPrefs.GetInt("equippedMP5") == 0)
		{
			EquipedItems[6].SetActive(true);
		}
		else
		{
			EquipedItems[6].SetActive(false);
			weaponsLock[6].SetActive(false);
		}
		
		//--------For Resolutions------------//
		for(int j=0;j < AllMenuCashTexts.Length;j++) 
		{
			AllMenuCashTexts[j].GetComponent<Text>().text = "$" + PlayerPrefs.GetInt("totalGameCash");	
		}
		for(int i = 0; i < AllMenuGoldTexts.Length; i++) 
		{
			AllMenuGoldTexts[i].GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalGameGold");	
		}
		
		//---------For Live Updation For all Menu's including Resolutions------------//
		ProfileTexts [0].GetComponent<Text> ().text ="" + PlayerPrefs.GetInt ("MissionsCompleted");
		ProfileTexts [1].GetComponent<Text> ().text ="" + PlayerPrefs.GetInt ("WavesCompleted");
		ProfileTexts [2].GetComponent<Text> ().text ="" + PlayerPrefs.GetInt ("TotalHeadshots");
		ProfileTexts [3].GetComponent<Text> ().text ="" + PlayerPrefs.GetInt ("TotalPlayerKill");
		ProfileTexts [4].GetComponent<Text> ().text ="" + PlayerPrefs.GetInt ("TotalZombiesKill");
		
		totalGameGold.GetComponent<Text>().text = "" + PlayerPrefs.GetInt("totalGameGold");
		totalGameCash.GetComponent<Text>().text = "$" + PlayerPrefs.GetInt("totalGameCash");
		
		//-----------Unlock Weapons------------//
		if (PlayerPrefs.GetString ("Mission1Complete") == "True") 
		{
			MissionHealthBarSlider.value =	0.32f;
			WeaponHealthBarSlider.value = 0.32f;
			ShopHealthBarSlider.value = 0.32f;
			EquipHealthBarSlider.value = 0.32f;
			ProfileHealthBarSlider.value = 0.32f;
			MissioncurrentLevel.text = "2";
			weaponCurrentLevel.text = "2";
			shopCurrentLevel.text = "2";
			equipCurrentLevel.text = "2";
			profileCurrentLevel.text = "2";
			MissionBtns [1].SetActive(true);
			isMission1DamoForWeaponHands = true;
		}
		if (PlayerPrefs.GetString ("Mission2Complete") == "True") 
		{
			MissionHealthBarSlider.value =	0.48f;
			WeaponHealthBarSlider.value = 0.48f;
			ShopHealthBarSlider.value = 0.48f;
			EquipHealthBarSlider.value = 0.48f;
			ProfileHealthBarSlider.value = 0.48f;
			MissioncurrentLevel.text = "3";
			weaponCurrentLevel.text = "3";
			shopCurrentLevel.text = "3";
			equipCurrentLevel.text = "3";
			profileCurrentLevel.text = "3";
			MissionBtns [2].SetActive(true);
		}
		
		//For Escape Key 
		if(Input.GetKeyDown(KeyCode.Escape) && !isQuit && !isSettings && !isOtherScreens && !isMissionScreen)
		{
			Invoke("gameQuitThroughEscape",0.0f);
		}
		if (Input.GetKeyDown (KeyCode.Escape) && isQuit && !isOtherScreens && !isMissionScreen) 
		{
			Invoke("gameUnquitThroughEscape",0.0f);
		}
		
		//For disableing buttons when other menu's are shown!!
		
		if(isOtherScreens == true && Input.GetKeyDown(KeyCode.Escape))
		{
			Invoke("onBackClick",0.0f);
		}
		
		// Settings hides every mission button. The branches below run every frame, so closing
		// settings brings back the progress-based set on the next frame.
		if(isSettings == true)
		{
			for(int i  =0 ; i < MissionBtns.Length ;i++)
			{
				MissionBtns[i].SetActive(false);
			}
		}
		
		else if (PlayerPrefs.GetString("Mission2Complete") == "True")
		{
			for (int j = 0; j < MissionBtns.Length; j++)
			{
				MissionBtns[j].SetActive(true);
			}
		}
		else if(PlayerPrefs.GetString("Mission1Complete") == "True")
		{
			MissionBtns[0].SetActive(true);
			MissionBtns[1].SetActive(true);
		}
		else
		{
			MissionBtns[0].SetActive(true);
		}
	}	
	
	//--------For Demo Hands---------//
	void firstMissionDemoHands()
	{
		equipForMission2Damo.GetComponent<Button>().interactable =false;
		weaponForMission2Damo.GetComponent<Button>().interactable =false;
		shopForMission2Damo.GetComponent<Button>().interactable =false;
		profileForMission2Damo.GetComponent<Button>().interactable =false;
	}
	
	void firstMissionStartDemoHands()
	{
		if(isStartMissionBtnDone == false)
		{
		}
		
	}
	
	void DemoHandsConfrmHandAnim()
	{
	}
	
	void demoMissionStartHand()
	{
	}
	
	void demoBuyM1911HandAnim()
	{
	}
	
	//------For In-App Quit----------//
	void gameQuitThroughEscape()
	{
		isQuit = true;
		QuitScreen.SetActive(true);
		Title.SetActive (false);
		LiveMenuScreenObjects [0].SetActive (false);
		LiveMenuScreenObjects [1].SetActive (false);	
		PlaySound.PauseBgMusic();
		isEscape = true;
		settingBtn.GetComponent<Button>().interactable =false;
	}
	
	/// <summary>
	/// Reverses gameQuitThroughEscape field for field. BgMusicCheck restarts music according to the
	/// current audio settings, so it does not unconditionally resume.
	/// </summary>
	void gameUnquitThroughEscape()
	{
		isQuit = false;
		QuitScreen.SetActive(false);
		Title.SetActive (true);
		LiveMenuScreenObjects [0].SetActive (true);
		LiveMenuScreenObjects [1].SetActive (true);
		PlaySound.BgMusicCheck();
		isEscape = false;
		settingBtn.GetComponent<Button>().interactable =true;
	}
	
	public void onQiutYesBtnClick()
	{
		Application.Quit();
	}
	
	/// <summary>
	/// Restores the menu in the same way as cancel, then opens an external store page with
	/// Application.OpenURL.
	/// </summary>
	public void onQiutNoBtnClick()
	{
		isQuit = false;	
		QuitScreen.SetActive (false);
		Title.SetActive (true);	
		LiveMenuScreenObjects [0].SetActive (true);
		LiveMenuScreenObjects [1].SetActive (true);	
		PlaySound.BgMusicCheck();
		isEscape = false;
		settingBtn.GetComponent<Button>().interactable =true;
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.mountain.base.sniper.shooting");
	}
	
	public void onQiutCancelBtnClick()
	{
		isQuit =false;		
		QuitScreen.SetActive (false);
		Title.SetActive (true);		
		LiveMenuScreenObjects [0].SetActive (true);
		LiveMenuScreenObjects [1].SetActive (true);
		PlaySound.BgMusicCheck();
		isEscape = false;
		settingBtn.GetComponent<Button>().interactable =true;
	}
	
	//------Settings Screen Buttons Calls--------//
	public void onSettingsClick()
	{
		// PlayOneShot's second argument scales volume by 10. The click plays only while
		// MyAudioSettings.soundEffects is 1, and the same check guards every click sound in this
		// class.
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		settings.SetActive (true);
		Title.SetActive (false);		
		// isSettings blocks the header handlers and makes Update hide the mission buttons until
		// the cross is pressed.
		isSettings = true;
	}
	
	public void onSettingsCrossClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		settings.SetActive (false);
		Title.SetActive (true);
		isSettings = false;
	}
	
	//-------Sound Manegment of Game-------------//
	public void onSoundOnClick()
	{
		// The on and off handlers call the same toggle, so the stored setting flips on every
		// click, and each handler swaps the visible button pair to match.
		soundMusicBtns [0].SetActive (false);
		soundMusicBtns [2].SetActive (true);
		MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();					
	}
	public void onSoundOffClick()
	{
		soundMusicBtns [0].SetActive (true);
		soundMusicBtns [2].SetActive (false);
		MyAudioSettings.soundEffects = MyAudioSettings.ToggleSaveSoundEffectsSettings();			
	}
	
	//-------Music Manegment of Game-------------//
	public void onMusicOnClick()
	{
		// Same flip for background music. BgMusicCheck then applies the new state straight away.
		soundMusicBtns [1].SetActive (false);
		soundMusicBtns [3].SetActive (true);
		MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();
		PlaySound.BgMusicCheck();
	}
	
	public void onMusicOffClick()
	{
		soundMusicBtns [3].SetActive (false);
		soundMusicBtns [1].SetActive (true);
		MyAudioSettings.background = MyAudioSettings.ToggleSaveBackgroundSoundSettings();
		PlaySound.BgMusicCheck();
	}
	
	//--------Menu Buttons Headers Calls-----------//
	public void onEquipClick()
	{	
		// Nothing happens while quit, settings or a mission panel is open. The screen opens only
		// if the M1911 is owned, but the mission panels are hidden and isOtherScreens is set
		// either way.
		if(!isQuit && !isSettings && !isMissionScreen){
			if(PlayerPrefs.GetInt("equippedM1911") == 1){
				if (MyAudioSettings.soundEffects == 1)
				{
					GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
				}
				settings.SetActive (false);
				EquipScreen.SetActive (true);
				MenuScreen.SetActive (false);							
			}				
			for (int i = 0; i < MissionSlcScreens.Length; i++) 
			{
				MissionSlcScreens[i].SetActive(false);
			}
			isOtherScreens = true;
		}
	}
	
	public void onWeaponsClick()
	{
		// Start sets demoweaponsbtnstatus to 1 and onMission1StartbtnClick writes it again, so the
		// outer check passes whenever those have run.
		if(PlayerPrefs.GetInt ("demoweaponsbtnstatus") == 1)
		{
			// During the first-mission tutorial the button is pressed from the open mission panel.
			// This path therefore skips the isMissionScreen guard and clears that flag itself.
			if(isDemoFrstMission == true)
			{
				if(!isQuit && !isSettings)
				{
					if (MyAudioSettings.soundEffects == 1)
					{
						GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
					}
					settings.SetActive (false);
					MenuScreen.SetActive (false);
					WeaponsScreen.SetActive (true);
					
					// In the MP5 tutorial the MP5 is preselected. onMP5weaponbtnClick shows its
					// panel only if the M1911 is owned, but weaponNum is already 6 either way.
					if(isDemoScecondMission == true && PlayerPrefs.GetInt("equippedMP5") == 0)
					{
						weaponNum = 6;
						onMP5weaponbtnClick();
					}
					
					for (int i = 0; i < MissionSlcScreens.Length; i++) 
					{
						MissionSlcScreens[i].SetActive(false);
					}
					isOtherScreens = true;
					isMissionScreen = false;
					isDemoMissionStartBtnHand = false;
				}
				
			}
			else
			{
				isDemoMissionStartBtnHand = false;
				if(!isQuit && !isSettings && !isMissionScreen)
				{
					if (MyAudioSettings.soundEffects == 1)
					{
						GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
					}
					settings.SetActive (false);
					MenuScreen.SetActive (false);
					WeaponsScreen.SetActive (true);
					
					if(isDemoScecondMission == true && PlayerPrefs.GetInt("equippedMP5") == 0)
					{
						weaponNum = 6;
						onMP5weaponbtnClick();
					}
					
					for (int i = 0; i < MissionSlcScreens.Length; i++) 
					{
						MissionSlcScreens[i].SetActive(false);
					}
					isOtherScreens = true;
				}
			}
			
		}		
	}
	/// <summary>
	/// isOtherScreens is set even when the guard stops the screen from opening. Opening the shop at
	/// tutorial step 2 moves it to 3.
	/// </summary>
	public void onShopClick()
	{
		if (!isQuit && !isSettings && !isMissionScreen) 
		{
			if(PlayerPrefs.GetInt("equippedM1911") ==1)
			{
				if (MyAudioSettings.soundEffects == 1)
				{
					GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
				}
				settings.SetActive (false);
				MenuScreen.SetActive (false);
				ShopScreen.SetActive (true);
			}			
			for (int i = 0; i < MissionSlcScreens.Length; i++) 
			{
				MissionSlcScreens[i].SetActive(false);
			}				
		}
		isOtherScreens = true;
		
		if(PlayerPrefs.GetInt("isbackfromsecondmission")==2)
		{
			PlayerPrefs.SetInt("isbackfromsecondmission",3);
		}
	}
	
	public void onProfileClick()
	{
		if (!isQuit && !isSettings && !isMissionScreen) 
		{
			if(PlayerPrefs.GetInt("equippedM1911") ==1)
			{
				if (MyAudioSettings.soundEffects == 1)
				{
					GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
				}
				settings.SetActive (false);
				MenuScreen.SetActive (false);
				ProfileScreen.SetActive (true);
			}			
			for (int i = 0; i < MissionSlcScreens.Length; i++) 
			{
				MissionSlcScreens[i].SetActive(false);
			}			
		}
		isOtherScreens = true;
	}	
	
	
	//Back Button Screens//
	public void onBackClick()
	{
		if(weaponItemShow)
		{
			for (int i = 0; i < BuyWeaponsItems.Length; i++)
			{
				BuyWeaponsItems[i].SetActive(false);
			}
			
			buyBtn.SetActive(true);
			weaponItemShow = false;
			// Delegating to the close handler makes a back press do the same tutorial work as the
			// dialog's own close button, including moving step 0 to 1.
			OnBuyWeaponscloseBtnClick();
		}
		
		else if(shopItemShow)
		{
			for (int i = 0; i < BuyShopItems.Length; i++)
			{
				BuyShopItems[i].SetActive(false);
			}
			
			shopItemShow = false;
			// Unlike onShopItemsCrossClick, this path leaves the result texts, result images and
			// tutorial step as they are.
			isCancelShopItems = false;
		}
		else
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			MenuScreen.SetActive(true);	
			WeaponsScreen.SetActive(false);			
			ShopScreen.SetActive (false);
			EquipScreen.SetActive(false);
			ProfileScreen.SetActive(false);	
			isOtherScreens = false;
			Title.SetActive (true);
			isDemobackButtonHand =false;
			isDemoMissionBtnHand = true;
			
			// Leaving a screen moves step 1 to 2 and step 6 to 7. A value of 2 can't match the
			// second test, so one press never moves two steps.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==1)
			{
				PlayerPrefs.SetInt("isbackfromsecondmission",2);
			}
			
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==6)
			{
				PlayerPrefs.SetInt("isbackfromsecondmission",7);
			}
			
			// Enables again the weapon buttons and the mission 2 close button that the tutorial
			// blocks in Update lock. Update may lock them again on the next frame if a tutorial is
			// still running.
			m1911gunForBuyMP5.GetComponent<Button>().interactable =true;
			katanaForBuyMP5.GetComponent<Button>().interactable =true;
			mp5ForBuyMP5.GetComponent<Button>().interactable =true;
			shotGunForBuyMP5.GetComponent<Button>().interactable =true;
			ak45ForBuyMP5.GetComponent<Button>().interactable =true;
			sniperForBuyMP5.GetComponent<Button>().interactable =true;
			mp4ForBuyMP5.GetComponent<Button>().interactable =true;
			crossBtnOfStartMission2.GetComponent<Button>().interactable =true;
		}
	}
	
	//Weapons buttons Screens//
	public void onM1911weaponbtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		weaponsInfo [0].SetActive (true);
		weaponsInfo [1].SetActive (false);
		weaponsInfo [2].SetActive (false);
		weaponsInfo [3].SetActive (false);
		weaponsInfo [4].SetActive (false);
		weaponsInfo [5].SetActive (false);
		weaponsInfo [6].SetActive (false);
		weaponsInfo [7].SetActive (false);
		
		weaponNum = 0;
	}
	
	/// <summary>
	/// Like the other weapon buttons below, this does nothing until the M1911 is owned. When it
	/// works, it shows one of the eight info panels and sets weaponNum to match.
	/// </summary>
	public void onKnifeweaponbtnClick()
	{
		
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [1].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 1;
		}
	}
	
	public void onAK47weaponbtnClick()
	{
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [2].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 2;
		}
	}
	
	public void onSniperGunweaponbtnClick()
	{
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [3].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 3;
		}
	}
	
	public void onShotGunweaponbtnClick()
	{
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [4].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 4;
		}
	}
	
	public void onKatanaSwordweaponbtnClick()
	{
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [5].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 5;
		}
	}
	
	/// <summary>
	/// onWeaponsClick also calls this during the MP5 tutorial to preselect the MP5.
	/// </summary>
	public void onMP5weaponbtnClick()
	{
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [6].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponsInfo [7].SetActive (false);
			weaponNum = 6;
		}
	}
	
	public void onMP4weaponbtnClick()
	{
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			weaponsInfo [7].SetActive (true);
			weaponsInfo [0].SetActive (false);
			weaponsInfo [2].SetActive (false);
			weaponsInfo [3].SetActive (false);
			weaponsInfo [4].SetActive (false);
			weaponsInfo [5].SetActive (false);
			weaponsInfo [6].SetActive (false);
			weaponsInfo [1].SetActive (false);
			weaponNum = 7;
		}
	}
	
	//Shop Items Screens//
	public void onBuyMedikitClick()
	{
		// Only one shop dialog can be opened until the cross or back button clears
		// isCancelShopItems. The medikit path also hides the result image and stops the result
		// animation left from an earlier attempt.
		if(isCancelShopItems== false)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [0].SetActive(true);
			BuyShopItems [1].SetActive(false);
			BuyShopItems [2].SetActive(false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [4].SetActive (false);
			BuyShopItemsCounter = 0;
			BuyShopItemsConfirmationTexts[0].GetComponentInChildren<Image>().enabled =false;
			BuyShopItemsConfirmationTexts[0].GetComponent<Animator>().enabled =false;
			isCancelShopItems = true;
			
			// Opening the medikit at tutorial step 3 moves it to 4.
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==3)
			{
				PlayerPrefs.SetInt("isbackfromsecondmission",4);
			}
			shopItemShow = true;
		}
	}
	
	/// <summary>
	/// Opens shop dialog 1 under the same one-dialog rule, and sets the counter that the confirm
	/// handler prices from.
	/// </summary>
	public void onBuyZoomClick()
	{
		if(isCancelShopItems== false)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			
			BuyShopItems [1].SetActive(true);
			BuyShopItems [0].SetActive(false);
			BuyShopItems [2].SetActive(false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [4].SetActive (false);
			BuyShopItemsCounter = 1;
			isCancelShopItems = true;
			shopItemShow = true;
		}
	}
	public void onBuyTimeSlowClick()
	{
		if(isCancelShopItems== false)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [2].SetActive(true);
			BuyShopItems [1].SetActive(false);
			BuyShopItems [0].SetActive(false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [4].SetActive (false);
			BuyShopItemsCounter = 2;
			isCancelShopItems = true;
			shopItemShow = true;
		}
	}
	
	public void onBuyDummyCorpseClick()
	{
		if(isCancelShopItems== false)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [3].SetActive(true);
			BuyShopItems [1].SetActive(false);
			BuyShopItems [2].SetActive(false);
			BuyShopItems [0].SetActive (false);
			BuyShopItems [4].SetActive (false);
			BuyShopItemsCounter = 3;
			isCancelShopItems = true;
			shopItemShow = true;
		}
	}
	public void onBuyGrenadeClick()
	{
		
		if(isCancelShopItems== false)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			BuyShopItems [4].SetActive(true);
			BuyShopItems [1].SetActive(false);
			BuyShopItems [2].SetActive(false);
			BuyShopItems [3].SetActive (false);
			BuyShopItems [0].SetActive (false);
			BuyShopItemsCounter = 4;
			isCancelShopItems = true;
			shopItemShow = true;
		}
	}
	
	/// <summary>
	/// The final pointer appears once per run. That needs a medikit confirm since isBackFromAllDemo
	/// was last cleared, an owned MP5, and lastDemoDone still false.
	/// </summary>
	public void onShopItemsCrossClick()
	{
		if(lastDemoDone == false && isBackFromAllDemo == true && PlayerPrefs.GetInt("equippedMP5") ==1)
		{
			lastClickHereDemo.SetActive(true);
			lastHandDemo.SetActive(true);
			lastDemoDone=true;
			isBackFromAllDemo=false;
		}
		backBtnShop.GetComponent<Button>().interactable =true;
		// Closing the medikit dialog at step 5 moves the tutorial to 6.
		if(PlayerPrefs.GetInt("isbackfromsecondmission")==5)
		{
			PlayerPrefs.SetInt("isbackfromsecondmission",6);
		}
		isCancelShopItems = false;
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		// BuyShopItemsConfirmationTexts is indexed with the same i, so it must be at least as long
		// as BuyShopItems. The four result images are hidden on every pass, which resets any
		// earlier purchase outcome.
		for (int i = 0; i < BuyShopItems.Length; i++)
		{
			BuyShopItems[i].SetActive(false);
			BuyShopItemsConfirmationTexts[i].GetComponent<Text>().text = string.Empty;
			purchaseMedikitImgResult.enabled = false;
			purchaseDummyImgResult.enabled = false;
			purchaseScopeImgResult.enabled = false;
			purchaseTimeSlowImgResult.enabled = false;
			BuyShopItemsConfirmationTexts[BuyShopItemsCounter].GetComponent<Animator>().enabled =false;
		}
		shopItemShow = false;
	}
	
	//Mission Level Screens//
	public void onMission1btnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		// Opens the mission 1 panel and moves the tutorial pointer from the mission button to the
		// start button.
		MissionSlcScreens[0].SetActive(true);
		Title.SetActive(false);
		
		// These WeaponBehavior statics carry mission setup into the next scene. Missions 1 to 4
		// use 12, 16, 20 and 20 zombies, and each start resets the index to 0.
		WeaponBehavior.ZombiesLeftCounter = 12;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		isDemoMissionBtnHand = false;
		isDemoMissionStartBtnHand = true;
	}
	
	public void onMission2btnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[1].SetActive(true);
		Title.SetActive(false);
		
		WeaponBehavior.ZombiesLeftCounter = 16;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		// Clears the mission 2 button pointer in Update and moves tutorial step 7 to 8.
		isDemoSecondMissionBtnHandAnim = false;
		
		if(PlayerPrefs.GetInt("isbackfromsecondmission")==7)
		{
			PlayerPrefs.SetInt("isbackfromsecondmission",8);
		}
	}
	
	public void onMission3btnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[2].SetActive(true);
		Title.SetActive(false);
		
		WeaponBehavior.ZombiesLeftCounter = 20;
		WeaponBehavior.lv3layerzombieIndex = 0;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
		// Besides the usual setup, this sets isEscape, so the settings button stays disabled until
		// onMission3ClosebtnClick clears it.
		isEscape=true;
	}
	
	public void onMission4btnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[3].SetActive(true);
		Title.SetActive(false);
		
		WeaponBehavior.ZombiesLeftCounter = 20;
		WeaponBehavior.lv3layerzombieIndex = 0;
		WeaponBehavior.zombieIndex = 0;
		isMissionScreen = true;
	}
	//---------Mission screen Header buttons------------//
	public void onMissionClosebtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[0].SetActive(false);
		Title.SetActive(true);
		isMissionScreen = false;
		// Closing the mission 1 panel also drops the start-button pointer. onMission1btnClick arms
		// it again.
		isDemoMissionStartBtnHand = false;
	}
	
	public void onMission2ClosebtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[1].SetActive(false);
		Title.SetActive(true);
		isMissionScreen = false;
	}
	
	public void onMission3ClosebtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[2].SetActive(false);
		Title.SetActive(true);
		isMissionScreen = false;
		isEscape=false;
	}
	
	public void onMission4ClosebtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		MissionSlcScreens[3].SetActive(false);
		Title.SetActive(true);
		isMissionScreen = false;
	}
	
	public void onMission1StartbtnClick()
	{
		// The mission loads only if the M1911 is owned. Otherwise isDemoFrstMission starts the
		// purchase tutorial, and the mission 1 panel stays open behind it.
		if(PlayerPrefs.GetInt("equippedM1911") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			CanvasLoadingWindow.SetActive(true);		
			PlayerPrefs.SetInt("currentGameLevel", 1);		
			// Loads build index 1 in the background. currentGameLevel is saved first, and the
			// slider starts at the current progress while Update keeps it moving.
			asyncLoadingOperation = Application.LoadLevelAsync(1);
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			isDemoMissionStartBtnHand = false;
			// Setting isDemoStausMission1 to 1 turns off the first-mission menu pointers in Update
			// for good.
			PlayerPrefs.SetInt("isDemoStausMission1",1);
		}
		else
		{
			isDemoFrstMission =true;
		}
		
		isDemoMissionBtnHand = false;
		PlayerPrefs.SetInt ("demoweaponsbtnstatus", 1);
	}
	
	public void onMission2StartbtnClick()
	{
		// Needs the MP5. Without it, isDemoScecondMission starts the MP5 purchase tutorial.
		if(PlayerPrefs.GetInt("equippedMP5") == 1)
		{
			if (MyAudioSettings.soundEffects == 1)
			{
				GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
			}
			
			CanvasLoadingWindow.SetActive(true);		
			PlayerPrefs.SetInt("currentGameLevel", 2);		
			asyncLoadingOperation = Application.LoadLevelAsync(2);
			loadingWindowSlider.value = asyncLoadingOperation.progress;
			
			PlayerPrefs.SetInt("currentweapon",4);
			
			// isDemoMission2status 1 stops the step 1 to 7 tutorial blocks in Update.
			PlayerPrefs.SetInt("isDemoMission2status",1);
		}	
		else
		{
			isDemoScecondMission =true;
		}
		
		// Runs on both paths. Clearing isMissionScreen here lets onWeaponsClick open the weapon
		// screen even though the mission 2 panel is still shown.
		isDemoSecondMissionStartBtnAnim =false;
		demoHands[16].SetActive(false);
		demoHands[17].SetActive(false);
		isMissionScreen = false;
	}
	
	public void onMission3StartbtnClick()
	{
		// Unlike missions 1 and 2, missions 3 and 4 start with no ownership check and save the
		// same currentweapon value of 4 as mission 2.
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		CanvasLoadingWindow.SetActive(true);		
		PlayerPrefs.SetInt("currentGameLevel", 3);		
		asyncLoadingOperation = Application.LoadLevelAsync(3);
		loadingWindowSlider.value = asyncLoadingOperation.progress;
		PlayerPrefs.SetInt("currentweapon",4);
	}
	
	public void onMission4StartbtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		CanvasLoadingWindow.SetActive(true);		
		PlayerPrefs.SetInt("currentGameLevel", 4);		
		asyncLoadingOperation = Application.LoadLevelAsync(4);
		loadingWindowSlider.value = asyncLoadingOperation.progress;
		PlayerPrefs.SetInt("currentweapon",4);
	}
	
	
	
	//BUY CONFIRMATION BUTTONS ON WEAPON SCREEN//
	public void OnBuyWeaponsBtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		// Hides the buy button until the dialog is closed. Each branch shows only the dialog for
		// weaponNum and clears the last result text and animation, so an earlier outcome does not
		// show again.
		buyBtn.SetActive(false);
		
		if (weaponNum == 0)
		{
			
			// Tells Update's first-mission tutorial that the M1911 dialog is open, so the pointer
			// moves from the weapon to confirm. Branch 6 does the same thing for the MP5.
			isBuyM1911HandAnim =true;
			BuyWeaponsItems[0].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[0].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[0].GetComponent<Animator>().enabled =false;
		}
		
		else if(weaponNum == 1)
		{
			BuyWeaponsItems[1].SetActive(true);
			BuyWeaponsItems[0].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[1].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[1].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[1].GetComponent<Animator>().enabled =false;
		}
		
		else if (weaponNum == 2)
		{
			BuyWeaponsItems[2].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[0].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[2].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[2].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[2].GetComponent<Animator>().enabled =false;
		}
		
		else if (weaponNum == 3)
		{
			BuyWeaponsItems[3].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[0].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[3].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[3].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[3].GetComponent<Animator>().enabled =false;
		}
		
		else if (weaponNum == 4)
		{
			BuyWeaponsItems[4].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[0].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[4].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[4].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[4].GetComponent<Animator>().enabled =false;
		}
		else if (weaponNum == 5)
		{
			BuyWeaponsItems[5].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[0].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[5].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[5].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[5].GetComponent<Animator>().enabled =false;
		}
		
		else if (weaponNum == 6)
		{
			isBuyMP5HandAnim =true;
			BuyWeaponsItems[6].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[0].SetActive (false);
			BuyWeaponsItems[7].SetActive (false);
			BuyWeaponsConfirmationTexts[6].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[6].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[6].GetComponent<Animator>().enabled =false;
		}
		
		else if (weaponNum == 7)
		{
			BuyWeaponsItems[7].SetActive(true);
			BuyWeaponsItems[1].SetActive(false);
			BuyWeaponsItems[2].SetActive(false);
			BuyWeaponsItems[3].SetActive (false);
			BuyWeaponsItems[4].SetActive (false);
			BuyWeaponsItems[5].SetActive (false);
			BuyWeaponsItems[6].SetActive (false);
			BuyWeaponsItems[0].SetActive (false);
			BuyWeaponsConfirmationTexts[7].GetComponent<Text>().text = string.Empty;
			BuyWeaponsConfirmationTexts[7].GetComponentInChildren<Image>().enabled =false;
			BuyWeaponsConfirmationTexts[7].GetComponent<Animator>().enabled =false;
		}
		
		weaponItemShow = true;
	}
	
	public void OnBuyWeaponscloseBtnClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		buyBtn.SetActive(true);
		// Clears both dialog flags and the confirm-result pointers 20 and 21, and moves the
		// tutorial from the confirm stage to the back-button stage.
		isBuyM1911HandAnim =false;
		isBuyMP5HandAnim =false;
		BuyWeaponsItems[7].SetActive(false);
		BuyWeaponsItems[1].SetActive(false);
		BuyWeaponsItems[2].SetActive(false);
		BuyWeaponsItems[3].SetActive (false);
		BuyWeaponsItems[4].SetActive (false);
		BuyWeaponsItems[5].SetActive (false);
		BuyWeaponsItems[6].SetActive (false);
		BuyWeaponsItems[0].SetActive (false);
		isDemoCancelConfirmDialog = false;
		isDemobackButtonHand = true;
		demoHands[20].SetActive(false);
		demoHands[21].SetActive(false);
		if(PlayerPrefs.GetInt("equippedMP5") == 1 && PlayerPrefs.GetInt("isbackfromsecondmission") == 0)
		{
			// This is the entry into the second-mission tutorial chain: the first close of the
			// weapon buy dialog while the MP5 is owned sets step 1.
			PlayerPrefs.SetInt("isbackfromsecondmission",1);
		}
		
		weaponItemShow = false;
	}
	
	//BUY CONFIRMATION BUTTONS ON SHOP SCREEN//
	public void OnBuyConfirmationItemsClick()
	{
		// Gold prices: medikit 5, zoom 5, time slow 7, dummy corpse 10, grenade 10. For example,
		// with 12 gold a time slow leaves 5, and a second time slow then fails because 5 is less
		// than 7.
		if(BuyShopItemsCounter == 0)
		{
			purchaseMedikitImgResult.enabled = true;
			// The first medikit confirm in this object's lifetime arms isBackFromAllDemo, whether
			// or not the purchase succeeds, so closing the dialog can show the final pointer.
			if(medikitFirstTime == false)
			{
				medikitFirstTime = true;
				isBackFromAllDemo = true;
			}
			
			if(PlayerPrefs.GetInt("totalGameGold") >= 5)
			{
				BuyShopItemsConfirmationTexts[0].GetComponent<Text>().text = "SUCCESSFULL";
				// Each success switches the label between green and white, so repeating the same
				// result still changes the label. Failures switch between black and a dark red in
				// the same way.
				if(BuyShopItemsConfirmationTexts[0].GetComponent<Text>().color == Color.green)
				{
					BuyShopItemsConfirmationTexts[0].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyShopItemsConfirmationTexts[0].GetComponent<Text>().color = Color.green;
				}
				
				BuyShopItemsConfirmationTexts[0].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
				PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") - 5);
				medikitCount ++;
				PlayerPrefs.SetInt ("MedikitCounter", PlayerPrefs.GetInt ("MedikitCounter") + 1);
				PlayerPrefs.SetInt ("MedikitPurchase", 1);
				purchaseMedikitImgResult.sprite = purchaseDoneImge;
				
			}
			else
			{
				if(BuyShopItemsConfirmationTexts[0].GetComponent<Text>().color == Color.black)
				{
					BuyShopItemsConfirmationTexts[0].GetComponent<Text>().color = new Color32(90,0,0,255);
				}
				else
				{
					BuyShopItemsConfirmationTexts[0].GetComponent<Text>().color = Color.black;
				}
				BuyShopItemsConfirmationTexts[0].GetComponent<Text>().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts[0].GetComponentInChildren<Image>().enabled =true;
				IsImageState = false;
				purchaseMedikitImgResult.sprite = purchaseErrorImg;
			}
			// Turning the Animator on again replays the result animation. The tutorial moves from
			// 4 to 5 on any medikit confirm, even one that fails for lack of gold.
			BuyShopItemsConfirmationTexts[0].GetComponent<Animator>().enabled =true;
			if(PlayerPrefs.GetInt("isbackfromsecondmission")==4)
			{
				PlayerPrefs.SetInt("isbackfromsecondmission",5);
			}
		}
		
		else if(BuyShopItemsCounter == 1)
		{
			purchaseScopeImgResult.enabled = true;
			if(PlayerPrefs.GetInt("totalGameGold") >= 5)
			{
				BuyShopItemsConfirmationTexts[1].GetComponent<Text>().text = "SUCCESSFULL";
				if(BuyShopItemsConfirmationTexts[1].GetComponent<Text>().color == Color.green)
				{
					BuyShopItemsConfirmationTexts[1].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyShopItemsConfirmationTexts[1].GetComponent<Text>().color = Color.green;
				}
				BuyShopItemsConfirmationTexts[1].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
				PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") - 5);
				PlayerPrefs.SetInt ("ScopeCounter", PlayerPrefs.GetInt ("ScopeCounter") + 1);
				PlayerPrefs.SetInt ("ScopePurchase", 1);
				purchaseScopeImgResult.sprite = purchaseDoneImge;
			}
			else
			{
				if(BuyShopItemsConfirmationTexts[1].GetComponent<Text>().color == Color.black)
				{
					BuyShopItemsConfirmationTexts[1].GetComponent<Text>().color = new Color32(90,0,0,255);
				}
				else
				{
					BuyShopItemsConfirmationTexts[1].GetComponent<Text>().color = Color.black;
				}
				BuyShopItemsConfirmationTexts[1].GetComponent<Text>().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts[1].GetComponentInChildren<Image>().enabled =true;
				IsImageState = false;
				purchaseScopeImgResult.sprite = purchaseErrorImg;
			}
			BuyShopItemsConfirmationTexts[1].GetComponent<Animator>().enabled =true;
		}
		
		else if(BuyShopItemsCounter == 2)
		{
			purchaseTimeSlowImgResult.enabled = true;
			
			if(PlayerPrefs.GetInt("totalGameGold") >= 7)
			{
				BuyShopItemsConfirmationTexts[2].GetComponent<Text>().text = "SUCCESSFULL";
				if(BuyShopItemsConfirmationTexts[2].GetComponent<Text>().color == Color.green)
				{
					BuyShopItemsConfirmationTexts[2].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyShopItemsConfirmationTexts[2].GetComponent<Text>().color = Color.green;
				}
				BuyShopItemsConfirmationTexts[2].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
				PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") - 7);
				PlayerPrefs.SetInt ("TimeSlowCounter", PlayerPrefs.GetInt ("TimeSlowCounter") + 1);
				PlayerPrefs.SetInt ("TimeSlowPurchase", 1);
				purchaseTimeSlowImgResult.sprite = purchaseDoneImge;
			}
			else
			{
				if(BuyShopItemsConfirmationTexts[2].GetComponent<Text>().color == Color.black)
				{
					BuyShopItemsConfirmationTexts[2].GetComponent<Text>().color = new Color32(90,0,0,255);
				}
				else
				{
					BuyShopItemsConfirmationTexts[2].GetComponent<Text>().color = Color.black;
				}
				BuyShopItemsConfirmationTexts[2].GetComponent<Text>().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts[2].GetComponentInChildren<Image>().enabled =true;
				IsImageState = false;
				purchaseTimeSlowImgResult.sprite = purchaseErrorImg;
			}
			BuyShopItemsConfirmationTexts[2].GetComponent<Animator>().enabled =true;
		}
		
		else if(BuyShopItemsCounter == 3)
		{
			purchaseDummyImgResult.enabled = true;
			
			if(PlayerPrefs.GetInt("totalGameGold") >= 10)
			{
				BuyShopItemsConfirmationTexts[3].GetComponent<Text>().text = "SUCCESSFULL";
				if(BuyShopItemsConfirmationTexts[3].GetComponent<Text>().color == Color.green)
				{
					BuyShopItemsConfirmationTexts[3].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyShopItemsConfirmationTexts[3].GetComponent<Text>().color = Color.green;
				}
				BuyShopItemsConfirmationTexts[3].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
				PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") - 10);
				PlayerPrefs.SetInt ("DummyCounter", PlayerPrefs.GetInt ("DummyCounter") + 1);
				PlayerPrefs.SetInt ("DummyPurchase", 1);
				purchaseDummyImgResult.sprite = purchaseDoneImge;
			}
			else
			{
				if(BuyShopItemsConfirmationTexts[3].GetComponent<Text>().color == Color.black)
				{
					BuyShopItemsConfirmationTexts[3].GetComponent<Text>().color = new Color32(90,0,0,255);
				}
				else
				{
					BuyShopItemsConfirmationTexts[3].GetComponent<Text>().color = Color.black;
				}
				BuyShopItemsConfirmationTexts[3].GetComponent<Text>().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts[3].GetComponentInChildren<Image>().enabled =true;
				IsImageState = false;
				purchaseDummyImgResult.sprite = purchaseErrorImg;
			}
			BuyShopItemsConfirmationTexts[3].GetComponent<Animator>().enabled =true;
		}
		
		else if(BuyShopItemsCounter == 4)
		{
			if(PlayerPrefs.GetInt("totalGameGold") >= 10)
			{
				BuyShopItemsConfirmationTexts[4].GetComponent<Text>().text = "SUCCESSFULL";
				if(BuyShopItemsConfirmationTexts[4].GetComponent<Text>().color == Color.green)
				{
					BuyShopItemsConfirmationTexts[4].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyShopItemsConfirmationTexts[4].GetComponent<Text>().color = Color.green;
				}
				BuyShopItemsConfirmationTexts[4].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
				PlayerPrefs.SetInt("totalGameGold", PlayerPrefs.GetInt("totalGameGold") - 10);
				purchaseMedikitImgResult.sprite = purchaseDoneImge;
			}
			else
			{
				if(BuyShopItemsConfirmationTexts[4].GetComponent<Text>().color == Color.black)
				{
					BuyShopItemsConfirmationTexts[4].GetComponent<Text>().color = new Color32(90,0,0,255);
				}
				else
				{
					BuyShopItemsConfirmationTexts[4].GetComponent<Text>().color = Color.black;
				}
				BuyShopItemsConfirmationTexts[4].GetComponent<Text>().text = "NOT ENOUGH GOLD";
				BuyShopItemsConfirmationTexts[4].GetComponentInChildren<Image>().enabled =true;
				IsImageState = false;
				purchaseMedikitImgResult.sprite = purchaseErrorImg;
			}
			BuyShopItemsConfirmationTexts[4].GetComponent<Animator>().enabled =true;
		}
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
	}
	
	//BUY CONFIRMATION BUTTONS ON WEAPON SCREEN//
	public void OnBuyConfirmationWeaponsClick()
	{
		if (MyAudioSettings.soundEffects == 1)
		{
			GetComponent <AudioSource> ().PlayOneShot (clickSound, 10f);
		}
		
		// Cash prices by weaponNum: 200, 100000, 3000, 4000, 1500, 300, 600 and 30000. For
		// example, with 3500 cash an AK47 leaves 500, and a sniper then fails. An owned weapon
		// shows "ALREADY EQUIPPED" and costs nothing.
		if (weaponNum == 0)
		{
			isBuyM1911HandAnim =false;
			
			demoHands[2].SetActive(false);
			demoHands[3].SetActive(false);
			
			demoHands[11].SetActive(false);
			
			if(PlayerPrefs.GetInt("equippedM1911") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 200)
				{
					BuyWeaponsConfirmationTexts[0].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color = Color.green;
					}
					IsImageState = true;
					PlayerPrefs.SetInt("equippedM1911",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 200);
					
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[0].GetComponent<Text>().text = "NOT ENOUGH CASH";
					IsImageState = false;
					
				}
				// Any M1911 confirm while it is not owned, successful or not, ends the
				// first-mission purchase stage and moves on to the close-dialog pointer.
				isDemoFrstMission = false;
				isDemoCancelConfirmDialog = true;
			}
			else
			{
				BuyWeaponsConfirmationTexts[0].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[0].GetComponent<Text>().color = Color.green;
				}
				IsImageState = true;
				EquipedItems[0].SetActive(false);
			}
			
			BuyWeaponsConfirmationTexts[0].GetComponent<Animator>().enabled =true;
			
		}
		
		else if(weaponNum == 1)
		{
			if(PlayerPrefs.GetInt("equippedKnife") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 100000)
				{
					BuyWeaponsConfirmationTexts[1].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[1].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedKnife",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 100000);
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[1].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[1].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				BuyWeaponsConfirmationTexts[1].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[1].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[1].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[1].GetComponent<Animator>().enabled =true;
		}
		
		else if (weaponNum == 2)
		{
			if(PlayerPrefs.GetInt("equippedAK47") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 3000)
				{
					BuyWeaponsConfirmationTexts[2].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[2].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedAK47",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 3000);
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[2].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[2].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				BuyWeaponsConfirmationTexts[2].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[2].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[2].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[2].GetComponent<Animator>().enabled =true;
		}
		
		else if (weaponNum == 3)
		{
			if(PlayerPrefs.GetInt("equippedSnipperGun") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 4000)
				{
					BuyWeaponsConfirmationTexts[3].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[3].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedSnipperGun",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 4000);
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[3].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[3].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				BuyWeaponsConfirmationTexts[3].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[3].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[3].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[3].GetComponent<Animator>().enabled =true;
		}
		
		else if (weaponNum == 4)
		{
			if(PlayerPrefs.GetInt("equippedShotGun") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 1500)
				{
					BuyWeaponsConfirmationTexts[4].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[4].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedShotGun",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 1500);
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[4].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[4].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				BuyWeaponsConfirmationTexts[4].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[4].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[4].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[4].GetComponent<Animator>().enabled =true;
		}
		else if (weaponNum == 5)
		{
			if(PlayerPrefs.GetInt("equippedKatanaSword") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 300)
				{
					BuyWeaponsConfirmationTexts[5].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[5].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedKatanaSword",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 300);
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[5].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[5].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				BuyWeaponsConfirmationTexts[5].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[5].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[5].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[5].GetComponent<Animator>().enabled =true;
			
		}
		
		else if (weaponNum == 6)
		{
			demoHands[2].SetActive(false);
			demoHands[3].SetActive(false);
			
			if(PlayerPrefs.GetInt("equippedMP5") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 600)
				{
					BuyWeaponsConfirmationTexts[6].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[6].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedMP5",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 600);
					// A successful MP5 purchase swaps the buy pointers for the close-dialog
					// pointers, enables the dialog's close button and the four header buttons
					// again, and leads into tutorial step 1 on close.
					demoHands[18].SetActive(false);
					demoHands[19].SetActive(false);
					demoHands[20].SetActive(true);
					demoHands[21].SetActive(true);
					
					crossBtnOfBuyMP5.GetComponent<Button>().interactable =true;
					
					equipForMission2Damo.GetComponent<Button>().interactable =true;
					weaponForMission2Damo.GetComponent<Button>().interactable =true;
					shopForMission2Damo.GetComponent<Button>().interactable =true;
					profileForMission2Damo.GetComponent<Button>().interactable =true;
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[6].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[6].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				// Clearing the flag hides the MP5 confirm pointer in Update when the MP5 is
				// already owned.
				isBuyMP5HandAnim = false;
				BuyWeaponsConfirmationTexts[6].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[6].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[6].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[6].GetComponent<Animator>().enabled =true;
		}
		else if (weaponNum == 7)
		{
			if(PlayerPrefs.GetInt("equippedMP4") == 0)
			{
				if(PlayerPrefs.GetInt("totalGameCash") >= 30000)
				{
					BuyWeaponsConfirmationTexts[7].GetComponent<Text>().text = "SUCCESSFULL";
					if(BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color == Color.green)
					{
						BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color = Color.white;
					}
					else
					{
						BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color = Color.green;
					}
					BuyWeaponsConfirmationTexts[7].GetComponentInChildren<Image>().enabled =true;
					IsImageState = true;
					PlayerPrefs.SetInt("equippedMP4",1);
					PlayerPrefs.SetInt("totalGameCash", PlayerPrefs.GetInt("totalGameCash") - 30000);
				}
				else
				{
					if(BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color == Color.black)
					{
						BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color = new Color32(90,0,0,255);
					}
					else
					{
						BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color = Color.black;
					}
					BuyWeaponsConfirmationTexts[7].GetComponent<Text>().text = "NOT ENOUGH CASH";
					BuyWeaponsConfirmationTexts[7].GetComponentInChildren<Image>().enabled =true;
					IsImageState = false;
				}
			}
			else
			{
				BuyWeaponsConfirmationTexts[7].GetComponent<Text>().text = "ALREADY EQUIPPED";
				if(BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color == Color.green)
				{
					BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color = Color.white;
				}
				else
				{
					BuyWeaponsConfirmationTexts[7].GetComponent<Text>().color = Color.green;
				}
				BuyWeaponsConfirmationTexts[7].GetComponentInChildren<Image>().enabled =true;
				IsImageState = true;
			}
			BuyWeaponsConfirmationTexts[7].GetComponent<Animator>().enabled =true;
		}
		
	}
	
	// CREDITS BUTTONS ON HEADER // 
	public void moreButtonClicked()
	{
		// Opens an external store listing with Application.OpenURL.
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	
	void Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
	
}
