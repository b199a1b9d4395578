// More of the game's jobs, one short test each, through player/'s levels and typed commands; public calls for the save bundle,
// the currency converter and the saved-level answer.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using com.project.pluginnotification;
using UnityEngine;
using Xunit;

/// <summary>
/// These tests also span restarts: quit and pause save, and Play.Reload starts again from that
/// save. Billing.Store.AnswerPaid switches how the store answers purchases, and Play.Server returns
/// the folder the save server keeps its files in. Work that waits on the server is polled with
/// Until in real time. The last three tests call SaveDataBundle and CoreManager directly rather
/// than through commands.
/// </summary>
public class MoreJobTests {
	[Fact]
	public void ZeppelinVideoPaysTenTimesTheTax () {
		Play.City();
		// The 25 coins buy Rumah RT, which sets the tax of 100 that the video multiplies.
		Playermanager.currentCoin = 25;
		Play.Run("click Shop", "click Rumah RT/ButtonBuy", "wait 1", "tap balon");
		Assert.Contains("Vungle: play ad", Play.Run("click Watch"));
		// Quit while the ad plays: the next start rewards it.
		Play.Run("quit");
		Play.Reload();
		// Ten times the tax of 100 is 1000, which the HUD shows as 1.000 once collected.
		Assert.Equal("1000", Play.Text("reward_txt"));
		Play.Run("click Collect", "wait 3");
		Assert.Equal("1.000", Play.Text("Coin_txt"));
		Assert.Null(GameObject.Find("Pop_videoafter"));
	}

	[Fact]
	public void BalloonOffersTheVideoAgainOnlyAfterItsLap () {
		Play.City();
		// Right after one watched video, tapping the balloon offers nothing; thirty seconds later
		// the popup comes back.
		Play.Run("tap balon", "click Watch", "pause", "resume", "click Collect", "tap balon");
		Assert.Null(GameObject.Find("Pop_video"));
		Play.Run("wait 30", "tap balon");
		Assert.NotNull(GameObject.Find("Pop_video"));
	}

	[Fact]
	public void QuitSavesAndTheNextStartRestoresOnALaterDay () {
		Play.City();
		// The levels are set directly, then UpdateLevel and updatePopulation are called, so the
		// state is made without going through the shop.
		Play.List.userBuildinglevel[0] = "2";
		Play.List.userPeoplelevel[0] = "3";
		Play.List.userOtherStatus[0] = "1";
		Play.List.UpdateLevel();
		Play.Player.updatePopulation();
		Playermanager.currentCoin = 5000;
		Playermanager.currentDiamond = 7;
		Playermanager.PlayDay = "3";
		Play.Run("wait 1", "quit");
		// lastdays is set to 0 so that the reload counts as a later day, as the expected PlayDay
		// of 4 shows.
		Play.Reload(save => save.lastdays = "0");
		Play.Run("wait 1");
		Assert.Equal(3, Application.loadedLevel);
		// People level 3 gives the 4 people shown, and userOtherStatus[0] at 1 comes back as
		// LandPermit 1.
		Assert.Equal(new[] { "5.000", "7", "4" }, new[] { Play.Text("Coin_txt"), Play.Text("Daimond_txt"), Play.Text("People_txt") });
		Assert.Equal("2", Play.List.userBuildinglevel[0]);
		Assert.Equal("1", Playermanager.LandPermit);
		Assert.Equal("4", Playermanager.PlayDay);
	}

	[Fact]
	public void PauseWithTaxBuildingsSchedulesTheReminderAndResumeClearsIt () {
		Play.City();
		Play.Run("pause");
		// With no tax building, pausing schedules nothing.
		Assert.Null(Yapee.Pending);
		Play.Run("resume");
		Play.List.userBuildinglevel[0] = "1";
		Play.List.UpdateLevel();
		Play.Run("pause");
		// With Rumah RT at level 1 the reminder is due in 3,600,000 ms, an hour, and resuming
		// cancels it.
		Assert.StartsWith("3600000 ms:", Yapee.Pending);
		Play.Run("resume");
		Assert.Null(Yapee.Pending);
		// Rumah RW without Rumah RT has its reminder too.
		Play.List.userBuildinglevel[0] = "0";
		// Rumah RW alone, at level 12, gets a 60,000 ms reminder, and quitting schedules it just
		// as pausing does.
		Play.List.userBuildinglevel[4] = "12";
		Play.List.UpdateLevel();
		Play.Run("quit");
		Assert.StartsWith("60000 ms:", Yapee.Pending);
	}

	[Fact]
	public void SwipesMoveTheCameraWithinThePermitRange () {
		Play.City();
		Play.Run("swipe left", "wait 1");
		// Without a land permit, a left swipe leaves the camera at x 0.
		Assert.Equal(0, Camera.main.transform.position.x);
		Play.List.userOtherStatus[0] = "1";
		Play.List.UpdateLevel();
		Play.Run("wait 0.1");
		Assert.Null(GameObject.Find("leftArrow"));
		Play.Run("swipe left", "wait 1");
		// With permit 1, each left swipe moves the camera 3 units, stopping at 9. Only then does
		// leftArrow show and rightArrow hide; the last argument is the number of decimal places
		// compared.
		Assert.Equal(3, Camera.main.transform.position.x, 3);
		Play.Run("swipe left", "wait 1", "swipe left", "wait 1", "swipe left", "wait 1");
		Assert.Equal(9, Camera.main.transform.position.x, 3);
		Assert.NotNull(GameObject.Find("leftArrow"));
		Assert.Null(GameObject.Find("rightArrow"));
		Play.Run("swipe right", "wait 1");
		Assert.Equal(6, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void BuyingAStationBringsTheTrainAndRails () {
		Play.City();
		// userOtherStatus[0] is set to 4 and ten million coins are given before the station is
		// bought.
		Play.List.userOtherStatus[0] = "4";
		Play.List.UpdateLevel();
		Playermanager.currentCoin = 10000000;
		Assert.Null(GameObject.Find("train"));
		Play.Run("click Shop", "click Stasiun Kereta/ButtonBuy", "wait 1");
		Assert.Equal("Building/Stasiun Kereta", GameObject.Find("building18").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(1, GameObject.Find("rel").transform.localScale.x);
		float x = GameObject.Find("train").transform.position.x;
		Play.Run("wait 1");
		// Within a second the train moves toward smaller x, while mrt and Plane stay absent.
		Assert.True(GameObject.Find("train").transform.position.x < x);
		Assert.Null(GameObject.Find("mrt"));
		Assert.Null(GameObject.Find("Plane"));
	}

	[Fact]
	public void MenuPagesAndButtons () {
		Play.City();
		Play.Run("click Menu");
		Assert.NotNull(GameObject.Find("Menupage"));
		Play.Run("click FacebookLogin", "click CloseInfo");
		// After the first login the FacebookLogin button is disabled, and Play.Run prints the
		// click as refused.
		Assert.Contains("FacebookLogin is disabled", Play.Run("click FacebookLogin"));
		Play.Run("click Credits");
		Assert.NotNull(GameObject.Find("Pop_credit"));
		Play.Run("click CloseCredit", "click Rate");
		// RateNow opens the URL held in _urlApps.
		Assert.Contains("open url: " + Play.Player._urlApps, Play.Run("click RateNow"));
		Play.Run("click CloseRate", "click Menu");
		Assert.Null(GameObject.Find("Menupage"));
	}

	[Fact]
	public void EverySixthShopPressShowsAnInterstitialUntilMonas () {
		Play.City();
		// Five presses show no ad; the sixth shows a Chartboost interstitial.
		string said = Play.Run("click Shop", "click Shop", "click Shop", "click Shop", "click Shop");
		Assert.DoesNotContain("show interstitial", said);
		Assert.Contains("Chartboost: show interstitial", Play.Run("click Shop"));
		Billing.Store.AnswerPaid(true);
		Play.Run("click TabPremium", "click Monas/ButtonBuy", "click CloseShop", "wait 1");
		said = Play.Run("click Shop", "click Shop", "click Shop", "click Shop", "click Shop", "click Shop");
		// Once Monas is bought, six more presses show none.
		Assert.DoesNotContain("show interstitial", said);
	}

	[Fact]
	public void GooglePlaySignInLeaderboardAndAchievements () {
		Play.City();
		Host.Start(1);
		string said = Play.Run("click GooglePlay");
		Assert.Contains("Google Play Games sign-in as Local Player", said);
		// At the title the answer opens the saved city, and the city's own answer (popup, upload) does not run.
		Assert.Equal(3, Application.loadedLevel);
		Assert.Null(GameObject.Find("info_txt"));
		Assert.DoesNotContain("Upload", said);
		// A fresh city, signed in from its own menu this time, shows the success popup.
		Play.City();
		Play.Run("click Menu", "click PlayGamelogin");
		Assert.Equal("GOOGLE PLAY GAMES LOGIN SUCCESS", Play.Text("info_txt"));
		said = Play.Run("click CloseInfo", "click Leaderboard", "click Achievements");
		// The leaderboard prints Local Player with a score of 1, and the socialite achievement is
		// listed.
		Assert.Contains("leaderboard LEADERBOARD_ID: Local Player 1", said);
		Assert.Contains("achievements: ACHIEVEMENT_ID_SOCIALITE", said);
	}

	[Fact]
	public void PassiveClearingUnlocksCoinAndPopulationAchievements () {
		Play.City();
		Play.Run("click Menu", "click PlayGamelogin", "click CloseInfo", "click Menu");
		// Building slot 2 at level 1 and people level 49 are set directly. Three seconds of play
		// then unlock the coin and village achievements without any tap.
		Play.List.userBuildinglevel[2] = "1";
		Play.List.userPeoplelevel[0] = "49";
		Play.List.UpdateLevel();
		Play.Player.updatePopulation();
		Playermanager.currentCoin = 1000;
		string said = Play.Run("wait 3", "click Menu", "click Achievements");
		Assert.Contains("ACHIEVEMENT_ID_PIGGYBANK", said);
		Assert.Contains("ACHIEVEMENT_ID_VILLAGE", said);
	}

	[Fact]
	public void FacebookSignInInTheCity () {
		Play.City();
		Play.Run("click Menu", "click FacebookName");
		// FacebookName writes the signed-in name into Trace.
		Assert.Equal("Local Player", Play.Text("Trace"));
		Play.City();
		Play.Run("click Menu", "click FacebookLogin");
		Assert.Equal("FACEBOOK LOGIN SUCCESS", Play.Text("info_txt"));
	}

	[Fact]
	public void SignedInCityUploadsOnShopClosePauseAndQuit () {
		Play.Server();
		Play.City();
		Play.Run("click Menu", "click PlayGamelogin", "click CloseInfo", "click Menu");
		// Once signed in, closing the shop, pausing and quitting each upload player1data.dat, and
		// the server answers 200.
		Assert.Contains("Upload player1data.dat: 200", Play.Run("click Shop", "click CloseShop"));
		Assert.Contains("Upload player1data.dat: 200", Play.Run("pause"));
		Assert.Contains("Upload player1data.dat: 200", Play.Run("resume", "quit"));
	}

	[Fact]
	public void TitleSignInDownloadsTheCloudSaveOrStartsANewCity () {
		string stored = Path.Combine(Play.Server(), "player1data.dat");
		Play.City();
		Playermanager.currentCoin = 777;
		// The pause saves and uploads the city with 777 coins for the title sign-in below to
		// download.
		Play.Run("click Menu", "click PlayGamelogin", "click CloseInfo", "pause");
		Play.New(1);
		Play.Run("click GooglePlay");
		// The city opens from the downloaded save once it has all come, and its HUD catches up.
		Until(said => GameObject.Find("Coin_txt") != null && Play.Text("Coin_txt") == "777");
		Assert.Equal("777", Play.Text("Coin_txt"));
		// With the stored save deleted, sign-in at the title finds nothing and opens level 2 for a
		// new city.
		File.Delete(stored);
		Play.New(1);
		Play.Run("click GooglePlay");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void SaveBundleRoundTripsAndRejectsForeignOrEmptyInput () {
		SaveData.current = new SaveData();
		SaveData.current.data1.coin = "1234";
		// A new SaveDataBundle gives back the coin set on SaveData.current, the data it carries.
		byte[] bytes = SaveDataBundle.ToByteArray(new SaveDataBundle());
		Assert.Equal("1234", SaveDataBundle.FromByteArray(bytes).m_coins.data1.coin);
		MemoryStream foreign = new MemoryStream();
		new BinaryFormatter().Serialize(foreign, new Hashtable { { "coin", "1234" } });
		// A serialized Hashtable, null and an empty array all give null rather than a bundle.
		Assert.Null(SaveDataBundle.FromByteArray(foreign.ToArray()));
		Assert.Null(SaveDataBundle.FromByteArray(null));
		Assert.Null(SaveDataBundle.FromByteArray(new byte[0]));
	}

	[Fact]
	public void CurrencyConverterSetsMoneyCurrencyFromTheServer () {
		Play.Server();
		Play.New(1);
		CoreManager core = Play.Get<CoreManager>("CoreManager");
		// The symbol set before the call prefixes the result, so 2 usd becomes Rp 30000.
		CoreManager.symbolCurrency = "Rp";
		core.StartCoroutine(core.GoogleCurrencyConverter("usd", "idr", 2));
		Assert.Contains("currency 30000", Until(said => said.Contains("currency ")));
		Assert.Equal("Rp 30000", CoreManager.moneyCurrency);
		CoreManager.symbolCurrency = "$";
		core.StartCoroutine(core.GoogleCurrencyConverter("idr", "usd", 3000));
		// The server formats with at most two decimals, so 3000 idr comes back as 0.2.
		Assert.Contains("currency 0.2", Until(said => said.Contains("currency ")));
		Assert.Equal("$ 0.2", CoreManager.moneyCurrency);
		core.StartCoroutine(core.GoogleCurrencyConverter("usd", "xyz", 2));
		// An unknown currency gets the server's 400, and moneyCurrency keeps its last value.
		Assert.Contains("error 400", Until(said => said.Contains("error ")));
		Assert.Equal("$ 0.2", CoreManager.moneyCurrency);
	}

	[Fact]
	public void LevelSavedKeepsTheResultAndShowsItInTheCity () {
		Play.New(1);
		// onLevelSaved stores its argument in SaveSuccess even while at the title.
		CoreManager.onLevelSaved(true);
		Assert.True(CoreManager.SaveSuccess);
		Play.Run("click Play", "click Build", "click CloseHtp");
		Play.Player.SetLoading(true);
		Assert.NotNull(GameObject.Find("Loading"));
		// A false result also hides Loading and writes SaveSuccess : False into TraceTax.
		CoreManager.onLevelSaved(false);
		Assert.False(CoreManager.SaveSuccess);
		Assert.Null(GameObject.Find("Loading"));
		Assert.Equal("SaveSuccess : False", Play.Text("TraceTax"));
	}

	// Runs frames in real time until `done` holds for what they printed (the save server answers on its own threads),
	// however slow the machine: two minutes at most.
	static string Until (Func<string, bool> done) {
		string said = "";
		Stopwatch clock = Stopwatch.StartNew();
		// The check comes before each frame. After two minutes the loop returns whatever was
		// printed, and the caller's assert then fails on it.
		while (!done(said) && clock.Elapsed.TotalMinutes < 2) {
			Thread.Sleep(20);
			// Each pass sleeps 20 ms, then runs 0.02 s of game and appends what that frame
			// printed.
			said += Play.Run("wait 0.02");
		}
		return said;
	}
}
