// The game's jobs, one short test each, through player/'s levels and typed commands.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts the game at a level through Play.New, Play.City or LoadCity, then drives it
/// with typed commands through Play.Run, whose return is the text printed meanwhile. It then
/// asserts on Application.loadedLevel, on the text of named objects and on Playermanager's static
/// fields. Tests give coins or diamonds by assigning those static fields directly, and LoadCity
/// edits the save before reopening it, so a test can begin from chosen totals without buying
/// everything first.
/// </summary>
public class JobTests {
	[Fact]
	public void SplashFadesPlaysAndOpensTitle () {
		Play.New(0);
		// Level 0 is expected to start bgm_vitamin within four seconds yet still be on level 0;
		// only after four more does level 1 load.
		string said = Play.Run("wait 4");
		Assert.Contains("Audio/bgm_vitamin", said);
		Assert.Equal(0, Application.loadedLevel);
		Play.Run("wait 4");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TitleShowsVersionAndTracePlayOpensANewOrTheSavedCity () {
		Play.New(1);
		Play.Run("wait 0.1");
		Assert.Equal("VERSION 1.2 BETA", Play.Text("version"));
		// The title's trace reports whether a save file was loaded, and a fresh start has none.
		Assert.Contains("load file : False", Play.Text("traceTitle"));
		Play.Run("click Play");
		Assert.Equal(2, Application.loadedLevel);
		// Play on a fresh start opens level 2; after a restart with a save named Solo, the title
		// opens level 3, which shows that name.
		LoadCity(save => save.namakota = "Solo");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("Solo", Play.Text("miniName"));
	}

	[Fact]
	public void NewCityMakesTheSaveAndShowsHowToPlayFirst () {
		Play.New(1);
		// Build on level 2 writes the save to mp/data.dat and opens level 3 with the how-to-play
		// popup on Page1.
		Play.Run("click Play", "click Build", "wait 0.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(File.Exists("mp/data.dat"));
		Assert.NotNull(GameObject.Find("Page1"));
		Play.Run("click Next");
		Assert.NotNull(GameObject.Find("Page2"));
		Play.Run("click CloseHtp");
		Assert.Null(GameObject.Find("Pop_htp"));
		// Reopening how-to-play from the menu starts again at Page1, not at the page last seen.
		Play.Run("click Menu", "click HowToPlay");
		Assert.NotNull(GameObject.Find("Page1"));
		Assert.Null(GameObject.Find("Page2"));
	}

	[Fact]
	public void TapsClearTheObstacleForCoinsThatCountUpOnTheHud () {
		Play.City();
		// Five taps clear the first obstacle: one destroyed in all, and CurrentObstacle moves to
		// 1.
		Play.Run("wait 1", "tap obstacle", "tap obstacle", "tap obstacle", "tap obstacle", "tap obstacle", "wait 0.3");
		Assert.Equal(1, Playermanager.destroy_obstacle_game);
		Assert.Equal(1, Playermanager.CurrentObstacle);
		// Container Sampah at level 0 pays the draw, 1 to 10 coins; the HUD waits for them to fly.
		Assert.InRange(Playermanager.currentCoin, 1, 10);
		// The number shown at the obstacle is the amount paid.
		Assert.Equal(Playermanager.currentCoin.ToString(), Host.Objects().Find(o => o.name == "trash_hp(Clone)").GetComponent<Text>().text);
		// Right after the taps the HUD still reads 0 while currentCoin already holds the payment;
		// two seconds later the two match.
		Assert.Equal("0", Play.Text("Coin_txt"));
		Play.Run("wait 2");
		Assert.Equal(Playermanager.currentCoin.ToString(), Play.Text("Coin_txt"));
		// The cleared obstacle comes back.
		Play.Run("wait 1");
		// One second after that, the first entry of trashList is back at full scale with a sprite
		// from the Sampah folder.
		GameObject first = Playermanager.trashList[0];
		Assert.Equal(1, first.transform.localScale.x);
		Assert.StartsWith("Obstacles/Sampah/", first.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void PosKamlingHitsTheObstacleEveryTwoSeconds () {
		Play.City();
		// Eleven seconds with nothing bought clear nothing, so any later clearing comes from Pos
		// Kamling.
		Play.Run("wait 11");
		Assert.Equal(0, Playermanager.destroy_obstacle_game);
		Playermanager.currentCoin = 100;
		// Five hits of 1 clear the first obstacle (5 hp): the fifth comes at 10 s.
		Play.Run("click Shop", "click Pos Kamling/ButtonBuy", "wait 9");
		// Checking at 9 s and again at 10.5 s brackets the fifth hit.
		Assert.Equal(0, Playermanager.destroy_obstacle_game);
		Play.Run("wait 1.5");
		Assert.Equal(1, Playermanager.destroy_obstacle_game);
	}

	[Fact]
	public void HudShowsTheTotalsShortened () {
		LoadCity(save => {
			save.coin = "1234567"; save.collectCoin = "123456"; save.clicks = "12345"; save.upgrades = "7";
			save.crystal = "12"; save.pendudukLvl = "4"; save.populasi = "5"; save.rumahrtLvl = "2";
		});
		Play.Run("wait 1");
		// The HUD objects, in the same order as the expected texts below.
		string[] hud = { "Coin_txt", "coincoll", "clickcoll", "upgradecoll", "People_txt", "Daimond_txt", "pops", "taxuser" };
		// Worked expectations: 1234567 coins show as 1.23M and 123456 as 123.45K, while 12345
		// clicks show as 12.345 with a dot. The 12 crystals show as 12 diamonds, and People_txt
		// and pops both show the saved populasi of 5. Rumah RT at level 2 gives a tax of 200,
		// which is 100 a level, as the other tax tests expect.
		Assert.Equal(new[] { "1.23M", "123.45K", "12.345", "7", "5", "12", "5", "200" }, Array.ConvertAll(hud, Play.Text));
	}

	[Fact]
	public void HudCountsUpAcrossLargeGaps () {
		// 151 people from a save, then a tax of 1,000,100 (Airport level 91, Rumah RT 1) collected.
		LoadCity(save => { save.pendudukLvl = "50"; save.karyawanLvl = "50"; save.populasi = "151"; save.airportLvl = "91"; save.rumahrtLvl = "1"; });
		// Within three seconds both texts must count all the way up, to 151 people and 1.0001M
		// coins.
		Play.Run("click CollectTax", "wait 3");
		Assert.Equal(new[] { "151", "1.0001M" }, new[] { Play.Text("People_txt"), Play.Text("Coin_txt") });
	}

	[Fact]
	public void ShopBuysUpgradesAndRefusesWhenCoinsFallShort () {
		Play.City();
		// With 30 coins, Rumah RT at 25 can be bought and leaves 5, short of the first upgrade at
		// 28, so that upgrade is refused.
		Playermanager.currentCoin = 30;
		Play.Run("click Shop");
		string[] row = { "TextName", "TextDesc", "id", "ButtonBuy/TextCost" };
		// Before the purchase the row shows level 0 and a cost of 25.
		Assert.Equal(new[] { "Rumah RT", "Offline tax", "0", "25" }, Array.ConvertAll(row, cell => Play.Cell("Rumah RT", cell)));
		Play.Run("click Rumah RT/ButtonBuy", "wait 1");
		// Buying closes the shop, so TabParent is gone, and puts the Rumah RT sprite on building0.
		Assert.Null(GameObject.Find("TabParent"));
		Assert.Equal("Building/Rumah RT", Play.Get<SpriteRenderer>("building0").sprite.name);
		Play.Run("click Shop", "click Rumah RT/ButtonUpgrade");
		Assert.Equal(new[] { "1", "28" }, new[] { Play.Cell("Rumah RT", "id"), Play.Cell("Rumah RT", "ButtonUpgrade/TextCost") });
		Assert.Equal(5, Playermanager.currentCoin);
		Playermanager.currentCoin = 48;
		// With 48 coins the upgrade at 28 goes through, giving level 2 and a next cost of 33.
		Play.Run("click Rumah RT/ButtonUpgrade");
		Assert.Equal(new[] { "2", "33" }, new[] { Play.Cell("Rumah RT", "id"), Play.Cell("Rumah RT", "ButtonUpgrade/TextCost") });
		Play.Run("click TabResident", "click Penduduk/ButtonBuy", "wait 1");
		// Buying Penduduk raises People_txt to 2, and three active objects carry the people tag.
		Assert.Equal("2", Play.Text("People_txt"));
		Assert.Equal(3, Host.Objects().FindAll(g => g.tag == "people" && g.activeInHierarchy).Count);
	}

	[Fact]
	public void LandPermitAddsAnObstacleTypeAndUnlocksRows () {
		LoadCity(save => { save.coin = "1000"; save.pendudukLvl = "4"; save.karyawanLvl = "10"; save.populasi = "25"; });
		Play.Run("click Shop");
		// Before the permit, Apotek's row is locked with a Need Land Permit 1 label.
		Assert.Equal("Need Land Permit 1", Play.Cell("Apotek", "Block/lock_txt"));
		Play.Run("click TabPremium", "click Land Permit/ButtonBuy", "wait 1", "click Shop", "click TabBuilding");
		// The permit grows trashList to six, with a lobang obstacle among them; Apotek unlocks
		// while Taman Kota stays locked.
		Assert.Equal(6, Playermanager.trashList.Count);
		Assert.NotNull(GameObject.Find("lobang(Clone)"));
		Assert.False(Play.Locked("Apotek"));
		Assert.True(Play.Locked("Taman Kota"));
	}

	[Fact]
	public void BalaiKotaAndGedungDprForDiamonds () {
		LoadCity(save => { save.crystal = "25"; save.rumahrtLvl = "1"; save.containersampahLvl = "99"; });
		// The 25 crystals pay for both Balai Kota and Gedung DPR, leaving none.
		Play.Run("click CollectTax", "click Shop", "click TabPremium", "click Balai Kota/ButtonBuy", "wait 1", "click Shop", "click Gedung DPR/ButtonBuy", "wait 1");
		Assert.Equal("Building/Balai Kota", Play.Get<SpriteRenderer>("buildingUpgrade0").sprite.name);
		Assert.Equal("Building/Gedung DPR", Play.Get<SpriteRenderer>("buildingUpgrade2").sprite.name);
		Assert.Equal("0", Play.Text("Daimond_txt"));
		// The tax of 100 gets a quarter more.
		Assert.Equal("125", Play.Text("taxuser"));
		int before = Playermanager.currentCoin;
		Play.Run("tap obstacle", "tap obstacle", "tap obstacle", "tap obstacle", "tap obstacle", "wait 0.3");
		// Container Sampah 99 pays 100 x the draw (1 to 10), Balai Kota a third of that more.
		int paid = Playermanager.currentCoin - before;
		// Worked range: a draw of 1 pays 100 plus a third, 133, and a draw of 10 pays 1330, so
		// every payment is a multiple of 133.
		Assert.InRange(paid, 133, 1330);
		Assert.Equal(0, paid % 133);
	}

	[Fact]
	public void PrjFireworksAndPopBonusWhileItsRowIsLocked () {
		Play.City();
		// Five diamonds are given for the PRJ purchase.
		Playermanager.currentDiamond = 5;
		Play.Run("click Shop", "click TabPremium", "click PRJ/ButtonBuy", "wait 11");
		Assert.Equal("Building/PRJ", Play.Get<SpriteRenderer>("buildingUpgrade1").sprite.name);
		// Eleven seconds after buying, three fireworks objects are active.
		Assert.Equal(3, Count("fireworks(Clone)"));
		// With no health or security building the fair alone clears the street.
		Assert.Equal(1, Playermanager.destroy_obstacle_game);
		// While PRJ runs, its upgrade button refuses, and Play.Run prints the locked button with
		// its reason.
		Assert.Contains("PRJ/ButtonUpgrade is locked: PRJ running", Play.Run("click Shop", "click PRJ/ButtonUpgrade"));
	}

	[Fact]
	public void PrjStartedAYearAgoHasEndedOnLoad () {
		DateTime now = DateTime.Now;
		// ActivePRJ holds the start as day, month, year, hour and minute joined by ->. A start
		// exactly one year back must have ended by load, so no fireworks show and prjLvl drops to
		// 0.
		LoadCity(save => { save.prjLvl = "1"; save.ActivePRJ = now.Day + "->" + now.Month + "->" + (now.Year - 1) + "->" + now.Hour + "->" + now.Minute; });
		Assert.Equal(0, Count("fireworks(Clone)"));
		Assert.Equal("0", Playermanager.prjLvl);
	}

	[Fact]
	public void DollarPurchasesGrantOnlyWhenTheStorePays () {
		Play.City();
		// Until the store is told to pay, the Monas purchase is reported unpaid and neither
		// purchase grants anything: diamonds stay 0 and Monas can still be bought.
		string said = Play.Run("click Diamond", "click 3 Diamonds/ButtonBuy", "click TabPremium", "click Monas/ButtonBuy", "wait 1");
		Assert.Contains("Billing: buy monas: unpaid", said);
		Assert.Equal("0", Play.Text("Daimond_txt"));
		Assert.False(Play.Locked("Monas"));
		Billing.Store.AnswerPaid(true);
		Play.Run("click Monas/ButtonBuy", "click TabDiamond", "click 3 Diamonds/ButtonBuy", "wait 1", "click TabPremium");
		Assert.Equal("3", Play.Text("Daimond_txt"));
		// A bought Monas shows Not Avabile as its lock text, and monasLvl becomes 1.
		Assert.Equal("Not Avabile", Play.Cell("Monas", "Block/lock_txt"));
		Assert.Equal("1", Playermanager.monasLvl);
	}

	[Fact]
	public void DiamondButtonOpensTheShopOnTheDiamondTab () {
		Play.City();
		// The shop is opened and closed once first, so Diamond is checked on a shop that has
		// already been shown.
		Play.Run("click Shop", "wait 1", "click CloseShop", "wait 1", "click Diamond");
		// Only the diamond tab's rows are present: 3 Diamonds priced in dollars and 85 Diamonds,
		// but not Rumah RT.
		Assert.Equal("$1.00", Play.Cell("3 Diamonds", "ButtonBuy/TextCost"));
		Assert.NotNull(GameObject.Find("85 Diamonds"));
		Assert.Null(GameObject.Find("Rumah RT"));
		// A second press of Diamond closes the shop.
		Play.Run("click Diamond", "wait 1");
		Assert.Null(GameObject.Find("TabParent"));
	}

	[Fact]
	public void OfflineTaxPopsUpOnLoadAndCollectingPaysIt () {
		// Last saved on an earlier day.
		LoadCity(save => { save.rumahrtLvl = "1"; save.tax_time = "3600"; });
		// On load the offline popup offers 100, the tax of Rumah RT at level 1.
		Assert.Equal("100", Play.Text("get_txt"));
		// Collecting closes Pop_OFF, and within two seconds the coin text counts up to 100.
		Play.Run("click CollectTax", "wait 2");
		Assert.Null(GameObject.Find("Pop_OFF"));
		Assert.Equal("100", Play.Text("Coin_txt"));
		// Saved just now: the tax is not due on resume.
		Play.Run("pause", "resume");
		Assert.Null(GameObject.Find("Pop_OFF"));
	}

	[Fact]
	public void WalkersShowHeartsThatPayWhenTapped () {
		Play.City();
		// No heart shows at 89 s; by 181 s two do.
		Play.Run("wait 89");
		Assert.Equal(0, Count("balonLove(Clone)"));
		Play.Run("wait 92");
		Assert.Equal(2, Count("balonLove(Clone)"));
		// Tapping a walker removes its heart and pays, leaving one heart.
		Play.Run("tap people", "wait 2");
		Assert.Equal(1, Count("balonLove(Clone)"));
		// Population 1: 2 to 5 coins, or a diamond.
		Assert.True(Playermanager.currentDiamond == 1 || Playermanager.currentCoin >= 2 && Playermanager.currentCoin <= 5);
	}

	// A new start at the title with a new city's save, last saved on an earlier day, that `edit` arranges.
	static void LoadCity (Action<DataPlayer> edit) {
		Play.New(1);
		Play.Reload(edit);
	}

	static int Count (string name) {
		// Inactive objects with the name are not counted.
		return Host.Objects().FindAll(o => o.name == name && o.activeInHierarchy).Count;
	}
}
