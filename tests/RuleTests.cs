// Rules the play tests rest on, one class a game class: each test fails when its rule breaks.
// Rules that need no scene start from TestGame.Fresh(); the others launch a returning player's garden.
using System;
using System.Collections.Generic;
using Google2u;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

/// <summary>
/// Helpers shared by the rule classes below and by the play tests, which launch through Returning
/// and read on-screen text through Label.
/// </summary>
static class RuleGame
{
	/// <summary>Launches the garden as for a player past the tutorial, with these saved ints.</summary>
	public static void Returning(params (string key, int value)[] saved)
	{
		// Fresh first, so nothing saved by an earlier test is left. The keys are then written
		// before Relaunch, so the launched game starts from them.
		TestGame.Fresh();
		PlayerPrefs.SetInt("TUTORIAL_PASSED", 1);
		// Each pair is written as an int after TUTORIAL_PASSED, so a later pair with the same key
		// replaces an earlier one. For example, Returning(("CAT_TRAVEL_COUNT", 12)) launches with
		// a travel count of 12.
		foreach (var s in saved)
			PlayerPrefs.SetInt(s.key, s.value);
		TestGame.Relaunch();
	}

	public static string Label(string name)
	{
		// The result of Find is used directly, so the named object must exist in the scene and
		// carry a TextMeshProUGUI.
		return TestGame.Find(name).GetComponent<TextMeshProUGUI>().text;
	}
}

/// <summary>
/// Shows how coin spending is checked and how the balances load from and save to PlayerPrefs.
/// </summary>
public class InventoryRuleTests
{
	[Fact]
	public void SpendingChecksTheBalanceAndNegativePricesPass()
	{
		TestGame.Fresh();
		// The balance is now 10. The next calls trace the check: 11 is more than 10, so it is
		// refused and nothing changes; 10 equals the balance, so it passes and leaves 0.
		Inventory.AddCoins(10);

		Assert.False(Inventory.PurchaseWithCoins(11));
		Assert.Equal(10, Inventory.GetCoinCount());
		Assert.True(Inventory.PurchaseWithCoins(10));
		Assert.Equal(0, Inventory.GetCoinCount());
		// A negative price passes the check and raises the balance.
		Assert.True(Inventory.PurchaseWithCoins(-5));
		// 0 - (-5) = 5.
		Assert.Equal(5, Inventory.GetCoinCount());
	}

	[Fact]
	public void BalancesPersistAndAreNeverOverwrittenBeforeTheyAreLoaded()
	{
		TestGame.Fresh();
		// Written straight to PlayerPrefs after Fresh, so Inventory has not read them yet.
		PlayerPrefs.SetInt("DerpyCounts", 100);
		PlayerPrefs.SetInt("SmartyCounts", 7);

		// Spending does not load: it checks against 0 and saves nothing.
		Assert.False(Inventory.PurchaseWithCoins(10));
		// A price of 0 passes even against the unloaded balance of 0, and the stored 100 is left
		// as it was.
		Assert.True(Inventory.PurchaseWithCoins(0));
		Assert.Equal(100, PlayerPrefs.GetInt("DerpyCounts"));

		// Adding loads the saved balances first, then saves.
		int seen = -1;
		// The handler keeps the value the event passes, so the next asserts show the event carries
		// the new total.
		Inventory.CoinCountChanged += v => seen = v;
		// Saved 100 is loaded, then 5 is added, giving 105. The gems are loaded too, so they read
		// 7 although only coins were added.
		Inventory.AddCoins(5);
		Assert.Equal(105, Inventory.GetCoinCount());
		Assert.Equal(105, seen);
		Assert.Equal(7, Inventory.GetGemCount());
		Assert.Equal(105, PlayerPrefs.GetInt("DerpyCounts"));
	}
}

public class UserStatsRuleTests
{
	/// <summary>
	/// Shows how the eggnergy limit is read from each world's saved count.
	/// </summary>
	[Fact]
	public void TheLimitFollowsEachWorldsEggCount()
	{
		TestGame.Fresh();
		// Forest: the first read seeds count 1 and reads it, as later reads do.
		Assert.Equal(20, UserStats.GetLimitEggnergy());
		Assert.Equal(20, UserStats.GetLimitEggnergy());
		// The count goes from 1 to 3, and the limit goes from 20 to 30.
		UserStats.AddEggnergyCount(eWorlds.Forest);
		UserStats.AddEggnergyCount(eWorlds.Forest);
		Assert.Equal(30, UserStats.GetLimitEggnergy());
		// From the second-to-last row on, always that row: never the last one.
		PlayerPrefs.SetInt("EGGENRGY_TRAVEL_COUNT_Forest", 9);
		Assert.Equal(70, UserStats.GetLimitEggnergy());
		// Backyard reads its count as stored, with no seeding.
		WorldSelector.currentWorld = eWorlds.Backyard;
		// Count 0 gives the same 20 as count 1 does in the Forest.
		Assert.Equal(20, UserStats.GetLimitEggnergy());
		Assert.Equal(0, UserStats.EggnergyCount);
	}

	[Fact]
	public void GivingEggnergyClampsToTheLimitAndSignalsAFullBar()
	{
		// Returning launches in the Forest, which is why the save key checked at the end is
		// Forest_SOULS.
		RuleGame.Returning();
		UserStats.GetLimitEggnergy();   // the first read in a world seeds its count
		int limit = UserStats.GetLimitEggnergy();
		int filled = 0;
		// Counts every raise of eggnergyFilled. The value it passes is not checked.
		UserStats.eggnergyFilled += v => filled++;

		// Five short of the limit. One more leaves it four short, so the event must not fire yet.
		UserStats.eggnergy = limit - 5;
		UserStats.GiveEggnergy(1);
		Assert.Equal(limit - 4, UserStats.eggnergy);
		Assert.Equal(0, filled);

		// limit - 4 + 9 would be limit + 5. The value is clamped to the limit, and the event fires
		// once.
		UserStats.GiveEggnergy(9);
		Assert.Equal(limit, UserStats.eggnergy);
		Assert.True(UserStats.isEnergyFilled);
		Assert.Equal(1, filled);
		Assert.Equal(limit, PlayerPrefs.GetInt("Forest_SOULS"));
	}
}

public class EggsManagerRuleTests
{
	[Fact]
	public void EggsFillTheFirstFreeUnlockedSlotAndCountTravels()
	{
		// This key unlocks slot 2 and leaves slot 1 locked, so slot 1 is the next locked slot. The
		// travel count starts at 11.
		RuleGame.Returning(("UNLOCKED_ EGGFRIEND_2", 1), ("CAT_TRAVEL_COUNT", 11));
		EggsManager m = EggsManager.instance;
		DateTime open = UnbiasedTime.Instance.Now().AddMinutes(5);
		Assert.Equal(1, m.GetNextLockedSlotID());

		// Slot 0 is the first free unlocked slot. Each filled egg adds 1 to the travel count, 11
		// to 12.
		m.AddEgg(eWorlds.Forest, open);
		Assert.True(m.eggs[0].filled);
		Assert.Equal(12, m.TravelCount);

		// Locked slot 1 is skipped.
		m.AddEgg(eWorlds.Forest, open);
		Assert.False(m.eggs[1].filled);
		Assert.True(m.eggs[2].filled);
		Assert.Equal(13, m.TravelCount);
		Assert.True(m.areSlotsFilled);

		// All unlocked slots full: nothing is filled and the count stays.
		m.AddEgg(eWorlds.Forest, open);
		Assert.Equal(13, m.TravelCount);
		// With slots 0 and 2 full, the third egg finds no slot, and slots 1, 3 and 4 stay empty.
		Assert.False(m.eggs[1].filled || m.eggs[3].filled || m.eggs[4].filled);

		// The unlocked-slot count is read again on each call, since writing it after launch
		// changes the answer to -1.
		PlayerPrefs.SetInt("EGGSLOTS_UNLOCKED_COUNT", 4);
		Assert.Equal(-1, m.GetNextLockedSlotID());
	}

	[Fact]
	public void TheTravelCountPicksTheEggTimer()
	{
		// Times are compared exactly, with no tolerance. No wait runs in this test, so Now stays
		// the same for its whole length.
		RuleGame.Returning();
		EggsManager m = EggsManager.instance;
		DateTime now = UnbiasedTime.Instance.Now();

		// CAT_TRAVEL_COUNT is read on each call: count 0 gives 10 seconds, and count 3 gives 2
		// minutes.
		PlayerPrefs.SetInt("CAT_TRAVEL_COUNT", 0);
		Assert.Equal(now.AddSeconds(10), m.GetNextEggDate());
		PlayerPrefs.SetInt("CAT_TRAVEL_COUNT", 3);
		Assert.Equal(now.AddMinutes(2), m.GetNextEggDate());
	}
}

public class DateEventsRuleTests
{
	/// <summary>
	/// Stands in for a restart: saved prefs are flushed, the host is reset, and the cached dates
	/// and loaded flag are cleared, so the next DateEvents call loads from the saved data.
	/// </summary>
	static void NewSession()
	{
		PlayerPrefs.Save();
		Host.Reset();
		DateEvents.dates = null;
		DateEvents.DataLoaded = false;
	}

	[Fact]
	public void DatesSurviveARestartAndClearedOnesReadAsEmpty()
	{
		TestGame.Fresh();
		DateTime a = new DateTime(2030, 1, 2, 3, 4, 5), b = new DateTime(2031, 6, 7, 8, 9, 10), c = new DateTime(2032, 1, 1);
		DateEvents.UpdateDatePair("A", a);
		DateEvents.UpdateDatePair("B", a);
		DateEvents.UpdateDatePair("B", b);
		// Writing DateTime.MinValue over X leaves it reading as empty, the same as a key that was
		// never saved.
		DateEvents.UpdateDatePair("X", a);
		DateEvents.UpdateDatePair("X", DateTime.MinValue);

		// Updating first thing in a new session keeps what was saved before.
		NewSession();
		// A write made before any read in the new session. The next session shows A, B and X were
		// not lost by it.
		DateEvents.UpdateDatePair("C", c);

		NewSession();
		Assert.Equal(a, DateEvents.GetDate("A"));
		// The later of B's two writes is the one kept.
		Assert.Equal(b, DateEvents.GetDate("B"));
		Assert.Equal(DateTime.MinValue, DateEvents.GetDate("X"));
		Assert.Equal(c, DateEvents.GetDate("C"));
		Assert.Equal(DateTime.MinValue, DateEvents.GetDate("never saved"));
	}
}

public class FeederRuleTests
{
	[Fact]
	public void WeightsMapToLevelsAndFakeWeights()
	{
		TestGame.Fresh();
		// Level edges: 0.69 is level 1 and 0.70 is level 2; 1.49 is level 9, and 1.50 or more is
		// level 10.
		Assert.Equal(1, Feeder.GetGordiLevel(0.69f));
		Assert.Equal(2, Feeder.GetGordiLevel(0.70f));
		Assert.Equal(9, Feeder.GetGordiLevel(1.49f));
		Assert.Equal(10, Feeder.GetGordiLevel(1.50f));
		Assert.Equal(10, Feeder.GetGordiLevel(3f));

		// The scale's place in its level's range is the weight's place in the level's weights.
		Assert.Equal("1.16kg", Feeder.GetFakeWeigth(0.63f));
		// A weight past the top of the range gives the top level's value.
		Assert.Equal("5.99kg", Feeder.GetFakeWeigth(3f));
	}

	[Fact]
	public void AFeedCostsTheLevelAndTenFeedsRaiseIt()
	{
		RuleGame.Returning();
		Feeder f = Feeder.instance;
		eWorlds forest = eWorlds.Forest;
		// A weight of 0.85 puts pal 0 at level 3, since one level-up lands at level 4.
		PartySelector.SetPalWeigth(0, forest, 0.85f);
		f.seeds = 32;

		for (int i = 0; i < 9; i++)
			Assert.True(f.TryFeedChichen(0));
		// Nine feeds at level 3 cost 3 seeds each: 32 - 27 = 5.
		Assert.Equal(5, f.seeds);
		Assert.Equal(9, f.GetChichenFeedProgress(0, forest));
		Assert.Equal(0.85f, PartySelector.GetPalWeigthRaw(0, forest));

		// The tenth feed: progress restarts and the weight is drawn from the next level.
		Assert.True(f.TryFeedChichen(0));
		float weight = PartySelector.GetPalWeigthRaw(0, forest);
		Assert.Equal(4, Feeder.GetGordiLevel(weight));
		Assert.InRange(weight, 0.90f, 0.99f);
		// The spawned chichen's scale follows its new weight straight away.
		Assert.Equal(weight, Garden.instance.GetSpawnedChichen(0).transform.localScale.x);
		Assert.Equal(0, f.GetChichenFeedProgress(0, forest));
		// The tenth feed cost the level-3 price: 5 - 3 = 2.
		Assert.Equal(2, f.seeds);

		// Too few seeds for level 4: refused, nothing spent.
		Assert.False(f.TryFeedChichen(0));
		Assert.Equal(2, f.seeds);
		Assert.Equal(0, f.GetChichenFeedProgress(0, forest));

		// Level 10 takes no more feed but answers true.
		PartySelector.SetPalWeigth(0, forest, 1.55f);
		f.seeds = 100;
		Assert.True(f.TryFeedChichen(0));
		Assert.Equal(100, f.seeds);
		Assert.Equal(0, f.GetChichenFeedProgress(0, forest));
	}
}

public class NewGardenPurchaserRuleTests
{
	/// <summary>
	/// Loads the world, which puts up its purchase offer, and returns the offer's price text.
	/// </summary>
	static string Offer(eWorlds world)
	{
		WorldSelector.instance.LoadWorld(world);
		return RuleGame.Label("GardenPurchaserPrice");
	}

	/// <summary>
	/// The expected label: the price followed by the gem emoji.
	/// </summary>
	static string Gems(int price)
	{
		return price + Emojier.GetEmoji(eEmoji.gem);
	}

	[Fact]
	public void APreviousWorldFullHalvesThePriceAndFinishedMakesItFree()
	{
		RuleGame.Returning();
		// Base prices while the world before is not full: Caves 12, Dungeon 30, Temple 40,
		// Backyard 50. The big lock shows.
		Assert.Equal(Gems(12), Offer(eWorlds.Caves));
		Assert.NotNull(TestGame.Find("GardenPurchaserBigLock"));
		Assert.Null(TestGame.Find("GardenPurchaserSmallLock"));
		Assert.Equal(Gems(30), Offer(eWorlds.Dungeon));
		Assert.Equal(Gems(40), Offer(eWorlds.Temple));
		Assert.Equal(Gems(50), Offer(eWorlds.Backyard));

		// A full Caves (10 pals) halves the Dungeon's price, 30 to 15. The small lock then shows,
		// and the discount label shows the old 30.
		WorldManager.SetWorldPopulation(eWorlds.Caves, 10);
		Assert.Equal(Gems(15), Offer(eWorlds.Dungeon));
		Assert.Null(TestGame.Find("GardenPurchaserBigLock"));
		Assert.NotNull(TestGame.Find("GardenPurchaserSmallLock"));
		Assert.Equal("30<sprite=1>", RuleGame.Label("GardenPurchaserDiscount"));

		// Full and every chichen of the world in the log: free.
		foreach (ChichenRawData data in WorldManager.GetWorldData(eWorlds.Caves).chichensOnLevel)
			ChichenLog.ReportChichen(data);
		Assert.Equal(LanguageWizard.GetGameText(GameTexts.rowIds.general_free), Offer(eWorlds.Dungeon));

		// A free world unlocks with no gems.
		TestGame.Do("click GardenPurchaserYesButton");
		Assert.True(WorldManager.isWorldUnlocked(eWorlds.Dungeon));
		Assert.Equal(eWorlds.Dungeon, WorldManager.currentWorld);
		Assert.Null(TestGame.Find("GardenPurchaser"));
	}

	[Fact]
	public void UnlockingSpendsGemsOrOpensTheShop()
	{
		RuleGame.Returning();
		// 11 gems, one short of the 12 the Caves cost.
		Inventory.AddGem(11);
		Offer(eWorlds.Caves);
		TestGame.Do("click GardenPurchaserYesButton");
		Assert.NotNull(TestGame.Find("Shop"));
		Assert.False(WorldManager.isWorldUnlocked(eWorlds.Caves));
		Assert.Equal(11, Inventory.GetGemCount());

		// Declining goes back to the Forest.
		TestGame.Do("click ShopCloseButton", "click GardenPurchaserNoButton");
		Assert.Equal(eWorlds.Forest, WorldManager.currentWorld);

		// Exactly 12 gems, so the unlock spends them all down to 0.
		Inventory.AddGem(1);
		Offer(eWorlds.Caves);
		TestGame.Do("click GardenPurchaserYesButton");
		Assert.True(WorldManager.isWorldUnlocked(eWorlds.Caves));
		Assert.Equal(0, Inventory.GetGemCount());
		Assert.Equal(eWorlds.Caves, WorldManager.currentWorld);
	}
}

public class GardenRuleTests
{
	/// <summary>
	/// The five saved ints that make up a pal: its type, its name row and three description rows.
	/// These let a whole pal be compared after a shift.
	/// </summary>
	static int[] Pal(int i, eWorlds w)
	{
		return new[] { PartySelector.GetPalChichenType(i, w), PalsWindow.GetPalChichenNameRaw(i, w),
			PalsWindow.GetPalRawDescription(i, w, 0), PalsWindow.GetPalRawDescription(i, w, 1), PalsWindow.GetPalRawDescription(i, w, 2) };
	}

	[Fact]
	public void ANewPalIsSavedAtTheNextIndexOfItsWorld()
	{
		RuleGame.Returning();
		Garden g = Garden.instance;
		ChichenRawData forestPal = WorldManager.currentWorldData.chichensOnLevel[2];
		ChichenRawData cavesPal = WorldManager.GetWorldData(eWorlds.Caves).chichensOnLevel[1];
		// A name left at the next index by a sold pal does not stick to the newcomer.
		PalsWindow.SetCustomName(1, eWorlds.Forest, "Old");

		// The only pal is at index 0, so the new one goes to index 1. Its name and description
		// rows match the ones Garden.switchName and switchDescription hold after the add.
		g.TryAddChichen(forestPal, eWorlds.Forest, 0.62f);
		Assert.Equal(2, WorldManager.GetWorldPopulation(eWorlds.Forest));
		Assert.Equal(2, g.spawnedChichens.Count);
		Assert.Equal(new[] { forestPal.UniqueId, Garden.switchName, Garden.switchDescription[0], Garden.switchDescription[1], Garden.switchDescription[2] },
			Pal(1, eWorlds.Forest));
		Assert.Equal(0.62f, PartySelector.GetPalWeigthRaw(1, eWorlds.Forest));
		// The name comes from the Names row, so the "Old" custom name left at index 1 is not used.
		Assert.Equal(Names.Instance.Rows[Garden.switchName]._EN, PalsWindow.GetPalChichenName(1, eWorlds.Forest));

		// A full world (10) saves nothing: the changer decides.
		WorldManager.SetWorldPopulation(eWorlds.Forest, 10);
		g.TryAddChichen(forestPal, eWorlds.Forest, 0.63f);
		Assert.Equal(10, WorldManager.GetWorldPopulation(eWorlds.Forest));
		// Index 10 stays unused, and no chichen is spawned.
		Assert.False(PartySelector.isPalUnlocked(10, eWorlds.Forest));
		Assert.Equal(2, g.spawnedChichens.Count);

		// Hatched for another world: saved there, with the weight it hatched with.
		g.TryAddChichen(cavesPal, eWorlds.Caves, 0.64f);
		Assert.Equal(1, WorldManager.GetWorldPopulation(eWorlds.Caves));
		Assert.Equal(cavesPal.UniqueId, PartySelector.GetPalChichenType(0, eWorlds.Caves));
		// The Caves pal is saved but not spawned in the Forest garden.
		Assert.Equal(2, g.spawnedChichens.Count);
		Assert.Equal(0.64f, PartySelector.GetPalWeigthRaw(0, eWorlds.Caves));
	}

	[Fact]
	public void DeletingAPalShiftsTheLaterOnesDown()
	{
		RuleGame.Returning();
		Garden g = Garden.instance;
		eWorlds w = eWorlds.Forest;
		// The only pal cannot go.
		g.DeleteChichenAtIndex(0, w);
		Assert.Equal(1, WorldManager.GetWorldPopulation(w));

		// These pals go to indices 1, 2 and 3, with weights 0.61, 0.66 and 0.67.
		g.TryAddChichen(WorldManager.currentWorldData.chichensOnLevel[2], w, 0.61f);
		g.TryAddChichen(WorldManager.currentWorldData.chichensOnLevel[0], w, 0.66f);
		g.TryAddChichen(WorldManager.currentWorldData.chichensOnLevel[1], w, 0.67f);
		// The last pal: only the population drops.
		g.DeleteChichenAtIndex(3, w);
		Assert.Equal(3, WorldManager.GetWorldPopulation(w));
		Assert.Equal(3, g.spawnedChichens.Count);

		PalsWindow.SetCustomName(2, w, "Bob");
		int[] pal1 = Pal(1, w), pal2 = Pal(2, w);
		// Deleting index 0 moves index 1 to 0 and index 2 to 1. The 0.61 and 0.66 weights move
		// with them, and index 2 is left unused.
		g.DeleteChichenAtIndex(0, w);
		Assert.Equal(2, WorldManager.GetWorldPopulation(w));
		Assert.Equal(2, g.spawnedChichens.Count);
		Assert.Equal(pal1, Pal(0, w));
		Assert.Equal(pal2, Pal(1, w));
		Assert.Equal(0.61f, PartySelector.GetPalWeigthRaw(0, w));
		Assert.Equal(0.66f, PartySelector.GetPalWeigthRaw(1, w));
		Assert.False(PartySelector.isPalUnlocked(2, w));
		// The custom name moves down with its pal.
		Assert.Equal("Bob", PalsWindow.GetPalChichenName(1, w));
	}
}

public class ChichenLogRuleTests
{
	[Fact]
	public void OnlyTheFirstReportOfANewChichenUnlocksAndAlerts()
	{
		RuleGame.Returning();
		List<ChichenRawData> forest = WorldManager.currentWorldData.chichensOnLevel;
		List<int> unlocked = new List<int>();
		// Records the id each NewChichenUnlocked event carries, in order.
		ChichenLog.NewChichenUnlocked += d => unlocked.Add(d.UniqueId);
		Assert.Null(TestGame.Find("MenuAlert"));

		// Ids 0 and 1 always count as unlocked: no news.
		Assert.True(ChichenLog.isChichenUnlocked(0));
		// Reporting an always-unlocked id raises no event and shows no alert.
		ChichenLog.ReportChichen(forest[0]);
		Assert.Empty(unlocked);
		Assert.Null(TestGame.Find("MenuAlert"));

		Assert.False(ChichenLog.isChichenUnlocked(2));
		ChichenLog.ReportChichen(forest[2]);
		Assert.True(ChichenLog.isChichenUnlocked(2));
		Assert.Equal(new[] { 2 }, unlocked);
		// Opening the menu moves the alert from the menu button to the log entry.
		TestGame.Do("click MenuButton");
		Assert.NotNull(TestGame.Find("LogAlert"));
		Assert.Null(TestGame.Find("MenuAlert"));

		// A second report of the same id raises nothing.
		ChichenLog.ReportChichen(forest[2]);
		Assert.Equal(new[] { 2 }, unlocked);
		Assert.Null(TestGame.Find("MenuAlert"));
	}
}

public class LootTableRuleTests
{
	[Fact]
	public void DrawsFollowTheWeights()
	{
		TestGame.Fresh();
		// Seeded so the 4000 draws come out the same on every run.
		UnityEngine.Random.InitState(8);
		LootTable t = new LootTable();
		t.AddToList(1, 1);
		t.AddToList(2, 3);
		t.AddToList(3, 0);
		// A negative weight is stored as 0.
		t.AddToList(4, -5);
		Assert.Equal(0, t.GetWeight(4));

		Dictionary<int, int> n = Draw(t, 4000);
		// Id 2 holds 3 of the total weight of 4, so it should come out about 0.75 of the time. Ids
		// 1 and 2 account for every draw, so the zero-weight ids never come out.
		Assert.InRange(n[2] / 4000f, 0.71f, 0.79f);
		Assert.Equal(4000, n[1] + n[2]);

		// Changed and removed entries draw by their new weights.
		t.ModifyIDPair(1, 0);
		t.ModifyIDPair(3, 2);
		// After these changes only id 3 has a weight (2), so all 100 draws give 3. A removed id
		// reads -1.
		t.RemoveID(2);
		Assert.Equal(-1, t.GetWeight(2));
		Assert.Equal(100, Draw(t, 100)[3]);
	}

	[Fact]
	public void DuplicatesUnknownIdsAndEmptyTables()
	{
		TestGame.Fresh();
		LootTable t = new LootTable();
		// Nothing to draw from: 0.
		Assert.Equal(0, t.GetLootFromRandom());
		// A table whose only entry has weight 0 also gives 0.
		t.AddToList(5, 0);
		Assert.Equal(0, t.GetLootFromRandom());

		// A duplicate id is refused; modifying an unknown id adds it.
		t.AddToList(5, 9);
		Assert.Equal(0, t.GetWeight(5));
		Assert.Single(t.LootList);
		// A negative weight is stored as 0 here too, as with AddToList.
		t.ModifyIDPair(6, -2);
		Assert.Equal(0, t.GetWeight(6));
		Assert.Equal(2, t.LootList.Count);
		// Removing an id that is not in the table changes nothing.
		t.RemoveID(7);
		Assert.Equal(2, t.LootList.Count);
	}

	static Dictionary<int, int> Draw(LootTable t, int times)
	{
		// Keys 0 to 4 are preset, so any id in that range can be counted. An id outside it would
		// throw KeyNotFoundException.
		Dictionary<int, int> n = new Dictionary<int, int> { { 0, 0 }, { 1, 0 }, { 2, 0 }, { 3, 0 }, { 4, 0 } };
		for (int i = 0; i < times; i++)
			n[t.GetLootFromRandom()]++;
		return n;
	}
}

public class NotificationsStateRuleTests
{
	[Fact]
	public void OnlyTheLatestReminderIsKeptAndSentOnActivation()
	{
		TestGame.Fresh();
		DateTime now = UnbiasedTime.Instance.Now();
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(10));
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(5));
		// Of 10, 5 and -1 minutes from now, the 10-minute date is the one kept. The 30-minute date
		// below then replaces it.
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(-1));
		Assert.Equal(now.AddMinutes(10), NotificationsState.activeNotification.date);
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(30));
		Assert.Equal(now.AddMinutes(30), NotificationsState.activeNotification.date);
		// Planned only: id -1, not saved, not sent.
		Assert.Equal(-1, NotificationsState.activeNotification.id);
		Assert.False(PlayerPrefs.HasKey(NotificationsState.NOTIFICATION_ACTIVE_ID_KEY));
		Assert.Empty(TestGame.Scheduled);

		// Sending gives the reminder id 0, due 1800 seconds away, which is the 30 minutes from
		// now.
		NotificationsState.ActivateMainNotification("t", "c");
		Assert.Equal(0, Assert.Single(TestGame.Scheduled).id);
		Assert.Equal(1800, TestGame.Scheduled[0].seconds);
		Assert.Equal(0, NotificationsState.activeNotification.id);

		// Saved for the next launch.
		string date = PlayerPrefs.GetString(NotificationsState.NOTIFICATION_ACTIVE_DATE_KEY);
		int id = PlayerPrefs.GetInt(NotificationsState.NOTIFICATION_ACTIVE_ID_KEY);
		// Fresh clears everything, then only the two saved keys are put back, so
		// activeNotification is rebuilt from them.
		TestGame.Fresh();
		PlayerPrefs.SetInt(NotificationsState.NOTIFICATION_ACTIVE_ID_KEY, id);
		PlayerPrefs.SetString(NotificationsState.NOTIFICATION_ACTIVE_DATE_KEY, date);
		Assert.Equal(0, NotificationsState.activeNotification.id);
		// The date read back from its saved string is compared within one second.
		Assert.Equal(now.AddMinutes(30), NotificationsState.activeNotification.date, TimeSpan.FromSeconds(1));

		// An id without a date is dropped.
		TestGame.Fresh();
		PlayerPrefs.SetInt(NotificationsState.NOTIFICATION_ACTIVE_ID_KEY, 0);
		Assert.Null(NotificationsState.activeNotification);
		Assert.False(PlayerPrefs.HasKey(NotificationsState.NOTIFICATION_ACTIVE_ID_KEY));
	}

	[Fact]
	public void DisablingCancelsEverythingAndBlocksNewReminders()
	{
		TestGame.Fresh();
		DateTime now = UnbiasedTime.Instance.Now();
		Assert.True(NotificationsState.notificationsEnabled);
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(10));
		NotificationsState.ActivateMainNotification("t", "c");
		Assert.Single(TestGame.Scheduled);

		// Turning notifications off cancels what was sent, drops the active reminder and saves 0
		// under the enabled key.
		NotificationsState.notificationsEnabled = false;
		Assert.Empty(TestGame.Scheduled);
		Assert.Null(NotificationsState.activeNotification);
		Assert.Equal(0, PlayerPrefs.GetInt(NotificationsState.NOTIFICATIONS_ENABLED_KEY));
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(20));
		Assert.Null(NotificationsState.activeNotification);
		// While disabled, ScheduleNotification sends nothing and answers -1.
		Assert.Equal(-1, NotificationsState.ScheduleNotification("t", "c", now.AddMinutes(20)));
		Assert.Empty(TestGame.Scheduled);

		// Turning notifications back on lets a new main reminder be kept again.
		NotificationsState.notificationsEnabled = true;
		NotificationsState.ScheduleMainNotification("t", "c", now.AddMinutes(20));
		Assert.Equal(now.AddMinutes(20), NotificationsState.activeNotification.date);
	}
}

public class LanguageWizardRuleTests
{
	[Fact]
	public void AChosenLanguageIsSavedAndPicksItsTextColumn()
	{
		TestGame.Fresh();
		SystemLanguage french = (SystemLanguage)14;   // Unity's value; the stand-in names only English and Spanish

		// The device language until one is chosen; choosing saves it and tells the labels.
		Assert.Equal(Application.systemLanguage, LanguageWizard.currentLanguage);
		int changed = 0;
		LanguageWizard.LanguageChanged += () => changed++;
		// The change event fires once. Spanish reads column 1, and the enum's int is saved.
		LanguageWizard.SetLanguage(SystemLanguage.Spanish);
		Assert.Equal(1, changed);
		Assert.Equal(1, LanguageWizard.GetCurrentLanguageID());
		Assert.Equal((int)SystemLanguage.Spanish, PlayerPrefs.GetInt("SAVED_LANGUAGE"));
		// This is the Spanish column's text for the same row.
		Assert.Equal("GRATIS", LanguageWizard.GetGameText(GameTexts.rowIds.general_free));

		// Any other language reads the English column.
		LanguageWizard.SetLanguage(french);
		Assert.Equal(0, LanguageWizard.GetCurrentLanguageID());
		Assert.Equal("FREE", LanguageWizard.GetGameText(GameTexts.rowIds.general_free));
	}
}

public class AndroidBackButtonRuleTests
{
	/// <summary>
	/// Names in the order their back events ran. xUnit makes a new instance for each test, so each
	/// test starts with this list empty.
	/// </summary>
	List<string> closed = new List<string>();

	/// <summary>A window with a back element, opened now; its back event records it (and closes it).</summary>
	GameObject Open(string name, bool popSelf = true)
	{
		GameObject go = new GameObject(name);
		AndroidBackButtonHideElement e = go.AddComponent<AndroidBackButtonHideElement>();
		e.popSelf = popSelf;
		e.backButtonEvent = new UnityEvent();
		// A window with popSelf false is recorded but stays active, so it is still the top window
		// on the next press.
		e.backButtonEvent.AddListener(() => { closed.Add(name); if (popSelf) go.SetActive(false); });
		return go;
	}

	static void FreshScene()
	{
		TestGame.Fresh();
		// An empty scene 0 is loaded, so the test's windows are the only ones open.
		Host.RegisterScene(0, "Back", () => { });
		Host.LoadFirstScene();
	}

	[Fact]
	public void BackClosesTheTopOpenWindow()
	{
		FreshScene();
		GameObject sticky = Open("Sticky", false);
		GameObject under = Open("Under");
		Open("Top");
		// Under is closed before any press, so back must pass over it.
		under.SetActive(false);

		// Top first; the closed one under it is skipped; one that does not pop itself stays.
		AndroidBackButtonState.BackButtonPressed();
		AndroidBackButtonState.BackButtonPressed();
		AndroidBackButtonState.BackButtonPressed();
		// Press 1 closes Top. Press 2 skips Under and reaches Sticky, which stays open, so press 3
		// reaches Sticky again. With a window still open, no dialog is shown.
		Assert.Equal(new[] { "Top", "Sticky", "Sticky" }, closed);
		Assert.Null(SA.Android.App.AndroidDialog.Open);

		// With Sticky closed, the newly opened window is the top one.
		sticky.SetActive(false);
		Open("Again");
		AndroidBackButtonState.BackButtonPressed();
		Assert.Equal("Again", closed[3]);
	}

	[Fact]
	public void WithNothingOpenBackAsksOnceToCloseTheApp()
	{
		FreshScene();
		AndroidBackButtonState.BackButtonPressed();
		SA.Android.App.AndroidDialog dialog = SA.Android.App.AndroidDialog.Open;
		Assert.Equal("Close app", dialog.title);
		// A press while the dialog is up keeps the same dialog and does not open a second one.
		AndroidBackButtonState.BackButtonPressed();
		Assert.Same(dialog, SA.Android.App.AndroidDialog.Open);

		// Answering no does not quit, and the next press asks again. Answering yes requests the
		// quit.
		SA.Android.App.AndroidDialog.Answer(false);
		Assert.False(Host.QuitRequested);
		AndroidBackButtonState.BackButtonPressed();
		Assert.NotNull(SA.Android.App.AndroidDialog.Open);
		SA.Android.App.AndroidDialog.Answer(true);
		Assert.True(Host.QuitRequested);
	}
}
