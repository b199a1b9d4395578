/*
 * Runs the main loop of a tap-driven city game as one Unity component. Awake caches scene objects
 * by name, loads saved state, and spawns walking people and obstacles. Each frame, Update turns a
 * tap into a hit on the obstacle at trashList[CurrentObstacle] and refreshes every counter, while
 * FixedUpdate lands automatic hits when building levels give passive damage and no tap is recent.
 * Progress lives in static fields, with building and people levels held as numeric strings. Saving
 * writes SaveData.current.data1 when CoreManager.saveModeAvabile is set and PlayerPrefs otherwise,
 * and popups open and close through bool flags and iTween animations.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine.UI;
using DateTime = System.DateTime;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using Facebook;
using Facebook.MiniJSON;
using System.Collections.Generic;

public class Playermanager : MonoBehaviour {
	
	/// <summary>
	/// Text objects found by name in Awake; TouchControl rewrites their Text component every frame.
	/// </summary>
	GameObject cointText;
	GameObject peopleText;
	GameObject daimondText;
	GameObject coincollText;
	GameObject clickcollText;
	GameObject upgradecollText;
	GameObject tapsText;
	GameObject TaxTextUser;
	/// <summary>
	/// Popup roots found in Awake and hidden there; the toggle methods below show them again
	/// through these cached references.
	/// </summary>
	GameObject popup_off;
	GameObject popup_video;
	GameObject popup_credit;
	GameObject popup_getrewad;
	GameObject popup_aftervideo;
	GameObject popup_htp;
	
	/// <summary>
	/// Shared backdrop shown behind most popups; each close path of those popups hides it again.
	/// </summary>
	public GameObject popup_bg;
	public GameObject bg_profil;
	
	public GameObject pop_rate;
	public GameObject pop_fb;
	public Text miniName;
	public Text menuName;
	public Text daysPlay;
	
	public Text traceTouch;
	public Text versionApps;
	
	/// <summary>
	/// True while the shop panel is open. Taps and automatic hits on obstacles are ignored while
	/// this or settingmenu2 is true. Awake starts it false.
	/// </summary>
	public bool menu = true;
	public bool settingmenu = true;
	/// <summary>
	/// True while the settings page (menuPage) is open; set by onClickMenuBtn and
	/// onClickMenuAudioBtn and cleared by ForceCloseMenu.
	/// </summary>
	public bool settingmenu2 = true;
	GameObject panel;
	GameObject menuPage;
	GameObject settingMenu;
	RectTransform rectCanvas;
	RectTransform rectPanel;

	/// <summary>
	/// Counts taps since Start, which resets it to zero.
	/// </summary>
	public int _point;
	
	float panelY;
	public bool popInfo = false;
	public GameObject trash;
	public GameObject lobang;

	public GameObject peoplesObject;
	public GameObject kios;
	public GameObject parkiran;
	public GameObject demo;
	public GameObject loadings;
	public GameObject fireworks;

	public GameObject mtrtrain;
	public GameObject train;
	public GameObject rel;
	public GameObject plane;

	public Text Traces;


	//save load global variabel
	public static bool sound_on = true;
	public static bool soundEffect_on = true;

	/// <summary>
	/// Coin count shown on screen. It steps toward currentCoin in updateCoinDisplay, so it can lag
	/// behind the real balance.
	/// </summary>
	public static int Coints = 0;
	public static int Click = 0;
	public static int Upgrade = 0;
	public static int PowerTap = 1;

	/// <summary>
	/// Total population from updatePopulation. It feeds playerAtk, the balloon bonus and the
	/// leaderboard score.
	/// </summary>
	public static int peoples = 1;

	/// <summary>
	/// Shown diamond count, stepping toward currentDiamond.
	/// </summary>
	public static int daimons = 0;

	/// <summary>
	/// Shown population, stepping toward currentPeople.
	/// </summary>
	public static int txtpeoples = 0;

	//trash manager

	public static List<GameObject> trashList = new List<GameObject>();
	public static List<GameObject> lobangList = new List<GameObject>();
	public static List<GameObject> fireWorksList = new List<GameObject>();
	/// <summary>
	/// Index of the obstacle that every hit goes to; changeTarget advances it and wraps to 0 after
	/// the last entry.
	/// </summary>
	public static int CurrentObstacle = 0;
	public static int MaxObstacle = 3;

	/// <summary>
	/// Last tax bonus computed by getTaxBonus, which overwrites it on each call.
	/// </summary>
	public static int MaxBonus = 0;

	/// <summary>
	/// Real coin balance: rewards add here and saves write it, while Coints is only its display.
	/// </summary>
	public static int currentCoin = 0;
	public static int currentPeople =0;
	public static int currentDiamond = 0;
	/// <summary>
	/// Running total of coins earned, saved apart from the balance.
	/// </summary>
	public static int  collectCoin = 0;

	 /// <summary>
	 /// Number of obstacles cleared; saved, and used for the achievement bands in CekArchivment.
	 /// </summary>
	 public static int destroy_obstacle_game = 0;
	public static int currentObstacleRespawn = 0;
	// trash manager


	public static string rumahrtLvl = "0";
	public static string containersampahLvl = "0";
	public static string poskamblingLvl = "0";
	public static string posyanduLvl = "0";
	public static string rumahrwLvl = "0";
	public static string puskesmasLvl = "0";
	public static string rambujalanLvl = "0";
	public static string apotekLvl = "0";
	public static string tamankotaLvl = "0";
	public static string pasarlokalLvl = "0";
	public static string sekolahLvl = "0";
	public static string rumahsakitLvl = "0";
	public static string gedungperkantoranLvl = "0";
	public static string lapanganserbagunaLvl = "0";
	public static string karangtarunaLvl = "0";
	public static string haltebisLvl = "0";
	public static string airportLvl = "0";
	public static string museumLvl = "0";
	public static string stasiunkeretaLvl = "0";
	public static string stasiunMRTLvl = "0";

	public static string pendudukLvl = "0";
	public static string karyawanLvl = "0";
	public static string keluargaLvl = "0";
	public static string staffLvl = "0";
	public static string satpamLvl = "0";
	public static string dinaskebersihanLvl = "0";
	public static string lurahLvl = "0";
	public static string polisiLvl = "0";
	public static string walikotaLvl = "0";
	public static string gubenurLvl = "0";
	public static string balaikotaLvl = "0";
	public static string prjLvl = "0";
	public static string gedungdprLvl = "0";
	public static string monasLvl = "0";



	/// <summary>
	/// Seconds until the offline tax is ready, as text, set in saveState and updateData; "0" when
	/// no tax building is built. Reminders use it in seconds, and loadState divides it by 60 to get
	/// minutes.
	/// </summary>
	public static string TaxTime = "0";
	/// <summary>
	/// Parsed to int and passed to generateObstacle as the highest obstacle type, so it must stay
	/// between 0 and 4.
	/// </summary>
	public static string LandPermit = "0";
	
	/// <summary>
	/// Count of days the game was opened on a new date, raised in loadState.
	/// </summary>
	public static string PlayDay = "0";
	/// <summary>
	/// "1" while a watched video's reward is still owed, so the reward survives a quit; set back to
	/// "0" when the reward is paid.
	/// </summary>
	public static string WatchVid = "0";
	/// <summary>
	/// Activation stamp of the PRJ effect, written by ActivarePRJ as
	/// day-&gt;month-&gt;year-&gt;hour-&gt;minute, or "0" when inactive.
	/// </summary>
	public static string dateActivate = string.Empty;

	/// <summary>
	/// Recent tap count. Taps raise it, delayTouch lowers it once maxInt runs out, and FixedUpdate
	/// only auto-hits while it is below 1.
	/// </summary>
	static int tabTouch = 0;
	static int idsObstacle = 0;
	/// <summary>
	/// Fingers currently down on Android: raised when a touch begins and lowered when it ends.
	/// </summary>
	public static float touchActive = 0;
	public static float getTabCount = 0;
	/// <summary>
	/// Cleared by CallVideo; callVidPop opens the balloon video popup only while this is true.
	/// </summary>
	public static bool videoPopAvabile = true;
	public static bool adsmode = false;
	/// <summary>
	/// Set by the authenticate callbacks in this class. Achievements and cloud saves check it
	/// together with CoreManager.googlePlayGamesLogin.
	/// </summary>
	public static bool googlePlayGamesLogin = false;
	/// <summary>
	/// While true, playerPop adds playerAtk to the passive damage and fireworks are shown.
	/// CekActivatePrj turns it off once the window has passed.
	/// </summary>
	public static bool efekPRJ = false;
	/// <summary>
	/// False while the offline tax popup is open; getBonus sets it once the tax is paid.
	/// </summary>
	public static bool offTaxGet = false;

	public string leaderBoardID_googleplaygames = "YOUR_LEADERBOARD_ID";
	public string _urlApps = "https://play.google.com/store/apps/details?id=com.weldebex.minipolis";




	//save load global variabel


	GameObject listItem;

	GameObject hpText;
	GameObject canvas;
	public GameObject coin;

	public AudioSource sourceAudio;
	public AudioSource buttonAudioSrc;

	/// <summary>
	/// Every object here is found with GameObject.Find, which only returns active objects, so all
	/// of them must be active in the scene at load. They are deactivated further down and reached
	/// later through the cached fields. The shop panel and menu page start at scale 0.6 and world y
	/// -15, and each popup is centred in its parent.
	/// </summary>
	void Awake(){
		
		panel = GameObject.Find("TabParent");
		menuPage = GameObject.Find("Menupage");
		popup_off = GameObject.Find("Pop_OFF");
		popup_video = GameObject.Find("Pop_video");
		popup_credit = GameObject.Find("Pop_credit");
		popup_aftervideo = GameObject.Find("Pop_videoafter");
		popup_htp = GameObject.Find ("Pop_htp");
		
		panel.transform.localScale = new Vector3(0.6f,0.6f,0f);
		menuPage.transform.localScale = new Vector3(0.6f,0.6f,0f);
		panel.transform.position = new Vector3(0,-15,0);
		menuPage.transform.position = new Vector3(0,-15,0);
		popup_off.transform.localPosition = new Vector3(0,0,0);
		popup_video.transform.localPosition = new Vector3(0,0,0);
		popup_credit.transform.localPosition = new Vector3(0,0,0);
		popup_aftervideo.transform.localPosition = new Vector3(0,0,0);
		popup_htp.transform.localPosition = new Vector3(0,0,0);
		loadings.transform.localPosition = new Vector3(0,0,0);
		pop_rate.transform.localPosition = new Vector3(0,0,0);
		pop_fb.transform.localPosition = new Vector3(0,0,0);
		panelY = panel.transform.position.y;
		
		
		rectCanvas = GameObject.Find("UI_Game").GetComponent<RectTransform>();
		rectPanel = panel.GetComponent<RectTransform>();
		
		 cointText = GameObject.Find("Coin_txt"); 
		 peopleText = GameObject.Find("People_txt"); 
		 daimondText = GameObject.Find("Daimond_txt"); 
		 coincollText = GameObject.Find("coincoll");
		 clickcollText = GameObject.Find("clickcoll"); 
		 upgradecollText = GameObject.Find("upgradecoll"); 
		 tapsText = GameObject.Find("pops");
		 TaxTextUser = GameObject.Find("taxuser");
		
		listItem = GameObject.Find("List");
		
		canvas = GameObject.Find("UI_Game");
		
		hpText = GameObject.Find("trash_hp");
		
		menu = false;
		settingmenu2 = false;
		panel.SetActive(false);
		menuPage.SetActive(false);
		popup_off.SetActive(false);
		popup_video.SetActive(false);
		popup_credit.SetActive(false);
		popup_aftervideo.SetActive(false);
		popup_htp.SetActive (false);
		popup_bg.transform.localPosition = new Vector3(0,0,0);
		bg_profil.transform.localPosition = new Vector3(0,0,0);
		bg_profil.SetActive(false);
		popup_bg.SetActive(false);
		loadings.SetActive(false);
		pop_rate.SetActive(false);
		pop_fb.SetActive(false);
		//dynamic train
		train.SetActive(false);
		mtrtrain.SetActive(false);
		rel.SetActive(false);
		plane.SetActive(false);
		rel.transform.localScale = Vector3.zero;

		//dynamic instance
		Vector2 TopRight = Camera.main.ScreenToViewportPoint(rectCanvas.transform.position);
		

		
		// Order matters here: loadState needs listItem, found above, and it sets the level fields
		// and LandPermit that generatePeople and generateObstacle then read.
		ClearNotification ();
		loadState();
		
		generatePeople();
		
		generateObstacle(int.Parse(LandPermit));

		// For "12345" the five-digit branch returns "12.345".
		Debug.Log("convert "+formatTextCoinDisplay("12345"));
		countAds = 0;
	}
	//dynamic save load
	void addCloud(){
		GameObject BG = GameObject.Find("BG");
		for(int c = 0 ; c <2 ; c++){
			for(int i = 0 ; i < listCloud.Count ; i++){
				GameObject g = (GameObject)Instantiate(listCloud[i],listCloud[i].transform.position, Quaternion.identity);
				g.transform.parent = BG.transform;
			}

		}
	}

	/// <summary>
	/// Set when a video reward is pending, either by CallVideo or by loadState when WatchVid is
	/// "1", and cleared when openClosePopAftervideo pays it. While it is true, loadState does not
	/// show the offline tax popup.
	/// </summary>
	public bool videoViewmode = false;
	
	/// <summary>
	/// Walking figures. Each figure's idPeople equals its index here, which is how CekLocation
	/// finds a tapped figure again.
	/// </summary>
	public List<GameObject> listCloud;
	public List<GameObject> listPeople;
	public static GameObject Loading_go;

	/// <summary>
	/// Start runs after every Awake. It sets up the Play Games platform once per scene load and
	/// opens the how-to-play popup when CoreManager.newGamesCondition is true.
	/// </summary>
	void Start () {		

		_point = 0;
		ActivateGameServices();
		versionApps.text = CoreManager.versionApps;
		
		if(CoreManager.newGamesCondition){
			openCloseHTP ();
		}
	}
	
	/// <summary>
	/// Spawns twenty coin effects at (0,3,0) under the canvas and starts each one's offTax motion,
	/// handing it the canvas rectangle.
	/// </summary>
	void testtaxcoin(){
		for(int v = 0 ; v < 20 ; v++){
			GameObject c = (GameObject)Instantiate(coin, new Vector3(0,3,0), Quaternion.identity);
			c.transform.parent = canvas.transform;
			CoinManager crs = c.GetComponent<CoinManager>();
			crs.maincam = Camera.main;
			crs.offTax(canvas.GetComponent<RectTransform>());
		}
	}
	
	/// <summary>
	/// While true, updateCoinDisplay lets the shown coin count climb toward currentCoin; while
	/// false, a lower shown count stays where it is.
	/// </summary>
	bool updateText = false;
	// Update is called once per frame
	void Update () {

		// Input is read before delayTouch, so a touch that begins this frame has already reset
		// maxInt when the countdown runs.
		TouchControl();
		delayTouch();
		
	}

	/// <summary>
	/// Gives a grace time after the last tap, then drains tabTouch by 4 per frame. A tabTouch of 7
	/// goes to 3, then -1, then 0, and from the -1 frame on FixedUpdate may auto-hit again.
	/// </summary>
	void delayTouch(){
		if(maxInt > 0){
			maxInt -= Time.deltaTime;
		}
		else{
			if(tabTouch > 1){
				tabTouch -= 4;
			}
			else{
				tabTouch = 0;
			}
		}
	}

	void TouchControl(){
		// Only the Windows editor (mouse) and Android (touch) read input. Other platforms still
		// refresh the texts below but take no taps.
		if(Application.platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				CekTouchMouse();
			}
			else if(Input.GetMouseButtonUp(0)){
			}
		}
		else if(Application.platform == RuntimePlatform.Android){
			foreach(Touch touch in Input.touches){
				// tapCount is written for every touch in the loop, so the last touch listed
				// decides tabTouch.
				tabTouch = touch.tapCount;
				if(touch.phase == TouchPhase.Began){
					maxInt = 0.5f; //每tab時的最大反應時間
					// Hits use the position of the last entry in Input.touches.
					CekTouch(Input.GetTouch(Input.touchCount-1).position);
				}
				if(touch.phase == TouchPhase.Ended){
					
					CekTouchEnd(Input.GetTouch(Input.touchCount-1).position);
				}
			}
		}
		// The display catch-up runs before the texts are written, so they show this frame's
		// values.
		updateCoinDisplay();
		cointText.GetComponent<Text>().text = formatTextCoinDisplay(Coints.ToString());
		coincollText.GetComponent<Text>().text = formatTextCoinDisplay(collectCoin.ToString());
		clickcollText.GetComponent<Text>().text = formatTextCoinDisplay(Click.ToString());
		upgradecollText.GetComponent<Text>().text = Upgrade.ToString();
		peopleText.GetComponent<Text>().text = formatTextCoinDisplay(txtpeoples.ToString());
		daimondText.GetComponent<Text>().text = formatTextCoinDisplay(daimons.ToString());
		// Tap damage and tax are recomputed every frame, and getTaxBonus also refreshes MaxBonus
		// as it runs.
		tapsText.GetComponent<Text>().text = playerAtk().ToString();
		TaxTextUser.GetComponent<Text>().text = getTaxBonus().ToString();
		
		getTabCount = tabTouch;
		// Debug readout of the tap count, fingers down and the current obstacle index.
		traceTouch.text = "tab touch : "+getTabCount+",touchActive : "+touchActive+" ,target: "+CurrentObstacle;
	}

	/// <summary>
	/// Shortens a whole-number string for display. Three digits or fewer print as the number. Four
	/// and five digits get a dot after the leading one or two digits. Six or more digits are
	/// divided by powers of 1000 chosen by length, given a K, M, B or later suffix, and cut to two
	/// decimals. Callers pass int.ToString values, so at most ten digits, which reach only the K, M
	/// and B branches.
	/// </summary>
	public static string formatTextCoinDisplay(string coins){
		string result = string.Empty;
		string a = coins;
		string b = string.Empty;

		int count = 0;
		char[] chars = a.ToCharArray();
		// float.Parse requires numeric text; the branch is chosen from the string length, not from
		// the parsed value.
		float temp = float.Parse(coins);

		if(a.Length > 5){
			// Length 6 divides by 1000 and adds K; lengths 7 to 9 divide by 1,000,000 and add M;
			// each later band is three digits longer and divides by another 1000.
			if(a.Length < 7){
				b = "K";
				temp /= getRangeDecimalCount(1);
				count = 7;
			}
			else if(a.Length < 10){
				b = "M";
				temp /= getRangeDecimalCount(2);
				count = 10;
			}
			else if(a.Length < 13){
				b = "B";
				temp /= getRangeDecimalCount(3);
				count = 13;
			}
			else if(a.Length < 16){
				b = "T";
				temp /= getRangeDecimalCount(4);
				count = 16;
			}
			else if(a.Length < 19){
				b = "Q";
				temp /= getRangeDecimalCount(5);
				count = 19;
			}
			else if(a.Length < 22){
				b = "P";
				temp /= getRangeDecimalCount(6);
				count = 22;
			}
			else if(a.Length < 25){
				b = "H";
				temp /= getRangeDecimalCount(7);
				count = 25;
			}
			else if(a.Length < 28){
				b = "S";
				temp /= getRangeDecimalCount(8);
				count = 28;
			}
			string coinss = temp.ToString();
			// Keeps two digits after the dot. For example, 1234567 becomes 1.234567, is cut at the
			// dot's index plus 3 to "1.23", and shows as "1.23M"; 123456 becomes "123.456", then
			// "123.45K".
			if(coinss.Length > 6){
				int indxsD = coinss.IndexOf(".");
				coinss = coinss.Remove(indxsD+3);

			}
			result = coinss+b;
		}
		else if(chars.Length == 4){
			// "1234" becomes "1.234"; here the dot marks thousands, not a decimal point.
			result = chars.GetValue(0).ToString()+"." +chars.GetValue(1).ToString() + chars.GetValue(2).ToString() + chars.GetValue(3).ToString();
		}
		else if(chars.Length == 5){
			result = chars.GetValue(0).ToString()+chars.GetValue(1).ToString() +"." +chars.GetValue(2).ToString() + chars.GetValue(3).ToString() + chars.GetValue(4).ToString();
		}
		else{
			// Three digits or fewer are printed back through float as the plain number.
			result = temp.ToString();
		}

		return result;
	}

	/// <summary>
	/// Returns 1000 raised to i for i of 1 or more: 1 gives 1000 and 3 gives 1,000,000,000. An i of
	/// 0 or below still returns 1000.
	/// </summary>
	static float getRangeDecimalCount(int i){
		float re = 1000;
		for(int g = 1 ; g < i ; g++){
			re *= 1000;
		}
		return re;
	}

	/// <summary>
	/// Grows the coin text to 1.3 and lets the counter climb; callDoneCoinAnimText shrinks it back
	/// once the counts match.
	/// </summary>
	public void callCoinAnimText(){
		animText2(cointText);
		
		updateText=true;
	}

	/// <summary>
	/// Called from updateCoinDisplay on every frame the counts match, so the coin text is tweened
	/// back to scale 1 on each such frame.
	/// </summary>
	void callDoneCoinAnimText(){
		updateText = false;
		animTextDone(cointText);
		
	}

	/// <summary>
	/// Moves each shown value toward its real value by one step per frame. Coins step by the power
	/// of ten under the gap (100000 at most), so a gap of 3450 takes three +1000 frames, four +100 frames and five
	/// +10 frames. A shown value above the real one snaps down at once.
	/// </summary>
	void updateCoinDisplay(){
		if(Coints < currentCoin && updateText){
			int v = currentCoin-Coints;

			if(v<10){
				Coints++;
			}
			else if(v<100){
				Coints+=10;
			}
			else if(v<1000){
				Coints+=100;
			}
			else if(v<10000){
				Coints+=1000;
			}
			else if(v<100000){
				Coints+=10000;
			}
			else{
				Coints+=100000;
			}

		}
		// Runs whether or not updateText is set, so a shown count at or above the real one is
		// matched at once and the coin text is scaled back.
		if(Coints >= currentCoin){
			Coints = currentCoin;
			callDoneCoinAnimText();

		}
		//people
		if(txtpeoples < currentPeople){
			if(currentPeople-txtpeoples < 10){
				txtpeoples++;
			}else{
				txtpeoples+=10;
			}
			animText(peopleText);
		}
		
		if(txtpeoples > currentPeople){
			txtpeoples = currentPeople;
		}
		
		//daimon
		if(daimons < currentDiamond){
			if(currentDiamond-daimons < 10){
				daimons++;
			}else{
				daimons+=10;
			}
			animText(daimondText);
		}
		
		if(daimons > currentDiamond){
			daimons = currentDiamond;
		}
	}
	/// <summary>
	/// Counts down from 5 seconds in FixedUpdate and restarts at 5.
	/// </summary>
	float timeSavegooglePlay = 5;
	
	/// <summary>
	/// Automatic hits need passive damage above 0 and no recent tap. autoTouchTrigger then runs
	/// from 1 down past -1, about two seconds, after which the current obstacle takes a GetHitPop
	/// and achievements are checked. Any recent tap resets the timer to 1.
	/// </summary>
	void FixedUpdate(){
		if(timeSavegooglePlay > 0){
			timeSavegooglePlay -= Time.fixedDeltaTime;
		}
		else{
			timeSavegooglePlay =5;
		}
		
		int player_pop = playerPop();
		if(tabTouch < 1 && player_pop >0){
			if(autoTouchTrigger > -1){
				// Time.deltaTime read inside FixedUpdate gives the fixed step length.
				autoTouchTrigger -= Time.deltaTime;
			}
			else{
				// Open menus block the hit, but achievements are still checked and the timer still
				// restarts.
				if(!menu && !settingmenu2){
					TrashManager trash_manager = trashList[CurrentObstacle].GetComponent<TrashManager>();
					trash_manager.GetHitPop();
				}
				
				CekArchivment ();
				autoTouchTrigger = 1;
			}
		}
		else{
			autoTouchTrigger = 1;
		}
	}

	/// <summary>
	/// Seconds left before the next automatic hit; reset to 1 after each hit and whenever taps are
	/// recent.
	/// </summary>
	public float autoTouchTrigger = 1;
	
	/// <summary>
	/// Grace window in seconds after a tap before delayTouch drains tabTouch: 0.5 for touch and 1
	/// for mouse.
	/// </summary>
	float maxInt = 0.5f;

	/// <summary>
	/// Editor mouse tap: counts the tap itself, opens a one-second window, then hit-tests at the
	/// mouse position.
	/// </summary>
	void CekTouchMouse(){
		Vector3 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		vec.z = 0;
		_point++;
		tabTouch++;
		maxInt = 1;
		CekLocation(Input.mousePosition,vec);
	}
	/// <summary>
	/// Lowers the count of fingers down; the position is not used.
	/// </summary>
	void CekTouchEnd(Vector2 indexs){
		touchActive--;
	}
	/// <summary>
	/// The screen position goes to CekLocation for the raycast, and the world point is passed along
	/// as well.
	/// </summary>
	void CekTouch(Vector2 indexs){
		Vector3 vec = Camera.main.ScreenToWorldPoint(indexs);
		vec.z = 0;
		_point++;
		touchActive++;
		CekLocation((Vector3)indexs,vec);
	}
	/// <summary>
	/// Hit-tests the tap with a 2D raycast along the camera ray through the screen point Pos. A
	/// collider named "balon" opens the video popup at any time. With no menu open, every tap also
	/// counts a click, pays the balloon bonus of a tapped figure whose balloon is up, and hits the
	/// current obstacle, whether or not the ray struck anything.
	/// </summary>
	void CekLocation(Vector3 Pos, Vector3 screenPos){
		Ray ray = Camera.main.ScreenPointToRay(Pos);
		Vector3 pos1 =Pos;
		RaycastHit2D rayHit = Physics2D.Raycast(ray.origin, ray.direction);
		if (rayHit.collider != null) {
			if(rayHit.collider.tag == "UI"){
			}
			if (rayHit.collider.name == "balon"){
				callVidPop();
			}
		}



		if(!menu && !settingmenu2){
			getClickColl();		
			if (rayHit.collider != null) {

				if(rayHit.collider.tag == "UI"){
				}
				if (rayHit.collider.tag == "people"){
					// idPeople is used as an index into listPeople; this holds because each
					// figure's id is its list index.
					float pop_id = rayHit.collider.gameObject.GetComponent<PeopleManager2>().idPeople;
					PeopleManager2 pops = listPeople[(int)pop_id].GetComponent<PeopleManager2>();
					if(pops.popBalonMode){
						pops.CloseBalon();
						getBonusPopBalon((int)pop_id);
					}
					Debug.Log("touch people "+pop_id);
				}
				if (rayHit.collider.name == "balon"){
					// When the first call above already opened the popup, this one does nothing
					// more, since callVidPop checks popup_balon.
					callVidPop();
				}
			}
			// Every tap outside menus hits the current obstacle, even when the ray struck a figure
			// or a balloon.
			TrashManager trash_manager = trashList[CurrentObstacle].GetComponent<TrashManager>();
			if(trash_manager != null){
				trash_manager .GetHit();
			}

		}
			
		
	}
	
	/// <summary>
	/// Hides the shop, the settings page and every popup at once without animation;
	/// OnApplicationPause calls it. Level data and population are refreshed before the panel is
	/// hidden. The popups' own open flags keep their values.
	/// </summary>
	void ForceCloseMenu(){
		settingmenu2 = false;
		menuPage.SetActive(false);
		bg_profil.SetActive(false);
		popup_bg.SetActive(false);
		loadings.SetActive(false);
		popup_off.SetActive(false);
		popup_video.SetActive(false);
		popup_credit.SetActive(false);
		popup_aftervideo.SetActive(false);
		popup_htp.SetActive(false);
		pop_rate.SetActive(false);
		pop_fb.SetActive(false);
		
		listItem.GetComponent<ListitemManager>().UpdateLevel();
		updatePopulation();
		panel.SetActive(false);
		menu = false;
	}
	
	/// <summary>
	/// Toggles the shop panel, opening it at tab 3 through DynamicScrollbar.setId. Closing applies
	/// level changes and population before the panel slides away.
	/// </summary>
	public void onOpenDiamondPurchase(){
		if(!menu){
			openPopAnim2(panel);
			menu = true;
			bg_profil.SetActive(true);
			panel.SetActive(true);
			panel.GetComponentInChildren<DynamicScrollbar>().setId(3);
		}else{
			updateStatusItem();
			updatePopulation();

			bg_profil.SetActive(false);
			closeMenuAnim(panel);
			menu = false;
		}
	}
	/// <summary>
	/// Opens the store page held in _urlApps.
	/// </summary>
	public void OnRateCall(){
		Application.OpenURL(_urlApps);
	}
	/// <summary>
	/// Calls counted by onCallAds; Awake resets it to 0.
	/// </summary>
	public float countAds = 0;
	/// <summary>
	/// Every sixth call resets the counter and, while monasLvl is 0, calls
	/// CoreManager.CallChartBoots. Calls one to five raise countAds from 0 to 5, and the sixth
	/// finds 5.
	/// </summary>
	public void onCallAds(){
		if(countAds < 5){
			countAds++;
		}else{
			countAds = 0;
			if(int.Parse(monasLvl) == 0){
				CoreManager.CallChartBoots();
			}
		}
	}
	
	/// <summary>
	/// Same toggle as onOpenDiamondPurchase, on the default tab. Closing also triggers a cloud save
	/// when either Play Games login flag is set.
	/// </summary>
	public void onClickShopMenuBtn(){
		if(!menu){
			loadings.SetActive(true);
			openPopAnim2(panel);
			menu = true;
			bg_profil.SetActive(true);
			panel.SetActive(true);

		}else{
			updateStatusItem();
			updatePopulation();

			bg_profil.SetActive(false);
			closeMenuAnim(panel);
			if(CoreManager.googlePlayGamesLogin || googlePlayGamesLogin){
				CoreManager.callSave();
			}
			menu = false;
		}
	}

	/// <summary>
	/// Refreshes levels from ListitemManager and recounts population. It then rebuilds the build
	/// list on the object named TabPanelBuild, respawns fireworks while PRJ is active, and updates
	/// the trains and plane.
	/// </summary>
	public void updateStatusItem(){
		string oldlandPermit = LandPermit;
		listItem.GetComponent<ListitemManager>().UpdateLevel();
		updatePopulation();
		GameObject.Find("TabPanelBuild").GetComponent<DynamicScrollbar>().refreshList();
		if(LandPermit != oldlandPermit){
		}

		if(efekPRJ){
			GenerateFireWorks();
		}

		//dynamic train
		setTrain ();
	
	}
	
	//submenu setting
	public void onClickMenuBtn(){
		// The profile buttons are refreshed before the page opens, so their icons match the
		// current logins.
		if(!settingmenu2){
			settingmenu2 = true;
			bg_profil.SetActive(true);
			menuPage.SetActive(true);
			manageProfilMenu();
			openPopAnim2(menuPage);
		}else{
			bg_profil.SetActive(false);
			menuPage.SetActive(false);
			settingmenu2 = false;
		}
	}

	/// <summary>
	/// Checks direct children of menuPage named PlayGamelogin and FacebookLogin. A logged-in
	/// service gets its disabled sprite and a non-interactable button; otherwise it gets the normal
	/// sprite and an active button.
	/// </summary>
	public void manageProfilMenu(){
		SpriteCollection spriteImageContainer = new SpriteCollection("logo");
		string publishPath = "Interface/Profile Menu/Settings/";
		foreach(Transform profil in menuPage.transform){
			if(profil.name == "PlayGamelogin"){
				if(CoreManager.googlePlayGamesLogin){
					profil.gameObject.GetComponent<Image>().sprite = spriteImageContainer.GetSingleSprite(publishPath+"Game Center Disable");
					profil.gameObject.GetComponent<Button>().interactable = false;
				}else if(!CoreManager.googlePlayGamesLogin){
					profil.gameObject.GetComponent<Image>().sprite =spriteImageContainer.GetSingleSprite(publishPath+"Game Center");
					profil.gameObject.GetComponent<Button>().interactable = true;
				}

			}

			if(profil.name == "FacebookLogin"){
				if(CoreManager.UserFacebookLogin){
					profil.gameObject.GetComponent<Image>().sprite = spriteImageContainer.GetSingleSprite(publishPath+"Facebook Disable");;
					profil.gameObject.GetComponent<Button>().interactable = false;
				}else if(!CoreManager.UserFacebookLogin){
					profil.gameObject.GetComponent<Image>().sprite = spriteImageContainer.GetSingleSprite(publishPath+"Facebook");
					profil.gameObject.GetComponent<Button>().interactable = true;
				}
			}
		}
	}
	
	
	/// <summary>
	/// Toggles the same page as onClickMenuBtn through the same flag, but with no backdrop, profile
	/// refresh or animation.
	/// </summary>
	public void onClickMenuAudioBtn(){
		if(!settingmenu2){
			settingmenu2 = true;
			menuPage.SetActive(true);
		}else{
			settingmenu2 = false;
			menuPage.SetActive(false);
		}
	}
	
	/// <summary>
	/// Raises the real diamond count; the shown count follows in updateCoinDisplay.
	/// </summary>
	public void getDaimond(){
		currentDiamond+=1;
	}

	/// <summary>
	/// Adds id plus bonusDaimond diamonds, so id acts as the amount: 10 and 2 add 12. A purchase of
	/// 5 or more completes an achievement when this class's login flag is set.
	/// </summary>
	public static void BuyDaimond(int id,int bonusDaimond){

		currentDiamond += id+bonusDaimond;
		if(googlePlayGamesLogin && (id+bonusDaimond) >= 5){
			ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_miner);
		}
	}
	
	/// <summary>
	/// Adds 100000 coins to both the balance and the earned total and starts the counter animation.
	/// </summary>
	public void getCointDummy(){
		currentCoin += 100000;
		collectCoin += 100000;
		updateText = true;
	}
	
	/// <summary>
	/// Changes only the shown count, not currentCoin.
	/// </summary>
	public static void getCoint(){
		Coints+=1;
	}

	public static void getClickColl(){
		Click+=1;
	}
	
	/// <summary>
	/// Counts an upgrade and refreshes level data and population.
	/// </summary>
	public void updateUpgrade(){
		Upgrade+=1;
		listItem.GetComponent<ListitemManager>().UpdateLevel();
		updatePopulation();
	}

	public void updatePopulation(){

		// Population is 1 plus five groups, each from FromulaManager.getPolulation on the group's
		// level and its peopleGet entry. Both the total and the display target are set.
		int player = 1;
		int organik = FromulaManager.getPolulation(int.Parse(pendudukLvl),int.Parse(listItem.GetComponent<ListitemManager>().peopleGet[0]));
		int karyawan = FromulaManager.getPolulation(int.Parse(karyawanLvl),int.Parse(listItem.GetComponent<ListitemManager>().peopleGet[1]));
		int keluarga = FromulaManager.getPolulation(int.Parse(keluargaLvl),int.Parse(listItem.GetComponent<ListitemManager>().peopleGet[2]));
		int staff = FromulaManager.getPolulation(int.Parse(staffLvl),int.Parse(listItem.GetComponent<ListitemManager>().peopleGet[3]));
		int satpam = FromulaManager.getPolulation(int.Parse(satpamLvl),int.Parse(listItem.GetComponent<ListitemManager>().peopleGet[4]));
		
		int totalPopulation = player + organik + karyawan + keluarga + staff + satpam;
		
		peoples = totalPopulation;
		currentPeople = peoples;
		//
		if(int.Parse(pendudukLvl) >= 1 && listPeople.Count == 2){
			GetNewPeople(2);
		}
		
		if(int.Parse(karyawanLvl) >= 1 && listPeople.Count == 3){
			GetNewPeople(3);
		}
		
		if(int.Parse(keluargaLvl) >= 1 && listPeople.Count == 4){
			GetNewPeople(4);
		}
		
		if(int.Parse(staffLvl) >= 1 && listPeople.Count == 5){
			GetNewPeople(5);
		}
		
		if(int.Parse(satpamLvl) >= 1 && listPeople.Count == 6){
			GetNewPeople(6);
		}
	}
	
	/// <summary>
	/// Passive damage: each built building adds FromulaManager.bonusDamage of its level and a fixed
	/// weight (1, 2, 5, 10, 25, 50, 100, 500, 100, 500). FixedUpdate only checks whether the sum is
	/// above 0 before an automatic hit.
	/// </summary>
	public int playerPop(){
		int pop = 0;
		
		if(poskamblingLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(poskamblingLvl), 1);
		}
		if(posyanduLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(posyanduLvl), 2);
		}
		if(puskesmasLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(puskesmasLvl), 5);
		}
		if(apotekLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(apotekLvl), 10);
		}
		if(sekolahLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(sekolahLvl), 25);
		}
		if(rumahsakitLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(rumahsakitLvl), 50);
		}
		if(karangtarunaLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(karangtarunaLvl), 100);
		}
		if(haltebisLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(haltebisLvl), 500);
		}
		if(stasiunkeretaLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(stasiunkeretaLvl), 100);
		}
		if(stasiunMRTLvl != "0"){
			pop+=FromulaManager.bonusDamage(int.Parse(stasiunMRTLvl), 500);
		}
		//efek prj
		if(efekPRJ){
			pop += playerAtk();
		}
		return pop;
	}
	/// <summary>
	/// Tap damage, from FromulaManager.bonusDamage on the population with weight 1.
	/// </summary>
	public int playerAtk(){
		int pop = 0;
		pop+= FromulaManager.bonusDamage(peoples, 1);
		return pop;
	}
	
	
	/// <summary>
	/// Hides the shop panel at once, without the slide.
	/// </summary>
	public void hideShop(){
		Debug.Log("hide panel");
		panel.SetActive(false);
	}
	
	void OnGUI(){
	}

	/// <summary>
	/// Schedules a reminder through the plugin's Android class, passing the delay, title and
	/// message along with the activity name to open.
	/// </summary>
	public void CallNotification(long delay,string titles,string messages){
		
		AndroidJavaObject yapee = new AndroidJavaObject("com.project.pluginnotification.Yapee");
		// A reminder is scheduled only once rumahrtLvl or rumahrwLvl is above 0. The delay arrives
		// in seconds and is passed on in milliseconds.
		if(yapee !=null && (int.Parse(rumahrtLvl) > 0 || int.Parse(rumahrwLvl) > 0)) {
						Debug.Log("call plugin");
						yapee.Call("Shedule", delay*1000, titles ,messages, "com.unity3d.player.UnityPlayerNativeActivity");
				} else {
						Debug.Log("plugin in is null"); 
				}

			
	}
	/// <summary>
	/// Asks the plugin to clear its reminders. It is called in Awake, on resume, and before each
	/// pause or quit schedules a new one.
	/// </summary>
	public void ClearNotification(){
		AndroidJavaObject yapee = new AndroidJavaObject("com.project.pluginnotification.Yapee");
		if(yapee !=null) {
			yapee.Call("ClearNotification");
			
		}

		
	}
	
	/// <summary>
	/// On pause the state is saved first; in the save-data branch this recomputes TaxTime, so the
	/// reminder uses the fresh delay. Delays under 60 seconds are raised to 60, and menus are
	/// closed last. On resume the reminder is cleared and loadState runs again, which may show the
	/// offline tax popup.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) {
		if(pauseStatus){
			
			saveState();
			ClearNotification();
			if(TaxTime != "0"){
				long sch = 0;
				
				if(long.Parse(TaxTime) < 60){
					sch = 60;
				}else{
					sch = long.Parse(TaxTime);
				}
				
				CallNotification(sch, "MiniPolis", "Your Minipolis tax is ready. Collect now!");
			}
			
			if(CoreManager.googlePlayGamesLogin || googlePlayGamesLogin){
				CoreManager.callSave();
			}
			ForceCloseMenu();
		}else{
			ClearNotification();
			loadState();
		}
		
	}
	
	/// <summary>
	/// Same save and reminder steps as a pause, without closing menus.
	/// </summary>
	void OnApplicationQuit(){
		saveState();
		
		ClearNotification();
		
		long tax = 0;
		
		if(TaxTime != "0"){
			if(long.Parse(TaxTime) < 60){
				tax = 60;
			}else{
				tax = long.Parse(TaxTime);
			}
			CallNotification(tax, "MiniPolis", "Your Minipolis tax is ready. Collect now!");
		}
		
		if(CoreManager.googlePlayGamesLogin || googlePlayGamesLogin){
			CoreManager.callSave();
		}
	}
	
	/// <summary>
	/// Restores progress. With save mode on, it loads through CoreManager unless a Play Games load
	/// already did, takes the first save slot, and copies its fields into the statics, with missing
	/// optional fields defaulting to "0". It then uses the saved time to decide whether the offline
	/// tax popup shows. Without save mode it reads a smaller set from PlayerPrefs. Both paths end
	/// by restoring items and redrawing buildings.
	/// </summary>
	public void loadState(){
		if(CoreManager.saveModeAvabile){
			if(!CoreManager.loadgameGooglePlaygames){
				// When loadgameGooglePlaygames is set, savegames was already filled from the cloud
				// and is not replaced by a local load.
				CoreManager.loadGame();
			}
			
			if(CoreManager.savegames.Count > 0){
				
				SaveData.current =CoreManager.savegames[0];
				//time stamp
				string days = DateTime.Now.Day.ToString();
				string months = DateTime.Now.Month.ToString();
				string years = DateTime.Now.Year.ToString();
				string hours = DateTime.Now.Hour.ToString();
				string minute = DateTime.Now.Minute.ToString();
				
				if(SaveData.current.data1 != null){
					string lastDay = SaveData.current.data1.lastdays;
					string lastMonth = SaveData.current.data1.lastmonths;
					string lastYear = SaveData.current.data1.lastyears;
					string lastHours = SaveData.current.data1.lasthours;
					string lastMinute = SaveData.current.data1.lastminutes;
					
					string coins = SaveData.current.data1.coin;
					string clickz = SaveData.current.data1.clicks;
					string upgradez = SaveData.current.data1.upgrades;
					string populasi = SaveData.current.data1.populasi;
					string crystal = SaveData.current.data1.crystal;
					string getCollectCoin = SaveData.current.data1.collectCoin;
					string destroys = SaveData.current.data1.destroy_obstacle;
					//load extra
					
					if(SaveData.current.data1.tax_time != null){
						TaxTime = SaveData.current.data1.tax_time;
					}else{
						TaxTime = "0";
					}
					if(SaveData.current.data1.surat_tanah != null){
						LandPermit = SaveData.current.data1.surat_tanah;
					}else{
						LandPermit = "0";
					}
					
					if(SaveData.current.data1.playDays != null){
						PlayDay = SaveData.current.data1.playDays;
					}else{
						PlayDay = "0";
					}
					
					if(SaveData.current.data1.watchVideo != null){
						WatchVid = SaveData.current.data1.watchVideo;
						// A video watched before a quit is rewarded on the next start.
						if(WatchVid == "1"){
							videoViewmode = true;
						}
					}else{
						WatchVid = "0";
					}
					
					if(SaveData.current.data1.balaikotaLvl != null){
						balaikotaLvl = SaveData.current.data1.balaikotaLvl;
					}else{
						balaikotaLvl = "0";
					}
					
					if(SaveData.current.data1.prjLvl != null){
						prjLvl = SaveData.current.data1.prjLvl;
					}else{
						prjLvl = "0";
					}
					
					if(SaveData.current.data1.gedungdprLvl != null){
						gedungdprLvl = SaveData.current.data1.gedungdprLvl;
					}else{
						gedungdprLvl = "0";
					}
					
					//prj AKTIF
					if(SaveData.current.data1.ActivePRJ != null){
						dateActivate = SaveData.current.data1.ActivePRJ;
						// "0" and other short values mean no PRJ stamp; a real stamp has five
						// parts joined by "->" and is longer than five characters.
						if(dateActivate.Length > 5){
							CekActivatePrj(dateActivate);
						}
					}else{
						dateActivate = "0";
					}
					

					Traces.text += LandPermit+" , "+TaxTime;
					miniName.text = SaveData.current.data1.namakota;
					menuName.text = SaveData.current.data1.namakota;
					
					// These counters must be numeric text, since int.Parse throws otherwise. The
					// shown counts are set equal to the real ones so they do not animate up from
					// zero after loading.
					currentDiamond = int.Parse(crystal);
					Click = int.Parse(clickz);
					// A value outside int range (2,147,483,647) is not parsed, and currentCoin keeps
					// what it already held.
					int loadedCoin;
					if(int.TryParse(coins, out loadedCoin)){
						currentCoin = loadedCoin;
					}
					Coints = currentCoin;
					Debug.Log(coins+","+currentCoin);
					collectCoin = int.Parse(getCollectCoin);
					Upgrade = int.Parse(upgradez);
					// The saved population is taken as it is here; updatePopulation recomputes it
					// from the levels when it next runs.
					peoples = int.Parse(populasi);
					currentPeople = peoples;
					daimons = int.Parse(crystal);
					destroy_obstacle_game = int.Parse(destroys);
					
					rumahrtLvl = SaveData.current.data1.rumahrtLvl;
					containersampahLvl = SaveData.current.data1.containersampahLvl;
					poskamblingLvl = SaveData.current.data1.poskamblingLvl;
					posyanduLvl = SaveData.current.data1.posyanduLvl;
					rumahrwLvl = SaveData.current.data1.rumahrwLvl;
					puskesmasLvl = SaveData.current.data1.puskesmasLvl;
					
					lapanganserbagunaLvl = SaveData.current.data1.lapanganserbagunaLvl;
					karangtarunaLvl = SaveData.current.data1.karangtarunaLvl;
					//rare item load
					if(SaveData.current.data1.rambujalanLvl != null){
						rambujalanLvl = SaveData.current.data1.rambujalanLvl;
					}else{
						rambujalanLvl = "0";
					}
					if(SaveData.current.data1.apotekLvl != null){
						apotekLvl = SaveData.current.data1.apotekLvl;
					}else{
						apotekLvl = "0";
					}
					if(SaveData.current.data1.tamankotaLvl != null){
						tamankotaLvl = SaveData.current.data1.tamankotaLvl;
					}else{
						tamankotaLvl = "0";
					}
					if(SaveData.current.data1.pasarlokalLvl != null){
						pasarlokalLvl = SaveData.current.data1.pasarlokalLvl;
					}else{
						pasarlokalLvl = "0";
					}
					if(SaveData.current.data1.sekolahLvl != null){
						sekolahLvl = SaveData.current.data1.sekolahLvl;
					}else{
						sekolahLvl = "0";
					}
					if(SaveData.current.data1.rumahsakitLvl != null){
						rumahsakitLvl = SaveData.current.data1.rumahsakitLvl;
					}else{
						rumahsakitLvl = "0";
					}
					if(SaveData.current.data1.gedungperkantoranLvl != null){
						gedungperkantoranLvl = SaveData.current.data1.gedungperkantoranLvl;
					}else{
						gedungperkantoranLvl = "0";
					}
					//aireport
					if(SaveData.current.data1.haltebisLvl != null){
						haltebisLvl = SaveData.current.data1.haltebisLvl;
					}else{
						haltebisLvl = "0";
					}
					if(SaveData.current.data1.airportLvl != null){
						airportLvl = SaveData.current.data1.airportLvl;
					}else{
						airportLvl = "0";
					}
					if(SaveData.current.data1.museumLvl != null){
						museumLvl = SaveData.current.data1.museumLvl;
					}else{
						museumLvl = "0";
					}
					if(SaveData.current.data1.stasiunkeretaLvl != null){
						stasiunkeretaLvl = SaveData.current.data1.stasiunkeretaLvl;
					}else{
						stasiunkeretaLvl = "0";
					}
					if(SaveData.current.data1.stasiunMRTLvl != null){
						stasiunMRTLvl = SaveData.current.data1.stasiunMRTLvl;
					}else{
						stasiunMRTLvl = "0";
					}
					
					pendudukLvl= SaveData.current.data1.pendudukLvl;
					karyawanLvl=SaveData.current.data1.karyawanLvl;
					keluargaLvl=SaveData.current.data1.keluargaLvl;
					staffLvl=SaveData.current.data1.staffLvl;
					satpamLvl=SaveData.current.data1.satpamLvl;
					
					//rare item
					dinaskebersihanLvl = SaveData.current.data1.dinaskebersihanLvl;
					lurahLvl= SaveData.current.data1.lurahLvl;
					polisiLvl= SaveData.current.data1.polisiLvl;
					walikotaLvl= SaveData.current.data1.walikotaLvl;
					gubenurLvl= SaveData.current.data1.gubenurLvl;

					
					Traces.text = "last login : "+SaveData.current.data1.namakota;
					
					// A pending video reward shows before the tax check, which then stays silent
					// because videoViewmode is true.
					if(videoViewmode){
						openClosePopAftervideo();
					}
					
					if(lastDay == days && lastMonth == months && lastYear == years){
						// Minutes since midnight for now and for the last save: a save at 10:15
						// and now 12:45 give 765 - 615 = 150. A TaxTime of 3600 seconds needs 60
						// minutes, so the tax popup shows when rumahrtLvl or rumahrwLvl is above
						// 0. A TaxTime under 60 seconds needs 1 minute.
						int counter = int.Parse(minute)+(60*int.Parse(hours));
						int lcounter = int.Parse(lastMinute)+(60*int.Parse(lastHours));
						int times = counter - lcounter;
						int isTime = 0;
						
						if(TaxTime != "0"){
							if(int.Parse(TaxTime) < 60){
								isTime = 1;
							}else{
								isTime = int.Parse(TaxTime)/60;
							}
							
							
							if(times >= isTime){
								if((int.Parse(rumahrtLvl) > 0 || int.Parse(rumahrwLvl) > 0) && !videoViewmode){
									CallPopUpOFF();
								}
							}
						}
						
					}
					else{
						// Any other date is a later day: it adds one play day and offers the tax.
						int counter = int.Parse(PlayDay);
						counter = counter +1;
						PlayDay = counter.ToString();

						if(int.Parse(rumahrtLvl) > 0 || int.Parse(rumahrwLvl) > 0){
							CallPopUpOFF();
						}
					}
					
					// The rate popup is offered whenever ListitemManager.getBuilding equals 5 at
					// load.
					if(ListitemManager.getBuilding == 5){
						openClosePopRate();
					}

				}
				
			}

			// Cleared so that the next loadState reads the local save again.
			if(CoreManager.loadgameGooglePlaygames){
				CoreManager.loadgameGooglePlaygames = false;
			}
		}else{

			//time stamp
			string days = DateTime.Now.Day.ToString();
			string months = DateTime.Now.Month.ToString();
			string years = DateTime.Now.Year.ToString();
			string hours = DateTime.Now.Hour.ToString();
			string Minute = DateTime.Now.Minute.ToString();
			
			
			// PlayerPrefs.GetString returns an empty string for a missing key.
			string lastDay = PlayerPrefs.GetString("lastDay");
			string lastMonth = PlayerPrefs.GetString("lastMonth");
			string lastYear = PlayerPrefs.GetString("lastYear");
			string lastHours = PlayerPrefs.GetString("lastHours");
			string lastMinute = PlayerPrefs.GetString("lastMinute");
			
			
			string coins = PlayerPrefs.GetString("coins");
			string clickz = PlayerPrefs.GetString("clicks");
			string upgradez = PlayerPrefs.GetString("upgrades");
			string populasi = PlayerPrefs.GetString("population");
			string crystal = PlayerPrefs.GetString("daimon");
			
			miniName.text = PlayerPrefs.GetString("name_city");
			menuName.text = PlayerPrefs.GetString("name_city");

			// Nothing is stored before the first save.
			if(coins != string.Empty){
				currentCoin = int.Parse(coins);
				Coints = int.Parse(coins);
				Click = int.Parse(clickz);
				Upgrade = int.Parse(upgradez); 
			}


			// The level block is read only once rumahrtLvl has been saved, and only for the seven
			// levels that this branch of saveState writes.
			if(PlayerPrefs.GetString("rumahrtLvl") != null && PlayerPrefs.GetString("rumahrtLvl") != string.Empty){
				rumahrtLvl = PlayerPrefs.GetString("rumahrtLvl");
				
				containersampahLvl = PlayerPrefs.GetString("containersampahLvl");
				poskamblingLvl = PlayerPrefs.GetString("poskamblingLvl");
				posyanduLvl = PlayerPrefs.GetString("posyanduLvl");
				rumahrwLvl = PlayerPrefs.GetString("rumahrwLvl");
				puskesmasLvl = PlayerPrefs.GetString("puskesmasLvl");
				
				lapanganserbagunaLvl = PlayerPrefs.GetString("lapanganserbagunaLvl");
			}

			// Only the day of month is compared on this path, and the minute gap goes only to the
			// trace text.
			if(lastDay == days){
				int counter = int.Parse(Minute)+(60*int.Parse(hours));
				int lcounter = int.Parse(lastMinute)+(60*int.Parse(lastHours));
				int times = counter - lcounter;
				if(times >= 3){
					
				}
				string resultTime = times.ToString();
				Traces.text = "last login : "+resultTime + " minute";
			}

		}
		
		// Runs in both branches, so the item list and building sprites match the loaded levels.
		listItem.GetComponent<ListitemManager>().RestoreAllItem();
		setBuilding();
	}
	
	
	/// <summary>
	/// Shows or hides the loading overlay.
	/// </summary>
	public void SetLoading(bool condition){
		loadings.SetActive(condition);
	}

	public void SaveGooglePlayGames(){
		TrySaveGooglePlayGames();
	}
	
	/// <summary>
	/// Copies the current state into SaveData.current.data1, shows the loading overlay, then calls
	/// ActivateGameServices on the CoreManager component of the object named CoreManager.
	/// </summary>
	public void TrySaveGooglePlayGames(){
		updateData ();
		SetLoading(true);
		GameObject.Find("CoreManager").GetComponent<CoreManager>().ActivateGameServices();
		
	}

	/// <summary>
	/// Same steps for Facebook, with the overlay shown before the data is copied.
	/// </summary>
	public void TrySaveFacebookGames(){
		SetLoading(true);
		updateData ();
		GameObject.Find("CoreManager").GetComponent<CoreManager>().FacebookLogin();
	}
	
	/// <summary>
	/// Runs the Play Games save path, then yields once.
	/// </summary>
	IEnumerator taskSave(){
		TrySaveGooglePlayGames();
		yield return null;
	}

	/// <summary>
	/// Copies the state into SaveData.current.data1 exactly as the save-data branch of saveState
	/// does, but does not write it to storage and does not check save mode. Building levels come
	/// from ListitemManager.userBuildinglevel in a fixed order of twenty slots and people levels
	/// from userPeoplelevel in ten; loadState reads them back into the fields of the same names.
	/// </summary>
	public void updateData(){
		if(SaveData.current.data1 != null){
			// The time stamp written here is what loadState compares against for the offline tax.
			string days = DateTime.Now.Day.ToString();
			string months = DateTime.Now.Month.ToString();
			string years = DateTime.Now.Year.ToString();
			string hours = DateTime.Now.Hour.ToString();
			string minute = DateTime.Now.Minute.ToString();
			
			SaveData.current.data1.lastdays = days;
			SaveData.current.data1.lastmonths = months;
			SaveData.current.data1.lastyears = years;
			SaveData.current.data1.lasthours = hours;
			SaveData.current.data1.lastminutes = minute;
			
			
			SaveData.current.data1.coin = currentCoin.ToString();
			SaveData.current.data1.collectCoin = collectCoin.ToString();
			SaveData.current.data1.clicks = Click.ToString();
			SaveData.current.data1.upgrades = Upgrade.ToString();
			SaveData.current.data1.populasi = peoples.ToString();
			SaveData.current.data1.crystal = daimons.ToString();
			SaveData.current.data1.destroy_obstacle = destroy_obstacle_game.ToString();
			
			SaveData.current.data1.rumahrtLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[0];
			SaveData.current.data1.containersampahLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[1];
			SaveData.current.data1.poskamblingLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[2];
			SaveData.current.data1.posyanduLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[3];
			SaveData.current.data1.rumahrwLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[4];
			SaveData.current.data1.puskesmasLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[5];
			SaveData.current.data1.rambujalanLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[6];
			SaveData.current.data1.apotekLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[7];
			SaveData.current.data1.tamankotaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[8];
			SaveData.current.data1.pasarlokalLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[9];
			SaveData.current.data1.sekolahLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[10];
			SaveData.current.data1.rumahsakitLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[11];
			SaveData.current.data1.gedungperkantoranLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[12];
			SaveData.current.data1.lapanganserbagunaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[13];
			SaveData.current.data1.karangtarunaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[14];
			SaveData.current.data1.haltebisLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[15];
			SaveData.current.data1.airportLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[16];
			SaveData.current.data1.museumLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[17];
			SaveData.current.data1.stasiunkeretaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[18];
			SaveData.current.data1.stasiunMRTLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[19];
			
			
			SaveData.current.data1.pendudukLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[0];
			SaveData.current.data1.karyawanLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[1];
			SaveData.current.data1.keluargaLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[2];
			SaveData.current.data1.staffLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[3];
			SaveData.current.data1.satpamLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[4];
			SaveData.current.data1.dinaskebersihanLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[5];
			SaveData.current.data1.lurahLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[6];
			SaveData.current.data1.polisiLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[7];
			SaveData.current.data1.walikotaLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[8];
			SaveData.current.data1.gubenurLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[9];
			
			SaveData.current.data1.balaikotaLvl = balaikotaLvl;
			SaveData.current.data1.prjLvl = prjLvl;
			SaveData.current.data1.gedungdprLvl = gedungdprLvl;
			
			// The tax delay is recomputed only when rumahrtLvl or rumahrwLvl is above 0, the same
			// test used for the tax popup and reminders.
			if(int.Parse(rumahrtLvl) > 0 || int.Parse(rumahrwLvl) > 0){
				TaxTime = FromulaManager.offLineTaxTime().ToString();
			}else{
				TaxTime = "0";
			}
			
			SaveData.current.data1.surat_tanah = LandPermit;
			SaveData.current.data1.tax_time = TaxTime;
			SaveData.current.data1.playDays = PlayDay;
			SaveData.current.data1.ActivePRJ = dateActivate;
			SaveData.current.data1.watchVideo = WatchVid;
		}
	}
	
	/// <summary>
	/// Persists state. With save mode on and a save slot loaded, it fills data1 as updateData does
	/// and calls CoreManager.saveGame; with no slot loaded it does nothing. Without save mode it
	/// writes the time stamp, counters, city name and seven building levels to PlayerPrefs, under
	/// the keys that loadState reads back.
	/// </summary>
	public void saveState(){
		if(CoreManager.saveModeAvabile){
			if(SaveData.current.data1 != null){
				string days = DateTime.Now.Day.ToString();
				string months = DateTime.Now.Month.ToString();
				string years = DateTime.Now.Year.ToString();
				string hours = DateTime.Now.Hour.ToString();
				string minute = DateTime.Now.Minute.ToString();
				
				SaveData.current.data1.lastdays = days;
				SaveData.current.data1.lastmonths = months;
				SaveData.current.data1.lastyears = years;
				SaveData.current.data1.lasthours = hours;
				SaveData.current.data1.lastminutes = minute;
				
				
				SaveData.current.data1.coin = currentCoin.ToString();
				SaveData.current.data1.collectCoin = collectCoin.ToString();
				SaveData.current.data1.clicks = Click.ToString();
				SaveData.current.data1.upgrades = Upgrade.ToString();
				SaveData.current.data1.populasi = peoples.ToString();
				SaveData.current.data1.crystal = daimons.ToString();
				SaveData.current.data1.destroy_obstacle = destroy_obstacle_game.ToString();
				
				SaveData.current.data1.rumahrtLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[0];
				SaveData.current.data1.containersampahLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[1];
				SaveData.current.data1.poskamblingLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[2];
				SaveData.current.data1.posyanduLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[3];
				SaveData.current.data1.rumahrwLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[4];
				SaveData.current.data1.puskesmasLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[5];
				
				SaveData.current.data1.rambujalanLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[6];
				SaveData.current.data1.apotekLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[7];
				SaveData.current.data1.tamankotaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[8];
				SaveData.current.data1.pasarlokalLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[9];
				SaveData.current.data1.sekolahLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[10];
				SaveData.current.data1.rumahsakitLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[11];
				SaveData.current.data1.gedungperkantoranLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[12];
				
				SaveData.current.data1.lapanganserbagunaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[13];
				
				SaveData.current.data1.karangtarunaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[14];
				SaveData.current.data1.haltebisLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[15];
				SaveData.current.data1.airportLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[16];
				SaveData.current.data1.museumLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[17];
				SaveData.current.data1.stasiunkeretaLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[18];
				SaveData.current.data1.stasiunMRTLvl = listItem.GetComponent<ListitemManager>().userBuildinglevel[19];
				
				
				SaveData.current.data1.pendudukLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[0];
				SaveData.current.data1.karyawanLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[1];
				SaveData.current.data1.keluargaLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[2];
				SaveData.current.data1.staffLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[3];
				SaveData.current.data1.satpamLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[4];
				SaveData.current.data1.dinaskebersihanLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[5];
				SaveData.current.data1.lurahLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[6];
				SaveData.current.data1.polisiLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[7];
				SaveData.current.data1.walikotaLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[8];
				SaveData.current.data1.gubenurLvl = listItem.GetComponent<ListitemManager>().userPeoplelevel[9];
				
				SaveData.current.data1.balaikotaLvl = balaikotaLvl;
				SaveData.current.data1.prjLvl = prjLvl;
				SaveData.current.data1.gedungdprLvl = gedungdprLvl;
				
				if(int.Parse(rumahrtLvl) > 0 || int.Parse(rumahrwLvl) > 0){
					TaxTime = FromulaManager.offLineTaxTime().ToString();
				}else{
					TaxTime = "0";
				}
				
				SaveData.current.data1.surat_tanah = LandPermit;
				SaveData.current.data1.tax_time = TaxTime;
				SaveData.current.data1.playDays = PlayDay;
				SaveData.current.data1.ActivePRJ = dateActivate;
				SaveData.current.data1.watchVideo = WatchVid;
			
				// Storage is written only after every field, including the fresh TaxTime, has been
				// set.
				CoreManager.saveGame ();
			}
		}else{

			//time stamp
			string days = DateTime.Now.Day.ToString();
			string months = DateTime.Now.Month.ToString();
			string years = DateTime.Now.Year.ToString();
			string hours = DateTime.Now.Hour.ToString();
			string Minute = DateTime.Now.Minute.ToString();
			
			PlayerPrefs.SetString("lastDay", days);
			PlayerPrefs.SetString("lastMonth", months);
			PlayerPrefs.SetString("lastYear", years);
			PlayerPrefs.SetString("lastHours", hours);
			PlayerPrefs.SetString("lastMinute", Minute);
			
			PlayerPrefs.SetString("coins", currentCoin.ToString());
			PlayerPrefs.SetString("clicks", Click.ToString());
			PlayerPrefs.SetString("population", peoples.ToString());
			PlayerPrefs.SetString("daimon", daimons.ToString());
			PlayerPrefs.SetString("upgrades", Upgrade.ToString());
			
			PlayerPrefs.SetString("name_city", miniName.text);
			
			PlayerPrefs.SetString("rumahrtLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[0]);
			PlayerPrefs.SetString("containersampahLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[1]);
			PlayerPrefs.SetString("poskamblingLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[2]);
			PlayerPrefs.SetString("posyanduLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[3]);
			PlayerPrefs.SetString("rumahrwLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[4]);
			PlayerPrefs.SetString("puskesmasLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[5]);
			
			PlayerPrefs.SetString("lapanganserbagunaLvl", listItem.GetComponent<ListitemManager>().userBuildinglevel[13]);
			
			// PlayerPrefs.Save writes the values to disk right away.
			PlayerPrefs.Save();
		}
	}
	
	/// <summary>
	/// Opens the offline tax popup, with the reward sound when sound effects are on. It marks the
	/// tax as not yet taken and shows the bonus amount from getTaxBonus.
	/// </summary>
	void CallPopUpOFF(){
		if(soundEffect_on){
			AudioClip audioPop =(AudioClip)Resources.Load("Audio/sfx_reward" , typeof(AudioClip));
			buttonAudioSrc.PlayOneShot(audioPop);
		}
		offTaxGet = false;
		popup_bg.SetActive(true);
		popup_off.SetActive(true);
		openPopAnim(popup_off);
		popUp_session = true;
		
		MaxBonus = getTaxBonus();
		popup_off.GetComponent<PopupOffManager>().setTextCoin(MaxBonus.ToString());
	}
	
	/// <summary>
	/// Tax per collection: five buildings each add FromulaManager.offLineRewad of their level and
	/// two fixed numbers. A built gedungdpr then adds FromulaManager.dprReward, computed from its
	/// level, 25 and the sum so far. The result is also left in MaxBonus.
	/// </summary>
	public int getTaxBonus(){

		int rumahrt_Bonus = FromulaManager.offLineRewad(int.Parse(rumahrtLvl) ,100 , 100);
		int rumahrw_Bonus = FromulaManager.offLineRewad(int.Parse(rumahrwLvl), 2500, 100);
		int tamankota_Bonus = FromulaManager.offLineRewad(int.Parse(tamankotaLvl), 10000, 10000);
		int gedungperkantoran_Bonus = FromulaManager.offLineRewad(int.Parse(gedungperkantoranLvl), 25000, 10000);
		int airport_Bonus = FromulaManager.offLineRewad(int.Parse(airportLvl),100000,10000);
		
		MaxBonus = rumahrt_Bonus + rumahrw_Bonus + tamankota_Bonus + gedungperkantoran_Bonus + airport_Bonus;
		
		//determine dpr
		if(int.Parse(gedungdprLvl) > 0){
			MaxBonus += FromulaManager.dprReward(int.Parse(gedungdprLvl),25,MaxBonus);
		}
		
		return MaxBonus;
	}

	
	/// <summary>
	/// Toggles the credit popup and plays the reward sound when sound effects are on.
	/// </summary>
	void CallBonusPopVid(){
		openClosePopCredit ();
		if(soundEffect_on){
			AudioClip audioPop =(AudioClip)Resources.Load("Audio/sfx_reward" , typeof(AudioClip));
			buttonAudioSrc.PlayOneShot(audioPop);
		}
	}
	
	/// <summary>
	/// Pays the offline tax: closes its popup, recomputes the bonus, and adds it to the balance and
	/// the earned total. It then plays the coin effects, with a floating amount at the object named
	/// coinholder.
	/// </summary>
	public void getBonus(){
		popup_off.SetActive(false);
		popup_bg.SetActive(false);
		popUp_session = false;
		
		//dynamic
		MaxBonus = getTaxBonus ();
		
		currentCoin+=MaxBonus;
		collectCoin += MaxBonus;
		
		// The integer Random.Range excludes its upper bound, so 20 to 39 coin flights play.
		int randomCoin = Random.Range(20,40);
		for(int i = 0 ; i < randomCoin ; i++){
			GameObject.Find("coinholder").GetComponent<CoinParent>().CallCoinFlyTax();
		}
		
		GameObject c = (GameObject)Instantiate(hpText, Vector3.zero, Quaternion.identity);
		c.GetComponent<GUITextureFollow>().target = GameObject.Find("coinholder").gameObject.transform; 
		c.transform.SetParent(GameObject.Find("coinholder").gameObject.transform);
		c.transform.localScale = new Vector3(1f,1f,1f);
		c.GetComponent<GUITextureFollow>().SetPos(false, MaxBonus.ToString());
		c.GetComponent<GUITextureFollow>().Animte1();
		
		offTaxGet = true;
	}

	/// <summary>
	/// Pays a tapped balloon. FromulaManager.getBonusLove picks a label: "2x" to "5x" pay that many
	/// times the population (37 people with "3x" give 111 coins), and "Daimond" gives one diamond.
	/// For the diamond, or any other label, the floating text is empty.
	/// </summary>
	void getBonusPopBalon(int targetID){
		string lvlResult  = FromulaManager.getBonusLove();
		string bonusresult = string.Empty;
		if(lvlResult == "2x"){
			currentCoin += (peoples*2);
			collectCoin += (peoples*2);
			bonusresult = (peoples*2).ToString();
		}else if(lvlResult == "3x"){
			currentCoin += (peoples*3);
			collectCoin += (peoples*3);
			bonusresult = (peoples*3).ToString();
		}else if(lvlResult == "4x"){
			currentCoin += (peoples*4);
			collectCoin += (peoples*4);
			bonusresult = (peoples*4).ToString();
		}else if(lvlResult == "5x"){
			currentCoin += (peoples*5);
			collectCoin += (peoples*5);
			bonusresult = (peoples*5).ToString();
		}else if(lvlResult == "Daimond"){
			getDaimond();
		}
		
		GameObject c = (GameObject)Instantiate(hpText, Vector3.zero, Quaternion.identity);
		c.GetComponent<GUITextureFollow>().target = listPeople[targetID].transform; 
		c.transform.SetParent(GameObject.Find("coinholder").gameObject.transform);
		c.transform.localScale = new Vector3(1f,1f,1f);
		c.GetComponent<GUITextureFollow>().SetPos(false, bonusresult.ToString());
		c.GetComponent<GUITextureFollow>().Animte1();
	}
	
	/// <summary>
	/// Pays a video reward of ten times the tax bonus (a tax of 450 gives 4500) and plays ten coin
	/// effects from the canvas centre.
	/// </summary>
	public void getBonusVideo(){
		MaxBonus = bonusZeppline();
		
		currentCoin+=MaxBonus;
		collectCoin+=MaxBonus;
		
		int counter = 10;
		popUp_session = false;
		
		for(int i = 0 ; i < counter ; i++){
			GameObject c = (GameObject)Instantiate(coin, new Vector3(0,0,0),  Quaternion.identity);
			c.transform.parent = canvas.transform;
			CoinManager crs = c.GetComponent<CoinManager>();
			crs.coinUp(canvas.GetComponent<RectTransform>());
		}
		
	}
	
	/// <summary>
	/// Opens the balloon video popup only while videos are available, no menu or settings page is
	/// open, and the popup is not already shown. The cut sound plays on sourceAudio when music is
	/// on.
	/// </summary>
	public void callVidPop(){
		
		if(videoPopAvabile){
			if(!settingmenu2){
				if(!menu){
					if(!popup_balon){
						Debug.Log("video pop");
						popup_video.SetActive(true);
						openPopAnim(popup_video);
						popup_balon = true;
						
						if(sound_on){
							AudioClip cutVideo =(AudioClip)Resources.Load("Audio/bgm_cut" , typeof(AudioClip));
							sourceAudio.PlayOneShot(cutVideo);
						}
					}
				}
				
			}
			
		}
	}

	
	/// <summary>
	/// Hides the video popup at scale 0 and stops the button audio source.
	/// </summary>
	public void CloseVidPop(){
		popup_balon = false;
		buttonAudioSrc.Stop();
		popup_video.transform.localScale = new Vector3(0f,0f);
		popup_video.SetActive(false);
	}
	
	/// <summary>
	/// WatchVid is set and saved before the video starts, so loadState still finds the owed reward
	/// if the app is closed during the video. Nothing in this class makes videos available again
	/// after this.
	/// </summary>
	public void CallVideo(){
		popup_video.SetActive(false);
		popup_balon = false;
		WatchVid = "1";
		saveState();
		
		videoPopAvabile = false;
		videoViewmode = true;
		CoreManager.CallVungle ();
	}
	
	/// <summary>
	/// Open flags, one per popup; each toggle method reads its flag to decide between opening and
	/// closing.
	/// </summary>
	public bool popUp_session = false;
	public bool popUp_credit = false;
	public bool pop_afterVideo = false;
	public bool pop_htp = false;
	public bool POP_RATE = false;
	public bool popup_balon = false;
	
	
	/// <summary>
	/// Only opens: it shows the Facebook popup with textLine, hides the loading overlay, refreshes
	/// the profile buttons, and grants an achievement when either Play Games flag is set.
	/// closePopInfo closes it.
	/// </summary>
	public void openClosePopFacebook(string textLine){
		manageProfilMenu ();
		if(!popInfo){
			SetLoading(false);
			popup_bg.SetActive(true);
			pop_fb.SetActive(true);
			pop_fb.GetComponentInChildren<Text>().text = textLine;
			openPopAnim(pop_fb);
			
			if(CoreManager.googlePlayGamesLogin || googlePlayGamesLogin){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_socialite);
			}
			popInfo = true;
		}
		
	}
	
	/// <summary>
	/// Closes the Facebook popup opened by openClosePopFacebook.
	/// </summary>
	public void closePopInfo(){
		if(popInfo){
			
			popup_bg.SetActive(false);
			pop_fb.SetActive(false);
			popInfo = false;
		}
	}
	
	/// <summary>
	/// Toggles the credit popup over the backdrop.
	/// </summary>
	public void openClosePopCredit(){
		if(!popUp_credit){
			popup_bg.SetActive(true);
			popup_credit.SetActive(true);
			openPopAnim(popup_credit);
			popUp_credit = true;
		}else if(popUp_credit){
			
			popup_bg.SetActive(false);
			popup_credit.SetActive(false);
			popUp_credit = false;
		}
	}
	
	/// <summary>
	/// Toggles the rate popup over the backdrop.
	/// </summary>
	public void openClosePopRate(){
		if(!POP_RATE){
			popup_bg.SetActive(true);
			pop_rate.SetActive(true);
			openPopAnim(pop_rate);
			POP_RATE = true;
		}else if(POP_RATE){
			
			popup_bg.SetActive(false);
			pop_rate.SetActive(false);
			POP_RATE = false;
		}
	}
	
	/// <summary>
	/// Video reward: ten times the current tax bonus.
	/// </summary>
	public int bonusZeppline(){
		int result =0;
		result = getTaxBonus()*10;
		
		return result;
	}
	
	/// <summary>
	/// Coin video rewards collected since the last diamond. It is kept only in memory, since
	/// saveState does not write it; maxGetdaimond is the count that makes the next reward a
	/// diamond.
	/// </summary>
	float currentZeppline = 0;
	float maxGetdaimond = 5;
	
	/// <summary>
	/// Alternates between opening and closing. currentZeppline counts collected coin rewards; when
	/// it reaches five, the next popup shows and pays a diamond, and the counter restarts.
	/// </summary>
	public void openClosePopAftervideo(){
		
		// dt is chosen before the toggle, so opening and closing pick the same reward as long as
		// the count has not changed in between.
		int dt = 0;
		
		SpriteCollection spriteImageContainer = new SpriteCollection("icon");
		
		if(currentZeppline == maxGetdaimond){
			dt =1;
		}
		
		if(!pop_afterVideo){
			popup_bg.SetActive(true);
			popup_aftervideo.SetActive(true);
			openPopAnim(popup_aftervideo);
			// The icon is looked for among the direct children of this component's own object, not
			// of the popup.
			foreach(Transform popimage in transform){
				if(popimage.name == "zepplineIcon"){
					string images = string.Empty;
					
					if(dt == 0){
						images = "Interface/UI Pop-up/Coin s";
					}else if(dt == 1){
						images = "Interface/UI Pop-up/Diamond s";
					}
					popimage.GetComponent<Image>().sprite = spriteImageContainer.GetSingleSprite(images);
				}
			}
			
			if(dt == 0){
				popup_aftervideo.GetComponentInChildren<Text>().text = bonusZeppline().ToString();
			}else if(dt ==1 ){
				popup_aftervideo.GetComponentInChildren<Text>().text = "1";
			}
			
			pop_afterVideo = true;
			// Plays the congratulation sound through MenuProfilManager on the canvas.
			canvas.GetComponent<MenuProfilManager>().callCongrateSound();
			
		}else if(pop_afterVideo){
			if(dt == 0){
				getBonusVideo();
				currentZeppline += 1;
			}else if(dt == 1){
				getDaimond();
				currentZeppline = 0;
			}
			
			// Clearing videoViewmode and WatchVid marks the reward as paid, so loadState does not
			// pay it again.
			videoViewmode = false;
			WatchVid = "0";
			pop_afterVideo = false;
			popup_bg.SetActive(false);
			popup_aftervideo.SetActive(false);
			
		}
	}

	//how to play
	public void openCloseHTP(){

		if(!pop_htp){
			popup_bg.SetActive(true);
			popup_htp.SetActive(true);
			openPopAnim(popup_htp);
			
			pop_htp = true;
		}else if(pop_htp){
			popup_htp.GetComponent<HTPmanager>().resetPage();
			popup_bg.SetActive(false);
			popup_htp.SetActive(false);
			
			pop_htp = false;
		}
	}
	//=================================================ANIM POP UP
	private void openPopAnim(GameObject target){
		target.transform.localScale = new Vector3(0,0,0);
		Hashtable iTweanim = new Hashtable();
		
		iTweanim.Add("x", 1f );
		iTweanim.Add("y", 1f );
		
		iTweanim.Add("easeType","easeOutElastic");
		iTweanim.Add("speed", 1f);
		iTweanim.Add("time", 1f);
		
		
		iTween.ScaleTo(target, iTweanim);
	}
	
	/// <summary>
	/// Shrinks a window to 0; iTween then calls closePopDone on this object with the window, which
	/// deactivates it. The callback is found by its name string, so the method must keep that name.
	/// </summary>
	private void closePopAnim( GameObject target){
		Hashtable iTweanim = new Hashtable();
		
		iTweanim.Add("x", 0f );
		iTweanim.Add("y", 0f );
		
		iTweanim.Add("easeType","easeOutElastic");
		iTweanim.Add("speed", 1f);
		iTweanim.Add("time", 1f);
		iTweanim.Add("oncomplete", "closePopDone");
		iTweanim.Add("oncompletetarget",gameObject);
		iTweanim.Add("oncompleteparams",target);
		
		iTween.ScaleTo(target, iTweanim);
	}
	/// <summary>
	/// Slides a panel in: it starts at local y -15 and moves to the canvas x and world y 11. The
	/// loading overlay is hidden at once.
	/// </summary>
	private void openPopAnim2(GameObject target){
		target.transform.localPosition = new Vector3(0,-15,0);
		float ancarge = canvas.transform.position.x ;
		Hashtable iTweanim = new Hashtable();
		
		iTweanim.Add("x", ancarge );
		iTweanim.Add("y", 11f );
		
		iTweanim.Add("easeType","easeOutElastic");
		iTweanim.Add("time", 1f);
		
		
		iTween.MoveTo(target, iTweanim);
		loadings.SetActive(false);
	}

	/// <summary>
	/// Slides a panel out from local y -1086 to the canvas x over 0.5 seconds, refreshing its list
	/// first. CloseDoneMenuAnim then deactivates it; like closePopDone, it is found by name.
	/// </summary>
	private void closeMenuAnim(GameObject target){

		target.transform.localPosition = new Vector3(0,-1086,0);
		target.GetComponentInChildren<DynamicScrollbar>().refreshList();
		float ancarge = canvas.transform.position.x ;
		Hashtable iTweanim = new Hashtable();

		iTweanim.Add("x", ancarge );
		iTweanim.Add("time", 0.5f);
		iTweanim.Add("oncomplete", "CloseDoneMenuAnim");
		iTweanim.Add("oncompletetarget",gameObject);
		iTweanim.Add("oncompleteparams",target);
		
		iTween.MoveTo(target, iTweanim);
		
		loadings.SetActive(false);
	}

	/// <summary>
	/// iTween completion target for closeMenuAnim.
	/// </summary>
	public void CloseDoneMenuAnim(GameObject target){
		target.SetActive(false);
	}

	/// <summary>
	/// Same shrink-and-hide as closePopAnim.
	/// </summary>
	private void closePopAnim2( GameObject target){
		Hashtable iTweanim = new Hashtable();
		
		iTweanim.Add("x", 0f );
		iTweanim.Add("y", 0f );
		
		iTweanim.Add("easeType","easeOutElastic");
		iTweanim.Add("speed", 1f);
		iTweanim.Add("time", 1f);
		iTweanim.Add("oncomplete", "closePopDone");
		iTweanim.Add("oncompletetarget",gameObject);
		iTweanim.Add("oncompleteparams",target);
		
		iTween.ScaleTo(target, iTweanim);
	}
	
	/// <summary>
	/// Completion target for the shrink tweens; deactivates the window.
	/// </summary>
	private void closePopDone(GameObject target){
		GameObject targetz=target;
		targetz.SetActive(false);
	}
	
	/// <summary>
	/// Pulses a text to scale 1.4 and, through animTextDone, back to 1.
	/// </summary>
	public void animText(GameObject target){
		Hashtable iTweanim = new Hashtable();
		
		iTweanim.Add("x", 1.4f );
		iTweanim.Add("y", 1.4f );
		iTweanim.Add("easeType","easeOutElastic");
		iTweanim.Add("speed", 3f);
		iTweanim.Add("time", 0.1f);
		iTweanim.Add("oncomplete", "animTextDone");
		iTweanim.Add("oncompletetarget",gameObject);
		iTweanim.Add("oncompleteparams",target);
		
		iTween.ScaleTo(target, iTweanim);
	}
	
	/// <summary>
	/// Grows a text to 1.3 with no return tween; callDoneCoinAnimText brings it back.
	/// </summary>
	public void animText2(GameObject target){
		Hashtable iTweanim = new Hashtable();
		
		iTweanim.Add("x", 1.3f );
		iTweanim.Add("y", 1.3f );
		iTweanim.Add("easeType","easeOutElastic");
		iTweanim.Add("speed", 3f);
		iTweanim.Add("time", 0.1f);
		
		iTween.ScaleTo(target, iTweanim);
	}
	
	/// <summary>
	/// Tweens the object back to scale 1. It takes object so that iTween can pass oncompleteparams
	/// to it.
	/// </summary>
	public void animTextDone(object target){
		GameObject targetz=(GameObject)target;
		iTween.ScaleTo((GameObject)target,iTween.Hash("x",1f , "y",1f, "easeType","easeOutElastic", "speed",3f, "time", 0.1f));
	}
	//=================================================ANIM POP UP
	
	
	
	//============================================SOCIAL MEDIA

	public void ActivateGameServices(){
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ()
			.EnableSavedGames ()
			.Build();
		
		PlayGamesPlatform.InitializeInstance (config);
		
		PlayGamesPlatform.Activate ();
	}

	/// <summary>
	/// Signs in. On success it reports the population as the leaderboard score and opens the
	/// leaderboard once the report succeeds. The flag and trace text are set inside the callbacks.
	/// </summary>
	public void GameServiceAuthor(){
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				Traces.text = "login googleplay success";
				googlePlayGamesLogin = true;
				Social.ReportScore(peoples, ListGoogleplay.leaderBoardID_googleplaygames, (bool successLeader) => {
					if(successLeader){
						(Social.Active as PlayGamesPlatform).ShowLeaderboardUI(ListGoogleplay.leaderBoardID_googleplaygames);

					}else{
						Traces.text = "failed open leaderboard ui";
					}
				});
				
			} else {
				googlePlayGamesLogin = false;
				Traces.text= "login googleplay Failed";
			}
		});
	}
	
	/// <summary>
	/// Signs in, and opens the achievements screen on success.
	/// </summary>
	public void ShowGooglePlayArchimed(){
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				googlePlayGamesLogin = true;
				(Social.Active as PlayGamesPlatform).ShowAchievementsUI();
			} else {
				googlePlayGamesLogin = false;
				Traces.text = "login googleplay Failed";
			}
		});
	}
	
	/// <summary>
	/// Signs in and opens the leaderboard screen directly, without reporting a score.
	/// </summary>
	public void ShowGooglePlayLeaderBoard(){
		Social.localUser.Authenticate((bool success) => {
			if (success) {
				googlePlayGamesLogin = true;
				Traces.text = "login googleplay success";
				(Social.Active as PlayGamesPlatform).ShowLeaderboardUI(ListGoogleplay.leaderBoardID_googleplaygames);
			} else {
				googlePlayGamesLogin = false;
				Traces.text = "login googleplay Failed";
			}
		});
	}
	
	/// <summary>
	/// The first call initializes the SDK and continues in OnInitComplete. Once the SDK is
	/// initialized, later calls only log an app activation and do not sign in.
	/// </summary>
	public void FacebookInit(){
		if(!FB.IsInitialized) {
			FB.Init(OnInitComplete,OnHideUnity,null);
			Traces.text = "Facebook init";
		}else {
			FB.ActivateApp();
		}
	}
	/// <summary>
	/// Entry point for the Facebook button; all the work happens in FacebookInit and its callbacks.
	/// </summary>
	public void FacebookLogin(){
		FacebookInit();
	}
	
	public void loginFB(){
		Traces.text = "Facebook Login";
		FB.Login ("public_profile,user_about_me, user_relationships, user_birthday, user_location", HandleResult);

	}
	
	/// <summary>
	/// Three outcomes: an error, a cancelled login, or success. Success fetches the name and grants
	/// the social achievement when signed into Play Games.
	/// </summary>
	public void HandleResult(FBResult result) {
		if (result.Error != null) {
			Traces.text = "ERROR : " + result.Error;
		} else if (!FB.IsLoggedIn) {
			Traces.text = "login cancel";
		} else {
			getNameFB ();

			if(googlePlayGamesLogin){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_socialite);
			}

		}
	}
	
	/// <summary>
	/// After init, logs in if needed; otherwise goes straight to the name request.
	/// </summary>
	void OnInitComplete() {
		Traces.text = "Facebook init "+FB.IsLoggedIn;
		if (!FB.IsLoggedIn){
			loginFB();
		}else {
			getNameFB();
		}
	}
	
	/// <summary>
	/// Asks the Graph API for the name field of the signed-in user; the reply arrives in
	/// displayReceivedName.
	/// </summary>
	void getNameFB(){
		FB.API ("me?fields=name", HttpMethod.GET, displayReceivedName);
	}
	
	/// <summary>
	/// Parses the JSON reply with MiniJSON and writes the name to the trace text. The reply must
	/// contain a "name" key.
	/// </summary>
	void displayReceivedName(FBResult result){
		Traces.text = "name respone "+result.Text;
		
		var dict = Json.Deserialize(result.Text) as IDictionary;
		string playerName = dict["name"].ToString();
		
		Traces.text = string.Empty +playerName;
	}
	
	void OnHideUnity(bool isGameShown) {
	}
	//============================================SOCIAL MEDIA

	//=============================================GENERATE 2D AREA

	int getCurrentTypePeople(){
		// Number of figures to spawn: 2, plus one per group up to the highest group with level 1
		// or more. Later checks override earlier ones, so karyawanLvl at 1 alone gives 4 even with
		// pendudukLvl at 0.
		int playerz = 2;
		if(int.Parse(pendudukLvl) >= 1){
			playerz = 3;
		}
		
		if(int.Parse(karyawanLvl) >= 1){
			playerz = 4;
		}
		
		if(int.Parse(keluargaLvl) >= 1){
			playerz = 5;
		}
		
		if(int.Parse(staffLvl) >= 1){
			playerz = 6;
		}
		
		if(int.Parse(satpamLvl) >= 1){
			playerz = 7;
		}
		
		Debug.Log("type "+playerz);
		return playerz;
	}

	/// <summary>
	/// Clears the list, then spawns that many figures under PeopleHolder at random local positions
	/// within x -33.3 to 21.9 and y -3.37 to 21.8, giving each its list index as id.
	/// </summary>
	public void generatePeople(){
		int type = getCurrentTypePeople();
		listPeople.Clear();

		for(int i = 0 ; i < type ; i++){
			GameObject peo = (GameObject)Instantiate(peoplesObject, Vector3.zero, Quaternion.identity);
			peo.transform.parent =  GameObject.Find("PeopleHolder").gameObject.transform;
			peo.GetComponent<PeopleManager2>().idPeople = i;
			peo.GetComponent<PeopleManager2>().getId = i;
			Vector3 vecs = peo.transform.localPosition;
			//x: 21.9 to -33.3  y : 21.8 to -3.37
			vecs.z = 1;
			vecs.x = Random.Range(-33.3f,21.9f);
			vecs.y = Random.Range(-3.37f,21.8f);
			
			peo.transform.localPosition = vecs;
			listPeople.Add(peo);
		}
	}
	/// <summary>
	/// Adds one figure with the given id; updatePopulation passes the current list count, so the id
	/// matches the figure's index.
	/// </summary>
	void GetNewPeople(int id ){
		GameObject peo = (GameObject)Instantiate(peoplesObject, Vector3.zero, Quaternion.identity);
		peo.transform.parent =  GameObject.Find("PeopleHolder").gameObject.transform;
		peo.GetComponent<PeopleManager2>().idPeople = id;
		peo.GetComponent<PeopleManager2>().getId = id;
		Vector3 vecs = peo.transform.localPosition;
		//x: 21.9 to -33.3  y : 21.8 to -3.37
		vecs.z = 1;
		vecs.x = Random.Range(-33.3f,21.9f);
		vecs.y = Random.Range(-3.37f,21.8f);
		
		peo.transform.localPosition = vecs;
		listPeople.Add(peo);
	}
	
	/// <summary>
	/// Destroys every obstacle and empties the list; generateObstacle calls it before spawning a
	/// new set.
	/// </summary>
	void destroyObstacle(){
		if(trashList.Count > 0){
			for(float g = 0 ; g < trashList.Count ; g++){
				GameObject items = trashList[(int)g];
				Destroy(items);
			}
		}
		trashList.Clear();
	}

	/// <summary>
	/// Spawns three obstacles for each type from 0 to max, using the five prefabs in a fixed order,
	/// so max must be 0 to 4. A LandPermit of 2 gives types 0, 1 and 2: nine obstacles with ids 0
	/// to 8, and MaxObstacle 9.
	/// </summary>
	public void generateObstacle(int max){
		
		int n = max+1;
		idsObstacle = 0;
		destroyObstacle ();
		Object[] objectArray = {trash,lobang,kios,parkiran,demo};
		
		for(int q = 0 ; q < n ; q++){
			for(int p = 0 ; p < 3 ; p++){
				GameObject trash_pop = (GameObject)Instantiate(objectArray[q], Vector3.zero, Quaternion.identity);
				trash_pop.GetComponent<TrashManager>().typeObstacle = q;
				trash_pop.GetComponent<TrashManager>().idObstacle = idsObstacle;
				trash_pop.GetComponent<TrashManager>().setObstacle();
				trashList.Add(trash_pop);
				idsObstacle ++;
			}

		}

		MaxObstacle = idsObstacle;
	}

	/// <summary>
	/// Respawns the obstacle at the given index through TrashManager.
	/// </summary>
	public void setPosObstacle(int currentObstacles){
		trashList[currentObstacles].GetComponent<TrashManager>().Respawn();
	}

	/// <summary>
	/// Moves all hits to the next obstacle, wrapping from the last to 0 (with nine obstacles, index
	/// 8 goes to 0). tabTouch is cleared so that automatic hits can resume at once.
	/// </summary>
	public static void changeTarget(){
		tabTouch = 0;
		CurrentObstacle+=1;
		if(CurrentObstacle > trashList.Count-1){
			CurrentObstacle = 0;
		}
	}

	/// <summary>
	/// Reports achievements by band while this class's login flag is set. The coin, population and
	/// cleared-obstacle bands have upper bounds, so only the band the value sits in is reported:
	/// 50000 coins reports only the vault one. The play-day thresholds add up, so 7 days reports
	/// three. This runs once per automatic-hit cycle in FixedUpdate.
	/// </summary>
	void CekArchivment(){
		if(googlePlayGamesLogin){
			if(currentCoin >= 1000  && currentCoin < 10000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_piggybank);	
			}

			if(currentCoin >= 10000  && currentCoin < 100000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_vault);
			}

			if(currentCoin >= 100000  && currentCoin < 10000000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_safedeposit);
			}

			if(currentCoin >= 10000000 && currentCoin < 1000000000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_millioner);
			}

			if(peoples >= 50 && peoples < 100){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_village);
			}

			if(peoples >= 100 && peoples < 500){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_city);
			}
			if(peoples >= 500 && peoples < 1000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_province);
			}
			if(peoples >= 1000 && peoples < 10000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_polis);
			}



			if(destroy_obstacle_game >= 100 && destroy_obstacle_game < 1000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_clicker);
			}
			if(destroy_obstacle_game >= 1000 && destroy_obstacle_game < 10000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_frenzy);
			}
			if(destroy_obstacle_game >= 10000 && destroy_obstacle_game < 100000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_firefingers);
			}
			if(destroy_obstacle_game >= 100000 && destroy_obstacle_game < 1000000){
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_magicfinger);
			}

			if(int.Parse(PlayDay) >= 3){//daily 3
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_hooked);
			}
			if(int.Parse(PlayDay) >= 5){//daily 5
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_workinghours);
			}
			if(int.Parse(PlayDay) >= 7){//daily 7
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_familiarface);
			}
			if(int.Parse(PlayDay) >= 14){//daily 14
				ListGoogleplay.CompleteArchivment(ListGoogleplay.googleplaygames_forthnight);
			}
		}
	}
	//dynamic tiles

	void setBuilding(){
		
		// Draws the built buildings. Each slot a shows on the scene object named "building"+a,
		// using its item title as the sprite name, or is cleared at level "0". Upgrade slots start
		// at 1 and map to "buildingUpgrade"+(b-1), so slot 1 draws buildingUpgrade0. Each named
		// object must exist in the scene.
		for(int a = 0 ; a < listItem.GetComponent<ListitemManager>().userBuildinglevel.Length ; a++ ){
			SpriteCollection spriteImageContainer = new SpriteCollection("Minipolis Building R2");
			
			// Slot 6 is drawn on four objects named building60 to building63.
			if(a != 6){
				if(listItem.GetComponent<ListitemManager>().userBuildinglevel[a] != "0"){
					GameObject.Find("building"+a).GetComponent<SpriteRenderer>().sprite = spriteImageContainer.GetSingleSprite("Building/"+listItem.GetComponent<ListitemManager>().itemTitle[a]);
					GameObject.Find("building"+a).GetComponent<BuildingManager>()._name = listItem.GetComponent<ListitemManager>().itemTitle[a];
				}else{
					GameObject.Find("building"+a).GetComponent<SpriteRenderer>().sprite = null;
				}
			}else if(a == 6){//Rambu Jalan
				string[] images = new string[4]{"Rambu 1/R1","Rambu 1/R2","Rambu 1/R3","Rambu 1/R4"};
				for(int q = 0 ; q  < images.Length ; q++){
					if(listItem.GetComponent<ListitemManager>().userBuildinglevel[a] != "0"){
						GameObject.Find("building"+a+""+q).GetComponent<SpriteRenderer>().sprite = spriteImageContainer.GetSingleSprite("Building/"+images[q]);
					}else{
						GameObject.Find("building"+a+""+q).GetComponent<SpriteRenderer>().sprite =null;
					}
				}

			}
			
		}
		
		//upgrades dynamic
		for(int b = 1 ; b < listItem.GetComponent<ListitemManager>().userOtherStatus.Length ; b++){
			if(listItem.GetComponent<ListitemManager>().userOtherStatus[b] != "0"){
				
				SpriteCollection spriteImageContainer = new SpriteCollection("Minipolis Building R2");

				GameObject.Find("buildingUpgrade"+(b-1)).GetComponent<SpriteRenderer>().sprite = spriteImageContainer.GetSingleSprite("Building/"+listItem.GetComponent<ListitemManager>().premiumlist[b]);
			}else {
				GameObject.Find("buildingUpgrade"+(b-1)).GetComponent<SpriteRenderer>().sprite = null;
			}
		}
		
		//dynamic train
		setTrain();
	}

	/// <summary>
	/// Shows the MRT train or the train, together with the rails, once its level is 1 or more. The
	/// rails grow in only while their scale is still 0, as Awake sets it. The plane is activated
	/// and animated once, when airportLvl reaches 1.
	/// </summary>
	void setTrain(){
		Debug.Log(int.Parse(stasiunMRTLvl)+" , "+int.Parse(stasiunkeretaLvl));
		if(int.Parse(stasiunMRTLvl) >= 1){
			mtrtrain.SetActive(true);
			rel.SetActive(true);
			if(rel.transform.localScale.x == 0){
				openPopAnim(rel);
			}
		}
		
		if(int.Parse(stasiunkeretaLvl) >= 1){
			train.SetActive(true);
			
			rel.SetActive(true);
			if(rel.transform.localScale.x == 0){
				openPopAnim(rel);
			}
		}
		
		if(int.Parse(airportLvl) >= 1 && !plane.activeSelf){
			plane.SetActive(true);
			plane.GetComponent<WorldManager>().PlaneAnim();
		}
	}
	//=================================================================================================
	//Prj
	
	public static void ActivarePRJ(){
		// Starts the PRJ effect if it is off, stamping the current time as
		// day->month->year->hour->minute in dateActivate for CekActivatePrj after a reload.
		if(!efekPRJ){
			string days = DateTime.Now.Day.ToString();
			string months = DateTime.Now.Month.ToString();
			string years = DateTime.Now.Year.ToString();
			string hours = DateTime.Now.Hour.ToString();
			string minute = DateTime.Now.Minute.ToString();
			string seconds = DateTime.Now.Second.ToString();
			
			dateActivate = days+"->"+months+"->"+years+"->"+hours+"->"+minute;
			
			efekPRJ = true;
		}
	}

	/// <summary>
	/// Replaces any fireworks with three new ones at (0,11,1) under BG, so repeated calls keep the
	/// count at three.
	/// </summary>
	public void GenerateFireWorks(){
		destroyFireWorks();
		int max = 3;
		Debug.Log("generate fireWorks");
		for(int a = 0 ; a < max ; a++){
			GameObject worksFire = (GameObject)Instantiate(fireworks, new Vector3(0,11,1), Quaternion.identity);
			worksFire.transform.parent = GameObject.Find("BG").gameObject.transform;
			fireWorksList.Add(worksFire);
		}
		
	}

	/// <summary>
	/// Destroys all fireworks and empties the list.
	/// </summary>
	void destroyFireWorks(){
		if(fireWorksList.Count > 0){
			for(float g = 0 ; g < fireWorksList.Count ; g++){
				GameObject items = fireWorksList[(int)g];
				Destroy(items);
			}
		}
		fireWorksList.Clear();
	}

	/// <summary>
	/// Decides from a saved stamp whether the PRJ effect is still within its 480-minute window. It
	/// either turns the effect on with fireworks or clears it along with prjLvl. The stamp must
	/// hold five parts separated by "-&gt;".
	/// </summary>
	public void CekActivatePrj(string dateSave){
		string[] dateSaved = Regex.Split(dateSave,"->");
		for(int i = 0 ; i < dateSaved.Length ; i ++){
		}
		
		//time stamp
		string days = DateTime.Now.Day.ToString();
		string months = DateTime.Now.Month.ToString();
		string years = DateTime.Now.Year.ToString();
		string hours = DateTime.Now.Hour.ToString();
		string minute = DateTime.Now.Minute.ToString();
		
		//diference average day
		float timeDifferance = 8*60;
		float currentDays = 0;
		//current days
		float minx = float.Parse(dateSaved [4]);
		float hourt = float.Parse(dateSaved [3]);
		
		// On the same day the current minute is not used, so 14:20 to 17:05 gives (3-1)*60 +
		// (60-20) = 160 minutes.
		bool sameMonth = months == dateSaved [1] && years == dateSaved [2];
		if(sameMonth && int.Parse(days) == int.Parse(dateSaved [0])){
			float hourtDif = float.Parse(hours) - hourt;
			currentDays = (hourtDif-1)*60+(60 - minx);
		}else if(sameMonth && int.Parse(days)-int.Parse(dateSaved [0]) == 1){
			// On the next day the hour gap wraps past midnight: 20:30 to 03:xx gives 7 hours, which
			// is 390 minutes, so the effect is still active.
			float hourtDif = (24-hourt)+ float.Parse(hours);
			currentDays = (hourtDif -1)* 60 +(60 - minx);
		}else{
			// Two days or more, or another month: the effect has ended (below).
			currentDays = timeDifferance + 1;
		}
		// Past the window, the effect, the stamp and prjLvl are cleared; within it, the effect is
		// on and the fireworks respawn.
		if(currentDays > timeDifferance){
			efekPRJ = false;
			dateActivate = "0";
			prjLvl = "0";
			destroyFireWorks();
		}else{
			efekPRJ = true;
			GenerateFireWorks();
		}
		
		// Debug readout of the minutes elapsed, the window, and the effect state.
		daysPlay.text = currentDays+" > "+timeDifferance +",PRJ MODE : "+efekPRJ; 
	}
	
}
