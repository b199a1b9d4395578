// The rules the jobs rest on: formulas, the shop catalogue and its upgrades, saves and loads, rewards, error paths and branches.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests {
	[Fact]
	public void FormulasFollowTheirRules () {
		Play.New();
		// The expected values fit simple products for population and bonus damage, 3 × 5 = 15 and
		// 4 × 25 = 100, and they serve as fixed reference points for both formulas.
		Assert.Equal(15, FromulaManager.getPolulation(3, 5));
		Assert.Equal(100, FromulaManager.bonusDamage(4, 25));
		// Offline reward is 0 for a count of 0, the base for 1, and base plus step per extra count
		// for more: 2500 + 100 × (3 − 1) = 2700.
		Assert.Equal(0, FromulaManager.offLineRewad(0, 2500, 100));
		Assert.Equal(2500, FromulaManager.offLineRewad(1, 2500, 100));
		Assert.Equal(2700, FromulaManager.offLineRewad(3, 2500, 100));
		// 3 × 25 × 1000 / 100 gives 750, while 1 × 25 × 10 / 100 = 2.5 is expected as 2, so the
		// fraction is dropped.
		Assert.Equal(750, FromulaManager.dprReward(3, 25, 1000));
		Assert.Equal(2, FromulaManager.dprReward(1, 25, 10));
		Assert.Equal(30, FromulaManager.gabrageRewad(2, 10));
		Assert.Equal(10, FromulaManager.gabrageRewad(0, 10));
		// The three prices fit base × (1 + percent / 100)^level: 25 × 1 = 25, 100 × 1.5² = 225,
		// and 1000 × 4³ = 64000.
		Assert.Equal(25, FromulaManager.upgradePrice(0, 15, 25));
		Assert.Equal(225, FromulaManager.upgradePrice(2, 50, 100));
		Assert.Equal(64000, FromulaManager.upgradePrice(3, 300, 1000));
		Assert.Equal(3600, FromulaManager.offLineTaxTime());
		// The tax wait is 3600 seconds at the state left by Play.New, shrinks as the level rises,
		// and bottoms out at 60. Level "1" is read first, and the level is raised to "2" before
		// the next call, which must come out strictly shorter.
		Playermanager.rumahrwLvl = "1";
		int one = FromulaManager.offLineTaxTime();
		Playermanager.rumahrwLvl = "2";
		Assert.InRange(one, 61, 3599);
		Assert.InRange(FromulaManager.offLineTaxTime(), 60, one - 1);
		Playermanager.rumahrwLvl = "50";
		Assert.Equal(60, FromulaManager.offLineTaxTime());
	}

	[Fact]
	public void UpdateLevelThenRestoreAllItemKeepsEveryLevel () {
		Play.City();
		ListitemManager list = Play.List;
		for (int i = 0; i < 20; i++) {
			// Index 3 is left at "0" and the other nineteen get levels 1 to 20, so the
			// owned-building count checked below is 19.
			list.userBuildinglevel[i] = i == 3 ? "0" : (i + 1).ToString();
		}
		for (int i = 0; i < 10; i++) {
			list.userPeoplelevel[i] = (i + 31).ToString();
		}
		list.userOtherStatus = new string[] { "2", "3", "1", "4", "1" };
		string[] buildings = (string[])list.userBuildinglevel.Clone(), people = (string[])list.userPeoplelevel.Clone();
		list.UpdateLevel();
		// UpdateLevel copies the five status entries, in order, into the land permit and the four
		// premium levels. A PRJ level of "1" is enough to turn its effect on.
		Assert.Equal(new[] { "2", "3", "1", "4", "1" }, new[] { Playermanager.LandPermit, Playermanager.balaikotaLvl, Playermanager.prjLvl, Playermanager.gedungdprLvl, Playermanager.monasLvl });
		Assert.Equal(19, ListitemManager.getBuilding);
		Assert.True(Playermanager.efekPRJ);
		// updateData saves each index under the field named as its Playermanager static.
		Play.Player.updateData();
		// Every public DataPlayer field ending in "Lvl" must have a same-named public static on
		// Playermanager. Otherwise GetField returns null and the lookup throws.
		foreach (System.Reflection.FieldInfo f in typeof(DataPlayer).GetFields()) {
			if (f.Name.EndsWith("Lvl")) {
				Assert.Equal(f.GetValue(SaveData.current.data1), typeof(Playermanager).GetField(f.Name).GetValue(null));
			}
		}
		// The arrays are wiped first, so the equality checks show that RestoreAllItem rebuilt them
		// from the Playermanager statics alone.
		Array.Fill(list.userBuildinglevel, "0");
		Array.Fill(list.userPeoplelevel, "0");
		Array.Fill(list.userOtherStatus, "0");
		list.RestoreAllItem();
		Assert.Equal(buildings, list.userBuildinglevel);
		Assert.Equal(people, list.userPeoplelevel);
		Assert.Equal(new[] { "2", "3", "1", "4", "1" }, list.userOtherStatus);
		Assert.Equal(19, ListitemManager.getBuilding);
	}

	[Fact]
	public void ShopRowShowsLevelPriceCurrencyAndLockFromTheCatalogue () {
		Play.City();
		ListitemManager list = Play.List;
		list.userBuildinglevel[1] = "2";
		Play.Run("click Shop");
		// An upgradable row shows its cost through the coin formatter. An unowned, locked row such
		// as Rumah RW shows its raw catalogue price instead, along with its requirement text.
		string price = Playermanager.formatTextCoinDisplay(FromulaManager.upgradePrice(2, list.itemPercent[1], list.itemPrice[1]).ToString());
		Assert.Equal("2", Play.Cell("Container Sampah", "id"));
		Assert.Equal(price, Play.Cell("Container Sampah", "ButtonUpgrade/TextCost"));
		Assert.Equal("Interface/Purchase page/Coin", Play.Row("Container Sampah").Find("ButtonUpgrade/ImageArrow").GetComponent<Image>().sprite.name);
		Assert.False(Play.Locked("Container Sampah"));
		Assert.Equal(list.itemPrice[4].ToString(), Play.Cell("Rumah RW", "ButtonBuy/TextCost"));
		Assert.Equal(list.itemRequireDesc[4], Play.Cell("Rumah RW", "Block/lock_txt"));
		Assert.True(Play.Locked("Rumah RW"));
		Play.Run("click TabPremium");
		Assert.Equal("Interface/Purchase page/Diamond", Play.Row("Balai Kota").Find("ButtonBuy/ImageArrow").GetComponent<Image>().sprite.name);
		// Premium rows show "$" in place of a level, and their price is the catalogue figure with
		// ".00" appended.
		Assert.Equal("$", Play.Cell("Monas", "id"));
		Assert.Equal("$" + list.premiumPrice[4] + ".00", Play.Cell("Monas", "ButtonBuy/TextCost"));
	}

	[Fact]
	public void CityWithRambuJalanOwnedLoads () {
		Play.City();
		Play.List.userBuildinglevel[6] = "1";
		Play.Run("pause");
		// Reload returns the captured log. Scene 3 must come up without any exception, showing the
		// first and fourth Rambu sprites on their slots while slot 5 stays empty.
		string said = Play.Reload();
		Assert.DoesNotContain("Exception", said);
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("Building/Rambu 1/R1", Play.Get<SpriteRenderer>("building60").sprite.name);
		Assert.Equal("Building/Rambu 1/R4", Play.Get<SpriteRenderer>("building63").sprite.name);
		Assert.Null(Play.Get<SpriteRenderer>("building5").sprite);
	}

	[Fact]
	public void KarangTarunaSurvivesSaveAndReload () {
		Play.City();
		Play.List.userBuildinglevel[14] = "3";
		Play.Run("pause");
		Play.Reload();
		Assert.Equal("3", Play.List.userBuildinglevel[14]);
		Assert.Equal("Building/Karang Taruna", Play.Get<SpriteRenderer>("building14").sprite.name);
		// Karang Taruna at level 3 must reload with its sprite and bring the population to 300.
		Assert.Equal(300, Play.Player.playerPop());
	}

	[Fact]
	public void UpgradeWithExactlyThePrice () {
		Play.City();
		// 53 coins covers exactly the 25 to buy Rumah RT and the 28 to take it to level 2, so both
		// steps are checked at zero margin.
		Playermanager.currentCoin = 25 + 28;
		Play.Run("click Shop", "click TabPanelBuild/Rumah RT/ButtonBuy", "click Shop");
		Assert.Equal("28", Play.Cell("Rumah RT", "ButtonUpgrade/TextCost"));
		Assert.Equal(28, Playermanager.currentCoin);
		Play.Run("click TabPanelBuild/Rumah RT/ButtonUpgrade");
		Assert.Equal(0, Playermanager.currentCoin);
		Assert.Equal("2", Play.Cell("Rumah RT", "id"));
		Assert.Equal("2", Play.List.userBuildinglevel[0]);
	}

	[Fact]
	public void SameDayTaxWaitsForTheVideoReward () {
		Play.City();
		Playermanager.currentCoin = 25;
		Play.Run("click Shop", "click TabPanelBuild/Rumah RT/ButtonBuy", "wait 1", "tap balon", "click Watch", "pause");
		// The last save two hours ago today, so the tax (an hour) is due on resume.
		SaveData.current.data1.lasthours = (DateTime.Now.Hour - 2).ToString();
		CoreManager.saveGame();
		Play.Run("resume");
		// The video reward popup shows 1000, and the offline popup must not open over it.
		Assert.Equal("1000", Play.Text("reward_txt"));
		Assert.Null(GameObject.Find("Pop_OFF"));
	}

	[Fact]
	public void AudioButtonOpensAndClosesTheSettingsPage () {
		Play.City();
		string said = Play.Run("click Audio");
		Assert.DoesNotContain("Exception", said);
		Assert.NotNull(GameObject.Find("Menupage"));
		Play.Run("click Audio");
		Assert.Null(GameObject.Find("Menupage"));
	}

	[Fact]
	public void UpgradesPayInTheRowsCurrencyAndLandPermitStopsAtFour () {
		Play.City();
		ListitemManager list = Play.List;
		list.userOtherStatus[0] = "4";
		list.userOtherStatus[1] = "1";
		Playermanager.peoples = 25;
		// The coins are set to exactly the price of a level-4 upgrade. The row shows "-", and a
		// click must neither raise the level, throw, nor spend coins.
		int price = FromulaManager.upgradePrice(4, list.premiumPercent[0], list.premiumPrice[0]);
		Playermanager.currentCoin = price;
		// The diamonds are exactly the Balai Kota price at level 1, so a correct diamond payment
		// leaves 0.
		Playermanager.currentDiamond = FromulaManager.upgradePrice(1, list.premiumPercent[1], list.premiumPrice[1]);
		Play.Run("click Shop", "click TabPremium");
		Assert.Equal("-", Play.Cell("Land Permit", "ButtonUpgrade/TextCost"));
		string said = Play.Run("click TabPanelBuild/Land Permit/ButtonUpgrade");
		Assert.DoesNotContain("Exception", said);
		Assert.Equal("4", list.userOtherStatus[0]);
		Assert.Equal("4", Play.Cell("Land Permit", "id"));
		Assert.Equal(price, Playermanager.currentCoin);
		// Balai Kota is upgraded with diamonds, whatever the coins.
		Playermanager.currentCoin = 0;
		Play.Run("click TabPanelBuild/Balai Kota/ButtonUpgrade");
		Assert.Equal("2", list.userOtherStatus[1]);
		Assert.Equal(0, Playermanager.currentDiamond);
	}

	[Fact]
	public void ReturnInAnotherMonthIsALaterDayAndLargeCoinTotalsLoad () {
		DateTime now = DateTime.Now, ago = now.AddMonths(-1);
		Play.New(1);
		Play.Reload(save => {
			// The day matches today but the month is one back, which must count as a later day and
			// raise the play day from 3 to 4. The coin total 1500000000 still fits in an int.
			save.lastdays = now.Day.ToString(); save.lastmonths = ago.Month.ToString(); save.lastyears = ago.Year.ToString();
			save.lasthours = now.Hour.ToString(); save.lastminutes = now.Minute.ToString();
			save.rumahrtLvl = "1"; save.tax_time = "3600"; save.playDays = "3"; save.coin = "1500000000";
		});
		Assert.Equal("4", Playermanager.PlayDay);
		Assert.NotNull(GameObject.Find("Pop_OFF"));
		Assert.Equal(1500000000, Playermanager.currentCoin);
	}

	[Fact]
	public void SixthVideoRewardIsADiamondThenCoinsAgain () {
		Play.City();
		for (int i = 0; i < 5; i++) {
			// Each video popup is collected before the next one opens. The sixth popup offers 1
			// diamond, and the seventh goes back to a coin amount.
			Play.Player.openClosePopAftervideo();
			Play.Run("click Collect");
		}
		Play.Player.openClosePopAftervideo();
		Assert.Equal("1", Play.Text("reward_txt"));
		Play.Run("click Collect");
		Assert.Equal(1, Playermanager.currentDiamond);
		Play.Player.openClosePopAftervideo();
		Assert.Equal("0", Play.Text("reward_txt"));
	}

	[Fact]
	public void PrjEndsOnLoadAfterEightHours () {
		Play.City();
		DateTime now = DateTime.Now;
		// Stamps of today with an earlier hour (below 0 early in the day, which the game's sums take alike).
		// Started seven hours ago: still running after the reload, with its fireworks.
		Playermanager.prjLvl = "1";
		Playermanager.dateActivate = now.Day + "->" + now.Month + "->" + now.Year + "->" + (now.Hour - 7) + "->" + now.Minute;
		Play.Run("pause");
		Play.Reload();
		Assert.True(Playermanager.efekPRJ);
		// While PRJ is running after the reload, three fireworks are listed.
		Assert.Equal(3, Playermanager.fireWorksList.Count);
		Assert.Equal("1", Playermanager.prjLvl);
		// Started nine hours ago: ended, its level back to 0.
		Playermanager.dateActivate = now.Day + "->" + now.Month + "->" + now.Year + "->" + (now.Hour - 9) + "->" + now.Minute;
		// This reuses the city from the first reload, with no fresh Play.City call.
		Play.Run("pause");
		Play.Reload();
		Assert.False(Playermanager.efekPRJ);
		Assert.Equal("0", Playermanager.prjLvl);
		Assert.Equal("0", Play.List.userOtherStatus[2]);
	}

	// The floating damage numbers on show: text and scale.
	static List<string> Damage () {
		List<string> shown = new List<string>();
		foreach (GameObject o in Host.Objects()) {
			// A damage number scaled down to zero on x is counted as gone even though its object
			// still exists.
			if (o.name == "Damage_display(Clone)" && o.transform.localScale.x > 0) {
				shown.Add(o.GetComponent<Text>().text);
			}
		}
		return shown;
	}

	[Fact]
	public void TapComboShowsOneTotalSingleTapsTheirOwnNumbers () {
		Play.City();
		Play.Run("wait 2", "tap obstacle", "tap obstacle");
		Assert.Equal(new[] { "1", "1" }, Damage());
		// From the third quick tap on, the hits add up in one total.
		Play.Run("tap obstacle", "tap obstacle", "tap obstacle");
		// After the combo, a single wait of one second must clear every number. A later lone tap
		// then starts over with its own "1".
		Assert.Contains("3", Damage());
		Play.Run("wait 1");
		Assert.Empty(Damage());
		Play.Run("tap obstacle");
		Assert.Equal(new[] { "1" }, Damage());
	}

	[Fact]
	public void FailedSignInLoadsNothingAndUploadsNothing () {
		Play.Server();
		Play.New(1);
		LocalPlayer.FailSignIn = true;
		Play.Run("click GooglePlay", "wait 0.5");
		// A failed Play Games sign-in must leave scene 1 loaded and the login flag false.
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(CoreManager.googlePlayGamesLogin);
		Play.City();
		// The failure flag is set again so the Facebook attempt also fails. No upload may be
		// logged, and neither the Facebook popup nor the loading screen may appear.
		LocalPlayer.FailSignIn = true;
		string said = Play.Run("click Menu", "click FacebookLogin", "wait 0.5");
		Assert.DoesNotContain("Upload", said);
		Assert.Null(GameObject.Find("pop_fb"));
		Assert.Null(GameObject.Find("Loading"));
		Assert.False(CoreManager.UserFacebookLogin);
	}
}
