// The garden's play (launch, chichens, taps, eggs, hatching, slots, coins and gems): the scenes built by
// example/, driven by the player's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GardenPlayTests
{
	const eWorlds Forest = eWorlds.Forest;

	static string Label(string name)
	{
		return RuleGame.Label(name);
	}

	/// <summary>The bar one eggnergy short of full, then a tap on a chichen fills it.</summary>
	static void FillTheBar()
	{
		UserStats.eggnergy = UserStats.GetLimitEggnergy() - 1;
		TestGame.Do("tap Chichen(Clone)", "wait 1");
	}

	/// <summary>An egg that is ready in a second, waited for and tapped.</summary>
	static void HatchAnEgg()
	{
		EggsManager.instance.AddEgg(Forest, UnbiasedTime.Instance.Now().AddSeconds(1));
		TestGame.Do("wait 2", "click EggSlot0");
	}

	[Fact]
	public void TheSplashFadesIntoTheGardenAndPlayClosesTheBetaScreen()
	{
		TestGame.Fresh();
		Scenes.Register();
		Host.LoadFirstScene();
		Image overlay = TestGame.Find("SplashColorScreen").GetComponent<Image>();
		Image progress = TestGame.Find("SplashProgressBar").GetComponent<Image>();
		Image title = TestGame.Find("SplashLogo").GetComponent<SplashSceneLoader>().GameSplashImage;
		Host.Run(0.5f);
		Assert.Null(Garden.instance);

		Host.Run(6f);
		Assert.True(overlay.color.a <= 0f && title.color.a <= 0f);
		Assert.Equal(1f, progress.fillAmount);
		// Scene 0 is gone; the garden is the one scene, and the beta screen was moved into it.
		Assert.Equal(1, SceneManager.sceneCount);
		Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
		Assert.NotNull(Garden.instance);
		Assert.NotNull(TestGame.Find("BetaScreen"));

		TestGame.Do("click BetaPlayButton");
		Assert.Null(TestGame.Find("BetaScreen"));
		Assert.NotNull(TestGame.Find("TutorialStep1"));
	}

	[Fact]
	public void SavedChichensSpawnOrTheWorldsFirstOneAndTheyWander()
	{
		// Nothing saved: the world's first chichen, saved as pal 0, in the Forest's props.
		UnityEngine.Random.InitState(2);
		RuleGame.Returning();
		Garden g = Garden.instance;
		Assert.Equal(WorldManager.currentWorldData.chichensOnLevel[1].UniqueId, Assert.Single(g.spawnedChichensList).data.UniqueId);
		Assert.Equal(1, WorldManager.GetWorldPopulation(Forest));
		Assert.Equal(1, PartySelector.GetPalChichenType(0, Forest));
		Assert.Equal(1, g.SettingNode.childCount);
		Assert.Equal("Setting_Forest(Clone)", g.SettingNode.GetChild(0).name);

		// Two more pals saved: all three come back as saved.
		PlayerPrefs.SetInt("POPULATION_Forest", 3);
		PlayerPrefs.SetInt("GARDEN_CHICHEN_Forest_1", 2);
		PlayerPrefs.SetInt("GARDEN_CHICHEN_NAME_Forest_1", 5);
		PlayerPrefs.SetFloat("GARDEN_CHICHEN_SCALE_NAME_Forest_1", 0.8f);
		PlayerPrefs.SetInt("GARDEN_CHICHEN_Forest_2", 0);
		TestGame.Relaunch();
		g = Garden.instance;
		Assert.Equal(new[] { 1, 2, 0 }, g.spawnedChichensList.Select(c => c.data.UniqueId));
		Assert.Equal(Google2u.Names.Instance.Rows[5]._EN, g.spawnedChichensList[1].chichenName);
		Assert.Equal(0.8f, g.spawnedChichensList[1].transform.localScale.x);
		Assert.Equal("3/10", Label("PopulationLabel"));

		// They walk, eat and idle about the garden.
		Vector3[] start = g.spawnedChichensList.Select(c => c.transform.position).ToArray();
		HashSet<eChichenAction> seen = new HashSet<eChichenAction>();
		for (int i = 0; i < 30; i++)
		{
			TestGame.Do("wait 1");
			foreach (ChichenController c in g.spawnedChichensList)
				seen.Add(c.currentAction);
		}
		Assert.True(seen.SetEquals(new[] { eChichenAction.Walk, eChichenAction.Eat, eChichenAction.Idle }));
		for (int i = 0; i < start.Length; i++)
			Assert.NotEqual(start[i], g.spawnedChichensList[i].transform.position);

		// The scene loaded again (debug tools opened first): the pals come back although the pool
		// holds only destroyed chichens.
		TestGame.Do("click MenuButton", "click SettingsButton", "click DebugButton");
		TestGame.ReloadGarden();
		Assert.Equal(new[] { 1, 2, 0 }, Garden.instance.spawnedChichensList.Select(c => c.data.UniqueId));
	}

	[Fact]
	public void ATapPopsTheChichenAndItsEggnergyFliesToTheBarUpToTheLimit()
	{
		RuleGame.Returning();
		TestGame.Do("click BFDExitArrow");
		ChichenController chichen = Garden.instance.spawnedChichensList[0];
		ParticleSystem tapEffect = GameEmmiterController.instance.emitters[(int)eEmitterType.StaminaTap];
		Func<int> sounds = () => SoundManager.instance.GetComponents<AudioSource>().Count(a => a.isPlaying);
		int shakes = ProCamera2DShake.TotalShakes;
		Assert.Equal(0, sounds());

		TestGame.Do("tap Chichen(Clone)");
		Assert.Equal(eChichenAction.Pop, chichen.currentAction);
		GameObject particle = TestGame.Find("EggnergyParticle(Clone)");
		Assert.NotNull(particle);
		Assert.Equal(0, UserStats.eggnergy);
		Assert.Equal(1, tapEffect.emittedCount);
		Assert.Equal(2, sounds());   // the tap's and the chichen's
		Assert.Equal(shakes + 1, ProCamera2DShake.TotalShakes);
		Assert.True(Camera.main.orthographicSize < 5f);

		// The particle reaches the bar: one eggnergy; the camera is back.
		TestGame.Do("wait 1");
		Assert.Equal(1, UserStats.eggnergy);
		Assert.False(particle.activeSelf);
		Assert.Equal(5f, Camera.main.orthographicSize);

		int limit = UserStats.GetLimitEggnergy();
		for (int i = 0; i < limit + 2; i++)
			TestGame.Do("tap Chichen(Clone)");
		TestGame.Do("wait 1");
		Assert.Equal(limit, UserStats.eggnergy);
	}

	[Fact]
	public void AFullBarGivesAnEggOnItsTimerAndTheThirteenthAsksForARating()
	{
		RuleGame.Returning(("CAT_TRAVEL_COUNT", 12));
		TestGame.Do("click BFDExitArrow");
		FillTheBar();
		Assert.NotNull(TestGame.Find("EggnergyWindow"));
		Assert.Null(TestGame.Find("RateWindow"));

		DateTime now = UnbiasedTime.Instance.Now();
		TestGame.Do("click EggnergyGimmeButton");
		Assert.Null(TestGame.Find("EggnergyWindow"));
		Assert.True(EggsManager.instance.eggs[0].filled);
		// EggTimer from the 12th egg on: 30 minutes.
		Assert.Equal(now.AddMinutes(30), EggsManager.instance.eggs[0].GetOpenDate(), TimeSpan.FromSeconds(1));
		Assert.Equal("29:59", Label("EggTimer0"));
		Assert.Equal(0, UserStats.eggnergy);
		Assert.Equal(13, EggsManager.instance.TravelCount);
		Assert.NotNull(TestGame.Find("RateWindow"));
	}

	[Fact]
	public void AReadyEggHatchesWithTheRevealAndAnEarlyHatchIsFreeOnceThenPaid()
	{
		UnityEngine.Random.InitState(1);
		RuleGame.Returning();
		TestGame.Do("click BFDExitArrow");
		EggsManager.instance.AddEgg(Forest, UnbiasedTime.Instance.Now().AddSeconds(5));
		TestGame.Do("wait 6");
		Assert.Equal("READY", Label("EggArrowLabel0"));
		TestGame.Do("click EggSlot0");

		// The new pal, saved at index 1, as the reveal shows it.
		Assert.False(EggsManager.instance.eggs[0].filled);
		Assert.Equal(2, WorldManager.GetWorldPopulation(Forest));
		ChichenRawData pal = Garden.instance.GetSpawnedChichen(1).data;
		Assert.Equal(PalsWindow.GetPalChichenName(1, Forest), Label("BFDName"));
		Assert.Equal(Feeder.GetFakeWeigth(PartySelector.GetPalWeigthRaw(1, Forest)), Label("BFDWeight"));
		for (int i = 0; i < 3; i++)
			Assert.Equal(Google2u.Descriptions.Instance.Rows[PalsWindow.GetPalRawDescription(1, Forest, i)]._EN, Label("BFDDescription" + (i + 1)));
		Assert.Equal((int)pal.rarity + 1, Enumerable.Range(0, 3).Count(i => TestGame.Find("BFDStar" + i) != null));
		// A chichen never seen before: unlocked in the log, the menu alerts.
		Assert.Equal(2, pal.UniqueId);
		Assert.True(ChichenLog.isChichenUnlocked(2));
		Assert.NotNull(TestGame.Find("MenuAlert"));
		TestGame.Do("click BFDExitArrow");
		Assert.Null(TestGame.Find("BFDGroup"));

		// Unready: the first early hatch is free, the next costs 5 coins a started minute.
		EggsManager.instance.AddEgg(Forest, UnbiasedTime.Instance.Now().AddMinutes(10));
		TestGame.Do("click EggSlot0");
		Assert.Equal("FREE", Label("HatcherPriceLabel"));
		TestGame.Do("click HatcherYesButton", "click BFDExitArrow");
		Assert.Equal(3, WorldManager.GetWorldPopulation(Forest));

		EggsManager.instance.AddEgg(Forest, UnbiasedTime.Instance.Now().AddMinutes(10));
		Inventory.AddCoins(60);
		TestGame.Do("click EggSlot0");
		Assert.Equal("50<sprite=0>", Label("HatcherPriceLabel"));
		TestGame.Do("click HatcherYesButton");
		Assert.Equal(10, Inventory.GetCoinCount());
		Assert.Equal(4, WorldManager.GetWorldPopulation(Forest));
		Assert.False(EggsManager.instance.eggs[0].filled);
	}

	[Fact]
	public void AFullGardenSwapsAPalForTheNewcomerOrKeepsThePartyForCoins()
	{
		UnityEngine.Random.InitState(3);
		RuleGame.Returning(("POPULATION_Forest", 10), ("GARDEN_CHICHEN_Forest_3", 2));

		// Keep the party: the newcomer goes for its rarity's base price.
		HatchAnEgg();
		TestGame.Do("click BFDExitArrow");
		Assert.NotNull(TestGame.Find("ChichenChanger"));
		int kept = PalsWindow.GetBasePrice(Garden.dataToSwitch.rarity);
		TestGame.Do("click ChangerKeepButton", "wait 3");
		Assert.Null(TestGame.Find("ChichenChanger"));
		Assert.Equal(kept, Inventory.GetCoinCount());
		Assert.Equal(2, PartySelector.GetPalChichenType(3, Forest));

		// Swap pal 3 (rare): the newcomer takes its place, its price is paid.
		HatchAnEgg();
		string name = Label("BFDName"), weight = Label("BFDWeight");
		TestGame.Do("click BFDExitArrow");
		int price = int.Parse(Label("ChangerPalPrice3").Split('<')[0]);
		TestGame.Do("click ChangerPal3", "click ChangerConfirmYes", "wait 3");
		Assert.Null(TestGame.Find("ChichenChanger"));
		Assert.Equal(kept + price, Inventory.GetCoinCount());
		Assert.Equal(10, WorldManager.GetWorldPopulation(Forest));
		Assert.Equal(Garden.dataToSwitch.UniqueId, PartySelector.GetPalChichenType(3, Forest));
		Assert.Equal(name, PalsWindow.GetPalChichenName(3, Forest));
		Assert.Equal(weight, PalsWindow.GetPalWeigth(3, Forest));
		Assert.Same(Garden.dataToSwitch, Garden.instance.GetSpawnedChichen(3).data);
	}

	[Fact]
	public void SlotsAreBoughtWithGemsAndAFullRowOpensOrForgetsTheEgg()
	{
		RuleGame.Returning(("CAT_TRAVEL_COUNT", 2));
		TestGame.Do("click BFDExitArrow");
		EggsManager m = EggsManager.instance;
		m.AddEgg(Forest, UnbiasedTime.Instance.Now().AddMinutes(30));

		// The first time the slots are full: 15 free gems buy the second slot, which takes the egg.
		FillTheBar();
		TestGame.Do("click SlotTutorialGemsButton", "wait 3");
		Assert.Equal(15, Inventory.GetGemCount());
		TestGame.Do("click SlotTutorialBuySlotButton", "click EggSlotYesButton");
		Assert.Equal(5, Inventory.GetGemCount());
		Assert.False(m.eggs[1].isLocked);
		Assert.True(m.eggs[1].filled);
		Assert.Null(TestGame.Find("EggLock1"));
		Assert.Equal(0, UserStats.eggnergy);

		// Full again: open it now for a gem...
		FillTheBar();
		TestGame.Do("click SlotsFullOpenNowButton", "click BFDExitArrow");
		Assert.Equal(4, Inventory.GetGemCount());
		Assert.Equal(2, WorldManager.GetWorldPopulation(Forest));

		// ...or forget it for 10 coins.
		FillTheBar();
		TestGame.Do("click SlotsFullForgetButton", "wait 3");
		Assert.Equal(10, Inventory.GetCoinCount());
		Assert.Equal(0, UserStats.eggnergy);
		Assert.Equal(2, WorldManager.GetWorldPopulation(Forest));

		// A locked slot tapped: the next one is offered for 30 gems.
		Inventory.AddGem(26);
		TestGame.Do("click EggSlot2", "click EggSlotYesButton");
		Assert.Equal(0, Inventory.GetGemCount());
		Assert.False(m.eggs[2].isLocked);
		Assert.Null(TestGame.Find("EggLock2"));
	}

	[Fact]
	public void CoinsAndGemsAreCollectedExchangedAndKept()
	{
		RuleGame.Returning(("DerpyCounts", 1000), ("SmartyCounts", 2));
		Assert.Equal("1000", Label("CoinsLabel"));
		Assert.Equal("2", Label("GemsLabel"));
		TestGame.Do("click BFDExitArrow", "click MenuButton", "click BankButton");

		// A gem for 300 coins, once confirmed.
		TestGame.Do("click ExchangeGemsButton", "click ConfirmNoButton");
		Assert.Equal(2, Inventory.GetGemCount());
		TestGame.Do("click ExchangeGemsButton", "click ConfirmYesButton", "wait 2");
		Assert.Equal(1, Inventory.GetGemCount());
		Assert.Equal("1300", Label("CoinsLabel"));

		// 1000 coins for a gem.
		TestGame.Do("click ExchangeCoinsButton", "click ConfirmYesButton", "wait 2");
		Assert.Equal(300, Inventory.GetCoinCount());
		Assert.Equal("2", Label("GemsLabel"));

		// A dropped coin is held inside the screen's edge, tapped and collected, and not collected
		// again when the garden closes.
		DropsManager.instance.SpawnGold(new Vector3(2.9f, 0f, 0f), 4);
		Gold coin = TestGame.Find("GoldCoin(Clone)").GetComponent<Gold>();
		Assert.Equal(2.4f, coin.transform.position.x);
		int collected = 0;
		coin.Tapped.AddListener(() => collected++);
		TestGame.Do("click BankCloseButton", "tap GoldCoin(Clone)", "wait 2");
		Assert.Null(TestGame.Find("GoldCoin(Clone)"));
		Assert.Equal("304", Label("CoinsLabel"));
		Garden.instance.LoadChichenGarden(Forest);
		Assert.Equal(1, collected);

		// A drop that is not gold pays one gem.
		PoolObject drop = DropsManager.instance.coinPools.CreateNewPoolObject();
		drop.GetComponent<Gold>().isGold = false;
		drop.EnableAtPosition(new Vector3(1f, 1f, 0f));
		TestGame.Do("tap GoldCoin(Clone)", "wait 2");
		Assert.Equal("304", Label("CoinsLabel"));
		Assert.Equal("3", Label("GemsLabel"));

		TestGame.Relaunch();
		Assert.Equal("304", Label("CoinsLabel"));
		Assert.Equal("3", Label("GemsLabel"));
	}
}
