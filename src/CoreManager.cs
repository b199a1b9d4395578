/*
 * Persistent Unity component that owns the save list, the ad SDK hookups and social sign-in,
 * mostly through static state shared across scenes. Saving writes the static savegames list with
 * BinaryFormatter to mp/data.dat under pathCard. When a Google Play Games or Facebook login flag
 * is set, callSave hands that same file to an Android plugin for upload under an account-specific
 * name. Loading must run createDir first, which picks pathCard and sets saveModeAvabile and
 * DirectorySuccess, before any file read is attempted. Login callbacks branch on the loaded scene
 * index: in scene 1 they load or download a save and route to scene 3 or 2, and in scene 3 they
 * upload the current file.
 */
using UnityEngine;
using System.Collections;
using ProjectUtils;
using HeathenEngineering.OpenGooglePlayFunctionality;
using CodeStage.AntiCheat.ObscuredTypes;
using HeathenEngineering;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

using ChartboostSDK;
using UnityEngine.UI;

public class CoreManager : MonoBehaviour {

	/// <summary>
	/// Root folder chosen by pathExternalAvabile and null by default; every choice ends in a slash,
	/// so "mp" and "mp/data.dat" are appended directly.
	/// </summary>
	public static string pathCard;
	/// <summary>
	/// Built by GoogleCurrencyConverter as symbolCurrency, a space, and the digits-only server
	/// reply.
	/// </summary>
	public static string moneyCurrency;
	public static string symbolCurrency;

	/// <summary>
	/// Passed to Chartboost in Start; the show flags below are returned by the shouldDisplay
	/// handlers, and no code in this class changes them.
	/// </summary>
	bool autocache = true;
	private bool showInterstitial = true;
	private bool showMoreApps = true;
	private bool showRewardedVideo = true;
	/// <summary>
	/// Refreshed by Update on every poll from the Chartboost availability checks.
	/// </summary>
	private bool hasInterstitial = false;
	private bool hasMoreApps = false;
	private bool hasRewardedVideo = false;
	private bool hasInPlay = false;
	/// <summary>
	/// Update increments this each frame and resets it once it exceeds 30, so the poll runs every
	/// 31st frame.
	/// </summary>
	private int frameCount = 0;
	private bool ageGate = false;
	bool activeAgeGate = false;

	/// <summary>
	/// Created lazily in Start, so it stays null until some instance's Start has run.
	/// </summary>
	public static AndroidSaveSystem m_saveSystem;

	/// <summary>
	/// Looked up by name in scene 1 (Start) or scene 3 (onLevelSaved); save results are appended to
	/// its text.
	/// </summary>
	public static Text traceCore;

	BinaryFormatter serializer = new BinaryFormatter ();
	MemoryStream m = new MemoryStream ();


	/// <summary>
	/// Set by the load methods; CompleteLogin routes to scene 3 or 2 on its value.
	/// </summary>
	public static bool SaveGameFound = false;
	public static bool SaveSuccess = false;

	/// <summary>
	/// Only createDir sets this true; while it is false, the load methods fall back to the
	/// "lastDay" PlayerPrefs key instead of the file.
	/// </summary>
	public static bool saveModeAvabile = false;
	public static bool newGamesCondition = false;
	public static bool DirectorySuccess = false;
	/// <summary>
	/// Kept in step with Playermanager.googlePlayGamesLogin; the upload checks accept either one.
	/// </summary>
	public static bool googlePlayGamesLogin = false;
	public static bool UserFacebookLogin = false;
	public static bool loadgameGooglePlaygames = false;
	public static string serverFile = "https://saves.example/testing/minipolis/upload2.php";
	public static string versionApps = "VERSION 1.2 BETA";
	public static bool ShowUI = false;
	public static bool bonus = false;

	/// <summary>
	/// Prefixes prepended to "data.dat" to form the remote file name; the Facebook one is "FB"
	/// followed by the user id.
	/// </summary>
	public static string nameFilegoogle = string.Empty;
	public static string nameFilefb = string.Empty;

	/// <summary>
	/// The whole list is what gets written to and read from data.dat; cekSaveData treats index 0 as
	/// the current save.
	/// </summary>
	public static List<SaveData> savegames = new List<SaveData>();

	void Awake(){
		// Keeps this object, and its Chartboost subscriptions, alive across the scene loads that
		// the login and save paths trigger.
		DontDestroyOnLoad (this);
		initAds ();
	}
	// Use this for initialization
	void Start () {
		Chartboost.setShouldPauseClickForConfirmation(ageGate);
		Chartboost.setAutoCacheAds(autocache);

		// The trace text is only looked up in scene 1; in other scenes traceCore keeps its
		// previous value, possibly null.
		if (Application.loadedLevel == 1) {
			traceCore = GameObject.Find ("traceTitle").GetComponent<Text> ();
			
		}
		Debug.Log ("trace" + traceCore);
		// The shared save system is created once and is not replaced when Start runs again after a
		// scene change.
		if (m_saveSystem == null) {
			m_saveSystem = new AndroidSaveSystem ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		frameCount++;

		if(frameCount > 30)
		{
			hasInterstitial = Chartboost.hasInterstitial(CBLocation.Default);
			hasMoreApps = Chartboost.hasMoreApps(CBLocation.Default);
			hasRewardedVideo = Chartboost.hasRewardedVideo(CBLocation.Default);
			hasInPlay = Chartboost.hasInPlay(CBLocation.Default);
			frameCount = 0;
		}
	}

	public static void initAds(){
		Debug.Log ("init ads");
		Vungle.init("YOUR_VUNGLE_APP_ID","YOUR_VUNGLE_APP_ID");
	}
	void OnGUI(){
	}
	public static void CallVungle (){
		Vungle.playAd(false, "minipolis", 6);
	}
	public static void CallChartBoots(){
		Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
	}
	public static void CallRewadBoots(){
		Chartboost.showRewardedVideo (ChartboostSDK.CBLocation.Default);
	}
	

	/// <summary>
	/// Only writes when the list is empty: it adds SaveData.current as the single entry, overwrites
	/// data.dat and uploads if any login flag is set. If an entry is already present, nothing is
	/// written and SaveSuccess becomes false, so a second call after a successful first one reports
	/// failure.
	/// </summary>
	public static void saveNewGame(){
		Debug.Log ("att " + savegames.Count);
		if (savegames.Count == 0) {
			savegames.Add (SaveData.current);
			BinaryFormatter bf = new BinaryFormatter ();
			// File.Create truncates any existing file; pathCard must be set and the mp folder must
			// exist, which createDir ensures.
			FileStream file = File.Create (pathCard + "mp/data.dat");
			bf.Serialize (file, savegames);
			file.Close ();
			if(Playermanager.googlePlayGamesLogin || googlePlayGamesLogin || UserFacebookLogin){
				callSave();
			}
			CoreManager.SaveSuccess = true;
		} else {
			CoreManager.SaveSuccess = false;
		}
		Debug.Log ("save success" + savegames.Count);
	}

	/// <summary>
	/// Overwrites data.dat with whatever the list currently holds, with no emptiness check, then
	/// hands off to the conditional upload.
	/// </summary>
	public static void saveGame(){
		
		BinaryFormatter bf = new BinaryFormatter ();
		FileStream file = File.Create (pathCard + "mp/data.dat");
		bf.Serialize (file, savegames);
		file.Close ();

		saveGooglePlayGames ();

		Debug.Log ("save success");
	}

	/// <summary>
	/// Uploads when any of the three flags is set, including the Facebook one; callSave then
	/// decides which account names to send under.
	/// </summary>
	public static void saveGooglePlayGames(){
		if(Playermanager.googlePlayGamesLogin || googlePlayGamesLogin || UserFacebookLogin){
			callSave();
		}
	}


	/// <summary>
	/// Same load as loadGame, followed by CompleteLogin, which changes scene when called from scene
	/// 1.
	/// </summary>
	public static void LoadGameFromTitle(){
		if (saveModeAvabile) {
			createDir ();
			if (DirectorySuccess) {
				if (File.Exists (pathCard + "mp/data.dat")) {
					BinaryFormatter bf = new BinaryFormatter ();
					// The binder controls which types BinaryFormatter resolves while reading the
					// stored list.
					bf.Binder = new SaveDataBundle.SaveDataBinder ();
					FileStream file = File.Open (pathCard + "mp/data.dat", FileMode.Open);
					// The finally block closes the file even if deserialization throws; the
					// exception still propagates, so SaveGameFound and CompleteLogin are skipped.
					try {
						savegames = (List<SaveData>)bf.Deserialize (file);
					} finally {
						file.Close ();
					}
					CoreManager.SaveGameFound = true;
					// Takes element 0, so a file holding an empty list throws here.
					cekSaveData ();
				} else {
					CoreManager.SaveGameFound = false;
				}
			} 
		} else {
			// Without file saving, a non-empty "lastDay" preference counts as an existing save; an
			// empty one leaves SaveGameFound unchanged rather than clearing it.
			string getLastDay = PlayerPrefs.GetString ("lastDay");
			if (!string.IsNullOrEmpty (getLastDay)) {
				SaveGameFound = true;
			}
		}
		// Runs even when the folder could not be created, in which case SaveGameFound keeps its
		// earlier value.
		CompleteLogin ();
	}

	public static void loadGame(){
		if (saveModeAvabile) {
			createDir ();
			if (DirectorySuccess) {
				if (File.Exists (pathCard + "mp/data.dat")) {
					BinaryFormatter bf = new BinaryFormatter ();
					bf.Binder = new SaveDataBundle.SaveDataBinder ();
					FileStream file = File.Open (pathCard + "mp/data.dat", FileMode.Open);
					try {
						savegames = (List<SaveData>)bf.Deserialize (file);
					} finally {
						file.Close ();
					}
					CoreManager.SaveGameFound = true;
					cekSaveData ();
				} else {
					CoreManager.SaveGameFound = false;
				}
			} 
		} else {
			string getLastDay = PlayerPrefs.GetString ("lastDay");
			if (!string.IsNullOrEmpty (getLastDay)) {
				SaveGameFound = true;
			}
		}
	}

	/// <summary>
	/// Records the save result; the loading indicator and trace text are only touched when scene 3
	/// is loaded, where traceCore falls back to the "TraceTax" text if unset.
	/// </summary>
	public static void onLevelSaved(bool Succes){
		SaveSuccess = Succes;
		if (Application.loadedLevel == 3) {
			GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().SetLoading (false);

			if(traceCore == null){
				traceCore = GameObject.Find ("TraceTax").GetComponent<Text> ();
				traceCore.text += "SaveSuccess : " + Succes;
			}else{
				traceCore.text += "SaveSuccess : " + Succes;
			}
			
		}
	}


	/// <summary>
	/// Throws when savegames is empty.
	/// </summary>
	public static void cekSaveData(){
		SaveData.current = savegames[0];
	}

	/// <summary>
	/// Picks pathCard first, then ensures pathCard + "mp" exists, creating it if needed. Success
	/// sets both DirectorySuccess and saveModeAvabile; failure clears only DirectorySuccess, so
	/// saveModeAvabile stays true if an earlier call succeeded.
	/// </summary>
	public static void createDir(){
		
		pathExternalAvabile();
		
		if (System.IO.Directory.Exists (pathCard + "mp")) {
			DirectorySuccess = true;
			saveModeAvabile = true;
		} else {
			System.IO.Directory.CreateDirectory (pathCard + "mp");
			if(System.IO.Directory.Exists (pathCard + "mp")){
				DirectorySuccess = true;
				saveModeAvabile = true;
			}else{
				DirectorySuccess = false;
			}
		}
	}

	/// <summary>
	/// Tries a fixed list of storage mount points in order, takes the first that exists and falls
	/// back to persistentDataPath. Because this reruns on every createDir, the root can change
	/// between calls if mounts appear or disappear.
	/// </summary>
	protected static void pathExternalAvabile(){
		if (System.IO.Directory.Exists ("/storage/sdcard0/")){
			pathCard = "/storage/sdcard0/";
		}else if (System.IO.Directory.Exists ("/storage/sdcard1/")){
			pathCard = "/storage/sdcard1/";
		}else if (System.IO.Directory.Exists ("/storage/extSdCard/")){
			pathCard = "/storage/extSdCard/";
		}else if (System.IO.Directory.Exists ("/mnt/extcard/")){
			pathCard = "/mnt/extcard/";
		}else if (System.IO.Directory.Exists ("/mnt/sdcard/")){
			pathCard = "/mnt/sdcard/";
		}else if (System.IO.Directory.Exists ("/mnt/sdcard2/")){
			pathCard = "/mnt/sdcard2/";
		}else{
			pathCard = Application.persistentDataPath + "/";
		}
	}

	#region Autentikasi An giu pokoke'e 

	#region FACEBOOK ACCESS
	public void FacebookInit(){
		// Before initialization, init leads through OnInitComplete to login; once the SDK is
		// initialized, only ActivateApp runs, so no login is started on that path.
		if (!FB.IsInitialized) {
			FB.Init (this.OnInitComplete, this.OnHideUnity);
		} else {
			FB.ActivateApp ();
		}
	}
	public void FacebookLogin(){
		FacebookInit ();
	}

	public void loginFB(){
		FB.Login ("public_profile,user_about_me, user_relationships, user_birthday, user_location", this.HandleResult);
	}
	/// <summary>
	/// On error, or if still not logged in, hides the current scene's loading indicator (title in
	/// scene 1, play in scene 3) and stops. On success it stores the account prefix and flag. In
	/// scene 1 it then tries to load a save; in scene 3 it confirms the login and uploads only when
	/// the local save file already exists.
	/// </summary>
	public void HandleResult(FBResult result){
		if (result.Error != null) {
			if (Application.loadedLevel == 1) {
				GameObject.Find ("PlayerManager").GetComponent<titlemanager> ().loadingObject.SetActive (false);
			}else if (Application.loadedLevel == 3) {
				GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().SetLoading (false);
			}
			return;
		}
		if (!FB.IsLoggedIn) {
			if (Application.loadedLevel == 1) {
				GameObject.Find ("PlayerManager").GetComponent<titlemanager> ().loadingObject.SetActive (false);
			}else if (Application.loadedLevel == 3) {
				GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().SetLoading (false);
			}
			return;
		}	
		nameFilefb = "FB" + FB.UserId;
		CoreManager.UserFacebookLogin = true;
		if (Application.loadedLevel == 1) {
			tryLoadSaveGame ();
		} else if (Application.loadedLevel == 3) {
			GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().openClosePopFacebook("FACEBOOK LOGIN SUCCESS");
			if (CoreManager.saveModeAvabile && System.IO.File.Exists (CoreManager.pathCard + "mp/data.dat")) {
				CoreManager.callSave ();
			}
		}
	}

	/// <summary>
	/// Already logged in at init time takes the same success path as HandleResult; otherwise the
	/// login dialog is requested.
	/// </summary>
	void OnInitComplete(){
		if (!FB.IsLoggedIn) {
			loginFB ();
		} else {
			nameFilefb = "FB" + FB.UserId;
			CoreManager.UserFacebookLogin = true;
			if (Application.loadedLevel == 1) {
				tryLoadSaveGame ();
			} else if (Application.loadedLevel == 3) {
				GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().openClosePopFacebook ("FACEBOOK LOGIN SUCCESS");
				if (CoreManager.saveModeAvabile && System.IO.File.Exists (CoreManager.pathCard + "mp/data.dat")) {
					CoreManager.callSave ();
				}
			}
		}
	}
		
	void getNameFB(){
		// The reply is parsed by displayReceivedName as a JSON dictionary and its "name" key is
		// read.
		FB.API("me?fields=name", Facebook.HttpMethod.GET, displayReceivedName);
	}
	void displayReceivedName(FBResult result){
		IDictionary arlist = Facebook.MiniJSON.Json.Deserialize (result.Text) as IDictionary;
		string name = arlist ["name"].ToString ();
	}
	#endregion

	#region async action
	/// <summary>
	/// Acts only in scene 1: scene 3 when a save was found, scene 2 otherwise.
	/// </summary>
	static void CompleteLogin(){
		if (Application.loadedLevel == 1 && CoreManager.SaveGameFound) {			
			Application.LoadLevel (3);
		}else if (Application.loadedLevel == 1 ) {			
			Application.LoadLevel (2);
		}
	}
	void OnHideUnity(bool isGameShown){}
		
	#endregion

	#region GOOGLE PLAY GAMES
	public void ActivateGameServices(){
		// The platform must be initialized and activated before Social.localUser.Authenticate is
		// routed through Google Play Games.
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ().Build ();
		PlayGamesPlatform.InitializeInstance (config);

		Debug.Log ("call GooglePlayGames");
		PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
			if (success) {
				Playermanager.googlePlayGamesLogin = true;
				CoreManager.googlePlayGamesLogin = true;
				nameFilegoogle = ((PlayGamesLocalUser)Social.localUser).id;
				if (Application.loadedLevel == 1) {
					tryLoadSaveGame ();
				} 
				// In scene 3 the upload runs without checking that the local file exists, unlike
				// the Facebook success path.
				if (Application.loadedLevel == 3) {
					GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().SetLoading (false);
					GameObject.Find ("PlayerManager").GetComponent<Playermanager> ().openClosePopFacebook("GOOGLE PLAY GAMES LOGIN SUCCESS");
					callSave ();
				}
			}else{
				// Failure clears both flags; only scene 1 hides its loading indicator here.
				Playermanager.googlePlayGamesLogin = false;
				CoreManager.googlePlayGamesLogin = false;
				if (Application.loadedLevel == 1) {
					GameObject.Find ("PlayerManager").GetComponent<titlemanager> ().loadingObject.SetActive (false);
				}
			}
		});

	}

	/// <summary>
	/// The remote name is "data.dat" prefixed by the signed-in account, and Facebook wins when both
	/// flags are set because it is assigned last; a Facebook user id 123 gives "FB123data.dat". A
	/// local data.dat is loaded first; otherwise a download is started, and a false return sends
	/// the player to scene 2. Nothing happens while saveModeAvabile is false.
	/// </summary>
	public void tryLoadSaveGame(){
		string nameFiles = "data.dat";
		if (googlePlayGamesLogin) {
			nameFiles = nameFilegoogle + "data.dat";
		}
		if (UserFacebookLogin) {
			nameFiles = nameFilefb + "data.dat";
		}
		createDir ();
		if (saveModeAvabile) {
			if (File.Exists (pathCard + "mp/data.dat")) {
				LoadGameFromTitle();
			} else {
				bool success = GameObject.Find ("CoreManager").GetComponent<LoadSaveGame> ().startDownload (nameFiles);
				if (!success) {
					Application.LoadLevel (2);
				}
			}
		}
	}

	public void testLogin(){
		callSave ();

	}

	/// <summary>
	/// Uploads once per signed-in account, so with both Google and Facebook flags set the same
	/// local file is sent twice under two names.
	/// </summary>
	public static void callSave(){
		if (googlePlayGamesLogin || Playermanager.googlePlayGamesLogin) {
			call1(nameFilegoogle);
		}
		if (UserFacebookLogin) {
			call1(nameFilefb);
		}
	}

	/// <summary>
	/// Attaches the current thread to the JVM before using Android Java classes, then calls the
	/// plugin's static upload with the server address, the local file path and nameFiles +
	/// "data.dat", so "FB123" is sent as "FB123data.dat".
	/// </summary>
	public static void call1(string nameFiles){
		AndroidJNI.AttachCurrentThread ();
		AndroidJavaClass unity_core = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unity_core.GetStatic<AndroidJavaObject> ("currentActivity");

		AndroidJavaClass pluginInstance = new AndroidJavaClass ("com.project.taskplugin.Task_activity");
		if (pluginInstance != null) {
			Debug.Log ("call plugin");
			Debug.Log (serverFile + "  , " + pathCard + "mp/data.dat");
			pluginInstance.CallStatic ("SaveDataToServers", serverFile, pathCard + "mp/data.dat", nameFiles+"data.dat");
		} else {
			Debug.Log ("plugin in is null");
		}
	}


	#endregion

	public void ShowSaveUI(){
		ShowUI = !ShowUI;
	}
	#endregion

	/// <summary>
	/// Coroutine that must be started with StartCoroutine; the codes are upper-cased and the amount
	/// is sent as text.
	/// </summary>
	public IEnumerator GoogleCurrencyConverter( string fromCurrency, string toCurrency, int amount) {

		string url = string.Format("http://saves.example/testing/ConvertCurrency.php?fromCurrency={0}&toCurrency={1}&amount={2}",fromCurrency.ToUpper(), toCurrency.ToUpper(), amount.ToString());
		
		WWW webs = new WWW(url);

		yield return webs;
		string Response = string.Empty;
		if (webs.error == null)
		{
			
			Debug.Log("success " + webs.text);
			//keeping only digits and the decimal point
			Response = System.Text.RegularExpressions.Regex.Replace( webs.text, @"[^\d.]", string.Empty );
			
			CoreManager.moneyCurrency = CoreManager.symbolCurrency + " " + Response;
			Debug.Log("currency " + Response);
			
		}
		else
		{
			
			Debug.Log("error " + webs.error);
		}
		
	}

	#region chartboost
	/// <summary>
	/// Subscribes to Chartboost's static events; OnDisable must remove exactly the same handlers,
	/// or they stay attached to the static events after this component is disabled.
	/// </summary>
	private void SetupDelegates()
	{
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
		Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps += didDismissMoreApps;
		Chartboost.didCloseMoreApps += didCloseMoreApps;
		Chartboost.didClickMoreApps += didClickMoreApps;
		Chartboost.didCacheMoreApps += didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps += didDisplayMoreApps;
		Chartboost.didFailToRecordClick += didFailToRecordClick;
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		Chartboost.didCacheInPlay += didCacheInPlay;
		Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;
		Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
		Chartboost.willDisplayVideo += willDisplayVideo;
	}
	
	void OnEnable()
	{
		SetupDelegates();
	}
	void OnDisable()
	{
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
		Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
		Chartboost.didDismissMoreApps -= didDismissMoreApps;
		Chartboost.didCloseMoreApps -= didCloseMoreApps;
		Chartboost.didClickMoreApps -= didClickMoreApps;
		Chartboost.didCacheMoreApps -= didCacheMoreApps;
		Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
		Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
		Chartboost.didFailToRecordClick -= didFailToRecordClick;
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		Chartboost.didCacheInPlay -= didCacheInPlay;
		Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;
		Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
		Chartboost.willDisplayVideo -= willDisplayVideo;
	}

	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error){}
	void didDismissInterstitial(CBLocation location){}
	void didCloseInterstitial(CBLocation location){}
	void didClickInterstitial(CBLocation location){}
	void didCacheInterstitial(CBLocation location){}

	/// <summary>
	/// Chartboost calls this before showing; returning the unchanged true flag always allows
	/// display.
	/// </summary>
	bool shouldDisplayInterstitial(CBLocation location){
		return showInterstitial;
	}

	void didDisplayInterstitial(CBLocation location){}
	void didFailToLoadMoreApps(CBLocation location, CBImpressionError error){}
	void didDismissMoreApps(CBLocation location){}
	void didCloseMoreApps(CBLocation location){}
	void didClickMoreApps(CBLocation location){}
	void didCacheMoreApps(CBLocation location){}

	bool shouldDisplayMoreApps(CBLocation location){
		return showMoreApps;
	}

	void didDisplayMoreApps(CBLocation location){}
	void didFailToRecordClick(CBLocation location, CBClickError error){}
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error){}
	void didDismissRewardedVideo(CBLocation location){}
	void didCloseRewardedVideo(CBLocation location){}
	void didClickRewardedVideo(CBLocation location){}
	void didCacheRewardedVideo(CBLocation location){}

	bool shouldDisplayRewardedVideo(CBLocation location){
		return showRewardedVideo;
	}

	void didCompleteRewardedVideo(CBLocation location, int reward){}
	void didDisplayRewardedVideo(CBLocation location){}
	void didCacheInPlay(CBLocation location){}
	void didFailToLoadInPlay(CBLocation location, CBImpressionError error){}
	/// <summary>
	/// Records that Chartboost paused a click for confirmation.
	/// </summary>
	void didPauseClickForConfirmation(){
		activeAgeGate = true;
	}
	void willDisplayVideo(CBLocation location){ }
	
	#endregion

	#region IAP 
	
	void TrackIAP(){
		Debug.Log ("TrackIAP");
		Chartboost.trackInAppGooglePlayPurchaseEvent("SampleItem", "TestPurchase", "0.99", "USD", "ProductID", "PurchaseData", "PurchaseSignature");
	}
	
	#endregion
}
