// The level builders 0-3: every object, component, prefab and button wiring the scripts look up, as the scenes held them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Levels {

	public static void Register () {
		Host.RegisterLevel (0, Splash);
		Host.RegisterLevel (1, Title);
		Host.RegisterLevel (2, NewCity);
		Host.RegisterLevel (3, City);
	}

	static GameObject Obj (string name, GameObject parent = null, string tag = null) {
		GameObject go = new GameObject (name);
		if (parent != null) {
			go.transform.SetParent (parent.transform);
		}
		if (tag != null) {
			go.tag = tag;
		}
		return go;
	}

	static GameObject Ui (string name, GameObject parent) {
		GameObject go = Obj (name, parent);
		go.AddComponent<RectTransform> ();
		return go;
	}

	static GameObject Img (string name, GameObject parent) {
		GameObject go = Ui (name, parent);
		go.AddComponent<Image> ();
		return go;
	}

	static Text Txt (string name, GameObject parent) {
		return Ui (name, parent).AddComponent<Text> ();
	}

	// A scene button: pops and clicks (buttonAnim) and calls its handler.
	static GameObject Btn (string name, GameObject parent, UnityAction call) {
		GameObject go = Img (name, parent);
		Button button = go.AddComponent<Button> ();
		button.onClick.AddListener (call);
		AudioSource click = go.AddComponent<AudioSource> ();
		buttonAnim anim = go.AddComponent<buttonAnim> ();
		anim.audioSrc = click;
		button.onClick.AddListener (anim.soundButton);
		return go;
	}

	static GameObject Sprite (string name, GameObject parent, float x, float y) {
		GameObject go = Obj (name, parent);
		go.AddComponent<SpriteRenderer> ();
		go.transform.localPosition = new Vector3 (x, y, 0);
		return go;
	}

	// The view holds, apart so a tap finds each, the zeppelin (y 9 to 11), the street (obstacles at y 0.24 to 5.56)
	// and below it the walkers (PeopleHolder's y -22.6 + -3.37..21.8).
	static Camera Cam () {
		Camera cam = Obj ("Main Camera", null, "MainCamera").AddComponent<Camera> ();
		cam.orthographicSize = 19.5f;
		cam.transform.position = new Vector3 (0, -7.25f, -10);
		return cam;
	}

	static void Splash () {
		Cam ();
		GameObject go = Obj ("SplashscreenManager");
		go.AddComponent<AudioSource> ();
		SplashscreenManager splash = go.AddComponent<SplashscreenManager> ();
		splash.logoLorlevo = Sprite ("logo", null, 0, 0);
		splash.logoVitamin = Sprite ("logoVitamin", null, 0, 0);
		splash.LogoPutih = Sprite ("LogoPutih", null, 0, 0);
	}

	static void Title () {
		Cam ();
		GameObject core = Obj ("CoreManager");
		CoreManager coreManager = core.AddComponent<CoreManager> ();
		core.AddComponent<LoadSaveGame> ().serverPath = "localhost";
		CoreManager.serverFile = "http://localhost/upload";
		GameObject pm = Obj ("PlayerManager");
		titlemanager title = pm.AddComponent<titlemanager> ();
		title.bgTitle = pm.AddComponent<AudioSource> ();
		GameObject ui = Ui ("Canvas", null);
		title.textTrace = Txt ("traceTitle", ui);
		title.version = Txt ("version", ui);
		title.loadingObject = Img ("Loading", ui);
		Btn ("Play", ui, title.goIngame);
		Btn ("GooglePlay", ui, coreManager.ActivateGameServices);
		Btn ("Facebook", ui, coreManager.FacebookLogin);
	}

	static void NewCity () {
		Cam ();
		NewgameManager newGame = Obj ("PlayerManager").AddComponent<NewgameManager> ();
		Btn ("Build", Ui ("Canvas", null), newGame.goIngame);
	}

	static void City () {
		Camera cam = Cam ();
		SwipeManager swipe = cam.gameObject.AddComponent<SwipeManager> ();
		GameObject ui = Ui ("UI_Game", null);
		ui.AddComponent<Canvas> ();
		ui.AddComponent<MenuProfilManager> ();
		ui.AddComponent<AudioSource> ();

		GameObject pmo = Obj ("PlayerManager");
		Playermanager pm = pmo.AddComponent<Playermanager> ();
		pm.sourceAudio = pmo.AddComponent<AudioSource> ();
		pm.buttonAudioSrc = Obj ("buttonClick").AddComponent<AudioSource> ();
		Img ("zepplineIcon", pmo);
		pm.listCloud = new List<GameObject> ();
		pm.listPeople = new List<GameObject> ();
		GameObject list = Obj ("List");
		list.AddComponent<ListitemManager> ();
		list.AddComponent<Shopiap> ();

		// HUD
		foreach (string hud in new string[] { "Coin_txt", "People_txt", "Daimond_txt", "coincoll", "clickcoll", "upgradecoll", "pops", "taxuser", "TraceTax" }) {
			Txt (hud, ui);
		}
		pm.miniName = Txt ("miniName", ui);
		pm.daysPlay = Txt ("daysPlay", ui);
		pm.traceTouch = Txt ("traceTouch", ui);
		pm.versionApps = Txt ("versionApps", ui);
		pm.Traces = Txt ("Trace", ui);
		// Every sixth press of the shop button shows an interstitial.
		Btn ("Shop", ui, pm.onClickShopMenuBtn).GetComponent<Button> ().onClick.AddListener (pm.onCallAds);
		Btn ("Diamond", ui, pm.onOpenDiamondPurchase);
		Btn ("Menu", ui, pm.onClickMenuBtn);
		Btn ("Audio", ui, pm.onClickMenuAudioBtn);
		swipe.leftArrow = Img ("leftArrow", ui);
		swipe.rightArrow = Img ("rightArrow", ui);
		pm.popup_bg = Img ("popup_bg", ui);
		pm.bg_profil = Img ("bg_profil", ui);
		pm.loadings = Img ("Loading", ui);

		// shop
		GameObject tabs = Ui ("TabParent", ui);
		DynamicScrollbar shop = Ui ("TabPanelBuild", tabs).AddComponent<DynamicScrollbar> ();
		shop.itemPrefab = Row ();
		string[] tabNames = { "TabBuilding", "TabResident", "TabPremium", "TabDiamond" };
		for (int i = 0; i < tabNames.Length; i++) {
			int tab = i;
			Btn (tabNames[i], tabs, () => shop.setId (tab));
		}
		Btn ("CloseShop", tabs, pm.onClickShopMenuBtn);

		// profile and settings menu
		GameObject menu = Ui ("Menupage", ui);
		pm.menuName = Txt ("menuName", menu);
		Btn ("PlayGamelogin", menu, pm.TrySaveGooglePlayGames);
		Btn ("FacebookLogin", menu, pm.TrySaveFacebookGames);
		Btn ("FacebookName", menu, pm.FacebookLogin);
		Btn ("Leaderboard", menu, pm.GameServiceAuthor);
		Btn ("Achievements", menu, pm.ShowGooglePlayArchimed);
		Btn ("Rate", menu, pm.openClosePopRate);
		Btn ("Credits", menu, pm.openClosePopCredit);
		Btn ("HowToPlay", menu, pm.openCloseHTP);

		// popups (Playermanager.Awake hides them)
		GameObject off = Ui ("Pop_OFF", ui);
		off.AddComponent<PopupOffManager> ();
		Txt ("get_txt", off);
		Btn ("CollectTax", off, pm.getBonus);
		GameObject video = Ui ("Pop_video", ui);
		Btn ("Watch", video, pm.CallVideo);
		Btn ("CloseVideo", video, pm.CloseVidPop);
		GameObject after = Ui ("Pop_videoafter", ui);
		Txt ("reward_txt", after);
		Btn ("Collect", after, pm.openClosePopAftervideo);
		Btn ("CloseCredit", Ui ("Pop_credit", ui), pm.openClosePopCredit);
		GameObject htp = Ui ("Pop_htp", ui);
		HTPmanager pages = htp.AddComponent<HTPmanager> ();
		pages.pages = new GameObject[] { Txt ("Page1", htp).gameObject, Txt ("Page2", htp).gameObject, Txt ("Page3", htp).gameObject };
		Btn ("Next", htp, pages.nextPage);
		Btn ("CloseHtp", htp, pm.openCloseHTP);
		pm.pop_rate = Ui ("pop_rate", ui);
		Btn ("RateNow", pm.pop_rate, pm.OnRateCall);
		Btn ("CloseRate", pm.pop_rate, pm.openClosePopRate);
		pm.pop_fb = Ui ("pop_fb", ui);
		Txt ("info_txt", pm.pop_fb);
		Btn ("CloseInfo", pm.pop_fb, pm.closePopInfo);

		// floating texts and coins
		GameObject holder = Ui ("coinholder", ui);
		CoinParent coins = holder.AddComponent<CoinParent> ();
		foreach (string floating in new string[] { "trash_hp", "Damage_display" }) {
			GameObject go = Ui (floating, holder);
			go.AddComponent<Text> ();
			go.AddComponent<GUITextureFollow> ();
		}
		GameObject heart = Ui ("balonLove", holder);
		heart.AddComponent<GUITextureFollow> ();
		Img ("Giftimg", heart).AddComponent<HeartAnim> ();
		GameObject coin = Img ("coin", ui);
		coin.AddComponent<CoinManager> ().maincam = cam;
		pm.coin = coins.coin = Host.Prefab (coin);

		// prefabs: obstacles, walker, fireworks
		pm.trash = Obstacle ("trash");
		pm.lobang = Obstacle ("lobang");
		pm.kios = Obstacle ("kios");
		pm.parkiran = Obstacle ("parkiran");
		pm.demo = Obstacle ("demo");
		GameObject walker = Sprite ("people", null, 0, 0);
		walker.tag = "people";
		walker.AddComponent<BoxCollider2D> ();
		walker.AddComponent<Rigidbody2D> ();
		walker.AddComponent<AudioSource> ();
		walker.AddComponent<Animator> ();
		walker.AddComponent<PeopleManager2> ();
		foreach (string part in new string[] { "Head", "Torso", "Hand", "HandL", "Leg", "LegL" }) {
			Sprite (part, walker, 0, 0);
		}
		pm.peoplesObject = Host.Prefab (walker);
		GameObject fireworks = Sprite ("fireworks", null, 0, 0);
		fireworks.AddComponent<Animator> ();
		fireworks.AddComponent<FireWorkAnim> ();
		pm.fireworks = Host.Prefab (fireworks);

		// the world
		GameObject bg = Obj ("BG");
		Obj ("PeopleHolder").transform.position = new Vector3 (4, -22.6f, 0);
		for (int i = 0; i < 20; i++) {
			for (int q = 0; q < (i == 6 ? 4 : 1); q++) {
				Sprite ("building" + i + (i == 6 ? q.ToString () : ""), bg, i * 2 - 19 + q * 0.5f, 8).AddComponent<BuildingManager> ();
			}
		}
		for (int i = 0; i < 4; i++) {
			Sprite ("buildingUpgrade" + i, bg, 22 + i * 3, 8).AddComponent<BuildingManager> ();
		}
		pm.mtrtrain = Train ("mrt", 9.5f, 1);
		pm.train = Train ("train", 10.5f, -1);
		pm.rel = Sprite ("rel", bg, 0, 10);
		pm.rel.AddComponent<WorldManager> ();
		pm.plane = Sprite ("Plane", bg, -13.1f, 19.1f);
		pm.plane.AddComponent<WorldManager> ();
		GameObject balon = Sprite ("balon", null, 20, 10);
		balon.transform.localScale = new Vector3 (3, 2, 1);
		balon.AddComponent<Rigidbody2D> ();
		balon.AddComponent<BoxCollider2D> ();
		cloudMove cloud = balon.AddComponent<cloudMove> ();
		cloud.minY = cloud.maxY = 10;
		cloud.minSpeed = 1;
		cloud.maxSpeed = 2;
		GameObject taxi = Sprite ("taxi", null, 0, 2);
		taxi.AddComponent<Rigidbody> ();
		taxi.AddComponent<TaxiManager> ();
		Sprite ("wheelFront", taxi, 0.4f, -0.3f);
		Sprite ("wheelBack", taxi, -0.4f, -0.3f);
		for (int i = 0; i < 3; i++) {
			Sprite ("tree" + i, bg, i * 8 - 10, 6.5f).AddComponent<PohonManager> ();
		}
		Sprite ("windmill", bg, 14, 7).AddComponent<kinciranim> ();
		GameObject spark = Obj ("spark", bg);
		SparkControl sparks = spark.AddComponent<SparkControl> ();
		sparks.setPosX = new float[] { -8, -4, 0, 4, 8 };
		sparks.setPosY = new float[] { 7, 7.5f, 7, 7.5f, 7 };
		Sprite ("sparkChild", spark, 0, 0).AddComponent<sprakchild> ();
		Obj ("textPop", bg).AddComponent<TextPopManage> ();
	}

	// A shop row: ItemManager and the children it fills by name.
	static GameObject Row () {
		GameObject row = Ui ("row", null);
		row.AddComponent<ItemManager> ();
		Txt ("id", row);
		Img ("BgLevel", row);
		Img ("ImageBG", row);
		Txt ("TextName", row);
		Txt ("TextDesc", row);
		Img ("itemImageIcon", row);
		Img ("itemImageIcon2", row);
		foreach (string name in new string[] { "ButtonBuy", "ButtonUpgrade" }) {
			GameObject button = Img (name, row);
			button.AddComponent<Button> ();
			Txt ("TextCost", button);
			Img ("ImageArrow", button);
		}
		Txt ("lock_txt", Img ("Block", row));
		return Host.Prefab (row);
	}

	static GameObject Obstacle (string name) {
		GameObject go = Sprite (name, null, 0, 0);
		go.tag = "obstacle";
		go.AddComponent<BoxCollider2D> ();
		go.AddComponent<TrashManager> ();
		return Host.Prefab (go);
	}

	// dir 1 runs right from x -30 to 40, dir -1 left from 40 to -30.
	static GameObject Train (string name, float y, float dir) {
		GameObject go = Sprite (name, null, -30 * dir, y);
		go.AddComponent<Rigidbody2D> ();
		TrainMove move = go.AddComponent<TrainMove> ();
		move.dir = dir;
		move.startFLoat = -30 * dir;
		move.maxFloatX = 40 * dir;
		move.minSpeed = 3;
		move.maxSpeed = 5;
		return go;
	}
}
